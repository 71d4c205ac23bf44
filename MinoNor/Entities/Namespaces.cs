// MinoNor.Entities holds no types; it is declared so that the files that import it
// (023 Forms/Report.cs) resolve their using line.
namespace MinoNor.Entities
{
}
