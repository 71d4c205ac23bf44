using System;
using System.IO;
using GaldaBex;
using Xunit;

public class GaldaBexTests
{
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
	public void ProjectConfiguration_SavedLabels_LoadBack()
	{
		withFileKept("ProjectConfiguration.xml", () =>
		{
			ProjectConfiguration.CommandShowNextWeeksTasks = "Next week";
			ProjectConfiguration.CommandShowCompletedTasks = "Done";
			ProjectConfiguration.SaveXML();

			ProjectConfiguration.CommandShowNextWeeksTasks = ProjectConfiguration.cCommandShowNextWeeksTasksDefault;
			ProjectConfiguration.CommandShowCompletedTasks = ProjectConfiguration.cCommandShowCompletedTasksDefault;
			ProjectConfiguration.LoadXML();

			Assert.Equal("Next week", ProjectConfiguration.CommandShowNextWeeksTasks);
			Assert.Equal("Done", ProjectConfiguration.CommandShowCompletedTasks);
		});
		ProjectConfiguration.CommandShowNextWeeksTasks = ProjectConfiguration.cCommandShowNextWeeksTasksDefault;
		ProjectConfiguration.CommandShowCompletedTasks = ProjectConfiguration.cCommandShowCompletedTasksDefault;
	}

	[Fact]
	public void ApplicationConfiguration_SavedReassignTexts_LoadBack()
	{
		withFileKept("ApplicationConfiguration.xml", () =>
		{
			ApplicationConfiguration.ButtonReassign = "Hand over";
			ApplicationConfiguration.SaveXML();

			ApplicationConfiguration.ButtonReassign = ApplicationConfiguration.cButtonReassignDefault;
			ApplicationConfiguration.LoadXML();

			Assert.Equal("Hand over", ApplicationConfiguration.ButtonReassign);
		});
		ApplicationConfiguration.ButtonReassign = ApplicationConfiguration.cButtonReassignDefault;
	}

	[Fact]
	public void UIConfiguration_SavedSettings_LoadBack()
	{
		withFileKept("UIConfiguration.xml", () =>
		{
			UIConfiguration.AutoCloseShareReport = "Close when done";
			UIConfiguration.AutoCloseShareReportValue = "1";
			UIConfiguration.ExportMMBanner = "To MindManager";
			UIConfiguration.ExportMSPBanner = "To Project";
			UIConfiguration.ShareBasecampInstructions = "Pick a project";
			UIConfiguration.ExcelDialogFilter = "Workbook";
			UIConfiguration.ixtdExcelDialogFilter = "Wizard workbook";
			UIConfiguration.SaveXML();

			UIConfiguration.AutoCloseShareReport = UIConfiguration.cAutoCloseShareReportDefault;
			UIConfiguration.AutoCloseShareReportValue = "0";
			UIConfiguration.ExportMMBanner = UIConfiguration.cExportMMBannerDefault;
			UIConfiguration.ExportMSPBanner = UIConfiguration.cExportMSPBannerDefault;
			UIConfiguration.ShareBasecampInstructions = UIConfiguration.cShareBasecampInstructionsDefault;
			UIConfiguration.ExcelDialogFilter = UIConfiguration.cExcelDialogFilterDefault;
			UIConfiguration.ixtdExcelDialogFilter = UIConfiguration.cixtdExcelDialogFilterDefault;
			UIConfiguration.LoadXML();

			Assert.Equal("Close when done", UIConfiguration.AutoCloseShareReport);
			Assert.Equal("1", UIConfiguration.AutoCloseShareReportValue);
			Assert.Equal("To MindManager", UIConfiguration.ExportMMBanner);
			Assert.Equal("To Project", UIConfiguration.ExportMSPBanner);
			Assert.Equal("Pick a project", UIConfiguration.ShareBasecampInstructions);
			Assert.Equal("Workbook", UIConfiguration.ExcelDialogFilter);
			Assert.Equal("Wizard workbook", UIConfiguration.ixtdExcelDialogFilter);
		});
		UIConfiguration.AutoCloseShareReport = UIConfiguration.cAutoCloseShareReportDefault;
		UIConfiguration.AutoCloseShareReportValue = "0";
		UIConfiguration.ExportMMBanner = UIConfiguration.cExportMMBannerDefault;
		UIConfiguration.ExportMSPBanner = UIConfiguration.cExportMSPBannerDefault;
		UIConfiguration.ShareBasecampInstructions = UIConfiguration.cShareBasecampInstructionsDefault;
		UIConfiguration.ExcelDialogFilter = UIConfiguration.cExcelDialogFilterDefault;
		UIConfiguration.ixtdExcelDialogFilter = UIConfiguration.cixtdExcelDialogFilterDefault;
	}

	[Fact]
	public void UIConfiguration_SetValue_GetValue_KeepEachKeyToItsOwnSetting()
	{
		string[] keys = { UIConfiguration.cixMManagerImportDialogTitleName, UIConfiguration.cImportMSPInstructionsName, UIConfiguration.cixtdBannerImportMManagerName, UIConfiguration.cSendMailName,
			UIConfiguration.cixFileTypSharepointName, UIConfiguration.cixtdBannerImportSharepointName, UIConfiguration.cixtdBannerExportSharepointName,
			UIConfiguration.cExcelDialogFilterName, UIConfiguration.cixtdExcelDialogFilterName, UIConfiguration.cixtdDialogFilterName, UIConfiguration.cixtd31DialogFilterName };
		string[] before = Array.ConvertAll(keys, UIConfiguration.GetValue);
		Assert.Equal(UIConfiguration.cixtdBannerExportSharepointDefault, UIConfiguration.GetValue(UIConfiguration.cixtdBannerExportSharepointName));
		Assert.Equal(UIConfiguration.cixtd31DialogFilterDefault, UIConfiguration.GetDefaultValue(UIConfiguration.cixtd31DialogFilterName));
		string sharepointTitle = UIConfiguration.GetValue("SharepointImportDialogTitle");
		try
		{
			for (int i = 0; i < keys.Length; i++)
				UIConfiguration.SetValue(keys[i], "value " + i);
			for (int i = 0; i < keys.Length; i++)
				Assert.Equal("value " + i, UIConfiguration.GetValue(keys[i]));
			Assert.Equal(sharepointTitle, UIConfiguration.GetValue("SharepointImportDialogTitle"));
		}
		finally
		{
			for (int i = 0; i < keys.Length; i++)
				UIConfiguration.SetValue(keys[i], before[i]);
		}
	}

	[Fact]
	public void ProjectConfiguration_GetDefaultValue_GivesEachColumnsOwnDefault()
	{
		Assert.Equal(ProjectConfiguration.cNotesDefault, ProjectConfiguration.GetDefaultValue(ProjectConfiguration.cNotesName));
		Assert.Equal(ProjectConfiguration.cText5Default, ProjectConfiguration.GetDefaultValue(ProjectConfiguration.cText5Name));
		Assert.Equal(ProjectConfiguration.cMyCostEstimateDefault, ProjectConfiguration.GetDefaultValue(ProjectConfiguration.cMyCostEstimateName));

		string displayName = ProjectConfiguration.GetValue(ProjectConfiguration.cDisplayNameName);
		ProjectConfiguration.SetValue(ProjectConfiguration.cDisplayNameName, "Task");
		try
		{
			Assert.Equal(ProjectConfiguration.cDisplayNameDefault, ProjectConfiguration.GetDefaultValue(ProjectConfiguration.cDisplayNameName));
		}
		finally
		{
			ProjectConfiguration.SetValue(ProjectConfiguration.cDisplayNameName, displayName);
		}
	}
}
