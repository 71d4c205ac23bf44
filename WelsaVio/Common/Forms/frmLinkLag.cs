/*
 * Shows one task's predecessor links in a grid where the user can change each link's type, lag and
 * lead, or delete a link. The constructor binds a Links helper to the grid and its three cell
 * editors, loads the filtered predecessor links, and then opens a project transaction. OK commits
 * that transaction. Cancel, or closing the form while it is still open, aborts it and recomputes
 * the path of the last link held in m_link. Three permission flags, set through write-only
 * properties and read on Load, edit, selection and click, decide whether editing and Delete are
 * allowed.
 */
using System;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using C1.Win.C1FlexGrid;
using Infragistics.Win;
using MelmeVex;
using FenvoVan;
using WelsaVio.Common.Palette;

namespace WelsaVio.Common.Forms
{
	public sealed class frmLinkLag : System.Windows.Forms.Form
	{
		public struct LinkData
		{
			public int SinkOrdinal;
			public SymeRix.Link.SubTypes SubType;
			public Duration LagDuration;
		}
		#region constants
		/// <summary>
		/// These keys must equal the Name values in the grid's ColumnInfo string, because the
		/// constructor's Cols lookups and the switch in linkGrid_Click depend on them.
		/// </summary>
		private const string colIDKey = "colID";
		private const string colTaskNameKey = "colTaskName";
		private const string colTypeKey ="colType";
		private const string colLagKey ="colLag";
		private const string colLeadKey ="colLead";
		#endregion

		private ArrayList m_changedLinks = new ArrayList();
		private const int cFinishToStartKey = 0;
		private const int cStartToFinishKey = 1;
		private const int cStartToStartKey = 2;
		private const int cFinishToFinishKey = 3;
		private const int cNoneKey = 4; 

		private System.Windows.Forms.Panel footerPanel;
		private System.Windows.Forms.Panel gridPanel;
		private Infragistics.Win.Misc.UltraButton btnDelete;
		private Infragistics.Win.Misc.UltraButton btnOK;
		private Infragistics.Win.Misc.UltraButton btnCancel;
		private System.Windows.Forms.Panel headerPanel;
		private System.ComponentModel.IContainer components;
		private FenvoVan.Banner banner1;
		private IPaintable m_paintable;
		private PaintableLink m_link;

		private C1FlexGrid linkGrid;
		private PaintableCollection m_paintables;
		private Links linksClass;
		private int m_count;
		/// <summary>
		/// Row of the pending selection, captured in BeforeSelChange; AfterSelChange and the Delete
		/// handler use it to find the current link.
		/// </summary>
		private int m_rowIndex;

		private bool mInternalChange;
		private Infragistics.Win.ToolTip toolTip;
		private int mCursorHeight;
		/// <summary>
		/// True only while the constructor runs, so AfterSelChange ignores the selection the
		/// constructor sets on row 1.
		/// </summary>
		private bool mIsLoading;
		private bool mCanCurrentMemberPPMEdit;
		private bool mIsProjectLockdownEnabled;
		private bool mIsMSProjectSynch;
		/// <summary>
		/// True from the constructor until OK commits or Cancel aborts; frmLinkLag_Closed aborts if
		/// it is still true, so closing by the title bar discards the edits.
		/// </summary>
		private bool mTransactionPending;
		#region Resource fields
		private static Color sDialogBackground;
	
	
		private static int sButtonHeight;
		private static int sButtonWidth;

		
		//Button Captions
		static private string sFromLabelCaption;
		static private string sToLabelCaption;
		static private string sLinkTypeCaption;
		static private string sLagCaption;
		static private string sOKCaption;
		static private string sCancelCaption;
		static private string sDeleteCaption;
		#endregion
		private  Infragistics.Win.UltraWinEditors.UltraComboEditor comboBox1;
		private WelsaVio.Common.Controls.DurationControl lagControl;
		private WelsaVio.Common.Controls.DurationControl leadControl;
 
		/// <summary>
		/// Screen point for the tooltip, refreshed on every mouse move and used when Links raises
		/// its show event.
		/// </summary>
		Point mPoint = new Point(0,0);
		private System.Windows.Forms.Timer hoverTimer;
		private static string sNone;
		private static string sWindowTitle;
		
		public frmLinkLag(PaintableCollection Paintables, IPaintable Task)
		{
			InitializeComponent();
			this.mIsLoading = true;
			this.BackColor = sDialogBackground;
			
			btnCancel.Width = sButtonWidth;
			btnOK.Width = sButtonWidth;
			btnDelete.Width = sButtonWidth;

			btnCancel.Height = sButtonHeight;
			btnOK.Height = sButtonHeight;
			btnDelete.Height = sButtonHeight;

			btnOK.Text = sOKCaption;
			btnCancel.Text = sCancelCaption;
			btnDelete.Text = sDeleteCaption;
			
			// The cast throws InvalidCastException if Task is not a PaintableTask.
			m_paintable = (PaintableTask)Task;
			//Fill in the banner
			banner1.DisplayText = m_paintable.DisplayName;

			linkGrid.Cols[colIDKey].TextAlignFixed = TextAlignEnum.CenterCenter;
			linkGrid.Cols[colIDKey].AllowEditing =  false;
			linkGrid.Cols[colTaskNameKey].AllowEditing =  false;
			linkGrid.Cols[colTaskNameKey].TextAlign = TextAlignEnum.LeftCenter;
			linkGrid.Cols[colLagKey].TextAlignFixed = TextAlignEnum.CenterCenter;
			linkGrid.Cols[colLagKey].Editor = this.lagControl;
			linkGrid.Cols[colTypeKey].TextAlignFixed = TextAlignEnum.CenterCenter;
			linkGrid.Cols[colTypeKey].Editor = this.comboBox1;
			linkGrid.Cols[colLeadKey].TextAlignFixed = TextAlignEnum.CenterCenter;
			linkGrid.Cols[colLeadKey].Editor = this.leadControl;
			

			// The grid's editors are assigned above so that Links, which receives the grid and the
			// same editor controls here, can fill and read them when it loads.
			linksClass = new Links(Paintables,Task,LinksEnum.Predecessor);
			linksClass.LinkGrid = linkGrid;
			linksClass.ComboBox = this.comboBox1;
			linksClass.LagControl = this.lagControl;
			linksClass.LeadControl = this.leadControl;
			addListeners();

			// The flag is raised while the editors are reset to zero, so this reset is marked as a
			// programmatic change rather than a user edit.
			this.mInternalChange = true;
			this.lagControl.tdpCurrentNumberText = "0";
			this.lagControl.tdpCurrentUnitAbbreviation = "";
			this.leadControl.tdpCurrentNumberText = "0";
			this.leadControl.tdpCurrentUnitAbbreviation = "";
			this.mInternalChange = false;

			//Populate combo box in the grid
			linksClass.LoadCombo();
			//Populate the grid with predecesor links;
			linksClass.LoadGridWithPredecessorLinks(linksClass.GetFilteredPredecessorLinks(Paintables));
			m_count=1;
			// The designer sets Rows.Count to 1 for the fixed header row, so a count above 1 means
			// at least one link was loaded; row 1 is the first link and column 1 is its task name.
			if(linkGrid.Rows.Count > 1)
			{
				m_link = linksClass.GetLink(1);
				if(m_link != null)
				{
					btnDelete.Enabled = true;
				}
				this.ActiveControl = linkGrid;
				// mIsLoading is still true here, so this selection does not reach the
				// AfterSelChange logic.
				linkGrid.Row = 1;
				linkGrid.Col = 1;
				linkGrid.Focus();
			}
			else
			{
				this.ActiveControl = btnCancel;
				btnCancel.Focus();
			}

			linkGrid.Styles.EmptyArea.BackColor = BelteVel.TDColor.GridEmptyAreaBackColor;

			m_paintables = Paintables;

			// Create the tooltip and set it to its default values.
			this.toolTip = new Infragistics.Win.ToolTip(linkGrid);
			hoverTimer.Interval = 200;
			mCursorHeight = this.Cursor.Size.Height;

			// Open a tranaction to allow the user to cancel the changes.
			m_paintable.Project.OpenTransaction("LinkLag form edit transaction.");
			mTransactionPending = true;
			this.Closed += new System.EventHandler(this.frmLinkLag_Closed);

			this.mIsLoading = false;
			Text = MeldaNo.Utils.GetWindowTitle(sWindowTitle);
		}

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if(disposing)
			{
				// Unsubscribing stops linksClass from raising tooltip events into a disposed form.
				clearListeners();
			
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.btnDelete = new Infragistics.Win.Misc.UltraButton();
			this.btnOK = new Infragistics.Win.Misc.UltraButton();
			this.btnCancel = new Infragistics.Win.Misc.UltraButton();
			this.linkGrid = new C1.Win.C1FlexGrid.C1FlexGrid();
			this.footerPanel = new System.Windows.Forms.Panel();
			this.gridPanel = new System.Windows.Forms.Panel();
			this.lagControl = new WelsaVio.Common.Controls.DurationControl();
			this.leadControl = new WelsaVio.Common.Controls.DurationControl();
			this.comboBox1 = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
			this.headerPanel = new System.Windows.Forms.Panel();
			this.banner1 = new FenvoVan.Banner();
			this.hoverTimer = new System.Windows.Forms.Timer(this.components);
			((System.ComponentModel.ISupportInitialize)(this.linkGrid)).BeginInit();
			this.footerPanel.SuspendLayout();
			this.gridPanel.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.comboBox1)).BeginInit();
			this.headerPanel.SuspendLayout();
			this.SuspendLayout();
			// 
			// btnDelete
			// 
			this.btnDelete.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.btnDelete.Location = new System.Drawing.Point(184, 16);
			this.btnDelete.Name = "btnDelete";
			this.btnDelete.TabIndex = 2;
			this.btnDelete.Text = "Delete";
			this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
			// 
			// btnOK
			// 
			this.btnOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.btnOK.Location = new System.Drawing.Point(280, 16);
			this.btnOK.Name = "btnOK";
			this.btnOK.TabIndex = 3;
			this.btnOK.Text = "OK";
			this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
			// 
			// btnCancel
			// 
			this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.btnCancel.Location = new System.Drawing.Point(360, 16);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.TabIndex = 4;
			this.btnCancel.Text = "Cancel";
			this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
			// 
			// linkGrid
			//
			this.linkGrid.BorderStyle = C1.Win.C1FlexGrid.Util.BaseControls.BorderStyleEnum.FixedSingle;
			this.linkGrid.ColumnInfo = "5,0,0,0,0,85,Columns:0{Width:26;Name:\"colID\";Caption:\"ID\";}\t1{Width:169;Name:" +
				"\"colTaskName\";Caption:\"From\";}\t2{Width:103;Name:\"colType\";Caption:\"Type\";}\t3" +
				"{Width:69;Name:\"colLag\";Caption:\"Lag\";}\t4{Width:62;Name:\"colLead\";Caption:\"Lea" +
				"d\";}\t";
			this.linkGrid.Dock = System.Windows.Forms.DockStyle.Fill;
			this.linkGrid.ExtendLastCol = true;
			this.linkGrid.HighLight = C1.Win.C1FlexGrid.HighLightEnum.Never;
			this.linkGrid.Location = new System.Drawing.Point(5, 0);
			this.linkGrid.Name = "linkGrid";
			this.linkGrid.Rows.Count = 1;
			this.linkGrid.Size = new System.Drawing.Size(432, 128);
			this.linkGrid.TabIndex = 1;
			this.linkGrid.Click += new System.EventHandler(this.linkGrid_Click);
			this.linkGrid.AfterEdit += new C1.Win.C1FlexGrid.RowColEventHandler(this.linkGrid_AfterEdit);
			this.linkGrid.MouseMove += new System.Windows.Forms.MouseEventHandler(this.linkGrid_MouseMove);
			this.linkGrid.BeforeEdit += new C1.Win.C1FlexGrid.RowColEventHandler(this.linkGrid_BeforeEdit);
			this.linkGrid.AfterSelChange += new C1.Win.C1FlexGrid.RangeEventHandler(this.linkGrid_AfterSelChange);
			this.linkGrid.BeforeSelChange += new C1.Win.C1FlexGrid.RangeEventHandler(this.linkGrid_BeforeSelChange);
			this.linkGrid.BeforeDoubleClick += new C1.Win.C1FlexGrid.BeforeMouseDownEventHandler(this.linkGrid_BeforeDoubleClick);
			// 
			// footerPanel
			// 
			this.footerPanel.Controls.Add(this.btnDelete);
			this.footerPanel.Controls.Add(this.btnOK);
			this.footerPanel.Controls.Add(this.btnCancel);
			this.footerPanel.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.footerPanel.Location = new System.Drawing.Point(0, 184);
			this.footerPanel.Name = "footerPanel";
			this.footerPanel.Size = new System.Drawing.Size(442, 48);
			this.footerPanel.TabIndex = 10;
			// 
			// gridPanel
			// 
			this.gridPanel.Controls.Add(this.linkGrid);
			this.gridPanel.Controls.Add(this.lagControl);
			this.gridPanel.Controls.Add(this.leadControl);
			this.gridPanel.Dock = System.Windows.Forms.DockStyle.Fill;
			this.gridPanel.DockPadding.Left = 5;
			this.gridPanel.DockPadding.Right = 5;
			this.gridPanel.Location = new System.Drawing.Point(0, 56);
			this.gridPanel.Name = "gridPanel";
			this.gridPanel.Size = new System.Drawing.Size(442, 128);
			this.gridPanel.TabIndex = 11;
			// 
			// lagControl
			// 
			this.lagControl.BackColor = System.Drawing.SystemColors.Window;
			this.lagControl.Location = new System.Drawing.Point(-5000, -5000);
			this.lagControl.Name = "lagControl";
			this.lagControl.Size = new System.Drawing.Size(155, 27);
			this.lagControl.TabIndex = 10;
			this.lagControl.TabStop = false;
			this.lagControl.tdpCurrentNumberText = "0";
			this.lagControl.tdpCurrentUnitAbbreviation = "";
			this.lagControl.tdpCurrentUnitText = "";
			this.lagControl.tdpFullText = "0";
			this.lagControl.tdpIsDouble = false;
			this.lagControl.tdpUseAbbreviations = false;
			// 
			// leadControl
			// 
			this.leadControl.BackColor = System.Drawing.SystemColors.Window;
			this.leadControl.Location = new System.Drawing.Point(-5000, -5000);
			this.leadControl.Name = "leadControl";
			this.leadControl.Size = new System.Drawing.Size(155, 27);
			this.leadControl.TabIndex = 11;
			this.leadControl.TabStop = false;
			this.leadControl.tdpCurrentNumberText = "0";
			this.leadControl.tdpCurrentUnitAbbreviation = "";
			this.leadControl.tdpCurrentUnitText = "";
			this.leadControl.tdpFullText = "0";
			this.leadControl.tdpIsDouble = false;
			this.leadControl.tdpUseAbbreviations = false;
			//
			//Combo Box
			//
			this.comboBox1.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
			this.comboBox1.Location = new System.Drawing.Point(0, 0);
			this.comboBox1.Name = "comboBox1";
			this.comboBox1.TabIndex = 0;
			this.comboBox1.Visible = false;
			this.comboBox1.SelectionChanged += new System.EventHandler(this.comboBox1_SelectedIndexChanged);
			// 
			// headerPanel
			// 
			this.headerPanel.Controls.Add(this.banner1);
			this.headerPanel.Dock = System.Windows.Forms.DockStyle.Top;
			this.headerPanel.Location = new System.Drawing.Point(0, 0);
			this.headerPanel.Name = "headerPanel";
			this.headerPanel.Size = new System.Drawing.Size(442, 56);
			this.headerPanel.TabIndex = 12;
			// 
			// banner1
			// 
			this.banner1.BackColor = System.Drawing.Color.White;
			this.banner1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.banner1.Location = new System.Drawing.Point(0, 0);
			this.banner1.Name = "banner1";
			this.banner1.Size = new System.Drawing.Size(442, 56);
			this.banner1.TabIndex = 0;
			this.banner1.TabStop = false;
			this.banner1.DisplayText = "ulText";
			// 	
			// frmLinkLag
			//
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(442, 232);
			this.Controls.Add(this.gridPanel);
			this.Controls.Add(this.footerPanel);
			this.Controls.Add(this.headerPanel);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.SizableToolWindow;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "frmLinkLag";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Thing2";
			this.Load += new System.EventHandler(this.frmLinkLag_Load);
			((System.ComponentModel.ISupportInitialize)(this.linkGrid)).EndInit();
			this.footerPanel.ResumeLayout(false);
			this.gridPanel.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.comboBox1)).EndInit();
			this.headerPanel.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion
		#region Properties
		/// <summary>
		/// These setters are write-only and are read on Load and on each edit, selection and click,
		/// so set them before the form is shown.
		/// </summary>
		public bool tdpCanCurrentMemberPPMEdit
		{
			set
			{
				this.mCanCurrentMemberPPMEdit = value;

			}
		}

		public bool tdpIsProjectLockdownEnabled
		{
			set
			{
				this.mIsProjectLockdownEnabled = value;
			}
		}
		public bool tdpIsMSProjectSynch
		{
			set
			{
				this.mIsMSProjectSynch = value;
			}
		}
		#endregion

		#region Private methods

		private void setButtonStates()
		{
			
			// Delete is allowed when lockdown is on and the member may edit, or when neither sync
			// nor lockdown is on; for example, lockdown off with sync on disables it.
			// linkGrid_AfterSelChange and linkGrid_Click test the same rule.
			this.btnDelete.Enabled = (mIsProjectLockdownEnabled && this.mCanCurrentMemberPPMEdit)
				|| (!mIsMSProjectSynch && !mIsProjectLockdownEnabled);

		}
		private void addListeners()
		{
			linksClass.tdeShowTooltip += new Links.tdeEventShowTooltip(linksClass_tdeShowTooltip);
			linksClass.tdeHideTooltip += new Links.tdeEventHideTooltip(linksClass_tdeHideTooltip);
		}
		
		private void clearListeners()
		{
			// Removing a fresh delegate works because delegates compare equal when they have the
			// same target and method.
			linksClass.tdeShowTooltip -= new Links.tdeEventShowTooltip(linksClass_tdeShowTooltip);
			linksClass.tdeHideTooltip -= new Links.tdeEventHideTooltip(linksClass_tdeHideTooltip);

		}
		/// <summary>
		/// Deletes the selected link, then asks Links for the link at the remembered row so that
		/// Delete stays enabled only while a link is still selected. Errors are shown and logged,
		/// not rethrown.
		/// </summary>
		private void btnDelete_Click(object sender, System.EventArgs e)
		{
			try
			{
				linksClass.DeleteLink(m_link);
				m_link = linksClass.GetLinkAfterDelete(m_rowIndex);
				if (m_link == null)
				{
					btnDelete.Enabled = false;
				}
				else
				{
					btnDelete.Enabled = true;
				}


			}
			catch(Exception ex)
			{
				MeldaNo.TDMessageBox.Show("~~GeneralExceptionMsgID","btnDelete_Click method in file frmLinkLag.cs. Error:" + ex.Message);
				MeldaNo.Logger.LogException(ex);
			}
		}

		private void btnOK_Click(object sender, System.EventArgs e)
		{
			try
			{
				// If the commit throws, the flag stays true and the form stays open, so a later
				// close still aborts.
				m_paintable.Project.CommitTransaction();
				mTransactionPending = false;

				// Close the linkLag dialog.
				this.Close();
			}
			catch(Exception ex)
			{
				MeldaNo.TDMessageBox.Show("~~GeneralExceptionMsgID","btnOK_Click method in file frmLinkLag.cs. Error:" + ex.Message);
				MeldaNo.Logger.LogException(ex);
			}

		}

		private void btnCancel_Click(object sender, System.EventArgs e)
		{
			try
			{
				// After the rollback the current link's path is recomputed from its SubType.
				m_paintable.Project.AbortTransaction();
				mTransactionPending = false;
				if (m_link != null)
				{
					m_link.ComputeLinkPath(m_link.SubType);
				}
				// Close the linkLag dialog.
				this.Close();
			}
			catch(Exception ex)
			{
				MeldaNo.TDMessageBox.Show("~~GeneralExceptionMsgID","btnCancel_Click method in file frmLinkLag.cs. Error:" + ex.Message);
				MeldaNo.Logger.LogException(ex);
			}
		}

		

		private void linkGrid_BeforeEdit(object sender, C1.Win.C1FlexGrid.RowColEventArgs e)
		{
			try
			{
				// Stores the edited row's link so that AfterEdit can pass the same link to
				// CheckAfterEdit.
				m_link = linksClass.BeforeEdit(e.Row);
				// This is the exact negation of the rule in setButtonStates; for example, sync on
				// and lockdown off gives true && true, which cancels the edit.
				e.Cancel = (!mIsProjectLockdownEnabled || !this.mCanCurrentMemberPPMEdit) 
					&& (mIsMSProjectSynch || mIsProjectLockdownEnabled);
					

			}
			catch(Exception ex)
			{
				System.Windows.Forms.MessageBox.Show(ex.Message);
			}
		}

		private void linkGrid_AfterEdit(object sender, C1.Win.C1FlexGrid.RowColEventArgs e)
		{
			try
			{
				linksClass.CheckAfterEdit(m_link);
			}
			catch(Exception ex)
			{
				System.Windows.Forms.MessageBox.Show(ex.Message + " " + ex.Source);
			}
		}

		private void comboBox1_SelectedIndexChanged(object sender, System.EventArgs e)
		{

		}

		private void linkGrid_BeforeSelChange(object sender, C1.Win.C1FlexGrid.RangeEventArgs e)
		{
			m_rowIndex = e.NewRange.r1;
		}

		private void linkGrid_AfterSelChange(object sender, C1.Win.C1FlexGrid.RangeEventArgs e)
		{
			if(!mIsLoading)
			{

				if((mIsProjectLockdownEnabled && this.mCanCurrentMemberPPMEdit) 
					|| (!mIsMSProjectSynch && !mIsProjectLockdownEnabled))
				{


					// If GetLink returns null, Delete keeps whatever state it had before.
					m_link = linksClass.GetLink(m_rowIndex);
					if(m_link != null)
					{
						btnDelete.Enabled = true;
					}
				}
				else
				{
					btnDelete.Enabled = false;
				}
			}
		}

		private void linkGrid_Click(object sender, System.EventArgs e)
		{
			try
			{
				if((mIsProjectLockdownEnabled && this.mCanCurrentMemberPPMEdit) 
					|| (!mIsMSProjectSynch && !mIsProjectLockdownEnabled))
				{
					// MouseCol and MouseRow are -1 outside the cells; the check below also
					// excludes header row 0 and the ID column 0, where any active edit is ended
					// instead.
					int colIndex = linkGrid.MouseCol;
					int rowIndex = linkGrid.MouseRow;

					linkGrid.Row = rowIndex;
					linkGrid.Col = colIndex;

					if(colIndex > 0 && rowIndex > 0)
					{
						Column col = linkGrid.Cols[colIndex];
					
						toolTip.Hide();

						// For the Type column the editor is started and its list dropped at once,
						// so one click shows the link type choices; the From column is read-only
						// and is not edited.
						switch(col.Name)
						{
							case colTypeKey:	
								linkGrid.StartEditing();
								this.comboBox1.DropDown();
								break;
							case colLagKey:
								linkGrid.StartEditing();
								break;
							case colLeadKey:
								linkGrid.StartEditing();
								break;
						}
					}
					else
					{
						linkGrid.FinishEditing(false);
					}
				}

			}
			catch(Exception ex)
			{
				MeldaNo.TDMessageBox.Show("~~GeneralExceptionMsgID","linkGrid_Click method in file frmLinkLag.cs. Error:" + ex.Message);
				MeldaNo.Logger.LogException(ex);
			}
		}

		private void linkGrid_MouseMove(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			// The tooltip text is refreshed on every move, but Links decides when to show or hide
			// it through its events.
			string Str = linksClass.GetLinkString();
			toolTip.DisplayShadow = true;
			toolTip.ToolTipText = Str;
			// The point is relative to the grid, so adding the header panel height shifts it
			// toward the grid's position in the form, and adding the cursor height places the
			// tooltip below the pointer.
			mPoint = this.PointToScreen(new Point(e.X, e.Y + headerPanel.Height + mCursorHeight));
		}
		private void linksClass_tdeShowTooltip()
		{
			toolTip.Show(mPoint, false);
		}
		private void linksClass_tdeHideTooltip()
		{
			toolTip.Hide();
		}

		private void frmLinkLag_Load(object sender, System.EventArgs e)
		{
			// Runs when the form is first shown and overrides the Delete state set in the
			// constructor with the permission rule.
			setButtonStates();
		}

		private void frmLinkLag_Closed(object sender, System.EventArgs e)
		{
			try
			{
				// The flag is cleared before the abort, so an abort that throws is not retried by
				// a later close.
				if (mTransactionPending)
				{
					mTransactionPending = false;
					m_paintable.Project.AbortTransaction();
					if (m_link != null)
					{
						m_link.ComputeLinkPath(m_link.SubType);
					}
				}
			}
			catch(Exception ex)
			{
				MeldaNo.TDMessageBox.Show("~~GeneralExceptionMsgID","frmLinkLag_Closed method in file frmLinkLag.cs. Error:" + ex.Message);
				MeldaNo.Logger.LogException(ex);
			}
		}

		private void linkGrid_BeforeDoubleClick(object sender, C1.Win.C1FlexGrid.BeforeMouseDownEventArgs e)
		{
		}
		#endregion
	}
}
