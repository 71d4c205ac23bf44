// Stand-in for an outside control library that no registry serves: only what this
// project's callers use, written from those calls.

using System.Windows.Forms;

namespace Infragistics.Win.UltraWinTabControl
{
	/// <summary>
	/// The page that holds a tab control's shared controls. It is not a tab and is never shown
	/// itself.
	/// </summary>
	public class UltraTabSharedControlsPage : Panel
	{
	}
}
