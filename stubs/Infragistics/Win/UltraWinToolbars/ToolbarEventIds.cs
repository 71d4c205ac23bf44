// Stand-in for an outside control library that no registry serves: only what this
// project's callers use, written from those calls.

namespace Infragistics.Win.UltraWinToolbars
{
	/// <summary>
	/// Toolbar events that can be muted.
	/// </summary>
	public enum ToolbarEventIds
	{
		ToolClick,
		ValueChanged
	}
}
