/*
 * Shows the tasks of all workspaces in a PaintableCollection as tree rows of a flex grid. Row 0 is
 * the header, rows 1 to Tasks.Count hold one PaintableTask each in UserData, and blank rows follow
 * where a new task can be typed. Owner drawing reads each cell's text or image from the row's
 * PaintableTask by column name. BeforeEdit copies the model value into the cell, and AfterEdit
 * writes the edit back through TaskGridHelper. The task and resource filters set pass flags on the
 * tasks, and identifyVisiblePaintables turns those flags, collapsed nodes and the scroll window
 * into row visibility and the collection's visible set. Insert, indent, paste and delete commands
 * change the model through ProjectController, then realign rows, paintables and selection and fire
 * WorkingContext events, with mHoldYourFire keeping the selection handlers from re-entering.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;
using System.Diagnostics;
using System.Collections.Generic;

using Infragistics.Win.UltraWinToolbars;
using C1.Win.C1FlexGrid;

using MeldaNo;
using BelteVel;
using BelteVel.Controls;
using MelmeVex;
using CymeRo;
using TDINETMemberModel;
using DorveNex;
using SymeRix;
using MinoNor;
using IxlaRen;
using WelsaVio.Common.Painter;
using WelsaVio.Common.Palette;
using static WelsaVio.Common.Constants.Painting;
using GaldaBex;
using FenvoVan.Forms.Project;
using BelteVel.Forms;

namespace WelsaVio.Grid.Task
{
	/// <summary>
	/// User control for the task grid
	/// </summary>
	public class TaskGrid : System.Windows.Forms.UserControl
	{
		#region members
		
		/// <summary>
		/// Built lazily by the first owner-drawn cell, from that cell's Graphics and the control
		/// bounds. insertRow and TopOffset read RowHeight from it.
		/// </summary>
		private PainterMetrics mCurrentMetrics = new PainterMetrics();

		/// <summary>
		/// Starts at AllTasks. AllTasks is the only filter that keeps the tree levels, and the only
		/// one under which BeforeEdit lets a name be typed into a blank row.
		/// </summary>
		private ProjectConfiguration.TaskFilters mCurrentTaskFilter = ProjectConfiguration.TaskFilters.AllTasks;

		/// <summary>
		/// Resource IDs picked in the view. An empty list lets every task pass the resource filter,
		/// and a non-empty list stops new tasks from being typed into blank rows.
		/// </summary>
		private List<string> mCurrentResourceIDs = new List<string>();

		/// <summary>
		/// Delegate bound to HandlePrintPageEvent, created in the constructor.
		/// </summary>
		private PrintPageEventHandler mPrintPageEventHandler;

		/// <summary>
		/// The delegates are kept in fields so that the attach and detach methods add and remove
		/// the same instances. They must exist before the PaintableCollection and WorkingContext
		/// setters run in the constructor.
		/// </summary>
		private WorkspaceHandler mOnBeforeWorkspaceAddedHandler;
		private WorkspaceHandler mOnAfterWorkspaceAddedHandler;
		private RemoveItemHandler mOnBeforeWorkspaceRemovedHandler;
		private RemoveItemHandler mOnAfterWorkspaceRemovedHandler;
		private PaintableHandler mOnBeforeTaskSelectedHandler;
		private PaintableHandler mOnAfterTaskSelectedHandler;
		private PaintableHandler mOnBeforeResourceSelectedHandler;
		private PaintableHandler mOnAfterResourceSelectedHandler;
		private PaintableHandler mOnBeforeLinkSelectedHandler;
		private PaintableHandler mOnAfterLinkSelectedHandler;
		private RemoveItemHandler mOnBeforeTaskRemovedHandler;
		private RemoveItemHandler mOnAfterTaskRemovedHandler;
		private UIEventHandler mOnRefreshTasksHandler;
		private UIEventHandler mOnRefreshResourcesHandler;
		private UIEventHandler mOnRefreshTaskConfigurationHandler;
		private PaintableHandler mOnRebuildPaintablesHandler;
		private WorkspaceHandler mOnBeforeCollaborationEventHandler;
		private WorkspaceHandler mOnAfterCollaborationEventHandler;

		/// <summary>
		/// Owns the PaintableTask list that the rows mirror, the visible set and the
		/// WorkingContext. Tasks[i] sits on grid row i + 1 because row 0 is the header.
		/// </summary>
		private PaintableCollection mPaintableCollection;
		/// <summary>
		/// Filled by HandlePrintPageEvent and handed out through PrintImage.
		/// </summary>
		private Image mPrintImage;
		/// <summary>
		/// Column names, widths and visibility as the designer built them, captured before
		/// InitializeConfiguration changes the grid. They are passed to the rename/reorder dialog.
		/// </summary>
		private List<ColumnInfo> mInitialColumnInfos;
		/// <summary>
		/// A single editor instance is shared by all the duration and work columns. grid_StartEdit
		/// tells it which model value and key to start from.
		/// </summary>
		private DurationEditor mDurationEditor;
		/// <summary>
		/// Counts DoTick calls between refreshes. It climbs from 0 to 33, and the next call resets
		/// it and refreshes, so one refresh happens every 34 calls.
		/// </summary>
		private int mTickCount;
		/// <summary>
		/// Key code of the last command key that reached ProcessCmdKey while no editor was open.
		/// grid_StartEdit hands it to the duration editor.
		/// </summary>
		private Keys mPendingKey;
		/// <summary>
		/// Re-entrancy guard. While it is true, grid_AfterSelChange and OnAfterTaskSelected return
		/// at once, so selection changes made by code (row rebuilds, selection from other views,
		/// drags) do not start another round of selection.
		/// </summary>
		private bool mHoldYourFire = false;
		/// <summary>
		/// True between the before and after collaboration events. During that time owner drawing
		/// and DoTick's refresh are skipped, because the rows are about to be rebuilt.
		/// </summary>
		private bool mIsBusy;

		#endregion

		#region properties
		
		/// <summary>
		/// Raised after the grid scrolls, once the visible set has been recomputed for the new top
		/// and bottom rows.
		/// </summary>
		public event SingleEventHandler AfterScroll;

		/// <summary>
		/// Raised after rows are added, collapsed, pasted or deleted through BeforeDeleteRow, so
		/// listeners can repaint what depends on the visible tasks.
		/// </summary>
		public event SingleEventHandler CausalPaint;

		/// <summary>
		/// Forwards the context menu's command clicks to the host.
		/// </summary>
		public event CommandHandler CommandClick;

		/// <summary>
		/// Lives in the paintable collection, so the collection must be set before this property is
		/// read or set. The constructor follows that order.
		/// </summary>
		public MinoNor.WorkingContext WorkingContext
		{
			get
			{
				return this.mPaintableCollection.WorkingContext;
			}

			// Moves the refresh handlers from the old context to the new one, so only the current
			// context refreshes this grid.
			set
			{
				if (this.mPaintableCollection != null)
				{
					detachWorkingContext(this.mPaintableCollection.WorkingContext);
				}

				this.mPaintableCollection.WorkingContext = value;

				if (this.mPaintableCollection != null)
				{
					attachWorkingContext(this.mPaintableCollection.WorkingContext);
				}
			}
		}

		public IWorkspace CurrentWorkspace
		{
			get
			{
				return this.WorkingContext.CurrentWorkspace;
			}
		}

		public Project CurrentProject
		{
			get
			{
				return this.WorkingContext.CurrentProject;
			}
		}

		public SymeRix.Task CurrentTask
		{
			get
			{
				return this.WorkingContext.CurrentTask;
			}
		}

		/// <summary>
		/// Changing the filter runs in this order: drop stale overbooking marks, compute new ones,
		/// set the pass flags, recompute visibility, fix the current task, then tell the other
		/// views.
		/// </summary>
		public ProjectConfiguration.TaskFilters CurrentTaskFilter
		{
			get
			{
				return this.mCurrentTaskFilter;
			}

			set
			{
				// The field still holds the old filter here, so this clears the overbooking marks
				// when leaving OverBooked.
				if (this.mCurrentTaskFilter == ProjectConfiguration.TaskFilters.OverBooked)
				{
					foreach (IWorkspace iw in this.WorkingContext.Workspaces)
					{
						iw.Project.ClearOverbookedTasksAndResources();
					}
				}

				this.mCurrentTaskFilter = value;

				using (TDWaitCursor twc = new TDWaitCursor())
				{
					// compute, you must
					if (this.mCurrentTaskFilter == ProjectConfiguration.TaskFilters.OverBooked)
					{
						// All workspaces' projects are computed together in one call.
						List<Project> projects = new List<Project>();
						
						foreach (IWorkspace iw in this.WorkingContext.Workspaces)
						{
							projects.Add(iw.Project);
						}

						ProjectController.ComputeOverbookedTasksAndResources(projects);
					}
				}

				// The pass flags must be set before identifyVisiblePaintables reads them.
				this.applyTaskFilter();

				this.identifyVisiblePaintables();

				// The current task follows the selected row only when that row survived the
				// filter and is of the current workspace. A hidden, blank or other workspace's
				// selection clears the current task.
				if (this.grid.RowSel > 0)
				{
					Row r = this.grid.Rows[this.grid.RowSel];

					if (r.Visible)
					{
						PaintableTask pt = this.grid.Rows[this.grid.RowSel].UserData as PaintableTask;

						if (pt != null && pt.Workspace == this.CurrentWorkspace)
						{
							this.WorkingContext.CurrentTask = pt.Task;
						}
						else
						{	// a blank row, or a task of another workspace
							this.WorkingContext.CurrentTask = null;
						}

					}
					else
					{	// not something we can work with
						this.WorkingContext.CurrentTask = null;
					}
				}
				else
				{	// this should never happen
					this.WorkingContext.CurrentTask = null;
				}

				// Tasks and resources are both refreshed, since the filter changes which tasks the
				// other views show.
				this.WorkingContext.FireRefreshTasks(this);
				this.WorkingContext.FireRefreshResources(this);
			}
		}

		public List<string> CurrentResourceIDs
		{
			get
			{
				return this.mCurrentResourceIDs;
			}

			// A null value becomes an empty list, which means no resource filter. The setter then
			// reapplies the flags and recomputes visibility.
			set
			{
				this.mCurrentResourceIDs = (value == null) ? new List<string>() : value;

				this.applyResourceFilter(this.mCurrentResourceIDs);

				this.identifyVisiblePaintables();

				this.WorkingContext.FireRefreshResources(this);
			}
		}

		public PaintableCollection PaintableCollection
		{
			get
			{
				return this.mPaintableCollection;
			}

			// Moves all event handlers from the old collection to the new one. The old collection
			// may be null, as it is on first use in the constructor.
			set
			{
				detachPaintableCollection(this.mPaintableCollection);

				this.mPaintableCollection = value;

				attachPaintableCollection(value);
			}
		}

		public Image PrintImage
		{
			get
			{
				return this.mPrintImage;
			}
		}

		public C1FlexGrid FlexGrid
		{
			get
			{
				return this.grid;
			}
		}

		/// <summary>
		/// Pixels the view is scrolled past the last whole row. For a ScrollPosition.Y of 45 and a
		/// RowHeight of 20 it returns 5, and because C# % keeps the sign of Y, a Y of -45 gives -5.
		/// </summary>
		public int TopOffset
		{
			get
			{
				if (this.mCurrentMetrics == null)
				{
					return 0;
				}

				return grid.ScrollPosition.Y % this.mCurrentMetrics.RowHeight;
			}
		}

		/// <summary>
		/// Stored on the WorkingContext, so every user of that context sees it. Reads false and
		/// ignores writes when there is no context. While it is true, owner drawing, selection
		/// handling and typing into blank rows are suppressed.
		/// </summary>
		public bool CommandDeleteActive
		{
			get
			{
				if (this.WorkingContext != null)
				{
					return this.WorkingContext.CommandDeleteActive;
				}

				return false;
			}

			set
			{
				if (this.WorkingContext != null)
				{
					this.WorkingContext.CommandDeleteActive = value;
				}
			}
		}

		#endregion
		#region ctor

		/// <summary>
		/// The order matters here. Column infos are captured from the designer columns before
		/// configuration changes them. Handler delegates are created before the PaintableCollection
		/// setter attaches them. The collection is set before the WorkingContext, which is stored
		/// inside it. The duration editor exists before the editors are assigned to columns.
		/// </summary>
		public TaskGrid()
		{
			Logger.EnteringMethod();

			InitializeComponent();

			this.initializeColumnInfos();
			
			this.InitializeConfiguration();

			// if we have never saved the column info, do it now
			if (UIConfiguration.TaskGridColumnInfo == null ||
				UIConfiguration.TaskGridColumnInfo.Length == 0)
			{
                saveColumnInfos();
			}

			this.mPrintPageEventHandler = new PrintPageEventHandler(this.HandlePrintPageEvent);

			this.mOnBeforeWorkspaceAddedHandler = new WorkspaceHandler(this.OnBeforeWorkspaceAdded);
			this.mOnAfterWorkspaceAddedHandler = new WorkspaceHandler(this.OnAfterWorkspaceAdded);
			this.mOnBeforeWorkspaceRemovedHandler = new RemoveItemHandler(this.OnBeforeWorkspaceRemoved);
			this.mOnAfterWorkspaceRemovedHandler = new RemoveItemHandler(OnAfterWorkspaceRemoved);
			this.mOnBeforeTaskSelectedHandler = new PaintableHandler(this.OnBeforeTaskSelected);
			this.mOnAfterTaskSelectedHandler = new PaintableHandler(this.OnAfterTaskSelected);
			this.mOnBeforeResourceSelectedHandler = new PaintableHandler(this.OnBeforeResourceSelected);
			this.mOnAfterResourceSelectedHandler = new PaintableHandler(this.OnAfterResourceSelected);
			this.mOnBeforeLinkSelectedHandler = new PaintableHandler(this.OnBeforeLinkSelected);
			this.mOnAfterLinkSelectedHandler = new PaintableHandler(this.OnAfterLinkSelected);
			this.mOnRebuildPaintablesHandler = new PaintableHandler(this.OnRebuildPaintables);
			this.mOnBeforeTaskRemovedHandler = new RemoveItemHandler(this.OnBeforeTaskRemoved);
			this.mOnAfterTaskRemovedHandler = new RemoveItemHandler(this.OnAfterTaskRemoved);
			this.mOnRefreshTasksHandler = new UIEventHandler(this.OnRefreshTasks);
			this.mOnRefreshResourcesHandler = new UIEventHandler(this.OnRefreshResources);
			this.mOnRefreshTaskConfigurationHandler = new UIEventHandler(this.OnRefreshTaskConfiguration);
			this.mOnBeforeCollaborationEventHandler = new WorkspaceHandler(this.OnBeforeCollaborationEvent);
			this.mOnAfterCollaborationEventHandler = new WorkspaceHandler(this.OnAfterCollaborationEvent);

			this.PaintableCollection = new PaintableCollection();

			this.WorkingContext = new MinoNor.WorkingContext();
			
			// The tree lines and expand symbols are drawn in the DN column, which owner drawing
			// fills with the display name.
			Column c = this.grid.Cols["DN"];
			this.grid.Tree.Column = c.Index;
			this.grid.Tree.Style = TreeStyleFlags.Lines | TreeStyleFlags.Symbols;

			this.mDurationEditor = new DurationEditor(this.grid);

			this.initializeEditors();

			// Only the header row exists until a workspace is added and paintablesToRows builds
			// the task and blank rows.
			this.grid.Rows.Count = 1;
			this.grid.Rows[0].Height = 18;

			// The wheel handler is attached here rather than in InitializeComponent.
			this.grid.MouseWheel += new MouseEventHandler(this.grid_MouseWheel);

			// Shared helper setup of the context menu commands.
			TaskGridHelper.InitializeTaskPopupMenu(this.commandHolder);

			Logger.ExitingMethod();
		}

		/// <summary>
		/// Snapshot of each designer column's name, width and visibility, in grid order.
		/// </summary>
		private void initializeColumnInfos()
		{
			this.mInitialColumnInfos = new List<ColumnInfo>();

			foreach(Column c in this.grid.Cols)
			{
				mInitialColumnInfos.Add(new ColumnInfo(c.Name, c.Width, c.Visible));
			}
		}

		/// <summary>
		/// Nine of the duration and work columns share mDurationEditor. grid_StartEdit seeds it
		/// with the matching model value for each column.
		/// </summary>
		private void initializeEditors()
		{
			this.grid.Cols["D"].Editor = this.mDurationEditor;
			this.grid.Cols["DE"].Editor = this.mDurationEditor;
			this.grid.Cols["DA"].Editor = this.mDurationEditor;
			this.grid.Cols["DR"].Editor = this.mDurationEditor;
			this.grid.Cols["W"].Editor = this.mDurationEditor;
			this.grid.Cols["WE"].Editor = this.mDurationEditor;
			this.grid.Cols["WA"].Editor = this.mDurationEditor;
			this.grid.Cols["WR"].Editor = this.mDurationEditor;
			this.grid.Cols["MyW"].Editor = this.mDurationEditor;
			this.grid.Cols["MyWE"].Editor = this.mDurationEditor;
			this.grid.Cols["MyWA"].Editor = this.mDurationEditor;
		}

		/// <summary>
		/// Handles shortcuts that the context menu cannot bind. While a cell editor is open, keys
		/// go straight to the base class so typing is never taken as a command.
		/// </summary>
		protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
		{
			if (this.grid.Editor != null)
			{
				return base.ProcessCmdKey(ref msg, keyData);
			}

			// Only the key code is kept. The modifiers are read from keyData in the checks below.
			this.mPendingKey = (Keys)((int)msg.WParam) & Keys.KeyCode;

			// cannot do custom menu key bindings so we need to check ourselves
			if (this.mPendingKey == Keys.X && (keyData & Keys.Control) > 0)
			{
				this.TaskCut();
				return true;
			}
			else if (this.mPendingKey == Keys.C && (keyData & Keys.Control) > 0)
			{
				this.TaskCopy();
				return true;
			}
			else if (this.mPendingKey == Keys.V && (keyData & Keys.Control) > 0)
			{
				this.TaskPaste();
				return true;
			}

			// Outdent and indent need Alt and Shift both held. Extra modifiers such as Control do
			// not stop the match.
			if (this.mPendingKey == Keys.Left && (keyData & (Keys.Alt | Keys.Shift)) == (Keys.Alt | Keys.Shift))
			{
				this.TaskOutdent();
				return true;
			}
			else if (this.mPendingKey == Keys.Right && (keyData & (Keys.Alt | Keys.Shift)) == (Keys.Alt | Keys.Shift))
			{
				this.TaskIndent();
				return true;
			}

			// Insert adds a sub task with Alt held, and otherwise a task below the selection. Both
			// use the default new-task name.
			if (this.mPendingKey == Keys.Insert)
			{
				if ((keyData & Keys.Alt) > 0)
				{
					this.TaskNewSub(false, GaldaBex.ProjectConfiguration.NewTask);
					return true;
				}
				else
				{
					this.TaskNewBelow(false, GaldaBex.ProjectConfiguration.NewTask, false);
					return true;
				}
			}

			// Delete is consumed even when nothing is selected, so the grid never deletes a row on
			// its own.
			if (this.mPendingKey == Keys.Delete)
			{
				if (this.grid.RowSel > 0)
				{
					this.TaskDelete();
				}

				return true;
			}

			// Ctrl+Return adds a task below and Alt+Return adds a sub task. A plain Return falls
			// through to the base class and keeps its normal grid behaviour.
			if (this.mPendingKey == Keys.Return)
			{
				if ((keyData & Keys.Control) > 0)
				{
					this.TaskNewBelow(false, GaldaBex.ProjectConfiguration.NewTask, false);
					return true;
				}
				else if ((keyData & Keys.Alt) > 0)
				{
					this.TaskNewSub(false, GaldaBex.ProjectConfiguration.NewTask);
					return true;
				}
			}

			return base.ProcessCmdKey(ref msg, keyData);
		}

		#endregion
		#region configuration
		/// <summary>
		/// Opens the configuration dialog over the task grid's keys. The grid columns are
		/// reconfigured only on OK, and the dialog is disposed either way.
		/// </summary>
		public void EditConfiguration()
		{
			List<String> taskGridKeys = GaldaBex.ProjectConfiguration.TaskGridKeys;

			Configuration c = new Configuration(taskGridKeys);

			if (c.ShowDialog(this) == DialogResult.OK)
			{
				this.InitializeConfiguration();
			}
			c.Dispose();
		}

		/// <summary>
		/// Also runs when another view fires RefreshTaskConfiguration (see
		/// OnRefreshTaskConfiguration).
		/// </summary>
		public void InitializeConfiguration()
		{
			TaskGridHelper.InitializeProjectConfiguration(this.grid);
		}

		private void loadGridConfiguration()
		{
		}
		#endregion
		#region UI routines
		/// <summary>
		/// Rebuilds the row-to-paintable mapping from the collection. Rows 1 to Tasks.Count get
		/// Tasks[0] to Tasks[Count-1], and 100 blank rows follow at level 0. mHoldYourFire is held
		/// throughout so the selection changes caused by resizing are ignored.
		/// </summary>
		private void paintablesToRows(bool clearColumns)
		{
			Logger.EnteringMethod();

			this.mHoldYourFire = true;

			// One header row, one row per task and 100 blank rows. With 3 tasks the grid gets 104
			// rows: header 0, tasks 1 to 3, blanks 4 to 103.
			this.grid.Rows.Count = this.mPaintableCollection.Tasks.Count + 101;

			Logger.Log("mPaintableCollection.Tasks.Count: " + 
				this.mPaintableCollection.Tasks.Count.ToString());

			for (int i = 0; i < this.mPaintableCollection.Tasks.Count; i++)
			{
				// The + 1 skips the header row.
				Row r = this.grid.Rows[i + 1];

				PaintableTask pt = this.mPaintableCollection.Tasks[i] as PaintableTask;

				r.UserData = pt;

				r.IsNode = true;
				r.Node.Level = pt.IndentLevel;
			}

			// With clearColumns, 100 fresh rows are inserted after the tasks and the old trailing
			// 100 removed, so no blank row keeps cell values from before. With 3 tasks, 100 rows
			// go in at 4 (204 rows), then rows 104 to 203 go, leaving 104.
			if (clearColumns == true)
			{
				// hack for bad RTF behavior
				this.grid.Rows.InsertRange(this.mPaintableCollection.Tasks.Count + 1, 100);
				this.grid.Rows.RemoveRange(this.mPaintableCollection.Tasks.Count + 101, 100);
			}

			// Every row after the last task is made an unbound level-0 node, so no stale
			// PaintableTask survives past Tasks.Count.
			for (int i = this.mPaintableCollection.Tasks.Count + 1; i < this.grid.Rows.Count; i++)
			{
				Row r = this.grid.Rows[i];

				r.UserData = null;

				r.IsNode = true;
				r.Node.Level = 0;
			}

			this.mHoldYourFire = false;

			// security - must have something selected, but only a task of the current workspace
			if (this.WorkingContext.CurrentTask == null && this.grid.RowSel > 0)
			{
				PaintableTask pt = grid.Rows[this.grid.RowSel].UserData as PaintableTask;

				if (pt != null && pt.Workspace == this.CurrentWorkspace)
				{
					this.WorkingContext.CurrentTask = pt.Task;
				}
			}

			Logger.ExitingMethod();
		}

		/// <summary>
		/// Sets PassTaskFilter on each task row's model task and sets its tree level for the
		/// current filter. Blank rows are not touched.
		/// </summary>
		private void applyTaskFilter()
		{
			// Now and next week are computed once, so every task is judged against the same date
			// window.
			ISODateTime now = new ISODateTime();
			ISODateTime next = now.ToNextWeek();

			foreach (Row r in this.grid.Rows)
			{
				PaintableTask pt = r.UserData as PaintableTask;

				if (pt != null)
				{
					// Only the AllTasks filter keeps the tree. Every other filter shows a flat
					// list at level 0.
					if (this.mCurrentTaskFilter == ProjectConfiguration.TaskFilters.AllTasks)
					{	// you expect to see a tree
						r.Node.Level = pt.IndentLevel;
					}
					else
					{	// flat lists only
						r.Node.Level = 0;
					}

					// Summary tasks pass only under SummaryOnly and AllTasks. Under every other
					// filter they are hidden.
					if (pt.Task.IsSummary == true)
					{
						if (mCurrentTaskFilter == ProjectConfiguration.TaskFilters.SummaryOnly ||
							mCurrentTaskFilter == ProjectConfiguration.TaskFilters.AllTasks)
						{	// special - pass to lowest in hierarchy
							// Summary tasks are judged by the same PassFilter as ordinary tasks
							// here.
							pt.Task.PassTaskFilter = DorveNex.Utilities.PassFilter(
								this.mCurrentTaskFilter, pt.Project, pt.Task, now, next);
						}
						else
						{	// any other filter, exclude summary tasks
							pt.Task.PassTaskFilter = false;
						}
					}
					else
					{	// not summary, normal processing
						pt.Task.PassTaskFilter = DorveNex.Utilities.PassFilter(
							this.mCurrentTaskFilter, pt.Project, pt.Task, now, next);
					}
				}
			}
		}

		/// <summary>
		/// Sets PassResourceFilter on each task row's model task. Blank rows are not touched.
		/// </summary>
		private void applyResourceFilter(List<string> resourceIDs)
		{
			bool noneSelected = false;

			if (resourceIDs.Count == 0)
			{	// when NO resources are selected in the view, they all pass
				noneSelected = true;
			}

			foreach (Row r in this.grid.Rows)
			{
				PaintableTask pt = r.UserData as PaintableTask;

				if (pt != null)
				{
					if (noneSelected == true)
					{
						pt.Task.PassResourceFilter = true;
					}
					else
					{
						// With resources selected, PassFilter decides from the task, its project
						// and the selected IDs.
						pt.Task.PassResourceFilter = 
							DorveNex.Utilities.PassFilter(pt.Project, pt.Task, resourceIDs);
					}
				}
			}
		}

		/// <summary>
		/// Walks the rows top to bottom to decide which tasks are paintable and visible. A task
		/// passes when both of its pass flags are true. Rows under a collapsed node are skipped.
		/// Passing rows are shown, failing rows are hidden, and only passing rows inside the
		/// TopRow..BottomRow window enter the visible set.
		/// </summary>
		private void identifyVisiblePaintables()
		{
			Logger.EnteringMethod();

			// All marks are cleared first, so a task that does not pass stays unpaintable.
			this.mPaintableCollection.ClearVisibles();
			this.mPaintableCollection.MarkAllPaintables(false);

			// ignoreLevel holds the level of the last collapsed node, and 0xFFFF means none, being
			// above any indent level. If row 4 is collapsed at level 1, the level-2 and level-3
			// rows after it are skipped until a row at level 1 or lower resets it.
			int ignoreLevel = 0xFFFF;
			int visibleCount = 0;

			foreach (Row r in grid.Rows)
			{
				PaintableTask pt = r.UserData as PaintableTask;

				if (pt != null)
				{
					// Descendants of a collapsed node are marked unpaintable, and their Visible is
					// left as it is.
					if (pt.IndentLevel > ignoreLevel)
					{
						pt.IsPaintable = false;
						continue;
					}

					ignoreLevel = 0xFFFF;

					// Recorded after the reset, so the collapsed row itself is still processed and
					// only the rows below it are skipped.
					if (r.Node.Collapsed == true)
					{
						ignoreLevel = pt.IndentLevel;
					}

					if (pt.Task.PassTaskFilter && pt.Task.PassResourceFilter)
					{
						pt.IsPaintable = true;
						r.Visible = true;
					}

					// YAxis records whether the row is above, inside or below the scrolled window.
					// grid_AfterScroll recomputes this after every scroll.
					if (r.Index < this.grid.TopRow)
					{
						pt.YAxis = YAxis.Top;
					}
					else if (r.Index > this.grid.BottomRow)
					{
						pt.YAxis = YAxis.Bottom;
					}
					else
					{
						pt.YAxis = YAxis.Middle;
					}

					if (pt.Task.PassTaskFilter && pt.Task.PassResourceFilter)
					{
						if (pt.YAxis == YAxis.Middle)
						{
							this.mPaintableCollection.AddVisible(pt);
						}
					}
					else
					{
						r.Visible = false;
					}
				}
			}

			Logger.ExitingMethod("Visible Count: " + visibleCount.ToString());
		}

		private void OnMouseEnter(object sender, System.EventArgs e)
		{
		}

		private void OnMouseHover(object sender, System.EventArgs e)
		{
		}

		private void OnMouseLeave(object sender, System.EventArgs e)
		{
		}

		/// <summary>
		/// Checks for null, so raising with no subscribers does nothing.
		/// </summary>
		private void fireAfterScroll()
		{
			// notify any listener who is listening
			if (this.AfterScroll != null)
			{
				this.AfterScroll(this);
			}
		}

		private void fireCausalPaint()
		{
			// notify any listener who is listening
			if (this.CausalPaint != null)
			{
				this.CausalPaint(this);
			}
		}

		/// <summary>
		/// The visible set depends on TopRow and BottomRow, so it is recomputed before the
		/// listeners are told.
		/// </summary>
		private void grid_AfterScroll(object sender, RangeEventArgs e)
		{
			identifyVisiblePaintables();

			this.fireAfterScroll();
		}

		/// <summary>
		/// Supplies each cell's content on demand. A cell is filled either by setting e.Text or
		/// e.Image and returning, or by returning early so the grid draws its default. The cell
		/// value itself is not used for task rows.
		/// </summary>
		private void grid_OwnerDrawCell(object sender, OwnerDrawCellEventArgs e)
		{
			// Skipped while a collaboration update or a delete is in progress, when rows and
			// paintables may not match.
			if (this.mIsBusy == true)
			{
				return;
			}

			if (this.CommandDeleteActive == true)
			{
				return;
			}

			// The metrics need a Graphics, so they are built on the first drawn cell and reused
			// after that.
			if (this.mCurrentMetrics.IsBuilt == false)
			{
				this.mCurrentMetrics.BuildMetrics(e.Graphics, this.Bounds);
			}

			Row r = this.grid.Rows[e.Row];
			Column c = this.grid.Cols[e.Col];

			PaintableTask pt = r.UserData as PaintableTask;

			// Rows without a task are the header and the blank rows. Only the header's St and A
			// cells get icons, and every other such cell keeps its default drawing.
			if (pt == null)
			{	// this really means 'on ice' or not for us?
				if (r.Index == 0)
				{
					if (c.Name == "St")
					{
						e.Text = "";
						e.Image = BelteVel.CommonImages.StatusCompleted;
						return;
					}
					else if (c.Name == "A")
					{
						e.Text = "";
						e.Image = BelteVel.CommonImages.Association;
						return;
					}
				}

				return;
			}

			// A field marked unread gets a 7x7 dot at the cell's top-left corner. Drawing
			// continues, so the cell still gets its text or image below.
			if (pt.Task.IsUnreadField(c.Name))
			{
				Rectangle rect = e.Bounds;
				rect.Height = 7;
				rect.Width = 7;

				e.Graphics.FillEllipse(Brushes.Gray, rect);
				e.Graphics.DrawEllipse(Pens.DarkGray, rect);
			}

			// The unread icon is shown only while the paintable is not read. A read task gets no
			// image.
			if (c.Name == "U")
			{
				e.Image = (pt.IsRead == true) ? null : BelteVel.CommonImages.Unread;
				return;
			}

			// call out our precious columns
			if (c.Name == "ID")
			{
				e.Text = pt.Ordinal.ToString();
				return;
			}

			if (c.Name == "St")
			{
				e.Image = TaskGridHelper.GetStatusImage(pt.Task);
				return;
			}

			if (c.Name == "A")
			{
				e.Image = TaskGridHelper.GetAssociationImage(pt.Task);
				return;
			}

			if (c.Name == "DN")
			{
				e.Text = pt.DisplayName;
				return;
			}

			if (c.Name == "AD")
			{
				e.Text = pt.DisplayAssignments;
				return;
			}

			if (c.Name == "PRI")
			{
				e.Text = pt.DisplayPriority;
				return;
			}

			if (c.Name == "WBS")
			{
				e.Text = pt.Task.WBSDefault;
				return;
			}

			if (c.Name == "PWBS")
			{
				e.Text = pt.Task.ParentWBSDefault;
				return;
			}

			if (c.Name == "DS")
			{
				e.Text = pt.DisplayDateStart;
				return;
			}

			if (c.Name == "DF")
			{
				e.Text = pt.DisplayDateFinish;
				return;
			}

			if (c.Name == "DSE")
			{
				e.Text = pt.DisplayDateStartEstimate;
				return;
			}

			if (c.Name == "DFE")
			{
				e.Text = pt.DisplayDateFinishEstimate;
				return;
			}

			if (c.Name == "DSA")
			{
				e.Text = pt.DisplayDateStartActual;
				return;
			}

			if (c.Name == "DFA")
			{
				e.Text = pt.DisplayDateFinishActual;
				return;
			}

			if (c.Name == "DSV")
			{
				e.Text = pt.DisplayDateStartVariance;
				return;
			}

			if (c.Name == "DFV")
			{
				e.Text = pt.DisplayDateFinishVariance;
				return;
			}

			if (c.Name == "MyW")
			{
				e.Text = pt.DisplayMyWork;
				return;
			}

			if (c.Name == "MyWE")
			{
				e.Text = pt.DisplayMyWorkEstimate;;
				return;
			}

			if (c.Name == "MyWA")
			{
				e.Text = pt.DisplayMyWorkActual;
				return;
			}

			if (c.Name == "MyWV")
			{
				e.Text = pt.DisplayMyWorkVariance;
				return;
			}

			// Boolean model fields are drawn as checked or unchecked images, not as text.
			if (c.Name == "IW")
			{	// i want this to be a checkbox
				e.Image = (pt.Task.IncludeWeekends == true) ? BelteVel.CommonImages.Checked :
					BelteVel.CommonImages.UnChecked;
				return;
			}

			// The duration, work and cost columns below show the paintable's preformatted Display
			// strings. pushCellData puts typed values into the cell only when an edit or a sort
			// starts.
			if (c.Name == "D")
			{
				#region durations
				e.Text = pt.DisplayDuration;
				return;
			}

			if (c.Name == "DE")
			{
				e.Text = pt.DisplayDurationEstimate;
				return;
			}

			if (c.Name == "DA")
			{
				e.Text = pt.DisplayDurationActual;
				return;
			}

			if (c.Name == "DV")
			{
				e.Text = pt.DisplayDurationVariance;
				return;
			}

			if (c.Name == "DR")
			{
				e.Text = pt.DisplayDurationRemaining;
				return;
			}
			#endregion
			#region work
			if (c.Name == "W")
			{
				e.Text = pt.DisplayWork;
				return;
			}

			if (c.Name == "WE")
			{
				e.Text = pt.DisplayWorkEstimate;
				return;
			}

			if (c.Name == "WA")
			{
				e.Text = pt.DisplayWorkActual;
				return;
			}

			if (c.Name == "WV")
			{
				e.Text = pt.DisplayWorkVariance;
				return;
			}

			if (c.Name == "WR")
			{
				e.Text = pt.DisplayWorkRemaining;
				return;
			}
			#endregion

			if (c.Name == "M")
			{	// i want this to be a checkbox
				e.Image = (pt.Task.IsMilestone == true) ? BelteVel.CommonImages.Checked :
					BelteVel.CommonImages.UnChecked;
				return;
			}

			if (c.Name == "N")
			{
				e.Text = pt.Notes;
				return;
			}

			if (c.Name == "PCD")
			{
				e.Text = pt.DisplayDurationPercentComplete;
				return;
			}

			if (c.Name == "PCW")
			{
				e.Text = pt.DisplayWorkPercentComplete;
				return;
			}
			if (c.Name == "N")
			{
				e.Text = pt.Notes;
				return;
			}

			if (c.Name == "C")
			{
				e.Text = pt.DisplayCost;
				return;
			}

			if (c.Name == "CE")
			{
				e.Text = pt.DisplayCostEstimate;
				return;
			}

			if (c.Name == "CA")
			{
				e.Text = pt.DisplayCostActual;
				return;
			}

			if (c.Name == "CV")
			{
				e.Text = pt.DisplayCostVariance;
				return;
			}

			if (c.Name == "CR")
			{
				e.Text = pt.DisplayCostResource;
				return;
			}

			if (c.Name == "CRE")
			{
				e.Text = pt.DisplayCostResourceEstimate;
				return;
			}

			if (c.Name == "CRA")
			{
				e.Text = pt.DisplayCostResourceActual;
				return;
			}

			if (c.Name == "CRV")
			{
				e.Text = pt.DisplayCostResourceVariance;
				return;
			}

			if (c.Name == "CRR")
			{
				e.Text = pt.DisplayCostResourceRemaining;
				return;
			}



			// The numbered cost columns C1 to C10, CE1 to CE10, CA1 to CA10 and CV1 to CV10 each
			// map to the matching numbered Display property.
			if (c.Name == "C1")
			{
				e.Text = pt.DisplayCost1;
				return;
			}

			if (c.Name == "C2")
			{
				e.Text = pt.DisplayCost2;
				return;
			}

			if (c.Name == "C3")
			{
				e.Text = pt.DisplayCost3;
				return;
			}

			if (c.Name == "C4")
			{
				e.Text = pt.DisplayCost4;
				return;
			}

			if (c.Name == "C5")
			{
				e.Text = pt.DisplayCost5;
				return;
			}

			if (c.Name == "C6")
			{
				e.Text = pt.DisplayCost6;
				return;
			}

			if (c.Name == "C7")
			{
				e.Text = pt.DisplayCost7;
				return;
			}

			if (c.Name == "C8")
			{
				e.Text = pt.DisplayCost8;
				return;
			}

			if (c.Name == "C9")
			{
				e.Text = pt.DisplayCost9;
				return;
			}

			if (c.Name == "C10")
			{
				e.Text = pt.DisplayCost10;
				return;
			}

			if (c.Name == "CE1")
			{
				e.Text = pt.DisplayCostEstimate1;
				return;
			}

			if (c.Name == "CE2")
			{
				e.Text = pt.DisplayCostEstimate2;
				return;
			}

			if (c.Name == "CE3")
			{
				e.Text = pt.DisplayCostEstimate3;
				return;
			}

			if (c.Name == "CE4")
			{
				e.Text = pt.DisplayCostEstimate4;
				return;
			}

			if (c.Name == "CE5")
			{
				e.Text = pt.DisplayCostEstimate5;
				return;
			}

			if (c.Name == "CE6")
			{
				e.Text = pt.DisplayCostEstimate6;
				return;
			}

			if (c.Name == "CE7")
			{
				e.Text = pt.DisplayCostEstimate7;
				return;
			}

			if (c.Name == "CE8")
			{
				e.Text = pt.DisplayCostEstimate8;
				return;
			}

			if (c.Name == "CE9")
			{
				e.Text = pt.DisplayCostEstimate9;
				return;
			}

			if (c.Name == "CE10")
			{
				e.Text = pt.DisplayCostEstimate10;
				return;
			}

			if (c.Name == "CA1")
			{
				e.Text = pt.DisplayCostActual1;
				return;
			}

			if (c.Name == "CA2")
			{
				e.Text = pt.DisplayCostActual2;
				return;
			}

			if (c.Name == "CA3")
			{
				e.Text = pt.DisplayCostActual3;
				return;
			}

			if (c.Name == "CA4")
			{
				e.Text = pt.DisplayCostActual4;
				return;
			}

			if (c.Name == "CA5")
			{
				e.Text = pt.DisplayCostActual5;
				return;
			}

			if (c.Name == "CA6")
			{
				e.Text = pt.DisplayCostActual6;
				return;
			}

			if (c.Name == "CA7")
			{
				e.Text = pt.DisplayCostActual7;
				return;
			}

			if (c.Name == "CA8")
			{
				e.Text = pt.DisplayCostActual8;
				return;
			}

			if (c.Name == "CA9")
			{
				e.Text = pt.DisplayCostActual9;
				return;
			}

			if (c.Name == "CA10")
			{
				e.Text = pt.DisplayCostActual10;
				return;
			}

			if (c.Name == "CV1")
			{
				e.Text = pt.DisplayCostVariance1;
				return;
			}

			if (c.Name == "CV2")
			{
				e.Text = pt.DisplayCostVariance2;
				return;
			}

			if (c.Name == "CV3")
			{
				e.Text = pt.DisplayCostVariance3;
				return;
			}

			if (c.Name == "CV4")
			{
				e.Text = pt.DisplayCostVariance4;
				return;
			}

			if (c.Name == "CV5")
			{
				e.Text = pt.DisplayCostVariance5;
				return;
			}

			if (c.Name == "CV6")
			{
				e.Text = pt.DisplayCostVariance6;
				return;
			}

			if (c.Name == "CV7")
			{
				e.Text = pt.DisplayCostVariance7;
				return;
			}


			if (c.Name == "CV8")
			{
				e.Text = pt.DisplayCostVariance8;
				return;
			}


			if (c.Name == "CV9")
			{
				e.Text = pt.DisplayCostVariance9;
				return;
			}


			if (c.Name == "CV10")
			{
				e.Text = pt.DisplayCostVariance10;
				return;
			}

			// Text columns T1 to T30 show the model task's raw text fields without formatting.
			if (c.Name == "T1")
			{
				e.Text = pt.Task.Text1;
				return;
			}

			if (c.Name == "T2")
			{
				e.Text = pt.Task.Text2;
				return;
			}

			if (c.Name == "T3")
			{
				e.Text = pt.Task.Text3;
				return;
			}

			if (c.Name == "T4")
			{
				e.Text = pt.Task.Text4;
				return;
			}

			if (c.Name == "T5")
			{
				e.Text = pt.Task.Text5;
				return;
			}

			if (c.Name == "T6")
			{
				e.Text = pt.Task.Text6;
				return;
			}

			if (c.Name == "T7")
			{
				e.Text = pt.Task.Text7;
				return;
			}

			if (c.Name == "T8")
			{
				e.Text = pt.Task.Text8;
				return;
			}

			if (c.Name == "T9")
			{
				e.Text = pt.Task.Text9;
				return;
			}

			if (c.Name == "T10")
			{
				e.Text = pt.Task.Text10;
				return;
			}

			if (c.Name == "T11")
			{
				e.Text = pt.Task.Text11;
				return;
			}

			if (c.Name == "T12")
			{
				e.Text = pt.Task.Text12;
				return;
			}

			if (c.Name == "T13")
			{
				e.Text = pt.Task.Text13;
				return;
			}

			if (c.Name == "T14")
			{
				e.Text = pt.Task.Text14;
				return;
			}

			if (c.Name == "T15")
			{
				e.Text = pt.Task.Text15;
				return;
			}

			if (c.Name == "T16")
			{
				e.Text = pt.Task.Text16;
				return;
			}

			if (c.Name == "T17")
			{
				e.Text = pt.Task.Text17;
				return;
			}

			if (c.Name == "T18")
			{
				e.Text = pt.Task.Text18;
				return;
			}

			if (c.Name == "T19")
			{
				e.Text = pt.Task.Text19;
				return;
			}

			if (c.Name == "T20")
			{
				e.Text = pt.Task.Text20;
				return;
			}

			if (c.Name == "T21")
			{
				e.Text = pt.Task.Text21;
				return;
			}

			if (c.Name == "T22")
			{
				e.Text = pt.Task.Text22;
				return;
			}

			if (c.Name == "T23")
			{
				e.Text = pt.Task.Text23;
				return;
			}


			if (c.Name == "T24")
			{
				e.Text = pt.Task.Text24;
				return;
			}


			if (c.Name == "T25")
			{
				e.Text = pt.Task.Text25;
				return;
			}


			if (c.Name == "T26")
			{
				e.Text = pt.Task.Text26;
				return;
			}


			if (c.Name == "T27")
			{
				e.Text = pt.Task.Text27;
				return;
			}


			if (c.Name == "T28")
			{
				e.Text = pt.Task.Text28;
				return;
			}


			if (c.Name == "T29")
			{
				e.Text = pt.Task.Text29;
				return;
			}


			if (c.Name == "T30")
			{
				e.Text = pt.Task.Text30;
				return;
			}

			// Number columns show the paintable's formatted Display strings, while pushCellData
			// gives the editor the raw model numbers.
			if (c.Name == "N1")
			{
				e.Text = pt.DisplayNumber1;
				return;
			}

			if (c.Name == "N2")
			{
				e.Text = pt.DisplayNumber2;
				return;
			}

			if (c.Name == "N3")
			{
				e.Text = pt.DisplayNumber3;
				return;
			}

			if (c.Name == "N4")
			{
				e.Text = pt.DisplayNumber4;
				return;
			}

			if (c.Name == "N5")
			{
				e.Text = pt.DisplayNumber5;
				return;
			}

			if (c.Name == "N6")
			{
				e.Text = pt.DisplayNumber6;
				return;
			}

			if (c.Name == "N7")
			{
				e.Text = pt.DisplayNumber7;
				return;
			}

			if (c.Name == "N8")
			{
				e.Text = pt.DisplayNumber8;
				return;
			}


			if (c.Name == "N9")
			{
				e.Text = pt.DisplayNumber9;
				return;
			}


			if (c.Name == "N10")
			{
				e.Text = pt.DisplayNumber10;
				return;
			}


			if (c.Name == "N11")
			{
				e.Text = pt.DisplayNumber11;
				return;
			}


			if (c.Name == "N12")
			{
				e.Text = pt.DisplayNumber12;
				return;
			}


			if (c.Name == "N13")
			{
				e.Text = pt.DisplayNumber13;
				return;
			}


			if (c.Name == "N14")
			{
				e.Text = pt.DisplayNumber14;
				return;
			}


			if (c.Name == "N15")
			{
				e.Text = pt.DisplayNumber15;
				return;
			}


			if (c.Name == "N16")
			{
				e.Text = pt.DisplayNumber16;
				return;
			}


			if (c.Name == "N17")
			{
				e.Text = pt.DisplayNumber17;
				return;
			}


			if (c.Name == "N18")
			{
				e.Text = pt.DisplayNumber18;
				return;
			}


			if (c.Name == "N19")
			{
				e.Text = pt.DisplayNumber19;
				return;
			}


			if (c.Name == "N20")
			{
				e.Text = pt.DisplayNumber20;
				return;
			}

			// Date columns show Display strings. pushCellData gives the editor a DateTime, or null
			// when the date is unset.
			if (c.Name == "DT1")
			{
				e.Text = pt.DisplayDate1;
				return;
			}

			if (c.Name == "DT2")
			{
				e.Text = pt.DisplayDate2;
				return;
			}

			if (c.Name == "DT3")
			{
				e.Text = pt.DisplayDate3;
				return;
			}

			if (c.Name == "DT4")
			{
				e.Text = pt.DisplayDate4;
				return;
			}

			if (c.Name == "DT5")
			{
				e.Text = pt.DisplayDate5;
				return;
			}

			if (c.Name == "DT6")
			{
				e.Text = pt.DisplayDate6;
				return;
			}

			if (c.Name == "DT7")
			{
				e.Text = pt.DisplayDate7;
				return;
			}

			if (c.Name == "DT8")
			{
				e.Text = pt.DisplayDate8;
				return;
			}


			if (c.Name == "DT9")
			{
				e.Text = pt.DisplayDate9;
				return;
			}


			if (c.Name == "DT10")
			{
				e.Text = pt.DisplayDate10;
				return;
			}

			// Flags F1 to F20 are drawn as checkbox images, like IW and M.
			if (c.Name == "F1")
			{
				e.Image = (pt.Task.Flag1 == true) ?
					BelteVel.CommonImages.Checked : BelteVel.CommonImages.UnChecked;
				return;
			}

			if (c.Name == "F2")
			{
				e.Image = (pt.Task.Flag2 == true) ?
					BelteVel.CommonImages.Checked : BelteVel.CommonImages.UnChecked;
				return;
			}

			if (c.Name == "F3")
			{
				e.Image = (pt.Task.Flag3 == true) ?
					BelteVel.CommonImages.Checked : BelteVel.CommonImages.UnChecked;
				return;
			}

			if (c.Name == "F4")
			{
				e.Image = (pt.Task.Flag4 == true) ?
					BelteVel.CommonImages.Checked : BelteVel.CommonImages.UnChecked;
				return;
			}

			if (c.Name == "F5")
			{
				e.Image = (pt.Task.Flag5 == true) ?
					BelteVel.CommonImages.Checked : BelteVel.CommonImages.UnChecked;
				return;
			}

			if (c.Name == "F6")
			{
				e.Image = (pt.Task.Flag6 == true) ?
					BelteVel.CommonImages.Checked : BelteVel.CommonImages.UnChecked;
				return;
			}

			if (c.Name == "F7")
			{
				e.Image = (pt.Task.Flag7 == true) ?
					BelteVel.CommonImages.Checked : BelteVel.CommonImages.UnChecked;
				return;
			}

			if (c.Name == "F8")
			{
				e.Image = (pt.Task.Flag8 == true) ?
					BelteVel.CommonImages.Checked : BelteVel.CommonImages.UnChecked;
				return;
			}


			if (c.Name == "F9")
			{
				e.Image = (pt.Task.Flag9 == true) ?
					BelteVel.CommonImages.Checked : BelteVel.CommonImages.UnChecked;
				return;
			}


			if (c.Name == "F10")
			{
				e.Image = (pt.Task.Flag10 == true) ?
					BelteVel.CommonImages.Checked : BelteVel.CommonImages.UnChecked;
				return;
			}

			if (c.Name == "F11")
			{
				e.Image = (pt.Task.Flag11 == true) ?
					BelteVel.CommonImages.Checked : BelteVel.CommonImages.UnChecked;
				return;
			}

			if (c.Name == "F12")
			{
				e.Image = (pt.Task.Flag12 == true) ?
					BelteVel.CommonImages.Checked : BelteVel.CommonImages.UnChecked;
				return;
			}

			if (c.Name == "F13")
			{
				e.Image = (pt.Task.Flag13 == true) ?
					BelteVel.CommonImages.Checked : BelteVel.CommonImages.UnChecked;
				return;
			}

			if (c.Name == "F14")
			{
				e.Image = (pt.Task.Flag14 == true) ?
					BelteVel.CommonImages.Checked : BelteVel.CommonImages.UnChecked;
				return;
			}

			if (c.Name == "F15")
			{
				e.Image = (pt.Task.Flag15 == true) ?
					BelteVel.CommonImages.Checked : BelteVel.CommonImages.UnChecked;
				return;
			}


			if (c.Name == "F16")
			{
				e.Image = (pt.Task.Flag16 == true) ?
					BelteVel.CommonImages.Checked : BelteVel.CommonImages.UnChecked;
				return;
			}


			if (c.Name == "F17")
			{
				e.Image = (pt.Task.Flag17 == true) ?
					BelteVel.CommonImages.Checked : BelteVel.CommonImages.UnChecked;
				return;
			}


			if (c.Name == "F18")
			{
				e.Image = (pt.Task.Flag18 == true) ?
					BelteVel.CommonImages.Checked : BelteVel.CommonImages.UnChecked;
				return;
			}

			if (c.Name == "F19")
			{
				e.Image = (pt.Task.Flag19 == true) ?
					BelteVel.CommonImages.Checked : BelteVel.CommonImages.UnChecked;
				return;
			}

			if (c.Name == "F20")
			{
				e.Image = (pt.Task.Flag20 == true) ?
					BelteVel.CommonImages.Checked : BelteVel.CommonImages.UnChecked;
				return;
			}
			// Reached only by a column name that none of the branches above handles.
			Logger.LogAssert(false, "column name not matched: " + c.Name);
		}


		/// <summary>
		/// Writes a finished edit to the model. On a blank row the edit first creates a task,
		/// placed by the task in the row just above, and the edited value then goes to that new
		/// task through CellEditToTask.
		/// </summary>
		private void grid_AfterEdit(object sender, RowColEventArgs e)
		{
			Row r = this.grid.Rows[e.Row];
			Column c = this.grid.Cols[e.Col];

			PaintableTask pt = r.UserData as PaintableTask;

			if (pt == null)
			{	// these can only be tasks
				// BeforeEdit only lets the first blank row under a task be edited, so the row
				// above holds the last task.
				PaintableTask ppt = this.grid.Rows[r.Index - 1].UserData as PaintableTask;

				if (ppt == null)
				{
					e.Cancel = true;
					return;
				}

				this.WorkingContext.CurrentWorkspace = ppt.Workspace;

				// A level-0 task above (the project row) becomes the parent, so the new task is
				// its child. Otherwise the new task is added under the parent of the task above,
				// as its sibling.
				if (ppt.IndentLevel == 0)
				{
					this.addNewTask(r, ppt.ModelID, -1, ProjectConfiguration.NewTask);
				}
				else
				{
					this.addNewTask(r, ppt.ModelParentID, -1, ProjectConfiguration.NewTask);
				}

				// addNewTask leaves the row unbound if the parent lookup fails, so the row is read
				// again before use.
				pt = r.UserData as PaintableTask;
				if (pt != null)
				{
					this.PaintableCollection.CurrentPaintableTask = pt;
				}
			}

			if (pt != null)
			{
				TaskGridHelper.CellEditToTask(this.grid, r, c, pt.Project, pt.Task);
			}

			this.grid.Refresh();
		}

		/// <summary>
		/// Makes a row the current selection for the rest of the program. The workspace is set
		/// before the task, so CurrentTask is set under the workspace it belongs to. With null, the
		/// text box and the current task are cleared and the workspace stays as it was.
		/// </summary>
		private void selectPaintable(PaintableTask pt)
		{
			if (pt != null)
			{
				this.textBoxAddTask.Text = pt.DisplayName;

				this.updatePermissions(pt);

				this.WorkingContext.CurrentWorkspace = pt.Workspace;
				this.WorkingContext.CurrentTask = pt.Task;
			}
			else
			{
				this.textBoxAddTask.Clear();

				this.WorkingContext.CurrentTask = null;
			}
		}

		/// <summary>
		/// Turns a user selection into the current workspace and task. Only the top row of the new
		/// range counts, and a range starting at the header leaves the current task unchanged.
		/// </summary>
		private void grid_AfterSelChange(object sender, RangeEventArgs e)
		{
			if (this.mPaintableCollection == null || this.WorkingContext == null)
			{	// not fully constructed yet
				return;
			}

			// Selections made by code while rows are rebuilt or while another view's selection is
			// mirrored are ignored here.
			if (this.mHoldYourFire == true)
			{
				return;
			}

			if (this.CommandDeleteActive == true)
			{
				return;
			}

			this.mHoldYourFire = true;

			// The visible paintables' selected state is cleared before the new row is selected.
			this.mPaintableCollection.ClearVisiblesIsSelected();

			if (e.NewRange.r1 > 0)
			{
				Row r = this.grid.Rows[e.NewRange.r1];

				this.selectPaintable(r.UserData as PaintableTask);
			}

			this.mHoldYourFire = false;
		}
	
		/// <summary>
		/// The Add button and the editable columns follow the selected task's edit right, its
		/// summary state and its workspace's cost settings.
		/// </summary>
		private void updatePermissions(PaintableTask pt)
		{
			buttonAdd.Enabled = pt.CanEdit;

			TaskGridHelper.ChangeEditableTaskColumns(
				this.grid, 
				pt.CanEdit, 
				pt.IsSummary,
				pt.Workspace.IncludeTaskCosts,
				pt.Workspace.IncludeResourceCosts,
				pt.Workspace.IncludeAssignmentCosts);
		}

		/// <summary>
		/// Index just below previousRow.
		/// </summary>
		private int getRowInsertIndex(Row previousRow)
		{
			return previousRow.Index + 1;
		}

		/// <summary>
		/// Returns the nearest row above at the same or a shallower level, which can be the parent.
		/// Rows 1 and 0 are never checked. For row 5 at level 2, with row 4 at level 3 and row 3 at
		/// level 1, it returns row 3.
		/// </summary>
		private Row findPreviousSibling(Row row)
		{
			for (int i = row.Index - 1; i > 1; i--)
			{
				Row r = this.grid.Rows[i];

				if (r.Node.Level <= row.Node.Level)
				{
					return r;
				}
			}

			return null;
		}

		/// <summary>
		/// Returns the first row below that is not deeper, which is the row just past the subtree.
		/// Blank rows are level 0, so after the last task this finds the first blank row. For row 3
		/// at level 1, with rows 4 and 5 at level 2 and row 6 at level 1, it returns row 6.
		/// </summary>
		private Row findNextSibling(Row row)
		{
			for (int i = row.Index + 1; i < this.grid.Rows.Count; i++)
			{
				Row r = grid.Rows[i];

				if (r.Node.Level <= row.Node.Level)
				{
					return r;
				}
			}

			return null;
		}

		/// <summary>
		/// Inserts an unbound node row. The caller's addNewTask or addNewMilestone binds it to a
		/// PaintableTask.
		/// </summary>
		private Row insertRow(int index, int indentLevel)
		{
			Row row = this.grid.Rows.Insert(index);

			row.IsNode = true;
			row.Height = this.mCurrentMetrics.RowHeight;

			row.Node.Level = indentLevel;

			return row;
		}

		/// <summary>
		/// Adds a model task under parentID in the current workspace, binds it to the already
		/// inserted row, and inserts its paintable at the matching collection index. If the parent
		/// is missing, it logs and returns and the row stays unbound.
		/// </summary>
		private void addNewTask(Row row, string parentID, int ordinal, string displayName)
		{
			SymeRix.Task parentTask = this.CurrentWorkspace.Project.FindTask(parentID);
		
			if (parentTask == null)
			{
				Logger.LogError("parentTask of id " + parentID + " was not found");
				return;
			}

			SymeRix.Task newT = null;

			// add a new Task - this propagates to the display
			if (parentTask.DateStart.ToDateTime() > System.DateTime.Now)
			{
				newT = ProjectController.AddTask(this.CurrentWorkspace.Project,
					parentID, ordinal, displayName, parentTask.DateStart);
			}
			else
			{
				newT = ProjectController.AddTask(this.CurrentWorkspace.Project,
					parentID, ordinal, displayName);
			}

			PaintableTask pt = new PaintableTask(this.CurrentWorkspace,
				this.CurrentProject, newT);

			row.IsNode = true;
			row.Node.Level = pt.IndentLevel;
			row.UserData = pt;

			// The collection index is the row index less the header. A task put on row 5 goes to
			// collection index 4.
			this.mPaintableCollection.InsertPaintableTask(row.Index - 1, pt);

			// changed 'task', check for a change to visibility
			this.identifyVisiblePaintables();

			// redo yellow arrows
			this.fireCausalPaint();
		}

		/// <summary>
		/// Same steps as addNewTask, except that AddTask also gets a new Duration().
		/// </summary>
		private void addNewMilestone(Row row, string parentID, int ordinal, string displayName)
		{
			// get parent
			SymeRix.Task parentTask = this.CurrentWorkspace.Project.FindTask(parentID);
		
			if (parentTask == null)
			{
				Logger.LogError("parentTask of id " + parentID + " was not found");
				return;
			}

			SymeRix.Task newT = null;

			// add a new milestone - this propagates to the display
			if (parentTask.DateStart.ToDateTime() > System.DateTime.Now)
			{
				newT = ProjectController.AddTask(this.CurrentWorkspace.Project,
					parentID, ordinal, displayName, new Duration(), parentTask.DateStart);
			}
			else
			{
				newT = ProjectController.AddTask(this.CurrentWorkspace.Project,
					parentID, ordinal, displayName, new Duration());
			}

			PaintableTask pt = new PaintableTask(this.CurrentWorkspace,
				this.CurrentProject, newT);

			row.IsNode = true;
			row.Node.Level = pt.IndentLevel;
			row.UserData = pt;

			this.mPaintableCollection.InsertPaintableTask(row.Index - 1, pt);

			// changed 'task', check for a change to visibility
			this.identifyVisiblePaintables();

			// redo yellow arrows
			this.fireCausalPaint();
		}


		/// <summary>
		/// Called from outside on a timer tick. It refreshes the grid on every 34th call, and skips
		/// the refresh while a collaboration update is running.
		/// </summary>
		public void DoTick()
		{
			if (this.mTickCount > 32)
			{
				this.mTickCount = 0;
				if (this.mIsBusy == false)
				{
					this.grid.Refresh();
				}
			}
			else
			{
				this.mTickCount++;
			}
		}

		#endregion
		#region task needs

		/// <summary>
		/// Adds a task or milestone after the last selected task and its subtree, at the same level
		/// and with the next ordinal under the same parent. The add and the optional
		/// finish-to-start link from the current task are made in one transaction. The new row is
		/// then selected and put into edit.
		/// </summary>
		public void TaskNewBelow(bool isMilestone, string displayName, bool linkToCurrent)
		{
			CellRange range = this.grid.Selection;

			// do some sanity checks
			Row cR = grid.Rows[range.BottomRow];
			PaintableTask cPT = cR.UserData as PaintableTask;

			if (cPT == null)
			{	// you cant do anything for these guys
				return;
			}

			this.WorkingContext.CurrentWorkspace = cPT.Workspace;

			// A project row gets a sub task instead, since nothing is added beside the project.
			if (cPT.IsProject)
			{
				this.TaskNewSub(isMilestone, displayName);
				return;
			}

			Row row = null;
			// Placing the row at the next sibling keeps the current task's subtree above the new
			// row. With no such row, the new row goes at the end of the grid.
			Row row1 = this.findNextSibling(cR);

			if (row1 == null)
			{
				row = this.insertRow(this.grid.Rows.Count, cR.Node.Level);
			}
			else
			{
				row = this.insertRow(row1.Index, cR.Node.Level);
			}

			cPT.Project.OpenTransaction("TaskNewBelow");

			if (isMilestone == true)
			{
				this.addNewMilestone(row, cPT.ModelParentID, cPT.Task.Ordinal + 1, displayName);
			}
			else
			{
				this.addNewTask(row, cPT.ModelParentID, cPT.Task.Ordinal + 1, displayName);
			}

			if (linkToCurrent == true)
			{
				PaintableTask ppt = row.UserData as PaintableTask;

				// The link runs from the selected task to the new one, with a FinishToStart type
				// and a new Duration().
				Link l = ProjectController.AssignSuccessor(cPT.Project, cPT.ModelID,
					ppt.ModelID, Link.SubTypes.FinishToStart, new Duration());

				if (l != null)
				{
					this.WorkingContext.FireAfterLinkAdded(this, l);
				}
			}

			cPT.Project.CommitTransaction();

			// Selecting the new row in the same column before StartEditing lets the user type its
			// name at once.
			this.grid.Select(row.Index, this.grid.ColSel);

			this.grid.StartEditing();
		}

		/// <summary>
		/// Adds a task or milestone directly above the top selected task. It takes that task's
		/// ordinal and pushes it down one row.
		/// </summary>
		public void TaskNewAbove(bool isMilestone, string displayName, bool linkToCurrent)
		{
			CellRange range = this.grid.Selection;

			// do some sanity checks
			Row cR = this.grid.Rows[range.TopRow];
			PaintableTask cPT = cR.UserData as PaintableTask;

			if (cPT == null)
			{	// you cant do anything for these guys
				return;
			}

			this.WorkingContext.CurrentWorkspace = cPT.Workspace;

			if (cPT.IsProject)
			{	// you cant go above the demigod
				this.TaskNewSub(isMilestone, displayName);
				return;
			}

			// this always inserts going UP, so we must stay the same
			Row row = insertRow(cR.Index, cR.Node.Level);

			cPT.Project.OpenTransaction("TaskNewAbove");	
			if (isMilestone == true)
			{
				this.addNewMilestone(row, cPT.ModelParentID, cPT.Task.Ordinal, displayName);
			}
			else
			{
				this.addNewTask(row, cPT.ModelParentID, cPT.Task.Ordinal, displayName);
			}

			if (linkToCurrent == true)
			{
				PaintableTask ppt = row.UserData as PaintableTask;

				Link l = ProjectController.AssignSuccessor(cPT.Project, cPT.ModelID,
					ppt.ModelID, Link.SubTypes.FinishToStart, new Duration());

				if (l != null)
				{
					this.WorkingContext.FireAfterLinkAdded(this, l);
				}
			}
			cPT.Project.CommitTransaction();	

			this.grid.Select(row.Index, this.grid.ColSel);

			this.grid.StartEditing();
		}
		
		/// <summary>
		/// Adds a child of the top selected task, one level deeper and placed after that task's
		/// existing subtree. For a task on row 3 at level 1 whose subtree ends before row 6, the
		/// new row goes in at 6 with level 2.
		/// </summary>
		public void TaskNewSub(bool isMilestone, string displayName)
		{
			CellRange range = this.grid.Selection;

			// do some sanity checks
			Row cR = this.grid.Rows[range.TopRow];
			PaintableTask cPT = cR.UserData as PaintableTask;

			if (cPT == null)
			{	// you cant do anything for these guys
				return;
			}

			this.WorkingContext.CurrentWorkspace = cPT.Workspace;

			Row row = null;
			Row row1 = this.findNextSibling(cR);

			if (row1 == null)
			{
				row = this.insertRow(this.grid.Rows.Count, 
					cR.Node.Level + 1);
			}
			else
			{
				row = this.insertRow(row1.Index, cR.Node.Level + 1);
			}

			if (isMilestone == true)
			{
				this.addNewMilestone(row, cPT.ModelID, -1, displayName);
			}
			else
			{
				this.addNewTask(row, cPT.ModelID, -1, displayName);
			}

			this.grid.Select(row.Index, this.grid.ColSel);

			this.grid.StartEditing();
		}

		/// <summary>
		/// Resets node levels from the model after an indent or outdent, walking the subtasks
		/// recursively. It stops when the row does not hold pt, which guards against a row and a
		/// paintable that do not match.
		/// </summary>
		private void updateIndentLevel(PaintableTask pt, Row row)
		{
			if (pt == null || row == null)
			{
				return;
			}

			PaintableTask rpt = row.UserData as PaintableTask;
			if (pt != rpt)
			{
				return;
			}

			row.Node.Level = pt.Task.IndentLevel;
			int c = 1;

			foreach(SymeRix.Task t in pt.Task.SubTasks)
			{
				// For row 10 whose first subtask has a LineageCount of 2, that subtask is on row
				// 11 and the next one on row 14, as c goes from 1 to 1 + 1 + 2 = 4.
				Row row1 = this.grid.Rows[row.Index + c];
				this.updateIndentLevel(row1.UserData as PaintableTask, row1);
				// The next subtask's row comes after this one's and its subtasks' rows.
				c += 1 + t.LineageCount;
			}
		}

		/// <summary>
		/// Moves the current task one level up when the model allows it, realigns the row levels
		/// from the model, selects the task again and recomputes the project.
		/// </summary>
		public void TaskOutdent()
		{
			Logger.EnteringMethod();

			SymeRix.Task t = this.WorkingContext.CurrentTask;
			if (t != null)
			{
				if (t.CanEdit && t.CanOutdent)
				{
					ProjectController.OutdentTask(this.WorkingContext.CurrentProject,
						t.ID);

					PaintableTask pt = this.PaintableCollection.CurrentPaintableTask;
					// The row is found by the task's UIOrdinal after the model change.
					Row row = this.grid.Rows[t.UIOrdinal];

					this.updateIndentLevel(pt, row);
					// The rebuild bound the task to another paintable and row: selected again there.
					this.WorkingContext.FireBeforeTaskSelected(this, t);
					this.WorkingContext.FireAfterTaskSelected(this, t);

					this.WorkingContext.CurrentProject.ComputeAll();
				}
			}

			Logger.ExitingMethod();
		}

		/// <summary>
		/// Same steps as TaskOutdent for a move one level down. It fires no reselection.
		/// </summary>
		public void TaskIndent()
		{
			Logger.EnteringMethod();

			SymeRix.Task t = this.WorkingContext.CurrentTask;
			if (t != null)
			{
				if (t.CanEdit && t.CanIndent)
				{
					ProjectController.IndentTask(this.WorkingContext.CurrentProject,
						t.ID);

					PaintableTask pt = this.PaintableCollection.CurrentPaintableTask;
					Row row = this.grid.Rows[t.UIOrdinal];

					this.updateIndentLevel(pt, row);

					this.WorkingContext.CurrentProject.ComputeAll();
				}
			}

			Logger.ExitingMethod();
		}

		/// <summary>
		/// Collapses every node row, then recomputes the visible set so the hidden subtrees leave
		/// it.
		/// </summary>
		public void TaskCollapse()
		{
			Logger.EnteringMethod();

			foreach (Row r in grid.Rows)
			{
				if (r.IsNode == true)
				{
					r.Node.Collapsed = true;
				}
			}

			this.grid.Refresh();

			this.identifyVisiblePaintables();

			Logger.ExitingMethod();
		}

		/// <summary>
		/// Expands every node row, then recomputes the visible set.
		/// </summary>
		public void TaskExpand()
		{
			Logger.EnteringMethod();

			foreach (Row r in grid.Rows)
			{
				if (r.IsNode == true)
				{
					r.Node.Collapsed = false;
				}
			}

			this.grid.Refresh();

			this.identifyVisiblePaintables();

			Logger.ExitingMethod();
		}

		/// <summary>
		/// Starts editing the selected cell, but never on the header row.
		/// </summary>
		public void TaskEdit()
		{
			if (this.grid.RowSel > 0)
			{
				this.grid.StartEditing();
			}
		}

		/// <summary>
		/// Searches down from just below the selection, or from row 1 when nothing is selected, for
		/// the next unread task. The search ends at the first blank row, so it covers only task
		/// rows.
		/// </summary>
		public void NextUnreadTask()
		{
			int rowSel = this.grid.RowSel;
			
			if (rowSel < 1)
			{
				rowSel = 1;
			}
			else
			{
				rowSel++;
			}

			while (rowSel < this.grid.Rows.Count)
			{
				PaintableTask pt = this.grid.Rows[rowSel].UserData as PaintableTask;

				if (pt == null)
				{
					return;
				}

				if (pt.IsRead == false)
				{	// this is it
					this.grid.Select(rowSel, this.grid.ColSel, true);
					return;
				}
				else
				{	// keep going
					rowSel++;
				}
			}
		}

		/// <summary>
		/// Searches up for an unread task, starting at the selected row itself. An unread selected
		/// row is therefore found again and the selection stays put. The search stops at the header
		/// or at a blank row.
		/// </summary>
		public void PrevUnreadTask()
		{
			int rowSel = this.grid.RowSel;

			while (rowSel > 0)
			{
				PaintableTask pt = this.grid.Rows[rowSel].UserData as PaintableTask;

				if (pt == null)
				{
					return;
				}

				if (pt.IsRead == false)
				{	// this is it
					this.grid.Select(rowSel, this.grid.ColSel, true);
					return;
				}
				else
				{	// keep going
					rowSel--;
				}
			}
		}

		/// <summary>
		/// Writes the read state to the model task, and only when it differs from the current
		/// state.
		/// </summary>
		public void MarkTaskRead()
		{
			if (this.grid.RowSel < 1)
			{
				return;
			}

			PaintableTask pt = this.grid.Rows[this.grid.RowSel].UserData as PaintableTask;

			if (pt == null)
			{
				return;
			}

			if (pt.IsRead == false)
			{	// mark it
				pt.Task.IsRead = true;
				this.Refresh();
			}
		}

		public void MarkTaskUnread()
		{
			if (this.grid.RowSel < 1)
			{
				return;
			}

			PaintableTask pt = this.grid.Rows[this.grid.RowSel].UserData as PaintableTask;

			if (pt == null)
			{
				return;
			}

			if (pt.IsRead == true)
			{	// mark it
				pt.Task.IsRead = false;
				this.Refresh();
			}
		}
		/// <summary>
		/// Needs a current channel member, whose ID is recorded with the change.
		/// </summary>
		public void MarkTaskComplete()
		{
			if (this.grid.RowSel < 1)
			{
				return;
			}

			PaintableTask pt = this.grid.Rows[this.grid.RowSel].UserData as PaintableTask;

			if (pt == null)
			{
				return;
			}

			if (this.WorkingContext == null ||
				this.WorkingContext.CurrentChannel == null ||
				this.WorkingContext.CurrentChannel.CurrentMember == null)
			{
				return;
			}

			if (pt.IsCompleted == false)
			{	// mark it
				pt.Project.OpenTransaction("MarkTaskComplete");

				// 1 is the full fraction. The PCD column shows DurationPercentComplete times 100.
				pt.Task.ChangeDurationPercentComplete(1,
					this.WorkingContext.CurrentChannel.CurrentMember.ID);

				pt.Project.CommitTransaction();
				this.Refresh();
			}
		}
		
		/// <summary>
		/// Opens the task's server address in the shell when the task has a server ID. A task with
		/// a server ID but an address that does not parse or is not http(s) does nothing.
		/// </summary>
		public void BrowseTask()
		{
			if (this.grid.RowSel < 1)
			{
				return;
			}

			PaintableTask pt = this.grid.Rows[this.grid.RowSel].UserData as PaintableTask;

			if (pt == null)
			{
				return;
			}

			if (pt.Task.HasServerID == true)
			{
				Uri serverUri;

				// only web addresses are handed to the shell
				if (Uri.TryCreate(pt.Task.ServerURL, UriKind.Absolute, out serverUri) &&
					(serverUri.Scheme == Uri.UriSchemeHttp || serverUri.Scheme == Uri.UriSchemeHttps))
				{
					System.Diagnostics.Process.Start(serverUri.AbsoluteUri);
				}
			}
			else
			{
				MessageBox.Show("This task does not have a URL associated with it");
			}
		}


		/// <summary>
		/// Puts the RecordSet's text form on the clipboard under a custom format name.
		/// clipboardToRecordSet reads the same name back.
		/// </summary>
		private void recordSetToClipboard(RecordSet rs)
		{
			Logger.EnteringMethod();

			DataObject d = new DataObject("tdiprojectmodel.recordset", rs.ToString());

			Clipboard.SetDataObject(d);

			Logger.ExitingMethod();
		}

		/// <summary>
		/// Returns null when the clipboard holds nothing in that format.
		/// </summary>
		private RecordSet clipboardToRecordSet()
		{
			Logger.EnteringMethod();

			IDataObject d = Clipboard.GetDataObject();

			if (d.GetDataPresent("tdiprojectmodel.recordset"))
			{
				RecordSet rs = new RecordSet((string)d.GetData("tdiprojectmodel.recordset"));

				Logger.ExitingMethod();

				return rs;
			}

			// otherwise
			Logger.ExitingMethod();

			return null;
		}

		/// <summary>
		/// Copies the current task to the clipboard in the same form as TaskCopy, then deletes
		/// through TaskDelete.
		/// </summary>
		public void TaskCut()
		{
			Logger.EnteringMethod();

			SymeRix.Task t = this.WorkingContext.CurrentTask;

			if (t != null)
			{
				RecordSet rs = t.ToRecordSet(SymeRix.Project.SchemaID, "clipboard");

				this.recordSetToClipboard(rs);
				this.TaskDelete();
			}

			Logger.ExitingMethod();
		}

		public void TaskCopy()
		{
			Logger.EnteringMethod();

			SymeRix.Task t = this.WorkingContext.CurrentTask;

			if (t != null)
			{
				RecordSet rs = t.ToRecordSet(SymeRix.Project.SchemaID, "clipboard");

				this.recordSetToClipboard(rs);
			}

			Logger.ExitingMethod();
		}

		/// <summary>
		/// After a paste, adds rows for the tasks that have no paintable yet. It walks
		/// project.Tasks in order and inserts each new one at the selected row's index and below,
		/// pushing that row down.
		/// </summary>
		private void insertNewTasks(Row row, Project project)
		{
			int rowIndex = row.Index;
			PaintableTask pt = row.UserData as PaintableTask;

			if (pt == null)
			{
				return;
			}

			SymeRix.Task t  = pt.Task;

			List<SymeRix.Task> tasks = project.Tasks;

			bool found = false;

			foreach (SymeRix.Task tt in tasks)
			{	// only the new ones come into play
				// A paintable is built for every task so that its ID can be looked up in the
				// collection.
				pt = new PaintableTask(this.CurrentWorkspace, 
					this.CurrentProject, tt);

				if (this.PaintableCollection[pt.ID] == null)
				{
					found = true;

					row = this.grid.Rows.Insert(rowIndex++);

					row.IsNode = true;
					row.Node.Level = pt.IndentLevel;
					row.UserData = pt;

					this.mPaintableCollection.InsertPaintableTask(row.Index - 1, pt);
				}
				else
				{	// no more new ones, assume the batch is inserted as a whole
					if (found == true)
					{
						break;
					}
				}
			}
		}

		/// <summary>
		/// Pastes the clipboard's record set into the current project under the current task's
		/// parent at its ordinal. The matching rows are then added and the other views are told.
		/// Nothing happens without a current editable task.
		/// </summary>
		public void TaskPaste()
		{
			Logger.EnteringMethod();

			if (this.WorkingContext.CurrentProject != null)
			{
				RecordSet rs = this.clipboardToRecordSet();

				if (rs != null)
				{
					SymeRix.Task t = this.WorkingContext.CurrentTask;

					if (t != null)
					{
						if (t.CanEdit)
						{
							ProjectController.AddRecordSet(
								this.WorkingContext.CurrentProject,
								t.ParentID, t.Ordinal, rs);

							this.insertNewTasks(this.grid.Rows[this.grid.RowSel],
								this.WorkingContext.CurrentProject);

							this.identifyVisiblePaintables();

							// redo yellow arrows
							this.fireCausalPaint();

							this.WorkingContext.FireRefreshTasks(this);
							this.WorkingContext.FireRefreshLinks(this);
							this.WorkingContext.FireRefreshResources(this);
						}
					}
				}
			}

			Logger.ExitingMethod();
		}

		/// <summary>
		/// Collects the IDs of the task's lineage in reverse order by inserting each ID at the
		/// front. TaskDelete pairs the first ID with the bottom row of the block it removes.
		/// </summary>
		private List<string> getTaskIDsToRemove(SymeRix.Task tdTask)
		{
			List<SymeRix.Task> lineage = tdTask.GetLineage(1);

			List<string> ids = new List<string>();

			foreach (SymeRix.Task t in lineage)
			{
				ids.Insert(0, t.ID);
			}

			return ids;
		}

		/// <summary>
		/// Deletes the task in the current paintable, or asks before removing a whole project.
		/// CommandDeleteActive is raised around each removal so drawing, selection and blank-row
		/// edits stay out. The finally block lowers it again even after the early return from the
		/// dialog.
		/// </summary>
		public void TaskDelete()
		{
			Logger.EnteringMethod();

			if (this.mPaintableCollection.CurrentPaintableTask == null)
			{	// we dont know who to delete
				return;
			}

			if (this.mPaintableCollection.CurrentPaintableTask.CanEdit == false)
			{	// this user has no permission to remove this task
				return;
			}

			try
			{
				bool isCurrentProject = this.mPaintableCollection.CurrentPaintableTask.IsProject;

				// Any open cell edit is ended first, so no editor is left on a row that is about
				// to be removed.
				this.grid.FinishEditing(true);

				if (isCurrentProject)
				{
					// No is the default button. No and Cancel both return, so only Yes goes on.
					DialogResult dr = MessageBox.Show("Would you like to delete '" + 
						this.WorkingContext.CurrentProject.DisplayName + "'?", "Remove Project?",
						MessageBoxButtons.YesNoCancel, 
						MessageBoxIcon.Question, 
						MessageBoxDefaultButton.Button2);

					if (dr == DialogResult.No ||
						dr == DialogResult.Cancel)
					{
						return;
					}

					this.CommandDeleteActive = true;

					IWorkspace iw = this.WorkingContext.CurrentWorkspace;

					this.WorkingContext.RemoveWorkspace(iw);

					if (dr == DialogResult.Yes)
					{	
						// request removal of the entire project if the user said so
						this.WorkingContext.FireBeforeWorkspaceDeleted(this, iw.ID);

						Domain.DeleteItem(iw.ID);

						this.WorkingContext.FireAfterWorkspaceDeleted(this, iw.ID);
					}				

					this.CommandDeleteActive = false;
				}
				else
				{
					// snag the current row and used it to line things up...
					int rowSel = this.grid.RowSel;
					int level = this.grid.Rows[rowSel].Node.Level;
					PaintableTask pt = this.grid.Rows[rowSel].UserData as PaintableTask;

					// rowSel needs to offset for the child tasks
					List<string> taskIDs = this.getTaskIDsToRemove(pt.Task);

					rowSel += (taskIDs.Count - 1);

					WorkingContext.CurrentProject.OpenTransaction("TaskGrid.Delete");

					foreach (string id in taskIDs)
					{
						this.CommandDeleteActive = true;
						// fire event
						this.WorkingContext.FireBeforeTaskRemoved(this, id);

						// take it out of the tree - watch out for references to current row
						this.WorkingContext.CurrentTask = null;

						this.grid.Rows.Remove(rowSel--);

						// remove the model too
						ProjectController.Remove(this.WorkingContext.CurrentProject, id);

						// fire event
						this.WorkingContext.FireAfterTaskRemoved(this, id);

						this.CommandDeleteActive = false;
					}

					WorkingContext.CurrentProject.CommitTransaction();

					// Ordinals are renumbered after the removal, since OnAfterTaskSelected and the
					// ID column use them as row positions.
					this.mPaintableCollection.ComputeAllOrdinals();

					// A selection past the last task is moved back onto it. With 4 tasks left and
					// rowSel at 4 or more, row 4 is selected.
					if (rowSel >= this.PaintableCollection.Tasks.Count)
					{
						rowSel = this.PaintableCollection.Tasks.Count;
						this.grid.Select(rowSel, this.grid.ColSel, true);
					}

					if (this.grid.RowSel > 0)
					{
						this.selectPaintable(this.grid.Rows[this.grid.RowSel].UserData as PaintableTask);
					}
					else
					{
						this.selectPaintable(null);
					}
				}

				this.WorkingContext.FireRefreshTasks(this);

			}
			catch(System.Exception ex)
			{
				Logger.LogException(ex);
			}
			finally
			{
				this.CommandDeleteActive = false;
			}

			this.grid.Refresh();

			Logger.ExitingMethod();
		}

		public void TaskBrowse()
		{
		}

#endregion
		#region event routines

		/// <summary>
		/// A collapse hides rows, so the visible set and the dependent painting are redone.
		/// </summary>
		private void grid_AfterCollapse(object sender, RowColEventArgs e)
		{
			this.identifyVisiblePaintables();

			// redo yellow arrows
			this.fireCausalPaint();
		}

		private void grid_AfterDeleteRow(object sender, RowColEventArgs e)
		{
		}

		/// <summary>
		/// When the grid itself deletes a row, the task leaves the collection and the model.
		/// Project rows are left in place.
		/// </summary>
		private void grid_BeforeDeleteRow(object sender, RowColEventArgs e)
		{
			Row r = this.grid.Rows[e.Row];

			PaintableTask pt = r.UserData	as PaintableTask;

			if (pt.IsProject == false)
			{
				// did we remove the current task? the current task is either
				// it or one of it's children, right?
				this.mPaintableCollection.RemovePaintableTask(pt);

				ProjectController.Remove(pt.Project, pt.ID);

				this.fireCausalPaint();

			}
		}

		/// <summary>
		/// Selects column 1 of each row bound to ip. If several rows match, the last one stays
		/// selected.
		/// </summary>
		public void SelectPaintable(IPaintable ip)
		{
			foreach (Row r in grid.Rows)
			{
				if (r.UserData == ip)
				{
					grid.Select(r.Index, 1);
				}
			}
		}

		/// <summary>
		/// Only the three refresh events of the context are handled here. Selection, add and remove
		/// events come through the paintable collection.
		/// </summary>
		private void attachWorkingContext(MinoNor.WorkingContext wc)
		{
			if (wc != null)
			{
				wc.RefreshTasks += this.mOnRefreshTasksHandler;
				wc.RefreshResources += this.mOnRefreshResourcesHandler;
				wc.RefreshTaskConfiguration += this.mOnRefreshTaskConfigurationHandler;
			}
		}

		private void detachWorkingContext(MinoNor.WorkingContext wc)
		{
			if (wc != null)
			{
				wc.RefreshTasks -= this.mOnRefreshTasksHandler;
				wc.RefreshResources -= this.mOnRefreshResourcesHandler;
				wc.RefreshTaskConfiguration -= this.mOnRefreshTaskConfigurationHandler;
			}
		}

		/// <summary>
		/// Subscribes to the collection's workspace, task, resource, link, rebuild and
		/// synchronization events with the delegates built in the constructor.
		/// </summary>
		private void attachPaintableCollection(PaintableCollection pc)
		{
			if (pc != null)
			{
				pc.BeforeWorkspaceAdded += this.mOnBeforeWorkspaceAddedHandler;
				pc.AfterWorkspaceAdded += this.mOnAfterWorkspaceAddedHandler;
				pc.BeforeWorkspaceRemoved += this.mOnBeforeWorkspaceRemovedHandler;
				pc.AfterWorkspaceRemoved += this.mOnAfterWorkspaceRemovedHandler;
				pc.RebuildPaintables += this.mOnRebuildPaintablesHandler;
				pc.BeforeTaskRemoved += this.mOnBeforeTaskRemovedHandler;
				pc.AfterTaskRemoved += this.mOnAfterTaskRemovedHandler;
				pc.BeforeTaskSelected += this.mOnBeforeTaskSelectedHandler;
				pc.AfterTaskSelected += this.mOnAfterTaskSelectedHandler;
				pc.BeforeResourceSelected += this.mOnBeforeResourceSelectedHandler;
				pc.AfterResourceSelected += this.mOnAfterResourceSelectedHandler;
				pc.BeforeLinkSelected += this.mOnBeforeLinkSelectedHandler;
				pc.AfterLinkSelected += this.mOnAfterLinkSelectedHandler;
				pc.BeforeWorkspaceSynchronized += this.mOnBeforeCollaborationEventHandler;
				pc.AfterWorkspaceSynchronized += this.mOnAfterCollaborationEventHandler;
			}
		}

		private void detachPaintableCollection(PaintableCollection pc)
		{
			if (pc != null)
			{
				pc.BeforeWorkspaceAdded -= this.mOnBeforeWorkspaceAddedHandler;
				pc.AfterWorkspaceAdded -= this.mOnAfterWorkspaceAddedHandler;
				pc.BeforeWorkspaceRemoved -= this.mOnBeforeWorkspaceRemovedHandler;
				pc.AfterWorkspaceRemoved -= this.mOnAfterWorkspaceRemovedHandler;
				pc.RebuildPaintables -= this.mOnRebuildPaintablesHandler;
				pc.BeforeTaskRemoved -= this.mOnBeforeTaskRemovedHandler;
				pc.AfterTaskRemoved -= this.mOnAfterTaskRemovedHandler;
				pc.BeforeTaskSelected -= this.mOnBeforeTaskSelectedHandler;
				pc.AfterTaskSelected -= this.mOnAfterTaskSelectedHandler;
				pc.BeforeResourceSelected -= this.mOnBeforeResourceSelectedHandler;
				pc.AfterResourceSelected -= this.mOnAfterResourceSelectedHandler;
				pc.BeforeLinkSelected -= this.mOnBeforeLinkSelectedHandler;
				pc.AfterLinkSelected -= this.mOnAfterLinkSelectedHandler;
			}
		}

		private void OnBeforeWorkspaceAdded(object sender, IWorkspace iw)
		{
		}

		/// <summary>
		/// A new workspace adds paintables, so the rows are rebuilt. The existing blank rows are
		/// kept.
		/// </summary>
		private void OnAfterWorkspaceAdded(object sender, IWorkspace iw)
		{
			Logger.EnteringMethod();

			this.paintablesToRows(false);
			this.identifyVisiblePaintables();

			this.Refresh();

			Logger.ExitingMethod();
		}

		/// <summary>
		/// Rebuilds the rows, with fresh blank rows, only if the Domain still knows the workspace.
		/// </summary>
		private void OnBeforeWorkspaceRemoved(object sender, string id)
		{
			Leaf l = Domain.FindWorkspace(id);

			if (l != null)
			{
				this.paintablesToRows(true);
				this.identifyVisiblePaintables();

				this.Refresh();
			}
		}

		private void OnAfterWorkspaceRemoved(object sender, string id)
		{
			this.Refresh();
		}

		private void OnBeforeTaskSelected(object sender, IPaintable ip)
		{
		}

		/// <summary>
		/// Mirrors a selection made elsewhere. The paintable's ordinal is used as the row index,
		/// keeping the current column. The guard stops grid_AfterSelChange from sending the
		/// selection back out.
		/// </summary>
		private void OnAfterTaskSelected(object sender, IPaintable ip)
		{
			if (this.mHoldYourFire == true)
			{
				return;
			}

			this.mHoldYourFire = true;

			if (ip != null)
			{
				// encourage scroll so we are visible
				int col = this.grid.Selection.c1;

				// An ordinal at or beyond the row count leaves the selection unchanged.
				if (ip.Ordinal < this.grid.Rows.Count)
				{
					this.grid.FinishEditing(true);
					this.grid.Select(ip.Ordinal, col);
				}
			}

			this.mHoldYourFire = false;
		}

		private void OnBeforeResourceSelected(object sender, IPaintable ip)
		{
		}

		private void OnAfterResourceSelected(object sender, IPaintable ip)
		{
			this.Refresh();
		}

		private void OnBeforeLinkSelected(object sender, IPaintable ip)
		{
		}

		private void OnAfterLinkSelected(object sender, IPaintable ip)
		{
			this.Refresh();
		}

		private void OnBeforeCollaborationEvent(object sender, IWorkspace iw)
		{
			this.mIsBusy = true;
		}

		/// <summary>
		/// After synchronization the model may have changed under the rows, so the rows and the
		/// visible set are rebuilt before the repaint.
		/// </summary>
		private void OnAfterCollaborationEvent(object sender, IWorkspace iw)
		{
			this.mIsBusy = false;

			this.paintablesToRows(false);
			this.identifyVisiblePaintables();

			this.grid.Refresh();
		}

		/// <summary>
		/// Decides whether a cell may be edited and seeds the editor. The header is never editable.
		/// A blank row accepts only a name in DN under the conditions below, and a task row gets
		/// the model value put into the cell.
		/// </summary>
		private void grid_BeforeEdit(object sender, RowColEventArgs e)
		{
			// new row being entered?
			Row r = grid.Rows[e.Row];

			if (r.Index == 0)
			{
				e.Cancel = true;
				return;
			}

			Column c = grid.Cols[e.Col];

			PaintableTask pt = r.UserData as PaintableTask;

			if (pt == null)
			{
				// New tasks can only be typed while no resource filter is active and the filter is
				// AllTasks. These are the only states in which the blank rows sit directly under
				// the matching tree.
				if (this.mCurrentResourceIDs.Count > 0)
				{	// cannot do this at all
					e.Cancel = true;
					return;
				}

				// Only the first blank row under the tasks has a task above it, so only that row
				// can start a new task.
				PaintableTask ppt = this.grid.Rows[r.Index - 1].UserData as PaintableTask;

				if (ppt == null)
				{	// not editable
					e.Cancel = true;
					return;
				}

				if (this.CommandDeleteActive == true)
				{	// no intrusions
					e.Cancel = true;
					return;
				}

				if (this.mCurrentTaskFilter != ProjectConfiguration.TaskFilters.AllTasks)
				{	// no new tasks if not date range, jeepers, there could be math
					e.Cancel = true;
					return;
				}

				if (c.Name != "DN")
				{	// cant add a task unless its the task name
					e.Cancel = true;
					return;
				}
			}

			// can the user even save this?
			if (pt != null)
			{
				// Owner drawing never stores the model value in the cell, so it is copied in now
				// for the editor to start from.
				this.pushCellData(c.Name, c.Index, r, pt);
			}
		}

		/// <summary>
		/// Writes the model value for one column into the cell, in the type the grid edits. Dates
		/// become DateTime, or null when unset. Durations and work become display strings through
		/// UIUtilities. Numbers, costs, texts and flags are stored raw.
		/// </summary>
		private void pushCellData(string colName, int colIndex, Row row, PaintableTask pt)
		{
			if (colName == "DN")
			{
				row[colIndex] = pt.DisplayName;
			}
			else if (colName == "DS")
			{
				row[colIndex] = pt.DateStart.ToDateTime();
			}
			else if (colName == "DF")
			{
				row[colIndex] = pt.DateFinish.ToDateTime();
			}
			else if (colName == "DSE")
			{
				// Optional dates use their Has flag, so an unset date shows as an empty cell
				// rather than a default date.
				if (pt.Task.HasDateStartEstimate == true)
				{	
					row[colIndex] = pt.Task.DateStartEstimate.ToDateTime();
				}
				else
				{
					row[colIndex] = null;
				}
			}
			else if (colName == "DFE")
			{
				if (pt.Task.HasDateFinishEstimate == true)
				{
					row[colIndex] = pt.Task.DateFinishEstimate.ToDateTime();
				}
				else
				{
					row[colIndex] = null;
				}
			}
			else if (colName == "DSA")
			{
				if (pt.Task.HasDateStartActual == true)
				{
					row[colIndex] = pt.Task.DateStartActual.ToDateTime();
				}
				else
				{
					row[colIndex] = null;
				}
			}
			else if (colName == "DFA")
			{
				if (pt.Task.HasDateFinishActual == true)
				{
					row[colIndex] = pt.Task.DateFinishActual.ToDateTime();
				}
				else
				{
					row[colIndex] = null;
				}
			}
			else if (colName == "IW")
			{
				// IW is stored as a bool, so the cell edits as a checkbox value rather than as
				// text.
				row[colIndex] = (pt.Task.IncludeWeekends == true) ? true : false;
			}
			else if (colName == "D")
			{
				// Duration and work strings are built against the task's TimeTable, the same one
				// the duration editor gets in grid_StartEdit.
				row[colIndex] = UIUtilities.BuildDurationDisplayString(pt.Task.TimeTable, pt.Task.Duration);
			}
			else if (colName == "DE")
			{
				row[colIndex] = UIUtilities.BuildDurationDisplayString(pt.Task.TimeTable, pt.Task.DurationEstimate);
			}
			else if (colName == "DA")
			{
				row[colIndex] = UIUtilities.BuildDurationDisplayString(pt.Task.TimeTable, pt.Task.DurationActual);
			}
			else if (colName =="DR")
			{
				row[colIndex] = UIUtilities.BuildDurationDisplayString(pt.Task.TimeTable, pt.Task.DurationRemaining);
				return;
			}
			else if (colName == "W")
			{
				row[colIndex] = UIUtilities.BuildWorkDisplayString(pt.Task.TimeTable, pt.Task.Work);
			}
			else if (colName == "WE")
			{
				row[colIndex] = UIUtilities.BuildWorkDisplayString(pt.Task.TimeTable, pt.Task.WorkEstimate);
			}
			else if (colName == "WA")
			{
				row[colIndex] = UIUtilities.BuildWorkDisplayString(pt.Task.TimeTable, pt.Task.WorkActual);
			}
			else if (colName == "WR")
			{
				row[colIndex] = UIUtilities.BuildDurationDisplayString(pt.Task.TimeTable, pt.Task.WorkRemaining);
			}
			else if (colName == "MyW")
			{
				row[colIndex] = UIUtilities.BuildWorkDisplayString(pt.Task.TimeTable, pt.Task.MyWork);
			}
			else if (colName == "MyWE")
			{
				row[colIndex] = UIUtilities.BuildWorkDisplayString(pt.Task.TimeTable, pt.Task.MyWorkEstimate);
			}
			else if (colName == "MyWA")
			{
				row[colIndex] = UIUtilities.BuildWorkDisplayString(pt.Task.TimeTable, pt.Task.MyWorkActual);
			}
			else if(colName == "PCD")
			{
				// A percentage, as TaskGridHelper fills it: CellEditToTask divides by 100.
				row[colIndex] = Math.Round(pt.DurationPercentComplete, 2) * 100;
			}
			else if (colName == "PCW")
			{
				row[colName] = Math.Round(pt.WorkPercentComplete, 2) * 100;
			}
			else if (colName == "N")
			{
				row[colIndex] = pt.Notes;
			}
			else if (colName == "WBS")
			{
				row[colIndex] = pt.Task.WBSDefault;
			}
			else if (colName == "C")
			{
				// Costs are stored raw, not as the formatted Display strings that owner drawing
				// shows.
				row[colIndex] = pt.Task.Cost;
			}
			else if (colName == "CE")
			{
				row[colIndex] = pt.Task.CostEstimate;
			}
			else if (colName == "CA")
			{
				row[colIndex] = pt.Task.CostActual;
			}
			else if (colName == "CV")
			{
				row[colIndex] = pt.Task.CostVariance;
			}
			else if (colName == "C1")
			{
				row[colIndex] = pt.Task.Cost1;
			}
			else if (colName == "C2")
			{
				row[colIndex] = pt.Task.Cost2;
			}
			else if (colName == "C3")
			{
				row[colIndex] = pt.Task.Cost3;
			}
			else if (colName == "C4")
			{
				row[colIndex] = pt.Task.Cost4;
			}
			else if (colName == "C5")
			{
				row[colIndex] = pt.Task.Cost5;
			}
			else if (colName == "C6")
			{
				row[colIndex] = pt.Task.Cost6;
			}
			else if (colName == "C7")
			{
				row[colIndex] = pt.Task.Cost7;
			}
			else if (colName == "C8")
			{
				row[colIndex] = pt.Task.Cost8;
			}
			else if (colName == "C9")
			{
				row[colIndex] = pt.Task.Cost9;
			}
			else if (colName == "C10")
			{
				row[colIndex] = pt.Task.Cost10;
			}
			else if (colName == "CE1")
			{
				row[colIndex] = pt.Task.CostEstimate1;
			}
			else if (colName == "CE2")
			{
				row[colIndex] = pt.Task.CostEstimate2;
			}
			else if (colName == "CE3")
			{
				row[colIndex] = pt.Task.CostEstimate3;
			}
			else if (colName == "CE4")
			{
				row[colIndex] = pt.Task.CostEstimate4;
			}
			else if (colName == "CE5")
			{
				row[colIndex] = pt.Task.CostEstimate5;
			}
			else if (colName == "CE6")
			{
				row[colIndex] = pt.Task.CostEstimate6;
			}
			else if (colName == "CE7")
			{
				row[colIndex] = pt.Task.CostEstimate7;
			}
			else if (colName == "CE8")
			{
				row[colIndex] = pt.Task.CostEstimate8;
			}
			else if (colName == "CE9")
			{
				row[colIndex] = pt.Task.CostEstimate9;
			}
			else if (colName == "CE10")
			{
				row[colIndex] = pt.Task.CostEstimate10;
			}
			else if (colName == "CA1")
			{
				row[colIndex] = pt.Task.CostActual1;
			}
			else if (colName == "CA2")
			{
				row[colIndex] = pt.Task.CostActual2;
			}
			else if (colName == "CA3")
			{
				row[colIndex] = pt.Task.CostActual3;
			}
			else if (colName == "CA4")
			{
				row[colIndex] = pt.Task.CostActual4;
			}
			else if (colName == "CA5")
			{
				row[colIndex] = pt.Task.CostActual5;
			}
			else if (colName == "CA6")
			{
				row[colIndex] = pt.Task.CostActual6;
			}
			else if (colName == "CA7")
			{
				row[colIndex] = pt.Task.CostActual7;
			}
			else if (colName == "CA8")
			{
				row[colIndex] = pt.Task.CostActual8;
			}
			else if (colName == "CA9")
			{
				row[colIndex] = pt.Task.CostActual9;
			}
			else if (colName == "CA10")
			{
				row[colIndex] = pt.Task.CostActual10;
			}
			else if (colName == "T1")
			{
				row[colIndex] = pt.Task.Text1;
			}
			else if (colName == "T2")
			{
				row[colIndex] = pt.Task.Text2;
			}
			else if (colName == "T3")
			{
				row[colIndex] = pt.Task.Text3;
			}
			else if (colName == "T4")
			{
				row[colIndex] = pt.Task.Text4;
			}
			else if (colName == "T5")
			{
				row[colIndex] = pt.Task.Text5;
			}
			else if (colName == "T6")
			{
				row[colIndex] = pt.Task.Text6;
			}
			else if (colName == "T7")
			{
				row[colIndex] = pt.Task.Text7;
			}
			else if (colName == "T8")
			{
				row[colIndex] = pt.Task.Text8;
			}
			else if (colName == "T9")
			{
				row[colIndex] = pt.Task.Text9;
			}
			else if (colName == "T10")
			{
				row[colIndex] = pt.Task.Text10;
			}
			else if (colName == "T11")
			{
				row[colIndex] = pt.Task.Text11;
			}
			else if (colName == "T12")
			{
				row[colIndex] = pt.Task.Text12;
			}
			else if (colName == "T13")
			{
				row[colIndex] = pt.Task.Text13;
			}
			else if (colName == "T14")
			{
				row[colIndex] = pt.Task.Text14;
			}
			else if (colName == "T15")
			{
				row[colIndex] = pt.Task.Text15;
			}
			else if (colName == "T16")
			{
				row[colIndex] = pt.Task.Text16;
			}
			else if (colName == "T17")
			{
				row[colIndex] = pt.Task.Text17;
			}
			else if (colName == "T18")
			{
				row[colIndex] = pt.Task.Text18;
			}
			else if (colName == "T19")
			{
				row[colIndex] = pt.Task.Text19;
			}
			else if (colName == "T20")
			{
				row[colIndex] = pt.Task.Text20;
			}
			else if (colName == "T21")
			{
				row[colIndex] = pt.Task.Text21;
			}
			else if (colName == "T22")
			{
				row[colIndex] = pt.Task.Text22;
			}
			else if (colName == "T23")
			{
				row[colIndex] = pt.Task.Text23;
			}
			else if (colName == "T24")
			{
				row[colIndex] = pt.Task.Text24;
			}
			else if (colName == "T25")
			{
				row[colIndex] = pt.Task.Text25;
			}
			else if (colName == "T26")
			{
				row[colIndex] = pt.Task.Text26;
			}
			else if (colName == "T27")
			{
				row[colIndex] = pt.Task.Text27;
			}
			else if (colName == "T28")
			{
				row[colIndex] = pt.Task.Text28;
			}
			else if (colName == "T29")
			{
				row[colIndex] = pt.Task.Text29;
			}
			else if (colName == "T30")
			{
				row[colIndex] = pt.Task.Text30;
			}
			else if(colName == "N1")
			{
				row[colIndex] = pt.Task.Number1;
			}
			else if (colName == "N2")
			{
				row[colIndex] = pt.Task.Number2;
			}
			else if (colName == "N3")
			{
				row[colIndex] = pt.Task.Number3;
			}
			else if (colName == "N4")
			{
				row[colIndex] = pt.Task.Number4;
			}
			else if (colName == "N5")
			{
				row[colIndex] = pt.Task.Number5;
			}
			else if (colName == "N6")
			{
				row[colIndex] = pt.Task.Number6;
			}
			else if (colName == "N7")
			{
				row[colIndex] = pt.Task.Number7;
			}
			else if (colName == "N8")
			{
				row[colIndex] = pt.Task.Number8;
			}
			else if (colName == "N9")
			{
				row[colIndex] = pt.Task.Number9;
			}
			else if (colName == "N10")
			{
				row[colIndex] = pt.Task.Number10;
			}
			else if (colName =="N11")
			{
				row[colIndex] = pt.Task.Number11;
			}
			else if (colName == "N12")
			{
				row[colIndex] = pt.Task.Number12;
			}
			else if (colName == "N13")
			{
				row[colIndex] = pt.Task.Number13;
			}
			else if (colName == "N14")
			{
				row[colIndex] = pt.Task.Number14;
			}
			else if (colName == "N15")
			{
				row[colIndex] = pt.Task.Number15;
			}
			else if (colName == "N16")
			{
				row[colIndex] = pt.Task.Number16;
			}
			else if (colName == "N17")
			{
				row[colIndex] = pt.Task.Number17;
			}
			else if (colName == "N18")
			{
				row[colIndex] = pt.Task.Number18;
			}
			else if (colName == "N19")
			{
				row[colIndex] = pt.Task.Number19;
			}
			else if (colName == "N20")
			{
				row[colIndex] = pt.Task.Number20;
			}
			else if (colName == "DT1")
			{
				// The numbered dates follow the same rule as the estimate and actual dates: null
				// when not set.
				if (pt.Task.HasDate1 == true)
				{
					row[colIndex] = pt.Task.Date1.ToDateTime();
				}
				else
				{
					row[colIndex] = null;
				}
			}
			else if (colName == "DT2")
			{
				if (pt.Task.HasDate2 == true)
				{
					row[colIndex] = pt.Task.Date2.ToDateTime();
				}
				else
				{
					row[colIndex] = null;
				}
			}
			else if (colName == "DT3")
			{
				if (pt.Task.HasDate3 == true)
				{
					row[colIndex] = pt.Task.Date3.ToDateTime();
				}
				else
				{
					row[colIndex] = null;
				}
			}
			else if (colName == "DT4")
			{
				if (pt.Task.HasDate4 == true)
				{
					row[colIndex] = pt.Task.Date4.ToDateTime();
				}
				else
				{
					row[colIndex] = null;
				}
			}
			else if (colName == "DT5")
			{
				if (pt.Task.HasDate5 == true)
				{
					row[colIndex] = pt.Task.Date5.ToDateTime();
				}
				else
				{
					row[colIndex] = null;
				}
			}
			else if (colName == "DT6")
			{
				if (pt.Task.HasDate6 == true)
				{
					row[colIndex] = pt.Task.Date6.ToDateTime();
				}
				else
				{
					row[colIndex] = null;
				}
			}
			else if (colName == "DT7")
			{
				if (pt.Task.HasDate7 == true)
				{
					row[colIndex] = pt.Task.Date7.ToDateTime();
				}
				else
				{
					row[colIndex] = null;
				}
			}
			else if (colName == "DT8")
			{
				if (pt.Task.HasDate8 == true)
				{
					row[colIndex] = pt.Task.Date8.ToDateTime();
				}
				else
				{
					row[colIndex] = null;
				}
			}
			else if (colName == "DT9")
			{
				if (pt.Task.HasDate9 == true)
				{
					row[colIndex] = pt.Task.Date9.ToDateTime();
				}
				else
				{
					row[colIndex] = null;
				}
			}
			else if (colName == "DT10")
			{
				if (pt.Task.HasDate10 == true)
				{
					row[colIndex] = pt.Task.Date10.ToDateTime();
				}
				else
				{
					row[colIndex] = null;
				}
			}
			else if (colName == "F1")
			{
				// Flags are stored as raw booleans for checkbox editing.
				row[colIndex] = pt.Task.Flag1;
			}
			else if (colName == "F2")
			{	
				row[colIndex] = pt.Task.Flag2;
			}
			else if (colName == "F3")
			{
				row[colIndex] = pt.Task.Flag3;
			}
			else if (colName == "F4")
			{
				row[colIndex] = pt.Task.Flag4;
			}
			else if (colName == "F5")
			{
				row[colIndex] = pt.Task.Flag5;
			}
			else if (colName == "F6")
			{
				row[colIndex] = pt.Task.Flag6;
			}
			else if (colName == "F7")
			{
				row[colIndex] = pt.Task.Flag7;
			}
			else if (colName == "F8")
			{
				row[colIndex] = pt.Task.Flag8;
			}
			else if (colName == "F9")
			{
				row[colIndex] = pt.Task.Flag9;
			}
			else if (colName == "F10")
			{
				row[colIndex] = pt.Task.Flag10;
			}
			else if (colName == "F11")
			{
				row[colIndex] = pt.Task.Flag11;
			}
			else if (colName == "F12")
			{
				row[colIndex] = pt.Task.Flag12;
			}
			else if (colName == "F13")
			{
				row[colIndex] = pt.Task.Flag13;
			}
			else if (colName == "F14")
			{
				row[colIndex] = pt.Task.Flag14;
			}
			else if (colName == "F15")
			{
				row[colIndex] = pt.Task.Flag15;
			}
			else if (colName == "F16")
			{
				row[colIndex] = pt.Task.Flag16;
			}
			else if (colName == "F17")
			{
				row[colIndex] = pt.Task.Flag17;
			}
			else if (colName == "F18")
			{
				row[colIndex] = pt.Task.Flag18;
			}
			else if (colName == "F19")
			{
				row[colIndex] = pt.Task.Flag19;
			}
			else if (colName == "F20")
			{
				row[colIndex] = pt.Task.Flag20;
			}
		}
		private void grid_BeforeScroll(object sender, RangeEventArgs e)
		{
		}

		/// <summary>
		/// Moving onto a single AD or A cell asks other views to show the task's assignments or
		/// hyperlinks.
		/// </summary>
		private void grid_AfterRolColChange(object sender, RangeEventArgs e)
		{
			if (e.NewRange.IsSingleCell == true)
			{
				Column c = this.grid.Cols[e.NewRange.c1];

				if (c.Name == "AD")
				{
					this.WorkingContext.FireShowAssignments(this);
				}
				else if (c.Name == "A")
				{
					this.WorkingContext.FireShowHyperlinks(this);
				}
			}
		}

		/// <summary>
		/// Returns the zero-based position among parentNode's direct children of the child on row
		/// position. The scan ends at the end of the parent's subtree. With a parent on row 2 at
		/// level 0 and rows 3 (level 1), 4 (level 2), 5 (level 1) and 6 (level 1), position 6 gives
		/// 2.
		/// </summary>
		private int getOrdinal(Node parentNode, int position)
		{
			int ordinal = 0;

			for (int rowIndex = parentNode.Row.Index + 1;
				rowIndex < this.grid.Rows.Count;
				rowIndex ++)
			{
				Row row = this.grid.Rows[rowIndex];

				if (row.Node.Level <= parentNode.Level)
				{
					return ordinal;
				}
				else if (row.Node.Level == parentNode.Level + 1)
				{
					if (row.Index == position)
					{
						return ordinal;
					}

					ordinal++;
				}
			}

			return ordinal;
		}

		/// <summary>
		/// Validates a row drag and applies it to the model first. The drag is cancelled for blank
		/// source or target rows, a target in another workspace, a target that is the project's
		/// root task, or a target row with no parent node.
		/// </summary>
		private void grid_BeforeDragRow(object sender, DragRowColEventArgs e)
		{
			Row r = this.grid.Rows[e.Row];

			PaintableTask pt = r.UserData as PaintableTask;

			if (pt == null)
			{
				e.Cancel = true;
				return;
			}

			Row dr = this.grid.Rows[e.Position];

			PaintableTask dpt = dr.UserData as PaintableTask;

			if (dpt == null)
			{
				e.Cancel = true;
				return;
			}

			if (pt.Workspace.ID != dpt.Workspace.ID)
			{	// dont cross the streams
				e.Cancel = true;
				return;
			}

			if (dpt.Task.ID == WorkingContext.CurrentProject.TaskRoot.ID)
			{	// dont mess with the client root
				e.Cancel = true;
				return;
			}

			// find the parent node in the new position
			Node pn = dr.Node.GetNode(NodeTypeEnum.Parent);

			if (pn == null)
			{
				e.Cancel = true;
				return;
			}

			// The target row's parent node becomes the new parent, and the drop position gives the
			// ordinal among its children.
			PaintableTask ppt = pn.Row.UserData as PaintableTask;
			string parentID = ppt.ModelID;

			int ordinal = this.getOrdinal(pn, e.Position);

			// The model is re-parented before the grid moves the row. If the model refuses, the
			// drag is cancelled so the grid and the model do not diverge. Else the grid selects the
			// target row, bound to another task by the rebuild: held until AfterDragRow.
			bool success = SymeRix.ProjectController.ChangeParentAndOrdinal(
				this.CurrentProject, pt.Task, parentID, ordinal);

			this.mHoldYourFire = success;
			if (success == false)
			{
				e.Cancel = true;
			}
		}

		private void grid_AfterDragRow(object sender, DragRowColEventArgs e)
		{
			// After a drag, the rows are rebuilt from the collection rather than trusting the
			// grid's own row move, and the dragged task, current since its row was pressed, is
			// selected again on its new row.
			this.PaintableCollection.UpdateWorkspaceExtents(this.WorkingContext.CurrentWorkspace);
			this.paintablesToRows(true);
			this.identifyVisiblePaintables();
			this.WorkingContext.FireBeforeTaskSelected(this, this.WorkingContext.CurrentTask);
			this.WorkingContext.FireAfterTaskSelected(this, this.WorkingContext.CurrentTask);

			// The other views refresh only after the rows have been rebuilt and the task selected
			// again.
			this.WorkingContext.FireRefreshTasks(this);
			this.WorkingContext.FireRefreshLinks(this);
		}

		/// <summary>
		/// Lays out the Add button top-left, the text box across the rest of the top line and the
		/// grid below. For a 469x416 control, a 53-wide button and a 21-high text box, the box is
		/// 416 wide and the grid 469x395 at y 21.
		/// </summary>
		private void sizeChanged()
		{
			this.buttonAdd.Left = 0;
			this.buttonAdd.Top = 0;
			this.textBoxAddTask.Left = this.buttonAdd.Width;
			this.textBoxAddTask.Top = 0;
			this.textBoxAddTask.Width = this.Width - this.buttonAdd.Width;

			this.grid.Left = 0;
			this.grid.Top = this.textBoxAddTask.Height;

			this.grid.Width = this.Width;
			this.grid.Height = this.Height - this.textBoxAddTask.Height;
		}

		private void OnLayout(object sender, System.Windows.Forms.LayoutEventArgs e)
		{
			sizeChanged();
		}

		private void OnSizeChanged(object sender, System.EventArgs e)
		{
			sizeChanged();
		}

		/// <summary>
		/// Return with text adds a task named by it: a sub task with Alt, otherwise a task below.
		/// The edit that TaskNew started is then ended and focus goes back to the box, so more
		/// names can be typed in a row.
		/// </summary>
		private void textBoxAddTask_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			if (this.textBoxAddTask.Text.Length > 0 &&
				e.KeyCode == Keys.Return)
			{
				if (e.Alt == true)
				{
					TaskNewSub(false, this.textBoxAddTask.Text);
				}
				else
				{
					TaskNewBelow(false, this.textBoxAddTask.Text, false);
				}

				this.textBoxAddTask.Clear();
				this.grid.FinishEditing();
				this.textBoxAddTask.Focus();
			}
		}

		/// <summary>
		/// Owner drawing leaves the cells empty, so the model values of the sort column are copied
		/// into every task row before the grid sorts.
		/// </summary>
		private void grid_BeforeSort(object sender, SortColEventArgs e)
		{
			Column c = this.grid.Cols[e.Col];

			foreach (Row row in this.grid.Rows)
			{
				PaintableTask pt = row.UserData as PaintableTask;

				if (pt != null)
				{
					this.pushCellData(c.Name, c.Index, row, pt);
				}
			}
		}

		/// <summary>
		/// Causes the grid to scroll by the specified amount (less than a full Y line, 
		/// typically intended for mouse wheel measure)
		/// </summary>
		public void AddYAxisDelta(int delta)
		{
			// Applies the delta to the vertical scroll position and repaints at once.
			this.grid.ScrollPosition = new Point(this.grid.ScrollPosition.X, 
				this.grid.ScrollPosition.Y + delta);

			this.grid.Refresh();
		}

		/// <summary>
		/// The wheel delta is added directly to the vertical scroll position in pixels, so a delta
		/// of 120 moves the view 120 pixels.
		/// </summary>
		private void grid_MouseWheel(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			this.grid.ScrollPosition = new Point(this.grid.ScrollPosition.X,
				this.grid.ScrollPosition.Y + e.Delta);
		}

		/// <summary>
		/// For duration and work columns, passes the pending key and the model value with the
		/// task's TimeTable to the shared editor. Other columns use the value pushCellData put in
		/// the cell.
		/// </summary>
		private void grid_StartEdit(object sender, RowColEventArgs e)
		{
			string colName = this.grid.Cols[e.Col].Name;

			PaintableTask pt = this.grid.Rows[e.Row].UserData as PaintableTask;

			if (pt == null)
			{	// not Task
				return;
			}
	
			if (colName == "D")
			{
				this.mDurationEditor.PendingKey = this.mPendingKey;
				this.mDurationEditor.StartEditing(e.Row, e.Col, pt.TimeTable, pt.Task.Duration);
			}
			else if (colName == "DE")
			{	
				this.mDurationEditor.PendingKey = this.mPendingKey;
				this.mDurationEditor.StartEditing(e.Row, e.Col, pt.TimeTable, pt.Task.DurationEstimate);
			}
			else if (colName == "DA")
			{	
				this.mDurationEditor.PendingKey = this.mPendingKey;
				this.mDurationEditor.StartEditing(e.Row, e.Col, pt.TimeTable, pt.Task.DurationActual);
			}
			else if (colName == "W")
			{	
				this.mDurationEditor.PendingKey = this.mPendingKey;
				this.mDurationEditor.StartEditing(e.Row, e.Col, pt.TimeTable, pt.Task.Work);
			}
			else if (colName ==  "WE")
			{	
				this.mDurationEditor.PendingKey = this.mPendingKey;
				this.mDurationEditor.StartEditing(e.Row, e.Col, pt.TimeTable, pt.Task.WorkEstimate);
			}
			else if (colName == "WA")
			{
				this.mDurationEditor.PendingKey = this.mPendingKey;
				this.mDurationEditor.StartEditing(e.Row, e.Col, pt.TimeTable, pt.Task.WorkActual);
			}
			else if (colName == "MyW")
			{	
				this.mDurationEditor.PendingKey = this.mPendingKey;
				this.mDurationEditor.StartEditing(e.Row, e.Col, pt.TimeTable, pt.Task.MyWork);
			}
			else if (colName ==  "MyWE")
			{	
				this.mDurationEditor.PendingKey = this.mPendingKey;
				this.mDurationEditor.StartEditing(e.Row, e.Col, pt.TimeTable, pt.Task.MyWorkEstimate);
			}
			else if (colName == "MyWA")
			{
				this.mDurationEditor.PendingKey = this.mPendingKey;
				this.mDurationEditor.StartEditing(e.Row, e.Col, pt.TimeTable, pt.Task.MyWorkActual);
			}
		}

		/// <summary>
		/// Removes the row of a task that another sender deleted. TaskDelete removes its own rows,
		/// so events sent by this grid are ignored.
		/// </summary>
		private void OnBeforeTaskRemoved(object sender, string id)
		{
			if (sender == this)
			{
				return;
			}

			// With a selection, the selected row is checked first. When it does not hold the
			// task, all rows are searched and the first match is removed.
			if (this.grid.RowSel > 0)
			{
				Row r = this.grid.Rows[this.grid.RowSel];
				IPaintable ip = r.UserData as IPaintable;

				if (ip != null && id == ip.ModelID)
				{
					this.grid.Rows.Remove(r);
					return;
				}
			}

			foreach (Row r in this.grid.Rows)
			{
				IPaintable ip = r.UserData as IPaintable;

				if (ip != null && id == ip.ModelID)
				{
					this.grid.Rows.Remove(r);
					break;
				}
			}
		}

		private void OnAfterTaskRemoved(object sender, string id)
		{
			this.grid.Refresh();
		}

		/// <summary>
		/// Refreshes this grid for changes announced by others only. This grid's own changes have
		/// already been applied.
		/// </summary>
		private void OnRefreshTasks(object sender)
		{
			if (sender != this)
			{
				this.grid.Refresh();
			}
		}

		/// <summary>
		/// Also runs for this grid's own requests, such as the column dialog in grid_MouseDown.
		/// </summary>
		private void OnRefreshTaskConfiguration(object sender)
		{
			TaskGridHelper.InitializeProjectConfiguration(this.grid);
		}

		private void OnRefreshResources(object sender)
		{
			if (sender != this)
			{
				this.grid.Refresh();
			}
		}

		/// <summary>
		/// A right click on the header opens the column rename/reorder dialog for that column, with
		/// the initial layout as reference. A right click on a task row selects it before the
		/// context menu appears, and rows past the tasks are left alone.
		/// </summary>
		private void grid_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			if (e.Button == MouseButtons.Right)
			{
				HitTestInfo hti = this.grid.HitTest(e.X, e.Y);

				if (hti.Row == 0)
				{
					Column c = this.grid.Cols[hti.Column];

					RenameReorderColumns rr = new RenameReorderColumns(this.grid,
						this.mInitialColumnInfos, c.Name, false);

					if (rr.ShowDialog(this) == DialogResult.OK)
					{
						// The change is announced through the context, so every grid, this one
						// included, reapplies the task configuration.
						this.WorkingContext.FireRefreshTaskConfiguration(this);
					}
					rr.Dispose();
				}
				else if (hti.Row <= this.PaintableCollection.Tasks.Count)
				{
					this.grid.Select(hti.Row, hti.Column);
				}
			}
			else if (e.Button == MouseButtons.Left && this.grid.HitTest(e.X, e.Y).Row == this.grid.RowSel
				&& !(this.grid.Rows[this.grid.RowSel].UserData is PaintableTask pt && pt.Task == this.CurrentTask))
			{
				// A click on the row that stayed selected when another project was made current
				// (Add Project) changes no selection, so it selects that row's project and task here.
				// A click on the current task's row changes nothing, so its bar stays selected.
				this.grid_AfterSelChange(sender, new RangeEventArgs(this.grid.Selection, this.grid.Selection));
			}
		}

		/// <summary>
		/// Adds a task below the selection, named from the text box or with the default name when
		/// the box is empty. Focus then goes back to the box.
		/// </summary>
		private void buttonAdd_Click(object sender, System.EventArgs e)
		{
			string taskName = this.textBoxAddTask.Text;

			if (taskName.Length == 0)
			{
				taskName = ProjectConfiguration.NewTask;
			}

			this.textBoxAddTask.Clear();
			TaskNewBelow(false, taskName, false);
			this.grid.FinishEditing();
			this.textBoxAddTask.Focus();
		}

		private void OnRebuildPaintables(object sender, IPaintable ip)
		{
			// The blank rows are replaced, so a name an edit left in the row of a task that is
			// gone (an undone add) is not shown on a blank row, nor made a task again by its edit.
			this.paintablesToRows(true);
			this.identifyVisiblePaintables();
		}

		/// <summary>
		/// Entering the box clears it, which removes the designer's hint text.
		/// </summary>
		private void textBoxAddTask_Enter(object sender, System.EventArgs e)
		{
			this.textBoxAddTask.Text = "";
		}

		/// <summary>
		/// Selecting all on leave lets the next typed name replace the old text.
		/// </summary>
		private void textBoxAddTask_Leave(object sender, System.EventArgs e)
		{
			this.textBoxAddTask.SelectAll();
		}

		/// <summary>
		/// Renders the grid at its current size into a new bitmap that PrintImage exposes. The
		/// page's own Graphics is not drawn on here.
		/// </summary>
		public void HandlePrintPageEvent(object sender, PrintPageEventArgs e)
		{
			this.mPrintImage = new Bitmap(this.grid.Width, this.grid.Height);
			this.grid.DrawToBitmap((Bitmap)mPrintImage, new Rectangle(0, 0, this.grid.Width, this.grid.Height)); 
		}

		private void commandHolder_CommandClick(object sender, C1.Win.C1Command.CommandClickEventArgs e)
		{
			if (this.CommandClick != null)
			{
				this.CommandClick(this, e);
			}
		}

		private void grid_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
		}

		/// <summary>
		/// When the Domain is not licensed, the insert, indent and outdent commands are disabled.
		/// Nothing here enables them again.
		/// </summary>
		public void InitializeLicensing()
		{
			Logger.EnteringMethod();

			if (MinoNor.Domain.IsLicensed == false)
			{	// shut down features here
				this.commandInsertLinkedMilestoneAbove.Enabled = false;
				this.commandInsertLinkedMilestoneBelow.Enabled = false;
				this.commandInsertLinkedTaskAbove.Enabled = false;
				this.commandInsertLinkedTaskBelow.Enabled = false;
				this.commandInsertMilestoneAbove.Enabled = false;
				this.commandInsertMilestoneBelow.Enabled = false;
				this.commandInsertMilestoneSub.Enabled = false;
				this.commandInsertTaskAbove.Enabled = false;
				this.commandInsertTaskBelow.Enabled = false;
				this.commandInsertTaskSub.Enabled = false;
				this.commandOutdent.Enabled = false;
				this.commandIndent.Enabled = false;
			}

			Logger.ExitingMethod();
		}

		/// <summary>
		/// Restores column order, width and visibility from the stored layout. The first five fixed
		/// columns keep their place, and each later column found by name is moved to its position
		/// in the stored sequence. Names not in the grid are skipped without using up a position.
		/// Errors are logged, so the layout may end up partly applied.
		/// </summary>
		public void LoadWindowSettings()
		{
			Logger.EnteringMethod();

			try
			{
				this.grid.Cols.Fixed = 5;
				int i = -1;
				List<ColumnInfo> cis = ColumnInfo.ToList(UIConfiguration.TaskGridColumnInfo);

				foreach (ColumnInfo ci in cis)
				{	
					Column c = grid.Cols[ci.TDName];

					if (c != null)
					{
						i++;

						if (i > 4)
						{	// dont move pseudo cols
							c.Move(i);
						}

						c.Width = ci.Width;
						c.Visible = ci.Visible;
					}
				}

				// Moving columns changes indexes, so the tree column is found again by the DN
				// name.
				foreach (Column c in grid.Cols)
				{
					if (c.Name == "DN")
					{
						this.grid.Tree.Column = c.Index;
						break;
					}
				}
			}
			catch (System.Exception x)
			{
				Logger.LogException(x);
			}

			Logger.ExitingMethod();
		}

		/// <summary>
		/// Stores the current order, width and visibility of every column as one string in
		/// UIConfiguration. LoadWindowSettings reads it back.
		/// </summary>
		private void saveColumnInfos()
		{
			try
			{
				List<ColumnInfo> cis = new List<ColumnInfo>();

				foreach(Column c in grid.Cols)
				{
					ColumnInfo ci = new ColumnInfo(c.Name, c.Width, c.Visible);
					cis.Add(ci);
				}

				UIConfiguration.TaskGridColumnInfo = ColumnInfo.ToString(cis);
			}
			catch(System.Exception x)
			{
				Logger.LogException(x);
			}
		}

		/// <summary>
		/// Only the column layout is saved. The window state argument is not used.
		/// </summary>
		public void SaveWindowSettings(FormWindowState formWindowState)
		{
			Logger.EnteringMethod();

			saveColumnInfos();

			Logger.ExitingMethod();
		}

		/// <summary>
		/// Keeps the tree drawn in DN after that column is dragged to a new index.
		/// </summary>
		private void grid_AfterDragColumn(object sender, DragRowColEventArgs e)
		{
			Column c = grid.Cols[e.Position];

			if (c.Name == "DN")
			{
				this.grid.Tree.Column = c.Index;
			}
		}
		#endregion

		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Component Designer generated code

		private System.ComponentModel.IContainer components;

		private static System.Drawing.Brush m_brushUnread = new SolidBrush(ColorTranslator.FromWin32(0xf3eeeb));

		/// <summary>
		/// Designer-built layout. OwnerDraw mode makes grid_OwnerDrawCell supply each cell's
		/// content, and the grid's columns and styles come from the resources.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TaskGrid));
			this.grid = new C1.Win.C1FlexGrid.C1FlexGrid();
			this.textBoxAddTask = new C1.Win.C1Input.C1TextBox();
			this.contextMenuTasks = new C1.Win.C1Command.C1ContextMenu();
			this.c1CommandLink2 = new C1.Win.C1Command.C1CommandLink();
			this.commandMarkComplete = new C1.Win.C1Command.C1Command();
			this.c1CommandLink1 = new C1.Win.C1Command.C1CommandLink();
			this.commandBrowseTask = new C1.Win.C1Command.C1Command();
			this.c1CommandLink3 = new C1.Win.C1Command.C1CommandLink();
			this.commandCut = new C1.Win.C1Command.C1Command();
			this.c1CommandLink4 = new C1.Win.C1Command.C1CommandLink();
			this.commandCopy = new C1.Win.C1Command.C1Command();
			this.c1CommandLink5 = new C1.Win.C1Command.C1CommandLink();
			this.commandPaste = new C1.Win.C1Command.C1Command();
			this.c1CommandLink6 = new C1.Win.C1Command.C1CommandLink();
			this.commandDelete = new C1.Win.C1Command.C1Command();
			this.c1CommandLink13 = new C1.Win.C1Command.C1CommandLink();
			this.commandIndent = new C1.Win.C1Command.C1Command();
			this.c1CommandLink14 = new C1.Win.C1Command.C1CommandLink();
			this.commandOutdent = new C1.Win.C1Command.C1Command();
			this.c1CommandLink7 = new C1.Win.C1Command.C1CommandLink();
			this.commandInsertTaskAbove = new C1.Win.C1Command.C1Command();
			this.c1CommandLink15 = new C1.Win.C1Command.C1CommandLink();
			this.commandInsertLinkedTaskAbove = new C1.Win.C1Command.C1Command();
			this.c1CommandLink8 = new C1.Win.C1Command.C1CommandLink();
			this.commandInsertTaskSub = new C1.Win.C1Command.C1Command();
			this.c1CommandLink9 = new C1.Win.C1Command.C1CommandLink();
			this.commandInsertTaskBelow = new C1.Win.C1Command.C1Command();
			this.c1CommandLink16 = new C1.Win.C1Command.C1CommandLink();
			this.commandInsertLinkedTaskBelow = new C1.Win.C1Command.C1Command();
			this.c1CommandLink10 = new C1.Win.C1Command.C1CommandLink();
			this.commandInsertMilestoneAbove = new C1.Win.C1Command.C1Command();
			this.c1CommandLink17 = new C1.Win.C1Command.C1CommandLink();
			this.commandInsertLinkedMilestoneAbove = new C1.Win.C1Command.C1Command();
			this.c1CommandLink11 = new C1.Win.C1Command.C1CommandLink();
			this.commandInsertMilestoneSub = new C1.Win.C1Command.C1Command();
			this.c1CommandLink12 = new C1.Win.C1Command.C1CommandLink();
			this.commandInsertMilestoneBelow = new C1.Win.C1Command.C1Command();
			this.c1CommandLink18 = new C1.Win.C1Command.C1CommandLink();
			this.commandInsertLinkedMilestoneBelow = new C1.Win.C1Command.C1Command();
			this.commandHolder = new C1.Win.C1Command.C1CommandHolder();
			this.buttonAdd = new C1.Win.C1Input.C1Button();
			((System.ComponentModel.ISupportInitialize)(this.grid)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBoxAddTask)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.commandHolder)).BeginInit();
			this.SuspendLayout();
			// 
			// grid
			// 
			this.grid.AllowDragging = C1.Win.C1FlexGrid.AllowDraggingEnum.Both;
			this.grid.AllowFreezing = C1.Win.C1FlexGrid.AllowFreezingEnum.Columns;
			this.grid.AllowSorting = C1.Win.C1FlexGrid.AllowSortingEnum.None;
			this.grid.BackColor = System.Drawing.Color.Ivory;
			this.commandHolder.SetC1ContextMenu(this.grid, this.contextMenuTasks);
			this.grid.ColumnInfo = resources.GetString("grid.ColumnInfo");
			this.grid.DrawMode = C1.Win.C1FlexGrid.DrawModeEnum.OwnerDraw;
			this.grid.Font = new System.Drawing.Font("Corbel", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.grid.Location = new System.Drawing.Point(-3, 28);
			this.grid.Name = "grid";
			this.grid.Rows.Count = 1;
			this.grid.Rows.DefaultSize = 20;
			this.grid.Rows.MinSize = 21;
			this.grid.SelectionMode = C1.Win.C1FlexGrid.SelectionModeEnum.Cell;
			this.grid.Size = new System.Drawing.Size(468, 385);
			this.grid.StyleInfo = resources.GetString("grid.StyleInfo");
			this.grid.TabIndex = 0;
			this.grid.VisualStyle = C1.Win.C1FlexGrid.VisualStyle.Office2007Blue;
			this.grid.AfterSelChange += new C1.Win.C1FlexGrid.RangeEventHandler(this.grid_AfterSelChange);
			this.grid.BeforeDeleteRow += new C1.Win.C1FlexGrid.RowColEventHandler(this.grid_BeforeDeleteRow);
			this.grid.BeforeDragRow += new C1.Win.C1FlexGrid.DragRowColEventHandler(this.grid_BeforeDragRow);
			this.grid.AfterRowColChange += new C1.Win.C1FlexGrid.RangeEventHandler(this.grid_AfterRolColChange);
			this.grid.StartEdit += new C1.Win.C1FlexGrid.RowColEventHandler(this.grid_StartEdit);
			this.grid.AfterEdit += new C1.Win.C1FlexGrid.RowColEventHandler(this.grid_AfterEdit);
			this.grid.AfterScroll += new C1.Win.C1FlexGrid.RangeEventHandler(this.grid_AfterScroll);
			this.grid.KeyDown += new System.Windows.Forms.KeyEventHandler(this.grid_KeyDown);
			this.grid.MouseDown += new System.Windows.Forms.MouseEventHandler(this.grid_MouseDown);
			this.grid.OwnerDrawCell += new C1.Win.C1FlexGrid.OwnerDrawCellEventHandler(this.grid_OwnerDrawCell);
			this.grid.AfterDragRow += new C1.Win.C1FlexGrid.DragRowColEventHandler(this.grid_AfterDragRow);
			this.grid.AfterDeleteRow += new C1.Win.C1FlexGrid.RowColEventHandler(this.grid_AfterDeleteRow);
			this.grid.AfterCollapse += new C1.Win.C1FlexGrid.RowColEventHandler(this.grid_AfterCollapse);
			this.grid.BeforeScroll += new C1.Win.C1FlexGrid.RangeEventHandler(this.grid_BeforeScroll);
			this.grid.BeforeEdit += new C1.Win.C1FlexGrid.RowColEventHandler(this.grid_BeforeEdit);
			this.grid.BeforeSort += new C1.Win.C1FlexGrid.SortColEventHandler(this.grid_BeforeSort);
			this.grid.AfterDragColumn += new C1.Win.C1FlexGrid.DragRowColEventHandler(this.grid_AfterDragColumn);
			// 
			// textBoxAddTask
			// 
			this.textBoxAddTask.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.textBoxAddTask.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.textBoxAddTask.Font = new System.Drawing.Font("Corbel", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.textBoxAddTask.Location = new System.Drawing.Point(62, 3);
			this.textBoxAddTask.Name = "textBoxAddTask";
			this.textBoxAddTask.Size = new System.Drawing.Size(403, 21);
			this.textBoxAddTask.TabIndex = 1;
			this.textBoxAddTask.Tag = null;
			this.textBoxAddTask.Value = "<add new tasks by typing their name here>";
			this.textBoxAddTask.VisualStyle = C1.Win.C1Input.VisualStyle.Office2007Blue;
			this.textBoxAddTask.VisualStyleBaseStyle = C1.Win.C1Input.VisualStyle.Office2007Blue;
			this.textBoxAddTask.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBoxAddTask_KeyDown);
			this.textBoxAddTask.Leave += new System.EventHandler(this.textBoxAddTask_Leave);
			this.textBoxAddTask.Enter += new System.EventHandler(this.textBoxAddTask_Enter);
			// 
			// contextMenuTasks
			// 
			this.contextMenuTasks.CommandLinks.AddRange(new C1.Win.C1Command.C1CommandLink[] {
            this.c1CommandLink2,
            this.c1CommandLink1,
            this.c1CommandLink3,
            this.c1CommandLink4,
            this.c1CommandLink5,
            this.c1CommandLink6,
            this.c1CommandLink13,
            this.c1CommandLink14,
            this.c1CommandLink7,
            this.c1CommandLink15,
            this.c1CommandLink8,
            this.c1CommandLink9,
            this.c1CommandLink16,
            this.c1CommandLink10,
            this.c1CommandLink17,
            this.c1CommandLink11,
            this.c1CommandLink12,
            this.c1CommandLink18});
			this.contextMenuTasks.Font = new System.Drawing.Font("Corbel", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.contextMenuTasks.Name = "contextMenuTasks";
			this.contextMenuTasks.VisualStyle = C1.Win.C1Command.VisualStyle.Office2007Blue;
			this.contextMenuTasks.VisualStyleBase = C1.Win.C1Command.VisualStyle.Office2007Blue;
			// 
			// c1CommandLink2
			// 
			this.c1CommandLink2.Command = this.commandMarkComplete;
			// 
			// commandMarkComplete
			// 
			this.commandMarkComplete.Name = "commandMarkComplete";
			this.commandMarkComplete.Text = "Mark Complete";
			// 
			// c1CommandLink1
			// 
			this.c1CommandLink1.Command = this.commandBrowseTask;
			this.c1CommandLink1.SortOrder = 1;
			// 
			// commandBrowseTask
			// 
			this.commandBrowseTask.Name = "commandBrowseTask";
			this.commandBrowseTask.Text = "Browse Task";
			// 
			// c1CommandLink3
			// 
			this.c1CommandLink3.Command = this.commandCut;
			this.c1CommandLink3.Delimiter = true;
			this.c1CommandLink3.SortOrder = 2;
			// 
			// commandCut
			// 
			this.commandCut.Name = "commandCut";
			this.commandCut.Text = "Cut";
			// 
			// c1CommandLink4
			// 
			this.c1CommandLink4.Command = this.commandCopy;
			this.c1CommandLink4.SortOrder = 3;
			// 
			// commandCopy
			// 
			this.commandCopy.Name = "commandCopy";
			this.commandCopy.Text = "Copy";
			// 
			// c1CommandLink5
			// 
			this.c1CommandLink5.Command = this.commandPaste;
			this.c1CommandLink5.SortOrder = 4;
			// 
			// commandPaste
			// 
			this.commandPaste.Name = "commandPaste";
			this.commandPaste.Text = "Paste";
			// 
			// c1CommandLink6
			// 
			this.c1CommandLink6.Command = this.commandDelete;
			this.c1CommandLink6.Delimiter = true;
			this.c1CommandLink6.SortOrder = 5;
			// 
			// commandDelete
			// 
			this.commandDelete.Name = "commandDelete";
			this.commandDelete.Text = "Delete";
			// 
			// c1CommandLink13
			// 
			this.c1CommandLink13.Command = this.commandIndent;
			this.c1CommandLink13.Delimiter = true;
			this.c1CommandLink13.SortOrder = 6;
			// 
			// commandIndent
			// 
			this.commandIndent.Name = "commandIndent";
			this.commandIndent.Text = "Indent";
			// 
			// c1CommandLink14
			// 
			this.c1CommandLink14.Command = this.commandOutdent;
			this.c1CommandLink14.SortOrder = 7;
			// 
			// commandOutdent
			// 
			this.commandOutdent.Name = "commandOutdent";
			this.commandOutdent.Text = "Outdent";
			// 
			// c1CommandLink7
			// 
			this.c1CommandLink7.Command = this.commandInsertTaskAbove;
			this.c1CommandLink7.Delimiter = true;
			this.c1CommandLink7.SortOrder = 8;
			// 
			// commandInsertTaskAbove
			// 
			this.commandInsertTaskAbove.Name = "commandInsertTaskAbove";
			this.commandInsertTaskAbove.Text = "Insert Task Above";
			// 
			// c1CommandLink15
			// 
			this.c1CommandLink15.Command = this.commandInsertLinkedTaskAbove;
			this.c1CommandLink15.SortOrder = 9;
			// 
			// commandInsertLinkedTaskAbove
			// 
			this.commandInsertLinkedTaskAbove.Name = "commandInsertLinkedTaskAbove";
			this.commandInsertLinkedTaskAbove.Text = "Insert Linked Task Above";
			// 
			// c1CommandLink8
			// 
			this.c1CommandLink8.Command = this.commandInsertTaskSub;
			this.c1CommandLink8.SortOrder = 10;
			// 
			// commandInsertTaskSub
			// 
			this.commandInsertTaskSub.Name = "commandInsertTaskSub";
			this.commandInsertTaskSub.Text = "Insert Sub Task";
			// 
			// c1CommandLink9
			// 
			this.c1CommandLink9.Command = this.commandInsertTaskBelow;
			this.c1CommandLink9.SortOrder = 11;
			// 
			// commandInsertTaskBelow
			// 
			this.commandInsertTaskBelow.Name = "commandInsertTaskBelow";
			this.commandInsertTaskBelow.Text = "Insert Task Below";
			// 
			// c1CommandLink16
			// 
			this.c1CommandLink16.Command = this.commandInsertLinkedTaskBelow;
			this.c1CommandLink16.SortOrder = 12;
			// 
			// commandInsertLinkedTaskBelow
			// 
			this.commandInsertLinkedTaskBelow.Name = "commandInsertLinkedTaskBelow";
			this.commandInsertLinkedTaskBelow.Text = "Insert Linked Task Below";
			// 
			// c1CommandLink10
			// 
			this.c1CommandLink10.Command = this.commandInsertMilestoneAbove;
			this.c1CommandLink10.Delimiter = true;
			this.c1CommandLink10.SortOrder = 13;
			// 
			// commandInsertMilestoneAbove
			// 
			this.commandInsertMilestoneAbove.Name = "commandInsertMilestoneAbove";
			this.commandInsertMilestoneAbove.Text = "Insert Milestone Above";
			// 
			// c1CommandLink17
			// 
			this.c1CommandLink17.Command = this.commandInsertLinkedMilestoneAbove;
			this.c1CommandLink17.SortOrder = 14;
			// 
			// commandInsertLinkedMilestoneAbove
			// 
			this.commandInsertLinkedMilestoneAbove.Name = "commandInsertLinkedMilestoneAbove";
			this.commandInsertLinkedMilestoneAbove.Text = "Insert Linked Milestone Above";
			// 
			// c1CommandLink11
			// 
			this.c1CommandLink11.Command = this.commandInsertMilestoneSub;
			this.c1CommandLink11.SortOrder = 15;
			// 
			// commandInsertMilestoneSub
			// 
			this.commandInsertMilestoneSub.Name = "commandInsertMilestoneSub";
			this.commandInsertMilestoneSub.Text = "Insert Sub Milestone";
			// 
			// c1CommandLink12
			// 
			this.c1CommandLink12.Command = this.commandInsertMilestoneBelow;
			this.c1CommandLink12.SortOrder = 16;
			// 
			// commandInsertMilestoneBelow
			// 
			this.commandInsertMilestoneBelow.Name = "commandInsertMilestoneBelow";
			this.commandInsertMilestoneBelow.Text = "Insert Milestone Below";
			// 
			// c1CommandLink18
			// 
			this.c1CommandLink18.Command = this.commandInsertLinkedMilestoneBelow;
			this.c1CommandLink18.SortOrder = 17;
			// 
			// commandInsertLinkedMilestoneBelow
			// 
			this.commandInsertLinkedMilestoneBelow.Name = "commandInsertLinkedMilestoneBelow";
			this.commandInsertLinkedMilestoneBelow.Text = "Insert Linked Milestone Below";
			// 
			// commandHolder
			// 
			this.commandHolder.Commands.Add(this.contextMenuTasks);
			this.commandHolder.Commands.Add(this.commandMarkComplete);
			this.commandHolder.Commands.Add(this.commandCut);
			this.commandHolder.Commands.Add(this.commandCopy);
			this.commandHolder.Commands.Add(this.commandPaste);
			this.commandHolder.Commands.Add(this.commandDelete);
			this.commandHolder.Commands.Add(this.commandInsertTaskAbove);
			this.commandHolder.Commands.Add(this.commandInsertLinkedTaskAbove);
			this.commandHolder.Commands.Add(this.commandInsertTaskSub);
			this.commandHolder.Commands.Add(this.commandInsertTaskBelow);
			this.commandHolder.Commands.Add(this.commandInsertLinkedTaskBelow);
			this.commandHolder.Commands.Add(this.commandInsertMilestoneAbove);
			this.commandHolder.Commands.Add(this.commandInsertLinkedMilestoneAbove);
			this.commandHolder.Commands.Add(this.commandInsertMilestoneSub);
			this.commandHolder.Commands.Add(this.commandInsertMilestoneBelow);
			this.commandHolder.Commands.Add(this.commandInsertLinkedMilestoneBelow);
			this.commandHolder.Commands.Add(this.commandBrowseTask);
			this.commandHolder.Commands.Add(this.commandIndent);
			this.commandHolder.Commands.Add(this.commandOutdent);
			this.commandHolder.Owner = this;
			this.commandHolder.CommandClick += new C1.Win.C1Command.CommandClickEventHandler(this.commandHolder_CommandClick);
			// 
			// buttonAdd
			// 
			this.buttonAdd.Location = new System.Drawing.Point(3, 3);
			this.buttonAdd.Name = "buttonAdd";
			this.buttonAdd.Size = new System.Drawing.Size(53, 21);
			this.buttonAdd.TabIndex = 2;
			this.buttonAdd.Text = "Add";
			this.buttonAdd.UseVisualStyleBackColor = true;
			this.buttonAdd.VisualStyleBaseStyle = C1.Win.C1Input.VisualStyle.Office2007Blue;
			this.buttonAdd.Click += new System.EventHandler(this.buttonAdd_Click);
			// 
			// TaskGrid
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.Color.White;
			this.Controls.Add(this.buttonAdd);
			this.Controls.Add(this.textBoxAddTask);
			this.Controls.Add(this.grid);
			this.Font = new System.Drawing.Font("Corbel", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.Name = "TaskGrid";
			this.Size = new System.Drawing.Size(469, 416);
			this.MouseLeave += new System.EventHandler(this.OnMouseLeave);
			this.Layout += new System.Windows.Forms.LayoutEventHandler(this.OnLayout);
			this.MouseHover += new System.EventHandler(this.OnMouseHover);
			this.SizeChanged += new System.EventHandler(this.OnSizeChanged);
			this.MouseEnter += new System.EventHandler(this.OnMouseEnter);
			((System.ComponentModel.ISupportInitialize)(this.grid)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBoxAddTask)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.commandHolder)).EndInit();
			this.ResumeLayout(false);

		}
		/// <summary>
		/// Row 0 is the header, rows 1 to Tasks.Count hold PaintableTasks in UserData, and the rest
		/// are blank rows at level 0.
		/// </summary>
		private C1.Win.C1FlexGrid.C1FlexGrid grid;
		/// <summary>
		/// Holds the name for the Add button and for Return, and shows the selected task's name
		/// after a selection.
		/// </summary>
		private C1.Win.C1Input.C1TextBox textBoxAddTask;
		private C1.Win.C1Command.C1ContextMenu contextMenuTasks;
		private C1.Win.C1Command.C1CommandLink c1CommandLink1;
		/// <summary>
		/// Owns the context menu commands. Their clicks reach the host through CommandClick.
		/// </summary>
		private C1.Win.C1Command.C1CommandHolder commandHolder;
		private C1.Win.C1Command.C1Command commandCut;
		private C1.Win.C1Command.C1Command commandCopy;
		private C1.Win.C1Command.C1Command commandPaste;
		private C1.Win.C1Command.C1Command commandDelete;
		private C1.Win.C1Command.C1Command commandInsertTaskAbove;
		private C1.Win.C1Command.C1Command commandBrowseTask;
		private C1.Win.C1Command.C1CommandLink c1CommandLink2;
		private C1.Win.C1Command.C1Command commandMarkComplete;
		private C1.Win.C1Command.C1CommandLink c1CommandLink3;
		private C1.Win.C1Command.C1CommandLink c1CommandLink4;
		private C1.Win.C1Command.C1CommandLink c1CommandLink5;
		private C1.Win.C1Command.C1CommandLink c1CommandLink6;
		private C1.Win.C1Command.C1CommandLink c1CommandLink7;
		private C1.Win.C1Command.C1Command commandInsertTaskSub;
		private C1.Win.C1Command.C1Command commandInsertTaskBelow;
		private C1.Win.C1Command.C1Command commandInsertMilestoneAbove;
		private C1.Win.C1Command.C1Command commandInsertMilestoneSub;
		private C1.Win.C1Command.C1Command commandInsertMilestoneBelow;
		private C1.Win.C1Command.C1CommandLink c1CommandLink13;
		private C1.Win.C1Command.C1Command commandIndent;
		private C1.Win.C1Command.C1CommandLink c1CommandLink14;
		private C1.Win.C1Command.C1Command commandOutdent;
		private C1.Win.C1Command.C1CommandLink c1CommandLink8;
		private C1.Win.C1Command.C1CommandLink c1CommandLink9;
		private C1.Win.C1Command.C1CommandLink c1CommandLink10;
		private C1.Win.C1Command.C1CommandLink c1CommandLink11;
		private C1.Win.C1Command.C1CommandLink c1CommandLink12;
		private C1.Win.C1Input.C1Button buttonAdd;
		private C1.Win.C1Command.C1Command commandInsertLinkedTaskAbove;
		private C1.Win.C1Command.C1Command commandInsertLinkedTaskBelow;
		private C1.Win.C1Command.C1Command commandInsertLinkedMilestoneAbove;
		private C1.Win.C1Command.C1Command commandInsertLinkedMilestoneBelow;
		private C1.Win.C1Command.C1CommandLink c1CommandLink15;
		private C1.Win.C1Command.C1CommandLink c1CommandLink16;
		private C1.Win.C1Command.C1CommandLink c1CommandLink17;
		private C1.Win.C1Command.C1CommandLink c1CommandLink18;
		#endregion

	}
}
