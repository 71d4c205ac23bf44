// Stand-in for an outside control library that no registry serves: only what this
// project's callers use, written from those calls.

namespace Infragistics.Win.UltraWinToolbars
{
	/// <summary>
	/// A combo box tool listing the installed font families; Text is a family name.
	/// </summary>
	public class FontListTool : ComboBoxTool
	{
		public FontListTool(string key) : base(key)
		{
		}
	}
}
