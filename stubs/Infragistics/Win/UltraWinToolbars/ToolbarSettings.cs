// Stand-in for an outside control library that no registry serves: only what this
// project's callers use, written from those calls.

namespace Infragistics.Win.UltraWinToolbars
{
	/// <summary>
	/// Settings of one toolbar, or of all toolbars of a manager; what a toolbar leaves unset
	/// comes from the manager's.
	/// </summary>
	public class ToolbarSettings
	{
		public DefaultableBoolean AllowCustomize { get; set; }

		public DefaultableBoolean AllowDockBottom { get; set; }

		public DefaultableBoolean AllowDockLeft { get; set; }

		public DefaultableBoolean AllowDockRight { get; set; }

		public DefaultableBoolean AllowDockTop { get; set; }

		public DefaultableBoolean AllowFloating { get; set; }

		public DefaultableBoolean AllowHiding { get; set; }

		public DefaultableBoolean FillEntireRow { get; set; }

		/// <summary>
		/// Whether the toolbar shows a grab handle; 0 when left unset.
		/// </summary>
		public GrabHandleStyle GrabHandleStyle { get; set; }

		/// <summary>
		/// Whether the toolbar's tools show image and caption; 0 when left unset.
		/// </summary>
		public ToolDisplayStyle ToolDisplayStyle { get; set; }
	}
}
