namespace VeldeTra
{
    partial class Dashboard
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Dashboard));
            this.grid = new C1.Win.C1FlexGrid.C1FlexGrid();
            this.c1CommandHolder1 = new C1.Win.C1Command.C1CommandHolder();
            this.commandSave = new C1.Win.C1Command.C1Command();
            this.commandSynchronize = new C1.Win.C1Command.C1Command();
            this.commandPrint = new C1.Win.C1Command.C1Command();
            this.commandExport = new C1.Win.C1Command.C1Command();
            this.commandUndo = new C1.Win.C1Command.C1Command();
            this.commandCut = new C1.Win.C1Command.C1Command();
            this.commandCopy = new C1.Win.C1Command.C1Command();
            this.commandPaste = new C1.Win.C1Command.C1Command();
            this.commandDelete = new C1.Win.C1Command.C1Command();
            this.commandNextUnread = new C1.Win.C1Command.C1Command();
            this.commandPrevUnread = new C1.Win.C1Command.C1Command();
            this.commandTaskFilter = new C1.Win.C1Command.C1CommandMenu();
            this.c1CommandLink4 = new C1.Win.C1Command.C1CommandLink();
            this.commandShowAllTasks = new C1.Win.C1Command.C1Command();
            this.c1CommandLink5 = new C1.Win.C1Command.C1CommandLink();
            this.commandShowUpdatedTasks = new C1.Win.C1Command.C1Command();
            this.c1CommandLink6 = new C1.Win.C1Command.C1CommandLink();
            this.commandShowToDoTasks = new C1.Win.C1Command.C1Command();
            this.c1CommandLink7 = new C1.Win.C1Command.C1CommandLink();
            this.commandShowThisWeeksTasks = new C1.Win.C1Command.C1Command();
            this.c1CommandLink14 = new C1.Win.C1Command.C1CommandLink();
            this.commandShowNextWeeksTasks = new C1.Win.C1Command.C1Command();
            this.c1CommandLink15 = new C1.Win.C1Command.C1CommandLink();
            this.commandShowLateTasks = new C1.Win.C1Command.C1Command();
            this.c1CommandLink21 = new C1.Win.C1Command.C1CommandLink();
            this.commandShowBlockedTasks = new C1.Win.C1Command.C1Command();
            this.c1CommandLink24 = new C1.Win.C1Command.C1CommandLink();
            this.commandShowIncompleteTasks = new C1.Win.C1Command.C1Command();
            this.c1CommandLink25 = new C1.Win.C1Command.C1CommandLink();
            this.commandShowOnTrackTasks = new C1.Win.C1Command.C1Command();
            this.c1CommandLink26 = new C1.Win.C1Command.C1CommandLink();
            this.commandShowCompletedTasks = new C1.Win.C1Command.C1Command();
            this.c1CommandLink34 = new C1.Win.C1Command.C1CommandLink();
            this.commandShowOverbooked = new C1.Win.C1Command.C1Command();
            this.c1CommandLink27 = new C1.Win.C1Command.C1CommandLink();
            this.commandShowUnderBudgetTasks = new C1.Win.C1Command.C1Command();
            this.c1CommandLink28 = new C1.Win.C1Command.C1CommandLink();
            this.commandShowOverBudgetTasks = new C1.Win.C1Command.C1Command();
            this.c1CommandLink29 = new C1.Win.C1Command.C1CommandLink();
            this.commandShowSummaryTasksOnly = new C1.Win.C1Command.C1Command();
            this.c1CommandLink19 = new C1.Win.C1Command.C1CommandLink();
            this.commandShowTasksOnly = new C1.Win.C1Command.C1Command();
            this.c1CommandLink31 = new C1.Win.C1Command.C1CommandLink();
            this.commandShowMilestonesOnly = new C1.Win.C1Command.C1Command();
            this.c1CommandLink32 = new C1.Win.C1Command.C1CommandLink();
            this.commandShowTasksAndMilestones = new C1.Win.C1Command.C1Command();
            this.commandResourceFilter = new C1.Win.C1Command.C1CommandMenu();
            this.c1CommandLink23 = new C1.Win.C1Command.C1CommandLink();
            this.commandForEveryone = new C1.Win.C1Command.C1Command();
            this.c1CommandLink33 = new C1.Win.C1Command.C1CommandLink();
            this.commandForMe = new C1.Win.C1Command.C1Command();
            this.commandReport = new C1.Win.C1Command.C1Command();
            this.commandResourceFilterMe = new C1.Win.C1Command.C1Command();
            this.commandResourceFilterEveryone = new C1.Win.C1Command.C1Command();
            this.c1CommandLink22 = new C1.Win.C1Command.C1CommandLink();
            this.c1ToolBar1 = new C1.Win.C1Command.C1ToolBar();
            this.c1CommandLink1 = new C1.Win.C1Command.C1CommandLink();
            this.c1CommandLink3 = new C1.Win.C1Command.C1CommandLink();
            this.c1CommandLink2 = new C1.Win.C1Command.C1CommandLink();
            this.c1CommandLink30 = new C1.Win.C1Command.C1CommandLink();
            this.c1CommandLink8 = new C1.Win.C1Command.C1CommandLink();
            this.c1CommandLink9 = new C1.Win.C1Command.C1CommandLink();
            this.c1CommandLink10 = new C1.Win.C1Command.C1CommandLink();
            this.c1CommandLink11 = new C1.Win.C1Command.C1CommandLink();
            this.c1CommandLink12 = new C1.Win.C1Command.C1CommandLink();
            this.c1CommandLink13 = new C1.Win.C1Command.C1CommandLink();
            this.c1CommandLink16 = new C1.Win.C1Command.C1CommandLink();
            this.c1CommandLink17 = new C1.Win.C1Command.C1CommandLink();
            this.c1CommandLink18 = new C1.Win.C1Command.C1CommandLink();
            this.c1CommandLink20 = new C1.Win.C1Command.C1CommandLink();
            ((System.ComponentModel.ISupportInitialize)(this.grid)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.c1CommandHolder1)).BeginInit();
            this.SuspendLayout();
            // 
            // grid
            // 
            this.grid.AllowFreezing = C1.Win.C1FlexGrid.AllowFreezingEnum.Columns;
            this.grid.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.grid.BackColor = System.Drawing.Color.Ivory;
            this.grid.ColumnInfo = resources.GetString("grid.ColumnInfo");
            this.grid.DrawMode = C1.Win.C1FlexGrid.DrawModeEnum.OwnerDraw;
            this.grid.Location = new System.Drawing.Point(0, 30);
            this.grid.Name = "grid";
            this.grid.Rows.Count = 1;
            this.grid.Rows.DefaultSize = 17;
            this.grid.Size = new System.Drawing.Size(587, 370);
            this.grid.StyleInfo = resources.GetString("grid.StyleInfo");
            this.grid.TabIndex = 0;
            this.grid.VisualStyle = C1.Win.C1FlexGrid.VisualStyle.Office2007Blue;
            this.grid.AfterSelChange += new C1.Win.C1FlexGrid.RangeEventHandler(this.grid_AfterSelChange);
            this.grid.StartEdit += new C1.Win.C1FlexGrid.RowColEventHandler(this.grid_StartEdit);
            this.grid.AfterEdit += new C1.Win.C1FlexGrid.RowColEventHandler(this.grid_AfterEdit);
            this.grid.MouseDown += new System.Windows.Forms.MouseEventHandler(this.grid_MouseDown);
            this.grid.OwnerDrawCell += new C1.Win.C1FlexGrid.OwnerDrawCellEventHandler(this.grid_OwnerDrawCell);
            // 
            // c1CommandHolder1
            // 
            this.c1CommandHolder1.Commands.Add(this.commandSave);
            this.c1CommandHolder1.Commands.Add(this.commandSynchronize);
            this.c1CommandHolder1.Commands.Add(this.commandPrint);
            this.c1CommandHolder1.Commands.Add(this.commandExport);
            this.c1CommandHolder1.Commands.Add(this.commandUndo);
            this.c1CommandHolder1.Commands.Add(this.commandCut);
            this.c1CommandHolder1.Commands.Add(this.commandCopy);
            this.c1CommandHolder1.Commands.Add(this.commandPaste);
            this.c1CommandHolder1.Commands.Add(this.commandDelete);
            this.c1CommandHolder1.Commands.Add(this.commandNextUnread);
            this.c1CommandHolder1.Commands.Add(this.commandPrevUnread);
            this.c1CommandHolder1.Commands.Add(this.commandTaskFilter);
            this.c1CommandHolder1.Commands.Add(this.commandResourceFilter);
            this.c1CommandHolder1.Commands.Add(this.commandReport);
            this.c1CommandHolder1.Commands.Add(this.commandShowAllTasks);
            this.c1CommandHolder1.Commands.Add(this.commandShowToDoTasks);
            this.c1CommandHolder1.Commands.Add(this.commandShowThisWeeksTasks);
            this.c1CommandHolder1.Commands.Add(this.commandShowNextWeeksTasks);
            this.c1CommandHolder1.Commands.Add(this.commandShowLateTasks);
            this.c1CommandHolder1.Commands.Add(this.commandShowBlockedTasks);
            this.c1CommandHolder1.Commands.Add(this.commandShowIncompleteTasks);
            this.c1CommandHolder1.Commands.Add(this.commandShowOnTrackTasks);
            this.c1CommandHolder1.Commands.Add(this.commandShowCompletedTasks);
            this.c1CommandHolder1.Commands.Add(this.commandShowOverbooked);
            this.c1CommandHolder1.Commands.Add(this.commandShowOverBudgetTasks);
            this.c1CommandHolder1.Commands.Add(this.commandShowUnderBudgetTasks);
            this.c1CommandHolder1.Commands.Add(this.commandShowUpdatedTasks);
            this.c1CommandHolder1.Commands.Add(this.commandShowMilestonesOnly);
            this.c1CommandHolder1.Commands.Add(this.commandShowSummaryTasksOnly);
            this.c1CommandHolder1.Commands.Add(this.commandResourceFilterMe);
            this.c1CommandHolder1.Commands.Add(this.commandResourceFilterEveryone);
            this.c1CommandHolder1.Commands.Add(this.commandShowTasksOnly);
            this.c1CommandHolder1.Commands.Add(this.commandShowTasksAndMilestones);
            this.c1CommandHolder1.Commands.Add(this.commandForEveryone);
            this.c1CommandHolder1.Commands.Add(this.commandForMe);
            this.c1CommandHolder1.Owner = this;
            this.c1CommandHolder1.CommandClick += new C1.Win.C1Command.CommandClickEventHandler(this.CommandHolder_CommandClick);
            // 
            // commandSave
            // 
            this.commandSave.Image = ((System.Drawing.Image)(resources.GetObject("commandSave.Image")));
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
            // 
            // commandPrint
            // 
            this.commandPrint.Image = ((System.Drawing.Image)(resources.GetObject("commandPrint.Image")));
            this.commandPrint.Name = "commandPrint";
            this.commandPrint.Text = "&Print...";
            this.commandPrint.ToolTipText = "Print this task grid and gantt chart";
            this.commandPrint.Click += new C1.Win.C1Command.ClickEventHandler(this.commandPrint_Click);
            // 
            // commandExport
            // 
            this.commandExport.Name = "commandExport";
            this.commandExport.Text = "Export...";
            this.commandExport.ToolTipText = "Start the Export wizard";
            this.commandExport.Click += new C1.Win.C1Command.ClickEventHandler(this.commandExport_Click);
            // 
            // commandUndo
            // 
            this.commandUndo.Image = ((System.Drawing.Image)(resources.GetObject("commandUndo.Image")));
            this.commandUndo.Name = "commandUndo";
            this.commandUndo.Text = "&Undo";
            this.commandUndo.ToolTipText = "Undo the last task or milestone action";
            // 
            // commandCut
            // 
            this.commandCut.Image = ((System.Drawing.Image)(resources.GetObject("commandCut.Image")));
            this.commandCut.Name = "commandCut";
            this.commandCut.Text = "Cu&t";
            this.commandCut.ToolTipText = "Cut the current task or milestone";
            // 
            // commandCopy
            // 
            this.commandCopy.Image = ((System.Drawing.Image)(resources.GetObject("commandCopy.Image")));
            this.commandCopy.Name = "commandCopy";
            this.commandCopy.Text = "&Copy";
            this.commandCopy.ToolTipText = "Copy the current task or milestone";
            // 
            // commandPaste
            // 
            this.commandPaste.Enabled = false;
            this.commandPaste.Image = ((System.Drawing.Image)(resources.GetObject("commandPaste.Image")));
            this.commandPaste.Name = "commandPaste";
            this.commandPaste.Text = "&Paste";
            this.commandPaste.ToolTipText = "Paste task or milestones into the project";
            // 
            // commandDelete
            // 
            this.commandDelete.Image = ((System.Drawing.Image)(resources.GetObject("commandDelete.Image")));
            this.commandDelete.Name = "commandDelete";
            this.commandDelete.Text = "&Delete";
            this.commandDelete.ToolTipText = "Delete the current task or milestone";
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
            this.c1CommandLink4,
            this.c1CommandLink5,
            this.c1CommandLink6,
            this.c1CommandLink7,
            this.c1CommandLink14,
            this.c1CommandLink15,
            this.c1CommandLink21,
            this.c1CommandLink24,
            this.c1CommandLink25,
            this.c1CommandLink26,
            this.c1CommandLink34,
            this.c1CommandLink27,
            this.c1CommandLink28,
            this.c1CommandLink29,
            this.c1CommandLink19,
            this.c1CommandLink31,
            this.c1CommandLink32});
            this.commandTaskFilter.HideNonRecentLinks = false;
            this.commandTaskFilter.Name = "commandTaskFilter";
            this.commandTaskFilter.ShowToolTips = true;
            this.commandTaskFilter.Text = "Show All Tasks";
            this.commandTaskFilter.VisualStyle = C1.Win.C1Command.VisualStyle.Office2007Blue;
            this.commandTaskFilter.VisualStyleBase = C1.Win.C1Command.VisualStyle.Office2007Blue;
            // 
            // c1CommandLink4
            // 
            this.c1CommandLink4.Command = this.commandShowAllTasks;
            // 
            // commandShowAllTasks
            // 
            this.commandShowAllTasks.Name = "commandShowAllTasks";
            this.commandShowAllTasks.Text = "Show All Tasks";
            // 
            // c1CommandLink5
            // 
            this.c1CommandLink5.Command = this.commandShowUpdatedTasks;
            this.c1CommandLink5.SortOrder = 1;
            // 
            // commandShowUpdatedTasks
            // 
            this.commandShowUpdatedTasks.Name = "commandShowUpdatedTasks";
            this.commandShowUpdatedTasks.Text = "Show Updated Tasks";
            // 
            // c1CommandLink6
            // 
            this.c1CommandLink6.Command = this.commandShowToDoTasks;
            this.c1CommandLink6.SortOrder = 2;
            // 
            // commandShowToDoTasks
            // 
            this.commandShowToDoTasks.Name = "commandShowToDoTasks";
            this.commandShowToDoTasks.Text = "Show To Do Tasks";
            this.commandShowToDoTasks.ToolTipText = "Show all my tasks that need attention";
            // 
            // c1CommandLink7
            // 
            this.c1CommandLink7.Command = this.commandShowThisWeeksTasks;
            this.c1CommandLink7.Delimiter = true;
            this.c1CommandLink7.SortOrder = 3;
            // 
            // commandShowThisWeeksTasks
            // 
            this.commandShowThisWeeksTasks.Name = "commandShowThisWeeksTasks";
            this.commandShowThisWeeksTasks.Text = "Show This Weeks Tasks";
            // 
            // c1CommandLink14
            // 
            this.c1CommandLink14.Command = this.commandShowNextWeeksTasks;
            this.c1CommandLink14.SortOrder = 4;
            // 
            // commandShowNextWeeksTasks
            // 
            this.commandShowNextWeeksTasks.Name = "commandShowNextWeeksTasks";
            this.commandShowNextWeeksTasks.Text = "Show Next Weeks Tasks";
            // 
            // c1CommandLink15
            // 
            this.c1CommandLink15.Command = this.commandShowLateTasks;
            this.c1CommandLink15.SortOrder = 5;
            // 
            // commandShowLateTasks
            // 
            this.commandShowLateTasks.Name = "commandShowLateTasks";
            this.commandShowLateTasks.Text = "Show Late Tasks";
            // 
            // c1CommandLink21
            // 
            this.c1CommandLink21.Command = this.commandShowBlockedTasks;
            this.c1CommandLink21.SortOrder = 6;
            // 
            // commandShowBlockedTasks
            // 
            this.commandShowBlockedTasks.Name = "commandShowBlockedTasks";
            this.commandShowBlockedTasks.Text = "Show Blocked Tasks";
            // 
            // c1CommandLink24
            // 
            this.c1CommandLink24.Command = this.commandShowIncompleteTasks;
            this.c1CommandLink24.SortOrder = 7;
            // 
            // commandShowIncompleteTasks
            // 
            this.commandShowIncompleteTasks.Name = "commandShowIncompleteTasks";
            this.commandShowIncompleteTasks.Text = "Show Incomplete Tasks";
            // 
            // c1CommandLink25
            // 
            this.c1CommandLink25.Command = this.commandShowOnTrackTasks;
            this.c1CommandLink25.SortOrder = 8;
            // 
            // commandShowOnTrackTasks
            // 
            this.commandShowOnTrackTasks.Name = "commandShowOnTrackTasks";
            this.commandShowOnTrackTasks.Text = "Show On Track Tasks";
            // 
            // c1CommandLink26
            // 
            this.c1CommandLink26.Command = this.commandShowCompletedTasks;
            this.c1CommandLink26.SortOrder = 9;
            // 
            // commandShowCompletedTasks
            // 
            this.commandShowCompletedTasks.Name = "commandShowCompletedTasks";
            this.commandShowCompletedTasks.Text = "Show Completed Tasks";
            // 
            // c1CommandLink34
            // 
            this.c1CommandLink34.Command = this.commandShowOverbooked;
            this.c1CommandLink34.Delimiter = true;
            this.c1CommandLink34.SortOrder = 10;
            // 
            // commandShowOverbooked
            // 
            this.commandShowOverbooked.Name = "commandShowOverbooked";
            this.commandShowOverbooked.Text = "Show Overbooked Tasks";
            // 
            // c1CommandLink27
            // 
            this.c1CommandLink27.Command = this.commandShowUnderBudgetTasks;
            this.c1CommandLink27.SortOrder = 11;
            // 
            // commandShowUnderBudgetTasks
            // 
            this.commandShowUnderBudgetTasks.Name = "commandShowUnderBudgetTasks";
            this.commandShowUnderBudgetTasks.Text = "Show Under Budget Tasks";
            // 
            // c1CommandLink28
            // 
            this.c1CommandLink28.Command = this.commandShowOverBudgetTasks;
            this.c1CommandLink28.SortOrder = 12;
            // 
            // commandShowOverBudgetTasks
            // 
            this.commandShowOverBudgetTasks.Name = "commandShowOverBudgetTasks";
            this.commandShowOverBudgetTasks.Text = "Show Over Budget Tasks";
            // 
            // c1CommandLink29
            // 
            this.c1CommandLink29.Command = this.commandShowSummaryTasksOnly;
            this.c1CommandLink29.Delimiter = true;
            this.c1CommandLink29.SortOrder = 13;
            // 
            // commandShowSummaryTasksOnly
            // 
            this.commandShowSummaryTasksOnly.Name = "commandShowSummaryTasksOnly";
            this.commandShowSummaryTasksOnly.Text = "Show Summary Tasks Only";
            // 
            // c1CommandLink19
            // 
            this.c1CommandLink19.Command = this.commandShowTasksOnly;
            this.c1CommandLink19.SortOrder = 14;
            // 
            // commandShowTasksOnly
            // 
            this.commandShowTasksOnly.Name = "commandShowTasksOnly";
            this.commandShowTasksOnly.Text = "Show Tasks Only";
            // 
            // c1CommandLink31
            // 
            this.c1CommandLink31.Command = this.commandShowMilestonesOnly;
            this.c1CommandLink31.SortOrder = 15;
            // 
            // commandShowMilestonesOnly
            // 
            this.commandShowMilestonesOnly.Name = "commandShowMilestonesOnly";
            this.commandShowMilestonesOnly.Text = "Show Milestones Only";
            // 
            // c1CommandLink32
            // 
            this.c1CommandLink32.Command = this.commandShowTasksAndMilestones;
            this.c1CommandLink32.SortOrder = 16;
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
            this.c1CommandLink33});
            this.commandResourceFilter.HideNonRecentLinks = false;
            this.commandResourceFilter.Name = "commandResourceFilter";
            this.commandResourceFilter.ShowToolTips = true;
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
            this.commandForEveryone.Name = "commandForEveryone";
            this.commandForEveryone.Text = "For Everyone";
            // 
            // c1CommandLink33
            // 
            this.c1CommandLink33.Command = this.commandForMe;
            this.c1CommandLink33.SortOrder = 1;
            // 
            // commandForMe
            // 
            this.commandForMe.Name = "commandForMe";
            this.commandForMe.Text = "For Me";
            // 
            // commandReport
            // 
            this.commandReport.Name = "commandReport";
            this.commandReport.Text = "Report";
            this.commandReport.ToolTipText = "Send task updates to SharePoint dashboard";
            this.commandReport.Click += new C1.Win.C1Command.ClickEventHandler(this.commandReport_Click);
            // 
            // commandResourceFilterMe
            // 
            this.commandResourceFilterMe.Name = "commandResourceFilterMe";
            this.commandResourceFilterMe.Text = "All my Tasks";
            // 
            // commandResourceFilterEveryone
            // 
            this.commandResourceFilterEveryone.Name = "commandResourceFilterEveryone";
            this.commandResourceFilterEveryone.Text = "Everyone\'s Tasks";
            // 
            // c1CommandLink22
            // 
            this.c1CommandLink22.Text = "New Command";
            // 
            // c1ToolBar1
            // 
            this.c1ToolBar1.AccessibleName = "Tool Bar";
            this.c1ToolBar1.AutoSize = false;
            this.c1ToolBar1.CommandHolder = this.c1CommandHolder1;
            this.c1ToolBar1.CommandLinks.AddRange(new C1.Win.C1Command.C1CommandLink[] {
            this.c1CommandLink1,
            this.c1CommandLink3,
            this.c1CommandLink2,
            this.c1CommandLink30,
            this.c1CommandLink8,
            this.c1CommandLink9,
            this.c1CommandLink10,
            this.c1CommandLink11,
            this.c1CommandLink12,
            this.c1CommandLink13,
            this.c1CommandLink16,
            this.c1CommandLink17,
            this.c1CommandLink18,
            this.c1CommandLink20});
            this.c1ToolBar1.Dock = System.Windows.Forms.DockStyle.Top;
            this.c1ToolBar1.Location = new System.Drawing.Point(0, 0);
            this.c1ToolBar1.Movable = false;
            this.c1ToolBar1.Name = "c1ToolBar1";
            this.c1ToolBar1.Size = new System.Drawing.Size(587, 24);
            this.c1ToolBar1.Text = "c1ToolBar1";
            this.c1ToolBar1.VisualStyle = C1.Win.C1Command.VisualStyle.Office2007Blue;
            this.c1ToolBar1.VisualStyleBase = C1.Win.C1Command.VisualStyle.Office2007Blue;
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
            // c1CommandLink30
            // 
            this.c1CommandLink30.Command = this.commandReport;
            this.c1CommandLink30.SortOrder = 3;
            // 
            // c1CommandLink8
            // 
            this.c1CommandLink8.Command = this.commandExport;
            this.c1CommandLink8.SortOrder = 4;
            // 
            // c1CommandLink9
            // 
            this.c1CommandLink9.Command = this.commandUndo;
            this.c1CommandLink9.Delimiter = true;
            this.c1CommandLink9.SortOrder = 5;
            // 
            // c1CommandLink10
            // 
            this.c1CommandLink10.Command = this.commandCut;
            this.c1CommandLink10.SortOrder = 6;
            // 
            // c1CommandLink11
            // 
            this.c1CommandLink11.Command = this.commandCopy;
            this.c1CommandLink11.SortOrder = 7;
            // 
            // c1CommandLink12
            // 
            this.c1CommandLink12.Command = this.commandPaste;
            this.c1CommandLink12.SortOrder = 8;
            // 
            // c1CommandLink13
            // 
            this.c1CommandLink13.Command = this.commandDelete;
            this.c1CommandLink13.SortOrder = 9;
            // 
            // c1CommandLink16
            // 
            this.c1CommandLink16.Command = this.commandNextUnread;
            this.c1CommandLink16.Delimiter = true;
            this.c1CommandLink16.SortOrder = 10;
            // 
            // c1CommandLink17
            // 
            this.c1CommandLink17.Command = this.commandPrevUnread;
            this.c1CommandLink17.SortOrder = 11;
            // 
            // c1CommandLink18
            // 
            this.c1CommandLink18.ButtonLook = C1.Win.C1Command.ButtonLookFlags.Text;
            this.c1CommandLink18.Command = this.commandTaskFilter;
            this.c1CommandLink18.Delimiter = true;
            this.c1CommandLink18.SortOrder = 12;
            // 
            // c1CommandLink20
            // 
            this.c1CommandLink20.ButtonLook = C1.Win.C1Command.ButtonLookFlags.Text;
            this.c1CommandLink20.Command = this.commandResourceFilter;
            this.c1CommandLink20.SortOrder = 13;
            // 
            // Dashboard
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.c1ToolBar1);
            this.Controls.Add(this.grid);
            this.Name = "Dashboard";
            this.Size = new System.Drawing.Size(587, 403);
            this.Layout += new System.Windows.Forms.LayoutEventHandler(this.OnLayout);
            this.SizeChanged += new System.EventHandler(this.OnSizeChanged);
            ((System.ComponentModel.ISupportInitialize)(this.grid)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.c1CommandHolder1)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private C1.Win.C1FlexGrid.C1FlexGrid grid;
        private C1.Win.C1Command.C1CommandHolder c1CommandHolder1;
        private C1.Win.C1Command.C1Command commandSave;
        private C1.Win.C1Command.C1Command commandReport;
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
        private C1.Win.C1Command.C1Command commandInsertTaskSub;
        private C1.Win.C1Command.C1Command commandInsertMilestoneSub;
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
        private C1.Win.C1Command.C1CommandMenu commandResourceFilter;
        private C1.Win.C1Command.C1Command commandResourceFilterMe;
        private C1.Win.C1Command.C1Command commandResourceFilterEveryone;
        private C1.Win.C1Command.C1CommandMenu commandScale;
        private C1.Win.C1Command.C1CommandLink c1CommandLink19;
        private C1.Win.C1Command.C1CommandLink c1CommandLink23;
        private C1.Win.C1Command.C1CommandLink c1CommandLink22;
        private C1.Win.C1Command.C1ToolBar c1ToolBar1;
        private C1.Win.C1Command.C1CommandLink c1CommandLink1;
        private C1.Win.C1Command.C1CommandLink c1CommandLink2;
        private C1.Win.C1Command.C1CommandLink c1CommandLink3;
        private C1.Win.C1Command.C1CommandLink c1CommandLink30;
        private C1.Win.C1Command.C1CommandLink c1CommandLink9;
        private C1.Win.C1Command.C1CommandLink c1CommandLink10;
        private C1.Win.C1Command.C1CommandLink c1CommandLink11;
        private C1.Win.C1Command.C1CommandLink c1CommandLink12;
        private C1.Win.C1Command.C1CommandLink c1CommandLink13;
        private C1.Win.C1Command.C1CommandLink c1CommandLink16;
        private C1.Win.C1Command.C1CommandLink c1CommandLink17;
        private C1.Win.C1Command.C1CommandLink c1CommandLink18;
        private C1.Win.C1Command.C1CommandLink c1CommandLink20;
        private C1.Win.C1Command.C1CommandLink c1CommandLink8;
        private C1.Win.C1Command.C1CommandLink c1CommandLink4;
        private C1.Win.C1Command.C1CommandLink c1CommandLink5;
        private C1.Win.C1Command.C1CommandLink c1CommandLink6;
        private C1.Win.C1Command.C1CommandLink c1CommandLink7;
        private C1.Win.C1Command.C1CommandLink c1CommandLink14;
        private C1.Win.C1Command.C1CommandLink c1CommandLink15;
        private C1.Win.C1Command.C1CommandLink c1CommandLink21;
        private C1.Win.C1Command.C1CommandLink c1CommandLink24;
        private C1.Win.C1Command.C1CommandLink c1CommandLink25;
        private C1.Win.C1Command.C1CommandLink c1CommandLink26;
        private C1.Win.C1Command.C1CommandLink c1CommandLink27;
        private C1.Win.C1Command.C1CommandLink c1CommandLink28;
        private C1.Win.C1Command.C1CommandLink c1CommandLink29;
        private C1.Win.C1Command.C1CommandLink c1CommandLink31;
        private C1.Win.C1Command.C1Command commandShowTasksOnly;
        private C1.Win.C1Command.C1CommandLink c1CommandLink32;
        private C1.Win.C1Command.C1Command commandShowTasksAndMilestones;
        private C1.Win.C1Command.C1Command commandForEveryone;
        private C1.Win.C1Command.C1CommandLink c1CommandLink33;
        private C1.Win.C1Command.C1Command commandForMe;
        private C1.Win.C1Command.C1Command commandShowOverbooked;
        private C1.Win.C1Command.C1CommandLink c1CommandLink34;
    }
}
