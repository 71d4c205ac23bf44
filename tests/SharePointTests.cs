/*
 * Checks the SharePoint 2007 connection end to end against an in-process SharePointServer that
 * holds one task list per test. Each test builds workspaces with sharedWorkspace, which all point
 * at that same list, so one workspace can publish or export and another can import the items back.
 * Connections are made either directly as SP.Connection or through ConnectionFactory. The tests
 * then call Publish, Export, Import, Synchronize or Report. They assert both on the list's raw
 * items and on the tasks in the workspace. The later tests run Undo between synchronizations to
 * check that undone steps never post items twice and never delete items the site still owns.
 */
using System;
using System.Linq;
using System.Threading;
using DorveNex;
using GaldaBex;
using IxlaRen;
using MeldaNo;
using SharePointStandIn;
using SymeRix;
using ValsaFen.Interfaces;
using Xunit;
using SP = ValsaFen.Implementations.SharePoint2007;

/// <summary>
/// The SharePoint 2007 connection against the stand-in site (stubs/SharePoint) on 127.0.0.1.
/// </summary>
public class SharePointTests : IDisposable
{
	/// <summary>
	/// Created fresh for every test by xUnit, so each test gets its own server and its own list.
	/// </summary>
	private readonly SharePointServer mServer;
	/// <summary>
	/// The list every test works on. Its ID becomes the project's ServerID in sharedWorkspace, so
	/// each workspace built there targets this list.
	/// </summary>
	private readonly SiteList mList;

	public SharePointTests()
	{
		mServer = new SharePointServer(0);
		mServer.Start();
		mList = mServer.Site.AddList("Tasks", "", 107);
	}

	public void Dispose()
	{
		// Stops the server once each test ends, because xUnit disposes the test class after every
		// test.
		mServer.Dispose();
	}

	/// <summary>
	/// Builds a workspace connected to the test list. It uses the AllTasks filter, so the project
	/// row is also sent to the list, and AddNewTasks is on, so items found on the list are brought
	/// in. Two workspaces built here share one list, which is what the import tests depend on.
	/// </summary>
	private Workspace sharedWorkspace(string fieldSwitches)
	{
		Workspace ws = new Workspace();
		ws.ServerType = ServerTypes.SharePoint2007;
		ws.ServerURL = mServer.Url;
		ws.Project.ServerID = mList.ID;
		ws.ServerTaskFilter = ProjectConfiguration.TaskFilters.AllTasks;
		ws.AddNewTasks = true;
		ws.MemberFieldSwitches = fieldSwitches;
		return ws;
	}

	/// <summary>
	/// Serializes the switches into the string form that MemberFieldSwitches, Export and Import
	/// take.
	/// </summary>
	private static string switches(params FieldSwitch[] fieldSwitches)
	{
		return FieldSwitch.ToString(fieldSwitches.ToList());
	}

	/// <summary>
	/// Finds a list item by comparing the item's numeric ID, as text, with a task's ServerID.
	/// Single throws if there is no match, so a task that never got its item fails the test here.
	/// </summary>
	private SiteList.Item item(string serverID)
	{
		return mList.Items.Single(i => i.ID.ToString() == serverID);
	}

	[Fact]
	public void Publish_PutsTheTasksOnTheList_AndImportReadsThemIntoAnotherWorkspace()
	{
		// Each switch gives a field code, a description, a display name and two flags. All flags
		// are true here, so every field goes to the site and also comes back from it.
		string fields = switches(new FieldSwitch("DN", "", "Name", true, true), new FieldSwitch("PRI", "", "Priority", true, true),
			new FieldSwitch("PCD", "", "% Complete", true, true), new FieldSwitch("DS", "", "Start", true, true), new FieldSwitch("DF", "", "Finish", true, true));
		Workspace ws = sharedWorkspace(fields);
		// The ampersand and angle brackets check that markup characters reach the list and come
		// back unchanged.
		Task design = ProjectController.AddTask(ws.Project, ws.Project.TaskRoot.ID, 0, "Design & <review>");
		Task build = ProjectController.AddTask(ws.Project, ws.Project.TaskRoot.ID, 1, "Build");
		// Priority 800 must arrive on the list as "(1) High" and read back as 800. This is the
		// mapping the asserts below check in both directions.
		design.Priority = 800;
		build.DurationPercentComplete = 0.5;

		SP.Connection connection = new SP.Connection(ws);
		Assert.True(connection.Publish(false));

		Assert.True(mList.OnQuickLaunch);
		// Three items: the project row, which the AllTasks filter sends, plus the two tasks.
		Assert.Equal(3, mList.Items.Count);
		Assert.Equal("Design & <review>", item(design.ServerID).Values["Title"]);
		Assert.Equal("(1) High", item(design.ServerID).Values["Priority"]);
		Assert.Equal(0.5, item(build.ServerID).Values["PercentComplete"]);
		// Publishing also stamps the project with the server type.
		Assert.Equal(ServerTypes.SharePoint2007, ws.Project.ServerType);

		Workspace other = sharedWorkspace(fields);
		// The second workspace starts with no tasks. Import fills it from the list and matches
		// tasks by the server IDs that Publish wrote.
		Assert.True(new SP.Connection(other).Import(true, fields));

		Task designBack = other.Project.FindTaskByServerID(design.ServerID);
		Task buildBack = other.Project.FindTaskByServerID(build.ServerID);
		Assert.Equal("Design & <review>", designBack.DisplayName);
		Assert.Equal(800, designBack.Priority);
		Assert.Equal(design.DateStart.ToDateTime(), designBack.DateStart.ToDateTime());
		Assert.Equal(design.DateFinish.ToDateTime(), designBack.DateFinish.ToDateTime());
		Assert.Equal(0.5, buildBack.DurationPercentComplete);
	}

	[Fact]
	public void FieldSwitch_AddsItsColumn_WritesTheTaskField_AndTakesTheListValueBackOnlyWhenFromService()
	{
		// The name switch has its last flag false, so the name is written to the site but not
		// taken back. T1 has both flags true and also brings its own column description and
		// display name.
		string fields = switches(new FieldSwitch("DN", "", "Name", true, false), new FieldSwitch("T1", "Reviewer of the task", "Reviewer", true, true));
		Workspace ws = sharedWorkspace(fields);
		Task design = ProjectController.AddTask(ws.Project, ws.Project.TaskRoot.ID, 0, "Design");
		design.Text1 = "Ann";
		SP.Connection connection = new SP.Connection(ws);
		Assert.True(connection.Export(true, false, fields, ProjectConfiguration.TaskFilters.AllTasks));

		SiteList.Field column = mList.Fields.Single(f => f.Name == "T1");
		Assert.Equal("Reviewer", column.DisplayName);
		Assert.Equal("Reviewer of the task", column.Description);
		Assert.Equal("Ann", item(design.ServerID).Values["T1"]);

		// Someone changes the item on the site: the text comes back, the name (to the site only) does not.
		SiteList.Item changed = item(design.ServerID);
		changed.Values["T1"] = "Bob";
		changed.Values["Title"] = "Design (renamed on the site)";
		// Setting Modified five minutes ahead makes the item newer than the last exchange, so
		// Synchronize treats it as changed on the site.
		changed.Modified = DateTime.UtcNow.AddMinutes(5);
		Assert.True(connection.Synchronize());

		Assert.Equal("Bob", design.Text1);
		// The site's new title is ignored because the name switch only sends.
		Assert.Equal("Design", design.DisplayName);
	}

	[Fact]
	public void Synchronize_UpdatesChangedTasks_AddsNewOnes_AndRemovesTheItemsOfRemovedTasks()
	{
		string fields = switches(new FieldSwitch("DN", "", "Name", true, true), new FieldSwitch("PCD", "", "% Complete", true, true));
		Workspace ws = sharedWorkspace(fields);
		Task design = ProjectController.AddTask(ws.Project, ws.Project.TaskRoot.ID, 0, "Design");
		Task build = ProjectController.AddTask(ws.Project, ws.Project.TaskRoot.ID, 1, "Build");
		IConnection connection = ConnectionFactory.CreateConnection(ws);
		Assert.IsType<SP.Connection>(connection);
		Assert.True(connection.Export(true, false, fields, ProjectConfiguration.TaskFilters.AllTasks));
		// Read before the removal below, because the task object is gone from the project
		// afterwards.
		string buildServerID = build.ServerID;

		design.DisplayName = "Design, reviewed";
		Task test = ProjectController.AddTask(ws.Project, ws.Project.TaskRoot.ID, 2, "Test");
		ProjectController.Remove(ws.Project, build.ID);
		Assert.True(connection.Synchronize());

		// Skip(1) passes over the project row at index 0. The edited name replaced its item in
		// place, and the added task follows it.
		Assert.Equal(new[] { "Design, reviewed", "Test" }, mList.Items.Skip(1).Select(i => (string)i.Values["Title"]).ToArray());
		// The new task was posted as a fresh item at index 2, and that item's ID became the task's
		// ServerID.
		Assert.Equal(test.ServerID, mList.Items[2].ID.ToString());
		Assert.DoesNotContain(mList.Items, i => i.ID.ToString() == buildServerID);
	}

	[Fact]
	public void Synchronize_RemovedResourceOfATaskItemsNumber_LeavesThatItem()
	{
		string fields = switches(new FieldSwitch("DN", "", "Name", true, true));
		Workspace ws = sharedWorkspace(fields);
		Task design = ProjectController.AddTask(ws.Project, ws.Project.TaskRoot.ID, 0, "Design");
		IConnection connection = ConnectionFactory.CreateConnection(ws);
		Assert.True(connection.Export(true, false, fields, ProjectConfiguration.TaskFilters.AllTasks));
		string designServerID = design.ServerID;

		// A member's resource, the site's user of the same number as the task's item.
		Resource carol = ProjectController.AddResource(ws.Project, ws.Project.TimeTable.ID, "carol", "", "Carol", "C", designServerID, Resource.ROLES.Member);
		ProjectController.Remove(ws.Project, carol.ID);
		Assert.True(connection.Synchronize());

		Assert.Equal(designServerID, design.ServerID);
		Assert.Equal("Design", item(designServerID).Values["Title"]);
	}

	[Fact]
	public void Publish_WithAProxySet_ReachesTheSiteThroughIt()
	{
		// The proxy values are shared across the process, so the previous ones are kept and then
		// restored in finally for the tests that follow.
		string server = ApplicationConfiguration.ProxyServerValue;
		int port = ApplicationConfiguration.ProxyPortValue;
		// The proxy settings dialog stores the values; the labels keep their texts.
		Uri site = new Uri(mServer.Url);
		// The proxy is pointed at the server's own host and port, so requests that go through the
		// proxy still reach the site.
		ApplicationConfiguration.ProxyServerValue = site.Host;
		ApplicationConfiguration.ProxyPortValue = site.Port;
		try
		{
			Workspace ws = sharedWorkspace(switches(new FieldSwitch("DN", "", "Name", true, true)));
			ProjectController.AddTask(ws.Project, ws.Project.TaskRoot.ID, 0, "Design");

			Assert.True(new SP.Connection(ws).Publish(false));
			// Two items: the project row and the single task.
			Assert.Equal(2, mList.Items.Count);
		}
		finally
		{
			ApplicationConfiguration.ProxyServerValue = server;
			ApplicationConfiguration.ProxyPortValue = port;
		}
	}

	[Fact]
	public void Report_ToADashboardList_SendsTheBaselineDatesOfTheEstimates()
	{
		// A dashboard list (custom list) with the columns the dashboard report fills in.
		SiteList dashboard = mServer.Site.AddList("Dashboard", "", 100);
		foreach (string column in new[] { "ProjectName", "BaselineStartDate", "BaselineEndDate", "ActualStartDate", "ActualEndDate", "ForecastedEndDate", "OriginalProjectDueDate",
			"CurrentProjectDueDate", "ProjectStatus", "ProjectCompletion", "Duration", "ProjectHealthOverallStatus", "ProjectHealthScheduleVarianceSta",
			"ProjectHealthCostVarianceStatus", "ProjectOriginalBudgetBAC", "ProjectCurrentExpenseAC", "ProjectEarnedValueEV", "LinkToProjectSite" })
		{
			// The columns are added as text fields, which is why the dates are read back as
			// strings below.
			dashboard.Fields.Add(new SiteList.Field { Name = column, DisplayName = column, Type = "Text" });
		}
		Workspace ws = sharedWorkspace("");
		ProjectController.AddTask(ws.Project, ws.Project.TaskRoot.ID, 0, "Design");
		// As the report dialog does with Seed Estimates ticked, for the dashboard list picked.
		ProjectController.ScheduleToEstimates(ws.Project);
		SP.Connection connection = new SP.Connection(ws);
		// The requestor targets the dashboard list by its ID on the same site that holds the task
		// list.
		connection.ReportRequestor = new SP.ReportRequestor(new Uri(mServer.Url), dashboard.ID);
		connection.ReportRequestor.ReportType = ReportTypes.Bamboo;

		Assert.True(connection.Report());

		// Report writes exactly one item for the project. Single fails if there are none or
		// several.
		SiteList.Item report = dashboard.Items.Single();
		Assert.NotEmpty((string)report.Values["BaselineStartDate"]);
		Assert.NotEmpty((string)report.Values["BaselineEndDate"]);
		// The original due date is filled from the same baseline end date.
		Assert.Equal(report.Values["BaselineEndDate"], report.Values["OriginalProjectDueDate"]);
	}

	// The connection of a new workspace, with tasks of the names given, exported to the list staying
	// connected, with the name field.
	private IConnection exported(out Workspace ws, params string[] tasks)
	{
		// Tasks are added at increasing indexes, so they keep the order given. With no names
		// passed, only the project row reaches the list.
		string fields = switches(new FieldSwitch("DN", "", "Name", true, true));
		ws = sharedWorkspace(fields);
		for (int i = 0; i < tasks.Length; i++)
		{
			ProjectController.AddTask(ws.Project, ws.Project.TaskRoot.ID, i, tasks[i]);
		}
		IConnection connection = ConnectionFactory.CreateConnection(ws);
		// Export's first argument is true, so the connection stays live for the Synchronize calls
		// the caller makes.
		Assert.True(connection.Export(true, false, fields, ProjectConfiguration.TaskFilters.AllTasks));
		return connection;
	}

	[Fact]
	public void Synchronize_AfterUndoOfAnUpdatedAdd_PostsTheTaskNoMoreThanOnce_AndRemovesItsItem()
	{
		Workspace ws;
		IConnection connection = exported(out ws);
		Task extra = ProjectController.AddTask(ws.Project, ws.Project.TaskRoot.ID, 0, "Extra");
		Assert.True(connection.Synchronize());
		// Counts the items holding "Extra" in any column, so a second posting of the task shows up
		// as 2.
		Func<int> items = () => mList.Items.Count(i => i.Values.ContainsValue("Extra"));

		// As Edit → Undo does: once (the Update's step), then until the task is gone.
		ProjectController.Undo(ws.Project, ws.ProjectHistory);
		Assert.True(connection.Synchronize());
		// Undoing only the server-ID step must not make Synchronize post the task again as a new
		// item.
		Assert.Equal(1, items());
		// Undo runs until the task's add is also undone. The history check stops the loop if the
		// steps run out first.
		while (ws.ProjectHistory.Count > 0 && ws.Project.FindTask(extra.ID) != null)
		{
			ProjectController.Undo(ws.Project, ws.ProjectHistory);
		}
		Assert.True(connection.Synchronize());
		// Once the add itself is undone, the task is gone, so its item is removed from the list.
		Assert.Equal(0, items());
	}

	[Fact]
	public void Synchronize_AfterUndoOfAStayConnectedImport_KeepsTheListsItems()
	{
		string fields = switches(new FieldSwitch("DN", "", "Name", true, true));
		Workspace published = sharedWorkspace(fields);
		ProjectController.AddTask(published.Project, published.Project.TaskRoot.ID, 0, "Design");
		Assert.True(new SP.Connection(published).Publish(false));
		// A snapshot of the published items, compared by identity at the end.
		SiteList.Item[] items = mList.Items.ToArray();

		Workspace ws = sharedWorkspace(fields);
		// The wizard's filter: the project row goes to the list only under AllTasks or SummaryOnly.
		ws.ServerTaskFilter = ProjectConfiguration.TaskFilters.TasksAndMilestones;
		SP.Connection connection = new SP.Connection(ws);
		// Stay-connected import. Its steps go into the workspace's history, so Undo below removes
		// the imported tasks.
		Assert.True(connection.Import(true, fields));
		ProjectController.Undo(ws.Project, ws.ProjectHistory);
		Assert.True(connection.Synchronize());

		// Undoing the import must not be read as deleting tasks, so the list keeps the same items
		// in the same order.
		Assert.Equal(items, mList.Items);
	}

	[Fact]
	public void Synchronize_AfterUndoOfAnItemAnUpdateBroughtIn_KeepsTheItemOnTheList()
	{
		Workspace ws;
		IConnection connection = exported(out ws);
		// Another party adds an item on the list; the Update brings it in.
		mList.Items.Add(new SiteList.Item { ID = 99, Created = DateTime.UtcNow, Modified = DateTime.UtcNow, AuthorID = mServer.Site.Owner.ID, EditorID = mServer.Site.Owner.ID, Values = { { "Title", "Extra" } } });
		Assert.True(connection.Synchronize());

		// Edit → Undo twice, as a user does: the Update's server ID, then its add.
		ProjectController.Undo(ws.Project, ws.ProjectHistory);
		ProjectController.Undo(ws.Project, ws.ProjectHistory);
		// After both undos, no task holds the item's server ID any more.
		Assert.Null(ws.Project.FindTaskByServerID("99"));
		Assert.True(connection.Synchronize());
		// The item came from the site, so undoing its arrival leaves exactly one copy on the list.
		Assert.Single(mList.Items, i => i.Values.ContainsValue("Extra"));
	}

	[Theory]
	[InlineData(false)]
	[InlineData(true)]
	public void Synchronize_AfterUndosOfAnUpdateThatTookInAnItemsNewName_KeepsThatNameOnTheList(bool renamedFirst)
	{
		Workspace ws;
		IConnection connection = exported(out ws, "M1");
		Task m1 = ws.Project.Tasks.Single(t => t.DisplayName == "M1");
		if (renamedFirst)
		{
			// The user renames the task; the Update posts the name.
			ProjectController.ChangeDisplayName(ws.Project, m1, "M1 mine");
			Assert.True(connection.Synchronize());
		}
		// Another party renames the item after the share; the Update takes the name in.
		Thread.Sleep(1100);
		SiteList.Item renamed = item(m1.ServerID);
		renamed.Values["Title"] = "M1 server";
		// The new Modified time marks the item as changed on the site.
		renamed.Modified = DateTime.UtcNow;
		Assert.True(connection.Synchronize());

		// Edit → Undo once (the take-in) after the user's rename, else twice (then the share's server IDs).
		ProjectController.Undo(ws.Project, ws.ProjectHistory);
		if (!renamedFirst)
		{
			// Without the user's own rename there is an extra history step (the share's server
			// IDs), so a second Undo is needed to reach the same point.
			ProjectController.Undo(ws.Project, ws.ProjectHistory);
		}
		Assert.True(connection.Synchronize());
		// The name taken in from the site must survive the undos and not be overwritten by the
		// earlier local name.
		Assert.Equal("M1 server", item(m1.ServerID).Values["Title"]);
	}
}
