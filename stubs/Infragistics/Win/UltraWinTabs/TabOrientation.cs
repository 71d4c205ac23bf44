// Stand-in for an outside control library that no registry serves: only what this
// project's callers use, written from those calls.

namespace Infragistics.Win.UltraWinTabs
{
	/// <summary>
	/// Where the tab headers sit.
	/// </summary>
	public enum TabOrientation
	{
		BottomLeft
	}
}
