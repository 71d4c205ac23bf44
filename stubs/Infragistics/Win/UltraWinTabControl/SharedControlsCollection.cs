// Stand-in for an outside control library that no registry serves: only what this
// project's callers use, written from those calls.

using System.Collections.Generic;
using System.Windows.Forms;

namespace Infragistics.Win.UltraWinTabControl
{
	/// <summary>
	/// Controls shown on every tab: they move onto the selected tab's page, behind its own
	/// controls.
	/// </summary>
	public class SharedControlsCollection
	{
		private readonly UltraTabControl mOwner;
		private readonly List<Control> mControls = new List<Control>();

		internal SharedControlsCollection(UltraTabControl owner)
		{
			mOwner = owner;
		}

		public void AddRange(Control[] controls)
		{
			mControls.AddRange(controls);
			mOwner.ShowSharedControls();
		}

		internal IEnumerable<Control> Controls
		{
			get { return mControls; }
		}
	}
}
