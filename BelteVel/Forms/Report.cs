/*
 * A dialog that sends the current workspace's report to a SharePoint site. The user enters a site
 * URL and presses Go, which connects the shared mConnection and fills the grid with one row per
 * report requestor found there. OK then hands mConnection either the requestor behind the selected
 * row or, when no row is selected, one rebuilt from the URL and ID already stored on the
 * workspace, and calls Report. Grid row 0 is the header, so every check for a real selection tests
 * for an index of 1 or more.
 */
using System;
using System.Windows.Forms;
using System.Data;
using System.Drawing;

using MelmeVex.Dialogs;
using MelmeVex.Dialogs.Extract;

using MeldaNo;
using GaldaBex;
using GaldaBex.Dictionaries;
using GaldaBex.Dictionaries.Tasking;
using GaldaBex.Dictionaries.Common;
using GaldaBex.Dictionaries.Domain;
using FenvoVan;
using FenvoVan.Forms;
using FenvoVan.Forms.Sharepoint;

using MinoNor;
using MinoNor.Entities;
using TDINETMemberModel;
using TDINETMemberModel.Entities;
using ValtaTix.Implementations;
using SymeRix;
using SymeRix.Implementations;
using SymeRix.Entities;
using SymeRix.Interfaces;
using IxlaRen;
using DorveNex;

namespace BelteVel.Forms
{
	/// <summary>
	/// Summary description for Report.
	/// </summary>
	public sealed class Report : System.Windows.Forms.Form
	{
		/// <summary>Different target locations to place the Workspace information.</summary>
		public enum ReportTargets
		{
			/// <summary>
			/// Being first, this is the zero value, so an enum field that is never assigned reads
			/// as unknown.
			/// </summary>
			unknown,
			/// <summary>A proprietary backup, currently only for sending to Support team</summary>
			tdiBackup,
			msProject,
			mManager,
			excel,
			sharepoint,
			localWorkgroup,
			CloudWorkgroup
		};

		/// <summary>In what order will the buttons must be lit on the Report?</summary>
		public enum ReportActions
		{
			/// <summary>
			/// Being first, this is the zero value and the default of an unassigned field of this
			/// enum.
			/// </summary>
			unknown,
			import,
			export,
			share,
			invite
		};

		private const string s_clipboardFormat = "tdiprojectmodel.recordset";
		private const string s_blankProject = "^tdBlank^";
		private const string s_templateProject = "template";
		private const string s_importProject = "import";
		private const string s_linkProject = "link";
		private const string s_templateExtension = ".tditemplate";

		private System.ComponentModel.IContainer components;
		private C1.Win.C1Input.C1Button buttonCancel;
		private C1.Win.C1Input.C1Button buttonOK;

		private IWorkspace			mCurrentWorkspace;
		/// <summary>
		/// Created once in the constructor and reused for every Go press and for OK, so whatever a
		/// later Connect and AcquireModels load replaces what an earlier site provided.
		/// </summary>
		private ValsaFen.Interfaces.IConnection		mConnection;
		private bool		mDisableStayConnected;

		private bool mIgnoreCheckedListBoxCurrentMembers_ItemCheck;
		private bool mIgnoreTreeResourcePool_ItemCheck;

		private string mCurImpExpFileExtension;
		private string mDialogFilter;

		private C1.Win.C1FlexGrid.C1FlexGrid mFlexGrid;
		private FenvoVan.Banner tdBanner1;
		private C1.Win.C1Ribbon.C1StatusBar statusBar;
		private C1.Win.C1Ribbon.RibbonProgressBar ribbonProgressBar1;
		private C1.Win.C1Ribbon.RibbonLabel ribbonLabel1;
		private C1.Win.C1Ribbon.RibbonButton buttonStop;
		private System.Windows.Forms.Panel panelHeader;
		private System.Windows.Forms.Label labelSharePointSiteURL;
		private C1.Win.C1FlexGrid.C1FlexGrid gridSharePointLists;
		private C1.Win.C1Input.C1Button buttonSharePointURL;
		private C1.Win.C1Input.C1TextBox textBoxSharePointURL;
		private System.Windows.Forms.Label labelDashboardList;
		private System.Windows.Forms.Label labelCurrentWorkspace;
		private System.Windows.Forms.Label labelCurrentWorkspaceValue;
		private System.Windows.Forms.CheckBox checkBoxSeedEstimates;
		private System.Windows.Forms.ImageList imageList1;

		private char[]		mBadFileChars = { '\\', '/', ':', '*', '?', '\"', '<', '>', '|', '.'};
		private string		mNewProjType = s_blankProject;
		private string		mParentID = DomainConfiguration.RootID;

		#region Constructor and Configuration
		/// <summary>
		/// InitializeComponent must run before InitializeConfiguration, because the latter writes
		/// captions into controls and grid columns the former creates. currentWorkspace is
		/// dereferenced at once, so it cannot be null. OK starts disabled, and is enabled here only
		/// when the workspace already has a report type, so a previously used target can be reused
		/// without pressing Go.
		/// </summary>
		public Report(IWorkspace currentWorkspace)
		{
			InitializeComponent();
			InitializeConfiguration();
			Icon = FenvoVan.CommonImages.ActiveIcon;

			mCurrentWorkspace = currentWorkspace;
			labelCurrentWorkspaceValue.Text = mCurrentWorkspace.DisplayName;

			mConnection = new ValsaFen.Implementations.SharePoint2007.Connection(mCurrentWorkspace);
			if (mCurrentWorkspace.ReportType != IxlaRen.ReportTypes.None)
			{
				textBoxSharePointURL.Value = mCurrentWorkspace.ReportURL;
				buttonOK.Enabled = true;
			}
		}
		
		/// <summary>
		/// The six keys passed in are the same grid column keys captioned in
		/// InitializeConfiguration and filled in reportRequestorToRow. Captions are reapplied only
		/// when the dialog returns OK. The dialog is disposed explicitly because a form shown with
		/// ShowDialog is not disposed when it closes.
		/// </summary>
		public void EditConfiguration()
		{
			System.Collections.Generic.List<string> fieldList = new System.Collections.Generic.List<string>();
			fieldList.Add("WizardSPListTitle");
			fieldList.Add("WizardSPListDescription");
			fieldList.Add("WizardSPListCreatedOn");
			fieldList.Add("WizardSPListCreatedBy");
			fieldList.Add("WizardSPListModifiedOn");
			fieldList.Add("WizardSPListModifiedBy");

			Configuration cf = new Configuration(fieldList);
			if (cf.ShowDialog(this) == DialogResult.OK)
			{
				InitializeConfiguration();
			}
			cf.Dispose();
		}

		/// <summary>
		/// Runs from the constructor and again after EditConfiguration, so it must only assign text
		/// and never add controls or columns.
		/// </summary>
		public void InitializeConfiguration()
		{
			//ButtonText
			this.buttonCancel.Text = UIConfiguration.Cancel;
			this.buttonOK.Text = UIConfiguration.OK;
			this.labelSharePointSiteURL.Text = UIConfiguration.LabelSharepointSiteURL;
			this.checkBoxSeedEstimates.Text = UIConfiguration.BuildEstimatesFromSchedule;

			this.gridSharePointLists.Cols["WizardSPListTitle"].Caption = SharepointConfiguration.WizardListTitle;
			this.gridSharePointLists.Cols["WizardSPListDescription"].Caption = SharepointConfiguration.WizardListDescription;
			this.gridSharePointLists.Cols["WizardSPListCreatedOn"].Caption = SharepointConfiguration.WizardListCreatedOn;
			this.gridSharePointLists.Cols["WizardSPListCreatedBy"].Caption = SharepointConfiguration.WizardListCreatedBy;
			this.gridSharePointLists.Cols["WizardSPListModifiedOn"].Caption = SharepointConfiguration.WizardListModifiedOn;
			this.gridSharePointLists.Cols["WizardSPListModifiedBy"].Caption = SharepointConfiguration.WizardListModifiedBy;

			this.buttonSharePointURL.Text = UIConfiguration.ButtonGo;
		}
		#endregion Constructor and Configuration

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Only the designer container is disposed here, and only on an explicit Dispose, not
			// on finalization.
			if( disposing )
			{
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
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Report));
			this.imageList1 = new System.Windows.Forms.ImageList(this.components);
			this.tdBanner1 = new FenvoVan.Banner();
			this.buttonCancel = new C1.Win.C1Input.C1Button();
			this.buttonOK = new C1.Win.C1Input.C1Button();
			this.statusBar = new C1.Win.C1Ribbon.C1StatusBar();
			this.ribbonProgressBar1 = new C1.Win.C1Ribbon.RibbonProgressBar();
			this.ribbonLabel1 = new C1.Win.C1Ribbon.RibbonLabel();
			this.buttonStop = new C1.Win.C1Ribbon.RibbonButton();
			this.panelHeader = new System.Windows.Forms.Panel();
			this.labelSharePointSiteURL = new System.Windows.Forms.Label();
			this.gridSharePointLists = new C1.Win.C1FlexGrid.C1FlexGrid();
			this.buttonSharePointURL = new C1.Win.C1Input.C1Button();
			this.textBoxSharePointURL = new C1.Win.C1Input.C1TextBox();
			this.labelDashboardList = new System.Windows.Forms.Label();
			this.labelCurrentWorkspace = new System.Windows.Forms.Label();
			this.labelCurrentWorkspaceValue = new System.Windows.Forms.Label();
			this.checkBoxSeedEstimates = new System.Windows.Forms.CheckBox();
			((System.ComponentModel.ISupportInitialize)(this.statusBar)).BeginInit();
			this.panelHeader.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.gridSharePointLists)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBoxSharePointURL)).BeginInit();
			this.SuspendLayout();
			// 
			// imageList1
			// 
			this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
			this.imageList1.TransparentColor = System.Drawing.Color.Magenta;
			this.imageList1.Images.SetKeyName(0, "Folder.bmp");
			this.imageList1.Images.SetKeyName(1, "FolderNew.bmp");
			this.imageList1.Images.SetKeyName(2, "Workspace.bmp");
			this.imageList1.Images.SetKeyName(3, "WorkspaceNew.bmp");
			this.imageList1.Images.SetKeyName(4, "WorkspaceUnread.bmp");
			this.imageList1.Images.SetKeyName(5, "MemberFolder.bmp");
			this.imageList1.Images.SetKeyName(6, "Member.bmp");
			this.imageList1.Images.SetKeyName(7, "MemberNew.bmp");
			this.imageList1.Images.SetKeyName(8, "Delete.bmp");
			this.imageList1.Images.SetKeyName(9, "Share.bmp");
			this.imageList1.Images.SetKeyName(10, "Template.bmp");
			this.imageList1.Images.SetKeyName(11, "TemplateNew.bmp");
			this.imageList1.Images.SetKeyName(12, "ImportPeople.bmp");
			// 
			// tdBanner1
			// 
			this.tdBanner1.AutoSize = true;
			this.tdBanner1.BackColor = System.Drawing.Color.White;
			this.tdBanner1.DisplayText = "How do I make a report?";
			this.tdBanner1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tdBanner1.Location = new System.Drawing.Point(0, 0);
			this.tdBanner1.Name = "tdBanner1";
			this.tdBanner1.Size = new System.Drawing.Size(471, 53);
			this.tdBanner1.TabIndex = 0;
			this.tdBanner1.TabStop = false;
			this.tdBanner1.URI = new System.Uri("http://www.vendor-site.example/support/HowToReport.html", System.UriKind.Absolute);
			// 
			// buttonCancel
			// 
			this.buttonCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.buttonCancel.Location = new System.Drawing.Point(365, 442);
			this.buttonCancel.Name = "buttonCancel";
			this.buttonCancel.Size = new System.Drawing.Size(80, 24);
			this.buttonCancel.TabIndex = 5;
			this.buttonCancel.Text = "Cancel";
			this.buttonCancel.VisualStyleBaseStyle = C1.Win.C1Input.VisualStyle.System;
			this.buttonCancel.Click += new System.EventHandler(this.buttonCancel_Click);
			// 
			// buttonOK
			// 
			this.buttonOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.buttonOK.Enabled = false;
			this.buttonOK.Location = new System.Drawing.Point(270, 442);
			this.buttonOK.Name = "buttonOK";
			this.buttonOK.Size = new System.Drawing.Size(80, 24);
			this.buttonOK.TabIndex = 4;
			this.buttonOK.Text = "OK";
			this.buttonOK.VisualStyleBaseStyle = C1.Win.C1Input.VisualStyle.System;
			this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
			// 
			// statusBar
			// 
			this.statusBar.LeftPaneItems.Add(this.ribbonProgressBar1);
			this.statusBar.LeftPaneItems.Add(this.ribbonLabel1);
			this.statusBar.Name = "statusBar";
			this.statusBar.RightPaneItems.Add(this.buttonStop);
			// 
			// ribbonProgressBar1
			// 
			this.ribbonProgressBar1.ID = "ribbonProgressBar1";
			this.ribbonProgressBar1.Maximum = 150;
			this.ribbonProgressBar1.Width = 150;
			// 
			// ribbonLabel1
			// 
			this.ribbonLabel1.ID = "ribbonLabel1";
			this.ribbonLabel1.Text = "Current Action";
			// 
			// buttonStop
			// 
			this.buttonStop.ID = "buttonStop";
			this.buttonStop.SmallImage = ((System.Drawing.Image)(resources.GetObject("buttonStop.SmallImage")));
			this.buttonStop.Text = "Close";
			// 
			// panelHeader
			// 
			this.panelHeader.Controls.Add(this.tdBanner1);
			this.panelHeader.Dock = System.Windows.Forms.DockStyle.Top;
			this.panelHeader.Location = new System.Drawing.Point(0, 0);
			this.panelHeader.Name = "panelHeader";
			this.panelHeader.Size = new System.Drawing.Size(471, 53);
			this.panelHeader.TabIndex = 22;
			// 
			// labelSharePointSiteURL
			// 
			this.labelSharePointSiteURL.AutoSize = true;
			this.labelSharePointSiteURL.Location = new System.Drawing.Point(23, 124);
			this.labelSharePointSiteURL.MaximumSize = new System.Drawing.Size(334, 15);
			this.labelSharePointSiteURL.Name = "labelSharePointSiteURL";
			this.labelSharePointSiteURL.Size = new System.Drawing.Size(246, 15);
			this.labelSharePointSiteURL.TabIndex = 27;
			this.labelSharePointSiteURL.Text = "Copy and Paste the URL of a SharePoint Site";
			// 
			// gridSharePointLists
			// 
			this.gridSharePointLists.ColumnInfo = resources.GetString("gridSharePointLists.ColumnInfo");
			this.gridSharePointLists.Location = new System.Drawing.Point(26, 218);
			this.gridSharePointLists.Name = "gridSharePointLists";
			this.gridSharePointLists.Rows.Count = 1;
			this.gridSharePointLists.Rows.DefaultSize = 20;
			this.gridSharePointLists.SelectionMode = C1.Win.C1FlexGrid.SelectionModeEnum.Row;
			this.gridSharePointLists.Size = new System.Drawing.Size(421, 181);
			this.gridSharePointLists.StyleInfo = resources.GetString("gridSharePointLists.StyleInfo");
			this.gridSharePointLists.TabIndex = 2;
			this.gridSharePointLists.VisualStyle = C1.Win.C1FlexGrid.VisualStyle.System;
			this.gridSharePointLists.SelChange += new System.EventHandler(this.gridSharePointLists_SelChange);
			// 
			// buttonSharePointURL
			// 
			this.buttonSharePointURL.Location = new System.Drawing.Point(418, 141);
			this.buttonSharePointURL.Name = "buttonSharePointURL";
			this.buttonSharePointURL.Size = new System.Drawing.Size(29, 21);
			this.buttonSharePointURL.TabIndex = 1;
			this.buttonSharePointURL.Text = "Go";
			this.buttonSharePointURL.UseVisualStyleBackColor = true;
			this.buttonSharePointURL.VisualStyleBaseStyle = C1.Win.C1Input.VisualStyle.System;
			this.buttonSharePointURL.Click += new System.EventHandler(this.buttonSharePointURL_Click);
			// 
			// textBoxSharePointURL
			// 
			this.textBoxSharePointURL.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.textBoxSharePointURL.Location = new System.Drawing.Point(26, 142);
			this.textBoxSharePointURL.Name = "textBoxSharePointURL";
			this.textBoxSharePointURL.Size = new System.Drawing.Size(386, 21);
			this.textBoxSharePointURL.TabIndex = 0;
			this.textBoxSharePointURL.Tag = null;
			this.textBoxSharePointURL.VisualStyle = C1.Win.C1Input.VisualStyle.System;
			this.textBoxSharePointURL.VisualStyleBaseStyle = C1.Win.C1Input.VisualStyle.System;
			this.textBoxSharePointURL.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBoxSharePointURL_KeyDown);
			// 
			// labelDashboardList
			// 
			this.labelDashboardList.AutoSize = true;
			this.labelDashboardList.Location = new System.Drawing.Point(23, 200);
			this.labelDashboardList.MaximumSize = new System.Drawing.Size(334, 15);
			this.labelDashboardList.Name = "labelDashboardList";
			this.labelDashboardList.Size = new System.Drawing.Size(93, 15);
			this.labelDashboardList.TabIndex = 27;
			this.labelDashboardList.Text = "Dashboard Lists";
			// 
			// labelCurrentWorkspace
			// 
			this.labelCurrentWorkspace.AutoSize = true;
			this.labelCurrentWorkspace.Location = new System.Drawing.Point(23, 65);
			this.labelCurrentWorkspace.Name = "labelCurrentWorkspace";
			this.labelCurrentWorkspace.Size = new System.Drawing.Size(108, 15);
			this.labelCurrentWorkspace.TabIndex = 29;
			this.labelCurrentWorkspace.Text = "Current Workspace";
			// 
			// labelCurrentWorkspaceValue
			// 
			this.labelCurrentWorkspaceValue.AutoSize = true;
			this.labelCurrentWorkspaceValue.Location = new System.Drawing.Point(23, 80);
			this.labelCurrentWorkspaceValue.Name = "labelCurrentWorkspaceValue";
			this.labelCurrentWorkspaceValue.Size = new System.Drawing.Size(108, 15);
			this.labelCurrentWorkspaceValue.TabIndex = 29;
			this.labelCurrentWorkspaceValue.Text = "Current Workspace";
			// 
			// checkBoxSeedEstimates
			// 
			this.checkBoxSeedEstimates.AutoSize = true;
			this.checkBoxSeedEstimates.Location = new System.Drawing.Point(26, 446);
			this.checkBoxSeedEstimates.Name = "checkBoxSeedEstimates";
			this.checkBoxSeedEstimates.Size = new System.Drawing.Size(191, 19);
			this.checkBoxSeedEstimates.TabIndex = 3;
			this.checkBoxSeedEstimates.Text = "Build Estimates from Schedule";
			this.checkBoxSeedEstimates.UseVisualStyleBackColor = true;
			// 
			// Report
			// 
			this.AcceptButton = this.buttonOK;
			this.AutoScaleBaseSize = new System.Drawing.Size(6, 16);
			this.BackColor = System.Drawing.Color.White;
			this.CancelButton = this.buttonCancel;
			this.ClientSize = new System.Drawing.Size(471, 499);
			this.Controls.Add(this.checkBoxSeedEstimates);
			this.Controls.Add(this.labelCurrentWorkspaceValue);
			this.Controls.Add(this.labelCurrentWorkspace);
			this.Controls.Add(this.labelDashboardList);
			this.Controls.Add(this.labelSharePointSiteURL);
			this.Controls.Add(this.gridSharePointLists);
			this.Controls.Add(this.buttonSharePointURL);
			this.Controls.Add(this.textBoxSharePointURL);
			this.Controls.Add(this.panelHeader);
			this.Controls.Add(this.statusBar);
			this.Controls.Add(this.buttonOK);
			this.Controls.Add(this.buttonCancel);
			this.Font = new System.Drawing.Font("Corbel", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.HelpButton = true;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "Report";
			this.ShowInTaskbar = false;
			this.Text = "Report";
			this.Load += new System.EventHandler(this.Report_Load);
			((System.ComponentModel.ISupportInitialize)(this.statusBar)).EndInit();
			this.panelHeader.ResumeLayout(false);
			this.panelHeader.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.gridSharePointLists)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBoxSharePointURL)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}
		#endregion

		public C1.Win.C1FlexGrid.C1FlexGrid TDFlexGrid
		{ set { this.mFlexGrid = value; }
			get { return this.mFlexGrid; } }
		public IWorkspace CurrentWorkspace { get { return mCurrentWorkspace; } }

		#region Report
		private bool pvtDoReport()
		{
			Logger.EnteringMethod();
			bool rtnValue = false;
			
			return (Logger.ExitingMethod(rtnValue));
		}
		#region SharePoint
		/// <summary>
		/// Returns false with a message box for an empty URL or one Utils.BuildContainerUri cannot
		/// turn into a Uri. Because of the short-circuit &amp;&amp;, AcquireModels runs only after
		/// Connect succeeds. Failures in either call show no message from this method.
		/// </summary>
		private bool acquireSharePointSite(string uriString)
		{
			if (uriString == null || uriString.Length == 0)
			{
				MessageBox.Show(this, "Please enter a URL", BaseConfiguration.IntelliGanttDisplayName, MessageBoxButtons.OK, MessageBoxIcon.Error);
				return false;
			}
			System.Uri brouseUri = Utils.BuildContainerUri(uriString);
			if (brouseUri == null)
			{
				MessageBox.Show(this, "Could not turn " + uriString + " in to a URL", BaseConfiguration.IntelliGanttDisplayName, MessageBoxButtons.OK, MessageBoxIcon.Error);
				return false;
			}

			return ((mConnection.Connect(brouseUri) && mConnection.AcquireModels()));
		}

		private bool doShareSharePoint()
		{
			if (gridSharePointLists.RowSel < 1)
			{
				return false;
			}

			mConnection.ReportRequestor = (ValsaFen.Interfaces.IReportRequestor)gridSharePointLists.Rows[gridSharePointLists.RowSel].UserData;
			return (mConnection.Report());
		}
		#endregion SharePoint
		#endregion Report

		private bool pvtCheckProjectName(string theName)
		{
			bool rtnValue = true;
			return rtnValue;
		}
		private string pvtValidateProjectName(string theProjName)
		{
			theProjName = theProjName.Trim();
			if (theProjName.Length > TDBounds.ProjectNameCharLimit)
			{
				theProjName = theProjName.Substring(0, TDBounds.ProjectNameCharLimit -1);
			}

			return(theProjName);
		}
		#region Form Load and related
		private void Report_Load(object sender, System.EventArgs e)
		{
			Logger.EnteringMethod();

			Logger.ExitingMethod();
		}
		#endregion Form Load and related

		#region Events
		/// <summary>
		/// RowSel below 1 means only the header or nothing is selected. In that case the stored
		/// workspace target is used, and nothing happens, with the dialog left open, if the
		/// workspace has no report type.
		/// </summary>
		private void buttonOK_Click(object sender, System.EventArgs e)
		{
			Logger.EnteringMethod();

			if (gridSharePointLists.RowSel < 1)
			{
				if (this.mCurrentWorkspace.ReportType == IxlaRen.ReportTypes.None)
				{
					Logger.ExitingMethod();
					return; //Do nothing
				}
				// The stored ReportURL is passed to the Uri constructor, which throws if it is not
				// a valid absolute URI.
				mConnection.ReportRequestor = new ValsaFen.Implementations.SharePoint2007.ReportRequestor(new Uri(mCurrentWorkspace.ReportURL), mCurrentWorkspace.ReportID);
				mConnection.ReportRequestor.ReportType = mCurrentWorkspace.ReportType;
			}
			else
			{
				// The cast works because reportRequestorToRow put the requestor object into
				// UserData. It must also implement IReportRequestor.
				mConnection.ReportRequestor = (ValsaFen.Interfaces.IReportRequestor)gridSharePointLists.Rows[gridSharePointLists.RowSel].UserData;
			}

			// Estimates are built before Report is called, so the report sees the updated project.
			if (this.checkBoxSeedEstimates.Checked)
			{
				ProjectController.ScheduleToEstimates(mCurrentWorkspace.Project);
			}

			// The dialog closes with OK only on success. On failure it stays open so the user can
			// pick another list or retry.
			if (mConnection.Report())
			{
				DialogResult = System.Windows.Forms.DialogResult.OK;
				Close();
			}

			Logger.ExitingMethod();
		}

		private void buttonCancel_Click(object sender, System.EventArgs e)
		{
			Logger.EnteringMethod();
			this.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.Close();
			Logger.ExitingMethod();
		}

		private void uTextTDProjName_ValueChanged(object sender, System.EventArgs e)
		{
			string tdProjName = ((Infragistics.Win.UltraWinEditors.UltraTextEditor)sender).Text.Trim();
			buttonOK.Enabled = (tdProjName.Length > 0);

		}

		/// <summary>
		/// Convert a requestor object into the row in the grid of WorkSpaces.
		/// </summary>
		/// <param name="ir"></param>
		/// <param name="row"></param>
		private void reportRequestorToRow(ValsaFen.Interfaces.IRequestor ir, C1.Win.C1FlexGrid.Row row)
		{
			// Called right after Rows.Add, so Count - 1 is the new row's own index. For example,
			// with the header and two data rows, Count is 3 and the new row gets "2".
			int ugrIndex = (gridSharePointLists.Rows.Count - 1);
			row[0] = ugrIndex.ToString(); // never see first column
			row["WizardSPListTitle"] = ir.DisplayName;
			row["WizardSPListDescription"] = ir.Description;
			row["WizardSPListModifiedOn"] = ir.ModifiedOn;
			row["WizardSPListModifiedBy"] = ir.ModifiedBy;
			row["WizardSPListCreatedOn"] = ir.CreatedOn;
			row["WizardSPListCreatedBy"] = ir.CreatedBy;

			// OK and the selection matching in fillSharePointLists both cast this back, so every
			// data row must carry a requestor.
			row.UserData = ir; // so we can get it back after a click
		}


		/// <summary>
		/// Clear the grid and refill it with one row per Dashboard list, and with the last row chosen being, by default, selected.
		/// </summary>
		private void fillSharePointLists()
		{
			// Setting Count to 1 removes every data row and keeps only header row 0.
			gridSharePointLists.Rows.Count = 1;

			C1.Win.C1FlexGrid.Row row;
			foreach (ValsaFen.Interfaces.IRequestor ir in mConnection.ReportRequestors)
			{
				row = gridSharePointLists.Rows.Add();
				reportRequestorToRow(ir, row);
			}

			//Highlight the last report made to this SharePoint server
			if (mConnection.TaskRequestor != null)
			{
				foreach (C1.Win.C1FlexGrid.Row row2 in gridSharePointLists.Rows)
				{
					// Row 0 is the header and has no UserData, so it is skipped before the cast.
					if (row2.Index > 0)
					{
						ValsaFen.Interfaces.IRequestor ir = (ValsaFen.Interfaces.IRequestor)row2.UserData;
						if (mConnection.TaskRequestor.ServerID == ir.ServerID)
						{
							gridSharePointLists.Select(row2.Index, 1);
							break;
						}
					}
				}
			}
		}

		/// <summary>
		/// The grid is emptied before connecting, so a failed lookup leaves no rows from the
		/// previous site. OK is then disabled, even if the workspace has a stored report target.
		/// </summary>
		private void buttonSharePointURL_Click(object sender, System.EventArgs e)
		{
			gridSharePointLists.Rows.Count = 1;
			if (!acquireSharePointSite(textBoxSharePointURL.Text))
			{
				buttonOK.Enabled = false;
				return;
			}
			buttonOK.Enabled = true;
			fillSharePointLists();
		}

		/// <summary>
		/// OK follows the selection. Moving to the header or clearing the selection disables it,
		/// even when a stored target exists.
		/// </summary>
		private void gridSharePointLists_SelChange(object sender, EventArgs e)
		{
			if (gridSharePointLists.RowSel > 0)
			{
				buttonOK.Enabled = true;
				return;
			}
			buttonOK.Enabled = false;
		}

		private void textBoxSharePointURL_KeyDown(object sender, KeyEventArgs e)
		{
			// Enter in the URL box acts like pressing Go.
			if (e.KeyCode == Keys.Return)
			{
				this.buttonSharePointURL.PerformClick();
			}
		}
		#endregion Events

	}
}
