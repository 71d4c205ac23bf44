// Stand-in for an outside control library that no registry serves: only what this
// project's callers use, written from those calls.

using System.Collections.Generic;

namespace Infragistics.Win.UltraWinTabControl
{
	/// <summary>
	/// The tabs of a tab control, in the order their headers are shown.
	/// </summary>
	public class UltraTabsCollection
	{
		private readonly UltraTabControl mOwner;
		private readonly List<UltraTab> mTabs = new List<UltraTab>();

		internal UltraTabsCollection(UltraTabControl owner)
		{
			mOwner = owner;
		}

		public void AddRange(UltraTab[] tabs)
		{
			foreach (UltraTab tab in tabs)
			{
				tab.Owner = mOwner;
				mTabs.Add(tab);
			}
			mOwner.SyncPages();
		}

		internal IEnumerable<UltraTab> Tabs
		{
			get { return mTabs; }
		}
	}
}
