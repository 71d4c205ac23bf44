// Namespaces of this part that other files import by a using line but take no type from.

namespace MelmeVex.Threading
{
}

namespace MelmeVex.Tasks
{
}

namespace MelmeVex.Contracts
{
}

namespace MelmeVex.Dialogs
{
}

namespace MelmeVex.Dialogs.Extract
{
}
