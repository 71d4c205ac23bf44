using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using BelteVel.Forms;
using GaldaBex;
using MinoNor;
using DorveNex;
using MelmeVex;
using SymeRix;
using TDINETMemberModel;
using ValneMex;
using Xunit;
using Task = SymeRix.Task;
using Mm = Mindjet.MindManager.Interop;

public class ValneMexTests
{
	private const int cDay = 8 * 3600;

	// Monday 1 January 2024, 08:00, the start of a working day of the five-day calendar.
	private static ISODateTime monday(int addDays)
	{
		return new ISODateTime(new DateTime(2024, 1, 1, 8, 0, 0).AddDays(addDays));
	}

	/// <summary>
	/// A local workspace, as a user makes it, with Design before Build, and Ann Lee on Build.
	/// </summary>
	private static Workspace plan()
	{
		Workspace ws = new Workspace();
		Task design = ProjectController.AddTask(ws.Project, ws.Project.TaskRoot.ID, -1, "Design", new Duration(2 * cDay, Duration.DISPLAYFORMAT.Days), monday(0));
		Task build = ProjectController.AddTask(ws.Project, ws.Project.TaskRoot.ID, -1, "Build", new Duration(3 * cDay, Duration.DISPLAYFORMAT.Days), monday(0));
		Assert.NotNull(ProjectController.AssignSuccessor(ws.Project, design.ID, build.ID, Link.SubTypes.FinishToStart, new Duration()));
		Resource ann = ProjectController.AddResource(ws.Project, ws.Project.TimeTable.ID, "ann@example.com", "ann@example.com", "Ann Lee", "AL", Resource.ROLES.Member);
		Assert.NotNull(ProjectController.AssignResource(ws.Project, build, ann, ann.HourlyRate, 1.0));
		return ws;
	}

	private static Task task(Workspace ws, string name)
	{
		return ws.Project.Tasks.Single(t => t.DisplayName == name);
	}

	private static void assertSameTask(Workspace expected, Workspace actual, string name)
	{
		Assert.Equal(task(expected, name).DateStart.ToDateTime(), task(actual, name).DateStart.ToDateTime());
		Assert.Equal(task(expected, name).DateFinish.ToDateTime(), task(actual, name).DateFinish.ToDateTime());
	}

	private static void assertAnnOnBuild(Workspace ws)
	{
		Task build = task(ws, "Build");
		Assert.Equal(new[] { "Ann Lee" }, build.AssignedResources.Select(r => r.DisplayName).ToArray());
		Assert.Empty(task(ws, "Design").AssignedResources);
	}

	/// <summary>
	/// The workspace exported to an MS Project file, and that file imported into a new workspace.
	/// </summary>
	private static Workspace exportedAndImported(Workspace ws)
	{
		ValneMex.MSProject.Integrator export = new ValneMex.MSProject.Integrator(ws);
		string file = null;
		try
		{
			Assert.True(export.Export());
			file = export.Filename;
			Assert.True(File.Exists(file));

			Workspace back = new Workspace();
			IIntegrator import = new ValneMex.MSProject.Integrator(back);
			Assert.True(import.UpdateIntelliGantt(file));
			return back;
		}
		finally
		{
			if (file != null)
			{
				File.Delete(file);
			}
		}
	}

	/// <summary>
	/// A summary added at the end of the workspace with these subtasks under it; the last subtask.
	/// </summary>
	private static Task addSummary(Workspace ws, string name, params string[] subtasks)
	{
		Task summary = ProjectController.AddTask(ws.Project, ws.Project.TaskRoot.ID, -1, name);
		return subtasks.Select(subtask => ProjectController.AddTask(ws.Project, summary.ID, -1, subtask)).ToList().Last();
	}

	/// <summary>
	/// Phase One (Gather Needs, Write Spec) and Phase Two (Build, Test) exported through the export
	/// wizard, staying connected or with the summary picked, then the action on that workspace,
	/// Write Spec and the file.
	/// </summary>
	private static void withPhasesExported(string summary, Action<Workspace, Task, string> action)
	{
		Workspace ws = new Workspace();
		ws.AddNewTasks = true;
		Task writeSpec = addSummary(ws, "Phase One", "Gather Needs", "Write Spec");
		addSummary(ws, "Phase Two", "Build", "Test");
		withExport(ws, summary, file => action(ws, writeSpec, file));
	}

	// The outline of the workspace's tasks: each task's level and name.
	private static string[] outline(Workspace ws)
	{
		return ws.Project.Tasks.Where(t => t.ID != ws.Project.TaskRoot.ID).Select(t => t.IndentLevel + " " + t.DisplayName).ToArray();
	}

	[Fact]
	public void Workspace_ExportedToMSProject_ImportsIntoNewWorkspaceWithTasksLinksAndAssignment()
	{
		Workspace ws = plan();
		ws.AddNewTasks = true;
		ws.AddMembersAsResources = true;
		Workspace back = exportedAndImported(ws);

		Assert.Equal(new[] { "Design", "Build" }, back.Project.Tasks.Where(t => t.ID != back.Project.TaskRoot.ID).Select(t => t.DisplayName).ToArray());
		assertSameTask(ws, back, "Design");
		assertSameTask(ws, back, "Build");
		Link link = back.Project.SuccessorLinks.Single();
		Link sent = ws.Project.SuccessorLinks.Single();
		Assert.Equal(ws.Project.FindTask(sent.SinkID).DisplayName, back.Project.FindTask(link.SinkID).DisplayName);
		Assert.Equal(ws.Project.FindTask(sent.SourceID).DisplayName, back.Project.FindTask(link.SourceID).DisplayName);
		Assert.Equal(Link.SubTypes.FinishToStart, link.SubType);
		assertAnnOnBuild(back);
		Assert.Equal("ann@example.com", back.Project.FindResourceByDisplayName("Ann Lee").Email);
	}

	[Fact]
	public void Workspace_WithASummaryExportedToMSProject_ImportsWithItsSubtasksUnderIt()
	{
		Workspace ws = new Workspace();
		ws.AddNewTasks = true;
		addSummary(ws, "Summary", "Sub A", "Sub B");
		Workspace back = exportedAndImported(ws);
		Assert.Equal(new[] { "Summary", "Summary" }, new[] { "Sub A", "Sub B" }.Select(name => back.Project.FindTask(task(back, name).ParentID).DisplayName).ToArray());
	}

	[Fact]
	public void WriteToDesktop_OfATaskAddedUnderTheLastSubtaskOfAFirstSummary_ReadsBackUnderThatSubtask()
	{
		withPhasesExported(null, (ws, writeSpec, file) =>
		{
			ProjectController.AddTask(ws.Project, writeSpec.ID, -1, "Sign Off");

			Assert.True(new ValneMex.MSProject.Integrator(ws).UpdateDesktop());
			Workspace back = new Workspace();
			Assert.True(new ValneMex.MSProject.Integrator(back).UpdateIntelliGantt(ws.DesktopURL));
			Assert.True(new ValneMex.MSProject.Integrator(ws).UpdateIntelliGantt());
			Assert.Equal(new[] { "Write Spec", "Write Spec" }, new[] { back, ws }.Select(w => w.Project.FindTask(task(w, "Sign Off").ParentID).DisplayName).ToArray());
		});
	}

	[Fact]
	public void MSProjectUpdate_FromMissingFile_FailsAndKeepsTheWorkspace()
	{
		Workspace ws = plan();
		IIntegrator import = new ValneMex.MSProject.Integrator(ws);

		Assert.False(import.UpdateIntelliGantt(Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString() + ".mpp")));

		Assert.Equal(2, ws.Project.Tasks.Count(t => t.ID != ws.Project.TaskRoot.ID));
	}

	[Fact]
	public void MSProjectUpdate_ByFileName_KeepsTheWorkspacesHyperlinks()
	{
		withMSProjectImport(ws =>
		{
			ElteNo.HyperlinksController.AddLink(ws.Hyperlinks, "http://example.com/spec", "Spec", "");
			Assert.True(new ValneMex.MSProject.Integrator(ws).UpdateIntelliGantt(ws.DesktopURL));
			Assert.Single(ws.Hyperlinks.Items);
		});
	}

	[Fact]
	public void MSProjectImport_OfAnAssignmentAtAThirdOfADay_TakesItsWorkToTheSecond()
	{
		Workspace ws = new Workspace();
		ws.AddNewTasks = true;
		ws.AddMembersAsResources = true;
		Task review = ProjectController.AddTask(ws.Project, ws.Project.TaskRoot.ID, -1, "Review", new Duration(cDay, Duration.DISPLAYFORMAT.Days), monday(0));
		Resource ann = ProjectController.AddResource(ws.Project, ws.Project.TimeTable.ID, "ann@example.com", "ann@example.com", "Ann Lee", "AL", Resource.ROLES.Member);
		Assert.NotNull(ProjectController.AssignResource(ws.Project, review, ann, ann.HourlyRate, 0.33));
		// 0.33 of 480 minutes: 158.4 minutes.
		Assert.Equal(9504, task(exportedAndImported(ws), "Review").Assignments.Single().Work.InSeconds);
	}

	// Runs the action on the file plan() is exported to, with Ann's rate and the user's own
	// resource Me, the currency that of the United States.
	private static void withPlanExported(Action<string> action)
	{
		System.Globalization.CultureInfo culture = System.Threading.Thread.CurrentThread.CurrentCulture;
		System.Threading.Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo("en-US");
		Workspace ws = plan();
		ws.AddNewTasks = true;
		ws.AddMembersAsResources = true;
		ws.Project.OpenTransaction("Rate");
		ws.Project.FindResourceByDisplayName("Ann Lee").HourlyRate = 25;
		ws.Project.CommitTransaction();
		ProjectController.AddResource(ws.Project, ws.Project.TimeTable.ID, ApplicationConfiguration.UserEmailValue, ApplicationConfiguration.UserEmailValue, "Me", "ME", Resource.ROLES.Member);
		ValneMex.MSProject.Integrator export = new ValneMex.MSProject.Integrator(ws);
		try
		{
			Assert.True(export.Export());
			action(export.Filename);
		}
		finally
		{
			System.Threading.Thread.CurrentThread.CurrentCulture = culture;
			File.Delete(export.Filename);
		}
	}

	[Fact]
	public void Export_OfAResourceWithARate_WritesTheRateWithTheDollarSignBefore()
	{
		withPlanExported(file =>
		{
			System.Xml.Linq.XElement ann = System.Xml.Linq.XDocument.Load(file).Root.Elements("Resource").Single(e => e.Elements("Field").Any(f => f.Value == "Ann Lee"));
			Assert.Equal("$25/hr", ann.Elements("Field").Single(f => (string)f.Attribute("name") == "StandardRate").Value);
		});
	}

	[Fact]
	public void MSProjectImport_ByNameWithMSProjectRunning_ImportsThatFile()
	{
		withPlanExported(file =>
		{
			Workspace back = new Workspace();
			Assert.True(new ValneMex.MSProject.Integrator(null, back, new Microsoft.Office.Interop.MSProject.Application()).Import(file));
			Assert.Equal(new[] { "Design", "Build" }, back.Project.TaskRoot.SubTasks.Select(t => t.DisplayName).ToArray());
		});
	}

	[Fact]
	public void ReadFromDesktop_OfAFileWithTheUsersResource_BindsTheUsersResourceUnderAnotherID()
	{
		withPlanExported(file =>
		{
			Workspace ws = new Workspace();
			ws.DesktopURL = file;
			Resource mine = ProjectController.AddResource(ws.Project, ws.Project.TimeTable.ID, "me", ApplicationConfiguration.UserEmailValue, "Myself", "MY", Resource.ROLES.Member);
			Assert.Equal(mine.ID, ws.Project.CurrentResource.ID);

			Assert.True(new ValneMex.MSProject.Integrator(ws).UpdateIntelliGantt());

			Assert.Equal(new[] { "Ann Lee", "Me" }, ws.Project.Resources.Select(r => r.DisplayName).OrderBy(n => n).ToArray());
			Assert.Equal(Resource.ROLES.Manager, ws.Project.FindResource("me").Role);
		});
	}

	[Fact]
	public void UpdateDesktop_AfterAnExportByTheSameIntegrator_WritesANewTaskAndEachTaskOnce()
	{
		Workspace ws = plan();
		ws.AddNewTasks = true;
		ValneMex.MSProject.Integrator integrator = new ValneMex.MSProject.Integrator(ws);
		Assert.True(integrator.Export());
		try
		{
			ws.DesktopURL = integrator.Filename;
			ProjectController.AddTask(ws.Project, ws.Project.TaskRoot.ID, -1, "Test");

			Assert.True(integrator.UpdateDesktop());

			Workspace back = new Workspace();
			Assert.True(new ValneMex.MSProject.Integrator(back).UpdateIntelliGantt(ws.DesktopURL));
			Assert.Equal(new[] { "Design", "Build", "Test" }, back.Project.TaskRoot.SubTasks.Select(t => t.DisplayName).ToArray());
		}
		finally
		{
			File.Delete(integrator.Filename);
		}
	}

	[Fact]
	public void Workspace_ExportedToMindManager_ImportsIntoNewWorkspaceWithTasksAndAssignment()
	{
		Workspace ws = plan();
		string file = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString() + ".mmap");
		Mindjet.MindManager.Interop.ApplicationClass.TrialExpired = false;
		try
		{
			Assert.True(new ValneMex.MindManager.Integrator(ws).Export(file));

			Workspace back = new Workspace();
			Assert.True(new ValneMex.MindManager.Integrator(back).Import(file));

			Assert.Equal(new[] { "Design", "Build" }, back.Project.TaskRoot.SubTasks.Select(t => t.DisplayName).ToArray());
			assertSameTask(ws, back, "Design");
			assertSameTask(ws, back, "Build");
			assertAnnOnBuild(back);
		}
		finally
		{
			Mindjet.MindManager.Interop.ApplicationClass.TrialExpired = true;
			File.Delete(file);
		}
	}

	[Fact]
	public void Invitation_ThroughOutlook_IsAMailToTheMembersWithAnEmail()
	{
		string drafts = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "Outlook", "Drafts");
		Directory.CreateDirectory(drafts);
		string[] before = Directory.GetFiles(drafts);
		List<Member> members = new List<Member>();
		foreach (string email in new[] { "ann@example.com", "", "bob@example.com" })
		{
			Member member = new Member(Guid.NewGuid().ToString());
			member.Email = email;
			members.Add(member);
		}

		// As the workspace invitation sends it: HTML, shown to the user, no attachment.
		Assert.True(new ValneMex.Outlook.Integrator().SendEmail(members, "Join Plan", "<b>Plan</b> is shared", true, false, true, null, "Plan"));

		string mail = Directory.GetFiles(drafts).Except(before).Single();
		try
		{
			string[] lines = File.ReadAllLines(mail);
			Assert.Equal("To: ann@example.com;bob@example.com;", lines[0]);
			Assert.Equal("Subject: Join Plan", lines[1]);
			Assert.Equal("Format: HTML", lines[2]);
			Assert.Equal("<b>Plan</b> is shared", lines.Last());
		}
		finally
		{
			File.Delete(mail);
		}
	}

	[Fact]
	public void OutlookContacts_WithADistributionListAmongThem_AreAllRead()
	{
		// A distribution list and Ann in the contacts folder, Bob in a subfolder of it.
		string contacts = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "Outlook", "Contacts");
		string folder = Path.Combine(contacts, Guid.NewGuid().ToString());
		Directory.CreateDirectory(folder);
		string[] files = { Path.Combine(contacts, "0 Team.distlist"), Path.Combine(contacts, "1 Ann.contact"), Path.Combine(folder, "Bob.contact") };
		File.WriteAllText(files[0], "DLName: Team");
		File.WriteAllText(files[1], "FullName: Ann Lee\nEmail1Address: ann@example.com");
		File.WriteAllText(files[2], "FullName: Bob Jones\nEmail1Address: bob@example.com");
		try
		{
			string[] emails = new ValneMex.Outlook.Integrator().GetOutlookInfo().Select(m => m.Email).ToArray();
			Assert.Contains("ann@example.com", emails);
			Assert.Contains("bob@example.com", emails);
		}
		finally
		{
			foreach (string file in files)
				File.Delete(file);
			Directory.Delete(folder);
		}
	}

	// Runs the action with the program's update dialogs set to close by themselves when done.
	private static void withAutoClose(Action action)
	{
		string[] before = { UIConfiguration.AutoCloseUpdateDesktopReportValue, UIConfiguration.AutoCloseUpdateIntelliGanttReportValue };
		UIConfiguration.AutoCloseUpdateDesktopReportValue = UIConfiguration.AutoCloseUpdateIntelliGanttReportValue = "1";
		try { action(); }
		finally
		{
			UIConfiguration.AutoCloseUpdateDesktopReportValue = before[0];
			UIConfiguration.AutoCloseUpdateIntelliGanttReportValue = before[1];
		}
	}

	private static DialogResult run(Form dialog, Action<Form> answer = null)
	{
		DialogResult result = DialogResult.None;
		// The dialog closes itself when done; one that does not, or another it opens, fails the test.
		withAutoClose(() => { using (dialog) using (new DialogAnswer(dialog.GetType().Name, answer ?? (shown => { }))) result = dialog.ShowDialog(); });
		return result;
	}

	// Answers the export wizard as a user does: MS Project, Next, Stay Connected or, without it,
	// the summary picked in the task tree, Finish.
	private static void export(Form wizard, string summary)
	{
		((C1.Win.C1List.C1Combo)wizard.Controls.Find("comboBoxTarget", true).Single()).SelectedIndex = 2;
		((C1.Win.C1Input.C1Button)wizard.Controls.Find("uButtonOK", true).Single()).PerformClick();
		((CheckBox)wizard.Controls.Find("checkBoxImportExportStayConnected", true).Single()).Checked = summary == null;
		TreeView tree = (TreeView)wizard.Controls.Find("treeViewSummaryTasks", true).Single();
		tree.SelectedNode = tree.Nodes[0].Nodes.Cast<TreeNode>().SingleOrDefault(n => n.Text == summary) ?? tree.Nodes[0];
		((C1.Win.C1Input.C1Button)wizard.Controls.Find("uButtonOK", true).Single()).PerformClick();
	}

	// The workspace exported through the export wizard (staying connected without a summary) to a
	// new MS Project file, then the action on that file; the file is deleted after.
	private static void withExport(Workspace ws, string summary, Action<string> action)
	{
		string home = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
		string[] before = Directory.GetFiles(home, "*.mpp");
		Assert.Equal(DialogResult.OK, run(new ImportExport(new WorkingContext(), ws, ImportExport.ImportExportActions.export, ImportExport.ImportExportTargets.unknown), wizard => export(wizard, summary)));
		string file = Directory.GetFiles(home, "*.mpp").Except(before).Single();
		try
		{
			action(file);
		}
		finally
		{
			File.Delete(file);
		}
	}

	[Fact]
	public void ExportStayingConnected_FromTheWorkspaceTree_LinksAndSavesTheProject()
	{
		Leaf leaf = Domain.CreateWorkspace(DomainConfiguration.RootID);
		ProjectController.AddTask(leaf.IWorkspace.Project, leaf.IWorkspace.Project.TaskRoot.ID, -1, "Design", new Duration(2 * cDay, Duration.DISPLAYFORMAT.Days), monday(0));
		DialogAnswer answer = new DialogAnswer("ImportExport", wizard => export(wizard, null));
		try
		{
			using (Form form = new Form())
			using (SolveRex.WorkspacesView view = new SolveRex.WorkspacesView())
			using (answer)
			{
				form.Controls.Add(view);
				form.Show();
				TreeView tree = (TreeView)view.Controls.Find("treeProjects", true)[0];
				tree.SelectedNode = tree.Nodes[0].Nodes[leaf.ID];
				withAutoClose(view.ExportWorkspaces);
			}

			Assert.Equal(IxlaRen.DesktopTypes.MSProject, leaf.IWorkspace.DesktopType);
			Assert.True(File.Exists(leaf.IWorkspace.DesktopURL));
			Workspace saved = new Workspace();
			Assert.True(saved.FromZip(new C1.C1Zip.C1ZipFile(leaf.LocalDataStore)));
			Assert.Equal(IxlaRen.DesktopTypes.MSProject, saved.DesktopType);
			Assert.Equal(leaf.IWorkspace.DesktopURL, saved.DesktopURL);
			Assert.True(saved.Project.Tasks.Single(t => t.DisplayName == "Design").HasDesktopID);
		}
		finally
		{
			if (leaf.IWorkspace.DesktopURL.Length > 0) File.Delete(leaf.IWorkspace.DesktopURL);
			Domain.DeleteItem(leaf.ID);
		}
	}

	// Runs the action on a workspace imported from plan()'s MS Project file, linked to the file as
	// an import that stays connected links it.
	private static void withMSProjectImport(Action<Workspace> action)
	{
		Workspace planned = plan();
		planned.AddNewTasks = true;
		ValneMex.MSProject.Integrator export = new ValneMex.MSProject.Integrator(planned);
		Assert.True(export.Export());
		Workspace ws = new Workspace();
		ValneMex.MSProject.Integrator import = new ValneMex.MSProject.Integrator(ws);
		try
		{
			Assert.True(import.UpdateIntelliGantt(export.Filename));
			ws.DesktopType = IxlaRen.DesktopTypes.MSProject;
			ws.DesktopURL = import.Filename;
			ws.DesktopID = import.MSProjectGuid;
			ws.Project.OpenTransaction("Set DesktopScopeID");
			ws.Project.DesktopScopeID = import.MSProjectGuid;
			ws.Project.CommitTransaction();
			action(ws);
		}
		finally
		{
			File.Delete(export.Filename);
		}
	}

	[Fact]
	public void WriteToDesktop_AfterAnMSProjectImport_WritesTheEditsAndANewResource()
	{
		withMSProjectImport(ws =>
		{
			// A resource the file lacks, such as the user's own, and an edit of the user's.
			ProjectController.AddResource(ws.Project, ws.Project.TimeTable.ID, "me@example.com", "me@example.com", "Me", "ME", Resource.ROLES.Member);
			ProjectController.ChangeDisplayName(ws.Project, task(ws, "Design"), "Design review");

			Assert.Equal(DialogResult.OK, run(new UpdatingDesktop(IntegratorFactory.CreateIntegrator(ws))));

			Workspace back = new Workspace();
			Assert.True(new ValneMex.MSProject.Integrator(back).UpdateIntelliGantt(ws.DesktopURL));
			Assert.Equal(new[] { "Design review", "Build" }, back.Project.Tasks.Where(t => t.ID != back.Project.TaskRoot.ID).Select(t => t.DisplayName).ToArray());
			Assert.NotNull(back.Project.FindResourceByDisplayName("Me"));
		});
	}

	[Fact]
	public void ReadFromDesktop_AfterAnExportStayingConnected_OfAnImportedProject_KeepsItsTasks()
	{
		withMSProjectImport(ws =>
		{
			withExport(ws, null, file =>
			{
				Assert.Equal(DialogResult.OK, run(new UpdatingIntelliGantt(IntegratorFactory.CreateIntegrator(ws))));
				Assert.Equal(new[] { "Design", "Build" }, ws.Project.TaskRoot.SubTasks.Select(t => t.DisplayName).ToArray());
			});
		});
	}

	// Runs the action on a map exported from plan(), or from the workspace given, the host's trial
	// set aside for the test.
	private static void withMap(Action<string> action, Workspace ws = null)
	{
		string file = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString() + ".mmap");
		Mindjet.MindManager.Interop.ApplicationClass.TrialExpired = false;
		try
		{
			Assert.True(new ValneMex.MindManager.Integrator(ws ?? plan()).Export(file));
			action(file);
		}
		finally
		{
			Mindjet.MindManager.Interop.ApplicationClass.TrialExpired = true;
			File.Delete(file);
		}
	}

	[Fact]
	public void WriteAndRead_OfAMindManagerLinkedWorkspace_GoThroughTheMap()
	{
		withMap(file =>
		{
			Workspace ws = new Workspace();
			Assert.True(new ValneMex.MindManager.Integrator(ws).Import(file));
			// Linked as an import that stays connected links it.
			ws.DesktopType = IxlaRen.DesktopTypes.MindManager2;
			ws.DesktopURL = file;

			ProjectController.ChangeDisplayName(ws.Project, task(ws, "Design"), "Design review");
			Assert.Equal(DialogResult.OK, run(new UpdatingDesktop(IntegratorFactory.CreateIntegrator(ws))));
			ProjectController.ChangeDisplayName(ws.Project, task(ws, "Design review"), "Draft");
			Assert.Equal(DialogResult.OK, run(new UpdatingIntelliGantt(IntegratorFactory.CreateIntegrator(ws))));

			Assert.Equal(new[] { "Design review", "Build" }, ws.Project.TaskRoot.SubTasks.Select(t => t.DisplayName).ToArray());
		});
	}

	[Fact]
	public void ReadFromDesktop_OfAMapWithASummaryAsTheProjectsScope_KeepsThatSummaryAndItsSubtasks()
	{
		Workspace phases = new Workspace();
		addSummary(phases, "Phase One", "Gather Needs", "Write Spec");
		withMap(file =>
		{
			Workspace ws = new Workspace();
			Assert.True(new ValneMex.MindManager.Integrator(ws).Import(file));
			// Linked as an import that stays connected with the summary picked links it.
			ws.DesktopType = IxlaRen.DesktopTypes.MindManager2;
			ws.DesktopURL = file;
			ws.Project.OpenTransaction("Set DesktopScopeID");
			ws.Project.DesktopScopeID = task(ws, "Phase One").DesktopID;
			ws.Project.CommitTransaction();

			Assert.Equal(DialogResult.OK, run(new UpdatingIntelliGantt(IntegratorFactory.CreateIntegrator(ws))));
			Assert.Equal(new[] { "1 Phase One", "2 Gather Needs", "2 Write Spec" }, outline(ws));
		}, phases);
	}

	[Fact]
	public void ReadFromDesktop_OfAMapWithASummaryBeforeTwoTopics_StampsNoTask()
	{
		Workspace phases = new Workspace();
		addSummary(phases, "Phase One", "Gather Needs", "Write Spec");
		ProjectController.AddTask(phases.Project, phases.Project.TaskRoot.ID, -1, "Build");
		ProjectController.AddTask(phases.Project, phases.Project.TaskRoot.ID, -1, "Release");
		withMap(file =>
		{
			Workspace ws = new Workspace();
			ws.DesktopType = IxlaRen.DesktopTypes.MindManager2;
			ws.DesktopURL = file;
			Action read = () => Assert.Equal(DialogResult.OK, run(new UpdatingIntelliGantt(IntegratorFactory.CreateIntegrator(ws))));
			read();
			DateTime[] stamps = ws.Project.Tasks.Select(t => t.ModifiedOn.ToDateTime()).ToArray();
			System.Threading.Thread.Sleep(1100);
			read();
			Assert.Equal(stamps, ws.Project.Tasks.Select(t => t.ModifiedOn.ToDateTime()).ToArray());
			Assert.Equal(new[] { "1 Phase One", "2 Gather Needs", "2 Write Spec", "1 Build", "1 Release" }, outline(ws));
		}, phases);
	}

	[Fact]
	public void ReadFromDesktop_ByTheSameIntegratorAfterAResourceIsTakenOffTheMap_RemovesThatResource()
	{
		withMap(file =>
		{
			Workspace ws = new Workspace();
			ValneMex.MindManager.Integrator integrator = new ValneMex.MindManager.Integrator(ws);
			Assert.Equal(DialogResult.OK, run(new UpdatingIntelliGantt(integrator, file)));
			// In MindManager: Bob Jones on Build instead of Ann Lee.
			Mm.Document map = new Mm.ApplicationClass().AllDocuments.Open(file, "", true);
			map.CentralTopic.get_SubTopics(false).Cast<Mm.Topic>().Last().Task.Resources = "Bob Jones";
			map.Save();

			Assert.Equal(DialogResult.OK, run(new UpdatingIntelliGantt(integrator, file)));
			Assert.Equal(new[] { "Bob Jones" }, ws.Project.Resources.Select(r => r.DisplayName).ToArray());
		});
	}

	[Fact]
	public void MindManagerImport_OfAMapOpenBehindAnotherMap_ImportsThePickedMap()
	{
		Workspace phases = new Workspace();
		addSummary(phases, "Phase One", "Gather Needs");
		withMap(file => withMap(other =>
		{
			Workspace ws = new Workspace();
			ValneMex.MindManager.Integrator integrator = new ValneMex.MindManager.Integrator(ws);
			// MindManager holds the map, opened by a write, and the other map, opened after it.
			Assert.True(integrator.UpdateDesktop(file));
			Assert.True(integrator.openFilename(other, true));
			using (BelteVelTests.answerOpenFileDialog(file))
			{
				Assert.Equal(DialogResult.OK, run(new UpdatingIntelliGantt(integrator) { DoImport = true }));
			}
			Assert.Equal(new[] { "Design", "Build" }, ws.Project.TaskRoot.SubTasks.Select(t => t.DisplayName).ToArray());
		}, phases));
	}

	[Fact]
	public void MindManagerImport_OfAMapEditedInMindManager_TakesItsCompletionAndResourceNames()
	{
		withMap(file =>
		{
			// In MindManager: Design half done and its resources blanked, Bob Jones added on Build.
			Mm.Document map = new Mm.ApplicationClass().AllDocuments.Open(file, "", true);
			Mm.Topic[] topics = map.CentralTopic.get_SubTopics(false).Cast<Mm.Topic>().ToArray();
			topics[0].Task.Complete = 50;
			topics[0].Task.Resources = "  ";
			topics[1].Task.Resources = "Ann Lee, Bob Jones";
			map.Save();
			Workspace back = new Workspace();
			// As the import wizard runs it, the user picking the map in the open-file dialog.
			UpdatingIntelliGantt import = new UpdatingIntelliGantt(new ValneMex.MindManager.Integrator(back)) { DoImport = true };
			using (BelteVelTests.answerOpenFileDialog(file))
			{
				Assert.Equal(DialogResult.OK, run(import));
			}

			Assert.Equal(new[] { "Ann Lee", "Bob Jones" }, back.Project.Resources.Select(r => r.DisplayName).OrderBy(n => n).ToArray());
			Assert.Equal(new[] { "Ann Lee", "Bob Jones" }, task(back, "Build").AssignedResources.Select(r => r.DisplayName).OrderBy(n => n).ToArray());
			Assert.Empty(task(back, "Design").AssignedResources);
			Assert.Equal(0.5, task(back, "Design").DurationPercentComplete);
		});
	}

	[Fact]
	public void WriteToDesktop_OfATaskAddedBetweenTwoSummariesAndOneUnderTheFirstsLastSubtask_ReadsBackInTheSameOutline()
	{
		withPhasesExported(null, (ws, writeSpec, file) =>
		{
			ProjectController.AddTask(ws.Project, ws.Project.TaskRoot.ID, 1, "Review");
			ProjectController.AddTask(ws.Project, writeSpec.ID, -1, "Spec Approved");
			string[] before = outline(ws);

			Assert.True(new ValneMex.MSProject.Integrator(ws).UpdateDesktop());
			Assert.True(new ValneMex.MSProject.Integrator(ws).UpdateIntelliGantt());
			Assert.Equal(before, outline(ws));
		});
	}

	[Fact]
	public void Export_WithASummaryPickedInTheTaskTree_WritesThatSummaryAndItsSubtasksOnly()
	{
		withPhasesExported("Phase Two", (ws, writeSpec, file) =>
		{
			Workspace back = new Workspace();
			Assert.True(new ValneMex.MSProject.Integrator(back).UpdateIntelliGantt(file));
			Assert.Equal(new[] { "1 Phase Two", "2 Build", "2 Test" }, outline(back));
			Assert.Equal(6, outline(ws).Length);
		});
	}

	[Fact]
	public void ReadFromDesktop_AfterAnExportStayingConnectedAndTwoUndos_TakesEachTaskOnce()
	{
		Workspace ws = new Workspace();
		ws.AddNewTasks = true;
		ProjectController.AddTask(ws.Project, ws.Project.TaskRoot.ID, -1, "Alpha");
		ProjectController.AddTask(ws.Project, ws.Project.TaskRoot.ID, -1, "Beta");
		withExport(ws, null, file =>
		{
			ProjectController.Undo(ws.Project, ws.ProjectHistory);
			ProjectController.Undo(ws.Project, ws.ProjectHistory);
			Assert.Equal(DialogResult.OK, run(new UpdatingIntelliGantt(IntegratorFactory.CreateIntegrator(ws))));
			Assert.Equal(new[] { "Alpha", "Beta" }, ws.Project.TaskRoot.SubTasks.Select(t => t.DisplayName).ToArray());
		});
	}

	[Theory]
	[InlineData(false)]
	[InlineData(true)]
	public void LocalWorkgroup_OwnerExportedStayingConnected_KeepsTheMembersNamesAndReadsEachTaskOnce(bool renamedBeforeExport)
	{
		Workspace owner = new Workspace();
		owner.AddNewTasks = true;
		foreach (string name in new[] { "Design", "Build", "Test", "Deploy" })
			ProjectController.AddTask(owner.Project, owner.Project.TaskRoot.ID, -1, name);
		owner.ServerType = IxlaRen.ServerTypes.Local;
		ValsaFen.Interfaces.IConnection publisher = new ValsaFen.Implementations.Local.Connection(owner);
		Assert.True(publisher.Connect(new Uri(ValsaFenTests.newShare() + owner.ID + @"\")));
		Assert.True(publisher.Publish(false));
		Workspace member = new Workspace(owner.ToInvitation());
		Assert.True(new ValsaFen.Implementations.Local.Connection(member).Subscribe());
		Action<Workspace[]> update = copies => Assert.All(copies, ws => Assert.True(new ValsaFen.Implementations.Local.Connection(ws).Synchronize()));
		// The member renames a task and updates, a second after the owner's last stamps and before the owner's next (stamps are kept to the second).
		Action<string, string> renamed = (name, to) =>
		{
			System.Threading.Thread.Sleep(1100);
			ProjectController.ChangeDisplayName(member.Project, task(member, name), to);
			update(new[] { member });
			System.Threading.Thread.Sleep(1100);
		};
		Func<Workspace, string> names = ws => string.Join(" ", ws.Project.TaskRoot.SubTasks.Select(t => t.DisplayName));
		// The member's rename before the owner's export, with no Update of the owner between them;
		// or after it, taken in by the owner's Update and that and the export undone.
		if (renamedBeforeExport)
			renamed("Build", "Build Bob");
		withExport(owner, null, file =>
		{
			if (!renamedBeforeExport)
			{
				renamed("Build", "Build Bob");
				update(new[] { owner });
				// As Edit → Undo of the Update's step, then of the export's, does: the tasks stay unread.
				ProjectController.Undo(owner.Project, owner.ProjectHistory);
				ProjectController.Undo(owner.Project, owner.ProjectHistory);
				Assert.DoesNotContain(owner.Project.TaskRoot.SubTasks, t => t.IsRead);
			}
			update(new[] { owner, member });
			Assert.Equal(new[] { "Design Build Bob Test Deploy", "Design Build Bob Test Deploy" }, new[] { owner, member }.Select(names));

			// Write, then Read: each task once.
			Assert.Equal(DialogResult.OK, run(new UpdatingDesktop(IntegratorFactory.CreateIntegrator(owner))));
			Assert.Equal(DialogResult.OK, run(new UpdatingIntelliGantt(IntegratorFactory.CreateIntegrator(owner))));
			Assert.Equal("Design Build Bob Test Deploy", names(owner));

			// A Read of the file as it is, then both update.
			renamed("Deploy", "Deploy Bob");
			Assert.Equal(DialogResult.OK, run(new UpdatingIntelliGantt(IntegratorFactory.CreateIntegrator(owner))));
			update(new[] { owner, member });
			Assert.Equal(new[] { "Design Build Bob Test Deploy Bob", "Design Build Bob Test Deploy Bob" }, new[] { owner, member }.Select(names));
		});
	}

	// Each case: a task moved or added in MS Project (none: the file as it is) at an outline level
	// before another task, then Read from Desktop; the outline read, and the tasks that Read (and
	// one more of the same file) stamped: those moved or added and those whose own values (WBS,
	// place among their siblings) changed, none only for a task added or moved above it.
	[Theory]
	[InlineData(null, 0, null, "1 Phase One,2 Gather Needs,2 Write Spec,1 Phase Two,2 Build,3 Code,3 Review,2 Test,2 Deploy,1 Release", "")]
	[InlineData("Gather Needs", 1, "Phase Two", "1 Phase One,2 Write Spec,1 Gather Needs,1 Phase Two,2 Build,3 Code,3 Review,2 Test,2 Deploy,1 Release", "Write Spec,Gather Needs,Phase Two,Build,Code,Review,Test,Deploy,Release")]
	[InlineData("Kickoff", 1, "Phase Two", "1 Phase One,2 Gather Needs,2 Write Spec,1 Kickoff,1 Phase Two,2 Build,3 Code,3 Review,2 Test,2 Deploy,1 Release", "Kickoff,Phase Two,Build,Code,Review,Test,Deploy,Release")]
	[InlineData("Integrate", 2, "Test", "1 Phase One,2 Gather Needs,2 Write Spec,1 Phase Two,2 Build,3 Code,3 Review,2 Integrate,2 Test,2 Deploy,1 Release", "Integrate,Test,Deploy")]
	[InlineData("Gather Needs", 2, "Test", "1 Phase One,2 Write Spec,1 Phase Two,2 Build,3 Code,3 Review,2 Gather Needs,2 Test,2 Deploy,1 Release", "Write Spec,Gather Needs,Test,Deploy")]
	[InlineData("Sign Off", 2, "Phase Two", "1 Phase One,2 Gather Needs,2 Write Spec,2 Sign Off,1 Phase Two,2 Build,3 Code,3 Review,2 Test,2 Deploy,1 Release", "Sign Off")]
	[InlineData("Deploy", 2, "Phase Two", "1 Phase One,2 Gather Needs,2 Write Spec,2 Deploy,1 Phase Two,2 Build,3 Code,3 Review,2 Test,1 Release", "Deploy")]
	public void ReadFromDesktop_OfAFileOfAPlanWithNestedSummaries_StampsNoUnchangedTaskAndReadsATaskMovedOrAddedInTheFileIntoItsPlace(string moved, int level, string before, string read, string stamped)
	{
		Workspace ws = new Workspace();
		ws.AddNewTasks = true;
		addSummary(ws, "Phase One", "Gather Needs", "Write Spec");
		addSummary(ws, "Phase Two", "Build", "Test", "Deploy");
		foreach (string name in new[] { "Code", "Review" })
			ProjectController.AddTask(ws.Project, task(ws, "Build").ID, -1, name);
		ProjectController.AddTask(ws.Project, ws.Project.TaskRoot.ID, -1, "Release");
		Resource ann = ProjectController.AddResource(ws.Project, ws.Project.TimeTable.ID, "ann@example.com", "ann@example.com", "Ann Lee", "AL", Resource.ROLES.Member);
		Assert.NotNull(ProjectController.AssignResource(ws.Project, task(ws, "Gather Needs"), ann, ann.HourlyRate, 1.0));
		// Each task's name and stamp.
		Func<Dictionary<string, DateTime>> stamps = () => ws.Project.Tasks.Where(t => t.ID != ws.Project.TaskRoot.ID).ToDictionary(t => t.DisplayName, t => t.ModifiedOn.ToDateTime());
		Action readFromDesktop = () => Assert.Equal(DialogResult.OK, run(new UpdatingIntelliGantt(IntegratorFactory.CreateIntegrator(ws))));
		withExport(ws, null, file =>
		{
			// The first Read takes in the outline numbers the file gives; stamps are kept to the second.
			readFromDesktop();
			Dictionary<string, DateTime> first = stamps();
			System.Threading.Thread.Sleep(1100);
			if (moved != null)
				moveInFile(file, moved, level, before);
			readFromDesktop();
			Assert.Equal(read.Split(','), outline(ws));
			readFromDesktop();
			Assert.Equal(stamped.Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries), stamps().Where(t => !first.Contains(t)).Select(t => t.Key).ToArray());
		});
	}

	// As a user moves the named task in MS Project, or adds it when the file has none: put at this
	// outline level before the task named there.
	private static void moveInFile(string file, string name, int level, string before)
	{
		System.Xml.Linq.XDocument plan = System.Xml.Linq.XDocument.Load(file);
		Func<string, System.Xml.Linq.XElement> find = n => plan.Root.Elements("Task").SingleOrDefault(e => e.Elements("Field").Any(f => f.Value == n));
		System.Xml.Linq.XElement moved = find(name) ?? System.Xml.Linq.XElement.Parse("<Task uid='99' guid='" + Guid.NewGuid() + "'><Field name='Name' type='String'>" + name + "</Field><Field name='OutlineLevel' type='Int16'/></Task>");
		if (moved.Parent != null)
			moved.Remove();
		moved.Elements("Field").Single(f => (string)f.Attribute("name") == "OutlineLevel").Value = level.ToString();
		find(before).AddBeforeSelf(moved);
		plan.Save(file);
	}
}
