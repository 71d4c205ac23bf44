/*
 * Shows a modal dialog where the user names a new project, picks a workspace template and picks a
 * start date. The caller reads these choices back through the public properties. The constructor
 * builds the controls and fills the template list with a blank-workspace row, then one row per
 * Leaf found in Domain.Templates. It keeps mWorkspaceTemplates index-aligned with those rows, so a
 * selected row maps straight to its Leaf, and then sets the default project name and applies
 * captions from DomainConfiguration. EditConfiguration lets those captions be edited in a
 * Configuration dialog and reapplies them after OK.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Text;
using System.Windows.Forms;

using GaldaBex;
using MelmeVex;
using MinoNor;
using FenvoVan;
using FenvoVan.Forms.Domain;
using MeldaNo;

namespace SolveRex
{
    /// <summary>
    /// OK and Cancel carry DialogResult values and are the form's accept and cancel buttons, so
    /// ShowDialog returns OK or Cancel and the caller then reads the properties.
    /// </summary>
    public class ChooseWorkspaceTemplate : Form
    {
        private System.ComponentModel.IContainer components;
        private Banner bannerCreateNewProject;
        private C1.Win.C1Input.C1TextBox textBoxProjectName;
        private C1.Win.C1Input.C1Label labelProjectname;
        private C1.Win.C1List.C1List listTemplates;
        private DateTimePicker dateTimePicker1;
        private C1.Win.C1Input.C1Button ButtonOK;
        private C1.Win.C1Input.C1Button ButtonCancel;
        private C1.Win.C1Input.C1Label labelStartDate;
        private Panel panel1;

        /// <summary>
        /// Kept index-aligned with the rows of listTemplates: slot 0 holds null for the
        /// blank-workspace row, and each later slot holds the Leaf shown in the matching row.
        /// </summary>
        private List<Leaf> mWorkspaceTemplates = new List<Leaf>();

        /// <summary>
        /// Shares the project name text box with ProjectDisplayName, so setting either one changes
        /// both.
        /// </summary>
        public string WorkspaceDisplayName
        {
            get { return this.textBoxProjectName.Text; }
            set { this.textBoxProjectName.Text = value; }
        }

        public string ProjectDisplayName
        {
            get { return this.textBoxProjectName.Text; }
            set { this.textBoxProjectName.Text = value; }
        }

        /// <summary>
        /// Row 0 is the blank workspace and SelectedIndex is -1 when nothing is selected, so only
        /// rows from 1 up count as a template.
        /// </summary>
        public bool HasWorkspaceTemplate
        {
            // For example, SelectedIndex 0 gives false, while SelectedIndex 2 gives true, and
            // WorkspaceTemplate then returns mWorkspaceTemplates[2].
            get { return listTemplates.SelectedIndex > 0; }
        }

        /// <summary>
        /// Null both for the blank-workspace row and when no row is selected.
        /// </summary>
        public Leaf WorkspaceTemplate
        {
            get 
            { 
                if (HasWorkspaceTemplate)
                {
                    return mWorkspaceTemplates[listTemplates.SelectedIndex];
                }
                else
                {
                    return null;
                }
            }
        }

        /// <summary>
        /// A new value is built from the picker on every read.
        /// </summary>
        public ISODateTime DateStart
        {
            // Date drops the time of day, so a picker value of 14:30 on some day becomes midnight
            // of that same day.
            get { return new ISODateTime(dateTimePicker1.Value.Date); }
        }

        /// <summary>
        /// InitializeConfiguration sets only banner, label and button captions and never touches
        /// the text box, so the default project name set just before it survives.
        /// </summary>
        public ChooseWorkspaceTemplate()
        {
            InitializeComponent();
            // Needs listTemplates from InitializeComponent, so it must come after that call.
            loadWorkspaceTemplates();
            //DEFAULT CONFIGURATION!
            this.textBoxProjectName.Text = ProjectConfiguration.NewProject;
            //USER CONFIGURATION!
            InitializeConfiguration();
        }

        /// <summary>
        /// Opens the configuration dialog for these text keys and reapplies the captions only when
        /// it closes with OK.
        /// </summary>
        public void EditConfiguration()
        {
            Logger.EnteringMethod();
            // The keys are handed to Configuration in the order they are added here.
            List<string> domains = new List<string>();
            //DEFAULT CONFIGURATION - CHOICE
            domains.Add("CreateNewProject");
            domains.Add("ProjectName");
            domains.Add("WorkspaceName");
            domains.Add("WorkspaceTemplates");
            //USER CONFIGURATION - PARTY
            domains.Add("Title");
            domains.Add("Description");
            domains.Add("CreatedOn");
            domains.Add("CreatedBy");
            domains.Add("ModifiedOn");
            domains.Add("ModifiedBy");
            domains.Add("StartDate");
            //BUTTON CONFIGURATION - ACTION
            domains.Add("ButtonOK");
            domains.Add("ButtonCancel");
            
            Configuration choosePartyForm = new Configuration(domains);
            // ShowDialog(this) makes this form the owner and blocks until the configuration dialog
            // closes. Any result other than OK leaves the current captions as they are.
            if (choosePartyForm.ShowDialog(this) == System.Windows.Forms.DialogResult.OK)
            {
                InitializeConfiguration();
            }
            // A form shown with ShowDialog is not disposed when it closes, so it is released here
            // by hand.
            choosePartyForm.Dispose();
            Logger.ExitingMethod();
        }

        /// <summary>
        /// Called by the constructor and again after OK in EditConfiguration. It overwrites the
        /// designer's default captions, such as "Project Name", with the DomainConfiguration
        /// values.
        /// </summary>
        public void InitializeConfiguration()
        {
            Logger.EnteringMethod();
            //DEFAULT CONFIGURATION - CHOICE
            this.bannerCreateNewProject.Text = DomainConfiguration.CreateNewProject;
            this.labelProjectname.Text = DomainConfiguration.Projectname;
            //USER CONFIGURATION - CHOICE
            this.labelStartDate.Text = DomainConfiguration.StartDate;
            //DEFAULT CONFIGURATION - ACTION
            this.ButtonOK.Text = DomainConfiguration.ButtonOK;
            this.ButtonCancel.Text = DomainConfiguration.ButtonCancel;
            Logger.ExitingMethod();
        }

        /// <summary>
        /// Fills the same six columns, in the same order, as buildItemString, so the blank row
        /// lines up with the template rows.
        /// </summary>
        private string buildBlankWorkspace()
        {
            DateTime now = DateTime.Now;
            StringBuilder sb = new StringBuilder();
            // NewWorkspace fills both the name and description columns, and SystemUser is shown as
            // both the creator and the modifier.
            sb.Append(WorkspaceConfiguration.NewWorkspace);
            sb.Append(listTemplates.AddItemSeparator);
            sb.Append(WorkspaceConfiguration.NewWorkspace);
            sb.Append(listTemplates.AddItemSeparator);
            sb.Append(BaseConfiguration.SystemUser);
            sb.Append(listTemplates.AddItemSeparator);
            // One captured time is used for both the created and modified columns, so the two
            // always match.
            sb.Append(now);
            sb.Append(listTemplates.AddItemSeparator);
            sb.Append(BaseConfiguration.SystemUser);
            sb.Append(listTemplates.AddItemSeparator);
            // The DateTime is formatted through its ToString, so the column follows the current
            // culture's date and time format.
            sb.Append(now);
            return sb.ToString();
        }

        /// <summary>
        /// Column order is name, description, created by, created on, modified by, modified on.
        /// </summary>
        private string buildItemString(Leaf wt)
        {
            StringBuilder sb = new StringBuilder();
            sb.Append(wt.DisplayName);
            // AddItemSeparator is ';', so each appended value must not contain ';' to stay in its
            // own column.
            sb.Append(this.listTemplates.AddItemSeparator);
            sb.Append(wt.Description);
            sb.Append(this.listTemplates.AddItemSeparator);
            sb.Append(wt.IWorkspace.CreatedBy);
            sb.Append(this.listTemplates.AddItemSeparator);
            sb.Append(wt.IWorkspace.CreatedOn);
            sb.Append(this.listTemplates.AddItemSeparator);
            sb.Append(wt.IWorkspace.ModifiedBy);
            sb.Append(this.listTemplates.AddItemSeparator);
            sb.Append(wt.IWorkspace.ModifiedOn);
            return sb.ToString();
        }

        private void loadWorkspaceTemplates()
        {
            // The null slot and the blank row must be added together and first, or every later
            // index shifts by one.
            mWorkspaceTemplates.Add(null);
            listTemplates.AddItem(buildBlankWorkspace());
            // Skipping non-Leaf items means a row index need not match the position in
            // Domain.Templates. For Templates [Leaf A, non-Leaf X, Leaf B], the rows are blank, A,
            // B at indexes 0, 1, 2, so B sits at 2, not 3.
            foreach (Item templateItem in Domain.Templates)
            {
                // Only Leaf items get a row, and each one gets a list entry too, so the two lists
                // stay the same length.
                if (templateItem is Leaf)
                {
                    mWorkspaceTemplates.Add((Leaf)templateItem);
                    listTemplates.AddItem(buildItemString((Leaf)templateItem));
                }//if
            }//foreach

            // The column width is set once, after all rows have been added.
            listTemplates.ColumnWidth = 120;
        }//loadWorkspaceTemplates

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // disposing is true only for an explicit Dispose call. From a finalizer the container
            // is left alone and only the base cleanup runs.
            if (disposing && (components != null))
            {
                components.Dispose();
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ChooseWorkspaceTemplate));
            this.bannerCreateNewProject = new FenvoVan.Banner();
            this.textBoxProjectName = new C1.Win.C1Input.C1TextBox();
            this.labelProjectname = new C1.Win.C1Input.C1Label();
            this.listTemplates = new C1.Win.C1List.C1List();
            this.dateTimePicker1 = new System.Windows.Forms.DateTimePicker();
            this.ButtonOK = new C1.Win.C1Input.C1Button();
            this.ButtonCancel = new C1.Win.C1Input.C1Button();
            this.labelStartDate = new C1.Win.C1Input.C1Label();
            this.panel1 = new System.Windows.Forms.Panel();
            ((System.ComponentModel.ISupportInitialize)(this.textBoxProjectName)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.labelProjectname)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.listTemplates)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.labelStartDate)).BeginInit();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // bannerCreateNewProject
            // 
            this.bannerCreateNewProject.AutoSize = true;
            this.bannerCreateNewProject.BackColor = System.Drawing.Color.White;
            this.bannerCreateNewProject.DisplayText = "Create a new project";
            this.bannerCreateNewProject.Dock = System.Windows.Forms.DockStyle.Fill;
            this.bannerCreateNewProject.Location = new System.Drawing.Point(0, 0);
            this.bannerCreateNewProject.Name = "bannerCreateNewProject";
            this.bannerCreateNewProject.Size = new System.Drawing.Size(331, 57);
            this.bannerCreateNewProject.TabIndex = 0;
            this.bannerCreateNewProject.TabStop = false;
            this.bannerCreateNewProject.URI = new System.Uri("http://www.support.example/support/NewProject.html", System.UriKind.Absolute);
            // 
            // textBoxProjectName
            // 
            this.textBoxProjectName.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.textBoxProjectName.Location = new System.Drawing.Point(14, 88);
            this.textBoxProjectName.Name = "textBoxProjectName";
            this.textBoxProjectName.Size = new System.Drawing.Size(301, 21);
            this.textBoxProjectName.TabIndex = 1;
            this.textBoxProjectName.Tag = null;
            this.textBoxProjectName.TextDetached = true;
            this.textBoxProjectName.VisualStyle = C1.Win.C1Input.VisualStyle.Office2010Blue;
            this.textBoxProjectName.VisualStyleBaseStyle = C1.Win.C1Input.VisualStyle.Office2010Blue;
            // 
            // labelProjectname
            // 
            this.labelProjectname.AutoSize = true;
            this.labelProjectname.Location = new System.Drawing.Point(14, 70);
            this.labelProjectname.MaximumSize = new System.Drawing.Size(200, 15);
            this.labelProjectname.Name = "labelProjectname";
            this.labelProjectname.Size = new System.Drawing.Size(80, 15);
            this.labelProjectname.TabIndex = 2;
            this.labelProjectname.Tag = null;
            this.labelProjectname.Text = "Project Name";
            this.labelProjectname.TextDetached = true;
            // 
            // listTemplates
            // 
            this.listTemplates.AddItemSeparator = ';';
            this.listTemplates.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.listTemplates.BackColor = System.Drawing.Color.Ivory;
            this.listTemplates.Caption = "Project Templates";
            this.listTemplates.CaptionHeight = 17;
            this.listTemplates.ColumnCaptionHeight = 17;
            this.listTemplates.ColumnFooterHeight = 17;
            this.listTemplates.DataMode = C1.Win.C1List.DataModeEnum.AddItem;
            this.listTemplates.DeadAreaBackColor = System.Drawing.Color.Ivory;
            this.listTemplates.Images.Add(((System.Drawing.Image)(resources.GetObject("listTemplates.Images"))));
            this.listTemplates.ItemHeight = 15;
            this.listTemplates.Location = new System.Drawing.Point(12, 140);
            this.listTemplates.MatchEntryTimeout = ((long)(2000));
            this.listTemplates.Name = "listTemplates";
            this.listTemplates.RowDivider.Color = System.Drawing.Color.DarkGray;
            this.listTemplates.RowDivider.Style = C1.Win.C1List.LineStyleEnum.None;
            this.listTemplates.RowSubDividerColor = System.Drawing.Color.DarkGray;
            this.listTemplates.Size = new System.Drawing.Size(303, 218);
            this.listTemplates.TabIndex = 2;
            this.listTemplates.Text = "c1List1";
            this.listTemplates.VisualStyle = C1.Win.C1List.VisualStyle.Office2010Blue;
            this.listTemplates.PropBag = resources.GetString("listTemplates.PropBag");
            // 
            // dateTimePicker1
            // 
            this.dateTimePicker1.Location = new System.Drawing.Point(14, 388);
            this.dateTimePicker1.Name = "dateTimePicker1";
            this.dateTimePicker1.Size = new System.Drawing.Size(303, 23);
            this.dateTimePicker1.TabIndex = 3;
            // 
            // ButtonOK
            // 
            this.ButtonOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.ButtonOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.ButtonOK.Location = new System.Drawing.Point(14, 434);
            this.ButtonOK.Name = "ButtonOK";
            this.ButtonOK.Size = new System.Drawing.Size(87, 27);
            this.ButtonOK.TabIndex = 4;
            this.ButtonOK.Text = "OK";
            this.ButtonOK.UseVisualStyleBackColor = true;
            this.ButtonOK.VisualStyleBaseStyle = C1.Win.C1Input.VisualStyle.Office2010Blue;
            // 
            // ButtonCancel
            // 
            this.ButtonCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.ButtonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.ButtonCancel.Location = new System.Drawing.Point(228, 434);
            this.ButtonCancel.Name = "ButtonCancel";
            this.ButtonCancel.Size = new System.Drawing.Size(87, 27);
            this.ButtonCancel.TabIndex = 5;
            this.ButtonCancel.Text = "Cancel";
            this.ButtonCancel.UseVisualStyleBackColor = true;
            this.ButtonCancel.VisualStyleBaseStyle = C1.Win.C1Input.VisualStyle.Office2010Blue;
            // 
            // labelStartDate
            // 
            this.labelStartDate.AutoSize = true;
            this.labelStartDate.Location = new System.Drawing.Point(14, 370);
            this.labelStartDate.MaximumSize = new System.Drawing.Size(200, 15);
            this.labelStartDate.Name = "labelStartDate";
            this.labelStartDate.Size = new System.Drawing.Size(63, 15);
            this.labelStartDate.TabIndex = 2;
            this.labelStartDate.Tag = null;
            this.labelStartDate.Text = "Start Date";
            this.labelStartDate.TextDetached = true;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.bannerCreateNewProject);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(331, 57);
            this.panel1.TabIndex = 7;
            // 
            // ChooseWorkspaceTemplate
            // 
            this.AcceptButton = this.ButtonOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.CancelButton = this.ButtonCancel;
            this.ClientSize = new System.Drawing.Size(331, 473);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.ButtonCancel);
            this.Controls.Add(this.ButtonOK);
            this.Controls.Add(this.dateTimePicker1);
            this.Controls.Add(this.listTemplates);
            this.Controls.Add(this.labelStartDate);
            this.Controls.Add(this.labelProjectname);
            this.Controls.Add(this.textBoxProjectName);
            this.Font = new System.Drawing.Font("Corbel", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.HelpButton = true;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ChooseWorkspaceTemplate";
            this.Text = "New Project";
            ((System.ComponentModel.ISupportInitialize)(this.textBoxProjectName)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.labelProjectname)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.listTemplates)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.labelStartDate)).EndInit();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
