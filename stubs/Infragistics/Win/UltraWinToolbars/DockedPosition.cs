// Stand-in for an outside control library that no registry serves: only what this
// project's callers use, written from those calls.

namespace Infragistics.Win.UltraWinToolbars
{
	/// <summary>
	/// Edge of the form a toolbar docks to.
	/// </summary>
	public enum DockedPosition
	{
		Bottom,
		Left,
		Right,
		Top
	}
}
