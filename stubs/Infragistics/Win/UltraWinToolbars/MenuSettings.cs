// Stand-in for an outside control library that no registry serves: only what this
// project's callers use, written from those calls.

namespace Infragistics.Win.UltraWinToolbars
{
	/// <summary>
	/// How menus are drawn.
	/// </summary>
	public class MenuSettings
	{
		public DefaultableBoolean IsSideStripVisible { get; set; }

		public PopupStyle PopupStyle { get; set; }
	}
}
