/*
 * Drives the workspaces view and its dialogs as a user would: it sets tree selections and check
 * boxes, clicks commands, and answers modal dialogs through DialogAnswer. Everything runs against
 * the real Domain. Each test runs inside withCatalogueKept, which saves the catalogue files first
 * and restores them afterwards, then re-runs Domain's static initializer so the next test loads
 * the restored state. Catalogue builds a folder with a project and a group with a person, then
 * shows the view in a form so its trees load. Private commands of the view are reached by
 * reflection through their field names.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using DorveNex;
using GaldaBex;
using MinoNor;
using SolveRex;
using TDINETMemberModel;
using Xunit;

public class SolveRexTests
{
	// The catalogue files are the user's own; keep whatever was there, put it back, and load the
	// domain from it again. The program's start makes their folder when it starts its log: so do
	// the tests.
	internal static void withCatalogueKept(Action action)
	{
		// The three catalogue files the Domain writes. Each test may change any of them.
		string[] paths = { DomainConfiguration.LocalDataStoreWorkspaces, DomainConfiguration.LocalDataStoreTemplates, DomainConfiguration.LocalDataStorePeople };
		MeldaNo.Logger.Initialize();
		byte[][] before = new byte[paths.Length][];
		for (int i = 0; i < paths.Length; i++)
			before[i] = File.Exists(paths[i]) ? File.ReadAllBytes(paths[i]) : null;
		try { action(); }
		finally
		{
			// The log is shut down before the files are put back.
			MeldaNo.Logger.Shutdown();
			for (int i = 0; i < paths.Length; i++)
			{
				if (before[i] != null) File.WriteAllBytes(paths[i], before[i]);
				else if (File.Exists(paths[i])) File.Delete(paths[i]);
			}
			// Invoking the type initializer re-runs Domain's static constructor, so its cached
			// state is reloaded from the restored files instead of keeping what the test made.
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
		/// <summary>
		/// The view only fills its trees once it is shown inside a form, which the constructor does
		/// last.
		/// </summary>
		public Form Form = new Form();
		public WorkspacesView View = new WorkspacesView();

		public Catalogue()
		{
			Folder = Domain.CreateProjectFolder(DomainConfiguration.RootID);
			Folder.DisplayName = "Clients";
			Project = Domain.CreateWorkspace(Folder.ID);
			Project.DisplayName = "Website";
			Group = Domain.CreatePeopleFolder(DomainConfiguration.RootID);
			// A new Guid is used as the member's ID, so each run creates a distinct person.
			Member member = new Member(Guid.NewGuid().ToString());
			member.DisplayName = "Ann Lee";
			member.Email = "ann@example.test";
			Person = Domain.CreatePerson(Group.ID, member);
			Form.Controls.Add(View);
			Form.Show();
		}

		public TreeView Tree(string name)
		{
			// Searches all nested controls by name. Indexing [0] throws if the tree is missing, so
			// a renamed control fails the test at once.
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
				// Tree nodes carry item IDs as their Name, so Nodes[id] finds a child by its item
				// ID.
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
				// Records every item the view reports as selected, in order, for the final assert.
				c.View.AfterItemSelected += (sender, item) => selected.Add(item);
				TreeView tree = c.Tree("treeProjects");
				TreeNode folderNode = tree.Nodes[0].Nodes[c.Folder.ID];

				tree.SelectedNode = folderNode.Nodes[c.Project.ID];
				Assert.Same(c.Project.IWorkspace, c.View.WorkingContext.CurrentWorkspace);
				Assert.Same(c.Project, c.View.WorkingContext.CurrentWorkspaceLeaf);

				// Selecting a folder clears the current workspace and records the folder instead.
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

				// Ticking the folder cascades to its project's node, which makes the project
				// active and opens its workspace.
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
				// Selecting the project comes first, because a ticked person is added to the
				// current project.
				c.Tree("treeProjects").SelectedNode = c.Tree("treeProjects").Nodes[0].Nodes[c.Folder.ID].Nodes[c.Project.ID];
				TreeNode personNode = c.Tree("treePeople").Nodes[0].Nodes[c.Group.ID].Nodes[c.Person.ID];

				// One tick adds the person both as a channel member and as a project resource, and
				// unticking removes both.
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
				// The new template is expected in the last row, since the first row is the blank
				// entry.
				int row = list.Items.Count - 1;
				Assert.Equal("Weekly plan", list.Items[row].Text);

				list.Items[row].Selected = true;
				Assert.True(dialog.HasWorkspaceTemplate);
				Assert.Same(template, dialog.WorkspaceTemplate);

				// Moving the selection to the blank first row and clearing the template row leaves
				// no template chosen.
				list.Items[0].Selected = true;
				list.Items[row].Selected = false;
				Assert.False(dialog.HasWorkspaceTemplate);
				Assert.Null(dialog.WorkspaceTemplate);
			}
		});
	}
	[Fact]
	public void WorkspacesView_NewProject_StartsOnTheDateChosenInItsDialog()
	{
		withCatalogueKept(() =>
		{
			using (Catalogue c = new Catalogue())
			using (new DialogAnswer("ChooseWorkspaceTemplate", f =>
			{
				((DateTimePicker)f.Controls.Find("dateTimePicker1", true)[0]).Value = new DateTime(2030, 1, 7, 14, 35, 0);
				((Button)f.Controls.Find("ButtonOK", true)[0]).PerformClick();
			}))
			{
				c.View.NewWorkspace();
				// The chosen day is kept, but the time of day is replaced by 08:00, so 14:35 on 7
				// January becomes 08:00.
				Assert.Equal(new DateTime(2030, 1, 7, 8, 0, 0), c.View.WorkingContext.CurrentWorkspace.Project.DateStart.ToDateTime());
			}
		});
	}
	[Fact]
	public void WorkspacesView_RemovingAnUntickedFolder_ClosesTheTickedProjectsInIt()
	{
		withCatalogueKept(() =>
		{
			using (Catalogue c = new Catalogue())
			using (new DialogAnswer("Remove Project?", f => f.DialogResult = DialogResult.Yes))
			{
				TreeView tree = c.Tree("treeProjects");
				TreeNode folderNode = tree.Nodes[0].Nodes[c.Folder.ID];
				// Only the project is ticked. The folder is left unticked but is the node that
				// gets removed.
				folderNode.Nodes[c.Project.ID].Checked = true;
				IWorkspace website = c.Project.IWorkspace;
				Assert.Contains(website, c.View.WorkingContext.Workspaces);

				tree.SelectedNode = folderNode;
				c.View.RemoveWorkspace();
				// Removing the folder also deletes the project inside it from the Domain and
				// closes its open workspace.
				Assert.Null(Domain.GetItem(c.Project.ID));
				Assert.DoesNotContain(website, c.View.WorkingContext.Workspaces);
			}
		});
	}
	// Shows the People panel with the catalogue's person selected, as a click on them does, and
	// gives the view's command of that name.
	private static C1.Win.C1Command.C1Command selectPersonFor(Catalogue c, string command)
	{
		C1.Win.C1Command.C1NavBar navBar = (C1.Win.C1Command.C1NavBar)c.View.Controls.Find("navBar", true)[0];
		navBar.SelectedButton = ((C1.Win.C1Command.C1NavBarPanel)c.View.Controls.Find("panelPeople", true)[0]).Button;
		c.Tree("treePeople").SelectedNode = c.Tree("treePeople").Nodes[0].Nodes[c.Group.ID].Nodes[c.Person.ID];
		// The command is a private field of the view, read by reflection. A wrong name makes
		// GetField return null, and the call then fails.
		return (C1.Win.C1Command.C1Command)typeof(WorkspacesView).GetField(command, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(c.View);
	}

	[Fact]
	public void WorkspacesView_EditingAPerson_ShowsTheNewNameInTheTree()
	{
		withCatalogueKept(() =>
		{
			using (Catalogue c = new Catalogue())
			using (new DialogAnswer("EditPerson", f =>
			{
				// The edit dialog is found by name, and its name box is a direct child of the
				// form.
				f.Controls["textBoxDisplayName"].Text = "Ann Green";
				((Button)f.Controls["buttonOK"]).PerformClick();
			}))
			{
				selectPersonFor(c, "commandEdit").PerformClick();
				Assert.Equal("Ann Green", c.Tree("treePeople").SelectedNode.Text);
			}
		});
	}
	[Fact]
	public void WorkspacesView_GoToOnAPerson_LeavesThePersonAsItIs()
	{
		withCatalogueKept(() =>
		{
			using (Catalogue c = new Catalogue())
			{
				selectPersonFor(c, "commandGoToSource").PerformClick();
				// The go-to command on a person must not change the person's stored name.
				Assert.Equal("Ann Lee", c.Person.DisplayName);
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

	[Fact]
	public void WorkspacesView_NewProject_UndoneUntilItStops_KeepsItsNameFirstTaskAndCreator()
	{
		withCatalogueKept(() =>
		{
			using (Catalogue c = new Catalogue())
			using (new DialogAnswer("ChooseWorkspaceTemplate", f =>
			{
				f.Controls.Find("textBoxProjectName", true)[0].Text = "Blank12";
				((Button)f.Controls.Find("ButtonOK", true)[0]).PerformClick();
			}))
			{
				c.View.NewWorkspace();
				IWorkspace ws = c.View.WorkingContext.CurrentWorkspace;
				// Adds a task after the first one so there is at least one step to undo.
				SymeRix.ProjectController.AddTask(ws.Project, ws.Project.TaskRoot.ID, 1, "Design");
				// As Edit → Undo does, more often than there are steps.
				for (int i = 0; i < 10; i++) SymeRix.ProjectController.Undo(ws.Project, ws.ProjectHistory);
				// The project row named in the dialog and the first task made with the project
				// survive. Only the later steps are undone.
				Assert.Equal(new[] { "Blank12", "New Task" }, ws.Project.Tasks.Select(t => t.DisplayName));
				// The creator's resource, added when the project was made, is also kept.
				Assert.NotNull(ws.Project.FindResource(ws.Channel.CurrentMember.ID));
			}
		});
	}

	[Fact]
	public void WorkspacesView_MSProjectImportAsANewProjectAndNewTemplate_UndoneUntilTheyStop_KeepWhatWasMade()
	{
		withCatalogueKept(() =>
		{
			Workspace planned = new Workspace();
			// With AddNewTasks set, the task added below is kept by the exporter.
			planned.AddNewTasks = true;
			SymeRix.ProjectController.AddTask(planned.Project, planned.Project.TaskRoot.ID, -1, "Design");
			ValneMex.MSProject.Integrator export = new ValneMex.MSProject.Integrator(planned);
			string autoClose = UIConfiguration.AutoCloseUpdateIntelliGanttReportValue;
			// The option is set so the progress report closes on its own during the import. The
			// old value is restored in finally.
			UIConfiguration.AutoCloseUpdateIntelliGanttReportValue = "1";
			try
			{
				Assert.True(export.Export());
				using (Catalogue c = new Catalogue())
				{
					// The project made, then Edit → Undo more often than there are steps.
					Func<IWorkspace> undone = () =>
					{
						IWorkspace ws = c.View.WorkingContext.CurrentWorkspace;
						for (int i = 0; i < 10; i++) SymeRix.ProjectController.Undo(ws.Project, ws.ProjectHistory);
						return ws;
					};
					// File → Import of the MS Project file, named Imp13, into a new project under All Projects.
					c.Tree("treeProjects").SelectedNode = c.Tree("treeProjects").Nodes[0];
					using (new DialogAnswer("ImportExport", wizard =>
					{
						((C1.Win.C1List.C1Combo)wizard.Controls.Find("comboBoxTarget", true)[0]).SelectedIndex = 2;
						((C1.Win.C1Input.C1Button)wizard.Controls.Find("uButtonOK", true)[0]).PerformClick();
						wizard.Controls.Find("uTextTDProjName", true)[0].Text = "Imp13";
						((C1.Win.C1Input.C1Button)wizard.Controls.Find("uButtonOK", true)[0]).PerformClick();
					}))
					using (BelteVelTests.answerOpenFileDialog(export.Filename))
					using (new DialogAnswer("UpdatingIntelliGantt", dialog => { }))
					{
						// Opens the import wizard, which the answers above drive through two
						// pages, then the file dialog and the progress dialog.
						c.View.ImportWorkspace();
					}
					IWorkspace imported = undone();
					Assert.Equal(new[] { "Imp13", "Design" }, imported.Project.Tasks.Select(t => t.DisplayName));

					// Templates → New Template.
					((C1.Win.C1Command.C1NavBar)c.View.Controls.Find("navBar", true)[0]).SelectedButton = ((C1.Win.C1Command.C1NavBarPanel)c.View.Controls.Find("panelTemplates", true)[0]).Button;
					((C1.Win.C1Command.C1Command)typeof(WorkspacesView).GetField("commandNewTemplate", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(c.View)).PerformClick();
					IWorkspace template = undone();
					// The template keeps its default name and its creator's resource even after
					// undoing past its start.
					Assert.Equal(WorkspaceConfiguration.NewTemplate, template.Project.DisplayName);
					Assert.NotNull(template.Project.FindResource(template.Channel.CurrentMember.ID));
				}
			}
			finally
			{
				UIConfiguration.AutoCloseUpdateIntelliGanttReportValue = autoClose;
				// The exported file is deleted whether or not the asserts pass.
				File.Delete(export.Filename);
			}
		});
	}
}
