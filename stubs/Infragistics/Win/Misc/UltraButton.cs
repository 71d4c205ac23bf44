// Stand-in for an outside control library that no registry serves: only what this
// project's callers use, written from those calls.

using System.Windows.Forms;

namespace Infragistics.Win.Misc
{
	/// <summary>
	/// A push button.
	/// </summary>
	public class UltraButton : Button
	{
	}
}
