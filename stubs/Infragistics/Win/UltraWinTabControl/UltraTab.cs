// Stand-in for an outside control library that no registry serves: only what this
// project's callers use, written from those calls.

namespace Infragistics.Win.UltraWinTabControl
{
	/// <summary>
	/// One tab of a tab control: its header text, its key and the page it shows. A hidden tab
	/// is taken off the control until it is shown again.
	/// </summary>
	public class UltraTab
	{
		private UltraTabPageControl mTabPage;
		private string mText;
		private bool mVisible = true;

		public string Key { get; set; }

		public UltraTabPageControl TabPage
		{
			get { return mTabPage; }
			set
			{
				mTabPage = value;
				if (value != null)
				{
					value.Tab = this;
					value.Text = mText;
				}
				if (Owner != null)
					Owner.SyncPages();
			}
		}

		public string Text
		{
			get { return mText; }
			set
			{
				mText = value;
				if (mTabPage != null)
					mTabPage.Text = value;
			}
		}

		public bool Visible
		{
			get { return mVisible; }
			set
			{
				mVisible = value;
				if (Owner != null)
					Owner.SyncPages();
			}
		}

		/// <summary>
		/// True while this is the selected tab.
		/// </summary>
		public bool Active
		{
			get { return Owner != null && Owner.SelectedTab == this; }
		}

		internal UltraTabControl Owner { get; set; }
	}
}
