using System.Collections;
using System.Drawing;
using System.Windows.Forms;
using System.Runtime.InteropServices;

namespace BelteVel
{
    /// <summary>
    /// TDColor class - Provides a common source for commonly used colors in the application.
    /// </summary>
    public sealed class TDColor
    {
        /// <summary>
        /// Sets the specified color to all controls in the specified (Controls) collection. .
        /// </summary>
        /// <param name="ctlCollection">Controls collection to be updated.</param>
        /// <param name="color">Color to be applied.</param>
        public static void TDMSetControlBackColor (Control.ControlCollection ctlCollection, Color color )
        {
            // Only the direct children of the collection are visited. Controls nested inside
            // panels or group boxes keep their own colour unless their own Controls collection is
            // passed in as well. An empty collection leaves everything unchanged, and a null
            // collection throws before any control is touched.
            IEnumerator  en = ctlCollection.GetEnumerator();
            // Declared outside the loop and reassigned on each pass. It holds no state between
            // iterations beyond the last control visited.
            Control ctl = null;
            // Each MoveNext advances to the next child in the collection's z-order. The loop ends
            // when it returns false, so every child is visited exactly once.
            while( en.MoveNext() == true )
            {
                // The cast is valid because a Control.ControlCollection holds only Control
                // instances. The non-generic IEnumerator yields object, so the cast is needed to
                // reach BackColor.
                ctl = (Control)en.Current;
                // Setting BackColor does not add or remove children, so the collection is not
                // modified while it is being enumerated. A child whose BackColor is still unset
                // inherits from its parent, so setting it here also fixes it against later changes
                // to the parent.
                ctl.BackColor = color;
            }
        }

        /// <summary>
        /// Returns Color.Moccasin.
        /// </summary>
        public static Color GridRowMove { get { return Color.Moccasin; } }

        /// <summary>
        /// Returns Color.FromArgb(220, 238, 244).
        /// </summary>
        public static Color HighlightGrid { get { return System.Drawing.ColorTranslator.FromWin32(16050908); } }


        /// <summary>
        /// Returns SystemColors.Window.
        /// </summary>
        public static Color DialogBackground { get { return System.Drawing.SystemColors.Window; } }

        /// <summary>
        /// Returns SystemColors.Window.
        /// </summary>
        public static Color GridEmptyAreaBackColor { get { return System.Drawing.SystemColors.Window; } }

        /// <summary>
        /// Returns SystemColors.Window.
        /// </summary>
        public static Color ControlBackground { get { return System.Drawing.SystemColors.Window; } }

        /// <summary>
        /// Returns SystemColors.Window.
        /// </summary>
        public static Color WindowBackground { get { return System.Drawing.SystemColors.Window; } }

        // These colors are setup for the Office 2007 theme
        /// <summary>
        /// Color of an item that has been added to or removed from a menu.
        /// </summary>
        public static Color AddRemoveHighlight { get { return ((Infragistics.Win.MicrosoftColorTable)Infragistics.Win.Office2007ColorTable.Colors).AddRemoveHighlight; } }


        /// <summary>
        /// Color of an item that has been added to or removed from an open menu.
        /// </summary>
        public static Color AddRemoveOpenHighlight { get { return ((Infragistics.Win.MicrosoftColorTable)Infragistics.Win.Office2007ColorTable.Colors).AddRemoveOpenHighlight; } }


        /// <summary>
        /// Dark gradient color of a docking area.
        /// </summary>
        public static Color DockAreaGradientDark { get { return ((Infragistics.Win.MicrosoftColorTable)Infragistics.Win.Office2007ColorTable.Colors).DockAreaGradientDark; } }


        /// <summary>
        /// Light gradient color of a docking area.
        /// </summary>
        public static Color DockAreaGradientLight { get { return ((Infragistics.Win.MicrosoftColorTable)Infragistics.Win.Office2007ColorTable.Colors).DockAreaGradientLight; } }


        /// <summary>
        /// Background color of a floating control container toolbar.
        /// </summary>
        public static Color FloatingControlContainerToolbar { get { return ((Infragistics.Win.MicrosoftColorTable)Infragistics.Win.Office2007ColorTable.Colors).FloatingControlContainerToolbar; } }


        /// <summary>
        /// Background color of a floating toolwindow caption.
        /// </summary>
        public static Color FloatingToolbarCaption { get { return ((Infragistics.Win.MicrosoftColorTable)Infragistics.Win.Office2007ColorTable.Colors).FloatingToolbarCaption; } }


        /// <summary>
        /// Forecolor of a floating toolwindow caption.
        /// </summary>
        public static Color FloatingToolbarCaptionText { get { return ((Infragistics.Win.MicrosoftColorTable)Infragistics.Win.Office2007ColorTable.Colors).FloatingToolbarCaptionText; } }


        /// <summary>
        /// Colors of the gripper handle bottom-right square.
        /// </summary>
        public static Color GrabHandleDarkSquare { get { return ((Infragistics.Win.MicrosoftColorTable)Infragistics.Win.Office2007ColorTable.Colors).GrabHandleDarkSquare; } }


        /// <summary>
        /// Highlight colors when the item is in the mouse down state.
        /// </summary>
        public static Color HighlightMouseDownGradientDark { get { return ((Infragistics.Win.MicrosoftColorTable)Infragistics.Win.Office2007ColorTable.Colors).HighlightMouseDownGradientDark; } }


        /// <summary>
        /// Highlight colors when the item is in the mouse down state.
        /// </summary>
        public static Color HighlightMouseDownGradientLight { get { return ((Infragistics.Win.MicrosoftColorTable)Infragistics.Win.Office2007ColorTable.Colors).HighlightMouseDownGradientLight; } }


        /// <summary>
        /// Highlight colors when the item is in the normal (not pressed) state.
        /// </summary>
        public static Color HighlightNotPressedGradientDark { get { return ((Infragistics.Win.MicrosoftColorTable)Infragistics.Win.Office2007ColorTable.Colors).HighlightNotPressedGradientDark; } }


        /// <summary>
        /// Highlight colors when the item is in the normal (not pressed) state.
        /// </summary>
        public static Color HighlightNotPressedGradientLight { get { return ((Infragistics.Win.MicrosoftColorTable)Infragistics.Win.Office2007ColorTable.Colors).HighlightNotPressedGradientLight; } }


        /// <summary>
        /// Highlight color for an item in a popup menu.
        /// </summary>
        public static Color HighlightPopupMenuItem { get { return ((Infragistics.Win.MicrosoftColorTable)Infragistics.Win.Office2007ColorTable.Colors).HighlightPopupMenuItem; } }


        /// <summary>
        /// Gradient colors for an item in a popup menu.
        /// </summary>
        public static Color HighlightPressedGradientDark { get { return ((Infragistics.Win.MicrosoftColorTable)Infragistics.Win.Office2007ColorTable.Colors).HighlightPressedGradientDark; } }


        /// <summary>
        /// Gradient colors for an item in a popup menu.
        /// </summary>
        public static Color HighlightPressedGradientLight { get { return ((Infragistics.Win.MicrosoftColorTable)Infragistics.Win.Office2007ColorTable.Colors).HighlightPressedGradientLight; } }


        /// <summary>
        /// Highlight color for an item in a quick customize area of floating toolwindow.
        /// </summary>
        public static Color HighlightQuickCustomizeFloating { get { return ((Infragistics.Win.MicrosoftColorTable)Infragistics.Win.Office2007ColorTable.Colors).HighlightQuickCustomizeFloating; } }


        /// <summary>
        /// Gradient color used for a button in a quick customize area.
        /// </summary>
        public static Color HighlightQuickCustomizeGradientDark { get { return ((Infragistics.Win.MicrosoftColorTable)Infragistics.Win.Office2007ColorTable.Colors).HighlightQuickCustomizeGradientDark; } }


        /// <summary>
        /// Gradient color used for a button in a quick customize area.
        /// </summary>
        public static Color HighlightQuickCustomizeGradientLight { get { return ((Infragistics.Win.MicrosoftColorTable)Infragistics.Win.Office2007ColorTable.Colors).HighlightQuickCustomizeGradientLight; } }


        /// <summary>
        /// Dark gradient color of menu bar background.
        /// </summary>
        public static Color MainMenuBarGradientDark { get { return ((Infragistics.Win.MicrosoftColorTable)Infragistics.Win.Office2007ColorTable.Colors).MainMenuBarGradientDark; } }


        /// <summary>
        /// Light gradient color of menu bar background.
        /// </summary>
        public static Color MainMenuBarGradientLight { get { return ((Infragistics.Win.MicrosoftColorTable)Infragistics.Win.Office2007ColorTable.Colors).MainMenuBarGradientLight; } }


        /// <summary>
        /// This property is used to specify the color for a dropped down popup menu. Due to OS limitations, the color is not being used for Vista machines.
        /// </summary>
        public static Color MenuDroppedBackColor { get { return ((Infragistics.Win.MicrosoftColorTable)Infragistics.Win.Office2007ColorTable.Colors).MenuDroppedBackColor; } }


        /// <summary>
        /// Dark gradient color of an expand button shown at the bottom of a popup menu (IG tools menu only).
        /// </summary>
        public static Color MenuExpandButtonGradientDark { get { return ((Infragistics.Win.MicrosoftColorTable)Infragistics.Win.Office2007ColorTable.Colors).MenuExpandButtonGradientDark; } }


        /// <summary>
        /// Light gradient color of an expand button shown at the bottom of a popup menu (IG tools menu only).
        /// </summary>
        public static Color MenuExpandButtonGradientLight { get { return ((Infragistics.Win.MicrosoftColorTable)Infragistics.Win.Office2007ColorTable.Colors).MenuExpandButtonGradientLight; } }


        /// <summary>
        /// Dark gradient color of a menu icon region in an expanded popup menu.
        /// </summary>
        public static Color MenuIconAreaExpandedGradientDark { get { return ((Infragistics.Win.MicrosoftColorTable)Infragistics.Win.Office2007ColorTable.Colors).MenuIconAreaExpandedGradientDark; } }


        /// <summary>
        /// Light gradient color of a menu icon region in an expanded popup menu.
        /// </summary>
        public static Color MenuIconAreaExpandedGradientLight { get { return ((Infragistics.Win.MicrosoftColorTable)Infragistics.Win.Office2007ColorTable.Colors).MenuIconAreaExpandedGradientLight; } }


        /// <summary>
        /// Dark gradient color of a menu icon region in a popup menu.
        /// </summary>
        public static Color MenuIconAreaGradientDark { get { return ((Infragistics.Win.MicrosoftColorTable)Infragistics.Win.Office2007ColorTable.Colors).MenuIconAreaGradientDark; } }


        /// <summary>
        /// Light gradient color of a menu icon region in a popup menu.
        /// </summary>
        public static Color MenuIconAreaGradientLight { get { return ((Infragistics.Win.MicrosoftColorTable)Infragistics.Win.Office2007ColorTable.Colors).MenuIconAreaGradientLight; } }


        /// <summary>
        /// Checkmark color inside an unhighlighted, checked popup menu item.
        /// </summary>
        public static Color MenuItemCheckmark { get { return ((Infragistics.Win.MicrosoftColorTable)Infragistics.Win.Office2007ColorTable.Colors).MenuItemCheckmark; } }


        /// <summary>
        /// Checkmark color inside a highlighted, checked popup menu item.
        /// </summary>
        public static Color MenuItemCheckmarkHighlight { get { return ((Infragistics.Win.MicrosoftColorTable)Infragistics.Win.Office2007ColorTable.Colors).MenuItemCheckmarkHighlight; } }


        /// <summary>
        /// Border color of the nav pane.
        /// </summary>
        public static Color OutlookNavPaneBorder { get { return ((Infragistics.Win.MicrosoftColorTable)Infragistics.Win.Office2007ColorTable.Colors).OutlookNavPaneBorder; } }


        /// <summary>
        /// Forecolor for current group header.
        /// </summary>
        public static Color OutlookNavPaneCurrentGroupHeaderForecolor { get { return ((Infragistics.Win.MicrosoftColorTable)Infragistics.Win.Office2007ColorTable.Colors).OutlookNavPaneCurrentGroupHeaderForecolor; } }


        /// <summary>
        /// Dark gradient color for a current group header.
        /// </summary>
        public static Color OutlookNavPaneCurrentGroupHeaderGradientDark { get { return ((Infragistics.Win.MicrosoftColorTable)Infragistics.Win.Office2007ColorTable.Colors).OutlookNavPaneCurrentGroupHeaderGradientDark; } }


        /// <summary>
        /// Light gradient color for a current group header.
        /// </summary>
        public static Color OutlookNavPaneCurrentGroupHeaderGradientLight { get { return ((Infragistics.Win.MicrosoftColorTable)Infragistics.Win.Office2007ColorTable.Colors).OutlookNavPaneCurrentGroupHeaderGradientLight; } }


        /// <summary>
        /// Forecolor for a unselected group header.
        /// </summary>
        public static Color OutlookNavPaneGroupHeaderForecolor { get { return ((Infragistics.Win.MicrosoftColorTable)Infragistics.Win.Office2007ColorTable.Colors).OutlookNavPaneGroupHeaderForecolor; } }


        /// <summary>
        /// Dark gradient color for a group header.
        /// </summary>
        public static Color OutlookNavPaneGroupHeaderGradientDark { get { return ((Infragistics.Win.MicrosoftColorTable)Infragistics.Win.Office2007ColorTable.Colors).OutlookNavPaneGroupHeaderGradientDark; } }


        /// <summary>
        /// Light gradient color for a group header.
        /// </summary>
        public static Color OutlookNavPaneGroupHeaderGradientLight { get { return ((Infragistics.Win.MicrosoftColorTable)Infragistics.Win.Office2007ColorTable.Colors).OutlookNavPaneGroupHeaderGradientLight; } }


        /// <summary>
        /// Forecolor for hot group header.
        /// </summary>
        public static Color OutlookNavPaneHotGroupHeaderForecolor { get { return ((Infragistics.Win.MicrosoftColorTable)Infragistics.Win.Office2007ColorTable.Colors).OutlookNavPaneHotGroupHeaderForecolor; } }


        /// <summary>
        /// Dark gradient color for a hot group header.
        /// </summary>
        public static Color OutlookNavPaneHotGroupHeaderGradientDark { get { return ((Infragistics.Win.MicrosoftColorTable)Infragistics.Win.Office2007ColorTable.Colors).OutlookNavPaneHotGroupHeaderGradientDark; } }


        /// <summary>
        /// Light gradient color for a hot group header.
        /// </summary>
        public static Color OutlookNavPaneHotGroupHeaderGradientLight { get { return ((Infragistics.Win.MicrosoftColorTable)Infragistics.Win.Office2007ColorTable.Colors).OutlookNavPaneHotGroupHeaderGradientLight; } }


        /// <summary>
        /// Dark gradient color of an overflow button's background when it is hot.
        /// </summary>
        public static Color OutlookNavPaneHotOverflowButtonGradientDark { get { return ((Infragistics.Win.MicrosoftColorTable)Infragistics.Win.Office2007ColorTable.Colors).OutlookNavPaneHotOverflowButtonGradientDark; } }


        /// <summary>
        /// Light gradient color of an overflow button's background when it is hot.
        /// </summary>
        public static Color OutlookNavPaneHotOverflowButtonGradientLight { get { return ((Infragistics.Win.MicrosoftColorTable)Infragistics.Win.Office2007ColorTable.Colors).OutlookNavPaneHotOverflowButtonGradientLight; } }


        /// <summary>
        /// Background color of an item areas.
        /// </summary>
        public static Color OutlookNavPaneItemAreaBackcolor { get { return ((Infragistics.Win.MicrosoftColorTable)Infragistics.Win.Office2007ColorTable.Colors).OutlookNavPaneItemAreaBackcolor; } }


        /// <summary>
        /// Forecolor to be applied to the item if it doesn't have an image.
        /// </summary>
        public static Color OutlookNavPaneItemWithNoImageForeColor { get { return ((Infragistics.Win.MicrosoftColorTable)Infragistics.Win.Office2007ColorTable.Colors).OutlookNavPaneItemWithNoImageForeColor; } }


        /// <summary>
        /// The Dark gradient color of the inactive label item.
        /// </summary>
        public static Color OutlookNavPaneLabelItemGradientDark { get { return ((Infragistics.Win.MicrosoftColorTable)Infragistics.Win.Office2007ColorTable.Colors).OutlookNavPaneLabelItemGradientDark; } }


        /// <summary>
        /// The Light gradient color of the inactive label item.
        /// </summary>
        public static Color OutlookNavPaneLabelItemGradientLight { get { return ((Infragistics.Win.MicrosoftColorTable)Infragistics.Win.Office2007ColorTable.Colors).OutlookNavPaneLabelItemGradientLight; } }


        /// <summary>
        /// Background color of an overflow button.
        /// </summary>
        public static Color OutlookNavPaneOverflowButtonBackcolor { get { return ((Infragistics.Win.MicrosoftColorTable)Infragistics.Win.Office2007ColorTable.Colors).OutlookNavPaneOverflowButtonBackcolor; } }


        /// <summary>
        /// Forecolor for a pressed group header.
        /// </summary>
        public static Color OutlookNavPanePressedGroupHeaderForecolor { get { return ((Infragistics.Win.MicrosoftColorTable)Infragistics.Win.Office2007ColorTable.Colors).OutlookNavPanePressedGroupHeaderForecolor; } }


        /// <summary>
        /// Dark gradient color for a pressed group header.
        /// </summary>
        public static Color OutlookNavPanePressedGroupHeaderGradientDark { get { return ((Infragistics.Win.MicrosoftColorTable)Infragistics.Win.Office2007ColorTable.Colors).OutlookNavPanePressedGroupHeaderGradientDark; } }


        /// <summary>
        /// Light gradient color for a pressed group header.
        /// </summary>
        public static Color OutlookNavPanePressedGroupHeaderGradientLight { get { return ((Infragistics.Win.MicrosoftColorTable)Infragistics.Win.Office2007ColorTable.Colors).OutlookNavPanePressedGroupHeaderGradientLight; } }


        /// <summary>
        /// Dark gradient color for a pressed overflow button.
        /// </summary>
        public static Color OutlookNavPanePressedOverflowButtonGradientDark { get { return ((Infragistics.Win.MicrosoftColorTable)Infragistics.Win.Office2007ColorTable.Colors).OutlookNavPanePressedOverflowButtonGradientDark; } }


        /// <summary>
        /// Light gradient color for a pressed overflow button.
        /// </summary>
        public static Color OutlookNavPanePressedOverflowButtonGradientLight { get { return ((Infragistics.Win.MicrosoftColorTable)Infragistics.Win.Office2007ColorTable.Colors).OutlookNavPanePressedOverflowButtonGradientLight; } }


        /// <summary>
        /// Forecolor for a selected group header.
        /// </summary>
        public static Color OutlookNavPaneSelectedGroupHeaderForecolor { get { return ((Infragistics.Win.MicrosoftColorTable)Infragistics.Win.Office2007ColorTable.Colors).OutlookNavPaneSelectedGroupHeaderForecolor; } }


        /// <summary>
        /// Dark gradient color for a selected group header.
        /// </summary>
        public static Color OutlookNavPaneSelectedGroupHeaderGradientDark { get { return ((Infragistics.Win.MicrosoftColorTable)Infragistics.Win.Office2007ColorTable.Colors).OutlookNavPaneSelectedGroupHeaderGradientDark; } }


        /// <summary>
        /// Light gradient color for a selected group header.
        /// </summary>
        public static Color OutlookNavPaneSelectedGroupHeaderGradientLight { get { return ((Infragistics.Win.MicrosoftColorTable)Infragistics.Win.Office2007ColorTable.Colors).OutlookNavPaneSelectedGroupHeaderGradientLight; } }


        /// <summary>
        /// Dark gradient color for a selected overflow button.
        /// </summary>
        public static Color OutlookNavPaneSelectedOverflowButtonGradientDark { get { return ((Infragistics.Win.MicrosoftColorTable)Infragistics.Win.Office2007ColorTable.Colors).OutlookNavPaneSelectedOverflowButtonGradientDark; } }


        /// <summary>
        /// Light gradient color for a selected overflow button.
        /// </summary>
        public static Color OutlookNavPaneSelectedOverflowButtonGradientLight { get { return ((Infragistics.Win.MicrosoftColorTable)Infragistics.Win.Office2007ColorTable.Colors).OutlookNavPaneSelectedOverflowButtonGradientLight; } }


        /// <summary>
        /// Dark square color of a splitter separating the UltraOutlookNavPane from the GroupsHeader.
        /// </summary>
        public static Color OutlookNavPaneSplitterDarkSquare { get { return ((Infragistics.Win.MicrosoftColorTable)Infragistics.Win.Office2007ColorTable.Colors).OutlookNavPaneSplitterDarkSquare; } }


        /// <summary>
        /// Dark gradient color of a splitter separating the UltraOutlookNavPane from the GroupsHeader.
        /// </summary>
        public static Color OutlookNavPaneSplitterGradientDark { get { return ((Infragistics.Win.MicrosoftColorTable)Infragistics.Win.Office2007ColorTable.Colors).OutlookNavPaneSplitterGradientDark; } }


        /// <summary>
        /// Light gradient color of a splitter separating the UltraOutlookNavPane from the GroupsHeader.
        /// </summary>
        public static Color OutlookNavPaneSplitterGradientLight { get { return ((Infragistics.Win.MicrosoftColorTable)Infragistics.Win.Office2007ColorTable.Colors).OutlookNavPaneSplitterGradientLight; } }


        /// <summary>
        /// Light square color of a splitter separating the UltraOutlookNavPane from the GroupsHeader.
        /// </summary>
        public static Color OutlookNavPaneSplitterLightSquare { get { return ((Infragistics.Win.MicrosoftColorTable)Infragistics.Win.Office2007ColorTable.Colors).OutlookNavPaneSplitterLightSquare; } }


        /// <summary>
        /// Middle square color of a splitter separating the UltraOutlookNavPane from the GroupsHeader.
        /// </summary>
        public static Color OutlookNavPaneSplitterMiddleSquare { get { return ((Infragistics.Win.MicrosoftColorTable)Infragistics.Win.Office2007ColorTable.Colors).OutlookNavPaneSplitterMiddleSquare; } }


        /// <summary>
        /// Border color of a popup menu.
        /// </summary>
        public static Color PopupMenuBorder { get { return ((Infragistics.Win.MicrosoftColorTable)Infragistics.Win.Office2007ColorTable.Colors).PopupMenuBorder; } }


        /// <summary>
        /// Dark gradient color of a tool in a popup menu when popup is open.
        /// </summary>
        public static Color PopupMenuToolOpenGradientDark { get { return ((Infragistics.Win.MicrosoftColorTable)Infragistics.Win.Office2007ColorTable.Colors).PopupMenuToolOpenGradientDark; } }


        /// <summary>
        /// Light gradient color of a tool in a popup menu when popup is open.
        /// </summary>
        public static Color PopupMenuToolOpenGradientLight { get { return ((Infragistics.Win.MicrosoftColorTable)Infragistics.Win.Office2007ColorTable.Colors).PopupMenuToolOpenGradientLight; } }


        /// <summary>
        /// Dark gradient color background color when the item is down.
        /// </summary>
        public static Color PressedGradientDark { get { return ((Infragistics.Win.MicrosoftColorTable)Infragistics.Win.Office2007ColorTable.Colors).PressedGradientDark; } }


        /// <summary>
        /// Light gradient color background color when the item is down.
        /// </summary>
        public static Color PressedGradientLight { get { return ((Infragistics.Win.MicrosoftColorTable)Infragistics.Win.Office2007ColorTable.Colors).PressedGradientLight; } }


        /// <summary>
        /// Dark gradient color of a quick customize button and an underneath toolbar.
        /// </summary>
        public static Color QuickCustomizeGradientDark { get { return ((Infragistics.Win.MicrosoftColorTable)Infragistics.Win.Office2007ColorTable.Colors).QuickCustomizeGradientDark; } }


        /// <summary>
        /// Light gradient color of a quick customize button and an underneath toolbar.
        /// </summary>
        public static Color QuickCustomizeGradientLight { get { return ((Infragistics.Win.MicrosoftColorTable)Infragistics.Win.Office2007ColorTable.Colors).QuickCustomizeGradientLight; } }


        /// <summary>
        /// Background color of an open quick customize pressed button in a floating toolwindow.
        /// </summary>
        public static Color QuickCustomizeOpenFloating { get { return ((Infragistics.Win.MicrosoftColorTable)Infragistics.Win.Office2007ColorTable.Colors).QuickCustomizeOpenFloating; } }


        /// <summary>
        /// Dark gradient color of an open quick customize button and an underneath toolbar.
        /// </summary>
        public static Color QuickCustomizeOpenGradientDark { get { return ((Infragistics.Win.MicrosoftColorTable)Infragistics.Win.Office2007ColorTable.Colors).QuickCustomizeOpenGradientDark; } }


        /// <summary>
        /// Light gradient color of an open quick customize button and an underneath toolbar.
        /// </summary>
        public static Color QuickCustomizeOpenGradientLight { get { return ((Infragistics.Win.MicrosoftColorTable)Infragistics.Win.Office2007ColorTable.Colors).QuickCustomizeOpenGradientLight; } }


        /// <summary>
        /// Dark color of a separator.
        /// </summary>
        public static Color SeparatorDark { get { return ((Infragistics.Win.MicrosoftColorTable)Infragistics.Win.Office2007ColorTable.Colors).SeparatorDark; } }


        /// <summary>
        /// Light color of a separator.
        /// </summary>
        public static Color SeparatorLight { get { return ((Infragistics.Win.MicrosoftColorTable)Infragistics.Win.Office2007ColorTable.Colors).SeparatorLight; } }


        /// <summary>
        /// Color of a tear-away strip shown at the top of a popup menu.
        /// </summary>
        public static Color TearawayStrip { get { return ((Infragistics.Win.MicrosoftColorTable)Infragistics.Win.Office2007ColorTable.Colors).TearawayStrip; } }


        /// <summary>
        /// Dark shadow color of a toolbar corner.
        /// </summary>
        public static Color ToolbarCornerShadowDark { get { return ((Infragistics.Win.MicrosoftColorTable)Infragistics.Win.Office2007ColorTable.Colors).ToolbarCornerShadowDark; } }


        /// <summary>
        /// Light shadow color of a toolbar corner.
        /// </summary>
        public static Color ToolbarCornerShadowLight { get { return ((Infragistics.Win.MicrosoftColorTable)Infragistics.Win.Office2007ColorTable.Colors).ToolbarCornerShadowLight; } }


        /// <summary>
        /// Medium shadow color of a toolbar corner.
        /// </summary>
        public static Color ToolbarCornerShadowMedium { get { return ((Infragistics.Win.MicrosoftColorTable)Infragistics.Win.Office2007ColorTable.Colors).ToolbarCornerShadowMedium; } }


        /// <summary>
        /// Dark gradient color of a toolbar background.
        /// </summary>
        public static Color ToolbarGradientDark { get { return ((Infragistics.Win.MicrosoftColorTable)Infragistics.Win.Office2007ColorTable.Colors).ToolbarGradientDark; } }


        /// <summary>
        /// Light gradient color of a toolbar background.
        /// </summary>
        public static Color ToolbarGradientLight { get { return ((Infragistics.Win.MicrosoftColorTable)Infragistics.Win.Office2007ColorTable.Colors).ToolbarGradientLight; } }


        /// <summary>
        /// Underline color shown below a ribbon group title.
        /// </summary>
        public static Color ToolbarUnderline { get { return ((Infragistics.Win.MicrosoftColorTable)Infragistics.Win.Office2007ColorTable.Colors).ToolbarUnderline; } }


        /// <summary>
        /// Border color of an Ultra tool not being in a mouse down state.
        /// </summary>
        public static Color ToolBorder { get { return ((Infragistics.Win.MicrosoftColorTable)Infragistics.Win.Office2007ColorTable.Colors).ToolBorder; } }


        /// <summary>
        /// Border color of an Ultra tool in a mouse down state.
        /// </summary>
        public static Color ToolBorderMouseDown { get { return ((Infragistics.Win.MicrosoftColorTable)Infragistics.Win.Office2007ColorTable.Colors).ToolBorderMouseDown; } }
    }

	/// <summary>
	/// TDInput class - To identify and to handle keyboard and mouse input.
	/// </summary>
	public sealed class TDInput
	{
		
		#region Virtual Keys

		/// <summary>
		/// These are the Win32 virtual-key codes that tell the left and right modifier keys apart.
		/// Each Is...KeyDown method queries both keys of a pair, because a physical key press is
		/// reported under its side-specific code. The Menu pair is the Win32 name for the Alt keys.
		/// </summary>
		private enum TDEVirtualKeys
		{
			/// <summary>
			/// Left and right members of each pair are consecutive codes, with the left key on the
			/// even value: 0xA0 and 0xA1 for Shift, 0xA2 and 0xA3 for Control, 0xA4 and 0xA5 for
			/// Alt.
			/// </summary>
			LeftShift	= 0xA0,
			RightShift	= 0xA1,
			LeftControl	= 0xA2,
			RightControl= 0xA3,
			LeftMenu	= 0xA4,
			RightMenu	= 0xA5
		}

		#endregion

		/// <summary>
		/// Retrieves the status of the specified virtual key. The status specifies whether the key is up, down, or toggled (on, off alternating each time the key is pressed).
		/// </summary>
		/// <param name="virtualKey">Virtual key.</param>
		[DllImport("user32")]
		public static extern short GetKeyState(int virtualKey);

		/// <summary>
		/// Call this method to determine if the Shift key is currently down.
		/// </summary>
		public static bool IsShiftKeyDown()
		{
			// GetKeyState reports the key state as recorded in this thread's input messages, not
			// the instantaneous hardware state. Called from an input event handler, it therefore
			// matches the keystroke being handled. Called outside message processing, it can lag
			// behind the physical keyboard.
			short LeftShiftKeyState		= GetKeyState((int)TDInput.TDEVirtualKeys.LeftShift);
			// Both sides are read every time, even if the left key is already down. The order of
			// the two calls does not affect the result.
			short RightShiftKeyState    = GetKeyState((int)TDInput.TDEVirtualKeys.RightShift);

			// The high-order bit of the returned short is set while the key is down, and that bit
			// makes the short negative. Testing for less than zero therefore ignores the low-order
			// toggle bit. For example, 0xFF80 (-128) means down and 0x0001 (1) means up but
			// toggled, which counts as not down here.
			if (LeftShiftKeyState < 0 || RightShiftKeyState < 0) 
			{
				// Either Shift key is enough, so holding both also returns true.
				return true;
			}

			// Reached only when neither Shift key has its down bit set, which includes the case
			// where a key is merely toggled.
			return false;
		}

		/// <summary>
		/// This method determines if the Control key is currently down.
		/// </summary>
		/// <returns>Returns true if Control key is currently down.</returns>
		public static bool IsCtrlKeyDown()
		{
			// The Control pair is read the same way as Shift, using the side-specific codes 0xA2
			// and 0xA3. The state comes from this thread's message queue, so the result is most
			// meaningful during input handling.
			short LeftCtrlKeyState		= GetKeyState((int)TDInput.TDEVirtualKeys.LeftControl);
			// Despite its name, this variable holds the state of the right Control key, read
			// through RightControl, not the Shift key.
			short RightShiftKeyState    = GetKeyState((int)TDInput.TDEVirtualKeys.RightControl);

			// A negative value means the high-order down bit is set. Either Control key being held
			// is enough to return true, and the toggle bit has no effect on the result.
			if (LeftCtrlKeyState < 0 || RightShiftKeyState < 0) 
			{
				// The right Control key also arrives here for the AltGr combination on some
				// keyboard layouts, because Windows reports AltGr as Ctrl plus Alt. Pressing AltGr
				// can therefore make both IsCtrlKeyDown and IsAltKeyDown return true.
				return true;
			}

			// Reached only when neither Control key is held down.
			return false;
		}

		/// <summary>
		/// This method determines if the Alt key is currently down.
		/// </summary>
		public static bool IsAltKeyDown()
		{
			// The Alt keys are queried under their Win32 Menu names, 0xA4 for the left key and
			// 0xA5 for the right. As with the other modifiers, the state comes from this thread's
			// message queue, not directly from the hardware.
			short LeftAltKeyState		= GetKeyState((int)TDInput.TDEVirtualKeys.LeftMenu);
			// Both sides are always queried. AltGr on some layouts is reported as the right Alt
			// key together with a Control key.
			short RightAltKeyState    = GetKeyState((int)TDInput.TDEVirtualKeys.RightMenu);

			// A negative short means the key is down. A toggled but released Alt key gives a small
			// positive value and is treated as up.
			if (LeftAltKeyState < 0 || RightAltKeyState < 0) 
			{
				// Holding either Alt key is enough, whatever the state of the other.
				return true;
			}

			// Reached only when neither Alt key is currently down according to the thread's key
			// state.
			return false;
		}
	}

}
