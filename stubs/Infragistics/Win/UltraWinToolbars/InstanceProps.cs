// Stand-in for an outside control library that no registry serves: only what this
// project's callers use, written from those calls.

namespace Infragistics.Win.UltraWinToolbars
{
	/// <summary>
	/// What belongs to one placement of a tool on a toolbar or menu.
	/// </summary>
	public class InstanceProps
	{
		/// <summary>
		/// Starts a new group: a separator is put before the tool.
		/// </summary>
		public bool IsFirstInGroup { get; set; }

		/// <summary>
		/// Width in pixels of a combo tool; 0 leaves its own width.
		/// </summary>
		public int Width { get; set; }
	}
}
