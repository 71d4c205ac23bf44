using System;
using System.IO;
using System.Threading;
using DorveNex;
using IxlaRen;
using SymeRix;
using ValsaFen.Interfaces;
using Xunit;
using Task = SymeRix.Task;

public class ValsaFenTests
{
	// A shared folder as the share wizard names it, \\host\share\: on Mono the first folder of the
	// temp path plays the host, and MONO_IOMAP maps the backslashes.
	internal static string newShare()
	{
		string dir = Path.Combine(Path.GetTempPath(), "lwg" + Guid.NewGuid().ToString("N"));
		Directory.CreateDirectory(dir);
		return @"\\" + dir.TrimStart('/').Replace('/', '\\') + @"\";
	}

	[Fact]
	public void LocalWorkgroup_Published_Subscribed_ChangeSynchronizedBack()
	{
		Workspace owner = new Workspace();
		Task design = ProjectController.AddTask(owner.Project, owner.Project.TaskRoot.ID, 0, "Design");
		ProjectController.AddTask(owner.Project, owner.Project.TaskRoot.ID, 1, "Build");

		// As the share wizard does: the Local work group target, Connect to the folder, Publish.
		owner.ServerType = ServerTypes.Local;
		IConnection publisher = new ValsaFen.Implementations.Local.Connection(owner);
		Assert.True(publisher.Connect(new Uri(newShare() + owner.ID + @"\")));
		Assert.True(publisher.Publish(false));
		Assert.Equal(ServerTypes.LocalNetwork, owner.ServerType);

		// As an invitation is opened: a workspace made from it subscribes to the folder.
		Workspace member = new Workspace(owner.ToInvitation());
		Assert.True(new ValsaFen.Implementations.Local.Connection(member).Subscribe());
		Assert.Equal(owner.Project.Tasks.Count, member.Project.Tasks.Count);
		Task memberDesign = member.Project.FindTask(design.ID);
		Assert.Equal("Design", memberDesign.DisplayName);

		// Stamps are kept to the second, and the later change wins a merge.
		Thread.Sleep(1100);
		ProjectController.ChangeDisplayName(member.Project, memberDesign, "Design review");
		Assert.True(new ValsaFen.Implementations.Local.Connection(member).Synchronize());
		Assert.Equal("Design review", memberDesign.DisplayName);

		Assert.True(new ValsaFen.Implementations.Local.Connection(owner).Synchronize());
		Assert.Equal("Design review", owner.Project.FindTask(design.ID).DisplayName);
	}

	[Fact]
	public void LocalWorkgroup_StoreGone_SubscribeAndSynchronizeFail()
	{
		Workspace owner = new Workspace();
		owner.ServerType = ServerTypes.Local;
		string folder = newShare() + owner.ID + @"\";
		IConnection publisher = new ValsaFen.Implementations.Local.Connection(owner);
		Assert.True(publisher.Connect(new Uri(folder)));
		Assert.True(publisher.Publish(false));
		Workspace member = new Workspace(owner.ToInvitation());

		Directory.Delete(folder, true);

		Assert.False(new ValsaFen.Implementations.Local.Connection(member).Subscribe());
		Assert.False(new ValsaFen.Implementations.Local.Connection(owner).Synchronize());
		Assert.False(Directory.Exists(folder));
	}

	[Fact]
	public void LocalWorkgroup_UnshareRemovingTheWorkspace_DeletesItsFolder()
	{
		Workspace owner = new Workspace();
		string folder = newShare() + owner.ID + @"\";
		IConnection publisher = new ValsaFen.Implementations.Local.Connection(owner);
		Assert.True(publisher.Connect(new Uri(folder)));
		Assert.True(publisher.Publish(false));
		Assert.True(Directory.Exists(folder));

		// As Unshare's Remove Workspace does.
		Assert.True(ConnectionFactory.CreateConnection(owner).DeleteWorkspace());

		Assert.False(Directory.Exists(folder));
	}

	[Fact]
	public void LocalWorkgroup_TaskRemovedAgainByTheOtherAfterAnUndoneRemovalWasUpdated_StaysRemovedInBothCopiesAndTheStore()
	{
		Workspace owner = new Workspace();
		string build = ProjectController.AddTask(owner.Project, owner.Project.TaskRoot.ID, 0, "Build").ID;
		IConnection publisher = new ValsaFen.Implementations.Local.Connection(owner);
		Assert.True(publisher.Connect(new Uri(newShare() + owner.ID + @"\")));
		Assert.True(publisher.Publish(false));
		Workspace member = new Workspace(owner.ToInvitation());
		Assert.True(new ValsaFen.Implementations.Local.Connection(member).Subscribe());
		Action<Workspace[]> update = copies => Array.ForEach(copies, ws => Assert.True(new ValsaFen.Implementations.Local.Connection(ws).Synchronize()));
		ProjectController.Remove(owner.Project, build);
		update(new[] { owner, member });
		// As Edit → Undo does; both copies update, then the other copy removes the task again.
		ProjectController.Undo(owner.Project, owner.ProjectHistory);
		update(new[] { owner, member });
		ProjectController.Remove(member.Project, build);
		update(new[] { member, owner, member });
		Workspace read = new Workspace(owner.ToInvitation());
		Assert.True(new ValsaFen.Implementations.Local.Connection(read).Subscribe());
		Assert.All(new[] { owner, member, read }, w => Assert.Null(w.Project.FindTask(build)));
	}
}
