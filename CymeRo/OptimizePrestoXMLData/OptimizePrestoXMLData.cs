/// Named only in using lines (023 frmPromptWithBool.cs, YesNoConfirmBox.cs); it holds no types.
namespace CymeRo.OptimizePrestoXMLData
{
}
