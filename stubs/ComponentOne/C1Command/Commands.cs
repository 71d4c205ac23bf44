// Stand-in for ComponentOne C1Command (namespace C1.Win.C1Command): commands, command links and
// the command holder; not the vendor's code. Menus and toolbars showing them are in
// CommandBars.cs.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace C1.Win.C1Command
{
	public enum VisualStyle
	{
		Office2007Blue,
		Windows7
	}

	[Flags]
	public enum ButtonLookFlags
	{
		Text = 1
	}

	public enum C1AnimationEnum
	{
		System
	}

	public delegate void ClickEventHandler(object sender, ClickEventArgs e);

	public delegate void CommandClickEventHandler(object sender, CommandClickEventArgs e);

	/// <summary>
	/// Arguments of C1Command.Click.
	/// </summary>
	public class ClickEventArgs : EventArgs
	{
	}

	/// <summary>
	/// Arguments of C1CommandHolder.CommandClick: the command that was clicked.
	/// </summary>
	public class CommandClickEventArgs : EventArgs
	{
		private readonly C1Command mCommand;

		public CommandClickEventArgs(C1Command command)
		{
			mCommand = command;
		}

		public C1Command Command
		{
			get { return mCommand; }
		}
	}

	/// <summary>
	/// A command: its state shows in every menu item and toolbar button linked to it, and a click
	/// on any of them (or PerformClick) raises Click or, for a command without a Click handler,
	/// the holder's CommandClick.
	/// </summary>
	public class C1Command : Component
	{
		private string mName;
		private string mText;
		private string mToolTipText;
		private bool mEnabled = true;
		private bool mVisible = true;
		private bool mChecked;
		private Image mImage;
		private int mImageIndex = -1;
		private Shortcut mShortcut = Shortcut.None;

		public event ClickEventHandler Click;

		/// <summary>
		/// Raised when anything shown for the command changes.
		/// </summary>
		internal event EventHandler Changed;

		internal C1CommandHolder Holder;

		public string Name
		{
			get { return mName; }
			set { mName = value; OnChanged(); }
		}

		public string Text
		{
			get { return mText; }
			set { mText = value; OnChanged(); }
		}

		public string ToolTipText
		{
			get { return mToolTipText; }
			set { mToolTipText = value; OnChanged(); }
		}

		public bool Enabled
		{
			get { return mEnabled; }
			set { mEnabled = value; OnChanged(); }
		}

		public bool Visible
		{
			get { return mVisible; }
			set { mVisible = value; OnChanged(); }
		}

		public bool Checked
		{
			get { return mChecked; }
			set { mChecked = value; OnChanged(); }
		}

		public Image Image
		{
			get { return mImage; }
			set { mImage = value; OnChanged(); }
		}

		/// <summary>
		/// Index into the holder's ImageList, used when Image is not set.
		/// </summary>
		public int ImageIndex
		{
			get { return mImageIndex; }
			set { mImageIndex = value; OnChanged(); }
		}

		public Shortcut Shortcut
		{
			get { return mShortcut; }
			set { mShortcut = value; OnChanged(); }
		}

		public void PerformClick()
		{
			Invoke();
		}

		internal void Invoke()
		{
			if (Click != null)
			{
				Click(this, new ClickEventArgs());
			}
			else if (Holder != null)
			{
				Holder.OnCommandClick(this);
			}
		}

		/// <summary>
		/// The image to show: Image, else the holder's ImageList entry at ImageIndex.
		/// </summary>
		internal Image ShownImage
		{
			get
			{
				if (mImage != null)
				{
					return mImage;
				}
				if (mImageIndex >= 0 && Holder != null && Holder.ImageList != null
					&& mImageIndex < Holder.ImageList.Images.Count)
				{
					return Holder.ImageList.Images[mImageIndex];
				}
				return null;
			}
		}

		internal void OnChanged()
		{
			if (Changed != null)
			{
				Changed(this, EventArgs.Empty);
			}
		}
	}

	/// <summary>
	/// The caption drawn along the side of a menu (stored only).
	/// </summary>
	public class SideCaption
	{
		public Font Font { get; set; }
		public Color ForeColor { get; set; }
		public string Text { get; set; }
		public StringAlignment TextAlignment { get; set; }
	}

	/// <summary>
	/// A command that opens a menu of command links. On a toolbar with DropDown set, a click on
	/// the button itself raises Click and the arrow opens the menu.
	/// </summary>
	public class C1CommandMenu : C1Command
	{
		private readonly C1CommandLinks mCommandLinks = new C1CommandLinks();
		private readonly SideCaption mSideCaption = new SideCaption();
		private Font mFont;

		public C1CommandMenu()
		{
			mCommandLinks.Changed += delegate { OnChanged(); };
		}

		public C1CommandLinks CommandLinks
		{
			get { return mCommandLinks; }
		}

		public bool DropDown { get; set; }

		public Font Font
		{
			get { return mFont; }
			set { mFont = value; OnChanged(); }
		}

		public bool HideNonRecentLinks { get; set; }

		public bool ShowToolTips { get; set; }

		public SideCaption SideCaption
		{
			get { return mSideCaption; }
		}

		public object UserData { get; set; }

		public VisualStyle VisualStyle { get; set; }

		public VisualStyle VisualStyleBase { get; set; }
	}

	/// <summary>
	/// A context menu; C1CommandHolder.SetC1ContextMenu shows it on a control.
	/// </summary>
	public class C1ContextMenu : C1CommandMenu
	{
		private ContextMenuStrip mStrip;
		private LinkItems mItems;

		/// <summary>
		/// The menu strip that shows the links, made on first use.
		/// </summary>
		internal ContextMenuStrip Strip
		{
			get
			{
				if (mStrip == null)
				{
					mStrip = new ContextMenuStrip();
					if (Font != null)
					{
						mStrip.Font = Font;
					}
					mItems = new LinkItems(CommandLinks, mStrip.Items, true);
					mItems.Invalidate();
					mStrip.Opening += delegate(object sender, CancelEventArgs e)
					{
						mItems.Rebuild();
						e.Cancel = mStrip.Items.Count == 0;
					};
				}
				return mStrip;
			}
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && mStrip != null)
			{
				mItems.Detach();
				mStrip.Dispose();
				mStrip = null;
			}
			base.Dispose(disposing);
		}
	}

	/// <summary>
	/// One place of a command in a menu or toolbar. Text and ToolTipText, when set, replace the
	/// command's own; Delimiter puts a separator before it.
	/// </summary>
	public class C1CommandLink : Component
	{
		private C1Command mCommand;
		private string mText;
		private string mToolTipText;
		private bool mDelimiter;
		private ButtonLookFlags mButtonLook;

		internal event EventHandler Changed;

		public C1CommandLink()
		{
		}

		public C1CommandLink(C1Command command)
		{
			mCommand = command;
		}

		public C1Command Command
		{
			get { return mCommand; }
			set { mCommand = value; onChanged(); }
		}

		public string Text
		{
			get { return mText != null ? mText : (mCommand != null ? mCommand.Text : null); }
			set { mText = value; onChanged(); }
		}

		public string ToolTipText
		{
			get { return mToolTipText != null ? mToolTipText : (mCommand != null ? mCommand.ToolTipText : null); }
			set { mToolTipText = value; onChanged(); }
		}

		public bool Delimiter
		{
			get { return mDelimiter; }
			set { mDelimiter = value; onChanged(); }
		}

		public ButtonLookFlags ButtonLook
		{
			get { return mButtonLook; }
			set { mButtonLook = value; onChanged(); }
		}

		public int SortOrder { get; set; }

		public bool DefaultItem { get; set; }

		private void onChanged()
		{
			if (Changed != null)
			{
				Changed(this, EventArgs.Empty);
			}
		}
	}

	/// <summary>
	/// The links of a menu, main menu, context menu or toolbar, shown in this order.
	/// </summary>
	public class C1CommandLinks : Collection<C1CommandLink>
	{
		internal event EventHandler Changed;

		public void AddRange(C1CommandLink[] links)
		{
			foreach (C1CommandLink link in links)
			{
				Add(link);
			}
		}

		public void RemoveRange(int index, int count)
		{
			for (int i = 0; i < count; i++)
			{
				RemoveAt(index);
			}
		}

		protected override void InsertItem(int index, C1CommandLink item)
		{
			base.InsertItem(index, item);
			item.Changed += onLinkChanged;
			onLinkChanged(this, EventArgs.Empty);
		}

		protected override void SetItem(int index, C1CommandLink item)
		{
			this[index].Changed -= onLinkChanged;
			base.SetItem(index, item);
			item.Changed += onLinkChanged;
			onLinkChanged(this, EventArgs.Empty);
		}

		protected override void RemoveItem(int index)
		{
			this[index].Changed -= onLinkChanged;
			base.RemoveItem(index);
			onLinkChanged(this, EventArgs.Empty);
		}

		protected override void ClearItems()
		{
			foreach (C1CommandLink link in this)
			{
				link.Changed -= onLinkChanged;
			}
			base.ClearItems();
			onLinkChanged(this, EventArgs.Empty);
		}

		private void onLinkChanged(object sender, EventArgs e)
		{
			if (Changed != null)
			{
				Changed(this, EventArgs.Empty);
			}
		}
	}

	/// <summary>
	/// The commands of a holder, found by index or by Name.
	/// </summary>
	public class C1Commands : Collection<C1Command>
	{
		private readonly C1CommandHolder mHolder;

		internal C1Commands(C1CommandHolder holder)
		{
			mHolder = holder;
		}

		/// <summary>
		/// The command of this Name, or null.
		/// </summary>
		public C1Command this[string name]
		{
			get
			{
				int index = IndexOfKey(name);
				return index == -1 ? null : this[index];
			}
		}

		public int IndexOfKey(string name)
		{
			for (int i = 0; i < Count; i++)
			{
				if (this[i].Name == name)
				{
					return i;
				}
			}
			return -1;
		}

		protected override void InsertItem(int index, C1Command item)
		{
			base.InsertItem(index, item);
			item.Holder = mHolder;
			item.OnChanged();
		}

		protected override void SetItem(int index, C1Command item)
		{
			this[index].Holder = null;
			base.SetItem(index, item);
			item.Holder = mHolder;
			item.OnChanged();
		}

		protected override void RemoveItem(int index)
		{
			if (this[index].Holder == mHolder)
			{
				this[index].Holder = null;
			}
			base.RemoveItem(index);
		}

		protected override void ClearItems()
		{
			foreach (C1Command command in this)
			{
				command.Holder = null;
			}
			base.ClearItems();
		}
	}

	/// <summary>
	/// Holds the commands of a form or control, raises CommandClick for those without their own
	/// Click handler, and shows context menus on controls.
	/// </summary>
	public class C1CommandHolder : Component, ISupportInitialize
	{
		private readonly C1Commands mCommands;
		private ImageList mImageList;

		public event CommandClickEventHandler CommandClick;

		public C1CommandHolder()
		{
			mCommands = new C1Commands(this);
		}

		public C1Commands Commands
		{
			get { return mCommands; }
		}

		public Control Owner { get; set; }

		public C1AnimationEnum Animation { get; set; }

		public ImageList ImageList
		{
			get { return mImageList; }
			set
			{
				mImageList = value;
				foreach (C1Command command in mCommands)
				{
					command.OnChanged();
				}
			}
		}

		public Color ImageTransparentColor { get; set; }

		public VisualStyle VisualStyle { get; set; }

		/// <summary>
		/// Shows the context menu when the control is right-clicked.
		/// </summary>
		public void SetC1ContextMenu(Control control, C1ContextMenu contextMenu)
		{
			control.ContextMenuStrip = contextMenu == null ? null : contextMenu.Strip;
		}

		public void BeginInit()
		{
		}

		public void EndInit()
		{
		}

		internal void OnCommandClick(C1Command command)
		{
			if (CommandClick != null)
			{
				CommandClick(this, new CommandClickEventArgs(command));
			}
		}
	}
}
