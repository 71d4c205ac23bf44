/*
 * Supplies the fixed text the UIConfiguration class works with: section names that group
 * per-window and per-dialog settings, keys for stored window geometry, splitter positions and grid
 * column layouts, and pairs of an identifier-style key with readable default text for captions,
 * buttons, banners, instructions and invitation emails. cTrue and cFalse set the "1" and "0" text
 * that the ...ValueDefault constants are built from. Two dollar-delimited tokens sit inside the
 * email defaults as placeholders. Every member is a const string, so there is no state and no call
 * order, and each value is fixed at compile time and copied into the code that uses it.
 */
namespace GaldaBex
{
    using System;
    using System.IO;
    using System.Windows.Forms;

    public partial class UIConfiguration
    {
        #region Constants
        /// <summary>
        /// As a public const, this text is copied into every assembly that reads it when that
        /// assembly is built, so a change here reaches only code that is rebuilt. If it serves as
        /// an XML namespace name, such names match only when every character, including case and
        /// any trailing slash, is identical.
        /// </summary>
        public const string cNamespaceURI = "http://www.ImpBrineTix.com/UIConfiguration";
        /// <summary>
        /// The root name happens to equal the class name, but it is an ordinary string: renaming
        /// the class leaves this value unchanged.
        /// </summary>
        public const string cUIConfiguration = "UIConfiguration";

        /// <summary>
        /// Section-name constants run from here to the form names below. A member name and its text
        /// need not agree, as here where cGeneralUISettings holds "UISettings", so anything that
        /// matches on text must use the value and not the identifier.
        /// </summary>
        public const string cGeneralUISettings = "UISettings";
        public const string cVersionInformation = "VersionInformation";

        /// <summary>
        /// Five section names for the top-level windows and their tab panes. None shares its text
        /// with the setting keys further down, such as "MainWindowSplitterDistance", so a section
        /// and a key in this area never collide by value.
        /// </summary>
        public const string cMainWindowSettings = "MainWindowSettings";
        public const string cWorkspaceWindowSettings = "WorkspaceWindowSettings";
        public const string cGridGanttTabWindowSettings = "GridGanttTabWindowSettings";
        public const string cWebBrowserTabWindowSettings = "WebBrowserTabWindowSettings";
        public const string cDashboardWindowSettings = "DashboardWindowSettings";

        /// <summary>
        /// Section names for the grid/Gantt pane and the windows beside it, nine in all. Five of
        /// them have a matching column-layout key below: task grid, members, timesheets,
        /// assignments and dependencies. The grid/Gantt pane has a splitter key instead, and the
        /// task Gantt, content and hyperlinks windows have neither.
        /// </summary>
        public const string cGridGanttWindowSettings = "GridGanttWindowSettings";
        public const string cTaskGridWindowSettings = "TaskGridWindowSettings";
        public const string cTaskGanttWindowSettings = "TaskGanttWindowSettings";
        public const string cMembersWindowSettings = "MembersWindowSettings";
        public const string cTimesheetsWindowSettings = "TimesheetsWindowSettings";
        public const string cAssignmentsWindowSettings = "AssignmentsWindowSettings";
        public const string cContentWindowSettings = "ContentWindowSettings";
        public const string cHyperlinksWindowSettings = "HyperlinksWindowSettings";
        public const string cDependenciesWindowSettings = "DependenciesWindowSettings";

        /// <summary>
        /// From here down to the yes/no confirm box, each constant names one dialog or form
        /// section. These section names are declared without default partners because they are
        /// keys, not display text.
        /// </summary>
        public const string cHoverHelpForm = "HoverHelpForm";

        //Task Links --------------------------------

        public const string cLinkLagForm = "LinkLagForm";

        public const string cLinksForm = "LinksForm";

        public const string cReassignResources = "ReassignResources";

        public const string cRenameColumns = "RenameColumns";

        /// <summary>
        /// Two reporter-related names exist, this one and cReporterForm below. They hold different
        /// text, so each addresses its own section.
        /// </summary>
        public const string cReporterSettings = "ReporterSettings";

        public const string cResourceSelectForm = "ResourceSelectForm";

        public const string cRichTextForm = "RichTextForm";

        public const string cResourcesForm = "ResourcesForm";

        public const string cShowHideColumnsForm = "ShowHideColumnsForm";

        public const string cTaskForm = "TaskForm";

        public const string cTextInputForm = "TextInputForm";
        public const string cLink = "Link";
        public const string cManualPushoutPullin = "ManualPushoutPullin";
        public const string cProjectProtectionInfo = "ProjectProtectionInfo";
        public const string cResourceManagement = "ResourceManaagement";
        public const string cCalendarPainter = "CalendarPainter";
        public const string cConfirmPullin = "ConfirmPullin";
        public const string cCollaborationSettings = "CollaborationSettings";
        public const string cImportExport = "ImportExport";
        public const string cProjectLink = "ProjectLink";
        public const string cPromptWithBool = "PromptWithBool";
        public const string cReporterForm = "ReporterForm";
        public const string cSynchLogViewer = "cSynchLogViewer";
        public const string cYesNoConfirmBox = "YesNoConfirmBox";

        /// <summary>
        /// Boolean values are held as text: true is "1" and false is "0". The ...ValueDefault
        /// constants below are defined in terms of these two, so cShowShareReportValueDefault
        /// evaluates to "1" at compile time. Changing cTrue changes every such default with it, but
        /// callers compiled earlier keep the old text.
        /// </summary>
        public const string cTrue = "1";
        public const string cFalse = "0";

        /// <summary>
        /// These exact tokens, dollar signs included, appear inside the email subject and body
        /// defaults further down, so any replacement has to match them character for character. For
        /// a project named Alpha, replacing the name token in a subject that ends "Invitation for
        /// $ProjectName$" gives a subject ending "Invitation for Alpha".
        /// </summary>
        public const string cReplaceProjectName = "$ProjectName$";
        public const string cReplaceProjectLink = "$ProjectLink$";

        //Settings

        public const string cUIVersion = "UIVersion";

        /// <summary>
        /// Main window geometry is split over four keys: left X, top Y, width and height. Each key
        /// holds one number rather than a combined rectangle, so restoring the window needs all
        /// four, and reading only some of them yields a partial rectangle. The splitter and
        /// expanded-menu keys follow the same one-value-per-key pattern.
        /// </summary>
        public const string cMainWindowLocationX = "MainWindowLocationX";
        public const string cMainWindowLocationY = "MainWindowLocationY";
        public const string cMainWindowWidth = "MainWindowWidth";
        public const string cMainWindowHeight = "MainWindowHeight";
        public const string cMainWindowSplitterDistance = "MainWindowSplitterDistance";
        public const string cMainWindowExpandedMenus = "MainWindowExpandedMenus";

        /// <summary>
        /// There is one splitter key per tab window. The grid/Gantt tab window here and the
        /// grid/Gantt window just below each get their own key, so their two splitters are stored
        /// separately even though the names differ by a single word.
        /// </summary>
        public const string cGridGanttTabWindowSplitterDistance = "GridGanttTabWindowSplitterDistance";
        public const string cWebBrowserTabWindowSplitterDistance = "WebBrowserTabWindowSplitterDistance";

        public const string cGridGanttWindowSplitterDistance = "GridGanttWindowSplitterDistance";

        /// <summary>
        /// There is one column-layout key per grid. The dashboard grid key sits apart from the five
        /// that follow, matching the dashboard window's own section name above.
        /// </summary>
        public const string cDashboardGridColumnInfo = "DashboardGridColumnInfo";

        public const string cTaskGridColumnInfo = "TaskGridColumnInfo";
        public const string cMemberGridColumnInfo = "MemberGridColumnInfo";
        public const string cTimesheetGridColumnInfo = "TimesheetGridColumnInfo";
        public const string cAssignmentGridColumnInfo = "AssignmentGridColumnInfo";
        public const string cDependenciesGridColumnInfo = "DependenciesGridColumnInfo";

        /// <summary>
        /// From here on, most entries come in pairs: a ...Name constant holding an identifier-like
        /// key and a ...Default constant holding readable text. The two may hold identical text, as
        /// with "OK" here, yet their roles stay different. Editing the Default changes the readable
        /// text, and editing the Name changes the key text.
        /// </summary>
        public const string cOKName = "OK";
        public const string cOKDefault = "OK";


        public const string cResetName = "Reset";
        public const string cResetDefault = "Reset";


        /// <summary>
        /// The key and the default need not match: the key is "SendMail" while the default text is
        /// the shorter "Mail".
        /// </summary>
        public const string cSendMailName = "SendMail";
        public const string cSendMailDefault = "Mail";

        public const string cCloseName = "Close";
        public const string cCloseDefault = "Close";

        /// <summary>
        /// Settings with a stored state come as a group of four constants. A key and default serve
        /// the caption, and a ...ValueName key with a ...ValueDefault serves the value itself. Here
        /// the value default is cTrue, so it resolves to "1".
        /// </summary>
        public const string cShowShareReportName = "ShowShareReport";
        public const string cShowShareReportDefault = "Show report window when sharing";
        public const string cShowShareReportValueName = "ShowShareReportValue";
        public const string cShowShareReportValueDefault = cTrue;

        /// <summary>
        /// The companion auto-close setting keeps its caption constants public but makes its value
        /// key and value default private. Only code inside the UIConfiguration partial class, in
        /// any of its parts, can name those two, and the value default resolves to "0".
        /// </summary>
        public const string cAutoCloseShareReportName = "AutoCloseShareReport";
        public const string cAutoCloseShareReportDefault = "Auto close when completed";
        private const string cAutoCloseShareReportValueName = "AutoCloseShareReportValue";
        private const string cAutoCloseShareReportValueDefault = cFalse;

        /// <summary>
        /// The update report group repeats the share pattern. Its show value defaults to "1" and
        /// its auto-close value to "0", so by the defaults alone show is on and auto-close is off.
        /// </summary>
        public const string cShowUpdateReportName = "ShowUpdateReport";
        public const string cShowUpdateReportDefault = "Show report window when updating";
        public const string cShowUpdateReportValueName = "ShowUpdateReportValue";
        public const string cShowUpdateReportValueDefault = cTrue;

        public const string cAutoCloseUpdateReportName = "AutoCloseUpdateReport";
        public const string cAutoCloseUpdateReportDefault = "Auto close when completed";
        private const string cAutoCloseUpdateReportValueName = "AutoCloseUpdateReportValue";
        private const string cAutoCloseUpdateReportValueDefault = cFalse;


        /// <summary>
        /// The declaration wraps onto the next line only for layout. The text is a single key
        /// ending in "Value", and its default again resolves to "1".
        /// </summary>
        public const string cShowUpdateIntelliGanttReportName = "ShowUpdateIntelliGanttReport";
        public const string cShowUpdateIntelliGanttReportDefault = "Show report window when updating IntelliGantt";
        public const string cShowUpdateIntelliGanttReportValueName =
            "ShowUpdateIntelliGanttReportValue";
        public const string cShowUpdateIntelliGanttReportValueDefault = cTrue;

        /// <summary>
        /// Unlike the share and update groups, this auto-close caption key and caption default are
        /// private as well. All four auto-close constants of this group are therefore reachable
        /// only from within the class.
        /// </summary>
        private const string cAutoCloseUpdateIntelliGanttReportName = "AutoCloseUpdateIntelliGanttReport";
        private const string cAutoCloseUpdateIntelliGanttReportDefault =
            "Auto close when completed";

        private const string cAutoCloseUpdateIntelliGanttReportValueName =
            "AutoCloseUpdateIntelliGanttReportValue";
        private const string cAutoCloseUpdateIntelliGanttReportValueDefault = cFalse;

        /// <summary>
        /// The desktop group repeats the same layout: public show constants whose value default
        /// resolves to "1".
        /// </summary>
        public const string cShowUpdateDesktopReportName = "ShowUpdateDesktopReport";
        public const string cShowUpdateDesktopReportDefault = "Show report window when updating desktop";
        public const string cShowUpdateDesktopReportValueName = "ShowUpdateDesktopReportValue";
        public const string cShowUpdateDesktopReportValueDefault = cTrue;

        /// <summary>
        /// As in the group just before, all four auto-close constants here are private, and the
        /// value default resolves to "0".
        /// </summary>
        private const string cAutoCloseUpdateDesktopReportName = "AutoCloseUpdateDesktopReport";
        private const string cAutoCloseUpdateDesktopReportDefault =
            "Auto close when completed";

        private const string cAutoCloseUpdateDesktopReportValueName =
            "AutoCloseUpdateDesktopReportValue";
        private const string cAutoCloseUpdateDesktopReportValueDefault = cFalse;

        //commom text

        public const string cCancelName = "Cancel";
        /// <summary>
        /// Shared button text. cResourceManagementCancelName and cResourceManagementCancelDefault
        /// further down are defined as these two constants, so editing them here changes those as
        /// well. The task dialog's cancel key holds the same "Cancel" text independently.
        /// </summary>
        public const string cCancelDefault = "Cancel";

        /// <summary>
        /// Wizard navigation pairs. Key and default match word for word for back, next, later and
        /// finish, and cImportExportNextName further down also holds "Next".
        /// </summary>
        public const string cBackName = "Back";
        public const string cBackDefault = "Back";

        public const string cNextName = "Next";
        public const string cNextDefault = "Next";

        public const string cLaterName = "Later";
        public const string cLaterDefault = "Later";

        public const string cFinishName = "Finish";
        public const string cFinishDefault = "Finish";

        /// <summary>
        /// The key "FileNotFound" and its readable fallback differ only in spacing and case.
        /// </summary>
        public const string cFileNotFoundName = "FileNotFound";
        public const string cFileNotFoundDefault = "File not found";

        // WEB READ AND SAVE. Holds Info On The Editing
        // MILESTONE INFO SCREEN
        public const string cQuickMilestoneInfoName = "QuickMilestoneInfo";
        /// <summary>
        /// Three quick-information screens, for milestones, tasks and summary tasks, each have
        /// their own key and default title.
        /// </summary>
        public const string cQuickMilestoneInfoDefault = "Quick Milestone Information";


        // WEB READ AND SAVE. Holds Info On The Editing
        // TASK INFO SCREEN
        public const string cQuickTaskInfoName = "QuickTaskInfo";
        public const string cQuickTaskInfoDefault = "Quick Task Information";

        // WEB READ AND SAVE. Holds Info On The Editing
        // SUMMARY TASK INFO SCREEN
        public const string cQuickSummaryTaskInfoName = "QuickSummaryTaskInfo";
        public const string cQuickSummaryTaskInfoDefault = "Quick Summary Task Info Information";


        // Milestone and Task Fields

        public const string cDurationName = "Duration";
        /// <summary>
        /// Field caption pairs. The keys are plain field words such as "StartDate", and that exact
        /// text is also held by cTextStartDateName much further down, so the two keys collide by
        /// value.
        /// </summary>
        public const string cDurationDefault = "Duration Information";

        public const string cPercentCompleteName = "PercentComplete";
        public const string cPercentCompleteDefault = " Percent Complete Information";

        public const string cStartDateName = "StartDate";
        public const string cStartDateDefault = "Start Date Name Information";

        public const string cFinishDateName = "FinishDate";
        public const string cFinishDateDefault = "Finish Date Name Information";

        public const string cMilestoneIsCompleteName = "MilestoneIsComplete";
        public const string cMilestoneIsCompleteDefault = "MileStone Is Complete Information";

        public const string cNotesName = "Notes";
        public const string cNotesDefault = "Notes Information";



        // Hover Help Form 

        // Hover Help Form Settings In The HoverHelp.xml Configuration File
        public const string cfrmHoverHelpYesName = "frmHoverHelpYes";
        /// <summary>
        /// Hover help pairs. The key constants keep the frm prefix in both identifier and text,
        /// while the default constants drop it from the identifier only.
        /// </summary>
        public const string cHoverHelpYesDefault = "Hover Help Yes";

        public const string cfrmHoverHelpNoName = "frmHoverHelpNo";
        public const string cHoverHelpNoDefault = "Hover Help No";

        //Task Links ---------------------------------------------------------------------------------------
        //Link Lag Form Settings In The UI.XML Configuration File

        public const string cllFromLabelCaptionName = "FromLabelCaption";

        /// <summary>
        /// The link lag captions, window title and buttons have key constants only, with no
        /// ...Default partner in this group. Any fallback text for them has to come from somewhere
        /// other than these constants.
        /// </summary>
        public const string cllToLabelCaptionName = "ToLabelCaption";

        public const string cllLinkTypeCaptionName = "LinkTypeCaption";

        public const string cllLinkLagCaptionName = "LinkLagCaption";

        public const string cllDeleteCaptionName = "llDeleteCaption";

        /// <summary>
        /// The text carries a "LinkLag" prefix that the identifier lacks, so match on the value and
        /// not on the identifier's wording.
        /// </summary>
        public const string cNoneName = "LinkLagNone";

        public const string cTaskLinksWindowTitleName = "TaskLinksWindowTitle";        
        
        public const string cfrmLinkLagOKName = "frmLinkLagOK";        
        
        public const string cfrmLinkLagCancelName = "frmLinkLagCancel";


        //Links Form Settings In The UI.XML Configuration File
        
        public const string cllfrmLinksDeleteCaptionName = "llFrmLinksDeleteCaption";
        
        /// <summary>
        /// The links form group also holds keys only. Its two window-title keys differ by their Pre
        /// and Suc endings, which gives two separate title entries to go with the predecessor and
        /// successor captions.
        /// </summary>
        public const string clinksTaskNameCaptionName = "linksTaskNameCaption";
        
        public const string cDurationCaptionName = "DurationCaption";
        
        public const string clinksPredecessorCaptionName = "linksPredecessorCaption";
        
        public const string clinksSuccessorCaptionName = "linksSuccessorCaption";
        
        public const string cTaskLinksWindowTitlePreName = "TaskLinksWindowTitlePre";

        public const string cTaskLinksWindowTitleSucName = "TaskLinksWindowTitleSuc";

        public const string csfrmLinksOKName = "frmLinkssOK";        
        
        public const string csfrmLinksCancelName = "frmLinkssCancel";



        //ReassignResources Form Settings In The UI.XML Configuration File
        
        public const string cReassignCaptionName = "ReassignCaption";
        /// <summary>
        /// Reassign dialog pairs. Each pair has its own key even where the default text repeats
        /// elsewhere, as "More Information" does for the rename-columns banner below. Editing one
        /// default leaves the other unchanged.
        /// </summary>
        public const string cReassignCaptionDefault = "Reassign Resources";
        
        public const string cReassignBannerName = "ReassignBanner";
        public const string cReassignBannerDefault = "More Information";
        
        public const string cReassignFromThisResourceName = "ReassignFromThisResource";
        public const string cReassignFromThisResourceDefault = "From this resource...";
        
        public const string cReassignToThisResourceName = "ReassignResourcesWindowTitle";
        public const string cReassignToThisResourceDefault = "... to this resource";
        
        public const string cReassignKeepOriginalName = "ReassignKeepOriginal";
        public const string cReassignKeepOriginalDefault = "Keep original resource";
        
        public const string cReassignReassignName = "ReassignReassign";
        public const string cReassignReassignDefault = "Reassign";


        //RenameColumns Form Settings In The UI.XML Configuration File
        
        public const string cRenameColumnsFormCaptionName = "RenameColumnsFormCaption";
        /// <summary>
        /// Rename-columns pairs. The caption default names three actions, and order, visible and
        /// display-name pairs follow it.
        /// </summary>
        public const string cRenameColumnsFormCaptionDefault = "Show / Hide / Rename Columns";
        
        public const string cRenameColumnsBannerCaptionName = "RenameColumnsBannerCaption";
        public const string cRenameColumnsBannerCaptionDefault = "More Information";
        
        public const string cRenameColumnsOrderName = "RenameColumnsOrder";
        public const string cRenameColumnsOrderDefault = "Order";
        
        public const string cRenameColumnsVisibleName = "RenameColumnsVisible";
        public const string cRenameColumnsVisibleDefault = "Visible";
        
        public const string cRenameColumnsDisplayNameName = "RenameColumnsDisplayName";
        public const string cRenameColumnsDisplayNameDefault = "Display Name";


        //Resources Form Settings In The UI.XML Configuration File
        
        public const string cCustomResourceName = "CustomResource";

        /// <summary>
        /// Resource form entries are keys only. They cover custom and non-member resources, adding
        /// and deleting, the name field, OK and Cancel, and three message keys, and none of them
        /// has a default constant.
        /// </summary>
        public const string cNonMemberResourceName = "NonMemberResource";

        public const string cAddCustomResourceName = "AddCustomResource";
        
        public const string cResourceNameName = "ResourceName";
        
        public const string cfrmResourceOKName = "frmResourceOK";        
        
        public const string cfrmResourceCancelName = "frmResourceCancel";
        
        public const string cDeleteCustomResourceName = "DeleteCustomResource";

        public const string cfrmResourcesReservedResourceNameName = "frmResourcesReservedResourceName";

        public const string cfrmResourcesResourceMeName = "frmResourcesResourceMe";

        public const string cfrmResourceQualifiedStringResourceExistsName = "frmResourceQualifiedStringResourceExists";



        // ResSelect Settings In The UI.XML Configuration File
        
        public const string cResSelectWindowTitleName = "ResSelectWindowTitle";
        
        /// <summary>
        /// The resource-select title, banner and buttons are keys only.
        /// </summary>
        public const string cResSelectBannerTextName = "ResSelectBannerText";
        
        public const string cfrmResourceSelectOKName = "frmResourceSelectOK";
        
        public const string cfrmResourceSelectCancelName = "frmResourceSelectCancel";


        //Rich Text Form
        
        public const string cfrmRichTextOKName = "frmRichTextOK";
        /// <summary>
        /// Rich text form keys for OK, Cancel and Clear are also keys only.
        /// </summary>
        public const string cfrmRichTextCancelName = "frmRichTextCancel";
        public const string cfrmRichTextClearName = "frmRichTextClear";



        //Show Hide Columns Form Settings In The UI.XML Configuration File
        
        public const string cfrmShowHideColumnsOKName = "frmShowHideColumnsOK";
        /// <summary>
        /// The show/hide column buttons have defaults equal to the shared "OK" and "Cancel" text,
        /// but they are declared separately. Changing cOKDefault does not change these.
        /// </summary>
        public const string cfrmShowHideColumnsOKDefault = "OK";
        
        public const string cfrmShowHideColumnsCancelName = "frmShowHideColumnsCancel";
        public const string cfrmShowHideColumnsCancelDefault = "Cancel";
        
        public const string cShowColumnsCaptionName = "ShowColumnsCaption";
        public const string cShowColumnsCaptionDefault = "Show Columns Caption";

        public const string cShowHideColumnAllName = "ShowHideColumnAll";
        public const string cShowHideColumnAllDefault = "Show Hide Column All";

        //Task Dialog Form Settings In The UI.XML Configuration File
        
        public const string cfrmTaskDialogCancelName = "Cancel";
        /// <summary>
        /// The task dialog keys are the plain words "Cancel" and "Save". The cancel key holds the
        /// same text as cCancelName, so the two cannot be told apart by value.
        /// </summary>
        public const string cfrmTaskDialogCancelDefault = "Cancel";


        public const string cfrmTaskDialogSaveName = "Save";
        public const string cfrmTaskDialogSaveDefault = "Save";


        /// <summary>
        /// cWindowTitleName holds "WindowTitle", as does cResWindowTitleName further down, while
        /// their defaults differ in capitalisation. Which default text a caller gets depends on
        /// which constant it picks, not on the key.
        /// </summary>
        public const string cWindowTitleName = "WindowTitle";
        public const string cWindowTitleDefault = "Window title";
        
        /// <summary>
        /// Task dialog caption keys: "MilestoneCaption", "TaskCaption" and, for the project task,
        /// "ProjectCaption", whose text drops the word "Task" that the identifier has.
        /// </summary>
        public const string ctdMilestoneCaptionName = "MilestoneCaption";
        public const string ctdMilestoneCaptionDefault = "MileStone Caption";
        
        public const string ctdTaskCaptionName = "TaskCaption";
        public const string ctdTaskCaptionDefault = "Task Caption";
        
        public const string ctdProjectTaskCaptionName = "ProjectCaption";
        public const string ctdProjectTaskCaptionDefault = "Project Task Caption";


        // Text Input Form Settings In The UI.XML Configuration File
        
        public const string cTextToFindName = "TextToFind";
        /// <summary>
        /// Text-input form pairs. The OK and Cancel keys here carry a frmTextInput prefix, so they
        /// differ from the shared "OK" and "Cancel" keys.
        /// </summary>
        public const string cTextToFindDefault = "Text To Find";
        
        public const string cFindCaptionName = "FindCaption";
        public const string cFindCaptionDefault = "Find Caption";

        public const string cfrmTextInputCancelName = "frmTextInputCancel";
        public const string cfrmTextInputCancelDefault = "Cancel";


        public const string cfrmTextInputOKName = "frmTextInputOK";
        public const string cfrmTextInputOKDefault = "OK";


        //Link Form Settings In The UI.XML Configuration File
        
        public const string cFinishToStartCaptionName = "FinishToStartCaption";
        /// <summary>
        /// The link form starts with one caption pair, then one pair for each of the four
        /// dependency types: finish-to-start, start-to-finish, start-to-start and finish-to-finish.
        /// </summary>
        public const string cFinishToStartCaptionDefault = "Finish To Start Caption";
        
        public const string cFinishToStartName = "FinishToStart";
        public const string cFinishToStartDefault = "Finish To Start";
        
        public const string cStartToFinishName = "StartToFinish";
        public const string cStartToFinishDefault = "Start To Finish";
        
        public const string cStartToStartName = "StartToStart";
        public const string cStartToStartDefault = "Start To Start";
        
        public const string cFinishToFinishName = "FinishToFinish";
        public const string cFinishToFinishDefault = "Finish To Finish";
        
        public const string cNoSuccLinksCaptionName = "NoSuccLinksCaption";
        public const string cNoSuccLinksCaptionDefault = "No Succ Links Caption";
        
        public const string cNoPredLinksCaptionName = "NoPredLinksCaption";
        public const string cNoPredLinksCaptionDefault = "No Pred Links Caption";

        /// <summary>
        /// Each of the four link types then gets three variants: plain, with lead and with lag.
        /// That gives 4 × 3 = 12 pairs, from here to the start-to-finish-with-lag pair.
        /// </summary>
        public const string cFinishToStartLinkName = "FinishToStartLink";
        public const string cFinishToStartLinkDefault = "Finish To Start Link";
        
        public const string cFinishToStartWithLeadName = "FinishToStartWithLead";
        public const string cFinishToStartWithLeadDefault = "Finish To Start With Lead";

        public const string cFinishToStartWithLagName = "FinishToStartWithLag";
        public const string cFinishToStartWithLagDefault = "Finish To Start With Lag";

        public const string cFinishToFinishLinkName = "FinishToFinishLink";
        public const string cFinishToFinishLinkDefault = "Finish To Finish Link";

        public const string cFinishToFinishWithLeadName = "FinishToFinishWithLead";
        public const string cFinishToFinishWithLeadDefault = "Finish To Finish With Lead";

        public const string cFinishToFinishWithLagName = "FinishToFinishWithLag";
        public const string cFinishToFinishWithLagDefault = "Finish To Finish With Lag";

        public const string cStartToStartLinkName = "StartToStartLink";
        public const string cStartToStartLinkDefault = "Start To Start Link";

        public const string cStartToStartWithLeadName = "StartToStartWithLead";
        public const string cStartToStartWithLeadDefault = "Start To Start With Lead";

        public const string cStartToStartWithLagName = "StartToStartWithLag";
        public const string cStartToStartWithLagDefault = "Start To Start With Lag";

        public const string cStartToFinishLinkName = "StartToFinishLink";
        public const string cStartToFinishLinkDefault = "Start To Finish Link";

        public const string cStartToFinishWithLeadName = "StartToFinishWithLead";
        public const string cStartToFinishWithLeadDefault = "Start To Finish With Lead";

        public const string cStartToFinishWithLagName = "StartToFinishWithLag";
        public const string cStartToFinishWithLagDefault = "Start To Finish With Lag";

        // Instruction text decides for form caption name.

        public const string cFinishToStartWithLagCaptionName = "FinishToStartWithLagCaption";
        /// <summary>
        /// These are the matching caption pairs. Together with cFinishToStartCaptionName in the
        /// earlier group, they make 12 caption keys, one for each type and variant. Plain
        /// finish-to-start's caption lives in that earlier group, which is why it is absent here.
        /// </summary>
        public const string cFinishToStartWithLagCaptionDefault = "Finish To Start With LagCaption";

        public const string cFinishToStartWithLeadCaptionName = "FinishToStartWithLeadCaption";
        public const string cFinishToStartWithLeadCaptionDefault = "Finish To Start With LeadCaption";

        public const string cFinishToFinishCaptionName = "FinishToFinishCaption";
        public const string cFinishToFinishCaptionDefault = "Finish To Finish Caption";

        public const string cFinishToFinishWithLagCaptionName = "FinishToFinishWithLagCaption";
        public const string cFinishToFinishWithLagCaptionDefault = "Finish To Finish With LagCaption";

        public const string cFinishToFinishWithLeadCaptionName = "FinishToFinishWithLeadCaption";
        public const string cFinishToFinishWithLeadCaptionDefault = "Finish To Finish With LeadCaption";

        public const string cStartToStartCaptionName = "StartToStartCaption";
        public const string cStartToStartCaptionDefault = "Start To Start Caption";

        public const string cStartToStartWithLagCaptionName = "StartToStartWithLagCaption";
        public const string cStartToStartWithLagCaptionDefault = "Start To Start WithLagCaption";

        public const string cStartToStartWithLeadCaptionName = "StartToStartWithLeadCaption";
        public const string cStartToStartWithLeadCaptionDefault = "Start To Start With LeadCaption";

        public const string cStartToFinishCaptionName = "StartToFinishCaption";
        public const string cStartToFinishCaptionDefault = "Start To Finish Caption";

        public const string cStartToFinishWithLagCaptionName = "StartToFinishWithLagCaption";
        public const string cStartToFinishWithLagCaptionDefault = "Start To Finish With LagCaption";

        public const string cStartToFinishWithLeadCaptionName = "StartToFinishWithLeadCaption";
        public const string cStartToFinishWithLeadCaptionDefault = "Start To Finish With LeadCaption";

        //Manual PushOut/In Form Settings In The UI.XML Configuration File
        
        public const string cManualPushoutPullinOKName = "ManualPushoutPullinOK";
        /// <summary>
        /// The push-out/pull-in dialog buttons OK, Cancel, Yes and No each have prefixed keys,
        /// distinct from the generic OK and Cancel keys.
        /// </summary>
        public const string cManualPushoutPullinOKDefault = "OK";
        
        public const string cManualPushoutPullinCancelName = "ManualPushoutPullinCancel";
        public const string cManualPushoutPullinCancelDefault = "Cancel";

        
        public const string cManualPushoutPullinYesName = "ManualPushoutPullinYes";        
        public const string cManualPushoutPullinYesDefault = "Yes";

        public const string cManualPushoutPullinNoName = "ManualPushoutPullinNo";
        public const string cManualPushoutPullinNoDefault = "No";

        /// <summary>
        /// Pull-in and push-out each get a caption, a move caption, a window title and an items-by
        /// pair. Read each key's value directly rather than building it from the identifier.
        /// </summary>
        public const string cPullinCaptionName = "PushinCaption";
        public const string cPullinCaptionDefault = "Pullin Caption";
        
        public const string cPushoutCaptionName = "PushoutCaptionName";
        public const string cPushoutCaptionDefault = "PushOut Caption";

        
        public const string cMoveInCaptionName = "MoveinCaption";
        public const string cMoveInCaptionDefault = "MoveIn Caption";


        public const string cMoveOutCaptionName = "MoveoutCaption";
        public const string cMoveOutCaptionDefault = "MoveOut Caption";

        
        public const string cPullinWindowTitleName = "PullinWindowTitle";
        public const string cPullinWindowTitleDefault = "PullinWindowTitle";
        
        public const string cPushoutWindowTitleName = "PushoutWindowTitle";
        public const string cPushoutWindowTitleDefault = "Pushout WindowTitle";
        
        public const string cPushoutItemsByName = "PushoutItemsBy";
        public const string cPushoutItemsByDefault = "Pushout Items By";
        
        public const string cPullinItemsByName = "PullinItemsBy";
        public const string cPullinItemsByDefault = "PullinItemsBy";

        /// <summary>
        /// Generic yes/no caption pairs with readable placeholder defaults.
        /// </summary>
        public const string cYesCaptionName = "YesCaption";
        public const string cYesCaptionDefault = "Yes Caption";

        public const string cNoCaptionName = "NoCaption";
        public const string cNoCaptionDefault = "No Caption";


        //Project Protection Information Form Settings In The UI.XML Configuration File
        
        public const string cProjectProtectInfoCloseName = "ProjectProtectInfoClose";

       
        /// <summary>
        /// Project protection keys have no defaults. Besides the more-info and PMs captions, there
        /// are three explanation captions. Window titles and banners each come as a set of three
        /// under the PPM, MPP and MM prefixes, six keys in all.
        /// </summary>
        public const string cProjectProtectionMoreInfoCaptionName = "ProjectProtectionMoreInfoCaption";
        public const string cProjectProtectionPMsCaptionName = "ProjectProtectionPMsCaption";
        public const string cProjectProtectionExplanationCaptionName = "ProjectProtectionExplanationCaption";
        public const string cMSSynchExplanationCaptionName = "MSSynchExplanationCaption";
        public const string cMMLinkExplanationCaptionName = "MMLinkExplanationCaption";

        public const string cPPMWindowTitleName = "PPMWindowTitle";
        public const string cMPPWindowTitleName = "MPPWindowTitle";
        public const string cMMWindowTitleName = "MMWindowTitle";

        public const string cPPMBannerCaptionName = "PPMBannerCaption";
        public const string cMPPBannerCaptionName = "MPPBannerCaption";
        public const string cMMBannerCaptionName = "MMBannerCaption";

        /// <summary>
        /// The path key and the no-path caption key, both keys only.
        /// </summary>
        public const string cProjectProtectionPathName = "ProjectProtectionPath";
        public const string cNoPathCaptionName = "NoPathCaption";


        //Resource Management Form Settings In The Resources.XML Configuration File
        
        public const string cResourceManagementResourceExistsName = "ResourceManagementResourceExists";
        /// <summary>
        /// Resource management pairs come in three separate key sets, for assigning, reassigning
        /// and managing. Each set has instruction, box and button text plus labels or actions of
        /// its own; managing adds add, delete, tab and custom-resource texts.
        /// </summary>
        public const string cResourceManagementResourceExistsDefault = "Resource Exists";

        public const string cResAssignInstructionsName = "ResAssignInstructions";
        public const string cResAssignInstructionsDefault = "Assign Instructions";

        public const string cResReassignInstructionsName = "ResReassignInstructions";
        public const string cResReassignInstructionsDefault = "Reassign Instructions";

        public const string cResAssignBoxTextName = "ResAssignBoxText";
        public const string cResAssignBoxTextDefault = "Text";

        public const string cResAssignNonMemberLabelTextName = "ResAssignNonMemberLabelText";
        public const string cResAssignNonMemberLabelTextDefault = "Assign NonMember";

        public const string cResAssignMemberLabelTextName = "ResAssignMemberLabelText";
        public const string cResAssignMemberLabelTextDefault = "Assign Member";

        public const string cResAssignBtnTextName = "ResAssignBtnText";
        public const string cResAssignBtnTextDefault = "Assign";

        public const string cResReassignToMemberLabelTextName = "ResReassignToMemberLabelText";
        public const string cResReassignToMemberLabelTextDefault = "Reassign To Member";

        public const string cResReassignFromMemberLabelTextName = "ResReassignFromMemberLabelText";
        public const string cResReassignFromMemberLabelTextDefault = "Reassign From Member";

        public const string cResReassignBoxTextName = "ResReassignBoxText";
        public const string cResReassignBoxTextDefault = "Res Reassign BoxText";

        public const string cResReassignBtnTextName = "ResReassignBtnText";
        public const string cResReassignBtnTextDefault = "Res Reassign BtnText";

        public const string cResManageInstructionsName = "ResManageInstructions";
        public const string cResManageInstructionsDefault = "Manage Instructions";

        public const string cResManageBoxTextName = "ResManageBoxText";
        public const string cResManageBoxTextDefault = "ManageBoxText";

        public const string cResManageAddTextName = "ResManageAddText";
        public const string cResManageAddTextDefault = "Manage Add";

        public const string cResManageDeleteTextName = "ResManageDeleteText";
        public const string cResManageDeleteTextDefault = "Manage Delete";

        public const string cResManageTabTextName = "ResManageTabText";
        public const string cResManageTabTextDefault = "Manage Tab";

        public const string cResManageCustomResourceName = "ResManageCustomResource";
        public const string cResManageCustomResourceDefault = "Manage Custom Resource";

        public const string cResourceManagementCloseName = "ResourceManagementClose";
        public const string cResourceManagementCloseDefault = "Close";

        /// <summary>
        /// These two hold no new text: they are defined as cCancelName and cCancelDefault. Both
        /// resolve to "Cancel" and follow any change made there once the code is rebuilt.
        /// </summary>
        public const string cResourceManagementCancelName = cCancelName;
        public const string cResourceManagementCancelDefault = cCancelDefault;

        /// <summary>
        /// This key has the same "WindowTitle" text as cWindowTitleName, with a default that
        /// differs only in the capital T.
        /// </summary>
        public const string cResWindowTitleName = "WindowTitle";
        public const string cResWindowTitleDefault = "Window Title";

        /// <summary>
        /// This is a second existence message. Its key is the shorter "ResourceExists", against the
        /// prefixed key at the top of the group, and the two defaults differ only by a space.
        /// </summary>
        public const string cResourceExistsName = "ResourceExists";
        public const string cResourceExistsDefault = "ResourceExists";

        public const string cResEnterResourceNameName = "ResEnterResourceName";
        public const string cResEnterResourceNameDefault = "Enter Resource Name";

        //calenderpainty resources
        public const string cDueCaptionName = "DueCaption";
        /// <summary>
        /// Calendar painter caption pairs for due, start and finish dates.
        /// </summary>
        public const string cDueCaptionDefault = "Due Caption";

        public const string cStartDateCaptionName = "StartDateCaption";
        public const string cStartDateCaptionDefault = "Start Date Caption ";

        public const string cFinishDateCaptionName = "FinishDateCaption";
        public const string cFinishDateCaptionDefault = "Finish Date Caption";


        //confirmpullin resource strings
        public const string cCPInfoPercentCompleteName = "CPInfoPercentComplete";
        /// <summary>
        /// cConfirmPullinCaptionName holds "ConfirmPullin", the same text as the cConfirmPullin
        /// section name near the top, and its default is that text too.
        /// </summary>
        public const string cCPInfoPercentCompleteDefault = "CP Info Percent Complete";

        public const string cConfirmPullinCaptionName = "ConfirmPullin";
        public const string cConfirmPullinCaptionDefault = "ConfirmPullin";

        //COLLABORATIONSETTINGS.XML configuration file
        public const string cEnableIntelliGanttUsersName = "EnableIntelliGanttUsers";
        /// <summary>
        /// Collaboration settings pairs begin here. This key differs from the check-box key for the
        /// same option later in the file only in the case of one letter, so an ordinal,
        /// case-sensitive comparison treats them as two keys.
        /// </summary>
        public const string cEnableIntelliGanttUsersDefault = "Enable IntelliGantt Users";

        public const string cAddTasksFromSharePointName = "AddTasksFromSharePoint";
        public const string cAddTasksFromSharePointDefault = "Add Tasks From SharePoint";

        public const string cAddTasksFromBasecampName = "AddTasksFromBasecamp";
        public const string cAddTasksFromBasecampDefault = "Add Tasks From Basecamp";

        public const string cEnforceTaskListAssignmentsName = "EnforceTaskListAssignments";
        public const string cEnforceTaskListAssignmentsDefault = "Enforce Task List Assignments";

        /// <summary>
        /// Filter, all-tasks and filtered-count pairs, plus a more-settings button. The filter key
        /// is the bare word "Filter".
        /// </summary>
        public const string cLabelFilterName = "Filter";
        public const string cLabelFilterDefault = "Filter";

        public const string cAllTasksName = "AllTasks";
        public const string cAllTasksDefault = "All Tasks";

        public const string cFilteredCountName = "FilteredCount";
        public const string cFilteredCountDefault = "Filtered Count";

        public const string cButtonMoreSettingsName = "MoreSettings";
        public const string cButtonMoreSettingsDefault = "More Settings";

        /// <summary>
        /// Permission pairs cover three roles, managers, members and guests, each with read and
        /// write: six pairs in all.
        /// </summary>
        public const string cManagersReadName = "ManagersRead";
        public const string cManagersReadDefault = "Managers Read";

        public const string cManagersWriteName = "ManagersWrite";
        public const string cManagersWriteDefault = "Managers Write";

        public const string cMembersReadName = "MembersRead";
        public const string cMembersReadDefault = "Members Read";

        public const string cMembersWriteName = "MembersWrite";
        public const string cMembersWriteDefault = "Members Write";

        public const string cGuestsReadName = "GuestsRead";
        public const string cGuestsReadDefault = "Guests Read";

        public const string cGuestsWriteName = "GuestsWrite";
        public const string cGuestsWriteDefault = "Guests Write";

        /// <summary>
        /// The collaboration title and description use the bare keys "Title" and "Description",
        /// with defaults equal to the keys.
        /// </summary>
        public const string cCollabSettingsTitleName = "Title";
        public const string cCollabSettingsTitleDefault = "Title";

        public const string cCollabSettingsDescriptionName = "Description";
        public const string cCollabSettingsDescriptionDefault = "Description";


        //import export
        public const string cImportDialogTitleName = "ImportDialogTitle";
        /// <summary>
        /// Dialog titles for import, export, share and invite, plus open and save titles for
        /// invitations.
        /// </summary>
        public const string cImportDialogTitleDefault = "Import Wizard";

        public const string cExportDialogTitleName = "ExportDialogTitle";
        public const string cExportDialogTitleDefault = "Export Wizard";

        public const string cShareDialogTitleName = "ShareDialogTitle";
        public const string cShareDialogTitleDefault = "Share Wizard";

        public const string cInviteDialogTitleName = "InviteDialogTitle";
        public const string cInviteDialogTitleDefault = "Invite Wizard";

        public const string cOpenInvitationTitleName = "OpenInvitationTitle";
        public const string cOpenInvitationTitleDefault = "Open IntelliGantt Invitation";

        public const string cSaveInvitationTitleName = "SaveInvitationTitle";
        public const string cSaveInvitationTitleDefault = "Save IntelliGantt Invitation";



        /// <summary>
        /// Banner pairs cover five import targets, six export targets (the same five plus one more)
        /// and four share targets: 15 in all. Each default holds the same text as the matching
        /// instructions default below.
        /// </summary>
        public const string cImportMSPBannerName = "ImportMSPBanner";
        public const string cImportMSPBannerDefault = "Import Microsoft Project";

        public const string cImportMMBannerName = "ImportMMBanner";
        public const string cImportMMBannerDefault = "Import MindManager";

        public const string cImportBackupBannerName = "ImportBackupBanner";
        public const string cImportBackupBannerDefault = "Import Backup";

        public const string cImportSharePointBannerName = "ImportSharePointBanner";
        public const string cImportSharePointBannerDefault = "Import SharePoint";

        public const string cImportBasecampBannerName = "ImportBasecampBanner";
        public const string cImportBasecampBannerDefault = "Import Basecamp";

        public const string cExportMSPBannerName = "ExportMSPBanner";
        public const string cExportMSPBannerDefault = "Export Microsoft Project";

        public const string cExportMMBannerName = "ExportMMBanner";
        public const string cExportMMBannerDefault = "Export MindManager";

        public const string cExportBackupBannerName = "ExportBackupBanner";
        public const string cExportBackupBannerDefault = "Export Backup";

        public const string cExportSharePointBannerName = "ExportSharePointBanner";
        public const string cExportSharePointBannerDefault = "Export SharePoint";

        public const string cExportBasecampBannerName = "ExportBasecampBanner";
        public const string cExportBasecampBannerDefault = "Export Basecamp";

        public const string cExportExcelBannerName = "ExportExcelBanner";
        public const string cExportExcelBannerDefault = "Export Excel";

        public const string cShareSharePointBannerName = "ShareSharePointBanner";
        public const string cShareSharePointBannerDefault = "Share to SharePoint";

        public const string cShareBasecampBannerName = "ShareBasecampBanner";
        public const string cShareBasecampBannerDefault = "Share to Basecamp";

        public const string cShareLocalWorkgroupBannerName = "ShareLocalWorkgroupBanner";
        public const string cShareLocalWorkgroupBannerDefault = "Share to Local Workgroup";

        public const string cShareCloudWorkgroupBannerName = "ShareCloudWorkgroupBanner";
        public const string cShareCloudWorkgroupBannerDefault = "Share to Cloud Workgroup";



        /// <summary>
        /// The instruction pairs mirror the banners one for one. They cover the same 15 targets in
        /// the same order, with keys ending in Instructions instead of Banner.
        /// </summary>
        public const string cImportMSPInstructionsName = "ImportMSPInstructions";
        public const string cImportMSPInstructionsDefault = "Import Microsoft Project";

        public const string cImportMMInstructionsName = "ImportMMInstructions";
        public const string cImportMMInstructionsDefault = "Import MindManager";

        public const string cImportBackupInstructionsName = "ImportBackupInstructions";
        public const string cImportBackupInstructionsDefault = "Import Backup";

        public const string cImportSharePointInstructionsName = "ImportSharePointInstructions";
        public const string cImportSharePointInstructionsDefault = "Import SharePoint";

        public const string cImportBasecampInstructionsName = "ImportBasecampInstructions";
        public const string cImportBasecampInstructionsDefault = "Import Basecamp";

        public const string cExportMSPInstructionsName = "ExportMSPInstructions";
        public const string cExportMSPInstructionsDefault = "Export Microsoft Project";

        public const string cExportMMInstructionsName = "ExportMMInstructions";
        public const string cExportMMInstructionsDefault = "Export MindManager";

        public const string cExportBackupInstructionsName = "ExportBackupInstructions";
        public const string cExportBackupInstructionsDefault = "Export Backup";

        public const string cExportSharePointInstructionsName = "ExportSharePointInstructions";
        public const string cExportSharePointInstructionsDefault = "Export SharePoint";

        public const string cExportBasecampInstructionsName = "ExportBasecampInstructions";
        public const string cExportBasecampInstructionsDefault = "Export Basecamp";

        public const string cExportExcelInstructionsName = "ExportExcelInstructions";
        public const string cExportExcelInstructionsDefault = "Export Excel";

        public const string cShareSharePointInstructionsName = "ShareSharePointInstructions";
        public const string cShareSharePointInstructionsDefault = "Share to SharePoint";

        public const string cShareBasecampInstructionsName = "ShareBasecampInstructions";
        public const string cShareBasecampInstructionsDefault = "Share to Basecamp";

        public const string cShareLocalWorkgroupInstructionsName = "ShareLocalWorkgroupInstructions";
        public const string cShareLocalWorkgroupInstructionsDefault = "Share to Local Workgroup";

        public const string cShareCloudWorkgroupInstructionsName = "ShareCloudWorkgroupInstructions";
        public const string cShareCloudWorkgroupInstructionsDefault = "Share to Cloud Workgroup";



        /// <summary>
        /// Four dialog-filter pairs whose defaults are descriptive names.
        /// </summary>
        public const string cMSPDialogFilterName = "MSPDialogFilter";
        public const string cMSPDialogFilterDefault = "Microsoft Project";

        public const string cMMDialogFilterName = "MMDialogFilter";
        public const string cMMDialogFilterDefault = "Mindjet MindManager";

        public const string cBackupDialogFilterName = "BackupDialogFilter";
        public const string cBackupDialogFilterDefault = "IntelliGantt Backup";

        public const string cExcelDialogFilterName = "ExcelDialogFilter";
        public const string cExcelDialogFilterDefault = "Microsoft Excel";


        /// <summary>
        /// Label pairs for file format and summary task, with a cancel pair between them whose key
        /// is specific to the import/export form.
        /// </summary>
        public const string cixuLabelFileFormatName = "ixuLabelFileFormat";
        public const string cixuLabelFileFormatDefault = "Label File Format ";


        public const string cImportExportCancelName = "ImportExportCancel";
        public const string cImportExportCancelDefault = "Import Export Cancel";

        public const string cixuLabelSummaryTaskName = "ixuLabelSummaryTask";
        public const string cixuLabelSummaryTaskDefault = "Label Summary Task";




        //savetempaltequestion
        public const string cDeleteTemplateCaptionName = "DeleteTemplateCaption";
        /// <summary>
        /// Template action captions for deleting and emailing.
        /// </summary>
        public const string cDeleteTemplateCaptionDefault = "Delete Template Caption";

        public const string cEmailTemplateCaptionName = "EmailTemplateCaption";
        public const string cEmailTemplateCaptionDefault = "Email Template Caption";

        /// <summary>
        /// Eight target pairs. Each key is one word beginning with Target, and each default is a
        /// readable name.
        /// </summary>
        public const string cTargetIGBackupName = "TargetIGBackup";
        public const string cTargetIGBackupDefault = "IntelliGantt Backup";

        public const string cTargetMSProjectName = "TargetMSProject";
        public const string cTargetMSProjectDefault = "Microsoft Project";

        public const string cTargetMManagerName = "TargetMManager";
        public const string cTargetMManagerDefault = "Mindjet MindManager";

        public const string cTargetExcelName = "TargetExcel";
        public const string cTargetExcelDefault = "Microsoft Excel";

        public const string cTargetSharePointName = "TargetSharePoint";
        public const string cTargetSharePointDefault = "Microsoft SharePoint";

        public const string cTargetBasecampName = "TargetBasecamp";
        public const string cTargetBasecampDefault = "Basecamp";

        public const string cTargetLocalWorkgroupName = "TargetLocalWorkgroup";
        public const string cTargetLocalWorkgroupDefault = "Local Workgroup";

        public const string cTargetCloudWorkgroupName = "TargetCloudWorkgroup";
        public const string cTargetCloudWorkgroupDefault = "Cloud Workgroup";



        // Def ix Msp Single User

        public const string cixtdBannerImportTDName = "ixtdBannerImportTD";
        public const string cixtdBannerImportTDDefault = "tdBanner ImportTD";

        public const string cixtdImportDialogTitleName = "ixtdImportDialogTitle";
        public const string cixtdImportDialogTitleDefault = "tdImport Dialog Title";

        public const string cixtdDialogFilterName = "ixtdDialogFilter";
        public const string cixtdDialogFilterDefault = "tdDialog Filter";

        public const string cixtdBannerImportMSPName = "ixtdBannerImportMSP";
        public const string cixtdBannerImportMSPDefault = "tdBanner ImportMSP";

        public const string cixMSPImportDialogTitleName = "ixMSPImportDialogTitle";
        public const string cixMSPImportDialogTitleDefault = "MSPImport Dialog Title";

        public const string cixMSPDialogFilterName = "ixMSPDialogFilter";
        public const string cixMSPDialogFilterDefault = "MSPDialog Filter";

        public const string cixMManagerExportInstructionsName = "ixMManagerExportInstructions";
        public const string cixMManagerExportInstructionsDefault = "MManager Export Instructions";

        public const string cixtdBannerImportMManagerName = "ixtdBannerImportMManager";
        public const string cixtdBannerImportMManagerDefault = "tdBanner Import MManager";

        public const string cixMManagerImportDialogTitleName = "ixMManagerImportDialogTitle";
        public const string cixMManagerImportDialogTitleDefault = "MManager Import Dialog Title";

        /// <summary>
        /// These variants repeat the TD banner, dialog-title and filter trio, with "31" added to
        /// each key.
        /// </summary>
        public const string cixtdBannerImportTD31Name = "ixtdBannerImportTD31";
        public const string cixtdBannerImportTD31Default = "tdBanner ImportTD31";

        public const string cixtd31ImportDialogTitleName = "ixtd31ImportDialogTitle";
        public const string cixtd31ImportDialogTitleDefault = "td31Import Dialog Title";

        public const string cixtd31DialogFilterName = "ixtd31DialogFilter";
        public const string cixtd31DialogFilterDefault = "td31Dialog Filter";

        public const string cixtdBannerExportTDName = "ixtdBannerExportTDName";
        public const string cixtdBannerExportTDDefault = "tdBanner ExportTD";

        public const string cixtdExportDialogTitleName = "ixtdExportDialogTitle";
        public const string cixtdExportDialogTitleDefault = "tdExport Dialog Title ";
        public const string cixMManagerDialogFilterName = "ixMManagerDialogFilter";
        public const string cixMManagerDialogFilterDefault = "MManager Dialog Filter";

        public const string cixtdBannerExportMSPName = "ixtdBannerExportMSP";
        public const string cixtdBannerExportMSPDefault = "tdBanner ExportMSP";

        public const string cixMSPExportDialogTitleName = "ixMSPExportDialogTitle";
        public const string cixMSPExportDialogTitleDefault = "MSPExport Dialog Title";
        public const string cixtdBannerLinkMSPName = "ixtdBannerLinkMSP";
        public const string cixtdBannerLinkMSPDefault = "tdBanner Link MSP";

        public const string cixMManagerLinkDialogTitleName = "ixMManagerLinkDialogTitle";
        public const string cixMManagerLinkDialogTitleDefault = "MManager Link Dialog Title";

        /// <summary>
        /// Blank-project radio button pair. Its key "BlankProject" has no RButton prefix, unlike
        /// the other radio button keys further down.
        /// </summary>
        public const string cRButtonBlankProjectName = "BlankProject";
        public const string cRButtonBlankProjectDefault = "Blank Project";

        /// <summary>
        /// Template prompts: a message and caption pair for overwriting, and a confirm pair for
        /// deleting.
        /// </summary>
        public const string cixAskOverwriteTemplateStringName = "ixAskOverwriteTemplateString";
        public const string cixAskOverwriteTemplateStringDefault = "Ask OverwriteTemplateString";

        public const string cixAskOverwriteTemplateCaptionName = "ixAskOverwriteTemplateCaption";
        public const string cixAskOverwriteTemplateCaptionDefault = "Ask Overwrite Template Caption";

        public const string cDeleteTemplateConfirmName = "DeleteTemplateConfirm";
        public const string cDeleteTemplateConfirmDefault = "Delete Template Confirm";

        /// <summary>
        /// One generic subject pair comes first, then four value pairs, one per invitation target.
        /// The local and cloud value defaults hold identical text. Each subject default carries the
        /// $ProjectName$ token once and never the link token.
        /// </summary>
        public const string cEmailTemplateSubjectName = "EmailTemplateSubject";
        public const string cEmailTemplateSubjectDefault = "Email Template Subject";

        public const string cEmailTemplateSharePointSubjectValueName = "EmailTemplateSharePointSubjectValue";
        public const string cEmailTemplateSharePointSubjectValueDefault = "IntelliGantt SharePoint Invitation for $ProjectName$";

        public const string cEmailTemplateBasecampSubjectValueName = "EmailTemplateBasecampSubjectValue";
        public const string cEmailTemplateBasecampSubjectValueDefault = "IntelliGantt Basecamp Invitation for $ProjectName$";

        public const string cEmailTemplateLocalSubjectValueName = "EmailTemplateLocalSubjectValue";
        public const string cEmailTemplateLocalSubjectValueDefault = "IntelliGantt Workspace Invitation for $ProjectName$";

        public const string cEmailTemplateCloudSubjectValueName = "EmailTemplateInernetSubjectValue";
        public const string cEmailTemplateCloudSubjectValueDefault = "IntelliGantt Workspace Invitation for $ProjectName$";



        public const string cEmailTemplateBodyName = "EmailTemplateBody";
        public const string cEmailTemplateBodyDefault = "Email Template Body";

        public const string cEmailTemplateSharePointBodyValueName = "EmailTemplateSharePointBodyValue";
        /// <summary>
        /// Each body default is one compile-time constant joined by + from literal pieces, so
        /// building it costs nothing at run time and it stays usable as a const. The text is HTML
        /// wrapped in a font element. This one uses both tokens: the project name in the first
        /// paragraph and the link as the anchor's href, so replacing $ProjectLink$ with a web
        /// address makes "Click Here" point there.
        /// </summary>
        public const string cEmailTemplateSharePointBodyValueDefault =
            "<font size=\"2\" face=\"Arial\">" +
            "<p>You have been invited to join a SharePoint project named $ProjectName$.</p><br /><br />" +
            "<p><a href=\"$ProjectLink$\">Click Here</a> to open the task list in your web browser.</p>" +
            "</font>";

        public const string cEmailTemplateBasecampBodyValueName = "EmailTemplateBasecampBodyValue";
        /// <summary>
        /// This is the same template with the service wording changed; each of the two tokens
        /// appears once.
        /// </summary>
        public const string cEmailTemplateBasecampBodyValueDefault =
            "<font size=\"2\" face=\"Arial\">" +
            "<p>You have been invited to join a Basecamp project named $ProjectName$.</p><br /><br />" +
            "<p><a href=\"$ProjectLink$\">Click Here</a> to open the task list in your web browser.</p>" +
            "</font>";

        public const string cEmailTemplateLocalBodyValueName = "EmailTemplateLocalBodyValue";
        /// <summary>
        /// The local workgroup body uses only the project-name token, not $ProjectLink$. Its last
        /// paragraph carries a fixed download link instead of a token, and it explains joining by
        /// opening the attachment.
        /// </summary>
        public const string cEmailTemplateLocalBodyValueDefault =
            "<font size=\"2\" face=\"Arial\">" +
            "<p>You have been invited to join an IntelliGantt Local Workgroup named $ProjectName$.</p><br /><br />" +
            "<p>You can join this project simply by opening the attachment. Or, you can save the attachment, start IntelliGantt and then choose File->Open Invitation.</p><br /><br />" +
            "<p>Don't have IntelliGantt? You can find IntelliGantt <a href=\"http://www.ganttvendor.example/downloads/invite-IntelliGantt.html\">here</a>.</font>";

        public const string cEmailTemplateCloudBodyValueName = "EmailTemplateCloudBodyValue";
        /// <summary>
        /// The cloud body matches the local one apart from the workgroup kind and two layout
        /// details. It has a single &lt;br /&gt; after the attachment paragraph instead of two, and
        /// the closing font tag is a piece of its own. It also uses only the name token.
        /// </summary>
        public const string cEmailTemplateCloudBodyValueDefault =
            "<font size=\"2\" face=\"Arial\">" +
                "<p>You have been invited to join an IntelliGantt Cloud Workgroup named $ProjectName$.</p><br /><br />" +
                "<p>You can join this project simply by opening the attachment. Or, you can save the attachment, start IntelliGantt and then choose File->Open Invitation.</p><br />" +
                "<p>Don't have IntelliGantt? You can find IntelliGantt <a href=\"http://www.ganttvendor.example/downloads/invite-IntelliGantt.html\">here</a>." +
            "</font>";


        /// <summary>
        /// Form title pairs for import, export, link and new.
        /// </summary>
        public const string cixFormImportName = "ixFormImport";
        public const string cixFormImportDefault = "Form Import";

        public const string cixFormExportName = "ixFormExport";
        public const string cixFormExportDefault = "Form Export";

        public const string cixFormLinkName = "ixFormLink";
        public const string cixFormLinkDefault = "Form Link";

        public const string cixFormNewName = "ixFormNew";
        public const string cixFormNewDefault = "Form New ";

        /// <summary>
        /// The key says NewProject while the default reads "Add Project"; these are independent
        /// texts.
        /// </summary>
        public const string cixtdBannerNewProjectName = "ixtdBannerNewProject";
        public const string cixtdBannerNewProjectDefault = "tdBanner Add Project";

        /// <summary>
        /// Save-template form, banner and template-name label pairs. The banner key text has no ix
        /// prefix, unlike its identifier.
        /// </summary>
        public const string cixFormSaveTemplatName = "ixFormSaveTemplate";
        public const string cixFormSaveTemplateDefault = "Form Save Template";

        public const string cixtdBannerSaveTemplateName = "BannerSaveTemplate";
        public const string cixtdBannerSaveTemplateDefault = "Banner Save Template";

        public const string cixuLabelTemplateNameName = "ixuLabelTemplateName";
        public const string cixuLabelTemplateNameDefault = "Label Template Name";

        /// <summary>
        /// The Finish and OK keys are specific to import/export. The Next key is the plain "Next",
        /// equal to cNextName.
        /// </summary>
        public const string cImportExportFinishName = "ImportExportFinish";
        public const string cImportExportFinishDefault = "Import Export Finish";

        public const string cImportExportOKName = "ImportExportOK";
        public const string cImportExportOKDefault = "Import Export OK";

        public const string cImportExportNextName = "Next";
        public const string cImportExportNextDefault = "Next";


        /// <summary>
        /// Radio button pairs for link, template and import. The template default equals its key.
        /// </summary>
        public const string cRButtonLinkName = "RButtonLink";
        public const string cRButtonLinkDefault = "Link";

        public const string cRButtonTemplateName = "RButtonTemplate";
        public const string cRButtonTemplateDefault = "RButtonTemplate";

        public const string cRButtonImportName = "RButtonImport";
        public const string cRButtonImportDefault = "Import";

        //XML Read Only

        private const string cImportHeaderName = "ImportHeader";
        /// <summary>
        /// The header pairs for import, export and share are private, so only code inside the class
        /// can use them.
        /// </summary>
        private const string cImportHeaderDefault = "Import";

        private const string cExportHeaderName = "ExportHeader";
        private const string cExportHeaderDefault = "Export";

        private const string cShareHeaderName = "ShareHeader";
        private const string cShareHeaderDefault = "Share";

        /// <summary>
        /// File-type pairs. The workgroup keys are single words, while their defaults add a space.
        /// </summary>
        public const string cixFileTypSharepointName = "Sharepoint";
        public const string cixFileTypSharepointDefault = "Sharepoint";

        public const string cixFileTypBasecampName = "Basecamp";
        public const string cixFileTypBasecampDefault = "Basecamp";

        public const string cixFileTypLocalWorkgroupName = "LocalWorkgroup";
        public const string cixFileTypLocalWorkgroupDefault = "Local Workgroup";

        public const string cixFileTypCloudWorkgroupName = "CloudWorkgroup";
        public const string cixFileTypCloudWorkgroupDefault = "Cloud Workgroup";

        public const string cixtdBannerImportSharepointName = "ixtdBannerImportSharepoint";
        public const string cixtdBannerImportSharepointDefault = "Import From Sharepoint";

        /// <summary>
        /// This key holds the same one-word text as the file-type key above and the export banner
        /// key below. Three keys share one value but carry three different defaults, so a lookup by
        /// value cannot tell which one was meant.
        /// </summary>
        public const string cixtdBannerImportBasecampName = "Basecamp";
        public const string cixtdBannerImportBasecampDefault = "Import From Basecamp";

        /// <summary>
        /// These two export banner keys are bare single words, while the banner keys for the other
        /// web target carry the full ixtdBanner prefix.
        /// </summary>
        public const string cixtdBannerExportExcelName = "Excel";
        public const string cixtdBannerExportExcelDefault = "Export To Excel";

        public const string cixtdBannerExportMManagerName = "MindManager";
        public const string cixtdBannerExportMManagerDefault = "Export To Mind Manager";

        public const string cixtdBannerExportSharepointName = "ixtdBannerExportSharepoint";
        public const string cixtdBannerExportSharepointDefault = "Export To Sharepoint";

        public const string cixtdBannerExportBasecampName = "Basecamp";
        public const string cixtdBannerExportBasecampDefault = "Export To Basecamp";

        /// <summary>
        /// Label pairs for instructions, project name and start date.
        /// </summary>
        public const string cLabelInstructionsName = "LabelInstructions";
        public const string cLabelInstructionsDefault = "Instructions";

        public const string cLabelProjNameName = "LabelProjectName";
        public const string cLabelProjNameDefault = "Project Name";

        public const string cLabelStartDateName = "LabelStartDate";
        public const string cLabelStartDateDefault = "Start Date";

        /// <summary>
        /// This key has the same text as the field key cStartDateName near the top, though the
        /// defaults differ.
        /// </summary>
        public const string cTextStartDateName = "StartDate";
        public const string cTextStartDateDefault = "Start Date";

        public const string cTemplateTextName = "TemplateText";
        public const string cTemplateTextDefault = "Template";

        /// <summary>
        /// Dialog title and filter pairs whose defaults are the key text itself rather than
        /// readable wording.
        /// </summary>
        public const string cixtdSharepointExportDialogTitleName = "SharepointExportDialogTitle";
        public const string cixtdSharepointExportDialogTitleDefault = "SharepointExportDialogTitle";

        public const string cixtdSharepointImportDialogTitleName = "SharepointImportDialogTitle";
        public const string cixtdSharepointImportDialogTitleDefault = "SharepointImportDialogTitle";

        public const string cixtdSharepointDialogFilterName = "SharepointDialogFilter";
        public const string cixtdSharepointDialogFilterDefault = "SharepointDialogFilter";

        public const string cixtdExcelExportDialogTitleName = "ExcelExportDialogTitle";
        public const string cixtdExcelExportDialogTitleDefault = "ExcelExportDialogTitle";

        public const string cixtdExcelDialogFilterName = "ixtdExcelDialogFilter";
        public const string cixtdExcelDialogFilterDefault = "ExcelDialogFilter";

        /// <summary>
        /// Instruction pairs, again with defaults equal to their keys: five import entries followed
        /// by four export entries.
        /// </summary>
        public const string cixBackUpImportInstructionsName = "BackUpImportInstructions";
        public const string cixBackUpImportInstructionsDefault = "BackUpImportInstructions";

        public const string cixMSProjectImportInstructionsName = "MSProjectImportInstructions";
        public const string cixMSProjectImportInstructionsDefault = "MSProjectImportInstructions";

        public const string cixMManagerImportInstructionsName = "MManagerImportInstructions";
        public const string cixMManagerImportInstructionsDefault = "MManagerImportInstructions";

        public const string cixTD31MigrationImportInstructionsName = "TD31MigrationImportInstructions";
        public const string cixTD31MigrationImportInstructionsDefault = "TD31MigrationImportInstructions";

        public const string cixSharepointImportInstructionsName = "SharepointImportInstructions";
        public const string cixSharepointImportInstructionsDefault = "SharepointImportInstructions";

        public const string cixBackUpExportInstructionsName = "BackUpExportInstructions";
        public const string cixBackUpExportInstructionsDefault = "BackUpExportInstructions";

        public const string cixMSProjectExportInstructionsName = "MSProjectExportInstructions";
        public const string cixMSProjectExportInstructionsDefault = "MSProjectExportInstructions";

        public const string cixExcelExportInstructionsName = "ExcelExportInstructions";
        public const string cixExcelExportInstructionsDefault = "ExcelExportInstructions";

        public const string cixSharepointExportInstructionsName = "SharepointExportInstructions";
        public const string cixSharepointExportInstructionsDefault = "SharepointExportInstructions";

        /// <summary>
        /// Site-address labels and create actions for the two web targets, followed by an estimates
        /// pair.
        /// </summary>
        public const string cLabelSharepointSiteURLName = "LabelSharepointSiteURL";
        public const string cLabelSharepointSiteURLDefault = "Copy and Paste the URL of a SharePoint Site";

        public const string cSharePointCreateTaskListName = "SharePointCreateTaskList";
        public const string cSharePointCreateTaskListDefault = "Create Task List";

        public const string cLabelBasecampSiteURLName = "LabelBasecampSiteURL";
        public const string cLabelBasecampSiteURLDefault = "Please enter your Basecamp dashboard URL";

        public const string cBasecampCreateProjectName = "BasecampCreateProject";
        public const string cBasecampCreateProjectDefault = "Create Project";

        public const string cBuildEstimatesFromScheduleName = "BuildEstimatesFromSchedule";
        public const string cBuildEstimatesFromScheduleDefault = "Build Estimates from Schedule";

        /// <summary>
        /// Buttons and check boxes: create subsite, go, stay connected, clear task list and enable
        /// users.
        /// </summary>
        public const string cButtonCreateSubSiteName = "ButtonCreateSubSite";
        public const string cButtonCreateSubSiteDefault = "Create SubSite";

        public const string cButtonGoName = "ButtonGo";
        public const string cButtonGoDefault = "Go";

        public const string cCheckBoxStayConnectedName = "StayConnected";
        public const string cCheckBoxStayConnectedDefault = "Stay Connected";

        public const string cCheckBoxClearTaskListName = "ClearTaskList";
        public const string cCheckBoxClearTaskListDefault = "Clear Task List";

        /// <summary>
        /// This key differs from the collaboration settings key for the same option only by the
        /// case of one letter.
        /// </summary>
        public const string cCheckBoxEnableIntelliganttUsersName = "EnableIntelliganttUsers";
        public const string cCheckBoxEnableIntelliganttUsersDefault = "Enable Intelligantt Users";

        /// <summary>
        /// Local workgroup instruction and label pairs, then browse, create-task-list and
        /// workspace-settings buttons.
        /// </summary>
        public const string cLabelLocalWorkGroupInstructionsName = "LocalWorkGroupInstructions";
        public const string cLabelLocalWorkGroupInstructionsDefault = "Local WorkGroup Instructions";

        public const string cLabelLocalWorkGroupName = "LocalWorkGroup1";
        public const string cLabelLocalWorkGroupDefault = "Local WorkGroup";

        public const string cButtonBrowseNetworksName = "BrowseNetworks";
        public const string cButtonBrowseNetworksDefault = "Browse Networks";

        public const string cButtonCreateTaskListName = "CreateTaskList";
        public const string cButtonCreateTaskListDefault = "Create TaskList";

        public const string cButtonWorkspaceSettingsName = "WorkspaceSettings";
        public const string cButtonWorkspaceSettingsDefault = "WorkspaceSettings";

        public const string cCheckListBoxCurrentMemberName = "CurrentMember";
        public const string cCheckListBoxCurrentMemberDefault = "Current Member";

        public const string cLabelInviteMembersName = "LabelInviteMembers";
        /// <summary>
        /// The default text carries inline &lt;b&gt; tags around its heading. Shown as plain text,
        /// the tags would appear literally.
        /// </summary>
        public const string cLabelInviteMembersDefault = "<b>Current Project Members</b> -- check the people you wish to send an invitation to. You can send anyone an invitation anytime from the main project window.";

        public const string cLabelResourcePoolName = "LabelResourcePool";
        public const string cLabelResourcePoolDefault = "<b>Resource Pool</b> -- add people from your resource pool to this project by checking their name.";

        /// <summary>
        /// From here to the end, the constants are keys only with no defaults. They cover a dialog
        /// title, prompt buttons, status and reporter texts, a menu copy key and log viewer keys.
        /// </summary>
        public const string cProjectLinkDialogTitleName = "ProjectLinkDialogTitle";
        public const string cPromptWithBoolOKName = "PromptWithBoolOK";
        public const string cPromptWithBoolYesName = "PromptWithBoolYes";
        public const string cPromptWithBoolNoName = "PromptWithBoolNo";
        public const string cPromptWithBoolCancelName = "PromptWithBoolCancel";
        /// <summary>
        /// This key holds "PromptWithBool", the same text as the cPromptWithBool section name, so
        /// the key and the section share a value.
        /// </summary>
        public const string cPromptWithBoolName = "PromptWithBool";
        public const string cStatusFormTitleName = "StatusFormTitle";
        public const string cReporterFormCancelName = "ReporterFormCancel";
        public const string crepErrUnspecifiedName = "repErrUnspecified";
        public const string crepFrmCancelMessageName = "repFrmCancelMessage";
        public const string cMenuCopyName = "MenuCopyName";
        public const string cSynchLogViewerOKName = "SynchLogViewerOKName";
        public const string cSynchLogFieldCaptionName = "SynchLogFieldCaption";

        /// <summary>
        /// Button caption keys for the yes/no confirm box.
        /// </summary>
        public const string cYesNoConfirmBoxYesCaptionName = "YesNoConfirmBoxYesCaption";
        public const string cYesNoConfirmBoxNoCaptionName = "YesNoConfirmBoxNoCaption";

        /// <summary>
        /// Confirm captions: do-not-remind, share, manage resources, republish, resubscribe,
        /// privatize, notify sync and local save with sync.
        /// </summary>
        public const string cDoNotRemindMeCaptionName = "DoNotRemindMeCaption";
        public const string cShareProjectConfirmCaptionName = "ShareProjectConfirmCaption";
        public const string cManageResourcesConfirmCaptionName = "ManageResourcesConfirmCaption";
        public const string cRePublishConfirmCaptionName = "RePublishConfirmCaption";
        public const string cReSubscribeConfirmCaptionName = "ReSubscribeConfirmCaption";
        public const string cPrivatizeConfirmCaptionName = "PrivatizeConfirmCaption";
        public const string cNotifySyncConfirmCaptionName = "NotifySyncConfirmCaption";
        public const string cLocalSaveWithSyncConfirmCaptionName = "LocalSaveWithSyncConfirmCaption";
        /// <summary>
        /// Keys beginning "yn" are window titles and captions that group with the confirm captions
        /// above, with one check-box caption among them.
        /// </summary>
        public const string cynSynchWindowTitleName = "ynSynchWindowTitle";
        public const string cCheckboxSynchPostSaveCaptionName = "CheckboxSynchPostSaveCaption";
        public const string cynMultiProjectSynchCaptionName = "ynMultiProjectSynchCaption";
        public const string cynSaveProjectWindowTitleName = "ynSaveProjectWindowTitle";
        public const string cynSaveMultiProjectWindowTitleName = "ynSaveMultiProjectWindowTitle";
        public const string cynManageResourcesWindowTitleName = "ynManageResourcesWindowTitle";
        public const string cynResubscribeWindowTitleName = "ynResubscribeWindowTitle";
        public const string cynPrivatizeWindowTitleName = "ynPrivatizeWindowTitle";
        public const string cynMSProjectSynchCaptionName = "ynMSProjectSynchCaption";
        /// <summary>
        /// This final window-title key pairs with the caption key just above it by sharing the same
        /// stem.
        /// </summary>
        public const string cynMSProjectSynchWindowTitleName = "ynMSProjectSynchWindowTitle";
        #endregion
    }
}
