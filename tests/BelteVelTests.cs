using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using BelteVel;
using BelteVel.Forms;
using C1.Win.C1FlexGrid;
using DorveNex;
using GaldaBex;
using MelmeVex;
using MinoNor;
using SymeRix;
using Xunit;
using Task = SymeRix.Task;

public class BelteVelTests
{
	private const int cDay = 8 * 3600;

	// Monday 1 January 2024, 08:00, the start of a working day of the five-day calendar.
	private static ISODateTime monday(int addDays)
	{
		return new ISODateTime(new DateTime(2024, 1, 1, 8, 0, 0).AddDays(addDays));
	}

	private static Task addTask(Project project, string name, int days, int startDay)
	{
		return ProjectController.AddTask(project, project.TaskRoot.ID, -1, name, new Duration(days * cDay, Duration.DISPLAYFORMAT.Days), monday(startDay));
	}

	private static T control<T>(Form form, string name) where T : Control
	{
		return (T)form.Controls.Find(name, true).Single();
	}

	// SaveXML writes the user's settings file; keep whatever was there before and put it back.
	private static void withFileKept(string fileName, Action action)
	{
		string path = BaseConfiguration.LocalConfigurationDirectory + fileName;
		byte[] before = File.Exists(path) ? File.ReadAllBytes(path) : null;
		try { action(); }
		finally
		{
			if (before != null) File.WriteAllBytes(path, before);
			else if (File.Exists(path)) File.Delete(path);
		}
	}

	[Fact]
	public void UserSettings_OK_StoresEmailAndNameThatTheNextStartReads()
	{
		withFileKept("ApplicationConfiguration.xml", () =>
		{
			using (UserSettings dialog = new UserSettings())
			{
				dialog.Show();
				control<TextBox>(dialog, "textBoxEmail").Text = "ann@example.com";
				control<TextBox>(dialog, "textBoxDisplayName").Text = "Ann Lee";
				control<Button>(dialog, "buttonOK").PerformClick();
			}
			// The program saves the settings at exit and loads them at the next start.
			ApplicationConfiguration.SaveXML();
			ApplicationConfiguration.UserEmailValue = ApplicationConfiguration.cUserEmailValueDefault;
			ApplicationConfiguration.UserDisplayNameValue = ApplicationConfiguration.cUserDisplayNameValueDefault;
			ApplicationConfiguration.LoadXML();

			Assert.Equal("ann@example.com", ApplicationConfiguration.UserEmailValue);
			Assert.Equal("Ann Lee", ApplicationConfiguration.UserDisplayNameValue);
		});
		ApplicationConfiguration.UserEmailValue = ApplicationConfiguration.cUserEmailValueDefault;
		ApplicationConfiguration.UserDisplayNameValue = ApplicationConfiguration.cUserDisplayNameValueDefault;
	}

	// The rows the helper loads from a workspace, as the Excel export loads them: in the columns
	// of the task grid, which stores its layout when the main window makes it.
	private static C1FlexGrid loadedGrid(Workspace ws)
	{
		new WelsaVio.Grid.Task.TaskGrid().Dispose();
		C1FlexGrid grid = new C1FlexGrid();
		TaskGridHelper.InitializeProjectColumns(grid);
		TaskGridHelper.LoadWorkspace(grid, ws);
		return grid;
	}

	private static Row rowOf(C1FlexGrid grid, Task task)
	{
		return grid.Rows.Cast<Row>().Single(r => r.UserData is GridContext && ((GridContext)r.UserData).Task.ID == task.ID);
	}

	[Fact]
	public void TaskGridHelper_NameCellEdited_RenamesTheTask()
	{
		Workspace ws = new Workspace();
		Task task = addTask(ws.Project, "Build", 2, 0);
		using (C1FlexGrid grid = loadedGrid(ws))
		{
			Row row = rowOf(grid, task);
			row["DN"] = "Build and test";

			Assert.True(TaskGridHelper.CellEditToTask(grid, row, grid.Cols["DN"], ws.Project, task));

			Assert.Equal("Build and test", task.DisplayName);
		}
	}

	[Fact]
	public void TaskGridHelper_IncludeWeekendsCell_MovesTheTaskBetweenTheSevenAndFiveDayCalendars()
	{
		Workspace ws = new Workspace();
		// Friday, two working days: over the weekend it ends on Monday, with weekends on Saturday.
		Task task = addTask(ws.Project, "Build", 2, 4);
		using (C1FlexGrid grid = loadedGrid(ws))
		{
			Row row = rowOf(grid, task);
			Column col = grid.Cols["IW"];

			row["IW"] = true;
			Assert.True(TaskGridHelper.CellEditToTask(grid, row, col, ws.Project, task));
			Assert.Equal(ws.Project.SevenDayTimeTable.ID, task.TimeTable.ID);
			Assert.Equal(new DateTime(2024, 1, 6, 17, 0, 0), task.DateFinish.ToDateTime());

			row["IW"] = false;
			Assert.True(TaskGridHelper.CellEditToTask(grid, row, col, ws.Project, task));
			Assert.Equal(ws.Project.FiveDayTimeTable.ID, task.TimeTable.ID);
			Assert.Equal(new DateTime(2024, 1, 8, 17, 0, 0), task.DateFinish.ToDateTime());
		}
	}

	[Fact]
	public void TaskGridHelper_NumberAndFlagCellsCleared_ClearTheFieldsAndCommit()
	{
		Workspace ws = new Workspace();
		Task task = addTask(ws.Project, "Build", 2, 0);
		using (C1FlexGrid grid = loadedGrid(ws))
		{
			Row row = rowOf(grid, task);
			row["N1"] = 5.0;
			row["F1"] = true;
			Assert.True(TaskGridHelper.CellEditToTask(grid, row, grid.Cols["N1"], ws.Project, task));
			Assert.True(TaskGridHelper.CellEditToTask(grid, row, grid.Cols["F1"], ws.Project, task));

			row["N1"] = null;
			row["F1"] = null;
			Assert.True(TaskGridHelper.CellEditToTask(grid, row, grid.Cols["N1"], ws.Project, task));
			Assert.True(TaskGridHelper.CellEditToTask(grid, row, grid.Cols["F1"], ws.Project, task));

			Assert.Equal(0.0, task.Number1);
			Assert.False(task.Flag1);
			Assert.False(ws.Project.HasTransaction);
		}
	}

	[Fact]
	public void TaskGridHelper_LoadWorkspace_PutsTheTasksRightBelowTheHeader()
	{
		Workspace ws = new Workspace();
		addTask(ws.Project, "Design", 2, 0);
		addTask(ws.Project, "Build", 3, 2);
		using (C1FlexGrid grid = loadedGrid(ws))
		{
			Assert.Equal(new[] { ws.Project.TaskRoot.DisplayName, "Design", "Build" }, grid.Rows.Cast<Row>().Skip(grid.Rows.Fixed).Select(r => r["DN"]));
		}
	}

	[Fact]
	public void RenameReorderColumns_NameWithAForbiddenCharacter_IsSavedWithoutIt()
	{
		string before = ProjectConfiguration.GetValue("DN");
		using (C1FlexGrid taskGrid = loadedGrid(new Workspace()))
		using (RenameReorderColumns dialog = new RenameReorderColumns(taskGrid, MeldaNo.ColumnInfo.ToList(UIConfiguration.TaskGridColumnInfo), "DN", true))
		{
			try
			{
				dialog.Show();
				C1FlexGrid grid = control<C1FlexGrid>(dialog, "grid");
				// The dialog opens on the row of the column it was opened for.
				Assert.True(grid.StartEditing(grid.RowSel, grid.Cols["DisplayName"].Index));
				grid.Editor.Text = "Task; name";
				// The warning that the name may not hold the character.
				using (new DialogAnswer(BaseConfiguration.IntelliGanttDisplayName, box => box.Close()))
				{
					grid.FinishEditing();
				}
				control<C1.Win.C1Input.C1Button>(dialog, "buttonOK").PerformClick();

				Assert.Equal("Task name", taskGrid.Cols["DN"].Caption);
				Assert.Equal("Task name", ProjectConfiguration.GetValue("DN"));
			}
			finally
			{
				ProjectConfiguration.SetValue("DN", before);
			}
		}
	}

	// The stand-in MS Project asks for the file to import in an open-file dialog; this answers it
	// (or a save-file dialog, with its button) with the given file as soon as it shows.
	internal static DialogAnswer answerOpenFileDialog(string file, string button = "Open")
	{
		// Mono's dialog opens on the desktop folder and stops on a message box when it is missing.
		Directory.CreateDirectory(Environment.GetFolderPath(Environment.SpecialFolder.DesktopDirectory));
		return new DialogAnswer("DialogForm", dialog =>
		{
			dialog.Controls.OfType<ComboBox>().Single(c => c.DropDownStyle == ComboBoxStyle.DropDown).Text = file;
			dialog.Controls.OfType<Button>().Single(b => b.Text.Replace("&", "") == button).PerformClick();
		});
	}

	[Fact]
	public void ImportExport_MSProject_ExportsTheWorkspaceToAFileAndImportsItBack()
	{
		string desktopAutoClose = UIConfiguration.AutoCloseUpdateDesktopReportValue;
		string intelliGanttAutoClose = UIConfiguration.AutoCloseUpdateIntelliGanttReportValue;
		UIConfiguration.AutoCloseUpdateDesktopReportValue = "1";
		UIConfiguration.AutoCloseUpdateIntelliGanttReportValue = "1";
		WorkingContext wc = new WorkingContext();
		Workspace ws = new Workspace();
		Task design = addTask(ws.Project, "Design", 2, 0);
		Task build = addTask(ws.Project, "Build", 3, 2);
		string file = null;
		try
		{
			using (ImportExport export = new ImportExport(wc, ws, ImportExport.ImportExportActions.export, ImportExport.ImportExportTargets.unknown))
			// The export's report dialog closes itself; nothing to answer, but it may not hold the run.
			using (new DialogAnswer("UpdatingDesktop", dialog => { }))
			{
				export.Show();
				// Export targets: SharePoint, Basecamp, MS Project, MindManager, Excel.
				control<C1.Win.C1List.C1Combo>(export, "comboBoxTarget").SelectedIndex = 2;
				control<C1.Win.C1Input.C1Button>(export, "uButtonOK").PerformClick();
				control<CheckBox>(export, "checkBoxImportExportStayConnected").Checked = true;
				control<C1.Win.C1Input.C1Button>(export, "uButtonOK").PerformClick();
				Assert.Equal(DialogResult.OK, export.DialogResult);
			}
			file = ws.DesktopURL;
			Assert.Equal(IxlaRen.DesktopTypes.MSProject, ws.DesktopType);
			Assert.True(File.Exists(file));

			Workspace back = new Workspace();
			using (ImportExport import = new ImportExport(wc, back, ImportExport.ImportExportActions.import, ImportExport.ImportExportTargets.unknown))
			using (answerOpenFileDialog(file))
			// So does the import's.
			using (new DialogAnswer("UpdatingIntelliGantt", dialog => { }))
			{
				import.Show();
				// Import targets: SharePoint, Basecamp, MS Project, MindManager.
				control<C1.Win.C1List.C1Combo>(import, "comboBoxTarget").SelectedIndex = 2;
				control<C1.Win.C1Input.C1Button>(import, "uButtonOK").PerformClick();
				control<C1.Win.C1Input.C1Button>(import, "uButtonOK").PerformClick();
				Assert.Equal(DialogResult.OK, import.DialogResult);
			}

			Assert.Equal(new[] { "Design", "Build" }, back.Project.Tasks.Where(t => t.ID != back.Project.TaskRoot.ID).Select(t => t.DisplayName).ToArray());
			Task buildBack = back.Project.Tasks.Single(t => t.DisplayName == "Build");
			Assert.Equal(build.DateStart.ToDateTime(), buildBack.DateStart.ToDateTime());
			Assert.Equal(build.DateFinish.ToDateTime(), buildBack.DateFinish.ToDateTime());
		}
		finally
		{
			UIConfiguration.AutoCloseUpdateDesktopReportValue = desktopAutoClose;
			UIConfiguration.AutoCloseUpdateIntelliGanttReportValue = intelliGanttAutoClose;
			if (file != null)
			{
				File.Delete(file);
			}
		}
	}

	[Fact]
	public void ResourcesAndMembers_ResourceMadeAMember_LeavesOneResourceUnderTheMembersID()
	{
		Workspace ws = new Workspace();
		Resource resource = ProjectController.AddResource(ws.Project, ws.Project.FiveDayTimeTable.ID, Guid.NewGuid().ToString(), "", "New Resource", "NR", Resource.ROLES.Member);
		WorkingContext wc = new WorkingContext();
		wc.Enabled = true;
		wc.AddWorkspace(ws);
		using (ResourcesAndMembers dialog = new ResourcesAndMembers(wc, resource, null))
		{
			dialog.Show();
			control<CheckBox>(dialog, "checkBoxResourceIsAMember").Checked = true;
			control<TextBox>(dialog, "textBoxDisplayName").Text = "Bob Smith";
			control<TextBox>(dialog, "textBoxEmailAddress").Text = "bob@example.test";
			control<Button>(dialog, "buttonOK").PerformClick();
		}
		Assert.Single(ws.Project.Resources);
		Assert.Equal("Bob Smith", ws.Project.FindResource("bob@example.test").DisplayName);
		Assert.True(ws.Channel.HasMember("bob@example.test"));
	}

	[Fact]
	public void ShareWizard_LocalWorkgroup_PublishesToTheFolder_AndTheInvitationMailCarriesTheInvitation()
	{
		// A shared folder \\host\share: on Mono the first folder of the temp path plays the host.
		string share = Path.Combine(Path.GetTempPath(), "lwg" + Guid.NewGuid().ToString("N"));
		Directory.CreateDirectory(share);
		string drafts = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "Outlook", "Drafts");
		string[] draftsBefore = Directory.Exists(drafts) ? Directory.GetFiles(drafts) : new string[0];
		string autoClose = UIConfiguration.AutoCloseShareReportValue;
		UIConfiguration.AutoCloseShareReportValue = "1";
		Workspace ws = new Workspace();
		ws.DisplayName = "Plan";
		// Staying connected saves the catalogue, the user's own.
		SolveRexTests.withCatalogueKept(() =>
		{
			try
			{
				using (ImportExport wizard = new ImportExport(new WorkingContext(), ws, ImportExport.ImportExportActions.share, ImportExport.ImportExportTargets.unknown))
				{
					wizard.ActiveLeaf = new Leaf(DomainConfiguration.RootID, ws);
					wizard.Show();
					// Share targets: SharePoint, Basecamp, Local work group, Cloud work group.
					control<C1.Win.C1List.C1Combo>(wizard, "comboBoxTarget").SelectedIndex = 2;
					control<C1.Win.C1Input.C1Button>(wizard, "uButtonOK").PerformClick();
					control<C1.Win.C1List.C1Combo>(wizard, "comboBoxLocalWorkgroupPath").Text = @"\\" + share.TrimStart('/').Replace('/', '\\');
					control<C1.Win.C1Input.C1Button>(wizard, "uButtonOK").PerformClick();
					Assert.True(File.Exists(Path.Combine(share, ws.ID, ws.ID + ".igworkspace")));

					// The invitation page: Send Mail saves the invitation and attaches it.
					using (answerOpenFileDialog(Path.Combine(share, "Plan.iginvitation"), "Save"))
					{
						control<C1.Win.C1Input.C1Button>(wizard, "uButtonOK").PerformClick();
					}
				}
				string mail = File.ReadAllText(Directory.GetFiles(drafts).Except(draftsBefore).Single());
				Assert.Contains("Subject: " + UIConfiguration.EmailTemplateLocalSubjectValue.Replace("$ProjectName$", ws.Project.DisplayName) + "\n", mail);
				Assert.Contains("Attachment: ", mail);
			}
			finally
			{
				UIConfiguration.AutoCloseShareReportValue = autoClose;
				Directory.Delete(share, true);
			}
		});
	}

	[Fact]
	public void ShareWizard_SharePointInvitationMail_HasTheSharePointSubject()
	{
		string drafts = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "Outlook", "Drafts");
		string[] draftsBefore = Directory.Exists(drafts) ? Directory.GetFiles(drafts) : new string[0];
		Workspace ws = new Workspace();
		ws.DisplayName = "Plan";
		// As a share to a SharePoint site leaves the project.
		ws.ServerType = IxlaRen.ServerTypes.SharePoint2007;
		using (ImportExport wizard = new ImportExport(new WorkingContext(), ws, ImportExport.ImportExportActions.share, ImportExport.ImportExportTargets.unknown))
		{
			Assert.True((bool)typeof(ImportExport).GetMethod("doInviteMembers", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).Invoke(wizard, null));
		}
		string mail = File.ReadAllText(Directory.GetFiles(drafts).Except(draftsBefore).Single());
		Assert.Contains("Subject: " + UIConfiguration.EmailTemplateSharePointSubjectValue.Replace("$ProjectName$", ws.Project.DisplayName) + "\n", mail);
	}

	[Fact]
	public void InvitationPage_LocalWorkgroup_TicksOnlyTheProjectsMembers_AndAddsNoneActiveForAnotherProject()
	{
		// A project shared on a Local work group, as the share wizard leaves it.
		Workspace ws = new Workspace();
		ws.ServerType = IxlaRen.ServerTypes.Local;
		ValsaFen.Interfaces.IConnection publisher = new ValsaFen.Implementations.Local.Connection(ws);
		Assert.True(publisher.Connect(new Uri(ValsaFenTests.newShare() + ws.ID + @"\")));
		Assert.True(publisher.Publish(false));
		SolveRexTests.withCatalogueKept(() =>
		{
			// Carol, last ticked in the People pane for another project; Dan, a member of this one.
			string group = Domain.CreatePeopleFolder(DomainConfiguration.RootID).ID;
			TDINETMemberModel.Member carol = new TDINETMemberModel.Member(Guid.NewGuid().ToString());
			TDINETMemberModel.Member dan = new TDINETMemberModel.Member(Guid.NewGuid().ToString());
			Domain.CreatePerson(group, carol).IsActive = true;
			Domain.CreatePerson(group, dan);
			ws.Channel.AddMember(dan);
			using (ImportExport wizard = new ImportExport(new WorkingContext(), ws, ImportExport.ImportExportActions.invite, ImportExport.ImportExportTargets.unknown))
			{
				wizard.Show();
				TreeView pool = control<TreeView>(wizard, "treeViewResourcePool");
				Assert.Equal(new[] { dan.ID }, UIUtilities.GetAllTreeNodes(pool.Nodes).Where(n => n.Checked).Select(n => n.Name));
				Assert.False(ws.Channel.HasMember(carol.ID));
			}
		});
	}

	[Fact]
	public void WorkspaceSettings_OK_KeepsIntelliGanttSharingOn()
	{
		Workspace ws = new Workspace();
		ws.EnableIntelliGanttSharing = true;
		using (WorkspaceSettings dialog = new WorkspaceSettings(ws))
		{
			dialog.Show();
			control<Button>(dialog, "btnOK").PerformClick();
		}
		Assert.True(ws.EnableIntelliGanttSharing);
	}

	[Fact]
	public void WorkspaceSettings_ResetThenCancel_KeepsTheWorkspaceFilter()
	{
		Workspace ws = new Workspace();
		ws.ServerTaskFilter = ProjectConfiguration.TaskFilters.Late;
		using (WorkspaceSettings dialog = new WorkspaceSettings(ws))
		{
			dialog.Show();
			control<Button>(dialog, "buttonReset").PerformClick();
			control<Button>(dialog, "btnCancel").PerformClick();
		}
		Assert.Equal(ProjectConfiguration.TaskFilters.Late, ws.ServerTaskFilter);
	}

	[Fact]
	public void Unshare_RemovingTheWorkspaceDeclined_WorkspaceStaysSharedAndTheDialogCancels()
	{
		Workspace ws = new Workspace();
		ValsaFen.Interfaces.IConnection connection = new ValsaFen.Implementations.Local.Connection(ws);
		Assert.True(connection.Connect(new Uri(ValsaFenTests.newShare() + ws.ID + @"\")));
		Assert.True(connection.Publish(false));
		Leaf leaf = new Leaf(DomainConfiguration.RootID, ws);
		leaf.IsShared = true;
		DialogResult result;
		using (new DialogAnswer("Unshare", form => control<Button>(form, "buttonYes").PerformClick()))
		using (new DialogAnswer("This operation will remove the SharePoint Site. Do you wish to continue?", box => box.DialogResult = DialogResult.No))
		using (Unshare dialog = new Unshare(leaf))
		{
			dialog.RemoveWorkspace = true;
			result = dialog.ShowDialog();
		}
		Assert.Equal(DialogResult.Cancel, result);
		Assert.True(leaf.IsShared);
		Assert.NotEqual(IxlaRen.ServerTypes.None, ws.ServerType);
	}
}
