/*
 * UI tests for the grid/Gantt view and the dashboard, each built on an in-memory workspace. The
 * helper addTask appends fixed-start tasks under the project root, and visibleNames reads back, in
 * row order, what a grid shows. The tests cover a view filling itself from the working context,
 * dashboard task and resource filters, column layout kept between dashboards, editing a duration
 * cell, deleting from the Gantt menu, keeping the unread flag through a saved file, and the For Me
 * filter. Some tests borrow setup and click helpers from WelsaVioTests.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using C1.Win.C1FlexGrid;
using DorveNex;
using GaldaBex;
using MelmeVex;
using MinoNor;
using SymeRix;
using VeldeTra;
using WelsaVio.Common.Palette;
using Xunit;
using Task = SymeRix.Task;

public class VeldeTraTests
{
	/// <summary>
	/// Appends the task as the root's last child (index -1), with a duration of 8-hour working days
	/// and the same start for every task. For example, 2 days gives 2*8*3600 = 57600 seconds, and 0
	/// days gives a zero-length task, which the milestone test relies on.
	/// </summary>
	private static Task addTask(Project project, string name, int days)
	{
		return ProjectController.AddTask(project, project.TaskRoot.ID, -1, name, new Duration(days * 8 * 3600, Duration.DISPLAYFORMAT.Days), new ISODateTime(new DateTime(2024, 1, 1, 8, 0, 0)));
	}

	/// <summary>
	/// Returns names in row order, skipping rows that nameOf maps to null (rows without a task) and
	/// rows that are hidden.
	/// </summary>
	private static List<string> visibleNames(C1FlexGrid grid, Func<Row, string> nameOf)
	{
		List<string> names = new List<string>();
		foreach (Row r in grid.Rows)
		{
			string name = nameOf(r);
			if (name != null && r.Visible)
			{
				names.Add(name);
			}
		}
		return names;
	}

	[Fact]
	public void GridGantt_ProjectSelected_FillsGridWithItsTasks()
	{
		Workspace ws = new Workspace();
		addTask(ws.Project, "Design", 1);
		addTask(ws.Project, "Build", 2);

		WorkingContext wc = new WorkingContext();
		wc.Enabled = true;
		using (GridGantt gridGantt = new GridGantt())
		{
			// As the main window hands its one context to the view, and the workspace tree then
			// selects a project in it.
			gridGantt.WorkingContext = wc;
			// The view gets the context first, so it learns of the workspace and its selection
			// only through the context's changes.
			wc.AddWorkspace(ws);
			wc.CurrentWorkspace = ws;

			Assert.Same(ws, gridGantt.CurrentWorkspace);
			List<string> names = visibleNames(gridGantt.TaskGrid.FlexGrid, r => (r.UserData as PaintableTask)?.DisplayName);
			// The project's root task heads its tasks.
			Assert.Equal(new[] { ws.Project.TaskRoot.DisplayName, "Design", "Build" }, names);
		}
	}

	[Fact]
	public void Dashboard_WorkspaceTasksFiltered_HidesSummariesOutsideAllAndSummaryFilters()
	{
		Workspace ws = new Workspace();
		ws.DisplayName = "Office move";
		Task parent = addTask(ws.Project, "Parent", 1);
		Task child = addTask(ws.Project, "Child", 2);
		Task milestone = addTask(ws.Project, "Keys handed over", 0);
		// Indenting Child puts it under Parent, so Parent becomes a summary task.
		ProjectController.IndentTask(ws.Project, child.ID);
		milestone.IsMilestone = true;

		using (Dashboard dashboard = new Dashboard())
		{
			dashboard.LoadTasks(ws);
			C1FlexGrid grid = dashboard.Controls.Find("grid", true)[0] as C1FlexGrid;
			Func<Row, string> nameOf = r => r.UserData == null ? null : (string)r["DN"];

			// The root task, named after the project, heads the rows; each row names the workspace
			// its task comes from.
			string root = ws.Project.TaskRoot.DisplayName;
			Assert.Equal(new[] { root, "Parent", "Child", "Keys handed over" }, visibleNames(grid, nameOf));
			// A task row's WN cell holds the display name of the workspace the task came from.
			Assert.Equal("Office move", grid.Rows[2]["WN"]);

			// The summaries are incomplete too, but the dashboard shows summaries only under the
			// all-tasks and summary filters.
			dashboard.CurrentTaskFilter = ProjectConfiguration.TaskFilters.Incomplete;
			// The root and Parent are hidden here because they are summaries, even though they are
			// incomplete.
			Assert.Equal(new[] { "Child", "Keys handed over" }, visibleNames(grid, nameOf));

			dashboard.CurrentTaskFilter = ProjectConfiguration.TaskFilters.SummaryOnly;
			Assert.Equal(new[] { root, "Parent" }, visibleNames(grid, nameOf));
		}
	}

	[Fact]
	public void Dashboard_TaskFilterChangedUnderResourceFilter_KeepsOtherResourcesTasksHidden()
	{
		Workspace ws = new Workspace();
		Task design = addTask(ws.Project, "Design", 1);
		addTask(ws.Project, "Build", 2);
		Resource ann = ProjectController.AddResource(ws.Project, ws.Project.TimeTable.ID, "ann", "ann@example.com", "Ann", "A", Resource.ROLES.Member);
		ProjectController.AssignResource(ws.Project, design, ann, 0.0, 1.0);

		using (Dashboard dashboard = new Dashboard())
		{
			dashboard.LoadTasks(ws);
			C1FlexGrid grid = dashboard.Controls.Find("grid", true)[0] as C1FlexGrid;
			Func<Row, string> nameOf = r => r.UserData == null ? null : (string)r["DN"];

			// The resource filter is set before the task filter changes. Build has no assignment,
			// so it stays hidden only if changing the task filter keeps the resource filter in
			// effect.
			dashboard.CurrentResourceFilterIDs = new List<string> { "ann" };
			dashboard.CurrentTaskFilter = ProjectConfiguration.TaskFilters.TasksOnly;
			Assert.Equal(new[] { "Design" }, visibleNames(grid, nameOf));
		}
	}

	[Fact]
	public void Dashboard_ColumnLayout_SavedAndLoadedIntoTheNextDashboard()
	{
		// The column layout lives in shared static configuration, so it is restored in finally to
		// keep later tests on the earlier layout.
		string before = UIConfiguration.DashboardGridColumnInfo;
		try
		{
			using (Dashboard dashboard = new Dashboard())
			{
				C1FlexGrid grid = (C1FlexGrid)dashboard.Controls.Find("grid", true)[0];
				grid.Cols["WN"].Move(1);
				grid.Cols["WN"].Width = 240;
				grid.Cols["D"].Visible = false;
				// Saves the moved, resized and hidden columns into the configuration that the next
				// dashboard reads.
				dashboard.SaveWindowSettings(System.Windows.Forms.FormWindowState.Normal);
			}
			using (Dashboard dashboard = new Dashboard())
			{
				dashboard.LoadWindowSettings();
				C1FlexGrid grid = (C1FlexGrid)dashboard.Controls.Find("grid", true)[0];
				Assert.Equal(1, grid.Cols["WN"].Index);
				Assert.Equal(240, grid.Cols["WN"].Width);
				Assert.False(grid.Cols["D"].Visible);
			}
		}
		finally
		{
			UIConfiguration.DashboardGridColumnInfo = before;
		}
	}

	[Fact]
	public void Dashboard_DurationCellEdited_ChangesTheTasksDuration()
	{
		Workspace ws = new Workspace();
		Task task = addTask(ws.Project, "Build", 1);

		using (Dashboard dashboard = new Dashboard())
		{
			dashboard.LoadTasks(ws);
			C1FlexGrid grid = (C1FlexGrid)dashboard.Controls.Find("grid", true)[0];
			Row row = null;
			// Keeps the last row whose DN cell is Build, skipping rows that have no task.
			foreach (Row r in grid.Rows)
			{
				if (r.UserData != null && (string)r["DN"] == "Build")
				{
					row = r;
				}
			}
			Assert.True(grid.StartEditing(row.Index, grid.Cols["D"].Index));
			BelteVel.Controls.DurationEditor editor = (BelteVel.Controls.DurationEditor)grid.Editor;
			// A 1-day task shows as "1d" because addTask builds it with the Days display format.
			Assert.Equal("1d", editor.C1EditorGetValue());

			editor.C1EditorSetValue("3d");
			grid.FinishEditing();

			// Finishing the edit writes back to the task: "3d" is 3 days of 8 hours, which is
			// 86400 seconds.
			Assert.Equal(3 * 8 * 3600, task.Duration.InSeconds);
		}
	}

	[Fact]
	public void GridGantt_DeleteFromTheGanttMenu_DeletesOnlyTheSelectedTask()
	{
		Workspace ws = new Workspace();
		Task a = addTask(ws.Project, "Gdel A", 1);
		addTask(ws.Project, "Gdel B", 1);
		addTask(ws.Project, "Gdel C", 1);

		using (GridGantt gridGantt = WelsaVioTests.gridGanttOn(ws))
		{
			// The Gantt menu's delete acts on the context's current task, so B and C must stay in
			// their order.
			gridGantt.WorkingContext.CurrentTask = a;
			WelsaVioTests.clickMenu(gridGantt.TaskGantt, ProjectConfiguration.CommandDelete);

			Assert.Equal(new[] { "Gdel B", "Gdel C" }, ws.Project.TaskRoot.SubTasks.Select(t => t.DisplayName));
		}
	}

	[Fact]
	public void GridGantt_TaskMarkedUnread_SavedAndOpenedUnread()
	{
		// A unique temp path, deleted in finally whether or not the save and reload succeed.
		string file = System.IO.Path.Combine(System.IO.Path.GetTempPath(), Guid.NewGuid() + ".igworkspace");
		try
		{
			Workspace ws = new Workspace();
			Task read = addTask(ws.Project, "Read", 1);
			Task unread = addTask(ws.Project, "Unread", 1);
			using (GridGantt gridGantt = WelsaVioTests.gridGanttOn(ws))
			{
				gridGantt.WorkingContext.CurrentTask = unread;
				// Only the view's current task gets marked, and the view is disposed before
				// saving, so the flag must live on the task itself.
				gridGantt.MarkTaskUnread();
			}
			Assert.True(ws.ToFile(file));

			// Reopening from the file shows that the unread flag is written and read back, while
			// the other task stays read.
			Workspace back = new Workspace(new Uri(file));
			Assert.True(back.Project.FindTask(read.ID).IsRead);
			Assert.False(back.Project.FindTask(unread.ID).IsRead);
		}
		finally
		{
			System.IO.File.Delete(file);
		}
	}

	[Fact]
	public void GridGantt_ForMeResourceFilter_ShowsTheCurrentUsersTasks()
	{
		Workspace ws = new Workspace();
		Task mine = addTask(ws.Project, "Mine", 1);
		Task theirs = addTask(ws.Project, "Theirs", 1);
		string me = ApplicationConfiguration.UserEmailValue;
		// Reuses the current user's resource if the project already has one under that email,
		// otherwise adds it.
		Resource user = ws.Project.FindResource(me) ?? ProjectController.AddResource(ws.Project, ws.Project.TimeTable.ID, me, me, "Me", "M", Resource.ROLES.Member);
		Resource ann = ProjectController.AddResource(ws.Project, ws.Project.TimeTable.ID, "ann", "ann@example.com", "Ann", "A", Resource.ROLES.Member);
		ProjectController.AssignResource(ws.Project, mine, user, 0.0, 1.0);
		ProjectController.AssignResource(ws.Project, theirs, ann, 0.0, 1.0);

		using (GridGantt gridGantt = WelsaVioTests.gridGanttOn(ws))
		{
			// runShown runs the steps while the view is shown. The filter drop-down is found as
			// the toolbar item that has a For Me entry, and after the click its text shows the
			// chosen filter.
			WelsaVioTests.runShown(gridGantt, () =>
			{
				System.Windows.Forms.ToolStrip bar = (System.Windows.Forms.ToolStrip)gridGantt.Controls.Find("c1ToolBar1", true).Single();
				System.Windows.Forms.ToolStripDropDownItem filter = bar.Items.OfType<System.Windows.Forms.ToolStripDropDownItem>().Single(i => i.DropDownItems.Cast<System.Windows.Forms.ToolStripItem>().Any(m => m.Text == "For Me"));
				filter.DropDownItems.Cast<System.Windows.Forms.ToolStripItem>().Single(m => m.Text == "For Me").PerformClick();
				Assert.Equal("For Me", filter.Text);
			});

			// The grid is read after the shown run ends, so the filter has already been applied to
			// its rows.
			List<string> names = visibleNames(gridGantt.TaskGrid.FlexGrid, r => (r.UserData as PaintableTask)?.DisplayName);
			Assert.Contains("Mine", names);
			Assert.DoesNotContain("Theirs", names);
		}
	}
}
