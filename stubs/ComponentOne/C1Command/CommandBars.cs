// Stand-in for ComponentOne C1Command (namespace C1.Win.C1Command): the main menu and toolbars,
// shown with Windows Forms MenuStrip/ToolStrip items bound to the command links; not the
// vendor's code.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace C1.Win.C1Command
{
	/// <summary>
	/// The main menu bar of a form: one drop-down per command link.
	/// </summary>
	public class C1MainMenu : MenuStrip
	{
		private readonly C1CommandLinks mCommandLinks = new C1CommandLinks();
		private readonly LinkItems mItems;

		public C1MainMenu()
		{
			mItems = new LinkItems(mCommandLinks, Items, true);
			mItems.Invalidate();
		}

		public C1CommandLinks CommandLinks
		{
			get { return mCommandLinks; }
		}

		public C1CommandHolder CommandHolder { get; set; }

		public VisualStyle VisualStyle { get; set; }

		public VisualStyle VisualStyleBase { get; set; }

		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				mItems.Detach();
			}
			base.Dispose(disposing);
		}
	}

	/// <summary>
	/// A toolbar: one button per command link (a split button for a command menu).
	/// </summary>
	public class C1ToolBar : ToolStrip
	{
		private readonly C1CommandLinks mCommandLinks = new C1CommandLinks();
		private readonly LinkItems mItems;

		public C1ToolBar()
		{
			Dock = DockStyle.None;
			GripStyle = ToolStripGripStyle.Hidden;
			mItems = new LinkItems(mCommandLinks, Items, false);
			mItems.Invalidate();
		}

		public C1CommandLinks CommandLinks
		{
			get { return mCommandLinks; }
		}

		public C1CommandHolder CommandHolder { get; set; }

		/// <summary>
		/// False lays the buttons out top to bottom.
		/// </summary>
		public bool Horizontal
		{
			get { return LayoutStyle != ToolStripLayoutStyle.VerticalStackWithOverflow; }
			set
			{
				LayoutStyle = value
					? ToolStripLayoutStyle.HorizontalStackWithOverflow
					: ToolStripLayoutStyle.VerticalStackWithOverflow;
			}
		}

		public bool Movable { get; set; }

		public int MinButtonSize { get; set; }

		public int ButtonWidth { get; set; }

		public VisualStyle VisualStyle { get; set; }

		public VisualStyle VisualStyleBase { get; set; }

		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				mItems.Detach();
			}
			base.Dispose(disposing);
		}
	}

	/// <summary>
	/// Keeps a ToolStripItemCollection in step with a list of command links. Changes to the list
	/// (or to a link) are gathered and the items are rebuilt when the application is next idle,
	/// or at once before a drop-down opens.
	/// </summary>
	internal sealed class LinkItems
	{
		private readonly C1CommandLinks mLinks;
		private readonly ToolStripItemCollection mItems;
		private readonly bool mMenu;
		private bool mDirty;

		[ThreadStatic]
		private static List<LinkItems> sPending;

		internal LinkItems(C1CommandLinks links, ToolStripItemCollection items, bool menu)
		{
			mLinks = links;
			mItems = items;
			mMenu = menu;
			mLinks.Changed += onLinksChanged;
		}

		internal void Invalidate()
		{
			if (mDirty)
			{
				return;
			}
			mDirty = true;
			if (sPending == null)
			{
				sPending = new List<LinkItems>();
			}
			if (sPending.Count == 0)
			{
				Application.Idle += onIdle;
			}
			sPending.Add(this);
		}

		/// <summary>
		/// Rebuilds the items if the links changed since the last build.
		/// </summary>
		internal void Rebuild()
		{
			if (!mDirty)
			{
				return;
			}
			mDirty = false;
			clear();
			foreach (C1CommandLink link in mLinks)
			{
				if (link.Delimiter && mItems.Count > 0)
				{
					mItems.Add(new ToolStripSeparator());
				}
				mItems.Add(LinkItem.Create(link, mMenu));
			}
		}

		internal void RebuildNow()
		{
			mDirty = true;
			Rebuild();
		}

		internal void Detach()
		{
			mLinks.Changed -= onLinksChanged;
			mDirty = false;
			clear();
		}

		private void clear()
		{
			List<ToolStripItem> old = new List<ToolStripItem>();
			foreach (ToolStripItem item in mItems)
			{
				old.Add(item);
			}
			mItems.Clear();
			foreach (ToolStripItem item in old)
			{
				item.Dispose();
			}
		}

		private void onLinksChanged(object sender, EventArgs e)
		{
			Invalidate();
		}

		private static void onIdle(object sender, EventArgs e)
		{
			Application.Idle -= onIdle;
			LinkItems[] pending = sPending.ToArray();
			sPending.Clear();
			foreach (LinkItems items in pending)
			{
				items.Rebuild();
			}
		}
	}

	/// <summary>
	/// One menu item or toolbar button showing a command link: text, image, enabled, visible,
	/// checked, tooltip and shortcut follow the command, and a click invokes it.
	/// </summary>
	internal sealed class LinkItem
	{
		private readonly C1CommandLink mLink;
		private readonly C1Command mCommand;
		private readonly ToolStripItem mItem;
		private readonly bool mMenu;
		private readonly LinkItems mSubItems;

		internal static ToolStripItem Create(C1CommandLink link, bool menu)
		{
			ToolStripItem item;
			if (menu)
			{
				item = new ToolStripMenuItem();
			}
			else if (link.Command is C1CommandMenu)
			{
				item = new ToolStripSplitButton();
			}
			else
			{
				item = new ToolStripButton();
			}
			new LinkItem(link, item, menu);
			return item;
		}

		private LinkItem(C1CommandLink link, ToolStripItem item, bool menu)
		{
			mLink = link;
			mCommand = link.Command;
			mItem = item;
			mMenu = menu;

			if (!menu)
			{
				item.ImageScaling = ToolStripItemImageScaling.None;
			}
			item.Disposed += onDisposed;

			C1CommandMenu subMenu = mCommand as C1CommandMenu;
			if (subMenu != null)
			{
				ToolStripDropDownItem dropDownItem = (ToolStripDropDownItem)item;
				mSubItems = new LinkItems(subMenu.CommandLinks, dropDownItem.DropDownItems, true);
				mSubItems.RebuildNow();
				dropDownItem.DropDownOpening += delegate { mSubItems.Rebuild(); };
				ToolStripSplitButton split = item as ToolStripSplitButton;
				if (split != null)
				{
					split.ButtonClick += onSplitButtonClick;
				}
			}
			else if (mCommand != null)
			{
				item.Click += onClick;
			}

			if (mCommand != null)
			{
				mCommand.Changed += onCommandChanged;
			}
			update();
		}

		private void update()
		{
			mItem.Text = mLink.Text;
			mItem.ToolTipText = mLink.ToolTipText;
			if (mCommand != null)
			{
				mItem.Enabled = mCommand.Enabled;
				// Not Available: Mono never shows again an item made unavailable before it was shown.
				mItem.Visible = mCommand.Visible;
				mItem.Image = mCommand.ShownImage;

				ToolStripMenuItem menuItem = mItem as ToolStripMenuItem;
				if (menuItem != null)
				{
					menuItem.Checked = mCommand.Checked;
					Keys keys = (Keys)mCommand.Shortcut;
					menuItem.ShortcutKeys = keys != Keys.None && ToolStripManager.IsValidShortcut(keys) ? keys : Keys.None;
				}
				ToolStripButton button = mItem as ToolStripButton;
				if (button != null)
				{
					button.Checked = mCommand.Checked;
				}
				C1CommandMenu subMenu = mCommand as C1CommandMenu;
				if (subMenu != null && subMenu.Font != null)
				{
					((ToolStripDropDownItem)mItem).DropDown.Font = subMenu.Font;
				}
			}
			if (!mMenu)
			{
				if (mItem.Image == null)
				{
					mItem.DisplayStyle = ToolStripItemDisplayStyle.Text;
				}
				else if ((mLink.ButtonLook & ButtonLookFlags.Text) != 0)
				{
					mItem.DisplayStyle = ToolStripItemDisplayStyle.ImageAndText;
				}
				else
				{
					mItem.DisplayStyle = ToolStripItemDisplayStyle.Image;
				}
			}
		}

		private void onClick(object sender, EventArgs e)
		{
			mCommand.Invoke();
		}

		private void onSplitButtonClick(object sender, EventArgs e)
		{
			if (((C1CommandMenu)mCommand).DropDown)
			{
				mCommand.Invoke();
			}
			else
			{
				((ToolStripSplitButton)mItem).ShowDropDown();
			}
		}

		private void onCommandChanged(object sender, EventArgs e)
		{
			update();
		}

		private void onDisposed(object sender, EventArgs e)
		{
			if (mCommand != null)
			{
				mCommand.Changed -= onCommandChanged;
			}
			if (mSubItems != null)
			{
				mSubItems.Detach();
			}
		}
	}
}
