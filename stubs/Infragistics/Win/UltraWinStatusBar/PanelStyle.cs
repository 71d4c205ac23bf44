// Stand-in for an outside control library that no registry serves: only what this
// project's callers use, written from those calls.

namespace Infragistics.Win.UltraWinStatusBar
{
	/// <summary>
	/// What a status bar panel shows.
	/// </summary>
	public enum PanelStyle
	{
		ControlContainer,
		Custom,
		KeyIndicator
	}
}
