/*
 * Shows the working context's current task with its dependency links in a flex grid and lets the
 * user add, retarget, edit, remove and print those links. A link gets a row when the task is the
 * source of one of its predecessor links or the sink of one of its successor links, and the link
 * ID is kept in the row's UserData. The WorkingContext property subscribes a fixed set of
 * delegates to the context's workspace, task and link events. Those handlers clear, reload or trim
 * the grid and then call updateState, which enables commands from the current task, the
 * target-ordinal box and the selected row. Grid edits and command handlers write through
 * ProjectController and then raise refresh or link events on the context with this as sender, so
 * OnAfterLinkSelected can skip its own echoes. Reloads expect the grid to be cut back to its
 * header row first, and selections made in answer to context events go through a flag so
 * grid_AfterSelChange does not push them back into the context.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

using MelmeVex;
using GaldaBex;
using SymeRix;
using DorveNex;
using ValtaTix;
using MinoNor;
using FenvoVan.Forms.Project;
using FenvoVan.Forms.History;
using FenvoVan.Forms.TaskLibrary;
using FenvoVan.Forms.Calendar;
using FenvoVan.Forms.Member;
using FenvoVan;
using FenvoVan.Controls;
using BelteVel;
using BelteVel.Controls;
using IxlaRen;

using C1.Win.C1Command;
using C1.Win.C1FlexGrid;
using C1.Win.C1Input;
using Infragistics.Win.UltraWinEditors;
using MeldaNo;
using TDINETMemberModel;

namespace WelsaVio.Grid
{
    public partial class Dependencies : UserControl
    {
        #region Manifest constants

        /// <summary>
        /// Integer indices stored in the Type column's cells; initializeEditors maps each to its
        /// display text through the column's DataMap, and grid_AfterEdit and getLinkSubTypeIndex
        /// translate between these indices and Link.SubTypes.
        /// </summary>
        private const int cFinishToStartInt = 0;
        private const int cFinishToFinishInt = 1;
        private const int cStartToStartInt = 2;
        private const int cStartToFinishInt = 3;

        /// <summary>
        /// Display texts for the four indices above, shown in place of the stored integers by the
        /// Type column's DataMap.
        /// </summary>
        private const string cFinishToStart = "Finish to Start";
        private const string cFinishToFinish = "Finish to Finish";
        private const string cStartToStart = "Start to Start";
        private const string cStartToFinish = "Start to Finish";

        private const string cLink = "Link";

        #endregion
        #region Instance Variables

        /// <summary>
        /// Delegates are created once in initializeHandlers and kept in fields so detachEvents can
        /// unsubscribe the same instances attachEvents added when the context is replaced.
        /// </summary>
        private WorkspaceHandler mOnBeforeWorkspaceSelectedHandler;
        private WorkspaceHandler mOnAfterWorkspaceSelectedHandler;
        private TaskHandler mOnBeforeTaskSelectedHandler;
        private TaskHandler mOnAfterTaskSelectedHandler;
        private LinkHandler mOnBeforeLinkAddedHandler;
        private LinkHandler mOnAfterLinkAddedHandler;
        private LinkHandler mOnBeforeLinkSelectedHandler;
        private LinkHandler mOnAfterLinkSelectedHandler;
        private RemoveItemHandler mOnBeforeLinkRemovedHandler;
        private RemoveItemHandler mOnAfterLinkRemovedHandler;
        private WorkingContext mWorkingContext;
        private bool mIsVisible;
        /// <summary>
        /// True only while loadDependencies runs; grid_AfterSelChange uses it to fall back on
        /// mLoadingDependencyTargetID when the selected row has no UserData yet.
        /// </summary>
        private bool mLoadingDependencies;
        private bool mIgnoreNumericTaskID_ValueChanged;
        private bool mIgnoreGridTasks_AfterSelChanged;
        /// <summary>
        /// Set by internalGridDependenciesSelChange around its Select call so grid_AfterSelChange
        /// ignores selections made in answer to context events.
        /// </summary>
        private bool mIgnoreGridDependencies_AfterSelChanged;

        /// <summary>
        /// Holds the link ID of the row loadDependencies is about to add; addRow copies it into the
        /// row's UserData, and it still holds the last loaded ID after loading ends.
        /// </summary>
        private string mLoadingDependencyTargetID = "";
        private int mTaskID;

        /// <summary>
        /// One DurationEditor instance serves both the Lead and Lag columns.
        /// </summary>
        private DurationEditor mDurationEditor;
        
        #endregion
        #region Constructor & Initialization

        /// <summary>
        /// Order matters: the handler delegates must exist before the WorkingContext setter
        /// attaches them, or null delegates would be added and no context event would reach this
        /// control; the duration editor must exist before initializeEditors assigns it to the Lead
        /// and Lag columns.
        /// </summary>
        public Dependencies()
        {

            InitializeComponent();
            InitializeConfiguration();
            initializeHandlers();

            // The first assignment detaches nothing because mWorkingContext is still null, then
            // subscribes to the new context.
            WorkingContext = new WorkingContext();

            mDurationEditor = new DurationEditor(grid);

            initializeEditors();
        }

        /// <summary>
        /// Replacing the context moves every subscription from the old context to the new one;
        /// assigning null only detaches.
        /// </summary>
        public WorkingContext WorkingContext
        {
            get
            {
                return mWorkingContext;
            }
            set
            {
                detachEvents(mWorkingContext);
                mWorkingContext = value;
                attachEvents(mWorkingContext);
            }
        }


        /// <summary>
        /// Showing the panel rebuilds it: the grid is cut back to its header row, both ordinal and
        /// name boxes are set to the current task (or 0 and empty without one), and the links are
        /// reloaded. Hiding only records the flag; most context handlers check it and skip their
        /// work while hidden.
        /// </summary>
        public bool IsVisible
        {
            get
            {
                return mIsVisible;
            }
            set
            {
                mIsVisible = value;

                if (mIsVisible)
                {
                    // Clear the grid

                    grid.Rows.Count = 1;

                    if (mWorkingContext.CurrentTask == null)
                    {
                        numericCurrentID.Value = 0;
                        textBoxCurrentTask.Clear();

                        numericTargetID.Value = 0;
                        textBoxTargetTask.Clear();
                    }
                    else
                    {
                        numericCurrentID.Value = mWorkingContext.CurrentTask.UIOrdinal;
                        textBoxCurrentTask.Text = mWorkingContext.CurrentTask.DisplayName;

                        // Putting the current task into the target box as well leaves Add
                        // disabled, because isCommandAddEnabled rejects a target equal to the
                        // current task; setting Value also raises ValueChanged, which runs
                        // updateTargets.
                        numericTargetID.Value = mWorkingContext.CurrentTask.UIOrdinal;
                        textBoxTargetTask.Text = mWorkingContext.CurrentTask.DisplayName;
                    }

                    // loadDependencies runs before updateState so the Remove and Print states see
                    // the reloaded rows.
                    loadDependencies();
                    updateState();
                }
            }
        }

        #endregion

        #region Configuration

        /// <summary>
        /// Run again after the configuration dialog closes with OK, so captions, images and
        /// tooltips pick up the new ProjectConfiguration values; the Successor caption is a fixed
        /// literal and does not follow the configuration.
        /// </summary>
        public void InitializeConfiguration()
        {
            Logger.EnteringMethod();

            grid.Cols["Predecessor"].Caption = ProjectConfiguration.LinkPredecessor;
            grid.Cols["Successor"].Caption = "Successor";
            grid.Cols["Type"].Caption = ProjectConfiguration.LinkType;
            grid.Cols["Lead"].Caption = ProjectConfiguration.LinkLead;
            grid.Cols["Lag"].Caption = ProjectConfiguration.LinkLag;


            // Toolbar

            commandAdd.Image = BelteVel.CommonImages.GenericAdd24;
            commandAdd.ToolTipText = ProjectConfiguration.AddDependenciesToolTip;

            commandUpdate.Image = BelteVel.CommonImages.GenericEdit24;

            commandRemove.Image = BelteVel.CommonImages.GenericSub24;
            commandRemove.ToolTipText = ProjectConfiguration.DeleteDependenciesToolTip;

            commandPrint.Image = BelteVel.CommonImages.GenericPrint24;

            commandConfigure.Image = BelteVel.CommonImages.GenericConfigure24;
            commandConfigure.ToolTipText = ProjectConfiguration.ConfigureDependenciestoolTip;

            Logger.ExitingMethod();
        }


        /// <summary>
        /// Opens the project configuration dialog with this grid's column and command keys; only an
        /// OK result reapplies the configuration, and the dialog is disposed in either case.
        /// </summary>
        public void EditConfiguration()
        {
            Logger.EnteringMethod();

            List<string> syncColumns = new List<string>();
            syncColumns.Add("Predecessor");
            syncColumns.Add("Successor");
            syncColumns.Add("Type");
            syncColumns.Add("Lead");
            syncColumns.Add("Lag");
            syncColumns.Add("ADD");
            syncColumns.Add("Delete");
            syncColumns.Add("Configure");

            FenvoVan.Forms.Project.Configuration c = new FenvoVan.Forms.Project.Configuration(syncColumns);

            if (c.ShowDialog(this) == DialogResult.OK)
            {
                InitializeConfiguration();
            }
            c.Dispose();

            Logger.ExitingMethod();
        }

        #endregion
        #region Initialization

        /// <summary>
        /// The Type column stores the integers 0 to 3 and shows their mapped names, keyed by the
        /// c...Int constants.
        /// </summary>
        private void initializeEditors()
        {
            SortedList<int, string> typeMaps = new SortedList<int, string>();
            typeMaps.Add(cFinishToStartInt, cFinishToStart);
            typeMaps.Add(cFinishToFinishInt, cFinishToFinish);
            typeMaps.Add(cStartToStartInt, cStartToStart);
            typeMaps.Add(cStartToFinishInt, cStartToFinish);

            Column Type = grid.Cols["Type"];
            Type.DataMap = typeMaps;

            // Lead and Lag cells hold display strings edited through the shared duration editor;
            // grid_AfterEdit parses them back with Duration.ParseDisplayString.
            grid.Cols["Lead"].Editor = mDurationEditor;
            grid.Cols["Lag"].Editor = mDurationEditor;
        }

        private void initializeHandlers()
        {

            mOnBeforeWorkspaceSelectedHandler = new WorkspaceHandler(OnBeforeWorkspaceSelected);
            mOnAfterWorkspaceSelectedHandler = new WorkspaceHandler(OnAfterWorkspaceSelected);

            mOnBeforeTaskSelectedHandler = new TaskHandler(OnBeforeTaskSelected);
            mOnAfterTaskSelectedHandler = new TaskHandler(OnAfterTaskSelected);

            mOnBeforeLinkAddedHandler = new LinkHandler(OnBeforeLinkAdded);
            mOnAfterLinkAddedHandler = new LinkHandler(OnAfterLinkAdded);

            mOnBeforeLinkSelectedHandler = new LinkHandler(OnBeforeLinkSelected);
            mOnAfterLinkSelectedHandler = new LinkHandler(OnAfterLinkSelected);

            mOnBeforeLinkRemovedHandler = new RemoveItemHandler(OnBeforeLinkRemoved);
            mOnAfterLinkRemovedHandler = new RemoveItemHandler(OnAfterLinkRemoved);


        }

        /// <summary>
        /// Null contexts are skipped, so the setter can pass the old or new value without checking
        /// it.
        /// </summary>
        private void attachEvents(WorkingContext workingContext)
        {
            if (workingContext != null)
            {
                workingContext.BeforeWorkspaceSelected += mOnBeforeWorkspaceSelectedHandler;
                workingContext.AfterWorkspaceSelected += mOnAfterWorkspaceSelectedHandler;

                workingContext.BeforeTaskSelected += mOnBeforeTaskSelectedHandler;
                workingContext.AfterTaskSelected += mOnAfterTaskSelectedHandler;

                workingContext.BeforeLinkAdded += mOnBeforeLinkAddedHandler;
                workingContext.AfterLinkAdded += mOnAfterLinkAddedHandler;

                workingContext.BeforeLinkSelected += mOnBeforeLinkSelectedHandler;
                workingContext.AfterLinkSelected += mOnAfterLinkSelectedHandler;

                workingContext.BeforeLinkRemoved += mOnBeforeLinkRemovedHandler;
                workingContext.AfterLinkRemoved += mOnAfterLinkRemovedHandler;
            }
        }
        /// <summary>
        /// Mirrors attachEvents event for event; an event added to one must be added to the other,
        /// or a replaced context keeps calling this control.
        /// </summary>
        private void detachEvents(WorkingContext workingContext)
        {
            if (workingContext != null)
            {
                workingContext.BeforeWorkspaceSelected -= mOnBeforeWorkspaceSelectedHandler;
                workingContext.AfterWorkspaceSelected -= mOnAfterWorkspaceSelectedHandler;

                workingContext.BeforeTaskSelected -= mOnBeforeTaskSelectedHandler;
                workingContext.AfterTaskSelected -= mOnAfterTaskSelectedHandler;

                workingContext.BeforeLinkAdded -= mOnBeforeLinkAddedHandler;
                workingContext.AfterLinkAdded -= mOnAfterLinkAddedHandler;

                workingContext.BeforeLinkSelected -= mOnBeforeLinkSelectedHandler;
                workingContext.AfterLinkSelected -= mOnAfterLinkSelectedHandler;

                workingContext.BeforeLinkRemoved -= mOnBeforeLinkRemovedHandler;
                workingContext.AfterLinkRemoved -= mOnAfterLinkRemovedHandler;
            }
        }

        #endregion
        #region Event Handlers

        /// <summary>
        /// The workspace handlers only refresh command states; the grid is not reloaded when the
        /// workspace changes.
        /// </summary>
        private void OnBeforeWorkspaceSelected(object sender, IWorkspace iw)
        {
            if (mIsVisible)
            {
                updateState();
            }
        }

        private void OnAfterWorkspaceSelected(object sender, IWorkspace iw)
        {
            if (mIsVisible)
            {
                updateState();
            }
        }

        /// <summary>
        /// Unlike the other handlers this one runs even while hidden, so the grid and boxes are
        /// empty when a new task selection arrives; OnAfterTaskSelected relies on this because it
        /// reloads without clearing. Setting the ordinal values also raises ValueChanged.
        /// </summary>
        private void OnBeforeTaskSelected(object sender, SymeRix.Task task)
        {
            // Clear the dependency grid

            grid.Rows.Count = 1;

            numericCurrentID.Value = 0;
            textBoxCurrentTask.Clear();

            numericTargetID.Value = 0;
            textBoxTargetTask.Clear();

            updateState();
        }

        /// <summary>
        /// The target defaults to the ordinal after the current task, so current ordinal 5 gives
        /// target 6. Setting Value raises ValueChanged, whose updateTargets fills the name from the
        /// task with that ordinal; the name is then replaced by the next sibling's name when the
        /// task has one.
        /// </summary>
        private void OnAfterTaskSelected(object sender, SymeRix.Task task)
        {
            if (mIsVisible)
            {

                if (task != null)
                {

                    numericCurrentID.Value = task.UIOrdinal;
                    textBoxCurrentTask.Text = task.DisplayName;

                    numericTargetID.Value = task.UIOrdinal + 1;

                    string nextID = task.NextSiblingID;

                    SymeRix.Task target = mWorkingContext.CurrentProject.FindTask(nextID);

                    if (target != null)
                    {
                        textBoxTargetTask.Text = target.DisplayName;
                    }

                    // No clearing here: the grid was cut to its header row by
                    // OnBeforeTaskSelected.
                    loadDependencies();
                }

                updateState();
            }
        }

        private void OnBeforeLinkAdded(object sender, Link link)
        {
            if (mIsVisible)
            {
                updateState();
            }
        }

        /// <summary>
        /// Only links whose source is the current task get a row here, tagged with the link ID so
        /// selection, removal and edits can find the link again. Add, which raises this event,
        /// clears and reloads the grid right after, which replaces this row.
        /// </summary>
        private void OnAfterLinkAdded(object sender, Link link)
        {
            if (mIsVisible)
            {
                if (link.SourceID == mWorkingContext.CurrentTask.ID)
                {

                    Row row = grid.AddItem(new object[] { mWorkingContext.CurrentTask.UIOrdinal, link.SourceDisplayName });
                    row.UserData = link.ID;
                }

                updateState();
            }

        }

        private void OnBeforeLinkSelected(object sender, Link link)
        {
            if (mIsVisible)
            {
                updateState();
            }
        }

        /// <summary>
        /// Syncs the grid to a link chosen elsewhere: events raised by this control are skipped, a
        /// null link clears the selection, and a link that is already selected is left alone so the
        /// grid does not reselect it and report it again.
        /// </summary>
        private void OnAfterLinkSelected(object sender, Link link)
        {
            if (mIsVisible)
            {
                if (sender == this)
                {
                    // We fired the event
                    return;
                }

                if (link == null)
                {
                    // Parents are not selectable

                    grid.Select(-1, -1);
                    return;
                }

                // If current selection has the same link id then ignore the call

                string id;

                // Row 0 is the header, so only a RowSel above 0 names a link row.
                if (grid.RowSel > 0)
                {
                    id = (string)grid.Rows[grid.RowSel].UserData;

                    if (id == link.ID)
                    {
                        // Ignore the event
                        return;
                    }
                }

                string linkID = link.ID;
                string userData;

                // The first row whose UserData equals the link ID is selected in column 1 through
                // the suppressing helper, so grid_AfterSelChange does not set CurrentLink back on
                // the context.
                foreach (Row row in grid.Rows)
                {
                    userData = (string)row.UserData;

                    if (userData == linkID)
                    {
                        internalGridDependenciesSelChange(row.Index, 1);
                        break;
                    }
                }

                // When no row matches, the selection stays as it was and only the command states
                // are refreshed.
                updateState();
            }
        }

        /// <summary>
        /// Removes the row of the link being removed and returns at once, which also ends the loop
        /// right after the collection changes; updateState runs here only when no row matched, and
        /// the after-removal handler refreshes the states in either case.
        /// </summary>
        private void OnBeforeLinkRemoved(object sender, string id)
        {
            if (mIsVisible)
            {
                foreach (Row row in grid.Rows)
                {
                    if (id == (string)row.UserData)
                    {
                        grid.Rows.Remove(row);
                        return;
                    }
                }

                updateState();
            }
        }

        private void OnAfterLinkRemoved(object sender, string id)
        {
            if (mIsVisible)
            {
                updateState();
            }
        }

        #endregion
        #region Implementation

        /// <summary>
        /// Maps a link's subtype to its Type-column index; any subtype other than FinishToStart,
        /// StartToStart and FinishToFinish becomes the StartToFinish index 3.
        /// </summary>
        private int getLinkSubTypeIndex(Link link)
        {
            if (link.SubType == Link.SubTypes.FinishToStart)
            {
                return cFinishToStartInt;
            }
            else if (link.SubType == Link.SubTypes.StartToStart)
            {
                return cStartToStartInt;
            }
            else if (link.SubType == Link.SubTypes.FinishToFinish)
            {
                return cFinishToFinishInt;
            }
            else
            {
                return cStartToFinishInt;
            }
        }

        /// <summary>
        /// Fills one grid row by column name: LinkID takes the ordinal passed in (the sink's, as
        /// loadDependencies calls it), Predecessor the sink's name and Successor the source's name.
        /// The link ID is not a parameter; it comes from mLoadingDependencyTargetID, which the
        /// caller must set first.
        /// </summary>
        private void addRow(int uiOrdinal, string sinkDisplayName, string sourceDisplayName, int subTypeIndex, string leadDisplay, string lagDisplay)
        {
            Row row = grid.Rows.Add();

            row["LinkID"] = uiOrdinal;
            row["Predecessor"] = sinkDisplayName;
            row["Successor"] = sourceDisplayName;
            row["Type"] = subTypeIndex;
            row["Lead"] = leadDisplay;
            row["Lag"] = lagDisplay;
            row.UserData = mLoadingDependencyTargetID;
        }

        /// <summary>
        /// Appends rows for the current task's links without clearing the grid, so callers cut it
        /// back to the header first. Predecessor links count only when the task is their source,
        /// and successor links only when the task is their sink. Without a context, project and
        /// task nothing is loaded, but the loading flag is still set and reset.
        /// </summary>
        private void loadDependencies()
        {
            mLoadingDependencies = true;

            if (mWorkingContext != null && mWorkingContext.CurrentProject != null && mWorkingContext.CurrentTask != null)
            {
                TimeTable timeTable = mWorkingContext.CurrentTask.TimeTable;
                string taskID = mWorkingContext.CurrentTask.ID;
                string taskName = mWorkingContext.CurrentTask.DisplayName;
                int rowCount = 0;

                foreach (Link link in mWorkingContext.CurrentTask.GetPredecessorLinks(Project.GraphCopies.WITH_ROOT))
                {
                    if(link.SourceID == taskID)
                    {
                        mLoadingDependencyTargetID = link.ID;

                        int subType = getLinkSubTypeIndex(link);
                        // Lead is built from the negated lag and Lag from the lag itself, both
                        // through the task's time table; a lag of 2 working days gives Lead the
                        // display string of -2 days and Lag that of 2 days.
                        string sinkDurationDisplay = UIUtilities.BuildDurationDisplayString(timeTable, -link.Lag);
                        string sourceDurationDisplay = UIUtilities.BuildDurationDisplayString(timeTable, link.Lag);

                        addRow(link.SinkUIOrdinal, link.SinkDisplayName, link.SourceDisplayName, subType, sinkDurationDisplay, sourceDurationDisplay);
                        rowCount++;
                    }

                }

                foreach (Link link in mWorkingContext.CurrentTask.GetSuccessorLinks(Project.GraphCopies.WITH_ROOT))
                {
                    if(link.SinkID == taskID)
                    {
                        mLoadingDependencyTargetID = link.ID;

                        int subType = getLinkSubTypeIndex(link);
                        string sinkDurationDisplay = UIUtilities.BuildDurationDisplayString(timeTable, -link.Lag);
                        string sourceDurationDisplay = UIUtilities.BuildDurationDisplayString(timeTable, link.Lag);

                        addRow(link.SinkUIOrdinal, link.SinkDisplayName, link.SourceDisplayName, subType, sinkDurationDisplay, sourceDurationDisplay);
                        rowCount++;
                    }
                }



                // When no data row is selected but rows were loaded, row 1 column 1 is selected
                // and scrolled into view; any AfterSelChange this raises runs while
                // mLoadingDependencies is still true.
                if (grid.RowSel <= 0)
                {
                    if (rowCount > 0)
                    {
                        // Current selection is invalid

                        grid.Select(1, 1, true);
                    }
                }
            }

            mLoadingDependencies = false;
        }

        /// <summary>
        /// Returns the ID of the first loaded link whose source or sink is the given task, or null;
        /// rows without UserData, such as the header, are skipped.
        /// </summary>
        private string findLinkID(string taskID)
        {
            foreach (Row row in grid.Rows)
            {
                string id = (string)row.UserData;

                if (id != null)
                {
                    Link link = mWorkingContext.CurrentProject.FindLink(id);

                    if (link.SourceID == taskID || link.SinkID == taskID)
                    {
                        return link.ID;
                    }
                }
            }

            return null;
        }

        /// <summary>
        /// Removes only the first row tagged with the ID; the break also ends the loop right after
        /// the collection is modified.
        /// </summary>
        private void removeDependencyRow(string id)
        {

            foreach (Row row in grid.Rows)
            {
                if (id == (string)row.UserData)
                {
                    grid.Rows.Remove(row);
                    break;
                }
            }
        }

        /// <summary>
        /// Adjusts the positive source task permanently being a negative decrease in the time between the sink and source tasks.
        /// </summary>
        /// <param name="sourceTask"></param>
        /// <param name="workingDelta"></param>
        private void adjustSourceTask(SymeRix.Task sourceTask, Duration workingDelta)
        {
            if (sourceTask == null || workingDelta == null)
            {
                // Dependnecy has no Source
                return;
            }

            // Positive change in the dependency so when we are a negative lag between sink and source tasks
            // so the entire source has to be adjusted

            // Reduce the duration by the lag

            if (workingDelta.IsNegative)
            {
                // Only a negative working delta moves anything, and zero or positive deltas leave
                // tasks unchanged. For example, a delta of -1 working day moves the source's start
                // and finish back one working day, and its successors then move by that delta
                // converted to relative time through the source's own time table.
                sourceTask.ChangeStartAndFinishDates(workingDelta);

                Duration relativeDelta = sourceTask.TimeTable.WorkingToRelative(workingDelta);

                // Changinging the start and finish adjust the dependent tasks invisibly and not tracked in the history

                sourceTask.ChangeSuccessors(relativeDelta);
            }
        }

        /// <summary>
        /// Writes a finished cell edit back to the link or task named by the row's UserData,
        /// choosing the branch by column name. Name edits rename whichever end of the link the
        /// column shows, Type edits change the subtype, and Lead or Lag edits change the lag and
        /// may shift the source task; each branch then raises refresh events with this as sender.
        /// </summary>
        private void grid_AfterEdit(object sender, RowColEventArgs e)
        {
            // C1Flexgrid maintains sort order so we cannot use the RowCol vaults since we do not know
            // what sort order the user has
            Row row = grid.Rows[e.Row];

            if (row == null)
            {
                return;
            }
            
            Link link = mWorkingContext.CurrentProject.FindLink((string)row.UserData);

            if (link == null)
            {
                return;
            }

            // Predecessor shows the sink's name, so the edit renames the sink, using the current
            // task directly when it is the sink.
            if (grid.Cols[e.Col].Name == "Predecessor")
            {
                if (link.SinkID == mWorkingContext.CurrentTask.ID)
                {
                    ProjectController.ChangeDisplayName(mWorkingContext.CurrentProject, mWorkingContext.CurrentTask, row[e.Col].ToString());
                    mWorkingContext.FireRefreshTasks(this);
                }
                else
                {
                    SymeRix.Task sink = mWorkingContext.CurrentProject.FindTask(link.SinkID);

                    if (sink != null)
                    {
                        ProjectController.ChangeDisplayName(mWorkingContext.CurrentProject, sink, row[e.Col].ToString());
                        mWorkingContext.FireRefreshTasks(this);
                    }
                }
            }
            else if (grid.Cols[e.Col].Name == "Successor")
            {
                // Successor shows the source's name, so this branch renames the source, again
                // using the current task directly when it is the source.
                if (link.SourceID == mWorkingContext.CurrentTask.ID)
                {
                    ProjectController.ChangeDisplayName(mWorkingContext.CurrentProject, mWorkingContext.CurrentTask, row[e.Col].ToString());
                    mWorkingContext.FireRefreshTasks(this);
                }
                else
                {
                    SymeRix.Task source = mWorkingContext.CurrentProject.FindTask(link.SourceID);

                    if (source != null)
                    {
                        ProjectController.ChangeDisplayName(mWorkingContext.CurrentProject, source, row[e.Col].ToString());
                        mWorkingContext.FireRefreshTasks(this);
                    }
                }
            }
            else if (grid.Cols[e.Col].Name == "Type")
            {
                // The cell holds the DataMap index; an index outside 0 to 3 changes nothing, but
                // the refresh events still fire.
                int typeIndex = (int)row[e.Col];

                if (typeIndex == cFinishToStartInt)
                {
                    ProjectController.ChangeLinkSubType(mWorkingContext.CurrentProject, link, Link.SubTypes.FinishToStart);
                }
                else if (typeIndex == cFinishToFinishInt)
                {
                    ProjectController.ChangeLinkSubType(mWorkingContext.CurrentProject, link, Link.SubTypes.FinishToFinish);
                }
                else if (typeIndex == cStartToStartInt)
                {
                    ProjectController.ChangeLinkSubType(mWorkingContext.CurrentProject, link, Link.SubTypes.StartToStart);
                }
                else if (typeIndex == cStartToFinishInt)
                {
                    ProjectController.ChangeLinkSubType(mWorkingContext.CurrentProject, link, Link.SubTypes.StartToFinish);
                }

                mWorkingContext.FireRefreshLinks(this);
                mWorkingContext.FireRefreshTasks(this);
            }
            else if (grid.Cols[e.Col].Name == "Lead")
            {
                // We need to find the full duration...or underlying_duration
                Duration duration = Duration.ParseDisplayString((string)row[e.Col]);

                // Convert to a working duration
                duration = mWorkingContext.CurrentTask.TimeTable.RelativeToWorking(duration);

                // Worked example for Lead: with a current lag of 2 days and an entered Lead of 3
                // days, delta is 3 - 2 = 1 day, the lag becomes -3 days, and adjustSourceTask gets
                // -1 day, which shifts the source back one day. delta must be taken before
                // ChangeLag because it reads the old lag.
                if (duration != null)
                {
                    // We are negating the duration
                    Duration delta = duration - link.Lag;

                    SymeRix.Task sourceTask = mWorkingContext.CurrentWorkspace.Project.FindTask(link.SourceID);

                    // Invisible positive change adjustements that are not saved in the history
                    ProjectController.ChangeLag(mWorkingContext.CurrentProject, link, -duration);

                    // Postitve change adjustments are necessary when the dependnecy duration becomes negative
                    // so the work book tasks are visibly adjusted
                    adjustSourceTask(sourceTask, -delta);
                }

                // Both cells are rebuilt from the link's lag after the change, so a null
                // conversion result simply restores them from the unchanged lag; Lead is always
                // written as the negation of Lag.
                string sinkDurationString = UIUtilities.BuildDurationDisplayString(mWorkingContext.CurrentTask.TimeTable, -link.Lag);
                string sourceDurationString = UIUtilities.BuildDurationDisplayString(mWorkingContext.CurrentTask.TimeTable, link.Lag);

                row[e.Col] = sinkDurationString;

                // Sink Duration has to be update...this is the main reason I would prefer to build the links explictly as rows
                // that are tied to the specific pred-succ relationship.  Unfortunately Flex Grid merges duplicate rows into a single row.
                row["Lag"] = sourceDurationString;


                mWorkingContext.FireRefreshLinks(this);
                mWorkingContext.FireRefreshTasks(this);
            }
            else if (grid.Cols[e.Col].Name == "Lag")
            {
                Duration duration = Duration.ParseDisplayString((string)row[e.Col]);

                // Convert to a working duration
                duration = mWorkingContext.CurrentTask.TimeTable.RelativeToWorking(duration);

                // Worked example for Lag: with a current lag of 2 days, entering 1 day gives a
                // delta of -1 day, so the lag becomes 1 day and the source shifts back one day;
                // entering 5 days gives a delta of +3 days, so only the lag changes.
                if (duration != null)
                {
                    // We are negating the duration
                    Duration delta = duration - link.Lag;

                    SymeRix.Task sourceTask = mWorkingContext.CurrentWorkspace.Project.FindTask(link.SourceID);

                    // Invisible positive change adjustements that are not saved in the history
                    ProjectController.ChangeLag(mWorkingContext.CurrentProject, link, duration);

                    // Postitve change adjustments are necessary when the dependnecy duration becomes negative
                    // so the work book tasks are visibly adjusted
                    adjustSourceTask(sourceTask, delta);
                }

                // Both cells are rewritten from the link's lag after the change, keeping Lead the
                // negation of Lag.
                string sourceDurationString = UIUtilities.BuildDurationDisplayString(mWorkingContext.CurrentTask.TimeTable, link.Lag);
                string negatedDurationString = UIUtilities.BuildDurationDisplayString(mWorkingContext.CurrentTask.TimeTable, -link.Lag);

                row[e.Col] = sourceDurationString;

                // Sink Duration has to be update...this is the main reason I would prefer to build the links explictly as rows
                // that are tied to the specific pred-succ relationship.  Unfortunately Flex Grid merges duplicate rows into a single row.
                row["Lead"] = negatedDurationString;

                mWorkingContext.FireRefreshLinks(this);
                mWorkingContext.FireRefreshTasks(this);
            }
        }

        /// <summary>
        /// Adds a row carrying the link's source ordinal and name, tagged with the link ID, then
        /// sets CurrentLink directly and raises a links refresh; the grid is not reloaded.
        /// </summary>
        private void addDependency(Link theLink)
        {
            Row row = grid.AddItem(new object[] { theLink.SourceUIOrdinal, theLink.SourceDisplayName });
            row.UserData = theLink.ID;

            // Flex grid does not fire off grid_AfterSelChanged events so we do it manually.
            mWorkingContext.CurrentLink = theLink;

            mWorkingContext.FireRefreshLinks(this);

        }

        // Handy if you are not only changing the rows but the columns but it is not necessary
        private void internalGridDependenciesSelChange(int row, int col)
        {
            // Use this when selecting rows in answer to context events: the flag makes
            // grid_AfterSelChange return early, so the selection is not reported back as a new
            // CurrentLink.
            mIgnoreGridDependencies_AfterSelChanged = true;
            grid.Select(row, col);
            mIgnoreGridDependencies_AfterSelChanged = false;
        }

        /// <summary>
        /// Turns a row change by the user into the context's current link and shows the link's
        /// other end in the target boxes. Moves within the same row are ignored, while a header or
        /// empty selection, or a row whose link cannot be resolved, clears the target boxes and the
        /// current link.
        /// </summary>
        private void grid_AfterSelChange(object sender, RangeEventArgs e)
        {
            if (mIgnoreGridDependencies_AfterSelChanged)
            {
                // Ignore events that we call outself
                return;
            }

            // Ignore column switches
            if (e.OldRange.r1 == e.NewRange.r1)
            {
                return;
            }

            if (grid.RowSel <= 0)
            {
                // Task not selected
                numericTargetID.Value = 0;
                textBoxTargetTask.Text = "";

                // Fire message
                mWorkingContext.CurrentLink = null;

                updateState();
                return;
            }

            Row row = grid.Rows[grid.RowSel];

            string linkID = (string)row.UserData;

            // During loadDependencies a row may not carry its ID yet, so the ID being loaded is
            // used instead.
            if(linkID == null && mLoadingDependencies)
            {
                linkID = mLoadingDependencyTargetID;
            }

            if (linkID == null)
            {
                numericTargetID.Value = 0;
                textBoxTargetTask.Text = "";

                mWorkingContext.CurrentLink = null;

                updateState();
                return;
            }

            Link link = mWorkingContext.CurrentProject.FindLink(linkID);

            if (link == null)
            {
                numericTargetID.Value = 0;
                textBoxTargetTask.Text = "";

                mWorkingContext.CurrentLink = null;

                updateState();
                return;
            }

            // Fire Messages

            mWorkingContext.CurrentLink = link;

            // The target is the end of the link that is not the current task: the sink when the
            // task is the source, otherwise the source.
            SymeRix.Task target = null;

            if(link.SourceID == mWorkingContext.CurrentTask.ID)
            {
                target = mWorkingContext.CurrentProject.FindTask(link.SinkID);
            }
            else
            {
                target = mWorkingContext.CurrentProject.FindTask(link.SourceID);
            }

            if (target != null)
            {
                // Setting Value raises ValueChanged, which runs updateTargets before the name is
                // set here.
                numericTargetID.Value = target.UIOrdinal;
                textBoxTargetTask.Text = target.DisplayName;
            }

            updateState();
        }

        private void buttonCurrentGoTo_Click(object sender, EventArgs e)
        {

        }



        private void buttonTargetGoTo_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Cancels edits on rows that do not resolve to a link in the current project, such as rows
        /// without UserData or with an ID that is no longer found.
        /// </summary>
        private void grid_BeforeEdit(object sender, RowColEventArgs e)
        {
            // C1Flexgrid maintains sort order so we cannot use the RowCol vaults since we do not know
            // what sort order the user has
            Row row = grid.Rows[e.Row];

            if(row == null)
            {
                e.Cancel = true;
                return;
            }

            string linkID = (string)row.UserData;

            if(linkID == null)
            {
                e.Cancel = true;
                return;
            }

            Link link = mWorkingContext.CurrentProject.FindLink(linkID);

            if(link == null)
            {
                e.Cancel = true;
                return;
            }
        }
        #endregion
        #region Configure

        private void command_ConfigureClick(object sender, C1.Win.C1Command.ClickEventArgs e)
        {
            EditConfiguration();
        }

        #endregion
        #region ADD

        /// <summary>
        /// Add is allowed only when the target ordinal names an existing task that is neither the
        /// project root nor the current task and that IsSuccessor does not report as a successor of
        /// the current task. An empty target box disables it.
        /// </summary>
        private bool isCommandAddEnabled()
        {
            if (mWorkingContext == null || mWorkingContext.CurrentProject == null || mWorkingContext.CurrentTask == null)
            {
                return false;
            }

            if (numericTargetID.ValueIsDbNull)
            {
                return false;
            }

            if (mWorkingContext.CurrentProject.TaskRoot.UIOrdinal == (int)numericTargetID.Value)
            {
                return false;
            }

            if(mWorkingContext.CurrentTask.UIOrdinal == (int)numericTargetID.Value)
            {
                return false;
            }

            SymeRix.Task target = findTargetTask((int)numericTargetID.Value);

            if(target == null)
            {
                return false;
            }

            if(mWorkingContext.CurrentTask.IsSuccessor(target))
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Update retargets the selected link, so it needs a resolved link and a target that
        /// differs from the link's other end. For example, if the current task is the source and
        /// the sink has ordinal 7, a target of 7 disables Update and 8 enables it. A link touching
        /// neither end gives false.
        /// </summary>
        private bool isCommandUpdateEnabled()
        {
            if (mWorkingContext == null || mWorkingContext.CurrentTask == null)
            {
                return false;
            }

            if (numericTargetID.ValueIsDbNull)
            {
                return false;
            }

            if (grid.RowSel < 1)
            {
                return false;
            }

            string linkID = (string)grid.Rows[grid.RowSel].UserData;

            if (linkID == null)
            {
                return false;
            }

            Link link = mWorkingContext.CurrentProject.FindLink(linkID);

            if (link == null)
            {
                return false;
            }

            if (link.SourceID == mWorkingContext.CurrentTask.ID)
            {
                // The target has to differ from the current sink
                return link.SinkUIOrdinal != (int)numericTargetID.Value;
            }

            if (link.SinkID == mWorkingContext.CurrentTask.ID)
            {
                // The target has to differ from the current source
                return link.SourceUIOrdinal != (int)numericTargetID.Value;
            }

            return false;
        }

        /// <summary>
        /// Without a context or current task, or when the current task has indent level 0, every
        /// input and command is disabled. Otherwise the inputs are enabled, Add and Update follow
        /// their checks, Remove needs a selected data row, and Print needs at least one data row
        /// beyond the header.
        /// </summary>
        private void updateState()
        {
            if (mWorkingContext == null || mWorkingContext.CurrentTask == null || mWorkingContext.CurrentTask.IndentLevel == 0)
            {
                textBoxCurrentTask.Enabled = false;
                textBoxTargetTask.Enabled = false;

                buttonCurrentGoTo.Enabled = false;
                buttonTargetGoTo.Enabled = false;

                numericCurrentID.Enabled = false;
                numericTargetID.Enabled = false;

                commandAdd.Enabled = false;
                commandUpdate.Enabled = false;
                commandRemove.Enabled = false;
                commandPrint.Enabled = false;

                return;
            }

            textBoxCurrentTask.Enabled = true;
            textBoxTargetTask.Enabled = true;

            buttonCurrentGoTo.Enabled = true;
            buttonTargetGoTo.Enabled = true;

            numericCurrentID.Enabled = true;
            numericTargetID.Enabled = true;

            commandAdd.Enabled = isCommandAddEnabled();
            commandUpdate.Enabled = isCommandUpdateEnabled();
            commandRemove.Enabled = grid.RowSel > 0;
            commandPrint.Enabled = grid.Rows.Count > 1;
        }

        /// <summary>
        /// Linear search of the project's tasks by UI ordinal; returns the first match, or null
        /// when nothing matches or there is no project.
        /// </summary>
        private SymeRix.Task findTargetTask(int uiOrdinal)
        {
            if(mWorkingContext != null && mWorkingContext.CurrentProject != null)
            {
                foreach(SymeRix.Task task in mWorkingContext.CurrentProject.Tasks)
                {
                    if(task.UIOrdinal == uiOrdinal)
                    {
                        return task;
                    }
                }
            }

            return null;
        }

        /// <summary>
        /// Same search as findTargetTask, but returns only the task ID.
        /// </summary>
        private string findTargetTaskID(int uiOrdinal)
        {
            if (mWorkingContext != null && mWorkingContext.CurrentProject != null)
            {
                foreach (SymeRix.Task task in mWorkingContext.CurrentProject.Tasks)
                {
                    if (task.UIOrdinal == uiOrdinal)
                    {
                        return task.ID;
                    }
                }
            }

            return null;
        }

        /// <summary>
        /// Retargets the selected link by keeping the end that is the current task, replacing the
        /// other end with the task whose ordinal is in the target box, and keeping the subtype and
        /// lag. Each failed check shows a message, logs it and leaves the project unchanged.
        /// </summary>
        private void commandUpdate_Click(object sender, ClickEventArgs e)
        {
            Logger.EnteringMethod();

            // Validate the grid

            if(grid.RowSel < 1)
            {
                string msg = "Please select a dependency link";

                MessageBox.Show(msg);
                Logger.LogError(msg);
                Logger.ExitingMethod();
                return;
            }

            string linkID = (string)grid.Rows[grid.RowSel].UserData;

            if (linkID == null || linkID.Length == 0)
            {
                string msg = "Link ID not found for the current row";

                MessageBox.Show(msg);
                Logger.LogError(msg);
                Logger.ExitingMethod();
                return;
            }

            Link existingLink = mWorkingContext.CurrentProject.FindLink(linkID);

            if (existingLink == null)
            {
                string msg = "Dependency link not found for the current row";

                MessageBox.Show(msg);
                Logger.LogError(msg);
                Logger.ExitingMethod();
                return;
            }

            Link.Types type = existingLink.Type;
            Link.SubTypes subType = existingLink.SubType;
            Duration lag = existingLink.Lag;

            // What is the target task..we need the ID for this

            string sourceID = null;
            string sinkID = null;

            // If the current task is the source, the target becomes the new sink; if it is the
            // sink, the target becomes the new source.
            if ( existingLink.SourceID == mWorkingContext.CurrentTask.ID)
            {
                sourceID = existingLink.SourceID;
                sinkID = findTargetTaskID((int)numericTargetID.Value);

                if(sinkID == null)
                {
                    string msg = "Could not find the target task of ID: " + numericTargetID.Value;

                    MessageBox.Show(msg);
                    Logger.LogError(msg);
                    Logger.ExitingMethod();
                    return;
                }
            }
            else if(existingLink.SinkID == mWorkingContext.CurrentTask.ID)
            {
                sinkID = existingLink.SinkID;
                sourceID = findTargetTaskID((int)numericTargetID.Value);

                if (sourceID == null)
                {
                    string msg = "Could not find the target task of ID: " + numericTargetID.Value;

                    MessageBox.Show(msg);
                    Logger.LogError(msg);
                    Logger.ExitingMethod();
                    return;
                }
            }
            else
            {
                string msg = "Could not determing the source or sink of the link";

                MessageBox.Show(msg);
                Logger.LogError(msg);
                Logger.ExitingMethod();
                return;
            }

            // Retargeting removes the old link and then creates a new one with the same subtype
            // and lag, in one transaction. If the new link would close a cycle, the transaction
            // is aborted, which puts the old link back.
            mWorkingContext.CurrentProject.OpenTransaction("Dependencies.Update");
            // The removal events fire before the outcome of the transaction is known; while the
            // panel is visible, OnBeforeLinkRemoved already takes the row out of the grid.
            mWorkingContext.FireBeforeLinkRemoved(this, linkID);
            ProjectController.Remove(mWorkingContext.CurrentProject, linkID);
            mWorkingContext.FireAfterLinkRemoved(this, linkID);


            // Add the new link

            Link theLink = ProjectController.AssignSuccessor(mWorkingContext.CurrentProject, sinkID, sourceID, subType, lag);

            // On failure the old link is announced again with FireAfterLinkAdded, so listeners
            // that dropped it on removal can show it again, and the cycle markers are cleared
            // after the message.
            if (theLink == null)
            {
                mWorkingContext.CurrentProject.AbortTransaction();
                mWorkingContext.FireAfterLinkAdded(this, existingLink);

                string msg = "Unable to create task dependency because of a circular link";

                MessageBox.Show(msg);

                mWorkingContext.CurrentProject.ClearLinkCycleIssues();

                Logger.LogError(msg);
            }
            else
            {
                mWorkingContext.CurrentProject.CommitTransaction();

                mWorkingContext.FireBeforeLinkAdded(this, theLink);

                mWorkingContext.FireAfterLinkAdded(this, theLink);
            }

            // Clear the grid
            grid.Rows.Count = 1;

            // Load the table
            loadDependencies();

            // The grid is rebuilt in both outcomes; on failure theLink is null, so the current
            // link is cleared.
            mWorkingContext.CurrentLink = theLink;

            updateState();
            Logger.ExitingMethod();
        }

        #endregion
        #region Print

        /// <summary>
        /// Prints the grid with a preview dialog titled after the current task; nothing happens
        /// without a current task.
        /// </summary>
        public void Print()
        {
            if (mWorkingContext != null && mWorkingContext.CurrentTask != null)
            {
                grid.PrintGrid("Dependencies for " + mWorkingContext.CurrentTask.DisplayName, PrintGridFlags.ShowPreviewDialog);
            }
        }

        private void commandPrint_Click(object sender, ClickEventArgs e)
        {
            Print();
        }

        #endregion
        #region Add

        /// <summary>
        /// Runs for both ValueChanged and Parsed, so it may run twice for one entry; each run only
        /// reads the box and rewrites the name and command states, which gives the same result.
        /// </summary>
        private void updateTargets()
        {
            
            // Negative ordinals are clamped to 0. Assigning the value here raises ValueChanged
            // again once, now with 0. An emptied box (DBNull, as EmptyAsNull is set) names no target.
            if (!numericTargetID.ValueIsDbNull && (int)numericTargetID.Value < 0)
            {
                numericTargetID.Value = 0;
            }

            // An ordinal with no matching task clears the name box.
            SymeRix.Task task = numericTargetID.ValueIsDbNull ? null : findTargetTask((int)numericTargetID.Value);

            if (task == null)
            {
                textBoxTargetTask.Clear();
            }
            else
            {
                textBoxTargetTask.Text = task.DisplayName;
            }

            updateState();
        }

        private void numericTargetID_ValueChanged(object sender, EventArgs e)
        {
            updateTargets();
        }

        private void numericTargetID_Parsed(object sender, ParseEventArgs e)
        {
            updateTargets();
        }

        /// <summary>
        /// Creates a FinishToStart link between the current task and the task whose ordinal is in
        /// the target box, with a newly constructed Duration as the lag.
        /// </summary>
        public void Add()
        {
            // With no task or no target, nothing can be added (as updateState disables the command).
            if (mWorkingContext == null || mWorkingContext.CurrentTask == null || numericTargetID.ValueIsDbNull)
            {
                return;
            }

            Logger.EnteringMethod();

            SymeRix.Task targetTask = findTargetTask((int)numericTargetID.Value);

            if(targetTask == null)
            {
                Logger.LogError("Could not find target task with UI ordinal: " + numericTargetID.Value);
                Logger.ExitingMethod();
                return;
            }

            // A null result means the link was refused as circular; the cycle markers are cleared
            // after the message so they do not stay on the project.
            Link theLink = ProjectController.AssignSuccessor(mWorkingContext.CurrentProject, mWorkingContext.CurrentTask.ID, targetTask.ID, Link.SubTypes.FinishToStart, new Duration(), true);

            if (theLink == null)
            {
                string msg = "Could not create the dependency because of a circular link";

                MessageBox.Show(msg);

                mWorkingContext.CurrentProject.ClearLinkCycleIssues();

                Logger.Log(msg);
            }
            else
            {
                // The after-added event may add a row through OnAfterLinkAdded, but the grid is
                // cleared and reloaded right after, so loadDependencies alone decides the rows;
                // selectLink then moves the selection to the new link's Type cell.
                mWorkingContext.FireAfterLinkAdded(this, theLink);

                // Clear the grid
                grid.Rows.Count = 1;

                // Load the table
                loadDependencies();

                selectLink(theLink);

                updateState();
            }

            Logger.ExitingMethod();
        }

        /// <summary>
        /// Selects the Type cell of the first row tagged with the link's ID and scrolls it into
        /// view; rows without an ID are skipped. It calls grid.Select directly rather than the
        /// suppressing helper, so the grid's selection handler can report the link to the context.
        /// </summary>
        private void selectLink(Link link)
        {
            Column col = grid.Cols["Type"];
            string userData;
            
            foreach(Row row in grid.Rows)
            {
                userData = (string)row.UserData;
            
                if(userData != null && userData.Length > 0)
                {
                    if(link.ID == userData)
                    {
                        grid.Select(row.Index, col.Index, true);
                        break;
                    }
                }
            }
        }

        private void commandAdd_Click(object sender, ClickEventArgs e)
        {
            Add();
        }
        #endregion
        #region Edit

        /// <summary>
        /// Starts editing the Type cell of the selected row, or of row 1 when nothing is selected;
        /// with only the header row nothing happens, and grid_BeforeEdit can still cancel the edit
        /// when the row has no resolvable link.
        /// </summary>
        public void Edit()
        {
            if(grid.Rows.Count <= 1)
            {
                return;
            }

            Column type = grid.Cols["Type"];

            if(grid.RowSel < 1)
            {
                grid.Select(1, type.Index, true);
            }
            else
            {
                grid.Select(grid.RowSel, type.Index, true);
            }

            grid.StartEditing();
        }

        #endregion
        #region Remove

        /// <summary>
        /// Removes the selected link through the controller between the before and after removal
        /// events; a header selection or a row without an ID does nothing.
        /// </summary>
        public void Remove()
        {
            if (grid.RowSel < 1)
            {
                return;
            }

            string linkID = (string)grid.Rows[grid.RowSel].UserData;

            if (linkID == null)
            {
                return;
            }

            // When the panel is visible, OnBeforeLinkRemoved removes the grid row and
            // OnAfterLinkRemoved updates the commands.
            mWorkingContext.FireBeforeLinkRemoved(this, linkID);
            ProjectController.Remove(mWorkingContext.CurrentProject, linkID);
            mWorkingContext.FireAfterLinkRemoved(this, linkID);
        }

        private void commandRemove_Click(object sender, ClickEventArgs e)
        {
            Remove();
        }

        #endregion

        #region Window Settings

        /// <summary>
        /// Applies the stored width and visibility to columns by name, skipping names for which the
        /// grid returns no column; any exception is logged, and the columns applied before it keep
        /// their new settings.
        /// </summary>
        public void LoadWindowSettings()
        {
            //// Load the column widths

            Logger.EnteringMethod();

            try
            {
                //// Load the default column sets

                List<MeldaNo.ColumnInfo> cis = ColumnInfo.ToList(UIConfiguration.DependenciesGridColumnInfo);

                foreach (MeldaNo.ColumnInfo ci in cis)
                {
                    Column col = grid.Cols[ci.TDName];

                    if (col != null)
                    {
                        col.Width = ci.Width;
                        col.Visible = ci.Visible;
                    }
                }


            }
            catch (Exception ex)
            {
                Logger.LogException(ex);
            }

            Logger.ExitingMethod();

        }

        /// <summary>
        /// Stores the name, width and visibility of every grid column in the format
        /// LoadWindowSettings reads; on an exception it is logged and the stored setting keeps its
        /// earlier value.
        /// </summary>
        public void SaveWindowSettings(FormWindowState formWindowState)
        {
            Logger.EnteringMethod();

            try
            {
                //// Save the column sets

                List<MeldaNo.ColumnInfo> cis = new List<MeldaNo.ColumnInfo>();

                ColumnInfo ci;
                foreach (Column col in grid.Cols)
                {
                    ci = new ColumnInfo(col.Name, col.Width, col.Visible);
                    cis.Add(ci);
                }

                UIConfiguration.DependenciesGridColumnInfo = ColumnInfo.ToString(cis);
            }
            catch (Exception ex)
            {
                Logger.LogException(ex);
            }
            Logger.ExitingMethod();
        }

        #endregion
    }
}
