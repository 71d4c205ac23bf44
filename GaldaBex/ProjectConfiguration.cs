/*
 * Holds only compile-time constants for ProjectConfiguration, a serializable class derived from
 * BaseConfiguration: a private set of XML element names and a namespace string, four integer
 * priority levels spaced 200 apart, and many public string pairs grouped by UI area. The areas are
 * toolbar commands, task and milestone insertion, view filters, time scales, resource fields, task
 * grid columns, timesheet columns and dependency columns. Most pairs couple a short key ending in
 * Name with a readable label ending in Default, and many commands add a ToolTipName and
 * ToolTipDefault pair. Every member is const, and so implicitly static, so there is no instance
 * state and no call order, and serializing an instance writes none of these values. Public
 * constants are copied into the compiled code of each assembly that reads them, so a changed value
 * reaches such an assembly only after it is rebuilt.
 */
using System;

namespace GaldaBex
{
	/// <summary>
	/// ProjectConfiguration contains ALL the properties that control the Project Management UI,
	/// including: commands, menu items, and grid columns. The class is designed to work intimately
	/// with the BrineTix website. So, adding and changing values requires collaboration.
	/// </summary>
	/// <remarks>
	///		You can ignore most of the PropertyMessageXXX structures, unless you need to 
	/// represent collections (like ListOfStrings, and ListOfIntegers) and collections of 
	/// structures(like ListOfPropertyMessageNumbers stored in PropertyMessageNumbers).
	/// In this case you'll need to run some x-copy (CTRL-C, CTRL-V) with editing to create lists.
	/// 
	///		The brinetix namespace allow the BrineTix site to know what you want 
	/// in the UI. In this way the UI gets better as each version comes out, while you can 
	/// stick with the tried and true settings you are comfortable with. You can also 
	/// reverse the above, with the site providing the defaults, and your configuration 
	/// describing any differences in defaults. Doing this allows sharing your settings 
	/// between people.
	/// </remarks>
	/// <seealso cref="GaldaBex.BaseConfiguration"/>
	[Serializable]
	public partial class ProjectConfiguration : BaseConfiguration
	{
		#region XmlTags
		/// <summary>
		/// These tag strings are private, so only members of ProjectConfiguration can name them,
		/// and as constants they are inlined wherever they are used. If they serve as XML element
		/// or namespace names, changing one changes the text that a document must carry to match,
		/// so XML produced with the old text would no longer line up.
		/// </summary>
		private const string cNamespaceURI			= "http://www.brinetix.com/ProjectConfiguration";
		/// <summary>
		/// The root tag is spelled exactly like the class name but is a literal rather than
		/// nameof(ProjectConfiguration), so renaming the class leaves this string, and anything
		/// built from it, unchanged.
		/// </summary>
		private const string cProjectConfiguration	= "ProjectConfiguration";
		/// <summary>
		/// The five section tags share their names with the UI areas the public constants below are
		/// grouped into: menu, resource grid, task grid, timesheet and dependencies.
		/// </summary>
		private const string cMenu					= "Menu";
		private const string cResourceGrid			= "ResourceGrid";
		private const string cTaskGrid				= "TaskGrid";
		private const string cTimeSheet				= "TimeSheet";
		private const string cDependencies			= "Dependencies";
		#endregion XmlTags

		#region ConstantPriorityValues
		/// <summary>
		/// The four priority levels are plain ints in ascending order with gaps of 200, so
		/// comparing numerically gives Low (200) &lt; Normal (400) &lt; Important (600) &lt;
		/// Critical (800). Sorting ascending by this value puts Low first and Critical last, and a
		/// value such as 500 falls strictly between Normal and Important without equalling any
		/// named level.
		/// </summary>
		public const int PriorityLowValue		= 200;
		public const int PriorityNormalValue	= 400;
		public const int PriorityImportantValue	= 600;
		public const int PriorityCriticalValue	= 800;
		#endregion ConstantPriorityValues

		#region ConstantMenuValues
		/// <summary>
		/// Each toolbar command here has four strings: a key in ...Name, its label in ...Default,
		/// and a second key and text pair for its tooltip. The keys follow no single pattern: Save,
		/// Unshare and BackUp have no Command prefix, while Synchronize, Print, Report and Export
		/// do. Anything that refers to a key must therefore use the exact stored value, not one
		/// inferred from the constant's identifier.
		/// </summary>
		public const string cCommandSaveName							= "Save"; 
		public const string cCommandSaveDefault							= "Save";
		public const string cCommandSaveToolTipName						= "SaveToolTip";
		public const string cCommandSaveToolTipDefault					= "Save all active projects";
		public const string cCommandSynchronizeName						= "CommandSynchronize"; 
		public const string cCommandSynchronizeDefault					= "Synchronize";
		public const string cCommandSynchronizeToolTipName				= "CommandSynchronizeToolTip";
		public const string cCommandSynchronizeToolTipDefault			= "Synchronize all active projects";
		public const string cCommandPrintName							= "CommandPrint"; 
		public const string cCommandPrintDefault						= "Print";
		public const string cCommandPrintToolTipName					= "CommandPrintToolTip";
		public const string cCommandPrintToolTipDefault					= "Print all active projects to one print job";
		/// <summary>
		/// Key and label are independent strings: the key is "Unshare" while the label reads
		/// "UnShare", so changing a label's wording or casing leaves its key untouched.
		/// </summary>
		public const string cCommandUnshareName							= "Unshare"; 
		public const string cCommandUnshareDefault						= "UnShare";
		public const string cCommandUnshareToolTipName					= "UnshareToolTip";
		public const string cCommandUnshareToolTipDefault				= "UnShare all active projects";
		public const string cCommandReportName							= "CommandReport"; 
		public const string cCommandReportDefault						= "Report";
		public const string cCommandReportToolTipName					= "CommandReportToolTip";
		public const string cCommandReportToolTipDefault				= "Report progress of all active projects";
		public const string cCommandExportName							= "CommandExport"; 
		public const string cCommandExportDefault						= "Export";
		public const string cCommandExportToolTipName					= "CommandExportToolTip";
		public const string cCommandExportToolTipDefault				= "Export all active projects to one destination";
		public const string cCommandBackUpName							= "BackUp"; 
		public const string cCommandBackUpDefault						= "BackUp";
		public const string cCommandBackUpToolTipName					= "BackUpToolTip";
		public const string cCommandBackUpToolTipDefault				= "BackUp all active projects";

		/// <summary>
		/// Task insertion has five positions relative to the selection: Above, Above Linked, Sub,
		/// Below and Below Linked, each with the same four-string layout. A Linked key is the plain
		/// key with Linked appended, so InsertTaskAbove becomes InsertTaskAboveLinked.
		/// </summary>
		public const string cCommandInsertTaskAboveName					= "InsertTaskAbove";
		public const string cCommandInsertTaskAboveDefault				= "Insert Task Above";
		public const string cCommandInsertTaskAboveToolTipName			= "InsertTaskAboveToolTip";
		public const string cCommandInsertTaskAboveToolTipDefault		= "Insert Task Above the current selection";
		public const string cCommandInsertTaskAboveLinkedName			= "InsertTaskAboveLinked";
		public const string cCommandInsertTaskAboveLinkedDefault		= "Insert Linked Task Above";
		public const string cCommandInsertTaskAboveLinkedToolTipName	= "InsertTaskAboveLinkedToolTip";
		public const string cCommandInsertTaskAboveLinkedToolTipDefault	= "Insert Linked Task Above the current selection";
		public const string cCommandInsertTaskSubName					= "InsertTaskSub";
		public const string cCommandInsertTaskSubDefault				= "Insert Task Sub";
		public const string cCommandInsertTaskSubToolTipName			= "InsertTaskSubToolTip";
		public const string cCommandInsertTaskSubToolTipDefault			= "Insert a Sub Task to the current selection";
		public const string cCommandInsertTaskBelowName					= "InsertTaskBelow";
		public const string cCommandInsertTaskBelowDefault				= "Insert Task Below";
		public const string cCommandInsertTaskBelowToolTipName			= "InsertTaskBelowToolTip";
		public const string cCommandInsertTaskBelowToolTipDefault		= "Insert Task Below the current selection";
		public const string cCommandInsertTaskBelowLinkedName			= "InsertTaskBelowLinked";
		public const string cCommandInsertTaskBelowLinkedDefault		= "Insert Linked Task Below";
		public const string cCommandInsertTaskBelowLinkedToolTipName	= "InsertTaskBelowLinkedToolTip";
		public const string cCommandInsertTaskBelowLinkedToolTipDefault	= "Insert Linked Task Below the current selection";


		/// <summary>
		/// The milestone block mirrors the task block entry for entry, with Milestone in place of
		/// Task in every key, label and tooltip; InsertTaskSub, for example, pairs with
		/// InsertMilestoneSub. Keeping the blocks parallel takes four matching constants in each
		/// block whenever a position is added to either.
		/// </summary>
		public const string cCommandInsertMilestoneAboveName				= "InsertMilestoneAbove";
		public const string cCommandInsertMilestoneAboveDefault				= "Insert Milestone Above";
		public const string cCommandInsertMilestoneAboveToolTipName			= "InsertMilestoneAboveToolTip";
		public const string cCommandInsertMilestoneAboveToolTipDefault		= "Insert Milestone Above the current selection";
		public const string cCommandInsertMilestoneAboveLinkedName			= "InsertMilestoneAboveLinked";
		public const string cCommandInsertMilestoneAboveLinkedDefault		= "Insert Linked Milestone Above";
		public const string cCommandInsertMilestoneAboveLinkedToolTipName	= "InsertMilestoneAboveLinkedToolTip";
		public const string cCommandInsertMilestoneAboveLinkedToolTipDefault= "Insert Linked Milestone Above the current selection";
		public const string cCommandInsertMilestoneSubName					= "InsertMilestoneSub";
		public const string cCommandInsertMilestoneSubDefault				= "Insert Milestone Sub";
		public const string cCommandInsertMilestoneSubToolTipName			= "InsertMilestoneSubToolTip";
		public const string cCommandInsertMilestoneSubToolTipDefault		= "Insert a Sub Milestone to the current selection";
		public const string cCommandInsertMilestoneBelowName				= "InsertMilestoneBelow";
		public const string cCommandInsertMilestoneBelowDefault				= "Insert Milestone Below";
		public const string cCommandInsertMilestoneBelowToolTipName			= "InsertMilestoneBelowToolTip";
		public const string cCommandInsertMilestoneBelowToolTipDefault		= "Insert Milestone Below the current selection";
		public const string cCommandInsertMilestoneBelowLinkedName			= "InsertMilestoneBelowLinked";
		public const string cCommandInsertMilestoneBelowLinkedDefault		= "Insert Linked Milestone Below";
		public const string cCommandInsertMilestoneBelowLinkedToolTipName	= "InsertMilestoneBelowLinkedToolTip";
		public const string cCommandInsertMilestoneBelowLinkedToolTipDefault= "Insert Linked Milestone Below the current selection";

		/// <summary>
		/// Browse Task and Mark Task Complete have only a key and a label, with no tooltip pair,
		/// and their key constants lack the Name suffix, so a search for ...Name or ...ToolTipName
		/// identifiers will not turn them up.
		/// </summary>
		public const string cCommandBrowseTask					= "CommandBrowseTask";
		public const string cCommandBrowseTaskDefault			= "Browse Task";
		public const string cCommandMarkTaskComplete			= "CommandMarkTaskComplete";
		public const string cCommandMarkTaskCompleteDefault		= "Mark Task Complete";
		/// <summary>
		/// Outdent and Indent use tooltip keys without the Command prefix (OutdentToolTip,
		/// IndentToolTip). Undo, Cut, Paste, Delete, Expand All, Collapse All and the Unread pair
		/// use prefixed keys such as CommandUndoToolTip, so each tooltip key is a separate literal
		/// to check rather than one derived from its command key.
		/// </summary>
		public const string cCommandOutdentName					= "CommandOutdent"; 
		public const string cCommandOutdentDefault				= "Outdent";
		public const string cCommandOutdentToolTipName			= "OutdentToolTip";
		public const string cCommandOutdentToolTipDefault		= "Outdent the current selection";
		public const string cCommandIndentName					= "CommandIndent";
		public const string cCommandIndentDefault				= "Indent";
		public const string cCommandIndentToolTipName			= "IndentToolTip";
		public const string cCommandIndentToolTipDefault		= "Indent the current selection";
		public const string cCommandUndoName					= "CommandUndo";
		public const string cCommandUndoDefault					= "Undo";
		public const string cCommandUndoToolTipName				= "CommandUndoToolTip";
		public const string cCommandUndoToolTipDefault			= "Undo the last operation";
		/// <summary>
		/// The Cut, Copy and Delete tooltips say they act on the selection together with all of its
		/// children, and the Paste tooltip speaks of tasks with their children. These words are
		/// fixed here and change only when these strings are edited.
		/// </summary>
		public const string cCommandCutName						= "CommandCut";
		public const string cCommandCutDefault					= "Cut";
		public const string cCommandCutToolTipName				= "CommandCutToolTip";
		public const string cCommandCutToolTipDefault			= "Cut the current selection and all of its children";
		public const string cCommandCopyName					= "CommandCopy";
		public const string cCommandCopyDefault					= "Copy";
		public const string cCommandCopyToolTipName				= "CommandCopyToolTipName";
		public const string cCommandCopyToolTipDefault			= "Copy the current selection and all of its children";
		public const string cCommandPasteName					= "CommandPaste";
		public const string cCommandPasteDefault				= "Paste";
		public const string cCommandPasteToolTipName			= "CommandPasteToolTip";
		public const string cCommandPasteToolTipDefault			= "Paste the tasks and its children stored in the clipboard";
		public const string cCommandDeleteName					= "CommandDelete";
		public const string cCommandDeleteDefault				= "Delete";
		public const string cCommandDeleteToolTipName			= "CommandDeleteToolTip";
		public const string cCommandDeleteToolTipDefault		= "Delete the current selection and all of its children";
		/// <summary>
		/// By their tooltips, Expand All and Collapse All apply to all summary tasks, while the
		/// editing commands above refer to the current selection. The labels contain spaces and the
		/// keys do not, as with CommandExpandAll for "Expand All".
		/// </summary>
		public const string cCommandExpandAllName				= "CommandExpandAll"; 
		public const string cCommandExpandAllDefault			= "Expand All";
		public const string cCommandExpandAllToolTipName		= "CommandExpandAllToolTip";
		public const string cCommandExpandAllToolTipDefault		= "Expand All all summary tasks";
		public const string cCommandCollapseAllName				= "CommandCollapseAll"; 
		public const string cCommandCollapseAllDefault			= "Collapse All";
		public const string cCommandCollapseAllToolTipName		= "CommandCollapseAllToolTip";
		public const string cCommandCollapseAllToolTipDefault	= "Collapse All all summary tasks";
		/// <summary>
		/// The Prev and Next Unread keys differ only in Prev versus Next, and both tooltips name
		/// tasks and milestones as the rows being moved between.
		/// </summary>
		public const string cCommandPrevUnreadName				= "CommandPrevUnread";
		public const string cCommandPrevUnreadDefault			= "Prev Unread";
		public const string cCommandPrevUnreadToolTipName		= "CommandPrevUnreadToolTip";
		public const string cCommandPrevUnreadToolTipDefault	= "Move to the Previous Unread task or milestone";
		public const string cCommandNextUnreadName				= "CommandNextUnread";
		public const string cCommandNextUnreadDefault			= "Next Unread";
		public const string cCommandNextUnreadToolTipName		= "CommandNextUnreadToolTip";
		public const string cCommandNextUnreadToolTipDefault	= "Move to the Next Unread task or milestone";

		/// <summary>
		/// The view filters are nineteen key and label pairs, none with a tooltip. Key values do
		/// not always echo the constant name: cCommandShowAllName holds CommandShowAllTasks, so
		/// anything matching on the stored key needs the Tasks suffix.
		/// </summary>
		public const string cCommandShowAllName						= "CommandShowAllTasks";
		public const string cCommandShowAllDefault					= "Show All";
		public const string cCommandShowToDoTasksName				= "CommandShowToDoTasks";
		public const string cCommandShowToDoTasksDefault			= "Show To Do Tasks";
		public const string cCommandShowThisWeeksTasksName			= "CommandShowThisWeeksTasks";
		public const string cCommandShowThisWeeksTasksDefault		= "Show This Week's Tasks";
		public const string cCommandShowNextWeeksTasksName			= "CommandShowNextWeeksTask";
		public const string cCommandShowNextWeeksTasksDefault		= "Show Next Week's Tasks";
		public const string cCommandShowLateTasksName				= "CommandShowLateTasks";
		public const string cCommandShowLateTasksDefault			= "Show Late Tasks";
		public const string cCommandShowBlockedTasksName			= "CommandShowBlockedTasks";
		public const string cCommandShowBlockedTasksDefault			= "Show Blocked Tasks";
		public const string cCommandShowIncompleteTasksName			= "CommandShowIncompleteTasks";
		public const string cCommandShowIncompleteTasksDefault		= "Show Incomplete Tasks";
		public const string cCommandShowOnTrackTasksName			= "CommandShowOnTrackTasks";
		public const string cCommandShowOnTrackTasksDefault			= "Show On Track Tasks";
		public const string cCommandShowCompletedTasksName			= "CommandShowCompletedTasks";
		public const string cCommandShowCompletedTasksDefault		= "Show Completed Tasks";
		public const string cCommandShowOverbookedTasksName			= "CommandShowOverbookedTasks";
		public const string cCommandShowOverbookedTasksDefault		= "Show Overbooked Tasks";
		public const string cCommandShowOverBudgetTasksName			= "CommandShowOverBudgetTasks";
		public const string cCommandShowOverBudgetTasksDefault		= "Show Over Budget Tasks";
		public const string cCommandShowUnderBudgetTasksName		= "CommandShowUnderBudgetTasks";
		public const string cCommandShowUnderBudgetTasksDefault		= "Show Under Budget Tasks";
		public const string cCommandShowUpdatedTasksName			= "CommandShowUpdatedTasks";
		public const string cCommandShowUpdatedTasksDefault			= "Show Updated Tasks";
		public const string cCommandShowTasksWithContentName		= "CommandShowTasksWithContent";
		public const string cCommandShowTasksWithContentDefault		= "Show Tasks With Content";
		public const string cCommandShowTasksWithHyperlinksName		= "CommandShowTasksWithHyperlinks";
		public const string cCommandShowTasksWithHyperlinksDefault	= "Show Tasks With Hyperlinks";
		/// <summary>
		/// By their labels, the last four filters choose which row kinds stay visible: summary
		/// tasks, tasks, milestones, or tasks and milestones. The earlier filters select by state
		/// or date, such as late, blocked or this week.
		/// </summary>
		public const string cCommandShowSummaryTasksOnlyName		= "CommandShowSummaryTasksOnly";
		public const string cCommandShowSummaryTasksOnlyDefault		= "Show Summary Tasks Only";
		public const string cCommandShowTasksOnlyName				= "CommandShowTasksOnly";
		public const string cCommandShowTasksOnlyDefault			= "Show Tasks Only";
		public const string cCommandShowMilestonesOnlyName			= "CommandShowMilestonesOnly";
		public const string cCommandShowMilestonesOnlyDefault		= "Show Milestones Only";
		public const string cCommandShowTasksAndMilestonesName		= "CommandShowTasksAndMilestones";
		public const string cCommandShowTasksAndMilestonesDefault	= "Show Tasks and Milestones";

		/// <summary>
		/// The resource filter's own label defaults to Everyone, the same text as its Everyone
		/// option, so its starting label names that option.
		/// </summary>
		public const string cCommandResourceFilterName						= "CommandResourceFilter";
		public const string cCommandResourceFilterDefault					= "Everyone";
		public const string cCommandResourceFilterEveryoneName				= "CommandResourceFilterEveryone";
		public const string cCommandResourceFilterEveryoneDefault			= "Everyone";

		/// <summary>
		/// The scale command's label is "Days", without the "In" prefix that the six option labels
		/// from In Hours to In Years carry, so it names the same unit as the In Days option.
		/// </summary>
		public const string cCommandScaleName				= "CommandScale";
		public const string cCommandScaleDefault			= "Days";
		public const string cCommandScaleHoursName			= "CommandScaleHours";
		public const string cCommandScaleHoursDefault		= "In Hours";
		public const string cCommandScaleDaysName			= "CommandScaleDays"; 
		public const string cCommandScaleDaysDefault		= "In Days";
		public const string cCommandScaleWeeksName			= "CommandScaleWeeks"; 
		public const string cCommandScaleWeeksDefault		= "In Weeks";
		public const string cCommandScaleMonthsName			= "CommandScaleMonths"; 
		public const string cCommandScaleMonthsDefault		= "In Months";
		public const string cCommandScaleQuartersName		= "CommandScaleQuarters"; 
		public const string cCommandScaleQuartersDefault	= "In Quarters";
		public const string cCommandScaleYearsName			= "CommandScaleYears"; 
		public const string cCommandScaleYearsDefault		= "In Years";

		#region ResourceToolTips
		/// <summary>
		/// Resource fields use the same Name and Default scheme, but their keys mix spelled-out
		/// words, such as Member and Email, with the short column codes of the task grid.
		/// </summary>
		public const string cResourceMemberName						= "Member";
		public const string cResourceMemberDefault					= "Member?";
		/// <summary>
		/// The resource keys AD and DN are the same strings as the task grid's cAssignedName and
		/// cDisplayNameName. AD is labelled Assigned in both places, but DN is labelled User here
		/// and Display Name in the task grid, so which label appears for DN depends on which
		/// constant supplies it.
		/// </summary>
		public const string cResourceAssignedName					= "AD";
		public const string cResourceAssignedDefault				= "Assigned";
		public const string cResourceDisplayNameName				= "DN";
		public const string cResourceDisplayNameDefault				= "User";
		public const string cResourceUserName						= "User";
		public const string cResourceUserDefault					= "User";
		public const string cResourceInitialsName					= "Initials";
		public const string cResourceInitialsDefault				= "Initials";
		public const string cResourceEmailAddressName				= "Email";
		public const string cResourceEmailAddressDefault			= "Email";
		public const string cResourceRoleName						= "Role";
		public const string cResourceRoleDefault					= "Role";
		public const string cResourceAutoNotifyName					= "AutoNotify";
		public const string cResourceAutoNotifyDefault				= "Auto Notify";
		/// <summary>
		/// Effort uses the one-letter key E, which no task grid key uses on its own. W, WE and WA
		/// repeat the task grid's work keys with the same labels: Work, Estimated Work and Actual
		/// Work.
		/// </summary>
		public const string cResourceEffortName						= "E";
		public const string cResourceEffortDefault					= "Effort";
		public const string cResourceWorkName						= "W";
		public const string cResourceWorkDefault					= "Work";
		public const string cResourceWorkEstimateName				= "WE";
		public const string cResourceWorkEstimateDefault			= "Estimated Work";
		public const string cResourceWorkActualName					= "WA";
		public const string cResourceWorkActualDefault				= "Actual Work";
		public const string cResourceRateName						= "Rate";
		public const string cResourceRateDefault					= "Rate";
		/// <summary>
		/// The seven weekday pairs run from Sunday to Saturday, with key and label identical. These
		/// strings equal the names DayOfWeek.ToString() returns for the same days, and they appear
		/// in that enum's order, where Sunday is 0 and Saturday is 6.
		/// </summary>
		public const string cResourceSundayName						= "Sunday";
		public const string cResourceSundayDefault					= "Sunday";
		public const string cResourceMondayName						= "Monday";
		public const string cResourceMondayDefault					= "Monday";
		public const string cResourceTuesdayName					= "Tuesday";
		public const string cResourceTuesdayDefault					= "Tuesday";
		public const string cResourceWednesdayName					= "Wednesday";
		public const string cResourceWednesdayDefault				= "Wednesday";
		public const string cResourceThursdayName					= "Thursday";
		public const string cResourceThursdayDefault				= "Thursday";
		public const string cResourceFridayName						= "Friday";
		public const string cResourceFridayDefault					= "Friday";
		public const string cResourceSaturdayName					= "Saturday";
		public const string cResourceSaturdayDefault				= "Saturday";
		/// <summary>
		/// SubscribedOn and SynchronizedOn are spelled-out keys with spaced labels, the same style
		/// the timesheet block uses for its On and By fields.
		/// </summary>
		public const string cResourceSubscribedOnName				= "SubscribedOn";
		public const string cResourceSubscribedOnDefault			= "Subscribed On";
		public const string cResourceSynchronizedOnName				= "SynchronizedOn";
		public const string cResourceSynchronizedOnDefault			= "Synchronized On";
		#endregion ResourceToolTips

		/// <summary>
		/// In the New... pairs the key is the label with its space removed, so "New Project" has
		/// the key NewProject.
		/// </summary>
		public const string cNewProjectName							= "NewProject"; 
		public const string cNewProjectDefault						= "New Project";
		public const string cNewTaskName							= "NewTask"; 
		public const string cNewTaskDefault							= "New Task";
		public const string cNewMilestoneName						= "NewMilestone"; 
		public const string cNewMilestoneDefault					= "New Milestone";
		public const string cNewResourceName						= "NewResource"; 
		/// <summary>
		/// The @ prefix on these literals has no effect because they contain no backslashes or
		/// quotes; each holds exactly the same text an ordinary literal would.
		/// </summary>
		public const string cNewResourceDefault						= @"New Resource";
		/// <summary>
		/// The initials label "NR" is made of the first letters of the two words in
		/// cNewResourceDefault, so changing that label without changing this one leaves initials
		/// that no longer match it.
		/// </summary>
		public const string cNewResourceInitialsName				= "NewResourceInitials"; 
		public const string cNewResourceInitialsDefault				= "NR";
		/// <summary>
		/// The keys ShowSelectedToolTip and ShowChildrenToolTip also appear, with the same values,
		/// in the timesheet block, where their labels speak of timesheets instead of assignments.
		/// The two sets differ in which constant supplies the label, not in the key text.
		/// </summary>
		public const string cResourceShowSelectedToolTipName		= "ShowSelectedToolTip";
		public const string cResourceShowSelectedToolTipDefault		= @"Show assignments for the selected task";
		public const string cResourceShowChildrenToolTipName		= "ShowChildrenToolTip";
		public const string cResourceShowChildrenToolTipDefault		= "Show assignments for the selected task and its children";

		/// <summary>
		/// The keys "ADD" and "Add" differ only in letter case. Default C# string equality, and
		/// Dictionary&lt;string, T&gt; with its default comparer, are case-sensitive and treat them
		/// as two keys, but a comparison such as StringComparison.OrdinalIgnoreCase treats them as
		/// one. "ADD" is also the value of cAddDependenciesToolTipName.
		/// </summary>
		public const string cCommandAddDomainMemberToWorkspaceName		= @"ADD";
		public const string cCommandAddDomainMemberToWorkspaceDefault	= @"Add a Member From People Pool";
		public const string cCommandAddWorkspaceMemberToDomainName		= @"Add";
		public const string cCommandAddWorkspaceMemberToDomainDefault	= @"Add a Resource From People pool";
		public const string cCommandResourceInviteName					= @"Invite";
		public const string cCommandResourceInviteDefault				= @"Invite Members To The Workspace";
		/// <summary>
		/// cCommandNewResourceName holds "NewResource", the same key as cNewResourceName, but its
		/// label describes the create command rather than reading "New Resource".
		/// </summary>
		public const string cCommandNewResourceName						= @"NewResource";
		public const string cCommandNewResourceDefault					= @"Create A New Resource";
		public const string cCommandResourceRemoveName					= @"Remove";
		public const string cCommandResourceRemoveDefault				= @"Remove The Current Member or Resource From Workspace";
		public const string cCommandResourceMergeName					= @"Merge";
		public const string cCommandResourceMergeDefault				= @"Merge Two Resources";
		/// <summary>
		/// The configure command is keyed Customize although its constant says Configure, so
		/// searches for the stored key must use Customize. The timesheet and dependency blocks use
		/// Configure for their own configure keys.
		/// </summary>
		public const string cCommandResourceConfigureName				= @"Customize";
		public const string cCommandResourceConfigureDefault			= @"Configure Display of String of Member Controls";

		#region TaskDataGridSortChars
		/// <summary>
		/// Task grid keys are short codes and the labels carry the readable names. A new code
		/// should be checked against every existing Name value in this block, including those the
		/// resource block repeats, so that it adds a distinct string.
		/// </summary>
		public const string cUnreadName							= "U"; 
		public const string cUnreadDefault						= "Unread"; 
		public const string cStatusName							= "St"; 
		public const string cStatusDefault						= "Status"; 
		/// <summary>
		/// PRI is the stem of the four level keys PRILow, PRINormal, PRIImportant and PRICritical.
		/// These are declared in the same order as PriorityLowValue through PriorityCriticalValue,
		/// and their labels are the words in those constant names.
		/// </summary>
		public const string cPriorityName						= "PRI"; 
		public const string cPriorityDefault					= "Priority"; 
		public const string cPriorityLowName					= "PRILow"; 
		public const string cPriorityLowDefault					= "Low"; 
		public const string cPriorityNormalName					= "PRINormal"; 
		public const string cPriorityNormalDefault				= "Normal"; 
		public const string cPriorityImportantName				= "PRIImportant"; 
		public const string cPriorityImportantDefault			= "Important"; 
		public const string cPriorityCriticalName				= "PRICritical"; 
		public const string cPriorityCriticalDefault			= "Critical"; 
		/// <summary>
		/// The parent WBS key is the WBS key with a leading P, giving PWBS, and it carries the
		/// label Parent WBS.
		/// </summary>
		public const string cIDName								= "ID"; 
		public const string cIDDefault							= "ID"; 
		public const string cOrdinalName						= "Ord"; 
		public const string cOrdinalDefault						= "Ordinal"; 
		public const string cWBSName							= "WBS"; 
		public const string cWBSDefault							= "WBS"; 
		public const string cParentWBSName						= "PWBS"; 
		public const string cParentWBSDefault					= "Parent WBS"; 
		/// <summary>
		/// Single-letter keys here include A, D, W, M, N and C, and many longer codes start with
		/// one of them, such as DS, WE, CE and N1. Keys therefore have to be compared as whole
		/// strings, never by prefix.
		/// </summary>
		public const string cAssociationsName					= "A"; 
		public const string cAssociationsDefault				= "Associations"; 
		public const string cWorkspaceNameName					= "WN"; 
		public const string cWorkspaceNameDefault				= "Workspace"; 
		public const string cDisplayNameName					= "DN"; 
		public const string cDisplayNameDefault					= "Display Name"; 
		public const string cAssignedName						= "AD"; 
		public const string cAssignedDefault					= "Assigned"; 


		/// <summary>
		/// Date keys are a base code plus a one-letter suffix: E for estimate, A for actual and V
		/// for variance. From DS this gives DSE, DSA and DSV. From DF it gives DFE, DFA and DFV,
		/// labelled Estimated Finish, Actual Finish and Finish Variance.
		/// </summary>
		public const string cDateStartName						= "DS"; 
		public const string cDateStartDefault					= "Date Start"; 
		public const string cDateStartEstimateName				= "DSE"; 
		public const string cDateStartEstimateDefault			= "Estimated Start"; 
		public const string cDateStartActualName				= "DSA"; 
		public const string cDateStartActualDefault				= "Actual Start"; 
		public const string cDateStartVarianceName				= "DSV"; 
		public const string cDateStartVarianceDefault			= "Start Variance"; 
		public const string cDateFinishName						= "DF"; 
		public const string cDateFinishDefault					= "Date Finish"; 
		public const string cDateFinishEstimateName				= "DFE"; 
		public const string cDateFinishEstimateDefault			= "Estimated Finish"; 
		public const string cDateFinishActualName				= "DFA"; 
		public const string cDateFinishActualDefault			= "Actual Finish"; 
		public const string cDateFinishVarianceName				= "DFV"; 
		public const string cDateFinishVarianceDefault			= "Finish Variance"; 
		/// <summary>
		/// IW is both key and label, so its label is the abbreviation itself rather than a
		/// spelled-out phrase.
		/// </summary>
		public const string cIncludeWeekendsName				= "IW";
		public const string cIncludeWeekendsDefault				= "IW";
		
		/// <summary>
		/// Duration applies the same suffixes to the base D and adds R for remaining: D, DE, DA, DR
		/// and DV. DR, for example, carries the label Remaining Duration.
		/// </summary>
		public const string cDurationName						= "D";
		public const string cDurationDefault					= "Duration";
		public const string cDurationEstimateName				= "DE";
		public const string cDurationEstimateDefault			= "Estimated Duration";
		public const string cDurationActualName					= "DA";
		public const string cDurationActualDefault				= "Actual Duration";
		public const string cDurationRemainingName				= "DR";
		public const string cDurationRemainingDefault			= "Remaining Duration";
		public const string cDurationVarianceName				= "DV";
		public const string cDurationVarianceDefault			= "Duration Variance";
		/// <summary>
		/// Work uses the same scheme on the base W: W, WE, WA, WR and WV. Work Reported is keyed
		/// WReported rather than with a two-letter code, which keeps it apart from WR, and Work
		/// Complete is WC.
		/// </summary>
		public const string cWorkName							= "W";
		public const string cWorkDefault						= "Work";
		public const string cWorkEstimateName					= "WE";
		public const string cWorkEstimateDefault				= "Estimated Work";
		public const string cWorkActualName						= "WA";
		public const string cWorkActualDefault					= "Actual Work";
		public const string cWorkRemainingName					= "WR";
		public const string cWorkRemainingDefault				= "Remaining Work";
		public const string cWorkVarianceName					= "WV";
		public const string cWorkVarianceDefault				= "Work Variance";
		public const string cWorkReportedName					= "WReported";
		public const string cWorkReportedDefault				= "Work Reported";
		public const string cWorkCompleteName					= "WC";
		public const string cWorkCompleteDefault				= "Work Complete";
		public const string cWorkRemainName						= "WR";
		public const string cWorkRemainDefault					= "Work Remaining";
		/// <summary>
		/// The percent-complete keys put PC before the base letter, giving PCD for duration and PCW
		/// for work, with the labels % Duration and % Work.
		/// </summary>
		public const string cPercentCompleteDurationName		= "PCD";
		public const string cPercentCompleteDurationDefault		= "% Duration";
		public const string cPercentCompleteWorkName			= "PCW";
		public const string cPercentCompleteWorkDefault			= "% Work";
		public const string cIsMilestoneName					= "M"; 
		public const string cIsMilestoneDefault					= "Is Milestone"; 
		public const string cNotesName							= "N"; 
		public const string cNotesDefault						= "Notes";
		/// <summary>
		/// The My keys put My in front of the work codes, giving MyW, MyWE, MyWA and MyWV alongside
		/// W, WE, WA and WV.
		/// </summary>
		public const string cMyWorkName							= "MyW";
		public const string cMyWorkDefault						= "My Work";
		public const string cMyWorkEstimateName					= "MyWE";
		public const string cMyWorkEstimateDefault				= "My Work Estimate";
		public const string cMyWorkActualName					= "MyWA";
		public const string cMyWorkActualDefault				= "My Work Actual";
		public const string cMyWorkVarianceName					= "MyWV";
		public const string cMyWorkVarianceDefault				= "My Work Variance";
		/// <summary>
		/// Cost applies the E, A and V suffixes to the base C: C, CE, CA and CV. These also begin
		/// the numbered keys CE1 to CE10, CA1 to CA10 and CV1 to CV10 further down.
		/// </summary>
		public const string cCostName							= "C"; 
		public const string cCostDefault						= "Cost"; 
		public const string cCostEstimateName					= "CE"; 
		public const string cCostEstimateDefault				= "Estimated Cost"; 
		public const string cCostActualName						= "CA"; 
		public const string cCostActualDefault					= "Actual Cost"; 
		public const string cCostVarianceName					= "CV"; 
		public const string cCostVarianceDefault				= "Cost Variance"; 
		
		/// <summary>
		/// Resource cost adds R to the cost base to get CR, then applies E, A, V and R for
		/// remaining: CRE, CRA, CRV and CRR. CRR is labelled Resource Remaining Cost.
		/// </summary>
		public const string cCostResourceName					= "CR"; 
		public const string cCostResourceDefault				= "Resource Cost"; 
		public const string cCostResourceEstimateName			= "CRE"; 
		public const string cCostResourceEstimateDefault		= "Resource Estimated Cost"; 
		public const string cCostResourceActualName				= "CRA"; 
		public const string cCostResourceActualDefault			= "Resource Actual Cost"; 
		public const string cCostResourceVarianceName			= "CRV"; 
		public const string cCostResourceVarianceDefault		= "Resource Cost Variance"; 
		public const string cCostResourceRemainingName			= "CRR";
		public const string cCostResourceRemainingDefault		= "Resource Remaining Cost";
		/// <summary>
		/// The My cost keys put My in front of the cost codes: MyC, MyCE, MyCA and MyCV.
		/// </summary>
		public const string cMyCostName							= "MyC";
		public const string cMyCostDefault						= "My Cost";
		public const string cMyCostEstimateName					= "MyCE";
		public const string cMyCostEstimateDefault				= "My Estimated Cost";
		public const string cMyCostActualName					= "MyCA";
		public const string cMyCostActualDefault				= "My Actual Cost";
		public const string cMyCostVarianceName					= "MyCV";
		public const string cMyCostVarianceDefault				= "My Cost Variance";

		/// <summary>
		/// The ten custom cost columns append a number to C, from C1 to C10. Because C10 begins
		/// with C1, a match by prefix or StartsWith would confuse the tenth key with the first;
		/// only whole-string comparison keeps them apart.
		/// </summary>
		public const string cCost1Name					= "C1"; 
		public const string cCost1Default				= "Cost 1"; 
		public const string cCost2Name					= "C2"; 
		public const string cCost2Default				= "Cost 2"; 
		public const string cCost3Name					= "C3"; 
		public const string cCost3Default				= "Cost 3"; 
		public const string cCost4Name					= "C4"; 
		public const string cCost4Default				= "Cost 4"; 
		public const string cCost5Name					= "C5"; 
		public const string cCost5Default				= "Cost 5"; 
		public const string cCost6Name					= "C6"; 
		public const string cCost6Default				= "Cost 6"; 
		public const string cCost7Name					= "C7"; 
		public const string cCost7Default				= "Cost 7"; 
		public const string cCost8Name					= "C8"; 
		public const string cCost8Default				= "Cost 8"; 
		public const string cCost9Name					= "C9"; 
		public const string cCost9Default				= "Cost 9"; 
		public const string cCost10Name					= "C10"; 
		public const string cCost10Default				= "Cost 10"; 

		/// <summary>
		/// The estimated custom costs put the number after the E suffix, from CE1 to CE10, so CE10
		/// carries the label Estimated Cost 10 and parallels C10.
		/// </summary>
		public const string cCostEstimate1Name			= "CE1"; 
		public const string cCostEstimate1Default		= "Estimated Cost 1"; 
		public const string cCostEstimate2Name			= "CE2"; 
		public const string cCostEstimate2Default		= "Estimated Cost 2"; 
		public const string cCostEstimate3Name			= "CE3"; 
		public const string cCostEstimate3Default		= "Estimated Cost 3"; 
		public const string cCostEstimate4Name			= "CE4"; 
		public const string cCostEstimate4Default		= "Estimated Cost 4"; 
		public const string cCostEstimate5Name			= "CE5"; 
		public const string cCostEstimate5Default		= "Estimated Cost 5"; 
		public const string cCostEstimate6Name			= "CE6"; 
		public const string cCostEstimate6Default		= "Estimated Cost 6"; 
		public const string cCostEstimate7Name			= "CE7"; 
		public const string cCostEstimate7Default		= "Estimated Cost 7"; 
		public const string cCostEstimate8Name			= "CE8"; 
		public const string cCostEstimate8Default		= "Estimated Cost 8"; 
		public const string cCostEstimate9Name			= "CE9"; 
		public const string cCostEstimate9Default		= "Estimated Cost 9"; 
		public const string cCostEstimate10Name			= "CE10"; 
		public const string cCostEstimate10Default		= "Estimated Cost 10"; 

		/// <summary>
		/// The actual custom costs follow the same layout, from CA1 to CA10.
		/// </summary>
		public const string cCostActual1Name			= "CA1"; 
		public const string cCostActual1Default			= "Actual Cost 1"; 
		public const string cCostActual2Name			= "CA2"; 
		public const string cCostActual2Default			= "Actual Cost 2"; 
		public const string cCostActual3Name			= "CA3"; 
		public const string cCostActual3Default			= "Actual Cost 3"; 
		public const string cCostActual4Name			= "CA4"; 
		public const string cCostActual4Default			= "Actual Cost 4"; 
		public const string cCostActual5Name			= "CA5"; 
		public const string cCostActual5Default			= "Actual Cost 5"; 
		public const string cCostActual6Name			= "CA6"; 
		public const string cCostActual6Default			= "Actual Cost 6"; 
		public const string cCostActual7Name			= "CA7"; 
		public const string cCostActual7Default			= "Actual Cost 7"; 
		public const string cCostActual8Name			= "CA8"; 
		public const string cCostActual8Default			= "Actual Cost 8"; 
		public const string cCostActual9Name			= "CA9"; 
		public const string cCostActual9Default			= "Actual Cost 9"; 
		public const string cCostActual10Name			= "CA10"; 
		public const string cCostActual10Default		= "Actual Cost 10"; 

		/// <summary>
		/// The cost variances CV1 to CV10 complete the set, so each numbered cost has four keys;
		/// the third, for example, has C3, CE3, CA3 and CV3.
		/// </summary>
		public const string cCostVariance1Name			= "CV1"; 
		public const string cCostVariance1Default		= "Cost Variance 1"; 
		public const string cCostVariance2Name			= "CV2"; 
		public const string cCostVariance2Default		= "Cost Variance 2"; 
		public const string cCostVariance3Name			= "CV3"; 
		public const string cCostVariance3Default		= "Cost Variance 3"; 
		public const string cCostVariance4Name			= "CV4"; 
		public const string cCostVariance4Default		= "Cost Variance 4"; 
		public const string cCostVariance5Name			= "CV5"; 
		public const string cCostVariance5Default		= "Cost Variance 5"; 
		public const string cCostVariance6Name			= "CV6"; 
		public const string cCostVariance6Default		= "Cost Variance 6"; 
		public const string cCostVariance7Name			= "CV7"; 
		public const string cCostVariance7Default		= "Cost Variance 7"; 
		public const string cCostVariance8Name			= "CV8"; 
		public const string cCostVariance8Default		= "Cost Variance 8"; 
		public const string cCostVariance9Name			= "CV9"; 
		public const string cCostVariance9Default		= "Cost Variance 9"; 
		public const string cCostVariance10Name			= "CV10"; 
		public const string cCostVariance10Default		= "Cost Variance 10"; 

		/// <summary>
		/// Thirty custom text pairs run from T1 to T30. As with the cost columns, T1 is a prefix of
		/// T10 to T19, T2 of T20 to T29 and T3 of T30.
		/// </summary>
		public const string cText1Name					= "T1"; 
		public const string cText1Default				= "Text 1"; 
		public const string cText2Name					= "T2"; 
		public const string cText2Default				= "Text 2"; 
		public const string cText3Name					= "T3"; 
		public const string cText3Default				= "Text 3"; 
		public const string cText4Name					= "T4"; 
		public const string cText4Default				= "Text 4"; 
		public const string cText5Name					= "T5"; 
		public const string cText5Default				= "Text 5"; 
		public const string cText6Name					= "T6"; 
		public const string cText6Default				= "Text 6"; 
		public const string cText7Name					= "T7"; 
		public const string cText7Default				= "Text 7"; 
		public const string cText8Name					= "T8"; 
		public const string cText8Default				= "Text 8"; 
		public const string cText9Name					= "T9"; 
		public const string cText9Default				= "Text 9"; 
		public const string cText10Name					= "T10"; 
		public const string cText10Default				= "Text 10"; 
		public const string cText11Name					= "T11"; 
		public const string cText11Default				= "Text 11"; 
		public const string cText12Name					= "T12"; 
		public const string cText12Default				= "Text12"; 
		public const string cText13Name					= "T13"; 
		public const string cText13Default				= "Text13"; 
		public const string cText14Name					= "T14"; 
		public const string cText14Default				= "Text14"; 
		public const string cText15Name					= "T15"; 
		public const string cText15Default				= "Text15"; 
		public const string cText16Name					= "T16"; 
		public const string cText16Default				= "Text16"; 
		public const string cText17Name					= "T17"; 
		public const string cText17Default				= "Text17"; 
		public const string cText18Name					= "T18"; 
		public const string cText18Default				= "Text18"; 
		public const string cText19Name					= "T19"; 
		public const string cText19Default				= "Text19"; 
		public const string cText20Name					= "T20"; 
		public const string cText20Default				= "Text20"; 
		public const string cText21Name					= "T21"; 
		public const string cText21Default				= "Text21"; 
		public const string cText22Name					= "T22"; 
		public const string cText22Default				= "Text22"; 
		public const string cText23Name					= "T23"; 
		public const string cText23Default				= "Text23"; 
		public const string cText24Name					= "T24"; 
		public const string cText24Default				= "Text 24"; 
		public const string cText25Name					= "T25"; 
		public const string cText25Default				= "Text 25"; 
		public const string cText26Name					= "T26"; 
		public const string cText26Default				= "Text26"; 
		public const string cText27Name					= "T27"; 
		public const string cText27Default				= "Text27"; 
		public const string cText28Name					= "T28"; 
		public const string cText28Default				= "Text28"; 
		public const string cText29Name					= "T29"; 
		public const string cText29Default				= "Text29"; 
		public const string cText30Name					= "T30"; 
		public const string cText30Default				= "Text30"; 

		/// <summary>
		/// Twenty custom number pairs run from N1 to N20 and share their leading N with the Notes
		/// key, so N alone and N1 are different keys.
		/// </summary>
		public const string cNumber1Name				= "N1"; 
		public const string cNumber1Default				= "Number 1"; 
		public const string cNumber2Name				= "N2"; 
		public const string cNumber2Default				= "Number 2"; 
		public const string cNumber3Name				= "N3"; 
		public const string cNumber3Default				= "Number 3"; 
		public const string cNumber4Name				= "N4"; 
		public const string cNumber4Default				= "Number 4"; 
		public const string cNumber5Name				= "N5"; 
		public const string cNumber5Default				= "Number 5"; 
		public const string cNumber6Name				= "N6"; 
		public const string cNumber6Default				= "Number 6"; 
		public const string cNumber7Name				= "N7"; 
		public const string cNumber7Default				= "Number 7"; 
		public const string cNumber8Name				= "N8"; 
		public const string cNumber8Default				= "Number 8"; 
		public const string cNumber9Name				= "N9"; 
		public const string cNumber9Default				= "Number 9"; 
		public const string cNumber10Name				= "N10"; 
		public const string cNumber10Default			= "Number 10"; 
		public const string cNumber11Name				= "N11"; 
		public const string cNumber11Default			= "Number 11"; 
		public const string cNumber12Name				= "N12"; 
		public const string cNumber12Default			= "Number 12"; 
		public const string cNumber13Name				= "N13"; 
		public const string cNumber13Default			= "Number 13"; 
		public const string cNumber14Name				= "N14"; 
		public const string cNumber14Default			= "Number1 14"; 
		public const string cNumber15Name				= "N15"; 
		public const string cNumber15Default			= "Number 15"; 
		public const string cNumber16Name				= "N16"; 
		public const string cNumber16Default			= "Number 16"; 
		public const string cNumber17Name				= "N17"; 
		public const string cNumber17Default			= "Number 17"; 
		public const string cNumber18Name				= "N18"; 
		public const string cNumber18Default			= "Number 18"; 
		public const string cNumber19Name				= "N19"; 
		public const string cNumber19Default			= "Number 19"; 
		public const string cNumber20Name				= "N20"; 
		public const string cNumber20Default			= "Number 20"; 
		
		/// <summary>
		/// Ten custom date-time pairs use DT1 to DT10; no other key in this block begins with DT.
		/// </summary>
		public const string cDateTime1Name				= "DT1"; 
		public const string cDateTime1Default			= "DateTime 1"; 
		public const string cDateTime2Name				= "DT2"; 
		public const string cDateTime2Default			= "DateTime 2"; 
		public const string cDateTime3Name				= "DT3"; 
		public const string cDateTime3Default			= "DateTime 3"; 
		public const string cDateTime4Name				= "DT4"; 
		public const string cDateTime4Default			= "DateTime 4"; 
		public const string cDateTime5Name				= "DT5"; 
		public const string cDateTime5Default			= "DateTime 5"; 
		public const string cDateTime6Name				= "DT6"; 
		public const string cDateTime6Default			= "DateTime 6"; 
		public const string cDateTime7Name				= "DT7"; 
		public const string cDateTime7Default			= "DateTime 7"; 
		public const string cDateTime8Name				= "DT8"; 
		public const string cDateTime8Default			= "DateTime 8"; 
		public const string cDateTime9Name				= "DT9"; 
		public const string cDateTime9Default			= "DateTime 9"; 
		public const string cDateTime10Name				= "DT10"; 
		public const string cDateTime10Default			= "DateTime 10"; 

		/// <summary>
		/// Twenty custom flag pairs use F1 to F20, and their labels are written without a space,
		/// Flag1 to Flag20.
		/// </summary>
		public const string cFlag1Name					= "F1"; 
		public const string cFlag1Default				= "Flag1"; 
		public const string cFlag2Name					= "F2"; 
		public const string cFlag2Default				= "Flag2"; 
		public const string cFlag3Name					= "F3"; 
		public const string cFlag3Default				= "Flag3"; 
		public const string cFlag4Name					= "F4"; 
		public const string cFlag4Default				= "Flag4"; 
		public const string cFlag5Name					= "F5"; 
		public const string cFlag5Default				= "Flag5"; 
		public const string cFlag6Name					= "F6"; 
		public const string cFlag6Default				= "Flag6"; 
		public const string cFlag7Name					= "F7"; 
		public const string cFlag7Default				= "Flag7"; 
		public const string cFlag8Name					= "F8"; 
		public const string cFlag8Default				= "Flag8"; 
		public const string cFlag9Name					= "F9"; 
		public const string cFlag9Default				= "Flag9"; 
		public const string cFlag10Name					= "F10"; 
		public const string cFlag10Default				= "Flag10"; 
		public const string cFlag11Name					= "F11"; 
		public const string cFlag11Default				= "Flag11"; 
		public const string cFlag12Name					= "F12"; 
		public const string cFlag12Default				= "Flag12"; 
		public const string cFlag13Name					= "F13"; 
		public const string cFlag13Default				= "Flag13"; 
		public const string cFlag14Name					= "F14"; 
		public const string cFlag14Default				= "Flag14"; 
		public const string cFlag15Name					= "F15"; 
		public const string cFlag15Default				= "Flag15"; 
		public const string cFlag16Name					= "F16"; 
		public const string cFlag16Default				= "Flag16"; 
		public const string cFlag17Name					= "F17"; 
		public const string cFlag17Default				= "Flag17"; 
		public const string cFlag18Name					= "F18"; 
		public const string cFlag18Default				= "Flag18"; 
		public const string cFlag19Name					= "F19"; 
		public const string cFlag19Default				= "Flag19"; 
		public const string cFlag20Name					= "F20"; 
		public const string cFlag20Default				= "Flag20"; 
		#endregion TaskDataGridSortChars

		#region TimeSheetSortChars
		/// <summary>
		/// Timesheet keys are spelled-out words, and most labels are those words split at the
		/// capitals, as in ReportedOn and Reported On. Reporting, editing and approval each get an
		/// On, By and Notes trio, such as ReportedOn, ReportedBy and ReporterNotes.
		/// </summary>
		public const string cTimeSheetHoursName				= "Hours"; 
		public const string cTimeSheetHoursDefault			= "Hours"; 
		public const string cTimeSheetReportedOnName		= "ReportedOn"; 
		public const string cTimeSheetReportedOnDefault		= "Reported On"; 
		public const string cTimeSheetReportedByName		= "ReportedBy"; 
		public const string cTimeSheetReportedByDefault		= "Reported By"; 
		public const string cTimeSheetReporterNotesName		= "ReporterNotes"; 
		public const string cTimeSheetReporterNotesDefault	= "Reporter Notes"; 
		public const string cTimeSheetEditedOnName			= "EditedOn"; 
		public const string cTimeSheetEditedOnDefault		= "Edited On"; 
		public const string cTimeSheetEditedByName			= "EditedBy"; 
		public const string cTimeSheetEditedByDefault		= "Edited By"; 
		public const string cTimeSheetEditorNotesName		= "EditorNotes"; 
		public const string cTimeSheetEditorNotesDefault	= "Editor Notes"; 
		/// <summary>
		/// The DateStart and DateFinish labels read Start Time and Finish Time instead of the split
		/// key. They also differ from the task grid's Date Start and Date Finish labels for DS and
		/// DF.
		/// </summary>
		public const string cTimeSheetDateStartName			= "DateStart"; 
		public const string cTimeSheetDateStartDefault		= "Start Time"; 
		public const string cTimeSheetDateFinishName		= "DateFinish"; 
		public const string cTimeSheetDateFinishDefault		= "Finish Time"; 
		public const string cTimeSheetApprovedOnName		= "ApprovedOn"; 
		public const string cTimeSheetApprovedOnDefault		= "Approved On"; 
		public const string cTimeSheetApprovedByName		= "ApprovedBy"; 
		public const string cTimeSheetApprovedByDefault		= "Approved By"; 
		public const string cTimeSheetApproverNotesName		= "ApproverNotes"; 
		public const string cTimeSheetApproverNotesDefault	= "Approver Notes"; 

		/// <summary>
		/// These constants are named with Tip rather than ToolTip, but their key values,
		/// ShowSelectedToolTip and ShowChildrenToolTip, equal the resource block's keys; only their
		/// labels use timesheet wording.
		/// </summary>
		public const string cTimeSheetShowSelectedTipName		= "ShowSelectedToolTip";
		public const string cTimeSheetShowSelectedTipDefault	= @"Show timesheets for the selected task";
		public const string cTimeSheetShowChildrenTipName		= "ShowChildrenToolTip";
		public const string cTimeSheetShowChildrenTipDefault	= @"Show timesheets for the selected task and its children";
		/// <summary>
		/// The timesheet's Configure key is the same value as cConfigureDependenciesToolTipName in
		/// the dependency block, and each has its own label.
		/// </summary>
		public const string cTimeSheetAddToolTipName			= "AddToolTip"; 
		public const string cTimeSheetAddToolTipDefault			= @"Add a new timesheet for the selected task";
		public const string cTimeSheetDeleteToolTipName			= "DeleteToolTip"; 
		public const string cTimeSheetDeleteToolTipDefault		= @"Remove the selected timesheet";
		public const string cTimeSheetConfigureToolTipName		= "Configure"; 
		public const string cTimeSheetConfigureToolTipDefault	= "Configure the display";
		#endregion TimeSheetSortChars

		#region DependencySortChars
		/// <summary>
		/// Dependency columns are keyed by words, and each label repeats its key word, except
		/// LinkID. LinkID is labelled ID, the same label the task grid gives its own ID key.
		/// </summary>
		public const string cLinkIDName					= "LinkID";
		public const string cLinkIDDefault				= "ID";
		public const string cLinkPredecessorName		= "Predecessor";
		public const string cLinkPredecessorDefault		= "Predecessor";
		public const string cLinkSuccessorName			= "Successor";
		public const string cLinkSuccessorDefault		= "Successor";
		public const string cLinkTypeName				= "Type";
		public const string cLinkTypeDefault			= "Type";
		public const string cLinkLeadName				= "Lead";
		public const string cLinkLeadDefault			= "Lead";
		public const string cLinkLagName				= "Lag";
		public const string cLinkLagDefault				= "Lag";

		/// <summary>
		/// Although these constants are named as tooltips, their labels are single words: Add,
		/// Delete and Configure. Their key "ADD" is also the key of
		/// cCommandAddDomainMemberToWorkspaceName.
		/// </summary>
		public const string cAddDependenciesToolTipName			= "ADD"; 
		public const string cAddDependenciesToolTipDefault		= @"Add";
		public const string cDeleteDependenciesToolTipName		= "Delete"; 
		public const string cDeleteDependenciesToolTipDefault	= @"Delete";
		public const string cConfigureDependenciesToolTipName	= "Configure";
		public const string cConfigureDependenciesToolTipDefault= "Configure";
		#endregion DependencySortChars

		#endregion ConstantMenuValues
	}
}
