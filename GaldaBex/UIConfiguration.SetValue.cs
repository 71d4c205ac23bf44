/*
 * Stores a text value into one of the static string fields of the partial UIConfiguration class,
 * chosen by a key. SetValue compares the key with a long chain of names, some held in the class's
 * constant fields and some written inline as literals such as "OK", "Title" or "Next". The first
 * name that equals the key decides which field receives the value. Because the fields are static,
 * every later reader in the process sees the new value. Calling SetValue again with the same key
 * overwrites the earlier value, and a key that matches no name is ignored without an error or a
 * return value.
 */
using System.Windows.Forms;

namespace GaldaBex
{
	/// <summary>
	/// Base class for program configuration functions.
	/// </summary>
	public partial class UIConfiguration
	{

		#region SetValue
        /// <summary>
        /// Each comparison uses the string == operator, so matching is ordinal and case-sensitive.
        /// For example, SetValue("OK", "Accept") sets sOK to "Accept", but SetValue("ok", "Accept")
        /// matches no branch and changes nothing. The value is assigned as given, including null or
        /// an empty string, with no trimming or checks. The branches are tested top to bottom and
        /// the chain stops at the first match. If two names hold the same text, only the earlier
        /// branch assigns. When adding a key, give it a new name and a new branch in this chain.
        /// </summary>
        public static void SetValue(string key, string value)
        {
            // handle things slightly out of the ordinary
            if (key == "OK")
                sOK = value;

            else if (key == "Cancel")
                sCancel = value;
            
            else if (key == "Reset")
                sReset = value;
            
            else if (key == "Close")
                sClose = value;

            else if (key == cSendMailName)
                sSendMail = value;

			else if(key == cShowShareReportName)
				sShowShareReport = value;

			else if(key == cShowUpdateReportName)
				sShowUpdateReport = value;

			else if(key == cShowUpdateIntelliGanttReportName)
				sShowUpdateIntelliGanttReport = value;

			else if(key == cShowUpdateDesktopReportName)
				sShowUpdateDesktopReport = value;

			else if(key == cShowShareReportValueName)
				sShowShareReportValue = value;

			else if(key == cShowUpdateReportValueName)
				sShowUpdateReportValue = value;

			else if(key == cShowUpdateIntelliGanttReportValueName)
				sShowUpdateIntelliGanttReportValue = value;

			else if(key == cShowUpdateDesktopReportValueName)
				sShowUpdateDesktopReportValue = value;

			else if(key == cAutoCloseShareReportName)
				sAutoCloseShareReport = value;

			else if(key == cAutoCloseUpdateReportName)
				sAutoCloseUpdateReport = value;

			else if(key == cAutoCloseShareReportValueName)
				sAutoCloseShareReportValue = value;

			else if(key == cAutoCloseUpdateReportValueName)
				sAutoCloseUpdateReportValue = value;

			else if(key == cAutoCloseUpdateIntelliGanttReportName)
				sAutoCloseUpdateIntelliGanttReport = value;

			else if(key == cAutoCloseUpdateIntelliGanttReportValueName)
				sAutoCloseUpdateIntelliGanttReportValue = value;

			else if(key == cAutoCloseUpdateDesktopReportName)
				sAutoCloseUpdateDesktopReport = value;

			else if(key == cAutoCloseUpdateDesktopReportValueName)
				sAutoCloseUpdateDesktopReportValue = value;

			else if(key == "ConfirmPullin")
				sConfirmPullinCaption = value;

			else if(key == cRenameColumnsFormCaptionName)
				sRenameColumnsFormCaption = value;

			else if(key == cRenameColumnsBannerCaptionName)
				sRenameColumnsBannerCaption = value;

			else if(key == cRenameColumnsOrderName)
				sRenameColumnsOrder = value;

			else if(key == cRenameColumnsVisibleName)
				sRenameColumnsVisible = value;

			else if(key == cRenameColumnsDisplayNameName)
				sRenameColumnsDisplayName = value;

			else if(key == cEnableIntelliGanttUsersName)
				sEnableIntelliGanttUsers = value;

			else if(key == cAddTasksFromSharePointName)
				sAddTasksFromSharePoint = value;

			else if(key == cEnforceTaskListAssignmentsName)
				sEnforceTaskListAssignments = value;

			else if(key == "Filter")
				sLabelFilter = value;

			else if(key == cAllTasksName)
				sAllTasks = value;

			else if(key == cFilteredCountName)
				sFilteredCount = value;

			else if(key == cButtonMoreSettingsName)
				sButtonMoreSettings = value;

			else if(key == cManagersReadName)
				sManagersRead = value;

			else if(key == cManagersWriteName)
				sManagersWrite = value;

			else if(key == cMembersReadName)
				sMembersRead = value;

			else if(key == cMembersWriteName)
				sMembersWrite = value;

			else if(key == cGuestsReadName)
				sGuestsRead = value;

			else if(key == cGuestsWriteName)
				sGuestsWrite = value;

			else if(key == "Title")
				sCollabSettingsTitle = value;

			else if(key == "Description")
				sCollabSettingsDescription = value;

			else if(key == cImportDialogTitleName)
				sImportDialogTitle = value;

			else if(key == cExportDialogTitleName)
				sExportDialogTitle = value;

			else if(key == cShareDialogTitleName)
				sShareDialogTitle = value;

			else if(key == cImportMSPBannerName)
				sImportMSPBanner = value;

			else if(key == cImportMMBannerName)
				sImportMMBanner = value;

			else if(key == cImportBackupBannerName)
				sImportBackupBanner = value;

			else if(key == cImportSharePointBannerName)
				sImportSharePointBanner = value;

			else if(key == cImportBasecampBannerName)
				sImportBasecampBanner = value;

			else if(key == cExportMSPBannerName)
				sExportMSPBanner = value;

			else if(key == cExportMMBannerName)
				sExportMMBanner = value;

			else if(key == cExportBackupBannerName)
				sExportBackupBanner = value;

			else if(key == cExportExcelBannerName)
				sExportExcelBanner = value;

			else if(key == cShareSharePointBannerName)
				sShareSharePointBanner = value;

			else if(key == cShareBasecampBannerName)
				sShareBasecampBanner = value;

			else if(key == cShareLocalWorkgroupBannerName)
				sShareLocalWorkgroupBanner = value;

			else if(key == cShareCloudWorkgroupBannerName)
				sShareCloudWorkgroupBanner = value;

			else if(key == cImportMSPInstructionsName)
				sImportMSPInstructions = value;

			else if(key == cImportMMInstructionsName)
				sImportMMInstructions = value;

			else if(key == cImportBackupInstructionsName)
				sImportBackupInstructions = value;

			else if(key == cImportSharePointInstructionsName)
				sImportSharePointInstructions = value;

			else if(key == cImportBasecampInstructionsName)
				sImportBasecampInstructions = value;

			else if(key == cExportMSPInstructionsName)
				sExportMSPInstructions = value;

			else if(key == cExportMMInstructionsName)
				sExportMMInstructions = value;

			else if(key == cExportBackupInstructionsName)
				sExportBackupInstructions = value;

			else if(key == cExportSharePointInstructionsName)
				sExportSharePointInstructions = value;

			else if(key == cExportBasecampInstructionsName)
				sExportBasecampInstructions = value;

			else if(key == cShareSharePointInstructionsName)
				sShareSharePointInstructions = value;

			else if(key == cShareBasecampInstructionsName)
				sShareBasecampInstructions = value;

			else if(key == cShareCloudWorkgroupInstructionsName)
				sShareCloudWorkgroupInstructions = value;

			else if(key == cMSPDialogFilterName)
				sMSPDialogFilter = value;

			else if(key == cMMDialogFilterName)
				sMMDialogFilter = value;

			else if(key == cBackupDialogFilterName)
				sBackupDialogFilter = value;

			else if(key == "ExcelDialogFilter")
				sExcelDialogFilter = value;

			else if(key == cixuLabelFileFormatName)
				sixuLabelFileFormat = value;

			else if(key == cImportExportCancelName)
				sImportExportCancel = value;

			else if(key == cixuLabelSummaryTaskName)
				sixuLabelSummaryTask = value;

			else if(key == cDeleteTemplateCaptionName)
				sDeleteTemplateCaption = value;
            
			else if(key == cEmailTemplateCaptionName)
				sEmailTemplateCaption = value;

			else if(key == cTargetIGBackupName)
				sTargetIGBackup = value;

			else if(key == cTargetMSProjectName)
				sTargetMSProject= value;

			else if(key == cTargetMManagerName)
				sTargetMManager = value;

			else if(key == cTargetExcelName)
				sTargetExcel = value;

			else if(key == cTargetSharePointName)
				sTargetSharePoint = value;

			else if(key == cTargetBasecampName)
				sTargetBasecamp = value;

			else if(key == cTargetBasecampName)
				sTargetBasecamp = value;

			else if(key == cTargetLocalWorkgroupName)
				sTargetLocalWorkgroup = value;

			else if(key == cTargetCloudWorkgroupName)
				sTargetCloudWorkgroup = value;

			else if(key == cixtdImportDialogTitleName)
				sixtdImportDialogTitle = value;

			else if(key == cixtdDialogFilterName)
				sixtdDialogFilter = value;

			else if(key == cixtdBannerImportMSPName)
				sixtdBannerImportMSP = value;

			else if(key == cixMSPImportDialogTitleName)
				sixMSPImportDialogTitle = value;

			else if(key == cixMSPDialogFilterName)
				sixMSPDialogFilter = value;

			else if(key == cixMManagerExportInstructionsName)
					sixMManagerExportInstructions = value;

			else if(key == cixtdBannerImportMManagerName)
				sixtdBannerImportMManager = value;

			else if(key == cixMManagerImportDialogTitleName)
				sixMManagerImportDialogTitle = value;

			else if(key == cixtdBannerImportTD31Name)
				sixtdBannerImportTD31 = value;

			else if(key == cixtd31ImportDialogTitleName)
				sixtd31ImportDialogTitle = value;

			else if(key == cixtd31DialogFilterName)
				sixtd31DialogFilter = value;

			else if(key == cixtdExportDialogTitleName)
				sixtdExportDialogTitle = value;

			else if(key == cixMManagerDialogFilterName)
				sixMManagerDialogFilter = value;

			else if(key == cixtdBannerExportMSPName)
				sixtdBannerExportMSP = value;

			else if(key == cixMSPExportDialogTitleName)
				sixMSPExportDialogTitle = value;

			else if(key == cixtdBannerLinkMSPName)
				sixtdBannerLinkMSP = value;

			else if(key == cixMManagerLinkDialogTitleName)
				sixMManagerLinkDialogTitle = value;

			else if(key == cRButtonBlankProjectName)
				sRButtonBlankProject = value;

			else if(key == cixAskOverwriteTemplateStringName)
				sixAskOverwriteTemplateString = value;

			else if(key == cixAskOverwriteTemplateCaptionName)
				sixAskOverwriteTemplateCaption = value;

			else if(key == cDeleteTemplateConfirmName)
				sDeleteTemplateConfirm = value;
            
			else if(key == cEmailTemplateSubjectName)
				sEmailTemplateSubject = value;

			else if(key == cEmailTemplateSharePointSubjectValueName)
				sEmailTemplateSharePointSubjectValue = value;

			else if(key == cEmailTemplateBasecampSubjectValueName)
				sEmailTemplateBasecampSubjectValue = value;

			else if(key == cEmailTemplateLocalSubjectValueName)
				sEmailTemplateLocalSubjectValue = value;

			else if(key == cEmailTemplateCloudSubjectValueName)
				sEmailTemplateCloudSubjectValue = value;

			else if(key == cEmailTemplateBodyName)
				sEmailTemplateBody = value;

			else if(key == cEmailTemplateSharePointBodyValueName)
				sEmailTemplateSharePointBodyValue = value;

			else if(key == cEmailTemplateBasecampBodyValueName)
				sEmailTemplateBasecampBodyValue = value;

			else if(key == cEmailTemplateLocalBodyValueName)
				sEmailTemplateLocalBodyValue = value;

			else if(key == cEmailTemplateCloudBodyValueName)
				sEmailTemplateCloudBodyValue = value;

			else if(key == cixFormImportName)
				sixFormImport = value;

			else if(key == cixFormExportName)
				sixFormExport = value;

			else if(key == cixFormLinkName)
				sixFormLink = value;

			else if(key == cixFormNewName)
				sixFormNew = value;

			else if(key == cixtdBannerNewProjectName)
				sixtdBannerNewProject = value;

			else if(key == cixFormSaveTemplatName)
				sixFormSaveTemplate = value;

			else if(key == cixtdBannerSaveTemplateName)
				sixtdBannerSaveTemplate = value;

			else if(key == cixuLabelTemplateNameName)
				sixuLabelTemplateName = value;

			else if(key == cImportExportFinishName)
				sImportExportFinish = value;

			else if(key == cImportExportOKName)
				sImportExportOK = value;

			else if(key == "Next")
				sImportExportNext = value;

			else if(key == cRButtonLinkName)
				sRButtonLink = value;

			else if(key == "RButtonTemplate")
				sRButtonTemplate = value;

			else if(key == cRButtonImportName)
				sRButtonImport = value;

			else if(key == cImportHeaderName)
				sImportHeader = value;

			else if(key == cExportHeaderName)
				sExportHeader = value;

			else if(key == cShareHeaderName)
				sShareHeader = value;

			else if(key == "Sharepoint")
				sixFileTypSharepoint = value;

			else if(key == cixFileTypLocalWorkgroupName)
				sixFileTypLocalWorkgroup = value;

			else if(key == "Cloud Workgroup")
				sixFileTypCloudWorkgroup = value;

			else if(key == cixtdBannerImportSharepointName)
				sixTDBannerImportSharepoint = value;

			else if(key == cixtdBannerExportExcelName)
				sixtdBannerExportExcel = value;

			else if(key == cixtdBannerExportExcelName)
				sixtdBannerExportExcel = value;

			else if(key == cixtdBannerExportMManagerName)
				sixtdBannerExportMManager = value;

			else if(key == cixtdBannerExportSharepointName)
				sixtdBannerExportSharepoint = value;

			else if(key == cLabelInstructionsName)
				sLabelInstructions = value;

			else if(key == cLabelProjNameName)
				sLabelProjName = value;

			else if(key == cLabelStartDateName)
				sLabelStartDate = value;

			else if(key == "StartDate")
				sTextStartDate = value;

			else if(key == cTemplateTextName)
				sTemplateText = value;

			else if(key == "SharepointExportDialogTitle")
				sixtdSharepointExportDialogTitle = value;

			else if(key == "SharepointImportDialogTitle")
				sixtdSharepointImportDialogTitle = value;

			else if(key == "SharepointDialogFilter")
				sixtdSharepointDialogFilter = value;

			else if(key == "ExcelExportDialogTitle")
				sixtdExcelExportDialogTitle = value;

			else if(key == cixtdExcelDialogFilterName)
				sixtdExcelDialogFilter = value;

			else if(key == "BackUpImportInstructions")
				sixBackUpImportInstructions = value;

			else if(key == "MSProjectImportInstructions")
				sixMSProjectImportInstructions = value;

			else if(key == "MManagerImportInstructions")
				sixMManagerImportInstructions = value;

			else if(key == "TD31MigrationImportInstructions")
				sixTD31MigrationImportInstructions = value;

			else if(key == "SharepointImportInstructions")
				sixSharepointImportInstructions = value;

			else if(key == "BackUpExportInstructions")
				sixBackUpExportInstructions = value;

			else if(key == "MSProjectExportInstructions")
				sixMSProjectExportInstructions = value;

			else if(key == "ExcelExportInstructions")
				sixExcelExportInstructions = value;

			else if(key == "SharepointExportInstructions")
				sixSharepointExportInstructions = value;

			else if(key == cLabelSharepointSiteURLName)
				sLabelSharepointSiteURL = value;

			else if(key == cSharePointCreateTaskListName)
				sSharePointCreateTaskList = value;

			else if(key == cBuildEstimatesFromScheduleName)
				sBuildEstimatesFromSchedule = value;

			else if(key == cButtonCreateSubSiteName)
				sButtonCreateSubSite = value;

			else if(key == cCheckBoxStayConnectedName)
				sCheckBoxStayConnected = value;

			else if(key == cCheckBoxEnableIntelliganttUsersName)
				sCheckBoxEnableIntelliganttUsers = value;


			else if(key == cCheckBoxClearTaskListName)
				sCheckBoxClearTaskList = value;

			else if(key == cLabelLocalWorkGroupInstructionsName)
				sLabelLocalWorkGroupInstructions = value;

			else if(key == cLabelLocalWorkGroupName)
				sLabelLocalWorkGroup1 = value;

			else if(key == cButtonBrowseNetworksName)
				sButtonBrowseNetworks = value;

			else if(key == cButtonCreateTaskListName)
				sButtonCreateTaskList = value;

			else if(key == "WorkspaceSettings")
				sButtonWorkspaceSettings = value;

			else if(key == cCheckListBoxCurrentMemberName)
				sCheckListBoxCurrentMember = value;

			else if(key == cLabelInviteMembersName)
				sLabelInviteMembers = value;

			else if(key == cLabelResourcePoolName)
				sLabelResourcePool = value;

			else if(key == cReassignCaptionName)
				sReassignCaption = value;

			else if(key == cReassignBannerName)
				sReassignBanner = value;

			else if(key == cReassignFromThisResourceName )
				sReassignFromThisResource = value;

			else if(key == cReassignToThisResourceName)
				sReassignToThisResource = value;

			else if(key == cReassignKeepOriginalName)
				sReassignKeepOriginal = value;

			else if(key == cReassignReassignName)
				sReassignReassign = value;

		}

		#endregion

    }
}
