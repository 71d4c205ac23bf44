// Stand-in for an outside control library that no registry serves: only what this
// project's callers use, written from those calls.

namespace Infragistics.Win.UltraWinStatusBar
{
	/// <summary>
	/// How a panel's width is worked out.
	/// </summary>
	public enum PanelSizingMode
	{
		Automatic,
		Spring
	}
}
