namespace TDINETAssociationTabs
{
    partial class AssociationTabs
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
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
            MinoNor.WorkingContext workingContext1 = new MinoNor.WorkingContext();
            MinoNor.WorkingContext workingContext2 = new MinoNor.WorkingContext();
            MinoNor.WorkingContext workingContext3 = new MinoNor.WorkingContext();
            MinoNor.WorkingContext workingContext4 = new MinoNor.WorkingContext();
            MinoNor.WorkingContext workingContext5 = new MinoNor.WorkingContext();
            MinoNor.WorkingContext workingContext6 = new MinoNor.WorkingContext();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab1 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab2 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab3 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab4 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab5 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab6 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            this.pageMembers = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.memberView1 = new BelneNia.MemberView();
            this.pageTimesheets = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.timesheet1 = new WelsaVio.Timesheets.Timesheet();
            this.pageAssignments = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.assignments1 = new WelsaVio.Grid.Assignments();
            this.dependencies1 = new WelsaVio.Grid.Dependencies();
            this.pageContent = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.contentView1 = new TelnoRa.ContentView();
            this.pageHyperlinks = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.hyperlinkView1 = new IxvaZo.HyperlinkView();
            this.pageDependencies = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.ultraTabSharedControlsPage1 = new Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage();
            this.ultraTabControl1 = new Infragistics.Win.UltraWinTabControl.UltraTabControl();
            this.pageMembers.SuspendLayout();
            this.pageTimesheets.SuspendLayout();
            this.pageAssignments.SuspendLayout();
            this.pageContent.SuspendLayout();
            this.pageHyperlinks.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ultraTabControl1)).BeginInit();
            this.ultraTabControl1.SuspendLayout();
            this.SuspendLayout();
            // 
            // pageMembers
            // 
            this.pageMembers.Controls.Add(this.memberView1);
            this.pageMembers.Location = new System.Drawing.Point(-10000, -10000);
            this.pageMembers.Name = "pageMembers";
            this.pageMembers.Size = new System.Drawing.Size(745, 321);
            this.pageMembers.VisibleChanged += new System.EventHandler(this.pageMembers_VisibleChanged);
            // 
            // memberView1
            // 
            this.memberView1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.memberView1.Font = new System.Drawing.Font("Corbel", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.memberView1.Location = new System.Drawing.Point(0, 0);
            this.memberView1.Name = "memberView1";
            this.memberView1.Size = new System.Drawing.Size(745, 321);
            this.memberView1.TabIndex = 0;
            workingContext1.CurrentLink = null;
            workingContext1.CurrentMember = null;
            workingContext1.CurrentResource = null;
            workingContext1.CurrentTask = null;
            workingContext1.CurrentWorkspace = null;
            workingContext1.Enabled = false;
            this.memberView1.WorkingContext = workingContext1;
            // 
            // pageTimesheets
            // 
            this.pageTimesheets.Controls.Add(this.timesheet1);
            this.pageTimesheets.Controls.Add(this.dependencies1);
            this.pageTimesheets.Location = new System.Drawing.Point(1, 1);
            this.pageTimesheets.Name = "pageTimesheets";
            this.pageTimesheets.Size = new System.Drawing.Size(745, 321);
            this.pageTimesheets.VisibleChanged += new System.EventHandler(this.pageTimesheets_VisibleChanged);
            // 
            // timesheet1
            // 
            this.timesheet1.BackColor = System.Drawing.Color.Ivory;
            this.timesheet1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.timesheet1.Font = new System.Drawing.Font("Corbel", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.timesheet1.IsBusy = false;
            this.timesheet1.Location = new System.Drawing.Point(0, 0);
            this.timesheet1.Name = "timesheet1";
            this.timesheet1.Size = new System.Drawing.Size(745, 321);
            this.timesheet1.TabIndex = 0;
            workingContext2.CurrentLink = null;
            workingContext2.CurrentMember = null;
            workingContext2.CurrentResource = null;
            workingContext2.CurrentTask = null;
            workingContext2.CurrentWorkspace = null;
            workingContext2.Enabled = false;
            this.timesheet1.WorkingContext = workingContext2;
            // 
            // pageAssignments
            // 
            this.pageAssignments.Controls.Add(this.assignments1);
            this.pageAssignments.Location = new System.Drawing.Point(-10000, -10000);
            this.pageAssignments.Name = "pageAssignments";
            this.pageAssignments.Size = new System.Drawing.Size(745, 321);
            this.pageAssignments.VisibleChanged += new System.EventHandler(this.pageAssignments_VisibleChanged);
            // 
            // assignments1
            // 
            this.assignments1.BackColor = System.Drawing.Color.Ivory;
            this.assignments1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.assignments1.Font = new System.Drawing.Font("Corbel", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.assignments1.Location = new System.Drawing.Point(0, 0);
            this.assignments1.Name = "assignments1";
            this.assignments1.Size = new System.Drawing.Size(745, 321);
            this.assignments1.TabIndex = 0;
            workingContext3.CurrentLink = null;
            workingContext3.CurrentMember = null;
            workingContext3.CurrentResource = null;
            workingContext3.CurrentTask = null;
            workingContext3.CurrentWorkspace = null;
            workingContext3.Enabled = false;
            this.assignments1.WorkingContext = workingContext3;
            // 
            // dependencies1
            // 
            this.dependencies1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dependencies1.Font = new System.Drawing.Font("Corbel", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dependencies1.Location = new System.Drawing.Point(0, 0);
            this.dependencies1.Name = "dependencies1";
            this.dependencies1.Size = new System.Drawing.Size(745, 321);
            this.dependencies1.TabIndex = 0;
            workingContext4.CurrentLink = null;
            workingContext4.CurrentMember = null;
            workingContext4.CurrentResource = null;
            workingContext4.CurrentTask = null;
            workingContext4.CurrentWorkspace = null;
            workingContext4.Enabled = false;
            this.dependencies1.WorkingContext = workingContext4;
            // 
            // pageContent
            // 
            this.pageContent.Controls.Add(this.contentView1);
            this.pageContent.Location = new System.Drawing.Point(-10000, -10000);
            this.pageContent.Name = "pageContent";
            this.pageContent.Size = new System.Drawing.Size(745, 321);
            this.pageContent.VisibleChanged += new System.EventHandler(this.pageContent_VisibleChanged);
            // 
            // contentView1
            // 
            this.contentView1.BackColor = System.Drawing.Color.Ivory;
            this.contentView1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.contentView1.Font = new System.Drawing.Font("Corbel", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.contentView1.Location = new System.Drawing.Point(0, 0);
            this.contentView1.Name = "contentView1";
            this.contentView1.Size = new System.Drawing.Size(745, 321);
            this.contentView1.TabIndex = 0;
            workingContext5.CurrentLink = null;
            workingContext5.CurrentMember = null;
            workingContext5.CurrentResource = null;
            workingContext5.CurrentTask = null;
            workingContext5.CurrentWorkspace = null;
            workingContext5.Enabled = false;
            this.contentView1.WorkingContext = workingContext5;
            // 
            // pageHyperlinks
            // 
            this.pageHyperlinks.Controls.Add(this.hyperlinkView1);
            this.pageHyperlinks.Location = new System.Drawing.Point(-10000, -10000);
            this.pageHyperlinks.Name = "pageHyperlinks";
            this.pageHyperlinks.Size = new System.Drawing.Size(745, 321);
            this.pageHyperlinks.VisibleChanged += new System.EventHandler(this.pageHyperlinks_VisibleChanged);
            // 
            // hyperlinkView1
            // 
            this.hyperlinkView1.BackColor = System.Drawing.Color.Ivory;
            this.hyperlinkView1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.hyperlinkView1.Font = new System.Drawing.Font("Corbel", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.hyperlinkView1.Location = new System.Drawing.Point(0, 0);
            this.hyperlinkView1.Name = "hyperlinkView1";
            this.hyperlinkView1.Size = new System.Drawing.Size(745, 321);
            this.hyperlinkView1.TabIndex = 0;
            workingContext6.CurrentLink = null;
            workingContext6.CurrentMember = null;
            workingContext6.CurrentResource = null;
            workingContext6.CurrentTask = null;
            workingContext6.CurrentWorkspace = null;
            workingContext6.Enabled = false;
            this.hyperlinkView1.WorkingContext = workingContext6;
            // 
            // pageDependencies
            // 
            this.pageDependencies.Location = new System.Drawing.Point(-10000, -10000);
            this.pageDependencies.Name = "pageDependencies";
            this.pageDependencies.Size = new System.Drawing.Size(745, 321);
            this.pageDependencies.VisibleChanged += new System.EventHandler(this.pageDependencies_VisibleChanged);
            // 
            // ultraTabSharedControlsPage1
            // 
            this.ultraTabSharedControlsPage1.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabSharedControlsPage1.Name = "ultraTabSharedControlsPage1";
            this.ultraTabSharedControlsPage1.Size = new System.Drawing.Size(745, 321);
            // 
            // ultraTabControl1
            // 
            this.ultraTabControl1.AllowTabMoving = true;
            this.ultraTabControl1.Controls.Add(this.ultraTabSharedControlsPage1);
            this.ultraTabControl1.Controls.Add(this.pageTimesheets);
            this.ultraTabControl1.Controls.Add(this.pageAssignments);
            this.ultraTabControl1.Controls.Add(this.pageMembers);
            this.ultraTabControl1.Controls.Add(this.pageHyperlinks);
            this.ultraTabControl1.Controls.Add(this.pageContent);
            this.ultraTabControl1.Controls.Add(this.pageDependencies);
            this.ultraTabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ultraTabControl1.Font = new System.Drawing.Font("Corbel", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ultraTabControl1.Location = new System.Drawing.Point(0, 0);
            this.ultraTabControl1.Name = "ultraTabControl1";
            this.ultraTabControl1.SharedControls.AddRange(new System.Windows.Forms.Control[] {
            this.dependencies1});
            this.ultraTabControl1.SharedControlsPage = this.ultraTabSharedControlsPage1;
            this.ultraTabControl1.Size = new System.Drawing.Size(747, 346);
            this.ultraTabControl1.TabIndex = 0;
            this.ultraTabControl1.TabOrientation = Infragistics.Win.UltraWinTabs.TabOrientation.BottomLeft;
            ultraTab1.TabPage = this.pageMembers;
            ultraTab1.Text = "Members";
            ultraTab2.TabPage = this.pageTimesheets;
            ultraTab2.Text = "Timesheets";
            ultraTab3.TabPage = this.pageAssignments;
            ultraTab3.Text = "Assignments";
            ultraTab4.TabPage = this.pageContent;
            ultraTab4.Text = "Content";
            ultraTab5.TabPage = this.pageHyperlinks;
            ultraTab5.Text = "Hyperlinks";
            ultraTab6.TabPage = this.pageDependencies;
            ultraTab6.Text = "Dependencies";
            this.ultraTabControl1.Tabs.AddRange(new Infragistics.Win.UltraWinTabControl.UltraTab[] {
            ultraTab1,
            ultraTab2,
            ultraTab3,
            ultraTab4,
            ultraTab5,
            ultraTab6});
            this.ultraTabControl1.ViewStyle = Infragistics.Win.UltraWinTabControl.ViewStyle.Office2007;
            // 
            // AssociationTabs
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.ultraTabControl1);
            this.Font = new System.Drawing.Font("Corbel", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Name = "AssociationTabs";
            this.Size = new System.Drawing.Size(747, 346);
            this.pageMembers.ResumeLayout(false);
            this.pageTimesheets.ResumeLayout(false);
            this.pageAssignments.ResumeLayout(false);
            this.pageContent.ResumeLayout(false);
            this.pageHyperlinks.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ultraTabControl1)).EndInit();
            this.ultraTabControl1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl pageDependencies;
        private WelsaVio.Grid.Dependencies dependencies1;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl pageContent;
        private TelnoRa.ContentView contentView1;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl pageHyperlinks;
        private IxvaZo.HyperlinkView hyperlinkView1;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl pageMembers;
        private BelneNia.MemberView memberView1;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl pageAssignments;
        private WelsaVio.Grid.Assignments assignments1;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl pageTimesheets;
        private WelsaVio.Timesheets.Timesheet timesheet1;
        private Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage ultraTabSharedControlsPage1;
        private Infragistics.Win.UltraWinTabControl.UltraTabControl ultraTabControl1;
    }
}
