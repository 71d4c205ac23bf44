/*
 * A user control that lists the tasks of every active workspace in one flat grid, under a toolbar
 * with a task-status filter menu and a resource filter menu. It subscribes to the workspace added,
 * workspace removed and configuration refresh events of a WorkingContext. Adding a workspace
 * appends its task rows at the bottom and rebuilds the resource menu. Removing one deletes that
 * workspace's block of consecutive rows. Each task row keeps a GridContext (workspace, project,
 * task) in UserData, which the edit, draw, selection, filter and navigation code reads back; row 0
 * is the header and has no context. Clicks on holder commands are dispatched by command name in
 * CommandHolder_CommandClick, and the column layout is saved to UIConfiguration as a serialized
 * string.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using C1.Win.C1Command;
using C1.Win.C1FlexGrid;
using GaldaBex;
using MinoNor;
using IxlaRen;
using TDINETMemberModel;
using SymeRix;
using BelteVel;
using BelteVel.Controls;
using MeldaNo;
using DorveNex;

namespace VeldeTra
{
    public partial class Dashboard : UserControl
    {
        /// <summary>
        /// The event delegates are created once in the constructor and kept in fields.
        /// detachWorkingContext then removes the same instances that attachWorkingContext added, so
        /// switching contexts never leaves a stale subscription behind.
        /// </summary>
        private WorkspaceHandler mOnBeforeWorkspaceAddedHandler;
        private WorkspaceHandler mOnAfterWorkspaceAddedHandler;
        private RemoveItemHandler mOnBeforeWorkspaceRemovedHandler;
        private RemoveItemHandler mOnAfterWorkspaceRemovedHandler;
        private UIEventHandler mOnRefreshTaskConfigurationHandler;
        /// <summary>
        /// Assign this through the WorkingContext property rather than directly, so the event
        /// subscriptions move with the context.
        /// </summary>
        private WorkingContext mWorkingContext;
        /// <summary>
        /// Holds the column names, widths and visibility as the designer built them, captured
        /// before any saved layout is applied. The rename/reorder dialog receives it as its
        /// reference layout.
        /// </summary>
        private List<MeldaNo.ColumnInfo> mInitialColumnInfos;
        /// <summary>
        /// A single editor instance serves all nine duration and work columns. grid_StartEdit tells
        /// it which task value and time table to load for the cell being edited.
        /// </summary>
        private DurationEditor mDurationEditor;
        private bool mReadOnly;
        /// <summary>
        /// Reentrancy guard for grid_AfterSelChange. While that handler pushes the selection into
        /// the working context, any further selection change raised during the update returns at
        /// once instead of nesting.
        /// </summary>
        private bool mHoldYourFire;
        /// <summary>
        /// Starts at AllTasks, which matches the designer caption of the task filter menu.
        /// </summary>
        private ProjectConfiguration.TaskFilters mCurrentTaskFilter = ProjectConfiguration.TaskFilters.AllTasks;
        /// <summary>
        /// An empty list means no resource filter ("For Everyone"). Otherwise it holds the names of
        /// the checked member commands, which are member or resource IDs.
        /// </summary>
        private List<string> mCurrentResourceFilterIDs = new List<string>();

        public WorkingContext WorkingContext
        {
            get { return mWorkingContext; }
            // Detaching before replacing keeps handlers from stacking up. Assigning the same
            // instance unsubscribes and then resubscribes, so each handler stays attached once. A
            // null old or new value is skipped by both helpers.
            set
            {
                detachWorkingContext(mWorkingContext);
                mWorkingContext = value;
                attachWorkingContext(mWorkingContext);
            }
        }

        public IWorkspace CurrentWorkspace
        {
            // Reads straight through mWorkingContext, so the context must be non-null when this is
            // called.
            get { return mWorkingContext.CurrentWorkspace; }
        }

        public ProjectConfiguration.TaskFilters CurrentTaskFilter
        {
            get { return mCurrentTaskFilter; }
            // The order matters: first clear the old OverBooked results, then switch the menu
            // check marks, then compute the new results, filter the rows, and finally fix the
            // current task. Setting OverBooked while it is already current clears the results and
            // then recomputes them.
            set
            {
                // The overbooked marks exist only for the OverBooked filter, so every workspace's
                // project drops them before the filter changes.
                if (mCurrentTaskFilter == ProjectConfiguration.TaskFilters.OverBooked)
                {
                    foreach (IWorkspace iw in WorkingContext.Workspaces)
                    {
                        iw.Project.ClearOverbookedTasksAndResources();
                    }
                }

                // Unchecks the old menu item before the field changes. Checking the new item also
                // copies its caption onto the drop-down.
                checkCommand(mCurrentTaskFilter, false);
                mCurrentTaskFilter = value;
                checkCommand(mCurrentTaskFilter, true);

                using (new TDWaitCursor())
                {
                    if (mCurrentTaskFilter == ProjectConfiguration.TaskFilters.OverBooked)
                    {
                        // Overbooking is computed over all workspaces' projects in a single call.
                        // The call receives every project together rather than one at a time.
                        List<Project> projects = new List<Project>();
                        foreach (IWorkspace iw in WorkingContext.Workspaces)
                        {
                            projects.Add(iw.Project);
                        }
                        ProjectController.ComputeOverbookedTasksAndResources(projects);
                    }
                }

                // Hides or shows each row from the task's new PassTaskFilter combined with the
                // current resource filter.
                applyTaskFilter();

                // If the selected row survived filtering and holds a task, that task stays
                // current. In every other case the current task is cleared, including when the
                // header or nothing is selected.
                if (grid.RowSel > 0)
                {
                    Row row = grid.Rows[grid.RowSel];
                    if (row.Visible)
                    {
                        GridContext ctx = row.UserData as GridContext;
                        if (ctx != null && ctx.Task != null)
                        {
                            WorkingContext.CurrentTask = ctx.Task;
                            return;
                        }
                    }
                }
                WorkingContext.CurrentTask = null;
            }
        }

        public List<string> CurrentResourceFilterIDs
        {
            get { return mCurrentResourceFilterIDs; }
            set
            {
                // Stores the caller's list itself as the field value, then re-filters the rows
                // with it.
                mCurrentResourceFilterIDs = value;
                applyResourceFilter(mCurrentResourceFilterIDs);
            }
        }

        public bool ReadOnly
        {
            get { return mReadOnly; }
            set
            {
                // handleReadOnly shows or hides the editing commands to match the new value.
                mReadOnly = value;
                handleReadOnly();
            }
        }

        public Dashboard()
        {
            // The order matters. The grid must exist before its columns are snapshotted, and the
            // snapshot must come before any saved layout changes them. Captions are applied next,
            // and a default layout is saved when none is stored yet, so LoadWindowSettings always
            // has a string to read.
            InitializeComponent();
            initializeColumnInfos();
            InitializeConfiguration();

            if (UIConfiguration.DashboardGridColumnInfo == null || UIConfiguration.DashboardGridColumnInfo.Length == 0)
            {
                saveColumnInfos();
            }

            // The delegates must exist before the WorkingContext assignment below, because
            // attachWorkingContext subscribes these fields.
            mOnBeforeWorkspaceAddedHandler = new WorkspaceHandler(OnBeforeWorkspaceAdded);
            mOnAfterWorkspaceAddedHandler = new WorkspaceHandler(OnAfterWorkspaceAdded);
            mOnBeforeWorkspaceRemovedHandler = new RemoveItemHandler(OnBeforeWorkspaceRemoved);
            mOnAfterWorkspaceRemovedHandler = new RemoveItemHandler(OnAfterWorkspaceRemoved);
            mOnRefreshTaskConfigurationHandler = new UIEventHandler(OnRefreshTaskConfiguration);

            WorkingContext = new WorkingContext();

            // The duration editor is created after InitializeComponent because it is bound to the
            // grid, and initializeEditors then assigns it to the named columns.
            mDurationEditor = new DurationEditor(grid);
            initializeEditors();
        }

        private void initializeColumnInfos()
        {
            // Records one ColumnInfo per grid column, in the grid's current column order.
            mInitialColumnInfos = new List<MeldaNo.ColumnInfo>();
            foreach (Column col in grid.Cols)
            {
                mInitialColumnInfos.Add(new MeldaNo.ColumnInfo(col.Name, col.Width, col.Visible));
            }
        }

        private void initializeEditors()
        {
            // Every duration, work and personal-work column (plain, estimate and actual) shares
            // mDurationEditor.
            grid.Cols["D"].Editor = mDurationEditor;
            grid.Cols["DE"].Editor = mDurationEditor;
            grid.Cols["DA"].Editor = mDurationEditor;
            grid.Cols["W"].Editor = mDurationEditor;
            grid.Cols["WE"].Editor = mDurationEditor;
            grid.Cols["WA"].Editor = mDurationEditor;
            grid.Cols["MyW"].Editor = mDurationEditor;
            grid.Cols["MyWE"].Editor = mDurationEditor;
            grid.Cols["MyWA"].Editor = mDurationEditor;
        }

        public void EditConfiguration()
        {
            // Builds the list of configuration keys that the Configuration dialog lets the user
            // edit.
            List<string> keys = new List<string>();
            keys.Add("Save");
            keys.Add("SaveToolTip");
            keys.Add("CommandSynchronize");
            keys.Add("CommandSynchronizeToolTip");
            keys.Add("Unshare");
            keys.Add("UnshareToolTip");
            keys.Add("CommandExport");
            keys.Add("CommandExportToolTip");
            keys.Add("CommandReport");
            keys.Add("CommandReportToolTip");
            keys.Add("BackUp");
            keys.Add("BackUpToolTip");
            keys.Add("CommandOutdent");
            keys.Add("OutdentToolTip");
            keys.Add("CommandIndent");
            keys.Add("IndentToolTip");
            keys.Add("CommandUndo");
            keys.Add("CommandUndoToolTip");
            keys.Add("CommandCut");
            keys.Add("CommandCutToolTip");
            keys.Add("CommandCopy");
            keys.Add("CommandCopyToolTipName");
            keys.Add("CommandPaste");
            keys.Add("CommandPasteToolTip");
            keys.Add("CommandDelete");
            keys.Add("CommandDeleteToolTip");
            keys.Add("CommandPrevUnread");
            keys.Add("CommandPrevUnreadToolTip");
            keys.Add("CommandNextUnread");
            keys.Add("CommandNextUnreadToolTip");
            keys.Add("CommandPrevUnread");
            keys.Add("CommandPrevUnreadToolTip");
            keys.Add("CommandNextUnread");
            keys.Add("CommandNextUnreadToolTip");
            keys.Add("CommandShowAllTasks");
            keys.Add("CommandShowThisWeeksTasks");
            keys.Add("CommandShowNextWeeksTask");
            keys.Add("CommandShowLateTasks");
            keys.Add("CommandShowBlockedTasks");
            keys.Add("CommandShowIncompleteTasks");
            keys.Add("CommandShowOnTrackTasks");
            keys.Add("CommandShowCompletedTasks");
            keys.Add("CommandShowOverbookedTasks");
            keys.Add("CommandShowOverBudgetTasks");
            keys.Add("CommandShowUnderBudgetTasks");
            keys.Add("CommandShowUpdatedTasks");
            keys.Add("CommandShowTasksWithContent");
            keys.Add("CommandShowSummaryTasksOnly");
            keys.Add("CommandShowMilestonesOnly");
            keys.Add("CommandScale");
            keys.Add("CommandScaleHours");
            keys.Add("CommandScaleDays");
            keys.Add("CommandScaleWeeks");
            keys.Add("CommandScaleMonths");
            keys.Add("CommandScaleQuarters");
            keys.Add("CommandScaleYears");

            FenvoVan.Forms.Project.Configuration form = new FenvoVan.Forms.Project.Configuration(keys);
            // Captions are reapplied only when the dialog is confirmed. The form is disposed
            // whatever the result.
            if (form.ShowDialog(this) == DialogResult.OK)
            {
                InitializeConfiguration();
            }
            form.Dispose();
        }

        public void InitializeConfiguration()
        {
            // Copies the images, captions and tooltips from CommonImages and ProjectConfiguration
            // onto the designer commands. The filter menu items receive text only. TaskGridHelper
            // then configures the grid columns. This runs from the constructor and after
            // EditConfiguration.
            Logger.EnteringMethod();

            commandSave.Image = CommonImages.CommandSave;
            commandSave.Text = ProjectConfiguration.CommandSave;
            commandSave.ToolTipText = ProjectConfiguration.CommandSaveToolTip;

            commandSynchronize.Image = CommonImages.CommandUpdate;
            commandSynchronize.Text = ProjectConfiguration.CommandSynchronize;
            commandSynchronize.ToolTipText = ProjectConfiguration.CommandSynchronizeToolTip;

            commandReport.Image = CommonImages.CommandReport;
            commandReport.Text = ProjectConfiguration.CommandReport;
            commandReport.ToolTipText = ProjectConfiguration.CommandReportToolTip;

            commandExport.Image = CommonImages.CommandExport;
            commandExport.Text = ProjectConfiguration.CommandExport;
            commandExport.ToolTipText = ProjectConfiguration.CommandExportToolTip;

            commandPrint.Image = CommonImages.CommandPrint;
            commandPrint.Text = ProjectConfiguration.CommandPrint;
            commandPrint.ToolTipText = ProjectConfiguration.CommandPrintToolTip;

            commandUndo.Image = CommonImages.CommandUndo;
            commandUndo.Text = ProjectConfiguration.CommandUndo;
            commandUndo.ToolTipText = ProjectConfiguration.CommandUndoToolTip;

            commandCut.Image = CommonImages.CommandCut;
            commandCut.Text = ProjectConfiguration.CommandCut;
            commandCut.ToolTipText = ProjectConfiguration.CommandCutToolTip;

            commandCopy.Image = CommonImages.CommandCopy;
            commandCopy.Text = ProjectConfiguration.CommandCopy;
            commandCopy.ToolTipText = ProjectConfiguration.CommandCopyToolTip;

            commandPaste.Image = CommonImages.CommandPaste;
            commandPaste.Text = ProjectConfiguration.CommandPaste;
            commandPaste.ToolTipText = ProjectConfiguration.CommandPasteToolTip;

            commandDelete.Image = CommonImages.CommandDelete;
            commandDelete.Text = ProjectConfiguration.CommandDelete;
            commandDelete.ToolTipText = ProjectConfiguration.CommandDeleteToolTip;

            commandPrevUnread.Image = CommonImages.CommandPrevUnread;
            commandPrevUnread.Text = ProjectConfiguration.CommandPrevUnread;
            commandPrevUnread.ToolTipText = ProjectConfiguration.CommandPrevUnreadToolTip;

            commandNextUnread.Image = CommonImages.CommandNextUnread;
            commandNextUnread.Text = ProjectConfiguration.CommandNextUnread;
            commandNextUnread.ToolTipText = ProjectConfiguration.CommandNextUnreadToolTip;

            commandShowAllTasks.Text = ProjectConfiguration.CommandShowAll;
            commandShowThisWeeksTasks.Text = ProjectConfiguration.CommandShowThisWeeksTasks;
            commandShowNextWeeksTasks.Text = ProjectConfiguration.CommandShowNextWeeksTasks;
            commandShowLateTasks.Text = ProjectConfiguration.CommandShowLateTasks;
            commandShowBlockedTasks.Text = ProjectConfiguration.CommandShowBlockedTasks;
            commandShowIncompleteTasks.Text = ProjectConfiguration.CommandShowIncompleteTasks;
            commandShowOnTrackTasks.Text = ProjectConfiguration.CommandShowOnTrackTasks;
            commandShowCompletedTasks.Text = ProjectConfiguration.CommandShowCompletedTasks;
            commandShowOverBudgetTasks.Text = ProjectConfiguration.CommandShowOverBudgetTasks;
            commandShowOverBudgetTasks.Text = ProjectConfiguration.CommandShowOverBudgetTasks;
            commandShowUpdatedTasks.Text = ProjectConfiguration.CommandShowUpdatedTasks;
            commandShowSummaryTasksOnly.Text = ProjectConfiguration.CommandShowSummaryTasksOnly;
            commandShowTasksOnly.Text = ProjectConfiguration.CommandShowTasksOnly;
            commandShowMilestonesOnly.Text = ProjectConfiguration.CommandShowMilestonesOnly;
            commandShowTasksAndMilestones.Text = ProjectConfiguration.CommandShowTasksAndMilestones;

            TaskGridHelper.InitializeProjectConfiguration(grid);

            Logger.ExitingMethod();
        }

        private void attachWorkingContext(WorkingContext wc)
        {
            // A null context is ignored, which covers the first assignment in the constructor when
            // the previous context is null.
            if (wc != null)
            {
                wc.BeforeWorkspaceAdded += mOnBeforeWorkspaceAddedHandler;
                wc.AfterWorkspaceAdded += mOnAfterWorkspaceAddedHandler;
                wc.BeforeWorkspaceRemoved += mOnBeforeWorkspaceRemovedHandler;
                wc.AfterWorkspaceRemoved += mOnAfterWorkspaceRemovedHandler;
                wc.RefreshTaskConfiguration += mOnRefreshTaskConfigurationHandler;
            }
        }

        private void detachWorkingContext(WorkingContext wc)
        {
            // Removes the same delegate instances that attachWorkingContext added. A null context
            // is ignored.
            if (wc != null)
            {
                wc.BeforeWorkspaceAdded -= mOnBeforeWorkspaceAddedHandler;
                wc.AfterWorkspaceAdded -= mOnAfterWorkspaceAddedHandler;
                wc.BeforeWorkspaceRemoved -= mOnBeforeWorkspaceRemovedHandler;
                wc.AfterWorkspaceRemoved -= mOnAfterWorkspaceRemovedHandler;
                wc.RefreshTaskConfiguration -= mOnRefreshTaskConfigurationHandler;
            }
        }

        public void Undo()
        {
        }

        public void Cut()
        {
        }

        public void Copy()
        {
        }

        public void Paste()
        {
        }

        public void Delete()
        {
        }

        public void LoadTasks()
        {
            Logger.EnteringMethod();

            // Resets the grid to the header row alone, then refills it from the domain.
            grid.Rows.Count = 1;
            // The counter is shared across workspaces, so the rows follow on without gaps. For
            // example, workspaces with 3 and 2 tasks fill rows 1–3 and 4–5.
            int uiOrdinal = 1;
            foreach (Item item in Domain.Workspaces)
            {
                Leaf leaf = item as Leaf;
                // Only Leaf items that are active are loaded; any other item type is skipped.
                if (leaf != null && leaf.IsActive)
                {
                    loadTasks(leaf.IWorkspace, ref uiOrdinal);
                }
            }

            Logger.ExitingMethod();
        }

        public void LoadTasks(IWorkspace iw)
        {
            // Appends after the existing rows, because Rows.Count is the index of the first free
            // row.
            int uiOrdinal = grid.Rows.Count;
            loadTasks(iw, ref uiOrdinal);
        }

        private void loadTasks(IWorkspace iw, ref int uiOrdinal)
        {
            Logger.EnteringMethod();

            // The work-notes column is optional, so its presence is checked once per load rather
            // than once per row.
            bool hasWorkNotes = grid.Cols.Contains("WN");
            List<Task> tasks = iw.Project.Tasks;
            // Grows the grid by the whole task count in one step, then fills the new rows in
            // order. For example, with Rows.Count 4 and 2 tasks the count becomes 6, the tasks go
            // to rows 4 and 5, and uiOrdinal ends at 6.
            grid.Rows.Count = grid.Rows.Count + tasks.Count;
            foreach (Task task in tasks)
            {
                // Each task records the row index it occupies. One workspace's tasks therefore sit
                // in consecutive rows, which findStartRow and findStopRow depend on.
                task.UIOrdinal = uiOrdinal;
                GridContext ctx = new GridContext(iw, iw.Project, task);
                TaskGridHelper.ProjectTaskToGridRow(ctx, grid.Rows[uiOrdinal++], hasWorkNotes);
            }

            Logger.ExitingMethod();
        }

        private void sizeChanged()
        {
            Logger.EnteringMethod();

            // Places the toolbar across the top and fills the rest of the control with the grid.
            // Both the Layout and SizeChanged handlers call this.
            c1ToolBar1.Left = 0;
            c1ToolBar1.Top = 0;
            c1ToolBar1.Width = this.Width;

            grid.Left = 0;
            grid.Top = c1ToolBar1.Bottom;
            grid.Width = this.Width;
            grid.Height = this.Height - c1ToolBar1.Height;

            Logger.ExitingMethod();
        }

        private void OnLayout(object sender, LayoutEventArgs e)
        {
            Logger.EnteringMethod();
            sizeChanged();
            Logger.ExitingMethod();
        }

        private void OnSizeChanged(object sender, EventArgs e)
        {
            Logger.EnteringMethod();
            sizeChanged();
            Logger.ExitingMethod();
        }

        private void grid_AfterEdit(object sender, RowColEventArgs e)
        {
            Logger.EnteringMethod();

            Row row = grid.Rows[e.Row];
            Column col = grid.Cols[e.Col];
            GridContext ctx = row.UserData as GridContext;
            // Writes the edited cell back into the task and project through TaskGridHelper.
            TaskGridHelper.CellEditToTask(grid, row, col, ctx.Project, ctx.Task);
            // Repaints so that owner-drawn cells such as status and association show the updated
            // task.
            grid.Refresh();

            Logger.ExitingMethod();
        }

        private void grid_StartEdit(object sender, RowColEventArgs e)
        {
            string colName = grid.Cols[e.Col].Name;
            GridContext ctx = grid.Rows[e.Row].UserData as GridContext;
            // The header row, and any row without a context, has nothing to load into the editor.
            if (ctx == null)
            {
                return;
            }

            // These columns are edited through the shared duration editor (their columns' editor),
            // started with the task's time table and the matching task value, as in the task grid.
            // Columns not listed here edit normally.
            if (colName == "D")
            {
                mDurationEditor.StartEditing(e.Row, e.Col, ctx.Task.TimeTable, ctx.Task.Duration);
            }
            else if (colName == "DE")
            {
                mDurationEditor.StartEditing(e.Row, e.Col, ctx.Task.TimeTable, ctx.Task.DurationEstimate);
            }
            else if (colName == "DA")
            {
                mDurationEditor.StartEditing(e.Row, e.Col, ctx.Task.TimeTable, ctx.Task.DurationActual);
            }
            else if (colName == "W")
            {
                mDurationEditor.StartEditing(e.Row, e.Col, ctx.Task.TimeTable, ctx.Task.Work);
            }
            else if (colName == "WE")
            {
                mDurationEditor.StartEditing(e.Row, e.Col, ctx.Task.TimeTable, ctx.Task.WorkEstimate);
            }
            else if (colName == "WA")
            {
                mDurationEditor.StartEditing(e.Row, e.Col, ctx.Task.TimeTable, ctx.Task.WorkActual);
            }
            else if (colName == "MyW")
            {
                mDurationEditor.StartEditing(e.Row, e.Col, ctx.Task.TimeTable, ctx.Task.MyWork);
            }
            else if (colName == "MyWE")
            {
                mDurationEditor.StartEditing(e.Row, e.Col, ctx.Task.TimeTable, ctx.Task.MyWorkEstimate);
            }
            else if (colName == "MyWA")
            {
                mDurationEditor.StartEditing(e.Row, e.Col, ctx.Task.TimeTable, ctx.Task.MyWorkActual);
            }
        }

        private void OnBeforeWorkspaceAdded(object sender, IWorkspace iw)
        {
        }

        private void OnAfterWorkspaceAdded(object sender, IWorkspace iw)
        {
            // The new workspace's rows go at the bottom, after all existing rows.
            int uiOrdinal = grid.Rows.Count;
            loadTasks(iw, ref uiOrdinal);

            // Rebuilds the member part of the resource menu from scratch. The two fixed entries
            // are kept, and one command is added per active resource, named by its key and
            // captioned with its value.
            clearCommandResourceFilter();
            foreach (KeyValuePair<string, string> resource in mWorkingContext.ActiveResources)
            {
                // Skips the resource whose key equals ApplicationConfiguration.UserEmailValue.
                if (resource.Key == ApplicationConfiguration.UserEmailValue)
                {
                    continue;
                }
                C1Command command = new C1Command();
                command.Name = resource.Key;
                command.Text = resource.Value;
                c1CommandHolder1.Commands.Add(command);
                commandResourceFilter.CommandLinks.Add(new C1CommandLink(command));
            }
        }

        private void OnBeforeWorkspaceRemoved(object sender, string id)
        {
            // Finds the workspace's block of rows. If the workspace has no rows, nothing is
            // removed and the resource commands are left as they are.
            int startRow = findStartRow(id);
            if (startRow == -1)
            {
                return;
            }
            int stopRow = findStopRow(startRow, id);
            if (stopRow == -1)
            {
                return;
            }
            // stopRow is exclusive. For example, if the block starts at row 4 and the next
            // workspace starts at row 6, rows 4 and 5 are removed.
            grid.Rows.RemoveRange(startRow, stopRow - startRow);

            // Removes from the holder each command whose key matches a currently active resource
            // ID.
            foreach (KeyValuePair<string, string> resource in mWorkingContext.ActiveResources)
            {
                int index = c1CommandHolder1.Commands.IndexOfKey(resource.Key);
                if (index != -1)
                {
                    c1CommandHolder1.Commands.RemoveAt(index);
                }
            }
        }

        private void OnAfterWorkspaceRemoved(object sender, string id)
        {
            // The menu is rebuilt only for a non-null id. Unlike OnAfterWorkspaceAdded, no
            // resource is skipped here.
            if (id != null)
            {
                clearCommandResourceFilter();
                foreach (KeyValuePair<string, string> resource in mWorkingContext.ActiveResources)
                {
                    C1Command command = new C1Command();
                    command.Name = resource.Key;
                    command.Text = resource.Value;
                    c1CommandHolder1.Commands.Add(command);
                    commandResourceFilter.CommandLinks.Add(new C1CommandLink(command));
                }
            }
        }

        private void OnRefreshTaskConfiguration(object sender)
        {
            // Runs whenever the context raises RefreshTaskConfiguration, including when this
            // control raises it after the column dialog, and reapplies the grid's column
            // configuration.
            TaskGridHelper.InitializeProjectConfiguration(grid);
        }

        private int findStartRow(string id)
        {
            // Returns the index of the first row whose workspace ID matches, or -1 if there is
            // none. The header row has no context and is passed over.
            foreach (Row row in grid.Rows)
            {
                GridContext ctx = row.UserData as GridContext;
                if (ctx != null && ctx.Workspace.ID == id)
                {
                    return row.Index;
                }
            }
            return -1;
        }

        private int findStopRow(int startRow, string id)
        {
            // Scans forward from the block start and returns the first row owned by a different
            // workspace. When the block runs to the last row it returns Rows.Count, so the result
            // is always an exclusive end.
            for (int i = startRow; i < grid.Rows.Count; i++)
            {
                Row row = grid.Rows[i];
                GridContext ctx = row.UserData as GridContext;
                if (ctx.Workspace.ID != id)
                {
                    return row.Index;
                }
            }
            return grid.Rows.Count;
        }

        private void commandReport_Click(object sender, C1.Win.C1Command.ClickEventArgs e)
        {
            // Opens one modal report dialog per workspace, one after another. Each dialog is
            // disposed before the next one opens.
            foreach (IWorkspace iw in mWorkingContext.Workspaces)
            {
                BelteVel.Forms.Report form = new BelteVel.Forms.Report(iw);
                form.ShowDialog(this);
                form.Dispose();
            }
        }

        public void ExportWorkspaces()
        {
            // Gathers every workspace into a new Workspace container and attaches the current task
            // and resource filters to it, then opens the ImportExport form in export mode.
            Workspace workspace = new Workspace();
            foreach (IWorkspace iw in mWorkingContext.Workspaces)
            {
                workspace.Add(iw);
            }
            workspace.ServerTaskFilter = mCurrentTaskFilter;
            workspace.ServerResourceFilterIDs = mCurrentResourceFilterIDs;

            BelteVel.Forms.ImportExport form = new BelteVel.Forms.ImportExport(WorkingContext, workspace, BelteVel.Forms.ImportExport.ImportExportActions.export, BelteVel.Forms.ImportExport.ImportExportTargets.unknown);
            form.ShowDialog(this);
            form.Dispose();
        }

        private void commandExport_Click(object sender, C1.Win.C1Command.ClickEventArgs e)
        {
            Logger.EnteringMethod();
            ExportWorkspaces();
            Logger.ExitingMethod();
        }

        public void PrintWorkspaces()
        {
            // Prints with a page setup dialog. Print, below, shows a preview dialog instead.
            grid.PrintGrid(BaseConfiguration.IntelliGanttDisplayName, PrintGridFlags.ShowPageSetupDialog);
        }

        private void commandPrint_Click(object sender, C1.Win.C1Command.ClickEventArgs e)
        {
            Logger.EnteringMethod();
            PrintWorkspaces();
            Logger.ExitingMethod();
        }

        private void checkCommand(ProjectConfiguration.TaskFilters taskFilter, bool check)
        {
            C1Command command = null;
            // Maps a filter value to its menu command. A value with no case leaves command null,
            // and the method then does nothing.
            switch (taskFilter)
            {
                case ProjectConfiguration.TaskFilters.AllTasks:
                    command = commandShowAllTasks;
                    break;
                case ProjectConfiguration.TaskFilters.Blocked:
                    command = commandShowBlockedTasks;
                    break;
                case ProjectConfiguration.TaskFilters.Complete:
                    command = commandShowCompletedTasks;
                    break;
                case ProjectConfiguration.TaskFilters.Incomplete:
                    command = commandShowIncompleteTasks;
                    break;
                case ProjectConfiguration.TaskFilters.Late:
                    command = commandShowLateTasks;
                    break;
                case ProjectConfiguration.TaskFilters.MilestonesOnly:
                    command = commandShowMilestonesOnly;
                    break;
                case ProjectConfiguration.TaskFilters.NextWeeksTasks:
                    command = commandShowNextWeeksTasks;
                    break;
                case ProjectConfiguration.TaskFilters.OnTrack:
                    command = commandShowOnTrackTasks;
                    break;
                case ProjectConfiguration.TaskFilters.OverBooked:
                    command = commandShowOverbooked;
                    break;
                case ProjectConfiguration.TaskFilters.OverBudget:
                    command = commandShowOverBudgetTasks;
                    break;
                case ProjectConfiguration.TaskFilters.SummaryOnly:
                    command = commandShowSummaryTasksOnly;
                    break;
                case ProjectConfiguration.TaskFilters.TasksOnly:
                    command = commandShowTasksOnly;
                    break;
                case ProjectConfiguration.TaskFilters.TasksAndMilestones:
                    command = commandShowTasksAndMilestones;
                    break;
                case ProjectConfiguration.TaskFilters.ThisWeeksTasks:
                    command = commandShowThisWeeksTasks;
                    break;
                case ProjectConfiguration.TaskFilters.ToDo:
                    command = commandShowToDoTasks;
                    break;
                case ProjectConfiguration.TaskFilters.UnderBudget:
                    command = commandShowUnderBudgetTasks;
                    break;
                case ProjectConfiguration.TaskFilters.Unread:
                    command = commandShowUpdatedTasks;
                    break;
            }

            if (command == null)
            {
                return;
            }

            // When checking, the drop-down caption takes the item's text and its UserData takes
            // the item's name. CommandHolder_CommandClick reads that UserData when the drop-down
            // itself is clicked, so clicking it reapplies the current filter.
            command.Checked = check;
            if (check)
            {
                commandTaskFilter.Text = command.Text;
                commandTaskFilter.UserData = command.Name;
            }
        }

        private bool hasProjectContext()
        {
            // Returns true only when a workspace and a project are current and the project has no
            // open transaction.
            if (mWorkingContext.CurrentWorkspace == null)
                return false;
            if (mWorkingContext.CurrentProject == null)
                return false;
            if (mWorkingContext.CurrentProject.HasTransaction)
                return false;
            return true;
        }

        private bool hasTaskContext()
        {
            // Like hasProjectContext, but also requires a current task. It gates cut, copy, paste
            // and delete.
            if (mWorkingContext.CurrentWorkspace == null)
                return false;
            if (mWorkingContext.CurrentProject == null)
                return false;
            if (mWorkingContext.CurrentTask == null)
                return false;
            if (mWorkingContext.CurrentProject.HasTransaction)
                return false;
            return true;
        }

        private void CommandHolder_CommandClick(object sender, CommandClickEventArgs e)
        {
            Logger.EnteringMethod();

            // A drop-down menu is dispatched by the name stored in its UserData by checkCommand.
            // Every other command is dispatched by its own Name.
            C1Command command = e.Command;
            string name = null;
            C1CommandMenu menu = command as C1CommandMenu;
            if (menu != null)
            {
                name = (string)menu.UserData;
            }
            else
            {
                name = command.Name;
            }

            if (name == commandCut.Name)
            {
                if (hasTaskContext())
                    TaskCut();
            }
            else if (name == commandCopy.Name)
            {
                if (hasTaskContext())
                    TaskCopy();
            }
            else if (name == commandPaste.Name)
            {
                if (hasTaskContext())
                    TaskPaste();
            }
            else if (name == commandDelete.Name)
            {
                if (hasTaskContext())
                    TaskDelete();
            }
            else if (name == commandSave.Name)
            {
                // Saves every workspace in the context by ID, not only the current one.
                foreach (IWorkspace iw in mWorkingContext.Workspaces)
                {
                    Domain.SaveWorkspace(iw.ID);
                }
            }
            else if (name == commandPrint.Name)
            {
                // The Print command opens the preview dialog.
                Print();
            }
            else if (name == commandNextUnread.Name)
            {
                NextUnread();
            }
            else if (name == commandPrevUnread.Name)
            {
                PrevUnread();
            }
            else if (name == commandShowAllTasks.Name)
            {
                // Each filter item only sets CurrentTaskFilter. The property setter does the menu
                // checking, the overbooking computation, the row filtering and the current-task
                // update.
                CurrentTaskFilter = ProjectConfiguration.TaskFilters.AllTasks;
            }
            else if (name == commandShowToDoTasks.Name)
            {
                CurrentTaskFilter = ProjectConfiguration.TaskFilters.ToDo;
            }
            else if (name == commandShowBlockedTasks.Name)
            {
                CurrentTaskFilter = ProjectConfiguration.TaskFilters.Blocked;
            }
            else if (name == commandShowCompletedTasks.Name)
            {
                CurrentTaskFilter = ProjectConfiguration.TaskFilters.Complete;
            }
            else if (name == commandShowIncompleteTasks.Name)
            {
                CurrentTaskFilter = ProjectConfiguration.TaskFilters.Incomplete;
            }
            else if (name == commandShowLateTasks.Name)
            {
                CurrentTaskFilter = ProjectConfiguration.TaskFilters.Late;
            }
            else if (name == commandShowTasksOnly.Name)
            {
                CurrentTaskFilter = ProjectConfiguration.TaskFilters.TasksOnly;
            }
            else if (name == commandShowMilestonesOnly.Name)
            {
                CurrentTaskFilter = ProjectConfiguration.TaskFilters.MilestonesOnly;
            }
            else if (name == commandShowTasksAndMilestones.Name)
            {
                CurrentTaskFilter = ProjectConfiguration.TaskFilters.TasksAndMilestones;
            }
            else if (name == commandShowNextWeeksTasks.Name)
            {
                CurrentTaskFilter = ProjectConfiguration.TaskFilters.NextWeeksTasks;
            }
            else if (name == commandShowOnTrackTasks.Name)
            {
                CurrentTaskFilter = ProjectConfiguration.TaskFilters.OnTrack;
            }
            else if (name == commandShowOverbooked.Name)
            {
                CurrentTaskFilter = ProjectConfiguration.TaskFilters.OverBooked;
            }
            else if (name == commandShowOverBudgetTasks.Name)
            {
                CurrentTaskFilter = ProjectConfiguration.TaskFilters.OverBudget;
            }
            else if (name == commandShowSummaryTasksOnly.Name)
            {
                CurrentTaskFilter = ProjectConfiguration.TaskFilters.SummaryOnly;
            }
            else if (name == commandShowThisWeeksTasks.Name)
            {
                CurrentTaskFilter = ProjectConfiguration.TaskFilters.ThisWeeksTasks;
            }
            else if (name == commandShowUnderBudgetTasks.Name)
            {
                CurrentTaskFilter = ProjectConfiguration.TaskFilters.UnderBudget;
            }
            else if (name == commandShowUpdatedTasks.Name)
            {
                CurrentTaskFilter = ProjectConfiguration.TaskFilters.Unread;
            }
            else
            {
                // Any other name is looked up among the resource menu links: For Everyone, For Me
                // and the member commands. Names found nowhere are ignored.
                C1CommandLink link = getResourceCommandLink(name);
                if (link != null)
                {
                    handleResourceFilterClick(link.Command);
                }
            }

            Logger.ExitingMethod();
        }

        private void clearResourceFilterIDs()
        {
            // Unchecks every command in the resource menu, For Everyone and For Me included.
            foreach (C1CommandLink link in commandResourceFilter.CommandLinks)
            {
                link.Command.Checked = false;
            }
        }

        /// <summary>
        /// Keeps the first two links, For Everyone and For Me from the designer, and removes the
        /// rest, together with their commands in c1CommandHolder1.
        /// </summary>
        private void clearCommandResourceFilter()
        {
            if (commandResourceFilter.CommandLinks.Count > 2)
            {
                // Removes the commands for links 2 and above from the holder first, then drops
                // those links in one range call.
                for (int i = 2; i < commandResourceFilter.CommandLinks.Count; i++)
                {
                    c1CommandHolder1.Commands.Remove(commandResourceFilter.CommandLinks[i].Command);
                }
                commandResourceFilter.CommandLinks.RemoveRange(2, commandResourceFilter.CommandLinks.Count - 2);
            }
        }

        private void handleResourceFilterClick(C1Command command)
        {
            // Choosing For Everyone clears every check and checks itself. Any other entry toggles
            // its own check mark.
            if (command.Name == commandForEveryone.Name)
            {
                clearResourceFilterIDs();
                command.Checked = true;
            }
            else
            {
                command.Checked = !command.Checked;
            }

            // The IDs exclude For Everyone and For Me. If For Me is the only entry checked, the
            // list comes out empty and the code below treats it as For Everyone.
            mCurrentResourceFilterIDs = buildResourceFilterIDs();

            // The caption follows the count. For example, with members A and B checked the caption
            // is "Multiple". Unchecking B leaves A's text, and unchecking A as well re-checks For
            // Everyone.
            if (mCurrentResourceFilterIDs.Count == 0)
            {
                commandForEveryone.Checked = true;
                commandResourceFilter.Text = commandForEveryone.Text;
            }
            else if (mCurrentResourceFilterIDs.Count == 1)
            {
                commandForEveryone.Checked = false;
                C1Command resourceCommand = getCommand(mCurrentResourceFilterIDs[0]);
                // If no holder command carries that name, the caption falls back to "Filtered".
                if (resourceCommand == null)
                {
                    commandResourceFilter.Text = "Filtered";
                }
                else
                {
                    commandResourceFilter.Text = resourceCommand.Text;
                }
            }
            else
            {
                commandForEveryone.Checked = false;
                commandResourceFilter.Text = "Multiple";
            }

            applyResourceFilter(mCurrentResourceFilterIDs);
        }

        public void Print()
        {
            grid.PrintGrid(BaseConfiguration.IntelliGanttDisplayName, PrintGridFlags.ShowPreviewDialog);
        }

        public void NextUnread()
        {
            // With nothing or the header selected, the search starts at row 1. It selects the
            // first later row whose task is unread and keeps the selected column. It does not
            // wrap, and it leaves the selection unchanged when no unread task follows.
            int row = grid.RowSel;
            if (row < 1)
            {
                row = 0;
            }

            for (row++; row < grid.Rows.Count; row++)
            {
                GridContext ctx = grid.Rows[row].UserData as GridContext;
                if (ctx != null && !ctx.Task.IsRead)
                {
                    grid.Select(row, grid.ColSel, true);
                    return;
                }
            }
        }

        public void PrevUnread()
        {
            int row = grid.RowSel;
            // Nothing happens from the header or with no selection. The search moves upward and
            // stops before row 0, and it does not wrap.
            if (row < 1)
            {
                return;
            }

            for (row--; row > 0; row--)
            {
                GridContext ctx = grid.Rows[row].UserData as GridContext;
                if (ctx != null && !ctx.Task.IsRead)
                {
                    grid.Select(row, grid.ColSel, true);
                    return;
                }
            }
        }

        public void TaskCut()
        {
        }

        public void TaskCopy()
        {
        }

        public void TaskPaste()
        {
        }

        public void TaskDelete()
        {
        }

        private C1Command getCommand(string commandName)
        {
            // A linear search by Name over every command in the holder, fixed and dynamic alike.
            // Returns null when none matches.
            foreach (C1Command command in c1CommandHolder1.Commands)
            {
                if (command.Name == commandName)
                {
                    return command;
                }
            }
            return null;
        }

        private C1CommandLink getResourceCommandLink(string commandName)
        {
            // Searches only the resource menu's links, so task-filter and toolbar commands are
            // never returned.
            foreach (C1CommandLink link in commandResourceFilter.CommandLinks)
            {
                if (link.Command.Name == commandName)
                {
                    return link;
                }
            }
            return null;
        }

        private C1Command addCommandMember(Member member)
        {
            // The command is named by the member ID, which buildResourceFilterIDs later returns as
            // a filter ID. It is captioned with the member's display name.
            C1Command command = new C1Command();
            command.Name = member.ID;
            command.Text = member.DisplayName;
            command.PerformClick();
            c1CommandHolder1.Commands.Add(command);

            C1CommandLink link = new C1CommandLink(command);
            commandResourceFilter.CommandLinks.Add(link);
            return command;
        }

        public void AddMember(Member member, bool invokeCommand)
        {
            // Reuses an existing command with the member's ID, so repeated calls do not add
            // duplicate menu entries.
            C1Command command = getCommand(member.ID);
            if (command == null)
            {
                command = addCommandMember(member);
            }
            if (invokeCommand)
            {
                command.PerformClick();
            }
        }

        public void RemoveMember(Member member)
        {
            // Does nothing if the member has no resource menu link. Otherwise it removes both the
            // link and its command.
            C1CommandLink link = getResourceCommandLink(member.ID);
            if (link == null)
            {
                return;
            }
            commandResourceFilter.CommandLinks.Remove(link);
            c1CommandHolder1.Commands.Remove(link.Command);
        }

        private void applyTaskFilter()
        {
            // The current and next-week times are taken once, so every row is tested against the
            // same reference times.
            MelmeVex.ISODateTime now = new MelmeVex.ISODateTime();
            MelmeVex.ISODateTime nextWeek = now.ToNextWeek();

            foreach (Row row in grid.Rows)
            {
                GridContext ctx = row.UserData as GridContext;
                // The header row and any row without a project and task are skipped and keep their
                // visibility.
                if (ctx == null)
                {
                    continue;
                }
                Project project = ctx.Project;
                Task task = ctx.Task;
                if (project == null || task == null)
                {
                    continue;
                }

                // Summary tasks are tested only under AllTasks and SummaryOnly. Under any other
                // filter they are hidden.
                if (task.IsSummary)
                {
                    if (mCurrentTaskFilter == ProjectConfiguration.TaskFilters.SummaryOnly || mCurrentTaskFilter == ProjectConfiguration.TaskFilters.AllTasks)
                    {
                        task.PassTaskFilter = DorveNex.Utilities.PassFilter(mCurrentTaskFilter, project, task, now, nextWeek);
                    }
                    else
                    {
                        task.PassTaskFilter = false;
                    }
                }
                else
                {
                    task.PassTaskFilter = DorveNex.Utilities.PassFilter(mCurrentTaskFilter, project, task, now, nextWeek);
                }
                // A row shows only if it passes the task filter and, when a resource filter is
                // active, the PassResourceFilter result from the last applyResourceFilter run.
                row.Visible = task.PassTaskFilter && (mCurrentResourceFilterIDs.Count == 0 || task.PassResourceFilter);
            }
        }

        private List<string> buildResourceFilterIDs()
        {
            // The IDs are collected in menu link order from the checked commands, excluding the
            // two fixed entries.
            List<string> ids = new List<string>();
            foreach (C1CommandLink link in commandResourceFilter.CommandLinks)
            {
                if (link.Command != commandForEveryone && link.Command != commandForMe && link.Command.Checked)
                {
                    ids.Add(link.Command.Name);
                }
            }
            return ids;
        }

        private void applyResourceFilter(List<string> resourceIDs)
        {
            Logger.EnteringMethod();

            bool everyone = false;
            // An empty ID list means every task passes the resource filter.
            if (resourceIDs.Count == 0)
            {
                everyone = true;
            }

            foreach (Row row in grid.Rows)
            {
                GridContext ctx = row.UserData as GridContext;
                if (ctx == null)
                {
                    continue;
                }
                Project project = ctx.Project;
                Task task = ctx.Task;
                if (project == null || task == null)
                {
                    continue;
                }

                if (everyone)
                {
                    task.PassResourceFilter = true;
                }
                else
                {
                    // With IDs present, DorveNex.Utilities decides from the project and task
                    // whether the task matches any of them. Each row's visibility is then set from
                    // that result.
                    task.PassResourceFilter = DorveNex.Utilities.PassFilter(project, task, resourceIDs);
                }
                row.Visible = task.PassResourceFilter;
            }

            Logger.ExitingMethod();
        }

        private void handleReadOnly()
        {
            // Shows the editing commands when not read-only and hides them when read-only.
            commandSave.Visible = !mReadOnly;
            commandUndo.Visible = !mReadOnly;
            commandCut.Visible = !mReadOnly;
            commandCopy.Visible = !mReadOnly;
            commandPaste.Visible = !mReadOnly;
            commandDelete.Visible = !mReadOnly;

            // Column editing is only ever switched off here. Clearing ReadOnly does not turn
            // AllowEditing back on.
            if (mReadOnly)
            {
                foreach (Column col in grid.Cols)
                {
                    col.AllowEditing = false;
                }
            }
        }

        private void grid_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button != MouseButtons.Right)
            {
                return;
            }

            // Only a right-click on the header row opens the rename/reorder dialog, with the
            // clicked column preselected.
            HitTestInfo hit = grid.HitTest(e.X, e.Y);
            if (hit.Row == 0)
            {
                Column col = grid.Cols[hit.Column];
                BelteVel.Forms.RenameReorderColumns form = new BelteVel.Forms.RenameReorderColumns(grid, mInitialColumnInfos, col.Name, false);
                if (form.ShowDialog(this) == DialogResult.OK)
                {
                    // On OK the control raises RefreshTaskConfiguration through the context, which
                    // reaches OnRefreshTaskConfiguration here and any other listener of the
                    // context.
                    mWorkingContext.FireRefreshTaskConfiguration(this);
                }
                form.Dispose();
            }
        }

        private void grid_OwnerDrawCell(object sender, OwnerDrawCellEventArgs e)
        {
            Column col = grid.Cols[e.Col];
            if (col == null)
            {
                return;
            }
            Row row = grid.Rows[e.Row];
            if (row == null)
            {
                return;
            }

            GridContext ctx = row.UserData as GridContext;
            if (ctx == null)
            {
                // The header row shows icons above the St and A columns. Any other row without a
                // context is left to default drawing.
                if (row.Index == 0)
                {
                    if (col.Name == "St")
                    {
                        e.Image = CommonImages.StatusCompleted;
                    }
                    else if (col.Name == "A")
                    {
                        e.Image = CommonImages.Association;
                    }
                }
                return;
            }

            // In the unread, status and association columns the text is blanked so that only the
            // image shows. The unread icon appears only for tasks not yet read. All other columns
            // draw normally.
            if (col.Name == "U")
            {
                e.Text = "";
                e.Image = ctx.Task.IsRead ? null : CommonImages.Unread;
            }
            else if (col.Name == "St")
            {
                e.Text = "";
                switch (ctx.Task.Status)
                {
                    case Task.Statuses.Behind:
                        e.Image = CommonImages.StatusBehind;
                        break;
                    case Task.Statuses.Blocked:
                        e.Image = CommonImages.StatusBlocked;
                        break;
                    case Task.Statuses.OnTrack:
                        e.Image = CommonImages.StatusOnTrack;
                        break;
                    case Task.Statuses.Completed:
                        e.Image = CommonImages.StatusCompleted;
                        break;
                    // Any status without its own case draws no icon.
                    default:
                        e.Image = null;
                        break;
                }
            }
            else if (col.Name == "A")
            {
                Bitmap image = TaskGridHelper.GetAssociationImage(ctx.Task);
                e.Text = "";
                e.Image = image;
            }
        }

        private void updatePermissions(GridContext ctx)
        {
            // Switches which columns are editable from the selected task's edit right and summary
            // flag, and from the workspace's three cost settings.
            TaskGridHelper.ChangeEditableTaskColumns(grid, ctx.Task.CanEdit, ctx.Task.IsSummary, ctx.Workspace.IncludeTaskCosts, ctx.Workspace.IncludeResourceCosts, ctx.Workspace.IncludeAssignmentCosts);
        }

        private void grid_AfterSelChange(object sender, RangeEventArgs e)
        {
            if (WorkingContext == null)
            {
                return;
            }
            if (mHoldYourFire)
            {
                return;
            }

            mHoldYourFire = true;
            // Only the top row of the new range counts. Selecting the header (row 0) changes
            // nothing in the context.
            if (e.NewRange.r1 > 0)
            {
                Row row = grid.Rows[e.NewRange.r1];
                GridContext ctx = row.UserData as GridContext;
                if (ctx != null)
                {
                    updatePermissions(ctx);
                    // The workspace is set before the task, so the current task is assigned with
                    // its own workspace already current.
                    WorkingContext.CurrentWorkspace = ctx.Workspace;
                    WorkingContext.CurrentTask = ctx.Task;
                }
            }
            mHoldYourFire = false;
        }

        public void InitializeLicensing()
        {
            Logger.EnteringMethod();

            // When the domain is unlicensed, export, report, save and synchronize are disabled.
            // Nothing here enables them again.
            if (!Domain.IsLicensed)
            {
                commandExport.Enabled = false;
                commandReport.Enabled = false;
                commandSave.Enabled = false;
                commandSynchronize.Enabled = false;
            }

            Logger.ExitingMethod();
        }

        public void LoadWindowSettings()
        {
            Logger.EnteringMethod();

            try
            {
                // index advances only for columns that exist, so a saved name missing from the
                // grid leaves no gap. For example, saved [X, Y, Z] with Y missing moves X to 0 and
                // Z to 1.
                int index = 0;
                List<MeldaNo.ColumnInfo> infos = MeldaNo.ColumnInfo.ToList(UIConfiguration.DashboardGridColumnInfo);
                foreach (MeldaNo.ColumnInfo info in infos)
                {
                    Column col = grid.Cols[info.TDName];
                    if (col != null)
                    {
                        col.Move(index++);
                        col.Width = info.Width;
                        col.Visible = info.Visible;
                    }
                }
            }
            catch (Exception ex)
            {
                Logger.LogException(ex);
            }

            Logger.ExitingMethod();
        }

        private void saveColumnInfos()
        {
            try
            {
                // Saves the current order, width and visibility of every column as one string in
                // UIConfiguration. Errors are logged, not thrown.
                List<MeldaNo.ColumnInfo> infos = new List<MeldaNo.ColumnInfo>();
                foreach (Column col in grid.Cols)
                {
                    MeldaNo.ColumnInfo info = new MeldaNo.ColumnInfo(col.Name, col.Width, col.Visible);
                    infos.Add(info);
                }
                UIConfiguration.DashboardGridColumnInfo = MeldaNo.ColumnInfo.ToString(infos);
            }
            catch (Exception ex)
            {
                Logger.LogException(ex);
            }
        }

        public void SaveWindowSettings(FormWindowState formWindowState)
        {
            Logger.EnteringMethod();
            // Persists the grid's column layout through saveColumnInfos.
            saveColumnInfos();
            Logger.ExitingMethod();
        }
    }
}
