// Stand-in for an outside control library that no registry serves: only what this
// project's callers use, written from those calls.

namespace Infragistics.Shared
{
	/// <summary>
	/// Callers import this namespace but use none of its types; this type only makes the
	/// namespace exist.
	/// </summary>
	internal static class NamespaceAnchor
	{
	}
}
