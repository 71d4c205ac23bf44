// Stand-in for an outside control library that no registry serves: only what this
// project's callers use, written from those calls.

using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Infragistics.Win.UltraWinToolbars
{
	/// <summary>
	/// Holds a form's tools and toolbars and shows them as tool strips in its dock areas and as
	/// context menus. Clicking a tool raises ToolClick, a new value of a combo or colour tool
	/// raises ToolValueChanged, and opening and closing a drop-down raise BeforeToolDropdown and
	/// AfterToolCloseup. A tool's shortcut clicks it while its form is active. The toolbars are
	/// built at EndInit.
	/// </summary>
	public class UltraToolbarsManager : Component, ISupportInitialize
	{
		private readonly RootToolsCollection mTools;
		private readonly UltraToolbarsCollection mToolbars = new UltraToolbarsCollection();
		private readonly OptionSetCollection mOptionSets = new OptionSetCollection();
		private readonly ToolbarSettings mToolbarSettings = new ToolbarSettings();
		private readonly MenuSettings mMenuSettings = new MenuSettings();
		private readonly ToolbarsEventManager mEventManager = new ToolbarsEventManager();
		private readonly List<UltraToolbarsDockArea> mDockAreas = new List<UltraToolbarsDockArea>();
		private readonly Dictionary<Control, string> mContextMenuKeys = new Dictionary<Control, string>();
		private readonly List<ContextMenuStrip> mContextMenus = new List<ContextMenuStrip>();
		private readonly Dictionary<ToolBase, List<ToolStripItem>> mItems = new Dictionary<ToolBase, List<ToolStripItem>>();
		private Control mDockWithinContainer;
		private Form mForm;
		private bool mInitializing;
		private bool mRefreshing;

		public event ToolClickEventHandler ToolClick;

		public event ToolEventHandler ToolValueChanged;

		public event BeforeToolDropdownEventHandler BeforeToolDropdown;

		public event ToolDropdownEventHandler AfterToolCloseup;

		public UltraToolbarsManager(IContainer container)
		{
			mTools = new RootToolsCollection(this);
			if (container != null)
				container.Add(this);
		}

		public DefaultableBoolean AlwaysShowMenusExpanded { get; set; }

		public int DesignerFlags { get; set; }

		/// <summary>
		/// The form the toolbars belong to; its keys are watched for the tools' shortcuts.
		/// </summary>
		public Control DockWithinContainer
		{
			get { return mDockWithinContainer; }
			set
			{
				if (mForm != null)
					mForm.KeyDown -= OnFormKeyDown;
				mDockWithinContainer = value;
				mForm = value as Form;
				if (mForm != null)
				{
					mForm.KeyPreview = true;
					mForm.KeyDown += OnFormKeyDown;
				}
			}
		}

		public ToolbarsEventManager EventManager
		{
			get { return mEventManager; }
		}

		/// <summary>
		/// The colour drawn transparent in tool images.
		/// </summary>
		public Color ImageTransparentColor { get; set; }

		public MenuSettings MenuSettings
		{
			get { return mMenuSettings; }
		}

		public OptionSetCollection OptionSets
		{
			get { return mOptionSets; }
		}

		public RuntimeCustomizationOptions RuntimeCustomizationOptions { get; set; }

		public int ShowFullMenusDelay { get; set; }

		public bool ShowQuickCustomizeButton { get; set; }

		public ToolbarStyle Style { get; set; }

		public UltraToolbarsCollection Toolbars
		{
			get { return mToolbars; }
		}

		public ToolbarSettings ToolbarSettings
		{
			get { return mToolbarSettings; }
		}

		public RootToolsCollection Tools
		{
			get { return mTools; }
		}

		public DefaultableBoolean UseFlatMode { get; set; }

		/// <summary>
		/// Gives the control a context menu showing the tool with this key: a menu tool's
		/// tools, or a colour tool's colour choice.
		/// </summary>
		public void SetContextMenuUltra(Control control, string key)
		{
			mContextMenuKeys[control] = key;
			if (!mInitializing)
				BuildContextMenu(control, key);
		}

		public void BeginInit()
		{
			mInitializing = true;
		}

		public void EndInit()
		{
			mInitializing = false;
			Build();
		}

		internal void AddDockArea(UltraToolbarsDockArea area)
		{
			if (!mDockAreas.Contains(area))
				mDockAreas.Add(area);
			if (!mInitializing)
				BuildDockArea(area);
		}

		internal void RaiseToolClick(ToolBase tool)
		{
			if (ToolClick != null && mEventManager.IsEnabled(ToolbarEventIds.ToolClick))
				ToolClick(this, new ToolClickEventArgs(tool));
		}

		internal void RaiseToolValueChanged(ToolBase tool)
		{
			if (ToolValueChanged != null && mEventManager.IsEnabled(ToolbarEventIds.ValueChanged))
				ToolValueChanged(this, new ToolEventArgs(tool));
		}

		/// <summary>
		/// Unchecks the other members of the tool's option set.
		/// </summary>
		internal void UncheckOptionSet(StateButtonTool tool)
		{
			foreach (ToolBase other in mTools.Tools)
			{
				StateButtonTool state = other as StateButtonTool;
				if (state != null && state != tool && state.Checked && state.OptionSetKey == tool.OptionSetKey)
					state.Uncheck();
			}
		}

		/// <summary>
		/// Shows the tool's state on every item that stands for it.
		/// </summary>
		internal void RefreshTool(ToolBase tool)
		{
			List<ToolStripItem> items;
			if (!mItems.TryGetValue(tool, out items))
				return;
			items.RemoveAll(item => item.IsDisposed);
			mRefreshing = true;
			try
			{
				foreach (ToolStripItem item in items)
					UpdateItem(tool, item);
			}
			finally
			{
				mRefreshing = false;
			}
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				DockWithinContainer = null;
				foreach (ContextMenuStrip menu in mContextMenus)
					menu.Dispose();
				mContextMenus.Clear();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// A click by the user: a state button is toggled (an option set member is checked), and
		/// its change raises ToolClick; any other click raises ToolClick straight away.
		/// </summary>
		private void PerformToolClick(ToolBase tool)
		{
			StateButtonTool state = tool as StateButtonTool;
			if (state != null)
			{
				bool value = string.IsNullOrEmpty(state.OptionSetKey) ? !state.Checked : true;
				if (value != state.Checked)
				{
					state.Checked = value;
					return;
				}
			}
			RaiseToolClick(tool);
		}

		private void RaiseBeforeToolDropdown(ToolBase tool)
		{
			if (BeforeToolDropdown != null)
				BeforeToolDropdown(this, new BeforeToolDropdownEventArgs());
		}

		private void RaiseAfterToolCloseup(ToolBase tool)
		{
			if (AfterToolCloseup != null)
				AfterToolCloseup(this, new ToolDropdownEventArgs(tool));
		}

		private void OnFormKeyDown(object sender, KeyEventArgs e)
		{
			foreach (ToolBase tool in mTools.Tools)
			{
				if (tool.SharedProps.Shortcut != Shortcut.None && (Keys)tool.SharedProps.Shortcut == e.KeyData && tool.SharedProps.Enabled)
				{
					e.Handled = true;
					e.SuppressKeyPress = true;
					PerformToolClick(tool);
					return;
				}
			}
		}

		/// <summary>
		/// The root tool a placed tool stands for.
		/// </summary>
		private ToolBase Resolve(ToolBase tool)
		{
			return mTools.Find(tool.Key) ?? tool;
		}

		private void Build()
		{
			mItems.Clear();
			foreach (UltraToolbarsDockArea area in mDockAreas)
				BuildDockArea(area);
			foreach (KeyValuePair<Control, string> pair in mContextMenuKeys)
				BuildContextMenu(pair.Key, pair.Value);
		}

		/// <summary>
		/// Shows the visible toolbars docked at the area's edge as tool strips, the first row
		/// outermost, and sizes the area to fit them.
		/// </summary>
		private void BuildDockArea(UltraToolbarsDockArea area)
		{
			List<UltraToolbar> toolbars = new List<UltraToolbar>();
			foreach (UltraToolbar toolbar in mToolbars.Toolbars)
			{
				if (toolbar.Visible && toolbar.DockedPosition == area.DockedPosition)
					toolbars.Add(toolbar);
			}
			toolbars.Sort((a, b) => a.DockedRow != b.DockedRow ? a.DockedRow.CompareTo(b.DockedRow) : a.DockedColumn.CompareTo(b.DockedColumn));
			bool vertical = area.DockedPosition == DockedPosition.Left || area.DockedPosition == DockedPosition.Right;

			area.SuspendLayout();
			while (area.Controls.Count > 0)
				area.Controls[0].Dispose();
			int size = 0;
			foreach (UltraToolbar toolbar in toolbars)
			{
				ToolStrip strip = new ToolStrip();
				strip.Text = toolbar.Text;
				GrabHandleStyle grab = toolbar.Settings.GrabHandleStyle != 0 ? toolbar.Settings.GrabHandleStyle : mToolbarSettings.GrabHandleStyle;
				strip.GripStyle = grab == GrabHandleStyle.None ? ToolStripGripStyle.Hidden : ToolStripGripStyle.Visible;
				strip.LayoutStyle = vertical ? ToolStripLayoutStyle.VerticalStackWithOverflow : ToolStripLayoutStyle.HorizontalStackWithOverflow;
				strip.Dock = area.Dock;
				ToolDisplayStyle style = toolbar.Settings.ToolDisplayStyle != 0 ? toolbar.Settings.ToolDisplayStyle : mToolbarSettings.ToolDisplayStyle;
				AddItems(strip.Items, toolbar.Tools, true, style);
				area.Controls.Add(strip);
				strip.BringToFront();
				size += vertical ? strip.PreferredSize.Width : strip.PreferredSize.Height;
			}
			if (vertical)
				area.Width = size;
			else
				area.Height = size;
			area.ResumeLayout();
		}

		private void BuildContextMenu(Control control, string key)
		{
			ToolBase tool = mTools.Find(key);
			if (tool == null)
				return;
			ContextMenuStrip menu = new ContextMenuStrip();
			if (tool is PopupMenuTool)
				AddItems(menu.Items, ((PopupMenuTool)tool).Tools, false, 0);
			else if (tool is PopupColorPickerTool)
				AddColorItems(menu.Items, (PopupColorPickerTool)tool);
			menu.Opening += delegate { RaiseBeforeToolDropdown(tool); };
			menu.Closed += delegate { RaiseAfterToolCloseup(tool); };
			ContextMenuStrip old = control.ContextMenuStrip;
			control.ContextMenuStrip = menu;
			mContextMenus.Add(menu);
			if (old != null && mContextMenus.Remove(old))
				old.Dispose();
		}

		/// <summary>
		/// Adds an item for each placed tool, with a separator before each new group.
		/// </summary>
		private void AddItems(ToolStripItemCollection items, ToolsCollection tools, bool onToolbar, ToolDisplayStyle style)
		{
			foreach (ToolBase placed in tools.Tools)
			{
				ToolBase tool = Resolve(placed);
				ToolStripItem item = CreateItem(tool, placed, onToolbar, style);
				if (item == null)
					continue;
				if (placed.InstanceProps.IsFirstInGroup && items.Count > 0)
					items.Add(new ToolStripSeparator());
				items.Add(item);
			}
		}

		/// <summary>
		/// The item standing for a tool: a menu or drop-down button for a menu tool, a split
		/// button or menu for a colour tool, a combo box for a combo tool and a button or menu
		/// entry for a button. An MDI window list has no item, as the form is no MDI parent.
		/// </summary>
		private ToolStripItem CreateItem(ToolBase tool, ToolBase placed, bool onToolbar, ToolDisplayStyle style)
		{
			ToolStripItem item;
			if (tool is PopupMenuTool)
			{
				ToolStripDropDownItem menu = onToolbar ? (ToolStripDropDownItem)new ToolStripDropDownButton() : new ToolStripMenuItem();
				AddItems(menu.DropDownItems, ((PopupMenuTool)tool).Tools, false, 0);
				HookDropDown(menu, tool);
				item = menu;
			}
			else if (tool is PopupColorPickerTool)
			{
				ToolStripDropDownItem picker;
				if (onToolbar)
				{
					ToolStripSplitButton split = new ToolStripSplitButton();
					split.ButtonClick += delegate { PerformToolClick(tool); };
					picker = split;
				}
				else
					picker = new ToolStripMenuItem();
				AddColorItems(picker.DropDownItems, (PopupColorPickerTool)tool);
				HookDropDown(picker, tool);
				item = picker;
			}
			else if (tool is ComboBoxTool)
			{
				ComboBoxTool comboTool = (ComboBoxTool)tool;
				ToolStripComboBox combo = new ToolStripComboBox();
				// Disposed with its tool strip. Left to the finalizer, some runtimes dispose the
				// hosted combo box from the finalizer thread and fail.
				GC.SuppressFinalize(combo);
				combo.DropDownStyle = comboTool.DropDownStyle == DropDownStyle.DropDownList ? ComboBoxStyle.DropDownList : ComboBoxStyle.DropDown;
				if (tool is FontListTool)
				{
					foreach (FontFamily family in FontFamily.Families)
						combo.Items.Add(family.Name);
				}
				else if (comboTool.ValueList != null)
					combo.Items.AddRange(comboTool.ValueList.ValueListItems.All);
				if (placed.InstanceProps.Width > 0)
					combo.Width = placed.InstanceProps.Width;
				combo.SelectedIndexChanged += delegate
				{
					if (!mRefreshing && combo.SelectedItem != null)
						comboTool.Text = combo.SelectedItem.ToString();
				};
				combo.KeyDown += delegate(object sender, KeyEventArgs e)
				{
					if (e.KeyCode == Keys.Enter)
						comboTool.Text = combo.Text;
				};
				combo.Leave += delegate
				{
					if (!mRefreshing)
						comboTool.Text = combo.Text;
				};
				combo.DropDown += delegate { RaiseBeforeToolDropdown(tool); };
				combo.DropDownClosed += delegate { RaiseAfterToolCloseup(tool); };
				item = combo;
			}
			else if (tool is ButtonTool || tool is StateButtonTool)
			{
				item = onToolbar ? (ToolStripItem)new ToolStripButton() : new ToolStripMenuItem();
				item.Click += delegate { PerformToolClick(tool); };
			}
			else
				return null;

			Image image = tool.SharedProps.AppearancesSmall.Appearance == null ? null : tool.SharedProps.AppearancesSmall.Appearance.Image as Image;
			if (image != null)
			{
				item.Image = image;
				item.ImageTransparentColor = ImageTransparentColor;
			}
			ToolDisplayStyle toolStyle = tool.SharedProps.DisplayStyle != 0 ? tool.SharedProps.DisplayStyle : style;
			if (onToolbar && !(item is ToolStripComboBox))
				item.DisplayStyle = image != null && toolStyle != ToolDisplayStyle.TextOnlyAlways ? ToolStripItemDisplayStyle.ImageAndText : ToolStripItemDisplayStyle.Text;

			List<ToolStripItem> items;
			if (!mItems.TryGetValue(tool, out items))
			{
				items = new List<ToolStripItem>();
				mItems.Add(tool, items);
			}
			items.Add(item);
			mRefreshing = true;
			try
			{
				UpdateItem(tool, item);
			}
			finally
			{
				mRefreshing = false;
			}
			return item;
		}

		/// <summary>
		/// Copies the tool's caption, enabled state, checked state or text to the item.
		/// </summary>
		private void UpdateItem(ToolBase tool, ToolStripItem item)
		{
			item.Enabled = tool.SharedProps.Enabled;
			ToolStripComboBox combo = item as ToolStripComboBox;
			if (combo != null)
			{
				combo.Text = ((ComboBoxTool)tool).Text;
				return;
			}
			item.Text = tool.SharedProps.Caption ?? tool.Key;
			StateButtonTool state = tool as StateButtonTool;
			ToolStripButton button = item as ToolStripButton;
			ToolStripMenuItem menuItem = item as ToolStripMenuItem;
			if (state != null && button != null)
				button.Checked = state.Checked;
			if (menuItem != null)
			{
				if (state != null)
					menuItem.Checked = state.Checked;
				if (tool.SharedProps.Shortcut != Shortcut.None)
					menuItem.ShortcutKeyDisplayString = TypeDescriptor.GetConverter(typeof(Keys)).ConvertToString((Keys)tool.SharedProps.Shortcut);
			}
		}

		private void HookDropDown(ToolStripDropDownItem item, ToolBase tool)
		{
			item.DropDownOpening += delegate { RaiseBeforeToolDropdown(tool); };
			item.DropDownClosed += delegate { RaiseAfterToolCloseup(tool); };
		}

		/// <summary>
		/// The colour tool's drop-down: an entry opening the colour dialog.
		/// </summary>
		private void AddColorItems(ToolStripItemCollection items, PopupColorPickerTool tool)
		{
			ToolStripMenuItem colors = new ToolStripMenuItem("Colors...");
			colors.Click += delegate { PickColor(tool); };
			items.Add(colors);
		}

		/// <summary>
		/// Lets the user pick the colour tool's colour. The dialog counts as the tool's drop-down,
		/// so BeforeToolDropdown and AfterToolCloseup enclose it.
		/// </summary>
		private void PickColor(PopupColorPickerTool tool)
		{
			RaiseBeforeToolDropdown(tool);
			try
			{
				using (ColorDialog dialog = new ColorDialog())
				{
					dialog.Color = tool.SelectedColor;
					IWin32Window owner = mDockWithinContainer == null ? null : mDockWithinContainer.FindForm();
					if (dialog.ShowDialog(owner) == DialogResult.OK)
						tool.SelectedColor = dialog.Color;
				}
			}
			finally
			{
				RaiseAfterToolCloseup(tool);
			}
		}
	}
}
