// Stand-in for an outside control library that no registry serves: only what this
// project's callers use, written from those calls.

namespace Infragistics.Win.UltraWinToolbars
{
	/// <summary>
	/// Grab handle of a toolbar.
	/// </summary>
	public enum GrabHandleStyle
	{
		None = 1,
		Office2000 = 2
	}
}
