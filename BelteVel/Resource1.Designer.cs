using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics;
using System.Globalization;
using System.Resources;

namespace BelteVel
{
    /// <summary>
    /// Strongly-typed resource class for looking up localized strings.
    /// </summary>
    [GeneratedCode("System.Resources.Tools.StronglyTypedResourceBuilder", "2.0.0.0")]
    [DebuggerNonUserCode]
    internal class Resource1
    {
        private static ResourceManager resourceMan;
        private static CultureInfo resourceCulture;

        internal Resource1()
        {
        }

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        internal static ResourceManager ResourceManager
        {
            get
            {
                if (ReferenceEquals(resourceMan, null))
                {
                    ResourceManager manager = new ResourceManager("BelteVel.Resource1", typeof(Resource1).Assembly);
                    resourceMan = manager;
                }
                return resourceMan;
            }
        }

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        internal static CultureInfo Culture
        {
            get { return resourceCulture; }
            set { resourceCulture = value; }
        }

        internal static string aoAutoSyncSplitCaption { get { return ResourceManager.GetString("aoAutoSyncSplitCaption", resourceCulture); } }
        internal static string aoDNRMSplitCaption { get { return ResourceManager.GetString("aoDNRMSplitCaption", resourceCulture); } }
        internal static string aoGridSettingsCaption { get { return ResourceManager.GetString("aoGridSettingsCaption", resourceCulture); } }
        internal static string aoManageResourcesCaption { get { return ResourceManager.GetString("aoManageResourcesCaption", resourceCulture); } }
        internal static string aoMSProjectSynchCaption { get { return ResourceManager.GetString("aoMSProjectSynchCaption", resourceCulture); } }
        internal static string aoNotifyCaption { get { return ResourceManager.GetString("aoNotifyCaption", resourceCulture); } }
        internal static string aoRestoreDefaultsCaption { get { return ResourceManager.GetString("aoRestoreDefaultsCaption", resourceCulture); } }
        internal static string aoRestoreDefaultsConfirmCaption { get { return ResourceManager.GetString("aoRestoreDefaultsConfirmCaption", resourceCulture); } }
        internal static string aoSynchronizeCaption { get { return ResourceManager.GetString("aoSynchronizeCaption", resourceCulture); } }
        internal static string aoSyncPostSaveCaption { get { return ResourceManager.GetString("aoSyncPostSaveCaption", resourceCulture); } }
        internal static string AutoSyncConsultHelp { get { return ResourceManager.GetString("AutoSyncConsultHelp", resourceCulture); } }
        internal static string AutoSynchCaption { get { return ResourceManager.GetString("AutoSynchCaption", resourceCulture); } }
        internal static string AutoSynchPriority { get { return ResourceManager.GetString("AutoSynchPriority", resourceCulture); } }
        internal static string CaptUseIGResources { get { return ResourceManager.GetString("CaptUseIGResources", resourceCulture); } }
        internal static string CheckboxSynchPostSaveCaption { get { return ResourceManager.GetString("CheckboxSynchPostSaveCaption", resourceCulture); } }
        internal static string CollabSettingsBannerCaption { get { return ResourceManager.GetString("CollabSettingsBannerCaption", resourceCulture); } }
        internal static string CollabSettingsColDescriptionCaption { get { return ResourceManager.GetString("CollabSettingsColDescriptionCaption", resourceCulture); } }
        internal static string CollabSettingsColDisplayNameCaption { get { return ResourceManager.GetString("CollabSettingsColDisplayNameCaption", resourceCulture); } }
        internal static string CollabSettingsColFixedNameCaption { get { return ResourceManager.GetString("CollabSettingsColFixedNameCaption", resourceCulture); } }
        internal static string CollabSettingsColFromSharepointCaption { get { return ResourceManager.GetString("CollabSettingsColFromSharepointCaption", resourceCulture); } }
        internal static string CollabSettingsColToSharepointCaption { get { return ResourceManager.GetString("CollabSettingsColToSharepointCaption", resourceCulture); } }
        internal static string CollabSettingsGrooveCreateTasksFromListCaption { get { return ResourceManager.GetString("CollabSettingsGrooveCreateTasksFromListCaption", resourceCulture); } }
        internal static string CollabSettingsPublishSummaryCaption { get { return ResourceManager.GetString("CollabSettingsPublishSummaryCaption", resourceCulture); } }
        internal static string CollabSettingsSharepointCreateTasksFromListCaption { get { return ResourceManager.GetString("CollabSettingsSharepointCreateTasksFromListCaption", resourceCulture); } }
        internal static string CollabSettingsWindowTitle { get { return ResourceManager.GetString("CollabSettingsWindowTitle", resourceCulture); } }
        internal static string ConfirmPullinCaption { get { return ResourceManager.GetString("ConfirmPullinCaption", resourceCulture); } }
        internal static string CSPCheckCreateTasksFromGrooveList { get { return ResourceManager.GetString("CSPCheckCreateTasksFromGrooveList", resourceCulture); } }
        internal static string CSPCheckCreateTasksFromSharepointList { get { return ResourceManager.GetString("CSPCheckCreateTasksFromSharepointList", resourceCulture); } }
        internal static string CSPCheckPublishSummaryGroove { get { return ResourceManager.GetString("CSPCheckPublishSummaryGroove", resourceCulture); } }
        internal static string CSPCheckPublishSummarySharepoint { get { return ResourceManager.GetString("CSPCheckPublishSummarySharepoint", resourceCulture); } }
        internal static string CSPStep1Banner { get { return ResourceManager.GetString("CSPStep1Banner", resourceCulture); } }
        internal static string CSPStep1GrooveCaption { get { return ResourceManager.GetString("CSPStep1GrooveCaption", resourceCulture); } }
        internal static string CSPStep1Instructions { get { return ResourceManager.GetString("CSPStep1Instructions", resourceCulture); } }
        internal static string CSPStep1SharepointCaption { get { return ResourceManager.GetString("CSPStep1SharepointCaption", resourceCulture); } }
        internal static string CSPStep2GrooveBanner { get { return ResourceManager.GetString("CSPStep2GrooveBanner", resourceCulture); } }
        internal static string CSPStep2GrooveInstructions { get { return ResourceManager.GetString("CSPStep2GrooveInstructions", resourceCulture); } }
        internal static string CSPStep2GrooveTextCaption { get { return ResourceManager.GetString("CSPStep2GrooveTextCaption", resourceCulture); } }
        internal static string CSPStep2SharepointBanner { get { return ResourceManager.GetString("CSPStep2SharepointBanner", resourceCulture); } }
        internal static string CSPStep2SharepointExampleCaption { get { return ResourceManager.GetString("CSPStep2SharepointExampleCaption", resourceCulture); } }
        internal static string CSPStep2SharepointInstructions { get { return ResourceManager.GetString("CSPStep2SharepointInstructions", resourceCulture); } }
        internal static string CSPStep2SharepointTextCaption { get { return ResourceManager.GetString("CSPStep2SharepointTextCaption", resourceCulture); } }
        internal static string CSPStep3GrooveBanner { get { return ResourceManager.GetString("CSPStep3GrooveBanner", resourceCulture); } }
        internal static string CSPStep3GrooveInstructions { get { return ResourceManager.GetString("CSPStep3GrooveInstructions", resourceCulture); } }
        internal static string CSPStep3GrooveLabelCaption { get { return ResourceManager.GetString("CSPStep3GrooveLabelCaption", resourceCulture); } }
        internal static string CSPStep3SharepointBanner { get { return ResourceManager.GetString("CSPStep3SharepointBanner", resourceCulture); } }
        internal static string CSPStep3SharepointInstructions { get { return ResourceManager.GetString("CSPStep3SharepointInstructions", resourceCulture); } }
        internal static string CSPStep3SharepointLabelCaption { get { return ResourceManager.GetString("CSPStep3SharepointLabelCaption", resourceCulture); } }
        internal static string DefaultUnassigned { get { return ResourceManager.GetString("DefaultUnassigned", resourceCulture); } }
        internal static string DeleteTemplateCaption { get { return ResourceManager.GetString("DeleteTemplateCaption", resourceCulture); } }
        internal static string DeleteTemplateConfirm { get { return ResourceManager.GetString("DeleteTemplateConfirm", resourceCulture); } }
        internal static string DoNotRemindMeCaption { get { return ResourceManager.GetString("DoNotRemindMeCaption", resourceCulture); } }
        internal static string EmailTemplateBody { get { return ResourceManager.GetString("EmailTemplateBody", resourceCulture); } }
        internal static string EmailTemplateCaption { get { return ResourceManager.GetString("EmailTemplateCaption", resourceCulture); } }
        internal static string EmailTemplateSubject { get { return ResourceManager.GetString("EmailTemplateSubject", resourceCulture); } }
        internal static string EnforceTaskListAssignmentsCaption { get { return ResourceManager.GetString("EnforceTaskListAssignmentsCaption", resourceCulture); } }
        internal static string GettingStartedProjectName { get { return ResourceManager.GetString("GettingStartedProjectName", resourceCulture); } }
        internal static string IntervalUnitMinutes { get { return ResourceManager.GetString("IntervalUnitMinutes", resourceCulture); } }
        internal static string ixAskOverwiteTemplateCaption { get { return ResourceManager.GetString("ixAskOverwiteTemplateCaption", resourceCulture); } }
        internal static string ixAskOverwiteTemplateString { get { return ResourceManager.GetString("ixAskOverwiteTemplateString", resourceCulture); } }
        internal static string ixerrCreatingBackup { get { return ResourceManager.GetString("ixerrCreatingBackup", resourceCulture); } }
        internal static string ixerrCreatingGSProject { get { return ResourceManager.GetString("ixerrCreatingGSProject", resourceCulture); } }
        internal static string ixerrCreatingNewProject { get { return ResourceManager.GetString("ixerrCreatingNewProject", resourceCulture); } }
        internal static string ixerrCreatingTemplate { get { return ResourceManager.GetString("ixerrCreatingTemplate", resourceCulture); } }
        internal static string ixerrGSPathDoesNotExist { get { return ResourceManager.GetString("ixerrGSPathDoesNotExist", resourceCulture); } }
        internal static string ixerrInvalidProjectName { get { return ResourceManager.GetString("ixerrInvalidProjectName", resourceCulture); } }
        internal static string ixerrLinkedFileNotFound { get { return ResourceManager.GetString("ixerrLinkedFileNotFound", resourceCulture); } }
        internal static string ixerrMManagerExport { get { return ResourceManager.GetString("ixerrMManagerExport", resourceCulture); } }
        internal static string ixerrMManagerImport { get { return ResourceManager.GetString("ixerrMManagerImport", resourceCulture); } }
        internal static string ixerrMManagerNotRunning { get { return ResourceManager.GetString("ixerrMManagerNotRunning", resourceCulture); } }
        internal static string ixerrMManagerSync { get { return ResourceManager.GetString("ixerrMManagerSync", resourceCulture); } }
        internal static string ixerrMSPExport { get { return ResourceManager.GetString("ixerrMSPExport", resourceCulture); } }
        internal static string ixerrMSPImport { get { return ResourceManager.GetString("ixerrMSPImport", resourceCulture); } }
        internal static string ixerrMSPSync { get { return ResourceManager.GetString("ixerrMSPSync", resourceCulture); } }
        internal static string ixerrOpening31Migration { get { return ResourceManager.GetString("ixerrOpening31Migration", resourceCulture); } }
        internal static string ixerrOpeningBackup { get { return ResourceManager.GetString("ixerrOpeningBackup", resourceCulture); } }
        internal static string ixexcpMManagerExport { get { return ResourceManager.GetString("ixexcpMManagerExport", resourceCulture); } }
        internal static string ixexcpMManagerImport { get { return ResourceManager.GetString("ixexcpMManagerImport", resourceCulture); } }
        internal static string ixexcpProjectExport { get { return ResourceManager.GetString("ixexcpProjectExport", resourceCulture); } }
        internal static string ixexcpProjectImport { get { return ResourceManager.GetString("ixexcpProjectImport", resourceCulture); } }
        internal static string ixFileTypeExcel { get { return ResourceManager.GetString("ixFileTypeExcel", resourceCulture); } }
        internal static string ixFileTypeMManager { get { return ResourceManager.GetString("ixFileTypeMManager", resourceCulture); } }
        internal static string ixFileTypeMSProject { get { return ResourceManager.GetString("ixFileTypeMSProject", resourceCulture); } }
        internal static string ixFileTypeTD31Migration { get { return ResourceManager.GetString("ixFileTypeTD31Migration", resourceCulture); } }
        internal static string ixFileTypeTDBackup { get { return ResourceManager.GetString("ixFileTypeTDBackup", resourceCulture); } }
        internal static string ixFormExport { get { return ResourceManager.GetString("ixFormExport", resourceCulture); } }
        internal static string ixFormImport { get { return ResourceManager.GetString("ixFormImport", resourceCulture); } }
        internal static string ixFormLink { get { return ResourceManager.GetString("ixFormLink", resourceCulture); } }
        internal static string ixFormNew { get { return ResourceManager.GetString("ixFormNew", resourceCulture); } }
        internal static string ixFormSaveTemplate { get { return ResourceManager.GetString("ixFormSaveTemplate", resourceCulture); } }
        internal static string ixgBoxMSPTemplateOptions { get { return ResourceManager.GetString("ixgBoxMSPTemplateOptions", resourceCulture); } }
        internal static string ixgBoxTDTemplateOptions { get { return ResourceManager.GetString("ixgBoxTDTemplateOptions", resourceCulture); } }
        internal static string ixinfoBackupComplete { get { return ResourceManager.GetString("ixinfoBackupComplete", resourceCulture); } }
        internal static string ixMManagerDialogFilter { get { return ResourceManager.GetString("ixMManagerDialogFilter", resourceCulture); } }
        internal static string ixMManagerExportComplete { get { return ResourceManager.GetString("ixMManagerExportComplete", resourceCulture); } }
        internal static string ixMManagerExportInstructions { get { return ResourceManager.GetString("ixMManagerExportInstructions", resourceCulture); } }
        internal static string ixMManagerImportDialogTitle { get { return ResourceManager.GetString("ixMManagerImportDialogTitle", resourceCulture); } }
        internal static string ixMManagerLinkDialogTitle { get { return ResourceManager.GetString("ixMManagerLinkDialogTitle", resourceCulture); } }
        internal static string ixMMExportDialogTitle { get { return ResourceManager.GetString("ixMMExportDialogTitle", resourceCulture); } }
        internal static string ixMSPDialogFilter { get { return ResourceManager.GetString("ixMSPDialogFilter", resourceCulture); } }
        internal static string ixMSPExportDialogTitle { get { return ResourceManager.GetString("ixMSPExportDialogTitle", resourceCulture); } }
        internal static string ixMSPImportDialogTitle { get { return ResourceManager.GetString("ixMSPImportDialogTitle", resourceCulture); } }
        internal static string ixrButtonTDRestore { get { return ResourceManager.GetString("ixrButtonTDRestore", resourceCulture); } }
        internal static string ixrButtonTDTemplate { get { return ResourceManager.GetString("ixrButtonTDTemplate", resourceCulture); } }
        internal static string ixStrBlankProject { get { return ResourceManager.GetString("ixStrBlankProject", resourceCulture); } }
        internal static string ixtd31DialogFilter { get { return ResourceManager.GetString("ixtd31DialogFilter", resourceCulture); } }
        internal static string ixtd31ImportDialogTitle { get { return ResourceManager.GetString("ixtd31ImportDialogTitle", resourceCulture); } }
        internal static string ixtdBannerExportMManager { get { return ResourceManager.GetString("ixtdBannerExportMManager", resourceCulture); } }
        internal static string ixtdBannerExportMSP { get { return ResourceManager.GetString("ixtdBannerExportMSP", resourceCulture); } }
        internal static string ixtdBannerExportTD { get { return ResourceManager.GetString("ixtdBannerExportTD", resourceCulture); } }
        internal static string ixtdBannerImportMManager { get { return ResourceManager.GetString("ixtdBannerImportMManager", resourceCulture); } }
        internal static string ixtdBannerImportMSP { get { return ResourceManager.GetString("ixtdBannerImportMSP", resourceCulture); } }
        internal static string ixtdBannerImportTD { get { return ResourceManager.GetString("ixtdBannerImportTD", resourceCulture); } }
        internal static string ixtdBannerImportTD31 { get { return ResourceManager.GetString("ixtdBannerImportTD31", resourceCulture); } }
        internal static string ixtdBannerLinkMManager { get { return ResourceManager.GetString("ixtdBannerLinkMManager", resourceCulture); } }
        internal static string ixtdBannerLinkMSP { get { return ResourceManager.GetString("ixtdBannerLinkMSP", resourceCulture); } }
        internal static string ixtdBannerNewProject { get { return ResourceManager.GetString("ixtdBannerNewProject", resourceCulture); } }
        internal static string ixtdBannerSaveTemplate { get { return ResourceManager.GetString("ixtdBannerSaveTemplate", resourceCulture); } }
        internal static string ixtdDialogFilter { get { return ResourceManager.GetString("ixtdDialogFilter", resourceCulture); } }
        internal static string ixtdExportDialogTitle { get { return ResourceManager.GetString("ixtdExportDialogTitle", resourceCulture); } }
        internal static string ixtdImportDialogTitle { get { return ResourceManager.GetString("ixtdImportDialogTitle", resourceCulture); } }
        internal static string ixuCheckNewDate { get { return ResourceManager.GetString("ixuCheckNewDate", resourceCulture); } }
        internal static string ixuCheckTDNewProjName { get { return ResourceManager.GetString("ixuCheckTDNewProjName", resourceCulture); } }
        internal static string ixuLabelFileFormat { get { return ResourceManager.GetString("ixuLabelFileFormat", resourceCulture); } }
        internal static string ixuLabelSummaryTask { get { return ResourceManager.GetString("ixuLabelSummaryTask", resourceCulture); } }
        internal static string ixuLabelTemplateName { get { return ResourceManager.GetString("ixuLabelTemplateName", resourceCulture); } }
        internal static string LocalSaveWithSyncConfirmCaption { get { return ResourceManager.GetString("LocalSaveWithSyncConfirmCaption", resourceCulture); } }
        internal static string ManageResourcesConfirmCaption { get { return ResourceManager.GetString("ManageResourcesConfirmCaption", resourceCulture); } }
        internal static string MenuCopy { get { return ResourceManager.GetString("MenuCopy", resourceCulture); } }
        internal static string migAddingMilestone { get { return ResourceManager.GetString("migAddingMilestone", resourceCulture); } }
        internal static string migAddingResource { get { return ResourceManager.GetString("migAddingResource", resourceCulture); } }
        internal static string migAddingTask { get { return ResourceManager.GetString("migAddingTask", resourceCulture); } }
        internal static string migAssigningResource { get { return ResourceManager.GetString("migAssigningResource", resourceCulture); } }
        internal static string migAssigningSuccessor { get { return ResourceManager.GetString("migAssigningSuccessor", resourceCulture); } }
        internal static string migContinue { get { return ResourceManager.GetString("migContinue", resourceCulture); } }
        internal static string migCouldNotBeMigrated { get { return ResourceManager.GetString("migCouldNotBeMigrated", resourceCulture); } }
        internal static string migDefFile { get { return ResourceManager.GetString("migDefFile", resourceCulture); } }
        internal static string migError { get { return ResourceManager.GetString("migError", resourceCulture); } }
        internal static string migErrors { get { return ResourceManager.GetString("migErrors", resourceCulture); } }
        internal static string migFileNotFound { get { return ResourceManager.GetString("migFileNotFound", resourceCulture); } }
        internal static string migFilter { get { return ResourceManager.GetString("migFilter", resourceCulture); } }
        internal static string migIncomplete { get { return ResourceManager.GetString("migIncomplete", resourceCulture); } }
        internal static string migInvalid { get { return ResourceManager.GetString("migInvalid", resourceCulture); } }
        internal static string migLoadingAssignment { get { return ResourceManager.GetString("migLoadingAssignment", resourceCulture); } }
        internal static string migLoadingData { get { return ResourceManager.GetString("migLoadingData", resourceCulture); } }
        internal static string migLoadingResource { get { return ResourceManager.GetString("migLoadingResource", resourceCulture); } }
        internal static string migLoadingSuccessor { get { return ResourceManager.GetString("migLoadingSuccessor", resourceCulture); } }
        internal static string migLoadingTask { get { return ResourceManager.GetString("migLoadingTask", resourceCulture); } }
        internal static string migMigrate { get { return ResourceManager.GetString("migMigrate", resourceCulture); } }
        internal static string migMigrateButton { get { return ResourceManager.GetString("migMigrateButton", resourceCulture); } }
        internal static string migPressStart { get { return ResourceManager.GetString("migPressStart", resourceCulture); } }
        internal static string migProjectWillOpen { get { return ResourceManager.GetString("migProjectWillOpen", resourceCulture); } }
        internal static string migReordering { get { return ResourceManager.GetString("migReordering", resourceCulture); } }
        internal static string migSaveLog { get { return ResourceManager.GetString("migSaveLog", resourceCulture); } }
        internal static string migSuccess { get { return ResourceManager.GetString("migSuccess", resourceCulture); } }
        internal static string migUnknownElement { get { return ResourceManager.GetString("migUnknownElement", resourceCulture); } }
        internal static string migUpdatingNode { get { return ResourceManager.GetString("migUpdatingNode", resourceCulture); } }
        internal static string migUpdatingTask { get { return ResourceManager.GetString("migUpdatingTask", resourceCulture); } }
        internal static string MsgConfirmVerifyLocalData { get { return ResourceManager.GetString("MsgConfirmVerifyLocalData", resourceCulture); } }
        internal static string MsgFinishedVerifyingLocalData { get { return ResourceManager.GetString("MsgFinishedVerifyingLocalData", resourceCulture); } }
        internal static string MsgMustCloseWorkspaceWindows { get { return ResourceManager.GetString("MsgMustCloseWorkspaceWindows", resourceCulture); } }
        internal static string MsgMustRestartApp { get { return ResourceManager.GetString("MsgMustRestartApp", resourceCulture); } }
        internal static string NoCaption { get { return ResourceManager.GetString("NoCaption", resourceCulture); } }
        internal static string NotifySyncConfirmCaption { get { return ResourceManager.GetString("NotifySyncConfirmCaption", resourceCulture); } }
        internal static string OptionsReportProgress { get { return ResourceManager.GetString("OptionsReportProgress", resourceCulture); } }
        internal static string PrivatizeConfirmCaption { get { return ResourceManager.GetString("PrivatizeConfirmCaption", resourceCulture); } }
        internal static string repErrUnspecified { get { return ResourceManager.GetString("repErrUnspecified", resourceCulture); } }
        internal static string repExcpUnspecified { get { return ResourceManager.GetString("repExcpUnspecified", resourceCulture); } }
        internal static string repFrmCancelMessage { get { return ResourceManager.GetString("repFrmCancelMessage", resourceCulture); } }
        internal static string RePublishConfirmCaption { get { return ResourceManager.GetString("RePublishConfirmCaption", resourceCulture); } }
        internal static string RestorePointTypeSave { get { return ResourceManager.GetString("RestorePointTypeSave", resourceCulture); } }
        internal static string RestorePointTypeShare { get { return ResourceManager.GetString("RestorePointTypeShare", resourceCulture); } }
        internal static string RestorePointTypeSync { get { return ResourceManager.GetString("RestorePointTypeSync", resourceCulture); } }
        internal static string ReSubscribeConfirmCaption { get { return ResourceManager.GetString("ReSubscribeConfirmCaption", resourceCulture); } }
        internal static string rptErrImpExp { get { return ResourceManager.GetString("rptErrImpExp", resourceCulture); } }
        internal static string rptErrNotPublic { get { return ResourceManager.GetString("rptErrNotPublic", resourceCulture); } }
        internal static string rptErrPrivatize { get { return ResourceManager.GetString("rptErrPrivatize", resourceCulture); } }
        internal static string rptErrRePub { get { return ResourceManager.GetString("rptErrRePub", resourceCulture); } }
        internal static string rptErrReSubscribe { get { return ResourceManager.GetString("rptErrReSubscribe", resourceCulture); } }
        internal static string rptErrSubscribe { get { return ResourceManager.GetString("rptErrSubscribe", resourceCulture); } }
        internal static string rptErrSync { get { return ResourceManager.GetString("rptErrSync", resourceCulture); } }
        internal static string rptExcpPrivatize { get { return ResourceManager.GetString("rptExcpPrivatize", resourceCulture); } }
        internal static string rptExcpRePub { get { return ResourceManager.GetString("rptExcpRePub", resourceCulture); } }
        internal static string rptExcpReSubscribe { get { return ResourceManager.GetString("rptExcpReSubscribe", resourceCulture); } }
        internal static string rptExcpSubscribe { get { return ResourceManager.GetString("rptExcpSubscribe", resourceCulture); } }
        internal static string rptExcpSync { get { return ResourceManager.GetString("rptExcpSync", resourceCulture); } }
        internal static string rptExpMMBanner { get { return ResourceManager.GetString("rptExpMMBanner", resourceCulture); } }
        internal static string rptExpMPPBanner { get { return ResourceManager.GetString("rptExpMPPBanner", resourceCulture); } }
        internal static string rptImpMMBanner { get { return ResourceManager.GetString("rptImpMMBanner", resourceCulture); } }
        internal static string rptImpMPPBanner { get { return ResourceManager.GetString("rptImpMPPBanner", resourceCulture); } }
        internal static string rptPrivatizeBanner { get { return ResourceManager.GetString("rptPrivatizeBanner", resourceCulture); } }
        internal static string rptPrivatizeComplete { get { return ResourceManager.GetString("rptPrivatizeComplete", resourceCulture); } }
        internal static string rptRePublishBanner { get { return ResourceManager.GetString("rptRePublishBanner", resourceCulture); } }
        internal static string rptReSubscribeBanner { get { return ResourceManager.GetString("rptReSubscribeBanner", resourceCulture); } }
        internal static string rptSubscribeBanner { get { return ResourceManager.GetString("rptSubscribeBanner", resourceCulture); } }
        internal static string rptSubscribeComplete { get { return ResourceManager.GetString("rptSubscribeComplete", resourceCulture); } }
        internal static string rptSyncBanner { get { return ResourceManager.GetString("rptSyncBanner", resourceCulture); } }
        internal static string rptSyncMMBanner { get { return ResourceManager.GetString("rptSyncMMBanner", resourceCulture); } }
        internal static string rptSyncMPPBanner { get { return ResourceManager.GetString("rptSyncMPPBanner", resourceCulture); } }
        internal static string ShareProjectConfirmCaption { get { return ResourceManager.GetString("ShareProjectConfirmCaption", resourceCulture); } }
        internal static string ShowCurrencySymbol { get { return ResourceManager.GetString("ShowCurrencySymbol", resourceCulture); } }
        internal static string StatusFormTitle { get { return ResourceManager.GetString("StatusFormTitle", resourceCulture); } }
        internal static string SynchIfNecessary { get { return ResourceManager.GetString("SynchIfNecessary", resourceCulture); } }
        internal static string SynchLogFieldCaption { get { return ResourceManager.GetString("SynchLogFieldCaption", resourceCulture); } }
        internal static string tabNameAdvanced { get { return ResourceManager.GetString("tabNameAdvanced", resourceCulture); } }
        internal static string tabNameGeneral { get { return ResourceManager.GetString("tabNameGeneral", resourceCulture); } }
        internal static string TextForUnassigned { get { return ResourceManager.GetString("TextForUnassigned", resourceCulture); } }
        internal static string ThreadPriorityBelowNormal { get { return ResourceManager.GetString("ThreadPriorityBelowNormal", resourceCulture); } }
        internal static string ThreadPriorityNormal { get { return ResourceManager.GetString("ThreadPriorityNormal", resourceCulture); } }
        internal static string VerifyTreeData { get { return ResourceManager.GetString("VerifyTreeData", resourceCulture); } }
        internal static string ViewSynchLog { get { return ResourceManager.GetString("ViewSynchLog", resourceCulture); } }
        internal static string WorkspaceNotSaved { get { return ResourceManager.GetString("WorkspaceNotSaved", resourceCulture); } }
        internal static string WorkspaceNotSynchronized { get { return ResourceManager.GetString("WorkspaceNotSynchronized", resourceCulture); } }
        internal static string YesCaption { get { return ResourceManager.GetString("YesCaption", resourceCulture); } }
        internal static string ynManageResourcesWindowTitle { get { return ResourceManager.GetString("ynManageResourcesWindowTitle", resourceCulture); } }
        internal static string ynMSProjectSynchCaption { get { return ResourceManager.GetString("ynMSProjectSynchCaption", resourceCulture); } }
        internal static string ynMSProjectSynchWindowTitle { get { return ResourceManager.GetString("ynMSProjectSynchWindowTitle", resourceCulture); } }
        internal static string ynMultiProjectSynchCaption { get { return ResourceManager.GetString("ynMultiProjectSynchCaption", resourceCulture); } }
        internal static string ynNotifyWindowTitle { get { return ResourceManager.GetString("ynNotifyWindowTitle", resourceCulture); } }
        internal static string ynPrivatizeWindowTitle { get { return ResourceManager.GetString("ynPrivatizeWindowTitle", resourceCulture); } }
        internal static string ynRepublishWindowTitle { get { return ResourceManager.GetString("ynRepublishWindowTitle", resourceCulture); } }
        internal static string ynResubscribeWindowTitle { get { return ResourceManager.GetString("ynResubscribeWindowTitle", resourceCulture); } }
        internal static string ynSaveMultiProjectWindowTitle { get { return ResourceManager.GetString("ynSaveMultiProjectWindowTitle", resourceCulture); } }
        internal static string ynSaveProjectWindowTitle { get { return ResourceManager.GetString("ynSaveProjectWindowTitle", resourceCulture); } }
        internal static string ynSynchWindowTitle { get { return ResourceManager.GetString("ynSynchWindowTitle", resourceCulture); } }
    }
}
