/*
 * A WinForms user control lists the timesheet entries of the working context's current task in a
 * C1FlexGrid, with a vertical toolbar to add, remove, print, configure and switch between the task
 * alone and the task with its children. It listens to the working context's workspace and task
 * selection events; before a task change it cuts the grid back to its header row, and after the
 * change it reloads, but only while IsVisible is true. Each data row keeps its TimeSheet in
 * UserData, and cell edits are written back through ProjectController, after which other views are
 * told to refresh. Most changes end in updateState, which enables commands and editable columns
 * from the current member's role and the selected row. Column captions come from
 * ProjectConfiguration, and column widths and visibility are saved to and loaded from
 * UIConfiguration.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;

using MelmeVex;
using GaldaBex;
using MinoNor;
using IxlaRen;
using TDINETMemberModel;
using SymeRix;
using FenvoVan.Forms.Project;
using BelteVel;
using BelteVel.Controls;
using BelteVel.Forms;
using MeldaNo;
using DorveNex;
using C1.Win.C1FlexGrid;

namespace WelsaVio.Timesheets
{
    public class Timesheet : UserControl
    {
        /// <summary>
        /// The four handler delegates are built once in initializeHandlers and kept in fields, so
        /// attachWorkingContext and detachWorkingContext add and remove the same delegates.
        /// </summary>
        private WorkspaceHandler mOnBeforeWorkspaceSelectedHandler;
        private WorkspaceHandler mOnAfterWorkspaceSelectedHandler;
        private TaskHandler mOnBeforeTaskSelectedHandler;
        private TaskHandler mOnAfterTaskSelectedHandler;
        private WorkingContext mWorkingContext;
        private DurationEditor mDurationEditor;
        /// <summary>
        /// Name, width and visibility of every column, taken in the constructor right after
        /// InitializeComponent; later LoadWindowSettings calls do not change it, and it is handed
        /// to the rename/reorder dialog.
        /// </summary>
        private List<ColumnInfo> mInitialColumnInfos;
        private bool mIsBusy;
        /// <summary>
        /// While false, task changes and the show-all toggle leave the grid alone, so its rows can
        /// be stale until IsVisible is set to true again.
        /// </summary>
        private bool mIsVisible;
        private bool mShowChildren;    // False means show the timesheets for this Task only, True means show for this task and all chidren
        private System.ComponentModel.IContainer components;
        private C1.Win.C1FlexGrid.C1FlexGrid grid;
        private C1.Win.C1Command.C1ToolBar toolBar;
        private C1.Win.C1Command.C1CommandHolder c1CommandHolder1;
        private C1.Win.C1Command.C1Command commandAdd;
        private C1.Win.C1Command.C1CommandLink c1CommandLink1;
        private C1.Win.C1Command.C1Command commandRemove;
        private C1.Win.C1Command.C1Command commandConfigure;
        private C1.Win.C1Command.C1CommandLink c1CommandLink2;
        private C1.Win.C1Command.C1CommandLink c1CommandLink3;
        private C1.Win.C1Command.C1Command commandPrint;
        private C1.Win.C1Command.C1CommandLink c1CommandLink4;
        private C1.Win.C1Command.C1Command commandShowAll;
        private C1.Win.C1Command.C1CommandLink c1CommandLink5;

        public WorkingContext WorkingContext
        {
            get { return mWorkingContext; }
            // The old context is detached before the new one is attached; null on either side is
            // skipped by the guards. Assigning the same context again removes and re-adds the same
            // handlers, so it is never subscribed twice.
            set
            {
                detachWorkingContext(mWorkingContext);
                mWorkingContext = value;
                attachWorkingContext(mWorkingContext);
            }
        }

        public bool IsBusy
        {
            get { return mIsBusy; }
            set { mIsBusy = value; }
        }

        public bool IsVisible
        {
            get { return mIsVisible; }
            // Setting true clears and reloads even if it was already true; setting false keeps the
            // current rows and does not call updateState.
            set
            {
                mIsVisible = value;
                if (mIsVisible)
                {
                    // Count 1 keeps only the header row 0, so loadGrid, which only appends, starts
                    // from an empty list.
                    grid.Rows.Count = 1;
                    loadGrid();
                    updateState();
                }
            }
        }

        public Timesheet()
        {
            // Order matters: the designer must create the grid and commands first, the handlers
            // must exist before the WorkingContext setter attaches them, and the duration editor
            // needs the grid before it is assigned to the Hours column.
            InitializeComponent();
            initializeColumnInfos();
            initializeHandlers();
            InitializeConfiguration();

            // A fresh WorkingContext gives the control something to listen to until a host assigns
            // the shared one.
            WorkingContext = new WorkingContext();
            grid.Rows.Count = 1;
            mDurationEditor = new DurationEditor(grid);
            initializeEditors();
        }

        private void initializeEditors()
        {
            // Hours cells hold the duration's display string, which is the text this editor works
            // on (see timesheetToRow and grid_BeforeEdit).
            grid.Cols["Hours"].Editor = mDurationEditor;
        }

        private void initializeColumnInfos()
        {
            mInitialColumnInfos = new List<ColumnInfo>();
            foreach (Column c in this.grid.Cols)
            {
                mInitialColumnInfos.Add(new ColumnInfo(c.Name, c.Width, c.Visible));
            }
        }

        private void initializeHandlers()
        {
            mOnBeforeWorkspaceSelectedHandler = new WorkspaceHandler(OnBeforeWorkspaceSelected);
            mOnAfterWorkspaceSelectedHandler = new WorkspaceHandler(OnAfterWorkspaceSelected);
            mOnBeforeTaskSelectedHandler = new TaskHandler(OnBeforeTaskSelected);
            mOnAfterTaskSelectedHandler = new TaskHandler(OnAfterTaskSelected);
        }

        public void EditConfiguration()
        {
            // On OK only captions, images and tooltips are reread; rows are not reloaded. The
            // dialog is disposed on both paths because a form shown with ShowDialog is not
            // disposed when it closes.
            List<string> timesheetKeys = ProjectConfiguration.TimeSheetKeys;

            Configuration configForm = new Configuration(timesheetKeys);
            if (configForm.ShowDialog(this) == DialogResult.OK)
            {
                InitializeConfiguration();
            }
            configForm.Dispose();
        }

        public void InitializeConfiguration()
        {
            // Captions are looked up by column name and overwrite whatever captions were set
            // before; this runs from the constructor and after the Configuration dialog returns
            // OK.
            grid.Cols["ReportedOn"].Caption = ProjectConfiguration.TimeSheetReportedOn;
            grid.Cols["ReportedBy"].Caption = ProjectConfiguration.TimeSheetReportedBy;
            grid.Cols["ReporterNotes"].Caption = ProjectConfiguration.TimeSheetReporterNotes;
            grid.Cols["EditedOn"].Caption = ProjectConfiguration.TimeSheetEditedOn;
            grid.Cols["EditedBy"].Caption = ProjectConfiguration.TimeSheetEditedBy;
            grid.Cols["EditorNotes"].Caption = ProjectConfiguration.TimeSheetEditorNotes;
            grid.Cols["DateStart"].Caption = ProjectConfiguration.TimeSheetDateStart;
            grid.Cols["DateFinish"].Caption = ProjectConfiguration.TimeSheetDateFinish;
            grid.Cols["Hours"].Caption = ProjectConfiguration.TimeSheetHours;
            grid.Cols["ApprovedOn"].Caption = ProjectConfiguration.TimeSheetApprovedOn;
            grid.Cols["ApprovedBy"].Caption = ProjectConfiguration.TimeSheetApprovedBy;
            grid.Cols["ApproverNotes"].Caption = ProjectConfiguration.TimeSheetApproverNotes;
            grid.Cols["CA1"].Caption = ProjectConfiguration.CostActual1;
            grid.Cols["CA2"].Caption = ProjectConfiguration.CostActual2;
            grid.Cols["CA3"].Caption = ProjectConfiguration.CostActual3;
            grid.Cols["CA4"].Caption = ProjectConfiguration.CostActual4;
            grid.Cols["CA5"].Caption = ProjectConfiguration.CostActual5;
            grid.Cols["CA6"].Caption = ProjectConfiguration.CostActual6;
            grid.Cols["CA7"].Caption = ProjectConfiguration.CostActual7;
            grid.Cols["CA8"].Caption = ProjectConfiguration.CostActual8;
            grid.Cols["CA9"].Caption = ProjectConfiguration.CostActual9;
            grid.Cols["CA10"].Caption = ProjectConfiguration.CostActual10;
            commandShowAll.Image = CommonImages.GenericShowSelected24;
            commandShowAll.ToolTipText = ProjectConfiguration.TimeSheetShowSelectedToolTip;
            commandAdd.Image = CommonImages.GenericAdd24;
            commandAdd.ToolTipText = ProjectConfiguration.TimeSheetAddToolTip;
            commandRemove.Image = CommonImages.GenericSub24;
            commandRemove.ToolTipText = ProjectConfiguration.TimeSheetDeleteToolTip;
            commandPrint.Image = CommonImages.GenericPrint24;
            commandConfigure.Image = CommonImages.GenericConfigure24;
            commandConfigure.ToolTipText = ProjectConfiguration.TimeSheetConfigureToolTip;
        }

        private void attachWorkingContext(WorkingContext wc)
        {
            // A null context is ignored, so the property can be set to null to stop listening.
            if (wc != null)
            {
                wc.BeforeWorkspaceSelected += mOnBeforeWorkspaceSelectedHandler;
                wc.AfterWorkspaceSelected += mOnAfterWorkspaceSelectedHandler;
                wc.BeforeTaskSelected += mOnBeforeTaskSelectedHandler;
                wc.AfterTaskSelected += mOnAfterTaskSelectedHandler;
            }
        }

        private void detachWorkingContext(WorkingContext wc)
        {
            if (wc != null)
            {
                wc.BeforeWorkspaceSelected -= mOnBeforeWorkspaceSelectedHandler;
                wc.AfterWorkspaceSelected -= mOnAfterWorkspaceSelectedHandler;
                wc.BeforeTaskSelected -= mOnBeforeTaskSelectedHandler;
                wc.AfterTaskSelected -= mOnAfterTaskSelectedHandler;
            }
        }

        /// <summary>
        /// Workspace changes only recompute command and column state; they neither clear nor reload
        /// the grid.
        /// </summary>
        public void OnBeforeWorkspaceSelected(object sender, IWorkspace iw)
        {
            updateState();
        }
        public void OnAfterWorkspaceSelected(object sender, IWorkspace iw)
        {
            updateState();
        }
        /// <summary>
        /// Clearing here and loading in OnAfterTaskSelected keep rows of the old task from mixing
        /// with the new one. When hidden, nothing is cleared, so old rows stay until IsVisible is
        /// set.
        /// </summary>
        private void OnBeforeTaskSelected(object sender, Task task)
        {
            if (mIsVisible)
            {
                grid.Rows.Count = 1;
            }
            updateState();
        }

        /// <summary>
        /// loadGrid appends to the rows already present, relying on OnBeforeTaskSelected having
        /// cleared them.
        /// </summary>
        private void OnAfterTaskSelected(object sender, Task task)
        {
            if (mIsVisible)
            {
                loadGrid();
            }
            updateState();
        }

        /// <summary>
        /// Appends one row per timesheet without clearing, so every caller first sets Rows.Count to
        /// 1. With no current task nothing is added; CurrentProject is used unchecked, so it must
        /// be set whenever a task is.
        /// </summary>
        private void loadGrid()
        {
            if (mWorkingContext.CurrentTask != null)
            {
                List<TimeSheet> tss = new List<TimeSheet>();
                // mShowChildren picks FindAllTimeSheetsForTask (task and its children) over
                // FindTimeSheetsForTask (task only); the empty list above is always replaced by
                // one of them.
                if (mShowChildren)
                {
                    tss = mWorkingContext.CurrentProject.FindAllTimeSheetsForTask(mWorkingContext.CurrentTask);
                }
                else
                {
                    tss = mWorkingContext.CurrentProject.FindTimeSheetsForTask(mWorkingContext.CurrentTask);
                }
                foreach (TimeSheet ts in tss)
                {
                    Row r = grid.Rows.Add();
                    timesheetToRow(ts, r);
                }
            }
        }

        /// <summary>
        /// Dates are converted from the model's ISODateTime to DateTime for the date cells, and
        /// hours go in as the display string so BeforeEdit and the duration editor see the same
        /// format.
        /// </summary>
        private void timesheetToRow(TimeSheet ts, Row row)
        {
            row["DateStart"] = ts.DateStartTime.ToDateTime();
            row["DateFinish"] = ts.DateFinishTime.ToDateTime();
            row["Hours"] = ts.Hours.ToDisplayString();
            row["ReportedOn"] = ts.ReportedOn.ToDateTime();
            row["ReportedBy"] = ts.ReportedBy;
            row["ReporterNotes"] = ts.ReporterNotes;
            row["ApproverNotes"] = ts.ApproverNotes;
            row["EditedOn"] = ts.EditedOn.ToDateTime();
            row["EditedBy"] = ts.EditedBy;
            row["EditorNotes"] = ts.EditorNotes;
            row["CA1"] = ts.CostActual1;
            row["CA2"] = ts.CostActual2;
            row["CA3"] = ts.CostActual3;
            row["CA4"] = ts.CostActual4;
            row["CA5"] = ts.CostActual5;
            row["CA6"] = ts.CostActual6;
            row["CA7"] = ts.CostActual7;
            row["CA8"] = ts.CostActual8;
            row["CA9"] = ts.CostActual9;
            row["CA10"] = ts.CostActual10;
            // UserData links the row to its model object; grid_BeforeEdit, grid_AfterEdit, Remove
            // and isResourceAssigned read it back, and rows without a TimeSheet (such as the
            // header) are not editable.
            row.UserData = ts;
        }

        private void addTimeSheet_Click(object sender, EventArgs e)
        {
            Add();
        }

        private void removeTimesheet_Click(object sender, EventArgs e)
        {
            string id = "";
            ProjectController.Remove(mWorkingContext.CurrentProject, id);
        }

        /// <summary>
        /// Toolbar clicks only forward to the public methods, so a host can call the same code from
        /// its own menus.
        /// </summary>
        private void commandAdd_Click(object sender, C1.Win.C1Command.ClickEventArgs e)
        {
            Add();
        }

        private void commandRemove_Click(object sender, C1.Win.C1Command.ClickEventArgs e)
        {
            Remove();
        }

        private void commandConfigure_Click(object sender, C1.Win.C1Command.ClickEventArgs e)
        {
            EditConfiguration();
        }

        /// <summary>
        /// Moves, shows or hides and renames columns in the order of the switch list, starting at
        /// position 1. Example: switches for Hours, DateStart and CA1 put those columns at
        /// positions 1, 2 and 3.
        /// </summary>
        private void updateColumns(List<FieldSwitch> fieldSwitches)
        {
            int position = 1;
            foreach (FieldSwitch fs in fieldSwitches)
            {
                Column c = grid.Cols[fs.TDName];
                // A name with no matching column is skipped and does not use up a position, so the
                // next found column takes that slot.
                if (c != null)
                {
                    c.Move(position++);
                    c.Visible = fs.IsActive;
                    c.Caption = fs.DisplayName;
                }
            }
        }

        /// <summary>
        /// A right-click on header row 0 opens the rename/reorder dialog for the clicked column. On
        /// OK the control does not rearrange itself; it fires FireRefreshTaskConfiguration so
        /// listeners of the working context can react.
        /// </summary>
        private void grid_MouseDown(object sender, MouseEventArgs e)
        {
            // Look for a right-mouse click.
            if (e.Button == MouseButtons.Right)
            {
                // Determine whether the mouse was clicked on a cell.
                HitTestInfo hitTestInfo = grid.HitTest(e.X, e.Y);


                // See if the cell is a Column Header
                if (hitTestInfo.Row == 0)
                {
                    Column col = grid.Cols[hitTestInfo.Column];
                    // The user has right clicked in the column header.
                    RenameReorderColumns columnsForm = new RenameReorderColumns(this.grid, mInitialColumnInfos, col.Name, true);
                    if (columnsForm.ShowDialog(this) == DialogResult.OK)
                    {
                        mWorkingContext.FireRefreshTaskConfiguration(this);
                    }
                    columnsForm.Dispose();
                }
            }
        }

        /// <summary>
        /// True only when the selected data row's timesheet was reported by the current member,
        /// compared by member ID. RowSel 0 (header) or negative (nothing selected) gives false. The
        /// caller has already checked CurrentChannel and CurrentMember.
        /// </summary>
        private bool isResourceAssigned()
        {
            if (grid.RowSel > 0)
            {
                Row r = grid.Rows[grid.RowSel];
                TimeSheet timesheetRow = r.UserData as TimeSheet;
                if (timesheetRow != null)
                {
                    return mWorkingContext.CurrentChannel.CurrentMember.ID == timesheetRow.ReportedBy;
                }
            }
            return false;
        }

        /// <summary>
        /// Without a context or workspace, Add, Remove and Print are disabled and every timesheet
        /// column is locked. Configure and ShowAll are never changed here.
        /// </summary>
        private void updateState()
        {
            if (mWorkingContext == null || mWorkingContext.CurrentWorkspace == null)
            {
                commandAdd.Enabled = false;
                commandRemove.Enabled = false;
                commandPrint.Enabled = false;
                TaskGridHelper.ChangeEditableTimesheetColumns(grid, false, false, false);
                return;
            }

            bool isDelete = false;
            bool isManager = false;
            bool isApprover = false;
            bool isAssigned = false;

            // Example: a Manager with their own row selected gets Add and Remove enabled and flags
            // (manager true, approver false, assigned true). A Member with someone else's row gets
            // Add off, Remove off and (false, true, false). Any other role, or no member at all,
            // leaves all four flags false.
            if (mWorkingContext.CurrentChannel != null && mWorkingContext.CurrentChannel.CurrentMember != null)
            {
                if (mWorkingContext.CurrentChannel.CurrentMember.Role == Member.ROLES.Manager)
                {
                    isDelete = true;
                    isManager = true;
                    isAssigned = isResourceAssigned();
                }
                else if (mWorkingContext.CurrentChannel.CurrentMember.Role == Member.ROLES.Member)
                {
                    isApprover = true;
                    isAssigned = isResourceAssigned();
                }
            }

            // Managers can always add; anyone else only while a row they reported is selected.
            commandAdd.Enabled = isManager ? true : isAssigned;
            commandRemove.Enabled = isDelete && grid.RowSel > 0;
            // Print needs at least one data row below the header.
            commandPrint.Enabled = grid.Rows.Count > 1;
            TaskGridHelper.ChangeEditableTimesheetColumns(grid, isManager, isApprover, isAssigned);
        }

        /// <summary>
        /// Returns silently unless a member, project and task are all present. The new entry is
        /// appended to the end of the grid regardless of the show-children mode, and selected.
        /// </summary>
        public void Add()
        {
            if (mWorkingContext == null || mWorkingContext.CurrentChannel == null || mWorkingContext.CurrentChannel.CurrentMember == null ||
                mWorkingContext.CurrentProject == null || mWorkingContext.CurrentTask == null)
            {
                return;
            }
            // The model entry is created first, for the current member and task, and the grid row
            // is filled from the returned object, so the row shows whatever values the controller
            // set.
            TimeSheet ts = ProjectController.AddTimeSheet(mWorkingContext.CurrentProject, mWorkingContext.CurrentChannel.CurrentMember.ID, mWorkingContext.CurrentTask.ID);
            Row r = grid.Rows.Add();
            timesheetToRow(ts, r);
            // The new row is selected while the column selection stays put, and updateState then
            // recomputes Remove and the editable columns for that row.
            grid.Select(r.Index, grid.ColSel);
            updateState();
        }

        public void Remove()
        {
            // RowSel 0 is the header and a negative value means no selection; both leave the grid
            // and the model untouched.
            if (grid.RowSel < 1)
            {
                return;
            }

            // The TimeSheet is read before the row is removed, because its UserData goes away with
            // the row; the model entry is then removed by its ID.
            TimeSheet ts = grid.Rows[grid.RowSel].UserData as TimeSheet;
            grid.Rows.Remove(grid.RowSel);
            string id = ts.ID;
            ProjectController.Remove(mWorkingContext.CurrentProject, id);
            updateState();
        }

        /// <summary>
        /// The preview title is built from the task's display name; with no context or task nothing
        /// is printed.
        /// </summary>
        public void Print()
        {
            if (mWorkingContext != null && mWorkingContext.CurrentTask != null)
            {
                grid.PrintGrid("Timesheets for " + mWorkingContext.CurrentTask.DisplayName, PrintGridFlags.ShowPreviewDialog);
            }
        }

        private void commandPrint_Click(object sender, C1.Win.C1Command.ClickEventArgs e)
        {
            Print();
        }

        public void EditTimesheet()
        {
            if (grid.RowSel < 1)
            {
                return;
            }
            Column column = grid.Cols["Hours"];
            // Opens the editor on the Hours cell of the selected row; grid_BeforeEdit still runs
            // and can cancel it.
            grid.StartEditing(grid.RowSel, column.Index);
        }

        private void grid_AfterSelChange(object sender, RangeEventArgs e)
        {
            // Remove and the editable columns depend on the selected row, so every selection
            // change recomputes them.
            updateState();
        }

        private void grid_BeforeEdit(object sender, RowColEventArgs e)
        {
            Row r = grid.Rows[e.Row];
            Column c = grid.Cols[e.Col];

            TimeSheet ts = r.UserData as TimeSheet;
            if (ts == null)
            {
                e.Cancel = true;
                return;
            }
            // The Hours cell is refilled from the model before editing, so the editor starts from
            // the stored duration rather than any leftover text.
            if (c.Name == "Hours")
            {
                r[c.Index] = ts.Hours.ToDisplayString();
            }
        }

        /// <summary>
        /// Writes an edited cell back to the model by column name. Nothing happens without a
        /// project, without a selected row, or on a row with no TimeSheet. Date edits refresh
        /// resources; Hours edits refresh tasks, members and resources; notes and cost edits fire
        /// no refresh.
        /// </summary>
        private void grid_AfterEdit(object sender, RowColEventArgs e)
        {
            if (mWorkingContext == null || mWorkingContext.CurrentProject == null)
            {
                return;
            }

            if (grid.RowSel < 1)
            {
                return;
            }

            Row r = grid.Rows[e.Row];
            Column c = grid.Cols[e.Col];
            TimeSheet ts = grid.Rows[e.Row].UserData as TimeSheet;
            if (ts == null)
            {
                return;
            }
            if (c.Name == "DateStart")
            {
                // The cell must hold a DateTime for this cast. ToUniversalTime treats an
                // unspecified Kind as local time, and timesheetToRow's ToDateTime converts back
                // for display.
                DateTime dt = (DateTime)r[e.Col];
                ProjectController.UpdateTimesheetStart(mWorkingContext.CurrentProject, ts, new ISODateTime(dt.ToUniversalTime()));
                mWorkingContext.FireRefreshResources(this);
            }
            else if (c.Name == "DateFinish")
            {
                DateTime dt = (DateTime)r[e.Col];
                ProjectController.UpdateTimesheetFinish(mWorkingContext.CurrentProject, ts, new ISODateTime(dt.ToUniversalTime()));
                mWorkingContext.FireRefreshResources(this);
            }
            else if (c.Name == "Hours")
            {
                // The edited text is parsed back into a Duration, and the controller decides what
                // the timesheet keeps.
                Duration helper = Duration.ParseDisplayString((string)r[e.Col]);
                ProjectController.UpdateTimesheetHours(mWorkingContext.CurrentProject, ts, helper);
                // Refilled from the model: text that does not parse shows the kept hours again.
                r[e.Col] = ts.Hours.ToDisplayString();
                mWorkingContext.FireRefreshTasks(this);
                mWorkingContext.FireRefreshMembers(this);
                mWorkingContext.FireRefreshResources(this);
            }
            else if (c.Name == "ReporterNotes")
            {
                string text = (string)r[e.Col];
                ProjectController.UpdateTimesheetReporterNotes(mWorkingContext.CurrentProject, ts, text);
            }
            else if (c.Name == "EditorNotes")
            {
                string text = (string)r[e.Col];
                ProjectController.UpdateTimesheetEditorNotes(mWorkingContext.CurrentProject, ts, text);
            }
            else if (c.Name == "ApproverNotes")
            {
                string text = (string)r[e.Col];
                ProjectController.UpdateTimesheetApproverNotes(mWorkingContext.CurrentProject, ts, text);
            }
            else if (c.Name == "CA1")
            {
                // Cost cells are unboxed as double, so these columns must hold double values; CA1
                // to CA10 each map to their own controller method.
                ProjectController.ChangeTimesheetCostActual1(mWorkingContext.CurrentProject, ts, (double)r[c.Index]);
            }
            else if (c.Name == "CA2")
            {
                ProjectController.ChangeTimesheetCostActual2(mWorkingContext.CurrentProject, ts, (double)r[c.Index]);
            }
            else if (c.Name == "CA3")
            {
                ProjectController.ChangeTimesheetCostActual3(mWorkingContext.CurrentProject, ts, (double)r[c.Index]);
            }
            else if (c.Name == "CA4")
            {
                ProjectController.ChangeTimesheetCostActual4(mWorkingContext.CurrentProject, ts, (double)r[c.Index]);
            }
            else if (c.Name == "CA5")
            {
                ProjectController.ChangeTimesheetCostActual5(mWorkingContext.CurrentProject, ts, (double)r[c.Index]);
            }
            else if (c.Name == "CA6")
            {
                ProjectController.ChangeTimesheetCostActual6(mWorkingContext.CurrentProject, ts, (double)r[c.Index]);
            }
            else if (c.Name == "CA7")
            {
                ProjectController.ChangeTimesheetCostActual7(mWorkingContext.CurrentProject, ts, (double)r[c.Index]);
            }
            else if (c.Name == "CA8")
            {
                ProjectController.ChangeTimesheetCostActual8(mWorkingContext.CurrentProject, ts, (double)r[c.Index]);
            }
            else if (c.Name == "CA9")
            {
                ProjectController.ChangeTimesheetCostActual9(mWorkingContext.CurrentProject, ts, (double)r[c.Index]);
            }
            else if (c.Name == "CA10")
            {
                ProjectController.ChangeTimesheetCostActual10(mWorkingContext.CurrentProject, ts, (double)r[c.Index]);
            }
            else
            {
                // Any other column name is logged as an assertion and its value is not saved.
                Logger.LogAssert(false, "editing a colunn that shouldn't be editable");
            }
        }

        /// <summary>
        /// Flips mShowChildren and swaps the icon. The grid is reloaded only while visible;
        /// otherwise the next IsVisible = true loads in the new mode.
        /// </summary>
        private void commandShowAll_Click(object sender, C1.Win.C1Command.ClickEventArgs e)
        {
            if (mShowChildren)
            {
                commandShowAll.Image = CommonImages.GenericShowSelected24;
                commandShowAll.ToolTipText = ProjectConfiguration.TimeSheetShowSelectedToolTip;
                mShowChildren = false;
            }
            else
            {
                commandShowAll.Image = CommonImages.GenericShowChildren24;
                commandShowAll.ToolTipText = ProjectConfiguration.TimeSheetShowSelectedToolTip;
                mShowChildren = true;
            }

            if (mIsVisible)
            {
                grid.Rows.Count = 1;
                loadGrid();
            }
            updateState();
        }

        /// <summary>
        /// Applies saved width and visibility to columns found by name; unknown names are skipped,
        /// and order and captions are left alone. An exception is logged, and columns already
        /// changed before it stay changed.
        /// </summary>
        public void LoadWindowSettings()
        {
            Logger.EnteringMethod();
            try
            {
                List<ColumnInfo> cis = ColumnInfo.ToList(UIConfiguration.TimesheetGridColumnInfo);
                foreach (ColumnInfo ci in cis)
                {
                    Column c = grid.Cols[ci.TDName];
                    if (c != null)
                    {
                        c.Width = ci.Width;

                        c.Visible = ci.Visible;
                    }
                }
            }
            catch (Exception e)
            {
                Logger.LogException(e);
            }
            Logger.ExitingMethod();
        }

        /// <summary>
        /// Stores name, width and visibility of every column, in the grid's current order, as one
        /// string. If building the list throws, UIConfiguration is not written.
        /// </summary>
        public void SaveWindowSettings(FormWindowState formWindowState)
        {
            Logger.EnteringMethod();
            try
            {
                List<ColumnInfo> cis = new List<ColumnInfo>();
                foreach (Column c in this.grid.Cols)
                {
                    ColumnInfo ci = new ColumnInfo(c.Name, c.Width, c.Visible);
                    cis.Add(ci);
                }
                UIConfiguration.TimesheetGridColumnInfo = ColumnInfo.ToString(cis);
            }
            catch (Exception e)
            {
                Logger.LogException(e);
            }
            Logger.ExitingMethod();
        }

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Column layout and cell styles come from the resource strings; Add, Remove and Print
        /// start disabled until updateState runs. SortOrder on the command links sets the toolbar
        /// order ShowAll, Add, Remove, Print, Configure, and the grid's edit, mouse and selection
        /// events are wired here.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Timesheet));
            this.grid = new C1.Win.C1FlexGrid.C1FlexGrid();
            this.toolBar = new C1.Win.C1Command.C1ToolBar();
            this.c1CommandHolder1 = new C1.Win.C1Command.C1CommandHolder();
            this.commandShowAll = new C1.Win.C1Command.C1Command();
            this.commandAdd = new C1.Win.C1Command.C1Command();
            this.commandRemove = new C1.Win.C1Command.C1Command();
            this.commandConfigure = new C1.Win.C1Command.C1Command();
            this.commandPrint = new C1.Win.C1Command.C1Command();
            this.c1CommandLink5 = new C1.Win.C1Command.C1CommandLink();
            this.c1CommandLink1 = new C1.Win.C1Command.C1CommandLink();
            this.c1CommandLink2 = new C1.Win.C1Command.C1CommandLink();
            this.c1CommandLink4 = new C1.Win.C1Command.C1CommandLink();
            this.c1CommandLink3 = new C1.Win.C1Command.C1CommandLink();
            ((System.ComponentModel.ISupportInitialize)(this.grid)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.c1CommandHolder1)).BeginInit();
            this.SuspendLayout();
            // 
            // grid
            // 
            this.grid.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right));
            this.grid.BackColor = System.Drawing.Color.Ivory;
            this.grid.ColumnInfo = resources.GetString("grid.ColumnInfo");
            this.grid.Font = new System.Drawing.Font("Corbel", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.grid.Location = new System.Drawing.Point(41, 3);
            this.grid.Name = "grid";
            this.grid.Rows.DefaultSize = 20;
            this.grid.SelectionMode = C1.Win.C1FlexGrid.SelectionModeEnum.Row;
            this.grid.Size = new System.Drawing.Size(431, 232);
            this.grid.StyleInfo = resources.GetString("grid.StyleInfo");
            this.grid.TabIndex = 0;
            this.grid.VisualStyle = C1.Win.C1FlexGrid.VisualStyle.Office2007Blue;
            this.grid.AfterEdit += new C1.Win.C1FlexGrid.RowColEventHandler(this.grid_AfterEdit);
            this.grid.MouseDown += new System.Windows.Forms.MouseEventHandler(this.grid_MouseDown);
            this.grid.BeforeEdit += new C1.Win.C1FlexGrid.RowColEventHandler(this.grid_BeforeEdit);
            this.grid.AfterSelChange += new C1.Win.C1FlexGrid.RangeEventHandler(this.grid_AfterSelChange);
            // 
            // toolBar
            // 
            this.toolBar.AccessibleName = "Tool Bar";
            this.toolBar.AutoSize = false;
            this.toolBar.CommandHolder = this.c1CommandHolder1;
            this.toolBar.CommandLinks.AddRange(new C1.Win.C1Command.C1CommandLink[] {
            this.c1CommandLink5,
            this.c1CommandLink1,
            this.c1CommandLink2,
            this.c1CommandLink4,
            this.c1CommandLink3});
            this.toolBar.Dock = System.Windows.Forms.DockStyle.Left;
            this.toolBar.Horizontal = false;
            this.toolBar.Location = new System.Drawing.Point(0, 0);
            this.toolBar.MinButtonSize = 32;
            this.toolBar.Movable = false;
            this.toolBar.Name = "toolBar";
            this.toolBar.Size = new System.Drawing.Size(35, 235);
            this.toolBar.Text = "c1ToolBar1";
            this.toolBar.VisualStyle = C1.Win.C1Command.VisualStyle.Office2007Blue;
            this.toolBar.VisualStyleBase = C1.Win.C1Command.VisualStyle.Office2007Blue;
            // 
            // c1CommandHolder1
            // 
            this.c1CommandHolder1.Commands.Add(this.commandShowAll);
            this.c1CommandHolder1.Commands.Add(this.commandAdd);
            this.c1CommandHolder1.Commands.Add(this.commandRemove);
            this.c1CommandHolder1.Commands.Add(this.commandConfigure);
            this.c1CommandHolder1.Commands.Add(this.commandPrint);
            this.c1CommandHolder1.Owner = this;
            // 
            // commandShowAll
            // 
            this.commandShowAll.Name = "commandShowAll";
            this.commandShowAll.Text = "Show All Timesheets";
            this.commandShowAll.ToolTipText = "Show all timesheets for the selected task and its children";
            this.commandShowAll.Click += new C1.Win.C1Command.ClickEventHandler(this.commandShowAll_Click);
            // 
            // commandAdd
            // 
            this.commandAdd.Enabled = false;
            this.commandAdd.Name = "commandAdd";
            this.commandAdd.Text = "Add";
            this.commandAdd.Click += new C1.Win.C1Command.ClickEventHandler(this.commandAdd_Click);
            // 
            // commandRemove
            // 
            this.commandRemove.Enabled = false;
            this.commandRemove.Name = "commandRemove";
            this.commandRemove.Text = "Remove";
            this.commandRemove.Click += new C1.Win.C1Command.ClickEventHandler(this.commandRemove_Click);
            // 
            // commandConfigure
            // 
            this.commandConfigure.Name = "commandConfigure";
            this.commandConfigure.Text = "Configure";
            this.commandConfigure.Click += new C1.Win.C1Command.ClickEventHandler(this.commandConfigure_Click);
            // 
            // commandPrint
            // 
            this.commandPrint.Enabled = false;
            this.commandPrint.Name = "commandPrint";
            this.commandPrint.Text = "Print";
            this.commandPrint.Click += new C1.Win.C1Command.ClickEventHandler(this.commandPrint_Click);
            // 
            // c1CommandLink5
            // 
            this.c1CommandLink5.Command = this.commandShowAll;
            // 
            // c1CommandLink1
            // 
            this.c1CommandLink1.Command = this.commandAdd;
            this.c1CommandLink1.SortOrder = 1;
            // 
            // c1CommandLink2
            // 
            this.c1CommandLink2.Command = this.commandRemove;
            this.c1CommandLink2.Delimiter = true;
            this.c1CommandLink2.SortOrder = 2;
            // 
            // c1CommandLink4
            // 
            this.c1CommandLink4.Command = this.commandPrint;
            this.c1CommandLink4.SortOrder = 3;
            // 
            // c1CommandLink3
            // 
            this.c1CommandLink3.Command = this.commandConfigure;
            this.c1CommandLink3.Delimiter = true;
            this.c1CommandLink3.SortOrder = 4;
            // 
            // Timesheet
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Ivory;
            this.Controls.Add(this.toolBar);
            this.Controls.Add(this.grid);
            this.Font = new System.Drawing.Font("Corbel", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Name = "Timesheet";
            this.Size = new System.Drawing.Size(475, 235);
            ((System.ComponentModel.ISupportInitialize)(this.grid)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.c1CommandHolder1)).EndInit();
            this.ResumeLayout(false);

        }
    }
}
