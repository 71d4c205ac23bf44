// DorveNex.Properties is named in a using (MSProject/Integrator.ImportProject.cs) and holds no type: a class
// Resources there would hide the MS Project Resources that file uses.
namespace DorveNex.Properties
{
}
