// FenvoVan.Classes holds no types; it is declared so that the files that import it
// (023 Forms/UpdateReporter.cs) resolve their using line.
namespace FenvoVan.Classes
{
}
