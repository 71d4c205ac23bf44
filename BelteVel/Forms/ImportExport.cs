#region namespaces

using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using C1.Win.C1FlexGrid;
using C1.Win.C1Input;

using ValsaFen.Interfaces;
using ValsaFen.Information;
using ValsaFen.Implementations.SharePoint2007;
using ValsaFen.Implementations.Basecamp;

using GaldaBex;

using MelmeVex;

using MinoNor;

using ValtaTix;

using ValneMex;

using TDINETMemberModel;

using CymeRo;

using SymeRix;

using FenvoVan.Forms.UI;

using MeldaNo;

using DorveNex;

using IxlaRen;

using BelteVel.Classes;
using BelteVel;

using System.Text;
using System.ComponentModel.Design;
#endregion

namespace BelteVel.Forms
{
	/// <summary>
	/// indicate  import/export status 
	/// </summary>
    public sealed class ImportExport : System.Windows.Forms.Form
    {
        /// <summary>
        /// Holds the domain leaf for the workspace being processed. doShareLocalWorkgroup builds
        /// the per-project share folder from its ID, handleStayConnected flips its local and shared
        /// flags and saves it, and doInviteMembers saves its local data after a sent invitation
        /// only when it is not null.
        /// </summary>
        public MinoNor.Leaf ActiveLeaf
        {
            get
            {
                return mActiveLeaf;
            }
            set
            {
                mActiveLeaf = value;
            }
        }

        /// <summary>
        /// Exposes the connection the wizard works through. pvtSetImpExpState creates one for
        /// invite, and uButtonOK_Click creates a new one each time the entry page is left for a
        /// server or workgroup target, so a value assigned here from outside is replaced by either
        /// of those steps.
        /// </summary>
        public ValsaFen.Interfaces.IConnection Connection
        {
            get
            {
                return mConnection;
            }
            set
            {
                mConnection = value;
            }
        }

        /// <summary>
        /// This reflects the server-page checkbox only. The desktop page uses
        /// checkBoxImportExportStayConnected, which this property does not touch.
        /// </summary>
        public bool StayConnected
        {
            get
            {
                return checkBoxStayConnected.Checked;
            }
            set
            {
                checkBoxStayConnected.Checked = value;
            }
        }

        /// <summary>
        /// Read only by pvtSetImpExpState for export. That already ran in the constructor, so a
        /// value set after construction takes effect at the next target change.
        /// </summary>
        public bool DisableStayConnected
        {
            get
            {
                return mDisableStayConnected;
            }
            set
            {
                mDisableStayConnected = value;
            }
        }

        /// <summary>
        /// Without a workspace, the getter returns the global default switches and the setter
        /// discards the value.
        /// </summary>
        public string MemberFieldSwitches
        {
            get
            {
                if (mCurrentWorkspace != null)
                {
                    return mCurrentWorkspace.MemberFieldSwitches;
                }
                return MeldaNo.FieldSwitch.MemberFieldSwitches;
            }
            set
            {
                if (mCurrentWorkspace != null)
                {
                    mCurrentWorkspace.MemberFieldSwitches = value;
                }
            }
        }

        /// <summary>
        /// Without a workspace, the getter returns AllTasks and the setter discards
        /// the value.
        /// </summary>
        public ProjectConfiguration.TaskFilters TaskFilter
        {
            get
            {
                if (mCurrentWorkspace != null)
                {
                    return mCurrentWorkspace.ServerTaskFilter;
                }
                return ProjectConfiguration.TaskFilters.AllTasks;
            }
            set
            {
                if (mCurrentWorkspace != null)
                {
                    mCurrentWorkspace.ServerTaskFilter = value;
                }
            }
        }

        /// <summary>
        /// Import, export and share are wizard flows. Invite opens directly on the invitations
        /// page.
        /// </summary>
        public enum ImportExportActions
        {
            /// <summary>
            /// No branch in pvtLoadTargets, pvtSetImpExpState or ImportExport_Load matches unknown,
            /// so a form built with it gets no targets, no page selection and default captions.
            /// </summary>
            unknown,
            import,
            export,
            share,
            invite
        }

        /// <summary>
        /// Each action offers only a subset of these in the target combo, as chosen by
        /// pvtLoadTargets.
        /// </summary>
        public enum ImportExportTargets
        {
            /// <summary>
            /// comboBoxTarget_SelChange sets unknown when the combo is moving to no row (index -1);
            /// pvtSetImpExpState then matches no case and leaves every text and checkbox as it was.
            /// </summary>
            unknown,
            msProject,
            mManager,
            excel,
            sharepoint,
            localWorkgroup,
            cloudWorkgroup,
            basecamp,
            /// <summary>
            /// No list built by pvtLoadTargets contains igBackup, so it can only arrive as the
            /// constructor's target; for import, pvtSetImpExpState then opens the backup file
            /// dialog at once.
            /// </summary>
            igBackup
        }

        private string mParentID = GaldaBex.DomainConfiguration.RootID;
        /// <summary>
        /// The initializer is overwritten in the constructor. uButtonOK_Click later switches it to
        /// invite after a successful share, so EditConfiguration offers the email keys from then
        /// on.
        /// </summary>
        private ImportExportActions mAction = ImportExportActions.import;
        /// <summary>
        /// Entry i is the target behind combo row i. pvtLoadTargets replaces it with a fresh list
        /// for import, export and share; for invite it is left as it was, which on a new form is
        /// this empty list.
        /// </summary>
        private List<ImportExportTargets> mTargetList = new List<ImportExportTargets>();
        private const string s_clipboardFormat = "tdiprojectmodel.recordset";
        private const string s_blankProject = "^tdBlank^";
        private const string s_templateProject = "template";
        private const string s_importProject = "import";
        private const string s_linkProject = "link";
        private const string s_templateExtension = ".tditemplate";

        private char[] mBadFileChars = new char[] { '\\', '/', ':', '*', '?', '"', '<', '>', '|', '.' };
        private string mNewProjType = s_blankProject;

		#region constructors

		/// <summary>
		/// Constructrue uses working context  
		/// 
		/// </summary>
		///
		public ImportExport(WorkingContext workingContext, IWorkspace currentWorkspace, 
				ImportExportActions action, ImportExportTargets target)
		{
			// Controls must exist before InitializeConfiguration writes their captions. mAction
			// and mTarget must be assigned before pvtSetImpExpState reads them.
			InitializeComponent();
            InitializeConfiguration();

            // Replaces the icon InitializeComponent loaded from the form's resources with the
            // application's shared active icon.
            Icon = FenvoVan.CommonImages.ActiveIcon;

			mWorkingContext  = workingContext   ;
            mCurrentWorkspace = currentWorkspace;
			mAction          = action           ;
			mTarget          = target           ;
			// For an import with the igBackup target, this call opens the backup file dialog
			// straight away, from inside the constructor and before the form is shown. For invite
			// it creates the connection that treeViewResourcePool_AfterCheck needs.
			pvtSetImpExpState();
		}
		#endregion
		#region Object properties

        /// <summary>
        /// NOTE to show project, indicate target.  
        /// </summary>
        public IWorkspace CurrentWorkspace
        {
            get
            {
                return mCurrentWorkspace;
            }
        }

        /// <summary>
        /// should get value by Import/export constructor
        /// </summary>
		public ImportExportActions Action
		{	
			get
			{
				return mAction;		
			}
		}

        /// <summary>
        /// Selected import/export target
        /// </summary>
        public ImportExportTargets Target
        {
            get
            {
                return mTarget;
            }
        }

        #endregion

        #region Public Method

        /// <summary>
        /// The keys offered for editing depend on the action. On OK the texts are reloaded from
        /// configuration.
        /// </summary>
        public void EditConfiguration()
        {
            List<string> keys = new List<string>();

            // Invite edits the email template texts and the Send Mail caption; every other action
            // edits the wizard page captions and labels.
            if (mAction == ImportExportActions.invite)
            {
                keys.Add("EmailTemplateSubject");
                keys.Add("EmailTemplateSharePointSubjectValue");
                keys.Add("EmailTemplateLocalSubjectValue");
                keys.Add("EmailTemplateInernetSubjectValue");
                keys.Add("EmailTemplateBody");
                keys.Add("EmailTemplateSharePointBodyValue");
                keys.Add("EmailTemplateLocalBodyValue");
                keys.Add("EmailTemplateCloudBodyValue");
                keys.Add("SendMail");
            }
            else
            {
                keys.Add("LabelInstructions");
                keys.Add("LocalWorkGroupInstructions");
                keys.Add("ImportExportCancel");
                keys.Add("Next");
                keys.Add("LabelProjectName");
                keys.Add(UIConfiguration.ixtdBannerExportTD);
                keys.Add("ixuLabelSummaryTask");
                keys.Add("LabelSharepointSiteURL");
                keys.Add("CreateTaskList");
                keys.Add("ButtonGo");
                keys.Add("StayConnected");
                keys.Add("ClearTaskList");
                keys.Add("WorkspaceSettings");
                keys.Add("LocalWorkGroupInstructions");
                keys.Add("LocalWorkGroup1");
                keys.Add("BrowseNetworks");
                keys.Add("ShareCloudWorkgroupInstructions");
                keys.Add("InviteDialogTitle");
                keys.Add("CurrentMember");
                keys.Add(UIConfiguration.LabelResourcePool);
            }

            // The editor gets the key list and is shown modally over this form. Only an OK result
            // re-runs InitializeConfiguration so the edited texts appear; the editor is disposed
            // on either result.
            FenvoVan.Forms.UI.Configuration c = new FenvoVan.Forms.UI.Configuration(keys);
            if (c.ShowDialog(this) == System.Windows.Forms.DialogResult.OK)
            {
                InitializeConfiguration();
            }
            c.Dispose();
        }

        #endregion 

        #region Custom Method

        /// <summary>
        /// Grid column keys used here and in taskRequestorToRow must name columns defined in the
        /// grid's ColumnInfo resource.
        /// </summary>
        public void InitializeConfiguration()
        {
            // Every value here is read from static configuration classes and written only to
            // display texts and grid captions, so this can run again after the configuration
            // editor without touching the wizard's state.
            labelInstructions.Text = UIConfiguration.LabelInstructions;
            labelLocalWorkgroupInstructions.Text = LocalWorkGroupConfiguration.Instructions;
            labelCloudWorkgroupInstructions.Text = CloudWorkGroupConfiguration.Instructions;
            uButtonCancel.Text = UIConfiguration.ImportExportCancel;
            uButtonOK.Text = UIConfiguration.ImportExportNext;
            uLabelProjName.Text = UIConfiguration.LabelProjName;
            tdBanner1.DisplayText = UIConfiguration.ixtdBannerExportTD;
            uLabelSummaryTask.Text = UIConfiguration.ixuLabelSummaryTask;
            labelServerURL.Text = UIConfiguration.LabelSharepointSiteURL;
            gridServerLists.Cols["WizardSPListTitle"].Caption = SharepointConfiguration.WizardListTitle;
            gridServerLists.Cols["WizardSPListDescription"].Caption = SharepointConfiguration.WizardListDescription;
            gridServerLists.Cols["WizardSPListCreatedOn"].Caption = SharepointConfiguration.WizardListCreatedOn;
            gridServerLists.Cols["WizardSPListCreatedBy"].Caption = SharepointConfiguration.WizardListCreatedBy;
            gridServerLists.Cols["WizardSPListModifiedOn"].Caption = SharepointConfiguration.WizardListModifiedOn;
            gridServerLists.Cols["WizardSPListModifiedBy"].Caption = SharepointConfiguration.WizardListModifiedBy;
            buttonCreate.Text = UIConfiguration.ButtonCreateTaskList;
            buttonServerURL.Text = UIConfiguration.ButtonGo;
            checkBoxStayConnected.Text = UIConfiguration.CheckBoxStayConnected;
            checkBoxClearTaskList.Text = UIConfiguration.CheckBoxClearTaskList;
            buttonWorkspaceSettings.Text = UIConfiguration.ButtonWorkspaceSettings;
            buttonBrowseNetworks.Text = UIConfiguration.ButtonBrowseNetworks;
            labelInviteMembers.Text = UIConfiguration.LabelInviteMembers;
            checkedListBoxCurrentMembers.Text = UIConfiguration.CheckListBoxCurrentMember;
            labelResourcePool.Text = UIConfiguration.LabelResourcePool;
            labelLocalWorkgroupExamplePath.Text = LocalWorkGroupConfiguration.ConnectionWizardExampleText;
        }

        /// <summary>
        /// components is the container the image list was created in; disposing it releases that
        /// list before the base form disposes its controls. With disposing false only the base call
        /// runs.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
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
		/// 
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ImportExport));
            Infragistics.Win.UltraWinTabControl.UltraTab tabBlank = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinTabControl.UltraTab tabPageEntry_UltraTab = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinTabControl.UltraTab tabImport_UltraTab = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinTabControl.UltraTab tabSharePointType_UltraTab = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinTabControl.UltraTab tabLocalWorkgroup_UltraTab = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinTabControl.UltraTab tabCloudWorkgroup_UltraTab = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinTabControl.UltraTab tabInvitations_UltraTab = new Infragistics.Win.UltraWinTabControl.UltraTab();
            this.ultraTabPageControl5 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.tabPageEntry = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.labelInstructions = new System.Windows.Forms.Label();
            this.comboBoxTarget = new C1.Win.C1List.C1Combo();
            this.tabPageImportExportDesktop = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.checkBoxImportExportClearTaskList = new System.Windows.Forms.CheckBox();
            this.checkBoxImportExportStayConnected = new System.Windows.Forms.CheckBox();
            this.treeViewSummaryTasks = new System.Windows.Forms.TreeView();
            this.uLabelSummaryTask = new System.Windows.Forms.Label();
            this.uTextTDProjName = new C1.Win.C1Input.C1TextBox();
            this.uLabelProjName = new System.Windows.Forms.Label();
            this.uLabelProjStart = new System.Windows.Forms.Label();
            this.uDateProjStart = new C1.Win.C1Input.C1DateEdit();
            this.tabPageServer = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.comboBoxServerSites = new C1.Win.C1List.C1Combo();
            this.buttonWorkspaceSettings = new C1.Win.C1Input.C1Button();
            this.buttonCreate = new C1.Win.C1Input.C1Button();
            this.labelServerURL = new System.Windows.Forms.Label();
            this.checkBoxClearTaskList = new System.Windows.Forms.CheckBox();
            this.checkBoxStayConnected = new System.Windows.Forms.CheckBox();
            this.gridServerLists = new C1.Win.C1FlexGrid.C1FlexGrid();
            this.buttonServerURL = new C1.Win.C1Input.C1Button();
            this.tabPageLocalWorkgroup = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.comboBoxLocalWorkgroupPath = new C1.Win.C1List.C1Combo();
            this.labelLocalWorkgroupInstructions = new C1.Win.C1SuperTooltip.C1SuperLabel();
            this.buttonBrowseNetworks = new C1.Win.C1Input.C1Button();
            this.labelLocalWorkgroupExamplePath = new System.Windows.Forms.Label();
            this.labelLocalWorkgroup1 = new System.Windows.Forms.Label();
            this.tabPageCloudWorkgroup = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.labelCloudWorkgroupInstructions = new C1.Win.C1SuperTooltip.C1SuperLabel();
            this.tabPageInviteMembers = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.labelResourcePool = new C1.Win.C1SuperTooltip.C1SuperLabel();
            this.checkedListBoxCurrentMembers = new System.Windows.Forms.CheckedListBox();
            this.labelInviteMembers = new C1.Win.C1SuperTooltip.C1SuperLabel();
            this.treeViewResourcePool = new System.Windows.Forms.TreeView();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.tdBanner1 = new FenvoVan.Banner();
            this.uTabOptions = new Infragistics.Win.UltraWinTabControl.UltraTabControl();
            this.ultraTabSharedControlsPage1 = new Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage();
            this.uButtonCancel = new C1.Win.C1Input.C1Button();
            this.uButtonOK = new C1.Win.C1Input.C1Button();
            this.statusBar = new C1.Win.C1Ribbon.C1StatusBar();
            this.ribbonProgressBar1 = new C1.Win.C1Ribbon.RibbonProgressBar();
            this.ribbonLabel1 = new C1.Win.C1Ribbon.RibbonLabel();
            this.buttonStop = new C1.Win.C1Ribbon.RibbonButton();
            this.panelHeader = new System.Windows.Forms.Panel();
            this.tabPageEntry.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxTarget)).BeginInit();
            this.tabPageImportExportDesktop.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uTextTDProjName)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uDateProjStart)).BeginInit();
            this.tabPageServer.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxServerSites)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridServerLists)).BeginInit();
            this.tabPageLocalWorkgroup.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxLocalWorkgroupPath)).BeginInit();
            this.tabPageCloudWorkgroup.SuspendLayout();
            this.tabPageInviteMembers.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uTabOptions)).BeginInit();
            this.uTabOptions.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.statusBar)).BeginInit();
            this.panelHeader.SuspendLayout();
            this.SuspendLayout();
            // 
            // ultraTabPageControl5
            // 
            this.ultraTabPageControl5.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabPageControl5.Name = "ultraTabPageControl5";
            this.ultraTabPageControl5.Size = new System.Drawing.Size(447, 376);
            // 
            // tabPageEntry
            // 
            this.tabPageEntry.Controls.Add(this.labelInstructions);
            this.tabPageEntry.Controls.Add(this.comboBoxTarget);
            this.tabPageEntry.Location = new System.Drawing.Point(-10000, -10000);
            this.tabPageEntry.Name = "tabPageEntry";
            this.tabPageEntry.Size = new System.Drawing.Size(447, 376);
            // 
            // labelInstructions
            // 
            this.labelInstructions.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelInstructions.ForeColor = System.Drawing.Color.MidnightBlue;
            this.labelInstructions.Location = new System.Drawing.Point(0, 104);
            this.labelInstructions.Name = "labelInstructions";
            this.labelInstructions.Size = new System.Drawing.Size(403, 197);
            this.labelInstructions.TabIndex = 16;
            this.labelInstructions.Text = "label- instructions";
            // 
            // comboBoxTarget
            // 
            this.comboBoxTarget.AddItemSeparator = ';';
            this.comboBoxTarget.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.comboBoxTarget.Caption = global::BelteVel.Resource1.DefaultUnassigned;
            this.comboBoxTarget.CaptionHeight = 17;
            this.comboBoxTarget.CaptionVisible = false;
            this.comboBoxTarget.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.comboBoxTarget.ColumnCaptionHeight = 17;
            this.comboBoxTarget.ColumnFooterHeight = 17;
            this.comboBoxTarget.ColumnHeaders = false;
            // 
            // comboBoxTarget.ContentHeight
            // 
            this.comboBoxTarget.ContentHeight = 18;
            this.comboBoxTarget.DataMode = C1.Win.C1List.DataModeEnum.AddItem;
            this.comboBoxTarget.DeadAreaBackColor = System.Drawing.Color.Empty;
            this.comboBoxTarget.EditorBackColor = System.Drawing.SystemColors.Window;
            this.comboBoxTarget.EditorFont = new System.Drawing.Font("Corbel", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.comboBoxTarget.EditorForeColor = System.Drawing.SystemColors.WindowText;
            this.comboBoxTarget.EditorHeight = 18;
            this.comboBoxTarget.ExtendRightColumn = true;
            this.comboBoxTarget.GapHeight = 0;
            // 
            // comboBoxTarget.Images
            // 
            this.comboBoxTarget.Images.Add(((System.Drawing.Image)(resources.GetObject("comboBoxTarget.Images"))));
            this.comboBoxTarget.ItemHeight = 18;
            this.comboBoxTarget.LimitToList = true;
            this.comboBoxTarget.Location = new System.Drawing.Point(0, 16);
            this.comboBoxTarget.MatchEntryTimeout = ((long)(2000));
            this.comboBoxTarget.MaxDropDownItems = ((short)(5));
            this.comboBoxTarget.MaxLength = 32767;
            this.comboBoxTarget.MouseCursor = System.Windows.Forms.Cursors.Default;
            this.comboBoxTarget.Name = "comboBoxTarget";
            this.comboBoxTarget.RowDivider.Color = System.Drawing.Color.DarkGray;
            this.comboBoxTarget.RowDivider.Style = C1.Win.C1List.LineStyleEnum.None;
            this.comboBoxTarget.RowSubDividerColor = System.Drawing.Color.DarkGray;
            this.comboBoxTarget.Size = new System.Drawing.Size(447, 24);
            this.comboBoxTarget.TabIndex = 3;
            // 
            // comboBoxTarget.PropBag
            // 
            this.comboBoxTarget.PropBag = resources.GetString("comboBoxTarget.PropBag");
            this.comboBoxTarget.SelChange += new System.ComponentModel.CancelEventHandler(this.comboBoxTarget_SelChange);
            this.comboBoxTarget.VisualStyle = C1.Win.C1List.VisualStyle.Office2007Blue;
            // 
            // tabPageImportExportDesktop
            // 
            this.tabPageImportExportDesktop.Controls.Add(this.checkBoxImportExportClearTaskList);
            this.tabPageImportExportDesktop.Controls.Add(this.checkBoxImportExportStayConnected);
            this.tabPageImportExportDesktop.Controls.Add(this.treeViewSummaryTasks);
            this.tabPageImportExportDesktop.Controls.Add(this.uLabelSummaryTask);
            this.tabPageImportExportDesktop.Controls.Add(this.uLabelProjName);
            this.tabPageImportExportDesktop.Controls.Add(this.uLabelProjStart);
            this.tabPageImportExportDesktop.Controls.Add(this.uDateProjStart);
            this.tabPageImportExportDesktop.Controls.Add(this.uTextTDProjName);
            this.tabPageImportExportDesktop.Location = new System.Drawing.Point(-10000, -10000);
            this.tabPageImportExportDesktop.Name = "tabPageImportExportDesktop";
            this.tabPageImportExportDesktop.Size = new System.Drawing.Size(447, 376);
            // 
            // checkBoxImportExportClearTaskList
            // 
            this.checkBoxImportExportClearTaskList.AutoSize = true;
            this.checkBoxImportExportClearTaskList.Location = new System.Drawing.Point(183, 340);
            this.checkBoxImportExportClearTaskList.Name = "checkBoxImportExportClearTaskList";
            this.checkBoxImportExportClearTaskList.Size = new System.Drawing.Size(101, 19);
            this.checkBoxImportExportClearTaskList.TabIndex = 14;
            this.checkBoxImportExportClearTaskList.Text = "Clear Task List";
            this.checkBoxImportExportClearTaskList.UseVisualStyleBackColor = true;
            this.checkBoxImportExportClearTaskList.Visible = false;
            // 
            // checkBoxImportExportStayConnected
            // 
            this.checkBoxImportExportStayConnected.AutoSize = true;
            this.checkBoxImportExportStayConnected.Location = new System.Drawing.Point(18, 340);
            this.checkBoxImportExportStayConnected.Name = "checkBoxImportExportStayConnected";
            this.checkBoxImportExportStayConnected.Size = new System.Drawing.Size(111, 19);
            this.checkBoxImportExportStayConnected.TabIndex = 13;
            this.checkBoxImportExportStayConnected.Text = "Stay Connected";
            this.checkBoxImportExportStayConnected.UseVisualStyleBackColor = true;
            // 
            // treeViewSummaryTasks
            // 
            this.treeViewSummaryTasks.HideSelection = false;
            this.treeViewSummaryTasks.Location = new System.Drawing.Point(18, 177);
            this.treeViewSummaryTasks.Name = "treeViewSummaryTasks";
            this.treeViewSummaryTasks.Size = new System.Drawing.Size(415, 138);
            this.treeViewSummaryTasks.TabIndex = 12;
            this.treeViewSummaryTasks.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.treeViewSummaryTasks_AfterSelect);
            // 
            // uLabelSummaryTask
            // 
            this.uLabelSummaryTask.Location = new System.Drawing.Point(15, 160);
            this.uLabelSummaryTask.MaximumSize = new System.Drawing.Size(366, 15);
            this.uLabelSummaryTask.Name = "uLabelSummaryTask";
            this.uLabelSummaryTask.Size = new System.Drawing.Size(366, 15);
            this.uLabelSummaryTask.TabIndex = 11;
            this.uLabelSummaryTask.Text = "Selected target task";
            this.uLabelSummaryTask.UseMnemonic = false;
            // 
            // uLabelProjName
            // 
            this.uLabelProjName.Location = new System.Drawing.Point(15, 38);
            this.uLabelProjName.MaximumSize = new System.Drawing.Size(363, 15);
            this.uLabelProjName.Name = "uLabelProjName";
            this.uLabelProjName.Size = new System.Drawing.Size(88, 15);
            this.uLabelProjName.TabIndex = 9;
            this.uLabelProjName.Text = "Project Name";
            // 
            // uLabelProjStart
            // 
            this.uLabelProjStart.Location = new System.Drawing.Point(15, 97);
            this.uLabelProjStart.MaximumSize = new System.Drawing.Size(232, 15);
            this.uLabelProjStart.Name = "uLabelProjStart";
            this.uLabelProjStart.Size = new System.Drawing.Size(232, 15);
            this.uLabelProjStart.TabIndex = 8;
            this.uLabelProjStart.Text = "Start Date";
            // 
            // uDateProjStart
            // 
            this.uDateProjStart.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.uDateProjStart.Calendar.DayNameLength = 2;
            this.uDateProjStart.Calendar.DayNamesFont = new System.Drawing.Font("Tahoma", 8F);
            this.uDateProjStart.Calendar.Font = new System.Drawing.Font("Tahoma", 8F);
            this.uDateProjStart.Calendar.TitleFont = new System.Drawing.Font("Tahoma", 8F);
            this.uDateProjStart.Calendar.VisualStyleBaseStyle = C1.Win.C1Input.VisualStyle.Office2007Blue;
            this.uDateProjStart.DisableOnNoData = false;
            this.uDateProjStart.Location = new System.Drawing.Point(18, 115);
            this.uDateProjStart.Name = "uDateProjStart";
            this.uDateProjStart.Size = new System.Drawing.Size(282, 21);
            this.uDateProjStart.TabIndex = 7;
            this.uDateProjStart.Tag = null;
            this.uDateProjStart.VisualStyle = C1.Win.C1Input.VisualStyle.Office2007Blue;
            this.uDateProjStart.VisualStyleBaseStyle = C1.Win.C1Input.VisualStyle.Office2007Blue;
            // 
            // uTextTDProjName
            // 
            this.uTextTDProjName.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.uTextTDProjName.Location = new System.Drawing.Point(18, 56);
            this.uTextTDProjName.Name = "uTextTDProjName";
            this.uTextTDProjName.Size = new System.Drawing.Size(415, 21);
            this.uTextTDProjName.TabIndex = 6;
            this.uTextTDProjName.Tag = null;
            this.uTextTDProjName.TextDetached = true;
            this.uTextTDProjName.VisualStyle = C1.Win.C1Input.VisualStyle.Office2007Blue;
            this.uTextTDProjName.VisualStyleBaseStyle = C1.Win.C1Input.VisualStyle.Office2007Blue;
            this.uTextTDProjName.ValueChanged += new System.EventHandler(this.uTextTDProjName_ValueChanged);
            // 
            // tabPageServer
            // 
            this.tabPageServer.Controls.Add(this.comboBoxServerSites);
            this.tabPageServer.Controls.Add(this.buttonWorkspaceSettings);
            this.tabPageServer.Controls.Add(this.buttonCreate);
            this.tabPageServer.Controls.Add(this.labelServerURL);
            this.tabPageServer.Controls.Add(this.checkBoxClearTaskList);
            this.tabPageServer.Controls.Add(this.checkBoxStayConnected);
            this.tabPageServer.Controls.Add(this.gridServerLists);
            this.tabPageServer.Controls.Add(this.buttonServerURL);
            this.tabPageServer.Location = new System.Drawing.Point(0, 0);
            this.tabPageServer.Name = "tabPageServer";
            this.tabPageServer.Size = new System.Drawing.Size(447, 376);
            // 
            // comboBoxServerSites
            // 
            this.comboBoxServerSites.AddItemSeparator = ';';
            this.comboBoxServerSites.AutoCompletion = true;
            this.comboBoxServerSites.Caption = global::BelteVel.Resource1.DefaultUnassigned;
            this.comboBoxServerSites.CaptionHeight = 17;
            this.comboBoxServerSites.CaptionVisible = false;
            this.comboBoxServerSites.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.comboBoxServerSites.ColumnCaptionHeight = 17;
            this.comboBoxServerSites.ColumnFooterHeight = 17;
            this.comboBoxServerSites.ColumnHeaders = false;
            // 
            // comboBoxServerSites.ContentHeight
            // 
            this.comboBoxServerSites.ContentHeight = 18;
            this.comboBoxServerSites.DataMode = C1.Win.C1List.DataModeEnum.AddItem;
            this.comboBoxServerSites.DeadAreaBackColor = System.Drawing.Color.Empty;
            this.comboBoxServerSites.EditorBackColor = System.Drawing.SystemColors.Window;
            this.comboBoxServerSites.EditorFont = new System.Drawing.Font("Corbel", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.comboBoxServerSites.EditorForeColor = System.Drawing.SystemColors.WindowText;
            this.comboBoxServerSites.EditorHeight = 18;
            this.comboBoxServerSites.ExtendRightColumn = true;
            // 
            // comboBoxServerSites.Images
            // 
            this.comboBoxServerSites.Images.Add(((System.Drawing.Image)(resources.GetObject("comboBoxServerSites.Images"))));
            this.comboBoxServerSites.ItemHeight = 15;
            this.comboBoxServerSites.Location = new System.Drawing.Point(12, 45);
            this.comboBoxServerSites.MatchEntryTimeout = ((long)(2000));
            this.comboBoxServerSites.MaximumSize = new System.Drawing.Size(386, 24);
            this.comboBoxServerSites.MaxDropDownItems = ((short)(5));
            this.comboBoxServerSites.MaxLength = 32767;
            this.comboBoxServerSites.MouseCursor = System.Windows.Forms.Cursors.Default;
            this.comboBoxServerSites.Name = "comboBoxServerSites";
            this.comboBoxServerSites.RowDivider.Color = System.Drawing.Color.DarkGray;
            this.comboBoxServerSites.RowDivider.Style = C1.Win.C1List.LineStyleEnum.None;
            this.comboBoxServerSites.RowSubDividerColor = System.Drawing.Color.DarkGray;
            this.comboBoxServerSites.Size = new System.Drawing.Size(386, 24);
            this.comboBoxServerSites.TabIndex = 6;
            // 
            // comboBoxServerSites.PropBag
            // 
            this.comboBoxServerSites.PropBag = resources.GetString("comboBoxServerSites.PropBag");
            this.comboBoxServerSites.VisualStyle = C1.Win.C1List.VisualStyle.Office2007Blue;
            // 
            // buttonWorkspaceSettings
            // 
            this.buttonWorkspaceSettings.Location = new System.Drawing.Point(279, 305);
            this.buttonWorkspaceSettings.Name = "buttonWorkspaceSettings";
            this.buttonWorkspaceSettings.Size = new System.Drawing.Size(134, 24);
            this.buttonWorkspaceSettings.TabIndex = 5;
            this.buttonWorkspaceSettings.Text = "Workspace Settings";
            this.buttonWorkspaceSettings.UseVisualStyleBackColor = true;
            this.buttonWorkspaceSettings.VisualStyleBaseStyle = C1.Win.C1Input.VisualStyle.Office2007Blue;
            this.buttonWorkspaceSettings.Click += new System.EventHandler(this.buttonWorkspaceSettings_Click);
            // 
            // buttonCreate
            // 
            this.buttonCreate.Enabled = false;
            this.buttonCreate.Location = new System.Drawing.Point(153, 85);
            this.buttonCreate.Name = "buttonCreate";
            this.buttonCreate.Size = new System.Drawing.Size(134, 23);
            this.buttonCreate.TabIndex = 5;
            this.buttonCreate.Text = "Create Task List";
            this.buttonCreate.UseVisualStyleBackColor = true;
            this.buttonCreate.VisualStyleBaseStyle = C1.Win.C1Input.VisualStyle.Office2007Blue;
            this.buttonCreate.Click += new System.EventHandler(this.buttonCreate_Click);
            // 
            // labelServerURL
            // 
            this.labelServerURL.AutoSize = true;
            this.labelServerURL.Location = new System.Drawing.Point(9, 27);
            this.labelServerURL.MaximumSize = new System.Drawing.Size(334, 15);
            this.labelServerURL.Name = "labelServerURL";
            this.labelServerURL.Size = new System.Drawing.Size(246, 15);
            this.labelServerURL.TabIndex = 4;
            this.labelServerURL.Text = "Copy and Paste the URL of a SharePoint Site";
            // 
            // checkBoxClearTaskList
            // 
            this.checkBoxClearTaskList.AutoSize = true;
            this.checkBoxClearTaskList.Location = new System.Drawing.Point(154, 309);
            this.checkBoxClearTaskList.Name = "checkBoxClearTaskList";
            this.checkBoxClearTaskList.Size = new System.Drawing.Size(101, 19);
            this.checkBoxClearTaskList.TabIndex = 3;
            this.checkBoxClearTaskList.Text = "Clear Task List";
            this.checkBoxClearTaskList.UseVisualStyleBackColor = true;
            // 
            // checkBoxStayConnected
            // 
            this.checkBoxStayConnected.AutoSize = true;
            this.checkBoxStayConnected.Location = new System.Drawing.Point(12, 309);
            this.checkBoxStayConnected.Name = "checkBoxStayConnected";
            this.checkBoxStayConnected.Size = new System.Drawing.Size(111, 19);
            this.checkBoxStayConnected.TabIndex = 3;
            this.checkBoxStayConnected.Text = "Stay Connected";
            this.checkBoxStayConnected.UseVisualStyleBackColor = true;
            // 
            // gridServerLists
            // 
            this.gridServerLists.ColumnInfo = resources.GetString("gridServerLists.ColumnInfo");
            this.gridServerLists.Location = new System.Drawing.Point(12, 123);
            this.gridServerLists.Name = "gridServerLists";
            this.gridServerLists.Rows.Count = 1;
            this.gridServerLists.Rows.DefaultSize = 20;
            this.gridServerLists.SelectionMode = C1.Win.C1FlexGrid.SelectionModeEnum.Row;
            this.gridServerLists.Size = new System.Drawing.Size(421, 156);
            this.gridServerLists.StyleInfo = resources.GetString("gridServerLists.StyleInfo");
            this.gridServerLists.TabIndex = 2;
            this.gridServerLists.VisualStyle = C1.Win.C1FlexGrid.VisualStyle.Office2007Blue;
            this.gridServerLists.AfterSelChange += new C1.Win.C1FlexGrid.RangeEventHandler(this.gridServerLists_AfterSelChange);
            // 
            // buttonServerURL
            // 
            this.buttonServerURL.Location = new System.Drawing.Point(404, 45);
            this.buttonServerURL.Name = "buttonServerURL";
            this.buttonServerURL.Size = new System.Drawing.Size(29, 24);
            this.buttonServerURL.TabIndex = 1;
            this.buttonServerURL.Text = "Go";
            this.buttonServerURL.UseVisualStyleBackColor = true;
            this.buttonServerURL.VisualStyleBaseStyle = C1.Win.C1Input.VisualStyle.Office2007Blue;
            this.buttonServerURL.Click += new System.EventHandler(this.buttonServerURL_Click);
            // 
            // tabPageLocalWorkgroup
            // 
            this.tabPageLocalWorkgroup.Controls.Add(this.comboBoxLocalWorkgroupPath);
            this.tabPageLocalWorkgroup.Controls.Add(this.labelLocalWorkgroupInstructions);
            this.tabPageLocalWorkgroup.Controls.Add(this.buttonBrowseNetworks);
            this.tabPageLocalWorkgroup.Controls.Add(this.labelLocalWorkgroupExamplePath);
            this.tabPageLocalWorkgroup.Controls.Add(this.labelLocalWorkgroup1);
            this.tabPageLocalWorkgroup.Location = new System.Drawing.Point(-10000, -10000);
            this.tabPageLocalWorkgroup.Name = "tabPageLocalWorkgroup";
            this.tabPageLocalWorkgroup.Size = new System.Drawing.Size(447, 376);
            // 
            // comboBoxLocalWorkgroupPath
            // 
            this.comboBoxLocalWorkgroupPath.AddItemSeparator = ';';
            this.comboBoxLocalWorkgroupPath.AutoCompletion = true;
            this.comboBoxLocalWorkgroupPath.Caption = global::BelteVel.Resource1.DefaultUnassigned;
            this.comboBoxLocalWorkgroupPath.CaptionHeight = 17;
            this.comboBoxLocalWorkgroupPath.CaptionVisible = false;
            this.comboBoxLocalWorkgroupPath.CharacterCasing = System.Windows.Forms.CharacterCasing.Normal;
            this.comboBoxLocalWorkgroupPath.ColumnCaptionHeight = 17;
            this.comboBoxLocalWorkgroupPath.ColumnFooterHeight = 17;
            this.comboBoxLocalWorkgroupPath.ColumnHeaders = false;
            // 
            // comboBoxLocalWorkgroupPath.ContentHeight
            // 
            this.comboBoxLocalWorkgroupPath.ContentHeight = 18;
            this.comboBoxLocalWorkgroupPath.DataMode = C1.Win.C1List.DataModeEnum.AddItem;
            this.comboBoxLocalWorkgroupPath.DeadAreaBackColor = System.Drawing.Color.Empty;
            this.comboBoxLocalWorkgroupPath.EditorBackColor = System.Drawing.SystemColors.Window;
            this.comboBoxLocalWorkgroupPath.EditorFont = new System.Drawing.Font("Corbel", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.comboBoxLocalWorkgroupPath.EditorForeColor = System.Drawing.SystemColors.WindowText;
            this.comboBoxLocalWorkgroupPath.EditorHeight = 18;
            this.comboBoxLocalWorkgroupPath.ExtendRightColumn = true;
            // 
            // comboBoxLocalWorkgroupPath.Images
            // 
            this.comboBoxLocalWorkgroupPath.Images.Add(((System.Drawing.Image)(resources.GetObject("comboBoxLocalWorkgroupPath.Images"))));
            this.comboBoxLocalWorkgroupPath.ItemHeight = 15;
            this.comboBoxLocalWorkgroupPath.Location = new System.Drawing.Point(18, 204);
            this.comboBoxLocalWorkgroupPath.MatchEntryTimeout = ((long)(2000));
            this.comboBoxLocalWorkgroupPath.MaxDropDownItems = ((short)(5));
            this.comboBoxLocalWorkgroupPath.MaxLength = 32767;
            this.comboBoxLocalWorkgroupPath.MouseCursor = System.Windows.Forms.Cursors.Default;
            this.comboBoxLocalWorkgroupPath.Name = "comboBoxLocalWorkgroupPath";
            this.comboBoxLocalWorkgroupPath.RowDivider.Color = System.Drawing.Color.DarkGray;
            this.comboBoxLocalWorkgroupPath.RowDivider.Style = C1.Win.C1List.LineStyleEnum.None;
            this.comboBoxLocalWorkgroupPath.RowSubDividerColor = System.Drawing.Color.DarkGray;
            this.comboBoxLocalWorkgroupPath.Size = new System.Drawing.Size(415, 24);
            this.comboBoxLocalWorkgroupPath.TabIndex = 5;
            // 
            // comboBoxLocalWorkgroupPath.PropBag
            // 
            this.comboBoxLocalWorkgroupPath.PropBag = resources.GetString("comboBoxLocalWorkgroupPath.PropBag");
            this.comboBoxLocalWorkgroupPath.VisualStyle = C1.Win.C1List.VisualStyle.Office2007Blue;
            // 
            // labelLocalWorkgroupInstructions
            // 
            this.labelLocalWorkgroupInstructions.Location = new System.Drawing.Point(18, 39);
            this.labelLocalWorkgroupInstructions.MinimumSize = new System.Drawing.Size(408, 126);
            this.labelLocalWorkgroupInstructions.Name = "labelLocalWorkgroupInstructions";
            this.labelLocalWorkgroupInstructions.Size = new System.Drawing.Size(415, 126);
            this.labelLocalWorkgroupInstructions.TabIndex = 4;
            this.labelLocalWorkgroupInstructions.Text = "<h1>Local Workgroup</h1>";
            this.labelLocalWorkgroupInstructions.UseMnemonic = true;
            // 
            // buttonBrowseNetworks
            // 
            this.buttonBrowseNetworks.Location = new System.Drawing.Point(353, 238);
            this.buttonBrowseNetworks.Name = "buttonBrowseNetworks";
            this.buttonBrowseNetworks.Size = new System.Drawing.Size(80, 24);
            this.buttonBrowseNetworks.TabIndex = 3;
            this.buttonBrowseNetworks.Text = "Browse...";
            this.buttonBrowseNetworks.UseVisualStyleBackColor = true;
            this.buttonBrowseNetworks.VisualStyleBaseStyle = C1.Win.C1Input.VisualStyle.Office2007Blue;
            this.buttonBrowseNetworks.Click += new System.EventHandler(this.buttonBrowseNetworks_Click);
            // 
            // labelLocalWorkgroupExamplePath
            // 
            this.labelLocalWorkgroupExamplePath.AutoSize = true;
            this.labelLocalWorkgroupExamplePath.Font = new System.Drawing.Font("Corbel", 9.75F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelLocalWorkgroupExamplePath.Location = new System.Drawing.Point(15, 243);
            this.labelLocalWorkgroupExamplePath.Name = "labelLocalWorkgroupExamplePath";
            this.labelLocalWorkgroupExamplePath.Size = new System.Drawing.Size(118, 15);
            this.labelLocalWorkgroupExamplePath.TabIndex = 2;
            this.labelLocalWorkgroupExamplePath.Text = "Example:  \'\\\\server\\...\'";
            // 
            // labelLocalWorkgroup1
            // 
            this.labelLocalWorkgroup1.AutoSize = true;
            this.labelLocalWorkgroup1.Location = new System.Drawing.Point(15, 186);
            this.labelLocalWorkgroup1.MaximumSize = new System.Drawing.Size(331, 15);
            this.labelLocalWorkgroup1.Name = "labelLocalWorkgroup1";
            this.labelLocalWorkgroup1.Size = new System.Drawing.Size(152, 15);
            this.labelLocalWorkgroup1.TabIndex = 0;
            this.labelLocalWorkgroup1.Text = "Local Workgroup Location:";
            // 
            // tabPageCloudWorkgroup
            // 
            this.tabPageCloudWorkgroup.Controls.Add(this.labelCloudWorkgroupInstructions);
            this.tabPageCloudWorkgroup.Location = new System.Drawing.Point(-10000, -10000);
            this.tabPageCloudWorkgroup.Name = "tabPageCloudWorkgroup";
            this.tabPageCloudWorkgroup.Size = new System.Drawing.Size(447, 376);
            // 
            // labelCloudWorkgroupInstructions
            // 
            this.labelCloudWorkgroupInstructions.Location = new System.Drawing.Point(55, 57);
            this.labelCloudWorkgroupInstructions.Name = "labelCloudWorkgroupInstructions";
            this.labelCloudWorkgroupInstructions.Size = new System.Drawing.Size(291, 162);
            this.labelCloudWorkgroupInstructions.TabIndex = 0;
            this.labelCloudWorkgroupInstructions.Text = "<h2>Cloud Workgroup </h2>";
            this.labelCloudWorkgroupInstructions.UseMnemonic = true;
            // 
            // tabPageInviteMembers
            // 
            this.tabPageInviteMembers.Controls.Add(this.labelResourcePool);
            this.tabPageInviteMembers.Controls.Add(this.checkedListBoxCurrentMembers);
            this.tabPageInviteMembers.Controls.Add(this.labelInviteMembers);
            this.tabPageInviteMembers.Controls.Add(this.treeViewResourcePool);
            this.tabPageInviteMembers.Location = new System.Drawing.Point(-10000, -10000);
            this.tabPageInviteMembers.Name = "tabPageInviteMembers";
            this.tabPageInviteMembers.Size = new System.Drawing.Size(447, 376);
            // 
            // labelResourcePool
            // 
            this.labelResourcePool.Location = new System.Drawing.Point(40, 201);
            this.labelResourcePool.Name = "labelResourcePool";
            this.labelResourcePool.Size = new System.Drawing.Size(370, 39);
            this.labelResourcePool.TabIndex = 3;
            this.labelResourcePool.Text = "<b>Resource Pool</b> -- add people from your resource pool to this project by che" +
    "cking their name.";
            this.labelResourcePool.UseMnemonic = true;
            // 
            // checkedListBoxCurrentMembers
            // 
            this.checkedListBoxCurrentMembers.CheckOnClick = true;
            this.checkedListBoxCurrentMembers.FormattingEnabled = true;
            this.checkedListBoxCurrentMembers.Location = new System.Drawing.Point(40, 85);
            this.checkedListBoxCurrentMembers.Name = "checkedListBoxCurrentMembers";
            this.checkedListBoxCurrentMembers.Size = new System.Drawing.Size(370, 94);
            this.checkedListBoxCurrentMembers.TabIndex = 2;
            // 
            // labelInviteMembers
            // 
            this.labelInviteMembers.Location = new System.Drawing.Point(40, 26);
            this.labelInviteMembers.Name = "labelInviteMembers";
            this.labelInviteMembers.Size = new System.Drawing.Size(370, 53);
            this.labelInviteMembers.TabIndex = 1;
            this.labelInviteMembers.Text = "<b>Current Project Members</b> -- check the people you wish to send an invitation" +
    " to. You can send anyone an invitation anytime from the main project window.";
            this.labelInviteMembers.UseMnemonic = true;
            // 
            // treeViewResourcePool
            // 
            this.treeViewResourcePool.CheckBoxes = true;
            this.treeViewResourcePool.ImageIndex = 0;
            this.treeViewResourcePool.ImageList = this.imageList1;
            this.treeViewResourcePool.Location = new System.Drawing.Point(40, 246);
            this.treeViewResourcePool.Name = "treeViewResourcePool";
            this.treeViewResourcePool.SelectedImageIndex = 0;
            this.treeViewResourcePool.Size = new System.Drawing.Size(370, 110);
            this.treeViewResourcePool.TabIndex = 0;
            this.treeViewResourcePool.AfterCheck += new System.Windows.Forms.TreeViewEventHandler(this.treeViewResourcePool_AfterCheck);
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
            this.tdBanner1.DisplayText = "Intelligantt";
            this.tdBanner1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tdBanner1.Location = new System.Drawing.Point(0, 0);
            this.tdBanner1.Name = "tdBanner1";
            this.tdBanner1.Size = new System.Drawing.Size(471, 53);
            this.tdBanner1.TabIndex = 0;
            this.tdBanner1.URI = null;
            this.tdBanner1.ConfigurationClicked += new System.EventHandler(this.button_ConfigurationClicked);
            // 
            // uTabOptions
            // 
            this.uTabOptions.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.uTabOptions.Controls.Add(this.ultraTabSharedControlsPage1);
            this.uTabOptions.Controls.Add(this.tabPageEntry);
            this.uTabOptions.Controls.Add(this.tabPageImportExportDesktop);
            this.uTabOptions.Controls.Add(this.tabPageServer);
            this.uTabOptions.Controls.Add(this.ultraTabPageControl5);
            this.uTabOptions.Controls.Add(this.tabPageLocalWorkgroup);
            this.uTabOptions.Controls.Add(this.tabPageCloudWorkgroup);
            this.uTabOptions.Controls.Add(this.tabPageInviteMembers);
            this.uTabOptions.Location = new System.Drawing.Point(12, 60);
            this.uTabOptions.Name = "uTabOptions";
            this.uTabOptions.SharedControlsPage = this.ultraTabSharedControlsPage1;
            this.uTabOptions.Size = new System.Drawing.Size(447, 376);
            this.uTabOptions.Style = Infragistics.Win.UltraWinTabControl.UltraTabControlStyle.Wizard;
            this.uTabOptions.TabIndex = 9;
            // 
            // tabBlank
            // 
            tabBlank.Key = "tabBlank";
            tabBlank.TabPage = this.ultraTabPageControl5;
            tabBlank.Text = "Blank Tab";
            // 
            // tabPageEntry_UltraTab
            // 
            tabPageEntry_UltraTab.Key = "tabPageEntry";
            tabPageEntry_UltraTab.TabPage = this.tabPageEntry;
            tabPageEntry_UltraTab.Text = "Select Target";
            // 
            // tabImport_UltraTab
            // 
            tabImport_UltraTab.Key = "tabImport";
            tabImport_UltraTab.TabPage = this.tabPageImportExportDesktop;
            tabImport_UltraTab.Text = "Import File";
            // 
            // tabSharePointType_UltraTab
            // 
            tabSharePointType_UltraTab.Key = "tabSharePointType";
            tabSharePointType_UltraTab.TabPage = this.tabPageServer;
            tabSharePointType_UltraTab.Text = "SharePoint";
            // 
            // tabLocalWorkgroup_UltraTab
            // 
            tabLocalWorkgroup_UltraTab.Key = "tabLocalWorkgroup";
            tabLocalWorkgroup_UltraTab.TabPage = this.tabPageLocalWorkgroup;
            tabLocalWorkgroup_UltraTab.Text = "Local Workgroup";
            // 
            // tabCloudWorkgroup_UltraTab
            // 
            tabCloudWorkgroup_UltraTab.Key = "tabCloudWorkgroup";
            tabCloudWorkgroup_UltraTab.TabPage = this.tabPageCloudWorkgroup;
            tabCloudWorkgroup_UltraTab.Text = "Cloud Workgroup";
            // 
            // tabInvitations_UltraTab
            // 
            tabInvitations_UltraTab.Key = "tabInvitations";
            tabInvitations_UltraTab.TabPage = this.tabPageInviteMembers;
            tabInvitations_UltraTab.Text = "Inivitations";
            this.uTabOptions.Tabs.AddRange(new Infragistics.Win.UltraWinTabControl.UltraTab[] {
            tabBlank,
            tabPageEntry_UltraTab,
            tabImport_UltraTab,
            tabSharePointType_UltraTab,
            tabLocalWorkgroup_UltraTab,
            tabCloudWorkgroup_UltraTab,
            tabInvitations_UltraTab});
            this.uTabOptions.SelectedTabChanged += new Infragistics.Win.UltraWinTabControl.SelectedTabChangedEventHandler(this.uTabOptions_SelectedTabChanged);
            // 
            // ultraTabSharedControlsPage1
            // 
            this.ultraTabSharedControlsPage1.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabSharedControlsPage1.Name = "ultraTabSharedControlsPage1";
            this.ultraTabSharedControlsPage1.Size = new System.Drawing.Size(447, 376);
            // 
            // uButtonCancel
            // 
            this.uButtonCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.uButtonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.uButtonCancel.Location = new System.Drawing.Point(365, 442);
            this.uButtonCancel.Name = "uButtonCancel";
            this.uButtonCancel.Size = new System.Drawing.Size(80, 24);
            this.uButtonCancel.TabIndex = 21;
            this.uButtonCancel.Text = "Cancel";
            this.uButtonCancel.VisualStyleBaseStyle = C1.Win.C1Input.VisualStyle.Office2007Blue;
            this.uButtonCancel.Click += new System.EventHandler(this.uButtonCancel_Click);
            // 
            // uButtonOK
            // 
            this.uButtonOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.uButtonOK.Location = new System.Drawing.Point(270, 442);
            this.uButtonOK.Name = "uButtonOK";
            this.uButtonOK.Size = new System.Drawing.Size(80, 24);
            this.uButtonOK.TabIndex = 20;
            this.uButtonOK.Text = "Next ->";
            this.uButtonOK.VisualStyleBaseStyle = C1.Win.C1Input.VisualStyle.Office2007Blue;
            this.uButtonOK.Click += new System.EventHandler(this.uButtonOK_Click);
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
            this.buttonStop.Click += new System.EventHandler(this.buttonStop_Click);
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
            // ImportExport
            // 
            this.AcceptButton = this.uButtonOK;
            this.AutoScaleBaseSize = new System.Drawing.Size(6, 16);
            this.BackColor = System.Drawing.Color.White;
            this.CancelButton = this.uButtonCancel;
            this.ClientSize = new System.Drawing.Size(471, 499);
            this.Controls.Add(this.panelHeader);
            this.Controls.Add(this.statusBar);
            this.Controls.Add(this.uButtonOK);
            this.Controls.Add(this.uButtonCancel);
            this.Controls.Add(this.uTabOptions);
            this.Font = new System.Drawing.Font("Corbel", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.HelpButton = true;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ImportExport";
            this.ShowInTaskbar = false;
            this.Text = "IntelliGantt ";
            this.Load += new System.EventHandler(this.ImportExport_Load);
            this.tabPageEntry.ResumeLayout(false);
            this.tabPageEntry.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxTarget)).EndInit();
            this.tabPageImportExportDesktop.ResumeLayout(false);
            this.tabPageImportExportDesktop.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uTextTDProjName)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uDateProjStart)).EndInit();
            this.tabPageServer.ResumeLayout(false);
            this.tabPageServer.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxServerSites)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridServerLists)).EndInit();
            this.tabPageLocalWorkgroup.ResumeLayout(false);
            this.tabPageLocalWorkgroup.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxLocalWorkgroupPath)).EndInit();
            this.tabPageCloudWorkgroup.ResumeLayout(false);
            this.tabPageInviteMembers.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.uTabOptions)).EndInit();
            this.uTabOptions.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.statusBar)).EndInit();
            this.panelHeader.ResumeLayout(false);
            this.panelHeader.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
		#endregion

		#endregion

        #region Private  Members

        /// <summary>
        /// This is compared with a lowercased display name, so it must stay lowercase.
        /// </summary>
        private const string cLowerBamboo = "bamboo";

        private System.ComponentModel.IContainer components;
        private Infragistics.Win.UltraWinTabControl.UltraTabControl uTabOptions;
        private Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage ultraTabSharedControlsPage1;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl tabPageEntry;
        private C1.Win.C1Input.C1Button uButtonCancel;
        private C1.Win.C1Input.C1Button uButtonOK;
        /// <summary>
        /// May be null. Each use checks it before raising refresh events or reading LastBrowsedUri,
        /// so the dialog works without a context but then refreshes no other views.
        /// </summary>
        private WorkingContext mWorkingContext;
        private MinoNor.Leaf mActiveLeaf;
        /// <summary>
        /// Most import, export, share and cancel paths dereference this without a check, so any
        /// flow that reaches them needs a workspace. The property accessors, pvtSetImpExpState's
        /// prefill tests, buttonCreate_Click and the pool AfterCheck handler are the places that
        /// test it for null.
        /// </summary>
        private IWorkspace mCurrentWorkspace;
        /// <summary>
        /// The grid, the Go and Create buttons, and the import, export and share methods all act on
        /// whichever connection is current, so leaving the entry page again discards the earlier
        /// connection together with its selected requestor.
        /// </summary>
        private ValsaFen.Interfaces.IConnection mConnection;
        /// <summary>
        /// Set by the constructor and then by comboBoxTarget_SelChange. The options-page branches
        /// of uButtonOK_Click dispatch on it, while the entry-page branch reads the combo index
        /// instead.
        /// </summary>
        private ImportExportTargets mTarget;
        private List<TreeNode> mAllResourcePoolNodes;
        private bool mDisableStayConnected;
        /// <summary>
        /// Set while fillPool and matchMembersToPool check nodes from code, so AfterCheck does not
        /// treat those checks as user changes.
        /// </summary>
        private bool mIgnoreTreeResourcePool_ItemCheck;
        /// <summary>
        /// Set together with mDialogFilter by pvtSetImpExpState for the file targets only; when a
        /// server or workgroup target is chosen both keep whatever an earlier file target set.
        /// doImportIGBackup reads mDialogFilter.
        /// </summary>
        private string mCurImpExpFileExtension;
        private string mDialogFilter;
        private C1FlexGrid mFlexGrid;
        /// <summary>
        /// These are filled by a successful desktop import and applied to the workspace on Finish.
        /// </summary>
        private DesktopTypes mCachedImportDesktopType;
        private string mCachedImportDesktopURL;
        private string mCachedImportDesktopID;
        private DesktopTypes mCachedExportDesktopType;
        private string mCachedExportDesktopURL;
        private string mCachedExportDesktopID;
        private FenvoVan.Banner tdBanner1;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl tabPageImportExportDesktop;
        private C1.Win.C1List.C1Combo comboBoxTarget;
        private C1.Win.C1Input.C1TextBox uTextTDProjName;
        private C1.Win.C1Input.C1DateEdit uDateProjStart;
        private System.Windows.Forms.Label uLabelProjStart;
        private System.Windows.Forms.Label uLabelProjName;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl tabPageServer;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl5;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl tabPageLocalWorkgroup;
        private System.Windows.Forms.Label labelInstructions;
        private System.Windows.Forms.TreeView treeViewSummaryTasks;
        private C1.Win.C1Input.C1Button buttonServerURL;
        private System.Windows.Forms.CheckBox checkBoxStayConnected;
        private C1.Win.C1FlexGrid.C1FlexGrid gridServerLists;
        private System.Windows.Forms.Label labelServerURL;
        private C1.Win.C1Input.C1Button buttonBrowseNetworks;
        private System.Windows.Forms.Label labelLocalWorkgroupExamplePath;
        private System.Windows.Forms.Label labelLocalWorkgroup1;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl tabPageCloudWorkgroup;
        private C1.Win.C1SuperTooltip.C1SuperLabel labelLocalWorkgroupInstructions;
        private C1.Win.C1SuperTooltip.C1SuperLabel labelCloudWorkgroupInstructions;
        private C1.Win.C1Input.C1Button buttonCreate;
        private C1.Win.C1Input.C1Button buttonWorkspaceSettings;
        private System.Windows.Forms.CheckBox checkBoxClearTaskList;
        private C1.Win.C1Ribbon.C1StatusBar statusBar;
        private C1.Win.C1Ribbon.RibbonProgressBar ribbonProgressBar1;
        private C1.Win.C1Ribbon.RibbonLabel ribbonLabel1;
        private C1.Win.C1Ribbon.RibbonButton buttonStop;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl tabPageInviteMembers;
        private C1.Win.C1SuperTooltip.C1SuperLabel labelInviteMembers;
        private System.Windows.Forms.TreeView treeViewResourcePool;
        private System.Windows.Forms.Panel panelHeader;
        private System.Windows.Forms.CheckedListBox checkedListBoxCurrentMembers;
        private System.Windows.Forms.ImageList imageList1;
        private C1.Win.C1SuperTooltip.C1SuperLabel labelResourcePool;
        private C1.Win.C1List.C1Combo comboBoxLocalWorkgroupPath;
        private C1.Win.C1List.C1Combo comboBoxServerSites;
        private System.Windows.Forms.CheckBox checkBoxImportExportStayConnected;
        private System.Windows.Forms.CheckBox checkBoxImportExportClearTaskList;
        private System.Windows.Forms.Label uLabelSummaryTask;

        #endregion

        #region Private  Methods

        #region Public Methods
		
        public C1FlexGrid FlexGrid
        {
            get
            {
                return mFlexGrid;
            }
            set
            {
                mFlexGrid = value;
            }
        }

        /// <summary>
        /// Always creates a new template and does not replace an existing one.
        /// </summary>
        public void TDSaveWorkspaceAsTemplate(IWorkspace theWorkspace)
        {
            // Goes through the one-argument overload, which passes false for the overwrite
            // argument.
            pvtExportToTemplate(theWorkspace);
        }
        #endregion
 
        /// <summary>
        /// loadTargets
        /// </summary>
        private void pvtLoadTargets()
        {
            // ClearItems empties only the combo. Each branch below assigns a fresh mTargetList
            // before adding items, so a second call does not append to the old list.
            comboBoxTarget.ClearItems();

            // mTargetList and the combo items must be added in the same order. Both
            // comboBoxTarget_SelChange and uButtonOK_Click index one with the other's index, so
            // reordering only one of them selects the wrong target.
            if (mAction == ImportExportActions.import)
            {
                mTargetList = new List<ImportExportTargets>();
                mTargetList.Add(ImportExportTargets.sharepoint);
                mTargetList.Add(ImportExportTargets.basecamp);
                mTargetList.Add(ImportExportTargets.msProject);
                mTargetList.Add(ImportExportTargets.mManager);
                comboBoxTarget.AddItem(UIConfiguration.TargetSharePoint);
                comboBoxTarget.AddItem(UIConfiguration.TargetBasecamp);
                comboBoxTarget.AddItem(UIConfiguration.TargetMSProject);
                comboBoxTarget.AddItem(UIConfiguration.TargetMManager);
                // Row 0 is sharepoint in every list built here, so import, export and share all
                // start with that target selected.
                comboBoxTarget.SelectedIndex = 0;
                // Import and export start with the server page's Stay Connected box unticked but
                // changeable.
                checkBoxStayConnected.Checked = false;
                checkBoxStayConnected.Enabled = true;
            }
            else if (mAction == ImportExportActions.export)
            {
                mTargetList = new List<ImportExportTargets>();
                mTargetList.Add(ImportExportTargets.sharepoint);
                mTargetList.Add(ImportExportTargets.basecamp);
                mTargetList.Add(ImportExportTargets.msProject);
                mTargetList.Add(ImportExportTargets.mManager);
                // excel is offered only for export, as the fifth entry at index 4.
                mTargetList.Add(ImportExportTargets.excel);
                comboBoxTarget.AddItem(UIConfiguration.TargetSharePoint);
                comboBoxTarget.AddItem(UIConfiguration.TargetBasecamp);
                comboBoxTarget.AddItem(UIConfiguration.TargetMSProject);
                comboBoxTarget.AddItem(UIConfiguration.TargetMManager);
                comboBoxTarget.AddItem(UIConfiguration.TargetExcel);
                comboBoxTarget.SelectedIndex = 0;
                checkBoxStayConnected.Checked = false;
                checkBoxStayConnected.Enabled = true;
            }
            else if (mAction == ImportExportActions.share)
            {
                mTargetList = new List<ImportExportTargets>();
                mTargetList.Add(ImportExportTargets.sharepoint);
                mTargetList.Add(ImportExportTargets.basecamp);
                mTargetList.Add(ImportExportTargets.localWorkgroup);
                mTargetList.Add(ImportExportTargets.cloudWorkgroup);
                comboBoxTarget.AddItem(UIConfiguration.TargetSharePoint);
                comboBoxTarget.AddItem(UIConfiguration.TargetBasecamp);
                comboBoxTarget.AddItem(UIConfiguration.TargetLocalWorkgroup);
                comboBoxTarget.AddItem(UIConfiguration.TargetCloudWorkgroup);
                // Share always keeps the project connected, so Stay Connected is forced on and
                // locked for every share target.
                comboBoxTarget.SelectedIndex = 0;
                checkBoxStayConnected.Checked = true;
                checkBoxStayConnected.Enabled = false;
            }
            else if (mAction == ImportExportActions.invite)
            {
                // Invite adds no targets, so the combo stays empty and mTargetList is not
                // replaced; only the button captions change here.
                uButtonOK.Text = UIConfiguration.SendMail;
                uButtonCancel.Text = UIConfiguration.Close;
            }
        }

		/// <summary>
		/// pvtSetImpExpState
		/// </summary>
		private void pvtSetImpExpState()
		{
			// Called from the constructor and from comboBoxTarget_SelChange. It sets texts, the
			// banner link, checkbox states and the file filter for the current action and target,
			// and in two cases starts work: the igBackup import and the invite connection.
			Logger.EnteringMethod();

			string  thisDialogFilterName;

            if (mAction == ImportExportActions.import)
            {
                switch (mTarget)
                {
                    case ImportExportTargets.msProject:
                        labelInstructions.Text = UIConfiguration.ImportMSPInstructions;
                        labelInstructions.Visible = true;
                        tdBanner1.DisplayText = UIConfiguration.ImportMSPBanner;
                        tdBanner1.URI = new Uri("http://www.vendor.example/support/ImportMSProject.html");
                        mCurImpExpFileExtension = ".mpp";
                        thisDialogFilterName = UIConfiguration.MSPDialogFilter;
                        // The file dialog filter is built as display name, pattern, then
                        // extension. A name "X" with ".mpp" gives "X (*.mpp)|*.mpp".
                        mDialogFilter = thisDialogFilterName + " (*" + mCurImpExpFileExtension + ")|*" + mCurImpExpFileExtension;
                        break;

                    // Same as the msProject case with the .mmap extension, so a filter name "X"
                    // gives "X (*.mmap)|*.mmap".
                    case ImportExportTargets.mManager:  
                        labelInstructions.Text = UIConfiguration.ImportMMInstructions;
                        labelInstructions.Visible = true;
                        tdBanner1.DisplayText = UIConfiguration.ImportMMBanner;
                        tdBanner1.URI = new Uri("http://www.vendor.example/support/ImportMindManager.html");
                        mCurImpExpFileExtension = ".mmap"; 
                        thisDialogFilterName = UIConfiguration.MMDialogFilter;
                        mDialogFilter = thisDialogFilterName + " (*" + mCurImpExpFileExtension + ")|*" + mCurImpExpFileExtension;
                        break;

                    case ImportExportTargets.sharepoint:
                        // The server box is prefilled only when the workspace is already tied to a
                        // server of the same kind with a known URL. Otherwise it is cleared so a
                        // URL from another target is not reused.
                        if ((mCurrentWorkspace != null) && (mCurrentWorkspace.ServerType == ServerTypes.SharePoint2007) && (mCurrentWorkspace.ServerURL != null))
                        {
                            this.comboBoxServerSites.Text = mCurrentWorkspace.ServerURL;
                        }
                        else
                        {
                            this.comboBoxServerSites.Text = "";
                        }
                        // Import from a server starts with Stay Connected and Clear Task List both
                        // unticked and editable; the server imports read only Stay Connected.
                        checkBoxStayConnected.Enabled = true;
                        checkBoxStayConnected.Checked = false;
                        this.checkBoxClearTaskList.Enabled = true;
                        this.checkBoxClearTaskList.Checked = false;
                        labelInstructions.Text = UIConfiguration.ImportSharePointInstructions;
                        labelInstructions.Visible = true;
                        buttonCreate.Text = UIConfiguration.SharePointCreateTaskList;
                        tdBanner1.DisplayText = UIConfiguration.ImportSharePointBanner;
                        tdBanner1.URI = new Uri("http://www.vendor.example/support/ImportSharePoint.html");

                        break;

                    // Mirrors the sharepoint case, but the URL box is prefilled only for a
                    // workspace whose ServerType is Basecamp, and the Basecamp texts and
                    // create-project caption are used.
                    case ImportExportTargets.basecamp:
                        if ((mCurrentWorkspace != null) && (mCurrentWorkspace.ServerType == ServerTypes.Basecamp) && (mCurrentWorkspace.ServerURL != null))
                        {
                            this.comboBoxServerSites.Text = mCurrentWorkspace.ServerURL;
                        }
                        else
                        {
                            this.comboBoxServerSites.Text = "";
                        }
                        checkBoxStayConnected.Enabled = true;
                        checkBoxStayConnected.Checked = false;
                        this.checkBoxClearTaskList.Enabled = true;
                        this.checkBoxClearTaskList.Checked = false;
                        labelInstructions.Text = UIConfiguration.ImportBasecampInstructions;
                        labelInstructions.Visible = true;
                        buttonCreate.Text = UIConfiguration.BasecampCreateProject;
                        tdBanner1.DisplayText = UIConfiguration.ImportBasecampBanner;
                        tdBanner1.URI = new Uri("http://www.vendor.example/support/ImportBasecamp.html");

                        break;

                    // The result of doImportIGBackup is not used here; a cancelled dialog or a
                    // path that cannot become a URI leaves the form unchanged.
                    case ImportExportTargets.igBackup:
                        doImportIGBackup();
                        break;
                }
            }
            else if (mAction == ImportExportActions.export)
            {
                // This applies mDisableStayConnected to both boxes. The sharepoint and basecamp
                // cases below enable checkBoxStayConnected again, so for those two the flag only
                // affects the desktop-page box.
                checkBoxStayConnected.Enabled = !mDisableStayConnected;
                checkBoxImportExportStayConnected.Enabled = !mDisableStayConnected;
                switch (mTarget)
                {
                    case ImportExportTargets.msProject:
                        labelInstructions.Text = UIConfiguration.ExportMSPInstructions;
                        labelInstructions.Visible = true;
                        tdBanner1.DisplayText = UIConfiguration.ExportMSPBanner;
                        tdBanner1.URI = new Uri("http://www.vendor.example/support/ExportMSProject.html");
                        mCurImpExpFileExtension = ".mpp"; 
                        thisDialogFilterName = UIConfiguration.MSPDialogFilter;
                        mDialogFilter = thisDialogFilterName + " (*" + mCurImpExpFileExtension + ")|*" + mCurImpExpFileExtension;
                        break;


                    case ImportExportTargets.mManager:
                        labelInstructions.Text = UIConfiguration.ExportMMInstructions;
                        labelInstructions.Visible = true;
                        tdBanner1.DisplayText = UIConfiguration.ExportMMBanner;
                        tdBanner1.URI = new Uri("http://www.vendor.example/support/ExportMindManager.html");
                        mCurImpExpFileExtension = ".mmap";
                        thisDialogFilterName = UIConfiguration.MMDialogFilter;
                        mDialogFilter = thisDialogFilterName + " (*" + mCurImpExpFileExtension + ")|*" + mCurImpExpFileExtension;
                        break;
                    
                    case ImportExportTargets.sharepoint:
                        if ((mCurrentWorkspace != null) && (mCurrentWorkspace.ServerType == ServerTypes.SharePoint2007) && (mCurrentWorkspace.ServerURL != null))
                        {
                            this.comboBoxServerSites.Text = mCurrentWorkspace.ServerURL;
                        }
                        else
                        {
                            this.comboBoxServerSites.Text = "";
                        }
                        this.checkBoxStayConnected.Enabled = true;
                        this.checkBoxStayConnected.Checked = false;
                        this.checkBoxClearTaskList.Enabled = true;
                        this.checkBoxClearTaskList.Checked = false;
                        labelInstructions.Text = UIConfiguration.ExportSharePointInstructions;
                        labelInstructions.Visible = true;
                        buttonCreate.Text = UIConfiguration.SharePointCreateTaskList;
                        tdBanner1.DisplayText = UIConfiguration.ExportSharePointBanner;
                        tdBanner1.URI = new Uri("http://www.vendor.example/support/ExportSharePoint.html");

                        break;

                    case ImportExportTargets.basecamp:
                        if ((mCurrentWorkspace != null) && (mCurrentWorkspace.ServerType == ServerTypes.Basecamp) && (mCurrentWorkspace.ServerURL != null))
                        {
                            this.comboBoxServerSites.Text = mCurrentWorkspace.ServerURL;
                        }
                        else
                        {
                            this.comboBoxServerSites.Text = "";
                        }
                        this.checkBoxStayConnected.Enabled = true;
                        this.checkBoxStayConnected.Checked = false;
                        this.checkBoxClearTaskList.Enabled = true;
                        this.checkBoxClearTaskList.Checked = false;
                        labelInstructions.Text = UIConfiguration.ExportBasecampInstructions;
                        labelInstructions.Visible = true;
                        buttonCreate.Text = UIConfiguration.BasecampCreateProject;
                        tdBanner1.DisplayText = UIConfiguration.ExportBasecampBanner;
                        tdBanner1.URI = new Uri("http://www.vendor.example/support/ExportBasecamp.html");

                        break;

                    // The extension and filter are set for excel as for the other file targets,
                    // but doExportExcel builds its own save dialog filter and does not read them.
                    case ImportExportTargets.excel:
                        labelInstructions.Text = UIConfiguration.ExportExcelInstructions;
                        labelInstructions.Visible = true;
                        tdBanner1.DisplayText = UIConfiguration.ExportExcelBanner;
                        tdBanner1.URI = new Uri("http://www.vendor.example/support/ExportExcel.html");
                        mCurImpExpFileExtension = ".xls";
                        thisDialogFilterName = UIConfiguration.ExcelDialogFilter;
                        mDialogFilter = thisDialogFilterName + " (*" + mCurImpExpFileExtension + ")|*" + mCurImpExpFileExtension;
                        break;
                }
            }
            else  if (mAction == ImportExportActions.share)
            {
                switch (mTarget)
                {
                    case ImportExportTargets.sharepoint:
                        {
                            // Share keeps the project linked, so for both server targets Stay
                            // Connected is ticked and locked, matching what pvtLoadTargets set for
                            // share; only Clear Task List stays open to the user.
                            this.checkBoxStayConnected.Enabled = false;
                            this.checkBoxStayConnected.Checked = true;
                            this.checkBoxClearTaskList.Enabled = true;
                            this.checkBoxClearTaskList.Checked = false;
                            this.labelInstructions.Text = UIConfiguration.ShareSharePointInstructions;
                            this.labelInstructions.Visible = true;
                            this.buttonCreate.Text = UIConfiguration.SharePointCreateTaskList;
                            this.tdBanner1.DisplayText = UIConfiguration.ShareSharePointBanner;
                            tdBanner1.URI = new Uri("http://www.vendor.example/support/ShareSharePoint.html");

                            break;
                        }

                    case ImportExportTargets.basecamp:
                        {
                            this.checkBoxStayConnected.Enabled = false;
                            this.checkBoxStayConnected.Checked = true;
                            this.checkBoxClearTaskList.Enabled = true;
                            this.checkBoxClearTaskList.Checked = false;
                            this.labelInstructions.Text = UIConfiguration.ShareBasecampInstructions;
                            this.labelInstructions.Visible = true;
                            this.buttonCreate.Text = UIConfiguration.BasecampCreateProject;
                            this.tdBanner1.DisplayText = UIConfiguration.ShareBasecampBanner;
                            tdBanner1.URI = new Uri("http://www.vendor.example/support/ShareBasecamp.html");

                            break;
                        }

                    // The workgroup targets change only the instructions and the banner here;
                    // their connections are created when the entry page is left in
                    // uButtonOK_Click.
                    case ImportExportTargets.localWorkgroup:
                        labelInstructions.Text = UIConfiguration.ShareLocalWorkgroupInstructions;
                        labelInstructions.Visible = true;
                        tdBanner1.DisplayText = UIConfiguration.ShareLocalWorkgroupBanner;
                        tdBanner1.URI = new Uri("http://www.vendor.example/support/ShareLocalWorkgroup.html");
                        break;

                    case ImportExportTargets.cloudWorkgroup:
                        labelInstructions.Text = UIConfiguration.ShareCloudWorkgroupInstructions;
                        labelInstructions.Visible = true;
                        tdBanner1.DisplayText = UIConfiguration.ShareCloudWorkgroupBanner;
                        tdBanner1.URI = new Uri("http://www.vendor.example/support/ShareCloudWorkgroup.html");
                        break;
                }
            }
            else  if (mAction == ImportExportActions.invite)
            {
                // The invite page talks to the workspace's existing server through this
                // connection. The add and remove handling in treeViewResourcePool_AfterCheck
                // returns early while it is null.
                mConnection = ConnectionFactory.CreateConnection(mCurrentWorkspace);
                uButtonOK.Text = UIConfiguration.SendMail;
                uButtonCancel.Text = UIConfiguration.Close;
                // Unlike the other cases, this banner text is a literal and is not read from
                // configuration.
                tdBanner1.DisplayText = "How do I invite?";
                tdBanner1.URI = new Uri("http://www.vendor.example/support/Invite.html");
            }

			Logger.ExitingMethod();           
		}

        private bool pvtLoadIGBackupAsTemplate(String theFilename, bool resetProject)
        {
            return true;
        }

		/// <summary>
		/// Attempts to import an MS Project file
		/// </summary>
		/// <returns></returns>
        private bool doImportMSProject()
        {
            // Runs the desktop import through a modal progress dialog and reports success only
            // when that dialog returns OK. The options page shown afterwards completes the import
            // on Finish.
            Logger.EnteringMethod();

            bool retVal = false;

            if (!pvtCheckProjectName(uTextTDProjName.Text))
            {
                return false;
            }

            // Sharing is turned on before the import so the integrator works with it enabled.
            mCurrentWorkspace.EnableIntelliGanttSharing = true;

            // The integrator is given mCurrentWorkspace itself, not a copy; the options page then
            // builds its summary tree from this same workspace's project.
            ValneMex.MSProject.Integrator pMSPImport = new ValneMex.MSProject.Integrator(mCurrentWorkspace);
            UpdatingIntelliGantt  loadProgressDialog = new UpdatingIntelliGantt(pMSPImport);
            loadProgressDialog.DoImport = true;

            // The desktop type, ID and file are only cached here. uButtonOK_Click writes them to
            // the workspace on Finish, and only when Stay Connected is checked.
            if (loadProgressDialog.ShowDialog() == DialogResult.OK)
            {
                retVal = true;
                mCachedImportDesktopType = DesktopTypes.MSProject;
                mCachedImportDesktopID = pMSPImport.MSProjectGuid;
                mCachedImportDesktopURL = pMSPImport.Filename;
            }
            // The progress dialog is disposed on both outcomes. When the result was not OK the
            // cached desktop fields keep their earlier values.
            loadProgressDialog.Dispose();


            return Logger.ExitingMethod(retVal);
        }

        /// <summary>
        /// Same flow as doImportMSProject with the ValneMex.MindManager integrator: enable sharing,
        /// run the progress dialog, and cache the desktop type, ID and file name only on OK.
        /// </summary>
        private bool doImportMManager()
        {
            Logger.EnteringMethod();

            bool retVal = false;

            if (!pvtCheckProjectName(uTextTDProjName.Text))
            {
                return false;
            }

            mCurrentWorkspace.EnableIntelliGanttSharing = true;

            ValneMex.MindManager.Integrator pMManagerImport = new ValneMex.MindManager.Integrator(mCurrentWorkspace);
            UpdatingIntelliGantt loadProgressDialog = new UpdatingIntelliGantt(pMManagerImport);
            loadProgressDialog.DoImport = true;

            if (loadProgressDialog.ShowDialog() == DialogResult.OK)
            {
                retVal = true;
                // Same caching as the MS Project import, using the MindManager2 desktop type.
                mCachedImportDesktopType = DesktopTypes.MindManager2;
                mCachedImportDesktopID = pMManagerImport.MindManagerGuid;
                mCachedImportDesktopURL = pMManagerImport.Filename;
            }
            loadProgressDialog.Dispose();


            return Logger.ExitingMethod(retVal);
        }

        /// <summary>
        /// doImportIGBackup
        /// </summary>
        /// <returns></returns>
        private bool doImportIGBackup()
        {
            // Asks for a backup file, turns its path into a file URI, loads that into a separate
            // Workspace and copies it into mCurrentWorkspace. Returns false when the dialog is
            // cancelled or the URI cannot be built.
            Logger.EnteringMethod();

            OpenFileDialog openFileDialog = new OpenFileDialog();
            openFileDialog.Title = UIConfiguration.ImportDialogTitle;
            openFileDialog.Multiselect = false;
            openFileDialog.CheckFileExists = true;
            // The dialog opens in the user's documents folder, one file at a time, and only
            // accepts a file that exists.
            openFileDialog.InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
            // The current target's filter comes first and All Files is always last. When
            // mDialogFilter is null or empty, as on the constructor's first call, only All Files
            // is offered; with "X (*.mpp)|*.mpp" the result is "X (*.mpp)|*.mpp|All Files
            // (*.*)|*.*".
            openFileDialog.Filter = (String.IsNullOrEmpty(mDialogFilter) ? "" : mDialogFilter + "|") + "All Files (*.*)|*.*";
            if (openFileDialog.ShowDialog(this) != DialogResult.OK)
            {
                return Logger.ExitingMethod(false);
            }

            string filePath = openFileDialog.FileName;
            Uri clientLocalUri = null;
            try
            {
                UriBuilder fileBuilder = new UriBuilder();
                fileBuilder.Scheme = "file";
                // For a UNC path the server becomes the URI host and the rest the path:
                // "\\\\srv\\share\\f.bak" gives host "srv" and path "\\share\\f.bak". With no
                // backslash after the server name, the whole string is used as the path.
                if (filePath.StartsWith("\\\\"))
                {
                    // UNC path
                    int index = filePath.IndexOf("\\", 2);
                    if (index != -1)
                    {
                        fileBuilder.Host = filePath.Substring(2, index - 2);
                        filePath = filePath.Substring(index);
                    }
                }
                // For a local path such as C:\b\f.bak no host is set and the whole string becomes
                // the URI path.
                fileBuilder.Path = filePath;
                clientLocalUri = fileBuilder.Uri;
            }
            catch (Exception e)
            {
                // UriBuilder can throw for a path it does not accept; the message is shown, the
                // exception logged, and nothing is loaded into the workspace.
                MessageBox.Show(e.Message);
                Logger.LogException(e);
                return Logger.ExitingMethod(false);
            }

            // The backup is loaded into a separate workspace and then copied into the current one
            // through FromModel.
            IWorkspace wBackup = new Workspace(clientLocalUri);
            mCurrentWorkspace.FromModel(wBackup);

            return Logger.ExitingMethod(true);
        }

        /// <summary>
        /// acquireServerSite - Do Connect And Acquire
        /// </summary>
        /// <returns></returns>
        private bool acquireServerSite(string uriString)
        {
            // An empty or null URL is rejected before any connection attempt.
            if ((uriString == null) || (uriString.Length == 0))
            {
                MessageBox.Show(this,
                    "Please enter a URL", BaseConfiguration.IntelliGanttDisplayName, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }

            Uri localUriResult = Utils.BuildContainerUri(uriString);

            // BuildContainerUri returns null for text it cannot turn into a URI.
            if (localUriResult == (Uri)null)
            {
                MessageBox.Show(this,
                    "Could not turn " + uriString + " in to a URL", BaseConfiguration.IntelliGanttDisplayName, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }

            // mConnection must already have been created by uButtonOK_Click. On a failed connect,
            // the connection's own activity message is shown.
            if (mConnection.Connect(localUriResult))
            {
                // The result of AcquireModels becomes the result here; on true,
                // buttonServerURL_Click goes on to list the connection's TaskRequestors in the
                // grid.
                return (mConnection.AcquireModels());
            }
            else
            {
                System.Windows.Forms.MessageBox.Show(mConnection.ActivityReporter.Message);
            }

            return false;
        }

        /// <summary>
        /// The leaf's flags are changed before saving, so both the domain and the local file are
        /// written as shared. mActiveLeaf must be set before any share or stay-connected import.
        /// </summary>
        private void handleStayConnected()
        {
            // Convert the local project to a shared project
            mActiveLeaf.IsLocal = false;
            mActiveLeaf.IsShared = true;

            // Save the domain and the local file
            Domain.SaveWorkspaces();
            mActiveLeaf.SaveLocalData();

            // The resource refresh is raised only when a working context was given, and only after
            // both saves.
            if (mWorkingContext != null)
            {
                mWorkingContext.FireRefreshResources(this);
            }
        }

        /// <summary>
        /// Imports from the task list chosen in the grid: the workspace and project take the
        /// requestor's name and description, the "AD" member switch is turned on, and the
        /// connection imports. On success the site is remembered and, with Stay Connected ticked,
        /// the project becomes shared. With no row selected it returns false without a message.
        /// </summary>
        private bool doImportSharePoint()
        {
            // Row 0 of the grid is the header, so RowSel below 1 means no task list is selected.
            if (gridServerLists.RowSel < 1)
            {
                return false;
            }

            // Each data row's UserData holds the requestor set by taskRequestorToRow.
            mConnection.TaskRequestor = (ValsaFen.Interfaces.ITaskRequestor)gridServerLists.Rows[gridServerLists.RowSel].UserData;
            // A task list called "Sprint" with description "Q3 work" renames the workspace
            // "Sprint" and sets its notes to "Q3 work"; the project gets the same two values
            // inside the transaction below.
            mCurrentWorkspace.DisplayName = mConnection.TaskRequestor.DisplayName;
            mCurrentWorkspace.Notes = mConnection.TaskRequestor.Description;

            // Project name and notes are changed inside a transaction. The workspace's own
            // DisplayName and Notes are set outside it.
            mCurrentWorkspace.Project.OpenTransaction("doImportSharePoint");
            mCurrentWorkspace.Project.DisplayName = mConnection.TaskRequestor.DisplayName;
            mCurrentWorkspace.Project.Notes = mConnection.TaskRequestor.Description;
            mCurrentWorkspace.AddNewTasks = true;

            List<FieldSwitch> fs = FieldSwitch.ToList(mCurrentWorkspace.MemberFieldSwitches);
            foreach (FieldSwitch switches in fs)
            {

                // Only the "AD" switch is turned on, in both directions, and the loop stops at the
                // first match. The rewritten string is what Import receives below.
                if (switches.TDName == "AD")
                {
                    switches.ToService = true;
                    switches.FromService = true;
                    break;
                }
            }

            // The edited list is turned back into the stored switch string before the transaction
            // is committed, so the Import call below receives the updated switches.
            mCurrentWorkspace.MemberFieldSwitches = FieldSwitch.ToString(fs);

            mCurrentWorkspace.Project.CommitTransaction();

            // Progress from the import is reported in this form's status bar, with the progress
            // bar's Maximum (150 from the designer) passed as the scale and the label and bar as
            // the places it writes to.
            mConnection.ActivityReporter = new BelteVel.Classes.ActivityReporter(ribbonProgressBar1.Maximum, statusBar, null, ribbonLabel1, ribbonProgressBar1);

            // The site is remembered, and the project is converted to shared, only after a
            // successful import.
            if (mConnection.Import(this.checkBoxStayConnected.Checked, mCurrentWorkspace.MemberFieldSwitches))
            {
                // Add the newly imported server to our sharepoint configuration list.
                GaldaBex.SharepointConfiguration.AddSharePointSite(this.comboBoxServerSites.Text);
                // Without Stay Connected the import still succeeds and the site is still
                // remembered, but the leaf keeps its local flags and nothing is saved here.
                if (this.checkBoxStayConnected.Checked)
                {
                    handleStayConnected();
                }

                return true;
            }

            return false;
        }

        /// <summary>
        /// Same steps as doImportSharePoint, using the transaction name doImportBasecamp and
        /// remembering the site in the Basecamp list on success.
        /// </summary>
        private bool doImportBasecamp()
        {
            if (gridServerLists.RowSel < 1)
            {
                return false;
            }

            mConnection.TaskRequestor = (ValsaFen.Interfaces.ITaskRequestor)gridServerLists.Rows[gridServerLists.RowSel].UserData;
            mCurrentWorkspace.DisplayName = mConnection.TaskRequestor.DisplayName;
            mCurrentWorkspace.Notes = mConnection.TaskRequestor.Description;

            mCurrentWorkspace.Project.OpenTransaction("doImportBasecamp");
            mCurrentWorkspace.Project.DisplayName = mConnection.TaskRequestor.DisplayName;
            mCurrentWorkspace.Project.Notes = mConnection.TaskRequestor.Description;
            mCurrentWorkspace.AddNewTasks = true;
            // Unlike the SharePoint import, Basecamp also resets the server task filter before
            // importing.
            mCurrentWorkspace.ServerTaskFilter = ProjectConfiguration.TaskFilters.AllTasks;

            List<FieldSwitch> fs = FieldSwitch.ToList(mCurrentWorkspace.MemberFieldSwitches);
            foreach (FieldSwitch switches in fs)
            {
                if (switches.TDName == "AD")
                {
                    switches.ToService = true;
                    switches.FromService = true;
                    break;
                }
            }
            mCurrentWorkspace.MemberFieldSwitches = FieldSwitch.ToString(fs);

            mCurrentWorkspace.Project.CommitTransaction();

            mConnection.ActivityReporter = new BelteVel.Classes.ActivityReporter(ribbonProgressBar1.Maximum, statusBar, null, ribbonLabel1, ribbonProgressBar1);

            if (mConnection.Import(this.checkBoxStayConnected.Checked, mCurrentWorkspace.MemberFieldSwitches))
            {
                // Add the newly imported server to our basecamp configuration list.
                GaldaBex.BasecampConfiguration.AddBasecampSite(this.comboBoxServerSites.Text);
                if (this.checkBoxStayConnected.Checked)
                {
                    handleStayConnected();
                }
                return true;
            }

            return false;
        }

        /// <summary>
        /// Shares the workspace to the chosen task list through the ShareReporter dialog. On OK it
        /// records the site, converts the project to shared, refreshes member hourly rates from the
        /// pool and raises member and resource refreshes; on any other result it returns false and
        /// changes none of these.
        /// </summary>
        private bool doShareSharePoint()
        {
            Logger.EnteringMethod();

            // Row 0 is the header, so an unselected list stops the share with a prompt.
            if (gridServerLists.RowSel < 1)
            {
                MessageBox.Show("Please enter a URL, click 'Go' and select a task list");
                return Logger.ExitingMethod(false);
            }           

            mConnection.TaskRequestor = (ValsaFen.Interfaces.ITaskRequestor)gridServerLists.Rows[gridServerLists.RowSel].UserData;

            // ShareReporter receives the workspace, the connection with its requestor already set,
            // and the Clear Task List choice; only its dialog result is used here.
            ShareReporter dlg = new ShareReporter(mCurrentWorkspace, mConnection, this.checkBoxClearTaskList.Checked);
            if (dlg.ShowDialog(this) == DialogResult.OK)
            {
                // Add the newly imported server to our sharepoint configuration list.
                GaldaBex.SharepointConfiguration.AddSharePointSite(this.comboBoxServerSites.Text);
                // Share always links the project, so it is converted to shared without checking
                // the checkbox.
                handleStayConnected();

                // Member hourly rates are refreshed from the pool after the share, before the
                // member and resource views are told to reload.
                MinoNor.Domain.UpdateMemberHourlyRatesFromPool(
                    mCurrentWorkspace);

                // The member refresh is raised here in addition to the resource refresh
                // handleStayConnected already raised, so views see the members the share brought
                // back.
                if (mWorkingContext != null)
                {
                    mWorkingContext.FireRefreshMembers(this);
                    mWorkingContext.FireRefreshResources(this);
                }

                // The dialog is disposed on both the OK and the non-OK paths before returning.
                dlg.Dispose();
                return Logger.ExitingMethod(true);
            }
            dlg.Dispose();

            return Logger.ExitingMethod(false);
        }

        /// <summary>
        /// Same as doShareSharePoint, but the missing-row prompt asks for a dashboard URL and the
        /// site is recorded in the Basecamp list.
        /// </summary>
        private bool doShareBasecamp()
        {
            Logger.EnteringMethod();

            if (gridServerLists.RowSel < 1)
            {
                MessageBox.Show("Please type or paste your basecamp dashboard URL, click 'Go' and select a project");
                return Logger.ExitingMethod(false);
            }

            mConnection.TaskRequestor = (ValsaFen.Interfaces.ITaskRequestor)gridServerLists.Rows[gridServerLists.RowSel].UserData;
            ShareReporter dlg = new ShareReporter(mCurrentWorkspace, mConnection, this.checkBoxClearTaskList.Checked);
            if (dlg.ShowDialog(this) == DialogResult.OK)
            {
                // Add the newly imported server to our basecamp configuration list.
                GaldaBex.BasecampConfiguration.AddBasecampSite(this.comboBoxServerSites.Text);
                handleStayConnected();

                MinoNor.Domain.UpdateMemberHourlyRatesFromPool(
                    mCurrentWorkspace);
                if (mWorkingContext != null)
                {
                    mWorkingContext.FireRefreshMembers(this);
                    mWorkingContext.FireRefreshResources(this);
                }
                dlg.Dispose();
                return Logger.ExitingMethod(true);
            }
            dlg.Dispose();

            return Logger.ExitingMethod(false);
        }

        /// <summary>
        /// Builds a folder URI from the typed network path plus the active leaf's ID, connects the
        /// local connection to it and runs the share dialog. The path is remembered and the project
        /// converted to shared only when that dialog returns OK.
        /// </summary>
        private bool doShareLocalWorkgroup()
        {
            Logger.EnteringMethod();

            // Empty text, or text that does not start with a backslash, stops the share without a
            // message.
            if (this.comboBoxLocalWorkgroupPath.Text.Length == 0)
                return Logger.ExitingMethod(false);
            if (!this.comboBoxLocalWorkgroupPath.Text.StartsWith("\\"))
                return Logger.ExitingMethod(false);
            string path = "";
            // The backslash (UNC) form: Mono gives IsUnc only to it, not to file://host/share.
            path = this.comboBoxLocalWorkgroupPath.Text;
            if (!path.EndsWith("\\"))
                path = path + "\\";
            // Both \\srv\share and \\srv\share\ with leaf ID p1 give \\srv\share\p1\, so each
            // project gets its own folder under the chosen path.
            path = path + this.mActiveLeaf.ID + "\\";

            Uri localProjectPath = null;
            try
            {
                // new Uri throws for text it cannot parse; the exception is logged and the share
                // stops without a message.
                localProjectPath = new Uri(path);
            }
            catch (Exception e)
            {
                Logger.LogException(e);
                return Logger.ExitingMethod(false);
            }


            // The remembered entry is the typed base path, not the per-project folder built above,
            // so the dropdown offers the parent folder next time.
            if (mConnection.Connect(localProjectPath))
            {
                ShareReporter dlg = new ShareReporter(mCurrentWorkspace, mConnection, false);
                if (dlg.ShowDialog(this) == DialogResult.OK)
                {
                    // Add the directory to our local workgroup configuration list.
                    GaldaBex.LocalWorkGroupConfiguration.AddLocalDirectory(this.comboBoxLocalWorkgroupPath.Text);
                    handleStayConnected();
                    dlg.Dispose();
                    return Logger.ExitingMethod(true);
                }
                // A failed share shows the share dialog's activity message. A failed connect shows
                // nothing.
                System.Windows.Forms.MessageBox.Show(dlg.ActivityReporter.Message);
                dlg.Dispose();
            }

            return Logger.ExitingMethod(false);
        }

        /// <summary>
        /// Like the local workgroup share, success records no site, updates no hourly rates and
        /// raises no member refresh; handleStayConnected still raises the resource refresh.
        /// </summary>
        private bool doShareCloudWorkgroup()
        {
            Logger.EnteringMethod();

            // The cloud target needs no URL. The connection created when the entry page was left
            // is used as is.
            ShareReporter dlg = new ShareReporter(mCurrentWorkspace, mConnection, false);
            if (dlg.ShowDialog(this) == DialogResult.OK)
            {
                handleStayConnected();
                dlg.Dispose();
                return Logger.ExitingMethod(true);
            }
            dlg.Dispose();

            return Logger.ExitingMethod(false);
        }

        /// <summary>
        /// The subject text is chosen by server type. Any type other than SharePoint, Local and
        /// Cloud gets the literal fallback text.
        /// </summary>
        private String getInviteSubjectValue()
        {
            if (mCurrentWorkspace.ServerType == ServerTypes.SharePoint2007)
            {
                return UIConfiguration.EmailTemplateSharePointSubjectValue;
            }
            if (mCurrentWorkspace.ServerType == ServerTypes.LocalNetwork)
            {
                return UIConfiguration.EmailTemplateLocalSubjectValue;
            }

            if (mCurrentWorkspace.ServerType == ServerTypes.Cloud)
            {
                return UIConfiguration.EmailTemplateCloudSubjectValue;
            }

            return "Unknown Service";
        }

        private String getInviteBodyValue()
        {
            // Uses the same rule as getInviteSubjectValue, so a Basecamp workspace, for example,
            // gets "Unknown Service" as both subject and body.
            if (mCurrentWorkspace.ServerType == ServerTypes.SharePoint2007)
            {
                return UIConfiguration.EmailTemplateSharePointBodyValue;
            }
            if (mCurrentWorkspace.ServerType == ServerTypes.LocalNetwork)
            {
                return UIConfiguration.EmailTemplateLocalBodyValue;
            }

            if (mCurrentWorkspace.ServerType == ServerTypes.Cloud)
            {
                return UIConfiguration.EmailTemplateCloudBodyValue;
            }

            return "Unknown Service";
        }

        private Invitation saveInvitation()
        {
            String target = null;

            // Returns null when the user cancels. The file name defaults to the workspace name.
            using (SaveFileDialog dlg = new SaveFileDialog())
            {
                dlg.Title = UIConfiguration.SaveInvitationTitle;
                // The suggested file name is the workspace's display name, in the user's documents
                // folder; the using block disposes the dialog before the invitation is built.
                dlg.FileName = mCurrentWorkspace.DisplayName;
                dlg.CheckFileExists = false;
                dlg.InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
                dlg.Filter = UIConfiguration.InvitationDialogFilter + "|All Files (*.*)|*.*";

                if (dlg.ShowDialog(this) != DialogResult.OK)
                {
                    return null;
                }

                target = dlg.FileName;
            }

            // The invitation is written to the chosen file. Its LastFilename is what
            // doInviteMembers attaches to the email.
            Invitation invitation = mCurrentWorkspace.ToInvitation();

            // The invitation object is built from the whole workspace and written to the chosen
            // path; doInviteMembers reads its LastFilename and DisplayName afterwards.
            invitation.Write(target);

            return invitation;
        }

        private bool doInviteMembers()
        {
            // Only ticked entries in the current-member list are invited. The list holds Member
            // objects, since both fillMembers and the pool AfterCheck handler add Members to it.
            List<Member> members = new List<Member>();
            foreach (Member m in checkedListBoxCurrentMembers.CheckedItems)
            {
                members.Add(m);
            }

            Invitation invitation = null;

            // Cloud and Local workspaces must have a saved invitation file, which is attached to
            // the email. Cancelling the save stops the invite.
            if (mCurrentWorkspace.ServerType == ServerTypes.Cloud ||
                mCurrentWorkspace.ServerType == ServerTypes.LocalNetwork)
            {
                invitation = saveInvitation();

                // For SharePoint and Basecamp workspaces this block is skipped, so invitation
                // stays null and no file is saved.
                if (invitation == null)
                {
                    MessageBox.Show("Please save an invitation in order to invite other workspace members");
                    return false;
                }
            }

            ValneMex.Outlook.Integrator myEmail = new ValneMex.Outlook.Integrator();
            // The subject and body templates are chosen by the workspace's ServerType, which the
            // share step set in uButtonOK_Click.
            String subject = getInviteSubjectValue();
            // "$ProjectName$" is replaced in the subject and body, and "$ProjectLink$" in the body
            // with the project's ServerURL. "Plan $ProjectName$" for project "Alpha" becomes "Plan
            // Alpha".
            subject = subject.Replace("$ProjectName$", mCurrentWorkspace.Project.DisplayName);

            String body = getInviteBodyValue();
            body = body.Replace("$ProjectName$", mCurrentWorkspace.Project.DisplayName);
            body = body.Replace("$ProjectLink$", mCurrentWorkspace.Project.ServerURL);

            // With no invitation file, as for SharePoint, no attachment path is passed and the
            // project's display name is used for the name argument; otherwise the saved file and
            // the invitation's display name are passed.
            bool sendSuccessful = myEmail.SendEmail(members, subject, body, true, false, true,
                                  invitation == null ? null : invitation.LastFilename,
                                  invitation == null ? mCurrentWorkspace.Project.DisplayName : invitation.DisplayName);
            if (sendSuccessful)
            {
                // Local data is saved only after a successful send, and only when a leaf was
                // given.
                if (mActiveLeaf != null)
                {
                    mActiveLeaf.SaveLocalData();
                }
                return true;
            }

            MessageBox.Show("IntelliGantt was not able to send the email message");
            return false;
        }

        /// <summary>
        /// Exports to the selected list using both server-page checkboxes plus the
        /// MemberFieldSwitches and TaskFilter properties, which fall back to the default switches
        /// and AllTasks when there is no workspace. Unlike import and share, a successful export
        /// neither records the site nor converts the project to shared here.
        /// </summary>
        private bool doExportSharePoint()
        {
            if (gridServerLists.RowSel < 1)
            {
                return false;
            }

            // The activity reporter is attached before the requestor and before Export, so
            // progress shows in this form's status bar.
            mConnection.ActivityReporter = new BelteVel.Classes.ActivityReporter(ribbonProgressBar1.Maximum, statusBar, null, ribbonLabel1, ribbonProgressBar1);
            mConnection.TaskRequestor = (ValsaFen.Interfaces.ITaskRequestor)gridServerLists.Rows[gridServerLists.RowSel].UserData;

            // The connection's Export result is returned as is; uButtonOK_Click closes the form
            // only on true.
            return mConnection.Export(checkBoxStayConnected.Checked, checkBoxClearTaskList.Checked, MemberFieldSwitches, TaskFilter );
        }

        /// <summary>
        /// Same as doExportSharePoint for the basecamp target, with its own requestor taken from
        /// the selected grid row.
        /// </summary>
        private bool doExportBasecamp()
        {
            if (gridServerLists.RowSel < 1)
            {
                return false;
            }

            mConnection.ActivityReporter = new BelteVel.Classes.ActivityReporter(ribbonProgressBar1.Maximum, statusBar, null, ribbonLabel1, ribbonProgressBar1);
            mConnection.TaskRequestor = (ValsaFen.Interfaces.ITaskRequestor)gridServerLists.Rows[gridServerLists.RowSel].UserData;

            return mConnection.Export(checkBoxStayConnected.Checked, checkBoxClearTaskList.Checked, MemberFieldSwitches, TaskFilter );
        }

        /// <summary>
        /// Returns a new Workspace built from the current one when the tree is hidden, nothing is
        /// selected, or the root is selected. Otherwise it returns a copy of the current one that
        /// holds only the selected summary task's subtree.
        /// </summary>
        private IWorkspace workspaceFromTreeViewSummary() 
        {
            if (!treeViewSummaryTasks.Visible)
            {
                return new Workspace(mCurrentWorkspace);
            }

            TreeNode n = treeViewSummaryTasks.SelectedNode;
            // With no node selected the export falls back to a full copy of the workspace.
            if (n == null)
            {
                return new Workspace(mCurrentWorkspace);
            }

            string summaryTaskID = n.Name;
            // Choosing the root means the whole project, so no trimming is done.
            if (mCurrentWorkspace.Project.TaskRoot.ID == summaryTaskID)
            {
                return new Workspace(mCurrentWorkspace);
            }

            // The summary is moved to the top of a copy and every other task removed from it, so
            // the copy keeps its subtasks, the links between them and their assignments.
            IWorkspace result = new Workspace(mCurrentWorkspace);
            // ChangeParentAndOrdinal moves the chosen summary, wherever it sat, directly under the
            // copy's root at position 0.
            ProjectController.ChangeParentAndOrdinal(result.Project, result.Project.FindTask(summaryTaskID), result.Project.TaskRoot.ID, 0);
            // With top-level tasks A, B and C and B chosen, the copy ends with only B and the
            // tasks under it; a summary nested inside C is first lifted to the top and then
            // survives while C is removed.
            foreach (SymeRix.Task t in result.Project.TaskRoot.SubTasks)
            {
                if (t.ID != summaryTaskID)
                {
                    ProjectController.Remove(result.Project, t.ID);
                }
            }

            return result;
        }

		/// <summary>
		/// doExportMSProject
		/// </summary>
		/// <returns></returns>
        private bool doExportMSProject()
        {
            // Exports to a desktop file through the UpdatingDesktop progress dialog and, when the
            // desktop page's Stay Connected box is ticked, links the live workspace to the new
            // file. Returns true only on an OK dialog result.
            Logger.EnteringMethod();

            bool retVal = false;

            if (!pvtCheckProjectName(uTextTDProjName.Text))
            {
                return false;
            }

            // Sharing is turned on for the live workspace even when only a trimmed copy is
            // exported.
            mCurrentWorkspace.EnableIntelliGanttSharing = true;

            // With Stay Connected, the whole workspace is exported so the link covers every task.
            // Otherwise only the summary task chosen in the tree is exported.
            IWorkspace wExportWorkspace = checkBoxImportExportStayConnected.Checked ? mCurrentWorkspace : workspaceFromTreeViewSummary();
            // AddNewTasks is forced on for the export and put back to its earlier value
            // afterwards, whether or not the export dialog returned OK.
            bool nt = wExportWorkspace.AddNewTasks;
            // The earlier value is saved in nt so it can be restored on the workspace that was
            // exported, which is the live one only with Stay Connected.
            wExportWorkspace.AddNewTasks = true;

            ValneMex.MSProject.Integrator pMSPExport = new ValneMex.MSProject.Integrator(wExportWorkspace);
            UpdatingDesktop loadProgressDialog = new UpdatingDesktop(pMSPExport);
            loadProgressDialog.DoExport = true;

            // A cancelled or failed export leaves the workspace's desktop link fields as they
            // were.
            if (loadProgressDialog.ShowDialog() == DialogResult.OK)
            {
                // The desktop link, and the whole new file as the project's scope, are stored on
                // the live workspace only when the export stays connected.
                if (checkBoxImportExportStayConnected.Checked)
                {
                    mCurrentWorkspace.DesktopType = DesktopTypes.MSProject;
                    mCurrentWorkspace.DesktopURL = pMSPExport.Filename;
                    mCurrentWorkspace.DesktopID = pMSPExport.MSProjectGuid;
                    mCurrentWorkspace.Project.OpenTransaction("Set DesktopScopeID");
                    mCurrentWorkspace.Project.DesktopScopeID = pMSPExport.MSProjectGuid;
                    mCurrentWorkspace.Project.CommitTransaction();
                }
                retVal = true;
            }
            loadProgressDialog.Dispose();

            // Restored after the dialog is disposed; on a trimmed copy this has no effect on the
            // live workspace.
            wExportWorkspace.AddNewTasks = nt;

            return Logger.ExitingMethod(retVal);
        }

		/// <summary> 
		/// doExportMManager
		/// </summary>
		/// <returns></returns>
        private bool doExportMManager()
        {
            // Asks for a target file and writes the whole live workspace as a map. Returns false
            // on cancel, on a failed export or on an exception; the exception is logged, not shown
            // to the user.
            bool retVal = false;
            Logger.EnteringMethod();
            Logger.Log("Export to MindManager. Workspace: '" + mCurrentWorkspace.DisplayName + "'");

            // Refresh repaints the wizard before the modal save dialog opens over it.
            Refresh();

            string mmFilename = null;
            {
                // The using block disposes the save dialog before the export starts, keeping only
                // the chosen file name.
                using (SaveFileDialog dlg = new SaveFileDialog())
                {
                    dlg.Title = UIConfiguration.SaveInvitationTitle;
                    dlg.FileName = mCurrentWorkspace.DisplayName;
                    dlg.CheckFileExists = false;
                    dlg.InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
                    dlg.Filter = "Mindjet MindManager Maps (*.mmap)|*.mmap|All Files (*.*)|*.*";

                    if (dlg.ShowDialog(this) != DialogResult.OK)
                    {
                        return false;
                    }

                    mmFilename = dlg.FileName;
                }
            }

            try
            {

                // The using block disposes the wait cursor object whether Export returns or
                // throws.
                using (TDWaitCursor wc = new TDWaitCursor())
                {
                    // The summary tree and the desktop page's Stay Connected box are not read
                    // here, so nothing is trimmed and no desktop link is stored on the workspace.
                    ValneMex.MindManager.Integrator pMManagerExport = new ValneMex.MindManager.Integrator(mCurrentWorkspace);

                    // A false result is only logged; uButtonOK_Click then keeps the wizard open on
                    // the options page.
                    if (pMManagerExport.Export(mmFilename))
                    {
                        retVal = true;
                    }
                    else
                    {
                        Logger.Log("Error exporting to MindManager");
                        retVal = false;
                    }
                }
            }
            catch (Exception e)
            {
                Logger.LogException(e);
                retVal = false;
            }

            Logger.ExitingMethod();
            return retVal;
        }

		/// <summary>
		/// doExportExcel
		/// </summary>
		/// <returns></returns>
        private bool doExportExcel()
        {
            // Writes the whole workspace to a spreadsheet file the user chooses. Returns true only
            // after SaveExcel completes; a cancelled dialog or a save error returns false.
            bool retVal = false;

            string fullPathOfExcelFile = null;
            SaveFileDialog saveFileDialog = new SaveFileDialog();
            saveFileDialog.AddExtension = true;
            saveFileDialog.Filter = "Excel Files (*.xls)|*.xls|All Files (*.*)|*.*";
            saveFileDialog.InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
            // The suggested file name is the text of the desktop page's name box, which the
            // summary tree selection fills.
            saveFileDialog.FileName = uTextTDProjName.Text;

            if (saveFileDialog.ShowDialog(this) == DialogResult.OK)
            {
                fullPathOfExcelFile = saveFileDialog.FileName;
                // A grid that is never shown is built for the file. Columns, configuration and
                // workspace data are loaded in that order before saving.
                C1FlexGrid flxGrid = new C1FlexGrid();
                TaskGridHelper.InitializeProjectColumns(flxGrid);
                TaskGridHelper.InitializeProjectConfiguration(flxGrid);
                TaskGridHelper.LoadWorkspace(flxGrid, mCurrentWorkspace);

                try
                {
                    // FileFlags.AsDisplayed writes cell text as formatted. The sheet name is the
                    // workspace's display name.
                    flxGrid.SaveExcel(fullPathOfExcelFile, mCurrentWorkspace.DisplayName,
                                      FileFlags.AsDisplayed);
                    retVal = true;

                }
                catch (Exception e)
                {
                    // The error is shown to the user but not logged, and the method returns false
                    // so the wizard stays open.
                    MessageBox.Show(e.Message);
                }
            }

            return retVal;
        }

        private bool pvtImportOptions(Project aProject)
        {
            bool retVal = true;
            Logger.EnteringMethod();

            Logger.ExitingMethod();
            return retVal;
        }

        /// <summary>
        /// pvtCheckProjectName
        /// </summary>
        /// <param name="theName"></param>
        /// <returns></returns>
        private bool pvtCheckProjectName(string theName)
        {
            bool retVal = true;

            return retVal;
        }

        
        /// <summary>
        /// validateProjectName
        /// </summary>
        /// <param name="theProjName"></param>
        /// <returns></returns>
        private string pvtValidateProjectName(string theProjName)
        {
            // The name is trimmed and then cut to the limit. With a limit of 5, "  Alpha Beta "
            // becomes "Alpha".
            string retVal = theProjName.Trim();
            
            if (retVal.Length > TDBounds.ProjectNameCharLimit)
            {
                retVal = retVal.Substring(0, TDBounds.ProjectNameCharLimit);
            }

            return retVal;
        }

        private void pvtGetTemplates(C1FlexGrid theFlexGrid)
        {

            // Each row carries its template leaf in UserData.
            foreach (Leaf t in Domain.Templates)
            {

                Row r = theFlexGrid.AddItem(t.DisplayName);
                r.UserData = t;
            }
        }

        private bool pvtFixUpTemplate(string path, IWorkspace theWorkspace)
        {
            bool retVal = false;

            if (pvtLoadIGBackupAsTemplate(path, true) && mCurrentWorkspace != null)
            {
                pvtUnlockWorkspace(mCurrentWorkspace);
                pvtClearMemberResources(mCurrentWorkspace);
                pvtClearCustomFieldsFromWorkspace(mCurrentWorkspace);
            }

            return retVal;
        }

        private void pvtClearMemberResources(IWorkspace theWorkspace)
        {
            List<Resource> resources = theWorkspace.Project.Resources;
            Project project = theWorkspace.Project;

            project.OpenTransaction("FixingProjectTemplate");
            for (int i = 0; i < resources.Count; i++)
            {
                Resource resource = resources[i];
                // The current resource is always kept.
                if (resource.ID == project.CurrentResource.ID)
                {
                    continue;
                }

                // Only resources whose ID is an email or that carry a server ID are removed. All
                // removals happen inside one project transaction.
                if (resource.IsIDAnEmail || !String.IsNullOrEmpty(resource.ServerID))
                {
                    ProjectController.Remove(project, resource.ID);
                }
            }
            project.CommitTransaction();
        }

        private void pvtClearCustomFieldsFromWorkspace(IWorkspace theWorkspace)
        {
            foreach (SymeRix.Task task in theWorkspace.Project.Tasks)
            {
                pvtClearCustomFieldsFromTask(task);
            }
        }

        /// <summary>
        /// Resets all custom fields: 30 text, 20 number, 10 cost, 10 date and 20 flag.
        /// </summary>
        private void pvtClearCustomFieldsFromTask(SymeRix.Task task)
        {
            // Text fields
            task.Text1 = "";
            task.Text2 = "";
            task.Text3 = "";
            task.Text4 = "";
            task.Text5 = "";
            task.Text6 = "";
            task.Text7 = "";
            task.Text8 = "";
            task.Text9 = "";
            task.Text10 = "";
            task.Text11 = "";
            task.Text12 = "";
            task.Text13 = "";
            task.Text14 = "";
            task.Text15 = "";
            task.Text16 = "";
            task.Text17 = "";
            task.Text18 = "";
            task.Text19 = "";
            task.Text20 = "";
            task.Text21 = "";
            task.Text22 = "";
            task.Text23 = "";
            task.Text24 = "";
            task.Text25 = "";
            task.Text26 = "";
            task.Text27 = "";
            task.Text28 = "";
            task.Text29 = "";
            task.Text30 = "";

            // Number fields
            task.Number1 = 0.0;
            task.Number2 = 0.0;
            task.Number3 = 0.0;
            task.Number4 = 0.0;
            task.Number5 = 0.0;
            task.Number6 = 0.0;
            task.Number7 = 0.0;
            task.Number8 = 0.0;
            task.Number9 = 0.0;
            task.Number10 = 0.0;
            task.Number11 = 0.0;
            task.Number12 = 0.0;
            task.Number13 = 0.0;
            task.Number14 = 0.0;
            task.Number15 = 0.0;
            task.Number16 = 0.0;
            task.Number17 = 0.0;
            task.Number18 = 0.0;
            task.Number19 = 0.0;
            task.Number20 = 0.0;

            // Cost fields
            task.Cost1 = 0.0;
            task.Cost2 = 0.0;
            task.Cost3 = 0.0;
            task.Cost4 = 0.0;
            task.Cost5 = 0.0;
            task.Cost6 = 0.0;
            task.Cost7 = 0.0;
            task.Cost8 = 0.0;
            task.Cost9 = 0.0;
            task.Cost10 = 0.0;

            // Date fields
            task.Date1 = null;
            task.Date2 = null;
            task.Date3 = null;
            task.Date4 = null;
            task.Date5 = null;
            task.Date6 = null;
            task.Date7 = null;
            task.Date8 = null;
            task.Date9 = null;
            task.Date10 = null;

            // Flag fields
            task.Flag1 = false;
            task.Flag2 = false;
            task.Flag3 = false;
            task.Flag4 = false;
            task.Flag5 = false;
            task.Flag6 = false;
            task.Flag7 = false;
            task.Flag8 = false;
            task.Flag9 = false;
            task.Flag10 = false;
            task.Flag11 = false;
            task.Flag12 = false;
            task.Flag13 = false;
            task.Flag14 = false;
            task.Flag15 = false;
            task.Flag16 = false;
            task.Flag17 = false;
            task.Flag18 = false;
            task.Flag19 = false;
            task.Flag20 = false;
        }

        private void pvtUnlockWorkspace(IWorkspace theWorkspace)
        {
        }

        private bool pvtExportToTemplate(IWorkspace theWorkspace)
        {
            return pvtExportToTemplate(theWorkspace, false);
        }

        /// <summary>
        /// Always creates a new template leaf under the domain root, copies the workspace into it
        /// and saves it locally.
        /// </summary>
        private bool pvtExportToTemplate(IWorkspace theWorkspace, bool overwrite)
        {
            // CreateTemplate is given the domain root ID, so every template is created at the top
            // level, and FromModel copies the given workspace into the new leaf's workspace.
            Leaf templateLeaf = Domain.CreateTemplate(DomainConfiguration.RootID);
            templateLeaf.IWorkspace.FromModel(theWorkspace);
            templateLeaf.SaveLocalData();
            return true;
        }

        private void taskRequestorToRow(ValsaFen.Interfaces.IRequestor ir, Row row)
        {
            // The row has already been added, so the count minus the header row gives its 1-based
            // number. With a header and two added rows, Count is 3 and the label is "2".
            int itemCount = gridServerLists.Rows.Count - 1;

            row[0] = itemCount.ToString();
            row["WizardSPListTitle"] = ir.DisplayName;
            row["WizardSPListDescription"] = ir.Description;
            row["WizardSPListModifiedOn"] = ir.ModifiedOn;
            row["WizardSPListModifiedBy"] = ir.ModifiedBy;
            row["WizardSPListCreatedOn"] = ir.CreatedOn;
            row["WizardSPListCreatedBy"] = ir.CreatedBy;
            // The requestor object is kept on the row. The import, export and share steps read it
            // back from the selected row.
            row.UserData = ir;
        }

        private void fillMembers()
        {
            // Members are appended, and the list is not cleared first.
            foreach (Member aMember in mCurrentWorkspace.Channel.Members)
            {
                // Items are added in the channel's order and the list is not cleared first, so
                // each call appends another copy of the members.
                this.checkedListBoxCurrentMembers.Items.Add(aMember);
            }
        }

        private void fillPool()
        {
            // Loading ticks the people last ticked in the People pane; matchMembersToPool sets the
            // ticks, so the handler is muted while the tree loads.
            mIgnoreTreeResourcePool_ItemCheck = true;
            UIUtilities.LoadTreeWithPeople(treeViewResourcePool);
            mIgnoreTreeResourcePool_ItemCheck = false;
            // Expanding does not change any check state, so it raises no AfterCheck even though
            // the handler is active again.
            treeViewResourcePool.ExpandAll();
        }

        /// <summary>
        /// True when a current project member has this ID.
        /// </summary>
        private bool checkMember(string id, bool checkValue)
        {
            for (int i = 0; i < this.checkedListBoxCurrentMembers.Items.Count; i++)
            {
                // Each entry is cast to Member, which holds because only Member objects are added
                // to this list.
                Member m = (Member)checkedListBoxCurrentMembers.Items[i];
                if (m.ID == id)
                {
                    return true;
                }
            }
            return false;
        }

        private void matchMembersToPool()
        {
            // Checking nodes here must not add members through treeViewResourcePool_AfterCheck, so
            // that handler is muted until the loop ends.
            mIgnoreTreeResourcePool_ItemCheck = true;
            // The flattened node list is built on the first call and reused after that.
            if (mAllResourcePoolNodes == null)
            {
                mAllResourcePoolNodes = UIUtilities.GetAllTreeNodes(treeViewResourcePool.Nodes);
            }
            foreach (TreeNode aNode in mAllResourcePoolNodes)
            {
                // Every node is set, so pool people who are current members become ticked and any
                // node whose Name matches no member ID becomes unticked.
                aNode.Checked = checkMember(aNode.Name,
                                            true);
            }
            mIgnoreTreeResourcePool_ItemCheck = false;
        }

        /// <summary>
        /// Rebuilds the grid from mConnection.TaskRequestors, reapplies the bamboo settings for the
        /// current selection, and reselects the requestor the connection already holds by matching
        /// ServerID.
        /// </summary>
        private void fillServerLists()
        {
            // clear the grid
            gridServerLists.Rows.Count = 1;

            // refill the grid
            foreach (ValsaFen.Interfaces.IRequestor ir in mConnection.TaskRequestors)
            {
                // Rows are numbered in the order TaskRequestors yields them, so the first gets
                // "1", the second "2" and so on.
                Row row = gridServerLists.Rows.Add();
                taskRequestorToRow(ir, row);
            }

            // Runs once after refilling, so the settings for a preselected row are applied without
            // a selection event.
            handleBambooCase();

            // The requestor already held by the connection is reselected by ServerID. Row 0 is
            // skipped because it is the header and has no requestor.
            if (mConnection.TaskRequestor != null)
            {
                // Rows are compared by ServerID, not by object, so a requestor from an earlier
                // listing still finds its new row; the loop stops at the first match.
                foreach (Row row in gridServerLists.Rows)
                {
                    if (row.Index > 0)
                    {
                        ValsaFen.Interfaces.IRequestor ir = (ValsaFen.Interfaces.IRequestor)row.UserData;
                        if (mConnection.TaskRequestor.ServerID == ir.ServerID)
                        {
                            // The grid selects whole rows, so selecting from column 1 makes RowSel
                            // this row for the import, export and share methods.
                            gridServerLists.Select(row.Index, 1);
                            break;
                        }
                    }
                }
            }
        }
        

        #endregion              
        #region UI event handling methods

        /// <summary>
        /// Go button clicked.
        /// </summary>
        private void buttonServerURL_Click(object sender, System.EventArgs e)
        {
            // An empty box shows a prompt and leaves the grid and the Create button as they were.
            if (comboBoxServerSites.Text.Length == 0)
            {
                MessageBox.Show("Please enter a server url");
                return;
            }

            // The list is cleared before connecting, so a failed attempt leaves no stale rows.
            gridServerLists.Rows.Count = 1;
            
            // acquireServerSite reports its own errors, so this handler only decides what to
            // enable afterwards.
            if (this.acquireServerSite(this.comboBoxServerSites.Text))
            {
                // Creating a list is offered only for export and share. Import needs an existing
                // one.
                if (mAction != ImportExportActions.import)
                {
                    this.buttonCreate.Enabled = true;
                }

                if (mTarget != ImportExportTargets.sharepoint && mTarget != ImportExportTargets.basecamp)
                {
                    // Any target other than sharepoint or basecamp is only logged as an assertion;
                    // the grid is still filled.
                    Logger.LogAssert(false, "unhandled target type: " + mTarget.ToString());
                }

                fillServerLists();
            }
            else
            {
                // A failed acquire disables Create, and the grid keeps only the header row left by
                // the clear above.
                this.buttonCreate.Enabled = false;
            }
        }

        private void buttonCreate_Click(object sender, System.EventArgs e)
        {
            // On sharepoint this opens the add-list dialog on the current connection and, on OK
            // with a new requestor, appends that list to the grid and selects it.
            if (mTarget == ImportExportTargets.sharepoint)
            {
                // On the sharepoint target, uButtonOK_Click always creates a SharePoint2007
                // connection, which is what this cast expects.
                ValsaFen.Implementations.SharePoint2007.Connection spconn = (ValsaFen.Implementations.SharePoint2007.Connection)mConnection;
                // The add-list dialog works through the same connection the grid was filled from.
                AddSharePointTaskList addSharePointTaskList = new AddSharePointTaskList(spconn);
                if (mCurrentWorkspace != null)
                {
                    // The new list defaults to the project's name and notes.
                    addSharePointTaskList.TaskListTitle = mCurrentWorkspace.Project.DisplayName;
                    addSharePointTaskList.TaskListDescription = mCurrentWorkspace.Project.Notes;
                }

                // The dialog is disposed after either result; a cancelled dialog or one with no
                // new requestor leaves the grid unchanged.
                if (addSharePointTaskList.ShowDialog(this) == DialogResult.OK)
                {
                    if (addSharePointTaskList.NewTaskRequestor != null)
                    {
                        Row row = this.gridServerLists.Rows.Add();
                        // With three lists already shown, the grid has five rows after the add, so
                        // taskRequestorToRow labels the new one "4".
                        taskRequestorToRow(addSharePointTaskList.NewTaskRequestor, row);
                        // The new list is selected so that Next uses it.
                        gridServerLists.Select(row.Index, 1);
                    }
                }
                addSharePointTaskList.Dispose();
            }
            else if (mTarget == ImportExportTargets.basecamp)
            {
                mConnection.CreateProject("Not Supported", "Not Supported");
            }
        }

        private void buttonWorkspaceSettings_Click(System.Object sender, System.EventArgs e)
        {
            // The settings dialog receives the live workspace, and its dialog result is not
            // checked; whatever it leaves on the workspace is what the later import or export
            // reads.
            WorkspaceSettings dlg = new WorkspaceSettings(mCurrentWorkspace);
            dlg.ShowDialog(this);
            dlg.Dispose();
        }
        #endregion

        private void ImportExport_Load(object sender, EventArgs e)
        {
            Logger.EnteringMethod();

            // The name box is capped at the same limit pvtValidateProjectName cuts to, so typed
            // names never exceed it.
            uTextTDProjName.MaxLength = TDBounds.ProjectNameCharLimit;
            // Set for every action first; the invite case below replaces it with the Close
            // caption.
            uButtonCancel.Text = UIConfiguration.Cancel;

            switch (mAction)
            {
                case ImportExportActions.import:
                    // Import, export and share all open on the target selection page; only the
                    // window title differs.
                    this.Text = UIConfiguration.ImportDialogTitle;
                    uTabOptions.SelectedTab = tabPageEntry.Tab;
                    break;

                case ImportExportActions.export:
                    this.Text = UIConfiguration.ExportDialogTitle;
                    uTabOptions.SelectedTab = tabPageEntry.Tab;
                    break;

                case ImportExportActions.share:
                    this.Text = UIConfiguration.ShareDialogTitle;
                    uTabOptions.SelectedTab = tabPageEntry.Tab;
                    break;

                case ImportExportActions.invite:
                    // Invite skips the target page and opens directly on the invitations page.
                    this.Text = UIConfiguration.InviteDialogTitle;
                    // Member and pool lists must be filled before the invitations page is shown.
                    initializePools();
                    uTabOptions.SelectedTab = tabPageInviteMembers.Tab;
                    uButtonOK.Text = UIConfiguration.SendMail;
                    uButtonCancel.Text = UIConfiguration.Close;
                    break;
            }

            // This runs after the tab and texts above. For import, export and share,
            // pvtLoadTargets selects index 0, which makes the first list entry the target rather
            // than the one passed to the constructor.
            pvtLoadTargets();
            // For invite the combo stays empty, ListCount is 0, and nothing is selected.
            if (comboBoxTarget.ListCount > 0)
            {
                comboBoxTarget.SelectedIndex = 0;
            }

            Logger.ExitingMethod();
        }

        private void comboBoxTarget_SelChange(object sender, CancelEventArgs e)
        {
            Logger.EnteringMethod();

            // WillChangeToIndex is the row being moved to, looked up in mTargetList by position;
            // on export, index 4 gives excel.
            if (comboBoxTarget.WillChangeToIndex > -1)
            {
                mTarget = mTargetList[comboBoxTarget.WillChangeToIndex];
            }
            else
            {
                // A move to no row leaves the form without a target, so Finish and the server
                // steps match no branch until a row is chosen again.
                mTarget = ImportExportTargets.unknown;
            }

            pvtSetImpExpState();

            Logger.ExitingMethod();
        }

        private void button_ConfigurationClicked(object sender, EventArgs e)
        {
            EditConfiguration();
        }

        private void initializeLocalDirectories()
        {
            Logger.EnteringMethod();

            // Saved directories are appended without clearing the combo, so each call adds them
            // again.
            foreach (string s in GaldaBex.LocalWorkGroupConfiguration.LocalDirectories)
            {
                comboBoxLocalWorkgroupPath.AddItem(s);
            }

            Logger.ExitingMethod();
        }

        private void initializeSharePointSites()
        {
            
            // add a list of site urls to the dropdown box.
            Logger.EnteringMethod();

            // Saved site URLs are appended to the dropdown each time this runs.
            foreach (string s in GaldaBex.SharepointConfiguration.SharePointSites)
            {
                // Entries are appended to the same combo that initializeBasecampSites fills,
                // without clearing it first.
                this.comboBoxServerSites.AddItem(s);
            }

            // Add the last time we went to a URL we entered our info.
            if (mWorkingContext != null && mWorkingContext.LastBrowsedUri != null)
            {
                // The last browsed URI, when there is one, replaces whatever text the box held,
                // including a URL that pvtSetImpExpState prefilled from the workspace.
                this.comboBoxServerSites.Text = mWorkingContext.LastBrowsedUri.ToString();
            }

            Logger.ExitingMethod();
        }

        private void initializeBasecampSites()
        {
           // add a list of site urls to the dropdown box.
            Logger.EnteringMethod();

            // Same as initializeSharePointSites but with the saved Basecamp site list; both fill
            // comboBoxServerSites.
            foreach (string s in GaldaBex.BasecampConfiguration.BasecampSites)
            {
                this.comboBoxServerSites.AddItem(s);
            }

            // Add the last time we went to a URL we entered our info.
            if (mWorkingContext != null && mWorkingContext.LastBrowsedUri != null)
            {
                this.comboBoxServerSites.Text = mWorkingContext.LastBrowsedUri.ToString();
            }

            Logger.ExitingMethod();  
        }

        #region Invitations

        private void initializePools()
        {
            // Order matters: members must be in the list before matchMembersToPool compares the
            // pool nodes against them, and the pool tree must be loaded before its nodes are
            // collected.
            fillMembers();
            fillPool();
            matchMembersToPool();
        }
        
        /// <summary>
        /// A node's Name is a domain item ID. Only person leaves are added or removed, and every
        /// other case is logged and ignored.
        /// </summary>
        private void treeViewResourcePool_AfterCheck(object sender, TreeViewEventArgs e)
        {
            // Here we deal with a user having checked or unchecked a tree node

            if (mIgnoreTreeResourcePool_ItemCheck)
            {
                return;
            }

            // For invite opened from the constructor this is the connection pvtSetImpExpState
            // created; after a share it is the connection the share used.
            if (this.mConnection == null)
            {
                Logger.LogError("mConnection is null");
                return;
            }

            if (this.mCurrentWorkspace == null)
            {
                Logger.LogError("mCurrentWorkspace is null");
                return;
            }

            // The node's Name is looked up as a domain item ID; a missing item, a non-leaf or a
            // leaf that is not a person is logged and the check is left as the user set it.
            MinoNor.Item item = MinoNor.Domain.GetItem(e.Node.Name);

            if (item == null)
            {
                Logger.LogError("Null item for ID: " + e.Node.Name);
                return; 
            }

            if ((item is MinoNor.Leaf) == false)
            {
                Logger.LogError("Item not a leaf for ID: " + e.Node.Name);
                return;
            }

            MinoNor.Leaf personLeaf = (MinoNor.Leaf)item;
            if (personLeaf.IsPerson == false)
            {
                Logger.LogError("Leaf not a person for ID: " + e.Node.Name);
                return;
            }

            // The person leaf is converted into a member; for a removal only this object's ID is
            // used.
            TDINETMemberModel.Member member = personLeaf.ToMember();

            // Test the connection -- mConnection is connected
            if (mConnection.TestConnection() == false)
            {
                Logger.LogError("Connection Test Failed");
                return;
            }

            // The node's new check state picks the direction: ticked adds the person, unticked
            // removes them.
            if (e.Node.Checked)
            {
                // We need to add this member.
                if (mConnection.AddMember(member))
                {
                    // A member the server accepted is added to the current-member list already
                    // ticked, so the next Send Mail invites them.
                    this.checkedListBoxCurrentMembers.Items.Add(member,
                                                   CheckState.Checked);
                }
            }
            else
            {
                // We need to remove this member
                member = mCurrentWorkspace.Channel.FindMember(member.ID);
                // The member to remove is looked up in the workspace's channel by ID; a person who
                // is not a member there is ignored.
                if (member != null)
                {
                    if (mConnection.RemoveMember(member))
                    {
                        this.checkedListBoxCurrentMembers.Items.Remove(member);
                    }
                }
            }

            // Resource views reload after every handled check change, whether or not the server
            // call succeeded.
            if (mWorkingContext != null)
            {
                // Raised after both the add and the remove branch, including when the server
                // refused the change.
                mWorkingContext.FireRefreshResources(this);
            }
        }

        #endregion

        #region Event Handlers

        private void textBoxSharePointURL_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                this.buttonServerURL.PerformClick();
            }
        }
        #endregion

        private void buttonStop_Click(object sender, EventArgs e)
        {
            Logger.EnteringMethod();

            // Same rule as uButtonCancel_Click: closing from the invitations page is OK, and
            // anywhere else the share setup is cleared and the result is Cancel.
            if (uTabOptions.SelectedTab == tabPageInviteMembers.Tab)
            {
                DialogResult = DialogResult.OK;
            }
            else
            {
                mCurrentWorkspace.ClearShare();
                DialogResult = DialogResult.Cancel;
            }

            Close();

            Logger.ExitingMethod();
        }

        private void uButtonOK_Click(object sender, EventArgs e)
        {
            Logger.EnteringMethod();

            // The button is disabled while the project name is blank (see
            // uTextTDProjName_ValueChanged), so a click then does nothing.
            if (uButtonOK.Enabled)
            {
                // Dispatch is by the page currently shown, then by action and target. On the entry
                // page the target comes from the combo's current index through mTargetList, not
                // from mTarget; both agree once SelChange has run for that row.
                if (uTabOptions.SelectedTab == tabPageEntry.Tab)
                {
                    // The target is chosen in the target combo
                    ImportExportTargets target = mTargetList[comboBoxTarget.SelectedIndex];    
                    if (mAction == ImportExportActions.import)
                    {
                        switch (target)
                        {
                            // For a desktop import the work happens now, before the options page;
                            // a failed or cancelled import keeps the wizard on the entry page.
                            case ImportExportTargets.msProject:
                                // Desktop imports run as soon as the entry page is left. The
                                // wizard moves to the options page only after a successful import
                                // and otherwise stays on the entry page.
                                if (doImportMSProject())
                                {
                                    // Switching to the options page raises SelectedTabChanged,
                                    // which fills the name box and summary tree from the imported
                                    // project.
                                    uTabOptions.SelectedTab = tabPageImportExportDesktop.Tab;
                                    this.Activate();
                                }

                                break;

                            case ImportExportTargets.mManager:
                                if (doImportMManager())
                                {
                                    uTabOptions.SelectedTab = tabPageImportExportDesktop.Tab;
                                    this.Activate(); 
                                }

                                break;

                            case ImportExportTargets.sharepoint:
                                // A new connection is created on every pass through this page,
                                // replacing any earlier one. acquireServerSite, the grid and
                                // buttonCreate_Click all use the connection made here.
                                mConnection = new ValsaFen.Implementations.SharePoint2007.Connection(mCurrentWorkspace);
                                // The connection is given this form as its calling form before any
                                // site is acquired.
                                mConnection.CallingForm = this;
                                this.labelServerURL.Text = GaldaBex.UIConfiguration.LabelSharepointSiteURL;
                                // This runs after pvtSetImpExpState filled the URL box from the
                                // workspace, so a last browsed URI, if any, replaces that text.
                                initializeSharePointSites();
                                // The server page is reached only after the connection and site
                                // list are ready, so Go can use them immediately.
                                uTabOptions.SelectedTab = tabPageServer.Tab;
                                this.Activate();

                                break;

                            case ImportExportTargets.basecamp:
                                // Basecamp uses its own connection type and saved site list but
                                // the same server page, grid and buttons as SharePoint.
                                mConnection = new ValsaFen.Implementations.Basecamp.Connection(mCurrentWorkspace);
                                mConnection.CallingForm = this;
                                this.labelServerURL.Text = GaldaBex.UIConfiguration.LabelBasecampSiteURL;
                                initializeBasecampSites();
                                uTabOptions.SelectedTab = tabPageServer.Tab;
                                this.Activate(); 

                                break;
                        }
                    }
                    else if (mAction == ImportExportActions.export)
                    {
                        switch (target)
                        {
                            case ImportExportTargets.msProject:
                                // Export to a desktop file only moves to the options page. The
                                // file is written when Finish is pressed there.
                                uTabOptions.SelectedTab = tabPageImportExportDesktop.Tab;
                                this.Activate();
                                break;

                            case ImportExportTargets.mManager:
                                uTabOptions.SelectedTab = tabPageImportExportDesktop.Tab;
                                this.Activate();
                                break;

                            case ImportExportTargets.sharepoint:
                                mConnection = new ValsaFen.Implementations.SharePoint2007.Connection(mCurrentWorkspace);
                                mConnection.CallingForm = this;
                                this.labelServerURL.Text = GaldaBex.UIConfiguration.LabelSharepointSiteURL;
                                initializeSharePointSites();
                                uTabOptions.SelectedTab = tabPageServer.Tab;
                                this.Activate();

                                break;

                            case ImportExportTargets.basecamp:
                                mConnection = new ValsaFen.Implementations.Basecamp.Connection(mCurrentWorkspace);
                                mConnection.CallingForm = this;
                                this.labelServerURL.Text = GaldaBex.UIConfiguration.LabelBasecampSiteURL;
                                initializeBasecampSites();
                                uTabOptions.SelectedTab = tabPageServer.Tab;
                                this.Activate(); 

                                break;

                            // Excel also goes through the desktop options page, whose name box
                            // supplies the suggested file name.
                            case ImportExportTargets.excel:
                                uTabOptions.SelectedTab = tabPageImportExportDesktop.Tab;
                                this.Activate();
                                break;
                        }

                    }
                    else if (mAction == ImportExportActions.share)
                    {
                        switch (target)
                        {
                            case ImportExportTargets.sharepoint:
                                // ServerType is set before the connection is built. The invite
                                // page later reads it to pick the email template and to decide
                                // whether an invitation file must be saved.
                                mCurrentWorkspace.ServerType = IxlaRen.ServerTypes.SharePoint2007;
                                mConnection = new ValsaFen.Implementations.SharePoint2007.Connection(mCurrentWorkspace);
                                mConnection.CallingForm = this;
                                this.labelServerURL.Text = GaldaBex.UIConfiguration.LabelSharepointSiteURL;
                                initializeSharePointSites();
                                uTabOptions.SelectedTab = tabPageServer.Tab;
                                this.Activate();

                                break;

                            case ImportExportTargets.basecamp:
                                mCurrentWorkspace.ServerType = IxlaRen.ServerTypes.Basecamp;
                                mConnection = new ValsaFen.Implementations.Basecamp.Connection(mCurrentWorkspace);
                                mConnection.CallingForm = this;
                                this.labelServerURL.Text = GaldaBex.UIConfiguration.LabelBasecampSiteURL;
                                initializeBasecampSites();
                                uTabOptions.SelectedTab = tabPageServer.Tab;
                                this.Activate(); 

                                break;

                            case ImportExportTargets.localWorkgroup:
                                mCurrentWorkspace.ServerType = IxlaRen.ServerTypes.LocalNetwork;
                                // The local connection is created without a path;
                                // doShareLocalWorkgroup connects it later to the folder built from
                                // the typed path.
                                mConnection = new ValsaFen.Implementations.Local.Connection(mCurrentWorkspace);
                                mConnection.CallingForm = this;
                                initializeLocalDirectories();
                                uTabOptions.SelectedTab = tabPageLocalWorkgroup.Tab;
                                this.Activate();

                                break;

                            case ImportExportTargets.cloudWorkgroup:
                                mCurrentWorkspace.ServerType = IxlaRen.ServerTypes.Cloud;
                                // Cloud needs no further input; its page only shows instructions
                                // before Next runs the share.
                                mConnection = new ValsaFen.Implementations.Cloud.Connection(mCurrentWorkspace);
                                mConnection.CallingForm = this;
                                
                                uTabOptions.SelectedTab = tabPageCloudWorkgroup.Tab;
                                this.Activate();
                                break;

                        }
                    }
                }
                else if (uTabOptions.SelectedTab == tabPageImportExportDesktop.Tab)
                {
                    // Export Desktop Options
                    if (mAction == ImportExportActions.export)
                    {
                        // A failed or cancelled export keeps the wizard open on this page, so the
                        // user can try again or cancel.
                        if (mTarget == ImportExportTargets.msProject)
                        {
                            if (doExportMSProject())
                            {
                                DialogResult = DialogResult.OK;
                                Close();
                            }
                        }
                        else if (mTarget == ImportExportTargets.mManager)
                        {
                            if (doExportMManager())
                            {
                                DialogResult = DialogResult.OK;
                                Close();
                            }
                        }
                        else if (mTarget == ImportExportTargets.excel)
                        {
                            if (doExportExcel())
                            {
                                DialogResult = DialogResult.OK;
                                Close();
                            }
                        }
                    }
                    else if (mAction == ImportExportActions.import)
                    {
                        // The date box is visible only for import, set there to the project's
                        // start date when the page was entered.
                        if (this.uDateProjStart.Visible)
                        {
                            // An unchanged date is not passed on; a different date is applied to
                            // the project through ChangeDateStart on the root task.
                            if (((DateTime)this.uDateProjStart.Value).CompareTo(
                                mCurrentWorkspace.Project.DateStart.ToDateTime()) != 0)
                            {
                                ISODateTime startDate = new ISODateTime((DateTime)this.uDateProjStart.Value);
                                ProjectController.ChangeDateStart(mCurrentWorkspace.Project,
                                                                  mCurrentWorkspace.Project.TaskRoot,
                                                                  startDate);
                            }
                        }
 
                        // if the mCurrentWorkspace was populated with some tasks, then we need to retain the projectScopeID
                        String desktopScopeID = mCachedImportDesktopID;
                        // Trimming happens only when the summary tree is visible; otherwise the
                        // whole imported project is kept.
                        if (treeViewSummaryTasks.Visible)
                        {
                            TreeNode tn = treeViewSummaryTasks.SelectedNode;

                            // If nothing is selected, the first node is used.
                            // loadTreeViewSummaryTasks always adds the project's TaskRoot as that
                            // first node, so this falls back to importing everything.
                            if (tn == null)
                                tn = treeViewSummaryTasks.Nodes[0];

                            // With the fallback above this is non-null whenever the tree has at
                            // least one node, which loadTreeViewSummaryTasks guarantees.
                            if (tn != null)
                            {

                                // The node name is the Summary Task ID
                                string summaryTaskID = tn.Name;

                                // Are we using all the projects?
                                if (mCurrentWorkspace.Project.TaskRoot.ID != summaryTaskID)
                                {

                                    SymeRix.Task t = mCurrentWorkspace.Project.FindTask(summaryTaskID);
                                    // The scope ID becomes the chosen summary's DesktopID instead
                                    // of the imported file's ID.
                                    desktopScopeID = t.DesktopID;
                            
                                    // The record set is built before Clear, so the chosen subtree
                                    // survives the clear.
                                    RecordSet rsClip = t.ToRecordSet(Project.SchemaID, "clipboard");
                                    if (rsClip != null)
                                    {
                                        // Only this summary task's subtree stays in the project.
                                        // The record set is taken from the task first, and then
                                        // added back at the top level.
                                        mCurrentWorkspace.Project.Clear();
                                        // AddRecordSet with parent "" and ordinal -1 adds the
                                        // saved records back to the cleared project; when
                                        // ToRecordSet returns null the project is left whole.
                                        ProjectController.AddRecordSet(mCurrentWorkspace.Project, "", -1, rsClip);
                                    }
                                }
                            }
                        }

                        // The same trim and length limit as the name box's MaxLength apply.
                        String projName = pvtValidateProjectName(uTextTDProjName.Text);
                        // The name from the options page, after trimming and cutting, replaces the
                        // workspace name set during the import.
                        mCurrentWorkspace.DisplayName = projName;
                        // The desktop link and the scope ID are stored on the workspace only when
                        // Stay Connected is checked on this page. Otherwise the cached import
                        // details are dropped.
                        if (checkBoxImportExportStayConnected.Checked)
                        {
                            // The cached values come from the last successful desktop import run
                            // by this dialog on the entry page.
                            mCurrentWorkspace.DesktopType = mCachedImportDesktopType;
                            mCurrentWorkspace.DesktopURL = mCachedImportDesktopURL;
                            mCurrentWorkspace.DesktopID = mCachedImportDesktopID;

                            // And so that certain critical tasks get protected
                            mCurrentWorkspace.Project.OpenTransaction("Set DesktopScopeID");
                            mCurrentWorkspace.Project.DesktopScopeID = desktopScopeID;
                            mCurrentWorkspace.Project.CommitTransaction();

                        }

                    
                        // Import closes with OK whether or not Stay Connected was ticked.
                        DialogResult = DialogResult.OK;
                        Close();
                    }
                      

                }
                else if (uTabOptions.SelectedTab == tabPageServer.Tab)
                {
                    // Each server branch closes the form with OK only when its method returns
                    // true; otherwise the server page stays open.
                    if (mAction == ImportExportActions.import)
                    {
                        if (mTarget == ImportExportTargets.sharepoint)
                        {
                            // With no row selected the import returns false silently and the page
                            // stays open.
                            if (doImportSharePoint())
                            {
                                DialogResult = DialogResult.OK;
                                Close();
                            }
                        }
                        else if (mTarget == ImportExportTargets.basecamp)
                        {
                            if (doImportBasecamp())
                            {
                                DialogResult = DialogResult.OK;
                                Close();
                            }
                        }
                    }
                    else if (mAction == ImportExportActions.export)
                    {
                        if (mTarget == ImportExportTargets.sharepoint)
                        {
                            // No site is recorded and the project is not converted to shared after
                            // an export.
                            if (doExportSharePoint())
                            {
                                DialogResult = DialogResult.OK;
                                Close();
                            }
                        }
                        else if (mTarget == ImportExportTargets.basecamp)
                        {
                            if (doExportBasecamp())
                            {
                                DialogResult = DialogResult.OK;
                                Close();
                            }
                        }
                    }
                    else if (mAction == ImportExportActions.share)
                    {
                        if (mTarget == ImportExportTargets.sharepoint)
                        {
                            // On success the wizard does not close but continues on the
                            // invitations page below.
                            if (doShareSharePoint())
                            {
                                // Catch the case where the share carried back members.  In that case the user
                                // needs to indicate permissions for those members.
                                mAction = ImportExportActions.invite;
                                // mConnection from the share is kept, so ticking pool people adds
                                // them through the same server; these three calls do what
                                // initializePools does.
                                fillMembers();
                                fillPool();
                                matchMembersToPool();
                                uTabOptions.SelectedTab = tabPageInviteMembers.Tab;
                                uButtonOK.Text = UIConfiguration.SendMail;
                                uButtonCancel.Text = UIConfiguration.Close;
                                this.Activate();
                            }
                        }
                        else if (mTarget == ImportExportTargets.basecamp)
                        {
                            if (doShareBasecamp())
                            {
                                // Catch the case where the share carried back members.  In that case the user
                                // needs to indicate permissions for those members.
                                mAction = ImportExportActions.invite;
                                fillMembers();
                                fillPool();
                                matchMembersToPool();
                                uTabOptions.SelectedTab = tabPageInviteMembers.Tab;
                                uButtonOK.Text = UIConfiguration.SendMail;
                                uButtonCancel.Text = UIConfiguration.Close;
                                this.Activate();
                            }
                        }
                    }
                }
                else if (uTabOptions.SelectedTab == tabPageLocalWorkgroup.Tab)
                {
                    // The local workgroup share follows the same switch to invite mode as the
                    // server shares.
                    if (doShareLocalWorkgroup())
                    {
                        // Catch the case where the share carried back members.  In that case the user
                        // needs to indicate permissions for those members.
                        mAction = ImportExportActions.invite;
                        fillMembers();
                        fillPool();
                        matchMembersToPool();
                        uTabOptions.SelectedTab = tabPageInviteMembers.Tab;
                        uButtonOK.Text = UIConfiguration.SendMail;
                        uButtonCancel.Text = UIConfiguration.Close;
                        this.Activate();
                    }
                }
                else if (uTabOptions.SelectedTab == tabPageCloudWorkgroup.Tab)
                {
                    // The cloud share also continues into invite mode when it succeeds.
                    if (doShareCloudWorkgroup())
                    {
                        // Catch the case where the share carried back members.  In that case the user
                        // needs to indicate permissions for those members.
                        mAction = ImportExportActions.invite;
                        fillMembers();
                        fillPool();
                        matchMembersToPool();
                        uTabOptions.SelectedTab = tabPageInviteMembers.Tab;
                        uButtonOK.Text = UIConfiguration.SendMail;
                        uButtonCancel.Text = UIConfiguration.Close;
                        this.Activate();
                    }
                }
                else if (uTabOptions.SelectedTab == tabPageInviteMembers.Tab)
                {
                    // Sends invitations to the checked members and then closes the dialog with OK.
                    doInviteMembers();
                    // The dialog closes with OK even when doInviteMembers returned false; its
                    // message box is the only sign of that.
                    DialogResult = DialogResult.OK;
                    Close();
                }


            }

            Logger.ExitingMethod();
        }

        private void uButtonCancel_Click(object sender, EventArgs e)
        {
            Logger.EnteringMethod();

            // On the invitations page the share has already happened, so closing counts as OK. On
            // any earlier page ClearShare undoes the share setup and the dialog returns Cancel.
            if (uTabOptions.SelectedTab == tabPageInviteMembers.Tab)
            {
                // Once the invitations page is shown the share is kept, so no ClearShare is done.
                DialogResult = DialogResult.OK;
            }
            else
            {
                mCurrentWorkspace.ClearShare();
                DialogResult = DialogResult.Cancel;
            }
            // Close runs after the result is set, so the caller of ShowDialog receives that
            // result.
            Close();

            Logger.ExitingMethod();
        }

        /// <summary>
        /// Recurses through summary children only, so leaf tasks never appear in the tree.
        /// </summary>
        private void addTreeViewSummaryTask(TreeNode parentNode, SymeRix.Task task)
        {
            // Nodes.Add(key, text) makes the task ID the node's Name and the display name its
            // text.
            TreeNode newNode = parentNode.Nodes.Add(task.ID, task.DisplayName);

            // Root R with summary S holding summary T and leaf L gives the tree R, S, T; L is left
            // out because it is not a summary.
            foreach (SymeRix.Task child in task.SubTasks)
            {
                if (child.IsSummary)
                {
                    addTreeViewSummaryTask(newNode, child);
                }
            }
        }

        /// <summary>
        /// Each node's key is the task ID and its text the display name. uButtonOK_Click and
        /// workspaceFromTreeViewSummary read that key back as the summary task ID. Only summary
        /// tasks are listed, and the root is always the first node.
        /// </summary>
        private void loadTreeViewSummaryTasks()
        {
            // Clearing first means repeated visits to the options page do not add another copy of
            // the tree.
            this.treeViewSummaryTasks.Nodes.Clear();
            TreeNode newNode = this.treeViewSummaryTasks.Nodes.Add(mCurrentWorkspace.Project.TaskRoot.ID, mCurrentWorkspace.Project.TaskRoot.DisplayName);

            foreach (SymeRix.Task child in mCurrentWorkspace.Project.TaskRoot.SubTasks)
            {
                if (child.IsSummary)
                {
                    addTreeViewSummaryTask(newNode, child);
                }
            }

            // Expanding shows every summary level at once, so any summary can be picked without
            // opening branches.
            newNode.ExpandAll();
            // The root is selected last, which raises AfterSelect after all nodes exist.
            this.treeViewSummaryTasks.SelectedNode = newNode;
        }

        private void uTabOptions_SelectedTabChanged(object sender, Infragistics.Win.UltraWinTabControl.SelectedTabChangedEventArgs e)
        {
            // Entering the options page resets the name, turns the button into Finish and rebuilds
            // the summary tree. The tree selects its root node, and that selection copies the
            // root's display name into the name box through treeViewSummaryTasks_AfterSelect.
            if (e.Tab == tabPageImportExportDesktop.Tab)
            {
                this.uTextTDProjName.Text = mCurrentWorkspace.Project.DisplayName;
                this.uButtonOK.Text = UIConfiguration.Finish;
                this.treeViewSummaryTasks.Visible = true;
                this.uLabelSummaryTask.Visible = true;
                // The tree is rebuilt on every visit, so it reflects the project as it stands at
                // that moment.
                loadTreeViewSummaryTasks();

                // The start date can be changed only on import. Export hides it.
                if (mAction == ImportExportActions.import)
                {
                    this.uLabelProjStart.Visible = true;
                    this.uDateProjStart.Visible = true;
                    // The box shows the project's current start date; uButtonOK_Click compares it
                    // against that date on Finish.
                    this.uDateProjStart.Value = mCurrentWorkspace.Project.DateStart.ToDateTime();
                }
                else if (mAction == ImportExportActions.export)
                {
                    // Export hides the start date, and uButtonOK_Click reads it only when visible.
                    this.uLabelProjStart.Visible = false;
                    this.uDateProjStart.Visible = false;
                }
            }
            else if (e.Tab.Key == "tabFileType")
            {
                this.uButtonOK.Text = UIConfiguration.Next;
            }
        }

        private void uTextTDProjName_ValueChanged(object sender, EventArgs e)
        {
            // The cast holds because this handler is wired only to the name box.
            C1TextBox ctb = (C1TextBox)sender;
            String trimmedName = ctb.Text.Trim();
            // A name that is empty or only spaces disables Next or Finish. "  A " keeps it
            // enabled.
            this.uButtonOK.Enabled = trimmedName.Length > 0 ? true : false;
        }

        private void rButton_CheckedChanged(object sender, EventArgs e)
        {
            RadioButton rButton = (RadioButton)sender;
            // Each radio button's Tag must hold a string.
            mNewProjType = (string)rButton.Tag;   // blank, template, import link, 
        }

        private void buttonBrowseNetworks_Click(object sender, EventArgs e)
        {
            // The dialog allows creating a folder, and its description comes from the local
            // workgroup configuration.
            FolderBrowserDialog fbd = new FolderBrowserDialog();
            fbd.ShowNewFolderButton = true;
            // Browsing starts at the network root, since the share needs a path that starts with a
            // backslash.
            FolderBrowserDialogEx.SetRootFolder(fbd, FolderBrowserDialogEx.CsIdl.Network);
            fbd.Description = GaldaBex.LocalWorkGroupConfiguration.ConnectionWizardFolderBrowserDescription;
            string path = comboBoxLocalWorkgroupPath.Text;
            // Any typed path is offered as the start, and it is kept unchanged if the browser is
            // cancelled.
            fbd.SelectedPath = path;
            // A cancelled browser leaves path as the typed text, so the box is rewritten with the
            // same value.
            if (fbd.ShowDialog(this) == DialogResult.OK)
            {
                path = fbd.SelectedPath;
            }
            this.comboBoxLocalWorkgroupPath.Text = path;
        }

        /// <summary>
        /// The project name follows the selected summary task. This also fires when the tree
        /// selects its root programmatically.
        /// </summary>
        private void treeViewSummaryTasks_AfterSelect(object sender, TreeViewEventArgs e)
        {
            // Selecting summary "Phase 1" sets the name box to "Phase 1", replacing anything typed
            // earlier.
            this.uTextTDProjName.Text = e.Node.Text;
        }

        private void gridServerLists_AfterSelChange(object sender, RangeEventArgs e)
        {
            // Reapplies the bamboo settings on each selection change in the server grid.
            handleBambooCase();
        }

        /// <summary>
        /// Applies only to SharePoint task lists whose name contains "bamboo" in any case. It sets
        /// the task filter and turns on sending for the "M" switch. It runs on selection, so the
        /// workspace changes as soon as the row is picked, before Next.
        /// </summary>
        private void handleBambooCase()
        {
            // Row 0 is the header, and rows without a requestor are skipped.
            if (gridServerLists.RowSel < 1)
                return;

            // The requestor is read from the selected row's UserData, where taskRequestorToRow
            // stored it.
            ValsaFen.Interfaces.ITaskRequestor tr = (ValsaFen.Interfaces.ITaskRequestor)gridServerLists.Rows[gridServerLists.RowSel].UserData;
            if (tr == null)
                return;
            if (tr is ValsaFen.Implementations.SharePoint2007.TaskRequestor)
            {
                // ToLower makes the match case-insensitive: "Bamboo Tasks" becomes "bamboo tasks"
                // and contains the marker.
                string name = tr.DisplayName.ToLower();
                if (name.Contains(cLowerBamboo))
                {
                    mCurrentWorkspace.ServerTaskFilter = ProjectConfiguration.TaskFilters.AllTasks;
                    string s = mCurrentWorkspace.MemberFieldSwitches;
                    List<FieldSwitch> fs = FieldSwitch.ToList(s);

                    foreach (FieldSwitch switches in fs)
                    {
                        // Only the first "M" switch gets ToService; its FromService is left as it
                        // was, unlike the "AD" change in the imports.
                        if (switches.TDName == "M")
                        {
                            switches.ToService = true;
                            break;
                        }
                    }
                    // The switch string is written back even when no "M" switch was found.
                    mCurrentWorkspace.MemberFieldSwitches = FieldSwitch.ToString(fs);
                }
            }
        }
    }
}
