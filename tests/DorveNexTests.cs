using System;
using System.Collections.Generic;
using System.IO;
using DorveNex;
using GaldaBex;
using IxlaRen;
using SymeRix;
using Xunit;

public class DorveNexTests
{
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
			ws.DisplayName = "Plan & <build>";
			ws.Notes = "first release";
			ws.ServerType = ServerTypes.Local;
			ws.ServerTaskFilter = ProjectConfiguration.TaskFilters.Late;
			ws.DesktopResourceFilterContains = new List<string> { "ann", "bob" };
			Task design = ProjectController.AddTask(ws.Project, "", 0, "Design");
			Task build = ProjectController.AddTask(ws.Project, "", 1, "Build");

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
			Assert.Equal("Design", back.Project.FindTask(design.ID).DisplayName);
			Assert.Equal("Build", back.Project.FindTask(build.ID).DisplayName);
		}
		finally
		{
			File.Delete(file);
		}
	}

	[Fact]
	public void Workspace_FromMissingOrNonFileUri_KeepsItsDefaults()
	{
		Workspace missing = new Workspace(new Uri(tempFile(".igworkspace")));
		Assert.Equal(GaldaBex.DomainConfiguration.NewWorkspace, missing.DisplayName);
		Assert.False(missing.FromURI(new Uri("http://127.0.0.1/ws.igworkspace")));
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
			ws.ServerID = "//server/share/plan";

			Assert.True(ws.ToInvitation().Write(file));

			Invitation back = new Invitation(file);
			Assert.Equal(file, back.LastFilename);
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
			File.WriteAllText(file, "not xml");
			Invitation invitation = new Invitation();
			Assert.False(invitation.Read(file));
			Assert.Null(invitation.LastFilename);
		}
		finally
		{
			File.Delete(file);
		}
	}
}
