using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using GaldaBex;
using MinoNor;
using SolveRex;
using TDINETMemberModel;
using Xunit;

public class SolveRexTests
{
	// The catalogue files are the user's own; keep whatever was there, put it back, and load the
	// domain from it again.
	private static void withCatalogueKept(Action action)
	{
		string[] paths = { DomainConfiguration.LocalDataStoreWorkspaces, DomainConfiguration.LocalDataStoreTemplates, DomainConfiguration.LocalDataStorePeople };
		Directory.CreateDirectory(BaseConfiguration.LocalDataDirectory);
		byte[][] before = new byte[paths.Length][];
		for (int i = 0; i < paths.Length; i++)
			before[i] = File.Exists(paths[i]) ? File.ReadAllBytes(paths[i]) : null;
		try { action(); }
		finally
		{
			for (int i = 0; i < paths.Length; i++)
			{
				if (before[i] != null) File.WriteAllBytes(paths[i], before[i]);
				else if (File.Exists(paths[i])) File.Delete(paths[i]);
			}
			typeof(Domain).TypeInitializer.Invoke(null, null);
		}
	}

	// A domain with a project folder holding a project, and a group holding a person; the view
	// loads its trees when its window is shown.
	private class Catalogue : IDisposable
	{
		public Folder Folder;
		public Leaf Project;
		public Folder Group;
		public Leaf Person;
		public Form Form = new Form();
		public WorkspacesView View = new WorkspacesView();

		public Catalogue()
		{
			Folder = Domain.CreateProjectFolder(DomainConfiguration.RootID);
			Folder.DisplayName = "Clients";
			Project = Domain.CreateWorkspace(Folder.ID);
			Project.DisplayName = "Website";
			Group = Domain.CreatePeopleFolder(DomainConfiguration.RootID);
			Member member = new Member(Guid.NewGuid().ToString());
			member.DisplayName = "Ann Lee";
			member.Email = "ann@example.test";
			Person = Domain.CreatePerson(Group.ID, member);
			Form.Controls.Add(View);
			Form.Show();
		}

		public TreeView Tree(string name)
		{
			return (TreeView)View.Controls.Find(name, true)[0];
		}

		public void Dispose()
		{
			Form.Dispose();
		}
	}

	[Fact]
	public void WorkspacesView_Load_FillsTheTreesFromTheDomain()
	{
		withCatalogueKept(() =>
		{
			using (Catalogue c = new Catalogue())
			{
				TreeNode root = c.Tree("treeProjects").Nodes[0];
				Assert.Equal(DomainConfiguration.RootID, root.Name);
				TreeNode project = root.Nodes[c.Folder.ID].Nodes[c.Project.ID];
				Assert.Equal("Website", project.Text);
				TreeNode person = c.Tree("treePeople").Nodes[0].Nodes[c.Group.ID].Nodes[c.Person.ID];
				Assert.Equal("Ann Lee", person.Text);
			}
		});
	}

	[Fact]
	public void WorkspacesView_SelectingAProject_MakesItTheCurrentWorkspace_AndAFolderClearsIt()
	{
		withCatalogueKept(() =>
		{
			using (Catalogue c = new Catalogue())
			{
				List<Item> selected = new List<Item>();
				c.View.AfterItemSelected += (sender, item) => selected.Add(item);
				TreeView tree = c.Tree("treeProjects");
				TreeNode folderNode = tree.Nodes[0].Nodes[c.Folder.ID];

				tree.SelectedNode = folderNode.Nodes[c.Project.ID];
				Assert.Same(c.Project.IWorkspace, c.View.WorkingContext.CurrentWorkspace);
				Assert.Same(c.Project, c.View.WorkingContext.CurrentWorkspaceLeaf);

				tree.SelectedNode = folderNode;
				Assert.Null(c.View.WorkingContext.CurrentWorkspace);
				Assert.Same(c.Folder, c.View.WorkingContext.CurrentWorkspaceFolder);
				Assert.Equal(new Item[] { c.Project, c.Folder }, selected.ToArray());
			}
		});
	}

	[Fact]
	public void WorkspacesView_TickingAFolder_OpensItsProjects_AndUntickingClosesThem()
	{
		withCatalogueKept(() =>
		{
			using (Catalogue c = new Catalogue())
			{
				TreeNode folderNode = c.Tree("treeProjects").Nodes[0].Nodes[c.Folder.ID];

				folderNode.Checked = true;
				Assert.True(folderNode.Nodes[c.Project.ID].Checked);
				Assert.True(c.Project.IsActive);
				Assert.Contains(c.Project.IWorkspace, c.View.WorkingContext.Workspaces);

				folderNode.Checked = false;
				Assert.False(c.Project.IsActive);
				Assert.DoesNotContain(c.Project.IWorkspace, c.View.WorkingContext.Workspaces);
			}
		});
	}

	[Fact]
	public void WorkspacesView_TickingAPerson_AddsThemToTheCurrentProject_AndUntickingRemovesThem()
	{
		withCatalogueKept(() =>
		{
			using (Catalogue c = new Catalogue())
			{
				c.Tree("treeProjects").SelectedNode = c.Tree("treeProjects").Nodes[0].Nodes[c.Folder.ID].Nodes[c.Project.ID];
				TreeNode personNode = c.Tree("treePeople").Nodes[0].Nodes[c.Group.ID].Nodes[c.Person.ID];

				personNode.Checked = true;
				Assert.NotNull(c.Project.IWorkspace.Channel.FindMember(c.Person.ID));
				Assert.NotNull(c.Project.IWorkspace.Project.FindResource(c.Person.ID));

				personNode.Checked = false;
				Assert.Null(c.Project.IWorkspace.Channel.FindMember(c.Person.ID));
				Assert.Null(c.Project.IWorkspace.Project.FindResource(c.Person.ID));
			}
		});
	}

	[Fact]
	public void ChooseWorkspaceTemplate_FirstRowIsBlank_LaterRowsAreTheTemplates()
	{
		withCatalogueKept(() =>
		{
			Leaf template = Domain.CreateTemplate(DomainConfiguration.RootID);
			template.DisplayName = "Weekly plan";
			using (ChooseWorkspaceTemplate dialog = new ChooseWorkspaceTemplate())
			{
				dialog.Show();
				ListView list = (ListView)dialog.Controls.Find("listTemplates", true)[0];
				int row = list.Items.Count - 1;
				Assert.Equal("Weekly plan", list.Items[row].Text);

				list.Items[row].Selected = true;
				Assert.True(dialog.HasWorkspaceTemplate);
				Assert.Same(template, dialog.WorkspaceTemplate);

				list.Items[0].Selected = true;
				list.Items[row].Selected = false;
				Assert.False(dialog.HasWorkspaceTemplate);
				Assert.Null(dialog.WorkspaceTemplate);
			}
		});
	}

	[Fact]
	public void WorkspacesView_ProjectSharedToSharePoint_OffersGoToSource()
	{
		withCatalogueKept(() =>
		{
			using (Catalogue c = new Catalogue())
			{
				// As the share wizard leaves a project shared to a SharePoint site.
				c.Project.IsLocal = false;
				c.Project.IsShared = true;
				c.Project.IWorkspace.ServerType = IxlaRen.ServerTypes.SharePoint2007;

				c.Tree("treeProjects").SelectedNode = c.Tree("treeProjects").Nodes[0].Nodes[c.Folder.ID].Nodes[c.Project.ID];

				C1.Win.C1Command.C1Command goTo = (C1.Win.C1Command.C1Command)typeof(WorkspacesView).GetField("commandGoToSource", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).GetValue(c.View);
				Assert.True(goTo.Enabled);
			}
		});
	}
}
