/*
 * Supplies built-in fallback text for user-interface and option settings. Given a setting key,
 * GetDefaultValue walks one long if/else chain and returns the first matching default, or null
 * when nothing matches. Keys are either string literals or the c-prefixed ...Name members of
 * UIConfiguration. Results are either literals or the matching ...Default members, so the mapping
 * depends on those members' values. Comparison is plain string equality, so branch order decides
 * which one answers when two keys share a value.
 */
using Microsoft.Win32;

namespace GaldaBex
{
	public partial class UIConfiguration
	{
		/// <summary>
		/// Every lookup is a case-sensitive ordinal comparison through string ==, so "ok" or "OK "
		/// does not match "OK" and falls through to null. The chain is searched top to bottom. An
		/// unknown key is compared with every branch before the method gives up, while a key that
		/// matches early returns after one comparison. A null key never equals a literal, so it
		/// reaches the final null unless some ...Name member is itself null.
		/// </summary>
		public static string GetDefaultValue(string key)
		{
			// Literal keys such as "OK" return the same text as the key, so for these the default
			// label is simply the key spelled out.
			if(key == "OK")
			{
				return "OK";
			}
			else if(key == cSendMailName)
			{
				// Named keys hand back their paired ...Default member, so changing that member
				// changes the result here with no edit to this method.
				return cSendMailDefault;
			}
			else if(key == "Close")
			{
				return "Close";
			}
			else if(key == "Reset")
			{
				return "Reset";
			}
			else if(key == cShowShareReportName)
			{
				return cShowShareReportDefault;
			}
			else if(key == cShowUpdateReportName)
			{
				return cShowUpdateReportDefault;
			}
			else if(key == cShowUpdateIntelliGanttReportName)
			{
				return cShowUpdateIntelliGanttReportDefault;
			}
			else if(key == cShowUpdateDesktopReportName)
			{
				return cShowUpdateDesktopReportDefault;
			}
			else if(key == cShowShareReportValueName)
			{
				// The ...ValueName keys return flags as text, not booleans. Each
				// Show...ReportValue key yields "1", while the AutoClose...ValueName keys below
				// yield "0", so a caller reading them has to parse the digit itself.
				return "1";
			}
			else if(key == cShowUpdateReportValueName)
			{
				return "1";
			}
			else if(key == cShowUpdateIntelliGanttReportValueName)
			{
				return "1";
			}
			else if(key == cShowUpdateDesktopReportValueName)
			{
				return "1";
			}
			else if(key == cAutoCloseShareReportName)
			{
				// The AutoClose...ReportName keys each carry their own copy of one caption; both
				// the share and update report keys return "Auto close when completed", so editing
				// one literal leaves the others unchanged.
				return "Auto close when completed";
			}
			else if(key == cAutoCloseUpdateReportName)
			{
				return "Auto close when completed";
			}
			else if(key == cAutoCloseShareReportValueName)
			{
				return "0";
			}
			else if(key == cAutoCloseUpdateReportValueName)
			{
				return "0";
			}
			else if(key == cAutoCloseUpdateIntelliGanttReportName)
			{
				return "Auto close when completed";
			}
			else if(key == cAutoCloseUpdateIntelliGanttReportValueName)
			{
				return "0";
			}
			else if(key == cAutoCloseUpdateDesktopReportName)
			{
				return "Auto close when completed";
			}
			else if(key == cAutoCloseUpdateDesktopReportValueName)
			{
				return "0";
			}
			else if(key == "Cancel")
			{
				return "Cancel";
			}
			else if(key == cRenameColumnsFormCaptionName)
			{
				return cRenameColumnsFormCaptionDefault;
			}
			else if(key == cRenameColumnsBannerCaptionName)
			{
				// The banner caption for this form is the literal "More Information", the same
				// text the reassign banner key returns further down.
				return "More Information";
			}
			else if(key == cRenameColumnsOrderName)
			{
				return cRenameColumnsOrderDefault;
			}
			else if(key == cRenameColumnsVisibleName)
			{
				return cRenameColumnsVisibleDefault;
			}
			else if(key == cRenameColumnsDisplayNameName)
			{
				return cRenameColumnsDisplayNameDefault;
			}
			else if(key == "ConfirmPullin")
			{
				// Returns the key text unchanged, so any display of this default shows the
				// identifier itself rather than a sentence.
				return "ConfirmPullin";
			}
			else if(key == cEnableIntelliGanttUsersName)
			{
				return cEnableIntelliGanttUsersDefault;
			}
			else if(key == cAddTasksFromSharePointName)
			{
				return cAddTasksFromSharePointDefault;
			}
			else if(key == cEnforceTaskListAssignmentsName)
			{
				return cEnforceTaskListAssignmentsDefault;
			}
			else if(key == "Filter")
			{
				return "Filter";
			}
			else if(key == cAllTasksName)
			{
				return cAllTasksDefault;
			}
			else if(key == cFilteredCountName)
			{
				return cFilteredCountDefault;
			}
			else if(key == cButtonMoreSettingsName)
			{
				return cButtonMoreSettingsDefault;
			}
			else if(key == cManagersReadName)
			{
				return cManagersReadDefault;
			}
			else if(key == cManagersWriteName)
			{
				return cManagersWriteDefault;
			}
			else if(key == cMembersReadName)
			{
				return cMembersReadDefault;
			}
			else if(key == cMembersWriteName)
			{
				return cMembersWriteDefault;
			}
			else if(key == cGuestsReadName)
			{
				return cGuestsReadDefault;
			}
			else if(key == cGuestsWriteName)
			{
				return cGuestsWriteDefault;
			}
			else if(key == "Title")
			{
				return "Title";
			}
			else if(key == "Description")
			{
				return "Description";
			}
			else if(key == cImportDialogTitleName)
			{
				return cImportDialogTitleDefault;
			}
			else if(key == cExportDialogTitleName)
			{
				return cExportDialogTitleDefault;
			}
			else if(key == cShareDialogTitleName)
			{
				return cShareDialogTitleDefault;
			}
			else if(key == cImportMSPBannerName)
			{
				// Banner keys for import, export and share return short titles, and the matching
				// ...InstructionsName keys below return the same strings. For example,
				// cImportMSPBannerName and cImportMSPInstructionsName both give "Import Microsoft
				// Project".
				return "Import Microsoft Project";
			}
			else if(key == cImportMMBannerName)
			{
				return "Import MindManager";
			}
			else if(key == cImportBackupBannerName)
			{
				return "Import Backup";
			}
			else if(key == cImportSharePointBannerName)
			{
				return "Import SharePoint";
			}
			else if(key == cImportBasecampBannerName)
			{
				return "Import Basecamp";
			}
			else if(key == cExportMSPBannerName)
			{
				return "Export Microsoft Project";
			}
			else if(key == cExportMMBannerName)
			{
				return "Export MindManager";
			}
			else if(key == cExportBackupBannerName)
			{
				return "Export Backup";
			}
			else if(key == cExportExcelBannerName)
			{
				return "Export Excel";
			}
			else if(key == cShareSharePointBannerName)
			{
				return "Share to SharePoint";
			}
			else if(key == cShareBasecampBannerName)
			{
				return "Share to Basecamp";
			}
			else if(key == cShareLocalWorkgroupBannerName)
			{
				return "Share to Local Workgroup";
			}
			else if(key == cShareCloudWorkgroupBannerName)
			{
				return "Share to Cloud Workgroup";
			}
			else if(key == cImportMSPInstructionsName)
			{
				return "Import Microsoft Project";
			}
			else if(key == cImportMMInstructionsName)
			{
				return "Import MindManager";
			}
			else if(key == cImportBackupInstructionsName)
			{
				return "Import Backup";
			}
			else if(key == cImportSharePointInstructionsName)
			{
				return "Import SharePoint";
			}
			else if(key == cImportBasecampInstructionsName)
			{
				return "Import Basecamp";
			}
			else if(key == cExportMSPInstructionsName)
			{
				return "Export Microsoft Project";
			}
			else if(key == cExportMMInstructionsName)
			{
				return "Export MindManager";
			}
			else if(key == cExportBackupInstructionsName)
			{
				return "Export Backup";
			}
			else if(key == cExportSharePointInstructionsName)
			{
				return "Export SharePoint";
			}
			else if(key == cExportBasecampInstructionsName)
			{
				return "Export Basecamp";
			}
			else if(key == cShareSharePointInstructionsName)
			{
				return "Share to SharePoint";
			}
			else if(key == cShareBasecampInstructionsName)
			{
				return "Share to Basecamp";
			}
			else if(key == cShareCloudWorkgroupInstructionsName)
			{
				return "Share to Cloud Workgroup";
			}
			else if(key == cMSPDialogFilterName)
			{
				// Dialog filter keys return only a product label such as "Microsoft Project" or
				// "IntelliGantt Backup". The returned string holds no file extension or pattern
				// text.
				return "Microsoft Project";
			}
			else if(key == cMMDialogFilterName)
			{
				return "Mindjet MindManager";
			}
			else if(key == cBackupDialogFilterName)
			{
				return "IntelliGantt Backup";
			}
			else if(key == "ExcelDialogFilter")
			{
				return "Microsoft Excel";
			}
			else if(key == cixuLabelFileFormatName)
			{
				return cixuLabelFileFormatDefault;
			}
			else if(key == cImportExportCancelName)
			{
				return cImportExportCancelDefault;
			}
			else if(key == cixuLabelSummaryTaskName)
			{
				return cixuLabelSummaryTaskDefault;
			}
			else if(key == cDeleteTemplateCaptionName)
			{
				return cDeleteTemplateCaptionDefault;
			}
			else if(key == cEmailTemplateCaptionName)
			{
				return cEmailTemplateCaptionDefault;
			}
			else if(key == cTargetIGBackupName)
			{
				// The Target...Name keys repeat the filter labels for their formats, so
				// cTargetMSProjectName and cMSPDialogFilterName both return "Microsoft Project".
				// SharePoint is the one target here that takes its text from a ...Default member.
				return "IntelliGantt Backup";
			}
			else if(key == cTargetMSProjectName)
			{
				return "Microsoft Project";
			}
			else if(key == cTargetMManagerName)
			{
				return "Mindjet MindManager";
			}
			else if(key == cTargetExcelName)
			{
				return "Microsoft Excel";
			}
			else if(key == cTargetSharePointName)
			{
				return cTargetSharePointDefault;
			}
			else if(key == cTargetBasecampName)
			{
				return "Basecamp";
			}
			else if(key == cTargetLocalWorkgroupName)
			{
				return "Local Workgroup";
			}
			else if(key == cTargetCloudWorkgroupName)
			{
				return "Cloud Workgroup";
			}
			else if(key == cixtdImportDialogTitleName)
			{
				return cixtdImportDialogTitleDefault;
			}
			else if(key == cixtdDialogFilterName)
			{
				return cixtdDialogFilterDefault;
			}
			else if(key == cixtdBannerImportMSPName)
			{
				return cixtdBannerImportMSPDefault;
			}
			else if(key == cixMSPImportDialogTitleName)
			{
				return cixMSPImportDialogTitleDefault;
			}
			else if(key == cixMSPDialogFilterName)
			{
				return cixMSPDialogFilterDefault;
			}
			else if(key == cixMManagerExportInstructionsName)
			{
				return cixMManagerExportInstructionsDefault;
			}
			else if(key == cixtdBannerImportMManagerName)
			{
				return cixtdBannerImportMManagerDefault;
			}
			else if(key == cixMManagerImportDialogTitleName)
			{
				return cixMManagerImportDialogTitleDefault;
			}
			else if(key == cixtdBannerImportTD31Name)
			{
				return cixtdBannerImportTD31Default;
			}
			else if(key == cixtd31ImportDialogTitleName)
			{
				return cixtd31ImportDialogTitleDefault;
			}
			else if(key == cixtd31DialogFilterName)
			{
				return cixtd31DialogFilterDefault;
			}
			else if(key == cixtdExportDialogTitleName)
			{
				return cixtdExportDialogTitleDefault;
			}
			else if(key == cixMManagerDialogFilterName)
			{
				return cixMManagerDialogFilterDefault;
			}
			else if(key == cixtdBannerExportMSPName)
			{
				return cixtdBannerExportMSPDefault;
			}
			else if(key == cixMSPExportDialogTitleName)
			{
				return cixMSPExportDialogTitleDefault;
			}
			else if(key == cixtdBannerLinkMSPName)
			{
				return cixtdBannerLinkMSPDefault;
			}
			else if(key == cixMManagerLinkDialogTitleName)
			{
				return cixMManagerLinkDialogTitleDefault;
			}
			else if(key == cRButtonBlankProjectName)
			{
				return cRButtonBlankProjectDefault;
			}
			else if(key == cixAskOverwriteTemplateStringName)
			{
				return cixAskOverwriteTemplateStringDefault;
			}
			else if(key == cixAskOverwriteTemplateCaptionName)
			{
				return cixAskOverwriteTemplateCaptionDefault;
			}
			else if(key == cDeleteTemplateConfirmName)
			{
				return cDeleteTemplateConfirmDefault;
			}
			else if(key == cEmailTemplateSubjectName)
			{
				return cEmailTemplateSubjectDefault;
			}
			else if(key == cEmailTemplateSharePointSubjectValueName)
			{
				return cEmailTemplateSharePointSubjectValueDefault;
			}
			else if(key == cEmailTemplateLocalSubjectValueName)
			{
				// Invitation subjects carry the token $ProjectName$ as literal text, and this
				// method returns it untouched with no substitution. The local and cloud subjects
				// are identical literals, while the SharePoint subject and all three bodies come
				// from ...Default members.
				return "IntelliGantt Workspace Invitation for $ProjectName$";
			}
			else if(key == cEmailTemplateCloudSubjectValueName)
			{
				return "IntelliGantt Workspace Invitation for $ProjectName$";
			}
			else if(key == cEmailTemplateBodyName)
			{
				return cEmailTemplateBodyDefault;
			}
			else if(key == cEmailTemplateSharePointBodyValueName)
			{
				return cEmailTemplateSharePointBodyValueDefault;
			}
			else if(key == cEmailTemplateLocalBodyValueName)
			{
				return cEmailTemplateLocalBodyValueDefault;
			}
			else if(key == cEmailTemplateCloudBodyValueName)
			{
				return cEmailTemplateCloudBodyValueDefault;
			}
			else if(key == cixFormImportName)
			{
				return cixFormImportDefault;
			}
			else if(key == cixFormExportName)
			{
				return cixFormExportDefault;
			}
			else if(key == cixFormLinkName)
			{
				return cixFormLinkDefault;
			}
			else if(key == cixFormNewName)
			{
				return cixFormNewDefault;
			}
			else if(key == cixtdBannerNewProjectName)
			{
				return cixtdBannerNewProjectDefault;
			}
			else if(key == cixFormSaveTemplatName)
			{
				return cixFormSaveTemplateDefault;
			}
			else if(key == cixtdBannerSaveTemplateName)
			{
				return cixtdBannerSaveTemplateDefault;
			}
			else if(key == cixuLabelTemplateNameName)
			{
				return cixuLabelTemplateNameDefault;
			}
			else if(key == cImportExportFinishName)
			{
				return cImportExportFinishDefault;
			}
			else if(key == cImportExportOKName)
			{
				return cImportExportOKDefault;
			}
			else if(key == "Next")
			{
				return "Next";
			}
			else if(key == cRButtonLinkName)
			{
				// Radio-button and header keys map to short verbs. cRButtonImportName and
				// cImportHeaderName both return "Import", while "RButtonTemplate" only echoes its
				// own key.
				return "Link";
			}
			else if(key == "RButtonTemplate")
			{
				return "RButtonTemplate";
			}
			else if(key == cRButtonImportName)
			{
				return "Import";
			}
			else if(key == cImportHeaderName)
			{
				return "Import";
			}
			else if(key == cExportHeaderName)
			{
				return cExportHeaderDefault;
			}
			else if(key == cShareHeaderName)
			{
				return cShareHeaderDefault;
			}
			else if(key == "Sharepoint")
			{
				// "Sharepoint" and "Cloud Workgroup" are matched as literal keys, while the local
				// workgroup entry uses cixFileTypLocalWorkgroupName. Because matching is
				// case-sensitive, a key spelled "SharePoint" does not reach this branch.
				return "Sharepoint";
			}
			else if(key == cixFileTypLocalWorkgroupName)
			{
				return "Local Workgroup";
			}
			else if(key == "Cloud Workgroup")
			{
				return "Cloud Workgroup";
			}
			else if(key == cixtdBannerExportExcelName)
			{
				return cixtdBannerExportExcelDefault;
			}
			else if(key == cixtdBannerExportMManagerName)
			{
				return cixtdBannerExportMManagerDefault;
			}
			else if(key == cLabelInstructionsName)
			{
				return cLabelInstructionsDefault;
			}
			else if(key == cLabelProjNameName)
			{
				return cLabelProjNameDefault;
			}
			else if(key == cLabelStartDateName)
			{
				return "Start Date";
			}
			else if(key == "StartDate")
			{
				// Two keys give the same text here: cLabelStartDateName and the literal
				// "StartDate" both return "Start Date". If cLabelStartDateName itself equals
				// "StartDate", the earlier branch answers and this one is never reached.
				return "Start Date";
			}
			else if(key == cTemplateTextName)
			{
				return cTemplateTextDefault;
			}
			else if(key == "SharepointExportDialogTitle")
			{
				// These dialog-title and instruction keys return their own key as the default. For
				// example, "ExcelExportInstructions" yields "ExcelExportInstructions", so a caller
				// showing it displays the identifier verbatim.
				return "SharepointExportDialogTitle";
			}
			else if(key == "SharepointImportDialogTitle")
			{
				return "SharepointImportDialogTitle";
			}
			else if(key == "SharepointDialogFilter")
			{
				return "SharepointDialogFilter";
			}
			else if(key == "ExcelExportDialogTitle")
			{
				return "ExcelExportDialogTitle";
			}
			else if(key == "BackUpImportInstructions")
			{
				return "BackUpImportInstructions";
			}
			else if(key == "MSProjectImportInstructions")
			{
				return "MSProjectImportInstructions";
			}
			else if(key == "MManagerImportInstructions")
			{
				return "MManagerImportInstructions";
			}
			else if(key == "TD31MigrationImportInstructions")
			{
				return "TD31MigrationImportInstructions";
			}
			else if(key == "SharepointImportInstructions")
			{
				return "SharepointImportInstructions";
			}
			else if(key == "BackUpExportInstructions")
			{
				return "BackUpExportInstructions";
			}
			else if(key == "MSProjectExportInstructions")
			{
				return "MSProjectExportInstructions";
			}
			else if(key == "ExcelExportInstructions")
			{
				return "ExcelExportInstructions";
			}
			else if(key == "SharepointExportInstructions")
			{
				return "SharepointExportInstructions";
			}
			else if(key == cLabelSharepointSiteURLName)
			{
				// The SharePoint and workspace setup labels from here down to the resource pool
				// come from their ...Default members. The one exception is "WorkspaceSettings",
				// which echoes the key.
				return cLabelSharepointSiteURLDefault;
			}
			else if(key == cSharePointCreateTaskListName)
			{
				return cSharePointCreateTaskListDefault;
			}
			else if(key == cBuildEstimatesFromScheduleName)
			{
				return cBuildEstimatesFromScheduleDefault;
			}
			else if(key == cButtonCreateSubSiteName)
			{
				return cButtonCreateSubSiteDefault;
			}
			else if(key == cCheckBoxStayConnectedName)
			{
				return cCheckBoxStayConnectedDefault;
			}
			else if(key == cCheckBoxEnableIntelliganttUsersName)
			{
				return cCheckBoxEnableIntelliganttUsersDefault;
			}
			else if(key == cCheckBoxClearTaskListName)
			{
				return cCheckBoxClearTaskListDefault;
			}
			else if(key == cLabelLocalWorkGroupInstructionsName)
			{
				return cLabelLocalWorkGroupInstructionsDefault;
			}
			else if(key == cLabelLocalWorkGroupName)
			{
				return cLabelLocalWorkGroupDefault;
			}
			else if(key == cButtonBrowseNetworksName)
			{
				return cButtonBrowseNetworksDefault;
			}
			else if(key == cButtonCreateTaskListName)
			{
				return cButtonCreateTaskListDefault;
			}
			else if(key == "WorkspaceSettings")
			{
				return "WorkspaceSettings";
			}
			else if(key == cCheckListBoxCurrentMemberName)
			{
				return cCheckListBoxCurrentMemberDefault;
			}
			else if(key == cLabelInviteMembersName)
			{
				return cLabelInviteMembersDefault;
			}
			else if(key == cLabelResourcePoolName)
			{
				return cLabelResourcePoolDefault;
			}
			else if(key == cReassignCaptionName)
			{
				return cReassignCaptionDefault;
			}
			else if(key == cReassignBannerName)
			{
				// The reassign banner reuses "More Information", matching the rename-columns
				// banner, while the other reassign captions come from their ...Default members.
				return "More Information";
			}
			else if(key == cReassignFromThisResourceName)
			{
				return cReassignFromThisResourceDefault;
			}
			else if(key == cReassignToThisResourceName)
			{
				return cReassignToThisResourceDefault;
			}
			else if(key == cReassignKeepOriginalName)
			{
				return cReassignKeepOriginalDefault;
			}
			else if(key == cReassignReassignName)
			{
				return cReassignReassignDefault;
			}
			else
			{
				// Reached only when no branch matched, including keys that differ just in case or
				// whitespace. Callers get null rather than an empty string, so they must check for
				// null before using the text.
				return null;
			}
		}
	}
}
