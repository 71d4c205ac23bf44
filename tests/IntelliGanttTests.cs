using System;
using System.Diagnostics;
using System.IO;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using GaldaBex;
using IntelliGantt;
using MinoNor;
using Xunit;

public class IntelliGanttTests
{
	private static readonly string sLicenseFile = BaseConfiguration.LocalDataDirectory + "IntelliGantt.lf";

	private static object call(Type type, object target, string method)
	{
		return type.GetMethod(method, BindingFlags.NonPublic | BindingFlags.Static | BindingFlags.Instance).Invoke(target, null);
	}

	private static T field<T>(object target, string name)
	{
		return (T)target.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(target);
	}

	// The licence file lives in the user's folder; keep whatever was there and put it back. The
	// program's start makes that folder when it starts its log, before licensing: so do the tests.
	private static void withLicenseFile(Action action)
	{
		MeldaNo.Logger.Initialize();
		byte[] before = File.Exists(sLicenseFile) ? File.ReadAllBytes(sLicenseFile) : null;
		bool licensed = Domain.IsLicensed;
		try { action(); }
		finally
		{
			MeldaNo.Logger.Shutdown();
			if (before != null) File.WriteAllBytes(sLicenseFile, before);
			else if (File.Exists(sLicenseFile)) File.Delete(sLicenseFile);
			Domain.IsLicensed = licensed;
		}
	}

	// Runs the start's licensing as Main_Shown does, closing each dialog it opens of type D with
	// the given result; gives the dialogs seen. Any other dialog fails the test.
	private static int initializeLicensing<D>(Main main, DialogResult result) where D : Form
	{
		int seen = 0;
		using (new DialogAnswer(typeof(D).Name, form => { seen++; form.DialogResult = result; }))
		{
			call(typeof(Main), main, "initializeLicensing");
		}
		return seen;
	}

	private static SKCLNET.LFile openLicenseFile(SKCLNET.SKLFOPENFLAGS flags)
	{
		SKCLNET.LFile file = new SKCLNET.LFile();
		file.LFPassword = "YOUR_LICENSE_FILE_PASSWORD";
		file.DateFormat = "M/d/yyyy";
		file.LFOpenFlags = flags;
		file.LFName = sLicenseFile;
		return file;
	}

	// A trial licence file with the given days left; -1: the trial ran out yesterday.
	private static void trial(int daysLeft)
	{
		SKCLNET.LFile file = openLicenseFile(SKCLNET.SKLFOPENFLAGS.skLFOpenCreate);
		file.ExpireMode = "D";
		file.ExpireDateSoft = DateTime.Today.AddDays(daysLeft).ToString("M/d/yyyy", System.Globalization.CultureInfo.InvariantCulture);
	}

	[Fact]
	public void SecondStart_HandsItsArgumentsToTheFirst()
	{
		string exe = typeof(Main).Assembly.Location;
		Guid signature = Guid.Parse("{F6217656-44DB-4786-88D6-579E4041F399}");
		using (IntelliGanttSingleton first = new IntelliGanttSingleton(signature))
		{
			Assert.True(first.IsFirstInstance);
			string[] received = null;
			ManualResetEvent arrived = new ManualResetEvent(false);
			first.ArgumentsReceived += (sender, e) => { received = e.Args; arrived.Set(); };
			first.ListenForArgumentsFromSuccessiveInstances();

			Process second = Process.Start(new ProcessStartInfo("mono", "\"" + exe + "\" plan.igworkspace \"my backup.igbackup\"") { UseShellExecute = false });
			Assert.True(second.WaitForExit(60000));
			Assert.Equal(0, second.ExitCode);

			Assert.True(arrived.WaitOne(10000));
			Assert.Equal(new[] { "plan.igworkspace", "my backup.igbackup" }, new[] { received[1], received[2] });
			Assert.EndsWith("IntelliGantt.exe", received[0]);
		}
		// Once the first has ended, the next start is the first again.
		using (IntelliGanttSingleton next = new IntelliGanttSingleton(signature))
		{
			Assert.True(next.IsFirstInstance);
		}
	}

	[Fact]
	public void FirstStart_AcceptedAgreement_CreatesFifteenDayTrial_DeclinedCreatesNone()
	{
		withLicenseFile(() =>
		{
			File.Delete(sLicenseFile);
			using (Main main = new Main(new string[0]))
			{
				Assert.Equal(1, initializeLicensing<EULA>(main, DialogResult.Cancel));
				Assert.False(File.Exists(sLicenseFile));

				Assert.Equal(1, initializeLicensing<EULA>(main, DialogResult.OK));
			}
			SKCLNET.LFile file = openLicenseFile(SKCLNET.SKLFOPENFLAGS.skLFOpenMemory);
			Assert.Equal("D", file.ExpireMode);
			Assert.True(file.IsDemo);
			Assert.Equal(15, file.DaysLeft);
		});
	}

	[Fact]
	public void LaterStart_TrialRunOut_OffersActivation_AndTurnsSharingOff()
	{
		withLicenseFile(() =>
		{
			trial(-1);
			Domain.IsLicensed = true;
			using (Main main = new Main(new string[0]))
			{
				Assert.Equal(1, initializeLicensing<IntelliGanttActivation>(main, DialogResult.Cancel));

				Assert.False(Domain.IsLicensed);
				Assert.False(field<C1.Win.C1Command.C1Command>(main, "commandShare").Enabled);
				Assert.False(field<C1.Win.C1Command.C1Command>(main, "commandExport").Enabled);
			}
		});
	}

	[Fact]
	public void WindowSettings_WrittenAtExit_ReadBackAtNextStart()
	{
		// SaveConfigurations writes every settings file of the user's; keep them and put them back.
		string[] paths = Directory.GetFiles(Directory.CreateDirectory(BaseConfiguration.LocalConfigurationDirectory).FullName);
		byte[][] before = Array.ConvertAll(paths, File.ReadAllBytes);
		Type program = typeof(Main).Assembly.GetType("IntelliGantt.Program");
		try
		{
			using (Main main = new Main(new string[0]))
			{
				main.Size = new System.Drawing.Size(900, 640);
				main.SaveWindowSettings();
			}
			call(program, null, "SaveConfigurations");
			UIConfiguration.MainWindowWidth = -1;
			UIConfiguration.MainWindowHeight = -1;

			call(program, null, "LoadConfigurations");
			using (Main main = new Main(new string[0]))
			{
				Assert.Equal(new System.Drawing.Size(900, 640), main.Size);
			}
		}
		finally
		{
			foreach (string path in Directory.GetFiles(BaseConfiguration.LocalConfigurationDirectory))
			{
				if (Array.IndexOf(paths, path) < 0) File.Delete(path);
			}
			for (int i = 0; i < paths.Length; i++) File.WriteAllBytes(paths[i], before[i]);
			call(program, null, "LoadConfigurations");
		}
	}

	[Fact]
	public void FreshInstall_ExpandMenus_ShowsTheHiddenMenusAtOnce()
	{
		int expanded = UIConfiguration.MainWindowExpandedMenus;
		UIConfiguration.MainWindowExpandedMenus = -1;
		bool shown = false;
		try
		{
			using (Main main = new Main(new string[0]))
			using (Form host = new Form())
			using (System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 200 })
			using (new DialogAnswer("Form", shown => Assert.Same(host, shown)))
			{
				// The menu bar run alone: showing the main window would start the licensing.
				MenuStrip menu = field<MenuStrip>(main, "c1MainMenu1");
				host.Size = main.Size;
				host.Controls.Add(menu);
				int ticks = 0;
				timer.Tick += delegate
				{
					if (++ticks == 1)
					{
						field<C1.Win.C1Command.C1Command>(main, "commandExpandMenus").PerformClick();
						return;
					}
					foreach (ToolStripItem item in menu.Items)
					{
						if (item.Text == ApplicationConfiguration.MenuMembersCommand) shown = item.Visible;
					}
					host.Close();
				};
				timer.Start();
				host.ShowDialog();
			}
		}
		finally
		{
			UIConfiguration.MainWindowExpandedMenus = expanded;
		}
		Assert.True(shown);
	}

	// Answers the named dialog (its type, or a message box's text) with the given result.
	private static DialogAnswer answering(string dialog, DialogResult result)
	{
		return new DialogAnswer(dialog, form => form.DialogResult = result);
	}

	// Shows the main window as the start does for a new user, who declines the licence agreement
	// and closes the settings and the new version's notes.
	private static void show(Main main)
	{
		using (answering("EULA", DialogResult.Cancel))
		using (answering("UserSettings", DialogResult.Cancel))
		using (answering("VersionUpdate", DialogResult.Cancel))
		{
			main.Show();
		}
	}

	private static string writtenTo(DorveNex.Workspace ws, string extension)
	{
		string file = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString() + "." + extension);
		Assert.True(ws.ToFile(file));
		return file;
	}

	private static TreeView tree(Main main, string name)
	{
		return (TreeView)main.Controls.Find(name, true)[0];
	}

	[Fact]
	public void FileArgument_AbsolutePath_OpensThatProject()
	{
		SolveRexTests.withCatalogueKept(() =>
		{
			DorveNex.Workspace ws = new DorveNex.Workspace();
			using (Main main = new Main(new[] { writtenTo(ws, BaseConfiguration.WorkspaceFileExtension) }))
			{
				Assert.Equal(ws.ID, main.WorkingContext.CurrentWorkspace.ID);
				// An unshared project's file gives a local entry.
				Assert.True(main.WorkingContext.CurrentWorkspaceLeaf.IsLocal);
			}
		});
	}

	[Fact]
	public void FilesHandedToTheRunningWindow_GetTheirNodes()
	{
		SolveRexTests.withCatalogueKept(() =>
		{
			DorveNex.Workspace project = new DorveNex.Workspace(), template = new DorveNex.Workspace(), backup = new DorveNex.Workspace();
			string[] files = { writtenTo(project, BaseConfiguration.WorkspaceFileExtension), writtenTo(template, BaseConfiguration.TemplateFileExtension), writtenTo(backup, BaseConfiguration.BackupFileExtension) };
			using (Main main = new Main(new string[0]))
			{
				show(main);
				using (answering("Would you like to add '" + template.DisplayName + "' to your template pool?", DialogResult.Yes))
				using (answering("Would you like to add '" + project.DisplayName + "' to your projects?", DialogResult.Yes))
				{
					main.HandleArguments(files);
				}

				Assert.Single(tree(main, "treeProjects").Nodes.Find(project.ID, true));
				Assert.Single(tree(main, "treeProjects").Nodes.Find(backup.ID, true));
				Assert.Single(tree(main, "treeTemplates").Nodes.Find(template.ID, true));
			}
		});
	}

	[Fact]
	public void BackupOfAKnownProject_RevertYes_ReplacesIt()
	{
		SolveRexTests.withCatalogueKept(() =>
		{
			DorveNex.Workspace ws = new DorveNex.Workspace();
			ws.DisplayName = "Backed up";
			string file = writtenTo(ws, BaseConfiguration.BackupFileExtension);
			ws.DisplayName = "Changed since";
			Domain.CreateWorkspace(DomainConfiguration.RootID, ws);

			using (answering("Would you like to revert 'Backed up' to this backup?", DialogResult.Yes))
			{
				new Main(new[] { file }).Dispose();
			}

			Assert.Equal("Backed up", Domain.FindWorkspace(ws.ID).IWorkspace.DisplayName);
		});
	}

	[Fact]
	public void Exit_Cancel_KeepsTheWindowWorking()
	{
		using (Main main = new Main(new string[0]))
		{
			show(main);
			using (answering("Would you like to save your project changes?", DialogResult.Cancel))
			{
				field<C1.Win.C1Command.C1Command>(main, "commandExit").PerformClick();
			}

			Assert.True(main.Visible);
			Assert.True(main.WorkingContext.Enabled);
		}
	}

	// Mono makes a message box shown over a dialog a form the dialog owns. A dialog left to the
	// collector is finalized with it, and Mono's finalizer then lays the dialog out on its thread
	// (a font finalized first throws there, which ends the program; the test host swallows it).
	[Fact]
	public void MergeResource_MessageOverTheDialog_DialogNotLaidOutWhenCollected()
	{
		using (Main main = new Main(new string[0]))
		{
			show(main);
			DorveNex.Workspace ws = new DorveNex.Workspace();
			SymeRix.ProjectController.AddResource(ws.Project, ws.Project.FiveDayTimeTable.ID, "nr", "", "New Resource", "NR", SymeRix.Resource.ROLES.Member);
			Leaf leaf = new Leaf(DomainConfiguration.RootID, ws);
			leaf.IsActive = true;
			main.WorkingContext.CurrentWorkspaceLeaf = leaf;
			((C1.Win.C1FlexGrid.C1FlexGrid)field<VeldeTra.GridGanttTabs>(main, "gridGanttTabs1").Associations.Members.Controls["grid"]).Select(1, 1);
			Thread ui = Thread.CurrentThread, laidOutOn = ui;
			using (new DialogAnswer("ResourcesAndMembers", form =>
			{
				form.Layout += delegate { laidOutOn = Thread.CurrentThread; };
				using (answering("An email address is required for resource and member updates", DialogResult.OK))
				{
					((CheckBox)form.Controls["checkBoxResourceIsAMember"]).Checked = true;
					((Button)form.Controls["buttonOK"]).PerformClick();
				}
				form.DialogResult = DialogResult.Cancel;
			}))
			{
				field<C1.Win.C1Command.C1Command>(main, "commandMergeResource").PerformClick();
			}
			GC.Collect();
			GC.WaitForPendingFinalizers();

			Assert.Same(ui, laidOutOn);
			Assert.True(main.Visible);
		}
	}

	[Fact]
	public void FirstStart_DeclinedAgreement_RunsUnlicensed()
	{
		withLicenseFile(() =>
		{
			File.Delete(sLicenseFile);
			Domain.IsLicensed = true;
			using (Main main = new Main(new string[0]))
			{
				initializeLicensing<EULA>(main, DialogResult.Cancel);

				Assert.False(Domain.IsLicensed);
				Assert.False(field<C1.Win.C1Command.C1Command>(main, "commandExport").Enabled);
			}
		});
	}

	[Fact]
	public void NewProject_Selected_ItsCreatorMayEditIt()
	{
		using (Main main = new Main(new string[0]))
		{
			main.WorkingContext.CurrentWorkspace = new DorveNex.Workspace();

			Assert.True(field<C1.Win.C1Command.C1Command>(main, "commandEditProject").Enabled);
		}
	}

	// An invitation opened from the menu, or handed to the running window (the command line of a
	// first or second start), gets its project's node; opened again from the menu, no second one.
	[Theory]
	[InlineData(false)]
	[InlineData(true)]
	public void OpenInvitation_ProjectAlreadyInTheTree_NoSecondNode(bool fromTheCommandLine)
	{
		SolveRexTests.withCatalogueKept(() =>
		{
			DorveNex.Workspace owner = new DorveNex.Workspace();
			owner.ServerType = IxlaRen.ServerTypes.Local;
			ValsaFen.Interfaces.IConnection publisher = new ValsaFen.Implementations.Local.Connection(owner);
			Assert.True(publisher.Connect(new Uri(ValsaFenTests.newShare() + owner.ID + @"")));
			Assert.True(publisher.Publish(false));
			string file = Path.Combine(Path.GetTempPath(), owner.ID + "." + BaseConfiguration.InvitationFileExtension);
			Assert.True(owner.ToInvitation().Write(file));
			using (Main main = new Main(new string[0]))
			{
				show(main);
				for (int i = 0; i < 2; i++)
				{
					if (i == 0 && fromTheCommandLine)
					{
						main.HandleArguments(new[] { file });
						continue;
					}
					using (BelteVelTests.answerOpenFileDialog(file))
					{
						field<C1.Win.C1Command.C1Command>(main, "commandOpenInvitation").PerformClick();
					}
				}

				Assert.True(main.WorkingContext.HasWorkspace(owner.ID));
				Assert.Single(tree(main, "treeProjects").Nodes.Find(owner.ID, true));
			}
		});
	}

	[Fact]
	public void ProjectsMenu_NewProjectSelected_OffersShare_NotUpdateOrUnshare()
	{
		withLicenseFile(() =>
		{
			File.Delete(sLicenseFile);
			using (Main main = new Main(new string[0]))
			{
				// A new trial, as the first start makes it when the agreement is accepted.
				initializeLicensing<EULA>(main, DialogResult.OK);
				// A new project is unshared (server type None), as the project tree hands it over.
				Leaf project = new Leaf(DomainConfiguration.RootID, new DorveNex.Workspace());
				typeof(Main).GetMethod("OnAfterItemSelected", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(main, new object[] { null, project });

				Assert.True(field<C1.Win.C1Command.C1Command>(main, "commandShare").Enabled);
				Assert.False(field<C1.Win.C1Command.C1Command>(main, "commandUnshare").Enabled);
			}
		});
	}

	// Starts the window as the program does, every dialog cancelled, and clicks a project in the
	// tree: Share stays off in the Projects menu and in the tree.
	private static void unlicensedStart_ProjectSelected_ShareStaysOff()
	{
		SolveRexTests.withCatalogueKept(() =>
		{
			Leaf project = Domain.CreateWorkspace(DomainConfiguration.RootID);
			Domain.IsLicensed = true;
			using (Main main = new Main(new string[0]))
			{
				using (answering("IntelliGanttActivation", DialogResult.Cancel))
				{
					show(main);
				}
				TreeView projects = tree(main, "treeProjects");
				projects.SelectedNode = projects.Nodes.Find(project.ID, true)[0];

				Assert.False(Domain.IsLicensed);
				Assert.False(field<C1.Win.C1Command.C1Command>(main, "commandShare").Enabled);
				Assert.False(field<C1.Win.C1Command.C1Command>(field<SolveRex.WorkspacesView>(main, "workspacesView1"), "commandShare").Enabled);
			}
		});
	}

	[Fact]
	public void DeclinedAgreement_ProjectSelected_ShareStaysOff()
	{
		withLicenseFile(() =>
		{
			File.Delete(sLicenseFile);
			unlicensedStart_ProjectSelected_ShareStaysOff();
		});
	}

	[Fact]
	public void TrialRunOut_ProjectSelected_ShareStaysOff()
	{
		withLicenseFile(() =>
		{
			trial(-1);
			unlicensedStart_ProjectSelected_ShareStaysOff();
		});
	}

	// The first start makes the trial; the next finds an active project in the tree and selects
	// it before the licence is read: the trial's commands stay on.
	[Fact]
	public void Restart_TrialWithDaysLeft_ActiveProject_KeepsAddProjectAndSaveAll()
	{
		withLicenseFile(() => SolveRexTests.withCatalogueKept(() =>
		{
			File.Delete(sLicenseFile);
			using (Main first = new Main(new string[0]))
			{
				initializeLicensing<EULA>(first, DialogResult.OK);
			}
			// The next start is a new process, not yet licensed.
			Domain.IsLicensed = false;
			Domain.CreateWorkspace(DomainConfiguration.RootID).IsActive = true;
			using (Main main = new Main(new string[0]))
			using (answering("IntelliGanttActivation", DialogResult.Cancel))
			{
				show(main);

				Assert.True(field<C1.Win.C1Command.C1Command>(main, "commandAddProject").Enabled);
				Assert.True(field<C1.Win.C1Command.C1Command>(main, "commandSaveAllWorkspaces").Enabled);
			}
		}));
	}

	// A restarted trial with days left: a project file handed over while the activation dialog is
	// open is selected before the licence is read; the trial's commands stay on.
	[Fact]
	public void Restart_TrialWithDaysLeft_ProjectHandedOverDuringActivation_KeepsAddProjectAndSaveAll()
	{
		withLicenseFile(() => SolveRexTests.withCatalogueKept(() =>
		{
			trial(10);
			Domain.IsLicensed = false;
			string file = writtenTo(new DorveNex.Workspace(), BaseConfiguration.WorkspaceFileExtension);
			using (Main main = new Main(new string[0]))
			{
				using (new DialogAnswer("IntelliGanttActivation", form => { main.HandleArguments(new[] { file }); form.DialogResult = DialogResult.Cancel; }))
				{
					show(main);
				}

				Assert.True(field<C1.Win.C1Command.C1Command>(main, "commandAddProject").Enabled);
				Assert.True(field<C1.Win.C1Command.C1Command>(main, "commandSaveAllWorkspaces").Enabled);
			}
		}));
	}

	[Fact]
	public void InvitationOfAnUnsharedProject_ToldNotShared_FromTheMenuAndTheCommandLine()
	{
		SolveRexTests.withCatalogueKept(() =>
		{
			DorveNex.Workspace ws = new DorveNex.Workspace();
			ws.ServerType = IxlaRen.ServerTypes.LocalNetwork;
			string file = Path.Combine(Path.GetTempPath(), ws.ID + "." + BaseConfiguration.InvitationFileExtension);
			Assert.True(ws.ToInvitation().Write(file));
			ws.ClearShare();
			Domain.CreateWorkspace(DomainConfiguration.RootID, ws);
			int told = 0;
			using (Main main = new Main(new string[0]))
			{
				show(main);
				using (BelteVelTests.answerOpenFileDialog(file))
				using (new DialogAnswer("A project must be shared before an invitation file can be created or opened", form => { told++; form.DialogResult = DialogResult.OK; }))
				{
					field<C1.Win.C1Command.C1Command>(main, "commandOpenInvitation").PerformClick();
					main.HandleArguments(new[] { file });
				}
			}
			Assert.Equal(2, told);
		});
	}

	// A project file handed to the running window for a known project that is not open opens
	// that project: an edit made afterwards is saved with it.
	[Fact]
	public void ProjectFileOfAKnownProject_HandedOver_EditSaved()
	{
		SolveRexTests.withCatalogueKept(() =>
		{
			DorveNex.Workspace ws = new DorveNex.Workspace();
			string id = SymeRix.ProjectController.AddTask(ws.Project, ws.Project.TaskRoot.ID, 0, "Test").ID;
			string file = writtenTo(ws, BaseConfiguration.WorkspaceFileExtension);
			Leaf leaf = Domain.CreateWorkspace(DomainConfiguration.RootID, ws);
			using (Main main = new Main(new string[0]))
			{
				show(main);
				main.HandleArguments(new[] { file });
				SymeRix.Project project = main.WorkingContext.FindActiveWorkspace(ws.ID).Project;
				SymeRix.ProjectController.ChangeDisplayName(project, project.FindTask(id), "Test D");
				field<C1.Win.C1Command.C1Command>(main, "commandSaveAllWorkspaces").PerformClick();
			}
			DorveNex.Workspace saved = new DorveNex.Workspace();
			Assert.True(saved.FromZip(new C1.C1Zip.C1ZipFile(leaf.LocalDataStore)));
			Assert.Equal("Test D", saved.Project.FindTask(id).DisplayName);
		});
	}

	// The invitation of a known Local work group project whose shared folder is gone, handed
	// over: the project and its saved file stay.
	[Fact]
	public void InvitationOfAKnownProject_SharedFolderGone_ProjectKept()
	{
		SolveRexTests.withCatalogueKept(() =>
		{
			DorveNex.Workspace ws = new DorveNex.Workspace();
			string share;
			string file = localInvitation(ws, out share);
			Leaf leaf = Domain.CreateWorkspace(DomainConfiguration.RootID, ws);
			leaf.SaveLocalData();
			Directory.Delete(share, true);

			new Main(new[] { file }).Dispose();

			Assert.NotNull(Domain.FindWorkspace(ws.ID));
			Assert.True(File.Exists(leaf.LocalDataStore));
		});
	}

	[Fact]
	public void LoadWindowSettings_SavedLocation_WindowShownThere()
	{
		int x = UIConfiguration.MainWindowLocationX, y = UIConfiguration.MainWindowLocationY;
		UIConfiguration.MainWindowLocationX = 0;
		UIConfiguration.MainWindowLocationY = 0;
		try
		{
			using (Main main = new Main(new string[0]))
			{
				main.LoadWindowSettings();
				show(main);

				Assert.Equal(new System.Drawing.Point(0, 0), main.Location);
			}
		}
		finally
		{
			UIConfiguration.MainWindowLocationX = x;
			UIConfiguration.MainWindowLocationY = y;
		}
	}

	// The invitation, project file or backup (Revert: Yes) of a known project that was closed (its
	// box unticked), handed to the running window, opens it as ticking its box does.
	[Theory]
	[InlineData("iginvite")]
	[InlineData("igworkspace")]
	[InlineData("igbackup")]
	public void FileOfAClosedProject_HandedOver_OpensIt(string extension)
	{
		SolveRexTests.withCatalogueKept(() =>
		{
			DorveNex.Workspace owner = new DorveNex.Workspace();
			string share;
			string file = extension == BaseConfiguration.InvitationFileExtension ? localInvitation(owner, out share) : writtenTo(owner, extension);
			Domain.CreateWorkspace(DomainConfiguration.RootID, owner);
			using (Main main = new Main(new string[0]))
			{
				show(main);
				using (answering("Would you like to revert '" + owner.DisplayName + "' to this backup?", DialogResult.Yes))
				{
					main.HandleArguments(new[] { file });
				}

				Assert.True(main.WorkingContext.HasWorkspace(owner.ID));
				Assert.True(tree(main, "treeProjects").Nodes.Find(owner.ID, true)[0].Checked);
			}
		});
	}

	// A project published to a new Local work group folder, its invitation written to a file.
	private static string localInvitation(DorveNex.Workspace ws, out string share)
	{
		ws.ServerType = IxlaRen.ServerTypes.Local;
		share = ValsaFenTests.newShare();
		ValsaFen.Interfaces.IConnection publisher = new ValsaFen.Implementations.Local.Connection(ws);
		Assert.True(publisher.Connect(new Uri(share + ws.ID + @"\")));
		Assert.True(publisher.Publish(false));
		string file = Path.Combine(Path.GetTempPath(), ws.ID + "." + BaseConfiguration.InvitationFileExtension);
		Assert.True(ws.ToInvitation().Write(file));
		return file;
	}
}
