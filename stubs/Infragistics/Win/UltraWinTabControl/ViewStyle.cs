// Stand-in for an outside control library that no registry serves: only what this
// project's callers use, written from those calls.

namespace Infragistics.Win.UltraWinTabControl
{
	/// <summary>
	/// Drawing style of a tab control.
	/// </summary>
	public enum ViewStyle
	{
		Office2007
	}
}
