// Stand-in for an outside control library that no registry serves: only what this
// project's callers use, written from those calls.

namespace Infragistics.Win.UltraWinStatusBar
{
	/// <summary>
	/// Drawing style of a status bar.
	/// </summary>
	public enum ViewStyle
	{
		Office2007
	}
}
