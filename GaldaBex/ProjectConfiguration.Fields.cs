/*
 * Holds the default English text for the project view's commands, tooltips, filter and time-scale
 * menu entries, task, time sheet, resource and dependency column headers, and names given to new
 * items, plus the TaskFilters enum that numbers the task filters. Each field is private, static
 * and neither const nor readonly, so any code of the partial ProjectConfiguration class can
 * replace a label at run time. A replaced value is seen by every instance of the class in the
 * process. The initialisers run once, before the type is first used, so these values are what
 * callers see until something reassigns them.
 */
using System;
using System.Windows.Forms;

namespace GaldaBex
{
    public partial class ProjectConfiguration : BaseConfiguration
    {
        /// <summary>
        /// Toolbar commands come in pairs: a short caption field and a matching ...ToolTip field.
        /// Each pair is two independent strings, so renaming a caption leaves its tooltip text
        /// unchanged and the tooltip must be edited separately.
        /// </summary>
        private static string sCommandSave = "Save";
        /// <summary>
        /// The toolbar tooltips in this group all describe the action as applying to every active
        /// project, not to a selection; the editing commands further down speak of the current
        /// selection instead.
        /// </summary>
        private static string sCommandSaveToolTip = "Save all active projects";
        private static string sCommandSynchronize = "Synchronize";
        private static string sCommandSynchronizeToolTip = "Synchronize all active projects";
        private static string sCommandPrint = "Print";
        /// <summary>
        /// Print and Export are described as producing one job or one destination for all active
        /// projects, unlike Save or BackUp.
        /// </summary>
        private static string sCommandPrintToolTip = "Print all active projects to one print job";
        private static string sCommandUnshare = "UnShare";
        private static string sCommandUnshareToolTip = "UnShare all active projects";
        private static string sCommandReport = "Report";
        private static string sCommandReportToolTip = "Report progress of all active projects";
        private static string sCommandExport = "Export";
        private static string sCommandExportToolTip = "Export all active projects to one destination";
        /// <summary>
        /// The caption is "BackUp" with a capital U. Code that compares captions by text must use
        /// this exact casing, because ordinary string equality in C# is case-sensitive.
        /// </summary>
        private static string sCommandBackUp = "BackUp";
        private static string sCommandBackUpToolTip = "BackUp all active projects";

        /// <summary>
        /// The task and milestone insert commands form two parallel sets of five: above, linked
        /// above, sub, below and linked below. Each set has a caption and a tooltip for every
        /// position.
        /// </summary>
        private static string sCommandInsertTaskAbove = "Insert Task Above";
        private static string sCommandInsertTaskAboveToolTip = "Insert Task Above the current selection";
        private static string sCommandInsertTaskAboveLinked = "Insert Linked Task Above";
        /// <summary>
        /// This tooltip text is identical to the one for the unlinked insert above. Both are
        /// separate fields, so one can be changed without affecting the other.
        /// </summary>
        private static string sCommandInsertTaskAboveLinkedToolTip = "Insert Task Above the current selection";
        private static string sCommandInsertTaskSub = "Insert Task Sub";
        private static string sCommandInsertTaskSubToolTip = "Insert a Sub Task to the current selection";
        private static string sCommandInsertTaskBelow = "Insert Task Below";
        private static string sCommandInsertTaskBelowToolTip = "Insert Task Below the current selection";
        private static string sCommandInsertTaskBelowLinked = "Insert Linked Task Below";
        private static string sCommandInsertTaskBelowLinkedToolTip = "Insert Linked Task Below the current selection";

        /// <summary>
        /// The milestone group mirrors the task group one field for one field, with "Milestone" in
        /// place of "Task".
        /// </summary>
        private static string sCommandInsertMilestoneAbove = "Insert Milestone Above";
        private static string sCommandInsertMilestoneAboveToolTip = "Insert Milestone Above the current selection";
        private static string sCommandInsertMilestoneAboveLinked = "Insert Linked Milestone Above";
        private static string sCommandInsertMilestoneAboveLinkedToolTip = "Insert Linked Milestone Above the current selection";
        private static string sCommandInsertMilestoneSub = "Insert Milestone Sub";
        private static string sCommandInsertMilestoneSubToolTip = "Insert a Sub Milestone to the current selection";
        private static string sCommandInsertMilestoneBelow = "Insert Milestone Below";
        private static string sCommandInsertMilestoneBelowToolTip = "Insert Milestone Below the current selection";
        private static string sCommandInsertMilestoneBelowLinked = "Insert Linked Milestone Below";
        private static string sCommandInsertMilestoneBelowLinkedToolTip = "Insert Linked Milestone Below the current selection";

        /// <summary>
        /// Browse Task and Mark Task Complete have no ...ToolTip field, unlike most captions around
        /// them.
        /// </summary>
        private static string sCommandBrowseTask = "Browse Task";
        private static string sCommandMarkTaskComplete = "Mark Task Complete";
        /// <summary>
        /// Outdent and Indent act on the current selection, as their tooltips say, rather than on
        /// all active projects.
        /// </summary>
        private static string sCommandOutdent = "Outdent";
        private static string sCommandOutdentToolTip = "Outdent the current selection";
        private static string sCommandIndent = "Indent";
        private static string sCommandIndentToolTip = "Indent the current selection";
        /// <summary>
        /// Undo is the only editing command here whose tooltip refers to the last operation rather
        /// than to the selection.
        /// </summary>
        private static string sCommandUndo = "Undo";
        private static string sCommandUndoToolTip = "Undo the last operation";
        /// <summary>
        /// Cut, Copy and Delete tooltips all state that the selection's children are included.
        /// Paste's tooltip speaks of tasks and children taken from the clipboard.
        /// </summary>
        private static string sCommandCut = "Cut";
        private static string sCommandCutToolTip = "Cut the current selection and all of its children";
        private static string sCommandCopy = "Copy";
        private static string sCommandCopyToolTip = "Copy the current selection and all of its children";
        private static string sCommandPaste = "Paste";
        private static string sCommandPasteToolTip = "Paste the tasks and its children stored in the clipboard";
        private static string sCommandDelete = "Delete";
        private static string sCommandDeleteToolTip = "Delete the current selection and all of its children";
        /// <summary>
        /// Expand All and Collapse All refer to summary tasks, the same kind of row that the Show
        /// Summary Tasks Only filter selects.
        /// </summary>
        private static string sCommandExpandAll = "Expand All";
        private static string sCommandExpandAllToolTip = "Expand All all summary tasks";
        private static string sCommandCollapseAll = "Collapse All";
        private static string sCommandCollapseAllToolTip = "Collapse All all summary tasks";
        /// <summary>
        /// Prev Unread and Next Unread move between unread tasks and milestones. The Unread column
        /// header further down uses the separate field sUnread.
        /// </summary>
        private static string sCommandPrevUnread = "Prev Unread";
        private static string sCommandPrevUnreadToolTip = "Move to the Previous Unread task or milestone";
        private static string sCommandNextUnread = "Next Unread";
        private static string sCommandNextUnreadToolTip = "Move to the Next Unread task or milestone";
        /// <summary>
        /// The Show ... entries from here to Show Tasks and Milestones are filter captions with no
        /// tooltips. TaskFilters below assigns numbers to the filters, but its members are not tied
        /// to these strings by the code in this document.
        /// </summary>
        private static string sCommandShowAll = "Show All";
        private static string sCommandShowToDoTasks = "Show To Do Tasks";

        /// <summary>
        /// Week-based filter captions use an apostrophe in "Week's". Text comparisons against them
        /// must include it.
        /// </summary>
        private static string sCommandShowThisWeeksTasks = "Show This Week's Tasks";
        private static string sCommandShowNextWeeksTasks = "Show Next Week's Tasks";

        /// <summary>
        /// Each Show ... caption below is an independent string field. Changing one label here does
        /// not rename the matching TaskFilters member or alter its number.
        /// </summary>
        private static string sCommandShowLateTasks = "Show Late Tasks";
        private static string sCommandShowBlockedTasks = "Show Blocked Tasks";
        private static string sCommandShowIncompleteTasks = "Show Incomplete Tasks";
        private static string sCommandShowOnTrackTasks = "Show On Track Tasks";
        private static string sCommandShowCompletedTasks = "Show Completed Tasks";
        private static string sCommandShowOverbookedTasks = "Show Overbooked Tasks";
        private static string sCommandShowOverBudgetTasks = "Show Over Budget Tasks";
        private static string sCommandShowUnderBudgetTasks = "Show Under Budget Tasks";
        private static string sCommandShowUpdatedTasks = "Show Updated Tasks";
        private static string sCommandShowTasksWithContent = "Show Tasks With Content";
        private static string sCommandShowTasksWithHyperlinks = "Show Tasks With Hyperlinks";
        /// <summary>
        /// Show Summary Tasks Only, Show Tasks Only, Show Milestones Only and Show Tasks and
        /// Milestones select by row kind rather than by status.
        /// </summary>
        private static string sCommandShowSummaryTasksOnly = "Show Summary Tasks Only";
        private static string sCommandShowTasksOnly = "Show Tasks Only";
        private static string sCommandShowMilestonesOnly = "Show Milestones Only";
        private static string sCommandShowTasksAndMilestones = "Show Tasks and Milestones";
        /// <summary>
        /// sCommandResourceFilter and sCommandResourceFilterEveryone start with the same text,
        /// "Everyone". They are still two fields, so assigning one leaves the other at its old
        /// value.
        /// </summary>
        private static string sCommandResourceFilter = "Everyone";
        private static string sCommandResourceFilterEveryone = "Everyone";
        /// <summary>
        /// sCommandScale starts as "Days", while the scale options below read "In Days" and so on.
        /// A plain text comparison between sCommandScale and sCommandScaleDays is therefore false
        /// with these defaults.
        /// </summary>
        private static string sCommandScale = "Days";
        /// <summary>
        /// Six scale options are listed from the finest, hours, to the coarsest, years.
        /// </summary>
        private static string sCommandScaleHours = "In Hours";
        private static string sCommandScaleDays = "In Days";
        private static string sCommandScaleWeeks = "In Weeks";
        private static string sCommandScaleMonths = "In Months";
        private static string sCommandScaleQuarters = "In Quarters";
        private static string sCommandScaleYears = "In Years";

        // shared resource page
        private static string sResourceMember = "Member?";
        /// <summary>
        /// Resource page headers are kept apart from the task column headers. sResourceAssigned and
        /// sAssigned both start as "Assigned" but are changed independently.
        /// </summary>
        private static string sResourceAssigned = "Assigned";
        /// <summary>
        /// sResourceDisplayName and sResourceUser both default to "User", so two columns using them
        /// would show the same heading until one is reassigned.
        /// </summary>
        private static string sResourceDisplayName = "User";
        private static string sResourceUser = "User";
        private static string sResourceInitials = "Initials";
        private static string sResourceEmailAddress = "Email";
        private static string sResourceRole = "Role";
        private static string sResourceAutoNotify = "Auto Notify";
        /// <summary>
        /// Effort, Work, Estimated Work and Actual Work are resource page headers. Their task page
        /// counterparts are sWork, sWorkEstimate and sWorkActual further down.
        /// </summary>
        private static string sResourceEffort = "Effort";
        private static string sResourceWork = "Work";
        private static string sResourceWorkEstimate = "Estimated Work";
        private static string sResourceWorkActual = "Actual Work";
        private static string sResourceRate = "Rate";

        /// <summary>
        /// The seven day names are declared Sunday through Saturday, the same order as
        /// System.DayOfWeek, where Sunday is 0 and Saturday is 6.
        /// </summary>
        private static string sResourceSunday = "Sunday";
        private static string sResourceMonday = "Monday";
        private static string sResourceTuesday = "Tuesday";
        private static string sResourceWednesday = "Wednesday";
        private static string sResourceThursday = "Thursday";
        private static string sResourceFriday = "Friday";
        private static string sResourceSaturday = "Saturday";

        /// <summary>
        /// Subscribed On and Synchronized On are date column headers on the resource page.
        /// </summary>
        private static string sResourceSubscribedOn = "Subscribed On";
        private static string sResourceSynchronizedOn = "Synchronized On";

        // defaults for data
        private static string sNewProject = "New Project";

        /// <summary>
        /// These are default names for new tasks and milestones. They sit beside sNewProject and
        /// sNewResource as starting text for new data, not as UI labels.
        /// </summary>
        private static string sNewTask = "New Task";
        private static string sNewMilestone = "New Milestone";

        private static string sNewResource = "New Resource";
        /// <summary>
        /// "NR" is the initials of the default resource name. If sNewResource is changed, this
        /// value stays as it is until it is assigned separately.
        /// </summary>
        private static string sNewResourceInitials = "NR";

        // Resource commands and buttons
        private static string sResourceShowSelectedToolTip = "Show assignments for the selected task";
        /// <summary>
        /// The two resource Show tooltips differ only in whether the selected task's children are
        /// included. The time sheet tooltips below follow the same pattern.
        /// </summary>
        private static string sResourceShowChildrenToolTip = "Show assignments for the selected task and its children";
        /// <summary>
        /// Despite the Command prefix, these values are full sentences, closer to tooltip text than
        /// to short captions.
        /// </summary>
        private static string sCommandAddDomainMemberToWorkspace = "Add a Member From People Pool";
        private static string sCommandAddWorkspaceMemberToDomain = "Add a Resource From People pool";
        private static string sCommandResourceInvite = "Invite Members To The Workspace";
        private static string sCommandNewResource = "Create A New Resource";
        private static string sCommandResourceRemove = "Remove The Current Member or Resource From Workspace";
        private static string sCommandResourceMerge = "Merge Two Resources";
        private static string sCommandResourceConfigure = "Configure Display of String of Member Controls";

        /// <summary>
        /// The dialog size is held as two plain ints, height then width. This is the reverse of the
        /// (width, height) order of System.Drawing.Size, so check the order when building a size
        /// from them.
        /// </summary>
        private static int sTaskDialogHeight = 352;
        private static int sTaskDialogWidth = 315;

        // Settings
        private static string sColumnInfo = "";

        // Standard Task Columns
        /// <summary>
        /// Every label lives in a static field, so one set of values is shared by the whole
        /// process. A field keeps its value below until a setter or the XML load assigns it.
        /// </summary>
        private static string sUnread = "Unread";
        /// <summary>
        /// Column headers in this region are plain display text. Code that looks a column up by its
        /// header text depends on whatever value the field holds at that moment.
        /// </summary>
        private static string sStatus = "Status";
        /// <summary>
        /// sPriority is the column header. The four values after it start as the priority levels in
        /// rising order, Low, Normal, Important, Critical.
        /// </summary>
        private static string sPriority = "Priority";
        private static string sPriorityLow = "Low";
        private static string sPriorityNormal = "Normal";
        private static string sPriorityImportant = "Important";
        private static string sPriorityCritical = "Critical";
        /// <summary>
        /// sID and sLinkID both start as "ID" but belong to different grids, task columns and
        /// dependency columns, and are changed independently.
        /// </summary>
        private static string sID = "ID";
        private static string sOrdinal = "Ordinal";
        /// <summary>
        /// WBS and Parent WBS are separate headers. Parent WBS is a second column, not a prefix of
        /// the first.
        /// </summary>
        private static string sWBS = "WBS";
        private static string sParentWBS = "Parent WBS";
        private static string sAssociations = "Associations";
        private static string sWorkspaceName = "Workspace";
        private static string sDisplayName = "Display Name";
        private static string sAssigned = "Assigned";
        /// <summary>
        /// Start, finish, duration, work and cost each come as a group of base, Estimated, Actual
        /// and Variance headers. Duration, work and resource cost also have a remaining value.
        /// </summary>
        private static string sDateStart = "Date Start";
        private static string sDateStartEstimate = "Estimated Start";
        private static string sDateStartActual = "Actual Start";
        private static string sDateStartVariance = "Start Variance";
        private static string sDateFinish = "Date Finish";
        private static string sDateFinishEstimate = "Estimated Finish";
        private static string sDateFinishActual = "Actual Finish";
        private static string sDateFinishVariance = "Finish Variance";
        /// <summary>
        /// "IW" is a short header for the include-weekends column, much shorter than the other
        /// headers around it.
        /// </summary>
        private static string sIncludeWeekends = "IW";
        private static string sDuration = "Duration";
        private static string sDurationEstimate = "Estimated Duration";
        private static string sDurationActual = "Actual Duration";
        private static string sDurationRemaining = "Remaining Duration";
        private static string sDurationVariance = "Duration Variance";
        /// <summary>
        /// sWorkRemaining and sWorkRemain both start as "Work Remaining". Two columns using them
        /// would share a heading until one field is reassigned.
        /// </summary>
        private static string sWork = "Work";
        private static string sWorkEstimate = "Estimated Work";
        private static string sWorkActual = "Actual Work";
        private static string sWorkRemaining = "Work Remaining";
        private static string sWorkVariance = "Work Variance";
        private static string sWorkReported = "Work Reported";
        private static string sWorkComplete = "Work Complete";
        private static string sWorkRemain = "Work Remaining";
        /// <summary>
        /// Two percent-complete headers are kept apart, one measured by duration and one by work.
        /// </summary>
        private static string sPercentCompleteDuration = "% Duration";
        private static string sPercentCompleteWork = "% Work";
        private static string sIsMilestone = "Is Milestone";
        private static string sNotes = "Notes";
        /// <summary>
        /// The My ... headers hold the current user's share of work and cost, next to the totals
        /// for the whole task.
        /// </summary>
        private static string sMyWork = "My Work";
        private static string sMyWorkEstimate = "My Work Estimate";
        private static string sMyWorkActual = "My Work Actual";
        private static string sMyWorkVariance = "My Work Variance";
        private static string sCost = "Cost";
        private static string sCostEstimate = "Estimated Cost";
        private static string sCostActual = "Actual Cost";
        private static string sCostVariance = "Cost Variance";
        /// <summary>
        /// Resource cost headers add a Remaining entry that the plain and My cost groups do not
        /// have.
        /// </summary>
        private static string sCostResource = "Resource Cost";
        private static string sCostResourceEstimate = "Resource Estimated Cost";
        private static string sCostResourceActual = "Resource Actual Cost";
        private static string sCostResourceVariance = "Resource Cost Variance";
        private static string sCostResourceRemaining = "Resource Remaining Cost";
        private static string sMyCost = "My Cost";
        private static string sMyCostEstimate = "My Estimated Cost";
        private static string sMyCostActual = "My Actual Cost";
        private static string sMyCostVariance = "My Cost Variance";

        /// <summary>
        /// The numbered custom columns come in fixed blocks: ten for each cost group, thirty text,
        /// twenty number, ten date-time and twenty flag fields. Adding another means declaring a
        /// new field, since none of these are arrays.
        /// </summary>
        private static string sCost1 = "Cost 1";
        private static string sCost2 = "Cost 2";
        private static string sCost3 = "Cost 3";
        private static string sCost4 = "Cost 4";
        private static string sCost5 = "Cost 5";
        private static string sCost6 = "Cost 6";
        private static string sCost7 = "Cost 7";
        private static string sCost8 = "Cost 8";
        private static string sCost9 = "Cost 9";
        private static string sCost10 = "Cost 10";

        /// <summary>
        /// Each numbered estimate, actual and variance header lines up with the Cost 1 to Cost 10
        /// header of the same number.
        /// </summary>
        private static string sCostEstimate1 = "Estimated Cost 1";
        private static string sCostEstimate2 = "Estimated Cost 2";
        private static string sCostEstimate3 = "Estimated Cost 3";
        private static string sCostEstimate4 = "Estimated Cost 4";
        private static string sCostEstimate5 = "Estimated Cost 5";
        private static string sCostEstimate6 = "Estimated Cost 6";
        private static string sCostEstimate7 = "Estimated Cost 7";
        private static string sCostEstimate8 = "Estimated Cost 8";
        private static string sCostEstimate9 = "Estimated Cost 9";
        private static string sCostEstimate10 = "Estimated Cost 10";

        private static string sCostActual1 = "Actual Cost 1";
        private static string sCostActual2 = "Actual Cost 2";
        private static string sCostActual3 = "Actual Cost 3";
        private static string sCostActual4 = "Actual Cost 4";
        private static string sCostActual5 = "Actual Cost 5";
        private static string sCostActual6 = "Actual Cost 6";
        private static string sCostActual7 = "Actual Cost 7";
        private static string sCostActual8 = "Actual Cost 8";
        private static string sCostActual9 = "Actual Cost 9";
        private static string sCostActual10 = "Actual Cost 10";

        private static string sCostVariance1 = "Cost Variance 1";
        private static string sCostVariance2 = "Cost Variance 2";
        private static string sCostVariance3 = "Cost Variance 3";
        private static string sCostVariance4 = "Cost Variance 4";
        private static string sCostVariance5 = "Cost Variance 5";
        private static string sCostVariance6 = "Cost Variance 6";
        private static string sCostVariance7 = "Cost Variance 7";
        private static string sCostVariance8 = "Cost Variance 8";
        private static string sCostVariance9 = "Cost Variance 9";
        private static string sCostVariance10 = "Cost Variance 10";

        // Additonal Free Text Fields
        private static string sText1 = "Text 1";
        /// <summary>
        /// Spacing in the numbered text headers varies. Some read "Text 11" and others "Text12", so
        /// text lookups must match each value exactly rather than build the name from a number.
        /// </summary>
        private static string sText2 = "Text 2";
        private static string sText3 = "Text 3";
        private static string sText4 = "Text 4";
        private static string sText5 = "Text 5";
        private static string sText6 = "Text 6";
        private static string sText7 = "Text 7";
        private static string sText8 = "Text 8";
        private static string sText9 = "Text 9";
        private static string sText10 = "Text 10";
        private static string sText11 = "Text 11";
        private static string sText12 = "Text12";

        /// <summary>
        /// Text 13 to Text 30 continue the free text set. Only Text 24 and Text 25 keep the space
        /// in this run.
        /// </summary>
        private static string sText13 = "Text13";
        private static string sText14 = "Text14";
        private static string sText15 = "Text15";
        private static string sText16 = "Text16";
        private static string sText17 = "Text17";
        private static string sText18 = "Text18";
        private static string sText19 = "Text19";
        private static string sText20 = "Text20";
        private static string sText21 = "Text21";
        private static string sText22 = "Text22";
        private static string sText23 = "Text23";
        private static string sText24 = "Text 24";
        private static string sText25 = "Text 25";
        private static string sText26 = "Text26";
        private static string sText27 = "Text27";
        private static string sText28 = "Text28";
        private static string sText29 = "Text29";
        private static string sText30 = "Text30";
        
        /// <summary>
        /// Number headers follow the "Number n" pattern. As with the text headers, each value
        /// should be read from its own field rather than rebuilt from its index.
        /// </summary>
        private static string sNumber1 = "Number 1";
        private static string sNumber2 = "Number 2";
        private static string sNumber3 = "Number 3";
        private static string sNumber4 = "Number 4";
        private static string sNumber5 = "Number 5";
        private static string sNumber6 = "Number 6";
        private static string sNumber7 = "Number 7";
        private static string sNumber8 = "Number 8";
        private static string sNumber9 = "Number 9";
        private static string sNumber10 = "Number 10";
        private static string sNumber11 = "Number 11";
        private static string sNumber12 = "Number 12";
        private static string sNumber13 = "Number 13";
        private static string sNumber14 = "Number1 14";
        private static string sNumber15 = "Number 15";
        private static string sNumber16 = "Number 16";
        private static string sNumber17 = "Number 17";
        private static string sNumber18 = "Number 18";
        private static string sNumber19 = "Number 19";
        private static string sNumber20 = "Number 20";

        /// <summary>
        /// Date-time headers run from 1 to 10, all written as "DateTime n" with a space.
        /// </summary>
        private static string sDateTime1 = "DateTime 1";
        private static string sDateTime2 = "DateTime 2";
        private static string sDateTime3 = "DateTime 3";
        private static string sDateTime4 = "DateTime 4";
        private static string sDateTime5 = "DateTime 5";
        private static string sDateTime6 = "DateTime 6";
        private static string sDateTime7 = "DateTime 7";
        private static string sDateTime8 = "DateTime 8";
        private static string sDateTime9 = "DateTime 9";
        private static string sDateTime10 = "DateTime 10";

        /// <summary>
        /// Flag headers run from 1 to 20 with no space between the word and the number.
        /// </summary>
        private static string sFlag1 = "Flag1";
        private static string sFlag2 = "Flag2";
        private static string sFlag3 = "Flag3";
        private static string sFlag4 = "Flag4";
        private static string sFlag5 = "Flag5";
        private static string sFlag6 = "Flag6";
        private static string sFlag7 = "Flag7";
        private static string sFlag8 = "Flag8";
        private static string sFlag9 = "Flag9";
        private static string sFlag10 = "Flag10";
        private static string sFlag11 = "Flag11";
        private static string sFlag12 = "Flag12";
        private static string sFlag13 = "Flag13";
        private static string sFlag14 = "Flag14";
        private static string sFlag15 = "Flag15";
        private static string sFlag16 = "Flag16";
        private static string sFlag17 = "Flag17";
        private static string sFlag18 = "Flag18";
        private static string sFlag19 = "Flag19";
        private static string sFlag20 = "Flag20";
        
        // Time Sheet Columns
        private static string sTimeSheetHours = "Hours";
        /// <summary>
        /// Time sheet entries record who reported, edited and approved them, each with a time, a
        /// person and notes, plus the hours and a start and finish time.
        /// </summary>
        private static string sTimeSheetReportedOn = "Reported On";
        private static string sTimeSheetReportedBy = "Reported By";
        private static string sTimeSheetReporterNotes = "Reporter Notes";
        private static string sTimeSheetEditedOn = "Edited On";
        private static string sTimeSheetEditedBy = "Edited By";
        private static string sTimeSheetEditorNotes = "Editor Notes";
        private static string sTimeSheetDateStart = "Start Time";
        private static string sTimeSheetDateFinish = "Finish Time";
        private static string sTimeSheetApprovedOn = "Approved On";
        private static string sTimeSheetApprovedBy = "Approved By";
        private static string sTimeSheetApproverNotes = "Approver Notes";

        // Time Sheet Tooltips
        private static string sTimeSheetShowSelectedToolTip = "Show timesheets for the selected task";
        /// <summary>
        /// These time sheet tooltips match the resource tooltips in wording and in the selected
        /// versus children split.
        /// </summary>
        private static string sTimeSheetShowChildrenToolTip = "Show timesheets for the selected task and its children";
        private static string sTimeSheetAddToolTip = "Add a new timesheet for the selected task";
        private static string sTimeSheetDeleteToolTip = "Remove the selected timesheet";
        private static string sTimeSheetConfigureToolTip = "Configure the display";

        // Dependency Columns
        private static string sLinkID = "ID";
        /// <summary>
        /// Dependency columns name both ends of a link, its type and its lead and lag. They are
        /// separate from the task column headers even where the text is the same.
        /// </summary>
        private static string sLinkPredecessor = "Predecessor";
        private static string sLinkSuccessor = "Successor";
        private static string sLinkType = "Type";
        private static string sLinkLead = "Lead";
        private static string sLinkLag = "Lag";

        // Dependency Tooltips
        private static string sAddDependenciesToolTip = "Add";
        /// <summary>
        /// The dependency tooltips are single words, the same text as the button actions they
        /// describe.
        /// </summary>
        private static string sDeleteDependenciesToolTip = "Delete";
        private static string sConfigureDependenciesToolTip = "Configure";

        // Duration Validation
        private static string[] sDurationUnitAbbreviations = new string[] { "", "%", "s", "m", "h", "d", "w", "M", "Q", "Y" }; 
       
        /// <summary>
        /// Numbers the task filters from 0 to 20 with no gaps. The values are explicit, so
        /// reordering members keeps each number. Casting an int outside 0–20 gives an undefined
        /// TaskFilters value without any error. Code outside the class refers to it as
        /// ProjectConfiguration.TaskFilters.
        /// </summary>
        public enum TaskFilters
        {
            /// <summary>
            /// 0 is also the value of a TaskFilters field that has never been set, so an unassigned
            /// filter reads as Unknown.
            /// </summary>
            Unknown = 0,
            /// <summary>
            /// AllTasks is 1, not 0, so a default-initialised value never means "all".
            /// </summary>
            AllTasks = 1,
            ToDo = 2,
            MyTasks = 3,
            Unread = 4,
            ThisWeeksTasks = 5,
            NextWeeksTasks = 6,
            /// <summary>
            /// The members from Late through Complete filter by schedule or completion state.
            /// Entries 12 to 16 filter by budget, booking or attached content.
            /// </summary>
            Late = 7,               
            Blocked = 8,            
            Incomplete = 9,          
            OnTrack = 10,            
            Complete = 11,           
            OverBudget = 12,         
            UnderBudget = 13,        
            OverBooked = 14,         
            WithContent = 15,       
            WithHyperlink = 16,     
            /// <summary>
            /// The last four members filter by row kind, the same split the matching Show ...
            /// captions describe.
            /// </summary>
            SummaryOnly=17,      
            TasksOnly=18,      
            MilestonesOnly=19, 
            TasksAndMilestones=20   
        }
    }
}
