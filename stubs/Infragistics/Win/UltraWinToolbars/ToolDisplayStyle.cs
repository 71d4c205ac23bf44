// Stand-in for an outside control library that no registry serves: only what this
// project's callers use, written from those calls.

namespace Infragistics.Win.UltraWinToolbars
{
	/// <summary>
	/// Whether a tool shows its image, its caption or both.
	/// </summary>
	public enum ToolDisplayStyle
	{
		ImageAndText = 1,
		TextOnlyAlways = 2
	}
}
