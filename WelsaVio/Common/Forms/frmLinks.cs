/*
 * Shows a dialog that lists one task's predecessor or successor links in a grid, where the user
 * can change a link's type, lag and lead, or delete a link. The constructor hands the grid, a
 * hidden combo editor and two duration editors to a Links helper, which fills the grid and carries
 * out each edit and delete. The form mostly passes grid events and button clicks on to that
 * helper. It tracks the targeted link in m_link and the pending selection row in m_rowIndex.
 * Editing and deleting are gated by three setter-only permission flags, which must be assigned
 * before the form loads; the constructor also opens a project transaction when none is open.
 */
namespace WelsaVio.Common.Forms
{
	using System;
	using System.Collections;
	using System.ComponentModel;
	using System.Drawing;
	using System.Windows.Forms;
	using C1.Win.C1FlexGrid;
	using C1.Win.C1FlexGrid.Util;
	using Column = C1.Win.C1FlexGrid.Column;
	using C1FlexGrid = C1.Win.C1FlexGrid.C1FlexGrid;
	using DropDownStyle = Infragistics.Win.DropDownStyle;
	using DurationControl = WelsaVio.Common.Controls.DurationControl;
	using SortFlags = C1.Win.C1FlexGrid.SortFlags;
	using TextAlignEnum = C1.Win.C1FlexGrid.TextAlignEnum;
	using UltraComboEditor = Infragistics.Win.UltraWinEditors.UltraComboEditor;

	/// <summary>
	/// Summary description for frmLinks.
	/// </summary>
	public sealed class frmLinks : Form
	{
		#region Private Member Variables

		/// <summary>
		/// Column keys must match the Name entries in the ColumnInfo string set in
		/// InitializeComponent; the Cols[...] lookups in initialize and the switch in
		/// linkGrid_Click find columns by these names.
		/// </summary>
		private const string colIDKey        = "colID";
		private const string colTaskNameKey  = "colTaskName";
		private const string colTypeKey      = "colType";
		private const string colLagKey       = "colLag";
		private const string colLeadKey		 = "colLead";

		private const int	cFinishToStartKey  = 0;
		private const int	cStartToFinishKey  = 1;
		private const int	cStartToStartKey   = 2;
		private const int	cFinishToFinishKey = 3;
		private const int	cNoneKey		   = 4;

		private static string s_btnOKCaption = "OK";
		private static string s_btnCancelCaption = "Cancel";
		private static string s_btnDeleteCaption = "Delete";
		private static string s_lblTaskNameCaption = "lblTaskCaption";
		private static string s_lblDurationCaption = "lblDurationCaption";
		/// <summary>
		/// loadForm assigns one of these two captions to lblLinksPreSuc, depending on whether
		/// predecessor or successor links are shown.
		/// </summary>
		private static string s_lblPredecessorCaption = "lblPredecessorCaption";
		private static string s_lblSuccessorCaption = "lblSuccessorCaption";
		/// <summary>
		/// Passed through MeldaNo.Utils.GetWindowTitle in loadForm to build the form's title bar
		/// text.
		/// </summary>
		private static string sSuccessorWindowTitle = "Successor";
		private static string sPredecessorWindowTitle = "Predecessor";

		private Container components = null;
		private Infragistics.Win.Misc.UltraLabel lblLinksPreSuc;
		private Infragistics.Win.Misc.UltraLabel lblDisplayLinks;
		private System.Windows.Forms.Panel panelHeader;
		private System.Windows.Forms.Panel panelFooter;
		private System.Windows.Forms.Panel panelGrid;
		private System.Drawing.Color backColor;
		private Infragistics.Win.Misc.UltraButton btnDelete;
		private Infragistics.Win.Misc.UltraButton btnOK;
		private Infragistics.Win.Misc.UltraButton btnCancel;
		private C1.Win.C1FlexGrid.C1FlexGrid linkGrid;
		private ArrayList m_changedLinks = new ArrayList();
		private WelsaVio.Common.Palette.PaintableTask m_task;
		private WelsaVio.Common.Palette.IPaintable m_paintable;
		/// <summary>
		/// Created here rather than in InitializeComponent; they serve as cell editors for the Lag
		/// and Lead columns and are also handed to the Links helper.
		/// </summary>
		private DurationControl lagControl = new DurationControl();
		private DurationControl leadControl = new DurationControl();
		private int buttonHeight;
		private int buttonWidth;
		private WelsaVio.Common.Palette.PaintableCollection m_paintables;
		/// <summary>
		/// Link that Delete and AfterEdit act on; it is set from row 1 during initialize, on
		/// selection change, before each edit, and after a delete.
		/// </summary>
		private WelsaVio.Common.Palette.PaintableLink m_link;
		private SymeRix.Project m_currentProject;
		private LinksEnum	      m_linkEnum;
		private string        m_linkNames;
		private UltraComboEditor comboBox1;
		private Links linksClass;
		/// <summary>
		/// Top row of the selection about to be made, captured in BeforeSelChange and read by
		/// AfterSelChange and btnDelete_Click.
		/// </summary>
		private int m_rowIndex;
		private Infragistics.Win.ToolTip toolTip;
		/// <summary>
		/// Screen position for the tooltip; it is refreshed on every grid mouse move and used when
		/// Links raises its show event.
		/// </summary>
		private Point mPoint = new Point(0, 0);
		private int mCursorHeight;
		private FenvoVan.Banner tdBanner1;
		private System.Windows.Forms.Panel panel1;
		/// <summary>
		/// True only while the constructor runs, so AfterSelChange ignores selection changes caused
		/// by filling the grid.
		/// </summary>
		private bool mIsLoading = false;

		private bool mCanCurrentMemberPPMEdit;
		private bool mIsProjectLockdownEnabled;
		private bool mIsMSProjectSynch;
		#endregion

		#region Public Attributes
		public WelsaVio.Common.Palette.PaintableCollection Paintables
		{
			get
			{
				return m_paintables;
			}

			set
			{
				m_paintables = value;
			}
		}

		#region Auto-Code-Gen-Setters
		/// <summary>
		/// Write-only permission flag; setButtonStates in Load and linkGrid_BeforeEdit read it, so
		/// it must be set before the form is shown.
		/// </summary>
		public bool tdpCanCurrentMemberPPMEdit
		{
			set
			{
				mCanCurrentMemberPPMEdit = value;
			}
		}
		public bool tdpIsProjectLockdownEnabled
		{
			set
			{
				mIsProjectLockdownEnabled = value;
			}
		}
		public bool tdpIsMSProjectSynch
		{
			set
			{
				mIsMSProjectSynch = value;
			}
		}
		#endregion

		#endregion
		/// <summary>
		/// InitializeComponent must run first because initialize configures the controls it
		/// creates.
		/// </summary>
		public frmLinks(WelsaVio.Common.Palette.PaintableCollection Paintables, WelsaVio.Common.Palette.IPaintable paintable,
			LinksEnum LinkEnum)
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

			mIsLoading = true;

			initialize(Paintables, paintable, LinkEnum);

			this.linkGrid.Styles.EmptyArea.BackColor = BelteVel.TDColor.GridEmptyAreaBackColor;

			// Only opens a transaction when the project has none, so a transaction the caller
			// already opened is reused.
			if (!paintable.Project.HasTransaction) // Open a transaction on behalf of the caller
			{
				paintable.Project.OpenTransaction("LinkLag Form Open transaction");
			}

			mIsLoading = false;
		}

		/// <summary>
		/// Leaves every control unset; on such an instance only GetPredecessorLinkNameString and
		/// GetSuccessorLinkNameString, which touch no control, can be called.
		/// </summary>
		public frmLinks()
		{
		}
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				// Detaches the handlers from the Links events so the helper no longer holds
				// delegates into this disposed form.
				clearListeners();

				if (components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>

		private void InitializeComponent()
		{
			this.linkGrid = new C1.Win.C1FlexGrid.C1FlexGrid();
			this.btnDelete = new Infragistics.Win.Misc.UltraButton();
			this.btnOK = new Infragistics.Win.Misc.UltraButton();
			this.btnCancel = new Infragistics.Win.Misc.UltraButton();
			this.lblLinksPreSuc = new Infragistics.Win.Misc.UltraLabel();
			this.lblDisplayLinks = new Infragistics.Win.Misc.UltraLabel();
			this.panelHeader = new System.Windows.Forms.Panel();
			this.panel1 = new System.Windows.Forms.Panel();
			this.tdBanner1 = new FenvoVan.Banner();
			this.panelFooter = new System.Windows.Forms.Panel();
			this.panelGrid = new System.Windows.Forms.Panel();
			this.comboBox1 = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
			((System.ComponentModel.ISupportInitialize)(this.linkGrid)).BeginInit();
			this.panelHeader.SuspendLayout();
			this.panel1.SuspendLayout();
			this.panelFooter.SuspendLayout();
			this.panelGrid.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.comboBox1)).BeginInit();
			this.SuspendLayout();
			// 
			// linkGrid
			// 
			this.linkGrid.BorderStyle = C1.Win.C1FlexGrid.Util.BaseControls.BorderStyleEnum.FixedSingle;
			this.linkGrid.ColumnInfo = "6,1,0,0,0,85,Columns:0{Width:14;Name:\"colFixed\";}\t1{Width:32;Name:\"colID\";Capti" +
				"on:\"ID\";}\t2{Width:180;Name:\"colTaskName\";Caption:\"Task Name\";}\t3{Width:102;Nam" +
				"e:\"colType\";Caption:\"Type\";}\t4{Width:75;Name:\"colLag\";Caption:\"Lag\";}\t5{Width:" +
				"75;Name:\"colLead\";Caption:\"Lead\";}\t";
			this.linkGrid.Dock = System.Windows.Forms.DockStyle.Fill;
			this.linkGrid.ExtendLastCol = true;
			this.linkGrid.Location = new System.Drawing.Point(5, 0);
			this.linkGrid.Name = "linkGrid";
			this.linkGrid.Rows.Count = 1;
			this.linkGrid.Size = new System.Drawing.Size(494, 174);
			this.linkGrid.TabIndex = 0;
			this.linkGrid.Click += new System.EventHandler(this.linkGrid_Click);
			this.linkGrid.AfterEdit += new C1.Win.C1FlexGrid.RowColEventHandler(this.linkGrid_AfterEdit);
			this.linkGrid.MouseMove += new System.Windows.Forms.MouseEventHandler(this.linkGrid_MouseMove);
			this.linkGrid.BeforeEdit += new C1.Win.C1FlexGrid.RowColEventHandler(this.linkGrid_BeforeEdit);
			this.linkGrid.AfterSelChange += new C1.Win.C1FlexGrid.RangeEventHandler(this.linkGrid_AfterSelChange);
			this.linkGrid.BeforeSelChange += new C1.Win.C1FlexGrid.RangeEventHandler(this.linkGrid_BeforeSelChange);
			// 
			// btnDelete
			// 
			this.btnDelete.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.btnDelete.Location = new System.Drawing.Point(240, 16);
			this.btnDelete.Name = "btnDelete";
			this.btnDelete.TabIndex = 1;
			this.btnDelete.Text = "Delete";
			this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
			// 
			// btnOK
			// 
			this.btnOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.btnOK.Location = new System.Drawing.Point(336, 16);
			this.btnOK.Name = "btnOK";
			this.btnOK.TabIndex = 2;
			this.btnOK.Text = "OK";
			this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
			// 
			// btnCancel
			// 
			this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.btnCancel.Location = new System.Drawing.Point(416, 16);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.TabIndex = 3;
			this.btnCancel.Text = "Cancel";
			this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
			// 
			// lblLinksPreSuc
			// 
			this.lblLinksPreSuc.Location = new System.Drawing.Point(8, 56);
			this.lblLinksPreSuc.Name = "lblLinksPreSuc";
			this.lblLinksPreSuc.Size = new System.Drawing.Size(80, 23);
			this.lblLinksPreSuc.TabIndex = 4;
			this.lblLinksPreSuc.Text = "PreSuc";
			// 
			// lblDisplayLinks
			// 
			this.lblDisplayLinks.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.lblDisplayLinks.Location = new System.Drawing.Point(78, 56);
			this.lblDisplayLinks.Name = "lblDisplayLinks";
			this.lblDisplayLinks.Size = new System.Drawing.Size(428, 23);
			this.lblDisplayLinks.TabIndex = 5;
			// 
			// panelHeader
			// 
			this.panelHeader.Controls.Add(this.panel1);
			this.panelHeader.Controls.Add(this.lblDisplayLinks);
			this.panelHeader.Controls.Add(this.lblLinksPreSuc);
			this.panelHeader.Dock = System.Windows.Forms.DockStyle.Top;
			this.panelHeader.Location = new System.Drawing.Point(0, 0);
			this.panelHeader.Name = "panelHeader";
			this.panelHeader.Size = new System.Drawing.Size(504, 72);
			this.panelHeader.TabIndex = 10;
			// 
			// panel1
			// 
			this.panel1.Controls.Add(this.tdBanner1);
			this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
			this.panel1.Location = new System.Drawing.Point(0, 0);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(504, 48);
			this.panel1.TabIndex = 7;
			// 
			// tdBanner1
			// 
			this.tdBanner1.BackColor = System.Drawing.Color.White;
			this.tdBanner1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tdBanner1.Location = new System.Drawing.Point(0, 0);
			this.tdBanner1.Name = "tdBanner1";
			this.tdBanner1.Size = new System.Drawing.Size(504, 48);
			this.tdBanner1.TabIndex = 6;
			this.tdBanner1.TabStop = false;
			this.tdBanner1.DisplayText = "ulText";
			// 
			// panelFooter
			// 
			this.panelFooter.Controls.Add(this.btnDelete);
			this.panelFooter.Controls.Add(this.btnOK);
			this.panelFooter.Controls.Add(this.btnCancel);
			this.panelFooter.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.panelFooter.DockPadding.All = 10;
			this.panelFooter.Location = new System.Drawing.Point(0, 246);
			this.panelFooter.Name = "panelFooter";
			this.panelFooter.Size = new System.Drawing.Size(504, 48);
			this.panelFooter.TabIndex = 11;
			// 
			// panelGrid
			// 
			this.panelGrid.Controls.Add(this.comboBox1);
			this.panelGrid.Controls.Add(this.linkGrid);
			this.panelGrid.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panelGrid.DockPadding.Left = 5;
			this.panelGrid.DockPadding.Right = 5;
			this.panelGrid.Location = new System.Drawing.Point(0, 72);
			this.panelGrid.Name = "panelGrid";
			this.panelGrid.Size = new System.Drawing.Size(504, 174);
			this.panelGrid.TabIndex = 12;
			// 
			// comboBox1
			// 
			this.comboBox1.DropDownStyle = DropDownStyle.DropDown;
			this.comboBox1.Location = new System.Drawing.Point(-5000, -5000);
			this.comboBox1.Name = "comboBox1";
			this.comboBox1.Size = new System.Drawing.Size(132, 21);
			this.comboBox1.TabIndex = 1;
			this.comboBox1.TabStop = false;
			this.comboBox1.Visible = false;
			// 
			// frmLinks
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(504, 294);
			this.Controls.Add(this.panelGrid);
			this.Controls.Add(this.panelFooter);
			this.Controls.Add(this.panelHeader);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.SizableToolWindow;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "frmLinks";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "frmLinks";
			this.Load += new System.EventHandler(this.frmLinks_Load);
			((System.ComponentModel.ISupportInitialize)(this.linkGrid)).EndInit();
			this.panelHeader.ResumeLayout(false);
			this.panel1.ResumeLayout(false);
			this.panelFooter.ResumeLayout(false);
			this.panelGrid.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.comboBox1)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion

		/// <summary>
		/// Builds a new Links from the paintable alone and stores it in linksClass, replacing any
		/// helper the form already held.
		/// </summary>
		public string GetPredecessorLinkNameString(WelsaVio.Common.Palette.IPaintable CurrentPaintable,
			WelsaVio.Common.Palette.PaintableCollection Paintables)
		{
			linksClass = new Links(CurrentPaintable);
			ArrayList LinkList = linksClass.GetFilteredPredecessorLinks(Paintables);
			string linkString = linksClass.GetPredLinkNameString(LinkList);
			return linkString;
		}

		public string GetSuccessorLinkNameString(WelsaVio.Common.Palette.IPaintable CurrentPaintable,
			WelsaVio.Common.Palette.PaintableCollection Paintables)
		{
			linksClass = new Links(CurrentPaintable);
			ArrayList LinkList = linksClass.GetFilteredSuccessorLinks(Paintables);
			string linkString = linksClass.GetSuccLinkNameString(LinkList);
			return linkString;
		}

		/// <summary>
		/// Delete is allowed when lockdown is on and the member can edit, or when neither MS
		/// Project sync nor lockdown is on. For example, lockdown off with sync on disables it.
		/// This runs in Load, so it overrides the enable decision made in initialize.
		/// </summary>
		private void setButtonStates()
		{
			// If we use Project Lockdown Server then we should enable Delete when Project is unlocked, at least for your own project
			this.btnDelete.Enabled = ((mIsProjectLockdownEnabled && mCanCurrentMemberPPMEdit) || (!mIsMSProjectSynch && !mIsProjectLockdownEnabled));

		}

		#region Common Internal functions
		/// <summary>
		/// Initializes variables for this frmLinksclass.
		/// </summary>
		private void initialize(WelsaVio.Common.Palette.PaintableCollection Paintables, WelsaVio.Common.Palette.IPaintable paintable,
			LinksEnum LinkEnum)
		{
			// Any failure is reported in a message box and the rest of the setup is skipped,
			// leaving the form partly initialized.
			try
			{
				// Set theme for this class
				backColor = BelteVel.TDColor.DialogBackground;
				buttonWidth = MeldaNo.TDSize.DefaultOKCancelButtonWidth ;
				buttonHeight = MeldaNo.TDSize.DefaultButtonHeight;

				// Set theme related properties for this class
				this.panelHeader.BackColor = backColor;
				this.panelFooter.BackColor = backColor;
				this.panelGrid.BackColor = backColor;

				this.btnOK.Height = buttonHeight;
				this.btnCancel.Height = buttonHeight;
				this.btnDelete.Height = buttonHeight;

				this.btnOK.Width = buttonWidth;
				this.btnCancel.Width = buttonWidth;
				this.btnDelete.Width = buttonWidth;


				// Throws InvalidCastException for a paintable that is not a PaintableTask; the
				// catch below then leaves all fields unset.
				WelsaVio.Common.Palette.PaintableTask paintableTask = (WelsaVio.Common.Palette.PaintableTask)paintable;
				m_paintable = paintable;
				m_task = paintableTask;
				m_paintables = Paintables;
				m_currentProject = paintable.Project;
				m_linkEnum = LinkEnum;

				// The helper receives the grid, combo and editors before LoadCombo and the grid
				// loading calls that use them.
				linksClass = new Links(Paintables, paintable, LinkEnum);
				linksClass.LinkGrid = this.linkGrid;
				linksClass.ComboBox = this.comboBox1;
				linksClass.LagControl = this.lagControl;
				linksClass.LeadControl = this.leadControl;

				addListeners();

				linksClass.LoadCombo();

				// Set grid properties
				this.linkGrid.Cols[colTaskNameKey].AllowEditing = false;
				this.linkGrid.Cols[colTaskNameKey].TextAlign = TextAlignEnum.LeftCenter;

				this.linkGrid.Cols[colIDKey].TextAlignFixed = TextAlignEnum.CenterCenter;
				this.linkGrid.Cols[colIDKey].TextAlign = TextAlignEnum.CenterCenter;
				this.linkGrid.Cols[colIDKey].AllowEditing = false;

				this.linkGrid.Cols[colTypeKey].TextAlignFixed = TextAlignEnum.CenterCenter;
				this.linkGrid.Cols[colTypeKey].TextAlign = TextAlignEnum.CenterCenter;
				this.linkGrid.Cols[colTypeKey].Editor = this.comboBox1;

				this.linkGrid.Cols[colLeadKey].TextAlignFixed = TextAlignEnum.CenterCenter;
				this.linkGrid.Cols[colLeadKey].TextAlign = TextAlignEnum.CenterCenter;
				this.linkGrid.Cols[colLeadKey].Editor = this.leadControl;

				this.linkGrid.Cols[colLagKey].TextAlignFixed = TextAlignEnum.CenterCenter;
				this.linkGrid.Cols[colLagKey].TextAlign = TextAlignEnum.CenterCenter;
				this.linkGrid.Cols[colLagKey].Editor = this.lagControl;

				this.lagControl.tdpCurrentNumberText = "0";
				this.leadControl.tdpCurrentNumberText = "0";

				loadForm(LinkEnum); 

				toolTip = new Infragistics.Win.ToolTip(this.linkGrid); 

				// Delete btn should be disabled until a link is found
				this.btnDelete.Enabled = false;

				// Any value other than Predecessor loads successor links.
				if( m_linkEnum == LinksEnum.Predecessor )
				{
					linksClass.LoadGridWithPredecessorLinks(linksClass.GetFilteredPredecessorLinks(Paintables));
				}
				else
				{
					linksClass.LoadGridWithSuccessorLinks(linksClass.GetFilteredSuccessorLinks(Paintables));
				}

				// The cursor height is later added to the tooltip's Y position so the tip appears
				// below the pointer.
				System.Drawing.Size cursorSize = this.Cursor.Size;
				mCursorHeight = cursorSize.Height;

				// Button should be enabled if there is a link in the grid
				m_link = linksClass.GetLink(1);
				// Row 0 is the fixed header row (the designer sets Rows.Count to 1), so row 1 is
				// the first link row; Delete is enabled only when that row holds a link.
				if (m_link != null)
				{
					this.btnDelete.Enabled = true;
				}

				MeldaNo.Logger.ExitingMethod("initialize method in file frmLinks.cs");
			}
			catch (Exception excp)
			{
				MeldaNo.TDMessageBox.Show("~~GeneralExceptionMsgID", "initialize method in file frmLinks.cs. Error:" + excp.Message);
			}
		}

		private void addListeners()
		{
			linksClass.tdeShowTooltip += new Links.tdeEventShowTooltip(linksClass_tdeShowTooltip);
			linksClass.tdeHideTooltip += new Links.tdeEventHideTooltip(linksClass_tdeHideTooltip);
		}

		private void clearListeners()
		{
			if (linksClass == null)
				return;

			linksClass.tdeShowTooltip -= new Links.tdeEventShowTooltip(linksClass_tdeShowTooltip);
			linksClass.tdeHideTooltip -= new Links.tdeEventHideTooltip(linksClass_tdeHideTooltip);
		}
		/// <summary>
		/// Loads the title and the Predecessor Links or Successor Links 
		/// </summary>
		private void loadForm(LinksEnum linkEnum)
		{
			try
			{
				ArrayList linkList = new ArrayList();
				tdBanner1.DisplayText = m_task.DisplayName;
				// For any other enum value the labels and title are left unchanged, but the grid
				// is still sorted.
				switch(linkEnum)
				{
					case LinksEnum.Predecessor:
						lblLinksPreSuc.Text = s_lblPredecessorCaption;
						linkList = linksClass.GetFilteredPredecessorLinks(m_paintables);
						m_linkNames = linksClass.GetPredLinkNameString(linkList);
						this.lblDisplayLinks.Text = m_linkNames;
						this.Text = MeldaNo.Utils.GetWindowTitle(sPredecessorWindowTitle);
						break;
					case LinksEnum.Successor:
						lblLinksPreSuc.Text = s_lblSuccessorCaption;
						linkList = linksClass.GetFilteredSuccessorLinks(m_paintables);
						m_linkNames = linksClass.GetSuccLinkNameString(linkList);
						this.lblDisplayLinks.Text = m_linkNames;
						this.Text = MeldaNo.Utils.GetWindowTitle(sSuccessorWindowTitle);
						break;
				}

				// Column index 2 is colTaskName in ColumnInfo, so rows are ordered by task name.
				this.linkGrid.Sort(SortFlags.Ascending, 2);
			}
			catch(Exception excp)
			{
				MeldaNo.TDMessageBox.Show("~~GeneralExceptionMsgID", "loadForm method in file frmLinks.cs. Error:" + excp.Message);
			}
		}
		#endregion

		#region Events


		#region OK, Cancel and Delete button clicks

		/// <summary>
		/// Closes the form.
		/// </summary>
		private void btnOK_Click(object sender, EventArgs e)
		{
			Close();
		}

		/// <summary>
		/// Redraws the current link and closes the form.
		/// </summary>
		private void btnCancel_Click(object sender, EventArgs e)
		{
			// Recomputes the link path with its current SubType to trigger a redraw; changes
			// already applied through Links are not reverted here.
			if (m_link != null) 
				m_link.ComputeLinkPath(m_link.SubType); //Signal to redraw the link

			Close();
		}

		#endregion

		#region Edit the link grid event handlers
		private void linkGrid_BeforeEdit(object sender, RowColEventArgs e)
		{
			try
			{
				m_link = linksClass.BeforeEdit(e.Row);

				// Cancels the edit when sync or lockdown is on, unless lockdown is on and the
				// member can edit. This is the negation of the Delete rule in setButtonStates.
				// m_link has already been set by this point, even when the edit is cancelled.
				e.Cancel = (!mIsProjectLockdownEnabled || !mCanCurrentMemberPPMEdit) && (mIsMSProjectSynch || mIsProjectLockdownEnabled);
			}
			catch (Exception exp)
			{
				System.Windows.Forms.MessageBox.Show(exp.Message);
			}
		}

		private void linkGrid_AfterEdit(object sender, RowColEventArgs e)
		{
			try
			{
				// Uses the link captured in BeforeEdit, because the same grid row may no longer
				// hold that link after the edit.
				linksClass.CheckAfterEdit(m_link);
			}
			catch (Exception exp)
			{
				System.Windows.Forms.MessageBox.Show(exp.Message + " " + exp.Source);
			}
		}

		/// <summary>
		/// This method handles the event raised by the Delete button.
		/// This deletes the selected link in the link grid.
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void btnDelete_Click(object sender, EventArgs e)
		{
			// m_rowIndex still holds the row from the last BeforeSelChange, and the helper uses it
			// to choose the link that becomes the next target.
			linksClass.DeleteLink(m_link);

			m_link = linksClass.GetLinkAfterDelete(m_rowIndex);

			if (m_link != null)
			{
				btnDelete.Enabled = true;
			}
			else
			{
				btnDelete.Enabled = false;
			}
		}
		#endregion		

		#region Mouse Events
		private void linkGrid_BeforeSelChange(object sender, RangeEventArgs e)
		{
			// r1 is the top row of the new range; it is stored before the selection is applied.
			m_rowIndex = e.NewRange.r1;
		}
		private void linkGrid_AfterSelChange(object sender, RangeEventArgs e)
		{
			if (mIsLoading == false)
			{
				// If we use Project Lockdown Server then we should enable Delete when Project is unlocked, at least for your own project
				if ((mIsProjectLockdownEnabled && mCanCurrentMemberPPMEdit) || (!mIsMSProjectSynch && !mIsProjectLockdownEnabled))
				{
					// This branch only ever turns Delete on. A row without a link leaves the
					// button in its previous state.
					m_link = linksClass.GetLink(m_rowIndex);

					if (m_link != null)
					{
						btnDelete.Enabled = true;
					}
				}
			}
		}

		#region Tool tip on the grid

		/// <summary>
		/// Raised by Links; the tooltip shows at the position last computed in linkGrid_MouseMove.
		/// </summary>
		private void linksClass_tdeShowTooltip()
		{
			toolTip.Show(mPoint, false);
		}

		private void linksClass_tdeHideTooltip()
		{
			toolTip.Hide();
		}

		private void linkGrid_MouseMove(object sender, MouseEventArgs e)
		{
			string linkString = linksClass.GetLinkString();

			toolTip.DisplayShadow = true;
			toolTip.ToolTipText = linkString;
			// e is relative to the grid, so adding the header height moves the point toward form
			// coordinates, and the cursor height drops it below the pointer. For example, with e.Y
			// 20, a header of 72 and a cursor of 32, the client Y is 124 before PointToScreen.
			mPoint = this.PointToScreen(new Point(e.X, e.Y + panelHeader.Height + mCursorHeight)); 
		}
		#endregion

		private void linkGrid_Click(object sender, EventArgs e)
		{
			// If we use Project Lockdown Server then we should enable Delete when Project is unlocked, at least for your own project
			if ((mIsProjectLockdownEnabled && mCanCurrentMemberPPMEdit) || (!mIsMSProjectSynch && !mIsProjectLockdownEnabled))
			{
				// Uses the cell under the mouse rather than the previous selection, then moves the
				// grid cursor there before editing.
				int c = this.linkGrid.MouseCol;
				int r = this.linkGrid.MouseRow;

				this.linkGrid.Row = r;
				this.linkGrid.Col = c;

				// Index 0 is the fixed column or header row. Clicking there ends any open edit,
				// passing false so the edited value is kept rather than cancelled.
				if ((c > 0) && (r > 0))
				{
					Column column = linkGrid.Cols[c];

					toolTip.Hide();

					switch(column.Name)
					{
						case colTypeKey:

							this.linkGrid.StartEditing();
							// Opens the type list right away, so a single click both starts
							// editing and shows the choices.
							this.comboBox1.DropDown();
							break;

						case colLagKey:

							this.linkGrid.StartEditing();
							break;

						case colLeadKey:

							this.linkGrid.StartEditing();
							break;
					}
				}
				else
				{
					this.linkGrid.FinishEditing(false);
				}
			}
		}

		#endregion

		#region frmLinks form load
		/// <summary>
		/// Applies the permission flags to Delete once the form loads, after the callers have set
		/// them.
		/// </summary>
		private void frmLinks_Load(object sender, EventArgs e)
		{
			setButtonStates();
		}
		#endregion

		#endregion
	}
}
