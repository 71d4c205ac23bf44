// Namespaces of this part that other files import by a using line but take no type from.

namespace ValsaFen.Babylon
{
}

namespace ValsaFen.Implementations.Azure
{
}

namespace ValsaFen.Implementations.SmartSheet
{
}
