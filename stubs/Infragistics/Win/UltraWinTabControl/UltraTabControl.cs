// Stand-in for an outside control library that no registry serves: only what this
// project's callers use, written from those calls.

using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Win.UltraWinTabs;

namespace Infragistics.Win.UltraWinTabControl
{
	/// <summary>
	/// A tab control whose pages are set through its Tabs. Pages added to Controls become tabs
	/// once a tab points at them; the shared controls page is kept, never shown as a tab.
	/// Selecting a tab, by a click or through SelectedTab, raises SelectedTabChanged.
	/// </summary>
	public class UltraTabControl : TabControl, ISupportInitialize
	{
		private readonly UltraTabsCollection mTabs;
		private readonly SharedControlsCollection mSharedControls;
		private UltraTabControlStyle mStyle;
		private TabOrientation mTabOrientation;
		private bool mSyncing;

		public event SelectedTabChangedEventHandler SelectedTabChanged;

		public UltraTabControl()
		{
			mTabs = new UltraTabsCollection(this);
			mSharedControls = new SharedControlsCollection(this);
		}

		public UltraTabsCollection Tabs
		{
			get { return mTabs; }
		}

		public SharedControlsCollection SharedControls
		{
			get { return mSharedControls; }
		}

		public UltraTabSharedControlsPage SharedControlsPage { get; set; }

		public new UltraTab SelectedTab
		{
			get
			{
				UltraTabPageControl page = base.SelectedTab as UltraTabPageControl;
				return page == null ? null : page.Tab;
			}
			set
			{
				if (value != null && value.TabPage != null && TabPages.Contains(value.TabPage))
					base.SelectedTab = value.TabPage;
			}
		}

		public bool AllowTabMoving { get; set; }

		/// <summary>
		/// A wizard shows no tab headers: its pages are switched by the program.
		/// </summary>
		public UltraTabControlStyle Style
		{
			get { return mStyle; }
			set
			{
				mStyle = value;
				if (value == UltraTabControlStyle.Wizard)
				{
					Appearance = TabAppearance.FlatButtons;
					ItemSize = new Size(0, 1);
					SizeMode = TabSizeMode.Fixed;
				}
			}
		}

		public TabOrientation TabOrientation
		{
			get { return mTabOrientation; }
			set
			{
				mTabOrientation = value;
				Alignment = TabAlignment.Bottom;
			}
		}

		public ViewStyle ViewStyle { get; set; }

		public void BeginInit()
		{
		}

		public void EndInit()
		{
			SyncPages();
		}

		/// <summary>
		/// Puts the pages of the visible tabs on the control, in tab order, keeping the selected
		/// tab selected while it stays visible.
		/// </summary>
		internal void SyncPages()
		{
			List<TabPage> wanted = new List<TabPage>();
			foreach (UltraTab tab in mTabs.Tabs)
			{
				if (tab.Visible && tab.TabPage != null && !wanted.Contains(tab.TabPage))
					wanted.Add(tab.TabPage);
			}
			bool same = wanted.Count == TabPages.Count;
			for (int i = 0; same && i < wanted.Count; i++)
				same = TabPages[i] == wanted[i];
			if (!same)
			{
				TabPage selected = base.SelectedTab;
				mSyncing = true;
				try
				{
					TabPages.Clear();
					foreach (TabPage page in wanted)
						TabPages.Add(page);
					if (selected != null && wanted.Contains(selected))
						base.SelectedTab = selected;
				}
				finally
				{
					mSyncing = false;
				}
			}
			ShowSharedControls();
		}

		/// <summary>
		/// Moves the shared controls onto the selected page, behind the page's own controls.
		/// </summary>
		internal void ShowSharedControls()
		{
			TabPage page = base.SelectedTab;
			if (page == null)
				return;
			foreach (Control control in mSharedControls.Controls)
			{
				if (control.Parent != page)
				{
					page.Controls.Add(control);
					control.SendToBack();
				}
			}
		}

		protected override void OnSelectedIndexChanged(EventArgs e)
		{
			base.OnSelectedIndexChanged(e);
			if (mSyncing)
				return;
			ShowSharedControls();
			if (SelectedTabChanged != null)
				SelectedTabChanged(this, new SelectedTabChangedEventArgs(SelectedTab));
		}

		protected override Control.ControlCollection CreateControlsInstance()
		{
			return new PageCollection(this);
		}

		/// <summary>
		/// Keeps pages off the control until their tab puts them on, and the shared controls
		/// page off it altogether.
		/// </summary>
		private sealed class PageCollection : TabControl.ControlCollection
		{
			private readonly UltraTabControl mOwner;

			public PageCollection(UltraTabControl owner) : base(owner)
			{
				mOwner = owner;
			}

			public override void Add(Control value)
			{
				if (value is UltraTabSharedControlsPage)
					return;
				if (value is UltraTabPageControl && !mOwner.mSyncing)
				{
					mOwner.SyncPages();
					return;
				}
				base.Add(value);
			}
		}
	}
}
