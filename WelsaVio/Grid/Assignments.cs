/*
 * Shows the resources of the working context's current task in a grid and lets users assign or
 * unassign them and edit work and cost cells. The constructor snapshots the designer column
 * layout, builds handler delegates, then sets WorkingContext, whose setter subscribes them.
 * Context and workspace events call loadGrid, which fills rows through resourceToRow and stores
 * each row's resource in Row.UserData for the edit, drawing and permission code to read back.
 * updateState enables toolbar commands and editable columns from the channel member's role and the
 * selected row's "AD" value. Column widths and visibility persist through LoadWindowSettings and
 * SaveWindowSettings.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using C1.Win.C1FlexGrid;

using GaldaBex;

using MinoNor;

using TDINETMemberModel;
using SymeRix;
using IxlaRen;
using BelteVel.Controls;
using BelteVel.Forms;
using BelteVel;
using DorveNex;

using MeldaNo;
using C1.Win.C1Command;

using System.Windows.Forms;

namespace WelsaVio.Grid
{
  public partial class Assignments: UserControl
  {
    // Members

    private const string cMemberColumn = "Member";

    /// <summary>
    /// Delegates are built once by initializeHandlers and kept in fields so the same instances are
    /// added and removed by attachEvents, detachEvents and the workspace handlers.
    /// </summary>
    private WorkspaceHandler mOnBeforeWorkspaceSelectedHandler = null;
    private WorkspaceHandler mOnAfterWorkspaceSelectedHandler = null;
    private WorkspaceHandler mOnAfterWorkspaceSynchronizedHandler = null;

    private TaskHandler mOnBeforeTaskSelectedHandler = null;
    private TaskHandler mOnAfterTaskSelectedHandler = null;

    /// <summary>
    /// These go on the selected workspace's channel, not on the WorkingContext;
    /// OnAfterWorkspaceSelected adds them and OnBeforeWorkspaceSelected removes them.
    /// </summary>
    private AddItemHandler mOnItemAddedHandler = null;
    private RemoveItemHandler mOnItemRemovedHandler = null;

    private WorkspaceHandler mOnBeforeCollaborationEventHandler = null;
    private WorkspaceHandler mOnAfterCollaborationEventHandler = null;

    /// <summary>
    /// Subscribed on the WorkingContext by attachEvents along with the workspace and task handlers.
    /// </summary>
    private UIEventHandler mOnRefreshResourcesHandler = null;
    private UIEventHandler mOnRefreshTaskConfigurationHandler = null;

    private WorkingContext mWorkingContext = null;

    /// <summary>
    /// While false, workspace synchronization, resource refresh and task selection events leave the
    /// grid alone; setting IsVisible to true reloads it.
    /// </summary>
    private bool mIsVisible = false;

    /// <summary>
    /// Toggled by commandShowAll_Click; true makes loadGrid list every link in the task's
    /// AllAssignments, false lists assigned resources first and then the project's other resources.
    /// </summary>
    private bool mShowChildren = false;

    /// <summary>
    /// One editor instance is shared by the four work columns wired up in initializeEditors.
    /// </summary>
    private DurationEditor mDurationEditor;

    /// <summary>
    /// Column defaults handed to the rename and reorder dialog; captured before settings or dialogs
    /// change the grid.
    /// </summary>
    private List<ColumnInfo> mInitialColumnInfos = null;

    // Constructors

    public Assignments()
    {
      // Order matters: the columns must exist before initializeColumnInfos reads them, the editor
      // before initializeEditors assigns it, and the delegates before the WorkingContext setter
      // subscribes them.
      InitializeComponent();

      initializeColumnInfos();
      InitializeConfiguration();
      initializeHandlers();

      mDurationEditor = new DurationEditor(grid);
      initializeEditors();

      // Assigning through the property subscribes the handlers; detaching from the initial null
      // context is skipped by detachEvents.
      WorkingContext = new WorkingContext();
    }

    // Properties

    public WorkingContext WorkingContext
    {
      get { return mWorkingContext; }
      set
      {
        // Unsubscribing from the old context first stops it from still driving this grid; a null
        // value is allowed because both helpers skip null. The grid is not reloaded here.
        detachEvents(mWorkingContext);
        mWorkingContext = value;
        attachEvents(mWorkingContext);
      }
    }

    public bool IsVisible
    {
      get { return mIsVisible; }
      set
      {
        mIsVisible = value;
        if (mIsVisible)
        {
          // Truncating to the header row first means that when there is no current project or
          // task, loadGrid leaves the grid empty instead of showing the previous task's rows.
          grid.Rows.Count = 1;
          loadGrid();
        }
      }
    }

    /// <summary>
    /// Records each column's name, width and visibility exactly as the designer laid them out,
    /// since it runs right after InitializeComponent.
    /// </summary>
    private void initializeColumnInfos()
    {
      mInitialColumnInfos = new List<ColumnInfo>();
      foreach (Column c in grid.Cols)
      {
        mInitialColumnInfos.Add(new ColumnInfo(c.Name, c.Width, c.Visible));
      }
    }

    private void initializeEditors()
    {
      // Only these four work columns get the editor; pushCellData converts the same four columns
      // to duration text before editing starts.
      grid.Cols["W"].Editor = mDurationEditor;
      grid.Cols["WE"].Editor = mDurationEditor;
      grid.Cols["WA"].Editor = mDurationEditor;
      grid.Cols["WR"].Editor = mDurationEditor;
    }

    private void InitializeConfiguration()
    {
      // Also run again by OnRefreshTaskConfiguration whenever the task configuration changes.
      TaskGridHelper.InitializeProjectCosting(grid);

      commandShowAll.Image = CommonImages.GenericShowSelected24;
      commandAdd.Image = CommonImages.GenericAdd24;
      commandRemove.Image = CommonImages.GenericSub24;
      commandOverbooked.Image = CommonImages.GenericOverbooked24;
      commandPrint.Image = CommonImages.GenericPrint24;
      commandConfigure.Image = CommonImages.GenericConfigure24;
    }

    public void EditConfiguration()
    {
    }

    public void EditAssignment()
    {
      // A RowSel below 1 covers both the header row and no selection, so editing never starts on
      // the header.
      if (grid.RowSel < 1)
        return;

      Column column = grid.Cols["AD"];
      grid.StartEditing(grid.RowSel, column.Index);
    }

    private void initializeHandlers()
    {
      mOnBeforeWorkspaceSelectedHandler = OnBeforeWorkspaceSelected;
      mOnAfterWorkspaceSelectedHandler = OnAfterWorkspaceSelected;
      mOnAfterWorkspaceSynchronizedHandler = OnAfterWorkspaceSynchronized;

      mOnBeforeTaskSelectedHandler = OnBeforeTaskSelected;
      mOnAfterTaskSelectedHandler = OnAfterTaskSelected;

      mOnItemAddedHandler = OnItemAdded;
      mOnItemRemovedHandler = OnItemRemoved;

      mOnBeforeCollaborationEventHandler = OnBeforeCollaborationEvent;
      mOnAfterCollaborationEventHandler = OnAfterCollaborationEvent;

      mOnRefreshResourcesHandler = OnRefreshResources;
      mOnRefreshTaskConfigurationHandler = OnRefreshTaskConfiguration;
    }

    /// <summary>
    /// Matches by ID rather than by reference, so a separate object with the same ID counts as
    /// listed. Each call scans the whole list, making loadSelected cost resources times assigned
    /// resources.
    /// </summary>
    private bool resourceInList(SymeRix.Resource resource, List<SymeRix.Resource> list)
    {
      foreach (SymeRix.Resource r in list)
      {
        if (resource.ID == r.ID)
          return true;
      }

      return false;
    }

    private void loadChildren(List<SymeRix.Resource> allResources)
    {
      // One row per link, so a resource with several links appears on several rows; every filled
      // row is marked assigned.
      List<Link> assignments = mWorkingContext.CurrentTask.AllAssignments;
      grid.Rows.Count = assignments.Count + 1;

      int i = 1;
      foreach (Link l in assignments)
      {
        Row row = grid.Rows[i++];
        SymeRix.Resource resource = mWorkingContext.CurrentWorkspace.Project.FindResource(l.SourceID);
        // When the project has no resource with the link's SourceID, the row is kept but
        // resourceToRow does not fill it, so its "AD" cell and UserData stay as they were.
        if (resource != null)
          resourceToRow(resource, row, true);
      }
    }

    private void loadSelected(List<SymeRix.Resource> allResources)
    {
      List<SymeRix.Resource> assignedResources = mWorkingContext.CurrentTask.AssignedResources;
      // Capacity is one header row plus one row per project resource. Example: 5 project resources
      // with 2 assigned gives 6 rows, rows 1 and 2 assigned, rows 3 to 5 the other three.
      grid.Rows.Count = allResources.Count + 1;

      int i = 1;
      foreach (SymeRix.Resource r in assignedResources)
      {
        // The bound check stops writing past the last row when the task has more assigned
        // resources than the project list holds.
        if (i < grid.Rows.Count)
        {
          Row row = grid.Rows[i++];
          resourceToRow(r, row, true);
        }
      }

      foreach (SymeRix.Resource r in allResources)
      {
        if (!resourceInList(r, assignedResources))
        {
          if (i < grid.Rows.Count)
          {
            Row row = grid.Rows[i++];
            resourceToRow(r, row, false);
          }
        }
      }
    }

    private void loadGrid()
    {
      // Without a current project or task the rows are left as they are and only command state is
      // refreshed.
      if (mWorkingContext.CurrentProject != null
          && mWorkingContext.CurrentTask != null)
      {
        List<SymeRix.Resource> allResources = mWorkingContext.CurrentProject.Resources;

        if (mShowChildren)
          loadChildren(allResources);
        else
          loadSelected(allResources);
      }

      // Runs even when nothing was loaded, so commands are disabled once the task is gone.
      updateState();
    }

    private void resourceToRow(SymeRix.Resource resource, Row row, bool markAssigned)
    {
      // UserData is how grid_AfterEdit, grid_BeforeEdit, grid_OwnerDrawCell, OnItemRemoved and
      // setAssignment find the row's resource again.
      row.UserData = resource;
      Link assignment = resource.GetAssignment(mWorkingContext.CurrentTask);

      // "AD" comes from the caller's flag, not from whether an assignment exists; updateState and
      // grid_AfterEdit read it back as a bool.
      row["AD"] = markAssigned;
      row["DN"] = resource.DisplayName;
      row["Initials"] = resource.DisplayInitials;

      // With no assignment the "E" cell gets the number 0 rather than an effort display string.
      if (assignment == null)
        row["E"] = 0d;
      else
        row["E"] = UIUtilities.BuildEffortDisplayString(assignment.LevelOfEffort);

      // Work columns need both the assigned flag and an assignment; otherwise each shows the
      // literal "0d".
      if (markAssigned && assignment != null)
      {
        row["W"] = UIUtilities.BuildWorkDisplayString(mWorkingContext.CurrentTask.TimeTable, assignment.Work);
        row["WE"] = UIUtilities.BuildWorkDisplayString(mWorkingContext.CurrentTask.TimeTable, assignment.WorkEstimate);
        row["WA"] = UIUtilities.BuildWorkDisplayString(mWorkingContext.CurrentTask.TimeTable, assignment.WorkActual);
        row["WV"] = UIUtilities.BuildWorkDisplayString(mWorkingContext.CurrentTask.TimeTable, assignment.WorkVariance);
        row["WR"] = UIUtilities.BuildWorkDisplayString(mWorkingContext.CurrentTask.TimeTable, assignment.WorkRemaining);
      }
      else
      {
        row["W"] = "0d";
        row["WE"] = "0d";
        row["WA"] = "0d";
        row["WV"] = "0d";
        row["WR"] = "0d";
      }

      // Cost columns depend only on whether an assignment exists. Example: an unassigned resource
      // with hourly rate 50 shows Rate 50 and zero in every cost cell, while an assignment shows
      // its own rate.
      if (assignment == null)
      {
        row["Rate"] = resource.HourlyRate;
        row["CR"] = 0d;
        row["CRE"] = 0d;
        row["CRA"] = 0d;
        row["CRV"] = 0d;
        row["CRR"] = 0d;

        row["C1"] = 0d;
        row["CE1"] = 0d;
        row["CA1"] = 0d;
        row["CV1"] = 0d;

        row["C2"] = 0d;
        row["CE2"] = 0d;
        row["CA2"] = 0d;
        row["CV2"] = 0d;

        row["C3"] = 0d;
        row["CE3"] = 0d;
        row["CA3"] = 0d;
        row["CV3"] = 0d;

        row["C4"] = 0d;
        row["CE4"] = 0d;
        row["CA4"] = 0d;
        row["CV4"] = 0d;

        row["C5"] = 0d;
        row["CE5"] = 0d;
        row["CA5"] = 0d;
        row["CV5"] = 0d;

        row["C6"] = 0d;
        row["CE6"] = 0d;
        row["CA6"] = 0d;
        row["CV6"] = 0d;

        row["C7"] = 0d;
        row["CE7"] = 0d;
        row["CA7"] = 0d;
        row["CV7"] = 0d;

        row["C8"] = 0d;
        row["CE8"] = 0d;
        row["CA8"] = 0d;
        row["CV8"] = 0d;

        row["C9"] = 0d;
        row["CE9"] = 0d;
        row["CA9"] = 0d;
        row["CV9"] = 0d;

        row["C10"] = 0d;
        row["CE10"] = 0d;
        row["CA10"] = 0d;
        row["CV10"] = 0d;
      }
      else
      {
        row["Rate"] = assignment.HourlyRate;
        row["CR"] = assignment.Cost;
        row["CRE"] = assignment.CostEstimate;
        row["CRA"] = assignment.CostActual;
        row["CRV"] = assignment.CostVariance;
        row["CRR"] = assignment.CostRemaining;

        row["C1"] = assignment.Cost1;
        row["CE1"] = assignment.CostEstimate1;
        row["CA1"] = assignment.CostActual1;
        row["CV1"] = assignment.CostVariance1;

        row["C2"] = assignment.Cost2;
        row["CE2"] = assignment.CostEstimate2;
        row["CA2"] = assignment.CostActual2;
        row["CV2"] = assignment.CostVariance2;

        row["C3"] = assignment.Cost3;
        row["CE3"] = assignment.CostEstimate3;
        row["CA3"] = assignment.CostActual3;
        row["CV3"] = assignment.CostVariance3;

        row["C4"] = assignment.Cost4;
        row["CE4"] = assignment.CostEstimate4;
        row["CA4"] = assignment.CostActual4;
        row["CV4"] = assignment.CostVariance4;

        row["C5"] = assignment.Cost5;
        row["CE5"] = assignment.CostEstimate5;
        row["CA5"] = assignment.CostActual5;
        row["CV5"] = assignment.CostVariance5;

        row["C6"] = assignment.Cost6;
        row["CE6"] = assignment.CostEstimate6;
        row["CA6"] = assignment.CostActual6;
        row["CV6"] = assignment.CostVariance6;

        row["C7"] = assignment.Cost7;
        row["CE7"] = assignment.CostEstimate7;
        row["CA7"] = assignment.CostActual7;
        row["CV7"] = assignment.CostVariance7;

        row["C8"] = assignment.Cost8;
        row["CE8"] = assignment.CostEstimate8;
        row["CA8"] = assignment.CostActual8;
        row["CV8"] = assignment.CostVariance8;

        row["C9"] = assignment.Cost9;
        row["CE9"] = assignment.CostEstimate9;
        row["CA9"] = assignment.CostActual9;
        row["CV9"] = assignment.CostVariance9;

        row["C10"] = assignment.Cost10;
        row["CE10"] = assignment.CostEstimate10;
        row["CA10"] = assignment.CostActual10;
        row["CV10"] = assignment.CostVariance10;
      }
    }

    // Workspace Event Handlers

    private void OnBeforeWorkspaceSelected(object sender, IWorkspace iw)
    {
      // Removes channel and synchronization subscriptions from the outgoing workspace so that only
      // the selected workspace's channel and synchronization reload this grid.
      if (iw != null)
      {
        iw.Channel.AddItem -= mOnItemAddedHandler;
        iw.Channel.RemoveItem -= mOnItemRemovedHandler;
        iw.AfterSynchronize -= mOnAfterWorkspaceSynchronizedHandler;
      }
    }

    private void OnAfterWorkspaceSelected(object sender, IWorkspace iw)
    {
      if (iw != null)
      {
        iw.Channel.AddItem += mOnItemAddedHandler;
        iw.Channel.RemoveItem += mOnItemRemovedHandler;
        iw.AfterSynchronize += mOnAfterWorkspaceSynchronizedHandler;
      }
    }

    public void OnAfterWorkspaceSynchronized(object sender, IWorkspace iw)
    {
      // Events whose sender is this control are ignored, as are all events while the control is
      // hidden.
      if (!mIsVisible || sender == this)
        return;

      loadGrid();
    }

    private void OnBeforeTaskSelected(object sender, SymeRix.Task task)
    {
      if (mIsVisible)
      {
        // Dropping the old task's rows before the switch keeps them from being edited or drawn in
        // the meantime; updateState then sees only the header and disables Print and Overbooked.
        grid.Rows.Count = 1;
        updateState();
      }
    }

    private void OnAfterTaskSelected(object sender, SymeRix.Task task)
    {
      if (mIsVisible)
      {
        // loadGrid already ends with updateState, so the second call recomputes the same state.
        loadGrid();
        updateState();
      }
    }

    private void OnItemAdded(object sender, IBase ib)
    {
      // Only Member items trigger a reload, and it happens even while the control is hidden; other
      // items just refresh command state.
      if (ib is Member)
      {
        grid.Rows.Count = 1;
        loadGrid();
      }

      updateState();
    }

    private void OnItemRemoved(object sender, string id)
    {
      // The grid is rebuilt only when the removed ID belongs to a displayed row; rows with null
      // UserData are skipped, and one match is enough because the reload rebuilds every row.
      foreach (Row r in grid.Rows)
      {
        SymeRix.Resource resource = (SymeRix.Resource) r.UserData;
        if (resource != null && resource.ID == id)
        {
          grid.Rows.Count = 1;
          loadGrid();
          break;
        }
      }

      updateState();
    }

    private void OnBeforeCollaborationEvent(object sender, IWorkspace iw)
    {
    }

    private void OnAfterCollaborationEvent(object sender, IWorkspace iw)
    {
    }

    // Event Handling

    private void attachEvents(WorkingContext workingContext)
    {
      // Channel and synchronization events are not subscribed here; OnAfterWorkspaceSelected does
      // that per workspace.
      if (workingContext != null)
      {
        workingContext.BeforeWorkspaceSelected += mOnBeforeWorkspaceSelectedHandler;
        workingContext.AfterWorkspaceSelected += mOnAfterWorkspaceSelectedHandler;
        workingContext.BeforeTaskSelected += mOnBeforeTaskSelectedHandler;
        workingContext.AfterTaskSelected += mOnAfterTaskSelectedHandler;
        workingContext.RefreshResources += mOnRefreshResourcesHandler;
        workingContext.RefreshTaskConfiguration += mOnRefreshTaskConfigurationHandler;
      }
    }

    /// <summary>
    /// Mirrors attachEvents one for one so replacing the context removes every subscription it
    /// added.
    /// </summary>
    private void detachEvents(WorkingContext workingContext)
    {
      if (workingContext != null)
      {
        workingContext.BeforeWorkspaceSelected -= mOnBeforeWorkspaceSelectedHandler;
        workingContext.AfterWorkspaceSelected -= mOnAfterWorkspaceSelectedHandler;
        workingContext.BeforeTaskSelected -= mOnBeforeTaskSelectedHandler;
        workingContext.AfterTaskSelected -= mOnAfterTaskSelectedHandler;
        workingContext.RefreshResources -= mOnRefreshResourcesHandler;
        workingContext.RefreshTaskConfiguration -= mOnRefreshTaskConfigurationHandler;
      }
    }

    private void grid_AfterEdit(object sender, RowColEventArgs e)
    {
      // Edits on rows without a resource are cancelled. On a resource without an assignment for
      // the current task, only "AD" edits are kept, so ticking "AD" is the way an unassigned
      // resource is changed from the grid.
      Row row = grid.Rows[e.Row];
      Column column = grid.Cols[e.Col];
      SymeRix.Resource resource = (SymeRix.Resource) row.UserData;

      if (resource == null)
      {
        e.Cancel = true;
        return;
      }

      Link assignment = resource.GetAssignment(mWorkingContext.CurrentTask);

      if (assignment == null && column.Name != "AD")
      {
        e.Cancel = true;
        return;
      }

      // When the helper reports a change, other listeners are told to reload; this control's own
      // OnRefreshResources ignores it because the sender is this control.
      if (TaskGridHelper.CellEditToResource(grid, row, column, mWorkingContext.CurrentProject, mWorkingContext.CurrentTask, resource, assignment))
        mWorkingContext.FireRefreshResources(this);

      // The row is rebuilt from the model, using the edited "AD" value to decide whether the work
      // columns show real values or "0d".
      bool assigned = (bool) row["AD"];
      resourceToRow(resource, row, assigned);
    }

    private void OnRefreshResources(object sender)
    {
      // Skips its own refreshes, which grid_AfterEdit and setAssignment raise after they have
      // already updated the row.
      if (!mIsVisible || sender == this)
        return;

      loadGrid();
    }

    private void OnRefreshTaskConfiguration(object sender)
    {
      // Unlike the other handlers this runs whether or not the control is visible and does not
      // check the sender, so it also reacts to the refresh raised by grid_MouseDown.
      TaskGridHelper.InitializeProjectCosting(grid);
    }

    /// <summary>
    /// Places columns from index 1 onward in list order; names with no matching column are skipped
    /// without using up an index. Example: switches A, missing, B move A to 1 and B to 2.
    /// </summary>
    private void updateColumns(List<FieldSwitch> fieldSwitches)
    {
      int index = 1;

      foreach (FieldSwitch fs in fieldSwitches)
      {
        Column column = grid.Cols[fs.TDName];

        if (column != null)
        {
          column.Move(index++);
          column.Visible = fs.IsActive;
          column.Caption = fs.DisplayName;
        }
      }
    }

    private void grid_MouseDown(object sender, MouseEventArgs e)
    {
      // A right click on the header row opens the rename and reorder dialog for the clicked
      // column; OK raises a task configuration refresh.
      if (e.Button == MouseButtons.Right)
      {
        HitTestInfo hit = grid.HitTest(e.X, e.Y);
        if (hit.Row == 0)
        {
          Column column = grid.Cols[hit.Column];
          RenameReorderColumns rrc = new RenameReorderColumns(grid, mInitialColumnInfos, column.Name, false);
          if (rrc.ShowDialog(this) == DialogResult.OK)
            mWorkingContext.FireRefreshTaskConfiguration(this);
          // A form shown with ShowDialog is not disposed when it closes, so it is disposed here.
          rrc.Dispose();
        }
      }
    }

    private void grid_OwnerDrawCell(object sender, OwnerDrawCellEventArgs e)
    {
      Column column = grid.Cols[e.Col];

      // Only the Member column gets an image: the header always shows the member icon, and data
      // rows show it only when the row's resource is a member of the current channel, using the
      // overbooked icon when the resource reports Overbooked.
      if (column.Name == cMemberColumn)
      {
        Row row = grid.Rows[e.Row];
        if (row.Index == 0)
        {
          e.Image = CommonImages.SpaceMember;
        }
        else if (row.Index > 0)
        {
          SymeRix.Resource resource = (SymeRix.Resource) row.UserData;

          if (mWorkingContext != null && mWorkingContext.CurrentChannel != null && resource != null)
          {
            if (mWorkingContext.CurrentChannel.HasMember(resource.ID))
            {
              if (resource.Overbooked)
                e.Image = CommonImages.SpaceMemberOverbooked;
              else
                e.Image = CommonImages.SpaceMember;
            }
            else
              e.Image = null;
          }
          else
            e.Image = null;
        }
      }
    }

    private void updateState()
    {
      // Without a task every command is off and the resource columns are set for a Guest with no
      // ownership.
      if (mWorkingContext == null || mWorkingContext.CurrentTask == null)
      {
        commandAdd.Enabled = false;
        commandRemove.Enabled = false;
        commandOverbooked.Enabled = false;
        commandPrint.Enabled = false;
        TaskGridHelper.ChangeEditableResourceColumns(grid, Member.ROLES.Guest, false, false);
        return;
      }

      // Print and Overbooked need at least one data row besides the header.
      commandOverbooked.Enabled = grid.Rows.Count > 1;
      commandPrint.Enabled = grid.Rows.Count > 1;

      // Without a channel or current member, add and remove stay off and columns are set for a
      // Guest, still passing whether the task is a summary.
      if (mWorkingContext.CurrentChannel == null)
      {
        commandAdd.Enabled = false;
        commandRemove.Enabled = false;
        TaskGridHelper.ChangeEditableResourceColumns(grid, Member.ROLES.Guest, false,
                                                     mWorkingContext.CurrentTask.IsSummary);
        return;
      }

      Member member = mWorkingContext.CurrentChannel.CurrentMember;

      if (member == null)
      {
        commandAdd.Enabled = false;
        commandRemove.Enabled = false;
        TaskGridHelper.ChangeEditableResourceColumns(grid, Member.ROLES.Guest, false,
                                                     mWorkingContext.CurrentTask.IsSummary);
        return;
      }

      // Setup Permissions
      bool resourceOwner = false;
      if (grid.RowSel > 0)
      {
        Row row = grid.Rows[grid.RowSel];

        // "AD" is null on rows resourceToRow never filled, which leaves resourceOwner false.
        object o = row["AD"];
        if (o != null)
        {
          resourceOwner = (bool) o;

          if (member.Role == Member.ROLES.Guest)
            resourceOwner = false;
        }
      }

      // Managers can always add and remove; everyone else only when the selected row is marked
      // assigned. Example: a non-guest, non-manager member on an assigned row gets both enabled,
      // and on an unassigned row neither.
      commandAdd.Enabled = member.Role == Member.ROLES.Manager ? true : resourceOwner;
      commandRemove.Enabled = member.Role == Member.ROLES.Manager ? true : resourceOwner;
      TaskGridHelper.ChangeEditableResourceColumns(grid, member.Role, resourceOwner, mWorkingContext.CurrentTask.IsSummary);
    }

    public void Print()
    {
      // The preview title is built from the current task's display name; nothing prints without a
      // task.
      if (mWorkingContext != null && mWorkingContext.CurrentTask != null)
        grid.PrintGrid("Assignments for " + mWorkingContext.CurrentTask.DisplayName, PrintGridFlags.ShowPreviewDialog);
    }

    private void commandPrint_Click(object sender, ClickEventArgs e)
    {
      Print();
    }

    private void setAssignment(bool assigned)
    {
      // Guards run before anything changes, so a missing selection, project, resource or task
      // leaves the grid and model untouched.
      if (grid.RowSel < 1)
        return;
      
      if (mWorkingContext == null || mWorkingContext.CurrentProject == null)
        return;
      
      Row row = grid.Rows[grid.RowSel];
      SymeRix.Resource resource = (SymeRix.Resource) row.UserData;
      if (resource == null)
        return;
      
      SymeRix.Task task = mWorkingContext.CurrentTask;
      if (task == null)
        return;

      if (assigned)
      {
        // Assigning an already assigned resource or removing an unassigned one does nothing. A new
        // assignment takes the resource's own hourly rate and level of effort.
        if (!task.HasResource(resource))
        {
          row["AD"] = true;
          ProjectController.AssignResource(mWorkingContext.CurrentProject, task, resource, resource.HourlyRate, resource.LevelOfEffort);
          // OnRefreshResources ignores events sent by this control, so in this grid only the "AD"
          // cell of the row changes here.
          mWorkingContext.FireRefreshResources(this);
        }
      }
      else
      {
        if (task.HasResource(resource))
        {
          row["AD"] = false;
          ProjectController.Unassign(mWorkingContext.CurrentProject, task, resource);
          mWorkingContext.FireRefreshResources(this);
        }
      }
    }

    public void Add()
    {
      // Public so a host can do the same as the toolbar's Add Dependency command.
      setAssignment(true);
    }

    private void commandAdd_Click(object sender, ClickEventArgs e)
    {
      Add();
    }

    public void Remove()
    {
      // Public counterpart of the toolbar's Remove Dependency command.
      setAssignment(false);
    }

    private void commandRemove_Click(object sender, ClickEventArgs e)
    {
      Remove();
    }

    public void Overbooked()
    {
    }

    private void commandOverbooked_Click(object sender, ClickEventArgs e)
    {
      Overbooked();
    }

    private void grid_BeforeEdit(object sender, RowColEventArgs e)
    {
      Row row = grid.Rows[e.Row];
      Column column = grid.Cols[e.Col];

      // When the workspace includes assignment costs, cells in the "C", "CE" and "CA" columns are
      // not editable.
      if (column.Name == "C" || column.Name == "CE" || column.Name == "CA")
      {
        if (mWorkingContext.CurrentWorkspace.IncludeAssignmentCosts)
        {
          e.Cancel = true;
          return;
        }
      }

      SymeRix.Resource resource = (SymeRix.Resource)row.UserData;

      if (resource == null)
      {
        e.Cancel = true;
        return;
      }

      if (mWorkingContext.CurrentTask == null)
      {
        e.Cancel = true;
        return;
      }

      Link assignment = resource.GetAssignment(mWorkingContext.CurrentTask);
      // Same rule as grid_AfterEdit: without an assignment only "AD" may be edited.
      if (assignment == null && column.Name != "AD")
      {
        e.Cancel = true;
        return;
      }

      // Swaps the shown work text for duration text before the editor opens; grid_AfterEdit puts
      // the work text back through resourceToRow.
      pushCellData(column.Name, column.Index, row, mWorkingContext.CurrentTask, assignment);
    }

    private void pushCellData(string colName, int colIndex, Row row, SymeRix.Task task, Link assignment)
    {
      // Only the four work columns are rewritten; "AD" is not among them, so the null assignment
      // grid_BeforeEdit allows for "AD" is never read.
      if (colName == "W")
        row[colIndex] = UIUtilities.BuildDurationDisplayString(task.TimeTable, assignment.Work);
      else if (colName == "WE")
        row[colIndex] = UIUtilities.BuildDurationDisplayString(task.TimeTable, assignment.WorkEstimate);
      else if (colName == "WA")
        row[colIndex] = UIUtilities.BuildDurationDisplayString(task.TimeTable, assignment.WorkActual);
      else if (colName == "WR")
        row[colIndex] = UIUtilities.BuildDurationDisplayString(task.TimeTable, assignment.WorkRemaining);
    }

    private void grid_AfterSelChange(object sender, RangeEventArgs e)
    {
      // Permissions depend on the selected row's "AD" value, so every selection change recomputes
      // them.
      updateState();
    }

    private void commandShowAll_Click(object sender, ClickEventArgs e)
    {
      // Flips between the two listing modes, updating the icon and tooltip to match the new mode.
      if (mShowChildren)
      {
        commandShowAll.Image = CommonImages.GenericShowSelected24;
        commandShowAll.ToolTipText = ProjectConfiguration.ResourceShowSelectedToolTip;
        mShowChildren = false;
      }
      else
      {
        commandShowAll.Image = CommonImages.GenericShowChildren24;
        commandShowAll.ToolTipText = ProjectConfiguration.ResourceShowChildrenToolTip;
        mShowChildren = true;
      }

      // Rows are not cut back to the header first; loadGrid resizes them when a project and task
      // exist.
      loadGrid();
    }

    // Settings

    public void LoadWindowSettings()
    {
      Logger.EnteringMethod();
      
      try
      {
        // Only width and visibility are restored; saved names without a matching column are
        // ignored and column order is left as it is.
        List<ColumnInfo> columnInfos = ColumnInfo.ToList(UIConfiguration.AssignmentGridColumnInfo);
        foreach (ColumnInfo ci in columnInfos)
        {
          Column c = grid.Cols[ci.TDName];

          if (c != null)
          {
            c.Width = ci.Width;
            c.Visible = ci.Visible;
          }
        }
      }
      catch (Exception ex)
      {
        // A bad saved value is logged instead of thrown; columns updated before the failure keep
        // their new settings.
        Logger.LogException(ex);
      }

      Logger.ExitingMethod();
    }

    public void SaveWindowSettings(FormWindowState formWindowState)
    {
      Logger.EnteringMethod();
      
      try
      {
        // Saves every column in its current order, including hidden ones, in the string format
        // LoadWindowSettings reads back.
        List<ColumnInfo> columnInfos = new List<ColumnInfo>();

        ColumnInfo columnInfo;
        foreach (Column c in grid.Cols)
        {
          columnInfo = new ColumnInfo(c.Name, c.Width, c.Visible);
          columnInfos.Add(columnInfo);
        }

        UIConfiguration.AssignmentGridColumnInfo = ColumnInfo.ToString(columnInfos);
      }
      catch (Exception ex)
      {
        Logger.LogException(ex);
      }
      
      Logger.ExitingMethod();
    }
  }
}
