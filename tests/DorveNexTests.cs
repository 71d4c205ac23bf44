/*
 * Round-trip tests for Workspace. Each test builds a workspace in memory and adds tasks through
 * ProjectController. It writes the workspace with ToFile to a temporary file and reopens it
 * through the Uri constructor, then compares settings, model IDs and tasks. Other tests cover
 * invitations written by ToInvitation and read by Invitation, the task and resource checks in
 * Utilities.PassFilter, Undo after opening, and task costs after a save. Every test that writes a
 * file deletes it in finally, so a failed assertion leaves nothing behind.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using DorveNex;
using GaldaBex;
using IxlaRen;
using SymeRix;
using Xunit;

public class DorveNexTests
{
	/// <summary>
	/// Returns a path in the temp folder that has not been used yet: a fresh Guid followed by the
	/// given extension, so tests running in parallel get different files.
	/// </summary>
	private static string tempFile(string extension)
	{
		return Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString() + extension);
	}

	[Fact]
	public void Workspace_WithTasks_SavedToFile_OpensIntoNewWorkspace()
	{
		string file = tempFile(".igworkspace");
		try
		{
			Workspace ws = new Workspace();
			// The ampersand and angle brackets check that markup characters in the name come back
			// unchanged.
			ws.DisplayName = "Plan & <build>";
			ws.Notes = "first release";
			ws.ServerType = ServerTypes.Local;
			ws.ServerTaskFilter = ProjectConfiguration.TaskFilters.Late;
			ws.DesktopResourceFilterContains = new List<string> { "ann", "bob" };
			// Design goes in at index 0 and Build at index 1, both directly under the task root.
			Task design = ProjectController.AddTask(ws.Project, ws.Project.TaskRoot.ID, 0, "Design");
			Task build = ProjectController.AddTask(ws.Project, ws.Project.TaskRoot.ID, 1, "Build");

			Assert.True(ws.ToFile(file));

			Workspace back = new Workspace(new Uri(file));
			Assert.Equal(ws.ID, back.ID);
			Assert.Equal("Plan & <build>", back.DisplayName);
			Assert.Equal("first release", back.Notes);
			Assert.Equal(ServerTypes.Local, back.ServerType);
			Assert.Equal(ProjectConfiguration.TaskFilters.Late, back.ServerTaskFilter);
			Assert.Equal(new[] { "ann", "bob" }, back.DesktopResourceFilterContains);
			Assert.Equal(ws.Channel.ID, back.Channel.ID);
			Assert.Equal(ws.Project.ID, back.Project.ID);
			Assert.Equal(ws.Library.ID, back.Library.ID);
			Assert.Equal(ws.Forum.ID, back.Forum.ID);
			Assert.Equal(ws.Hyperlinks.ID, back.Hyperlinks.ID);
			// The count is three: the two added tasks plus the task root, which Tasks also holds.
			Assert.Equal(3, back.Project.Tasks.Count);
			Assert.Equal("Design", back.Project.FindTask(design.ID).DisplayName);
			Assert.Equal("Build", back.Project.FindTask(build.ID).DisplayName);
		}
		finally
		{
			File.Delete(file);
		}
	}

	[Fact]
	public void Workspace_GivenNewModelIDs_SavesAndOpensUnderTheNewIDs()
	{
		// The same ToFile and Uri round trip is used here under the template extension.
		string file = tempFile(".igtemplate");
		try
		{
			Workspace ws = new Workspace();
			ProjectController.AddTask(ws.Project, ws.Project.TaskRoot.ID, 0, "Design");
			string projectID = ws.Project.ID;
			// New model IDs are made before saving, so the reopened file must carry the new
			// project ID and not the old one.
			ws.GenerateNewModelIDs();
			Assert.NotEqual(projectID, ws.Project.ID);
			Assert.True(ws.ToFile(file));

			Workspace back = new Workspace(new Uri(file));
			Assert.Equal(ws.Project.ID, back.Project.ID);
			// The first entry is the task root, whose display name is empty, and the task added
			// before the new IDs is still there.
			Assert.Equal(new[] { "", "Design" }, back.Project.Tasks.Select(t => t.DisplayName));
		}
		finally
		{
			File.Delete(file);
		}
	}

	[Fact]
	public void Workspace_FromMissingOrNonFileUri_KeepsItsDefaults()
	{
		// A fresh Guid path names a file that does not exist, so nothing is read and the display
		// name keeps DomainConfiguration.NewWorkspace.
		Workspace missing = new Workspace(new Uri(tempFile(".igworkspace")));
		Assert.Equal(GaldaBex.DomainConfiguration.NewWorkspace, missing.DisplayName);
		// An http Uri is not read: FromURI returns false for it.
		Assert.False(missing.FromURI(new Uri("http://127.0.0.1/ws.igworkspace")));
	}

	[Fact]
	public void PassFilter_ServerTaskFilters_PickTheirKindsOfTask_AndResourceFilterPicksAssignees()
	{
		Project project = new Project();
		Task task = ProjectController.AddTask(project, project.TaskRoot.ID, 0, "Build");
		// A zero Duration makes this task a milestone for the filters below.
		Task milestone = ProjectController.AddTask(project, project.TaskRoot.ID, 1, "Done", new MelmeVex.Duration(0));
		// The same moment is passed as both dates that PassFilter takes.
		MelmeVex.ISODateTime now = new MelmeVex.ISODateTime(true);

		Assert.True(DorveNex.Utilities.PassFilter(ProjectConfiguration.TaskFilters.TasksOnly, project, task, now, now));
		Assert.False(DorveNex.Utilities.PassFilter(ProjectConfiguration.TaskFilters.TasksOnly, project, milestone, now, now));
		Assert.True(DorveNex.Utilities.PassFilter(ProjectConfiguration.TaskFilters.MilestonesOnly, project, milestone, now, now));
		Assert.False(DorveNex.Utilities.PassFilter(ProjectConfiguration.TaskFilters.MilestonesOnly, project, task, now, now));
		Assert.True(DorveNex.Utilities.PassFilter(ProjectConfiguration.TaskFilters.TasksAndMilestones, project, milestone, now, now));
		// A new task with no progress passes Incomplete and fails Complete.
		Assert.True(DorveNex.Utilities.PassFilter(ProjectConfiguration.TaskFilters.Incomplete, project, task, now, now));
		Assert.False(DorveNex.Utilities.PassFilter(ProjectConfiguration.TaskFilters.Complete, project, task, now, now));

		// The resource is added to the project's time table with the Member role; its ID is what
		// the resource filter list matches.
		Resource ann = ProjectController.AddResource(project, project.TimeTable.ID, "ann", "ann@example.com", "Ann", "A", Resource.ROLES.Member);
		ProjectController.AssignResource(project, task, ann, 0.0, 1.0);
		// The resource filter passes a task when any list entry names one of its assignees, so an
		// unknown entry does no harm; the milestone has no assignment and fails.
		Assert.True(DorveNex.Utilities.PassFilter(project, task, new List<string> { "gone", "ann" }));
		Assert.False(DorveNex.Utilities.PassFilter(project, milestone, new List<string> { "gone", "ann" }));
	}

	[Fact]
	public void Invitation_WrittenAndReadBack_JoinsTheSameWorkspace()
	{
		string file = tempFile(".iginvite");
		try
		{
			Workspace ws = new Workspace();
			ws.DisplayName = "Shared plan";
			ws.Notes = "for the team";
			ws.ServerType = ServerTypes.Local;
			// The server location set here is carried by the invitation and checked after joining.
			ws.ServerID = "//server/share/plan";

			// ToInvitation builds the invitation, and Write returns true once it is written to the
			// path.
			Assert.True(ws.ToInvitation().Write(file));

			Invitation back = new Invitation(file);
			// Reading through the constructor records the source path in LastFilename.
			Assert.Equal(file, back.LastFilename);
			// Joining builds a workspace from the invitation with the same workspace ID and the
			// same IDs for its channel, project, library, forum and hyperlinks.
			Workspace joined = new Workspace(back);
			Assert.Equal(ws.ID, joined.ID);
			Assert.Equal("Shared plan", joined.DisplayName);
			Assert.Equal("for the team", joined.Notes);
			Assert.Equal(ServerTypes.Local, joined.ServerType);
			Assert.Equal("//server/share/plan", joined.ServerID);
			Assert.Equal(ws.Channel.ID, joined.Channel.ID);
			Assert.Equal(ws.Project.ID, joined.Project.ID);
			Assert.Equal(ws.Library.ID, joined.Library.ID);
			Assert.Equal(ws.Forum.ID, joined.Forum.ID);
			Assert.Equal(ws.Hyperlinks.ID, joined.Hyperlinks.ID);
		}
		finally
		{
			File.Delete(file);
		}
	}

	[Fact]
	public void Invitation_ReadOfAFileThatIsNoInvitation_Fails()
	{
		string file = tempFile(".iginvite");
		try
		{
			// Plain text instead of an invitation document.
			File.WriteAllText(file, "not xml");
			Invitation invitation = new Invitation();
			// Read returns false and LastFilename stays null, so a failed read names no source
			// file.
			Assert.False(invitation.Read(file));
			Assert.Null(invitation.LastFilename);
		}
		finally
		{
			File.Delete(file);
		}
	}

	// The project read from its file is no undo step.
	[Fact]
	public void Workspace_SavedAndOpened_EditUndoneTwice_KeepsTheTasksRead()
	{
		string file = tempFile(".igworkspace");
		try
		{
			Workspace ws = new Workspace();
			Task design = ProjectController.AddTask(ws.Project, ws.Project.TaskRoot.ID, 0, "Design");
			Task build = ProjectController.AddTask(ws.Project, ws.Project.TaskRoot.ID, 1, "Build");
			Assert.True(ws.ToFile(file));

			Workspace back = new Workspace(new Uri(file));
			// This finish-to-start link with zero days of lag is the only edit, so the first Undo
			// removes it.
			ProjectController.AssignSuccessor(back.Project, design.ID, build.ID, Link.SubTypes.FinishToStart, new MelmeVex.Duration(0, MelmeVex.Duration.DISPLAYFORMAT.Days));
			// As Edit → Undo twice does.
			ProjectController.Undo(back.Project, back.ProjectHistory);
			// The second Undo has no step left, so the tasks read from the file must remain.
			ProjectController.Undo(back.Project, back.ProjectHistory);
			Assert.Empty(back.Project.Links);
			Assert.Equal(new[] { "", "Design", "Build" }, back.Project.Tasks.Select(t => t.DisplayName));
		}
		finally
		{
			File.Delete(file);
		}
	}

	[Fact]
	public void NewWorkspace_TasksWithRatedResourceOrOwnCost_CostSameWhenWrittenAndReadAgain()
	{
		Workspace ws = new Workspace();
		Task task = ProjectController.AddTask(ws.Project, ws.Project.TaskRoot.ID, 0, "Build");
		Resource ann = ProjectController.AddResource(ws.Project, ws.Project.TimeTable.ID, "ann", "ann@example.com", "Ann", "A", Resource.ROLES.Member);
		// The first task gets its cost through an assignment whose first number is 50.0, where the
		// earlier test used 0.0; the second task gets its cost from ChangeCost with 100.0.
		ProjectController.AssignResource(ws.Project, task, ann, 50.0, 1.0);
		Task own = ProjectController.AddTask(ws.Project, ws.Project.TaskRoot.ID, 1, "Design");
		ProjectController.ChangeCost(ws.Project, own, 100.0);
		string file = tempFile(".igworkspace");
		try
		{
			Assert.True(ws.ToFile(file));
			Project back = new Workspace(new Uri(file)).Project;
			// Costs are compared to six decimal places, so small rounding in the written text
			// passes while a changed cost fails.
			Assert.Equal(task.Cost, back.FindTask(task.ID).Cost, 6);
			Assert.Equal(own.Cost, back.FindTask(own.ID).Cost, 6);
		}
		finally
		{
			File.Delete(file);
		}
	}
}
