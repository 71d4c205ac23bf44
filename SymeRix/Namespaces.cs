// SymeRix.Interfaces, .Implementations and .Entities hold no types; they are declared so that the
// files that import them (023 Forms/Report.cs) resolve their using lines.
namespace SymeRix.Interfaces
{
}

namespace SymeRix.Implementations
{
}

namespace SymeRix.Entities
{
}
