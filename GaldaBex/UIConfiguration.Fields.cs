/*
 * Holds the process-wide state of the user interface configuration as static fields: stored
 * main-window geometry and splitter positions, grid column layout strings, and the literal text
 * for buttons, captions, banners, file dialog filters, permission labels and invitation e-mail
 * templates. Every field is static, so all code in the process reads and writes one shared copy,
 * and the last assignment is what every later reader sees, with no locking of any kind. No method
 * is declared, so no call order is imposed beyond the C# rule that these initialisers run before
 * any of the fields is first read. The private strings are neither const nor readonly, so members
 * of the class may overwrite any of them at run time. Until that happens, each holds exactly the
 * literal shown, leading and trailing spaces included.
 */
using System.IO;

namespace GaldaBex
{
	public partial class UIConfiguration
	{
		/// <summary>
		/// Starts as an empty literal and is public and writable. Because it is a plain field
		/// rather than a property, an assignment runs no validation and raises no change
		/// notification.
		/// </summary>
		public static string UIVersion			= "";

		/// <summary>
		/// Main window position, starting at -1. These are plain public ints with no range checks,
		/// so any value, negative or zero included, is stored as given.
		/// </summary>
		public static int MainWindowLocationX				= -1;
		public static int MainWindowLocationY				= -1;
		/// <summary>
		/// Width and height share the -1 start value with the position fields. Setting a width of
		/// 800 and a height of 600, for example, just replaces the two -1s. Nothing here ties the
		/// pair together, so one can be set without the other.
		/// </summary>
		public static int MainWindowWidth						= -1;
		public static int MainWindowHeight					= -1;
		/// <summary>
		/// A single int for the main window's divider, also starting at -1.
		/// </summary>
		public static int MainWindowSplitterDistance			= -1;
		/// <summary>
		/// One int, starting at -1, covers the expanded-menu state as a whole. Nothing here splits
		/// it into per-menu parts, so what each bit or number means is up to the code that writes
		/// and reads it.
		/// </summary>
		public static int MainWindowExpandedMenus			= -1;

		/// <summary>
		/// Three more splitter distances with the same -1 start. They are kept apart from the main
		/// window's own splitter, so each tab window keeps a separate divider position and changing
		/// one leaves the others as they were.
		/// </summary>
		public static int GridGanttTabWindowSplitterDistance = -1;
		public static int WebBrowserTabWindowSplitterDistance = -1;
        public static int GridGanttWindowSplitterDistance = -1;

        /// <summary>
        /// One string per grid for its column layout, each starting as an empty literal. Nothing
        /// here parses or checks the text, so its format is whatever the writer and reader agree
        /// on. The six grids have six independent fields, so storing one grid's layout never
        /// overwrites another's.
        /// </summary>
        public static string DashboardGridColumnInfo = "";
        public static string TaskGridColumnInfo = "";
        public static string MemberGridColumnInfo = "";
        public static string TimesheetGridColumnInfo = "";
        public static string AssignmentGridColumnInfo = "";
        public static string DependenciesGridColumnInfo = "";

        /// <summary>
        /// Common button captions. Like every string from here down, these are private, so only
        /// members of this class can read or replace them.
        /// </summary>
        private static string sOK
            = "OK";
        private static string sReset
            = "Reset";
        private static string sSendMail
            = "Mail";
        private static string sClose
            = "Close";
        /// <summary>
        /// The report-window options come in four groups: sharing, updating, and two further update
        /// variants. Each group has a label for the show option, a digit string for it, a label for
        /// the auto-close option and a digit string for that. All four show digits start as "1" and
        /// all four auto-close digits start as "0".
        /// </summary>
        private static string sShowShareReport
            = "Show report window when sharing";
        /// <summary>
        /// Stored as the one-character string "1", not as a bool or an int. String equality is
        /// exact, so "1", " 1" and "true" are three different values to any code that compares this
        /// field.
        /// </summary>
        private static string sShowShareReportValue
            = "1";
        /// <summary>
        /// The four auto-close labels all carry the same words, but they are separate fields, so
        /// replacing one leaves the other three unchanged.
        /// </summary>
        private static string sAutoCloseShareReport
            = "Auto close when completed";
        /// <summary>
        /// Starts as "0", while every show value in these four groups starts as "1".
        /// </summary>
        private static string sAutoCloseShareReportValue
            = "0";
        private static string sShowUpdateReport
            = "Show report window when updating";
        private static string sShowUpdateReportValue
            = "1";
        private static string sAutoCloseUpdateReport
            = "Auto close when completed";
        private static string sAutoCloseUpdateReportValue
            = "0";
        private static string sShowUpdateIntelliGanttReport
            = "Show report window when updating IntelliGantt";
        private static string sShowUpdateIntelliGanttReportValue
            = "1";
        private static string sAutoCloseUpdateIntelliGanttReport
            = "Auto close when completed";
        private static string sAutoCloseUpdateIntelliGanttReportValue
            = "0";
        private static string sShowUpdateDesktopReport
            = "Show report window when updating desktop";
        private static string sShowUpdateDesktopReportValue
            = "1";
        private static string sAutoCloseUpdateDesktopReport
            = "Auto close when completed";
        private static string sAutoCloseUpdateDesktopReportValue
            = "0";
        /// <summary>
        /// Wizard navigation and general captions. "Cancel" and "OK" are also held by several later
        /// fields under other names, and each of those can be changed on its own.
        /// </summary>
        private static string sCancel
            = "Cancel";
        private static string sBack
            = "Back";
        private static string sNext
            = "Next";
        private static string sLater
            = "Later";
        private static string sFinish
            = "Finish";
        private static string sFileNotFound
            = "File not found";
        /// <summary>
        /// These two and many fields further down start as empty literals. A literal is never null,
        /// so code reading one before it is assigned gets a string object it can call members on.
        /// </summary>
        private static string csSmallxAndCheckCancel
            = "";
        private static string csSmallxAndCheckOK
            = "";
        /// <summary>
        /// Captions for the quick-information panes of milestones, tasks and summary tasks,
        /// followed by field captions for duration, percent complete, start, finish, milestone
        /// completion and notes.
        /// </summary>
        private static string sQuickMilestoneInfo
            = "Quick Milestone Information";
        private static string sQuickTaskInfo
            = "Quick Task Information";
        private static string sQuickSummaryTaskInfo
            = "Quick Summary Task Info Information";
        private static string sDuration
            = "Duration Information";
        /// <summary>
        /// The literal begins with a space. Trimming it, or comparing it with the text without that
        /// space, gives a different string.
        /// </summary>
        private static string sPercentComplete
            = " Percent Complete Information";
        private static string sStartDate
            = "Start Date Name Information";
        private static string sFinishDate
            = "Finish Date Name Information";
        private static string sMilestoneIsComplete
            = "MileStone Is Complete Information";
        private static string sNotes
            = "Notes Information";
        /// <summary>
        /// Yes and No captions for the hover-help form.
        /// </summary>
        private static string csfrmHoverHelpYes
            = "Hover Help Yes";
        private static string csfrmHoverHelpNo
            = "Hover Help No";
        /// <summary>
        /// Task-link dialog captions: from, to, link type, lag and delete labels, the window titles
        /// and the predecessor and successor headings. All are empty literals except the two
        /// link-lag buttons.
        /// </summary>
        private static string sllFromLabelCaption
            = "";
        private static string sllToLabelCaption
            = "";
        private static string sllLinkTypeCaption
            = "";
        private static string sllLinkLagCaption
            = "";
        private static string sllDeleteCaption
            = "";
        private static string sNone
            = "";
        private static string sTaskLinksWindowTitle
            = "";
        /// <summary>
        /// Each of these two is a single space rather than an empty literal, so its Length is 1.
        /// string.IsNullOrEmpty returns false for it, while string.IsNullOrWhiteSpace returns true.
        /// </summary>
        private static string csfrmLinkLagOK
            = " ";
        private static string csfrmLinkLagCancel
            = " ";
        private static string sllFrmLinksDeleteCaption
            = "";
        private static string slinksTaskNameCaption
            = "";
        private static string sDurationCaption
            = "";
        private static string slinksPredecessorCaption
            = "";
        private static string slinksSuccessorCaption
            = "";
        private static string sTaskLinksWindowTitlePre
            = "";
        private static string sTaskLinksWindowTitleSuc
            = "";
        private static string csfrmLinkssOK
            = "";
        private static string csfrmLinkssCancel
            = "";
        /// <summary>
        /// Resource reassignment dialog: window caption, banner, the from and to labels, and the
        /// keep-original and reassign choices.
        /// </summary>
        private static string sReassignCaption
            = "Reassign Resources";
        private static string sReassignBanner
            = "More Information";
        private static string sReassignFromThisResource
            = "From this resource...";
        private static string sReassignToThisResource
            = "... to this resource";
        private static string sReassignKeepOriginal
            = "Keep original resource";
        private static string sReassignReassign
            = "Reassign";
        /// <summary>
        /// Show, hide and rename columns dialog. The three column headings name the order,
        /// visibility and display name of each grid column.
        /// </summary>
        private static string sRenameColumnsFormCaption
            = "Show / Hide / Rename Columns";
        private static string sRenameColumnsBannerCaption
            = "More Information";
        private static string sRenameColumnsOrder
            = "Order";
        private static string sRenameColumnsVisible
            = "Visible";
        private static string sRenameColumnsDisplayName
            = "Display Name";
        /// <summary>
        /// Custom and non-member resource dialog captions, including the reserved-name and
        /// already-exists messages, all starting as empty literals.
        /// </summary>
        private static string sCustomResource
            = "";
        private static string sNonMemberResource
            = "";
        private static string sAddCustomResource
            = "";
        private static string sResourceName
            = "";
        private static string csfrmResourceOK
            = "";
        private static string csfrmResourceCancel
            = "";
        private static string sDeleteCustomResource
            = "";
        private static string qsfrmResourcesReservedResourceName
            = "";
        private static string csfrmResourcesResourceMe
            = "";
        private static string qsfrmResourceQualifiedStringResourceExists
            = "";
        /// <summary>
        /// Resource selection and rich-text dialog captions, all starting as empty literals.
        /// </summary>
        private static string sResSelectWindowTitle
            = "";
        private static string sResSelectBannerText
            = "";
        private static string csfrmResourceSelectOK
            = "";
        private static string csfrmResourceSelectCancel
            = "";
        private static string csfrmRichTextOK
            = "";
        private static string csfrmRichTextCancel
            = "";
        private static string sfrmRichTextClear
            = "";
        /// <summary>
        /// Show/hide columns form. Its OK and Cancel hold the same words as sOK and sCancel, but
        /// they are distinct fields.
        /// </summary>
        private static string csfrmShowHideColumnsOK
            = "OK";
        private static string csfrmShowHideColumnsCancel
            = "Cancel";
        private static string sShowColumnsCaption
            = "Show Columns Caption";
        private static string sShowHideColumnAll
            = "Show Hide Column All";
        /// <summary>
        /// Task dialog buttons and title, then captions for the three task kinds: milestone,
        /// ordinary task and project task.
        /// </summary>
        private static string csfrmTaskDialogCancel
            = "Cancel";
        private static string csfrmTaskDialogSave
            = "Save";
        private static string sWindowTitle
            = "Window title";
        private static string stdMilestoneCaption
            = "MileStone Caption";
        private static string stdTaskCaption
            = "Task Caption";
        private static string stdProjectTaskCaption
            = "Project Task Caption";
        /// <summary>
        /// Find dialog captions and the OK and Cancel of the text input form.
        /// </summary>
        private static string sTextToFind
            = "Text To Find";
        private static string sFindCaption
            = "Find Caption";
        private static string csfrmTextInputCancel
            = "Cancel";
        private static string csfrmTextInputOK
            = "OK";
        /// <summary>
        /// The four schedule link types. In each name, the first word refers to the predecessor and
        /// the second to the successor, so finish-to-start means the successor starts once the
        /// predecessor finishes.
        /// </summary>
        private static string sFinishToStartCaption
            = "Finish To Start Caption";
        private static string sFinishToStart
            = "Finish To Start";
        private static string sStartToFinish
            = "Start To Finish";
        private static string sStartToStart
            = "Start To Start";
        private static string sFinishToFinish
            = "Finish To Finish";
        /// <summary>
        /// Captions for a task that has no successor links and for one that has no predecessor
        /// links.
        /// </summary>
        private static string sNoSuccLinksCaption
            = "No Succ Links Caption";
        private static string sNoPredLinksCaption
            = "No Pred Links Caption";
        /// <summary>
        /// Twelve link descriptions: each of the four types appears plain, with lead and with lag.
        /// Lag adds a gap between the two dates and lead overlaps them. For example, a
        /// finish-to-start link with 2 days lag lets the successor start two days after the
        /// predecessor ends, while 2 days lead lets it start two days before.
        /// </summary>
        private static string sFinishToStartLink
            = "Finish To Start Link";
        private static string sFinishToStartWithLead
            = "Finish To Start With Lead";
        private static string sFinishToStartWithLag
            = "Finish To Start With Lag";
        private static string sFinishToFinishLink
            = "Finish To Finish Link";
        private static string sFinishToFinishWithLead
            = "Finish To Finish With Lead";
        private static string sFinishToFinishWithLag
            = "Finish To Finish With Lag";
        private static string sStartToStartLink
            = "Start To Start Link";
        private static string sStartToStartWithLead
            = "Start To Start With Lead";
        private static string sStartToStartWithLag
            = "Start To Start With Lag";
        private static string sStartToFinishLink
            = "Start To Finish Link";
        private static string sStartToFinishWithLead
            = "Start To Finish With Lead";
        private static string sStartToFinishWithLag
            = "Start To Finish With Lag";
        /// <summary>
        /// Eleven captions. Finish-to-start appears here only with lag and with lead, because its
        /// plain caption is sFinishToStartCaption above. Each of the other three types has a plain,
        /// a lag and a lead caption.
        /// </summary>
        private static string qsFinishToStartWithLagCaption
            = "Finish To Start With LagCaption";
        private static string qsFinishToStartWithLeadCaption
            = "Finish To Start With LeadCaption";
        private static string qsFinishToFinishCaption
            = "Finish To Finish Caption";
        private static string qsFinishToFinishWithLagCaption
            = "Finish To Finish With LagCaption";
        private static string qsFinishToFinishWithLeadCaption
            = "Finish To Finish With LeadCaption";
        private static string qsStartToStartCaption
            = "Start To Start Caption";
        private static string qsStartToStartWithLagCaption
            = "Start To Start WithLagCaption";
        private static string qsStartToStartWithLeadCaption
            = "Start To Start With LeadCaption";
        private static string qsStartToFinishCaption
            = "Start To Finish Caption";
        private static string qsStartToFinishWithLagCaption
            = "Start To Finish With LagCaption";
        private static string qsStartToFinishWithLeadCaption
            = "Start To Finish With LeadCaption";
        /// <summary>
        /// Push-out and pull-in dialog buttons, both an OK/Cancel pair and a Yes/No pair.
        /// </summary>
        private static string sManualPushoutPullinOK
            = "OK";
        private static string sManualPushoutPullinCancel
            = "Cancel";
        private static string sManualPushoutPullinYes
            = "Yes";
        private static string sManualPushoutPullinNo
            = "No";
        /// <summary>
        /// Captions, window titles and by-amount labels for the pull-in, push-out, move-in and
        /// move-out actions. Several literals run words together, such as "PullinWindowTitle", and
        /// are stored and shown exactly as written.
        /// </summary>
        private static string sPullinCaption
            = "Pullin Caption";
        private static string sPushoutCaption
            = "PushOut Caption";
        private static string sMoveInCaption
            = "MoveIn Caption";
        private static string sMoveOutCaption
            = "MoveOut Caption";
        private static string sPullinWindowTitle
            = "PullinWindowTitle";
        private static string sPushoutWindowTitle
            = "Pushout WindowTitle";
        private static string sPushoutItemsBy
            = "Pushout Items By";
        private static string sPullinItemsBy
            = "PullinItemsBy";
        /// <summary>
        /// Generic yes and no captions, separate from the push-out dialog's own Yes and No.
        /// </summary>
        private static string sYesCaption
            = "Yes Caption";
        private static string sNoCaption
            = "No Caption";
        /// <summary>
        /// Project protection and synchronisation captions: explanation texts, window titles,
        /// banners and path labels, all starting as empty literals.
        /// </summary>
        private static string sProjectProtectInfoClose
            = "";
        private static string sProjectProtectionMoreInfoCaption
            = "";
        private static string sProjectProtectionPMsCaption
            = "";
        private static string sProjectProtectionExplanationCaption
            = "";
        private static string sMSSynchExplanationCaption
            = "";
        private static string sMMLinkExplanationCaption
            = "";
        private static string sPPMWindowTitle
            = "";
        private static string sMPPWindowTitle
            = "";
        private static string sMMWindowTitle
            = "";
        private static string sPPMBannerCaption
            = "";
        private static string sMPPBannerCaption
            = "";
        private static string sMMBannerCaption
            = "";
        private static string sProjectProtectionPath
            = "";
        private static string sNoPathCaption
            = "";
        /// <summary>
        /// Resource management dialog. The assign, reassign and manage sections each get
        /// instructions, box text, labels and button captions, followed by close, cancel, title and
        /// name-entry text.
        /// </summary>
        private static string sResourceManagementResourceExists
            = "Resource Exists";
        private static string sResAssignInstructions
            = "Assign Instructions";
        private static string sResReassignInstructions
            = "Reassign Instructions";
        private static string sResAssignBoxText
            = "Text";
        private static string sResAssignNonMemberLabelText
            = "Assign NonMember";
        private static string sResAssignMemberLabelText
            = "Assign Member";
        private static string sResAssignBtnText
            = "Assign";
        private static string sResReassignToMemberLabelText
            = "Reassign To Member";
        private static string sResReassignFromMemberLabelText
            = "Reassign From Member";
        private static string sResReassignBoxText
            = "Res Reassign BoxText";
        private static string sResReassignBtnText
            = "Res Reassign BtnText";
        private static string sResManageInstructions
            = "Manage Instructions";
        private static string sResManageBoxText
            = "ManageBoxText";
        private static string sResManageAddText
            = "Manage Add";
        private static string sResManageDeleteText
            = "Manage Delete";
        private static string sResManageTabText
            = "Manage Tab";
        private static string sResManageCustomResource
            = "Manage Custom Resource";
        private static string csResourceManagementClose
            = "Close";
        private static string sResourceManagementCancel
            = "Cancel";
        private static string sResWindowTitle
            = "Window Title";
        private static string sResourceExists
            = "ResourceExists";
        private static string sResEnterResourceName
            = "Enter Resource Name";
        /// <summary>
        /// Due, start and finish date captions for schedule information.
        /// </summary>
        private static string sDueCaption
            = "Due Caption";
        /// <summary>
        /// The trailing space is part of the literal, so the stored text is one character longer
        /// than the words.
        /// </summary>
        private static string sStartDateCaption
            = "Start Date Caption ";
        private static string sFinishDateCaption
            = "Finish Date Caption";
        /// <summary>
        /// Percent complete caption and pull-in confirmation caption.
        /// </summary>
        private static string sCPInfoPercentComplete
            = "CP Info Percent Complete";
        private static string sConfirmPullinCaption
            = "ConfirmPullin";
        /// <summary>
        /// Collaboration option labels.
        /// </summary>
        private static string sEnableIntelliGanttUsers
            = "Enable IntelliGantt Users";
        private static string sAddTasksFromSharePoint
            = "Add Tasks From SharePoint";
        private static string sAddTasksFromBasecamp
            = "Add Tasks From Basecamp";
        private static string sEnforceTaskListAssignments
            = "Enforce Task List Assignments";
        /// <summary>
        /// Filter label, the all-tasks choice, the filtered count caption and the more-settings
        /// button.
        /// </summary>
        private static string sLabelFilter
            = "Filter";
        private static string sAllTasks
            = "All Tasks";
        private static string sFilteredCount
            = "Filtered Count";
        private static string sButtonMoreSettings
            = "More Settings";
        /// <summary>
        /// Six permission labels: a read label and a write label for each of managers, members and
        /// guests.
        /// </summary>
        private static string sManagersRead
            = "Managers Read";
        private static string sManagersWrite
            = "Managers Write";
        private static string sMembersRead
            = "Members Read";
        private static string sMembersWrite
            = "Members Write";
        private static string sGuestsRead
            = "Guests Read";
        private static string sGuestsWrite
            = "Guests Write";
        /// <summary>
        /// Collaboration settings title and description captions.
        /// </summary>
        private static string sCollabSettingsTitle
            = "Title";
        private static string sCollabSettingsDescription
            = "Description";
        /// <summary>
        /// Wizard titles for import, export, share and invite, followed by the titles of the open
        /// and save invitation dialogs.
        /// </summary>
        private static string sImportDialogTitle
            = "Import Wizard";
        private static string sExportDialogTitle
            = "Export Wizard";
        private static string sShareDialogTitle
            = "Share Wizard";
        private static string sInviteDialogTitle
            = "Invite Wizard";
        private static string sOpenInvitationTitle
            = "Open IntelliGantt Invitation";
        private static string sSaveInvitationTitle
            = "Save IntelliGantt Invitation";
        /// <summary>
        /// Banner text, one per target and direction: five import targets, six export targets (the
        /// sixth is the spreadsheet export) and four share targets.
        /// </summary>
        private static string sImportMSPBanner
            = "Import Microsoft Project";
        private static string sImportMMBanner
            = "Import MindManager";
        private static string sImportBackupBanner
            = "Import Backup";
        private static string sImportSharePointBanner
            = "Import SharePoint";
        private static string sImportBasecampBanner
            = "Import Basecamp";
        private static string sExportMSPBanner
            = "Export Microsoft Project";
        private static string sExportMMBanner
            = "Export MindManager";
        private static string sExportBackupBanner
            = "Export Backup";
        private static string sExportSharePointBanner
            = "Export SharePoint";
        private static string sExportBasecampBanner
            = "Export Basecamp";
        private static string sExportExcelBanner
            = "Export Excel";
        private static string sShareSharePointBanner
            = "Share to SharePoint";
        private static string sShareBasecampBanner
            = "Share to Basecamp";
        private static string sShareLocalWorkgroupBanner
            = "Share to Local Workgroup";
        private static string sShareCloudWorkgroupBanner
            = "Share to Cloud Workgroup";
        /// <summary>
        /// Instructions mirror the banners one for one, in the same 5, 6 and 4 split, and start
        /// with the same literals as the matching banners. They are separate fields, so either can
        /// be reworded alone.
        /// </summary>
        private static string sImportMSPInstructions
            = "Import Microsoft Project";
        private static string sImportMMInstructions
            = "Import MindManager";
        private static string sImportBackupInstructions
            = "Import Backup";
        private static string sImportSharePointInstructions
            = "Import SharePoint";
        private static string sImportBasecampInstructions
            = "Import Basecamp";
        private static string sExportMSPInstructions
            = "Export Microsoft Project";
        private static string sExportMMInstructions
            = "Export MindManager";
        private static string sExportBackupInstructions
            = "Export Backup";
        private static string sExportSharePointInstructions
            = "Export SharePoint";
        private static string sExportBasecampInstructions
            = "Export Basecamp";
        private static string sExportExcelInstructions
            = "Export Excel";
        private static string sShareSharePointInstructions
            = "Share to SharePoint";
        private static string sShareBasecampInstructions
            = "Share to Basecamp";
        private static string sShareLocalWorkgroupInstructions
            = "Share to Local Workgroup";
        private static string sShareCloudWorkgroupInstructions
            = "Share to Cloud Workgroup";
        /// <summary>
        /// Descriptions for four file types, used as dialog filter text.
        /// </summary>
        private static string sMSPDialogFilter
            = "Microsoft Project";
        private static string sMMDialogFilter
            = "Mindjet MindManager";
        private static string sBackupDialogFilter
            = "IntelliGantt Backup";
        private static string sExcelDialogFilter
            = "Microsoft Excel";
        /// <summary>
        /// File format label, with a trailing space kept in the literal, and the wizard's cancel
        /// and summary-task labels.
        /// </summary>
        private static string sixuLabelFileFormat
            = "Label File Format ";
        private static string sImportExportCancel
            = "Import Export Cancel";
        private static string sixuLabelSummaryTask
            = "Label Summary Task";
        /// <summary>
        /// Captions for deleting and e-mailing a template.
        /// </summary>
        private static string sDeleteTemplateCaption
            = "Delete Template Caption";
        private static string sEmailTemplateCaption
            = "Email Template Caption";
        /// <summary>
        /// Eight target names, from the backup format through the two online services to the local
        /// and cloud workgroups.
        /// </summary>
        private static string sTargetIGBackup
            = "IntelliGantt Backup";
        private static string sTargetMSProject
            = "Microsoft Project";
        private static string sTargetMManager
            = "Mindjet MindManager";
        private static string sTargetExcel
            = "Microsoft Excel";
        private static string sTargetSharePoint
            = "Microsoft SharePoint";
        private static string sTargetBasecamp
            = "Basecamp";
        private static string sTargetLocalWorkgroup
            = "Local Workgroup";
        private static string sTargetCloudWorkgroup
            = "Cloud Workgroup";
        /// <summary>
        /// Banners, dialog titles and filters for each import, export and link form. Most of these
        /// literals are run-together words and are shown as written until replaced.
        /// </summary>
        private static string sixtdBannerImportTD
            = "tdBanner ImportTD";
        private static string sixtdImportDialogTitle
            = "tdImport Dialog Title";
        private static string sixtdDialogFilter
            = "tdDialog Filter";
        private static string sixtdBannerImportMSP
            = "tdBanner ImportMSP";
        private static string sixMSPImportDialogTitle
            = "MSPImport Dialog Title";
        private static string sixMSPDialogFilter
            = "MSPDialog Filter";
        private static string sixMManagerExportInstructions
            = "MManager Export Instructions";
        private static string sixtdBannerImportMManager
            = "tdBanner Import MManager";
        private static string sixMManagerImportDialogTitle
            = "MManager Import Dialog Title";
        private static string sixtdBannerImportTD31
            = "tdBanner ImportTD31";
        private static string sixtd31ImportDialogTitle
            = "td31Import Dialog Title";
        private static string sixtd31DialogFilter
            = "td31Dialog Filter";
        private static string sixtdBannerExportTD
            = "tdBanner ExportTD";
        private static string sixtdExportDialogTitle
            = "tdExport Dialog Title ";
        private static string sixMManagerDialogFilter
            = "MManager Dialog Filter";
        private static string sixtdBannerExportMSP
            = "tdBanner ExportMSP";
        private static string sixMSPExportDialogTitle
            = "MSPExport Dialog Title";
        private static string sixtdBannerLinkMSP
            = "tdBanner Link MSP";
        private static string sixMManagerLinkDialogTitle
            = "MManager Link Dialog Title";
        private static string sRButtonBlankProject
            = "Blank Project";
        /// <summary>
        /// Template overwrite prompt text and caption, and the delete-template confirmation.
        /// </summary>
        private static string sixAskOverwriteTemplateString
            = "Ask OverwriteTemplateString";
        private static string sixAskOverwriteTemplateCaption
            = "Ask Overwrite Template Caption";
        private static string sDeleteTemplateConfirm
            = "Delete Template Confirm";
        /// <summary>
        /// Invitation e-mail templates: one subject caption, then four subject values, then one
        /// body caption and four body values, with one value for each sharing target.
        /// </summary>
        private static string sEmailTemplateSubject
            = "Email Template Subject";
        /// <summary>
        /// The $ProjectName$ token is part of the literal. If it is filled in with String.Replace,
        /// the match is ordinal and case-sensitive, so "$projectname$" would not match and the
        /// token would stay in the subject.
        /// </summary>
        private static string sEmailTemplateSharePointSubjectValue
            = "IntelliGantt SharePoint Invitation for $ProjectName$";
        private static string sEmailTemplateBasecampSubjectValue
            = "IntelliGantt Basecamp Invitation for $ProjectName$";
        /// <summary>
        /// The local and cloud subjects hold identical text. They are still two fields, so
        /// rewording one leaves the other as it is.
        /// </summary>
        private static string sEmailTemplateLocalSubjectValue
            = "IntelliGantt Workspace Invitation for $ProjectName$";
        private static string sEmailTemplateCloudSubjectValue
            = "IntelliGantt Workspace Invitation for $ProjectName$";
        /// <summary>
        /// Caption for the body field; the four body values follow.
        /// </summary>
        private static string sEmailTemplateBody
            = "Email Template Body";
        /// <summary>
        /// The bodies are HTML fragments inside C# string literals, so every attribute quote is
        /// written as \". Dropping a backslash ends the literal early and stops the file compiling.
        /// This body carries two tokens, $ProjectName$ and a $ProjectLink$ inside the href
        /// attribute.
        /// </summary>
        private static string sEmailTemplateSharePointBodyValue
            = "<font size=\"2\" face=\"Arial\"><p>You have been invited to join a SharePoint project named $ProjectName$.</p><br /><br /><p><a href=\"$ProjectLink$\">Click Here</a> to open the task list in your web browser.</p></font>";
        private static string sEmailTemplateBasecampBodyValue
            = "<font size=\"2\" face=\"Arial\"><p>You have been invited to join a Basecamp project named $ProjectName$.</p><br /><br /><p><a href=\"$ProjectLink$\">Click Here</a> to open the task list in your web browser.</p></font>";
        /// <summary>
        /// The local and cloud bodies carry only $ProjectName$ and point to a download page through
        /// a fixed link. They differ in the workgroup word and in having two or one line breaks
        /// before the final paragraph. Any edit must keep the markup balanced by hand, since
        /// nothing here checks it.
        /// </summary>
        private static string sEmailTemplateLocalBodyValue
            = "<font size=\"2\" face=\"Arial\"><p>You have been invited to join an IntelliGantt Local Workgroup named $ProjectName$.</p><br /><br /><p>You can join this project simply by opening the attachment. Or, you can save the attachment, start IntelliGantt and then choose File->Open Invitation.</p><br /><br /><p>Don't have IntelliGantt? You can find IntelliGantt <a href=\"http://www.gantt-vendor.example/downloads/invite-IntelliGantt.html\">here</a>.</font>";
        private static string sEmailTemplateCloudBodyValue
            = "<font size=\"2\" face=\"Arial\"><p>You have been invited to join an IntelliGantt Cloud Workgroup named $ProjectName$.</p><br /><br /><p>You can join this project simply by opening the attachment. Or, you can save the attachment, start IntelliGantt and then choose File->Open Invitation.</p><br /><p>Don't have IntelliGantt? You can find IntelliGantt <a href=\"http://www.gantt-vendor.example/downloads/invite-IntelliGantt.html\">here</a>.</font>";
        /// <summary>
        /// Form and banner captions for the import, export, link, new-project and save-template
        /// forms, with the template name label.
        /// </summary>
        private static string sixFormImport
            = "Form Import";
        private static string sixFormExport
            = "Form Export";
        private static string sixFormLink
            = "Form Link";
        private static string sixFormNew
            = "Form New ";
        private static string sixtdBannerNewProject
            = "tdBanner Add Project";
        private static string sixFormSaveTemplate
            = "Form Save Template";
        private static string sixtdBannerSaveTemplate
            = "Banner Save Template";
        private static string sixuLabelTemplateName
            = "Label Template Name";
        /// <summary>
        /// Wizard finish, OK and next captions, then the link, template and import radio-button
        /// captions.
        /// </summary>
        private static string sImportExportFinish
            = "Import Export Finish";
        private static string sImportExportOK
            = "Import Export OK";
        private static string sImportExportNext
            = "Next";
        private static string sRButtonLink
            = "Link";
        private static string sRButtonTemplate
            = "RButtonTemplate";
        private static string sRButtonImport
            = "Import";
        /// <summary>
        /// Section headers for import, export and share.
        /// </summary>
        private static string sImportHeader
            = "Import";
        private static string sExportHeader
            = "Export";
        private static string sShareHeader
            = "Share";
        /// <summary>
        /// File type names for the four sharing targets.
        /// </summary>
        private static string sixFileTypSharepoint
            = "Sharepoint";
        private static string sixFileTypBasecamp
            = "Basecamp";
        private static string sixFileTypLocalWorkgroup
            = "Local Workgroup";
        private static string sixFileTypCloudWorkgroup
            = "Cloud Workgroup";
        /// <summary>
        /// Banner text for importing from and exporting to the individual services and formats.
        /// </summary>
        private static string sixTDBannerImportSharepoint
            = "Import From Sharepoint";
        private static string sixTDBannerImportBasecamp
            = "Import From Basecamp";
        private static string sixtdBannerExportExcel
            = "Export To Excel";
        private static string sixtdBannerExportMManager
            = "Export To Mind Manager";
        private static string sixtdBannerExportSharepoint
            = "Export To Sharepoint";
        private static string sixtdBannerExportBasecamp
            = "Import From Basecamp";
        /// <summary>
        /// Project setup labels: instructions, project name, start date and template.
        /// </summary>
        private static string sLabelInstructions
            = "Instructions";
        private static string sLabelProjName
            = "Project Name";
        private static string sLabelStartDate
            = "Start Date";
        private static string sTextStartDate
            = "Start Date";
        private static string sTemplateText
            = "Template";
        /// <summary>
        /// Dialog titles and filters for the service and spreadsheet forms, stored as run-together
        /// words.
        /// </summary>
        private static string sixtdSharepointExportDialogTitle
            = "SharepointExportDialogTitle";
        private static string sixtdSharepointImportDialogTitle
            = "SharepointImportDialogTitle";
        private static string sixtdSharepointDialogFilter
            = "SharepointDialogFilter";
        private static string sixtdExcelExportDialogTitle
            = "ExcelExportDialogTitle";
        private static string sixtdExcelDialogFilter
            = "ExcelDialogFilter";
        /// <summary>
        /// Instruction texts per format and direction: five for import, starting with backup, and
        /// four for export.
        /// </summary>
        private static string sixBackUpImportInstructions
            = "BackUpImportInstructions";
        private static string sixMSProjectImportInstructions
            = "MSProjectImportInstructions";
        private static string sixMManagerImportInstructions
            = "MManagerImportInstructions";
        private static string sixTD31MigrationImportInstructions
            = "TD31MigrationImportInstructions";
        private static string sixSharepointImportInstructions
            = "SharepointImportInstructions";
        private static string sixBackUpExportInstructions
            = "BackUpExportInstructions";
        private static string sixMSProjectExportInstructions
            = "MSProjectExportInstructions";
        private static string sixExcelExportInstructions
            = "ExcelExportInstructions";
        private static string sixSharepointExportInstructions
            = "SharepointExportInstructions";
        /// <summary>
        /// Connection labels for the two online services: the URL prompts and the create-list and
        /// create-project actions.
        /// </summary>
        private static string sLabelSharepointSiteURL
            = "Copy and Paste the URL of a SharePoint Site";
        private static string sSharePointCreateTaskList
            = "Create Task List";
        private static string sLabelBasecampSiteURL
            = "Please enter your Basecamp dashboard URL";
        private static string sBasecampCreateProject
            = "Create Project";
        /// <summary>
        /// Button and checkbox captions for building estimates, creating a sub-site, going, staying
        /// connected, clearing the task list and enabling users.
        /// </summary>
        private static string sBuildEstimatesFromSchedule
            = "Build Estimates from Schedule";
        private static string sButtonCreateSubSite
            = "Create SubSite";
        private static string sButtonGo
            = "Go";
        private static string sCheckBoxStayConnected
            = "Stay Connected";
        private static string sCheckBoxClearTaskList
            = "Clear Task List";
        private static string sCheckBoxEnableIntelliganttUsers
            = "Enable Intelligantt Users";
        /// <summary>
        /// Local workgroup instructions and label, the network browse button, the create-list
        /// button and the workspace settings button.
        /// </summary>
        private static string sLabelLocalWorkGroupInstructions
            = "Local WorkGroup Instructions";
        private static string sLabelLocalWorkGroup1
            = "Local WorkGroup";
        private static string sButtonBrowseNetworks
            = "Browse Networks";
        private static string sButtonCreateTaskList
            = "Create TaskList";
        private static string sButtonWorkspaceSettings
            = "WorkspaceSettings";
        /// <summary>
        /// Caption for the current member entry in the invitation checklist.
        /// </summary>
        private static string sCheckListBoxCurrentMember
            = "Current Member";
        /// <summary>
        /// These two literals include &lt;b&gt; markup around the list names, current project
        /// members and resource pool. The tags are part of the stored text and reach whatever
        /// displays it as written.
        /// </summary>
        private static string sLabelInviteMembers
            = "<b>Current Project Members</b> -- check the people you wish to send an invitation to. You can send anyone an invitation anytime from the main project window.";
        private static string sLabelResourcePool
            = "<b>Resource Pool</b> -- add people from your resource pool to this project by checking their name.";
        /// <summary>
        /// Project link dialog title and the prompt-with-bool captions, all starting as empty
        /// literals.
        /// </summary>
        private static string sProjectLinkDialogTitle
            = "";
        private static string csPromptWithBoolOK
            = "";
        private static string csPromptWithBoolYes
            = "";
        private static string csPromptWithBoolNo
            = "";
        private static string csPromptWithBoolCancel
            = "";
        private static string csPromptWithBool
            = "";
        /// <summary>
        /// Reporter window title. The remaining reporter, copy-menu and sync-log strings start as
        /// empty literals.
        /// </summary>
        private static string sStatusFormTitle
            = "Reporter";
        private static string csReporterFormCancel
            = "";
        private static string srepErrUnspecified
            = "";
        private static string srepFrmCancelMessage
            = "";
        private static string sMenuCopy
            = "";
        private static string csSynchLogViewerOK
            = "";
        private static string sSynchLogFieldCaption
            = "";
        /// <summary>
        /// Yes and No captions for the confirmation box.
        /// </summary>
        private static string sYesNoConfirmBoxYesCaption
            = "";
        private static string sYesNoConfirmBoxNoCaption
            = "";
        /// <summary>
        /// Caption for the do-not-remind-me option, followed by confirmation captions for sharing,
        /// managing resources, republishing, resubscribing, privatising, notifying sync and saving
        /// locally with sync.
        /// </summary>
        private static string sDoNotRemindMeCaption
            = "";
        private static string sShareProjectConfirmCaption
            = "";
        private static string sManageResourcesConfirmCaption
            = "";
        private static string sRePublishConfirmCaption
            = "";
        private static string sReSubscribeConfirmCaption
            = "";
        private static string sPrivatizeConfirmCaption
            = "";
        private static string sNotifySyncConfirmCaption
            = "";
        private static string sLocalSaveWithSyncConfirmCaption
            = "";
        /// <summary>
        /// Window titles and captions for synchronisation, saving single and multiple projects,
        /// managing resources, resubscribing and privatising, all empty literals until assigned.
        /// </summary>
        private static string synSynchWindowTitle
            = "";
        private static string sCheckboxSynchPostSaveCaption
            = "";
        private static string synMultiProjectSynchCaption
            = "";
        private static string synSaveProjectWindowTitle
            = "";
        private static string synSaveMultiProjectWindowTitle
            = "";
        private static string synManageResourcesWindowTitle
            = "";
        private static string synResubscribeWindowTitle
            = "";
        private static string synPrivatizeWindowTitle
            = "";
        /// <summary>
        /// Caption and window title for project synchronisation with the desktop scheduling format,
        /// also starting empty.
        /// </summary>
        private static string synMSProjectSynchCaption
            = "";
        private static string synMSProjectSynchWindowTitle
            = "";
	}
}
