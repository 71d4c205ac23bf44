/*
 * Holds process-wide UI text strings in static fields. Each string is exposed through a static
 * property whose getter returns the field and whose setter overwrites it. Six further static
 * properties each return a list of key strings. The key-list getters build a new List<string> on
 * every read from string literals and the values of c…Name members of the same class, always in
 * the fixed order written below. The text properties and the key lists never call one another, so
 * setting a text property never changes any key list. Because every member is static, a value set
 * through a property is seen by every later reader in the process, with no locking and no check on
 * the value.
 */
namespace GaldaBex
{
	public partial class UIConfiguration
	{
    /// <summary>
    /// Returns 13 keys in a fixed order. The literals "OK", "Reset", "Cancel" and "Close" sit at
    /// indices 0, 1, 3 and 4. cSendMailName sits at index 2, the four cShow…Name values fill
    /// indices 5–8 and the four cAutoClose…Name values fill indices 9–12. A caller that reads by
    /// position depends on this order, and inserting a key shifts every later index.
    /// </summary>
    public static System.Collections.Generic.List<string> UpdateReportKeys
    {
      get
      {
        // A new list is allocated on each get, so a caller may add to or remove from the result
        // without affecting other callers or later reads. Reading the property inside a loop
        // rebuilds all 13 entries every time, so a local copy is cheaper for repeated use.
        var keylist = new System.Collections.Generic.List<string>();
        keylist.Add("OK");
        keylist.Add("Reset");
        keylist.Add(cSendMailName);
        keylist.Add("Cancel");
        keylist.Add("Close");
        keylist.Add(cShowShareReportName);
        keylist.Add(cShowUpdateReportName);
        keylist.Add(cShowUpdateIntelliGanttReportName);
        keylist.Add(cShowUpdateDesktopReportName);
        keylist.Add(cAutoCloseShareReportName);
        keylist.Add(cAutoCloseUpdateReportName);
        keylist.Add(cAutoCloseUpdateIntelliGanttReportName);
        keylist.Add(cAutoCloseUpdateDesktopReportName);
        return keylist;
      }
    }
    /// <summary>
    /// Returns six keys in caption, banner, from, to, keep-original, reassign order. Every entry
    /// comes from a c…Name member, which makes this the only key list here with no string literals.
    /// </summary>
    public static System.Collections.Generic.List<string> ReassignResourcesKeys
    {
      get
      {
        // List.Add accepts null. If any c…Name member holds null when the property is read, the
        // list carries a null entry at that position instead of throwing.
        var keylist = new System.Collections.Generic.List<string>();
        keylist.Add(cReassignCaptionName);
        keylist.Add(cReassignBannerName);
        keylist.Add(cReassignFromThisResourceName);
        keylist.Add(cReassignToThisResourceName);
        keylist.Add(cReassignKeepOriginalName);
        keylist.Add(cReassignReassignName);
        return keylist;
      }
    }
    /// <summary>
    /// Returns eight keys: "OK", "Cancel" and "Reset" at indices 0–2, then five c…Name values. The
    /// shared literals come in a different order from UpdateReportKeys, so "Cancel" is index 1 here
    /// but index 3 there. Code must not assume a literal has the same index in both lists.
    /// </summary>
    public static System.Collections.Generic.List<string> RenameColumnsKeys
    {
      get
      {
        var keylist = new System.Collections.Generic.List<string>();
        keylist.Add("OK");
        keylist.Add("Cancel");
        keylist.Add("Reset");
        keylist.Add(cRenameColumnsFormCaptionName);
        keylist.Add(cRenameColumnsBannerCaptionName);
        keylist.Add(cRenameColumnsOrderName);
        keylist.Add(cRenameColumnsVisibleName);
        keylist.Add(cRenameColumnsDisplayNameName);
        return keylist;
      }
    }
    /// <summary>
    /// Returns a one-element list holding the literal "ConfirmPullin", so Count is 1 and index 0 is
    /// the only valid position. It still allocates a new list per read, so the caller may modify
    /// the result freely.
    /// </summary>
    public static System.Collections.Generic.List<string> ConfirmPullinKeys
    {
      get
      {
        var keylist = new System.Collections.Generic.List<string>();
        keylist.Add("ConfirmPullin");
        return keylist;
      }
    }
    /// <summary>
    /// Returns 16 keys. The literals "Filter", "Title" and "Description" sit at indices 4, 14 and
    /// 15. The members named …Read and …Write alternate at indices 8–13 for managers, members and
    /// guests in that order. Taking those six entries two at a time therefore yields a Read entry
    /// followed by its Write entry.
    /// </summary>
    public static System.Collections.Generic.List<string> CollaborationSettingsKeys
    {
      get
      {
        var keylist = new System.Collections.Generic.List<string>();
        keylist.Add(cEnableIntelliGanttUsersName);
        keylist.Add(cAddTasksFromSharePointName);
        keylist.Add(cAddTasksFromBasecampName);
        keylist.Add(cEnforceTaskListAssignmentsName);
        keylist.Add("Filter");
        keylist.Add(cAllTasksName);
        keylist.Add(cFilteredCountName);
        keylist.Add(cButtonMoreSettingsName);
        keylist.Add(cManagersReadName);
        keylist.Add(cManagersWriteName);
        keylist.Add(cMembersReadName);
        keylist.Add(cMembersWriteName);
        keylist.Add(cGuestsReadName);
        keylist.Add(cGuestsWriteName);
        keylist.Add("Title");
        keylist.Add("Description");
        return keylist;
      }
    }
    /// <summary>
    /// Builds the largest list in one pass. Count equals the number of Add calls below, 126, and
    /// each key's index is fixed by its place in this sequence, so moving a line changes every
    /// index between the old and new positions.
    /// </summary>
    public static System.Collections.Generic.List<string> ImportExportKeys
    {
      get
      {
        var keylist = new System.Collections.Generic.List<string>();
        // Dialog titles come first, in import, export, share order. The banner entries that follow
        // keep the same order: four import banners, six export banners, then three share banners.
        keylist.Add(cImportDialogTitleName);
        keylist.Add(cExportDialogTitleName);
        keylist.Add(cShareDialogTitleName);
        keylist.Add(cImportMSPBannerName);
        keylist.Add(cImportBackupBannerName);
        keylist.Add(cImportSharePointBannerName);
        keylist.Add(cImportBasecampBannerName);
        keylist.Add(cExportMSPBannerName);
        keylist.Add(cExportMMBannerName);
        keylist.Add(cExportBackupBannerName);
        keylist.Add(cExportSharePointBannerName);
        keylist.Add(cExportBasecampBannerName);
        keylist.Add(cExportExcelBannerName);
        keylist.Add(cShareSharePointBannerName);
        keylist.Add(cShareBasecampBannerName);
        keylist.Add(cShareCloudWorkgroupBannerName);
        // The instruction run has 14 entries against 13 banners because
        // cShareLocalWorkgroupInstructionsName is added before the cloud entry. Counting 13 places
        // back from an instruction therefore reaches its matching banner only for the first 12. At
        // the 13th place the local-workgroup instruction lines up with the cloud banner.
        keylist.Add(cImportMSPInstructionsName);
        keylist.Add(cImportBackupInstructionsName);
        keylist.Add(cImportSharePointInstructionsName);
        keylist.Add(cImportBasecampInstructionsName);
        keylist.Add(cExportMSPInstructionsName);
        keylist.Add(cExportMMInstructionsName);
        keylist.Add(cExportBackupInstructionsName);
        keylist.Add(cExportSharePointInstructionsName);
        keylist.Add(cExportBasecampInstructionsName);
        keylist.Add(cExportExcelInstructionsName);
        keylist.Add(cShareSharePointInstructionsName);
        keylist.Add(cShareBasecampInstructionsName);
        keylist.Add(cShareLocalWorkgroupInstructionsName);
        keylist.Add(cShareCloudWorkgroupInstructionsName);
        // Four dialog-filter keys follow the instructions, then the file-format label, cancel,
        // summary-task label and the delete and email template captions, before the target keys.
        keylist.Add(cMSPDialogFilterName);
        keylist.Add(cMMDialogFilterName);
        keylist.Add(cBackupDialogFilterName);
        keylist.Add(cExcelDialogFilterName);
        keylist.Add(cixuLabelFileFormatName);
        keylist.Add(cImportExportCancelName);
        keylist.Add(cixuLabelSummaryTaskName);
        keylist.Add(cDeleteTemplateCaptionName);
        keylist.Add(cEmailTemplateCaptionName);
        keylist.Add(cTargetMSProjectName);
        keylist.Add(cTargetMManagerName);
        keylist.Add(cTargetExcelName);
        keylist.Add(cTargetLocalWorkgroupName);
        keylist.Add(cTargetCloudWorkgroupName);
        // Several entries from here pair a banner with a dialog title, such as
        // cixtdBannerImportTDName followed by cixtdImportDialogTitleName. The pairing exists only
        // in the list order; nothing here enforces it.
        keylist.Add(cixtdBannerImportTDName);
        keylist.Add(cixtdImportDialogTitleName);
        keylist.Add(cixtdExportDialogTitleName);
        keylist.Add(cixtdBannerLinkMSPName);
        keylist.Add(cixMSPImportDialogTitleName);
        keylist.Add(cixMSPDialogFilterName);
        keylist.Add(cixMManagerExportInstructionsName);
        keylist.Add(cixtdBannerImportMManagerName);
        keylist.Add(cixMManagerImportDialogTitleName);
        keylist.Add(cixtdBannerImportTD31Name);
        keylist.Add(cixtd31ImportDialogTitleName);
        keylist.Add(cixtd31DialogFilterName);
        keylist.Add(cixtdBannerExportTDName);
        keylist.Add(cixtdExportDialogTitleName);
        keylist.Add(cixMManagerDialogFilterName);
        keylist.Add(cixtdBannerExportMSPName);
        keylist.Add(cixMSPExportDialogTitleName);
        keylist.Add(cixtdBannerLinkMSPName);
        keylist.Add(cixMManagerLinkDialogTitleName);
        keylist.Add(cRButtonBlankProjectName);
        keylist.Add(cixAskOverwriteTemplateCaptionName);
        keylist.Add(cixAskOverwriteTemplateStringName);
        keylist.Add(cDeleteTemplateConfirmName);
        // Subject entries come before body entries. Each run is a caption key followed by the
        // SharePoint, Basecamp, Local and Cloud value keys, so both runs have five entries in
        // matching order.
        keylist.Add(cEmailTemplateSubjectName);
        keylist.Add(cEmailTemplateSharePointSubjectValueName);
        keylist.Add(cEmailTemplateBasecampSubjectValueName);
        keylist.Add(cEmailTemplateLocalSubjectValueName);
        keylist.Add(cEmailTemplateCloudSubjectValueName);
        keylist.Add(cEmailTemplateBodyName);
        keylist.Add(cEmailTemplateSharePointBodyValueName);
        keylist.Add(cEmailTemplateBasecampBodyValueName);
        keylist.Add(cEmailTemplateLocalBodyValueName);
        keylist.Add(cEmailTemplateCloudBodyValueName);
        // The form-name keys (export, link, new, save template) are interleaved with their banner
        // keys rather than grouped, so positions in this stretch do not follow a single category.
        keylist.Add(cixFormExportName);
        keylist.Add(cixFormLinkName);
        keylist.Add(cixFormNewName);
        keylist.Add(cixtdBannerNewProjectName);
        keylist.Add(cixFormSaveTemplatName);
        keylist.Add(cixtdBannerSaveTemplateName);
        keylist.Add(cixuLabelTemplateNameName);
        keylist.Add(cImportExportFinishName);
        keylist.Add(cImportExportOKName);
        // "Next" is added as a literal, not through a c…Name member, so it stays fixed whatever
        // those members hold. The same applies to "Sharepoint" and "StartDate" below.
        keylist.Add("Next");
        keylist.Add(cImportHeaderName);
        keylist.Add(cShareHeaderName);
        keylist.Add("Sharepoint");
        keylist.Add(cixFileTypCloudWorkgroupName);
        keylist.Add(cixtdBannerImportSharepointName);
        keylist.Add(cixtdBannerExportSharepointName);
        keylist.Add(cLabelInstructionsName);
        keylist.Add(cLabelProjNameName);
        keylist.Add(cLabelStartDateName);
        // cLabelStartDateName and the literal "StartDate" are two separate Add calls, so the list
        // always gains two entries here, whatever the member's value is.
        keylist.Add("StartDate");
        keylist.Add(cTemplateTextName);
        // These 14 literal keys are matched by their exact text. List<string>.Contains and IndexOf
        // use the default ordinal, case-sensitive string equality. So "Sharepoint" here does not
        // match a "SharePoint" spelling, and "BackUp…" does not match "Backup…".
        keylist.Add("SharepointExportDialogTitle");
        keylist.Add("SharepointImportDialogTitle");
        keylist.Add("SharepointDialogFilter");
        keylist.Add("ExcelExportDialogTitle");
        keylist.Add("ixtdExcelDialogFilter");
        keylist.Add("BackUpImportInstructions");
        keylist.Add("MSProjectImportInstructions");
        keylist.Add("MManagerImportInstructions");
        keylist.Add("TD31MigrationImportInstructions");
        keylist.Add("SharepointImportInstructions");
        keylist.Add("BackUpExportInstructions");
        keylist.Add("MSProjectExportInstructions");
        keylist.Add("ExcelExportInstructions");
        keylist.Add("SharepointExportInstructions");
        // The closing block covers site URL labels, create and go buttons, check boxes and
        // local-workgroup labels. cButtonBrowseNetworksName is the last entry, at index 125.
        keylist.Add(cLabelSharepointSiteURLName);
        keylist.Add(cSharePointCreateTaskListName);
        keylist.Add(cLabelBasecampSiteURLName);
        keylist.Add(cBasecampCreateProjectName);
        keylist.Add(cButtonCreateSubSiteName);
        keylist.Add(cButtonGoName);
        keylist.Add(cCheckBoxStayConnectedName);
        keylist.Add(cCheckBoxClearTaskListName);
        keylist.Add(cCheckBoxEnableIntelliganttUsersName);
        keylist.Add(cLabelInviteMembersName);
        keylist.Add(cLabelResourcePoolName);
        keylist.Add(cLabelLocalWorkGroupInstructionsName);
        keylist.Add(cLabelLocalWorkGroupName);
        keylist.Add(cButtonBrowseNetworksName);
        return keylist;
      }
    }
    /// <summary>
    /// Each text property below is a plain pass-through: the getter returns its static field and
    /// the setter stores the assigned value. Null and empty strings are stored as given, with no
    /// validation, conversion or change notification. A value set here applies to every later read
    /// of OK anywhere in the process.
    /// </summary>
    public static string OK
    {
      get { return sOK; }
      set { sOK = value; }
    }
    /// <summary>
    /// SendMail has its own field, independent of the cSendMailName entry that UpdateReportKeys
    /// adds. Setting this property leaves that key list unchanged.
    /// </summary>
    public static string SendMail
    {
      get { return sSendMail; }
      set { sSendMail = value; }
    }
    public static string Close
    {
      get { return sClose; }
      set { sClose = value; }
    }
    public static string Reset
    {
      get { return sReset; }
      set { sReset = value; }
    }
    /// <summary>
    /// The Show… and AutoClose… text comes in pairs, and each property of a pair reads and writes a
    /// different field. For example, setting ShowShareReport does not change ShowShareReportValue,
    /// so both must be set when both should change.
    /// </summary>
    public static string ShowShareReport
    {
      get { return sShowShareReport; }
      set { sShowShareReport = value; }
    }
    public static string ShowShareReportValue
    {
      get { return sShowShareReportValue; }
      set { sShowShareReportValue = value; }
    }
    public static string ShowUpdateReport
    {
      get { return sShowUpdateReport; }
      set { sShowUpdateReport = value; }
    }
    public static string ShowUpdateReportValue
    {
      get { return sShowUpdateReportValue; }
      set { sShowUpdateReportValue = value; }
    }
    public static string ShowUpdateIntelliGanttReport
    {
      get { return sShowUpdateIntelliGanttReport; }
      set { sShowUpdateIntelliGanttReport = value; }
    }
    public static string ShowUpdateIntelliGanttReportValue
    {
      get { return sShowUpdateIntelliGanttReportValue; }
      set { sShowUpdateIntelliGanttReportValue = value; }
    }
    public static string ShowUpdateDesktopReport
    {
      get { return sShowUpdateDesktopReport; }
      set { sShowUpdateDesktopReport = value; }
    }
    public static string ShowUpdateDesktopReportValue
    {
      get { return sShowUpdateDesktopReportValue; }
      set { sShowUpdateDesktopReportValue = value; }
    }
    /// <summary>
    /// The four AutoClose… pairs follow the same rule as the Show… pairs: eight separate fields,
    /// each changed only through its own property.
    /// </summary>
    public static string AutoCloseShareReport
    {
      get { return sAutoCloseShareReport; }
      set { sAutoCloseShareReport = value; }
    }
    public static string AutoCloseShareReportValue
    {
      get { return sAutoCloseShareReportValue; }
      set { sAutoCloseShareReportValue = value; }
    }
    public static string AutoCloseUpdateReport
    {
      get { return sAutoCloseUpdateReport; }
      set { sAutoCloseUpdateReport = value; }
    }
    public static string AutoCloseUpdateReportValue
    {
      get { return sAutoCloseUpdateReportValue; }
      set { sAutoCloseUpdateReportValue = value; }
    }
    public static string AutoCloseUpdateIntelliGanttReport
    {
      get { return sAutoCloseUpdateIntelliGanttReport; }
      set { sAutoCloseUpdateIntelliGanttReport = value; }
    }
    public static string AutoCloseUpdateIntelliGanttReportValue
    {
      get { return sAutoCloseUpdateIntelliGanttReportValue; }
      set { sAutoCloseUpdateIntelliGanttReportValue = value; }
    }
    public static string AutoCloseUpdateDesktopReport
    {
      get { return sAutoCloseUpdateDesktopReport; }
      set { sAutoCloseUpdateDesktopReport = value; }
    }
    public static string AutoCloseUpdateDesktopReportValue
    {
      get { return sAutoCloseUpdateDesktopReportValue; }
      set { sAutoCloseUpdateDesktopReportValue = value; }
    }
    /// <summary>
    /// Cancel, Back, Next and Finish each own a separate field. Setting Cancel leaves
    /// frmLinkLagCancel, frmTextInputCancel, frmResourceCancel and the other form-specific Cancel
    /// properties untouched.
    /// </summary>
    public static string Cancel
    {
      get { return sCancel; }
      set { sCancel = value; }
    }
    public static string Back
    {
      get { return sBack; }
      set { sBack = value; }
    }
    public static string Next
    {
      get { return sNext; }
      set { sNext = value; }
    }
    public static string Finish
    {
      get { return sFinish; }
      set { sFinish = value; }
    }
    public static string Later
    {
      get { return sLater; }
      set { sLater = value; }
    }
    /// <summary>
    /// Whatever string is stored is returned as is. Nothing here formats or fills placeholders, so
    /// any formatting is up to the reader.
    /// </summary>
    public static string FileNotFound
    {
      get { return sFileNotFound; }
      set { sFileNotFound = value; }
    }
    /// <summary>
    /// Although its field carries a cs prefix rather than s, this property behaves exactly like the
    /// s-backed ones: a direct get and set with no conversion.
    /// </summary>
    public static string SmallxAndCheckCancel
    {
      get { return csSmallxAndCheckCancel; }
      set { csSmallxAndCheckCancel = value; }
    }
    public static string SmallxAndCheckOK
    {
      get { return csSmallxAndCheckOK; }
      set { csSmallxAndCheckOK = value; }
    }
    public static string QuickMilestoneInfo
    {
      get { return sQuickMilestoneInfo; }
      set { sQuickMilestoneInfo = value; }
    }
    public static string QuickTaskInfo
    {
      get { return sQuickTaskInfo; }
      set { sQuickTaskInfo = value; }
    }
    public static string QuickSummaryTaskInfo
    {
      get { return sQuickSummaryTaskInfo; }
      set { sQuickSummaryTaskInfo = value; }
    }
    /// <summary>
    /// Duration and DurationCaption read different fields, so changing one label leaves the other
    /// as it was.
    /// </summary>
    public static string Duration
    {
      get { return sDuration; }
      set { sDuration = value; }
    }
    public static string PercentComplete
    {
      get { return sPercentComplete; }
      set { sPercentComplete = value; }
    }
    public static string StartDate
    {
      get { return sStartDate; }
      set { sStartDate = value; }
    }
    public static string FinishDate
    {
      get { return sFinishDate; }
      set { sFinishDate = value; }
    }
    public static string MilestoneIsComplete
    {
      get { return sMilestoneIsComplete; }
      set { sMilestoneIsComplete = value; }
    }
    public static string Notes
    {
      get { return sNotes; }
      set { sNotes = value; }
    }
    /// <summary>
    /// These names start in lower case as declared. The frmHoverHelp Yes/No strings are independent
    /// of YesCaption, NoCaption and the ManualPushoutPullin Yes/No properties, giving three
    /// separate Yes/No pairs.
    /// </summary>
    public static string frmHoverHelpYes
    {
      get { return csfrmHoverHelpYes; }
      set { csfrmHoverHelpYes = value; }
    }
    public static string frmHoverHelpNo
    {
      get { return csfrmHoverHelpNo; }
      set { csfrmHoverHelpNo = value; }
    }
    /// <summary>
    /// The ll… caption properties each own one field. llDeleteCaption and llFrmLinksDeleteCaption
    /// are two different fields, so a change to one does not reach the other.
    /// </summary>
    public static string llFromLabelCaption
    {
      get { return sllFromLabelCaption; }
      set { sllFromLabelCaption = value; }
    }
    public static string llToLabelCaption
    {
      get { return sllToLabelCaption; }
      set { sllToLabelCaption = value; }
    }
    public static string llLinkTypeCaption
    {
      get { return sllLinkTypeCaption; }
      set { sllLinkTypeCaption = value; }
    }
    public static string llLinkLagCaption
    {
      get { return sllLinkLagCaption; }
      set { sllLinkLagCaption = value; }
    }
    public static string llDeleteCaption
    {
      get { return sllDeleteCaption; }
      set { sllDeleteCaption = value; }
    }
    public static string None
    {
      get { return sNone; }
      set { sNone = value; }
    }
    /// <summary>
    /// TaskLinksWindowTitle, TaskLinksWindowTitlePre and TaskLinksWindowTitleSuc are three separate
    /// fields. Setting the plain title leaves the Pre and Suc variants unchanged.
    /// </summary>
    public static string TaskLinksWindowTitle
    {
      get { return sTaskLinksWindowTitle; }
      set { sTaskLinksWindowTitle = value; }
    }
    /// <summary>
    /// The link-lag and links-form OK/Cancel pairs each have their own fields, independent of OK
    /// and Cancel.
    /// </summary>
    public static string frmLinkLagOK
    {
      get { return csfrmLinkLagOK; }
      set { csfrmLinkLagOK = value; }
    }
    public static string frmLinkLagCancel
    {
      get { return csfrmLinkLagCancel; }
      set { csfrmLinkLagCancel = value; }
    }
    public static string llFrmLinksDeleteCaption
    {
      get { return sllFrmLinksDeleteCaption; }
      set { sllFrmLinksDeleteCaption = value; }
    }
    public static string linksTaskNameCaption
    {
      get { return slinksTaskNameCaption; }
      set { slinksTaskNameCaption = value; }
    }
    public static string DurationCaption
    {
      get { return sDurationCaption; }
      set { sDurationCaption = value; }
    }
    public static string linksPredecessorCaption
    {
      get { return slinksPredecessorCaption; }
      set { slinksPredecessorCaption = value; }
    }
    public static string linksSuccessorCaption
    {
      get { return slinksSuccessorCaption; }
      set { slinksSuccessorCaption = value; }
    }
    public static string TaskLinksWindowTitlePre
    {
      get { return sTaskLinksWindowTitlePre; }
      set { sTaskLinksWindowTitlePre = value; }
    }
    public static string TaskLinksWindowTitleSuc
    {
      get { return sTaskLinksWindowTitleSuc; }
      set { sTaskLinksWindowTitleSuc = value; }
    }
    public static string frmLinkssOK
    {
      get { return csfrmLinkssOK; }
      set { csfrmLinkssOK = value; }
    }
    public static string frmLinkssCancel
    {
      get { return csfrmLinkssCancel; }
      set { csfrmLinkssCancel = value; }
    }
    /// <summary>
    /// ReassignResourcesKeys lists six c…Name members whose names echo these six properties, but
    /// nothing here links a key to a property. Setting ReassignCaption changes only its own field,
    /// never the key list.
    /// </summary>
    public static string ReassignCaption
    {
      get { return sReassignCaption; }
      set { sReassignCaption = value; }
    }
    public static string ReassignBanner
    {
      get { return sReassignBanner; }
      set { sReassignBanner = value; }
    }
    public static string ReassignFromThisResource
    {
      get { return sReassignFromThisResource; }
      set { sReassignFromThisResource = value; }
    }
    public static string ReassignToThisResource
    {
      get { return sReassignToThisResource; }
      set { sReassignToThisResource = value; }
    }
    public static string ReassignKeepOriginal
    {
      get { return sReassignKeepOriginal; }
      set { sReassignKeepOriginal = value; }
    }
    public static string ReassignReassign
    {
      get { return sReassignReassign; }
      set { sReassignReassign = value; }
    }
    /// <summary>
    /// The five RenameColumns… properties mirror the five c…Name entries of RenameColumnsKeys by
    /// name only. As with the reassign text, setting one of them does not alter that list.
    /// </summary>
    public static string RenameColumnsFormCaption
    {
      get { return sRenameColumnsFormCaption; }
      set { sRenameColumnsFormCaption = value; }
    }
    public static string RenameColumnsBannerCaption
    {
      get { return sRenameColumnsBannerCaption; }
      set { sRenameColumnsBannerCaption = value; }
    }
    public static string RenameColumnsOrder
    {
      get { return sRenameColumnsOrder; }
      set { sRenameColumnsOrder = value; }
    }
    public static string RenameColumnsVisible
    {
      get { return sRenameColumnsVisible; }
      set { sRenameColumnsVisible = value; }
    }
    public static string RenameColumnsDisplayName
    {
      get { return sRenameColumnsDisplayName; }
      set { sRenameColumnsDisplayName = value; }
    }
    /// <summary>
    /// CustomResource, NonMemberResource, AddCustomResource and DeleteCustomResource are four
    /// unrelated fields. Each must be set on its own.
    /// </summary>
    public static string CustomResource
    {
      get { return sCustomResource; }
      set { sCustomResource = value; }
    }
    public static string NonMemberResource
    {
      get { return sNonMemberResource; }
      set { sNonMemberResource = value; }
    }
    public static string AddCustomResource
    {
      get { return sAddCustomResource; }
      set { sAddCustomResource = value; }
    }
    public static string ResourceName
    {
      get { return sResourceName; }
      set { sResourceName = value; }
    }
    public static string frmResourceOK
    {
      get { return csfrmResourceOK; }
      set { csfrmResourceOK = value; }
    }
    public static string frmResourceCancel
    {
      get { return csfrmResourceCancel; }
      set { csfrmResourceCancel = value; }
    }
    public static string DeleteCustomResource
    {
      get { return sDeleteCustomResource; }
      set { sDeleteCustomResource = value; }
    }
    /// <summary>
    /// The qs-prefixed fields here and further down are read and written like every other backing
    /// field. The prefix changes nothing in how the property behaves.
    /// </summary>
    public static string frmResourcesReservedResourceName
    {
      get { return qsfrmResourcesReservedResourceName; }
      set { qsfrmResourcesReservedResourceName = value; }
    }
    public static string frmResourceQualifiedStringResourceExists
    {
      get { return qsfrmResourceQualifiedStringResourceExists; }
      set { qsfrmResourceQualifiedStringResourceExists = value; }
    }
    public static string frmResourcesResourceMe
    {
      get { return csfrmResourcesResourceMe; }
      set { csfrmResourcesResourceMe = value; }
    }
    /// <summary>
    /// The resource-select window title, banner text and OK/Cancel strings are separate from the
    /// frmResource OK/Cancel pair above.
    /// </summary>
    public static string ResSelectWindowTitle
    {
      get { return sResSelectWindowTitle; }
      set { sResSelectWindowTitle = value; }
    }
    public static string ResSelectBannerText
    {
      get { return sResSelectBannerText; }
      set { sResSelectBannerText = value; }
    }
    public static string frmResourceSelectOK
    {
      get { return csfrmResourceSelectOK; }
      set { csfrmResourceSelectOK = value; }
    }
    public static string frmResourceSelectCancel
    {
      get { return csfrmResourceSelectCancel; }
      set { csfrmResourceSelectCancel = value; }
    }
    /// <summary>
    /// frmRichTextClear is backed by an s-prefixed field while its OK and Cancel neighbours use
    /// cs-prefixed ones. All three still store and return values unchanged.
    /// </summary>
    public static string frmRichTextOK
    {
      get { return csfrmRichTextOK; }
      set { csfrmRichTextOK = value; }
    }
    public static string frmRichTextCancel
    {
      get { return csfrmRichTextCancel; }
      set { csfrmRichTextCancel = value; }
    }
    public static string frmRichTextClear
    {
      get { return sfrmRichTextClear; }
      set { sfrmRichTextClear = value; }
    }
    /// <summary>
    /// ShowColumnsCaption and ShowHideColumnAll sit beside the show/hide columns OK/Cancel pair but
    /// have fields of their own.
    /// </summary>
    public static string frmShowHideColumnsOK
    {
      get { return csfrmShowHideColumnsOK; }
      set { csfrmShowHideColumnsOK = value; }
    }
    public static string frmShowHideColumnsCancel
    {
      get { return csfrmShowHideColumnsCancel; }
      set { csfrmShowHideColumnsCancel = value; }
    }
    public static string ShowColumnsCaption
    {
      get { return sShowColumnsCaption; }
      set { sShowColumnsCaption = value; }
    }
    public static string ShowHideColumnAll
    {
      get { return sShowHideColumnAll; }
      set { sShowHideColumnAll = value; }
    }
    public static string frmTaskDialogCancel
    {
      get { return csfrmTaskDialogCancel; }
      set { csfrmTaskDialogCancel = value; }
    }
    public static string frmTaskDialogSave
    {
      get { return csfrmTaskDialogSave; }
      set { csfrmTaskDialogSave = value; }
    }
    /// <summary>
    /// WindowTitle is a single field of its own. Setting it does not touch TaskLinksWindowTitle,
    /// PullinWindowTitle, PushoutWindowTitle, PPMWindowTitle or MPPWindowTitle.
    /// </summary>
    public static string WindowTitle
    {
      get { return sWindowTitle; }
      set { sWindowTitle = value; }
    }
    public static string tdMilestoneCaption
    {
      get { return stdMilestoneCaption; }
      set { stdMilestoneCaption = value; }
    }
    public static string tdTaskCaption
    {
      get { return stdTaskCaption; }
      set { stdTaskCaption = value; }
    }
    public static string tdProjectTaskCaption
    {
      get { return stdProjectTaskCaption; }
      set { stdProjectTaskCaption = value; }
    }
    /// <summary>
    /// TextToFind and FindCaption are stored separately, so one can be replaced without affecting
    /// the other.
    /// </summary>
    public static string TextToFind
    {
      get { return sTextToFind; }
      set { sTextToFind = value; }
    }
    public static string FindCaption
    {
      get { return sFindCaption; }
      set { sFindCaption = value; }
    }
    public static string frmTextInputCancel
    {
      get { return csfrmTextInputCancel; }
      set { csfrmTextInputCancel = value; }
    }
    public static string frmTextInputOK
    {
      get { return csfrmTextInputOK; }
      set { csfrmTextInputOK = value; }
    }
    /// <summary>
    /// FinishToStartCaption is backed by an s-prefixed field, while the other …Caption link
    /// properties from FinishToFinishWithLagCaption onward use qs-prefixed fields. All of them are
    /// still plain get and set with no shared state.
    /// </summary>
    public static string FinishToStartCaption
    {
      get { return sFinishToStartCaption; }
      set { sFinishToStartCaption = value; }
    }
    /// <summary>
    /// FinishToStart, FinishToStartLink and FinishToStartCaption read three distinct fields, so
    /// each form of the same link name must be updated separately.
    /// </summary>
    public static string FinishToStart
    {
      get { return sFinishToStart; }
      set { sFinishToStart = value; }
    }
    public static string StartToFinish
    {
      get { return sStartToFinish; }
      set { sStartToFinish = value; }
    }
    public static string StartToStart
    {
      get { return sStartToStart; }
      set { sStartToStart = value; }
    }
    public static string FinishToFinish
    {
      get { return sFinishToFinish; }
      set { sFinishToFinish = value; }
    }
    public static string NoSuccLinksCaption
    {
      get { return sNoSuccLinksCaption; }
      set { sNoSuccLinksCaption = value; }
    }
    public static string NoPredLinksCaption
    {
      get { return sNoPredLinksCaption; }
      set { sNoPredLinksCaption = value; }
    }
    /// <summary>
    /// Each …Link, …WithLead and …WithLag property has its own field. For one link type that gives
    /// three independent strings, with a fourth in the matching …Caption property.
    /// </summary>
    public static string FinishToStartLink
    {
      get { return sFinishToStartLink; }
      set { sFinishToStartLink = value; }
    }
    public static string FinishToStartWithLead
    {
      get { return sFinishToStartWithLead; }
      set { sFinishToStartWithLead = value; }
    }
    public static string FinishToStartWithLag
    {
      get { return sFinishToStartWithLag; }
      set { sFinishToStartWithLag = value; }
    }
    public static string FinishToFinishLink
    {
      get { return sFinishToFinishLink; }
      set { sFinishToFinishLink = value; }
    }
    public static string FinishToFinishWithLead
    {
      get { return sFinishToFinishWithLead; }
      set { sFinishToFinishWithLead = value; }
    }
    public static string FinishToFinishWithLag
    {
      get { return sFinishToFinishWithLag; }
      set { sFinishToFinishWithLag = value; }
    }
    public static string StartToStartLink
    {
      get { return sStartToStartLink; }
      set { sStartToStartLink = value; }
    }
    public static string StartToStartWithLead
    {
      get { return sStartToStartWithLead; }
      set { sStartToStartWithLead = value; }
    }
    public static string StartToStartWithLag
    {
      get { return sStartToStartWithLag; }
      set { sStartToStartWithLag = value; }
    }
    public static string StartToFinishLink
    {
      get { return sStartToFinishLink; }
      set { sStartToFinishLink = value; }
    }
    /// <summary>
    /// FinishToFinishWithLagCaption is declared between the StartToFinish properties, but
    /// declaration order has no runtime effect. It reads and writes only its own field.
    /// </summary>
    public static string FinishToFinishWithLagCaption
    {
      get { return qsFinishToFinishWithLagCaption; }
      set { qsFinishToFinishWithLagCaption = value; }
    }
    public static string StartToFinishWithLead
    {
      get { return sStartToFinishWithLead; }
      set { sStartToFinishWithLead = value; }
    }
    public static string StartToFinishWithLag
    {
      get { return sStartToFinishWithLag; }
      set { sStartToFinishWithLag = value; }
    }
    public static string FinishToStartWithLagCaption
    {
      get { return qsFinishToStartWithLagCaption; }
      set { qsFinishToStartWithLagCaption = value; }
    }
    public static string FinishToStartWithLeadCaption
    {
      get { return qsFinishToStartWithLeadCaption; }
      set { qsFinishToStartWithLeadCaption = value; }
    }
    public static string FinishToFinishCaption
    {
      get { return qsFinishToFinishCaption; }
      set { qsFinishToFinishCaption = value; }
    }
    public static string FinishToFinishWithLeadCaption
    {
      get { return qsFinishToFinishWithLeadCaption; }
      set { qsFinishToFinishWithLeadCaption = value; }
    }
    public static string StartToStartCaption
    {
      get { return qsStartToStartCaption; }
      set { qsStartToStartCaption = value; }
    }
    public static string StartToStartWithLagCaption
    {
      get { return qsStartToStartWithLagCaption; }
      set { qsStartToStartWithLagCaption = value; }
    }
    public static string StartToStartWithLeadCaption
    {
      get { return qsStartToStartWithLeadCaption; }
      set { qsStartToStartWithLeadCaption = value; }
    }
    public static string StartToFinishCaption
    {
      get { return qsStartToFinishCaption; }
      set { qsStartToFinishCaption = value; }
    }
    public static string StartToFinishWithLagCaption
    {
      get { return qsStartToFinishWithLagCaption; }
      set { qsStartToFinishWithLagCaption = value; }
    }
    public static string StartToFinishWithLeadCaption
    {
      get { return qsStartToFinishWithLeadCaption; }
      set { qsStartToFinishWithLeadCaption = value; }
    }
    /// <summary>
    /// The ManualPushoutPullin OK, Cancel, Yes and No strings are four fields, separate from OK,
    /// Cancel, YesCaption and NoCaption.
    /// </summary>
    public static string ManualPushoutPullinOK
    {
      get { return sManualPushoutPullinOK; }
      set { sManualPushoutPullinOK = value; }
    }
    public static string ManualPushoutPullinCancel
    {
      get { return sManualPushoutPullinCancel; }
      set { sManualPushoutPullinCancel = value; }
    }
    public static string ManualPushoutPullinYes
    {
      get { return sManualPushoutPullinYes; }
      set { sManualPushoutPullinYes = value; }
    }
    public static string ManualPushoutPullinNo
    {
      get { return sManualPushoutPullinNo; }
      set { sManualPushoutPullinNo = value; }
    }
    /// <summary>
    /// Pull-in and push-out text is held as separate pairs: captions, move captions, window titles
    /// and "items by" strings. Changing one side of a pair never updates the other.
    /// </summary>
    public static string PullinCaption
    {
      get { return sPullinCaption; }
      set { sPullinCaption = value; }
    }
    public static string PushoutCaption
    {
      get { return sPushoutCaption; }
      set { sPushoutCaption = value; }
    }
    public static string MoveInCaption
    {
      get { return sMoveInCaption; }
      set { sMoveInCaption = value; }
    }
    public static string MoveOutCaption
    {
      get { return sMoveOutCaption; }
      set { sMoveOutCaption = value; }
    }
    public static string PullinWindowTitle
    {
      get { return sPullinWindowTitle; }
      set { sPullinWindowTitle = value; }
    }
    public static string PushoutWindowTitle
    {
      get { return sPushoutWindowTitle; }
      set { sPushoutWindowTitle = value; }
    }
    public static string PullinItemsBy
    {
      get { return sPullinItemsBy; }
      set { sPullinItemsBy = value; }
    }
    public static string PushoutItemsBy
    {
      get { return sPushoutItemsBy; }
      set { sPushoutItemsBy = value; }
    }
    /// <summary>
    /// YesCaption and NoCaption are independent of every other Yes/No property in this class.
    /// </summary>
    public static string YesCaption
    {
      get { return sYesCaption; }
      set { sYesCaption = value; }
    }
    public static string NoCaption
    {
      get { return sNoCaption; }
      set { sNoCaption = value; }
    }
    /// <summary>
    /// ProjectProtectInfoClose has its own field and does not read or change Close.
    /// </summary>
    public static string ProjectProtectInfoClose
    {
      get { return sProjectProtectInfoClose; }
      set { sProjectProtectInfoClose = value; }
    }
    public static string ProjectProtectionMoreInfoCaption
    {
      get { return sProjectProtectionMoreInfoCaption; }
      set { sProjectProtectionMoreInfoCaption = value; }
    }
    public static string ProjectProtectionPMsCaption
    {
      get { return sProjectProtectionPMsCaption; }
      set { sProjectProtectionPMsCaption = value; }
    }
    public static string ProjectProtectionExplanationCaption
    {
      get { return sProjectProtectionExplanationCaption; }
      set { sProjectProtectionExplanationCaption = value; }
    }
    public static string MSSynchExplanationCaption
    {
      get { return sMSSynchExplanationCaption; }
      set { sMSSynchExplanationCaption = value; }
    }
    public static string MMLinkExplanationCaption
    {
      get { return sMMLinkExplanationCaption; }
      set { sMMLinkExplanationCaption = value; }
    }
    /// <summary>
    /// PPMWindowTitle and MPPWindowTitle have similar names but separate fields. Each returns only
    /// what was last assigned to it.
    /// </summary>
    public static string PPMWindowTitle
    {
      get { return sPPMWindowTitle; }
      set { sPPMWindowTitle = value; }
    }
    public static string MPPWindowTitle
    {
      get { return sMPPWindowTitle; }
      set { sMPPWindowTitle = value; }
    }
	}
}
