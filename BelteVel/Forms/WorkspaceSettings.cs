/*
 * Loads a workspace's settings into a modal dialog, lets the user edit them, and writes them back
 * only when OK is pressed. The constructor builds three C1FlexGrid outline trees from the
 * workspace's manager, member and guest field-switch strings. It also fills the task filter combo
 * in step with mTaskFilterList, then loads the check boxes and the time box window. Editing a grid
 * cell runs OnAfterEdit, which copies a group header's toggle to the rows below it and refuses
 * Write on read-only fields. Changing the filter, the time box check box or either date recounts
 * the passing tasks through applyFilters. btnOK_Click turns each grid back into a string with
 * buildFieldSwitches, copies every value to the workspace (and to WorkspaceConfiguration when Save
 * as Default is checked), and saves the workspace.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;
using C1.Win.C1FlexGrid;
using SymeRix;
using FenvoVan;
using MeldaNo;
using DorveNex;
using GaldaBex;
using Infragistics.Win.UltraWinTabControl;

namespace BelteVel.Forms
{
    /// <summary>
    /// Summary description for WorkspaceSettings.
    /// </summary>
    public class WorkspaceSettings : System.Windows.Forms.Form
    {
        /// <summary>
        /// cGroupName is stored in the UserData of group header rows, while field rows hold a
        /// FieldSwitch instead. cRead and cWrite name the grid columns.
        /// </summary>
        const string cGroupName = "Group";
        const string cRead = "Read";
        const string cWrite = "Write";

        private System.Windows.Forms.Panel panelFooter;
        private System.Windows.Forms.Panel panelHeader;
        private C1.Win.C1Input.C1Button btnCancel;
        private C1.Win.C1Input.C1Button btnOK;
        /// <summary>
        /// The workspace being edited. This form writes its settings only in btnOK_Click.
        /// applyFilters, however, sets PassServerTaskFilter on the project's tasks every time it
        /// recounts, so those flags change even if the dialog is cancelled.
        /// </summary>
        private IWorkspace mWorkspace;
        private System.Windows.Forms.CheckBox checkboxAddNewTasks;
        private System.Windows.Forms.Panel panelFill;
        private System.Windows.Forms.CheckBox checkboxEnforceMemberAssignments;
        private FenvoVan.Banner tdBanner2;
        private System.Windows.Forms.CheckBox checkBoxEnableIntelliGanttUsers;
        private C1.Win.C1Input.C1Button buttonMoreSettings;
        private System.Windows.Forms.Label labelFilterCountValue;
        private System.Windows.Forms.Label labelFilterCount;
        private System.Windows.Forms.ComboBox comboBoxFilters;
        private UltraTabControl tabControl;
        private UltraTabSharedControlsPage ultraTabSharedControlsPage1;
        private UltraTabPageControl tabPageManager;
        private C1.Win.C1FlexGrid.C1FlexGrid managerGrid;
        private UltraTabPageControl tabPageMember;
        private C1.Win.C1FlexGrid.C1FlexGrid memberGrid;
        private UltraTabPageControl tabPageGuest;
        private C1.Win.C1FlexGrid.C1FlexGrid guestGrid;
        /// <summary>
        /// Read only in btnOK_Click. When it is checked, the values just saved to the workspace are
        /// also stored as the WorkspaceConfiguration defaults.
        /// </summary>
        private System.Windows.Forms.CheckBox checkBoxSaveAsDefault;
        private C1.Win.C1Input.C1Button buttonReset;
        private UltraTabControl tabControlFiltration;
        private UltraTabSharedControlsPage ultraTabSharedControlsPage2;
        private UltraTabPageControl ultraTabPageControl1;
        private UltraTabPageControl ultraTabPageControl2;
        private Label label2;
        private Label label1;
        private DateTimePicker dateTimePickerBefore;
        private DateTimePicker dateTimePickerAfter;
        private CheckBox checkBoxTimeBoxActive;

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Filled by initTaskFilters in the same order as comboBoxFilters' items, so entry i is the
        /// filter for combo item i. It starts empty, so the TaskFilter setter finds no match until
        /// initTaskFilters has run.
        /// </summary>
        List<ProjectConfiguration.TaskFilters> mTaskFilterList = new List<ProjectConfiguration.TaskFilters>();
        /// <summary>
        /// The order of these steps matters. InitializeComponent creates the controls and wires
        /// their events while mWorkspace is still null, so the handlers that test mWorkspace skip
        /// counting during that phase.
        /// </summary>
        public WorkspaceSettings(IWorkspace iw)
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();
            // Replaces the icon that InitializeComponent loaded from the form's resources.
            this.Icon = FenvoVan.CommonImages.ActiveIcon;

            // This must be set before initGrid runs, because the add methods call isReadOnly,
            // which reads mWorkspace's cost settings.
            this.mWorkspace = iw;
            // Without a workspace, or for server types other than SharePoint 2007 and Basecamp,
            // there is no further settings dialog to open.
            if (mWorkspace == null)
            {
                this.buttonMoreSettings.Enabled = false;
            }
            else if (mWorkspace.ServerType != IxlaRen.ServerTypes.SharePoint2007
                && mWorkspace.ServerType != IxlaRen.ServerTypes.Basecamp)
            {
                this.buttonMoreSettings.Enabled = false;
            }

            // At this point the combo has no items yet, because initTaskFilters runs next, so only
            // the captions of the other controls and the grid columns take visible effect here.
            InitializeConfiguration();
            // This must come before the TaskFilter assignment below, because comboBoxFilters has
            // no items until it runs.
            initTaskFilters();
            // Each grid is built from the workspace's own field-switch string. buttonReset_Click
            // later rebuilds the grids from FieldSwitch's defaults instead.
            initGrid(managerGrid, iw.ManagerFieldSwitches);
            initGrid(memberGrid, iw.MemberFieldSwitches);
            initGrid(guestGrid, iw.GuestFieldSwitches);
            // This must follow initTaskFilters, since the setter looks the value up in
            // mTaskFilterList. Selecting the combo entry raises
            // comboBoxFilters_SelectedIndexChanged, which counts matching tasks before the time
            // box is loaded below.
            this.TaskFilter = mWorkspace.ServerTaskFilter;
            // None of these three check boxes has a handler, so their values matter only when
            // btnOK_Click reads them. checkBoxEnableIntelliGanttUsers is disabled in the designer,
            // so it returns the loaded value unchanged.
            this.checkboxAddNewTasks.Checked = mWorkspace.AddNewTasks;
            this.checkboxEnforceMemberAssignments.Checked = mWorkspace.EnforceMemberAssignments;
            this.checkBoxEnableIntelliGanttUsers.Checked = mWorkspace.EnableIntelliGanttSharing;

            // Checking the box raises CheckedChanged_checkBoxTimeBoxActive, which enables the
            // pickers and recounts. While the box is checked, setting each picker below recounts
            // again, so the final count uses the loaded window.
            this.checkBoxTimeBoxActive.Checked = mWorkspace.ServerTimeBoxActive;
            // An invalid stored window bound falls back to the project's start or finish date.
            if (mWorkspace.ServerTimeBoxAfter.IsValid)
            {
                this.dateTimePickerAfter.Value = mWorkspace.ServerTimeBoxAfter.ToDateTime();
            }
            else
            {
                this.dateTimePickerAfter.Value = mWorkspace.Project.DateStart.ToDateTime();
            }
            if (mWorkspace.ServerTimeBoxBefore.IsValid)
            {
                this.dateTimePickerBefore.Value = mWorkspace.ServerTimeBoxBefore.ToDateTime();
            }
            else
            {
                this.dateTimePickerBefore.Value = mWorkspace.Project.DateFinish.ToDateTime();
            }
            // The Manager and Guest tabs are hidden in the designer, so the Member tab is the one
            // shown.
            this.tabControl.SelectedTab = tabPageMember.Tab;
        }

        /// <summary>
        /// The filter chosen in the dialog, starting as AllTasks. applyFilters tests tasks against
        /// it, and btnOK_Click copies it to the workspace.
        /// </summary>
        ProjectConfiguration.TaskFilters mTaskFilter = ProjectConfiguration.TaskFilters.AllTasks;

        /// <summary>
        /// The getter returns the chosen filter. The setter both stores the filter and moves the
        /// combo, so callers use this property rather than mTaskFilter to keep the two in step.
        /// </summary>
        public ProjectConfiguration.TaskFilters TaskFilter
        {
            get
            {
                return mTaskFilter;
            }
            set
            {
                // mTaskFilterList and the combo items share indexes, so the position found here is
                // also the combo index. A value not in the list falls back to ShowAll at index 0.
                int index = 0;
                foreach (ProjectConfiguration.TaskFilters tFilter in mTaskFilterList)
                {
                    if (tFilter == value)
                    {
                        this.mTaskFilter = value;
                        // Changing the selection raises comboBoxFilters_SelectedIndexChanged,
                        // which recounts.
                        this.comboBoxFilters.SelectedIndex = index;
                        return;
                    }
                    index++;
                }
                this.mTaskFilter = ProjectConfiguration.TaskFilters.AllTasks;
                this.comboBoxFilters.SelectedIndex = 0;
            }
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // InitializeComponent never assigns components, so it stays null. The base call
            // disposes the form and the controls added to it.
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Popup the configuration settings to change top level application settings.  This automatically reinitializes the UI based on the new settings.
        /// </summary>
        public void EditConfiguration()
        {
            // The key strings are passed unchanged to the Configuration form, which is shown
            // modally over this dialog.
            List<string> configurationsToShow = new List<string>();
            configurationsToShow.Add("EnableIntelliGanttUsers");
            configurationsToShow.Add("AddTasksFromSharePoint");
            configurationsToShow.Add("EnforceTaskListAssignments");
            configurationsToShow.Add("Filter");
            configurationsToShow.Add("AllTasks");
            configurationsToShow.Add("FilteredCount");

            configurationsToShow.Add("MoreSettings");
            configurationsToShow.Add("OK");
            configurationsToShow.Add("Cancel");

            FenvoVan.Forms.UI.Configuration showForm = new FenvoVan.Forms.UI.Configuration(configurationsToShow);
            // Captions are reapplied only when the configuration dialog returns OK.
            if (showForm.ShowDialog(this) == DialogResult.OK)
            {
                this.InitializeConfiguration();
            }
            // A form shown with ShowDialog is not disposed when it closes, so it is released here.
            showForm.Dispose();
        }

        /// <summary>
        /// Captions come from UIConfiguration and rely on the grids having columns named Read,
        /// Write, Title and Description from the designer's column layout. Basecamp workspaces get
        /// their own label for the add-tasks box.
        /// </summary>
        public void InitializeConfiguration()
        {
            this.checkBoxEnableIntelliGanttUsers.Text = UIConfiguration.EnableIntelliganttUsers;
            // The null test lets captions be applied to a form built without a workspace, where
            // the default label is used.
            if (this.mWorkspace != null && this.mWorkspace.ServerType == IxlaRen.ServerTypes.Basecamp)
            {
                this.checkboxAddNewTasks.Text = "Add New Tasks from Basecamp";
            }
            else
            {
                this.checkboxAddNewTasks.Text = UIConfiguration.AddTasksFromSharepoint;
            }
            this.checkboxEnforceMemberAssignments.Text = UIConfiguration.EnforceTaskListAssignments;
            this.comboBoxFilters.Text = UIConfiguration.AllTasks;
            this.labelFilterCount.Text = UIConfiguration.FilteredCount;

            this.buttonMoreSettings.Text = UIConfiguration.MoreSettings;
            this.btnOK.Text = UIConfiguration.OK;
            this.btnCancel.Text = UIConfiguration.Cancel;

            // All three grids get the same Title and Description captions. Only the Read and Write
            // captions differ from role to role.
            this.managerGrid.Cols[cRead].Caption = UIConfiguration.ManagersRead;
            this.managerGrid.Cols[cWrite].Caption = UIConfiguration.ManagersWrite;
            this.managerGrid.Cols["Title"].Caption = UIConfiguration.CollabSettingsTitle;
            this.managerGrid.Cols["Description"].Caption = UIConfiguration.CollabSettingsDescription;

            this.memberGrid.Cols[cRead].Caption = UIConfiguration.MembersRead;
            this.memberGrid.Cols[cWrite].Caption = UIConfiguration.MembersWrite;
            this.memberGrid.Cols["Title"].Caption = UIConfiguration.CollabSettingsTitle;
            this.memberGrid.Cols["Description"].Caption = UIConfiguration.CollabSettingsDescription;

            this.guestGrid.Cols[cRead].Caption = UIConfiguration.GuestsRead;
            this.guestGrid.Cols[cWrite].Caption = UIConfiguration.GuestsWrite;
            this.guestGrid.Cols["Title"].Caption = UIConfiguration.CollabSettingsTitle;
            this.guestGrid.Cols["Description"].Caption = UIConfiguration.CollabSettingsDescription;
        }
        /// <summary>
        /// The combo items and mTaskFilterList must be added in the same order, because the
        /// selection handler maps SelectedIndex straight into the list.
        /// </summary>
        private void initTaskFilters()
        {
            // Fifteen items, each matched by position to the list filled below. For example,
            // CommandShowAll at index 0 pairs with AllTasks, and CommandShowTasksAndMilestones at
            // index 14 pairs with TasksAndMilestones.
            this.comboBoxFilters.Items.Add(ProjectConfiguration.CommandShowAll);
            this.comboBoxFilters.Items.Add(ProjectConfiguration.CommandShowToDoTasks);
            this.comboBoxFilters.Items.Add(ProjectConfiguration.CommandShowThisWeeksTasks);
            this.comboBoxFilters.Items.Add(ProjectConfiguration.CommandShowNextWeeksTasks);
            this.comboBoxFilters.Items.Add(ProjectConfiguration.CommandShowLateTasks);
            this.comboBoxFilters.Items.Add(ProjectConfiguration.CommandShowBlockedTasks);
            this.comboBoxFilters.Items.Add(ProjectConfiguration.CommandShowIncompleteTasks);
            this.comboBoxFilters.Items.Add(ProjectConfiguration.CommandShowOnTrackTasks);
            this.comboBoxFilters.Items.Add(ProjectConfiguration.CommandShowCompletedTasks);
            this.comboBoxFilters.Items.Add(ProjectConfiguration.CommandShowUnderBudgetTasks);
            this.comboBoxFilters.Items.Add(ProjectConfiguration.CommandShowOverBudgetTasks);
            this.comboBoxFilters.Items.Add(ProjectConfiguration.CommandShowSummaryTasksOnly);
            this.comboBoxFilters.Items.Add(ProjectConfiguration.CommandShowTasksOnly);
            this.comboBoxFilters.Items.Add(ProjectConfiguration.CommandShowMilestonesOnly);
            this.comboBoxFilters.Items.Add(ProjectConfiguration.CommandShowTasksAndMilestones);

            // Only the constructor calls this method. A second call would append to both lists
            // again.
            mTaskFilterList.Add(ProjectConfiguration.TaskFilters.AllTasks);
            mTaskFilterList.Add(ProjectConfiguration.TaskFilters.ToDo);
            mTaskFilterList.Add(ProjectConfiguration.TaskFilters.ThisWeeksTasks);
            mTaskFilterList.Add(ProjectConfiguration.TaskFilters.NextWeeksTasks);
            mTaskFilterList.Add(ProjectConfiguration.TaskFilters.Late);
            mTaskFilterList.Add(ProjectConfiguration.TaskFilters.Blocked);
            mTaskFilterList.Add(ProjectConfiguration.TaskFilters.Incomplete);
            mTaskFilterList.Add(ProjectConfiguration.TaskFilters.OnTrack);
            mTaskFilterList.Add(ProjectConfiguration.TaskFilters.Complete);
            mTaskFilterList.Add(ProjectConfiguration.TaskFilters.UnderBudget);
            mTaskFilterList.Add(ProjectConfiguration.TaskFilters.OverBudget);
            mTaskFilterList.Add(ProjectConfiguration.TaskFilters.SummaryOnly);
            mTaskFilterList.Add(ProjectConfiguration.TaskFilters.TasksOnly);
            mTaskFilterList.Add(ProjectConfiguration.TaskFilters.MilestonesOnly);
            mTaskFilterList.Add(ProjectConfiguration.TaskFilters.TasksAndMilestones);
        }

        private void initFieldSwitches(string fieldSwitches, Hashtable fieldHashes)
        {
            foreach (FieldSwitch fieldSwitch in fieldHashes.Values)
            {
                fieldSwitch.ToService = false;
                fieldSwitch.FromService = false;
            }
            List<FieldSwitch> customFieldSwitches = FieldSwitch.ToList(fieldSwitches);
            foreach (FieldSwitch fieldSwitch in customFieldSwitches)
            {
                fieldHashes[fieldSwitch.TDName] = fieldSwitch;
            }
        }

        /// <summary>
        /// Level-0 row for an ordinary field. Write shows false for read-only fields whatever
        /// FromService holds. The FieldSwitch is kept in UserData so buildFieldSwitches can write
        /// the edits back.
        /// </summary>
        private void addRow(C1FlexGrid grid, FieldSwitch fieldSwitch)
        {
            Row row = grid.Rows.Add();
            row.Height = 20;
            // IsNode puts the row into the grid's outline tree. Level 0 places it at the top
            // level, beside the group headers.
            row.IsNode = true;
            row.Node.Level = 0;
            row.Node.Collapsed = false;
            row["Title"] = fieldSwitch.DisplayName;
            // Read mirrors ToService and Write mirrors FromService. buildFieldSwitches maps the
            // two columns back the same way.
            row[cRead] = fieldSwitch.ToService;
            if (isReadOnly(fieldSwitch))
            {
                row[cWrite] = false;
            }
            else
            {
               row[cWrite] = fieldSwitch.FromService;
            }
            row["Description"] = fieldSwitch.Description;
            // A FieldSwitch in UserData is what marks a field row. OnAfterEdit and
            // buildFieldSwitches both test for it.
            row.UserData = fieldSwitch;
        }
        /// <summary>
        /// A group field produces two rows. The first is a level-0 header tagged with cGroupName,
        /// whose boxes start unchecked and are derived later in initGrid. The second is a level-1
        /// row holding the field itself.
        /// </summary>
        private void addGroupRow(C1FlexGrid grid, FieldSwitch fieldSwitch)
        {
            Row row = grid.Rows.Add();
            row.IsNode = true;
            row.Node.Level = 0;
            row.Height = 20;
            // The header's title gets a " Group" suffix, so a field displayed as Work gives a
            // header of "Work Group", while the child row below keeps the plain name.
            row["Title"] = fieldSwitch.DisplayName + " Group";
            row[cRead] = false;
            row[cWrite] = false;
            row["Description"] = fieldSwitch.Description;
            // OnAfterEdit treats any row without a FieldSwitch as a group header, so this marker
            // also sends the header's edits to the group branches.
            row.UserData = cGroupName;

            // The same variable is reused for the second row. This level-1 row becomes the
            // header's first child and the first of the rows that initGrid and OnAfterEdit inspect
            // below a header.
            row = grid.Rows.Add();
            row.IsNode = true;
            row.Node.Level = 1;
            row.Height = 20;
            row["Title"] = fieldSwitch.DisplayName;
            row[cRead] = fieldSwitch.ToService;
            if (isReadOnly(fieldSwitch))
            {
                row[cWrite] = false;
            }
            else
            {
                row[cWrite] = fieldSwitch.FromService;
            }
            row["Description"] = fieldSwitch.Description;
            row.UserData = fieldSwitch;
        }

        /// <summary>
        /// Level-1 row for an estimate, actual or variance field, placed under the preceding group
        /// row.
        /// </summary>
        private void addSubRow(C1FlexGrid grid, FieldSwitch fieldSwitch)
        {
            Row row = grid.Rows.Add();
            row.IsNode = true;
            // Level 1 nests the row under the nearest level-0 row above it. That parent is a group
            // header only when the field list places these fields straight after their group
            // field.
            row.Node.Level = 1;
            row.Height = 20;
            row["Title"] = fieldSwitch.DisplayName;
            row[cRead] = fieldSwitch.ToService;
            if (isReadOnly(fieldSwitch))
            {
                row[cWrite] = false;
            }
            else
            {
                row[cWrite] = fieldSwitch.FromService;
            }
            row["Description"] = fieldSwitch.Description;
            row.UserData = fieldSwitch;
        }

        private void initGrid(C1FlexGrid grid, string fieldSwitches)
        {
            // Keeping only row 0, the fixed header row, drops any earlier data rows so Reset can
            // rebuild the grid in place.
            grid.Rows.Count = 1;

            // Rows follow the order of the field-switch string, so that order decides both the
            // layout and which rows count as a group's children.
            List<FieldSwitch> userFieldSwitches = FieldSwitch.ToList(fieldSwitches);
            foreach (FieldSwitch fieldSwitch in userFieldSwitches)
            {
                // The group test comes first, so a name that also passes one of the sub-row tests
                // still becomes a group.
                if (UIUtilities.IsGroup(fieldSwitch.TDName))
                {
                    addGroupRow(grid, fieldSwitch);
                }
                else if (UIUtilities.IsEstimate(fieldSwitch.TDName) || UIUtilities.IsActual(fieldSwitch.TDName) || UIUtilities.IsVariance(fieldSwitch.TDName))
                {
                    addSubRow(grid, fieldSwitch);
                }
                else
                {
                    addRow(grid, fieldSwitch);
                }
            }

            // A group header row must be followed by at least four rows, or the indexing below
            // fails. The header's Read box starts checked only when all four following rows read.
            // Its Write box starts checked only when the first three write, so the fourth row
            // never affects the header's Write. With the header at index 5, Read checks rows 6 to
            // 9 and Write checks rows 6 to 8.
            foreach (Row row in grid.Rows)
            {
                // Row 0, whose UserData is null, and field rows fail the is string test, so the
                // cast runs only on group headers.
                if (row.UserData is string && cGroupName == (string)row.UserData)
                {
                    Row subrow1 = grid.Rows[row.Index + 1];
                    Row subrow2 = grid.Rows[row.Index + 2];
                    Row subrow3 = grid.Rows[row.Index + 3];
                    Row subrow4 = grid.Rows[row.Index + 4];
                    // For example, if rows 6 to 9 hold Read values true, true, false and true, the
                    // header at index 5 keeps Read false.
                    if ((bool)subrow1[cRead] && (bool)subrow2[cRead] && (bool)subrow3[cRead] && (bool)subrow4[cRead])
                    {
                        row[cRead] = true;
                    }
                    if ((bool)subrow1[cWrite] && (bool)subrow2[cWrite] && (bool)subrow3[cWrite])
                    {
                        row[cWrite] = true;
                    }
                    // Headers start collapsed, while addRow leaves ordinary rows expanded.
                    row.Node.Collapsed = true;
                }
            }
        }

        #region Windows Form Designer generated code
        /// <summary>
        /// Layout built by the designer. Besides sizes and positions, it wires the handlers used
        /// below: SelectedIndexChanged on the filter combo, CheckedChanged on the time box check
        /// box, ValueChanged on both pickers, AfterEdit on all three grids, and Click on the four
        /// footer buttons. Grid columns come from resource strings. Both pickers start disabled,
        /// and the Manager and Guest tabs start hidden.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(WorkspaceSettings));
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab1 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab2 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab3 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab4 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab5 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            this.ultraTabPageControl1 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.comboBoxFilters = new System.Windows.Forms.ComboBox();
            this.labelFilterCountValue = new System.Windows.Forms.Label();
            this.labelFilterCount = new System.Windows.Forms.Label();
            this.ultraTabPageControl2 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.checkBoxTimeBoxActive = new System.Windows.Forms.CheckBox();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.dateTimePickerBefore = new System.Windows.Forms.DateTimePicker();
            this.dateTimePickerAfter = new System.Windows.Forms.DateTimePicker();
            this.tabPageManager = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.managerGrid = new C1.Win.C1FlexGrid.C1FlexGrid();
            this.tabPageMember = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.memberGrid = new C1.Win.C1FlexGrid.C1FlexGrid();
            this.tabPageGuest = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.guestGrid = new C1.Win.C1FlexGrid.C1FlexGrid();
            this.panelFooter = new System.Windows.Forms.Panel();
            this.checkBoxSaveAsDefault = new System.Windows.Forms.CheckBox();
            this.buttonMoreSettings = new C1.Win.C1Input.C1Button();
            this.buttonReset = new C1.Win.C1Input.C1Button();
            this.btnOK = new C1.Win.C1Input.C1Button();
            this.btnCancel = new C1.Win.C1Input.C1Button();
            this.panelHeader = new System.Windows.Forms.Panel();
            this.tdBanner2 = new FenvoVan.Banner();
            this.checkboxEnforceMemberAssignments = new System.Windows.Forms.CheckBox();
            this.checkBoxEnableIntelliGanttUsers = new System.Windows.Forms.CheckBox();
            this.checkboxAddNewTasks = new System.Windows.Forms.CheckBox();
            this.panelFill = new System.Windows.Forms.Panel();
            this.tabControlFiltration = new Infragistics.Win.UltraWinTabControl.UltraTabControl();
            this.ultraTabSharedControlsPage2 = new Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage();
            this.tabControl = new Infragistics.Win.UltraWinTabControl.UltraTabControl();
            this.ultraTabSharedControlsPage1 = new Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage();
            this.ultraTabPageControl1.SuspendLayout();
            this.ultraTabPageControl2.SuspendLayout();
            this.tabPageManager.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.managerGrid)).BeginInit();
            this.tabPageMember.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.memberGrid)).BeginInit();
            this.tabPageGuest.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.guestGrid)).BeginInit();
            this.panelFooter.SuspendLayout();
            this.panelHeader.SuspendLayout();
            this.panelFill.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tabControlFiltration)).BeginInit();
            this.tabControlFiltration.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tabControl)).BeginInit();
            this.tabControl.SuspendLayout();
            this.SuspendLayout();
            // 
            // ultraTabPageControl1
            // 
            this.ultraTabPageControl1.Controls.Add(this.comboBoxFilters);
            this.ultraTabPageControl1.Controls.Add(this.labelFilterCountValue);
            this.ultraTabPageControl1.Controls.Add(this.labelFilterCount);
            this.ultraTabPageControl1.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabPageControl1.Name = "ultraTabPageControl1";
            this.ultraTabPageControl1.Size = new System.Drawing.Size(256, 113);
            // 
            // comboBoxFilters
            // 
            this.comboBoxFilters.BackColor = System.Drawing.Color.AliceBlue;
            this.comboBoxFilters.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxFilters.FormattingEnabled = true;
            this.comboBoxFilters.Location = new System.Drawing.Point(27, 26);
            this.comboBoxFilters.Name = "comboBoxFilters";
            this.comboBoxFilters.Size = new System.Drawing.Size(207, 23);
            this.comboBoxFilters.TabIndex = 5;
            this.comboBoxFilters.SelectedIndexChanged += new System.EventHandler(this.comboBoxFilters_SelectedIndexChanged);
            // 
            // labelFilterCountValue
            // 
            this.labelFilterCountValue.AutoSize = true;
            this.labelFilterCountValue.BackColor = System.Drawing.Color.Transparent;
            this.labelFilterCountValue.Location = new System.Drawing.Point(214, 74);
            this.labelFilterCountValue.Name = "labelFilterCountValue";
            this.labelFilterCountValue.Size = new System.Drawing.Size(20, 15);
            this.labelFilterCountValue.TabIndex = 4;
            this.labelFilterCountValue.Text = "10";
            // 
            // labelFilterCount
            // 
            this.labelFilterCount.AutoSize = true;
            this.labelFilterCount.BackColor = System.Drawing.Color.Transparent;
            this.labelFilterCount.Location = new System.Drawing.Point(24, 74);
            this.labelFilterCount.Name = "labelFilterCount";
            this.labelFilterCount.Size = new System.Drawing.Size(87, 15);
            this.labelFilterCount.TabIndex = 4;
            this.labelFilterCount.Text = "Filtered Count:";
            // 
            // ultraTabPageControl2
            // 
            this.ultraTabPageControl2.Controls.Add(this.checkBoxTimeBoxActive);
            this.ultraTabPageControl2.Controls.Add(this.label2);
            this.ultraTabPageControl2.Controls.Add(this.label1);
            this.ultraTabPageControl2.Controls.Add(this.dateTimePickerBefore);
            this.ultraTabPageControl2.Controls.Add(this.dateTimePickerAfter);
            this.ultraTabPageControl2.Location = new System.Drawing.Point(1, 24);
            this.ultraTabPageControl2.Name = "ultraTabPageControl2";
            this.ultraTabPageControl2.Size = new System.Drawing.Size(256, 113);
            // 
            // checkBoxTimeBoxActive
            // 
            this.checkBoxTimeBoxActive.AutoSize = true;
            this.checkBoxTimeBoxActive.BackColor = System.Drawing.Color.Transparent;
            this.checkBoxTimeBoxActive.Location = new System.Drawing.Point(6, 86);
            this.checkBoxTimeBoxActive.Name = "checkBoxTimeBoxActive";
            this.checkBoxTimeBoxActive.Size = new System.Drawing.Size(60, 19);
            this.checkBoxTimeBoxActive.TabIndex = 2;
            this.checkBoxTimeBoxActive.Text = "Active";
            this.checkBoxTimeBoxActive.UseVisualStyleBackColor = false;
            this.checkBoxTimeBoxActive.CheckedChanged += new System.EventHandler(CheckedChanged_checkBoxTimeBoxActive);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.BackColor = System.Drawing.Color.Transparent;
            this.label2.Location = new System.Drawing.Point(3, 57);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(42, 15);
            this.label2.TabIndex = 1;
            this.label2.Text = "Before";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.BackColor = System.Drawing.Color.Transparent;
            this.label1.Location = new System.Drawing.Point(3, 20);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(34, 15);
            this.label1.TabIndex = 1;
            this.label1.Text = "After";
            // 
            // dateTimePickerBefore
            // 
            this.dateTimePickerBefore.Enabled = false;
            this.dateTimePickerBefore.Location = new System.Drawing.Point(49, 51);
            this.dateTimePickerBefore.Name = "dateTimePickerBefore";
            this.dateTimePickerBefore.Size = new System.Drawing.Size(200, 23);
            this.dateTimePickerBefore.TabIndex = 0;
            this.dateTimePickerBefore.ValueChanged += new System.EventHandler(this.ValueChanged_TimeBox);
            // 
            // dateTimePickerAfter
            // 
            this.dateTimePickerAfter.Enabled = false;
            this.dateTimePickerAfter.Location = new System.Drawing.Point(49, 14);
            this.dateTimePickerAfter.Name = "dateTimePickerAfter";
            this.dateTimePickerAfter.Size = new System.Drawing.Size(200, 23);
            this.dateTimePickerAfter.TabIndex = 0;
            this.dateTimePickerAfter.ValueChanged += new System.EventHandler(this.ValueChanged_TimeBox);
            // 
            // tabPageManager
            // 
            this.tabPageManager.Controls.Add(this.managerGrid);
            this.tabPageManager.Location = new System.Drawing.Point(1, 24);
            this.tabPageManager.Name = "tabPageManager";
            this.tabPageManager.Size = new System.Drawing.Size(630, 298);
            // 
            // managerGrid
            // 
            this.managerGrid.ColumnInfo = resources.GetString("managerGrid.ColumnInfo");
            this.managerGrid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.managerGrid.Location = new System.Drawing.Point(0, 0);
            this.managerGrid.Name = "managerGrid";
            this.managerGrid.Rows.Count = 1;
            this.managerGrid.Rows.DefaultSize = 20;
            this.managerGrid.Size = new System.Drawing.Size(630, 298);
            this.managerGrid.StyleInfo = resources.GetString("managerGrid.StyleInfo");
            this.managerGrid.TabIndex = 0;
            this.managerGrid.VisualStyle = C1.Win.C1FlexGrid.VisualStyle.Office2007Blue;
            this.managerGrid.AfterEdit += new C1.Win.C1FlexGrid.RowColEventHandler(this.OnAfterEdit);
            // 
            // tabPageMember
            // 
            this.tabPageMember.Controls.Add(this.memberGrid);
            this.tabPageMember.Location = new System.Drawing.Point(-10000, -10000);
            this.tabPageMember.Name = "tabPageMember";
            this.tabPageMember.Size = new System.Drawing.Size(630, 298);
            // 
            // memberGrid
            // 
            this.memberGrid.ColumnInfo = resources.GetString("memberGrid.ColumnInfo");
            this.memberGrid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.memberGrid.Location = new System.Drawing.Point(0, 0);
            this.memberGrid.Name = "memberGrid";
            this.memberGrid.Rows.Count = 1;
            this.memberGrid.Rows.DefaultSize = 20;
            this.memberGrid.Size = new System.Drawing.Size(630, 298);
            this.memberGrid.StyleInfo = resources.GetString("memberGrid.StyleInfo");
            this.memberGrid.TabIndex = 0;
            this.memberGrid.Tree.Column = 1;
            this.memberGrid.VisualStyle = C1.Win.C1FlexGrid.VisualStyle.Office2007Blue;
            this.memberGrid.AfterEdit += new C1.Win.C1FlexGrid.RowColEventHandler(this.OnAfterEdit);
            // 
            // tabPageGuest
            // 
            this.tabPageGuest.Controls.Add(this.guestGrid);
            this.tabPageGuest.Location = new System.Drawing.Point(-10000, -10000);
            this.tabPageGuest.Name = "tabPageGuest";
            this.tabPageGuest.Size = new System.Drawing.Size(630, 298);
            // 
            // guestGrid
            // 
            this.guestGrid.ColumnInfo = resources.GetString("guestGrid.ColumnInfo");
            this.guestGrid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.guestGrid.Location = new System.Drawing.Point(0, 0);
            this.guestGrid.Name = "guestGrid";
            this.guestGrid.Rows.Count = 1;
            this.guestGrid.Rows.DefaultSize = 20;
            this.guestGrid.Size = new System.Drawing.Size(630, 298);
            this.guestGrid.StyleInfo = resources.GetString("guestGrid.StyleInfo");
            this.guestGrid.TabIndex = 0;
            this.guestGrid.VisualStyle = C1.Win.C1FlexGrid.VisualStyle.Office2007Blue;
            this.guestGrid.AfterEdit += new C1.Win.C1FlexGrid.RowColEventHandler(this.OnAfterEdit);
            // 
            // panelFooter
            // 
            this.panelFooter.Controls.Add(this.checkBoxSaveAsDefault);
            this.panelFooter.Controls.Add(this.buttonMoreSettings);
            this.panelFooter.Controls.Add(this.buttonReset);
            this.panelFooter.Controls.Add(this.btnOK);
            this.panelFooter.Controls.Add(this.btnCancel);
            this.panelFooter.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelFooter.Font = new System.Drawing.Font("Corbel", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.panelFooter.Location = new System.Drawing.Point(0, 572);
            this.panelFooter.Name = "panelFooter";
            this.panelFooter.Size = new System.Drawing.Size(690, 59);
            this.panelFooter.TabIndex = 0;
            // 
            // checkBoxSaveAsDefault
            // 
            this.checkBoxSaveAsDefault.AutoSize = true;
            this.checkBoxSaveAsDefault.Location = new System.Drawing.Point(260, 27);
            this.checkBoxSaveAsDefault.Name = "checkBoxSaveAsDefault";
            this.checkBoxSaveAsDefault.Size = new System.Drawing.Size(108, 19);
            this.checkBoxSaveAsDefault.TabIndex = 2;
            this.checkBoxSaveAsDefault.Text = "Save as Default";
            this.checkBoxSaveAsDefault.UseVisualStyleBackColor = true;
            // 
            // buttonMoreSettings
            // 
            this.buttonMoreSettings.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.buttonMoreSettings.Location = new System.Drawing.Point(90, 24);
            this.buttonMoreSettings.Name = "buttonMoreSettings";
            this.buttonMoreSettings.Size = new System.Drawing.Size(100, 23);
            this.buttonMoreSettings.TabIndex = 1;
            this.buttonMoreSettings.Text = "More Settings";
            this.buttonMoreSettings.VisualStyleBaseStyle = C1.Win.C1Input.VisualStyle.Office2007Blue;
            this.buttonMoreSettings.Click += new System.EventHandler(this.buttonMoreSettings_Click);
            // 
            // buttonReset
            // 
            this.buttonReset.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonReset.Location = new System.Drawing.Point(374, 24);
            this.buttonReset.Name = "buttonReset";
            this.buttonReset.Size = new System.Drawing.Size(60, 23);
            this.buttonReset.TabIndex = 1;
            this.buttonReset.Text = "Reset";
            this.buttonReset.VisualStyleBaseStyle = C1.Win.C1Input.VisualStyle.Office2007Blue;
            this.buttonReset.Click += new System.EventHandler(this.buttonReset_Click);
            // 
            // btnOK
            // 
            this.btnOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnOK.Location = new System.Drawing.Point(496, 24);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.TabIndex = 1;
            this.btnOK.Text = "OK";
            this.btnOK.VisualStyleBaseStyle = C1.Win.C1Input.VisualStyle.Office2007Blue;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(584, 24);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 0;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.VisualStyleBaseStyle = C1.Win.C1Input.VisualStyle.Office2007Blue;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // panelHeader
            // 
            this.panelHeader.Controls.Add(this.tdBanner2);
            this.panelHeader.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelHeader.Location = new System.Drawing.Point(0, 0);
            this.panelHeader.Name = "panelHeader";
            this.panelHeader.Size = new System.Drawing.Size(690, 60);
            this.panelHeader.TabIndex = 1;
            // 
            // tdBanner2
            // 
            this.tdBanner2.AutoSize = true;
            this.tdBanner2.BackColor = System.Drawing.Color.White;
            this.tdBanner2.DisplayText = "What are Workspace Settings?";
            this.tdBanner2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tdBanner2.Font = new System.Drawing.Font("Corbel", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tdBanner2.Location = new System.Drawing.Point(0, 0);
            this.tdBanner2.Name = "tdBanner2";
            this.tdBanner2.Size = new System.Drawing.Size(690, 60);
            this.tdBanner2.TabIndex = 0;
            this.tdBanner2.URI = new System.Uri("http://www.product-help.example/support/WorkspaceSettings.html", System.UriKind.Absolute);
            // 
            // checkboxEnforceMemberAssignments
            // 
            this.checkboxEnforceMemberAssignments.Location = new System.Drawing.Point(90, 437);
            this.checkboxEnforceMemberAssignments.Name = "checkboxEnforceMemberAssignments";
            this.checkboxEnforceMemberAssignments.Size = new System.Drawing.Size(198, 20);
            this.checkboxEnforceMemberAssignments.TabIndex = 2;
            this.checkboxEnforceMemberAssignments.Text = "Enforce Task List Assignments";
            // 
            // checkBoxEnableIntelliGanttUsers
            // 
            this.checkBoxEnableIntelliGanttUsers.Enabled = false;
            this.checkBoxEnableIntelliGanttUsers.Location = new System.Drawing.Point(90, 387);
            this.checkBoxEnableIntelliGanttUsers.Name = "checkBoxEnableIntelliGanttUsers";
            this.checkBoxEnableIntelliGanttUsers.Size = new System.Drawing.Size(183, 20);
            this.checkBoxEnableIntelliGanttUsers.TabIndex = 0;
            this.checkBoxEnableIntelliGanttUsers.Text = "Enable IntelliGantt Users";
            // 
            // checkboxAddNewTasks
            // 
            this.checkboxAddNewTasks.Location = new System.Drawing.Point(90, 412);
            this.checkboxAddNewTasks.Name = "checkboxAddNewTasks";
            this.checkboxAddNewTasks.Size = new System.Drawing.Size(183, 20);
            this.checkboxAddNewTasks.TabIndex = 1;
            this.checkboxAddNewTasks.Text = "Add Tasks From SharePoint";
            // 
            // panelFill
            // 
            this.panelFill.Controls.Add(this.tabControlFiltration);
            this.panelFill.Controls.Add(this.tabControl);
            this.panelFill.Controls.Add(this.checkboxEnforceMemberAssignments);
            this.panelFill.Controls.Add(this.checkboxAddNewTasks);
            this.panelFill.Controls.Add(this.checkBoxEnableIntelliGanttUsers);
            this.panelFill.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelFill.Font = new System.Drawing.Font("Corbel", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.panelFill.Location = new System.Drawing.Point(0, 60);
            this.panelFill.Name = "panelFill";
            this.panelFill.Padding = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.panelFill.Size = new System.Drawing.Size(690, 512);
            this.panelFill.TabIndex = 2;
            // 
            // tabControlFiltration
            // 
            this.tabControlFiltration.Controls.Add(this.ultraTabSharedControlsPage2);
            this.tabControlFiltration.Controls.Add(this.ultraTabPageControl1);
            this.tabControlFiltration.Controls.Add(this.ultraTabPageControl2);
            this.tabControlFiltration.Location = new System.Drawing.Point(401, 368);
            this.tabControlFiltration.Name = "tabControlFiltration";
            this.tabControlFiltration.SharedControlsPage = this.ultraTabSharedControlsPage2;
            this.tabControlFiltration.Size = new System.Drawing.Size(258, 138);
            this.tabControlFiltration.TabIndex = 6;
            ultraTab1.Key = "Filters";
            ultraTab1.TabPage = this.ultraTabPageControl1;
            ultraTab1.Text = "Filters";
            ultraTab2.Key = "TimeBox";
            ultraTab2.TabPage = this.ultraTabPageControl2;
            ultraTab2.Text = "Time Box";
            this.tabControlFiltration.Tabs.AddRange(new Infragistics.Win.UltraWinTabControl.UltraTab[] {
            ultraTab1,
            ultraTab2});
            this.tabControlFiltration.ViewStyle = Infragistics.Win.UltraWinTabControl.ViewStyle.Office2007;
            // 
            // ultraTabSharedControlsPage2
            // 
            this.ultraTabSharedControlsPage2.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabSharedControlsPage2.Name = "ultraTabSharedControlsPage2";
            this.ultraTabSharedControlsPage2.Size = new System.Drawing.Size(256, 113);
            // 
            // tabControl
            // 
            this.tabControl.Controls.Add(this.ultraTabSharedControlsPage1);
            this.tabControl.Controls.Add(this.tabPageManager);
            this.tabControl.Controls.Add(this.tabPageMember);
            this.tabControl.Controls.Add(this.tabPageGuest);
            this.tabControl.Location = new System.Drawing.Point(27, 29);
            this.tabControl.Name = "tabControl";
            this.tabControl.SharedControlsPage = this.ultraTabSharedControlsPage1;
            this.tabControl.Size = new System.Drawing.Size(632, 323);
            this.tabControl.TabIndex = 2;
            ultraTab3.Key = "Manager";
            ultraTab3.TabPage = this.tabPageManager;
            ultraTab3.Text = "Manager View";
            ultraTab3.Visible = false;
            ultraTab4.Key = "Member";
            ultraTab4.TabPage = this.tabPageMember;
            ultraTab4.Text = "Member View";
            ultraTab5.Key = "Guest";
            ultraTab5.TabPage = this.tabPageGuest;
            ultraTab5.Text = "Guest View";
            ultraTab5.Visible = false;
            this.tabControl.Tabs.AddRange(new Infragistics.Win.UltraWinTabControl.UltraTab[] {
            ultraTab3,
            ultraTab4,
            ultraTab5});
            this.tabControl.ViewStyle = Infragistics.Win.UltraWinTabControl.ViewStyle.Office2007;
            // 
            // ultraTabSharedControlsPage1
            // 
            this.ultraTabSharedControlsPage1.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabSharedControlsPage1.Name = "ultraTabSharedControlsPage1";
            this.ultraTabSharedControlsPage1.Size = new System.Drawing.Size(630, 298);
            // 
            // WorkspaceSettings
            // 
            this.AcceptButton = this.btnOK;
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.BackColor = System.Drawing.Color.White;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(690, 631);
            this.Controls.Add(this.panelFill);
            this.Controls.Add(this.panelHeader);
            this.Controls.Add(this.panelFooter);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.HelpButton = true;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "WorkspaceSettings";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Workspace Settings";
            this.ultraTabPageControl1.ResumeLayout(false);
            this.ultraTabPageControl1.PerformLayout();
            this.ultraTabPageControl2.ResumeLayout(false);
            this.ultraTabPageControl2.PerformLayout();
            this.tabPageManager.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.managerGrid)).EndInit();
            this.tabPageMember.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.memberGrid)).EndInit();
            this.tabPageGuest.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.guestGrid)).EndInit();
            this.panelFooter.ResumeLayout(false);
            this.panelFooter.PerformLayout();
            this.panelHeader.ResumeLayout(false);
            this.panelHeader.PerformLayout();
            this.panelFill.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.tabControlFiltration)).EndInit();
            this.tabControlFiltration.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.tabControl)).EndInit();
            this.tabControl.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion

        /// <summary>
        /// Only rows carrying a FieldSwitch are written, so group header state is never saved; it
        /// is derived again from its rows on load. The edited title, flags and description are
        /// copied back into the row's FieldSwitch, and the ToString outputs are joined with no
        /// separator.
        /// </summary>
        private string buildFieldSwitches(C1.Win.C1FlexGrid.C1FlexGrid grid)
        {
            System.Text.StringBuilder builder = new System.Text.StringBuilder();
            foreach (Row row in grid.Rows)
            {
                if (row.UserData is FieldSwitch)
                {
                    FieldSwitch fieldSwitch = (FieldSwitch) row.UserData;
                    // The FieldSwitch objects are updated in place, so they hold the grid's values
                    // as well as the returned string.
                    fieldSwitch.DisplayName = (string) row["Title"];
                    fieldSwitch.ToService = (bool) row[cRead];
                    fieldSwitch.FromService = (bool) row[cWrite];
                    fieldSwitch.Description = (string) row["Description"];
                    // For example, three field rows give their three ToString results back to
                    // back, in grid order.
                    builder.Append(fieldSwitch.ToString());
                }
            }
            return builder.ToString();
        }

        private void btnOK_Click(object sender, System.EventArgs e)
        {
            // Neither btnOK nor this handler sets DialogResult, so a modal caller gets the same
            // result after OK as after Cancel.
            mWorkspace.EnableIntelliGanttSharing = this.checkBoxEnableIntelliGanttUsers.Checked;
            mWorkspace.AddNewTasks = this.checkboxAddNewTasks.Checked;
            mWorkspace.EnforceMemberAssignments = this.checkboxEnforceMemberAssignments.Checked;

            // The hidden Manager and Guest grids are serialized too, so their loaded rows are
            // written back unchanged unless Reset rebuilt them.
            mWorkspace.ManagerFieldSwitches = buildFieldSwitches(this.managerGrid);
            mWorkspace.MemberFieldSwitches = buildFieldSwitches(this.memberGrid);
            mWorkspace.GuestFieldSwitches = buildFieldSwitches(this.guestGrid);
            // The saved value is mTaskFilter, as last set by the combo handler or the TaskFilter
            // setter.
            mWorkspace.ServerTaskFilter = mTaskFilter;
            // Defaults are copied from the workspace after it has been updated above, so they
            // match what is saved. The time box is not part of the defaults.
            if (this.checkBoxSaveAsDefault.Checked)
            {
                WorkspaceConfiguration.ManagerFieldSwitches = mWorkspace.ManagerFieldSwitches;
                WorkspaceConfiguration.MemberFieldSwitches = mWorkspace.MemberFieldSwitches;
                WorkspaceConfiguration.GuestFieldSwitches = mWorkspace.GuestFieldSwitches;
                WorkspaceConfiguration.AddNewTasksDefault = mWorkspace.AddNewTasks;
                WorkspaceConfiguration.EnforceMemberAssignmentsDefault = mWorkspace.EnforceMemberAssignments;
                WorkspaceConfiguration.ServerTaskFilterDefault = mWorkspace.ServerTaskFilter;
                // SaveXML stores the defaults at once, before the workspace itself is saved below.
                WorkspaceConfiguration.SaveXML();
            }

            // The window dates are stored only when the time box is active; otherwise the previous
            // dates stay on the workspace.
            mWorkspace.ServerTimeBoxActive = checkBoxTimeBoxActive.Checked;
            if (mWorkspace.ServerTimeBoxActive)
            {
                // Each date gets a new ISODateTime built from its picker, and ClearUTC is then
                // called on the stored values. applyFilters prepares its window the same way.
                mWorkspace.ServerTimeBoxAfter = new MelmeVex.ISODateTime(dateTimePickerAfter.Value);
                mWorkspace.ServerTimeBoxBefore = new MelmeVex.ISODateTime(dateTimePickerBefore.Value);
                mWorkspace.ServerTimeBoxAfter.ClearUTC();
                mWorkspace.ServerTimeBoxBefore.ClearUTC();
            }

            // The workspace is saved by ID through MinoNor.Domain, after every property above has
            // been set.
            MinoNor.Domain.SaveWorkspace(mWorkspace.ID);
            this.Close();
        }

        private void btnCancel_Click(object sender, System.EventArgs e)
        {
            // btnCancel is the form's CancelButton and has DialogResult Cancel, so Escape ends
            // here too. Nothing is copied to the workspace.
            this.Close();
        }

        /// <summary>
        /// Cost fields are read-only while task or resource costs are included. Any field whose
        /// name ends in "V" is always read-only. mWorkspace must be set before this is called.
        /// </summary>
        private bool isReadOnly(FieldSwitch fieldSwitch)
        {
            if (mWorkspace.IncludeTaskCosts || mWorkspace.IncludeResourceCosts)
            {
                // While both cost options are off, these six names fall through to the suffix
                // test, and since none of them ends in V they stay writable. For example, CE is
                // read-only only while a cost option is on.
                if (fieldSwitch.TDName == "C" ||
                    fieldSwitch.TDName == "CE" ||
                    fieldSwitch.TDName == "CA" ||
                    fieldSwitch.TDName == "CR" ||
                    fieldSwitch.TDName == "CRE" ||
                    fieldSwitch.TDName == "CRA")
                {
                    return true;
                }
            }

            // EndsWith with a string argument is case-sensitive, so a lowercase v does not make a
            // field read-only.
            if (fieldSwitch.TDName.EndsWith("V"))
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Group header rows carry the cGroupName string instead of a FieldSwitch, which is how
        /// they are told apart here.
        /// </summary>
        private void OnAfterEdit(object sender, RowColEventArgs e)
        {
            // All three grids share this handler, so the grid is taken from sender.
            C1FlexGrid grid = (C1FlexGrid)sender;
            Row row = grid.Rows[e.Row];
            Column col = grid.Cols[e.Col];

            bool group = false;
            FieldSwitch fieldSwitch = null;
            if (row.UserData is FieldSwitch)
            {
                fieldSwitch = row.UserData as FieldSwitch;
            }
            else
            {
                group = true;
            }
            // These casts rely on every row holding a bool under Read and Write, which the add
            // methods ensure.
            string title = (string)row["Title"];
            bool read = (bool)row[cRead];
            bool write = (bool)row[cWrite];
            string desc = (string)row["Description"];

            // Title and Description edits are refused only on group headers. Field rows keep the
            // new text, which buildFieldSwitches later copies into their FieldSwitch.
            if (col.Name == "Title")
            {
                if (group)
                {
                    MessageBox.Show("Only the individual fields of this group can be renamed");
                    e.Cancel = true;
                    return;
                }
            }
            else if (col.Name == "Description")
            {
                if (group)
                {
                    MessageBox.Show("Only the individual fields of this group can have a description");
                    e.Cancel = true;
                    return;
                }
            }
            else if (col.Name == cRead)
            {
                if (group)
                {
                    // Toggling a group header's Read copies the value to the four rows below it;
                    // with the header at index 5 that is rows 6, 7, 8 and 9. These bounds must
                    // stay in step with the aggregation in initGrid.
                    for (int i = row.Index + 1; i < row.Index + 5; i++)
                    {
                        Row subrow = grid.Rows[i];
                        // read holds the header's new value, which is already in the cell when
                        // AfterEdit runs.
                        subrow[cRead] = (bool)read;
                    }
                    // The return skips the field checks further down, which need the FieldSwitch
                    // that group rows lack.
                    return;
                }
            }
            else if (col.Name == cWrite)
            {
                if (group)
                {
                    // Write is copied to only three rows below the header (6, 7 and 8 for a header
                    // at 5). This matches initGrid, which derives the header's Write from the same
                    // three rows.
                    for (int i = row.Index + 1; i < row.Index + 4; i++)
                    {
                        Row subrow = grid.Rows[i];
                        subrow[cWrite] = write;
                    }
                    return;
                }

                // Fields ending in "V" get their own message, and isReadOnly below also covers
                // them, so this check must come first. The cell is set back to false as well, so
                // the grid shows the unchecked state.
                if (fieldSwitch.TDName.EndsWith("V"))
                {
                    MessageBox.Show(fieldSwitch.DisplayName + " is a computed field so it can be read from, but not written to.");
                    e.Cancel = true;
                    row[cWrite] = false;
                    return;
                }
                // Both checks run on any Write edit, including unchecking, and both leave the cell
                // false. This one catches the cost names while task or resource costs are
                // included.
                if (this.isReadOnly(fieldSwitch))
                {
                    MessageBox.Show(fieldSwitch.DisplayName + " is a computed field so it can be read from, but not written to. Try using one of the cost1 - cost 10 fields to capture cost estimates and actuals, or turn off 'Include Task Costs' and 'Include Resource Costs' in 'More Settings.'");
                    e.Cancel = true;
                    row[cWrite] = false;
                    return;
                }
            }
        }

        /// <summary>
        /// The button is disabled in the constructor for server types other than these two.
        /// </summary>
        private void buttonMoreSettings_Click(object sender, System.EventArgs e)
        {
            if (mWorkspace != null)
            {
                if (mWorkspace.ServerType == IxlaRen.ServerTypes.SharePoint2007)
                {
                    // Both settings dialogs get the same workspace object and are disposed after
                    // their modal run. This form refreshes nothing afterwards. isReadOnly reads
                    // the cost settings at each edit, so a change made there affects later Write
                    // edits, while the Write cells already loaded keep their values.
                    MoreWorkspaceSettings moreSettings = new MoreWorkspaceSettings(mWorkspace);
                    moreSettings.ShowDialog(this);
                    moreSettings.Dispose();
                }
                else if (mWorkspace.ServerType == IxlaRen.ServerTypes.Basecamp)
                {
                    BasecampSettings moreSettings = new BasecampSettings(mWorkspace);
                    moreSettings.ShowDialog(this);
                    moreSettings.Dispose();
                }
                else
                {
                    MessageBox.Show("More Settings not avaialble for this server type: " + mWorkspace.ServerType.ToString());
                }
            }
        }

        /// <summary>
        /// Sets PassServerTaskFilter on every task of the project and shows how many pass. now and
        /// nextWeek are taken once, so every task is judged against the same moment.
        /// </summary>
        private void applyFilters()
        {
            MelmeVex.ISODateTime now = new MelmeVex.ISODateTime();
            MelmeVex.ISODateTime nextWeek = now.ToNextWeek();

            // The window is rebuilt from the pickers on every call, even when the time box is off
            // and the dates go unused.
            MelmeVex.ISODateTime after = new MelmeVex.ISODateTime(dateTimePickerAfter.Value);
            MelmeVex.ISODateTime before = new MelmeVex.ISODateTime(dateTimePickerBefore.Value);
            after.ClearUTC();
            before.ClearUTC();

            int filterCount = 0;
            // Every task is visited and its flag overwritten, so the count reflects only the
            // current filter and window, not any earlier run.
            foreach (Task item in mWorkspace.Project.Tasks)
            {
                // A summary task can pass only under ShowSummaryTasksOnly or ShowAll; any other
                // filter rejects it outright.
                if (item.IsSummary)
                {
                    if (mTaskFilter == ProjectConfiguration.TaskFilters.SummaryOnly ||
                        mTaskFilter == ProjectConfiguration.TaskFilters.AllTasks)
                    {
                        // Under AllTasks a summary task still goes through PassFilter, so its flag
                        // comes from that call rather than being set to true.
                        item.PassServerTaskFilter = DorveNex.Utilities.PassFilter(mTaskFilter, mWorkspace.Project, item, now, nextWeek);
                    }
                    else
                    {
                        item.PassServerTaskFilter = false;
                    }
                }
                else
                {
                    item.PassServerTaskFilter = DorveNex.Utilities.PassFilter(mTaskFilter, mWorkspace.Project, item, now, nextWeek);
                }

                // The time box only narrows tasks that already passed the filter, and only while
                // its box is checked.
                if (item.PassServerTaskFilter && checkBoxTimeBoxActive.Checked)
                {
                    item.PassServerTaskFilter = DorveNex.Utilities.PassTimeBox(mWorkspace.Project, item, after, before);
                }

                if (item.PassServerTaskFilter)
                {
                    filterCount++;
                }
            }

            // For example, if 10 tasks pass the filter and PassTimeBox rejects 3 of them while the
            // time box is active, the label shows 7.
            labelFilterCountValue.Text = filterCount.ToString();
        }

        private void comboBoxFilters_SelectedIndexChanged(object sender, EventArgs e)
        {
            // SelectedIndex is -1 when nothing is selected. The filter then stays as it was, but
            // the count is still refreshed.
            if (comboBoxFilters.SelectedIndex >= 0)
            {
                // The chosen filter reaches the workspace only on OK.
                this.mTaskFilter = this.mTaskFilterList[comboBoxFilters.SelectedIndex];
            }
            // applyFilters uses mWorkspace without a null test. The first call to this handler
            // comes from the TaskFilter setter in the constructor, after mWorkspace has been
            // assigned.
            this.applyFilters();
        }

        private void changeEditableColumns(C1FlexGrid grid)
        {
            foreach (Column column in grid.Cols)
            {
                if (column.Name == cWrite)
                {
                    if (mWorkspace.IncludeTaskCosts || mWorkspace.IncludeResourceCosts)
                    {
                        if (column.Name == "C" ||
                            column.Name == "CE" ||
                            column.Name == "CA" ||
                            column.Name == "CR" ||
                            column.Name == "CRE" ||
                            column.Name == "CRA")
                        {
                            column.AllowEditing = false;
                        }
                        else if (column.Name.EndsWith("V"))
                        {
                            column.AllowEditing = false;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Restores the grids from the FieldSwitch defaults and sets the filter to
        /// ShowTasksAndMilestones, not ShowAll. The time box and Save as Default are left as they
        /// are. Like the other settings, the filter reaches the workspace only on OK.
        /// </summary>
        private void buttonReset_Click(object sender, EventArgs e)
        {
            // initGrid cuts each grid back to its header row first, so the rebuilt rows replace
            // the old ones instead of being added after them.
            initGrid(this.managerGrid, FieldSwitch.ManagerFieldSwitches);
            initGrid(this.memberGrid, FieldSwitch.MemberFieldSwitches);
            initGrid(this.guestGrid, FieldSwitch.GuestFieldSwitches);
            // Both boxes are cleared outright, and checkBoxEnableIntelliGanttUsers is left
            // unchanged.
            this.checkboxAddNewTasks.Checked = false;
            this.checkboxEnforceMemberAssignments.Checked = false;
            // Going through TaskFilter moves the combo to index 14, which raises its handler and
            // refreshes the count.
            this.TaskFilter = ProjectConfiguration.TaskFilters.TasksAndMilestones;
        }

        /// <summary>
        /// mWorkspace is null until the constructor assigns it, so events raised before then skip
        /// the recount. Picker changes only matter while the time box is active.
        /// </summary>
        private void ValueChanged_TimeBox(object sender, EventArgs e)
        {
            if (mWorkspace != null)
            {
                // Both pickers share this handler, so a change to either date recounts using the
                // window from both pickers.
                if (checkBoxTimeBoxActive.Checked)
                {
                    this.applyFilters();
                }
            }
        }

        /// <summary>
        /// Recounts on both check and uncheck, since either one changes whether the window applies.
        /// </summary>
        private void CheckedChanged_checkBoxTimeBoxActive(object sender, EventArgs e)
        {
            // Unchecking disables the pickers but keeps their dates, so checking the box again
            // restores the same window.
            this.dateTimePickerAfter.Enabled = checkBoxTimeBoxActive.Checked;
            this.dateTimePickerBefore.Enabled = checkBoxTimeBoxActive.Checked;
            if (mWorkspace != null)
            {
                this.applyFilters();
            }
            
        }
    }
}
