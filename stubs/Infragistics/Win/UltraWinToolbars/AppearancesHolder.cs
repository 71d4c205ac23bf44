// Stand-in for an outside control library that no registry serves: only what this
// project's callers use, written from those calls.

namespace Infragistics.Win.UltraWinToolbars
{
	/// <summary>
	/// The appearance of a tool's small image.
	/// </summary>
	public class AppearancesHolder
	{
		public Infragistics.Win.Appearance Appearance { get; set; }
	}
}
