using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using BelteVel.Forms;
using DorveNex;
using GaldaBex;
using IxlaRen;
using MinoNor;
using SymeRix;
using ValsaFen.Implementations.Basecamp.BasecampAPI;
using ValsaFen.Interfaces;
using Xunit;
using Task = SymeRix.Task;

public class BasecampTests : IDisposable
{
	private readonly global::Basecamp.BasecampServer mServer = new global::Basecamp.BasecampServer(0);
	private readonly string mProjectID;
	private readonly BasecampManager mBasecamp;

	// A Basecamp account on this machine with one project, whose login the program has cached
	// from an earlier session.
	public BasecampTests()
	{
		mProjectID = mServer.AddProject("Launch", "active");
		mServer.AddPerson(mServer.AddCompany("Acme"), "Ann", "Lee", "ann@acme.example", "ann", "secret", mProjectID);
		mServer.Start();
		mBasecamp = new BasecampManager { Url = mServer.Url, Username = "ann", Password = "secret" };
		mBasecamp.AddCredentialCache();
	}

	public void Dispose()
	{
		mServer.Dispose();
	}

	// As the import/export dialog does for a Basecamp site: connected (the server reached, the
	// cached login checked), the site's projects listed, one picked.
	private ValsaFen.Implementations.Basecamp.Connection connect(Workspace ws)
	{
		ws.ServerType = ServerTypes.Basecamp;
		ws.ServerURL = mServer.Url;
		ValsaFen.Implementations.Basecamp.Connection c = new ValsaFen.Implementations.Basecamp.Connection(ws);
		Assert.True(c.Connect(new Uri(mServer.Url)));
		Assert.True(c.AcquireModels());
		c.TaskRequestor = c.TaskRequestors.Single(r => r.ServerID == mProjectID);
		return c;
	}

	private static Workspace plan()
	{
		Workspace ws = new Workspace();
		ws.ServerTaskFilter = ProjectConfiguration.TaskFilters.AllTasks;
		Task design = ProjectController.AddTask(ws.Project, ws.Project.TaskRoot.ID, 0, "Design");
		ProjectController.AddTask(ws.Project, design.ID, 0, "Sketch");
		ProjectController.AddTask(ws.Project, design.ID, 1, "Review");
		return ws;
	}

	private List<string> items(TodoList list)
	{
		return mBasecamp.GetTodoItems(list.ID).Select(i => i.Content).ToList();
	}

	[Fact]
	public void Export_TasksBecomeTodoListsAndItems_ThatImportReadsBack()
	{
		Workspace ws = plan();
		ws.TodoItemDateFormatting = BasecampConfiguration.DateTimeFormatting.PrependStart;
		Task sketch = ws.Project.Tasks.Single(t => t.DisplayName == "Sketch");
		string start = sketch.DateStart.ToDateTime().ToShortDateString();

		Assert.True(connect(ws).Export(true, false, ws.MemberFieldSwitches, ProjectConfiguration.TaskFilters.AllTasks));
		Assert.Equal(ServerTypes.Basecamp, ws.ServerType);
		Assert.Equal(mProjectID, ws.Project.ServerID);

		// The root task (unnamed) is the default list; a summary task is a list of its own, its
		// subtasks the list's items.
		List<TodoList> lists = mBasecamp.GetTodoListsForProject(mProjectID);
		Assert.Equal(new[] { "", "Design" }, lists.Select(l => l.Name));
		Assert.Equal(new[] { start + " Sketch", start + " Review" }, items(lists[1]));

		Workspace back = new Workspace();
		back.TodoItemDateFormatting = BasecampConfiguration.DateTimeFormatting.PrependStart;
		Assert.True(connect(back).Import(true, back.MemberFieldSwitches));
		Task design = back.Project.FindTaskByServerID(lists[1].ID);
		Assert.Equal("Design", design.DisplayName);
		Assert.Equal(new[] { "Sketch", "Review" }, design.SubTasks.Select(t => t.DisplayName));
		Assert.Contains(back.Project.Resources, r => r.DisplayName == "Ann Lee");
	}

	[Fact]
	public void Export_ClearingTheTaskList_LeavesOneCopyOnTheServer()
	{
		Workspace ws = plan();
		Task launch = ProjectController.AddTask(ws.Project, ws.Project.TaskRoot.ID, 1, "Go live", new MelmeVex.Duration());
		launch.IsMilestone = true;

		Assert.True(connect(ws).Export(false, false, ws.MemberFieldSwitches, ProjectConfiguration.TaskFilters.AllTasks));
		Assert.True(connect(ws).Export(false, true, ws.MemberFieldSwitches, ProjectConfiguration.TaskFilters.AllTasks));

		List<TodoList> lists = mBasecamp.GetTodoListsForProject(mProjectID);
		Assert.Equal(new[] { "", "Design" }, lists.Select(l => l.Name));
		Assert.Equal(new[] { "Sketch", "Review" }, items(lists[1]));
		Assert.Equal(new[] { "Go live" }, mBasecamp.GetMilestones(mProjectID).Select(m => m.Title));
	}

	[Fact]
	public void ImportWizard_StayConnected_UpdateKeepsTheTodoItems()
	{
		importStayingConnectedAndUpdate(ws => { });

		Assert.Equal(new[] { "Sketch", "Review" }, items(mBasecamp.GetTodoListsForProject(mProjectID)[1]));
	}

	[Fact]
	public void ImportWizard_StayConnected_UpdateDeletesARemovedTasksTodoItem()
	{
		Workspace ws = importStayingConnectedAndUpdate(w => ProjectController.Remove(w.Project, w.Project.Tasks.Single(t => t.DisplayName == "Sketch").ID));

		Assert.Equal(new[] { "Review" }, items(mBasecamp.GetTodoListsForProject(mProjectID)[1]));
		Assert.DoesNotContain(ws.Project.Tasks, t => t.DisplayName == "Sketch");
	}

	// Another copy of the plan on this site; the user imports it with Stay Connected in the
	// import wizard, changes the project and updates it.
	private Workspace importStayingConnectedAndUpdate(Action<Workspace> change)
	{
		Workspace other = plan();
		Assert.True(connect(other).Export(true, false, other.MemberFieldSwitches, ProjectConfiguration.TaskFilters.AllTasks));
		Workspace ws = new Workspace();
		// Staying connected saves the catalogue, the user's own.
		SolveRexTests.withCatalogueKept(() =>
		{
			using (ImportExport wizard = new ImportExport(new WorkingContext(), ws, ImportExport.ImportExportActions.import, ImportExport.ImportExportTargets.unknown))
			{
				wizard.ActiveLeaf = new Leaf(DomainConfiguration.RootID, ws);
				pickThisSitesProject(wizard);
				((CheckBox)wizard.Controls.Find("checkBoxStayConnected", true).Single()).Checked = true;
				((Button)wizard.Controls.Find("uButtonOK", true).Single()).PerformClick();
			}
			change(ws);
			Assert.True(ConnectionFactory.CreateConnection(ws).Synchronize());
		});
		return ws;
	}

	[Fact]
	public void Synchronize_ServerRenameComesIn_LocalTaskGoesOut()
	{
		Workspace ws = plan();
		ValsaFen.Implementations.Basecamp.Connection c = connect(ws);
		Assert.True(c.Export(true, false, ws.MemberFieldSwitches, ProjectConfiguration.TaskFilters.AllTasks));
		Task design = ws.Project.Tasks.Single(t => t.DisplayName == "Design");
		Task sketch = ws.Project.Tasks.Single(t => t.DisplayName == "Sketch");

		mBasecamp.UpdateTodoItem(sketch.ServerID, "Rough sketch", "", false);
		ProjectController.AddTask(ws.Project, design.ID, 2, "Test");

		// The task steps of Connection.Synchronize, after its connection test.
		ITaskRequestor tasks = c.TaskRequestor;
		tasks.MemberFieldSwitches = ws.MemberFieldSwitches;
		Assert.True(tasks.Get());
		Assert.True(tasks.Synchronize(ws));
		Assert.True(tasks.Post(ws));

		Assert.Equal("Rough sketch", sketch.DisplayName);
		Assert.Equal(new[] { "Rough sketch", "Review", "Test" }, mBasecamp.GetTodoItems(design.ServerID).Select(i => i.Content));
	}

	[Fact]
	public void Update_TaskRemovedThenProjectReopened_DeletesItsTodoItem()
	{
		Workspace ws = plan();
		Assert.True(connect(ws).Export(true, false, ws.MemberFieldSwitches, ProjectConfiguration.TaskFilters.AllTasks));
		ProjectController.Remove(ws.Project, ws.Project.Tasks.Single(t => t.DisplayName == "Sketch").ID);

		// The program is closed and started again before Update.
		string file = System.IO.Path.GetTempFileName();
		Assert.True(ws.ToFile(file));
		Workspace reopened = new Workspace(new Uri(file));
		System.IO.File.Delete(file);
		Assert.True(ConnectionFactory.CreateConnection(reopened).Synchronize());

		Assert.Equal(new[] { "Review" }, items(mBasecamp.GetTodoListsForProject(mProjectID)[1]));
	}

	[Fact]
	public void Update_ProjectDeletedOnTheSite_Fails()
	{
		Workspace ws = plan();
		Assert.True(connect(ws).Export(true, false, ws.MemberFieldSwitches, ProjectConfiguration.TaskFilters.AllTasks));
		// The project was deleted on the site since: the site no longer knows its ID.
		ws.Project.ServerID = "999";

		Assert.False(ConnectionFactory.CreateConnection(ws).Synchronize());
	}

	[Fact]
	public void Unshare_RemoveTasks_DeletesOnlyThisProjectsListsAndMilestones()
	{
		Workspace other = plan();
		Assert.True(connect(other).Export(true, false, other.MemberFieldSwitches, ProjectConfiguration.TaskFilters.AllTasks));
		Workspace ws = new Workspace();
		ws.ServerTaskFilter = ProjectConfiguration.TaskFilters.AllTasks;
		Task build = ProjectController.AddTask(ws.Project, ws.Project.TaskRoot.ID, 0, "Build");
		ProjectController.AddTask(ws.Project, build.ID, 0, "Compile");
		Assert.True(connect(ws).Export(true, false, ws.MemberFieldSwitches, ProjectConfiguration.TaskFilters.AllTasks));

		// As Unshare's Remove Tasks does.
		Assert.True(ConnectionFactory.CreateConnection(ws).DeleteTasks());

		List<TodoList> lists = mBasecamp.GetTodoListsForProject(mProjectID);
		Assert.Equal(new[] { "", "Design" }, lists.Select(l => l.Name));
		Assert.Equal(new[] { "Sketch", "Review" }, items(lists[1]));
	}

	[Fact]
	public void Update_AfterSharingToSharePointUnsharingAndSharingHere_Synchronizes()
	{
		Workspace ws = plan();
		using (SharePointStandIn.SharePointServer sharePoint = new SharePointStandIn.SharePointServer(0))
		{
			sharePoint.Start();
			ws.ServerType = ServerTypes.SharePoint2007;
			ws.ServerURL = sharePoint.Url;
			ws.Project.ServerID = sharePoint.Site.AddList("Tasks", "", 107).ID;
			Assert.True(new ValsaFen.Implementations.SharePoint2007.Connection(ws).Export(true, false, ws.MemberFieldSwitches, ProjectConfiguration.TaskFilters.AllTasks));
		}
		// As Unshare does, leaving the shared data.
		ws.ClearShare();
		Assert.True(connect(ws).Export(true, false, ws.MemberFieldSwitches, ProjectConfiguration.TaskFilters.AllTasks));

		Assert.True(ConnectionFactory.CreateConnection(ws).Synchronize());
	}

	[Fact]
	public void ShareWizard_AfterAFailedShare_GoOnAnotherSiteAsksForItsLogin()
	{
		string autoClose = UIConfiguration.AutoCloseShareReportValue;
		UIConfiguration.AutoCloseShareReportValue = "1";
		// Another Basecamp site, whose login the program has not cached.
		using (global::Basecamp.BasecampServer other = new global::Basecamp.BasecampServer(0))
		using (ImportExport wizard = new ImportExport(new WorkingContext(), plan(), ImportExport.ImportExportActions.share, ImportExport.ImportExportTargets.unknown))
		// The share's report dialog closes itself; nothing to answer, but none may hold the run.
		using (new DialogAnswer("ShareReporter", dialog => { }))
		{
			other.AddPerson(other.AddCompany("Beta"), "Bob", "Roe", "bob@beta.example", "bob", "pass", other.AddProject("Site", "active"));
			other.Start();
			Func<string, Control> control = name => wizard.Controls.Find(name, true).Single();
			C1.Win.C1FlexGrid.C1FlexGrid lists = (C1.Win.C1FlexGrid.C1FlexGrid)control("gridServerLists");
			try
			{
				// The share fails; the wizard stays on its page.
				shareToThisSiteGone(wizard);
				control("comboBoxServerSites").Text = other.Url;
				using (new DialogAnswer("Connect to 127.0.0.1", login =>
				{
					login.Controls.OfType<TextBox>().First().Text = "bob";
					login.Controls.OfType<TextBox>().Last().Text = "pass";
					login.AcceptButton.PerformClick();
				}))
				{
					((Button)control("buttonServerURL")).PerformClick();
				}
				Assert.Equal("Site", ((ITaskRequestor)lists.Rows[1].UserData).DisplayName);
			}
			finally
			{
				UIConfiguration.AutoCloseShareReportValue = autoClose;
			}
		}
	}

	[Fact]
	public void ShareWizard_FailedShareReportClosed_LeavesTheProjectLocal()
	{
		string autoClose = UIConfiguration.AutoCloseShareReportValue;
		UIConfiguration.AutoCloseShareReportValue = "0";
		Workspace ws = plan();
		Leaf leaf = new Leaf(DomainConfiguration.RootID, ws);
		using (ImportExport wizard = new ImportExport(new WorkingContext(), ws, ImportExport.ImportExportActions.share, ImportExport.ImportExportTargets.unknown))
		// The report stays open; once it lists the failure, the user closes it with Close.
		using (new DialogAnswer("ShareReporter", report =>
		{
			ListBox log = (ListBox)report.Controls.Find("listBoxOutput", true).Single();
			while (log.Items.Count == 0 && report.Visible) Application.DoEvents();
			((StatusStrip)report.Controls.Find("statusBar", true).Single()).Items.Cast<ToolStripItem>().Single(i => i.Text == "Close").PerformClick();
		}))
		{
			wizard.ActiveLeaf = leaf;
			try
			{
				shareToThisSiteGone(wizard);
				Assert.False(leaf.IsShared);
			}
			finally
			{
				UIConfiguration.AutoCloseShareReportValue = autoClose;
			}
		}
	}

	// As the user shares the plan from the share wizard to this site, gone by then: the site's
	// project picked, the share started.
	private void shareToThisSiteGone(ImportExport wizard)
	{
		pickThisSitesProject(wizard);
		mServer.Dispose();
		((Button)wizard.Controls.Find("uButtonOK", true).Single()).PerformClick();
	}

	// As the user picks this site's project in the share or import wizard: Basecamp (the second
	// target of both: SharePoint, Basecamp, ...), the site's projects listed and the first picked.
	private void pickThisSitesProject(ImportExport wizard)
	{
		Func<string, Control> control = name => wizard.Controls.Find(name, true).Single();
		wizard.Show();
		((C1.Win.C1List.C1Combo)control("comboBoxTarget")).SelectedIndex = 1;
		((Button)control("uButtonOK")).PerformClick();
		control("comboBoxServerSites").Text = mServer.Url;
		((Button)control("buttonServerURL")).PerformClick();
		((C1.Win.C1FlexGrid.C1FlexGrid)control("gridServerLists")).Select(1, 1);
	}
}
