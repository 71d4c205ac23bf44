/*
 * Hosts a task grid and a Gantt chart side by side in a split container under a command toolbar,
 * and keeps the two views in step. Both views share one WorkingContext and one
 * PaintableCollection, which the property setters push down to them. Toolbar, menu, grid and Gantt
 * command clicks all go to OnCommandClick, which dispatches on the command's Name (or, for
 * drop-down menus, on the name stored in UserData). A timer ticks both views and periodically
 * recomputes the current project. Printing merges the grid and Gantt print images into one bitmap
 * and prints it in page-sized tiles.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;
using C1.Win.C1Command;

using GaldaBex;
using MinoNor;
using IxlaRen;
using TDINETMemberModel;
using WelsaVio.Common.Palette;
using DorveNex;
using BelteVel;
using BelteVel.Forms;
using MeldaNo;
using SymeRix;
using TimeScales = WelsaVio.Common.Constants.Painting.TimeScales;


namespace VeldeTra
{
  public partial class GridGantt : UserControl
  {
    #region Members

    /// <summary>
    /// Identifies which of the two hosted views has input focus; Unknown means neither does.
    /// </summary>
    public enum Tools
    {
      Unknown,
      TaskGrid,
      TaskGantt,
    }

    /// <summary>
    /// Kept as a field so Print attaches the same delegate to every PrintDocument it creates.
    /// </summary>
    PrintPageEventHandler mPrintPageEventHandler = null;

    /// <summary>
    /// These four delegates are created once in the constructor, and each is both added to and
    /// removed from a context's events, so attach and detach always handle the same instances.
    /// </summary>
    WorkspaceHandler mOnBeforeWorkspaceAddedHandler = null;
    WorkspaceHandler mOnAfterWorkspaceAddedHandler = null;
    RemoveItemHandler mOnBeforeWorkspaceRemovedHandler = null;
    RemoveItemHandler mOnAfterWorkspaceRemovedHandler = null;

    /// <summary>
    /// The shared context. Its setter moves the workspace event subscriptions from the old context
    /// to the new one.
    /// </summary>
    private WorkingContext mWorkingContext = null;
    /// <summary>
    /// Shared with both views. It also resolves the composite task IDs that Undo uses to restore
    /// the selection.
    /// </summary>
    private PaintableCollection mPaintableCollection = null;

    /// <summary>
    /// Counts timer ticks between project recomputations. timer1_OnTick resets it to 0 after each
    /// ComputeAll.
    /// </summary>
    private int mTickCount = 0;


    /// <summary>
    /// The merged grid-plus-Gantt bitmap for the print job in progress. buildPages creates it and
    /// Print disposes it when the job ends.
    /// </summary>
    private Image mPrintImage = null;
    /// <summary>
    /// Replaced by buildPages on the first page of every job, before it is read.
    /// </summary>
    private int mTotalPrintPages = 10;
    /// <summary>
    /// Index into mPrintRectangles of the next tile to print. Print resets it to 0, which makes the
    /// first PrintPage event rebuild the pages.
    /// </summary>
    private int mCurrentPrintPage = 0;
    /// <summary>
    /// Source rectangles within mPrintImage, one per printed page, in column-major order.
    /// </summary>
    private Rectangle[] mPrintRectangles = null;


    /// <summary>
    /// Replaces the shared context and hands it to both views and, if one is set, to the paintable
    /// collection.
    /// </summary>
    public WorkingContext WorkingContext
    {
      set
      {
        // Detach comes before the field is overwritten, so the old context stops raising workspace
        // events into this control.
        detachWorkingContext(mWorkingContext);
        mWorkingContext = value;
        attachWorkingContext(mWorkingContext);

        taskGantt1.WorkingContext = value;
        taskGrid1.WorkingContext = value;

        // This guard matters only during construction order. The constructor sets
        // PaintableCollection first, so the collection already exists when this runs there.
        if (mPaintableCollection != null)
        {
          mPaintableCollection.WorkingContext = value;
        }
      }

      get
      {
        return mWorkingContext;
      }
    }

    /// <summary>
    /// Setting Unknown changes nothing. Setting a view moves keyboard focus to it.
    /// </summary>
    public Tools ActiveTool
    {
      set
      {
        switch (value)
        {
          case Tools.TaskGrid:
            taskGrid1.Focus();
            break;

          case Tools.TaskGantt:
            taskGantt1.Focus();
            break;
        }
      }

      // Focused reports only the control itself, so focus held by a child of either view reads as
      // Unknown.
      get
      {
        if (taskGrid1.Focused) return Tools.TaskGrid;
        if (taskGantt1.Focused) return Tools.TaskGantt;
        return Tools.Unknown;
      }
    }

    /// <summary>
    /// Stores the collection and gives the same instance to the grid and the Gantt, so both paint
    /// from one set of items.
    /// </summary>
    public PaintableCollection PaintableCollection
    {
      set
      {
        mPaintableCollection = value;
        taskGrid1.PaintableCollection = value;
        taskGantt1.PaintableCollection = value;
      }

      get
      {
        return mPaintableCollection;
      }
    }

    /// <summary>
    /// Read straight from the shared context on each call, so it follows whatever workspace the
    /// context currently has selected.
    /// </summary>
    public IWorkspace CurrentWorkspace
    {
      get
      {
        return mWorkingContext.CurrentWorkspace;
      }
    }

    public WelsaVio.Grid.Task.TaskGrid TaskGrid
    {
      get
      {
        return taskGrid1;
      }
    }

    public WelsaVio.Gantt.TALLEVELGantt TaskGantt
    {
      get
      {
        return taskGantt1;
      }
    }

    /// <summary>
    /// ViewSchedule, ViewEstimates and ViewActuals store nothing here; each reads and writes the
    /// Gantt's own property.
    /// </summary>
    public bool ViewSchedule
    {
      set
      {
        taskGantt1.ViewSchedule = value;
      }

      get
      {
        return taskGantt1.ViewSchedule;
      }
    }

    public bool ViewEstimates
    {
      set
      {
        taskGantt1.ViewEstimates = value;
      }

      get
      {
        return taskGantt1.ViewEstimates;
      }
    }

    public bool ViewActuals
    {
      set
      {
        taskGantt1.ViewActuals = value;
      }

      get
      {
        return taskGantt1.ViewActuals;
      }
    }

    #endregion

    #region Constructor, and other public methods

    public GridGantt()
    {

      // The designer must build the controls and commands first, because InitializeConfiguration
      // overwrites their texts and images.
      InitializeComponent();                           
      InitializeConfiguration();                       

      // The handler delegates are created before WorkingContext is assigned below.
      // attachWorkingContext subscribes these fields, and unset fields would subscribe nothing.
      mPrintPageEventHandler = new PrintPageEventHandler(HandlePrintPageEvent);

      mOnBeforeWorkspaceAddedHandler = new WorkspaceHandler(OnBeforeWorkspaceAdded);
      mOnAfterWorkspaceAddedHandler = new WorkspaceHandler(OnAfterWorkspaceAdded);
      mOnBeforeWorkspaceRemovedHandler = new RemoveItemHandler(OnBeforeWorkspaceRemoved);
      mOnAfterWorkspaceRemovedHandler = new RemoveItemHandler(OnAfterWorkspaceRemoved);

      // The collection is set before the context so that the WorkingContext setter can also hand
      // the new context to this collection.
      PaintableCollection = new PaintableCollection();
      WorkingContext = new WorkingContext();
    }

    /// <summary>
    /// Opens the configuration form with the list of text keys it may edit. When the form is
    /// accepted, the command texts and images are reapplied at once.
    /// </summary>
    public void EditConfiguration()
    {
      List<string> lst = new List<string>();
      lst.Add("Save");
      lst.Add("SaveToolTip");
      lst.Add("CommandSynchronize");
      lst.Add("CommandSynchronizeToolTip");
      lst.Add("CommandPrint");
      lst.Add("CommandPrintToolTip");
      lst.Add("CommandReport");
      lst.Add("CommandReportToolTip");
      lst.Add("CommandExport");
      lst.Add("CommandExportToolTip");
      lst.Add("InsertTaskBelow");
      lst.Add("InsertTaskBelowToolTip");
      lst.Add("InsertTaskAbove");
      lst.Add("InsertTaskAboveToolTip");
      lst.Add("InsertTaskSub");
      lst.Add("InsertTaskSubToolTip");
      lst.Add("InsertMilestoneBelow");
      lst.Add("InsertMilestoneBelowToolTip");
      lst.Add("InsertMilestoneAbove");
      lst.Add("InsertMilestoneAboveToolTip");
      lst.Add("InsertMilestoneSub");
      lst.Add("InsertMilestoneSubToolTip");
      lst.Add("CommandOutdent");
      lst.Add("OutdentToolTip");
      lst.Add("CommandIndent");
      lst.Add("IndentToolTip");
      lst.Add("CommandUndo");
      lst.Add("CommandUndoToolTip");
      lst.Add("CommandCut");
      lst.Add("CommandCutToolTip");
      lst.Add("CommandCopy");
      lst.Add("CommandCopyToolTipName");
      lst.Add("CommandPaste");
      lst.Add("CommandPasteToolTip");
      lst.Add("CommandDelete");
      lst.Add("CommandDeleteToolTip");
      lst.Add("CommandExpandAll");
      lst.Add("CommandExpandAllToolTip");
      lst.Add("CommandCollapseAll");
      lst.Add("CommandCollapseAllToolTip");
      lst.Add("CommandPrevUnread");
      lst.Add("CommandPrevUnreadToolTip");
      lst.Add("CommandNextUnread");
      lst.Add("CommandNextUnreadToolTip");
      lst.Add("CommandShowAllTasks");
      lst.Add("CommandShowThisWeeksTasks");
      lst.Add("CommandShowNextWeeksTask");
      lst.Add("CommandShowLateTasks");
      lst.Add("CommandShowBlockedTasks");
      lst.Add("CommandShowIncompleteTasks");
      lst.Add("CommandShowOnTrackTasks");
      lst.Add("CommandShowCompletedTasks");
      lst.Add("CommandShowOverbookedTasks");
      lst.Add("CommandShowOverBudgetTasks");
      lst.Add("CommandShowUnderBudgetTasks");
      lst.Add("CommandShowUpdatedTasks");
      lst.Add("CommandShowTasksWithContent");
      lst.Add("CommandShowSummaryTasksOnly");
      lst.Add("CommandShowMilestonesOnly");
      lst.Add("CommandScale");
      lst.Add("CommandScaleHours");
      lst.Add("CommandScaleDays");
      lst.Add("CommandScaleWeeks");
      lst.Add("CommandScaleMonths");
      lst.Add("CommandScaleQuarters");
      lst.Add("CommandScaleYears");

      FenvoVan.Forms.Project.Configuration frm = new FenvoVan.Forms.Project.Configuration(lst);

      if (frm.ShowDialog(this) == DialogResult.OK)
      {
        InitializeConfiguration();
      }
      // Disposed whether the dialog was accepted or cancelled.
      frm.Dispose();
    }

    /// <summary>
    /// Loads every toolbar and menu image, caption and tooltip from ProjectConfiguration, then asks
    /// the grid and Gantt to reload theirs. It runs from the constructor and again after
    /// EditConfiguration is accepted.
    /// </summary>
    public void InitializeConfiguration()
    {
      Logger.EnteringMethod();

      commandSave.Image = BelteVel.CommonImages.CommandSave;
      commandSave.Text = ProjectConfiguration.CommandSave;
      commandSave.ToolTipText = ProjectConfiguration.CommandSaveToolTip;

      commandSynchronize.Image = BelteVel.CommonImages.CommandUpdate;
      commandSynchronize.Text = ProjectConfiguration.CommandSynchronize;
      commandSynchronize.ToolTipText = ProjectConfiguration.CommandSynchronizeToolTip;

      commandPrint.Image = BelteVel.CommonImages.CommandPrint;
      commandPrint.Text = ProjectConfiguration.CommandPrint;
      commandPrint.ToolTipText = ProjectConfiguration.CommandPrintToolTip;

      commandReport.Image = BelteVel.CommonImages.CommandReport;
      commandReport.Text = ProjectConfiguration.CommandReport;
      commandReport.ToolTipText = ProjectConfiguration.CommandReportToolTip;

      commandExport.Image = BelteVel.CommonImages.CommandExport;
      commandExport.Text = ProjectConfiguration.CommandExport;
      commandExport.ToolTipText = ProjectConfiguration.CommandExportToolTip;

      commandAddTask.Image = BelteVel.CommonImages.CommandInsertTaskBelow;
      commandAddTask.Text = ProjectConfiguration.CommandInsertTaskBelow;
      commandAddTask.ToolTipText = ProjectConfiguration.CommandInsertTaskBelowToolTip;
      // Clicking the Add Task menu button itself, rather than one of its items, reaches
      // OnCommandClick as a menu whose UserData names the command to run, so the bare button
      // inserts a task below.
      commandAddTask.UserData = commandInsertTaskBelow.Name;

      commandInsertTaskAbove.Image = BelteVel.CommonImages.CommandInsertTaskAbove;
      commandInsertTaskAbove.Text = ProjectConfiguration.CommandInsertTaskAbove;
      commandInsertTaskAbove.ToolTipText = ProjectConfiguration.CommandInsertTaskAboveToolTip;

      commandInsertLinkedTaskAbove.Image = BelteVel.CommonImages.CommandInsertTaskAboveLinked;
      commandInsertLinkedTaskAbove.Text = ProjectConfiguration.CommandInsertTaskAboveLinked;
      commandInsertLinkedTaskAbove.ToolTipText = ProjectConfiguration.CommandInsertTaskAboveLinkedToolTip;

      commandInsertTaskSub.Image = BelteVel.CommonImages.CommandInsertTaskSub;
      commandInsertTaskSub.Text = ProjectConfiguration.CommandInsertTaskSub;
      commandInsertTaskSub.ToolTipText = ProjectConfiguration.CommandInsertTaskSubToolTip;

      commandInsertTaskBelow.Image = BelteVel.CommonImages.CommandInsertTaskBelow;
      commandInsertTaskBelow.Text = ProjectConfiguration.CommandInsertTaskBelow;
      commandInsertTaskBelow.ToolTipText = ProjectConfiguration.CommandInsertTaskBelowToolTip;

      commandInsertLinkedTaskBelow.Image = BelteVel.CommonImages.CommandInsertTaskBelowLinked;
      commandInsertLinkedTaskBelow.Text = ProjectConfiguration.CommandInsertTaskBelowLinked;
      commandInsertLinkedTaskBelow.ToolTipText = ProjectConfiguration.CommandInsertTaskBelowLinkedToolTip;

      commandAddMilestone.Image = BelteVel.CommonImages.CommandInsertMilestoneBelow;
      commandAddMilestone.Text = ProjectConfiguration.CommandInsertMilestoneBelow;
      commandAddMilestone.ToolTipText = ProjectConfiguration.CommandInsertMilestoneBelowToolTip;
      // Likewise, the bare Add Milestone button dispatches as Insert Milestone Below.
      commandAddMilestone.UserData = commandInsertMilestoneBelow.Name;

      commandInsertMilestoneAbove.Image = BelteVel.CommonImages.CommandInsertMilestoneAbove;
      commandInsertMilestoneAbove.Text = ProjectConfiguration.CommandInsertMilestoneAbove;
      commandInsertMilestoneAbove.ToolTipText = ProjectConfiguration.CommandInsertMilestoneAboveToolTip;

      commandInsertLinkedMilestoneAbove.Image = BelteVel.CommonImages.CommandInsertMilestoneAboveLinked;
      commandInsertLinkedMilestoneAbove.Text = ProjectConfiguration.CommandInsertMilestoneAboveLinked;
      commandInsertLinkedMilestoneAbove.ToolTipText = ProjectConfiguration.CommandInsertMilestoneAboveLinkedToolTip;

      commandInsertMilestoneSub.Image = BelteVel.CommonImages.CommandInsertMilestoneSub;
      commandInsertMilestoneSub.Text = ProjectConfiguration.CommandInsertMilestoneSub;
      commandInsertMilestoneSub.ToolTipText = ProjectConfiguration.CommandInsertMilestoneSubToolTip;

      commandInsertMilestoneBelow.Image = BelteVel.CommonImages.CommandInsertMilestoneBelow;
      commandInsertMilestoneBelow.Text = ProjectConfiguration.CommandInsertMilestoneBelow;
      commandInsertMilestoneBelow.ToolTipText = ProjectConfiguration.CommandInsertMilestoneBelowToolTip;

      commandInsertLinkedMilestoneBelow.Image = BelteVel.CommonImages.CommandInsertMilestoneBelowLinked;
      commandInsertLinkedMilestoneBelow.Text = ProjectConfiguration.CommandInsertMilestoneBelowLinked;
      commandInsertLinkedMilestoneBelow.ToolTipText = ProjectConfiguration.CommandInsertMilestoneBelowLinkedToolTip;

      commandOutdent.Image = BelteVel.CommonImages.CommandOutdent;
      commandOutdent.Text = ProjectConfiguration.CommandOutdent;
      commandOutdent.ToolTipText = ProjectConfiguration.CommandOutdentToolTip;

      commandIndent.Image = BelteVel.CommonImages.CommandIndent;
      commandIndent.Text = ProjectConfiguration.CommandIndent;
      commandIndent.ToolTipText = ProjectConfiguration.CommandIndentToolTip;

      commandUndo.Image = BelteVel.CommonImages.CommandUndo;
      commandUndo.Text = ProjectConfiguration.CommandUndo;
      commandUndo.ToolTipText = ProjectConfiguration.CommandUndoToolTip;

      commandCut.Image = BelteVel.CommonImages.CommandCut;
      commandCut.Text = ProjectConfiguration.CommandCut;
      commandCut.ToolTipText = ProjectConfiguration.CommandCutToolTip;

      commandCopy.Image = BelteVel.CommonImages.CommandCopy;
      commandCopy.Text = ProjectConfiguration.CommandCopy;
      commandCopy.ToolTipText = ProjectConfiguration.CommandCopyToolTip;

      commandPaste.Image = BelteVel.CommonImages.CommandPaste;
      commandPaste.Text = ProjectConfiguration.CommandPaste;
      commandPaste.ToolTipText = ProjectConfiguration.CommandPasteToolTip;

      commandDelete.Image = BelteVel.CommonImages.CommandDelete;
      commandDelete.Text = ProjectConfiguration.CommandDelete;
      commandDelete.ToolTipText = ProjectConfiguration.CommandDeleteToolTip;

      // collapseAll  
      commandCollapseAll.Image = BelteVel.CommonImages.CommandCollapseAll;
      commandCollapseAll.Text = ProjectConfiguration.CommandCollapseAll;
      commandCollapseAll.ToolTipText = ProjectConfiguration.CommandCollapseAllToolTip;

      // expandAll 
      commandExpandAll.Image = BelteVel.CommonImages.CommandExpandAll;
      commandExpandAll.Text = ProjectConfiguration.CommandExpandAll;
      commandExpandAll.ToolTipText = ProjectConfiguration.CommandExpandAllToolTip;

      commandPrevUnread.Image = BelteVel.CommonImages.CommandPrevUnread;
      commandPrevUnread.Text = ProjectConfiguration.CommandPrevUnread;
      commandPrevUnread.ToolTipText = ProjectConfiguration.CommandPrevUnreadToolTip;

      commandNextUnread.Image = BelteVel.CommonImages.CommandNextUnread;
      commandNextUnread.Text = ProjectConfiguration.CommandNextUnread;
      commandNextUnread.ToolTipText = ProjectConfiguration.CommandNextUnreadToolTip;

      // Filter and timescale items get captions only; images are set just for the toolbar commands
      // above.
      commandShowAllTasks.Text = ProjectConfiguration.CommandShowAll;
      commandShowUpdatedTasks.Text = ProjectConfiguration.CommandShowUpdatedTasks;
      commandShowToDoTasks.Text = ProjectConfiguration.CommandShowToDoTasks;
      commandShowThisWeeksTasks.Text = ProjectConfiguration.CommandShowThisWeeksTasks;
      commandShowNextWeeksTasks.Text = ProjectConfiguration.CommandShowNextWeeksTasks;
      commandShowLateTasks.Text = ProjectConfiguration.CommandShowLateTasks;
      commandShowBlockedTasks.Text = ProjectConfiguration.CommandShowBlockedTasks;
      commandShowIncompleteTasks.Text = ProjectConfiguration.CommandShowIncompleteTasks;
      commandShowOnTrackTasks.Text = ProjectConfiguration.CommandShowOnTrackTasks;
      commandShowCompletedTasks.Text = ProjectConfiguration.CommandShowCompletedTasks;
      commandShowOverBudgetTasks.Text = ProjectConfiguration.CommandShowOverBudgetTasks;
      commandShowUnderBudgetTasks.Text = ProjectConfiguration.CommandShowUnderBudgetTasks;
      commandShowTasksWithContent.Text = ProjectConfiguration.CommandShowTasksWithContent;
      commandShowTasksWithHyperlinks.Text = ProjectConfiguration.CommandShowTasksWithHyperlinks;
      commandShowSummaryTasksOnly.Text = ProjectConfiguration.CommandShowSummaryTasksOnly;
      commandShowTasksOnly.Text = ProjectConfiguration.CommandShowTasksOnly;
      commandShowMilestonesOnly.Text = ProjectConfiguration.CommandShowMilestonesOnly;
      commandShowTasksAndMilestones.Text = ProjectConfiguration.CommandShowTasksAndMilestones;

      commandScale.Text = ProjectConfiguration.CommandScale;
      commandInHours.Text = ProjectConfiguration.CommandScaleHours;
      commandInDays.Text = ProjectConfiguration.CommandScaleDays;
      commandInWeeks.Text = ProjectConfiguration.CommandScaleWeeks;
      commandInMonths.Text = ProjectConfiguration.CommandScaleMonths;
      commandInQuarters.Text = ProjectConfiguration.CommandScaleQuarters;
      commandInYears.Text = ProjectConfiguration.CommandScaleYears;

      commandResourceFilter.Text = ProjectConfiguration.CommandResourceFilter;

      // The child views are configured after this control's own commands, so their settings come
      // from the same configuration state.
      taskGrid1.InitializeConfiguration();
      taskGantt1.InitializeConfiguration();

      Logger.ExitingMethod();
    }
    #endregion

    #region Methods
    /// <summary>
    /// Subscribes the four workspace add and remove handlers to a context; a null context is
    /// skipped.
    /// </summary>
    private void attachWorkingContext(WorkingContext wc)
    {
      if (wc != null)
      {
        wc.BeforeWorkspaceAdded += mOnBeforeWorkspaceAddedHandler;
        wc.AfterWorkspaceAdded += mOnAfterWorkspaceAddedHandler;
        wc.BeforeWorkspaceRemoved += mOnBeforeWorkspaceRemovedHandler;
        wc.AfterWorkspaceRemoved += mOnAfterWorkspaceRemovedHandler;
      }
    }

    /// <summary>
    /// Mirror of attachWorkingContext. Removing the same delegate fields leaves no subscription
    /// from this control on the old context.
    /// </summary>
    private void detachWorkingContext(WorkingContext wc)
    {
      if (wc != null)
      {
        wc.BeforeWorkspaceAdded -= mOnBeforeWorkspaceAddedHandler;
        wc.AfterWorkspaceAdded -= mOnAfterWorkspaceAddedHandler;
        wc.BeforeWorkspaceRemoved -= mOnBeforeWorkspaceRemovedHandler;
        wc.AfterWorkspaceRemoved -= mOnAfterWorkspaceRemovedHandler;
      }
    }

    /// <summary>
    /// Lays out the split container by hand, directly below the toolbar and filling the rest of the
    /// control. For example, a control 444 high with a 28-high toolbar gives the split container
    /// Top 28 and Height 416.
    /// </summary>
    private void sizeChanged()
    {
      Logger.EnteringMethod();

      splitContainer1.Top = c1ToolBar1.Bottom;
      splitContainer1.Height = Height - c1ToolBar1.Height;

      c1ToolBar1.Width = Width;
      splitContainer1.Width = Width;

      Logger.ExitingMethod();
    }

    /// <summary>
    /// Both Layout and SizeChanged call sizeChanged, so the layout is redone both on resize and
    /// whenever WinForms lays the control out again.
    /// </summary>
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


    /// <summary>
    /// Copies the grid's vertical offset to the Gantt so the bars stay level with their grid rows
    /// after the grid scrolls.
    /// </summary>
    private void taskGrid1_AfterScroll(object sender)
    {
      Logger.EnteringMethod();

      taskGantt1.TopOffset = taskGrid1.TopOffset;

      Logger.ExitingMethod();
    }

    /// <summary>
    /// A paint triggered in the grid repaints the Gantt, and the handler below does the reverse, so
    /// changes made in either view show in both.
    /// </summary>
    private void taskGrid1_CausalPaint(object sender)
    {
      Logger.EnteringMethod();

      taskGantt1.Refresh();

      Logger.ExitingMethod();
    }

    private void taskGantt1_CausalPaint(object sender, IPaintable ip)
    {
      Logger.EnteringMethod();

      taskGrid1.Refresh();

      Logger.ExitingMethod();
    }

    /// <summary>
    /// Central dispatcher for toolbar commands, member commands and clicks forwarded from the grid
    /// and Gantt. It resolves a name, then runs the first branch whose name matches; anything
    /// unmatched is tried as a resource-filter entry.
    /// </summary>
    void OnCommandClick(object sender, CommandClickEventArgs e)          
    {
      Logger.EnteringMethod();

      C1.Win.C1Command.C1Command command = e.Command;
      string commandName = null;

      // A drop-down menu's own Name is never matched. Instead, its UserData holds the name of the
      // item it stands for, such as Insert Task Below for the Add Task button.
      if (command is C1CommandMenu)
      {
        C1CommandMenu menu = (C1CommandMenu)command;
        commandName = (string)menu.UserData;
      }
      else
      {
        commandName = command.Name;
      }

      // The string literals match command names that are not declared in this control; clicks
      // forwarded from the grid and Gantt also pass through this method.
      if (commandName == "commandBrowseTask")
      {
        BrowseTask();
      }
      else if (commandName == commandCut.Name)
      {
        Cut();
      }
      else if (commandName == commandCopy.Name)
      {
        Copy();
      }
      else if (commandName == commandPaste.Name)
      {                                         
        Paste();
      }
      else if (commandName == commandDelete.Name)
      {
        Delete();
      }
      else if (commandName == commandInsertTaskBelow.Name)
      {
        // The first argument selects a milestone (true) or a task (false), and the last selects
        // the linked variant.
        taskGrid1.TaskNewBelow(false, ProjectConfiguration.NewTask, false);
      }
      else if (commandName == commandInsertLinkedTaskBelow.Name)
      {
        taskGrid1.TaskNewBelow(false, ProjectConfiguration.NewTask, true);
      }
      else if (commandName == commandInsertTaskAbove.Name)
      {
        taskGrid1.TaskNewAbove(false, ProjectConfiguration.NewTask, false);
      }
      else if (commandName == commandInsertLinkedTaskAbove.Name)
      {
        taskGrid1.TaskNewAbove(false, ProjectConfiguration.NewTask, true);
      }
      else if (commandName == commandInsertTaskSub.Name)
      {
        taskGrid1.TaskNewSub(false, ProjectConfiguration.NewTask);
      }
      else if (commandName == commandInsertMilestoneBelow.Name)
      {
        taskGrid1.TaskNewBelow(true, ProjectConfiguration.NewMilestone, false);
      }
      else if (commandName == commandInsertLinkedMilestoneBelow.Name)
      {
        taskGrid1.TaskNewBelow(true, ProjectConfiguration.NewMilestone, true);
      }
      else if (commandName == commandInsertMilestoneAbove.Name)
      {
        taskGrid1.TaskNewAbove(true, ProjectConfiguration.NewMilestone, false);
      }
      else if (commandName == commandInsertLinkedMilestoneAbove.Name)
      {
        taskGrid1.TaskNewAbove(true, ProjectConfiguration.NewMilestone, true);
      }
      else if (commandName == commandInsertMilestoneSub.Name)
      {
        taskGrid1.TaskNewSub(true, ProjectConfiguration.NewMilestone);
      }
      else if (commandName == commandOutdent.Name)
      {
        OutdentTask();
      }
      else if (commandName == commandIndent.Name)
      {
        IndentTask();
      }
      else if (commandName == "commandMarkComplete")
      {
        MarkTaskComplete();
      }
      else if (commandName == commandCollapseAll.Name)
      {
        CollapseAll();
      }
      else if (commandName == commandExpandAll.Name)
      {
        ExpandAll();
      }
      else if (commandName == commandNextUnread.Name)
      {
        NextUnreadTask();
      }
      else if (commandName == commandPrevUnread.Name)
      {
        PrevUnreadTask();
      }
      else if (commandName == commandSave.Name)
      {
        // Save writes every workspace in the context, not just the current one.
        foreach (IWorkspace workspace in mWorkingContext.Workspaces)
        {
          Domain.SaveWorkspace(workspace.ID);
        }
      }
      else if (commandName == commandShowAllTasks.Name)
      {
        // Each filter branch follows the same order. It unchecks the item for the filter still
        // active, records the new filter's name in WorkspaceConfiguration, applies the filter to
        // the grid, sets the drop-down's caption and UserData to the chosen item, and checks that
        // item. Unchecking before the grid filter changes is what clears the old tick.
        checkCommand(taskGrid1.CurrentTaskFilter, false);
        WorkspaceConfiguration.ActiveTaskFilter = ProjectConfiguration.TaskFilters.AllTasks.ToString();
        taskGrid1.CurrentTaskFilter = ProjectConfiguration.TaskFilters.AllTasks;
        commandTaskFilter.Text = commandShowAllTasks.Text;
        // With UserData set, a later click on the drop-down button itself reapplies the filter
        // chosen last.
        commandTaskFilter.UserData = commandShowAllTasks.Name;
        checkCommand(taskGrid1.CurrentTaskFilter, true);
      }
      else if (commandName == commandShowToDoTasks.Name)
      {
        checkCommand(taskGrid1.CurrentTaskFilter, false);
        WorkspaceConfiguration.ActiveTaskFilter = ProjectConfiguration.TaskFilters.ToDo.ToString();
        taskGrid1.CurrentTaskFilter = ProjectConfiguration.TaskFilters.ToDo;
        commandTaskFilter.Text = commandShowToDoTasks.Text;
        commandTaskFilter.UserData = commandShowToDoTasks.Name;
        checkCommand(taskGrid1.CurrentTaskFilter, true);
      }
      else if (commandName == commandShowBlockedTasks.Name)
      {
        checkCommand(taskGrid1.CurrentTaskFilter, false);
        WorkspaceConfiguration.ActiveTaskFilter = ProjectConfiguration.TaskFilters.Blocked.ToString();
        taskGrid1.CurrentTaskFilter = ProjectConfiguration.TaskFilters.Blocked;
        commandTaskFilter.Text = commandShowBlockedTasks.Text;
        commandTaskFilter.UserData = commandShowBlockedTasks.Name;
        checkCommand(taskGrid1.CurrentTaskFilter, true);
      }
      else if (commandName == commandShowCompletedTasks.Name)
      {
        checkCommand(taskGrid1.CurrentTaskFilter, false);
        WorkspaceConfiguration.ActiveTaskFilter = ProjectConfiguration.TaskFilters.Complete.ToString();
        taskGrid1.CurrentTaskFilter = ProjectConfiguration.TaskFilters.Complete;
        commandTaskFilter.Text = commandShowCompletedTasks.Text;
        commandTaskFilter.UserData = commandShowCompletedTasks.Name;
        checkCommand(taskGrid1.CurrentTaskFilter, true);
      }
      else if (commandName == commandShowIncompleteTasks.Name)
      {
        checkCommand(taskGrid1.CurrentTaskFilter, false);
        WorkspaceConfiguration.ActiveTaskFilter = ProjectConfiguration.TaskFilters.Incomplete.ToString();
        taskGrid1.CurrentTaskFilter = ProjectConfiguration.TaskFilters.Incomplete;
        commandTaskFilter.Text = commandShowIncompleteTasks.Text;
        commandTaskFilter.UserData = commandShowIncompleteTasks.Name;
        checkCommand(taskGrid1.CurrentTaskFilter, true);
      }
      else if (commandName == commandShowLateTasks.Name)
      {
        checkCommand(taskGrid1.CurrentTaskFilter, false);
        WorkspaceConfiguration.ActiveTaskFilter = ProjectConfiguration.TaskFilters.Late.ToString();
        taskGrid1.CurrentTaskFilter = ProjectConfiguration.TaskFilters.Late;
        commandTaskFilter.Text = commandShowLateTasks.Text;
        commandTaskFilter.UserData = commandShowLateTasks.Name;
        checkCommand(taskGrid1.CurrentTaskFilter, true);
      }
      else if (commandName == commandShowTasksOnly.Name)
      {
        checkCommand(taskGrid1.CurrentTaskFilter, false);
        WorkspaceConfiguration.ActiveTaskFilter = ProjectConfiguration.TaskFilters.TasksOnly.ToString();
        taskGrid1.CurrentTaskFilter = ProjectConfiguration.TaskFilters.TasksOnly;
        commandTaskFilter.Text = commandShowTasksOnly.Text;
        commandTaskFilter.UserData = commandShowTasksOnly.Name;
        checkCommand(taskGrid1.CurrentTaskFilter, true);
      }
      else if (commandName == commandShowMilestonesOnly.Name)
      {
        checkCommand(taskGrid1.CurrentTaskFilter, false);
        WorkspaceConfiguration.ActiveTaskFilter = ProjectConfiguration.TaskFilters.MilestonesOnly.ToString();
        taskGrid1.CurrentTaskFilter = ProjectConfiguration.TaskFilters.MilestonesOnly;
        commandTaskFilter.Text = commandShowMilestonesOnly.Text;
        commandTaskFilter.UserData = commandShowMilestonesOnly.Name;
        checkCommand(taskGrid1.CurrentTaskFilter, true);
      }
      else if (commandName == commandShowTasksAndMilestones.Name)
      {
        checkCommand(taskGrid1.CurrentTaskFilter, false);
        WorkspaceConfiguration.ActiveTaskFilter = ProjectConfiguration.TaskFilters.TasksAndMilestones.ToString();
        taskGrid1.CurrentTaskFilter = ProjectConfiguration.TaskFilters.TasksAndMilestones;
        commandTaskFilter.Text = commandShowTasksAndMilestones.Text;
        commandTaskFilter.UserData = commandShowTasksAndMilestones.Name;
        checkCommand(taskGrid1.CurrentTaskFilter, true);
      }
      else if (commandName == commandShowNextWeeksTasks.Name)
      {
        checkCommand(taskGrid1.CurrentTaskFilter, false);
        WorkspaceConfiguration.ActiveTaskFilter = ProjectConfiguration.TaskFilters.NextWeeksTasks.ToString();
        taskGrid1.CurrentTaskFilter = ProjectConfiguration.TaskFilters.NextWeeksTasks;
        commandTaskFilter.Text = commandShowNextWeeksTasks.Text;
        commandTaskFilter.UserData = commandShowNextWeeksTasks.Name;
        checkCommand(taskGrid1.CurrentTaskFilter, true);
      }
      else if (commandName == commandShowOnTrackTasks.Name)
      {
        checkCommand(taskGrid1.CurrentTaskFilter, false);
        WorkspaceConfiguration.ActiveTaskFilter = ProjectConfiguration.TaskFilters.OnTrack.ToString();
        taskGrid1.CurrentTaskFilter = ProjectConfiguration.TaskFilters.OnTrack;
        commandTaskFilter.Text = commandShowOnTrackTasks.Text;
        commandTaskFilter.UserData = commandShowOnTrackTasks.Name;
        checkCommand(taskGrid1.CurrentTaskFilter, true);
      }
      else if (commandName ==  commandShowOverbooked.Name)
      {
        checkCommand(taskGrid1.CurrentTaskFilter, false);
        WorkspaceConfiguration.ActiveTaskFilter = ProjectConfiguration.TaskFilters.OverBooked.ToString();
        taskGrid1.CurrentTaskFilter = ProjectConfiguration.TaskFilters.OverBooked;
        commandTaskFilter.Text = commandShowOverbooked.Text;
        commandTaskFilter.UserData = commandShowOverbooked.Name;
        checkCommand(taskGrid1.CurrentTaskFilter, true);
      }
      else if (commandName == commandShowOverBudgetTasks.Name)
      {
        checkCommand(taskGrid1.CurrentTaskFilter, false);
        WorkspaceConfiguration.ActiveTaskFilter = ProjectConfiguration.TaskFilters.OverBudget.ToString();
        taskGrid1.CurrentTaskFilter = ProjectConfiguration.TaskFilters.OverBudget;
        commandTaskFilter.Text = commandShowOverBudgetTasks.Text;
        commandTaskFilter.UserData = commandShowOverBudgetTasks.Name;
        checkCommand(taskGrid1.CurrentTaskFilter, true);
      }
      else if (commandName == commandShowSummaryTasksOnly.Name)
      {
        checkCommand(taskGrid1.CurrentTaskFilter, false);
        WorkspaceConfiguration.ActiveTaskFilter = ProjectConfiguration.TaskFilters.SummaryOnly.ToString();
        taskGrid1.CurrentTaskFilter = ProjectConfiguration.TaskFilters.SummaryOnly;
        commandTaskFilter.Text = commandShowSummaryTasksOnly.Text;
        commandTaskFilter.UserData = commandShowSummaryTasksOnly.Name;
        checkCommand(taskGrid1.CurrentTaskFilter, true);
      }
      else if (commandName == commandShowTasksWithContent.Name)
      {
        checkCommand(taskGrid1.CurrentTaskFilter, false);
        WorkspaceConfiguration.ActiveTaskFilter = ProjectConfiguration.TaskFilters.WithContent.ToString();
        taskGrid1.CurrentTaskFilter = ProjectConfiguration.TaskFilters.WithContent;
        commandTaskFilter.Text = commandShowTasksWithContent.Text;
        commandTaskFilter.UserData = commandShowTasksWithContent.Name;
        checkCommand(taskGrid1.CurrentTaskFilter, true);
      }
      else if (commandName == commandShowTasksWithHyperlinks.Name)
      {
        checkCommand(taskGrid1.CurrentTaskFilter, false);
        WorkspaceConfiguration.ActiveTaskFilter = ProjectConfiguration.TaskFilters.WithHyperlink.ToString();
        taskGrid1.CurrentTaskFilter = ProjectConfiguration.TaskFilters.WithHyperlink;
        commandTaskFilter.Text = commandShowTasksWithHyperlinks.Text;
        commandTaskFilter.UserData = commandShowTasksWithHyperlinks.Name;
        checkCommand(taskGrid1.CurrentTaskFilter, true);
      }
      else if (commandName == commandShowThisWeeksTasks.Name)
      {
        checkCommand(taskGrid1.CurrentTaskFilter, false);
        WorkspaceConfiguration.ActiveTaskFilter = ProjectConfiguration.TaskFilters.ThisWeeksTasks.ToString();
        taskGrid1.CurrentTaskFilter = ProjectConfiguration.TaskFilters.ThisWeeksTasks;
        commandTaskFilter.Text = commandShowThisWeeksTasks.Text;
        commandTaskFilter.UserData = commandShowThisWeeksTasks.Name;
        checkCommand(taskGrid1.CurrentTaskFilter, true);
      }
      else if (commandName == commandShowUnderBudgetTasks.Name)
      {
        checkCommand(taskGrid1.CurrentTaskFilter, false);
        WorkspaceConfiguration.ActiveTaskFilter = ProjectConfiguration.TaskFilters.UnderBudget.ToString();
        taskGrid1.CurrentTaskFilter = ProjectConfiguration.TaskFilters.UnderBudget;
        commandTaskFilter.Text = commandShowUnderBudgetTasks.Text;
        commandTaskFilter.UserData = commandShowUnderBudgetTasks.Name;
        checkCommand(taskGrid1.CurrentTaskFilter, true);
      }
      else if (commandName == commandShowUpdatedTasks.Name)
      {
        checkCommand(taskGrid1.CurrentTaskFilter, false);
        WorkspaceConfiguration.ActiveTaskFilter = ProjectConfiguration.TaskFilters.Unread.ToString();
        taskGrid1.CurrentTaskFilter = ProjectConfiguration.TaskFilters.Unread;
        commandTaskFilter.Text = commandShowUpdatedTasks.Text;
        commandTaskFilter.UserData = commandShowUpdatedTasks.Name;
        checkCommand(taskGrid1.CurrentTaskFilter, true);
      }
      else if (commandName == commandInHours.Name)
      {
        // Timescale branches follow the same pattern against the Gantt. The second checkCommand
        // also copies the chosen item's caption onto the Scale menu.
        checkCommand(taskGantt1.TimeScale, false);
        WorkspaceConfiguration.ActiveGanttScale = TimeScales.Hours.ToString();
        taskGantt1.TimeScale = TimeScales.Hours;
        checkCommand(taskGantt1.TimeScale, true);
      }
      else if (commandName == commandInDays.Name)
      {
        checkCommand(taskGantt1.TimeScale, false);
        WorkspaceConfiguration.ActiveGanttScale = TimeScales.Days.ToString();
        taskGantt1.TimeScale = TimeScales.Days;
        checkCommand(taskGantt1.TimeScale, true);
      }
      else if (commandName == commandInWeeks.Name)
      {
        checkCommand(taskGantt1.TimeScale, false);
        WorkspaceConfiguration.ActiveGanttScale = TimeScales.Weeks.ToString();
        taskGantt1.TimeScale = TimeScales.Weeks;
        checkCommand(taskGantt1.TimeScale, true);
      }
      else if (commandName == commandInMonths.Name)
      {
        checkCommand(taskGantt1.TimeScale, false);
        WorkspaceConfiguration.ActiveGanttScale = TimeScales.Months.ToString();
        taskGantt1.TimeScale = TimeScales.Months;
        checkCommand(taskGantt1.TimeScale, true);
      }
      else if (commandName == commandInQuarters.Name)
      {
        checkCommand(taskGantt1.TimeScale, false);
        WorkspaceConfiguration.ActiveGanttScale = TimeScales.Quarters.ToString();
        taskGantt1.TimeScale = TimeScales.Quarters;
        checkCommand(taskGantt1.TimeScale, true);
      }
      else if (commandName == commandInYears.Name)
      {
        checkCommand(taskGantt1.TimeScale, false);
        WorkspaceConfiguration.ActiveGanttScale = TimeScales.Years.ToString();
        taskGantt1.TimeScale = TimeScales.Years;
        checkCommand(taskGantt1.TimeScale, true);
      }
      else
      {
        // Covers For Everyone, For Me and the member commands added at run time, none of which has
        // a branch above. A name not found in the resource menu is ignored.
        C1CommandLink rcl = getResourceCommandLink(commandName);
        if (rcl != null)
        {
          handleResourceFilterClick(rcl.Command);
        }
      }
      
      Logger.ExitingMethod();
    }

    /// <summary>
    /// CollapseAll and ExpandAll act on the grid's summary tasks without a task-context check,
    /// unlike the editing commands below.
    /// </summary>
    public void CollapseAll()
    {
      taskGrid1.TaskCollapse();
    }

    public void ExpandAll()
    {
      taskGrid1.TaskExpand();
    }

    /// <summary>
    /// Assigns each property its current value, so the grid's setters run again with the same
    /// filter and resource IDs.
    /// </summary>
    public void ApplyCurrentFilters()
    {
      taskGrid1.CurrentTaskFilter = taskGrid1.CurrentTaskFilter;
      taskGrid1.CurrentResourceIDs = taskGrid1.CurrentResourceIDs;
    }

    /// <summary>
    /// Updates the check states of the resource menu, then derives its caption and the grid's
    /// resource ID list from the checked items. For Everyone clears every check and then checks
    /// only itself. Any other item toggles, so clicking a checked member unchecks it.
    /// </summary>
    private void handleResourceFilterClick(C1.Win.C1Command.C1Command command)
    {
      if (command.Name == commandForEveryone.Name)
      {
        clearResourceFilterIDs();

        command.Checked = true;
      }
      else
      {
        command.Checked = !command.Checked;
      }

      List<string> lst = buildResourceFilterIDs();

      // No specific resource is checked, so the menu falls back to For Everyone even if the user
      // just unchecked the last member.
      if (lst.Count == 0)
      {  
        commandForEveryone.Checked = true;
        commandResourceFilter.Text = commandForEveryone.Text;
      }
      else if (lst.Count == 1)
      {
        commandForEveryone.Checked = false;

        // When For Me is checked, the single ID is the user's email, and no command is ever
        // created under that name (the current user is skipped when member commands are added). So
        // the For Me caption is taken directly rather than looked up.
        C1.Win.C1Command.C1Command c = commandForMe.Checked ? commandForMe : getCommand(lst[0]);
        if (c == null)
        {
          // Shown when the single checked ID no longer has a command in the holder.
          commandResourceFilter.Text = "Filtered";
        }
        else
        {
          commandResourceFilter.Text = c.Text;
        }
      }
      else
      {
        commandForEveryone.Checked = false;
        // For example, For Me plus one member gives a count of 2 and the caption Multiple.
        commandResourceFilter.Text = "Multiple";
      }

      // The list is built again for the grid after the checks settle, and the Gantt is refreshed
      // to match the filtered rows.
      taskGrid1.CurrentResourceIDs = buildResourceFilterIDs();
      taskGantt1.Refresh();
    }

    /// <summary>
    /// Finds the resource-menu link whose command has the given name, or returns null.
    /// OnCommandClick uses it to tell resource clicks apart from unknown names.
    /// </summary>
    private C1CommandLink getResourceCommandLink(string commandName)
    {
      foreach (C1CommandLink cl in commandResourceFilter.CommandLinks)
      {
        if (cl.Command.Name == commandName)
        {
          return cl;
        }
      }
      return null;
    }

    /// <summary>
    /// Sets the Checked state of the menu item for one task filter. A filter with no item here is
    /// silently ignored.
    /// </summary>
    private void checkCommand(ProjectConfiguration.TaskFilters taskFilter, bool check)
    {
      if (taskFilter == ProjectConfiguration.TaskFilters.AllTasks)
      {
        commandShowAllTasks.Checked = check;
      }
      else if (taskFilter == ProjectConfiguration.TaskFilters.Blocked)
      {
        commandShowBlockedTasks.Checked = check;
      }
      else if (taskFilter == ProjectConfiguration.TaskFilters.Complete)
      {
        commandShowCompletedTasks.Checked = check;
      }
      else if (taskFilter == ProjectConfiguration.TaskFilters.Incomplete)
      {
        commandShowIncompleteTasks.Checked = check;
      }
      else if (taskFilter == ProjectConfiguration.TaskFilters.Late)
      {
        commandShowLateTasks.Checked = check;
      }
      else if (taskFilter == ProjectConfiguration.TaskFilters.MilestonesOnly)
      {
        commandShowMilestonesOnly.Checked = check;
      }
      else if (taskFilter == ProjectConfiguration.TaskFilters.NextWeeksTasks)
      {
        commandShowNextWeeksTasks.Checked = check;
      }
      else if (taskFilter == ProjectConfiguration.TaskFilters.OnTrack)
      {
        commandShowOnTrackTasks.Checked = check;
      }
      else if (taskFilter == ProjectConfiguration.TaskFilters.OverBooked)
      {
        commandShowOverbooked.Checked = check;
      }
      else if (taskFilter == ProjectConfiguration.TaskFilters.OverBudget)
      {
        commandShowOverBudgetTasks.Checked = check;
      }
      else if (taskFilter == ProjectConfiguration.TaskFilters.SummaryOnly)
      {
        commandShowSummaryTasksOnly.Checked = check;
      }
      else if (taskFilter == ProjectConfiguration.TaskFilters.TasksOnly)
      {
        commandShowTasksOnly.Checked = check;
      }
      else if (taskFilter == ProjectConfiguration.TaskFilters.TasksAndMilestones)
      {
        commandShowTasksAndMilestones.Checked = check;
      }
      else if (taskFilter == ProjectConfiguration.TaskFilters.WithContent)
      {
        commandShowTasksWithContent.Checked = check;
      }
      else if (taskFilter == ProjectConfiguration.TaskFilters.WithHyperlink)
      {
        commandShowTasksWithHyperlinks.Checked = check;
      }
      else if (taskFilter == ProjectConfiguration.TaskFilters.ThisWeeksTasks)
      {
        commandShowThisWeeksTasks.Checked = check;
      }
      else if (taskFilter == ProjectConfiguration.TaskFilters.ToDo)
      {
        commandShowToDoTasks.Checked = check;
      }
      else if (taskFilter == ProjectConfiguration.TaskFilters.UnderBudget)
      {
        commandShowUnderBudgetTasks.Checked = check;
      }
      else if (taskFilter == ProjectConfiguration.TaskFilters.Unread)
      {
        commandShowUpdatedTasks.Checked = check;
      }
    }

    /// <summary>
    /// Sets the Checked state of one timescale item. Only when checking does it also make that
    /// item's caption the Scale menu's text.
    /// </summary>
    private void checkCommand(TimeScales timeScale, bool check)
    {
      if (timeScale == TimeScales.Hours)
      {
        commandInHours.Checked = check;
        if (check) commandScale.Text = commandInHours.Text;
      }
      else if (timeScale == TimeScales.Days)
      {
        commandInDays.Checked = check;
        if (check) commandScale.Text = commandInDays.Text;
      }
      else if (timeScale == TimeScales.Weeks)
      {
        commandInWeeks.Checked = check;
        if (check) commandScale.Text = commandInWeeks.Text;
      }
      else if (timeScale == TimeScales.Months)
      {
        commandInMonths.Checked = check;
        if (check) commandScale.Text = commandInMonths.Text;
      }
      else if (timeScale == TimeScales.Quarters)
      {
        commandInQuarters.Checked = check;
        if (check) commandScale.Text = commandInQuarters.Text;
      }
      else if (timeScale == TimeScales.Years)
      {
        commandInYears.Checked = check;
        if (check) commandScale.Text = commandInYears.Text;
      }
    }

    /// <summary>
    /// Runs on every timer interval (33 ms in the designer), and only while a current project
    /// exists. Both views get DoTick on each of those ticks.
    /// </summary>
    private void timer1_OnTick(object sender, EventArgs e)
    {
      if (mWorkingContext != null && mWorkingContext.CurrentProject != null)
      {
        // The counter climbs from 0 to 33 over 33 ticks, and the next tick recomputes and resets
        // it. So ComputeAll runs every 34th tick, about every 1.1 seconds at 33 ms.
        if (mTickCount > 32)
        {
          Logger.Log("VeldeTra.GridGantt.timer1_OnTick");
          mWorkingContext.CurrentProject.ComputeAll();

          mTickCount = 0;
        }
        else
        {
          mTickCount++;
        }

        taskGrid1.DoTick();
        taskGantt1.DoTick();
      }
    }

    /// <summary>
    /// Saves each workspace locally and, for one with a server type, shows the update dialog,
    /// saving again when that dialog returns OK. The loop makes each workspace current in turn, so
    /// the user's selections are copied first and pasted back at the end.
    /// </summary>
    private void commandSynchronize_Click(object sender, ClickEventArgs e)
    {
      mWorkingContext.CopyCurrentSelections();

      foreach (IWorkspace workspace in mWorkingContext.Workspaces)
      {
        mWorkingContext.CurrentWorkspace = workspace;

        Leaf wsl = Domain.FindWorkspace(workspace.ID);

        // A workspace with no matching leaf in Domain is logged and skipped; the others still
        // synchronize.
        if (wsl == null)
        {
          Logger.Log("activeWorkspace " + workspace.ID + " was not found");
          continue;
        }

        wsl.SaveLocalData();

        if (workspace.ServerType != ServerTypes.None)
        {
          UpdateReporter ur = new UpdateReporter(workspace);

          if (ur.ShowDialog(ParentForm) == DialogResult.OK)
          {
            wsl.SaveLocalData();
          }
          ur.Dispose();
        }
      }

      // Runs after the loop even if some workspaces were skipped.
      Domain.SaveWorkspaces();
      mWorkingContext.PasteCurrentSelections();
    }

    /// <summary>
    /// Unchecks every item in the resource menu, For Everyone included; handleResourceFilterClick
    /// checks For Everyone again right after.
    /// </summary>
    private void clearResourceFilterIDs()
    {
      foreach (C1CommandLink cl in commandResourceFilter.CommandLinks)
      {
        cl.Command.Checked = false;
      }
    }

    /// <summary>
    /// Collects the IDs of the checked resource items, skipping For Everyone. A member item's
    /// command name is its resource ID.
    /// </summary>
    private List<string> buildResourceFilterIDs()
    {
      List<string> l = new List<string>();

      foreach (C1CommandLink cl in commandResourceFilter.CommandLinks)
      {
        if (cl.Command == commandForEveryone) continue;

        if (cl.Command.Checked)
        {
          // "For Me" stands for the current user, whose resource ID is the user's email.
          l.Add(cl.Command == commandForMe ? ApplicationConfiguration.UserEmailValue : cl.Command.Name);
        }
      }

      return l;
    }

    /// <summary>
    /// The Export command runs the same wizard path as the public ExportWorkspaces.
    /// </summary>
    private void commandExport_Click(object sender, ClickEventArgs e)
    {
      ExportWorkspaces();
    }

    /// <summary>
    /// Unshares each shared workspace in turn through the Unshare dialog. The choices from one
    /// dialog (yes-to-all, keep data, what to remove) are fed into the next dialog. Cancel stops
    /// all remaining workspaces, while the final save and selection restore still run.
    /// </summary>
    private void commandUnshare_Click(object sender, ClickEventArgs e)
    {
      bool cancelled = false;
      bool yesToAll = false;
      bool leaveData = true;
      bool removeTasks = false;
      bool removeList = false;
      bool removeWorkspace = false;

      mWorkingContext.CopyCurrentSelections();

      foreach (IWorkspace workspace in mWorkingContext.Workspaces)
      {
        if (cancelled) continue;

        Leaf wsl = Domain.FindWorkspace(workspace.ID);

        if (wsl == null)
        {
          Logger.Log("activeWorkspace " + workspace.ID + " was not found");
          continue;
        }

        if (wsl.IsShared)
        {

          Unshare u = new Unshare(wsl);
          u.YesToAll = yesToAll;
          u.LeaveData = leaveData;
          u.RemoveTasks = removeTasks;
          u.RemoveList = removeList;
          u.RemoveWorkspace = removeWorkspace;

          if (u.ShowDialog(this) == DialogResult.Cancel)
          {
            u.Dispose();
            cancelled = true;
            continue;
          }

          // Only reached after a non-cancel result, so the leaf becomes local and unshared before
          // its data is saved.
          wsl.IsShared = false;
          wsl.IsLocal = true;
          yesToAll = u.YesToAll;
          leaveData = u.LeaveData;
          removeTasks = u.RemoveTasks;
          removeList = u.RemoveList;
          removeWorkspace = u.RemoveWorkspace;
          u.Dispose();

          wsl.SaveLocalData();
        }
      }

      Domain.SaveWorkspaces();
      mWorkingContext.PasteCurrentSelections();
    }

    /// <summary>
    /// Shows the settings form for the context's current workspace and disposes it once the dialog
    /// closes.
    /// </summary>
    private void commandWorkspaceSettings_Click(object sender, ClickEventArgs e)
    {
      WorkspaceSettings frm = new WorkspaceSettings(mWorkingContext.CurrentWorkspace);
      frm.ShowDialog(this);
      frm.Dispose();
    }

    /// <summary>
    /// The Gantt reports vertical viewport movement in pixels, and the grid scrolls by the same
    /// delta, the reverse of taskGrid1_AfterScroll.
    /// </summary>
    private void taskGantt_ViewportChanged(object sender, int YPixels)
    {
      taskGrid1.AddYAxisDelta(YPixels);
    }

    /// <summary>
    /// True only when a workspace and project are current and the project has no open transaction.
    /// Commands that need just a project (Undo) test this.
    /// </summary>
    private bool hasProjectContext()
    {
      if (mWorkingContext.CurrentWorkspace == null)
      {
        return false;
      }

      if (mWorkingContext.CurrentProject == null)
      {
        return false;
      }

      if (mWorkingContext.CurrentProject.HasTransaction)
      {
        return false;
      }

      return true;
    }

    /// <summary>
    /// Same as hasProjectContext, but a current task is also required. Editing commands that act on
    /// the selected task test this and do nothing when it returns false.
    /// </summary>
    private bool hasTaskContext()
    {
      if (mWorkingContext.CurrentWorkspace == null)
      {
        return false;
      }

      if (mWorkingContext.CurrentProject == null)
      {
        return false;
      }

      if (mWorkingContext.CurrentTask == null)
      {
        return false;
      }

      if (mWorkingContext.CurrentProject.HasTransaction)
      {
        return false;
      }

      return true;
    }

    private void commandUndo_Click(object sender, ClickEventArgs e)
    {
      Undo();
    }

    private void clearCommandResourceFilter()
    {
      // The first two links are the designer's fixed entries ("For Everyone" and "For Me"). Only
      // the member links added after them, together with their commands, are removed.
      if (commandResourceFilter.CommandLinks.Count > 2)
      {
        for (int i = 2; i < commandResourceFilter.CommandLinks.Count; i++)
        {
          // Each member command is removed from the holder as well as from the menu, so getCommand
          // can no longer find it afterwards.
          commandHolder.Commands.Remove(commandResourceFilter.CommandLinks[i].Command);
        }
        commandResourceFilter.CommandLinks.RemoveRange(2, commandResourceFilter.CommandLinks.Count - 2);
      }
    }
    #region Workspace Handlers

    /// <summary>
    /// No action is taken before a workspace is added or removed; the work is done in the After
    /// handlers.
    /// </summary>
    private void OnBeforeWorkspaceAdded(object sender, IWorkspace iw)
    {
    }

    /// <summary>
    /// Rebuilds the member entries of the resource menu from the context's active resources, with
    /// the key as command name and resource ID and the value as caption. The current user is
    /// skipped because For Me already stands for that user.
    /// </summary>
    private void OnAfterWorkspaceAdded(object sender, IWorkspace iw)
    {
      if (iw != null)
      {
        clearCommandResourceFilter();
      }

      foreach (KeyValuePair<string, string> kvp in mWorkingContext.ActiveResources)
      {
        if (kvp.Key == ApplicationConfiguration.UserEmailValue) continue;

        C1.Win.C1Command.C1Command com = new C1.Win.C1Command.C1Command();
        com.Name = kvp.Key;
        com.Text = kvp.Value;
        commandHolder.Commands.Add(com);
        commandResourceFilter.CommandLinks.Add(new C1CommandLink(com));
      }
    }

    private void OnBeforeWorkspaceRemoved(object sender, string id)
    {
    }

    /// <summary>
    /// After a workspace is removed, the member entries are rebuilt from the resources that remain
    /// active.
    /// </summary>
    private void OnAfterWorkspaceRemoved(object sender, string id)
    {
      if (id != null)
      {
        clearCommandResourceFilter();

        foreach (KeyValuePair<string, string> kvp in WorkingContext.ActiveResources)
        {
          C1.Win.C1Command.C1Command com = new C1.Win.C1Command.C1Command();
          com.Name = kvp.Key;
          com.Text = kvp.Value;
          commandHolder.Commands.Add(com);
          commandResourceFilter.CommandLinks.Add(new C1CommandLink(com));
        }
      }
    }
    #endregion

    /// <summary>
    /// Searches every command in the holder, designer commands and member commands alike, by Name.
    /// It returns the first match or null.
    /// </summary>
    C1.Win.C1Command.C1Command getCommand(string commandName)
    {
      foreach (C1.Win.C1Command.C1Command c in commandHolder.Commands)
      {
        if (c.Name == commandName)
        { 
          return c;
        }
      }

      return null;
    }

    /// <summary>
    /// Creates a resource-menu entry for one member, keyed by the member's ID. It returns null for
    /// the current user, who is represented by For Me. With invokeCommand set, the new entry is
    /// clicked once, which through OnCommandClick checks it and applies the filter.
    /// </summary>
    private C1.Win.C1Command.C1Command addCommandMember(Member member, bool invokeCommand)
    {
      if (member.ID == ApplicationConfiguration.UserEmailValue)
      {
        return null;
      }

      C1.Win.C1Command.C1Command com = new C1.Win.C1Command.C1Command();
      com.Name = member.ID;
      com.Text = member.DisplayName;
      commandHolder.Commands.Add(com);
      C1CommandLink cl = new C1CommandLink(com);
      commandResourceFilter.CommandLinks.Add(cl);

      if (invokeCommand)
      {
        com.PerformClick();
      }

      return com;
    }
    #region Member Handlers

    /// <summary>
    /// Adds a member's filter entry if none exists yet. For an existing entry, invokeCommand clicks
    /// it, which toggles its check rather than forcing it on.
    /// </summary>
    public void AddMember(Member member, bool invokeCommand)
    {
      C1.Win.C1Command.C1Command com = getCommand(member.ID);

      if (com == null)
      { 
        com = addCommandMember(member, invokeCommand);
        return;
      }

      if (invokeCommand)
      {
        com.PerformClick();
      }
    }

    /// <summary>
    /// Removes a member's menu link and command. The current user and members without an entry are
    /// ignored.
    /// </summary>
    public void RemoveMember(Member member)
    {
      if (member.ID == ApplicationConfiguration.UserEmailValue)
      {
        return;
      }

      C1.Win.C1Command.C1Command com = getCommand(member.ID);

      if (com == null)
      {
        return;
      }

      foreach (C1CommandLink cl in commandResourceFilter.CommandLinks)
      {
        if (cl.Command == com)
        {
          commandResourceFilter.CommandLinks.Remove(cl);
          break;
        }
      }

      commandHolder.Commands.Remove(com);
    }


    /// <summary>
    /// Opens the report form once for each workspace, one after another.
    /// </summary>
    private void commandReport_Click(object sender, ClickEventArgs e)
    {
      foreach (IWorkspace workspace in mWorkingContext.Workspaces)
      {
        Report frm = new Report(workspace);
        frm.ShowDialog(this);
        frm.Dispose();
      }
    }
    #endregion
    #region Public Members

    /// <summary>
    /// Bundles all the context's workspaces into a new Workspace, carries over the grid's task
    /// filter and the checked resource IDs, and opens the import/export wizard in export mode.
    /// </summary>
    public void ExportWorkspaces()
    {
      Workspace ws = new Workspace();

      foreach (IWorkspace iws in mWorkingContext.Workspaces)
      {
        ws.Add(iws);
      }

      ws.ServerTaskFilter = taskGrid1.CurrentTaskFilter;
      ws.ServerResourceFilterIDs = buildResourceFilterIDs();

      ImportExport importExportWizard = new BelteVel.Forms.ImportExport(WorkingContext, ws,
                                                                             ImportExport.ImportExportActions.export,
                                                                             ImportExport.ImportExportTargets.unknown);

      importExportWizard.DisableStayConnected = true;
      importExportWizard.FlexGrid = taskGrid1.FlexGrid;
      importExportWizard.ShowDialog(this);
      importExportWizard.Dispose();
    }

    /// <summary>
    /// Reverts the last change recorded in the current workspace's project history, then asks the
    /// views to refresh tasks, links and resources. The selected task is restored by its composite
    /// ID afterwards.
    /// </summary>
    public void Undo()
    {
      Logger.EnteringMethod();

      if (!hasProjectContext())
      {
        Logger.ExitingMethod("commandUndo_Click -- hasProjectContext returned false");
        return;
      }

      if (mWorkingContext.CurrentWorkspace.ProjectHistory.Count == 0)
      {
        Logger.ExitingMethod("commandUndo_Click -- mWorkingContext.CurrentWorkspace.ProjectHistory.Count == 0");
        return;
      }

      string currentID = null;

      if (mWorkingContext.CurrentTask != null)
      {
        // A composite key such as W1/P7/T42 (workspace/project/task), which is how the paintable
        // collection is looked up below.
        currentID = mWorkingContext.CurrentWorkspace.ID + "/" +
                    mWorkingContext.CurrentProject.ID + "/" +
                    mWorkingContext.CurrentTask.ID;
      }

      ProjectController.Undo(mWorkingContext.CurrentProject, mWorkingContext.CurrentWorkspace.ProjectHistory);

      mWorkingContext.FireRefreshTasks(this);
      mWorkingContext.FireRefreshLinks(this);
      mWorkingContext.FireRefreshResources(this);

      // If no paintable exists under the saved key after the undo, the current task is left as it
      // is.
      if (currentID != null)
      {
        IPaintable ip = mPaintableCollection[currentID];

        if (ip != null)
        {
          mWorkingContext.CurrentTask = ((PaintableTask)(ip)).Task;
        }
      }

      Logger.ExitingMethod();
    }

    /// <summary>
    /// Cut through MarkTaskComplete share one pattern: each forwards to the grid only when
    /// hasTaskContext passes, and otherwise does nothing without a message.
    /// </summary>
    public void Cut()
    {
      if (hasTaskContext())
      {
        taskGrid1.TaskCut();
      }
    }

    public void Copy()
    {
      if (hasTaskContext())
      {
        taskGrid1.TaskCopy();
      }
    }

    public void Paste()
    {
      if (hasTaskContext())
      {
        taskGrid1.TaskPaste();
      }
    }

    public void Delete()
    {
      if (hasTaskContext())
      {
        taskGrid1.TaskDelete();
      }
    }

    public void AddTask()
    {
      if (hasTaskContext())
      {
        taskGrid1.TaskNewBelow(false, ProjectConfiguration.NewTask, false);
      }
    }

    public void EditTask()
    {
      if (hasTaskContext())
      {
        taskGrid1.TaskEdit();
      }
    }

    public void IndentTask()
    {
      if (hasTaskContext())
      {
        taskGrid1.TaskIndent();
      }
    }

    public void OutdentTask()
    {
      if (hasTaskContext())
      {
        taskGrid1.TaskOutdent();
      }
    }

    public void NextUnreadTask()
    {
      if (hasTaskContext())
      {
        taskGrid1.NextUnreadTask();
      }
    }

    public void PrevUnreadTask()
    {
      if (hasTaskContext())
      {
        taskGrid1.PrevUnreadTask();
      }
    }

    public void MarkTaskRead()
    {
      if (hasTaskContext())
      {
        taskGrid1.MarkTaskRead();
      }
    }

    public void MarkTaskUnread()
    {
      if (hasTaskContext())
      {
        taskGrid1.MarkTaskUnread();
      }
    }

    public void MarkTaskComplete()
    {
      if (hasTaskContext())
      {
        taskGrid1.MarkTaskComplete();
      }
    }

    /// <summary>
    /// BrowseTask forwards to the grid without any context check.
    /// </summary>
    public void BrowseTask()
    {
      taskGrid1.BrowseTask();
    }

    /// <summary>
    /// Prints the grid and Gantt after the user picks a printer. The job runs from within Print,
    /// and the merged image is freed once it returns.
    /// </summary>
    public void Print()
    {
      Logger.EnteringMethod();

      PrintDialog pd = new PrintDialog();

      if (pd.ShowDialog(this.ParentForm) == DialogResult.OK)
      {
        PrintDocument doc = new PrintDocument();
        doc.PrinterSettings = pd.PrinterSettings;
        doc.PrintPage += mPrintPageEventHandler;

        // Page 0 makes HandlePrintPageEvent render and tile the images again for this job.
        mCurrentPrintPage = 0;
        doc.Print();

        if (mPrintImage != null)
        {
          mPrintImage.Dispose();
          mPrintImage = null;
        }
      }

      Logger.ExitingMethod();
    }

    /// <summary>
    /// When Domain reports no license, disables the editing, export, report, save and synchronize
    /// commands. Nothing here enables them again. The grid and Gantt then apply their own
    /// licensing.
    /// </summary>
    public void InitializeLicensing()
    {
      Logger.EnteringMethod();


      if (!Domain.IsLicensed)
      {
        commandAddMilestone.Enabled = false;
        commandAddTask.Enabled = false;
        commandDelete.Enabled = false;
        commandExport.Enabled = false;
        commandInsertLinkedMilestoneAbove.Enabled = false;
        commandInsertLinkedMilestoneBelow.Enabled = false;
        commandInsertLinkedTaskAbove.Enabled = false;
        commandInsertLinkedTaskBelow.Enabled = false;
        commandInsertMilestoneAbove.Enabled = false;
        commandInsertMilestoneBelow.Enabled = false;
        commandInsertMilestoneSub.Enabled = false;
        commandInsertTaskAbove.Enabled = false;
        commandInsertTaskBelow.Enabled = false;
        commandInsertTaskSub.Enabled = false;
        commandPublishToSharePoint.Enabled = false;
        commandReport.Enabled = false;
        commandSave.Enabled = false;
        commandSynchronize.Enabled = false;
      }

      taskGrid1.InitializeLicensing();
      taskGantt1.InitializeLicensing();

      Logger.ExitingMethod();
    }

    public void LoadWindowSettings()
    {
      Logger.EnteringMethod();

      try
      {

        // -1 marks that no splitter position was saved, and the designer's distance of 291 is
        // kept.
        if (UIConfiguration.GridGanttWindowSplitterDistance != -1)
        {
          splitContainer1.SplitterDistance = UIConfiguration.GridGanttWindowSplitterDistance;
        }
      }
      catch (Exception ex)
      {
        Logger.LogException(ex);
      }

      taskGrid1.LoadWindowSettings();

      Logger.ExitingMethod();
    }

    public void SaveWindowSettings(FormWindowState formWindowState)
    {
      Logger.EnteringMethod();

      try
      {
        // Only a normal-state window stores its splitter distance. Maximized or minimized windows
        // store -1, so LoadWindowSettings keeps the default.
        if (formWindowState == FormWindowState.Normal)
        {
          UIConfiguration.GridGanttWindowSplitterDistance = splitContainer1.SplitterDistance;
        }
        else
        {
          UIConfiguration.GridGanttWindowSplitterDistance = -1;
        }
      }
      catch (Exception ex)
      {
        Logger.LogException(ex);
      }

      taskGrid1.SaveWindowSettings(formWindowState);

      Logger.ExitingMethod();
    }
    #endregion
    #endregion

    #region Command Handlers

    private void commandPrint_Click(object sender, ClickEventArgs e)
    {
      Logger.EnteringMethod();

      Print();

      Logger.ExitingMethod();
    }
    #endregion

    #region HandlePrintPageEvent

    /// <summary>
    /// Handles each page of a print job. The first page builds the merged image and its tiles, and
    /// every page draws the next tile.
    /// </summary>
    private void HandlePrintPageEvent(object sender, PrintPageEventArgs e)
    {
      if (mCurrentPrintPage == 0)
      {
        taskGrid1.HandlePrintPageEvent(sender, e);
        taskGantt1.HandlePrintPageEvent(sender, e);
        buildPages(e.PageBounds);
      }

      // Each tile is drawn 2 units in from the page's top-left corner, matching the 4 units that
      // buildPages takes off each page dimension.
      e.Graphics.DrawImage(mPrintImage,
                           2,2,            // X,Y
                           mPrintRectangles[mCurrentPrintPage],
                           GraphicsUnit.Pixel);
                      
      // Requests another page until every rectangle from buildPages has been printed.
      if (mCurrentPrintPage + 1 < mTotalPrintPages)
      {
        mCurrentPrintPage++;
        e.HasMorePages = true;
      }
      else
      {
        e.HasMorePages = false;
      }
    }

    /// <summary>
    /// Merges the grid and Gantt print images side by side into mPrintImage and splits it into
    /// page-sized source rectangles. The grid is drawn lower by the height difference, so its
    /// bottom edge lines up with the Gantt's.
    /// </summary>
    private void buildPages(Rectangle pageBounds)
    {
      int pageWidth = pageBounds.Width - 4;
      int pageHeight = pageBounds.Height - 4;

      int totalWidth = taskGrid1.PrintImage.Width + taskGantt1.PrintImage.Width;      
      int totalHeight = taskGantt1.PrintImage.Height;
      int voffset = taskGantt1.PrintImage.Height - taskGrid1.PrintImage.Height;

      mPrintImage = new Bitmap(totalWidth, totalHeight);
      Graphics g = Graphics.FromImage(mPrintImage);

      g.DrawImage(taskGrid1.PrintImage, new Point(0, voffset));
      g.DrawImage(taskGantt1.PrintImage, new Point(taskGrid1.PrintImage.Width, 0));

      Font fnt = new Font("Corbel", 10, FontStyle.Regular, GraphicsUnit.Point);
      g.DrawString("Notes:", fnt, Brushes.DarkGray, 1, 1);

      // This is a ceiling division. With an 800 by 1000 page, page size is 796 by 996; a 1500 by
      // 1200 image then needs 2 columns and 2 rows, so 4 pages.
      int maxWidthPages = (int)(totalWidth / pageWidth);      
      if (pageWidth * maxWidthPages < totalWidth) 
      {
        maxWidthPages++;
      }

      int maxHeightPages = (int)(totalHeight / pageHeight);
      if (pageHeight * maxHeightPages < totalHeight)
      {
        maxHeightPages++;
      }

      mTotalPrintPages = maxWidthPages * maxHeightPages;
      mPrintRectangles = new Rectangle[mTotalPrintPages];

      int rectangleIndex = 0;
      int currentWidthPage = 0;
      int currentHeightPage = 0;
      
      // Fills the rectangles column by column, trimming the last column and row to the image edge.
      // With the numbers above: (0,0,796,996), (0,996,796,204), (796,0,704,996),
      // (796,996,704,204).
      while (currentWidthPage < maxWidthPages && currentHeightPage < maxHeightPages)
      {
        int x = currentWidthPage * pageWidth;
        int w = pageWidth;
        if (x + w > totalWidth) w = totalWidth - x;

        int y = currentHeightPage * pageHeight;
        int h = pageHeight;
        if (y + h > totalHeight) h = totalHeight - y;

        mPrintRectangles[rectangleIndex++] = new Rectangle(x, y, w, h);

        currentHeightPage++; 
        if (currentHeightPage == maxHeightPages) 
        {
          currentHeightPage = 0;
          currentWidthPage++;
        }
      }
    }   
    #endregion

      /// <summary>
      /// Command clicks raised inside the Gantt and the grid go through the same dispatcher as the
      /// toolbar.
      /// </summary>
      private void taskGantt1_CommandClick(object sender, CommandClickEventArgs commandClickEventArgs) 
        => OnCommandClick(sender, commandClickEventArgs);

      private void taskGrid1_CommandClick(object sender, CommandClickEventArgs commandClickEventArgs) 
        => OnCommandClick(sender, commandClickEventArgs);

  }
}
