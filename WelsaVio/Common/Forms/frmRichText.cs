/*
 * Hosts a rich-text editor that is hidden and shown again rather than closed. Each editing session
 * ends through the tdeClosed event, which carries a cancelled flag. Toolbar clicks and value edits
 * are applied to the RichTextBox selection in ToolClick and ToolValueChanged. SelectionChanged
 * copies the selection's formatting back onto the toolbar with those two events muted, so the two
 * directions do not feed each other. The mToolDropDown flag is shared by the drop-down handlers
 * and Deactivate, so opening a toolbar popup is not taken as leaving the editor. Callers load and
 * read content through tdpRichText or tdpText and check tdpIsDirty to see whether TextChanged
 * fired since the flag was last reset.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using MeldaNo;
namespace WelsaVio.Common.Forms {
  /// <summary>
  /// Summary description for frmRichText.
  /// </summary>
  public sealed class frmRichText : System.Windows.Forms.Form {

        private int mLastSearchStart;
        /// <summary>
        /// Backing store for tdpIsDirty. Every TextChanged sets it, and only the tdpIsDirty setter
        /// or the tdpRichText setter clears it.
        /// </summary>
        private bool mIsDirty = false;
        /// <summary>
        /// True while a toolbar drop-down or popup owns focus.
        /// </summary>
        private bool mToolDropDown = false;
        /// <summary>
        /// Raised by tdmClose only when the form was visible, and only after it has been hidden, so
        /// a handler can still read tdpRichText or tdpText from the hidden form.
        /// </summary>
        public event tdeEventClosed tdeClosed;
        /// <summary>
        /// Used by the "FontDialog" tool. It is seeded with the selection's font each time it
        /// opens.
        /// </summary>
        private System.Windows.Forms.FontDialog FontDialog1;
        private System.Windows.Forms.SaveFileDialog saveFileDialog1;
        internal System.Windows.Forms.RichTextBox RichTextBox1;
        /// <summary>
        /// Its panels are not created here: initStatusBar adds them at Load. ButtonClick reacts to
        /// the panel keys OK, Cancel and Clear.
        /// </summary>
        internal Infragistics.Win.UltraWinStatusBar.UltraStatusBar UltraStatusBar1;
        /// <summary>
        /// Owns every tool. Handlers look tools up by their string key, so a key renamed in
        /// InitializeComponent must also be renamed in every switch case and Tools[...] lookup
        /// below.
        /// </summary>
        internal Infragistics.Win.UltraWinToolbars.UltraToolbarsManager RTFUltraToolbarsManager;
        internal Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _frmRTFDocument_Toolbars_Dock_Area_Top;
        internal Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _frmRTFDocument_Toolbars_Dock_Area_Bottom;
        internal Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _frmRTFDocument_Toolbars_Dock_Area_Left;
        internal Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _frmRTFDocument_Toolbars_Dock_Area_Right;
        #region Windows Form Designer generated code

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components;

    /// <summary>
    /// Cancelled is true for Escape or the Cancel panel, and false for OK or loss of focus.
    /// </summary>
    public delegate void tdeEventClosed(bool Cancelled);

    public frmRichText()
    {
      //
      // Required for Windows Form Designer support
      //
      InitializeComponent();
        MeldaNo.TDBounds.SetFormMinimums(this);
    }

    /// <summary>
    /// Clean up any resources being used.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
      // The toolbars manager was created with components as its container, so disposing components
      // also disposes it. Child controls are disposed by base.Dispose.
      if (disposing)
      {
        if (components != null)
        {
          components.Dispose();
        }
      }
      base.Dispose(disposing);
    }

    #region Component Designer generated code
    /// <summary>
    /// Required method for Designer support - do not modify
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent()
    {
            this.components = new System.ComponentModel.Container();
            Infragistics.Win.UltraWinToolbars.OptionSet OptionSet1 = new Infragistics.Win.UltraWinToolbars.OptionSet("Align");
            Infragistics.Win.UltraWinToolbars.UltraToolbar UltraToolbar1 = new Infragistics.Win.UltraWinToolbars.UltraToolbar("Menu Bar");
            Infragistics.Win.UltraWinToolbars.PopupMenuTool PopupMenuTool1 = new Infragistics.Win.UltraWinToolbars.PopupMenuTool("Edit");
            Infragistics.Win.UltraWinToolbars.PopupMenuTool PopupMenuTool2 = new Infragistics.Win.UltraWinToolbars.PopupMenuTool("Format");
            Infragistics.Win.UltraWinToolbars.UltraToolbar UltraToolbar2 = new Infragistics.Win.UltraWinToolbars.UltraToolbar("Standard");
            Infragistics.Win.UltraWinToolbars.UltraToolbar UltraToolbar3 = new Infragistics.Win.UltraWinToolbars.UltraToolbar("Formatting");
            Infragistics.Win.UltraWinToolbars.StateButtonTool StateButtonTool1 = new Infragistics.Win.UltraWinToolbars.StateButtonTool("Bold", "");
            Infragistics.Win.UltraWinToolbars.StateButtonTool StateButtonTool2 = new Infragistics.Win.UltraWinToolbars.StateButtonTool("Italic", "");
            Infragistics.Win.UltraWinToolbars.StateButtonTool StateButtonTool3 = new Infragistics.Win.UltraWinToolbars.StateButtonTool("Underline", "");
            Infragistics.Win.UltraWinToolbars.StateButtonTool StateButtonTool4 = new Infragistics.Win.UltraWinToolbars.StateButtonTool("Align Left", "Align");
            Infragistics.Win.UltraWinToolbars.StateButtonTool StateButtonTool5 = new Infragistics.Win.UltraWinToolbars.StateButtonTool("Align Center", "Align");
            Infragistics.Win.UltraWinToolbars.StateButtonTool StateButtonTool6 = new Infragistics.Win.UltraWinToolbars.StateButtonTool("Align Right", "Align");
            Infragistics.Win.UltraWinToolbars.ButtonTool ButtonTool1 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Find");
            Infragistics.Win.UltraWinToolbars.ButtonTool ButtonTool2 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Cut");
            Infragistics.Win.UltraWinToolbars.ButtonTool ButtonTool3 = new Infragistics.Win.UltraWinToolbars.ButtonTool("PasteRTF");
            Infragistics.Win.UltraWinToolbars.ButtonTool ButtonTool4 = new Infragistics.Win.UltraWinToolbars.ButtonTool("CopyRTF");
            Infragistics.Win.UltraWinToolbars.UltraToolbar UltraToolbar4 = new Infragistics.Win.UltraWinToolbars.UltraToolbar("FormatDropDowns");
            Infragistics.Win.UltraWinToolbars.StateButtonTool StateButtonTool7 = new Infragistics.Win.UltraWinToolbars.StateButtonTool("Bullets", "");
            Infragistics.Win.UltraWinToolbars.PopupColorPickerTool PopupColorPickerTool1 = new Infragistics.Win.UltraWinToolbars.PopupColorPickerTool("Color");
            Infragistics.Win.UltraWinToolbars.FontListTool FontListTool1 = new Infragistics.Win.UltraWinToolbars.FontListTool("Font");
            Infragistics.Win.UltraWinToolbars.ComboBoxTool ComboBoxTool1 = new Infragistics.Win.UltraWinToolbars.ComboBoxTool("Font Size");
            Infragistics.Win.UltraWinToolbars.PopupMenuTool PopupMenuTool3 = new Infragistics.Win.UltraWinToolbars.PopupMenuTool("File");
            Infragistics.Win.UltraWinToolbars.ButtonTool ButtonTool5 = new Infragistics.Win.UltraWinToolbars.ButtonTool("SaveRTF");
            Infragistics.Win.UltraWinToolbars.PopupMenuTool PopupMenuTool4 = new Infragistics.Win.UltraWinToolbars.PopupMenuTool("Edit");
            Infragistics.Win.UltraWinToolbars.ButtonTool ButtonTool6 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Undo");
            Infragistics.Win.UltraWinToolbars.ButtonTool ButtonTool7 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Cut");
            Infragistics.Win.UltraWinToolbars.ButtonTool ButtonTool8 = new Infragistics.Win.UltraWinToolbars.ButtonTool("CopyRTF");
            Infragistics.Win.UltraWinToolbars.ButtonTool ButtonTool9 = new Infragistics.Win.UltraWinToolbars.ButtonTool("PasteRTF");
            Infragistics.Win.UltraWinToolbars.ButtonTool ButtonTool10 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Find");
            Infragistics.Win.UltraWinToolbars.PopupMenuTool PopupMenuTool5 = new Infragistics.Win.UltraWinToolbars.PopupMenuTool("Format");
            Infragistics.Win.UltraWinToolbars.FontListTool FontListTool2 = new Infragistics.Win.UltraWinToolbars.FontListTool("Font");
            Infragistics.Win.UltraWinToolbars.ComboBoxTool ComboBoxTool2 = new Infragistics.Win.UltraWinToolbars.ComboBoxTool("Font Size");
            Infragistics.Win.UltraWinToolbars.StateButtonTool StateButtonTool8 = new Infragistics.Win.UltraWinToolbars.StateButtonTool("Bold", "");
            Infragistics.Win.UltraWinToolbars.StateButtonTool StateButtonTool9 = new Infragistics.Win.UltraWinToolbars.StateButtonTool("Italic", "");
            Infragistics.Win.UltraWinToolbars.StateButtonTool StateButtonTool10 = new Infragistics.Win.UltraWinToolbars.StateButtonTool("Underline", "");
            Infragistics.Win.UltraWinToolbars.StateButtonTool StateButtonTool11 = new Infragistics.Win.UltraWinToolbars.StateButtonTool("Align Left", "Align");
            Infragistics.Win.UltraWinToolbars.StateButtonTool StateButtonTool12 = new Infragistics.Win.UltraWinToolbars.StateButtonTool("Align Right", "Align");
            Infragistics.Win.UltraWinToolbars.StateButtonTool StateButtonTool13 = new Infragistics.Win.UltraWinToolbars.StateButtonTool("Align Center", "Align");
            Infragistics.Win.UltraWinToolbars.PopupColorPickerTool PopupColorPickerTool2 = new Infragistics.Win.UltraWinToolbars.PopupColorPickerTool("Color");
            Infragistics.Win.UltraWinToolbars.PopupMenuTool PopupMenuTool6 = new Infragistics.Win.UltraWinToolbars.PopupMenuTool("Window");
            Infragistics.Win.UltraWinToolbars.MdiWindowListTool MdiWindowListTool1 = new Infragistics.Win.UltraWinToolbars.MdiWindowListTool("MDIWindowListTool1");
            Infragistics.Win.UltraWinToolbars.ButtonTool ButtonTool11 = new Infragistics.Win.UltraWinToolbars.ButtonTool("SaveRTF");
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            System.Resources.ResourceManager res_man;  // used to load resources (e.g. image resources)
            res_man = new System.Resources.ResourceManager(typeof(frmRichText));
            Infragistics.Win.UltraWinToolbars.ButtonTool ButtonTool12 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Cut");
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool ButtonTool13 = new Infragistics.Win.UltraWinToolbars.ButtonTool("CopyRTF");
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool ButtonTool14 = new Infragistics.Win.UltraWinToolbars.ButtonTool("PasteRTF");
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.FontListTool FontListTool3 = new Infragistics.Win.UltraWinToolbars.FontListTool("Font");
            Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.StateButtonTool StateButtonTool14 = new Infragistics.Win.UltraWinToolbars.StateButtonTool("Bold", "");
            Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.StateButtonTool StateButtonTool15 = new Infragistics.Win.UltraWinToolbars.StateButtonTool("Italic", "");
            Infragistics.Win.Appearance appearance7 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.StateButtonTool StateButtonTool16 = new Infragistics.Win.UltraWinToolbars.StateButtonTool("Underline", "");
            Infragistics.Win.Appearance appearance8 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.StateButtonTool StateButtonTool17 = new Infragistics.Win.UltraWinToolbars.StateButtonTool("Align Left", "Align");
            Infragistics.Win.Appearance appearance9 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.StateButtonTool StateButtonTool18 = new Infragistics.Win.UltraWinToolbars.StateButtonTool("Align Right", "Align");
            Infragistics.Win.Appearance appearance10 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.StateButtonTool StateButtonTool19 = new Infragistics.Win.UltraWinToolbars.StateButtonTool("Align Center", "Align");
            Infragistics.Win.Appearance appearance11 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.PopupColorPickerTool PopupColorPickerTool3 = new Infragistics.Win.UltraWinToolbars.PopupColorPickerTool("Color");
            Infragistics.Win.Appearance appearance12 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool ButtonTool15 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Find");
            Infragistics.Win.Appearance appearance13 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool ButtonTool16 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Undo");
            Infragistics.Win.Appearance appearance14 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.MdiWindowListTool MdiWindowListTool2 = new Infragistics.Win.UltraWinToolbars.MdiWindowListTool("MDIWindowListTool1");
            Infragistics.Win.UltraWinToolbars.ComboBoxTool ComboBoxTool3 = new Infragistics.Win.UltraWinToolbars.ComboBoxTool("Font Size");
            Infragistics.Win.Appearance appearance15 = new Infragistics.Win.Appearance();
            Infragistics.Win.ValueList ValueList1 = new Infragistics.Win.ValueList(0);
            Infragistics.Win.ValueListItem ValueListItem1 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem ValueListItem2 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem ValueListItem3 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem ValueListItem4 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem ValueListItem5 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem ValueListItem6 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem ValueListItem7 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.UltraWinToolbars.StateButtonTool StateButtonTool20 = new Infragistics.Win.UltraWinToolbars.StateButtonTool("Bullets", "");
            Infragistics.Win.Appearance appearance16 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool ButtonTool17 = new Infragistics.Win.UltraWinToolbars.ButtonTool("OK");
            Infragistics.Win.Appearance appearance17 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool ButtonTool18 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Cancel");
            Infragistics.Win.Appearance appearance18 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool ButtonTool19 = new Infragistics.Win.UltraWinToolbars.ButtonTool("FontDialog");
            this.FontDialog1 = new System.Windows.Forms.FontDialog();
            this.saveFileDialog1 = new System.Windows.Forms.SaveFileDialog();
            this.RichTextBox1 = new System.Windows.Forms.RichTextBox();
            this.UltraStatusBar1 = new Infragistics.Win.UltraWinStatusBar.UltraStatusBar();
            this.RTFUltraToolbarsManager = new Infragistics.Win.UltraWinToolbars.UltraToolbarsManager(this.components);
            this._frmRTFDocument_Toolbars_Dock_Area_Top = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._frmRTFDocument_Toolbars_Dock_Area_Bottom = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._frmRTFDocument_Toolbars_Dock_Area_Left = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._frmRTFDocument_Toolbars_Dock_Area_Right = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            ((System.ComponentModel.ISupportInitialize)(this.RTFUltraToolbarsManager)).BeginInit();
            this.SuspendLayout();
            // 
            // RichTextBox1
            // 
            this.RichTextBox1.AcceptsTab = true;
            this.RichTextBox1.AllowDrop = true;
            this.RichTextBox1.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.RTFUltraToolbarsManager.SetContextMenuUltra(this.RichTextBox1, "Color");
            this.RichTextBox1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.RichTextBox1.HideSelection = false;
            this.RichTextBox1.Location = new System.Drawing.Point(28, 25);
            this.RichTextBox1.Name = "RichTextBox1";
            this.RichTextBox1.Size = new System.Drawing.Size(364, 180);
            this.RichTextBox1.TabIndex = 23;
            this.RichTextBox1.Text = "";
            this.RichTextBox1.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.RichTextBox1_KeyPress);
            this.RichTextBox1.TextChanged += new System.EventHandler(this.RichTextBox1_TextChanged);
            this.RichTextBox1.LinkClicked += new System.Windows.Forms.LinkClickedEventHandler(this.RichTextBox1_LinkClicked);
            this.RichTextBox1.SelectionChanged += new System.EventHandler(this.RichTextBox1_SelectionChanged);
            // 
            // UltraStatusBar1
            // 
            this.UltraStatusBar1.UseFlatMode = Infragistics.Win.DefaultableBoolean.True;
            this.UltraStatusBar1.Location = new System.Drawing.Point(0, 205);
            this.UltraStatusBar1.Name = "UltraStatusBar1";
            this.UltraStatusBar1.Size = new System.Drawing.Size(392, 23);
            this.UltraStatusBar1.SizeGripVisible = Infragistics.Win.DefaultableBoolean.True;
            this.UltraStatusBar1.TabIndex = 22;
            this.UltraStatusBar1.Tag = "";
            this.UltraStatusBar1.Text = "UltraStatusBar1";
            this.UltraStatusBar1.ViewStyle = Infragistics.Win.UltraWinStatusBar.ViewStyle.Office2007;
            this.UltraStatusBar1.WrapText = false;
            this.UltraStatusBar1.ButtonClick += new Infragistics.Win.UltraWinStatusBar.PanelEventHandler(this.UltraStatusBar1_ButtonClick);
            // 
            // RTFUltraToolbarsManager
            // 
            this.RTFUltraToolbarsManager.AlwaysShowMenusExpanded = Infragistics.Win.DefaultableBoolean.True;
            this.RTFUltraToolbarsManager.DesignerFlags = 1;
            this.RTFUltraToolbarsManager.DockWithinContainer = this;
            this.RTFUltraToolbarsManager.UseFlatMode = Infragistics.Win.DefaultableBoolean.True;
            this.RTFUltraToolbarsManager.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.RTFUltraToolbarsManager.MenuSettings.IsSideStripVisible = Infragistics.Win.DefaultableBoolean.False;
            this.RTFUltraToolbarsManager.MenuSettings.PopupStyle = Infragistics.Win.UltraWinToolbars.PopupStyle.Classic;
            this.RTFUltraToolbarsManager.OptionSets.AddRange(new Infragistics.Win.UltraWinToolbars.OptionSet[] {
            OptionSet1});
            this.RTFUltraToolbarsManager.RuntimeCustomizationOptions = Infragistics.Win.UltraWinToolbars.RuntimeCustomizationOptions.None;
            this.RTFUltraToolbarsManager.ShowFullMenusDelay = 0;
            this.RTFUltraToolbarsManager.ShowQuickCustomizeButton = false;
            this.RTFUltraToolbarsManager.Style = Infragistics.Win.UltraWinToolbars.ToolbarStyle.OfficeXP;
            UltraToolbar1.DockedColumn = 0;
            UltraToolbar1.DockedRow = 0;
            UltraToolbar1.Settings.AllowCustomize = Infragistics.Win.DefaultableBoolean.False;
            UltraToolbar1.Settings.AllowFloating = Infragistics.Win.DefaultableBoolean.False;
            UltraToolbar1.Settings.AllowHiding = Infragistics.Win.DefaultableBoolean.False;
            UltraToolbar1.Settings.FillEntireRow = Infragistics.Win.DefaultableBoolean.True;
            UltraToolbar1.ShowInToolbarList = false;
            UltraToolbar1.Text = "Menu Bar";
            UltraToolbar1.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            PopupMenuTool1,
            PopupMenuTool2});
            UltraToolbar1.Visible = false;
            UltraToolbar2.DockedColumn = 0;
            UltraToolbar2.DockedRow = 1;
            UltraToolbar2.Text = "Standard";
            UltraToolbar2.Visible = false;
            UltraToolbar3.DockedColumn = 0;
            UltraToolbar3.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Left;
            UltraToolbar3.DockedRow = 0;
            UltraToolbar3.FloatingSize = new System.Drawing.Size(406, 28);
            UltraToolbar3.Settings.AllowCustomize = Infragistics.Win.DefaultableBoolean.True;
            UltraToolbar3.Settings.AllowFloating = Infragistics.Win.DefaultableBoolean.False;
            UltraToolbar3.Settings.AllowHiding = Infragistics.Win.DefaultableBoolean.True;
            UltraToolbar3.Settings.GrabHandleStyle = Infragistics.Win.UltraWinToolbars.GrabHandleStyle.None;
            UltraToolbar3.Settings.ToolDisplayStyle = Infragistics.Win.UltraWinToolbars.ToolDisplayStyle.ImageAndText;
            UltraToolbar3.Text = "Formatting";
            StateButtonTool1.InstanceProps.IsFirstInGroup = true;
            StateButtonTool4.InstanceProps.IsFirstInGroup = true;
            UltraToolbar3.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            StateButtonTool1,
            StateButtonTool2,
            StateButtonTool3,
            StateButtonTool4,
            StateButtonTool5,
            StateButtonTool6,
            ButtonTool1,
            ButtonTool2,
            ButtonTool3,
            ButtonTool4});
            UltraToolbar4.DockedColumn = 0;
            UltraToolbar4.DockedRow = 0;
            UltraToolbar4.IsMainMenuBar = true;
            UltraToolbar4.Settings.AllowCustomize = Infragistics.Win.DefaultableBoolean.False;
            UltraToolbar4.Settings.AllowDockBottom = Infragistics.Win.DefaultableBoolean.False;
            UltraToolbar4.Settings.AllowDockLeft = Infragistics.Win.DefaultableBoolean.False;
            UltraToolbar4.Settings.AllowDockRight = Infragistics.Win.DefaultableBoolean.False;
            UltraToolbar4.Settings.AllowDockTop = Infragistics.Win.DefaultableBoolean.False;
            UltraToolbar4.Settings.AllowFloating = Infragistics.Win.DefaultableBoolean.False;
            UltraToolbar4.Settings.AllowHiding = Infragistics.Win.DefaultableBoolean.False;
            UltraToolbar4.Settings.FillEntireRow = Infragistics.Win.DefaultableBoolean.False;
            UltraToolbar4.ShowInToolbarList = false;
            UltraToolbar4.Text = "FormatDropDowns";
            FontListTool1.InstanceProps.IsFirstInGroup = true;
            FontListTool1.InstanceProps.Width = 74;
            ComboBoxTool1.InstanceProps.Width = 42;
            UltraToolbar4.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            StateButtonTool7,
            PopupColorPickerTool1,
            FontListTool1,
            ComboBoxTool1});
            this.RTFUltraToolbarsManager.Toolbars.AddRange(new Infragistics.Win.UltraWinToolbars.UltraToolbar[] {
            UltraToolbar1,
            UltraToolbar2,
            UltraToolbar3,
            UltraToolbar4});
            this.RTFUltraToolbarsManager.ToolbarSettings.AllowCustomize = Infragistics.Win.DefaultableBoolean.False;
            this.RTFUltraToolbarsManager.ToolbarSettings.AllowFloating = Infragistics.Win.DefaultableBoolean.False;
            this.RTFUltraToolbarsManager.ToolbarSettings.AllowHiding = Infragistics.Win.DefaultableBoolean.False;
            this.RTFUltraToolbarsManager.ToolbarSettings.FillEntireRow = Infragistics.Win.DefaultableBoolean.True;
            this.RTFUltraToolbarsManager.ToolbarSettings.GrabHandleStyle = Infragistics.Win.UltraWinToolbars.GrabHandleStyle.Office2000;
            this.RTFUltraToolbarsManager.ToolbarSettings.ToolDisplayStyle = Infragistics.Win.UltraWinToolbars.ToolDisplayStyle.ImageAndText;
            PopupMenuTool3.SharedProps.Caption = "&File";
            PopupMenuTool3.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            ButtonTool5});
            PopupMenuTool4.SharedProps.Caption = "&Edit";
            ButtonTool7.InstanceProps.IsFirstInGroup = true;
            ButtonTool10.InstanceProps.IsFirstInGroup = true;
            PopupMenuTool4.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            ButtonTool6,
            ButtonTool7,
            ButtonTool8,
            ButtonTool9,
            ButtonTool10});
            PopupMenuTool5.SharedProps.Caption = "F&ormat";
            StateButtonTool8.InstanceProps.IsFirstInGroup = true;
            StateButtonTool11.InstanceProps.IsFirstInGroup = true;
            PopupColorPickerTool2.InstanceProps.IsFirstInGroup = true;
            PopupMenuTool5.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            FontListTool2,
            ComboBoxTool2,
            StateButtonTool8,
            StateButtonTool9,
            StateButtonTool10,
            StateButtonTool11,
            StateButtonTool12,
            StateButtonTool13,
            PopupColorPickerTool2});
            PopupMenuTool6.SharedProps.Caption = "&Window";
            PopupMenuTool6.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            MdiWindowListTool1});
            appearance1.Image = ((object)(res_man.GetObject("appearance1.Image")));
            ButtonTool11.SharedProps.AppearancesSmall.Appearance = appearance1;
            ButtonTool11.SharedProps.Caption = "&Save";
            appearance2.Image = ((object)(res_man.GetObject("appearance2.Image")));
            ButtonTool12.SharedProps.AppearancesSmall.Appearance = appearance2;
            ButtonTool12.SharedProps.Caption = "Cu&t";
            ButtonTool12.SharedProps.MergeOrder = 20;
            ButtonTool12.SharedProps.Priority = 180;
            ButtonTool12.SharedProps.Shortcut = System.Windows.Forms.Shortcut.CtrlX;
            appearance3.Image = ((object)(res_man.GetObject("appearance3.Image")));
            ButtonTool13.SharedProps.AppearancesSmall.Appearance = appearance3;
            ButtonTool13.SharedProps.Caption = "&Copy";
            ButtonTool13.SharedProps.MergeOrder = 20;
            ButtonTool13.SharedProps.Priority = 160;
            ButtonTool13.SharedProps.Shortcut = System.Windows.Forms.Shortcut.CtrlC;
            appearance4.Image = ((object)(res_man.GetObject("appearance4.Image")));
            ButtonTool14.SharedProps.AppearancesSmall.Appearance = appearance4;
            ButtonTool14.SharedProps.Caption = "&Paste";
            ButtonTool14.SharedProps.MergeOrder = 20;
            ButtonTool14.SharedProps.Priority = 140;
            ButtonTool14.SharedProps.Shortcut = System.Windows.Forms.Shortcut.CtrlV;
            appearance5.Image = ((object)(res_man.GetObject("appearance5.Image")));
            appearance5.TextHAlign = Infragistics.Win.HAlign.Left;
            FontListTool3.SharedProps.AppearancesSmall.Appearance = appearance5;
            FontListTool3.SharedProps.Caption = "Font";
            FontListTool3.SharedProps.Priority = 300;
            appearance6.Image = ((object)(res_man.GetObject("appearance6.Image")));
            StateButtonTool14.SharedProps.AppearancesSmall.Appearance = appearance6;
            StateButtonTool14.SharedProps.Caption = "&Bold";
            StateButtonTool14.SharedProps.Priority = 380;
            StateButtonTool14.SharedProps.Shortcut = System.Windows.Forms.Shortcut.CtrlB;
            appearance7.Image = ((object)(res_man.GetObject("appearance7.Image")));
            StateButtonTool15.SharedProps.AppearancesSmall.Appearance = appearance7;
            StateButtonTool15.SharedProps.Caption = "&Italic";
            StateButtonTool15.SharedProps.Priority = 360;
            StateButtonTool15.SharedProps.Shortcut = System.Windows.Forms.Shortcut.CtrlI;
            appearance8.Image = ((object)(res_man.GetObject("appearance8.Image")));
            StateButtonTool16.SharedProps.AppearancesSmall.Appearance = appearance8;
            StateButtonTool16.SharedProps.Caption = "&Underline";
            StateButtonTool16.SharedProps.Priority = 340;
            StateButtonTool16.SharedProps.Shortcut = System.Windows.Forms.Shortcut.CtrlU;
            StateButtonTool17.OptionSetKey = "Align";
            appearance9.Image = ((object)(res_man.GetObject("appearance9.Image")));
            StateButtonTool17.SharedProps.AppearancesSmall.Appearance = appearance9;
            StateButtonTool17.SharedProps.Caption = "Align &Left";
            StateButtonTool17.SharedProps.Priority = 260;
            StateButtonTool17.SharedProps.Shortcut = System.Windows.Forms.Shortcut.CtrlL;
            StateButtonTool18.OptionSetKey = "Align";
            appearance10.Image = ((object)(res_man.GetObject("appearance10.Image")));
            StateButtonTool18.SharedProps.AppearancesSmall.Appearance = appearance10;
            StateButtonTool18.SharedProps.Caption = "Align &Right";
            StateButtonTool18.SharedProps.Priority = 220;
            StateButtonTool18.SharedProps.Shortcut = System.Windows.Forms.Shortcut.CtrlR;
            StateButtonTool19.OptionSetKey = "Align";
            appearance11.Image = ((object)(res_man.GetObject("appearance11.Image")));
            StateButtonTool19.SharedProps.AppearancesSmall.Appearance = appearance11;
            StateButtonTool19.SharedProps.Caption = "Align &Center";
            StateButtonTool19.SharedProps.Priority = 240;
            StateButtonTool19.SharedProps.Shortcut = System.Windows.Forms.Shortcut.CtrlE;
            PopupColorPickerTool3.ReplaceableColor = System.Drawing.Color.Blue;
            PopupColorPickerTool3.SelectedColor = System.Drawing.Color.Black;
            appearance12.Image = ((object)(res_man.GetObject("appearance12.Image")));
            PopupColorPickerTool3.SharedProps.AppearancesSmall.Appearance = appearance12;
            PopupColorPickerTool3.SharedProps.Caption = "Color";
            PopupColorPickerTool3.SharedProps.Priority = 320;
            appearance13.Image = ((object)(res_man.GetObject("appearance13.Image")));
            ButtonTool15.SharedProps.AppearancesSmall.Appearance = appearance13;
            ButtonTool15.SharedProps.Caption = "&Find";
            ButtonTool15.SharedProps.MergeOrder = 30;
            ButtonTool15.SharedProps.Priority = 200;
            appearance14.Image = ((object)(res_man.GetObject("appearance14.Image")));
            ButtonTool16.SharedProps.AppearancesSmall.Appearance = appearance14;
            ButtonTool16.SharedProps.Caption = "&Undo";
            ButtonTool16.SharedProps.Enabled = false;
            ButtonTool16.SharedProps.Shortcut = System.Windows.Forms.Shortcut.CtrlZ;
            MdiWindowListTool2.SharedProps.Caption = "MDIWindowListTool1";
            ComboBoxTool3.DropDownStyle = Infragistics.Win.DropDownStyle.Default;
            appearance15.Image = ((object)(res_man.GetObject("appearance15.Image")));
            ComboBoxTool3.SharedProps.AppearancesSmall.Appearance = appearance15;
            ComboBoxTool3.SharedProps.Caption = "Font Size";
            ComboBoxTool3.SharedProps.DisplayStyle = Infragistics.Win.UltraWinToolbars.ToolDisplayStyle.TextOnlyAlways;
            ComboBoxTool3.SharedProps.Priority = 280;
            ValueList1.DropDownListMinWidth = 0;
            ValueListItem1.DataValue = "8";
            ValueListItem1.DisplayText = "8";
            ValueListItem2.DataValue = "10";
            ValueListItem2.DisplayText = "10";
            ValueListItem3.DataValue = "12";
            ValueListItem3.DisplayText = "12";
            ValueListItem4.DataValue = "14";
            ValueListItem4.DisplayText = "14";
            ValueListItem5.DataValue = "18";
            ValueListItem5.DisplayText = "18";
            ValueListItem6.DataValue = "24";
            ValueListItem6.DisplayText = "24";
            ValueListItem7.DataValue = "32";
            ValueListItem7.DisplayText = "32";
            ValueList1.ValueListItems.AddRange(new Infragistics.Win.ValueListItem[] {
            ValueListItem1,
            ValueListItem2,
            ValueListItem3,
            ValueListItem4,
            ValueListItem5,
            ValueListItem6,
            ValueListItem7});
            ComboBoxTool3.ValueList = ValueList1;
            appearance16.Image = ((object)(res_man.GetObject("appearance16.Image")));
            StateButtonTool20.SharedProps.AppearancesSmall.Appearance = appearance16;
            StateButtonTool20.SharedProps.Caption = "Bullets";
            StateButtonTool20.SharedProps.Priority = 400;
            appearance17.Image = ((object)(res_man.GetObject("appearance17.Image")));
            ButtonTool17.SharedProps.AppearancesSmall.Appearance = appearance17;
            ButtonTool17.SharedProps.Caption = "OK";
            ButtonTool17.SharedProps.Priority = 500;
            appearance18.Image = ((object)(res_man.GetObject("appearance18.Image")));
            ButtonTool18.SharedProps.AppearancesSmall.Appearance = appearance18;
            ButtonTool18.SharedProps.Caption = "Cancel";
            ButtonTool18.SharedProps.Priority = 450;
            ButtonTool19.SharedProps.Caption = "Font...";
            this.RTFUltraToolbarsManager.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            PopupMenuTool3,
            PopupMenuTool4,
            PopupMenuTool5,
            PopupMenuTool6,
            ButtonTool11,
            ButtonTool12,
            ButtonTool13,
            ButtonTool14,
            FontListTool3,
            StateButtonTool14,
            StateButtonTool15,
            StateButtonTool16,
            StateButtonTool17,
            StateButtonTool18,
            StateButtonTool19,
            PopupColorPickerTool3,
            ButtonTool15,
            ButtonTool16,
            MdiWindowListTool2,
            ComboBoxTool3,
            StateButtonTool20,
            ButtonTool17,
            ButtonTool18,
            ButtonTool19});
            this.RTFUltraToolbarsManager.BeforeToolDropdown += new Infragistics.Win.UltraWinToolbars.BeforeToolDropdownEventHandler(this.RTFUltraToolbarsManager_BeforeToolDropdown);
            this.RTFUltraToolbarsManager.AfterToolCloseup += new Infragistics.Win.UltraWinToolbars.ToolDropdownEventHandler(this.RTFUltraToolbarsManager_AfterToolCloseup);
            this.RTFUltraToolbarsManager.ToolClick += new Infragistics.Win.UltraWinToolbars.ToolClickEventHandler(this.RTFUltraToolbarsManager_ToolClick);
            this.RTFUltraToolbarsManager.ToolValueChanged += new Infragistics.Win.UltraWinToolbars.ToolEventHandler(this.RTFUltraToolbarsManager_ToolValueChanged);
            // 
            // _frmRTFDocument_Toolbars_Dock_Area_Top
            // 
            this._frmRTFDocument_Toolbars_Dock_Area_Top.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._frmRTFDocument_Toolbars_Dock_Area_Top.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(158)))), ((int)(((byte)(190)))), ((int)(((byte)(245)))));
            this._frmRTFDocument_Toolbars_Dock_Area_Top.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Top;
            this._frmRTFDocument_Toolbars_Dock_Area_Top.ForeColor = System.Drawing.SystemColors.ControlText;
            this._frmRTFDocument_Toolbars_Dock_Area_Top.Location = new System.Drawing.Point(0, 0);
            this._frmRTFDocument_Toolbars_Dock_Area_Top.Name = "_frmRTFDocument_Toolbars_Dock_Area_Top";
            this._frmRTFDocument_Toolbars_Dock_Area_Top.Size = new System.Drawing.Size(392, 25);
            this._frmRTFDocument_Toolbars_Dock_Area_Top.ToolbarsManager = this.RTFUltraToolbarsManager;
            // 
            // _frmRTFDocument_Toolbars_Dock_Area_Bottom
            // 
            this._frmRTFDocument_Toolbars_Dock_Area_Bottom.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._frmRTFDocument_Toolbars_Dock_Area_Bottom.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(158)))), ((int)(((byte)(190)))), ((int)(((byte)(245)))));
            this._frmRTFDocument_Toolbars_Dock_Area_Bottom.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Bottom;
            this._frmRTFDocument_Toolbars_Dock_Area_Bottom.ForeColor = System.Drawing.SystemColors.ControlText;
            this._frmRTFDocument_Toolbars_Dock_Area_Bottom.Location = new System.Drawing.Point(0, 205);
            this._frmRTFDocument_Toolbars_Dock_Area_Bottom.Name = "_frmRTFDocument_Toolbars_Dock_Area_Bottom";
            this._frmRTFDocument_Toolbars_Dock_Area_Bottom.Size = new System.Drawing.Size(392, 0);
            this._frmRTFDocument_Toolbars_Dock_Area_Bottom.ToolbarsManager = this.RTFUltraToolbarsManager;
            // 
            // _frmRTFDocument_Toolbars_Dock_Area_Left
            // 
            this._frmRTFDocument_Toolbars_Dock_Area_Left.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._frmRTFDocument_Toolbars_Dock_Area_Left.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(158)))), ((int)(((byte)(190)))), ((int)(((byte)(245)))));
            this._frmRTFDocument_Toolbars_Dock_Area_Left.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Left;
            this._frmRTFDocument_Toolbars_Dock_Area_Left.ForeColor = System.Drawing.SystemColors.ControlText;
            this._frmRTFDocument_Toolbars_Dock_Area_Left.Location = new System.Drawing.Point(0, 25);
            this._frmRTFDocument_Toolbars_Dock_Area_Left.Name = "_frmRTFDocument_Toolbars_Dock_Area_Left";
            this._frmRTFDocument_Toolbars_Dock_Area_Left.Size = new System.Drawing.Size(28, 180);
            this._frmRTFDocument_Toolbars_Dock_Area_Left.ToolbarsManager = this.RTFUltraToolbarsManager;
            // 
            // _frmRTFDocument_Toolbars_Dock_Area_Right
            // 
            this._frmRTFDocument_Toolbars_Dock_Area_Right.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._frmRTFDocument_Toolbars_Dock_Area_Right.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(158)))), ((int)(((byte)(190)))), ((int)(((byte)(245)))));
            this._frmRTFDocument_Toolbars_Dock_Area_Right.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Right;
            this._frmRTFDocument_Toolbars_Dock_Area_Right.ForeColor = System.Drawing.SystemColors.ControlText;
            this._frmRTFDocument_Toolbars_Dock_Area_Right.Location = new System.Drawing.Point(392, 25);
            this._frmRTFDocument_Toolbars_Dock_Area_Right.Name = "_frmRTFDocument_Toolbars_Dock_Area_Right";
            this._frmRTFDocument_Toolbars_Dock_Area_Right.Size = new System.Drawing.Size(0, 180);
            this._frmRTFDocument_Toolbars_Dock_Area_Right.ToolbarsManager = this.RTFUltraToolbarsManager;
            // 
            // frmRichText
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.ClientSize = new System.Drawing.Size(392, 228);
            this.ControlBox = false;
            this.Controls.Add(this.RichTextBox1);
            this.Controls.Add(this._frmRTFDocument_Toolbars_Dock_Area_Left);
            this.Controls.Add(this._frmRTFDocument_Toolbars_Dock_Area_Right);
            this.Controls.Add(this._frmRTFDocument_Toolbars_Dock_Area_Top);
            this.Controls.Add(this._frmRTFDocument_Toolbars_Dock_Area_Bottom);
            this.Controls.Add(this.UltraStatusBar1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.SizableToolWindow;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(150, 100);
            this.Name = "frmRichText";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Closing += new System.ComponentModel.CancelEventHandler(this.frmRichText_Closing);
            this.Load += new System.EventHandler(this.frmRTFDocument_Load);
            this.Deactivate += new System.EventHandler(this.frmRichText_Deactivate);
            ((System.ComponentModel.ISupportInitialize)(this.RTFUltraToolbarsManager)).EndInit();
            this.ResumeLayout(false);

        }
    #endregion
    /// <summary>
    /// Hides rather than closes, and raises tdeClosed only while visible. A second call while
    /// hidden does nothing, so the event fires at most once per showing. Always returns true.
    /// </summary>
    public bool tdmClose(bool cancel) {
            Logger.EnteringMethod();
            if (this.Visible) {
                // Because the form is hidden before the event is raised, handlers see Visible as
                // false, and a nested tdmClose call from a handler does nothing.
                this.Hide();
                // The null test covers the case where nobody has subscribed, since raising an
                // event with no handlers would throw NullReferenceException.
                if (tdeClosed != null)
                    tdeClosed(cancel);
            }
            Logger.ExitingMethod();
            return true;
        }
    /// <summary>
    /// Reads and writes the whole document as RTF markup, so formatting survives the round trip.
    /// </summary>
    public string tdpRichText
    {
      get { return RichTextBox1.Rtf; }
      set
      {
        // Clear and ClearUndo run first so that Undo cannot bring back the previous document.
        // Assigning Rtf raises TextChanged, which sets the dirty flag, so the reset has to come
        // after it.
        RichTextBox1.Clear();
        RichTextBox1.ClearUndo();
        // Invalid RTF makes this assignment throw ArgumentException. By then Clear has already
        // emptied the box, and the dirty flag is not reset.
        RichTextBox1.Rtf = value;
        tdpIsDirty = false;
      }
    }
    /// <summary>
    /// Plain-text view of the same content. Setting it replaces everything with unformatted text.
    /// </summary>
    public string tdpText
    {
      get { return RichTextBox1.Text; }
      // Unlike tdpRichText, this leaves the dirty flag set by TextChanged.
      set { RichTextBox1.Text = value; }
    }
    /// <summary>
    /// Callers can clear this after saving. Any later edit sets it again through TextChanged.
    /// </summary>
    public bool tdpIsDirty
    {
      get { return mIsDirty; }
      set { mIsDirty = value; }
    }
    /// <summary>
    /// Dispatches on the tool key. One handler therefore serves a tool whether it was clicked on a
    /// toolbar or in a popup menu, because all its instances share that key. SelectionChanged mutes
    /// this event while syncing, so only user clicks arrive here.
    /// </summary>
    private void RTFUltraToolbarsManager_ToolClick(object sender, Infragistics.Win.UltraWinToolbars.ToolClickEventArgs e)
    {
      Logger.EnteringMethod();
      Infragistics.Win.UltraWinToolbars.StateButtonTool oStateButtonTool;
      Infragistics.Win.UltraWinToolbars.PopupColorPickerTool oPopupTool;
      System.Windows.Forms.DialogResult oDialogResult;
      switch (e.Tool.Key)
      {
        case "Bullets":
          oStateButtonTool = (Infragistics.Win.UltraWinToolbars.StateButtonTool)e.Tool;
          // Checked already holds the state after the click, so the selection's bullet setting
          // simply follows it.
          RichTextBox1.SelectionBullet = oStateButtonTool.Checked;
          break;
        // For a mixed-font selection there is nothing to toggle. The whole selection gets one font
        // built from the toolbar's current state instead.
        case "Bold":
          if (RichTextBox1.SelectionFont == null)
            RichTextBox1.SelectionFont = GetCurrentFontInfo();
          else
          {
            // Checked already holds the state the user just chose, so it is applied rather than
            // inverted.
            oStateButtonTool = (Infragistics.Win.UltraWinToolbars.StateButtonTool)e.Tool;
            switch (oStateButtonTool.Checked)
            {
              case false:
                // Clears only the bold bit. For example, Bold|Italic becomes Italic.
                RichTextBox1.SelectionFont = new System.Drawing.Font(RichTextBox1.SelectionFont, (RichTextBox1.SelectionFont.Style & ~System.Drawing.FontStyle.Bold));
                break;
              case true:
                // OR adds the bold bit and keeps the others. For example, Italic becomes
                // Bold|Italic.
                RichTextBox1.SelectionFont = new System.Drawing.Font(RichTextBox1.SelectionFont, RichTextBox1.SelectionFont.Style | System.Drawing.FontStyle.Bold);
                break;
            }
          }
          break;
        // Italic and Underline repeat the Bold logic, each with its own style bit.
        case "Italic":
          if (RichTextBox1.SelectionFont == null)
            RichTextBox1.SelectionFont = GetCurrentFontInfo();
          else
          {
            oStateButtonTool = (Infragistics.Win.UltraWinToolbars.StateButtonTool)e.Tool;
            switch (oStateButtonTool.Checked)
            {
              case false:
                RichTextBox1.SelectionFont = new System.Drawing.Font(RichTextBox1.SelectionFont, (RichTextBox1.SelectionFont.Style & ~System.Drawing.FontStyle.Italic));
                break;
              case true:
                RichTextBox1.SelectionFont = new System.Drawing.Font(RichTextBox1.SelectionFont, RichTextBox1.SelectionFont.Style | System.Drawing.FontStyle.Italic);
                break;
            }
          }
          break;
        case "Underline":
          if (RichTextBox1.SelectionFont == null)
            RichTextBox1.SelectionFont = GetCurrentFontInfo();
          else
          {
            oStateButtonTool = (Infragistics.Win.UltraWinToolbars.StateButtonTool)e.Tool;
            switch (oStateButtonTool.Checked)
            {
              case false:
                RichTextBox1.SelectionFont = new System.Drawing.Font(RichTextBox1.SelectionFont, (RichTextBox1.SelectionFont.Style & ~System.Drawing.FontStyle.Underline));
                break;
              case true:
                RichTextBox1.SelectionFont = new System.Drawing.Font(RichTextBox1.SelectionFont, RichTextBox1.SelectionFont.Style | System.Drawing.FontStyle.Underline);
                break;
            }
          }
          break;
        // The Align option set keeps only one of the three alignment buttons checked at a time.
        case "Align Left":
          RichTextBox1.SelectionAlignment = HorizontalAlignment.Left;
          break;
        case "Align Center":
          RichTextBox1.SelectionAlignment = HorizontalAlignment.Center;
          break;
        case "Align Right":
          RichTextBox1.SelectionAlignment = HorizontalAlignment.Right;
          break;
        // Marks a drop-down as open so the focus change does not close the editor.
        case "Color":
          mToolDropDown = true;
          oPopupTool = (Infragistics.Win.UltraWinToolbars.PopupColorPickerTool)e.Tool;
          // A click reapplies the picker's SelectedColor. Picking a new color also reaches
          // ToolValueChanged, which sets the same property.
          RichTextBox1.SelectionColor = oPopupTool.SelectedColor;
          break;
        case "Cut":
          // Cut, Copy and Paste use the RichTextBox clipboard methods, so formatting travels with
          // the text.
          RichTextBox1.Cut();
          break;
        case "CopyRTF":
          RichTextBox1.Copy();
          break;
        case "PasteRTF":
          RichTextBox1.Paste();
          break;
        case "Undo":
          // The guard skips the call when the undo stack is empty. The Undo button's enabled state
          // is refreshed in SelectionChanged.
          if (RichTextBox1.CanUndo)
            RichTextBox1.Undo();
          break;
        case "Find":
          mToolDropDown = true;
          mToolDropDown = false;
          break;
        case "FontDialog":
          // If the dialog is not confirmed with OK, the selection is left unchanged.
          FontDialog1.Font = RichTextBox1.SelectionFont;
          oDialogResult = FontDialog1.ShowDialog();
          if (oDialogResult == System.Windows.Forms.DialogResult.OK)
            RichTextBox1.SelectionFont = FontDialog1.Font;
          break;
      }
      Logger.ExitingMethod();
    }

    /// <summary>
    /// Builds a font from the toolbar's name, size and style buttons. float.Parse uses the current
    /// culture, the same one that wrote the size in SelectionChanged. For example, "10" gives 10f.
    /// Non-numeric size text throws FormatException here.
    /// </summary>
    private System.Drawing.Font GetCurrentFontInfo()
        {
            Infragistics.Win.UltraWinToolbars.FontListTool oFont;
            Infragistics.Win.UltraWinToolbars.ComboBoxTool oFontSize;
            Infragistics.Win.UltraWinToolbars.StateButtonTool oBold;
            Infragistics.Win.UltraWinToolbars.StateButtonTool oItalic;
            Infragistics.Win.UltraWinToolbars.StateButtonTool oUnderline;
            // Starts with no style bits and ORs in one bit for each checked button. For example,
            // Bold and Underline checked gives Bold|Underline.
            System.Drawing.FontStyle myStyle = System.Drawing.FontStyle.Regular;
            System.Drawing.Font myFont;
            oBold = (Infragistics.Win.UltraWinToolbars.StateButtonTool)RTFUltraToolbarsManager.Tools["Bold"];
            if (oBold.Checked)
                myStyle |= System.Drawing.FontStyle.Bold;
            oItalic = (Infragistics.Win.UltraWinToolbars.StateButtonTool)RTFUltraToolbarsManager.Tools["Italic"];
            if (oItalic.Checked)
                myStyle |= System.Drawing.FontStyle.Italic;
            oUnderline = (Infragistics.Win.UltraWinToolbars.StateButtonTool)RTFUltraToolbarsManager.Tools["Underline"];
            if (oUnderline.Checked)
                myStyle |= System.Drawing.FontStyle.Underline;
            oFont = (Infragistics.Win.UltraWinToolbars.FontListTool)RTFUltraToolbarsManager.Tools["Font"];
            oFontSize = (Infragistics.Win.UltraWinToolbars.ComboBoxTool)RTFUltraToolbarsManager.Tools["Font Size"];
            myFont = new System.Drawing.Font(oFont.Text, float.Parse(oFontSize.Text), myStyle);
            return myFont;
        }
    /// <summary>
    /// Handles edits to the three value-bearing tools: picker color, font name and size. Like
    /// ToolClick, it is muted while SelectionChanged syncs the toolbar, so only user changes reach
    /// it.
    /// </summary>
    private void RTFUltraToolbarsManager_ToolValueChanged(object sender, Infragistics.Win.UltraWinToolbars.ToolEventArgs e)
    {
      Logger.EnteringMethod();
      Infragistics.Win.UltraWinToolbars.PopupColorPickerTool oPopupTool;
      Infragistics.Win.UltraWinToolbars.FontListTool foFont;
      Infragistics.Win.UltraWinToolbars.ComboBoxTool oFontSize;
      System.Drawing.Font oCurrentFont, oNewFont;
      switch (e.Tool.Key)
      {
        case "Color":
          oPopupTool = (Infragistics.Win.UltraWinToolbars.PopupColorPickerTool)e.Tool;
          RichTextBox1.SelectionColor = oPopupTool.SelectedColor;
          break;
        case "Font":
          foFont = (Infragistics.Win.UltraWinToolbars.FontListTool)e.Tool;
          // The selection's font is kept so it can be put back if building the new font throws.
          oCurrentFont = RichTextBox1.SelectionFont;
          try
          {
            // Only the name changes; size and style come from the selection. With a mixed-font
            // selection, SelectionFont is null, so this line throws and the catch handles it.
            oNewFont = new System.Drawing.Font(foFont.Text, RichTextBox1.SelectionFont.Size, RichTextBox1.SelectionFont.Style);
            RichTextBox1.SelectionFont = oNewFont;
          }
          catch
          {
            RichTextBox1.SelectionFont = oCurrentFont;
          }
          break;
        // Non-numeric size text or a mixed-font selection throws here. The exception is ignored,
        // and the selection keeps its font.
        case "Font Size":
          oFontSize = (Infragistics.Win.UltraWinToolbars.ComboBoxTool)RTFUltraToolbarsManager.Tools["Font Size"];
          try
          {
            // For example, entering 14 over 10 parses to 14f, and the selection keeps its name and
            // style.
            RichTextBox1.SelectionFont = new System.Drawing.Font(RichTextBox1.SelectionFont.Name, float.Parse(oFontSize.Text), RichTextBox1.SelectionFont.Style);
          }
          catch { }
          break;
      }
      Logger.ExitingMethod();
    }

    /// <summary>
    /// Runs when any toolbar drop-down or popup closes, ending the period that BeforeToolDropdown
    /// began.
    /// </summary>
    private void RTFUltraToolbarsManager_AfterToolCloseup(object sender, Infragistics.Win.UltraWinToolbars.ToolDropdownEventArgs e)
    {
      Logger.EnteringMethod();
      switch (e.Tool.Key)
      {
        case "Color":
        case "Font":
        case "Font Size":
          // These tools take keyboard focus, so typing would go to them instead of the text.
          RichTextBox1.Focus();
          break;
      }
      // Cleared after every close-up, then the form is activated again so a later loss of focus
      // closes it normally.
      mToolDropDown = false;
      this.Activate();
      Logger.ExitingMethod();
    }
    /// <summary>
    /// Fires when the caret moves as well as when the selection changes, so the toolbar keeps
    /// showing the formatting at the caret.
    /// </summary>
    private void RichTextBox1_SelectionChanged(object sender, System.EventArgs e)
    {
      Logger.EnteringMethod();
      Infragistics.Win.UltraWinToolbars.StateButtonTool oStateButton = null;
      // Setting Checked and Text below would raise ToolClick and ValueChanged, which would apply
      // formatting back to the selection. Both events are muted while the toolbar is synced and
      // must be turned back on before leaving.
      RTFUltraToolbarsManager.EventManager.SetEnabled(Infragistics.Win.UltraWinToolbars.ToolbarEventIds.ValueChanged, false);
      RTFUltraToolbarsManager.EventManager.SetEnabled(Infragistics.Win.UltraWinToolbars.ToolbarEventIds.ToolClick, false);
      // SelectionFont is null when the selection spans more than one font. The font buttons then
      // keep their previous state.
      if (RichTextBox1.SelectionFont != null)
      {
        oStateButton = (Infragistics.Win.UltraWinToolbars.StateButtonTool)RTFUltraToolbarsManager.Tools["Bullets"];
        // Bullets is refreshed only inside this branch, so it also keeps its old state for a
        // mixed-font selection.
        oStateButton.Checked = RichTextBox1.SelectionBullet;
        oStateButton = (Infragistics.Win.UltraWinToolbars.StateButtonTool)RTFUltraToolbarsManager.Tools["Bold"];
        oStateButton.Checked = RichTextBox1.SelectionFont.Bold;
        oStateButton = (Infragistics.Win.UltraWinToolbars.StateButtonTool)RTFUltraToolbarsManager.Tools["Italic"];
        oStateButton.Checked = RichTextBox1.SelectionFont.Italic;
        oStateButton = (Infragistics.Win.UltraWinToolbars.StateButtonTool)RTFUltraToolbarsManager.Tools["Underline"];
        oStateButton.Checked = RichTextBox1.SelectionFont.Underline;
        Infragistics.Win.UltraWinToolbars.FontListTool oFont = (Infragistics.Win.UltraWinToolbars.FontListTool)RTFUltraToolbarsManager.Tools["Font"];
        oFont.Text = RichTextBox1.SelectionFont.Name;
        Infragistics.Win.UltraWinToolbars.ComboBoxTool oFontSize = (Infragistics.Win.UltraWinToolbars.ComboBoxTool)RTFUltraToolbarsManager.Tools["Font Size"];
        // The size is written in the current culture: 10.5 prints as 10,5 where the decimal mark
        // is a comma. GetCurrentFontInfo and the Font Size handler parse it back with that same
        // culture.
        oFontSize.Text = RichTextBox1.SelectionFont.Size.ToString();
      }
      switch (RichTextBox1.SelectionAlignment)
      {
        case HorizontalAlignment.Left:
          oStateButton = (Infragistics.Win.UltraWinToolbars.StateButtonTool)RTFUltraToolbarsManager.Tools["Align Left"];
          break;
        case HorizontalAlignment.Right:
          oStateButton = (Infragistics.Win.UltraWinToolbars.StateButtonTool)RTFUltraToolbarsManager.Tools["Align Right"];
          break;
        case HorizontalAlignment.Center:
          oStateButton = (Infragistics.Win.UltraWinToolbars.StateButtonTool)RTFUltraToolbarsManager.Tools["Align Center"];
          break;
      }
      // The three cases cover every HorizontalAlignment value, so one button is always picked.
      // Checking a member of the "Align" option set unchecks the other two.
      oStateButton.Checked = true;
      // Undo's enabled state is refreshed only here. Typing moves the caret, so each keystroke
      // refreshes it as well.
      RTFUltraToolbarsManager.Tools["Undo"].SharedProps.Enabled = RichTextBox1.CanUndo;
      RTFUltraToolbarsManager.EventManager.SetEnabled(Infragistics.Win.UltraWinToolbars.ToolbarEventIds.ValueChanged, true);
      RTFUltraToolbarsManager.EventManager.SetEnabled(Infragistics.Win.UltraWinToolbars.ToolbarEventIds.ToolClick, true);
      Logger.ExitingMethod();
    }

    #region Status Bar Code

        /// <summary>
        /// Hosts RichTextBox1 in the CharPosition container panel and makes that panel visible.
        /// </summary>
        private void updateStatusBar()
        {
            Infragistics.Win.UltraWinStatusBar.UltraStatusPanel oPanel;
            var _with1 = UltraStatusBar1;
            oPanel = _with1.Panels["CharPosition"];
            oPanel.Control = RichTextBox1;
            oPanel.Visible = true;
        }

        /// <summary>
        /// Builds the status bar panels at run time, after the designer has created an empty status
        /// bar.
        /// </summary>
        private void initStatusBar()
        {
            Logger.EnteringMethod();
            Infragistics.Win.UltraWinStatusBar.UltraStatusPanel oPanel;
            var _with2 = this.UltraStatusBar1;
            // Container panel that updateStatusBar fills with the text box. It is followed by Caps
            // Lock, Insert, Num Lock and Scroll Lock indicators, then a custom panel, all sharing
            // the leftover width.
            oPanel = _with2.Panels.Add("CharPosition", Infragistics.Win.UltraWinStatusBar.PanelStyle.ControlContainer);
            oPanel.SizingMode = Infragistics.Win.UltraWinStatusBar.PanelSizingMode.Automatic;
            oPanel = _with2.Panels.Add(Infragistics.Win.UltraWinStatusBar.PanelStyle.KeyIndicator);
            oPanel.KeyStateInfo.Key = Infragistics.Win.UltraWinStatusBar.KeyState.CapsLock;
            oPanel.SizingMode = Infragistics.Win.UltraWinStatusBar.PanelSizingMode.Spring;
            oPanel = _with2.Panels.Add(Infragistics.Win.UltraWinStatusBar.PanelStyle.KeyIndicator);
            oPanel.KeyStateInfo.Key = Infragistics.Win.UltraWinStatusBar.KeyState.Insert;
            oPanel.SizingMode = Infragistics.Win.UltraWinStatusBar.PanelSizingMode.Spring;
            oPanel = _with2.Panels.Add(Infragistics.Win.UltraWinStatusBar.PanelStyle.KeyIndicator);
            oPanel.KeyStateInfo.Key = Infragistics.Win.UltraWinStatusBar.KeyState.NumLock;
            oPanel.SizingMode = Infragistics.Win.UltraWinStatusBar.PanelSizingMode.Spring;
            oPanel = _with2.Panels.Add(Infragistics.Win.UltraWinStatusBar.PanelStyle.KeyIndicator);
            oPanel.KeyStateInfo.Key = Infragistics.Win.UltraWinStatusBar.KeyState.Scroll;
            oPanel.SizingMode = Infragistics.Win.UltraWinStatusBar.PanelSizingMode.Spring;
            oPanel = _with2.Panels.Add(Infragistics.Win.UltraWinStatusBar.PanelStyle.Custom);
            oPanel.SizingMode = Infragistics.Win.UltraWinStatusBar.PanelSizingMode.Spring;
            Logger.ExitingMethod();
        }

    #endregion

    /// <summary>
    /// Load fires only on the first Show, so the context menu and status bar are set up once even
    /// though the form is hidden and shown many times.
    /// </summary>
    private void frmRTFDocument_Load(object sender, System.EventArgs e)
    {
      Logger.EnteringMethod();
      // Replaces the "Color" context menu set up in InitializeComponent with the "Edit" menu.
      RTFUltraToolbarsManager.SetContextMenuUltra(RichTextBox1, "Edit");
      // initStatusBar must run first, because updateStatusBar looks up the "CharPosition" panel it
      // adds.
      initStatusBar();
      updateStatusBar();
      RTFUltraToolbarsManager.AlwaysShowMenusExpanded = Infragistics.Win.DefaultableBoolean.True;
      Logger.ExitingMethod();
    }

    private void RichTextBox1_LinkClicked(object sender, System.Windows.Forms.LinkClickedEventArgs e)
    {
    }
    /// <summary>
    /// Also fires for loads made through tdpRichText, which is why that setter resets the flag
    /// afterwards.
    /// </summary>
    private void RichTextBox1_TextChanged(object sender, System.EventArgs e)
    {
      // Any change marks the form dirty, including programmatic ones, Clear, and paste.
      mIsDirty = true;
    }
    /// <summary>
    /// A panel whose key matches none of the cases does nothing.
    /// </summary>
    private void UltraStatusBar1_ButtonClick(object sender, Infragistics.Win.UltraWinStatusBar.PanelEventArgs e)
    {
      Logger.EnteringMethod();
      switch (e.Panel.Key)
      {
        // Panel keys OK and Cancel close the editor with cancel false and true respectively. Clear
        // empties the text, which marks the form dirty.
        case "OK":
          tdmClose(false);
          break;
        case "Cancel":
          tdmClose(true);
          break;
        case "Clear":
          RichTextBox1.Clear();
          break;
      }
      Logger.ExitingMethod();
    }

    /// <summary>
    /// Losing focus counts as OK and keeps the edits. The exception is while a toolbar drop-down
    /// has focus; then the editor takes focus back.
    /// </summary>
    private void frmRichText_Deactivate(object sender, System.EventArgs e)
    {
      Logger.EnteringMethod();
      if (!mToolDropDown)
      {
        tdmClose(false);
      }
      else Activate();
      Logger.ExitingMethod();
    }

    /// <summary>
    /// A drop-down or popup takes focus from the form. This flag keeps the Deactivate that follows
    /// from closing the editor. AfterToolCloseup clears it.
    /// </summary>
    private void RTFUltraToolbarsManager_BeforeToolDropdown(object sender, Infragistics.Win.UltraWinToolbars.BeforeToolDropdownEventArgs e)
    {
      mToolDropDown = true;
    }

    private void RichTextBox1_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
    {
      // Escape cancels editing. Handled stops the key from reaching the text box.
      if (e.KeyChar == (char)27)
      {
        e.Handled = true;
        tdmClose(true);
      }
    }

    /// <summary>
    /// The form is never really closed while shown: closing is cancelled and tdmClose hides it
    /// instead, so the same instance can be shown again. Only a hidden form lets Closing through.
    /// </summary>
    private void frmRichText_Closing(object sender, System.ComponentModel.CancelEventArgs e)
    {
      // Only a hidden form is allowed to close for real.
      if (this.Visible)
        e.Cancel = true;
    }
    static string sLastFindString = "";
    #endregion
  }
}
