// Stand-in for an outside control library that no registry serves: only what this
// project's callers use, written from those calls.

using System.Windows.Forms;

namespace Infragistics.Win.UltraWinTabControl
{
	/// <summary>
	/// The page a tab shows.
	/// </summary>
	public class UltraTabPageControl : TabPage
	{
		/// <summary>
		/// The tab whose TabPage this is.
		/// </summary>
		public UltraTab Tab { get; internal set; }
	}
}
