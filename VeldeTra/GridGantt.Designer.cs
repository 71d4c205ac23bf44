namespace VeldeTra
{
  partial class GridGantt
  {
    private System.ComponentModel.IContainer components = null;

    protected override void Dispose(bool disposing)
    {
      if (disposing && (components != null))
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    #region Component Designer generated code

    private void InitializeComponent()
    {
      this.components = new System.ComponentModel.Container();
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(GridGantt));
      WelsaVio.Common.Palette.PaintableCollection paintableCollection1 = new WelsaVio.Common.Palette.PaintableCollection();
      MinoNor.WorkingContext workingContext1 = new MinoNor.WorkingContext();
      WelsaVio.Common.Palette.PaintableCollection paintableCollection2 = new WelsaVio.Common.Palette.PaintableCollection();
      MinoNor.WorkingContext workingContext2 = new MinoNor.WorkingContext();
      this.splitContainer1 = new System.Windows.Forms.SplitContainer();
      this.taskGrid1 = new WelsaVio.Grid.Task.TaskGrid();
      this.taskGantt1 = new WelsaVio.Gantt.TALLEVELGantt();
      this.c1ToolBar1 = new C1.Win.C1Command.C1ToolBar();
      this.commandHolder = new C1.Win.C1Command.C1CommandHolder();
      this.commandSave = new C1.Win.C1Command.C1Command();
      this.commandSynchronize = new C1.Win.C1Command.C1Command();
      this.commandPrint = new C1.Win.C1Command.C1Command();
      this.commandReport = new C1.Win.C1Command.C1Command();
      this.commandExport = new C1.Win.C1Command.C1Command();
      this.commandOutdent = new C1.Win.C1Command.C1Command();
      this.commandIndent = new C1.Win.C1Command.C1Command();
      this.commandUndo = new C1.Win.C1Command.C1Command();
      this.commandCut = new C1.Win.C1Command.C1Command();
      this.commandCopy = new C1.Win.C1Command.C1Command();
      this.commandPaste = new C1.Win.C1Command.C1Command();
      this.commandDelete = new C1.Win.C1Command.C1Command();
      this.commandCollapseAll = new C1.Win.C1Command.C1Command();
      this.commandExpandAll = new C1.Win.C1Command.C1Command();
      this.commandNextUnread = new C1.Win.C1Command.C1Command();
      this.commandPrevUnread = new C1.Win.C1Command.C1Command();
      this.commandTaskFilter = new C1.Win.C1Command.C1CommandMenu();
      this.c1CommandLink19 = new C1.Win.C1Command.C1CommandLink();
      this.commandShowAllTasks = new C1.Win.C1Command.C1Command();
      this.c1CommandLink39 = new C1.Win.C1Command.C1CommandLink();
      this.commandShowUpdatedTasks = new C1.Win.C1Command.C1Command();
      this.c1CommandLink4 = new C1.Win.C1Command.C1CommandLink();
      this.commandShowToDoTasks = new C1.Win.C1Command.C1Command();
      this.c1CommandLink31 = new C1.Win.C1Command.C1CommandLink();
      this.commandShowThisWeeksTasks = new C1.Win.C1Command.C1Command();
      this.c1CommandLink32 = new C1.Win.C1Command.C1CommandLink();
      this.commandShowNextWeeksTasks = new C1.Win.C1Command.C1Command();
      this.c1CommandLink33 = new C1.Win.C1Command.C1CommandLink();
      this.commandShowLateTasks = new C1.Win.C1Command.C1Command();
      this.c1CommandLink34 = new C1.Win.C1Command.C1CommandLink();
      this.commandShowBlockedTasks = new C1.Win.C1Command.C1Command();
      this.c1CommandLink35 = new C1.Win.C1Command.C1CommandLink();
      this.commandShowIncompleteTasks = new C1.Win.C1Command.C1Command();
      this.c1CommandLink36 = new C1.Win.C1Command.C1CommandLink();
      this.commandShowOnTrackTasks = new C1.Win.C1Command.C1Command();
      this.c1CommandLink37 = new C1.Win.C1Command.C1CommandLink();
      this.commandShowCompletedTasks = new C1.Win.C1Command.C1Command();
      this.c1CommandLink48 = new C1.Win.C1Command.C1CommandLink();
      this.commandShowOverbooked = new C1.Win.C1Command.C1Command();
      this.c1CommandLink38 = new C1.Win.C1Command.C1CommandLink();
      this.commandShowUnderBudgetTasks = new C1.Win.C1Command.C1Command();
      this.c1CommandLink52 = new C1.Win.C1Command.C1CommandLink();
      this.commandShowOverBudgetTasks = new C1.Win.C1Command.C1Command();
      this.c1CommandLink42 = new C1.Win.C1Command.C1CommandLink();
      this.commandShowTasksWithContent = new C1.Win.C1Command.C1Command();
      this.c1CommandLink50 = new C1.Win.C1Command.C1CommandLink();
      this.commandShowTasksWithHyperlinks = new C1.Win.C1Command.C1Command();
      this.c1CommandLink41 = new C1.Win.C1Command.C1CommandLink();
      this.commandShowSummaryTasksOnly = new C1.Win.C1Command.C1Command();
      this.c1CommandLink18 = new C1.Win.C1Command.C1CommandLink();
      this.commandShowTasksOnly = new C1.Win.C1Command.C1Command();
      this.c1CommandLink40 = new C1.Win.C1Command.C1CommandLink();
      this.commandShowMilestonesOnly = new C1.Win.C1Command.C1Command();
      this.c1CommandLink51 = new C1.Win.C1Command.C1CommandLink();
      this.commandShowTasksAndMilestones = new C1.Win.C1Command.C1Command();
      this.commandResourceFilter = new C1.Win.C1Command.C1CommandMenu();
      this.c1CommandLink23 = new C1.Win.C1Command.C1CommandLink();
      this.commandForEveryone = new C1.Win.C1Command.C1Command();
      this.c1CommandLink57 = new C1.Win.C1Command.C1CommandLink();
      this.commandForMe = new C1.Win.C1Command.C1Command();
      this.commandScale = new C1.Win.C1Command.C1CommandMenu();
      this.c1CommandLink22 = new C1.Win.C1Command.C1CommandLink();
      this.commandInHours = new C1.Win.C1Command.C1Command();
      this.c1CommandLink43 = new C1.Win.C1Command.C1CommandLink();
      this.commandInDays = new C1.Win.C1Command.C1Command();
      this.c1CommandLink44 = new C1.Win.C1Command.C1CommandLink();
      this.commandInWeeks = new C1.Win.C1Command.C1Command();
      this.c1CommandLink45 = new C1.Win.C1Command.C1CommandLink();
      this.commandInMonths = new C1.Win.C1Command.C1Command();
      this.c1CommandLink46 = new C1.Win.C1Command.C1CommandLink();
      this.commandInQuarters = new C1.Win.C1Command.C1Command();
      this.c1CommandLink47 = new C1.Win.C1Command.C1CommandLink();
      this.commandInYears = new C1.Win.C1Command.C1Command();
      this.commandAddTask = new C1.Win.C1Command.C1CommandMenu();
      this.c1CommandLink6 = new C1.Win.C1Command.C1CommandLink();
      this.commandInsertTaskAbove = new C1.Win.C1Command.C1Command();
      this.c1CommandLink53 = new C1.Win.C1Command.C1CommandLink();
      this.commandInsertLinkedTaskAbove = new C1.Win.C1Command.C1Command();
      this.c1CommandLink26 = new C1.Win.C1Command.C1CommandLink();
      this.commandInsertTaskSub = new C1.Win.C1Command.C1Command();
      this.c1CommandLink27 = new C1.Win.C1Command.C1CommandLink();
      this.commandInsertTaskBelow = new C1.Win.C1Command.C1Command();
      this.c1CommandLink54 = new C1.Win.C1Command.C1CommandLink();
      this.commandInsertLinkedTaskBelow = new C1.Win.C1Command.C1Command();
      this.commandAddMilestone = new C1.Win.C1Command.C1CommandMenu();
      this.c1CommandLink25 = new C1.Win.C1Command.C1CommandLink();
      this.commandInsertMilestoneAbove = new C1.Win.C1Command.C1Command();
      this.c1CommandLink55 = new C1.Win.C1Command.C1CommandLink();
      this.commandInsertLinkedMilestoneAbove = new C1.Win.C1Command.C1Command();
      this.c1CommandLink28 = new C1.Win.C1Command.C1CommandLink();
      this.commandInsertMilestoneSub = new C1.Win.C1Command.C1Command();
      this.c1CommandLink29 = new C1.Win.C1Command.C1CommandLink();
      this.commandInsertMilestoneBelow = new C1.Win.C1Command.C1Command();
      this.c1CommandLink56 = new C1.Win.C1Command.C1CommandLink();
      this.commandInsertLinkedMilestoneBelow = new C1.Win.C1Command.C1Command();
      this.commandPublishToSharePoint = new C1.Win.C1Command.C1Command();
      this.commandResourceFilterMe = new C1.Win.C1Command.C1Command();
      this.commandResourceFilterEveryone = new C1.Win.C1Command.C1Command();
      this.c1CommandLink1 = new C1.Win.C1Command.C1CommandLink();
      this.c1CommandLink3 = new C1.Win.C1Command.C1CommandLink();
      this.c1CommandLink2 = new C1.Win.C1Command.C1CommandLink();
      this.c1CommandLink49 = new C1.Win.C1Command.C1CommandLink();
      this.c1CommandLink30 = new C1.Win.C1Command.C1CommandLink();
      this.c1CommandLink5 = new C1.Win.C1Command.C1CommandLink();
      this.c1CommandLink24 = new C1.Win.C1Command.C1CommandLink();
      this.c1CommandLink7 = new C1.Win.C1Command.C1CommandLink();
      this.c1CommandLink8 = new C1.Win.C1Command.C1CommandLink();
      this.c1CommandLink9 = new C1.Win.C1Command.C1CommandLink();
      this.c1CommandLink10 = new C1.Win.C1Command.C1CommandLink();
      this.c1CommandLink11 = new C1.Win.C1Command.C1CommandLink();
      this.c1CommandLink12 = new C1.Win.C1Command.C1CommandLink();
      this.c1CommandLink13 = new C1.Win.C1Command.C1CommandLink();
      this.c1CommandLink14 = new C1.Win.C1Command.C1CommandLink();
      this.c1CommandLink15 = new C1.Win.C1Command.C1CommandLink();
      this.c1CommandLink16 = new C1.Win.C1Command.C1CommandLink();
      this.c1CommandLink17 = new C1.Win.C1Command.C1CommandLink();
      this.commandLinkTaskFilter = new C1.Win.C1Command.C1CommandLink();
      this.c1CommandLink20 = new C1.Win.C1Command.C1CommandLink();
      this.c1CommandLink21 = new C1.Win.C1Command.C1CommandLink();
      this.timer1 = new System.Windows.Forms.Timer(this.components);
      this.splitContainer1.Panel1.SuspendLayout();
      this.splitContainer1.Panel2.SuspendLayout();
      this.splitContainer1.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.commandHolder)).BeginInit();
      this.SuspendLayout();
      // 
      // splitContainer1
      // 
      this.splitContainer1.Location = new System.Drawing.Point(0, 35);
      this.splitContainer1.Name = "splitContainer1";
      this.splitContainer1.Panel1.Controls.Add(this.taskGrid1);
      this.splitContainer1.Panel2.Controls.Add(this.taskGantt1);
      this.splitContainer1.Size = new System.Drawing.Size(876, 410);
      this.splitContainer1.SplitterDistance = 291;
      this.splitContainer1.SplitterWidth = 5;
      this.splitContainer1.TabIndex = 2;
      // 
      // taskGrid1
      // 
      this.taskGrid1.BackColor = System.Drawing.Color.White;
      this.taskGrid1.CurrentResourceIDs = ((System.Collections.Generic.List<string>)(resources.GetObject("taskGrid1.CurrentResourceIDs")));
      this.taskGrid1.CurrentTaskFilter = GaldaBex.ProjectConfiguration.TaskFilters.AllTasks;
      this.taskGrid1.Dock = System.Windows.Forms.DockStyle.Fill;
      this.taskGrid1.Font = new System.Drawing.Font("Corbel", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.taskGrid1.Location = new System.Drawing.Point(0, 0);
      this.taskGrid1.Name = "taskGrid1";
      paintableCollection1.CurrentPaintableTask = null;
      paintableCollection1.DisplayMode = WelsaVio.Common.Constants.Painting.DisplayModes.Projects;
      workingContext1.CurrentLink = null;
      workingContext1.CurrentMember = null;
      workingContext1.CurrentPeopleFolder = null;
      workingContext1.CurrentPeopleLeaf = null;
      workingContext1.CurrentResource = null;
      workingContext1.CurrentTask = null;
      workingContext1.CurrentTemplateFolder = null;
      workingContext1.CurrentTemplateLeaf = null;
      workingContext1.CurrentWorkspace = null;
      workingContext1.CurrentWorkspaceFolder = null;
      workingContext1.CurrentWorkspaceLeaf = null;
      workingContext1.Enabled = false;
      workingContext1.LastBrowsedUri = null;
      paintableCollection1.WorkingContext = workingContext1;
      this.taskGrid1.PaintableCollection = paintableCollection1;
      this.taskGrid1.Size = new System.Drawing.Size(291, 410);
      this.taskGrid1.TabIndex = 0;
      this.taskGrid1.WorkingContext = workingContext1;
      this.taskGrid1.AfterScroll += new WelsaVio.Grid.Task.SingleEventHandler(this.taskGrid1_AfterScroll);
      this.taskGrid1.CommandClick += new WelsaVio.Grid.Task.CommandHandler(this.taskGrid1_CommandClick);
      this.taskGrid1.CausalPaint += new WelsaVio.Grid.Task.SingleEventHandler(this.taskGrid1_CausalPaint);
      // 
      // taskGantt1
      // 
      this.taskGantt1.AllowDrop = true;
      this.taskGantt1.ConfirmPullinIsUp = false;
      this.taskGantt1.CurrentDisplayMode = WelsaVio.Common.Constants.Painting.DisplayModes.Projects;
      this.taskGantt1.Cursor = System.Windows.Forms.Cursors.No;
      this.taskGantt1.Dock = System.Windows.Forms.DockStyle.Fill;
      this.taskGantt1.Font = new System.Drawing.Font("Corbel", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.taskGantt1.IsLoading = false;
      this.taskGantt1.IsPainting = true;
      this.taskGantt1.Location = new System.Drawing.Point(0, 0);
      this.taskGantt1.Name = "taskGantt1";
      paintableCollection2.CurrentPaintableTask = null;
      paintableCollection2.DisplayMode = WelsaVio.Common.Constants.Painting.DisplayModes.Projects;
      workingContext2.CurrentLink = null;
      workingContext2.CurrentMember = null;
      workingContext2.CurrentPeopleFolder = null;
      workingContext2.CurrentPeopleLeaf = null;
      workingContext2.CurrentResource = null;
      workingContext2.CurrentTask = null;
      workingContext2.CurrentTemplateFolder = null;
      workingContext2.CurrentTemplateLeaf = null;
      workingContext2.CurrentWorkspace = null;
      workingContext2.CurrentWorkspaceFolder = null;
      workingContext2.CurrentWorkspaceLeaf = null;
      workingContext2.Enabled = false;
      workingContext2.LastBrowsedUri = null;
      paintableCollection2.WorkingContext = workingContext2;
      this.taskGantt1.PaintableCollection = paintableCollection2;
      this.taskGantt1.Size = new System.Drawing.Size(580, 410);
      this.taskGantt1.TabIndex = 1;
      this.taskGantt1.TimeScale = WelsaVio.Common.Constants.Painting.TimeScales.Days;
      this.taskGantt1.TopOffset = 0;
      this.taskGantt1.TopPaintable = null;
      this.taskGantt1.ViewActuals = false;
      this.taskGantt1.ViewEstimates = false;
      this.taskGantt1.ViewSchedule = true;
      this.taskGantt1.WorkingContext = workingContext2;
      this.taskGantt1.ViewportChanged += new WelsaVio.Gantt.ViewportHandler(this.taskGantt_ViewportChanged);
      this.taskGantt1.CommandClick += new WelsaVio.Gantt.CommandHandler(this.taskGantt1_CommandClick);
      this.taskGantt1.CausalPaint += new WelsaVio.Gantt.SingleEventHandler(this.taskGantt1_CausalPaint);
      // 
      // c1ToolBar1
      // 
      this.c1ToolBar1.AccessibleName = "Tool Bar";
      this.c1ToolBar1.AutoSize = false;
      this.c1ToolBar1.CommandHolder = this.commandHolder;
      this.c1ToolBar1.CommandLinks.AddRange(new C1.Win.C1Command.C1CommandLink[] {
            this.c1CommandLink1,
            this.c1CommandLink3,
            this.c1CommandLink2,
            this.c1CommandLink49,
            this.c1CommandLink30,
            this.c1CommandLink5,
            this.c1CommandLink24,
            this.c1CommandLink7,
            this.c1CommandLink8,
            this.c1CommandLink9,
            this.c1CommandLink10,
            this.c1CommandLink11,
            this.c1CommandLink12,
            this.c1CommandLink13,
            this.c1CommandLink14,
            this.c1CommandLink15,
            this.c1CommandLink16,
            this.c1CommandLink17,
            this.commandLinkTaskFilter,
            this.c1CommandLink20,
            this.c1CommandLink21});
      this.c1ToolBar1.Dock = System.Windows.Forms.DockStyle.Top;
      this.c1ToolBar1.Font = new System.Drawing.Font("Corbel", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.c1ToolBar1.Location = new System.Drawing.Point(0, 0);
      this.c1ToolBar1.Movable = false;
      this.c1ToolBar1.Name = "c1ToolBar1";
      this.c1ToolBar1.Size = new System.Drawing.Size(876, 28);
      this.c1ToolBar1.Text = "c1ToolBar1";
      this.c1ToolBar1.VisualStyle = C1.Win.C1Command.VisualStyle.Office2007Blue;
      this.c1ToolBar1.VisualStyleBase = C1.Win.C1Command.VisualStyle.Office2007Blue;
      // 
      // commandHolder
      // 
      this.commandHolder.Commands.Add(this.commandSave);
      this.commandHolder.Commands.Add(this.commandSynchronize);
      this.commandHolder.Commands.Add(this.commandPrint);
      this.commandHolder.Commands.Add(this.commandReport);
      this.commandHolder.Commands.Add(this.commandExport);
      this.commandHolder.Commands.Add(this.commandOutdent);
      this.commandHolder.Commands.Add(this.commandIndent);
      this.commandHolder.Commands.Add(this.commandUndo);
      this.commandHolder.Commands.Add(this.commandCut);
      this.commandHolder.Commands.Add(this.commandCopy);
      this.commandHolder.Commands.Add(this.commandPaste);
      this.commandHolder.Commands.Add(this.commandDelete);
      this.commandHolder.Commands.Add(this.commandCollapseAll);
      this.commandHolder.Commands.Add(this.commandExpandAll);
      this.commandHolder.Commands.Add(this.commandNextUnread);
      this.commandHolder.Commands.Add(this.commandPrevUnread);
      this.commandHolder.Commands.Add(this.commandTaskFilter);
      this.commandHolder.Commands.Add(this.commandResourceFilter);
      this.commandHolder.Commands.Add(this.commandScale);
      this.commandHolder.Commands.Add(this.commandAddTask);
      this.commandHolder.Commands.Add(this.commandAddMilestone);
      this.commandHolder.Commands.Add(this.commandInsertTaskAbove);
      this.commandHolder.Commands.Add(this.commandInsertTaskSub);
      this.commandHolder.Commands.Add(this.commandInsertTaskBelow);
      this.commandHolder.Commands.Add(this.commandInsertMilestoneAbove);
      this.commandHolder.Commands.Add(this.commandInsertMilestoneSub);
      this.commandHolder.Commands.Add(this.commandInsertMilestoneBelow);
      this.commandHolder.Commands.Add(this.commandPublishToSharePoint);
      this.commandHolder.Commands.Add(this.commandShowAllTasks);
      this.commandHolder.Commands.Add(this.commandShowToDoTasks);
      this.commandHolder.Commands.Add(this.commandShowThisWeeksTasks);
      this.commandHolder.Commands.Add(this.commandShowNextWeeksTasks);
      this.commandHolder.Commands.Add(this.commandShowLateTasks);
      this.commandHolder.Commands.Add(this.commandShowBlockedTasks);
      this.commandHolder.Commands.Add(this.commandShowIncompleteTasks);
      this.commandHolder.Commands.Add(this.commandShowOnTrackTasks);
      this.commandHolder.Commands.Add(this.commandShowCompletedTasks);
      this.commandHolder.Commands.Add(this.commandShowOverBudgetTasks);
      this.commandHolder.Commands.Add(this.commandShowUnderBudgetTasks);
      this.commandHolder.Commands.Add(this.commandShowUpdatedTasks);
      this.commandHolder.Commands.Add(this.commandShowMilestonesOnly);
      this.commandHolder.Commands.Add(this.commandShowSummaryTasksOnly);
      this.commandHolder.Commands.Add(this.commandShowTasksWithContent);
      this.commandHolder.Commands.Add(this.commandResourceFilterMe);
      this.commandHolder.Commands.Add(this.commandResourceFilterEveryone);
      this.commandHolder.Commands.Add(this.commandInHours);
      this.commandHolder.Commands.Add(this.commandInDays);
      this.commandHolder.Commands.Add(this.commandInWeeks);
      this.commandHolder.Commands.Add(this.commandInMonths);
      this.commandHolder.Commands.Add(this.commandInQuarters);
      this.commandHolder.Commands.Add(this.commandInYears);
      this.commandHolder.Commands.Add(this.commandForEveryone);
      this.commandHolder.Commands.Add(this.commandShowTasksWithHyperlinks);
      this.commandHolder.Commands.Add(this.commandShowTasksOnly);
      this.commandHolder.Commands.Add(this.commandShowTasksAndMilestones);
      this.commandHolder.Commands.Add(this.commandShowOverbooked);
      this.commandHolder.Commands.Add(this.commandInsertLinkedTaskAbove);
      this.commandHolder.Commands.Add(this.commandInsertLinkedTaskBelow);
      this.commandHolder.Commands.Add(this.commandInsertLinkedMilestoneAbove);
      this.commandHolder.Commands.Add(this.commandInsertLinkedMilestoneBelow);
      this.commandHolder.Commands.Add(this.commandForMe);
      this.commandHolder.Owner = this;
      this.commandHolder.VisualStyle = C1.Win.C1Command.VisualStyle.Office2007Blue;
      this.commandHolder.CommandClick += new C1.Win.C1Command.CommandClickEventHandler(this.OnCommandClick);
      // 
      // commandSave
      // 
      this.commandSave.Name = "commandSave";
      this.commandSave.Shortcut = System.Windows.Forms.Shortcut.CtrlS;
      this.commandSave.Text = "&Save";
      this.commandSave.ToolTipText = "Save this workspace to local disk";
      // 
      // commandSynchronize
      // 
      this.commandSynchronize.Name = "commandSynchronize";
      this.commandSynchronize.Text = "Synchronize";
      this.commandSynchronize.ToolTipText = "Synchronize the current workspace with its shared workspace";
      this.commandSynchronize.Click += new C1.Win.C1Command.ClickEventHandler(this.commandSynchronize_Click);
      // 
      // commandPrint
      // 
      this.commandPrint.Name = "commandPrint";
      this.commandPrint.Text = "&Print...";
      this.commandPrint.ToolTipText = "Print this task grid and gantt chart";
      this.commandPrint.Click += new C1.Win.C1Command.ClickEventHandler(this.commandPrint_Click);
      // 
      // commandReport
      // 
      this.commandReport.Name = "commandReport";
      this.commandReport.Text = "New Command";
      this.commandReport.Click += new C1.Win.C1Command.ClickEventHandler(this.commandReport_Click);
      // 
      // commandExport
      // 
      this.commandExport.Name = "commandExport";
      this.commandExport.Text = "Export...";
      this.commandExport.ToolTipText = "Start the Export wizard";
      this.commandExport.Click += new C1.Win.C1Command.ClickEventHandler(this.commandExport_Click);
      // 
      // commandOutdent
      // 
      this.commandOutdent.Name = "commandOutdent";
      this.commandOutdent.Text = "Outdent";
      this.commandOutdent.ToolTipText = "Outdent the currently selected task";
      // 
      // commandIndent
      // 
      this.commandIndent.Name = "commandIndent";
      this.commandIndent.Text = "Indent";
      this.commandIndent.ToolTipText = "Indent the currently selected task";
      // 
      // commandUndo
      // 
      this.commandUndo.Name = "commandUndo";
      this.commandUndo.Text = "&Undo";
      this.commandUndo.ToolTipText = "Undo the last task or milestone action";
      this.commandUndo.Click += new C1.Win.C1Command.ClickEventHandler(this.commandUndo_Click);
      // 
      // commandCut
      // 
      this.commandCut.Name = "commandCut";
      this.commandCut.Text = "Cu&t";
      this.commandCut.ToolTipText = "Cut the current task or milestone";
      // 
      // commandCopy
      // 
      this.commandCopy.Name = "commandCopy";
      this.commandCopy.Text = "&Copy";
      this.commandCopy.ToolTipText = "Copy the current task or milestone";
      // 
      // commandPaste
      // 
      this.commandPaste.Name = "commandPaste";
      this.commandPaste.Text = "&Paste";
      this.commandPaste.ToolTipText = "Paste task or milestones into the project";
      // 
      // commandDelete
      // 
      this.commandDelete.Name = "commandDelete";
      this.commandDelete.Text = "&Delete";
      this.commandDelete.ToolTipText = "Delete the current task or milestone";
      // 
      // commandCollapseAll
      // 
      this.commandCollapseAll.Name = "commandCollapseAll";
      this.commandCollapseAll.Text = "Collapse All";
      this.commandCollapseAll.ToolTipText = "Collapse all summary tasks";
      // 
      // commandExpandAll
      // 
      this.commandExpandAll.Name = "commandExpandAll";
      this.commandExpandAll.Text = "Expand All";
      this.commandExpandAll.ToolTipText = "Expand all summary tasks";
      // 
      // commandNextUnread
      // 
      this.commandNextUnread.Name = "commandNextUnread";
      this.commandNextUnread.Text = "Next Unread";
      this.commandNextUnread.ToolTipText = "Move to the next unread task or milestone";
      // 
      // commandPrevUnread
      // 
      this.commandPrevUnread.Name = "commandPrevUnread";
      this.commandPrevUnread.Text = "Previous Unread";
      this.commandPrevUnread.ToolTipText = "Move to the previous unread task or milestone";
      // 
      // commandTaskFilter
      // 
      this.commandTaskFilter.CommandLinks.AddRange(new C1.Win.C1Command.C1CommandLink[] {
            this.c1CommandLink19,
            this.c1CommandLink39,
            this.c1CommandLink4,
            this.c1CommandLink31,
            this.c1CommandLink32,
            this.c1CommandLink33,
            this.c1CommandLink34,
            this.c1CommandLink35,
            this.c1CommandLink36,
            this.c1CommandLink37,
            this.c1CommandLink48,
            this.c1CommandLink38,
            this.c1CommandLink52,
            this.c1CommandLink42,
            this.c1CommandLink50,
            this.c1CommandLink41,
            this.c1CommandLink18,
            this.c1CommandLink40,
            this.c1CommandLink51});
      this.commandTaskFilter.DropDown = true;
      this.commandTaskFilter.Font = new System.Drawing.Font("Corbel", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.commandTaskFilter.HideNonRecentLinks = false;
      this.commandTaskFilter.Name = "commandTaskFilter";
      this.commandTaskFilter.ShowToolTips = true;
      this.commandTaskFilter.SideCaption.Font = new System.Drawing.Font("Corbel", 18F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.commandTaskFilter.SideCaption.ForeColor = System.Drawing.Color.DarkGray;
      this.commandTaskFilter.SideCaption.Text = "Task Filters";
      this.commandTaskFilter.SideCaption.TextAlignment = System.Drawing.StringAlignment.Center;
      this.commandTaskFilter.Text = "Show All Tasks";
      this.commandTaskFilter.VisualStyle = C1.Win.C1Command.VisualStyle.Office2007Blue;
      this.commandTaskFilter.VisualStyleBase = C1.Win.C1Command.VisualStyle.Office2007Blue;
      // 
      // c1CommandLink19
      // 
      this.c1CommandLink19.Command = this.commandShowAllTasks;
      // 
      // commandShowAllTasks
      // 
      this.commandShowAllTasks.Checked = true;
      this.commandShowAllTasks.Name = "commandShowAllTasks";
      this.commandShowAllTasks.Text = "Show All Tasks";
      // 
      // c1CommandLink39
      // 
      this.c1CommandLink39.Command = this.commandShowUpdatedTasks;
      this.c1CommandLink39.SortOrder = 1;
      // 
      // commandShowUpdatedTasks
      // 
      this.commandShowUpdatedTasks.Name = "commandShowUpdatedTasks";
      this.commandShowUpdatedTasks.Text = "Show Updated Tasks";
      // 
      // c1CommandLink4
      // 
      this.c1CommandLink4.Command = this.commandShowToDoTasks;
      this.c1CommandLink4.SortOrder = 2;
      // 
      // commandShowToDoTasks
      // 
      this.commandShowToDoTasks.Name = "commandShowToDoTasks";
      this.commandShowToDoTasks.Text = "Show To Do Tasks";
      this.commandShowToDoTasks.ToolTipText = "Show all my tasks that need attention";
      // 
      // c1CommandLink31
      // 
      this.c1CommandLink31.Command = this.commandShowThisWeeksTasks;
      this.c1CommandLink31.Delimiter = true;
      this.c1CommandLink31.SortOrder = 3;
      // 
      // commandShowThisWeeksTasks
      // 
      this.commandShowThisWeeksTasks.Name = "commandShowThisWeeksTasks";
      this.commandShowThisWeeksTasks.Text = "Show This Weeks Tasks";
      // 
      // c1CommandLink32
      // 
      this.c1CommandLink32.Command = this.commandShowNextWeeksTasks;
      this.c1CommandLink32.SortOrder = 4;
      // 
      // commandShowNextWeeksTasks
      // 
      this.commandShowNextWeeksTasks.Name = "commandShowNextWeeksTasks";
      this.commandShowNextWeeksTasks.Text = "Show Next Weeks Tasks";
      // 
      // c1CommandLink33
      // 
      this.c1CommandLink33.Command = this.commandShowLateTasks;
      this.c1CommandLink33.SortOrder = 5;
      // 
      // commandShowLateTasks
      // 
      this.commandShowLateTasks.Name = "commandShowLateTasks";
      this.commandShowLateTasks.Text = "Show Late Tasks";
      // 
      // c1CommandLink34
      // 
      this.c1CommandLink34.Command = this.commandShowBlockedTasks;
      this.c1CommandLink34.SortOrder = 6;
      // 
      // commandShowBlockedTasks
      // 
      this.commandShowBlockedTasks.Name = "commandShowBlockedTasks";
      this.commandShowBlockedTasks.Text = "Show Blocked Tasks";
      // 
      // c1CommandLink35
      // 
      this.c1CommandLink35.Command = this.commandShowIncompleteTasks;
      this.c1CommandLink35.SortOrder = 7;
      // 
      // commandShowIncompleteTasks
      // 
      this.commandShowIncompleteTasks.Name = "commandShowIncompleteTasks";
      this.commandShowIncompleteTasks.Text = "Show Incomplete Tasks";
      // 
      // c1CommandLink36
      // 
      this.c1CommandLink36.Command = this.commandShowOnTrackTasks;
      this.c1CommandLink36.SortOrder = 8;
      // 
      // commandShowOnTrackTasks
      // 
      this.commandShowOnTrackTasks.Name = "commandShowOnTrackTasks";
      this.commandShowOnTrackTasks.Text = "Show On Track Tasks";
      // 
      // c1CommandLink37
      // 
      this.c1CommandLink37.Command = this.commandShowCompletedTasks;
      this.c1CommandLink37.SortOrder = 9;
      // 
      // commandShowCompletedTasks
      // 
      this.commandShowCompletedTasks.Name = "commandShowCompletedTasks";
      this.commandShowCompletedTasks.Text = "Show Completed Tasks";
      // 
      // c1CommandLink48
      // 
      this.c1CommandLink48.Command = this.commandShowOverbooked;
      this.c1CommandLink48.Delimiter = true;
      this.c1CommandLink48.SortOrder = 10;
      // 
      // commandShowOverbooked
      // 
      this.commandShowOverbooked.Name = "commandShowOverbooked";
      this.commandShowOverbooked.Text = "Show Overbooked";
      // 
      // c1CommandLink38
      // 
      this.c1CommandLink38.Command = this.commandShowUnderBudgetTasks;
      this.c1CommandLink38.SortOrder = 11;
      // 
      // commandShowUnderBudgetTasks
      // 
      this.commandShowUnderBudgetTasks.Name = "commandShowUnderBudgetTasks";
      this.commandShowUnderBudgetTasks.Text = "Show Under Budget Tasks";
      // 
      // c1CommandLink52
      // 
      this.c1CommandLink52.Command = this.commandShowOverBudgetTasks;
      this.c1CommandLink52.SortOrder = 12;
      // 
      // commandShowOverBudgetTasks
      // 
      this.commandShowOverBudgetTasks.Name = "commandShowOverBudgetTasks";
      this.commandShowOverBudgetTasks.Text = "Show Over Budget Tasks";
      // 
      // c1CommandLink42
      // 
      this.c1CommandLink42.Command = this.commandShowTasksWithContent;
      this.c1CommandLink42.SortOrder = 13;
      // 
      // commandShowTasksWithContent
      // 
      this.commandShowTasksWithContent.Name = "commandShowTasksWithContent";
      this.commandShowTasksWithContent.Text = "Show Tasks with Content";
      // 
      // c1CommandLink50
      // 
      this.c1CommandLink50.Command = this.commandShowTasksWithHyperlinks;
      this.c1CommandLink50.SortOrder = 14;
      // 
      // commandShowTasksWithHyperlinks
      // 
      this.commandShowTasksWithHyperlinks.Name = "commandShowTasksWithHyperlinks";
      this.commandShowTasksWithHyperlinks.Text = "Show With Hyperlinks";
      // 
      // c1CommandLink41
      // 
      this.c1CommandLink41.Command = this.commandShowSummaryTasksOnly;
      this.c1CommandLink41.Delimiter = true;
      this.c1CommandLink41.SortOrder = 15;
      // 
      // commandShowSummaryTasksOnly
      // 
      this.commandShowSummaryTasksOnly.Name = "commandShowSummaryTasksOnly";
      this.commandShowSummaryTasksOnly.Text = "Show Summary Tasks Only";
      // 
      // c1CommandLink18
      // 
      this.c1CommandLink18.Command = this.commandShowTasksOnly;
      this.c1CommandLink18.SortOrder = 16;
      // 
      // commandShowTasksOnly
      // 
      this.commandShowTasksOnly.Name = "commandShowTasksOnly";
      this.commandShowTasksOnly.Text = "Show Tasks Only";
      // 
      // c1CommandLink40
      // 
      this.c1CommandLink40.Command = this.commandShowMilestonesOnly;
      this.c1CommandLink40.SortOrder = 17;
      // 
      // commandShowMilestonesOnly
      // 
      this.commandShowMilestonesOnly.Name = "commandShowMilestonesOnly";
      this.commandShowMilestonesOnly.Text = "Show Milestones Only";
      // 
      // c1CommandLink51
      // 
      this.c1CommandLink51.Command = this.commandShowTasksAndMilestones;
      this.c1CommandLink51.SortOrder = 18;
      // 
      // commandShowTasksAndMilestones
      // 
      this.commandShowTasksAndMilestones.Name = "commandShowTasksAndMilestones";
      this.commandShowTasksAndMilestones.Text = "Show Tasks and Milestones";
      // 
      // commandResourceFilter
      // 
      this.commandResourceFilter.CommandLinks.AddRange(new C1.Win.C1Command.C1CommandLink[] {
            this.c1CommandLink23,
            this.c1CommandLink57});
      this.commandResourceFilter.DropDown = true;
      this.commandResourceFilter.HideNonRecentLinks = false;
      this.commandResourceFilter.Name = "commandResourceFilter";
      this.commandResourceFilter.ShowToolTips = true;
      this.commandResourceFilter.SideCaption.Font = new System.Drawing.Font("Corbel", 18F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.commandResourceFilter.SideCaption.ForeColor = System.Drawing.Color.DarkGray;
      this.commandResourceFilter.SideCaption.Text = "Resource Filters";
      this.commandResourceFilter.SideCaption.TextAlignment = System.Drawing.StringAlignment.Center;
      this.commandResourceFilter.Text = "For Everyone";
      this.commandResourceFilter.VisualStyle = C1.Win.C1Command.VisualStyle.Office2007Blue;
      this.commandResourceFilter.VisualStyleBase = C1.Win.C1Command.VisualStyle.Office2007Blue;
      // 
      // c1CommandLink23
      // 
      this.c1CommandLink23.Command = this.commandForEveryone;
      // 
      // commandForEveryone
      // 
      this.commandForEveryone.Checked = true;
      this.commandForEveryone.Name = "commandForEveryone";
      this.commandForEveryone.Text = "For Everyone";
      // 
      // c1CommandLink57
      // 
      this.c1CommandLink57.Command = this.commandForMe;
      this.c1CommandLink57.SortOrder = 1;
      // 
      // commandForMe
      // 
      this.commandForMe.Name = "commandForMe";
      this.commandForMe.Text = "For Me";
      // 
      // commandScale
      // 
      this.commandScale.CommandLinks.AddRange(new C1.Win.C1Command.C1CommandLink[] {
            this.c1CommandLink22,
            this.c1CommandLink43,
            this.c1CommandLink44,
            this.c1CommandLink45,
            this.c1CommandLink46,
            this.c1CommandLink47});
      this.commandScale.Font = new System.Drawing.Font("Corbel", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.commandScale.HideNonRecentLinks = false;
      this.commandScale.Name = "commandScale";
      this.commandScale.ShowToolTips = true;
      this.commandScale.SideCaption.Font = new System.Drawing.Font("Corbel", 18F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.commandScale.SideCaption.ForeColor = System.Drawing.Color.DarkGray;
      this.commandScale.SideCaption.Text = "Timescale";
      this.commandScale.SideCaption.TextAlignment = System.Drawing.StringAlignment.Center;
      this.commandScale.Text = "In Days";
      this.commandScale.VisualStyle = C1.Win.C1Command.VisualStyle.Office2007Blue;
      this.commandScale.VisualStyleBase = C1.Win.C1Command.VisualStyle.Office2007Blue;
      // 
      // c1CommandLink22
      // 
      this.c1CommandLink22.Command = this.commandInHours;
      // 
      // commandInHours
      // 
      this.commandInHours.Name = "commandInHours";
      this.commandInHours.Text = "In Hours";
      // 
      // c1CommandLink43
      // 
      this.c1CommandLink43.Command = this.commandInDays;
      this.c1CommandLink43.SortOrder = 1;
      // 
      // commandInDays
      // 
      this.commandInDays.Name = "commandInDays";
      this.commandInDays.Text = "In Days";
      // 
      // c1CommandLink44
      // 
      this.c1CommandLink44.Command = this.commandInWeeks;
      this.c1CommandLink44.SortOrder = 2;
      // 
      // commandInWeeks
      // 
      this.commandInWeeks.Name = "commandInWeeks";
      this.commandInWeeks.Text = "In Weeks";
      // 
      // c1CommandLink45
      // 
      this.c1CommandLink45.Command = this.commandInMonths;
      this.c1CommandLink45.SortOrder = 3;
      // 
      // commandInMonths
      // 
      this.commandInMonths.Name = "commandInMonths";
      this.commandInMonths.Text = "In Months";
      // 
      // c1CommandLink46
      // 
      this.c1CommandLink46.Command = this.commandInQuarters;
      this.c1CommandLink46.SortOrder = 4;
      // 
      // commandInQuarters
      // 
      this.commandInQuarters.Name = "commandInQuarters";
      this.commandInQuarters.Text = "In Quarters";
      // 
      // c1CommandLink47
      // 
      this.c1CommandLink47.Command = this.commandInYears;
      this.c1CommandLink47.SortOrder = 5;
      // 
      // commandInYears
      // 
      this.commandInYears.Name = "commandInYears";
      this.commandInYears.Text = "In Years";
      // 
      // commandAddTask
      // 
      this.commandAddTask.CommandLinks.AddRange(new C1.Win.C1Command.C1CommandLink[] {
            this.c1CommandLink6,
            this.c1CommandLink53,
            this.c1CommandLink26,
            this.c1CommandLink27,
            this.c1CommandLink54});
      this.commandAddTask.HideNonRecentLinks = false;
      this.commandAddTask.Name = "commandAddTask";
      this.commandAddTask.ShowToolTips = true;
      this.commandAddTask.Text = "New Task Below";
      this.commandAddTask.VisualStyle = C1.Win.C1Command.VisualStyle.Office2007Blue;
      this.commandAddTask.VisualStyleBase = C1.Win.C1Command.VisualStyle.Office2007Blue;
      // 
      // c1CommandLink6
      // 
      this.c1CommandLink6.Command = this.commandInsertTaskAbove;
      // 
      // commandInsertTaskAbove
      // 
      this.commandInsertTaskAbove.Name = "commandInsertTaskAbove";
      this.commandInsertTaskAbove.Text = "Insert Task Above";
      // 
      // c1CommandLink53
      // 
      this.c1CommandLink53.Command = this.commandInsertLinkedTaskAbove;
      this.c1CommandLink53.SortOrder = 1;
      // 
      // commandInsertLinkedTaskAbove
      // 
      this.commandInsertLinkedTaskAbove.Name = "commandInsertLinkedTaskAbove";
      this.commandInsertLinkedTaskAbove.Text = "Insert Linked Task Above";
      // 
      // c1CommandLink26
      // 
      this.c1CommandLink26.Command = this.commandInsertTaskSub;
      this.c1CommandLink26.SortOrder = 2;
      // 
      // commandInsertTaskSub
      // 
      this.commandInsertTaskSub.Name = "commandInsertTaskSub";
      this.commandInsertTaskSub.Text = "Insert Sub Task";
      // 
      // c1CommandLink27
      // 
      this.c1CommandLink27.Command = this.commandInsertTaskBelow;
      this.c1CommandLink27.SortOrder = 3;
      // 
      // commandInsertTaskBelow
      // 
      this.commandInsertTaskBelow.Name = "commandInsertTaskBelow";
      this.commandInsertTaskBelow.Text = "Insert Task Below";
      // 
      // c1CommandLink54
      // 
      this.c1CommandLink54.Command = this.commandInsertLinkedTaskBelow;
      this.c1CommandLink54.SortOrder = 4;
      // 
      // commandInsertLinkedTaskBelow
      // 
      this.commandInsertLinkedTaskBelow.Name = "commandInsertLinkedTaskBelow";
      this.commandInsertLinkedTaskBelow.Text = "Insert Linked Task Below";
      // 
      // commandAddMilestone
      // 
      this.commandAddMilestone.CommandLinks.AddRange(new C1.Win.C1Command.C1CommandLink[] {
            this.c1CommandLink25,
            this.c1CommandLink55,
            this.c1CommandLink28,
            this.c1CommandLink29,
            this.c1CommandLink56});
      this.commandAddMilestone.HideNonRecentLinks = false;
      this.commandAddMilestone.Name = "commandAddMilestone";
      this.commandAddMilestone.ShowToolTips = true;
      this.commandAddMilestone.Text = "New Milestone Below";
      this.commandAddMilestone.VisualStyle = C1.Win.C1Command.VisualStyle.Office2007Blue;
      this.commandAddMilestone.VisualStyleBase = C1.Win.C1Command.VisualStyle.Office2007Blue;
      // 
      // c1CommandLink25
      // 
      this.c1CommandLink25.Command = this.commandInsertMilestoneAbove;
      // 
      // commandInsertMilestoneAbove
      // 
      this.commandInsertMilestoneAbove.Name = "commandInsertMilestoneAbove";
      this.commandInsertMilestoneAbove.Text = "Insert Milestone Above";
      // 
      // c1CommandLink55
      // 
      this.c1CommandLink55.Command = this.commandInsertLinkedMilestoneAbove;
      this.c1CommandLink55.SortOrder = 1;
      // 
      // commandInsertLinkedMilestoneAbove
      // 
      this.commandInsertLinkedMilestoneAbove.Name = "commandInsertLinkedMilestoneAbove";
      this.commandInsertLinkedMilestoneAbove.Text = "Insert Linked Milestone Above";
      // 
      // c1CommandLink28
      // 
      this.c1CommandLink28.Command = this.commandInsertMilestoneSub;
      this.c1CommandLink28.SortOrder = 2;
      // 
      // commandInsertMilestoneSub
      // 
      this.commandInsertMilestoneSub.Name = "commandInsertMilestoneSub";
      this.commandInsertMilestoneSub.Text = "Insert Sub Milestone";
      // 
      // c1CommandLink29
      // 
      this.c1CommandLink29.Command = this.commandInsertMilestoneBelow;
      this.c1CommandLink29.SortOrder = 3;
      // 
      // commandInsertMilestoneBelow
      // 
      this.commandInsertMilestoneBelow.Name = "commandInsertMilestoneBelow";
      this.commandInsertMilestoneBelow.Text = "Insert Milestone Below";
      // 
      // c1CommandLink56
      // 
      this.c1CommandLink56.Command = this.commandInsertLinkedMilestoneBelow;
      this.c1CommandLink56.SortOrder = 4;
      // 
      // commandInsertLinkedMilestoneBelow
      // 
      this.commandInsertLinkedMilestoneBelow.Name = "commandInsertLinkedMilestoneBelow";
      this.commandInsertLinkedMilestoneBelow.Text = "Insert Linked Milestone Below";
      // 
      // commandPublishToSharePoint
      // 
      this.commandPublishToSharePoint.Name = "commandPublishToSharePoint";
      this.commandPublishToSharePoint.Text = "Publish to SharePoint";
      this.commandPublishToSharePoint.ToolTipText = "Publish all projects in the current view to SharePoint";
      // 
      // commandResourceFilterMe
      // 
      this.commandResourceFilterMe.Name = "commandResourceFilterMe";
      this.commandResourceFilterMe.Text = "All my Tasks";
      // 
      // commandResourceFilterEveryone
      // 
      this.commandResourceFilterEveryone.Name = "commandResourceFilterEveryone";
      this.commandResourceFilterEveryone.Text = "Everyone's Tasks";
      // 
      // c1CommandLink1
      // 
      this.c1CommandLink1.Command = this.commandSave;
      // 
      // c1CommandLink3
      // 
      this.c1CommandLink3.Command = this.commandPrint;
      this.c1CommandLink3.SortOrder = 1;
      // 
      // c1CommandLink2
      // 
      this.c1CommandLink2.Command = this.commandSynchronize;
      this.c1CommandLink2.SortOrder = 2;
      // 
      // c1CommandLink49
      // 
      this.c1CommandLink49.Command = this.commandReport;
      this.c1CommandLink49.SortOrder = 3;
      // 
      // c1CommandLink30
      // 
      this.c1CommandLink30.Command = this.commandExport;
      this.c1CommandLink30.SortOrder = 4;
      // 
      // c1CommandLink5
      // 
      this.c1CommandLink5.Command = this.commandAddTask;
      this.c1CommandLink5.Delimiter = true;
      this.c1CommandLink5.SortOrder = 5;
      // 
      // c1CommandLink24
      // 
      this.c1CommandLink24.Command = this.commandAddMilestone;
      this.c1CommandLink24.SortOrder = 6;
      // 
      // c1CommandLink7
      // 
      this.c1CommandLink7.Command = this.commandOutdent;
      this.c1CommandLink7.SortOrder = 7;
      // 
      // c1CommandLink8
      // 
      this.c1CommandLink8.Command = this.commandIndent;
      this.c1CommandLink8.SortOrder = 8;
      // 
      // c1CommandLink9
      // 
      this.c1CommandLink9.Command = this.commandUndo;
      this.c1CommandLink9.Delimiter = true;
      this.c1CommandLink9.SortOrder = 9;
      // 
      // c1CommandLink10
      // 
      this.c1CommandLink10.Command = this.commandCut;
      this.c1CommandLink10.SortOrder = 10;
      // 
      // c1CommandLink11
      // 
      this.c1CommandLink11.Command = this.commandCopy;
      this.c1CommandLink11.SortOrder = 11;
      // 
      // c1CommandLink12
      // 
      this.c1CommandLink12.Command = this.commandPaste;
      this.c1CommandLink12.SortOrder = 12;
      // 
      // c1CommandLink13
      // 
      this.c1CommandLink13.Command = this.commandDelete;
      this.c1CommandLink13.SortOrder = 13;
      // 
      // c1CommandLink14
      // 
      this.c1CommandLink14.Command = this.commandCollapseAll;
      this.c1CommandLink14.Delimiter = true;
      this.c1CommandLink14.SortOrder = 14;
      // 
      // c1CommandLink15
      // 
      this.c1CommandLink15.Command = this.commandExpandAll;
      this.c1CommandLink15.SortOrder = 15;
      // 
      // c1CommandLink16
      // 
      this.c1CommandLink16.Command = this.commandNextUnread;
      this.c1CommandLink16.Delimiter = true;
      this.c1CommandLink16.SortOrder = 16;
      // 
      // c1CommandLink17
      // 
      this.c1CommandLink17.Command = this.commandPrevUnread;
      this.c1CommandLink17.SortOrder = 17;
      // 
      // commandLinkTaskFilter
      // 
      this.commandLinkTaskFilter.ButtonLook = C1.Win.C1Command.ButtonLookFlags.Text;
      this.commandLinkTaskFilter.Command = this.commandTaskFilter;
      this.commandLinkTaskFilter.Delimiter = true;
      this.commandLinkTaskFilter.SortOrder = 18;
      // 
      // c1CommandLink20
      // 
      this.c1CommandLink20.ButtonLook = C1.Win.C1Command.ButtonLookFlags.Text;
      this.c1CommandLink20.Command = this.commandResourceFilter;
      this.c1CommandLink20.SortOrder = 19;
      // 
      // c1CommandLink21
      // 
      this.c1CommandLink21.ButtonLook = C1.Win.C1Command.ButtonLookFlags.Text;
      this.c1CommandLink21.Command = this.commandScale;
      this.c1CommandLink21.SortOrder = 20;
      // 
      // timer1
      // 
      this.timer1.Enabled = true;
      this.timer1.Interval = 33;
      this.timer1.Tick += new System.EventHandler(this.timer1_OnTick);
      // 
      // GridGantt
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.Controls.Add(this.c1ToolBar1);
      this.Controls.Add(this.splitContainer1);
      this.Font = new System.Drawing.Font("Corbel", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.Name = "GridGantt";
      this.Size = new System.Drawing.Size(876, 444);
      this.Layout += new System.Windows.Forms.LayoutEventHandler(this.OnLayout);
      this.SizeChanged += new System.EventHandler(this.OnSizeChanged);
      this.splitContainer1.Panel1.ResumeLayout(false);
      this.splitContainer1.Panel2.ResumeLayout(false);
      this.splitContainer1.ResumeLayout(false);
      ((System.ComponentModel.ISupportInitialize)(this.commandHolder)).EndInit();
      this.ResumeLayout(false);

    }

    #endregion

    private WelsaVio.Grid.Task.TaskGrid taskGrid1;
    private WelsaVio.Gantt.TALLEVELGantt taskGantt1;
    private System.Windows.Forms.SplitContainer splitContainer1;
    private C1.Win.C1Command.C1ToolBar c1ToolBar1;
    private C1.Win.C1Command.C1CommandHolder commandHolder;
    private C1.Win.C1Command.C1Command commandSave;
    private C1.Win.C1Command.C1Command commandPublishToSharePoint;
    private C1.Win.C1Command.C1Command commandSynchronize;
    private C1.Win.C1Command.C1Command commandPrint;
    private C1.Win.C1Command.C1Command commandExport;
    private C1.Win.C1Command.C1Command commandOutdent;
    private C1.Win.C1Command.C1Command commandIndent;
    private C1.Win.C1Command.C1Command commandUndo;
    private C1.Win.C1Command.C1Command commandCut;
    private C1.Win.C1Command.C1Command commandCopy;
    private C1.Win.C1Command.C1Command commandPaste;
    private C1.Win.C1Command.C1Command commandDelete;
    private C1.Win.C1Command.C1CommandMenu commandAddTask;
    private C1.Win.C1Command.C1Command commandInsertTaskAbove;
    private C1.Win.C1Command.C1Command commandInsertTaskSub;
    private C1.Win.C1Command.C1Command commandInsertTaskBelow;
    private C1.Win.C1Command.C1CommandMenu commandAddMilestone;
    private C1.Win.C1Command.C1Command commandInsertMilestoneAbove;
    private C1.Win.C1Command.C1Command commandInsertMilestoneSub;
    private C1.Win.C1Command.C1Command commandInsertMilestoneBelow;
    private C1.Win.C1Command.C1Command commandCollapseAll;
    private C1.Win.C1Command.C1Command commandExpandAll;
    private C1.Win.C1Command.C1Command commandNextUnread;
    private C1.Win.C1Command.C1Command commandPrevUnread;
    private C1.Win.C1Command.C1CommandMenu commandTaskFilter;
    private C1.Win.C1Command.C1Command commandShowAllTasks;
    private C1.Win.C1Command.C1Command commandShowToDoTasks;
    private C1.Win.C1Command.C1Command commandShowThisWeeksTasks;
    private C1.Win.C1Command.C1Command commandShowNextWeeksTasks;
    private C1.Win.C1Command.C1Command commandShowLateTasks;
    private C1.Win.C1Command.C1Command commandShowBlockedTasks;
    private C1.Win.C1Command.C1Command commandShowIncompleteTasks;
    private C1.Win.C1Command.C1Command commandShowOnTrackTasks;
    private C1.Win.C1Command.C1Command commandShowCompletedTasks;
    private C1.Win.C1Command.C1Command commandShowOverBudgetTasks;
    private C1.Win.C1Command.C1Command commandShowUnderBudgetTasks;
    private C1.Win.C1Command.C1Command commandShowUpdatedTasks;
    private C1.Win.C1Command.C1Command commandShowMilestonesOnly;
    private C1.Win.C1Command.C1Command commandShowSummaryTasksOnly;
    private C1.Win.C1Command.C1Command commandShowTasksWithContent;
    private C1.Win.C1Command.C1CommandMenu commandResourceFilter;
    private C1.Win.C1Command.C1Command commandResourceFilterMe;
    private C1.Win.C1Command.C1Command commandResourceFilterEveryone;
    private C1.Win.C1Command.C1CommandMenu commandScale;
    private C1.Win.C1Command.C1Command commandInHours;
    private C1.Win.C1Command.C1Command commandInDays;
    private C1.Win.C1Command.C1Command commandInWeeks;
    private C1.Win.C1Command.C1Command commandInMonths;
    private C1.Win.C1Command.C1Command commandInQuarters;
    private C1.Win.C1Command.C1Command commandInYears;
    private C1.Win.C1Command.C1CommandLink c1CommandLink1;
    private C1.Win.C1Command.C1CommandLink c1CommandLink2;
    private C1.Win.C1Command.C1CommandLink c1CommandLink3;
    private C1.Win.C1Command.C1CommandLink c1CommandLink7;
    private C1.Win.C1Command.C1CommandLink c1CommandLink8;
    private C1.Win.C1Command.C1CommandLink c1CommandLink10;
    private C1.Win.C1Command.C1CommandLink c1CommandLink9;
    private C1.Win.C1Command.C1CommandLink c1CommandLink19;
    private C1.Win.C1Command.C1CommandLink c1CommandLink11;
    private C1.Win.C1Command.C1CommandLink c1CommandLink12;
    private C1.Win.C1Command.C1CommandLink c1CommandLink13;
    private C1.Win.C1Command.C1CommandLink c1CommandLink14;
    private C1.Win.C1Command.C1CommandLink c1CommandLink15;
    private C1.Win.C1Command.C1CommandLink c1CommandLink16;
    private C1.Win.C1Command.C1CommandLink c1CommandLink17;
    private C1.Win.C1Command.C1CommandLink commandLinkTaskFilter;
    private C1.Win.C1Command.C1CommandLink c1CommandLink22;
    private C1.Win.C1Command.C1CommandLink c1CommandLink23;
    private C1.Win.C1Command.C1CommandLink c1CommandLink6;
    private C1.Win.C1Command.C1CommandLink c1CommandLink25;
    private C1.Win.C1Command.C1CommandLink c1CommandLink5;
    private C1.Win.C1Command.C1CommandLink c1CommandLink24;
    private C1.Win.C1Command.C1CommandLink c1CommandLink20;
    private C1.Win.C1Command.C1CommandLink c1CommandLink21;
    private C1.Win.C1Command.C1CommandLink c1CommandLink26;
    private C1.Win.C1Command.C1CommandLink c1CommandLink27;
    private C1.Win.C1Command.C1CommandLink c1CommandLink28;
    private C1.Win.C1Command.C1CommandLink c1CommandLink29;
    private C1.Win.C1Command.C1CommandLink c1CommandLink30;
    private System.Windows.Forms.Timer timer1;
    private C1.Win.C1Command.C1CommandLink c1CommandLink4;
    private C1.Win.C1Command.C1CommandLink c1CommandLink31;
    private C1.Win.C1Command.C1CommandLink c1CommandLink32;
    private C1.Win.C1Command.C1CommandLink c1CommandLink33;
    private C1.Win.C1Command.C1CommandLink c1CommandLink34;
    private C1.Win.C1Command.C1CommandLink c1CommandLink35;
    private C1.Win.C1Command.C1CommandLink c1CommandLink36;
    private C1.Win.C1Command.C1CommandLink c1CommandLink37;
    private C1.Win.C1Command.C1CommandLink c1CommandLink38;
    private C1.Win.C1Command.C1CommandLink c1CommandLink39;
    private C1.Win.C1Command.C1CommandLink c1CommandLink40;
    private C1.Win.C1Command.C1CommandLink c1CommandLink41;
    private C1.Win.C1Command.C1CommandLink c1CommandLink42;
    private C1.Win.C1Command.C1CommandLink c1CommandLink43;
    private C1.Win.C1Command.C1CommandLink c1CommandLink44;
    private C1.Win.C1Command.C1CommandLink c1CommandLink45;
    private C1.Win.C1Command.C1CommandLink c1CommandLink46;
    private C1.Win.C1Command.C1CommandLink c1CommandLink47;
    private C1.Win.C1Command.C1Command commandForEveryone;
    private C1.Win.C1Command.C1Command commandShowTasksWithHyperlinks;
    private C1.Win.C1Command.C1CommandLink c1CommandLink50;
    private C1.Win.C1Command.C1CommandLink c1CommandLink52;
    private C1.Win.C1Command.C1CommandLink c1CommandLink18;
    private C1.Win.C1Command.C1Command commandShowTasksOnly;
    private C1.Win.C1Command.C1CommandLink c1CommandLink51;
    private C1.Win.C1Command.C1Command commandShowTasksAndMilestones;
    private C1.Win.C1Command.C1Command commandReport;
    private C1.Win.C1Command.C1CommandLink c1CommandLink49;
    private C1.Win.C1Command.C1Command commandShowOverbooked;
    private C1.Win.C1Command.C1CommandLink c1CommandLink48;
    private C1.Win.C1Command.C1CommandLink c1CommandLink53;
    private C1.Win.C1Command.C1Command commandInsertLinkedTaskAbove;
    private C1.Win.C1Command.C1CommandLink c1CommandLink54;
    private C1.Win.C1Command.C1Command commandInsertLinkedTaskBelow;
    private C1.Win.C1Command.C1CommandLink c1CommandLink55;
    private C1.Win.C1Command.C1Command commandInsertLinkedMilestoneAbove;
    private C1.Win.C1Command.C1CommandLink c1CommandLink56;
    private C1.Win.C1Command.C1Command commandInsertLinkedMilestoneBelow;
    private C1.Win.C1Command.C1CommandLink c1CommandLink57;
    private C1.Win.C1Command.C1Command commandForMe;
  }
}
