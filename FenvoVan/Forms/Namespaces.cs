// FenvoVan.Forms.History, .TaskLibrary, .Calendar, .Member and FenvoVan.Controls hold no types;
// they are declared so that the files that import them (020 Grid/Dependencies.cs) resolve their
// using lines.
namespace FenvoVan.Forms.History
{
}

namespace FenvoVan.Forms.TaskLibrary
{
}

namespace FenvoVan.Forms.Calendar
{
}

namespace FenvoVan.Forms.Member
{
}

namespace FenvoVan.Controls
{
}
