// SwkClientServices2005 holds no types; it is declared so that the files that import it
// (Forms/UpdateReporter.cs) resolve their using line.
namespace SwkClientServices2005
{
}
