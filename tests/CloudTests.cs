using System;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using BelteVel.Forms;
using DorveNex;
using GaldaBex;
using IxlaRen;
using MelmeVex;
using MinoNor;
using S3StandIn;
using ValsaFen.Implementations.Common;
using SymeRix;
using TDINETMemberModel;
using ValsaFen.Common;
using ValsaFen.Interfaces;
using Xunit;
using Cloud = ValsaFen.Implementations.Cloud;
using Task = SymeRix.Task;

/// <summary>
/// The Cloud work group against the stand-in S3 store (stubs/S3) on 127.0.0.1.
/// </summary>
public class CloudTests
{
	// One store for the run: the connections' S3 clients are made once, with the address the
	// setting holds then.
	private static readonly S3Server sStore = startStore();

	private static S3Server startStore()
	{
		S3Server store = new S3Server(0);
		store.Start();
		CloudWorkGroupConfiguration.S3URL = store.Url;
		return store;
	}

	private static Workspace published(params string[] tasks)
	{
		Workspace owner = new Workspace();
		for (int i = 0; i < tasks.Length; i++)
			ProjectController.AddTask(owner.Project, owner.Project.TaskRoot.ID, i, tasks[i]);
		owner.ServerType = ServerTypes.Cloud;
		Assert.True(new Cloud.Connection(owner).Publish(false));
		return owner;
	}

	// The workspace's object in the store: its key is the workspace's ID, its bucket the ServerID.
	private static string postCount(Workspace ws)
	{
		S3Server.StoredObject stored = sStore.Buckets[ws.ServerID][ws.ID + "." + BaseConfiguration.WorkspaceFileExtension];
		return stored.Metadata.Single(m => m.Key == "PostCount").Value;
	}

	[Fact]
	public void CloudWorkgroup_Published_Subscribed_ChangeSynchronizedBack()
	{
		Workspace owner = published("Design", "Build");
		Task design = owner.Project.Tasks.Cast<Task>().Single(t => t.DisplayName == "Design");
		Assert.Equal(CloudWorkGroupConfiguration.S3URL + "/" + owner.ServerID + "/" + owner.ID + "." + BaseConfiguration.WorkspaceFileExtension, owner.ServerURL);
		Assert.Equal("1", postCount(owner));

		Workspace member = new Workspace(owner.ToInvitation());
		Assert.True(new Cloud.Connection(member).Subscribe());
		Task memberDesign = member.Project.FindTask(design.ID);
		Assert.Equal("Design", memberDesign.DisplayName);

		Thread.Sleep(1100);
		ProjectController.ChangeDisplayName(member.Project, memberDesign, "Design review");
		Assert.True(new Cloud.Connection(member).Synchronize());
		// Each post counts on from the one it read.
		Assert.Equal("2", postCount(member));

		Assert.True(new Cloud.Connection(owner).Synchronize());
		Assert.Equal("Design review", owner.Project.FindTask(design.ID).DisplayName);
	}

	// The owner's published copy and a member's, whose project row the member renamed later and updated.
	private static Workspace[] renamedByMember(string name)
	{
		Workspace owner = published("Design");
		Workspace member = new Workspace(owner.ToInvitation());
		Assert.True(new Cloud.Connection(member).Subscribe());
		Thread.Sleep(1100);
		ProjectController.ChangeDisplayName(member.Project, member.Project.TaskRoot, name);
		Assert.True(new Cloud.Connection(member).Synchronize());
		return new[] { owner, member };
	}

	[Fact]
	public void CloudWorkgroup_ProjectRowRenamedLaterInOneCopy_TheOtherTakesTheNameOnUpdate()
	{
		Workspace owner = renamedByMember("LanR Plan")[0];
		Assert.True(new Cloud.Connection(owner).Synchronize());
		Assert.Equal("LanR Plan", owner.Project.TaskRoot.DisplayName);
	}

	[Fact]
	public void CloudWorkgroup_ProjectRowRenamedInOneCopy_TaskAddedLaterInTheOther_BothKeepTheNameOnUpdate()
	{
		Workspace[] copies = renamedByMember("CloudS v3");
		Thread.Sleep(1100);
		ProjectController.AddTask(copies[0].Project, copies[0].Project.TaskRoot.ID, 1, "AliceTask");
		update(copies);
		Assert.Equal(new[] { "CloudS v3", "CloudS v3" }, copies.Select(w => w.Project.TaskRoot.DisplayName));
	}

	[Fact]
	public void CloudWorkgroup_SubtaskDependencyAndTimesheetAddedOnHeldItemsInOneCopy_TheOtherTakesThemOnUpdate()
	{
		Workspace owner = published("Design", "Build");
		Resource ann = ProjectController.AddResource(owner.Project, owner.Project.TimeTable.ID, "ann", "ann@example.com", "Ann", "A", Resource.ROLES.Member);
		Assert.True(new Cloud.Connection(owner).Synchronize());
		Workspace member = new Workspace(owner.ToInvitation());
		Assert.True(new Cloud.Connection(member).Subscribe());

		Task design = owner.Project.Tasks.Single(t => t.DisplayName == "Design");
		ProjectController.AddTask(owner.Project, design.ID, 0, "Sketch");
		ProjectController.AssignSuccessor(owner.Project, design.ID, owner.Project.Tasks.Single(t => t.DisplayName == "Build").ID, Link.SubTypes.FinishToStart, new Duration(0, Duration.DISPLAYFORMAT.Days));
		ProjectController.AddTimeSheet(owner.Project, ann, design);
		update(new[] { owner, member });
		Func<Workspace, string> held = ws => string.Join(" ", ws.Project.Tasks.Select(t => t.DisplayName + "<" + t.ParentID)
			.Concat(ws.Project.Links.Select(l => l.SourceID + ">" + l.SinkID))
			.Concat(ws.Project.FindAllTimeSheetsForTask(ws.Project.TaskRoot).Select(s => s.ID)));
		Assert.Equal(held(owner), held(member));
	}

	[Fact]
	public void CloudWorkgroup_TaskRemovedInEachCopy_StaysRemovedAfterUpdate_AlsoWhenSavedAndReopened()
	{
		Workspace owner = published("Design", "Build");
		Workspace member = new Workspace(owner.ToInvitation());
		Assert.True(new Cloud.Connection(member).Subscribe());
		Func<string, string> id = name => owner.Project.Tasks.Cast<Task>().Single(t => t.DisplayName == name).ID;
		ProjectController.Remove(member.Project, id("Build"));
		Assert.True(new Cloud.Connection(member).Synchronize());

		// The owner removes the other task, and the program is closed and started again before Update.
		ProjectController.Remove(owner.Project, id("Design"));
		string file = System.IO.Path.GetTempFileName();
		Assert.True(owner.ToFile(file));
		Workspace reopened = new Workspace(new Uri(file));
		System.IO.File.Delete(file);
		Assert.True(new Cloud.Connection(reopened).Synchronize());
		Assert.Equal(new[] { "" }, reopened.Project.Tasks.Select(t => t.DisplayName));
	}

	// The owner's published copy of Design and Build and a member's, and the ID of Build.
	private static Workspace[] subscribed(out string build)
	{
		Workspace owner = published("Design", "Build");
		Workspace member = new Workspace(owner.ToInvitation());
		Assert.True(new Cloud.Connection(member).Subscribe());
		build = owner.Project.Tasks.Cast<Task>().Single(t => t.DisplayName == "Build").ID;
		return new[] { owner, member };
	}

	// Updates each copy, the owner's first.
	private static void update(Workspace[] copies)
	{
		foreach (Workspace ws in copies)
			Assert.True(new Cloud.Connection(ws).Synchronize());
	}

	[Fact]
	public void CloudWorkgroup_RemovalUndoneAfterUpdate_TaskHeldAgainByBothCopies()
	{
		string build;
		Workspace[] copies = subscribed(out build);
		Workspace owner = copies[0], member = copies[1];
		ProjectController.Remove(owner.Project, build);
		update(copies);
		Assert.Null(member.Project.FindTask(build));

		// As Edit → Undo does.
		ProjectController.Undo(owner.Project, owner.ProjectHistory);
		update(copies);
		Assert.NotNull(owner.Project.FindTask(build));
		Assert.NotNull(member.Project.FindTask(build));
	}

	[Fact]
	public void CloudWorkgroup_EditAndAddUndoneAfterUpdate_BothCopiesHoldTheOldValueAndNotTheAddedTask()
	{
		string build;
		Workspace[] copies = subscribed(out build);
		Project project = copies[0].Project;
		Thread.Sleep(1100);
		ProjectController.ChangeDisplayName(project, project.FindTask(build), "Build2");
		update(copies);
		Thread.Sleep(1100);
		ProjectController.Undo(project, copies[0].ProjectHistory);
		update(copies);
		Assert.Equal(new[] { "Build", "Build" }, copies.Select(w => w.Project.FindTask(build).DisplayName));

		ProjectController.AddTask(project, project.TaskRoot.ID, 2, "Extra");
		update(copies);
		ProjectController.Undo(project, copies[0].ProjectHistory);
		update(copies);
		Assert.Equal(new[] { false, false }, copies.Select(w => w.Project.Tasks.Cast<Task>().Any(t => t.DisplayName == "Extra")));
	}

	[Fact]
	public void CloudWorkgroup_AccountSuspended_SynchronizeRefusedNothingPosted()
	{
		Workspace owner = published("Design");
		// The store's suspendedUserIDs bucket names suspended licences, <licence ID>.txt.
		S3 store = new S3("", "");
		store.EnsureBucketIsCreated("suspendedUserIDs");
		store.PutObjectInline("suspendedUserIDs", ".txt", new byte[0], "text/plain");
		try
		{
			IConnection connection = new Cloud.Connection(owner);
			Assert.False(connection.Synchronize());
			Assert.Equal(ErrorCodes.AccountSuspended, connection.ActivityReporter.Status);
			Assert.Equal("1", postCount(owner));
		}
		finally
		{
			store.DeleteObject("suspendedUserIDs", ".txt");
		}
	}

	[Fact]
	public void ShareWizard_CloudWorkgroup_TickedPoolPerson_BecomesAMemberOfTheSharedProjectToInvite()
	{
		string autoClose = UIConfiguration.AutoCloseShareReportValue;
		UIConfiguration.AutoCloseShareReportValue = "1";
		SolveRexTests.withCatalogueKept(() =>
		{
			Member ann = new Member(Guid.NewGuid().ToString());
			ann.DisplayName = "Ann Lee";
			ann.Email = "ann@example.test";
			Leaf person = Domain.CreatePerson(Domain.CreatePeopleFolder(DomainConfiguration.RootID).ID, ann);
			Workspace ws = new Workspace();
			try
			{
				using (ImportExport wizard = new ImportExport(new WorkingContext(), ws, ImportExport.ImportExportActions.share, ImportExport.ImportExportTargets.unknown))
				// The share's report dialog closes itself; nothing to answer, but none may hold the run.
				using (new DialogAnswer("ShareReporter", dialog => { }))
				{
					Func<string, Control> control = name => wizard.Controls.Find(name, true).Single();
					wizard.ActiveLeaf = new Leaf(DomainConfiguration.RootID, ws);
					wizard.Show();
					// Share targets: SharePoint, Basecamp, Local work group, Cloud work group.
					((C1.Win.C1List.C1Combo)control("comboBoxTarget")).SelectedIndex = 3;
					((Button)control("uButtonOK")).PerformClick();
					((Button)control("uButtonOK")).PerformClick();
					// The invitation page: the person ticked in the pool is a member to invite.
					((TreeView)control("treeViewResourcePool")).Nodes.Find(person.ID, true).Single().Checked = true;
					Assert.Contains(ann.ID, ((CheckedListBox)control("checkedListBoxCurrentMembers")).CheckedItems.Cast<Member>().Select(m => m.ID));
				}
				// And a member of the project in the store, as one who joins reads it.
				Workspace joined = new Workspace(ws.ToInvitation());
				Assert.True(new Cloud.Connection(joined).Subscribe());
				Assert.True(joined.Channel.HasMember(ann.ID));
			}
			finally
			{
				UIConfiguration.AutoCloseShareReportValue = autoClose;
			}
		});
	}

	[Fact]
	public void CloudWorkgroup_OtherCopysAddRenameAndRemovalUndoneAfterUpdate_BothCopiesKeepThem()
	{
		string build;
		Workspace[] copies = subscribed(out build);
		ProjectController.Remove(copies[0].Project, build);
		ProjectController.AddTask(copies[0].Project, copies[0].Project.TaskRoot.ID, 2, "Extra");
		Thread.Sleep(1100);
		ProjectController.ChangeDisplayName(copies[0].Project, copies[0].Project.Tasks.Single(t => t.DisplayName == "Design"), "Design2");
		update(copies);
		Thread.Sleep(1100);
		// As Edit → Undo does, in the copy the Update brought them to; then that copy updates first.
		ProjectController.Undo(copies[1].Project, copies[1].ProjectHistory);
		update(new[] { copies[1], copies[0] });
		Assert.Equal(new[] { ",Design2,Extra", ",Design2,Extra" }, copies.Select(w => string.Join(",", w.Project.Tasks.Select(t => t.DisplayName))));
	}

	// The project read from the store at subscribe is no undo step.
	[Fact]
	public void CloudWorkgroup_UndoRightAfterSubscribe_UpdateKeepsEveryTaskInTheStoreAndTheOwnersCopy()
	{
		string build;
		Workspace[] copies = subscribed(out build);
		// As Edit → Undo does, in the member's copy; then that copy updates first.
		ProjectController.Undo(copies[1].Project, copies[1].ProjectHistory);
		update(new[] { copies[1], copies[0] });
		Assert.Equal(new[] { ",Design,Build", ",Design,Build" }, copies.Select(w => string.Join(",", w.Project.Tasks.Select(t => t.DisplayName))));
	}

	[Fact]
	public void CloudWorkgroup_TaskRemovedAgainByTheOtherAfterAnUndoneRemovalWasUpdated_StaysRemovedInBothCopiesAndTheStore()
	{
		string build;
		Workspace[] copies = subscribed(out build);
		ProjectController.Remove(copies[0].Project, build);
		update(copies);
		// As Edit → Undo does; both copies update, then the other copy removes the task again.
		ProjectController.Undo(copies[0].Project, copies[0].ProjectHistory);
		update(copies);
		ProjectController.Remove(copies[1].Project, build);
		update(new[] { copies[1], copies[0], copies[1] });
		Workspace read = new Workspace(copies[0].ToInvitation());
		Assert.True(new Cloud.Connection(read).Subscribe());
		Assert.Equal(new[] { false, false, false }, copies.Concat(new[] { read }).Select(w => w.Project.FindTask(build) != null));
	}

	[Fact]
	public void CloudWorkgroup_StoreOutOfReach_SynchronizeReportsAFailedGet()
	{
		Workspace owner = published("Design");
		// The requestors' S3 client, pointed at a free port of a store never started.
		System.Reflection.BindingFlags hidden = System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Static | System.Reflection.BindingFlags.Instance;
		object client = typeof(S3).GetField("m_objS3", hidden).GetValue(typeof(Cloud.Requestor).GetField("sAmazon", hidden).GetValue(null));
		System.Reflection.PropertyInfo url = client.GetType().GetProperty("Url");
		object reached = url.GetValue(client);
		url.SetValue(client, new S3Server(0).Url + "/soap");
		try
		{
			IConnection connection = new Cloud.Connection(owner);
			Assert.False(connection.Synchronize());
			Assert.Equal(ErrorCodes.GetFailed, connection.ActivityReporter.Status);
		}
		finally
		{
			url.SetValue(client, reached);
		}
	}
}
