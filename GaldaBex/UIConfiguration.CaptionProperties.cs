/*
 * Holds the user-visible captions, banners, instructions, button labels and dialog filters of the
 * program's Windows Forms screens as process-wide static strings on the partial UIConfiguration
 * class. Every property but one is a plain get/set pass-through to a static field of the same
 * class. Any code can read a caption, and any code can replace it for every later reader.
 * InvitationDialogFilter is the exception: it has no setter and returns a fixed literal. No
 * property checks, converts or synchronises its value, so whatever a setter receives, null
 * included, the getter hands back unchanged, and calls may come in any order.
 */
using System.Windows.Forms;

namespace GaldaBex
{
    public partial class UIConfiguration
    {
        #region ig410 Resource Management
        /// <summary>
        /// Reading returns the reference currently in sMMWindowTitle, and assigning replaces it for
        /// every later reader in the process, because the field is static. A caller that read the
        /// title before the assignment keeps the old string, since strings are immutable and
        /// nothing here notifies earlier readers of a change.
        /// </summary>
        public static string MMWindowTitle { get { return sMMWindowTitle; } set { sMMWindowTitle = value; } }
        /// <summary>
        /// PPMBannerCaption, MPPBannerCaption and MMBannerCaption each wrap their own field, so
        /// setting one banner leaves the other two untouched; changing all three takes three
        /// assignments.
        /// </summary>
        public static string PPMBannerCaption { get { return sPPMBannerCaption; } set { sPPMBannerCaption = value; } }
        public static string MPPBannerCaption { get { return sMPPBannerCaption; } set { sMPPBannerCaption = value; } }
        public static string MMBannerCaption { get { return sMMBannerCaption; } set { sMMBannerCaption = value; } }
        /// <summary>
        /// The path is stored exactly as given: the property does not check that it exists, trim it
        /// or normalise separators, so any such handling rests with the caller.
        /// </summary>
        public static string ProjectProtectionPath { get { return sProjectProtectionPath; } set { sProjectProtectionPath = value; } }
        /// <summary>
        /// Independent of ProjectProtectionPath: clearing or setting the path does not change this
        /// caption, and nothing here chooses between showing one or the other.
        /// </summary>
        public static string NoPathCaption { get { return sNoPathCaption; } set { sNoPathCaption = value; } }

        #endregion

        #region ig400-405 Resource Management

        /// <summary>
        /// ResourceManagementResourceExists and ResourceExists further down read separate fields,
        /// so setting one message leaves the other at its own value; new wording meant for both has
        /// to be assigned to both.
        /// </summary>
        public static string ResourceManagementResourceExists { get { return sResourceManagementResourceExists; } set { sResourceManagementResourceExists = value; } }
        /// <summary>
        /// The assign and reassign instructions are separate stores; writing ResAssignInstructions
        /// neither overwrites ResReassignInstructions nor serves as a fallback for it.
        /// </summary>
        public static string ResAssignInstructions { get { return sResAssignInstructions; } set { sResAssignInstructions = value; } }
        public static string ResReassignInstructions { get { return sResReassignInstructions; } set { sResReassignInstructions = value; } }

        /// <summary>
        /// Each of these setters affects only reads made after the assignment, so new wording must
        /// be set before a screen reads its captions if that screen is to show it.
        /// </summary>
        public static string ResAssignBoxText { get { return sResAssignBoxText; } set { sResAssignBoxText = value; } }
        public static string ResAssignNonMemberLabelText { get { return sResAssignNonMemberLabelText; } set { sResAssignNonMemberLabelText = value; } }
        public static string ResAssignMemberLabelText { get { return sResAssignMemberLabelText; } set { sResAssignMemberLabelText = value; } }
        public static string ResAssignBtnText { get { return sResAssignBtnText; } set { sResAssignBtnText = value; } }

        /// <summary>
        /// The To and From labels use distinct fields, so swapping their wording means assigning
        /// both; assigning the same string to both is accepted without complaint.
        /// </summary>
        public static string ResReassignToMemberLabelText { get { return sResReassignToMemberLabelText; } set { sResReassignToMemberLabelText = value; } }
        public static string ResReassignFromMemberLabelText { get { return sResReassignFromMemberLabelText; } set { sResReassignFromMemberLabelText = value; } }
        public static string ResReassignBoxText { get { return sResReassignBoxText; } set { sResReassignBoxText = value; } }
        public static string ResReassignBtnText { get { return sResReassignBtnText; } set { sResReassignBtnText = value; } }

        /// <summary>
        /// No setter here checks its argument: an empty string is stored and returned like any
        /// other value, and null comes back as null, which a reader calling string members on the
        /// result must allow for.
        /// </summary>
        public static string ResManageInstructions { get { return sResManageInstructions; } set { sResManageInstructions = value; } }
        public static string ResManageBoxText { get { return sResManageBoxText; } set { sResManageBoxText = value; } }
        public static string ResManageAddText { get { return sResManageAddText; } set { sResManageAddText = value; } }
        public static string ResManageDeleteText { get { return sResManageDeleteText; } set { sResManageDeleteText = value; } }
        public static string ResManageTabText { get { return sResManageTabText; } set { sResManageTabText = value; } }
        public static string ResManageCustomResource { get { return sResManageCustomResource; } set { sResManageCustomResource = value; } }

        #endregion

        #region ig406-409 Resource Management

        /// <summary>
        /// ResourceManagementClose reads and writes csResourceManagementClose, not an s-prefixed
        /// field. Because the setter assigns that field, it cannot be const or readonly, whatever
        /// its prefix suggests.
        /// </summary>
        public static string ResourceManagementClose { get { return csResourceManagementClose; } set { csResourceManagementClose = value; } }
        /// <summary>
        /// ResourceManagementCancel, ImportExportCancel, ReporterFormCancel and
        /// PromptWithBoolCancel each keep their own string, so one Cancel wording for the whole
        /// program has to be assigned to each of them.
        /// </summary>
        public static string ResourceManagementCancel { get { return sResourceManagementCancel; } set { sResourceManagementCancel = value; } }
        public static string ResWindowTitle { get { return sResWindowTitle; } set { sResWindowTitle = value; } }
        public static string ResourceExists { get { return sResourceExists; } set { sResourceExists = value; } }
        public static string ResEnterResourceName { get { return sResEnterResourceName; } set { sResEnterResourceName = value; } }
        /// <summary>
        /// DueCaption, StartDateCaption and FinishDateCaption hold caption text only; they store no
        /// dates and do no date formatting, so any date shown beside them comes from the caller.
        /// </summary>
        public static string DueCaption { get { return sDueCaption; } set { sDueCaption = value; } }
        public static string StartDateCaption { get { return sStartDateCaption; } set { sStartDateCaption = value; } }
        public static string FinishDateCaption { get { return sFinishDateCaption; } set { sFinishDateCaption = value; } }

        #endregion

        #region IG ProjectProtect
        /// <summary>
        /// Held as an unformatted string: the property does no composition with a percentage, so
        /// inserting any value into it is the reader's job.
        /// </summary>
        public static string CPInfoPercentComplete { get { return sCPInfoPercentComplete; } set { sCPInfoPercentComplete = value; } }
        /// <summary>
        /// Plain pass-through like its neighbour; nothing ties this caption to the percent-complete
        /// text above.
        /// </summary>
        public static string ConfirmPullinCaption { get { return sConfirmPullinCaption; } set { sConfirmPullinCaption = value; } }
        #endregion

        #region Collab
        /// <summary>
        /// EnableIntelliganttUsers is backed by sEnableIntelliGanttUsers, whose capitalisation
        /// differs from the property name. CheckIntelliganttUsers further down uses yet another
        /// field, so the two never share a value.
        /// </summary>
        public static string EnableIntelliganttUsers { get { return sEnableIntelliGanttUsers; } set { sEnableIntelliGanttUsers = value; } }
        /// <summary>
        /// AddTasksFromSharepoint maps to sAddTasksFromSharePoint with a capital P, so searching
        /// for the field by the property's spelling will not find it.
        /// </summary>
        public static string AddTasksFromSharepoint { get { return sAddTasksFromSharePoint; } set { sAddTasksFromSharePoint = value; } }
        public static string AddTasksFromBasecamp { get { return sAddTasksFromBasecamp; } set { sAddTasksFromBasecamp = value; } }
        /// <summary>
        /// Filter and MoreSettings take their values from sLabelFilter and sButtonMoreSettings: the
        /// field names carry a control-kind prefix that the property names drop.
        /// </summary>
        public static string Filter { get { return sLabelFilter; } set { sLabelFilter = value; } }
        public static string AllTasks { get { return sAllTasks; } set { sAllTasks = value; } }
        /// <summary>
        /// FilteredCount stores text only and holds no count; any number shown with it is supplied
        /// by whoever reads it.
        /// </summary>
        public static string FilteredCount { get { return sFilteredCount; } set { sFilteredCount = value; } }
        public static string MoreSettings { get { return sButtonMoreSettings; } set { sButtonMoreSettings = value; } }
        public static string EnforceTaskListAssignments { get { return sEnforceTaskListAssignments; } set { sEnforceTaskListAssignments = value; } }
        #endregion

        #region Collab Settings

        /// <summary>
        /// The six Managers, Members and Guests Read and Write captions are independent fields;
        /// assigning one never changes its Read or Write partner or any other role's caption.
        /// </summary>
        public static string ManagersRead { get { return sManagersRead; } set { sManagersRead = value; } }
        public static string ManagersWrite { get { return sManagersWrite; } set { sManagersWrite = value; } }
        public static string MembersRead { get { return sMembersRead; } set { sMembersRead = value; } }
        public static string MembersWrite { get { return sMembersWrite; } set { sMembersWrite = value; } }
        public static string GuestsRead { get { return sGuestsRead; } set { sGuestsRead = value; } }
        public static string GuestsWrite { get { return sGuestsWrite; } set { sGuestsWrite = value; } }
        /// <summary>
        /// Title and description are separate fields, so updating the settings title does not touch
        /// its description text.
        /// </summary>
        public static string CollabSettingsTitle { get { return sCollabSettingsTitle; } set { sCollabSettingsTitle = value; } }
        public static string CollabSettingsDescription { get { return sCollabSettingsDescription; } set { sCollabSettingsDescription = value; } }

        #endregion

        #region Win Form Generic Confirm Boxes

        /// <summary>
        /// The property name is the field name without its leading s, the pattern most properties
        /// here follow; the lower-case ix prefix is kept as it stands.
        /// </summary>
        public static string ixuLabelFileFormat { get { return sixuLabelFileFormat; } set { sixuLabelFileFormat = value; } }
        public static string ImportExportCancel { get { return sImportExportCancel; } set { sImportExportCancel = value; } }
        public static string ixuLabelSummaryTask { get { return sixuLabelSummaryTask; } set { sixuLabelSummaryTask = value; } }
        /// <summary>
        /// DeleteTemplateCaption and DeleteTemplateConfirm further down are separate fields, as are
        /// EmailTemplateCaption and EmailTemplateSubject, so each pair is set independently.
        /// </summary>
        public static string DeleteTemplateCaption { get { return sDeleteTemplateCaption; } set { sDeleteTemplateCaption = value; } }
        public static string EmailTemplateCaption { get { return sEmailTemplateCaption; } set { sEmailTemplateCaption = value; } }

        
        #endregion

        #region Win ix Import Form
        
        /// <summary>
        /// Each of the eight Target captions has its own field. ixTargetSharepoint,
        /// ixTargetLocalWorkgroup and ixTargetCloudWorkgroup further down are different properties
        /// over different fields, so the two sets of SharePoint and workgroup labels can differ.
        /// </summary>
        public static string TargetIGBackup { get { return sTargetIGBackup; } set { sTargetIGBackup = value; } }
        public static string TargetMSProject { get { return sTargetMSProject; } set { sTargetMSProject = value; } }
        public static string TargetMManager { get { return sTargetMManager; } set { sTargetMManager = value; } }
        public static string TargetExcel { get { return sTargetExcel; } set { sTargetExcel = value; } }
        public static string TargetSharePoint { get { return sTargetSharePoint; } set { sTargetSharePoint = value; } }
        public static string TargetBasecamp { get { return sTargetBasecamp; } set { sTargetBasecamp = value; } }
        public static string TargetLocalWorkgroup { get { return sTargetLocalWorkgroup; } set { sTargetLocalWorkgroup = value; } }
        public static string TargetCloudWorkgroup { get { return sTargetCloudWorkgroup; } set { sTargetCloudWorkgroup = value; } }
        /// <summary>
        /// ixtdBannerImportTD is stored apart from ImportBackupBanner and the other Import banners;
        /// setting one leaves the rest unchanged.
        /// </summary>
        public static string ixtdBannerImportTD { get { return sixtdBannerImportTD; } set { sixtdBannerImportTD = value; } }

        /// <summary>
        /// The import, export and share dialog titles are three separate fields; no title is
        /// derived from another.
        /// </summary>
        public static string ImportDialogTitle { get { return sImportDialogTitle; } set { sImportDialogTitle = value; } }
        public static string ExportDialogTitle { get { return sExportDialogTitle; } set { sExportDialogTitle = value; } }
        public static string ShareDialogTitle { get { return sShareDialogTitle; } set { sShareDialogTitle = value; } }
       
        /// <summary>
        /// The invite, open-invitation and save-invitation titles are settable, unlike the
        /// invitation filter just below, which is fixed.
        /// </summary>
        public static string InviteDialogTitle { get { return sInviteDialogTitle; } set { sInviteDialogTitle = value; } }
        public static string OpenInvitationTitle { get { return sOpenInvitationTitle; } set { sOpenInvitationTitle = value; } }
        public static string SaveInvitationTitle { get { return sSaveInvitationTitle; } set { sSaveInvitationTitle = value; } }
        /// <summary>
        /// No setter and no backing field: every read returns the same literal, so this filter
        /// cannot be replaced through this class. The literal uses the Windows Forms file-dialog
        /// form of description and pattern joined by '|'. Split on that bar, it yields two parts: a
        /// description for the dialog to show and the pattern '*.iginvite'. Together they make one
        /// filter entry that lists only .iginvite files. A second entry would be another
        /// '|description|pattern' pair appended to the literal.
        /// </summary>
        public static string InvitationDialogFilter { get { return "IntelliGantt Invitation (*.iginvite)|*.iginvite"; } }
       

        /// <summary>
        /// Five Import banners, one per source, each stored separately; a new source needs its own
        /// field and property, since nothing here builds a banner from a source name.
        /// </summary>
        public static string ImportMSPBanner { get { return sImportMSPBanner; } set { sImportMSPBanner = value; } }
        public static string ImportMMBanner { get { return sImportMMBanner; } set { sImportMMBanner = value; } }
        public static string ImportBackupBanner { get { return sImportBackupBanner; } set { sImportBackupBanner = value; } }
        public static string ImportSharePointBanner { get { return sImportSharePointBanner; } set { sImportSharePointBanner = value; } }
        public static string ImportBasecampBanner { get { return sImportBasecampBanner; } set { sImportBasecampBanner = value; } }

        /// <summary>
        /// The Export banners add Excel to the five import sources; there is no ImportExcelBanner,
        /// so Excel appears only on the export side of these banner and instruction groups.
        /// </summary>
        public static string ExportMSPBanner { get { return sExportMSPBanner; } set { sExportMSPBanner = value; } }
        public static string ExportMMBanner { get { return sExportMMBanner; } set { sExportMMBanner = value; } }
        public static string ExportBackupBanner { get { return sExportBackupBanner; } set { sExportBackupBanner = value; } }
        public static string ExportSharePointBanner { get { return sExportSharePointBanner; } set { sExportSharePointBanner = value; } }
        public static string ExportBasecampBanner { get { return sExportBasecampBanner; } set { sExportBasecampBanner = value; } }
        public static string ExportExcelBanner { get { return sExportExcelBanner; } set { sExportExcelBanner = value; } }

        /// <summary>
        /// The four Share banners are independent of the Import and Export banners of the same
        /// name, so a SharePoint or Basecamp wording change has to be made in each group that uses
        /// it.
        /// </summary>
        public static string ShareSharePointBanner { get { return sShareSharePointBanner; } set { sShareSharePointBanner = value; } }
        public static string ShareBasecampBanner { get { return sShareBasecampBanner; } set { sShareBasecampBanner = value; } }
        public static string ShareLocalWorkgroupBanner { get { return sShareLocalWorkgroupBanner; } set { sShareLocalWorkgroupBanner = value; } }
        public static string ShareCloudWorkgroupBanner { get { return sShareCloudWorkgroupBanner; } set { sShareCloudWorkgroupBanner = value; } }
        

        /// <summary>
        /// Instruction texts mirror the banner groups one for one: five for import, six for export
        /// and four for share, each over its own field.
        /// </summary>
        public static string ImportMSPInstructions { get { return sImportMSPInstructions; } set { sImportMSPInstructions = value; } }
        public static string ImportMMInstructions { get { return sImportMMInstructions; } set { sImportMMInstructions = value; } }
        public static string ImportBackupInstructions { get { return sImportBackupInstructions; } set { sImportBackupInstructions = value; } }
        public static string ImportSharePointInstructions { get { return sImportSharePointInstructions; } set { sImportSharePointInstructions = value; } }
        public static string ImportBasecampInstructions { get { return sImportBasecampInstructions; } set { sImportBasecampInstructions = value; } }

        public static string ExportMSPInstructions { get { return sExportMSPInstructions; } set { sExportMSPInstructions = value; } }
        public static string ExportMMInstructions { get { return sExportMMInstructions; } set { sExportMMInstructions = value; } }
        public static string ExportBackupInstructions { get { return sExportBackupInstructions; } set { sExportBackupInstructions = value; } }
        public static string ExportSharePointInstructions { get { return sExportSharePointInstructions; } set { sExportSharePointInstructions = value; } }
        public static string ExportBasecampInstructions { get { return sExportBasecampInstructions; } set { sExportBasecampInstructions = value; } }
        public static string ExportExcelInstructions { get { return sExportExcelInstructions; } set { sExportExcelInstructions = value; } }

        public static string ShareSharePointInstructions { get { return sShareSharePointInstructions; } set { sShareSharePointInstructions = value; } }
        public static string ShareBasecampInstructions { get { return sShareBasecampInstructions; } set { sShareBasecampInstructions = value; } }
        public static string ShareLocalWorkgroupInstructions { get { return sShareLocalWorkgroupInstructions; } set { sShareLocalWorkgroupInstructions = value; } }
        public static string ShareCloudWorkgroupInstructions { get { return sShareCloudWorkgroupInstructions; } set { sShareCloudWorkgroupInstructions = value; } }
        

        /// <summary>
        /// Unlike InvitationDialogFilter these filters are settable, and nothing here checks their
        /// form. If a value whose '|'-separated parts don't pair up reaches a Windows Forms
        /// FileDialog's Filter property, that dialog throws ArgumentException.
        /// </summary>
        public static string MSPDialogFilter { get { return sMSPDialogFilter; } set { sMSPDialogFilter = value; } }
        public static string MMDialogFilter { get { return sMMDialogFilter; } set { sMMDialogFilter = value; } }
        public static string BackupDialogFilter { get { return sBackupDialogFilter; } set { sBackupDialogFilter = value; } }
        public static string ExcelDialogFilter { get { return sExcelDialogFilter; } set { sExcelDialogFilter = value; } }
        #endregion

        #region Win ixtd TD Import Form
        /// <summary>
        /// ixtdDialogFilter, ixMSPDialogFilter and MSPDialogFilter above are three distinct fields,
        /// so a new MS Project filter has to be written to each one a dialog reads.
        /// </summary>
        public static string ixtdDialogFilter { get { return sixtdDialogFilter; } set { sixtdDialogFilter = value; } }
        public static string ixtdBannerImportMSP { get { return sixtdBannerImportMSP; } set { sixtdBannerImportMSP = value; } }
        public static string ixMSPImportDialogTitle { get { return sixMSPImportDialogTitle; } set { sixMSPImportDialogTitle = value; } }
        public static string ixMSPDialogFilter { get { return sixMSPDialogFilter; } set { sixMSPDialogFilter = value; } }
        /// <summary>
        /// Stored apart from ExportMMInstructions and ixMManagerImportInstructions; each
        /// instruction text is set on its own.
        /// </summary>
        public static string ixMManagerExportInstructions { get { return sixMManagerExportInstructions; } set { sixMManagerExportInstructions = value; } }
        #endregion

        #region Win ixtd MManager Import Form
        /// <summary>
        /// The banner and dialog title are separate fields; setting the banner does not retitle the
        /// dialog.
        /// </summary>
        public static string ixtdBannerImportMManager { get { return sixtdBannerImportMManager; } set { sixtdBannerImportMManager = value; } }
        public static string ixMManagerImportDialogTitle { get { return sixMManagerImportDialogTitle; } set { sixMManagerImportDialogTitle = value; } }
        #endregion

        #region Win ixtd MS Project Import Form
        /// <summary>
        /// The TD31 banner, title and filter form a set of three independent fields; a filter set
        /// here does not affect ixtdDialogFilter.
        /// </summary>
        public static string ixtdBannerImportTD31 { get { return sixtdBannerImportTD31; } set { sixtdBannerImportTD31 = value; } }
        public static string ixtd31ImportDialogTitle { get { return sixtd31ImportDialogTitle; } set { sixtd31ImportDialogTitle = value; } }
        public static string ixtd31DialogFilter { get { return sixtd31DialogFilter; } set { sixtd31DialogFilter = value; } } 
        #endregion

        #region Win ixtd TD Export Form
        public static string ixtdBannerExportTD { get { return sixtdBannerExportTD; } set { sixtdBannerExportTD = value; } }
        public static string ixtdExportDialogTitle { get { return sixtdExportDialogTitle; } set { sixtdExportDialogTitle = value; } }
        /// <summary>
        /// ixMManagerDialogFilter is a separate field from MMDialogFilter, so the two filters can
        /// hold different patterns.
        /// </summary>
        public static string ixMManagerDialogFilter { get { return sixMManagerDialogFilter; } set { sixMManagerDialogFilter = value; } }
        #endregion

        #region ixtd MManager Export Form
        public static string ixtdBannerExportMSP { get { return sixtdBannerExportMSP; } set { sixtdBannerExportMSP = value; } }
        public static string ixMSPExportDialogTitle { get { return sixMSPExportDialogTitle; } set { sixMSPExportDialogTitle = value; } }
        #endregion

        #region Win ixtd MSP Export Form
        /// <summary>
        /// ixtdBannerLinksMSP is backed by sixtdBannerLinkMSP, singular Link, so the field and the
        /// property differ by one letter.
        /// </summary>
        public static string ixtdBannerLinksMSP { get { return sixtdBannerLinkMSP; } set { sixtdBannerLinkMSP = value; } }
        public static string ixMManagerLinkDialogTitle { get { return sixMManagerLinkDialogTitle; } set { sixMManagerLinkDialogTitle = value; } }
        #endregion

        #region Win ixSaveTemplate From
        public static string ixtdBannerSaveTemplate { get { return sixtdBannerSaveTemplate; } set { sixtdBannerSaveTemplate = value; } }
        public static string RButtonBlankProject { get { return sRButtonBlankProject; } set { sRButtonBlankProject = value; } }
        /// <summary>
        /// AskOverwriteTemplateString and AskOverwriteTemplateCaption are backed by sixAsk-prefixed
        /// fields, an ix the property names leave out.
        /// </summary>
        public static string AskOverwriteTemplateString { get { return sixAskOverwriteTemplateString; } set { sixAskOverwriteTemplateString = value; } }
        public static string AskOverwriteTemplateCaption { get { return sixAskOverwriteTemplateCaption; } set { sixAskOverwriteTemplateCaption = value; } }
        public static string DeleteTemplateConfirm { get { return sDeleteTemplateConfirm; } set { sDeleteTemplateConfirm = value; } }
        /// <summary>
        /// Each subject and body comes as a generic property plus SharePoint, local and cloud
        /// values. Nothing here combines a subject with a value or chooses the SharePoint, local or
        /// cloud variant; that choice and any joining rest with the reader.
        /// </summary>
        public static string EmailTemplateSubject { get { return sEmailTemplateSubject; } set { sEmailTemplateSubject = value; } }
        public static string EmailTemplateSharePointSubjectValue { get { return sEmailTemplateSharePointSubjectValue; } set { sEmailTemplateSharePointSubjectValue = value; } }
        public static string EmailTemplateLocalSubjectValue { get { return sEmailTemplateLocalSubjectValue; } set { sEmailTemplateLocalSubjectValue = value; } }
        public static string EmailTemplateCloudSubjectValue { get { return sEmailTemplateCloudSubjectValue; } set { sEmailTemplateCloudSubjectValue = value; } }
        public static string EmailTemplateBody { get { return sEmailTemplateBody; } set { sEmailTemplateBody = value; } }
        public static string EmailTemplateSharePointBodyValue { get { return sEmailTemplateSharePointBodyValue; } set { sEmailTemplateSharePointBodyValue = value; } }
        public static string EmailTemplateLocalBodyValue { get { return sEmailTemplateLocalBodyValue; } set { sEmailTemplateLocalBodyValue = value; } }
        public static string EmailTemplateCloudBodyValue { get { return sEmailTemplateCloudBodyValue; } set { sEmailTemplateCloudBodyValue = value; } }
        #endregion

        #region Win ixImport Exports

        /// <summary>
        /// The Import, Export, Link and New form titles are four separate fields; none falls back
        /// to another when left unset.
        /// </summary>
        public static string ixFormImport { get { return sixFormImport; } set { sixFormImport = value; } }
        public static string ixFormExport { get { return sixFormExport; } set { sixFormExport = value; } }
        public static string ixFormLink { get { return sixFormLink; } set { sixFormLink = value; } }
        public static string ixFormNew { get { return sixFormNew; } set { sixFormNew = value; } }
        public static string ixtdBannerNewProject { get { return sixtdBannerNewProject; } set { sixtdBannerNewProject = value; } }  

        /// <summary>
        /// The save-template title and template-name label are independent of
        /// ixtdBannerSaveTemplate above.
        /// </summary>
        public static string ixFormSaveTemplate { get { return sixFormSaveTemplate; } set { sixFormSaveTemplate = value; } }
        public static string ixuLabelTemplateName { get { return sixuLabelTemplateName; } set { sixuLabelTemplateName = value; } }
       

        /// <summary>
        /// Finish, OK and Next are independent button captions; a wizard that swaps Next for Finish
        /// has to read both.
        /// </summary>
        public static string ImportExportFinish { get { return sImportExportFinish; } set { sImportExportFinish = value; } }
        public static string ImportExportOK { get { return sImportExportOK; } set { sImportExportOK = value; } }
        public static string ImportExportNext { get { return sImportExportNext; } set { sImportExportNext = value; } }
        /// <summary>
        /// The Link, Template and Import radio captions sit beside RButtonBlankProject above; each
        /// is its own field.
        /// </summary>
        public static string RButtonLink { get { return sRButtonLink; } set { sRButtonLink = value; } }
        public static string RButtonTemplate { get { return sRButtonTemplate; } set { sRButtonTemplate = value; } }
        public static string RButtonImport { get { return sRButtonImport; } set { sRButtonImport = value; } }

        /// <summary>
        /// The three headers are stored apart from the import, export and share dialog titles, so
        /// headers and titles can differ.
        /// </summary>
        public static string ImportHeader { get { return sImportHeader; } set { sImportHeader = value; } }
        public static string ExportHeader { get { return sExportHeader; } set { sExportHeader = value; } }
        public static string ShareHeader { get { return sShareHeader; } set { sShareHeader = value; } }
        
        /// <summary>
        /// These three map to sixFileTyp fields, not sixTarget fields, so the field names do not
        /// follow the property names here.
        /// </summary>
        public static string ixTargetSharepoint { get { return sixFileTypSharepoint; } set { sixFileTypSharepoint = value; } } 
        public static string ixTargetLocalWorkgroup { get { return sixFileTypLocalWorkgroup; } set { sixFileTypLocalWorkgroup = value; } } 
        public static string ixTargetCloudWorkgroup { get { return sixFileTypCloudWorkgroup; } set { sixFileTypCloudWorkgroup = value; } } 
        /// <summary>
        /// ixtdBannerImportSharepoint is backed by sixTDBannerImportSharepoint, with upper-case TD,
        /// unlike the lower-case ixtd fields around it.
        /// </summary>
        public static string ixtdBannerImportSharepoint { get { return sixTDBannerImportSharepoint; } set { sixTDBannerImportSharepoint = value; } } 

        /// <summary>
        /// The Excel, MManager and SharePoint export banners here are separate from
        /// ExportExcelBanner, ExportMMBanner and ExportSharePointBanner above.
        /// </summary>
        public static string ixtdBannerExportExcel { get { return sixtdBannerExportExcel; } set { sixtdBannerExportExcel = value; } }
        public static string ixtdBannerExportMManager { get { return sixtdBannerExportMManager; } set { sixtdBannerExportMManager = value; } }
        public static string ixtdBannerExportSharepoint { get { return sixtdBannerExportSharepoint; } set { sixtdBannerExportSharepoint = value; } }

        /// <summary>
        /// LabelStartDate and TextStartDate are separate fields; neither holds or parses a date, so
        /// any date text placed in a control comes from the caller.
        /// </summary>
        public static string LabelInstructions { get { return sLabelInstructions; } set { sLabelInstructions = value; } }
        public static string LabelProjName { get { return sLabelProjName; } set { sLabelProjName = value; } }
        public static string LabelStartDate { get { return sLabelStartDate; } set { sLabelStartDate = value; } }
        public static string TextStartDate { get { return sTextStartDate; } set { sTextStartDate = value; } }
        public static string TemplateText { get { return sTemplateText; } set { sTemplateText = value; } }

        #endregion

        #region

        /// <summary>
        /// The SharePoint export and import titles are distinct fields that share a single filter.
        /// </summary>
        public static string ixtdSharepointExportDialogTitle { get { return sixtdSharepointExportDialogTitle; } set { sixtdSharepointExportDialogTitle = value; } }
        public static string ixtdSharepointImportDialogTitle { get { return sixtdSharepointImportDialogTitle; } set { sixtdSharepointImportDialogTitle = value; } }
        public static string ixtdSharepointDialogFilter { get { return sixtdSharepointDialogFilter; } set { sixtdSharepointDialogFilter = value; } }

        public static string ixtdExcelExportDialogTitle { get { return sixtdExcelExportDialogTitle; } set { sixtdExcelExportDialogTitle = value; } }
        public static string ixtdExcelDialogFilter { get { return sixtdExcelDialogFilter; } set { sixtdExcelDialogFilter = value; } }

        /// <summary>
        /// These instruction texts are separate from the ImportBackupInstructions-style ones above.
        /// ixBackupExportInstructions is backed by sixBackUpExportInstructions, with a capital U.
        /// </summary>
        public static string ixBackUpImportInstructions { get { return sixBackUpImportInstructions; } set { sixBackUpImportInstructions = value; } }
        public static string ixMSProjectImportInstructions { get { return sixMSProjectImportInstructions; } set { sixMSProjectImportInstructions = value; } }
        public static string ixMManagerImportInstructions { get { return sixMManagerImportInstructions; } set { sixMManagerImportInstructions = value; } }
        public static string ixTD31MigrationImportInstructions { get { return sixTD31MigrationImportInstructions; } set { sixTD31MigrationImportInstructions = value; } }
        public static string ixSharepointImportInstructions { get { return sixSharepointImportInstructions; } set { sixSharepointImportInstructions = value; } }
        public static string ixBackupExportInstructions { get { return sixBackUpExportInstructions; } set { sixBackUpExportInstructions = value; } }
        public static string ixMSProjectExportInstructions { get { return sixMSProjectExportInstructions; } set { sixMSProjectExportInstructions = value; } }
        public static string ixExcelExportInstructions { get { return sixExcelExportInstructions; } set { sixExcelExportInstructions = value; } }
        public static string ixSharepointExportInstructions { get { return sixSharepointExportInstructions; } set { sixSharepointExportInstructions = value; } }
        #endregion

        #region Win Collab Publish

        /// <summary>
        /// The site-URL label is text only; no URL is stored or checked here.
        /// </summary>
        public static string LabelSharepointSiteURL { get { return sLabelSharepointSiteURL; } set { sLabelSharepointSiteURL = value; } }
        public static string SharePointCreateTaskList { get { return sSharePointCreateTaskList; } set { sSharePointCreateTaskList = value; } }
        public static string LabelBasecampSiteURL { get { return sLabelBasecampSiteURL; } set { sLabelBasecampSiteURL = value; } }
        public static string BasecampCreateProject { get { return sBasecampCreateProject; } set { sBasecampCreateProject = value; } }
        /// <summary>
        /// Stored as caption text only; the property holds no flag and triggers no estimate
        /// building.
        /// </summary>
        public static string BuildEstimatesFromSchedule { get { return sBuildEstimatesFromSchedule; } set { sBuildEstimatesFromSchedule = value; } }

        #endregion

        #region ctrSharepointLogin, ctrBasecampLogin

        /// <summary>
        /// Login captions stand alone; ButtonGo is separate from ImportExportNext and the other
        /// navigation captions.
        /// </summary>
        public static string ButtonCreateSubSite { get { return sButtonCreateSubSite; } set { sButtonCreateSubSite = value; } }
        public static string ButtonGo { get { return sButtonGo; } set { sButtonGo = value; } }
        public static string CheckBoxStayConnected { get { return sCheckBoxStayConnected; } set { sCheckBoxStayConnected = value; } }

        #endregion

        #region ctrWorkTeamPublish

        /// <summary>
        /// CheckIntelliganttUsers reads sCheckBoxEnableIntelliganttUsers, not the field behind
        /// EnableIntelliganttUsers, so the two check-box texts are set independently.
        /// </summary>
        public static string CheckBoxClearTaskList { get { return sCheckBoxClearTaskList; } set { sCheckBoxClearTaskList = value; } }
        public static string CheckIntelliganttUsers { get { return sCheckBoxEnableIntelliganttUsers; } set { sCheckBoxEnableIntelliganttUsers = value; } }

        #endregion

        #region ctrLocalWorkGroup

        /// <summary>
        /// The instructions, the numbered label and the browse button each have their own field.
        /// </summary>
        public static string LabelLocalWorkGroupInstructions { get { return sLabelLocalWorkGroupInstructions; } set { sLabelLocalWorkGroupInstructions = value; } }
        public static string LabelLocalWorkGroup1 { get { return sLabelLocalWorkGroup1; } set { sLabelLocalWorkGroup1 = value; } }
        public static string ButtonBrowseNetworks { get { return sButtonBrowseNetworks; } set { sButtonBrowseNetworks = value; } }

        #endregion

        #region ctrWorkTeamSetting

        /// <summary>
        /// Each work-team setting caption is independent; none is derived from the
        /// resource-management captions above.
        /// </summary>
        public static string ButtonCreateTaskList { get { return sButtonCreateTaskList; } set { sButtonCreateTaskList = value; } }
        public static string ButtonWorkspaceSettings { get { return sButtonWorkspaceSettings; } set { sButtonWorkspaceSettings = value; } }
        public static string CheckListBoxCurrentMember { get { return sCheckListBoxCurrentMember; } set { sCheckListBoxCurrentMember = value; } }
        public static string LabelInviteMembers { get { return sLabelInviteMembers; } set { sLabelInviteMembers = value; } }
        public static string LabelResourcePool { get { return sLabelResourcePool; } set { sLabelResourcePool = value; } }


        #endregion

        #region ctrLinkToResource

        /// <summary>
        /// A plain pass-through like its neighbours: the title is stored apart from every other
        /// dialog title here.
        /// </summary>
        public static string ProjectLinkDialogTitle { get { return sProjectLinkDialogTitle; } set { sProjectLinkDialogTitle = value; } }

        #endregion

        #region PropmtwithBoolAnswerForm
        /// <summary>
        /// The OK, Yes, No and Cancel captions and the PromptWithBool text are all backed by
        /// cs-prefixed fields. Because these setters assign those fields, none of them can be const
        /// or readonly.
        /// </summary>
        public static string PromptWithBoolOK { get { return csPromptWithBoolOK; } set { csPromptWithBoolOK = value; } }
        public static string PromptWithBoolYes { get { return csPromptWithBoolYes; } set { csPromptWithBoolYes = value; } }
        public static string PromptWithBoolNo { get { return csPromptWithBoolNo; } set { csPromptWithBoolNo = value; } }
        public static string PromptWithBoolCancel { get { return csPromptWithBoolCancel; } set { csPromptWithBoolCancel = value; } }
        public static string PromptWithBool { get { return csPromptWithBool; } set { csPromptWithBool = value; } } 
        #endregion

        #region StatusForm
        /// <summary>
        /// The status form title is a single settable string; assigning it affects only reads made
        /// afterwards.
        /// </summary>
        public static string StatusFormTitle { get { return sStatusFormTitle; } set { sStatusFormTitle = value; } }
        #endregion

        #region Reporter Form
        /// <summary>
        /// Backed by csReporterFormCancel, separate from the other Cancel captions in this class.
        /// </summary>
        public static string ReporterFormCancel { get { return csReporterFormCancel; } set { csReporterFormCancel = value; } }
       #endregion

        #region StandardResources.Designer
        /// <summary>
        /// repErrUnspecified maps to srepErrUnspecified; the property only stores text and produces
        /// no error.
        /// </summary>
        public static string repErrUnspecified { get { return srepErrUnspecified; } set { srepErrUnspecified = value; } } 
        #endregion

        #region repFrmStatePrintWhileWaiting
        /// <summary>
        /// A plain pass-through; the text is stored apart from ReporterFormCancel.
        /// </summary>
        public static string repFrmCancelMessage { get { return srepFrmCancelMessage; } set { srepFrmCancelMessage = value; } } 
        #endregion

        #region SynchLogViewer

        /// <summary>
        /// MenuCopy, SynchLogViewerOK and SynchLogFieldCaption are independent. Only the OK caption
        /// uses a cs-prefixed field, csSynchLogViewerOK.
        /// </summary>
        public static string MenuCopy { get { return sMenuCopy; } set { sMenuCopy = value; } }
        public static string SynchLogViewerOK { get { return csSynchLogViewerOK; } set { csSynchLogViewerOK = value; } }
        public static string SynchLogFieldCaption { get { return sSynchLogFieldCaption; } set { sSynchLogFieldCaption = value; } } 
        #endregion

        #region YesNoCnfirmBox
        /// <summary>
        /// Stored separately from PromptWithBoolYes, so the two Yes buttons can carry different
        /// wording.
        /// </summary>
        public static string YesNoConfirmBoxYesCaption { get { return sYesNoConfirmBoxYesCaption; } set { sYesNoConfirmBoxYesCaption = value; } }
        #endregion
    }
}
