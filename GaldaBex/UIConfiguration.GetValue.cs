/*
 * Maps a lookup key to one of the static display strings, such as dialog titles, banners,
 * instructions, file-dialog filters and button labels. It works as one long chain of equality
 * tests: the first key that matches returns its paired field, and a key that matches nothing
 * returns null. Keys come in two forms, literal strings written inline and named constants, and
 * both are compared the same way. Nothing is cached or changed, so calls can be made in any order
 * and as often as needed, and each call scans the chain again from the top.
 */
using System;

namespace GaldaBex

{
    public partial class UIConfiguration
    {
        /// <summary>
        /// Comparison uses the string == operator, which compares ordinally and is case-sensitive.
        /// For example, "Next" passes every earlier test and returns sImportExportNext, while
        /// "next" or "Next " (with a trailing space) fails every test and returns null. A null key
        /// never equals a literal key such as "OK". Cost grows with a key's position: a key matched
        /// near the end has already been compared against well over a hundred earlier keys.
        /// </summary>
        public static string GetValue(string key)
        {
            //ReportViewer

            if (key == "OK")
                return sOK;

            // Literal and named keys are mixed throughout. Order matters only when two keys hold
            // the same text, because the first test that matches returns and later tests for that
            // text are never reached.
            if (key == cSendMailName)
                return sSendMail;

            // Literal keys such as "Close" and "Reset" must be passed with exactly this spelling
            // and case, or the lookup falls through to null.
            if (key == "Close")
                return sClose;

            if (key == "Reset")
                return sReset;

            // These settings come in pairs. The Name key returns one field, and the matching
            // ValueName key, tested further down, returns a separate field. A caller that needs
            // both strings makes two calls.
            if (key == cShowShareReportName)
                return sShowShareReport;

            if (key == cShowUpdateReportName)
                return sShowUpdateReport;

            if (key == cShowUpdateIntelliGanttReportName)
                return sShowUpdateIntelliGanttReport;

            if (key == cShowUpdateDesktopReportName)
                return sShowUpdateDesktopReport;

            // The ValueName keys return fields distinct from their Name partners. For example,
            // cShowShareReportValueName yields sShowShareReportValue, never sShowShareReport.
            if (key == cShowShareReportValueName)
                return sShowShareReportValue;

            if (key == cShowUpdateReportValueName)
                return sShowUpdateReportValue;

            if (key == cShowUpdateIntelliGanttReportValueName)
                return sShowUpdateIntelliGanttReportValue;

            if (key == cShowUpdateDesktopReportValueName)
                return sShowUpdateDesktopReportValue;

            // The auto-close keys follow the same Name/ValueName pairing, but their tests are
            // interleaved in a different order from the show-report group. Since each key returns
            // its own field, this order changes no result unless two keys share the same text.
            if (key == cAutoCloseShareReportName)
                return sAutoCloseShareReport;

            if (key == cAutoCloseUpdateReportName)
                return sAutoCloseUpdateReport;

            if (key == cAutoCloseShareReportValueName)
                return sAutoCloseShareReportValue;

            if (key == cAutoCloseUpdateReportValueName)
                return sAutoCloseUpdateReportValue;

            if (key == cAutoCloseUpdateIntelliGanttReportName)
                return sAutoCloseUpdateIntelliGanttReport;

            if (key == cAutoCloseUpdateIntelliGanttReportValueName)
                return sAutoCloseUpdateIntelliGanttReportValue;

            if (key == cAutoCloseUpdateDesktopReportName)
                return sAutoCloseUpdateDesktopReport;

            if (key == cAutoCloseUpdateDesktopReportValueName)
                return sAutoCloseUpdateDesktopReportValue;

            if (key == "Cancel")
                return sCancel;
                        
            //Task pull in confirmation dialog

            if (key == cRenameColumnsFormCaptionName)
                return sRenameColumnsFormCaption;

            if (key == cRenameColumnsBannerCaptionName)
                return sRenameColumnsBannerCaption;

            if (key == cRenameColumnsOrderName)
                return sRenameColumnsOrder;

            if (key == cRenameColumnsVisibleName)
                return sRenameColumnsVisible;

            if (key == cRenameColumnsDisplayNameName)
                return sRenameColumnsDisplayName;

            // The key text and the returned field's name need not match: "ConfirmPullin" returns
            // sConfirmPullinCaption. Lookups must use the key exactly as tested here, not a name
            // derived from the field.
            if (key == "ConfirmPullin")
                return sConfirmPullinCaption;


            // Task settings dialog

            if (key == cEnableIntelliGanttUsersName)
                return sEnableIntelliGanttUsers;

            // Each key in this group returns only its own field. Adding a new setting means adding
            // both a key and a test here, or the caller gets null.
            if (key == cAddTasksFromSharePointName)
                return sAddTasksFromSharePoint;

            if (key == cEnforceTaskListAssignmentsName)
                return sEnforceTaskListAssignments;

            //More Settings dialog

            if (key == "Filter")
                return sLabelFilter;

            // Keys here return sAllTasks and sFilteredCount as stored. Any formatting of a count
            // into that text happens outside this method.
            if (key == cAllTasksName)
                return sAllTasks;

            if (key == cFilteredCountName)
                return sFilteredCount;


            // Collaboration settings

            if (key == cButtonMoreSettingsName)
                return sButtonMoreSettings;

            if (key == cButtonMoreSettingsName)
                return sButtonMoreSettings;

            // The permission keys form a read/write pair for each group (managers, members,
            // guests), and each key returns a separate field.
            if (key == cManagersReadName)
                return sManagersRead;

            if (key == cManagersWriteName)
                return sManagersWrite;

            if (key == cMembersReadName)
                return sMembersRead;

            if (key == cMembersWriteName)
                return sMembersWrite;

            if (key == cGuestsReadName)
                return sGuestsRead;

            if (key == cGuestsWriteName)
                return sGuestsWrite;

            // "Title" and "Description" are generic literal keys, yet they return the
            // collaboration-settings fields. Any caller passing "Title" gets sCollabSettingsTitle,
            // because this is the first test for that text.
            if (key == "Title")
                return sCollabSettingsTitle;

            if (key == "Description")
                return sCollabSettingsDescription;

            // Import / Share / Export dialog

            if (key == cImportDialogTitleName)
                return sImportDialogTitle;

            // Title keys for the three dialogs are kept separate, so each dialog asks for its own
            // key rather than sharing one title.
            if (key == cExportDialogTitleName)
                return sExportDialogTitle;

            if (key == cShareDialogTitleName)
                return sShareDialogTitle;

            // Banner keys are split by direction (import, export, share) and by target. Only the
            // combinations tested below exist, and any other combination returns null.
            if (key == cImportMSPBannerName)
                return sImportMSPBanner;

            if (key == cImportMMBannerName)
                return sImportMMBanner;
            
            if (key == cImportBackupBannerName)
                return sImportBackupBanner;

            if (key == cImportSharePointBannerName)
                return sImportSharePointBanner;

            if (key == cImportBasecampBannerName)
                return sImportBasecampBanner;

            if (key == cExportMSPBannerName)
                return sExportMSPBanner;

            if (key == cExportMMBannerName)
                return sExportMMBanner;

            if (key == cExportBackupBannerName)
                return sExportBackupBanner;

            if (key == cExportExcelBannerName)
                return sExportExcelBanner;

            if (key == cShareSharePointBannerName)
                return sShareSharePointBanner;

            if (key == cShareBasecampBannerName)
                return sShareBasecampBanner;

            if (key == cShareLocalWorkgroupBannerName)
                return sShareLocalWorkgroupBanner;

            if (key == cShareCloudWorkgroupBannerName)
                return sShareCloudWorkgroupBanner;

            // Instruction keys mirror the banner keys but cover a different set of combinations. A
            // target that has a banner here can still lack instructions and return null.
            if (key == cImportMSPInstructionsName)
                return sImportMSPInstructions;

            if (key == cImportMMInstructionsName)
                return sImportMMInstructions;

            if (key == cImportBackupInstructionsName)
                return sImportBackupInstructions;

            if (key == cImportSharePointInstructionsName)
                return sImportSharePointInstructions;

            if (key == cImportBasecampInstructionsName)
                return sImportBasecampInstructions;

            if (key == cExportMSPInstructionsName)
                return sExportMSPInstructions;

            if (key == cExportMMInstructionsName)
                return sExportMMInstructions;

            if (key == cExportBackupInstructionsName)
                return sExportBackupInstructions;

            if (key == cExportSharePointInstructionsName)
                return sExportSharePointInstructions;

            if (key == cExportBasecampInstructionsName)
                return sExportBasecampInstructions;

            if (key == cShareSharePointInstructionsName)
                return sShareSharePointInstructions;

            if (key == cShareBasecampInstructionsName)
                return sShareBasecampInstructions;

            if (key == cShareCloudWorkgroupInstructionsName)
                return sShareCloudWorkgroupInstructions;

            // The filter fields returned here are handed back unchanged. No parsing or validation
            // of the filter text happens in this method.
            if (key == cMSPDialogFilterName)
                return sMSPDialogFilter;

            if (key == cMMDialogFilterName)
                return sMMDialogFilter;

            if (key == cBackupDialogFilterName)
                return sBackupDialogFilter;

            // The literal "ExcelDialogFilter" returns sExcelDialogFilter. This is a different
            // field from the sixtdExcelDialogFilter returned later for cixtdExcelDialogFilterName,
            // so the key chosen decides which filter text a dialog gets.
            if (key == "ExcelDialogFilter")
                return sExcelDialogFilter;

            if (key == cixuLabelFileFormatName)
                return sixuLabelFileFormat;

            
            if (key == cImportExportCancelName)
                return sImportExportCancel;

            if (key == cixuLabelSummaryTaskName)
                return sixuLabelSummaryTask;

            if (key == cDeleteTemplateCaptionName)
                return sDeleteTemplateCaption;

            if (key == cEmailTemplateCaptionName)
                return sEmailTemplateCaption;

            // Each target key returns its own label field, one per destination listed below.
            if (key == cTargetIGBackupName)
                return sTargetIGBackup;

            if (key == cTargetMSProjectName)
                return sTargetMSProject;

            if (key == cTargetMManagerName)
                return sTargetMManager;

            if (key == cTargetExcelName)
                return sTargetExcel;

            if (key == cTargetSharePointName)
                return sTargetSharePoint;

            if (key == cTargetBasecampName)
                return sTargetBasecamp;

            if (key == cTargetLocalWorkgroupName)
                return sTargetLocalWorkgroup;

            if (key == cTargetCloudWorkgroupName)
                return sTargetCloudWorkgroup;

            //Import Wizard

            if (key == cixtdImportDialogTitleName)
                return sixtdImportDialogTitle;

            // Filter and title keys in the import-wizard group return sixtd and six fields, which
            // are separate from the similarly named s fields returned in the earlier dialog group.
            if (key == cixtdDialogFilterName)
                return sixtdDialogFilter;

            if (key == cixtdBannerImportMSPName)
                return sixtdBannerImportMSP;

            if (key == cixMSPImportDialogTitleName)
               return sixMSPImportDialogTitle;

            if (key == cixMSPDialogFilterName)
                return sixMSPDialogFilter;

            if (key == cixMManagerExportInstructionsName)
                return sixMManagerExportInstructions;

            if (key == cixtdBannerImportMManagerName)
                return sixtdBannerImportMManager;

            if (key == cixMManagerImportDialogTitleName)
                return sixMManagerImportDialogTitle;

            if (key == cixtdBannerImportTD31Name)
                return sixtdBannerImportTD31;

            if (key == cixtd31ImportDialogTitleName)
                return sixtd31ImportDialogTitle;

            if (key == cixtd31DialogFilterName)
                return sixtd31DialogFilter;

            // Export Wizard

            if (key == cixtdExportDialogTitleName)
                return sixtdExportDialogTitle;

            // In the export-wizard section, the key returns the sixMManagerDialogFilter field from
            // the same prefix family as the import-wizard keys above.
            if (key == cixMManagerDialogFilterName)
                return sixMManagerDialogFilter;

            if (key == cixtdBannerExportMSPName)
                return sixtdBannerExportMSP;

            if (key == cixMSPExportDialogTitleName)
                return sixMSPExportDialogTitle;

            //Link Wizard

            if (key == cixtdBannerLinkMSPName)
                return sixtdBannerLinkMSP;

            if (key == cixMManagerLinkDialogTitleName)
                return sixMManagerLinkDialogTitle;

            if (key == cRButtonBlankProjectName)
                return sRButtonBlankProject;

            // The overwrite prompt has two keys, one for its message text and one for its caption,
            // and each returns a separate field.
            if (key == cixAskOverwriteTemplateStringName)
                return sixAskOverwriteTemplateString;

            if (key == cixAskOverwriteTemplateCaptionName)
                return sixAskOverwriteTemplateCaption;

            if (key == cDeleteTemplateConfirmName)
                return sDeleteTemplateConfirm;

            // Email subject and body follow the Name/ValueName pattern: one Name key, then a
            // separate value key for each target. The pattern is repeated for the body below.
            if (key == cEmailTemplateSubjectName)
                return sEmailTemplateSubject;

            if (key == cEmailTemplateSharePointSubjectValueName)
                return sEmailTemplateSharePointSubjectValue;

            if (key == cEmailTemplateBasecampSubjectValueName)
                return sEmailTemplateBasecampSubjectValue;

            if (key == cEmailTemplateLocalSubjectValueName)
                return sEmailTemplateLocalSubjectValue;

            if (key == cEmailTemplateCloudSubjectValueName)
                return sEmailTemplateCloudSubjectValue;

            if (key == cEmailTemplateBodyName)
                return sEmailTemplateBody;

            if (key == cEmailTemplateSharePointBodyValueName)
                return sEmailTemplateSharePointBodyValue;

            if (key == cEmailTemplateBasecampBodyValueName)
                return sEmailTemplateBasecampBodyValue;

            if (key == cEmailTemplateLocalBodyValueName)
                return sEmailTemplateLocalBodyValue;

            if (key == cEmailTemplateCloudBodyValueName)
                return sEmailTemplateCloudBodyValue;

            // The form-caption keys (import, export, link, new, save template) each return a
            // separate field, so each form looks up its own caption.
            if (key == cixFormImportName)
                return sixFormImport;

            if (key == cixFormExportName)
                return sixFormExport;

            if (key == cixFormLinkName)
                return sixFormLink;

            if (key == cixFormNewName)
                return sixFormNew;

            if (key == cixtdBannerNewProjectName)
                return sixtdBannerNewProject;

            if (key == cixFormSaveTemplatName)
                return sixFormSaveTemplate;

            if (key == cixtdBannerSaveTemplateName)
                return sixtdBannerSaveTemplate;

            if (key == cixuLabelTemplateNameName)
                return sixuLabelTemplateName;

            if (key == cImportExportFinishName)
                return sImportExportFinish;

            if (key == cImportExportOKName)
                return sImportExportOK;

            // The literal "Next" returns sImportExportNext, although its neighbours
            // cImportExportFinishName and cImportExportOKName are named constants.
            if (key == "Next")
                return sImportExportNext;

            if (key == cRButtonLinkName)
                return sRButtonLink;

            // "RButtonTemplate" is tested as a literal, while the other radio-button keys nearby
            // are named constants.
            if (key == "RButtonTemplate")
                return sRButtonTemplate;

            if (key == cRButtonImportName)
                return sRButtonImport;

            if (key == cImportHeaderName)
                return sImportHeader;

            if (key == cExportHeaderName)
                return sExportHeader;

            if (key == cShareHeaderName)
                return sShareHeader;

            // These literal keys must match exactly, including case ("Sharepoint" with a lowercase
            // p) and the inner space in "Cloud Workgroup". Otherwise the result is null.
            if (key == "Sharepoint")
                return sixFileTypSharepoint;

            if (key == cixFileTypLocalWorkgroupName)
                return sixFileTypLocalWorkgroup;

            if (key == "Cloud Workgroup")
                return sixFileTypCloudWorkgroup;

            if (key == cixtdBannerImportSharepointName)
                return sixTDBannerImportSharepoint;

            if (key == cixtdBannerExportExcelName)
                return sixtdBannerExportExcel;

            if (key == cixtdBannerExportExcelName)
                return sixtdBannerExportExcel;

            if (key == cixtdBannerExportMManagerName)
                return sixtdBannerExportMManager;

            if (key == cixtdBannerExportSharepointName)
                return sixtdBannerExportSharepoint;

            if (key == cLabelInstructionsName)
                return sLabelInstructions;

            if (key == cLabelProjNameName)
                return sLabelProjName;

            if (key == cLabelStartDateName)
                return sLabelStartDate;

            // The literal "StartDate" returns sTextStartDate, which is separate from the
            // sLabelStartDate returned for cLabelStartDateName just above.
            if (key == "StartDate")
                return sTextStartDate;

            if (key == cTemplateTextName)
                return sTemplateText;

            // File Dialogs
            if (key == "SharepointExportDialogTitle")
                return sixtdSharepointExportDialogTitle;

            // Every key in the file-dialog group is a literal string, so these keys cannot be
            // referenced through a shared constant.
            if (key == "SharepointImportDialogTitle")
                return sixtdSharepointImportDialogTitle;

            if (key == "SharepointDialogFilter")
                return sixtdSharepointDialogFilter;

            if (key == "ExcelExportDialogTitle")
                return sixtdExcelExportDialogTitle;

            if (key == cixtdExcelDialogFilterName)
                return sixtdExcelDialogFilter;

            // Describe Each Import Type
            if (key == "BackUpImportInstructions")
                return sixBackUpImportInstructions;

            // These literal instruction keys return six fields, which are separate from the s
            // instruction fields returned earlier for the constant keys such as
            // cImportMSPInstructionsName.
            if (key == "MSProjectImportInstructions")
                return sixMSProjectImportInstructions;

            if (key == "MManagerImportInstructions")
                return sixMManagerImportInstructions;

            if (key == "TD31MigrationImportInstructions")
                return sixTD31MigrationImportInstructions;

            if (key == "SharepointImportInstructions")
                return sixSharepointImportInstructions;


            // Describe Each Export Type
            if (key == "BackUpExportInstructions")
                return sixBackUpExportInstructions;

            // The export list has no MManager or TD31 entry, unlike the import list above, so
            // those keys return null here.
            if (key == "MSProjectExportInstructions")
                return sixMSProjectExportInstructions;

            if (key == "ExcelExportInstructions")
                return sixExcelExportInstructions;

            if (key == "SharepointExportInstructions")
                return sixSharepointExportInstructions;

            if (key == cLabelSharepointSiteURLName)
                return sLabelSharepointSiteURL;

            if (key == cSharePointCreateTaskListName)
                return sSharePointCreateTaskList;

            if (key == cBuildEstimatesFromScheduleName)
                return sBuildEstimatesFromSchedule;

            if (key == cButtonCreateSubSiteName)
                return sButtonCreateSubSite;

            if (key == cCheckBoxStayConnectedName)
                return sCheckBoxStayConnected;

            if (key == cCheckBoxEnableIntelliganttUsersName)
                return sCheckBoxEnableIntelliganttUsers;           

            if (key == cCheckBoxClearTaskListName)
                return sCheckBoxClearTaskList;

            if (key == cLabelLocalWorkGroupInstructionsName)
                return sLabelLocalWorkGroupInstructions;

            // The key cLabelLocalWorkGroupName returns the field sLabelLocalWorkGroup1. A caller
            // must pass the key tested here, not a name taken from the field.
            if (key == cLabelLocalWorkGroupName)
                return sLabelLocalWorkGroup1;

            if (key == cButtonBrowseNetworksName)
                return sButtonBrowseNetworks;

            if (key == cButtonCreateTaskListName)
                return sButtonCreateTaskList;

            // "WorkspaceSettings" is matched as a literal and returns sButtonWorkspaceSettings.
            if (key == "WorkspaceSettings")
                return sButtonWorkspaceSettings;

 
            if (key == cCheckListBoxCurrentMemberName)
                return sCheckListBoxCurrentMember;

            if (key == cLabelInviteMembersName)
                return sLabelInviteMembers;

            if (key == cLabelResourcePoolName)
                return sLabelResourcePool;


            // The reassign keys sit at the end of the chain, so each lookup of them passes through
            // every earlier test before matching.
            if (key == cReassignCaptionName)
                return sReassignCaption;

            if (key == cReassignBannerName)
                return sReassignBanner;

            if (key == cReassignFromThisResourceName)
                return sReassignFromThisResource;

            if (key == cReassignToThisResourceName)
                return sReassignToThisResource;

            if (key == cReassignKeepOriginalName)
                return sReassignKeepOriginal;

            if (key == cReassignReassignName)
                return sReassignReassign;

    
            // Reached only when no test matched. Callers must handle null before using the result,
            // for example before calling string methods on it or assigning it as control text.
            return null;
        }
    }
}
