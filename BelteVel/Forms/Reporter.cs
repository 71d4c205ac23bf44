/*
 * Two dialogs show the progress of long operations in an output list, a status-bar label and a
 * progress bar, which each constructor wraps in an ActivityReporter. ShareReporter starts a timer
 * when it loads, and the first tick hands the form and its reporter to the connection, then calls
 * Publish and records the outcome in DialogResult. DesktopReporter, once shown, either waits for
 * the user to pick a baseline or runs its action at once. The action sends the workspace,
 * ActiveProject and baseline to an Integrator. ActiveProject is set only through its property, so
 * it must be assigned before the form is shown.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

using Microsoft.Office.Interop.MSProject;

using ValsaFen;
using ValsaFen.Information;
using ValsaFen.Interfaces;
using GaldaBex;
using MinoNor;
using ValtaTix;
using ValneMex.MSProject;
using IxlaRen;
using TDINETMemberModel;
using CymeRo;
using SymeRix;
using FenvoVan;
using FenvoVan.Forms.Application;
using FenvoVan.Forms.UI;
using BelteVel.Classes;
using MeldaNo;
using DorveNex;


namespace BelteVel.Forms
{
    public class ShareReporter : Form 
	{
		#region properties
        /// <summary>
        /// Replacing this before the form loads changes which reporter timer1_Tick passes to the
        /// connection; by default it writes into this form's own controls.
        /// </summary>
        public IActivityReporter ActivityReporter
        {
            get { return mActivityReporter; }
            set { mActivityReporter = value; }
        }
        #endregion
		#region fields
        private IWorkspace mCurrentWorkspace;
        private IConnection mCurrentConnection;
        private IActivityReporter mActivityReporter;
        private bool mClearTaskList;
        /// <summary>
        /// Field initializers run before the constructor body, so this is read once per form; when
        /// ShowUpdateReportValue is "0" the form closes after the share whatever the auto-close
        /// setting is.
        /// </summary>
        private bool mForceAutoClose = (UIConfiguration.ShowUpdateReportValue == "0");
        private System.ComponentModel.IContainer components;
        private C1.Win.C1Ribbon.C1StatusBar statusBar;
        private C1.Win.C1Ribbon.RibbonProgressBar ribbonProgressBar1;
        private C1.Win.C1Ribbon.RibbonLabel ribbonLabel1;
        private C1.Win.C1Ribbon.RibbonButton buttonClose;
        private FenvoVan.Banner banner1;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.ListBox listBoxOutput;
        private System.Windows.Forms.Label label1;
        private C1.Win.C1Input.C1Button buttonSaveToFile;
        private System.Windows.Forms.CheckBox checkBoxAutoClose;
        private System.Windows.Forms.Timer timer1;
		#endregion
        #region constructors
        /// <summary>
        /// InitializeComponent has to run first because both InitializeConfiguration and the
        /// ActivityReporter use controls it creates, such as ribbonProgressBar1 with its Maximum of
        /// 150.
        /// </summary>
        public ShareReporter(IWorkspace iWorkspace, IConnection iConnection, bool clearTaskList)
        {
            InitializeComponent();
            InitializeConfiguration();
            this.Icon = FenvoVan.CommonImages.ActiveIcon;
            mCurrentWorkspace = iWorkspace;
            mCurrentConnection = iConnection;
            mClearTaskList = clearTaskList;
            mActivityReporter = new ActivityReporter(ribbonProgressBar1.Maximum, statusBar, listBoxOutput, ribbonLabel1, ribbonProgressBar1);
        }
        #endregion
        #region methods
        /// <summary>
        /// Opens the configuration dialog on the update-report keys, reloads the checkbox only when
        /// the user confirms with OK, and then disposes the dialog on either outcome.
        /// </summary>
        private void EditConfiguration()
        {
            Logger.EnteringMethod();
            List<string> editList = UIConfiguration.UpdateReportKeys;
            FenvoVan.Forms.UI.Configuration newConfiguration = new FenvoVan.Forms.UI.Configuration(editList);
            if (newConfiguration.ShowDialog(this) == DialogResult.OK)
            {
                InitializeConfiguration();
            }
            newConfiguration.Dispose();
            Logger.ExitingMethod();
        }
        public void InitializeConfiguration()
        {
            checkBoxAutoClose.Text = UIConfiguration.AutoCloseShareReport;
            // Only the exact string "1" ticks the box; any other configured value leaves it
            // unticked.
            if (UIConfiguration.AutoCloseShareReportValue == "1")
            {
                checkBoxAutoClose.Checked = true;
            }
            else
            {
                checkBoxAutoClose.Checked = false;
            }
        }
        #endregion
        #region helpers
        /// <summary>
        /// Update Configuration Clicked
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void banner1_ConfigurationClicked(object sender, EventArgs e)
        {
            EditConfiguration();
        }
        /// <summary>
        /// Close Button Clicked
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void buttonClose_Click(object sender, EventArgs e)
        {
            // The result stays as timer1_Tick left it, OK only after a successful Publish, so
            // closing the report of a failed share reports Cancel.
            Close();
        }
        /// <summary>
        /// Timer Executed
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void timer1_Tick(object sender, EventArgs e)
        {
            // The timer is switched off before the long Publish call, so the share runs only once
            // for this form.
            timer1.Enabled = false;
            if(mCurrentWorkspace != null && mCurrentConnection != null)
            {
                // The connection must know this form and this reporter before Publish, so its
                // prompts sit over this dialog and its progress lines fill listBoxOutput.
                mCurrentConnection.CallingForm = this;
                mCurrentConnection.ActivityReporter = mActivityReporter;
                // Publish takes mClearTaskList from the constructor and returns true on success;
                // on false DialogResult keeps whatever value it had.
                if (mCurrentConnection.Publish(mClearTaskList))
                {
                    DialogResult = DialogResult.OK;
                }
                // The form that showed this dialog gets the connection back, so prompts after the
                // share appear over it, not over this dialog once it is disposed.
                mCurrentConnection.CallingForm = Owner;
            }
            else
            {
                // With no workspace or no connection, nothing is published and the result is
                // Cancel.
                DialogResult = DialogResult.Cancel;
            }
            // If neither setting asks for closing, the form stays open so the output can be read
            // or saved.
            if (UIConfiguration.AutoCloseShareReportValue == "1" || mForceAutoClose)
            {
                Close();
            }
        }
        /// <summary>
        /// Save To File
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void buttonSaveToFile_Click(object sender, EventArgs e)
        {
            // Writes every line of listBoxOutput to a text file the user picks, defaulting to the
            // user's documents folder.
            SaveFileDialog sfd = new SaveFileDialog();
            sfd.Title = BaseConfiguration.IntelliGanttDisplayName;
            sfd.OverwritePrompt = true;
            string DefaultFileNameAndExtension = "IntelliGantt Share.txt";
            sfd.FileName = DefaultFileNameAndExtension;
            sfd.InitialDirectory = System.Environment.GetFolderPath(System.Environment.SpecialFolder.Personal);
            sfd.Filter = "Text Files (*.txt)|*.*|All Files (*.*)|*.*";
            if (sfd.ShowDialog(this) == DialogResult.OK)
            {
                // The writer replaces any existing file, which the overwrite prompt has already
                // confirmed; each item is cast to string, so an item of any other type throws
                // InvalidCastException before Close runs.
                TextWriter tw = new StreamWriter(sfd.FileName);
                foreach (object o in listBoxOutput.Items)
                {
                    tw.WriteLine((string)o);
                }
                tw.Close();
            }
        }
        /// <summary>
        /// LOAD left set for timer to execute
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ShareReporter_Load(object sender, EventArgs e)
        {
            // Load only starts the timer, which lets the form finish appearing before timer1_Tick
            // begins the share.
            timer1.Enabled = true;
        }
        #endregion

        #region Windows Forms Designer generated code
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            // components owns timer1 because the timer was created with it, so disposing it here
            // also disposes the timer.
            if( disposing )
            {
                if(components != null)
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
        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ShareReporter));
            this.statusBar = new C1.Win.C1Ribbon.C1StatusBar();
            this.ribbonProgressBar1 = new C1.Win.C1Ribbon.RibbonProgressBar();
            this.ribbonLabel1 = new C1.Win.C1Ribbon.RibbonLabel();
            this.buttonClose = new C1.Win.C1Ribbon.RibbonButton();
            this.panel1 = new System.Windows.Forms.Panel();
            this.banner1 = new FenvoVan.Banner();
            this.listBoxOutput = new System.Windows.Forms.ListBox();
            this.label1 = new System.Windows.Forms.Label();
            this.buttonSaveToFile = new C1.Win.C1Input.C1Button();
            this.checkBoxAutoClose = new System.Windows.Forms.CheckBox();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
             ((System.ComponentModel.ISupportInitialize)(this.statusBar)).BeginInit();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // statusBar
            // 
            this.statusBar.LeftPaneItems.Add(this.ribbonProgressBar1);
            this.statusBar.LeftPaneItems.Add(this.ribbonLabel1);
            this.statusBar.Name = "statusBar";
            this.statusBar.RightPaneItems.Add(this.buttonClose);
            /* 
                ribbonProgressBar1 
            */
            this.ribbonProgressBar1.ID = "ribbonProgressBar1";
            this.ribbonProgressBar1.Maximum = 150;
            this.ribbonProgressBar1.Width = 150;
            // 
            // ribbonLabel1
            // 
            this.ribbonLabel1.ID = "ribbonLabel1";
            this.ribbonLabel1.Text = "Current Action";
            // 
            // buttonClose
            // 
            this.buttonClose.ID = "buttonClose";
            this.buttonClose.SmallImage = ((System.Drawing.Image)(resources.GetObject("buttonClose.SmallImage")));
            this.buttonClose.Text = "Close";
            this.buttonClose.Click += new EventHandler(buttonClose_Click);
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.banner1);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(564, 61);
            this.panel1.TabIndex = 4;
            // 
            // banner1
            // 
            this.banner1.AutoSize = true;
            this.banner1.BackColor = System.Drawing.Color.White;
            this.banner1.DisplayText = "What is a Share Reporter?";
            this.banner1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.banner1.Location = new System.Drawing.Point(0, 0);
            this.banner1.Name = "banner1";
            this.banner1.Size = new System.Drawing.Size(564, 61);
            this.banner1.TabIndex = 2;
            this.banner1.URI = new System.Uri("http://www.vendor.example/support/ShareReporter.html", System.UriKind.Absolute);
            this.banner1.ConfigurationClicked += new EventHandler(banner1_ConfigurationClicked);
            // 
            // listBoxOutput
            // 
            this.listBoxOutput.FormattingEnabled = true;
            this.listBoxOutput.HorizontalScrollbar = true;
            this.listBoxOutput.ItemHeight = 15;
            this.listBoxOutput.Location = new System.Drawing.Point(29, 91);
            this.listBoxOutput.Name = "listBoxOutput";
            this.listBoxOutput.Size = new System.Drawing.Size(498, 169);
            this.listBoxOutput.TabIndex = 6;

            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(26, 72);
            this.label1.MaximumSize = new System.Drawing.Size(400, 15);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(57, 15);
            this.label1.TabIndex = 13;
            this.label1.Text = "Sharing...";
            // 
            // buttonSaveToFile
            // 
            this.buttonSaveToFile.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonSaveToFile.Location = new System.Drawing.Point(437, 280);
            this.buttonSaveToFile.Name = "buttonSaveToFile";
            this.buttonSaveToFile.Size = new System.Drawing.Size(90, 24);
            this.buttonSaveToFile.TabIndex = 15;
            this.buttonSaveToFile.Text = "Save to File";
            this.buttonSaveToFile.UseVisualStyleBackColor = true;

            this.buttonSaveToFile.VisualStyleBaseStyle = C1.Win.C1Input.VisualStyle.Office2007Blue;
            this.buttonSaveToFile.Click += new EventHandler(buttonSaveToFile_Click);
            // 
            // checkBoxAutoClose
            // 
            this.checkBoxAutoClose.AutoSize = true;
            this.checkBoxAutoClose.Location = new System.Drawing.Point(29, 284);
            this.checkBoxAutoClose.Name = "checkBoxAutoClose";
            this.checkBoxAutoClose.Size = new System.Drawing.Size(200, 19);
            this.checkBoxAutoClose.TabIndex = 14;
            this.checkBoxAutoClose.Text = "Close this window when finished";
            this.checkBoxAutoClose.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.checkBoxAutoClose.UseVisualStyleBackColor = true;
            // 
            // timer1
            // 
            this.timer1.Tick += new EventHandler(timer1_Tick);
            // 
            // ShareReporter
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(564, 355);
            this.Controls.Add(this.buttonSaveToFile);
            this.Controls.Add(this.checkBoxAutoClose);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.listBoxOutput);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.statusBar);
            this.Font = new System.Drawing.Font("Corbel", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ShareReporter";
            this.Text = "Share Reporter";
            this.Load += new System.EventHandler(ShareReporter_Load);
            ((System.ComponentModel.ISupportInitialize)(this.statusBar)).EndInit();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion			
        #endregion
	}

    /// <summary>
    /// Runs a report of estimates or actuals into a Project desktop and shows its progress. The
    /// action is fixed when the form is built.
    /// </summary>
    public class DesktopReporter : Form
    {
		#region properties
        public IActivityReporter ActivityReporter
        {
            get { return mActivityReporter; }
            set { mActivityReporter = value; }
        }
        /// <summary>
        /// Read-only; set from the constructor argument.
        /// </summary>
        public IWorkspace Workspace
        {
            get
            {
                return mWorkspace;
            }
        }
        public DesktopReporterActions Action
        {
            get
            {
                return mAction;
            }
        }
        public Microsoft.Office.Interop.MSProject.Project ActiveProject
        {
            get { return mActiveProject; }
            set { mActiveProject = value; }
        }
        /// <summary>
        /// Only stores a value; doAction takes the baseline from the list selection, not from this
        /// property.
        /// </summary>
        public Baselines MSBaseline
        {
            get { return mBaseline; }
            set { mBaseline = value; }
        }
        #endregion
		#region public enumerators
		/// <summary>
		/// With unknown, doAction reports neither estimates nor actuals and only posts its
		/// completion message.
		/// </summary>
		public enum DesktopReporterActions
		{
			unknown
			, reportEstimates
			, reportActuals
		}
        #endregion
		#region fields
        private IWorkspace mWorkspace;
        private Microsoft.Office.Interop.MSProject.Project mActiveProject;
        private DesktopReporterActions mAction;
        private Baselines mBaseline;
        private IActivityReporter mActivityReporter;
        private System.ComponentModel.IContainer components;
        private C1.Win.C1Ribbon.C1StatusBar statusBar;
        private C1.Win.C1Ribbon.RibbonProgressBar ribbonProgressBar1;
        private C1.Win.C1Ribbon.RibbonLabel ribbonLabel1;
        private System.Windows.Forms.Panel panel1;
        private FenvoVan.Banner banner1;
        private System.Windows.Forms.ListBox listBoxBaselines;
        private C1.Win.C1Input.C1Button buttonUseThisBaseline;
        private System.Windows.Forms.ListBox listBoxOutput;
        private C1.Win.C1Ribbon.RibbonButton ribbonButton1;
		#endregion
        #region constructors
        /// <summary>
        /// The workspace is dereferenced here, so a null workspace throws. The baseline controls
        /// are shown only for estimates on a Project desktop, the same test DesktopReporter_Shown
        /// uses to decide whether to wait for the user.
        /// </summary>
        public DesktopReporter(IWorkspace iw, DesktopReporterActions action)
        {
            InitializeComponent();
            InitializeConfiguration();
            this.Icon = FenvoVan.CommonImages.ActiveIcon;
            mWorkspace = iw;
            mAction = action;
            mActivityReporter = new ActivityReporter(ribbonProgressBar1.Maximum, statusBar, listBoxOutput, ribbonLabel1, ribbonProgressBar1);
            if (mAction == DesktopReporterActions.reportEstimates
                && mWorkspace.DesktopType == DesktopTypes.MSProject)
            {
                listBoxBaselines.Visible = true;
                buttonUseThisBaseline.Visible = true;
            }
            else
            {
                listBoxBaselines.Visible = false;
                buttonUseThisBaseline.Visible = false;
            }
        }
        #endregion
        #region methods
        /// <summary>
        /// Edits three fixed configuration keys and reloads the control texts only when the dialog
        /// returns OK.
        /// </summary>
        public void EditConfiguration()
        {
            Logger.EnteringMethod();
            List<string> editList = new List<string>();
            editList.Add("ListBoxBaseLines");
            editList.Add("ListBoxOutput");
            editList.Add("ButtonUseThisBaseline");
            FenvoVan.Forms.Application.Configuration newConfiguration = new FenvoVan.Forms.Application.Configuration(editList);
            if (newConfiguration.ShowDialog(this) == DialogResult.OK)
            {
                InitializeConfiguration();
            }
            newConfiguration.Dispose();
            Logger.ExitingMethod();
        }

        /// <summary>
        /// Called from the constructor and again after a confirmed configuration edit.
        /// </summary>
        public void InitializeConfiguration()
        {
            Logger.EnteringMethod();
            listBoxBaselines.Text = ApplicationConfiguration.ListBoxBaseLines;
            listBoxOutput.Text = ApplicationConfiguration.ListBoxBaseLines;
            buttonUseThisBaseline.Text = ApplicationConfiguration.ButtonUseThisBaseline;
            Logger.ExitingMethod();
        }
        #endregion
        #region helpers

        /// <summary>
        /// The order of these eleven entries must match the index mapping in getSelectedBaseline;
        /// adding, removing or reordering one shifts every later baseline.
        /// </summary>
        private void fillBaselines()
        {
            listBoxBaselines.Items.Add("Baseline");
            listBoxBaselines.Items.Add("Baseline 1");
            listBoxBaselines.Items.Add("Baseline 2");
            listBoxBaselines.Items.Add("Baseline 3");
            listBoxBaselines.Items.Add("Baseline 4");
            listBoxBaselines.Items.Add("Baseline 5");
            listBoxBaselines.Items.Add("Baseline 6");
            listBoxBaselines.Items.Add("Baseline 7");
            listBoxBaselines.Items.Add("Baseline 8");
            listBoxBaselines.Items.Add("Baseline 9");
            listBoxBaselines.Items.Add("Baseline 10");
        }

        /// <summary>
        /// Maps the list position to a baseline: index 0 gives Baseline and index 3 gives
        /// Baseline3. No selection (-1) or any index above 10 gives Unknown.
        /// </summary>
        private Baselines getSelectedBaseline()
        {
            if (listBoxBaselines.SelectedIndex == 0)
            {
                return Baselines.Baseline;
            }
            if (listBoxBaselines.SelectedIndex == 1)
            {
                return Baselines.Baseline1;
            }
            if (listBoxBaselines.SelectedIndex == 2)
            {
                return Baselines.Baseline2;
            }
            if (listBoxBaselines.SelectedIndex == 3)
            {
                return Baselines.Baseline3;
            }
            if (listBoxBaselines.SelectedIndex == 4)
            {
                return Baselines.Baseline4;
            }
            if (listBoxBaselines.SelectedIndex == 5)
            {
                return Baselines.Baseline5;
            }
            if (listBoxBaselines.SelectedIndex == 6)
            {
                return Baselines.Baseline6;
            }
            if (listBoxBaselines.SelectedIndex == 7)
            {
                return Baselines.Baseline7;
            }
            if (listBoxBaselines.SelectedIndex == 8)
            {
                return Baselines.Baseline8;
            }
            if (listBoxBaselines.SelectedIndex == 9)
            {
                return Baselines.Baseline9;
            }
            if (listBoxBaselines.SelectedIndex == 10)
            {
                return Baselines.Baseline10;
            }
            return Baselines.Unknown;
        }

        /// <summary>
        /// Shown fires after the form is visible, so progress lines appear as they are written. In
        /// the chooser case the first baseline is preselected and nothing runs until the button is
        /// clicked.
        /// </summary>
        private void DesktopReporter_Shown(object sender, EventArgs e)
        {
            if (mAction == DesktopReporterActions.reportEstimates
                && mWorkspace.DesktopType == DesktopTypes.MSProject)
            {
                fillBaselines();
                listBoxBaselines.SelectedIndex = 0;
            }
            else
            {
                doAction();
            }
        }

        private void buttonUseThisBaseline_Click(object sender, EventArgs e)
        {
            // Each click runs the whole action again with the baseline selected at that moment.
            doAction();
        }

        /// <summary>
        /// Does nothing on any desktop type other than MSProject, not even the completion message.
        /// A new Integrator writing to this form's reporter is built on every call.
        /// </summary>
        private void doAction()
        {
            if (mWorkspace.DesktopType == DesktopTypes.MSProject)
            {
                Integrator msp = new Integrator(mActivityReporter);
                if (mAction == DesktopReporterActions.reportEstimates)
                {
                    msp.ReportEstimates(mWorkspace, mActiveProject, getSelectedBaseline());
                }
                else if (mAction == DesktopReporterActions.reportActuals)
                {
                    msp.ReportActuals(mWorkspace, mActiveProject);
                }
                // Posted after either report returns, and also for the unknown action, where no
                // report runs.
                mActivityReporter.Message = "Completed";
            }
        }

        private void ribbonButton1_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void button_ConfigurationClicked(object sender, EventArgs e)
        {
            EditConfiguration();
        }
        #endregion 

        #region Windows Forms Designer generated code
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            // InitializeComponent never assigns components here, so the null check skips it;
            // base.Dispose still disposes the child controls.
            if( disposing )
            {
                if(components != null)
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
        private void InitializeComponent() {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DesktopReporter));
            this.statusBar = new C1.Win.C1Ribbon.C1StatusBar();
            this.ribbonProgressBar1 = new C1.Win.C1Ribbon.RibbonProgressBar();
            this.ribbonLabel1 = new C1.Win.C1Ribbon.RibbonLabel();
            this.ribbonButton1 = new C1.Win.C1Ribbon.RibbonButton();
            this.panel1 = new System.Windows.Forms.Panel();
            this.banner1 = new FenvoVan.Banner();
            this.listBoxBaselines = new System.Windows.Forms.ListBox();
            this.buttonUseThisBaseline = new C1.Win.C1Input.C1Button();
            this.listBoxOutput = new System.Windows.Forms.ListBox();
             ((System.ComponentModel.ISupportInitialize)(this.statusBar)).BeginInit();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // statusBar
            // 
            this.statusBar.LeftPaneItems.Add(this.ribbonProgressBar1);
            this.statusBar.LeftPaneItems.Add(this.ribbonLabel1);
            this.statusBar.Name = "statusBar";
            this.statusBar.RightPaneItems.Add(this.ribbonButton1);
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
            this.ribbonLabel1.Text = "Label";
            // 
            // ribbonButton1
            // 
            this.ribbonButton1.ID = "ribbonButton1";
            this.ribbonButton1.SmallImage = ((System.Drawing.Image)(resources.GetObject("ribbonButton1.SmallImage")));
            this.ribbonButton1.Text = "Close";
            this.ribbonButton1.Click += new EventHandler(ribbonButton1_Click);
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.banner1);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(501, 56);
            this.panel1.TabIndex = 1;
            // 
            // banner1
            // 
            this.banner1.AutoSize = true;
            this.banner1.BackColor = System.Drawing.Color.White;
            this.banner1.DisplayText = "More about applying estimates and actuals";
            this.banner1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.banner1.Location = new System.Drawing.Point(0, 0);
            this.banner1.Name = "banner1";
            this.banner1.Size = new System.Drawing.Size(501, 56);
            this.banner1.TabIndex = 0;
            this.banner1.URI = new System.Uri("http://www.vendor.example/support/ApplyingEstimatesAndActuals.html", System.UriKind.Absolute);
            this.banner1.ConfigurationClicked += new EventHandler(button_ConfigurationClicked);
            // 
            // listBoxBaselines
            // 
            this.listBoxBaselines.FormattingEnabled = true;
            this.listBoxBaselines.ItemHeight = 15;
            this.listBoxBaselines.Location = new System.Drawing.Point(56, 64);
            this.listBoxBaselines.Name = "listBoxBaselines";
            this.listBoxBaselines.Size = new System.Drawing.Size(225, 79);
            this.listBoxBaselines.TabIndex = 2;
            // 
            // buttonUseThisBaseline
            // 
            this.buttonUseThisBaseline.Location = new System.Drawing.Point(315, 89);
            this.buttonUseThisBaseline.Name = "buttonUseThisBaseline";
            this.buttonUseThisBaseline.Size = new System.Drawing.Size(130, 23);
            this.buttonUseThisBaseline.TabIndex = 3;
            this.buttonUseThisBaseline.Text = "Use This Baseline";
            this.buttonUseThisBaseline.UseVisualStyleBackColor = true;

            this.buttonUseThisBaseline.VisualStyleBaseStyle = C1.Win.C1Input.VisualStyle.Office2007Blue;
            this.buttonUseThisBaseline.Click += new EventHandler(buttonUseThisBaseline_Click);
            // 
            // listBoxOutput
            // 
            this.listBoxOutput.FormattingEnabled = true;
            this.listBoxOutput.HorizontalScrollbar = true;
            this.listBoxOutput.ItemHeight = 15;
            this.listBoxOutput.Location = new System.Drawing.Point(56, 158);
            this.listBoxOutput.Name = "listBoxOutput";
            this.listBoxOutput.Size = new System.Drawing.Size(389, 109);
            this.listBoxOutput.TabIndex = 2;
            // 
            // DesktopReporter
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(501, 313);
            this.Controls.Add(this.buttonUseThisBaseline);
            this.Controls.Add(this.listBoxOutput);
            this.Controls.Add(this.listBoxBaselines);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.statusBar);
            this.Font = new System.Drawing.Font("Corbel", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "DesktopReporter";
            this.Text = "Desktop Reporter";
            this.Shown += new System.EventHandler(this.DesktopReporter_Shown);
            ((System.ComponentModel.ISupportInitialize)(this.statusBar)).EndInit();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
        #endregion
    }

}
