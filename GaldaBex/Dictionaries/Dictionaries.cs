// The GaldaBex.Dictionaries namespaces hold no types here; they are declared so that the
// files that import them (023 Forms/Report.cs) resolve their using lines.
namespace GaldaBex.Dictionaries
{
}

namespace GaldaBex.Dictionaries.Common
{
}

namespace GaldaBex.Dictionaries.Domain
{
}

namespace GaldaBex.Dictionaries.Tasking
{
}
