// Stand-in for an outside control library that no registry serves: only what this
// project's callers use, written from those calls.

namespace Infragistics.Win.UltraWinStatusBar
{
	public delegate void PanelEventHandler(object sender, PanelEventArgs e);
}
