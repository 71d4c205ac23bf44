// Stand-in for an outside control library that no registry serves: only what this
// project's callers use, written from those calls.

using System.Drawing;
using System.Windows.Forms;

namespace Infragistics.Win
{
	/// <summary>
	/// The colours of the Office look, read from the Windows Forms Office-style colour table
	/// (ProfessionalColorTable) that draws tool strips and menus the same way.
	/// </summary>
	public class MicrosoftColorTable
	{
		private readonly ProfessionalColorTable mTable = new ProfessionalColorTable();

		internal MicrosoftColorTable()
		{
		}

		public Color AddRemoveHighlight { get { return mTable.ButtonSelectedHighlight; } }

		public Color AddRemoveOpenHighlight { get { return mTable.ButtonPressedHighlight; } }

		public Color DockAreaGradientDark { get { return mTable.ToolStripPanelGradientEnd; } }

		public Color DockAreaGradientLight { get { return mTable.ToolStripPanelGradientBegin; } }

		public Color FloatingControlContainerToolbar { get { return mTable.ToolStripDropDownBackground; } }

		public Color FloatingToolbarCaption { get { return mTable.ToolStripBorder; } }

		public Color FloatingToolbarCaptionText { get { return SystemColors.ActiveCaptionText; } }

		public Color GrabHandleDarkSquare { get { return mTable.GripDark; } }

		public Color HighlightMouseDownGradientDark { get { return mTable.ButtonPressedGradientEnd; } }

		public Color HighlightMouseDownGradientLight { get { return mTable.ButtonPressedGradientBegin; } }

		public Color HighlightNotPressedGradientDark { get { return mTable.ButtonSelectedGradientEnd; } }

		public Color HighlightNotPressedGradientLight { get { return mTable.ButtonSelectedGradientBegin; } }

		public Color HighlightPopupMenuItem { get { return mTable.MenuItemSelected; } }

		public Color HighlightPressedGradientDark { get { return mTable.ButtonCheckedGradientEnd; } }

		public Color HighlightPressedGradientLight { get { return mTable.ButtonCheckedGradientBegin; } }

		public Color HighlightQuickCustomizeFloating { get { return mTable.ButtonSelectedHighlight; } }

		public Color HighlightQuickCustomizeGradientDark { get { return mTable.ButtonSelectedGradientEnd; } }

		public Color HighlightQuickCustomizeGradientLight { get { return mTable.ButtonSelectedGradientBegin; } }

		public Color MainMenuBarGradientDark { get { return mTable.MenuStripGradientEnd; } }

		public Color MainMenuBarGradientLight { get { return mTable.MenuStripGradientBegin; } }

		public Color MenuDroppedBackColor { get { return mTable.ToolStripDropDownBackground; } }

		public Color MenuExpandButtonGradientDark { get { return mTable.OverflowButtonGradientEnd; } }

		public Color MenuExpandButtonGradientLight { get { return mTable.OverflowButtonGradientBegin; } }

		public Color MenuIconAreaExpandedGradientDark { get { return mTable.ImageMarginRevealedGradientEnd; } }

		public Color MenuIconAreaExpandedGradientLight { get { return mTable.ImageMarginRevealedGradientBegin; } }

		public Color MenuIconAreaGradientDark { get { return mTable.ImageMarginGradientEnd; } }

		public Color MenuIconAreaGradientLight { get { return mTable.ImageMarginGradientBegin; } }

		public Color MenuItemCheckmark { get { return mTable.CheckBackground; } }

		public Color MenuItemCheckmarkHighlight { get { return mTable.CheckSelectedBackground; } }

		public Color OutlookNavPaneBorder { get { return mTable.ToolStripBorder; } }

		public Color OutlookNavPaneCurrentGroupHeaderForecolor { get { return SystemColors.ControlText; } }

		public Color OutlookNavPaneCurrentGroupHeaderGradientDark { get { return mTable.ToolStripGradientEnd; } }

		public Color OutlookNavPaneCurrentGroupHeaderGradientLight { get { return mTable.ToolStripGradientBegin; } }

		public Color OutlookNavPaneGroupHeaderForecolor { get { return SystemColors.ControlText; } }

		public Color OutlookNavPaneGroupHeaderGradientDark { get { return mTable.ToolStripGradientEnd; } }

		public Color OutlookNavPaneGroupHeaderGradientLight { get { return mTable.ToolStripGradientBegin; } }

		public Color OutlookNavPaneHotGroupHeaderForecolor { get { return SystemColors.ControlText; } }

		public Color OutlookNavPaneHotGroupHeaderGradientDark { get { return mTable.ButtonSelectedGradientEnd; } }

		public Color OutlookNavPaneHotGroupHeaderGradientLight { get { return mTable.ButtonSelectedGradientBegin; } }

		public Color OutlookNavPaneHotOverflowButtonGradientDark { get { return mTable.ButtonSelectedGradientEnd; } }

		public Color OutlookNavPaneHotOverflowButtonGradientLight { get { return mTable.ButtonSelectedGradientBegin; } }

		public Color OutlookNavPaneItemAreaBackcolor { get { return mTable.ToolStripDropDownBackground; } }

		public Color OutlookNavPaneItemWithNoImageForeColor { get { return SystemColors.ControlText; } }

		public Color OutlookNavPaneLabelItemGradientDark { get { return mTable.ToolStripGradientEnd; } }

		public Color OutlookNavPaneLabelItemGradientLight { get { return mTable.ToolStripGradientBegin; } }

		public Color OutlookNavPaneOverflowButtonBackcolor { get { return mTable.ToolStripGradientMiddle; } }

		public Color OutlookNavPanePressedGroupHeaderForecolor { get { return SystemColors.ControlText; } }

		public Color OutlookNavPanePressedGroupHeaderGradientDark { get { return mTable.ButtonPressedGradientEnd; } }

		public Color OutlookNavPanePressedGroupHeaderGradientLight { get { return mTable.ButtonPressedGradientBegin; } }

		public Color OutlookNavPanePressedOverflowButtonGradientDark { get { return mTable.ButtonPressedGradientEnd; } }

		public Color OutlookNavPanePressedOverflowButtonGradientLight { get { return mTable.ButtonPressedGradientBegin; } }

		public Color OutlookNavPaneSelectedGroupHeaderForecolor { get { return SystemColors.ControlText; } }

		public Color OutlookNavPaneSelectedGroupHeaderGradientDark { get { return mTable.ButtonCheckedGradientEnd; } }

		public Color OutlookNavPaneSelectedGroupHeaderGradientLight { get { return mTable.ButtonCheckedGradientBegin; } }

		public Color OutlookNavPaneSelectedOverflowButtonGradientDark { get { return mTable.ButtonCheckedGradientEnd; } }

		public Color OutlookNavPaneSelectedOverflowButtonGradientLight { get { return mTable.ButtonCheckedGradientBegin; } }

		public Color OutlookNavPaneSplitterDarkSquare { get { return mTable.GripDark; } }

		public Color OutlookNavPaneSplitterGradientDark { get { return mTable.ToolStripGradientEnd; } }

		public Color OutlookNavPaneSplitterGradientLight { get { return mTable.ToolStripGradientBegin; } }

		public Color OutlookNavPaneSplitterLightSquare { get { return mTable.GripLight; } }

		public Color OutlookNavPaneSplitterMiddleSquare { get { return mTable.ToolStripGradientMiddle; } }

		public Color PopupMenuBorder { get { return mTable.MenuBorder; } }

		public Color PopupMenuToolOpenGradientDark { get { return mTable.MenuItemPressedGradientEnd; } }

		public Color PopupMenuToolOpenGradientLight { get { return mTable.MenuItemPressedGradientBegin; } }

		public Color PressedGradientDark { get { return mTable.ButtonPressedGradientEnd; } }

		public Color PressedGradientLight { get { return mTable.ButtonPressedGradientBegin; } }

		public Color QuickCustomizeGradientDark { get { return mTable.OverflowButtonGradientEnd; } }

		public Color QuickCustomizeGradientLight { get { return mTable.OverflowButtonGradientBegin; } }

		public Color QuickCustomizeOpenFloating { get { return mTable.OverflowButtonGradientMiddle; } }

		public Color QuickCustomizeOpenGradientDark { get { return mTable.MenuItemPressedGradientEnd; } }

		public Color QuickCustomizeOpenGradientLight { get { return mTable.MenuItemPressedGradientBegin; } }

		public Color SeparatorDark { get { return mTable.SeparatorDark; } }

		public Color SeparatorLight { get { return mTable.SeparatorLight; } }

		public Color TearawayStrip { get { return mTable.ToolStripGradientMiddle; } }

		public Color ToolbarCornerShadowDark { get { return mTable.GripDark; } }

		public Color ToolbarCornerShadowLight { get { return mTable.GripLight; } }

		public Color ToolbarCornerShadowMedium { get { return mTable.SeparatorDark; } }

		public Color ToolbarGradientDark { get { return mTable.ToolStripGradientEnd; } }

		public Color ToolbarGradientLight { get { return mTable.ToolStripGradientBegin; } }

		public Color ToolbarUnderline { get { return mTable.ToolStripBorder; } }

		public Color ToolBorder { get { return mTable.ButtonSelectedBorder; } }

		public Color ToolBorderMouseDown { get { return mTable.ButtonPressedBorder; } }
	}
}
