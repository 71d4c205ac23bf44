/*
 * Shows the current project's resources in a flex grid next to a vertical toolbar of member
 * commands, and keeps that grid in step with a WorkingContext. Setting WorkingContext subscribes
 * to its workspace-selection and resource-refresh events; selecting a workspace also hooks that
 * workspace's publish, subscribe and synchronize events. Each reload cuts the grid to its header
 * row, refills it through loadGrid and resourceToRow, then calls updateCommands and
 * updatePermissions, in that order. Edits and commands change data through MembersController,
 * ProjectController and Domain, then fire refresh events that other views handle. Column widths
 * and visibility are saved to and restored from UIConfiguration.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;


using MelmeVex;
using MeldaNo;
using GaldaBex;
using MinoNor;
using TDINETMemberModel;
using SymeRix;
using BelteVel;
using BelteVel.Forms;
using FenvoVan.Forms.Project;
using DorveNex;
using IxlaRen;

using C1.Win.C1FlexGrid;
using C1.Win.C1Command;
namespace BelneNia
{
    public partial class MemberView : UserControl
    {
        /// <summary>
        /// Column name of the image column drawn in grid_OwnerDrawCell; cMember reuses the same
        /// text as the display string for the member role.
        /// </summary>
        private const string cMemberColumn = "Member";
        /// <summary>
        /// Integer role codes stored in the "Role" cells. initializeEditors maps them to text,
        /// resourceToRow writes them and grid_AfterEdit reads them back, so these values and the
        /// DataMap keys must stay the same.
        /// </summary>
        private const int cManagerInt = 0;
        private const int cMemberInt = 1;
        private const int cGuestInt = 2;
        private const string cManager = "Manager";
        private const string cMember = cMemberColumn;
        private const string cGuest = "Guest";

        /// <summary>
        /// The delegates are created once and kept in fields so that each -= in detachEvents and
        /// OnBeforeWorkspaceSelected removes the very instance that += added earlier.
        /// </summary>
        private WorkspaceHandler mOnBeforeWorkspaceSelectedHandler;
        private WorkspaceHandler mOnAfterWorkspaceSelectedHandler;
        private WorkspaceHandler mOnBeforeCollaborationEventHandler;
        private WorkspaceHandler mOnAfterCollaborationEventHandler;
        private UIEventHandler mOnRefreshResourcesHandler;

        /// <summary>
        /// Source of the current workspace, channel, project and people selection for every method
        /// here; replaced only through the WorkingContext property.
        /// </summary>
        private WorkingContext mWorkingContext;
        /// <summary>
        /// Within this class the flag is only stored and returned by IsVisible.
        /// </summary>
        private bool mIsVisible;

        /// <summary>
        /// Name, width and visibility of each grid column as set by the designer, taken in the
        /// constructor; RenameReorderColumns receives it as the starting layout.
        /// </summary>
        List<ColumnInfo> mInitialColumnInfos;

        /// <summary>
        /// WorkingContext
        /// </summary>
        public WorkingContext WorkingContext
        {
            get { return mWorkingContext; }
            // Detaching before the assignment unhooks the old context, so it stops calling into
            // this control; both helpers skip a null context, so null can be assigned or replaced.
            set
            {
                detachEvents(mWorkingContext);
                mWorkingContext = value;
                attachEvents(mWorkingContext);
            }
        }

        public bool IsVisible
        {
            get { return this.mIsVisible; }
            set { this.mIsVisible = value; }
        }

        /// <summary>
        /// Constructor.
        /// </summary>
        public MemberView()
        {
            // Must run first: every later step looks up grid columns by name, and those columns
            // come from the designer's ColumnInfo resource.
            InitializeComponent();

            // Taken before any saved layout is applied, so the list holds the designer widths and
            // visibility.
            initializeColumnInfos();
            initializeHandlers();
            InitializeConfiguration();
            initializeEditors();

            // Assigning through the property rather than the field attaches the event handlers;
            // the detach step does nothing because the field is still null at this point.
            WorkingContext = new WorkingContext();
        }
        void initializeColumnInfos()
        {
            mInitialColumnInfos = new List<ColumnInfo>();
            // Enumerates every column, the fixed column 0 included, so the snapshot has one entry
            // per grid column.
            foreach (Column column in grid.Cols)
            {
                mInitialColumnInfos.Add(new ColumnInfo(column.Name, column.Width, column.Visible));
            }
        }
        void initializeEditors()
        {
            // The DataMap lets a "Role" cell hold the integer code while showing its text; for
            // example a cell holding 2 displays "Guest", and the editor offers the three names.
            SortedList<int, string> roles = new SortedList<int, string>();
            roles.Add(cManagerInt, cManager);
            roles.Add(cMemberInt, cMember);
            roles.Add(cGuestInt, cGuest);

            Column column = grid.Cols["Role"];
            column.DataMap = roles;
        }
        void initializeHandlers()
        {
            mOnBeforeWorkspaceSelectedHandler = new WorkspaceHandler(OnBeforeWorkspaceSelected);
            mOnAfterWorkspaceSelectedHandler = new WorkspaceHandler(OnAfterWorkspaceSelected);
            mOnBeforeCollaborationEventHandler = new WorkspaceHandler(OnBeforeCollaborationEvent);
            mOnAfterCollaborationEventHandler = new WorkspaceHandler(OnAfterCollaborationEvent);
            mOnRefreshResourcesHandler = new UIEventHandler(OnRefreshResources);
        }
        /// <summary>
        /// EditConfiguration()
        /// </summary>
        public void EditConfiguration()
        {
            // Column names handed to the Configuration dialog, which lets the user edit their
            // display strings.
            List<string> fieldNames = new List<string>();
            fieldNames.Add("DN");
            fieldNames.Add("Initials");
            fieldNames.Add("E");
            fieldNames.Add("W");
            fieldNames.Add("Rate");
            fieldNames.Add("C");
            fieldNames.Add("SynchronizedOn");
            fieldNames.Add("DE");
            fieldNames.Add("DA");
            fieldNames.Add("DV");
            fieldNames.Add("WE");
            fieldNames.Add("WA");
            fieldNames.Add("WV");
            fieldNames.Add("CE");
            fieldNames.Add("CA");
            fieldNames.Add("CV");
            fieldNames.Add("Role");
            fieldNames.Add("Email");
            fieldNames.Add("AutoNotify");
            fieldNames.Add("NewResource");

            Configuration configuration = new Configuration(fieldNames);
            // The dialog is modal; it is disposed once its result is read, and only OK reloads the
            // captions.
            DialogResult state = configuration.ShowDialog(this);
            configuration.Dispose();
            if (state == DialogResult.OK)
            {
                InitializeConfiguration();
            }
        }

        /// <summary>
        /// InitializeConfiguration()
        /// </summary>
        public void InitializeConfiguration()
        {
            // Captions come from ProjectConfiguration, so calling this again after the
            // Configuration dialog closes shows the new strings without rebuilding the grid.
            grid.Cols["DN"].Caption = ProjectConfiguration.ResourceDisplayName;
            grid.Cols["Initials"].Caption = ProjectConfiguration.ResourceInitials;
            grid.Cols["E"].Caption = ProjectConfiguration.ResourceEffort;
            grid.Cols["W"].Caption = ProjectConfiguration.Work;
            grid.Cols["Rate"].Caption = ProjectConfiguration.ResourceRate;
            grid.Cols["C"].Caption = ProjectConfiguration.Cost;
            grid.Cols["SynchronizedOn"].Caption = ProjectConfiguration.ResourceSynchronizedOn;
            grid.Cols["DE"].Caption = ProjectConfiguration.DurationEstimate;
            grid.Cols["DA"].Caption = ProjectConfiguration.DurationActual;
            grid.Cols["DV"].Caption = ProjectConfiguration.DurationVariance;
            grid.Cols["WE"].Caption = ProjectConfiguration.WorkEstimate;
            grid.Cols["WA"].Caption = ProjectConfiguration.WorkActual;
            grid.Cols["WV"].Caption = ProjectConfiguration.WorkVariance;
            grid.Cols["WReported"].Caption = ProjectConfiguration.WorkReported;
            grid.Cols["CE"].Caption = ProjectConfiguration.CostEstimate;
            grid.Cols["CA"].Caption = ProjectConfiguration.CostActual;
            grid.Cols["CV"].Caption = ProjectConfiguration.CostVariance;
            grid.Cols["Role"].Caption = ProjectConfiguration.ResourceRole;
            grid.Cols["Email"].Caption = ProjectConfiguration.ResourceEmailAddress;
            grid.Cols["AutoNotify"].Caption = ProjectConfiguration.ResourceAutoNotify;

            // Toolbar images are assigned here rather than in the designer, so they are set again
            // on every call.
            commandAddDomainMemberToWorkspace.Image = CommonImages.GenericAddRight24;
            commandAddWorkspaceMemberToDomain.Image = CommonImages.GenericAddLeft24;
            commandInvite.Image = CommonImages.GenericSend24;
            commandNewResource.Image = CommonImages.GenericAdd24;
            commandRemove.Image = CommonImages.GenericSub24;
            commandMerge.Image = CommonImages.Reassign;
            commandPrint.Image = CommonImages.GenericPrint24;
            commandConfigure.Image = CommonImages.GenericConfigure24;

        }

        // Load the grid from the current workspace leaf in the working context
        private void loadGrid()
        {
            // With no workspace leaf, or an inactive one, nothing is loaded; callers have already
            // cut the grid to its header, so it stays empty.
            if(null == mWorkingContext.CurrentWorkspaceLeaf)
            {
                return;
            }
            if (!mWorkingContext.CurrentWorkspaceLeaf.IsActive)
            {
                return;
            }
            // The channel is only tested here; the rows themselves come from
            // CurrentProject.Resources.
            if (null != mWorkingContext.CurrentChannel)
            {
                List<Resource> resources = mWorkingContext.CurrentProject.Resources;
                // Row 0 is the header, so rows hold one more than the resource count; with 3
                // resources the count becomes 4 and rows 1 to 3 are filled.
                grid.Rows.Count = resources.Count + 1;
                int i = 1;
                foreach(Resource resource in resources)
                {
                    Logger.Log("Load " + resource.DisplayName + " to row " + i.ToString());
                    var row = grid.Rows[i++];
                    // Sums the Hours of every timesheet found for this resource, starting from
                    // zero minutes, and stores the total in resource.WorkReported before
                    // resourceToRow writes the "WReported" cell.
                    Duration total = new Duration(0, Duration.DISPLAYFORMAT.Minutes);
                    List<TimeSheet> theseTimeSheets = mWorkingContext.CurrentProject.FindTimeSheetsForResource(resource);
                    foreach (TimeSheet ts in theseTimeSheets)
                    {
                        total = total + ts.Hours;
                    }
                    resource.WorkReported = total;
                    resourceToRow(resource, row);
                }
            }
            {
                // This block runs whenever the leaf checks pass, even with no channel; sorting by
                // "DN" reorders rows, so code must reach a row's resource through its UserData,
                // not through list order.
                var column = grid.Cols["DN"];
                grid.Sort(SortFlags.Ascending, column.Index);
            }
        }

        /// <summary>
        /// OnBeforeWorkspaceSelected()
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="iw">IWorkspace</param>
        private void OnBeforeWorkspaceSelected(object sender, IWorkspace iw)
        {
            if (null != mWorkingContext.CurrentWorkspace)
            {
                // Uses the same delegate instances that OnAfterWorkspaceSelected added, so
                // handlers from the workspace being left are removed before another is selected.
                mWorkingContext.CurrentWorkspace.BeforePublish -= mOnBeforeCollaborationEventHandler;
                mWorkingContext.CurrentWorkspace.AfterPublish -= mOnAfterCollaborationEventHandler;
                mWorkingContext.CurrentWorkspace.BeforeSubscribe -= mOnBeforeCollaborationEventHandler;
                mWorkingContext.CurrentWorkspace.AfterSubscribe -= mOnAfterCollaborationEventHandler;
                mWorkingContext.CurrentWorkspace.BeforeSynchronize -= mOnBeforeCollaborationEventHandler;
                mWorkingContext.CurrentWorkspace.AfterSynchronize -= mOnAfterCollaborationEventHandler;
            }

            // Clears all data rows at once; only the header row stays until
            // OnAfterWorkspaceSelected reloads.
            grid.Rows.Count = 1;

            updateCommands();
            updatePermissions();
        }

        /// <summary>
        /// OnAfterWorkspaceSelected()
        /// </summary>
        /// <param name="sender">Sender</param>
        /// <param name="iw">IWorkspace</param>
        private void OnAfterWorkspaceSelected(object sender, IWorkspace iw)
        {
            if (null != mWorkingContext.CurrentWorkspace)
            {
                // Both the Before and After events of publish, subscribe and synchronize share one
                // pair of handlers, so any of the three operations reloads the grid when it ends.
                mWorkingContext.CurrentWorkspace.BeforePublish += mOnBeforeCollaborationEventHandler;
                mWorkingContext.CurrentWorkspace.AfterPublish += mOnAfterCollaborationEventHandler;
                mWorkingContext.CurrentWorkspace.BeforeSubscribe += mOnBeforeCollaborationEventHandler;
                mWorkingContext.CurrentWorkspace.AfterSubscribe += mOnAfterCollaborationEventHandler;
                mWorkingContext.CurrentWorkspace.BeforeSynchronize += mOnBeforeCollaborationEventHandler;
                mWorkingContext.CurrentWorkspace.AfterSynchronize += mOnAfterCollaborationEventHandler;
            }

            // Loading before updateCommands matters because the Print command is enabled from the
            // row count.
            loadGrid();

            updateCommands();
            updatePermissions();
        }

        /// <summary>
        /// OnBeforeCollaborationEvent()
        /// </summary>
        /// <param name="sender">Sender</param>
        /// <param name="iw">IWorkspace</param>
        private void OnBeforeCollaborationEvent(object sender, IWorkspace iw)
        {
        }

        /// <summary>
        /// OnAfterCollaborationEvent()
        /// </summary>
        /// <param name="sender">Sender</param>
        /// <param name="iw">IWorkspace</param>
        private void OnAfterCollaborationEvent(object sender, IWorkspace iw)
        {
            // After a publish, subscribe or synchronize finishes, the grid is rebuilt from
            // scratch, since the project's resources may have changed.
            grid.Rows.Count = 1;

            loadGrid();

            updateCommands();
            updatePermissions();
        }

        // Attaches events from workingContext
        private void attachEvents(WorkingContext workingContext)
        {
            // Events are hooked on the context object itself, so they follow whichever workspace
            // it selects later.
            if (null != workingContext)
            {
                workingContext.BeforeWorkspaceSelected += mOnBeforeWorkspaceSelectedHandler;
                workingContext.AfterWorkspaceSelected += mOnAfterWorkspaceSelectedHandler;
                workingContext.RefreshResources += mOnRefreshResourcesHandler;
            }
        }

        // Detaches events from workingContext
        private void detachEvents(WorkingContext workingContext)
        {
            if (null != workingContext)
            {
                workingContext.BeforeWorkspaceSelected -= mOnBeforeWorkspaceSelectedHandler;
                workingContext.AfterWorkspaceSelected -= mOnAfterWorkspaceSelectedHandler;
                workingContext.RefreshResources -= mOnRefreshResourcesHandler;
            }
        }

        private void grid_OwnerDrawCell(object sender, OwnerDrawCellEventArgs e)
        {
            // Only the "Member" column gets an image. The header row always shows the member icon;
            // a data row shows the member or overbooked icon when its resource ID is in the
            // current channel, and no image otherwise.
            Column column = grid.Cols[e.Col];
            if (column.Name == "Member")
            {
                Row row = grid.Rows[e.Row];
                if (row.Index == 0)
                {
                    e.Image = CommonImages.SpaceMember;
                }
                else if (row.Index > 0)
                {
                    // Rows filled by resourceToRow carry their Resource in UserData; the cast
                    // relies on that.
                    Resource resource = (Resource)row.UserData;
                    if (mWorkingContext != null)
                    {
                        if (mWorkingContext.CurrentChannel.HasMember(resource.ID))
                        {
                            if (resource.Overbooked)
                            {
                                e.Image = CommonImages.SpaceMemberOverbooked;
                            }
                            else
                            {
                                e.Image = CommonImages.SpaceMember;
                            }
                        }
                        else
                        {
                            e.Image = null;
                        }
                    }
                    else
                    {
                        e.Image = null;
                    }
                }
            }
        }

        private void MemberView_Load(object sender, EventArgs e)
        {
            // Hides the focus rectangle, so full-row selection is the only highlight.
            grid.FocusRect = FocusRectEnum.None;
        }

        /// <summary>
        /// Writes every column from one resource and stores the resource in UserData, which later
        /// edit, remove and merge handlers read back. Duration cells are formatted with the
        /// project's SevenDayTimeTable; pushCellData uses TaskRoot.TimeTable for the edit-time
        /// text.
        /// </summary>
        private void resourceToRow(Resource resource, Row row)
        {
            TimeTable ftTimeTab = mWorkingContext.CurrentProject.SevenDayTimeTable;

            row.UserData = resource;
            row["DN"] = resource.DisplayName;
            row["Initials"] = resource.DisplayInitials;
            row["Email"] = resource.Email;
            row["AutoNotify"] = resource.AutoNotify;

            row["SynchronizedOn"] = resource.SynchronizedOn;

            row["D"] = UIUtilities.BuildDurationDisplayString(ftTimeTab, resource.Duration);
            row["DE"] = UIUtilities.BuildDurationDisplayString(ftTimeTab, resource.DurationEstimate);
            row["DA"] = UIUtilities.BuildDurationDisplayString(ftTimeTab, resource.DurationActual);
            row["DV"] = UIUtilities.BuildDurationDisplayString(ftTimeTab, resource.DurationVariance);

            row["E"] = UIUtilities.BuildEffortDisplayString(resource.Effort);
            row["W"] = UIUtilities.BuildDurationDisplayString(ftTimeTab, resource.Work);
            row["WE"] = UIUtilities.BuildDurationDisplayString(ftTimeTab, resource.WorkEstimate);
            row["WA"] = UIUtilities.BuildDurationDisplayString(ftTimeTab, resource.WorkActual);
            row["WV"] = UIUtilities.BuildDurationDisplayString(ftTimeTab, resource.WorkVariance);
            row["WReported"] = UIUtilities.BuildDurationDisplayString(ftTimeTab, resource.WorkReported);

            // Rate and cost cells get the raw values, unlike the duration and effort cells, which
            // are turned into display strings.
            row["Rate"] = resource.HourlyRate;
            row["C"] = resource.Cost;
            row["CE"] = resource.CostEstimate;
            row["CA"] = resource.CostActual;
            row["CV"] = resource.CostVariance;

            // Any role other than Manager or Member is stored as code 2, so the cell shows
            // "Guest".
            if (resource.Role == Resource.ROLES.Manager)
                row["Role"] = cManagerInt;
            else if (resource.Role == Resource.ROLES.Member)
                row["Role"] = cMemberInt;
            else
                row["Role"] = cGuestInt;
        }

        /// <summary>
        /// commandConfigure_Click()
        /// </summary>
        /// <param name="sender">Sender</param>
        /// <param name="e">ClickEventArgs</param>
        private void commandConfigure_Click(object sender, C1.Win.C1Command.ClickEventArgs e)
        {
            EditConfiguration();
        }

        /// <summary>
        /// commandInvite_Click();
        /// </summary>
        /// <param name="sender">Sender</param>
        /// <param name="e">ClickEventArgs</param>
        private void commandInvite_Click(object sender, C1.Win.C1Command.ClickEventArgs e)
        {
            SendInvitations();
        }

        /// <summary>
        /// AddMember()
        /// </summary>
        public void AddMember()
        {
        }

        /// <summary>
        /// commandNewResource_Click()
        /// </summary>
        /// <param name="sender">Sender</param>
        /// <param name="e">ClickEventArgs</param>
        private void commandNewResource_Click(object sender, C1.Win.C1Command.ClickEventArgs e)
        {
            // A fresh GUID string is the new resource's ID. The resource is created with the
            // FiveDayTimeTable, the default name and initials from ProjectConfiguration, and the
            // Member role.
            string resourceID = Guid.NewGuid().ToString();
            Resource resource = ProjectController.AddResource(mWorkingContext.CurrentProject,
                mWorkingContext.CurrentProject.FiveDayTimeTable.ID,
                resourceID, "", ProjectConfiguration.NewResource, ProjectConfiguration.NewResourceInitials,
                Resource.ROLES.Member);
            // The row is appended at the bottom without sorting, and editing starts on its "DN"
            // cell so the user can type the name at once.
            var row = grid.Rows.Add();
            resourceToRow(resource, row);
            var column = grid.Cols["DN"];
            grid.Focus();
            grid.Select(row.Index, column.Index, true);
            grid.StartEditing();
        }

        /// <summary>
        /// commandRemove_Click()
        /// </summary>
        /// <param name="sender">Sender</param>
        /// <param name="e">ClickEventArgs</param>
        private void commandRemove_Click(object sender, C1.Win.C1Command.ClickEventArgs e)
        {
            Remove();
        }

        /// <summary>
        /// commandAddDomainMemberToWorkspace_Click()
        /// </summary>
        /// <param name="sender">Sender</param>
        /// <param name="e">ClickEventArgs</param>
        private void commandAddDomainMemberToWorkspace_Click(object sender, C1.Win.C1Command.ClickEventArgs e)
        {
            PoolToWorkspace();
        }

        /// <summary>
        /// commandAddWorkspaceMemberToDomain_Click()
        /// </summary>
        /// <param name="sender">Sender</param>
        /// <param name="e">ClickEventArgs</param>
        private void commandAddWorkspaceMemberToDomain_Click(object sender, C1.Win.C1Command.ClickEventArgs e)
        {
            WorkspaceToPool();
        }

        /// <summary>
        /// OnRefreshResources()
        /// </summary>
        /// <param name="sender">Sender</param>
        private void OnRefreshResources(object sender)
        {
            // Events this control fired itself are skipped, because its own rows were already
            // changed by the action that fired them.
            if(sender == this)
            {
                return;
            }
            
            // Any other view's refresh rebuilds all rows from the project.
            grid.Rows.Count = 1;

            loadGrid();

            updateCommands();
            updatePermissions();
        }

        void grid_AfterEdit(object sender, RowColEventArgs e)
        {
            Row row = grid.Rows[e.Row];
            Column column = grid.Cols[e.Col];
            // A row without a resource cannot map its edit back to data, so the edit is cancelled.
            Resource resource = (Resource)row.UserData;
            if(null == resource)
            {
                e.Cancel = true;
                return;
            }

            // Null when the resource is not a member of the current channel; the role branch
            // depends on this.
            Member member = mWorkingContext.CurrentChannel.FindMember(resource.ID);

            if (column.Name == "Role")
            {
                if (null != member)
                {
                    // The edited cell holds a role code; for example 0 makes both the channel
                    // member and the project resource Manager, so the two stay in step.
                    int newRoleIndex = (int)row[e.Col];
                    if (newRoleIndex == cManagerInt)
                    {
                        MembersController.ChangeRole(mWorkingContext.CurrentChannel, member, Member.ROLES.Manager);
                        ProjectController.ChangeRole(mWorkingContext.CurrentProject, resource, Resource.ROLES.Manager);
                    }
                    else if (newRoleIndex == cMemberInt)
                    {
                        MembersController.ChangeRole(mWorkingContext.CurrentChannel, member, Member.ROLES.Member);
                        ProjectController.ChangeRole(mWorkingContext.CurrentProject, resource, Resource.ROLES.Member);
                    }
                    else
                    {
                        MembersController.ChangeRole(mWorkingContext.CurrentChannel, member, Member.ROLES.Guest);
                        ProjectController.ChangeRole(mWorkingContext.CurrentProject, resource, Resource.ROLES.Guest);
                    }
                    mWorkingContext.FireRefreshTasks(this);
                    mWorkingContext.FireRefreshLinks(this);
                }
                else
                {
                    {
                        // A resource that is not a channel member cannot change role: the edit is
                        // cancelled, the cell is set back to code 1 (cMemberInt), and the method
                        // returns before resourceToRow.
                        e.Cancel = true;
                        row[column.Index] = (int)1;
                        return;
                    }
                }
                // Fires the task refresh again for the role edit, after the refresh calls made
                // inside the member branch.
                mWorkingContext.FireRefreshTasks(this);
            }
            else if(TaskGridHelper.CellEditToMember(grid, row, column, mWorkingContext.CurrentProject, mWorkingContext.CurrentChannel, resource, member))
            {
                mWorkingContext.FireRefreshTasks(this);
                mWorkingContext.FireRefreshLinks(this);
                mWorkingContext.FireRefreshTasks(this);
            }
            // Rewrites the whole row from the resource, so the cells show the stored, formatted
            // values instead of the text the user typed.
            resourceToRow(resource, row);
        }

        void updateColumns(List<FieldSwitch> fieldSwitches)
        {
            // Positions start at 1 so the fixed column 0 stays first; columns are moved in list
            // order, and a FieldSwitch whose TDName matches no column is skipped without using up
            // a position.
            int newPos = 1;
            Column column;
            foreach (FieldSwitch fs in fieldSwitches)
            {
                column = grid.Cols[fs.TDName];
                if (null != column)
                {
                    column.Move(newPos++);
                    column.Visible = fs.IsActive;
                    column.Caption = fs.DisplayName;
                }
            }
        }

        void grid_MouseDown(object sender, MouseEventArgs e)
        {
            if(e.Button == MouseButtons.Right)
            {
                // Only a right click on the header row opens the dialog; a right click on data
                // rows does nothing here.
                C1.Win.C1FlexGrid.HitTestInfo ht = grid.HitTest(e.X, e.Y);
                if(ht.Row == 0)
                {
                    C1.Win.C1FlexGrid.Column column = grid.Cols[ht.Column];
                    // The dialog receives the live grid, the designer layout and the clicked
                    // column's name; on OK a task configuration refresh is fired.
                    RenameReorderColumns rrc = new RenameReorderColumns(grid, mInitialColumnInfos, column.Name, true);
                    if(rrc.ShowDialog(this) == DialogResult.OK)
                    {
                        mWorkingContext.FireRefreshTaskConfiguration(this);
                    }
                    rrc.Dispose();
                }
            }
        }

        private void commandMerge_Click(object sender, C1.Win.C1Command.ClickEventArgs e)
        {
            // Commits any open cell edit first, so the merge dialog works on the resource's
            // current values.
            grid.FinishEditing();
            MergeResource();
        }

        /// <summary>
        /// Configure and ResourceToMember are not touched here, so Configure stays available
        /// whatever the context.
        /// </summary>
        private void disableCommands()
        {
            commandAddDomainMemberToWorkspace.Enabled = false;
            commandAddWorkspaceMemberToDomain.Enabled = false;
            commandNewResource.Enabled = false;
            commandRemove.Enabled = false;
            commandMerge.Enabled = false;
            commandPrint.Enabled = false;
            commandInvite.Enabled = false;
        }

        private void updateCommands()
        {
            // Each guard covers one missing piece of context: no context, no template or workspace
            // leaf, no workspace, a workspace not in the context's list, or no channel or current
            // member; any of them disables every row and project command.
            if (null == mWorkingContext)
            {
                disableCommands();
                return;
            }
            if ((null == mWorkingContext.CurrentTemplateLeaf) && (null == mWorkingContext.CurrentWorkspaceLeaf))
            {
                disableCommands();
                return;
            }
            if (null == mWorkingContext.CurrentWorkspace)
            {
                disableCommands();
                return;
            }
            if (!mWorkingContext.Workspaces.Contains(mWorkingContext.CurrentWorkspace))
            {
                disableCommands();
                return;
            }
            if ((null == mWorkingContext.CurrentChannel) || (null == mWorkingContext.CurrentChannel.CurrentMember))
            {
                disableCommands();
                return;
            }
            // Only the Manager role can add people from the pool or create resources; invitations
            // need a workspace whose ServerType is not None.
            bool hasWriteRole = mWorkingContext.CurrentChannel.CurrentMember.Role == Member.ROLES.Manager;
            commandAddDomainMemberToWorkspace.Enabled = hasWriteRole;
            commandNewResource.Enabled = hasWriteRole;
            commandInvite.Enabled = (mWorkingContext.CurrentWorkspace.ServerType != ServerTypes.None);
            commandPrint.Enabled = (grid.Rows.Count > 1);

            // RowSel above 0 means a data row is selected (row 0 is the header), which the
            // selection-based commands need.
            if (grid.RowSel > 0)
            {
                commandAddWorkspaceMemberToDomain.Enabled = true;
                commandRemove.Enabled = true;
                commandMerge.Enabled = true;
            }
            else
            {
                commandAddWorkspaceMemberToDomain.Enabled = false;
                commandRemove.Enabled = false;
                commandMerge.Enabled = false;
            }

        }

        /// <summary>
        /// Print()
        /// </summary>
        public void Print()
        {
            if ((mWorkingContext != null) && (mWorkingContext.CurrentProject != null))
            {
                // Opens a print preview titled with the project's display name; with no context or
                // project nothing happens.
                grid.PrintGrid("Members and Resources for " + mWorkingContext.CurrentProject.DisplayName, PrintGridFlags.ShowPreviewDialog);
            }
        }

        /// <summary>
        /// PoolToWorkspace()
        /// </summary>
        public void PoolToWorkspace()
        {
            Logger.EnteringMethod();

            // Each early exit shows a message and logs the reason before returning.
            if (null == mWorkingContext.CurrentWorkspace)
            {
                MessageBox.Show(this, "Please select a workspace", BaseConfiguration.IntelliGanttDisplayName, MessageBoxButtons.OK, MessageBoxIcon.Information);
                Logger.ExitingMethod("mWorkingContext.CurrentWorkspace == null");
                return;
            }

            if ((null == mWorkingContext.CurrentPeopleFolder) && (null == mWorkingContext.CurrentPeopleLeaf))
            {
                MessageBox.Show(this, "Please select a group or person in the People tab", BaseConfiguration.IntelliGanttDisplayName, MessageBoxButtons.OK, MessageBoxIcon.Information);
                Logger.ExitingMethod("mWorkingContext.CurrentPeopleLeaf == null");
                return;
            }

            Folder personFolder = mWorkingContext.CurrentPeopleFolder;
            Leaf personLeaf = mWorkingContext.CurrentPeopleLeaf;

            // A selected person takes priority over a selected group; when both are set, only the
            // person is added.
            if (null != personLeaf)
            {
                // A person counts as already present when the channel holds either the ID or the
                // email, and then nothing is added.
                if (mWorkingContext.CurrentWorkspace.Channel.HasMember(personLeaf.ID) || mWorkingContext.CurrentWorkspace.Channel.HasMember(personLeaf.Email))
                {
                    MessageBox.Show(this, personLeaf.DisplayName + " is already a member of this project");
                    Logger.ExitingMethod(personLeaf.DisplayName + " is already a member of this project");
                    return;
                }
                else
                {

                    // The member is created in the channel with the person's ID, name, initials
                    // and hourly rate and the Member role, then added to the project as a
                    // resource, and its row is appended unsorted.
                    Member member = MembersController.CreateMember(mWorkingContext.CurrentChannel, personLeaf.ID, personLeaf.DisplayName, personLeaf.DisplayInitials, personLeaf.HourlyRate, Member.ROLES.Member);
                    Resource resource = ProjectController.AddMember(mWorkingContext.CurrentProject, member);
                    Row row = grid.Rows.Add();
                    resourceToRow(resource, row);
                }
            }
            else if (null != personFolder)
            {
                // Only Leaf children of the group are added; other items are skipped, and each
                // person already in the channel gets a message while the rest are still added.
                List<Item> pLeafs = Domain.GetPeopleChildren(personFolder.ID);
                foreach (Item item in pLeafs)
                {
                    if (item is Leaf)
                    {
                        if(mWorkingContext.CurrentWorkspace.Channel.HasMember(item.ID) || mWorkingContext.CurrentWorkspace.Channel.HasMember(item.Email))
                        {
                            MessageBox.Show(this, item.DisplayName + " is already a member of this project");
                            Logger.ExitingMethod(item.DisplayName + " is already a member of this project");
                        }
                        else
                        {
                            Member member = MembersController.CreateMember(mWorkingContext.CurrentChannel, item.ID, item.DisplayName, item.DisplayInitials, item.HourlyRate, Member.ROLES.Member);
                            Resource resource = ProjectController.AddMember(mWorkingContext.CurrentProject, member);
                            Row row = grid.Rows.Add();
                            resourceToRow(resource, row);
                        }
                    }
                }
            }
            else
            {
                Logger.LogError("both personFolder and personLeaf are null!");
            }
            // Tells other views to reload their resources; this control's own OnRefreshResources
            // ignores it because the sender is this.
            mWorkingContext.FireRefreshResources(this);    

            Logger.ExitingMethod();
        }

        /// <summary>
        /// WorkspaceToPool()
        /// </summary>
        public void WorkspaceToPool()
        {
            Logger.EnteringMethod();

            string folderID = null;

            // The target group is the selected folder or, when only a person is selected, that
            // person's parent folder; with neither, the user is asked to pick a group.
            if (null == mWorkingContext.CurrentPeopleFolder)
            {
                if (null == mWorkingContext.CurrentPeopleLeaf)
                {
                    MessageBox.Show(this, "Please select a group in the 'People' tab", BaseConfiguration.IntelliGanttDisplayName, MessageBoxButtons.OK, MessageBoxIcon.Information);
                    Logger.ExitingMethod("mWorkingContext.CurrentPeopleLeaf == null");
                    return;
                }
                else
                    folderID = mWorkingContext.CurrentPeopleLeaf.ParentID;
            }
            else
                folderID = mWorkingContext.CurrentPeopleFolder.ID;

            // Reads the resource of the selected row; the header row carries no resource, so
            // selecting it ends the method here.
            Resource resource = (Resource)grid.Rows[grid.RowSel].UserData;
            if (null == resource)
            {
                Logger.ExitingMethod("resource == null");
                return;
            }
            // A person is created in the chosen group from the resource, then the context is told
            // which resource ID moved into the People pool.
            Domain.CreatePerson(folderID, resource);

            mWorkingContext.FireWorkspaceResourceToPeoplePool(this, resource.ID);

            Logger.ExitingMethod();
        }

        /// <summary>
        /// AddResource()
        /// </summary>
        public void AddResource()
        {
            // The click handler does not read its sender or arguments, so null is passed for both.
            commandNewResource_Click(null, null);
        }

        /// <summary>
        /// The row's commands follow the selected row.
        /// </summary>
        private void grid_AfterSelChange(object sender, RangeEventArgs e)
        {
            // Commands that act on a row are enabled or disabled as the selection moves.
            updateCommands();
        }

        /// <summary>
        /// SendInvitations()
        /// </summary>
        public void SendInvitations()
        {
            Logger.EnteringMethod();

            ImportExport.ImportExportTargets target = ImportExport.ImportExportTargets.unknown;

            // The three server types that allow invitations all pass ImportExportTargets.unknown;
            // any other type, an unshared project included, stops with a message.
            if (mWorkingContext.CurrentWorkspace.ServerType == ServerTypes.TDAX)
            {
                target = ImportExport.ImportExportTargets.unknown;
            }
            else if (mWorkingContext.CurrentWorkspace.ServerType == ServerTypes.FTP)
            {
                target = ImportExport.ImportExportTargets.unknown;
            }
            else if (mWorkingContext.CurrentWorkspace.ServerType == ServerTypes.FILE)
            {
                target = ImportExport.ImportExportTargets.unknown;
            }
            else
            {
                MessageBox.Show("Please share this project in order to send invitations");
                Logger.ExitingMethod("target == " + target.ToString());
                return;
            }

            ImportExport importExport =
                new ImportExport(mWorkingContext, mWorkingContext.CurrentWorkspace,
                ImportExport.ImportExportActions.invite, target);
            if (importExport.ShowDialog() == DialogResult.OK)
            {
                // After a completed invitation the rows are rebuilt, since membership may have
                // changed.
                grid.Rows.Count = 1;
                loadGrid();
            }
            importExport.Dispose();

            Logger.ExitingMethod();
        }

        /// <summary>
        /// EditMember()
        /// </summary>
        public void EditMember()
        {
            // A RowSel below 1 is the header or no selection, so there is no resource name to
            // edit.
            if (grid.RowSel < 1)
            {
                return;
            }
            Column column = grid.Cols["DN"];
            grid.StartEditing(grid.RowSel, column.Index);
        }

        /// <summary>
        /// Remove()
        /// </summary>
        public void Remove()
        {
            Logger.EnteringMethod();

            List<Row> rows = new List<Row>();
            // Rows are collected first and removed after the loop, so the Rows collection is not
            // changed while it is being enumerated; only the row whose index equals RowSel
            // matches.
            foreach (Row row in grid.Rows)
            {
                if (row.Index == grid.RowSel)
                {
                    Resource resource = (Resource)row.UserData;
                    if (null != resource)
                    {
                        // UserData is cleared before the controllers run, then the member is taken
                        // out of the channel and the resource out of the project, both by resource
                        // ID.
                        row.UserData = null;
                        MembersController.RemoveMember(mWorkingContext.CurrentChannel, resource.ID);
                        ProjectController.Remove(mWorkingContext.CurrentProject, resource.ID);
                    }
                    rows.Add(row);
                }
            }
            foreach (Row row in rows)
            {
                grid.Rows.Remove(row);
            }

            // Other views reload their resources; this view already removed its row.
            mWorkingContext.FireRefreshResources(this);

            Logger.ExitingMethod();
            return;
        }

        /// <summary>
        /// MergeResource()
        /// </summary>
        public void MergeResource()
        {
            Logger.EnteringMethod();

            if (null == mWorkingContext || null == mWorkingContext.CurrentChannel)
            {
                Logger.ExitingMethod("mWorkingContext == null || mWorkingContext.CurrentChannel == null");
                return;
            }
            // A data row and a non-fixed column must be selected; the header row and the fixed
            // column 0 do not qualify.
            if (grid.RowSel <= 0 || grid.ColSel <= 0)
            {
                Logger.ExitingMethod("grid.RowSel <= 0 || grid.ColSel <= 0");
                return;
            }
            Row row = grid.Rows[grid.RowSel];
            Resource resource = (Resource)row.UserData;
            // Member may be null for a resource outside the channel; the dialog receives both the
            // resource and that value.
            Member member = mWorkingContext.CurrentChannel.FindMember(resource.ID);

            ResourcesAndMembers resourcesAndMembers = new ResourcesAndMembers(mWorkingContext, resource, member);
            if (resourcesAndMembers.ShowDialog(this) == DialogResult.OK)
            {
                // loadGrid sets the row count from the resource list itself, so merged rows
                // disappear without clearing the grid first.
                loadGrid();
                mWorkingContext.FireRefreshResources(this);
            }
            resourcesAndMembers.Dispose();

            Logger.ExitingMethod();
        }

        /// <summary>
        /// commandPrint_Click()
        /// </summary>
        /// <param name="sender">Sender</param>
        /// <param name="e">ClickEventArgs</param>
        private void commandPrint_Click(object sender, C1.Win.C1Command.ClickEventArgs e)
        {
            Print();
        }

        private void grid_BeforeEdit(object sender, RowColEventArgs e)
        {
            Row row = grid.Rows[e.Row];
            if(null == row)
            {
                return;
            }
            Column column = grid.Cols[e.Col];
            if(null == column)
            {
                return;
            }
            // Header or blank rows carry no resource, so nothing is prepared for their editor.
            Resource resource = (Resource)row.UserData;
            if(null == resource)
            {
                return;
            }
            pushCellData(column.Name, column.Index, row, mWorkingContext.CurrentTask, resource);
        }

        private void pushCellData(string colName, int colIndex, Row row, Task task, Resource resource)
        {
            if(null == mWorkingContext)
            {
                return;
            }
            if (null == mWorkingContext.CurrentProject)
            {
                return;
            }
            // Before an editor opens on an estimate or actual duration cell, the cell is refilled
            // with text built from the task root's TimeTable, so editing starts from that format;
            // other columns keep their value.
            TimeTable timeTable = mWorkingContext.CurrentProject.TaskRoot.TimeTable;
            if (colName == "DE")
            {
                row[colIndex] = UIUtilities.BuildDurationDisplayString(timeTable, resource.DurationEstimate);
            }
            else if (colName == "DA")
            {
                row[colIndex] = UIUtilities.BuildDurationDisplayString(timeTable, resource.DurationActual);
            }
            else if (colName == "WE")
            {
                row[colIndex] = UIUtilities.BuildDurationDisplayString(timeTable, resource.WorkEstimate);
            }
            else if (colName == "WA")
            {
                row[colIndex] = UIUtilities.BuildDurationDisplayString(timeTable, resource.WorkActual);
            }
        }

        // Updates columns in the grids based on permissions
        // granted to the user
        private void updatePermissions()
        {
            // If the new user does not publish on the
            // workspace, we must set the grid to ReadOnly.
            if (null == mWorkingContext)
            {
                // Without a context, channel or current member, columns are made editable as for a
                // Guest; otherwise the current member's role decides.
                TaskGridHelper.ChangeEditableMemberColumns(grid, Member.ROLES.Guest);
                return;
            }
            if(null == mWorkingContext.CurrentChannel)
            {
                TaskGridHelper.ChangeEditableMemberColumns(grid, Member.ROLES.Guest);
                return;
            }
            if(null == mWorkingContext.CurrentChannel.CurrentMember)
            {
                TaskGridHelper.ChangeEditableMemberColumns(grid, Member.ROLES.Guest);
                return;
            }
            TaskGridHelper.ChangeEditableMemberColumns(grid, mWorkingContext.CurrentChannel.CurrentMember.Role);
        }

        /// <summary>
        /// LoadWindowSettings()
        /// </summary>
        public void LoadWindowSettings()
        {
            Logger.EnteringMethod();

            try
            {
                // The stored string is parsed into column entries; each one whose name matches a
                // grid column gets its width and visibility, and names not in the grid are
                // skipped.
                List<ColumnInfo> colInfos = ColumnInfo.ToList(UIConfiguration.MemberGridColumnInfo);
                foreach (ColumnInfo colInfo in colInfos)
                {
                    Column column = grid.Cols[colInfo.TDName];
                    if (null != column)
                    {
                        column.Width = colInfo.Width;
                        column.Visible = colInfo.Visible;
                    }
                }

            }
            catch (Exception e)
            {
                // A parse or lookup failure is only logged; columns handled before the failure
                // keep their new settings and the rest keep their current ones.
                Logger.LogException(e);
            }
            Logger.ExitingMethod();
        }

        /// <summary>
        /// SaveWindowSettings()
        /// </summary>
        public void SaveWindowSettings(FormWindowState formWindowState)
        {
            Logger.EnteringMethod();

            try
            {
                // Saves every column, fixed column included, in grid order as name, width and
                // visibility; LoadWindowSettings reads this string back.
                List<ColumnInfo> colInfos = new List<ColumnInfo>();
                foreach (Column column in grid.Cols)
                {
                    ColumnInfo colInfo = new ColumnInfo(column.Name, column.Width, column.Visible);
                    colInfos.Add(colInfo);
                }
                UIConfiguration.MemberGridColumnInfo = ColumnInfo.ToString(colInfos);
            }
            catch (Exception e)
            {
                Logger.LogException(e);
            }
            Logger.ExitingMethod();
        }

    }
}
