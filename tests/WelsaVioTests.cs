using System;
using System.Collections.Generic;
using System.Linq;
using System.Drawing;
using BelteVel.Controls;
using C1.Win.C1FlexGrid;
using DorveNex;
using MinoNor;
using MelmeVex;
using SymeRix;
using WelsaVio.Common.Palette;
using WelsaVio.Gantt.Painters;
using WelsaVio.Grid.Task;
using Xunit;
using Task = SymeRix.Task;

public class WelsaVioTests
{
	private const int cDay = 8 * 3600;

	// Monday 1 January 2024, 08:00, the start of a working day of the five-day calendar.
	private static ISODateTime monday(int addDays)
	{
		return new ISODateTime(new DateTime(2024, 1, 1, 8, 0, 0).AddDays(addDays));
	}

	private static Task addTask(Project project, string name, int days, int startDay)
	{
		return ProjectController.AddTask(project, project.TaskRoot.ID, -1, name, new Duration(days * cDay, Duration.DISPLAYFORMAT.Days), monday(startDay));
	}

	// The grid wired as the grid-and-Gantt view wires it: one enabled working context, one
	// collection of paintables shared with the Gantt chart.
	private static TaskGrid loadedGrid(Workspace ws)
	{
		WorkingContext wc = new WorkingContext();
		wc.Enabled = true;
		PaintableCollection pc = new PaintableCollection();
		pc.WorkingContext = wc;
		TaskGrid taskGrid = new TaskGrid();
		taskGrid.PaintableCollection = pc;
		taskGrid.WorkingContext = wc;
		wc.AddWorkspace(ws);
		return taskGrid;
	}

	private static Row rowOf(C1FlexGrid grid, Task task)
	{
		foreach (Row r in grid.Rows)
		{
			PaintableTask pt = r.UserData as PaintableTask;
			if (pt != null && pt.Task.ID == task.ID)
			{
				return r;
			}
		}
		return null;
	}

	[Fact]
	public void TaskGrid_LoadedFromProject_ShowsOneRowPerTaskWithItsOutline()
	{
		Workspace ws = new Workspace();
		Task parent = addTask(ws.Project, "Parent", 1, 0);
		Task child = addTask(ws.Project, "Child", 2, 0);
		Task next = addTask(ws.Project, "Next", 1, 3);
		ProjectController.IndentTask(ws.Project, child.ID);

		using (TaskGrid taskGrid = loadedGrid(ws))
		{
			C1FlexGrid grid = taskGrid.FlexGrid;

			List<string> names = new List<string>();
			List<int> levels = new List<int>();
			foreach (Row r in grid.Rows)
			{
				PaintableTask pt = r.UserData as PaintableTask;
				if (pt != null)
				{
					names.Add(pt.DisplayName);
					levels.Add(r.Node.Level);
				}
			}
			// The project's root task heads the outline.
			Assert.Equal(new[] { ws.Project.TaskRoot.DisplayName, "Parent", "Child", "Next" }, names);
			Assert.Equal(new[] { 0, 1, 2, 1 }, levels);
		}
	}

	[Fact]
	public void TaskGrid_DurationCellEdited_ChangesDurationAndFinish()
	{
		Workspace ws = new Workspace();
		Task task = addTask(ws.Project, "Build", 1, 0);

		using (TaskGrid taskGrid = loadedGrid(ws))
		{
			C1FlexGrid grid = taskGrid.FlexGrid;
			Assert.True(grid.StartEditing(rowOf(grid, task).Index, grid.Cols["D"].Index));
			DurationEditor editor = (DurationEditor)grid.Editor;
			// A working day of the task's calendar shows as one day.
			Assert.Equal("1d", editor.C1EditorGetValue());

			editor.C1EditorSetValue("3d");
			grid.FinishEditing();

			Assert.Equal(3 * cDay, task.Duration.InSeconds);
			Assert.Equal(new DateTime(2024, 1, 3, 17, 0, 0), task.DateFinish.ToDateTime());
		}
	}

	// Build half done by duration and a quarter by work; the work percent complete column shown
	// and its cell edited: the editor opens on the work percent. The duration percent complete
	// cell opened and left unchanged keeps the task half done.
	[Fact]
	public void TaskGrid_PercentCompleteCellsEdited_OpenOnTheirPercent()
	{
		Workspace ws = new Workspace();
		Task task = addTask(ws.Project, "Build", 2, 0);
		ProjectController.ChangeDurationPercentComplete(ws.Project, task, 0.5);
		ProjectController.ChangeWorkPercentComplete(ws.Project, task, 0.25);

		using (TaskGrid taskGrid = loadedGrid(ws))
		{
			C1FlexGrid grid = taskGrid.FlexGrid;
			grid.Cols["PCW"].Visible = true;
			Assert.True(grid.StartEditing(rowOf(grid, task).Index, grid.Cols["PCW"].Index));
			Assert.Equal(25.0, grid[grid.Row, "PCW"]);
			grid.FinishEditing();
			Assert.True(grid.StartEditing(rowOf(grid, task).Index, grid.Cols["PCD"].Index));
			grid.FinishEditing();
			Assert.Equal(0.5, task.DurationPercentComplete, 3);
		}
	}

	[Fact]
	public void TaskPainter_DaysScale_LaysTaskBarOutFromItsDates()
	{
		Workspace ws = new Workspace();
		Task task = addTask(ws.Project, "Build", 2, 1);

		using (TaskGrid taskGrid = loadedGrid(ws))
		using (Bitmap bitmap = new Bitmap(600, 300))
		using (Graphics g = Graphics.FromImage(bitmap))
		{
			TaskPainter painter = new TaskPainter();
			painter.Paintables = taskGrid.PaintableCollection;
			painter.Bounds = new Rectangle(0, 0, 600, 300);
			painter.CurrentMetrics.TimeScale = WelsaVio.Common.Constants.Painting.TimeScales.Days;
			ISODateTime startView = new ISODateTime(new DateTime(2024, 1, 1, 0, 0, 0));
			ISODateTime stopView = new ISODateTime(new DateTime(2024, 1, 11, 0, 0, 0));

			painter.Paint(g, 1, 1, startView, stopView);

			// An hour a pixel: Tuesday 08:00 lies 32 hours into the view, and the bar runs to
			// Wednesday 17:00, 33 hours on.
			PaintableTask pt = (PaintableTask)rowOf(taskGrid.FlexGrid, task).UserData;
			Assert.Equal(32, pt.BitmapBodyBounds.X);
			Assert.Equal(33, pt.BitmapBodyBounds.Width);
		}
	}

	// The comment shading painted over the left half of the chart: the right half is left as it was.
	[Fact]
	public void MessagePainter_Paint_StaysInsideItsBounds()
	{
		using (Bitmap bitmap = new Bitmap(200, 20))
		using (Graphics g = Graphics.FromImage(bitmap))
		{
			g.Clear(Color.Magenta);
			MessagePainter painter = new MessagePainter();
			painter.Bounds = new Rectangle(0, 0, 100, 20);
			painter.Paint(g, 1, 1, monday(0), monday(1));
			Assert.Equal(Color.Magenta.ToArgb(), bitmap.GetPixel(150, 10).ToArgb());
		}
	}

	[Fact]
	public void TaskGrid_SummaryOnlyFilter_ShowsSummariesAsAFlatList()
	{
		Workspace ws = new Workspace();
		Task parent = addTask(ws.Project, "Parent", 1, 0);
		Task child = addTask(ws.Project, "Child", 2, 0);
		Task next = addTask(ws.Project, "Next", 1, 3);
		ProjectController.IndentTask(ws.Project, child.ID);

		using (TaskGrid taskGrid = loadedGrid(ws))
		{
			taskGrid.CurrentTaskFilter = GaldaBex.ProjectConfiguration.TaskFilters.SummaryOnly;

			C1FlexGrid grid = taskGrid.FlexGrid;
			Assert.True(rowOf(grid, parent).Visible);
			Assert.Equal(0, rowOf(grid, parent).Node.Level);
			Assert.False(rowOf(grid, child).Visible);
			Assert.False(rowOf(grid, next).Visible);
		}
	}

	// A new project, or one made from a new template (as the Templates panel adds it).
	[Theory]
	[InlineData(false)]
	[InlineData(true)]
	public void Timesheet_AddOnANewLocalProjectsTask_AddsTheUsersTimesheet(bool fromNewTemplate)
	{
		string root = GaldaBex.DomainConfiguration.RootID;
		Leaf leaf = fromNewTemplate ? Domain.CreateWorkspace(root, Domain.CreateTemplate(root)) : Domain.CreateWorkspace(root);
		withTimesheetAdded(leaf, view =>
		{
			Project project = leaf.IWorkspace.Project;
			Resource user = project.FindResource(leaf.IWorkspace.Channel.CurrentMember.ID);
			Assert.Single(project.FindTimeSheetsForResource(user));
			Assert.False(project.HasTransaction);
		});
	}

	[Fact]
	public void Timesheet_HoursCellEmptied_KeepsTheHours()
	{
		withTimesheetAdded(Domain.CreateWorkspace(GaldaBex.DomainConfiguration.RootID), view =>
		{
			C1FlexGrid grid = view.Controls.OfType<C1FlexGrid>().Single();
			foreach (string typed in new[] { "3h", "" })
			{
				view.EditTimesheet();
				((DurationEditor)grid.Editor).C1EditorSetValue(typed);
				grid.FinishEditing();
			}
			Assert.Equal(3 * 3600, ((TimeSheet)grid.Rows[1].UserData).Hours.InSeconds);
			Assert.Equal("3h", grid[1, "Hours"]);
		});
	}

	// A task of a new project clicked in the grid (its name), then Projects → Add Project → OK,
	// with the views wired to the grid's working context first.
	private static void withProjectAddedAfterATaskClicked(Action<WorkingContext> wire, Action<TaskGrid, Workspace> then)
	{
		SolveRexTests.withCatalogueKept(() =>
		{
			Workspace first = (Workspace)Domain.CreateWorkspace(GaldaBex.DomainConfiguration.RootID).IWorkspace;
			Task design = addTask(first.Project, "Design", 1, 0);
			using (TaskGrid taskGrid = loadedGrid(first))
			using (System.Windows.Forms.Form form = new System.Windows.Forms.Form())
			using (SolveRex.WorkspacesView projects = new SolveRex.WorkspacesView())
			using (new DialogAnswer("ChooseWorkspaceTemplate", f => ((System.Windows.Forms.Button)f.Controls.Find("ButtonOK", true)[0]).PerformClick()))
			{
				form.Controls.Add(projects);
				form.Show();
				wire(projects.WorkingContext = taskGrid.WorkingContext);
				taskGrid.FlexGrid.Select(rowOf(taskGrid.FlexGrid, design).Index, taskGrid.FlexGrid.Cols["DN"].Index);
				projects.NewWorkspace();
				then(taskGrid, first);
			}
		});
	}

	// Then Timesheets → Add, Hyperlinks → Add and Dependencies → Add.
	[Fact]
	public void Timesheet_AddOnAnAddedProject_TakesNoTaskOfTheProjectSelectedBefore()
	{
		using (WelsaVio.Timesheets.Timesheet view = new WelsaVio.Timesheets.Timesheet())
		using (IxvaZo.HyperlinkView links = new IxvaZo.HyperlinkView())
		using (WelsaVio.Grid.Dependencies dependencies = new WelsaVio.Grid.Dependencies())
		{
			withProjectAddedAfterATaskClicked(wc => dependencies.WorkingContext = links.WorkingContext = view.WorkingContext = wc, (taskGrid, first) =>
			{
				WorkingContext wc = taskGrid.WorkingContext;
				Assert.Null(first.Project.FindTask(wc.CurrentTask == null ? "" : wc.CurrentTask.ID));
				view.Add();
				Assert.Empty(wc.CurrentProject.FindTimeSheetsForResource(wc.CurrentProject.FindResource(wc.CurrentChannel.CurrentMember.ID)));
				// Hyperlinks → Add asks for no link: it has no task to put one on.
				links.Add();
				// Dependencies → Add, the new project's row as target.
				setTarget(dependencies, taskGrid, wc.CurrentProject.TaskRoot);
				dependencies.Add();
				Assert.Empty(wc.CurrentProject.Links);
			});
		}
	}

	// Then a name typed into the grid's add box and Enter.
	[Fact]
	public void TaskGrid_TaskAddedBelowAfterAddProject_GoesNamedIntoTheClickedTasksProject()
	{
		withProjectAddedAfterATaskClicked(wc => { }, (taskGrid, first) =>
		{
			taskGrid.TaskNewBelow(false, "Ghost", false);
			taskGrid.FlexGrid.FinishEditing();
			Assert.Equal(new[] { "Design", "Ghost" }, first.Project.TaskRoot.SubTasks.Select(t => t.DisplayName));
			Assert.DoesNotContain(taskGrid.WorkingContext.Workspaces.SelectMany(w => w.Project.TaskRoot.SubTasks), t => t.DisplayName == "");
		});
	}

	// Then a click on Design's row, still highlighted, and Timesheets → Add.
	[Fact]
	public void Timesheet_AddAfterTheHighlightedTaskClickedAgain_AddsItToThatTask()
	{
		using (WelsaVio.Timesheets.Timesheet view = new WelsaVio.Timesheets.Timesheet())
		{
			withProjectAddedAfterATaskClicked(wc => view.WorkingContext = wc, (taskGrid, first) =>
			{
				clickHighlightedCell(taskGrid.FlexGrid);
				Assert.Equal("Design", taskGrid.CurrentTask?.DisplayName);
				view.Add();
				Assert.Single(first.Project.FindTimeSheetsForResource(first.Project.FindResource(first.Channel.CurrentMember.ID)));
			});
		}
	}

	// Then Design's row clicked, and clicked again.
	[Fact]
	public void TaskGrid_CurrentTasksRowClickedAgain_KeepsItsBarSelected()
	{
		withProjectAddedAfterATaskClicked(wc => { }, (taskGrid, first) =>
		{
			clickHighlightedCell(taskGrid.FlexGrid);
			clickHighlightedCell(taskGrid.FlexGrid);
			Assert.Equal("Design", taskGrid.CurrentTask?.DisplayName);
			Assert.True(((PaintableTask)taskGrid.FlexGrid.Rows[taskGrid.FlexGrid.Row].UserData).IsSelected);
		});
	}

	// The Timesheets view adds a timesheet to a new task of the active project.
	private static void withTimesheetAdded(Leaf leaf, Action<WelsaVio.Timesheets.Timesheet> then)
	{
		try
		{
			leaf.IsActive = true;
			WorkingContext wc = new WorkingContext();
			wc.Enabled = true;
			using (WelsaVio.Timesheets.Timesheet view = new WelsaVio.Timesheets.Timesheet())
			{
				view.WorkingContext = wc;
				wc.CurrentWorkspaceLeaf = leaf;
				wc.CurrentTask = addTask(leaf.IWorkspace.Project, "Design", 1, 0);
				view.Add();
				then(view);
			}
		}
		finally
		{
			typeof(Domain).TypeInitializer.Invoke(null, null);
		}
	}

	// The grid and the Gantt chart as the grid-and-Gantt view joins them, on a project selected
	// in its working context.
	internal static VeldeTra.GridGantt gridGanttOn(Workspace ws)
	{
		WorkingContext wc = new WorkingContext();
		wc.Enabled = true;
		VeldeTra.GridGantt gridGantt = new VeldeTra.GridGantt();
		gridGantt.WorkingContext = wc;
		wc.AddWorkspace(ws);
		wc.CurrentWorkspace = ws;
		return gridGantt;
	}

	// Opens the control's context menu, as a right click does, and clicks the item.
	internal static void clickMenu(System.Windows.Forms.Control control, string text)
	{
		System.Windows.Forms.ContextMenuStrip menu = control.ContextMenuStrip;
		menu.Show(control, Point.Empty);
		System.Windows.Forms.ToolStripItem item = menu.Items.Cast<System.Windows.Forms.ToolStripItem>().Single(i => i.Text == text);
		menu.Close();
		item.PerformClick();
	}

	// Shows the view in a form and runs the step once the form has gone idle (its toolbars built,
	// its chart painted), then closes the form; what the step throws, or a dialog it opens, fails
	// the test.
	internal static void runShown(System.Windows.Forms.Control view, Action step)
	{
		Exception failure = null;
		using (System.Windows.Forms.Form form = new System.Windows.Forms.Form())
		using (System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer())
		using (new DialogAnswer("Form", shown => Assert.Same(form, shown)))
		{
			form.ClientSize = new Size(1200, 600);
			view.Dock = System.Windows.Forms.DockStyle.Fill;
			form.Controls.Add(view);
			timer.Interval = 300;
			timer.Tick += delegate
			{
				timer.Stop();
				try { step(); }
				catch (Exception e) { failure = e; }
				form.Close();
			};
			form.Shown += delegate { timer.Start(); };
			form.ShowDialog();
			form.Controls.Remove(view);
		}
		if (failure != null) System.Runtime.ExceptionServices.ExceptionDispatchInfo.Capture(failure).Throw();
	}

	[Fact]
	public void GridGantt_InsertTaskAbove_PutsTheNewTaskAboveTheSelectedOneAndEditsIt()
	{
		Workspace ws = new Workspace();
		List<Task> tasks = new[] { "A", "B", "C", "D" }.Select(name => addTask(ws.Project, name, 1, 0)).ToList();
		Task c = tasks[2];

		using (VeldeTra.GridGantt gridGantt = gridGanttOn(ws))
		{
			C1FlexGrid grid = gridGantt.TaskGrid.FlexGrid;
			grid.Select(rowOf(grid, c).Index, grid.Cols["DN"].Index);
			clickMenu(grid, GaldaBex.ProjectConfiguration.CommandInsertTaskAbove);

			string name = GaldaBex.ProjectConfiguration.NewTask;
			Assert.Equal(new[] { "A", "B", name, "C", "D" }, ws.Project.TaskRoot.SubTasks.Select(t => t.DisplayName));
			// The editor opens on the new task's row, just above C, so the typed name is the new
			// task's.
			Assert.NotNull(grid.Editor);
			Assert.Equal(name, ((PaintableTask)grid.Rows[grid.Row].UserData).DisplayName);
			Assert.Equal(rowOf(grid, c).Index - 1, grid.Row);
		}
	}

	[Fact]
	public void GridGantt_DurationTypedThatTheParserRefuses_LeavesTheTaskAsItWas()
	{
		Workspace ws = new Workspace();
		Task task = addTask(ws.Project, "Build", 2, 0);

		using (VeldeTra.GridGantt gridGantt = gridGanttOn(ws))
		{
			C1FlexGrid grid = gridGantt.TaskGrid.FlexGrid;
			Assert.True(grid.StartEditing(rowOf(grid, task).Index, grid.Cols["D"].Index));
			((DurationEditor)grid.Editor).C1EditorSetValue("abc");
			grid.FinishEditing();

			Assert.Equal(2 * cDay, task.Duration.InSeconds);
			Assert.Equal(new DateTime(2024, 1, 2, 17, 0, 0), task.DateFinish.ToDateTime());
		}
	}

	// A mouse event on the chart as the user's mouse raises it.
	private static void mouse(System.Windows.Forms.Control control, string onEvent, int x, int y)
	{
		System.Windows.Forms.MouseEventArgs e = new System.Windows.Forms.MouseEventArgs(System.Windows.Forms.MouseButtons.Left, 1, x, y, 0);
		typeof(System.Windows.Forms.Control).GetMethod(onEvent, System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).Invoke(control, new object[] { e });
	}

	// A left click on the grid's highlighted cell, as the user's mouse makes it.
	private static void clickHighlightedCell(C1FlexGrid grid)
	{
		int y = grid.Rows.DefaultSize * grid.Row + 5;
		mouse(grid, "OnMouseDown", Enumerable.Range(0, grid.Width).First(x => grid.HitTest(x, y).Column == grid.Col), y);
	}

	[Fact]
	public void GridGantt_LinkDrawnByDraggingBetweenBars_MovesTheSuccessorAndIsSaved()
	{
		string file = System.IO.Path.Combine(System.IO.Path.GetTempPath(), Guid.NewGuid() + ".igworkspace");
		try
		{
			Workspace ws = new Workspace();
			Task first = ProjectController.AddTask(ws.Project, ws.Project.TaskRoot.ID, -1, "First");
			Task second = ProjectController.AddTask(ws.Project, ws.Project.TaskRoot.ID, -1, "Second");

			using (VeldeTra.GridGantt gridGantt = gridGanttOn(ws))
			{
				runShown(gridGantt, () =>
				{
					// From the link handle right of the selected task's bar to the middle of the
					// other's.
					gridGantt.WorkingContext.CurrentTask = first;
					gridGantt.TaskGantt.Refresh();
					PaintableTask from = (PaintableTask)rowOf(gridGantt.TaskGrid.FlexGrid, first).UserData;
					PaintableTask to = (PaintableTask)rowOf(gridGantt.TaskGrid.FlexGrid, second).UserData;
					mouse(gridGantt.TaskGantt, "OnMouseDown", from.Right + 6, from.MidpointY);
					mouse(gridGantt.TaskGantt, "OnMouseMove", (to.Left + to.Right) / 2, to.MidpointY);
					mouse(gridGantt.TaskGantt, "OnMouseUp", (to.Left + to.Right) / 2, to.MidpointY);
				});
			}

			Assert.Equal(new[] { first.ID }, second.Predecessors.Select(t => t.ID));
			Assert.True(second.DateStart.ToDateTime() >= first.DateFinish.ToDateTime());
			Assert.True(ws.ToFile(file));
			Workspace back = new Workspace(new Uri(file));
			Assert.Equal(new[] { first.ID }, back.Project.FindTask(second.ID).Predecessors.Select(t => t.ID));
		}
		finally
		{
			System.IO.File.Delete(file);
		}
	}

	[Fact]
	public void GridGantt_TasksInsertedAbove_OpenInTheirPlaces()
	{
		string file = System.IO.Path.Combine(System.IO.Path.GetTempPath(), Guid.NewGuid() + ".igworkspace");
		try
		{
			Workspace ws = new Workspace();
			List<Task> tasks = new[] { "A", "B", "C", "D" }.Select(name => addTask(ws.Project, name, 1, 0)).ToList();
			using (VeldeTra.GridGantt gridGantt = gridGanttOn(ws))
			{
				C1FlexGrid grid = gridGantt.TaskGrid.FlexGrid;
				// Above D, then above B: the saved records are not in the tasks' order.
				foreach (Task above in new[] { tasks[3], tasks[1] })
				{
					grid.Select(rowOf(grid, above).Index, grid.Cols["DN"].Index);
					clickMenu(grid, GaldaBex.ProjectConfiguration.CommandInsertTaskAbove);
					grid.FinishEditing();
				}
			}
			List<string> order = ws.Project.TaskRoot.SubTasks.Select(t => t.ID).ToList();
			Assert.True(ws.ToFile(file));

			Workspace back = new Workspace(new Uri(file));
			Assert.Equal(order, back.Project.TaskRoot.SubTasks.Select(t => t.ID));
		}
		finally
		{
			System.IO.File.Delete(file);
		}
	}

	// A name typed into the add box and Enter, then Edit → Undo: no task and no row keeps it.
	[Fact]
	public void TaskGrid_TaskAddedWithTheAddBox_OneUndoTakesItAway()
	{
		Workspace ws = new Workspace();
		using (TaskGrid taskGrid = loadedGrid(ws))
		{
			taskGrid.TaskNewBelow(false, "BobExtra", false);
			taskGrid.FlexGrid.FinishEditing();
			ProjectController.Undo(ws.Project, ws.ProjectHistory);
			Assert.DoesNotContain(ws.Project.Tasks.Cast<Task>(), t => t.DisplayName == "BobExtra");
			Assert.DoesNotContain(taskGrid.FlexGrid.Rows.Cast<Row>(), r => "BobExtra".Equals(r["DN"]));
		}
	}

	// Design (2 days) with Tina assigned; "50%" typed in Tina's E cell of the Assignments tab.
	[Fact]
	public void Assignments_EffortTypedInTheECell_ShowsInIt()
	{
		Workspace ws = new Workspace();
		Task design = addTask(ws.Project, "Design", 2, 0);
		Resource tina = ProjectController.AddResource(ws.Project, ws.Project.TimeTable.ID, "tina", "tina@example.com", "Tina", "T", Resource.ROLES.Member);
		ProjectController.AssignResource(ws.Project, design, tina, 0.0, 1.0);
		using (WelsaVio.Grid.Assignments view = new WelsaVio.Grid.Assignments())
		{
			view.WorkingContext.CurrentWorkspace = ws;
			view.WorkingContext.CurrentTask = design;
			view.IsVisible = true;
			C1FlexGrid grid = view.Controls.OfType<C1FlexGrid>().Single();
			Assert.True(grid.StartEditing(1, grid.Cols["E"].Index));
			grid.Editor.Text = "50%";
			grid.FinishEditing();
			Assert.Equal("50%", grid[1, "E"]);
		}
	}

	// The task's ID as the grid shows it, entered as the Dependencies tab's target.
	private static void setTarget(WelsaVio.Grid.Dependencies dependencies, TaskGrid taskGrid, Task task)
	{
		((C1.Win.C1Input.C1NumericEdit)dependencies.Controls.Find("numericTargetID", true).Single()).Value = ((PaintableTask)rowOf(taskGrid.FlexGrid, task).UserData).Ordinal;
	}

	// Phase holding Design, Build and Test, then Release; Design's row clicked, the project
	// recomputed (as the grid-and-Gantt view's timer does), then Dependencies → Add with the ID
	// the grid shows for Test.
	[Fact]
	public void Dependencies_AddWithATargetsGridID_LinksThatTask()
	{
		Workspace ws = new Workspace();
		Task[] tasks = new[] { "Phase", "Design", "Build", "Test", "Release" }.Select(name => addTask(ws.Project, name, 1, 0)).ToArray();
		foreach (Task child in tasks.Skip(1).Take(3))
		{
			ProjectController.IndentTask(ws.Project, child.ID);
		}
		using (TaskGrid taskGrid = loadedGrid(ws))
		using (WelsaVio.Grid.Dependencies dependencies = new WelsaVio.Grid.Dependencies())
		{
			dependencies.WorkingContext = taskGrid.WorkingContext;
			dependencies.IsVisible = true;
			taskGrid.FlexGrid.Select(rowOf(taskGrid.FlexGrid, tasks[1]).Index, taskGrid.FlexGrid.Cols["DN"].Index);
			ws.Project.ComputeAll();
			setTarget(dependencies, taskGrid, tasks[3]);
			dependencies.Add();
			Assert.Equal(new[] { tasks[1].ID }, tasks[3].Predecessors.Select(t => t.ID));
		}
	}

	// Design's row clicked, the Target box given Build's ID and then emptied (DBNull,
	// as its EmptyAsNull has it), then Dependencies → Add: nothing is linked.
	[Fact]
	public void Dependencies_AddWithTheTargetBoxEmptied_LinksNothing()
	{
		Workspace ws = new Workspace();
		Task design = addTask(ws.Project, "Design", 1, 0);
		Task build = addTask(ws.Project, "Build", 1, 0);
		using (TaskGrid taskGrid = loadedGrid(ws))
		using (WelsaVio.Grid.Dependencies dependencies = new WelsaVio.Grid.Dependencies())
		{
			dependencies.WorkingContext = taskGrid.WorkingContext;
			dependencies.IsVisible = true;
			taskGrid.FlexGrid.Select(rowOf(taskGrid.FlexGrid, design).Index, taskGrid.FlexGrid.Cols["DN"].Index);
			setTarget(dependencies, taskGrid, build);
			((C1.Win.C1Input.C1NumericEdit)dependencies.Controls.Find("numericTargetID", true).Single()).Value = DBNull.Value;
			dependencies.Add();
			Assert.Empty(ws.Project.Links);
		}
	}

	// Links Design→Build and Build→Test; Build's row clicked, its link to Test selected on the
	// Dependencies tab, Design's ID entered as the target and Update clicked: Build→Design would
	// close a cycle, so the link is refused and Build→Test stays, in the project and on the chart.
	[Fact]
	public void Dependencies_UpdateToATargetThatClosesACycle_KeepsTheOldLink()
	{
		Workspace ws = new Workspace();
		Task[] tasks = new[] { "Design", "Build", "Test" }.Select((name, day) => addTask(ws.Project, name, 1, day)).ToArray();
		foreach (int i in new[] { 0, 1 })
		{
			ProjectController.AssignSuccessor(ws.Project, tasks[i].ID, tasks[i + 1].ID, Link.SubTypes.FinishToStart, new Duration());
		}
		using (TaskGrid taskGrid = loadedGrid(ws))
		using (WelsaVio.Grid.Dependencies dependencies = new WelsaVio.Grid.Dependencies())
		using (new DialogAnswer("Unable to create task dependency because of a circular link", f => f.Close()))
		{
			dependencies.WorkingContext = taskGrid.WorkingContext;
			dependencies.IsVisible = true;
			taskGrid.FlexGrid.Select(rowOf(taskGrid.FlexGrid, tasks[1]).Index, taskGrid.FlexGrid.Cols["DN"].Index);
			C1FlexGrid grid = dependencies.Controls.OfType<C1FlexGrid>().Single();
			grid.Select(Enumerable.Range(1, grid.Rows.Count - 1).Single(r => "Test".Equals(grid[r, "Successor"])), 1);
			setTarget(dependencies, taskGrid, tasks[0]);
			((C1.Win.C1Command.C1Command)typeof(WelsaVio.Grid.Dependencies).GetField("commandUpdate", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).GetValue(dependencies)).PerformClick();
			Assert.Equal(new[] { new[] { tasks[0].ID }, new[] { tasks[1].ID } }, tasks.Skip(1).Select(task => task.Predecessors.Select(t => t.ID)));
			Assert.Contains(taskGrid.PaintableCollection.Links.Cast<PaintableLink>(), pl => ((PaintableTask)pl.Source).Task.ID == tasks[2].ID);
		}
	}

	// Design→Build; Design's row clicked, the link's row selected on the Dependencies tab and
	// Remove clicked: no row is left, so Print is no longer offered.
	[Fact]
	public void Dependencies_RemoveTheOnlyLink_OffersNoPrint()
	{
		Workspace ws = new Workspace();
		Task design = addTask(ws.Project, "Design", 1, 0);
		ProjectController.AssignSuccessor(ws.Project, design.ID, addTask(ws.Project, "Build", 1, 1).ID, Link.SubTypes.FinishToStart, new Duration());
		using (TaskGrid taskGrid = loadedGrid(ws))
		using (WelsaVio.Grid.Dependencies dependencies = new WelsaVio.Grid.Dependencies())
		{
			dependencies.WorkingContext = taskGrid.WorkingContext;
			dependencies.IsVisible = true;
			taskGrid.FlexGrid.Select(rowOf(taskGrid.FlexGrid, design).Index, taskGrid.FlexGrid.Cols["DN"].Index);
			dependencies.Controls.OfType<C1FlexGrid>().Single().Select(1, 1);
			command(dependencies, "commandRemove").PerformClick();
			Assert.Empty(ws.Project.Links);
			Assert.False(command(dependencies, "commandPrint").Enabled);
		}
	}

	// The view's command of that name, as its toolbar shows it.
	private static C1.Win.C1Command.C1Command command(System.Windows.Forms.Control view, string name)
	{
		return (C1.Win.C1Command.C1Command)view.GetType().GetField(name, System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).GetValue(view);
	}

	// The local project's user as a Member adds a timesheet and types hours into the
	// sheet's Hours cell: the sheet takes them.
	[Fact]
	public void Timesheet_AddedByAMember_TakesTheHoursHeEnters()
	{
		Leaf leaf = Domain.CreateWorkspace(GaldaBex.DomainConfiguration.RootID);
		leaf.IWorkspace.Channel.CurrentMember.Role = TDINETMemberModel.Member.ROLES.Member;
		withTimesheetAdded(leaf, view =>
		{
			C1FlexGrid grid = view.Controls.OfType<C1FlexGrid>().Single();
			Assert.True(grid.StartEditing(1, grid.Cols["Hours"].Index));
			((DurationEditor)grid.Editor).C1EditorSetValue("3h");
			grid.FinishEditing();
			Assert.Equal(3 * 3600, ((TimeSheet)grid.Rows[1].UserData).Hours.InSeconds);
		});
	}

	// S1 holding S2 and S3, then S4.
	private static Task[] outline(Workspace ws)
	{
		Task[] tasks = new[] { "S1", "S2", "S3", "S4" }.Select(name => addTask(ws.Project, name, 1, 0)).ToArray();
		ProjectController.IndentTask(ws.Project, tasks[1].ID);
		ProjectController.IndentTask(ws.Project, tasks[2].ID);
		return tasks;
	}

	// A row dragged by its ID cell onto another's: S4 onto S1's, the first place among its
	// siblings, or S2 onto S4's, out of S1; the dragged task is stamped by the drag.
	[Theory]
	[InlineData(3, 0)]
	[InlineData(1, 3)]
	public void TaskGrid_RowDraggedOntoAnother_MakesTheDraggedTaskCurrentStampedAndItsRowHighlighted(int dragged, int onto)
	{
		Workspace ws = new Workspace();
		Task[] tasks = outline(ws);
		tasks[dragged].TimeStamp(new ISODateTime("2020-01-01T00:00:00Z"));
		using (TaskGrid taskGrid = loadedGrid(ws))
		{
			C1FlexGrid grid = taskGrid.FlexGrid;
			int x = Enumerable.Range(0, grid.Width).First(i => grid.HitTest(i, 5).Column == grid.Cols["ID"].Index);
			mouse(grid, "OnMouseDown", x, grid.Rows.DefaultSize * rowOf(grid, tasks[dragged]).Index + 5);
			mouse(grid, "OnMouseMove", x, grid.Rows.DefaultSize * rowOf(grid, tasks[onto]).Index + 5);
			mouse(grid, "OnMouseUp", x, grid.Rows.DefaultSize * rowOf(grid, tasks[onto]).Index + 5);
			Assert.Equal(tasks[dragged].DisplayName, taskGrid.CurrentTask?.DisplayName);
			Assert.Equal(tasks[dragged].DisplayName, ((PaintableTask)grid.Rows[grid.Row].UserData).DisplayName);
			Assert.NotEqual(2020, tasks[dragged].ModifiedOn.ToDateTime().Year);
		}
	}

	// S2's row selected, then Tasks → Outdent: S2 goes below S3.
	[Fact]
	public void TaskGrid_TaskOutdentedBelowALaterSibling_KeepsItsRowSelected()
	{
		Workspace ws = new Workspace();
		Task[] tasks = outline(ws);
		using (TaskGrid taskGrid = loadedGrid(ws))
		{
			taskGrid.FlexGrid.Select(rowOf(taskGrid.FlexGrid, tasks[1]).Index, taskGrid.FlexGrid.Cols["DN"].Index);
			taskGrid.TaskOutdent();
			Assert.Equal("S2", ((PaintableTask)taskGrid.FlexGrid.Rows[taskGrid.FlexGrid.Row].UserData).DisplayName);
		}
	}

	// Another view takes a task out while a different row is selected in the grid.
	[Fact]
	public void TaskGrid_TaskRemovedByAnotherViewWhileAnotherRowIsSelected_LosesItsRow()
	{
		Workspace ws = new Workspace();
		Task kept = addTask(ws.Project, "Kept", 1, 0);
		Task removed = addTask(ws.Project, "Removed", 1, 1);
		using (TaskGrid taskGrid = loadedGrid(ws))
		{
			taskGrid.FlexGrid.Select(rowOf(taskGrid.FlexGrid, kept).Index, taskGrid.FlexGrid.Cols["DN"].Index);
			taskGrid.WorkingContext.FireBeforeTaskRemoved(new object(), removed.ID);

			Assert.Null(rowOf(taskGrid.FlexGrid, removed));
			Assert.NotNull(rowOf(taskGrid.FlexGrid, kept));
		}
	}

	// As a Member, Timesheets → Add on a task where a sheet another member reported is listed
	// first and highlighted; then that sheet's row selected.
	[Fact]
	public void Timesheet_AddedByAMemberBelowAnothersSheet_OpensHisSheetOnly()
	{
		Leaf leaf = Domain.CreateWorkspace(GaldaBex.DomainConfiguration.RootID);
		leaf.IWorkspace.Channel.CurrentMember.Role = TDINETMemberModel.Member.ROLES.Member;
		withTimesheetAdded(leaf, view =>
		{
			Project project = leaf.IWorkspace.Project;
			Task build = addTask(project, "Build", 1, 0);
			Resource ann = ProjectController.AddResource(project, project.TimeTable.ID, "ann", "ann@example.com", "Ann", "A", Resource.ROLES.Member);
			string user = project.UserID;
			project.UserID = ann.ID;
			ProjectController.AddTimeSheet(project, ann, build);
			project.UserID = user;
			view.IsVisible = true;
			view.WorkingContext.CurrentTask = build;
			view.Add();
			C1FlexGrid grid = view.Controls.OfType<C1FlexGrid>().Single();
			Assert.Equal(2, grid.RowSel);
			Assert.True(grid.StartEditing(2, grid.Cols["Hours"].Index));
			grid.FinishEditing();
			grid.Select(1, grid.ColSel);
			Assert.False(grid.StartEditing(1, grid.Cols["Hours"].Index) || grid.StartEditing(1, grid.Cols["ReporterNotes"].Index));
		});
	}

	// As a Member, his sheet highlighted on Design: the tab hidden, Build (only another member's
	// sheet) selected and the tab shown; then Design again, his sheet (above the other member's)
	// highlighted and Timesheets → Remove.
	[Fact]
	public void Timesheet_ReloadedOrRemovedAsAMember_LocksTheOtherMembersSheetThenHighlighted()
	{
		Leaf leaf = Domain.CreateWorkspace(GaldaBex.DomainConfiguration.RootID);
		leaf.IWorkspace.Channel.CurrentMember.Role = TDINETMemberModel.Member.ROLES.Member;
		withTimesheetAdded(leaf, view =>
		{
			Task build = addTask(leaf.IWorkspace.Project, "Build", 1, 0);
			Task design = view.WorkingContext.CurrentTask;
			C1FlexGrid grid = view.Controls.OfType<C1FlexGrid>().Single();
			Project project = leaf.IWorkspace.Project;
			// Ann, another member, reports a sheet on Build and one on Design.
			string user = project.UserID;
			Resource ann = ProjectController.AddResource(project, project.TimeTable.ID, "ann", "ann@example.com", "Ann", "A", Resource.ROLES.Member);
			project.UserID = ann.ID;
			foreach (Task task in new[] { build, design })
			{
				ProjectController.AddTimeSheet(project, ann, task);
			}
			project.UserID = user;
			view.WorkingContext.CurrentTask = build;
			view.IsVisible = true;
			Assert.False(grid.StartEditing(1, grid.Cols["Hours"].Index));
			view.WorkingContext.CurrentTask = design;
			grid.Select(1, grid.ColSel);
			view.Remove();
			Assert.Equal(ann.ID, ((TimeSheet)grid.Rows[grid.RowSel].UserData).ReportedBy);
			Assert.False(grid.StartEditing(grid.RowSel, grid.Cols["Hours"].Index));
		});
	}

	// Links Design→Build and Build→Test; the first is deleted from the project as the links
	// dialog deletes it: the link left on the chart runs from Build to Test.
	[Fact]
	public void PaintableCollection_FirstOfTwoLinksDeleted_DrawsTheOtherBetweenItsOwnTasks()
	{
		Workspace ws = new Workspace();
		Task design = addTask(ws.Project, "Design", 1, 0);
		Task build = addTask(ws.Project, "Build", 1, 1);
		Task test = addTask(ws.Project, "Test", 1, 2);
		using (TaskGrid taskGrid = loadedGrid(ws))
		{
			Link first = ProjectController.AssignSuccessor(ws.Project, build.ID, design.ID, Link.SubTypes.FinishToStart, new Duration());
			ProjectController.AssignSuccessor(ws.Project, test.ID, build.ID, Link.SubTypes.FinishToStart, new Duration());

			ProjectController.Remove(ws.Project, first.ID);

			PaintableLink pl = (PaintableLink)taskGrid.PaintableCollection.Links.Single();
			Assert.Equal(build.ID, ((PaintableTask)pl.Source).Task.ID);
			Assert.Equal(test.ID, ((PaintableTask)pl.Sink).Task.ID);
		}
	}

	// A shallow copy of the grid's paintables made and disposed: the grid's rows still read
	// their tasks.
	[Fact]
	public void PaintableCollection_ShallowCopyDisposed_LeavesTheOriginalsTasks()
	{
		Workspace ws = new Workspace();
		Task design = addTask(ws.Project, "Design", 1, 0);
		using (TaskGrid taskGrid = loadedGrid(ws))
		{
			taskGrid.PaintableCollection.ShallowCopy().Dispose();
			Assert.Equal("Design", ((PaintableTask)taskGrid.FlexGrid.Rows[2].UserData).DisplayName);
		}
	}

	// Phase holding Design, Tina assigned to Phase; with Design current, the Assignments tab's
	// Show All Assignments clicked: Tina's row, inherited from Phase, is listed.
	[Fact]
	public void Assignments_ShowAllOnATaskWhoseSummaryHasTheResource_ListsIt()
	{
		Workspace ws = new Workspace();
		Task phase = addTask(ws.Project, "Phase", 1, 0);
		Task design = addTask(ws.Project, "Design", 1, 0);
		ProjectController.IndentTask(ws.Project, design.ID);
		Resource tina = ProjectController.AddResource(ws.Project, ws.Project.TimeTable.ID, "tina", "tina@example.com", "Tina", "T", Resource.ROLES.Member);
		ProjectController.AssignResource(ws.Project, phase, tina, 0.0, 1.0);
		using (WelsaVio.Grid.Assignments view = new WelsaVio.Grid.Assignments())
		{
			view.WorkingContext.CurrentWorkspace = ws;
			view.WorkingContext.CurrentTask = design;
			view.IsVisible = true;
			((C1.Win.C1Command.C1Command)typeof(WelsaVio.Grid.Assignments).GetField("commandShowAll", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).GetValue(view)).PerformClick();
			C1FlexGrid grid = view.Controls.OfType<C1FlexGrid>().Single();
			Assert.Equal("Tina", grid[1, "DN"]);
		}
	}

	// A timesheet added on Design, its approver notes set, then the Timesheets tab shown.
	[Fact]
	public void Timesheet_ShownWithApproverNotes_ShowsThemInTheirColumn()
	{
		withTimesheetAdded(Domain.CreateWorkspace(GaldaBex.DomainConfiguration.RootID), view =>
		{
			C1FlexGrid grid = view.Controls.OfType<C1FlexGrid>().Single();
			ProjectController.UpdateTimesheetApproverNotes(view.WorkingContext.CurrentProject, (TimeSheet)grid.Rows[1].UserData, "Approved");
			view.IsVisible = true;
			Assert.Equal("Approved", grid[1, "ApproverNotes"]);
		});
	}

	// The project's manager adds a timesheet on Design: Timesheets → Remove is offered for it
	// and takes it away.
	[Fact]
	public void Timesheet_AddedByTheManager_CanBeRemoved()
	{
		Leaf leaf = Domain.CreateWorkspace(GaldaBex.DomainConfiguration.RootID);
		leaf.IWorkspace.Channel.CurrentMember.Role = TDINETMemberModel.Member.ROLES.Manager;
		withTimesheetAdded(leaf, view =>
		{
			C1.Win.C1Command.C1Command remove = (C1.Win.C1Command.C1Command)typeof(WelsaVio.Timesheets.Timesheet).GetField("commandRemove", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).GetValue(view);
			Assert.True(remove.Enabled);
			remove.PerformClick();
			Project project = leaf.IWorkspace.Project;
			Assert.Empty(project.FindTimeSheetsForResource(project.FindResource(leaf.IWorkspace.Channel.CurrentMember.ID)));
		});
	}
}
