// Stand-in for an outside control library that no registry serves: only what this
// project's callers use, written from those calls.

namespace Infragistics.Win
{
	/// <summary>
	/// Order of a list's items.
	/// </summary>
	public enum ValueListSortStyle
	{
		Ascending
	}
}
