/*
 * Tests for Domain's template and people catalogue and for WorkingContext. One test saves a
 * folder, a template with a task and a person, reruns Domain's static constructor to reload from
 * the catalogue files, and checks what comes back. The MoveItem tests insert into a flat list in
 * which each folder's children follow it, and the last test checks the order of the workspace
 * selection events.
 */
using System;
using System.Collections.Generic;
using System.IO;
using C1.C1Zip;
using DorveNex;
using GaldaBex;
using MinoNor;
using TDINETMemberModel;
using Xunit;

public class MinoNorTests
{
	// Runs Domain's static constructor again: fresh lists, then the load from the catalogue files,
	// as at program start.
	private static void reloadDomain()
	{
		// Invoking TypeInitializer reruns the static constructor on the type already loaded.
		typeof(Domain).TypeInitializer.Invoke(null, null);
	}

	[Fact]
	public void Domain_FolderTemplateAndPerson_SavedAndReloaded()
	{
		SolveRexTests.withCatalogueKept(() =>
		{
			Folder folder = Domain.CreateTemplateFolder(DomainConfiguration.RootID);
			folder.DisplayName = "Plans";
			Leaf template = Domain.CreateTemplate(folder.ID);
			template.DisplayName = "Weekly plan";
			SymeRix.Task kickoff = SymeRix.ProjectController.AddTask(template.IWorkspace.Project, template.IWorkspace.Project.TaskRoot.ID, 0, "Kickoff");
			Member member = new Member(Guid.NewGuid().ToString());
			member.DisplayName = "Ann Lee";
			member.Email = "ann@example.test";
			member.HourlyRate = 42.5;
			Folder group = Domain.CreatePeopleFolder(DomainConfiguration.RootID);
			Domain.CreatePerson(group.ID, member);
			// Both the template's local data and the catalogue are saved before the reload, which
			// reads only from disk.
			Domain.SaveTemplatesLocalData();
			Domain.SaveAll();

			// After the reload, everything is looked up again by ID instead of through the
			// references held above.
			reloadDomain();

			Folder folderBack = Domain.FindFolder(folder.ID);
			Assert.NotNull(folderBack);
			Assert.Equal("Plans", folderBack.DisplayName);
			Leaf templateBack = Domain.FindTemplate(template.ID);
			Assert.NotNull(templateBack);
			Assert.Equal("Weekly plan", templateBack.DisplayName);
			Assert.Equal(folder.ID, templateBack.ParentID);
			Assert.Contains(templateBack, Domain.GetTemplateChildren(folder.ID));
			// Its workspace loads from its own archive; the user named in LocalID must be a member
			// there, or the load would keep asking who the user is.
			Workspace check = new Workspace();
			// The archive is opened directly and closed after FromZip.
			C1ZipFile zip = new C1ZipFile(templateBack.LocalDataStore);
			check.FromZip(zip);
			zip.Close();
			// The first line of LocalID holds the user's ID, which must name a member of the
			// archived channel.
			Assert.NotNull(check.Channel.FindMember(File.ReadAllLines(templateBack.LocalDataDirectory + "LocalID")[0]));
			Assert.Equal("Kickoff", templateBack.IWorkspace.Project.FindTask(kickoff.ID).DisplayName);
			Leaf personBack = Domain.FindPerson(member.ID);
			Assert.NotNull(personBack);
			Assert.Equal("Ann Lee", personBack.DisplayName);
			Assert.Equal("ann@example.test", personBack.Email);
			Assert.Equal(42.5, personBack.HourlyRate);
			Assert.Equal(group.ID, personBack.ParentID);
			// The template's local data directory is deleted so no template files stay on disk.
			Directory.Delete(templateBack.LocalDataDirectory, true);
		});
		// Reloading again after the catalogue is restored brings Domain back in line with the
		// files.
		reloadDomain();
	}

	[Fact]
	public void Domain_MoveItem_ToTheRoot_GoesAfterThePreviousFoldersChildren()
	{
		Folder a = new Folder(DomainConfiguration.RootID, "a", "A");
		Folder a1 = new Folder("a", "a1", "A1");
		Folder b = new Folder(DomainConfiguration.RootID, "b", "B");
		List<Item> list = new List<Item> { a, a1, b };

		Folder x = new Folder("a", "x", "X");
		// Index 1 among root items is after folder a, whose child a1 follows it, so x lands after
		// a1 and before b.
		Domain.MoveItem(list, x, DomainConfiguration.RootID, 1);

		Assert.Equal(new[] { "a", "a1", "x", "b" }, list.ConvertAll(i => i.ID).ToArray());
	}

	[Fact]
	public void Domain_MoveItem_IntoNestedFolder_StopsAtTheFolderEnd()
	{
		Folder a = new Folder(DomainConfiguration.RootID, "a", "A");
		Folder a1 = new Folder("a", "a1", "A1");
		Folder a2 = new Folder("a", "a2", "A2");
		Folder b = new Folder(DomainConfiguration.RootID, "b", "B");
		List<Item> list = new List<Item> { a, a1, a2, b };

		Folder x = new Folder(DomainConfiguration.RootID, "x", "X");
		// Index 1 inside a puts x between a1 and a2; index 9 is past a's children, so y goes at
		// the end of a, before b, and gets a as parent.
		Domain.MoveItem(list, x, "a", 1);
		Folder y = new Folder(DomainConfiguration.RootID, "y", "Y");
		Domain.MoveItem(list, y, "a", 9);

		Assert.Equal(new[] { "a", "a1", "x", "a2", "y", "b" }, list.ConvertAll(i => i.ID).ToArray());
		Assert.Equal("a", y.ParentID);
	}

	[Fact]
	public void WorkingContext_SelectingWorkspace_RaisesBeforeThenAfter()
	{
		WorkingContext wc = new WorkingContext();
		wc.Enabled = true;
		List<string> seen = new List<string>();
		wc.BeforeWorkspaceSelected += (s, iw) => seen.Add("before " + (iw == null ? "none" : iw.ID) + " current " + (wc.CurrentWorkspace == null ? "none" : wc.CurrentWorkspace.ID));
		wc.AfterWorkspaceSelected += (s, iw) => seen.Add("after " + iw.ID + " current " + wc.CurrentWorkspace.ID);
		Workspace ws = new Workspace();
		// The leaf holds the workspace under the catalogue root.
		Leaf leaf = new Leaf(DomainConfiguration.RootID, ws);

		wc.CurrentWorkspaceLeaf = leaf;
		// Selecting the same leaf again raises no further events.
		wc.CurrentWorkspaceLeaf = leaf;

		// Before is raised with no workspace while none is current; After is raised with the new
		// workspace, which is current by then.
		Assert.Equal(new[] { "before none current none", "after " + ws.ID + " current " + ws.ID }, seen.ToArray());
	}
}
