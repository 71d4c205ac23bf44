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

	// The stand-in MS Project asks for the file to import in an open-file dialog; this answers it
	// with the given file as soon as it shows.
	private static DialogAnswer answerOpenFileDialog(string file)
	{
		// Mono's dialog opens on the desktop folder and stops on a message box when it is missing.
		Directory.CreateDirectory(Environment.GetFolderPath(Environment.SpecialFolder.DesktopDirectory));
		return new DialogAnswer(dialog =>
		{
			if (dialog.GetType().Name == "DialogForm")
			{
				dialog.Controls.OfType<ComboBox>().Single(c => c.DropDownStyle == ComboBoxStyle.DropDown).Text = file;
				dialog.Controls.OfType<Button>().Single(b => b.Text.Replace("&", "") == "Open").PerformClick();
			}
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
		// A shared workspace (its root has a server ID): the MS Project integrator adds only tasks
		// whose parent has one.
		Workspace ws = new Workspace();
		ws.Project.TaskRoot.ServerID = "root";
		Task design = addTask(ws.Project, "Design", 2, 0);
		Task build = addTask(ws.Project, "Build", 3, 2);
		string file = null;
		try
		{
			using (ImportExport export = new ImportExport(wc, ws, ImportExport.ImportExportActions.export, ImportExport.ImportExportTargets.unknown))
			// The export's report dialog closes itself; nothing to answer, but none may hold the run.
			using (new DialogAnswer(dialog => { }))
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
}
