/*
 * Holds user-facing text and layout values as static properties, and builds lists of key strings
 * for several areas: menu commands, resources, task grid columns, time sheets and dependencies.
 * Each settable property reads and writes its own static s… field directly with no checks, so a
 * value set once is seen by every later reader in the process. The key-list properties build a new
 * List<string> on every get from string literals and the class's c…Name constants, in a fixed
 * written order. The lists are written out by hand rather than derived from the properties, and
 * some of them hold repeated entries.
 */
using System;
using System.Collections.Generic;

namespace GaldaBex {
	#region ProjectConfiguration

	public partial class ProjectConfiguration : BaseConfiguration {

		#region Menu Constants

		/// <summary>
		/// Every Command… property below follows one pattern: the getter returns the static s…
		/// field and the setter overwrites it. The setter does not validate, so null or an empty
		/// string is stored as given and handed back to later readers.
		/// </summary>
		public static string CommandSave { get { return sCommandSave; } set { sCommandSave = value; } }
		/// <summary>
		/// Most commands here pair a display text with a tool-tip text, but each half lives in its
		/// own field, so setting one never changes the other.
		/// </summary>
		public static string CommandSaveToolTip { get { return sCommandSaveToolTip; } set { sCommandSaveToolTip = value; } }

		public static string CommandSynchronize { get { return sCommandSynchronize; } set { sCommandSynchronize = value; } }
		public static string CommandSynchronizeToolTip { get { return sCommandSynchronizeToolTip; } set { sCommandSynchronizeToolTip = value; } }

		public static string CommandUnshare { get { return sCommandUnshare; } set { sCommandUnshare = value; } }
		/// <summary>
		/// The property is spelled with a lower-case t in Tooltip while its field uses ToolTip; C#
		/// identifiers are case-sensitive, so callers must use the property's exact spelling.
		/// </summary>
		public static string CommandUnshareTooltip { get { return sCommandUnshareToolTip; } set { sCommandUnshareToolTip = value; } }

		public static string CommandPrint { get { return sCommandPrint; } set { sCommandPrint = value; } }
		public static string CommandPrintToolTip { get { return sCommandPrintToolTip; } set { sCommandPrintToolTip = value; } }

		public static string CommandReport { get { return sCommandReport; } set { sCommandReport = value; } }
		public static string CommandReportToolTip { get { return sCommandReportToolTip; } set { sCommandReportToolTip = value; } }

		public static string CommandExport { get { return sCommandExport; } set { sCommandExport = value; } }
		public static string CommandExportToolTip { get { return sCommandExportToolTip; } set { sCommandExportToolTip = value; } }

		public static string CommandBackUp { get { return sCommandBackUp; } set { sCommandBackUp = value; } }
		public static string CommandBackUpToolTip { get { return sCommandBackUpToolTip; } set { sCommandBackUpToolTip = value; } }

		/// <summary>
		/// The insert commands come in five placements for tasks and the same five for milestones
		/// (Above, AboveLinked, Sub, Below, BelowLinked), each with its own text and tool-tip
		/// field.
		/// </summary>
		public static string CommandInsertTaskAbove { get { return sCommandInsertTaskAbove; } set { sCommandInsertTaskAbove = value; } }
		public static string CommandInsertTaskAboveToolTip { get { return sCommandInsertTaskAboveToolTip; } set { sCommandInsertTaskAboveToolTip = value; } }

		public static string CommandInsertTaskAboveLinked { get { return sCommandInsertTaskAboveLinked; } set { sCommandInsertTaskAboveLinked = value; } }
		public static string CommandInsertTaskAboveLinkedToolTip { get { return sCommandInsertTaskAboveLinkedToolTip; } set { sCommandInsertTaskAboveLinkedToolTip = value; } }

		public static string CommandInsertTaskSub { get { return sCommandInsertTaskSub; } set { sCommandInsertTaskSub = value; } }
		public static string CommandInsertTaskSubToolTip { get { return sCommandInsertTaskSubToolTip; } set { sCommandInsertTaskSubToolTip = value; } }

		public static string CommandInsertTaskBelow { get { return sCommandInsertTaskBelow; } set { sCommandInsertTaskBelow = value; } }
		public static string CommandInsertTaskBelowToolTip { get { return sCommandInsertTaskBelowToolTip; } set { sCommandInsertTaskBelowToolTip = value; } }

		public static string CommandInsertTaskBelowLinked { get { return sCommandInsertTaskBelowLinked; } set { sCommandInsertTaskBelowLinked = value; } }
		public static string CommandInsertTaskBelowLinkedToolTip { get { return sCommandInsertTaskBelowLinkedToolTip; } set { sCommandInsertTaskBelowLinkedToolTip = value; } }

		public static string CommandInsertMilestoneAbove { get { return sCommandInsertMilestoneAbove; } set { sCommandInsertMilestoneAbove = value; } }
		public static string CommandInsertMilestoneAboveToolTip { get { return sCommandInsertMilestoneAboveToolTip; } set { sCommandInsertMilestoneAboveToolTip = value; } }

		public static string CommandInsertMilestoneAboveLinked { get { return sCommandInsertMilestoneAboveLinked; } set { sCommandInsertMilestoneAboveLinked = value; } }
		public static string CommandInsertMilestoneAboveLinkedToolTip { get { return sCommandInsertMilestoneAboveLinkedToolTip; } set { sCommandInsertMilestoneAboveLinkedToolTip = value; } }

		public static string CommandInsertMilestoneSub { get { return sCommandInsertMilestoneSub; } set { sCommandInsertMilestoneSub = value; } }
		public static string CommandInsertMilestoneSubToolTip { get { return sCommandInsertMilestoneSubToolTip; } set { sCommandInsertMilestoneSubToolTip = value; } }

		public static string CommandInsertMilestoneBelow { get { return sCommandInsertMilestoneBelow; } set { sCommandInsertMilestoneBelow = value; } }
		public static string CommandInsertMilestoneBelowToolTip { get { return sCommandInsertMilestoneBelowToolTip; } set { sCommandInsertMilestoneBelowToolTip = value; } }

		public static string CommandInsertMilestoneBelowLinked { get { return sCommandInsertMilestoneBelowLinked; } set { sCommandInsertMilestoneBelowLinked = value; } }
		public static string CommandInsertMilestoneBelowLinkedToolTip { get { return sCommandInsertMilestoneBelowLinkedToolTip; } set { sCommandInsertMilestoneBelowLinkedToolTip = value; } }

		/// <summary>
		/// CommandBrowseTask and CommandMarkTaskComplete have only a display text, with no tool-tip
		/// property beside them.
		/// </summary>
		public static string CommandBrowseTask { get { return sCommandBrowseTask; } set { sCommandBrowseTask = value; } }
		public static string CommandMarkTaskComplete { get { return sCommandMarkTaskComplete; } set { sCommandMarkTaskComplete = value; } }

		public static string CommandOutdent { get { return sCommandOutdent; } set { sCommandOutdent = value; } }
		public static string CommandOutdentToolTip { get { return sCommandOutdentToolTip; } set { sCommandOutdentToolTip = value; } }

		public static string CommandIndent { get { return sCommandIndent; } set { sCommandIndent = value; } }
		public static string CommandIndentToolTip { get { return sCommandIndentToolTip; } set { sCommandIndentToolTip = value; } }

		public static string CommandUndo { get { return sCommandUndo; } set { sCommandUndo = value; } }
		public static string CommandUndoToolTip { get { return sCommandUndoToolTip; } set { sCommandUndoToolTip = value; } }

		public static string CommandCut { get { return sCommandCut; } set { sCommandCut = value; } }
		public static string CommandCutToolTip { get { return sCommandCutToolTip; } set { sCommandCutToolTip = value; } }

		public static string CommandCopy { get { return sCommandCopy; } set { sCommandCopy = value; } }
		public static string CommandCopyToolTip { get { return sCommandCopyToolTip; } set { sCommandCopyToolTip = value; } }

		public static string CommandPaste { get { return sCommandPaste; } set { sCommandPaste = value; } }
		public static string CommandPasteToolTip { get { return sCommandPasteToolTip; } set { sCommandPasteToolTip = value; } }

		public static string CommandDelete { get { return sCommandDelete; } set { sCommandDelete = value; } }
		public static string CommandDeleteToolTip { get { return sCommandDeleteToolTip; } set { sCommandDeleteToolTip = value; } }

		public static string CommandExpandAll { get { return sCommandExpandAll; } set { sCommandExpandAll = value; } }
		public static string CommandExpandAllToolTip { get { return sCommandExpandAllToolTip; } set { sCommandExpandAllToolTip = value; } }

		public static string CommandCollapseAll { get { return sCommandCollapseAll; } set { sCommandCollapseAll = value; } }
		public static string CommandCollapseAllToolTip { get { return sCommandCollapseAllToolTip; } set { sCommandCollapseAllToolTip = value; } }

		public static string CommandPrevUnread { get { return sCommandPrevUnread; } set { sCommandPrevUnread = value; } }
		public static string CommandPrevUnreadToolTip { get { return sCommandPrevUnreadToolTip; } set { sCommandPrevUnreadToolTip = value; } }

		public static string CommandNextUnread { get { return sCommandNextUnread; } set { sCommandNextUnread = value; } }
		public static string CommandNextUnreadToolTip { get { return sCommandNextUnreadToolTip; } set { sCommandNextUnreadToolTip = value; } }

		/// <summary>
		/// From here the Show… filter commands carry only a display text, without a tool-tip
		/// property.
		/// </summary>
		public static string CommandShowAll { get { return sCommandShowAll; } set { sCommandShowAll = value; } }

		public static string CommandShowToDoTasks { get { return sCommandShowToDoTasks; } set { sCommandShowToDoTasks = value; } }

		public static string CommandShowThisWeeksTasks { get { return sCommandShowThisWeeksTasks; } set { sCommandShowThisWeeksTasks = value; } }

		public static string CommandShowNextWeeksTasks { get { return sCommandShowNextWeeksTasks; } set { sCommandShowNextWeeksTasks = value; } }

		public static string CommandShowLateTasks { get { return sCommandShowLateTasks; } set { sCommandShowLateTasks = value; } }

		public static string CommandShowBlockedTasks { get { return sCommandShowBlockedTasks; } set { sCommandShowBlockedTasks = value; } }

		public static string CommandShowIncompleteTasks { get { return sCommandShowIncompleteTasks; } set { sCommandShowIncompleteTasks = value; } }

		public static string CommandShowOnTrackTasks { get { return sCommandShowOnTrackTasks; } set { sCommandShowOnTrackTasks = value; } }

		public static string CommandShowCompletedTasks { get { return sCommandShowCompletedTasks; } set { sCommandShowCompletedTasks = value; } }

		public static string CommandShowOverbookedTasks { get { return sCommandShowOverbookedTasks; } set { sCommandShowOverbookedTasks = value; } }

		public static string CommandShowOverBudgetTasks { get { return sCommandShowOverBudgetTasks; } set { sCommandShowOverBudgetTasks = value; } }

		public static string CommandShowUnderBudgetTasks { get { return sCommandShowUnderBudgetTasks; } set { sCommandShowUnderBudgetTasks = value; } }

		public static string CommandShowUpdatedTasks { get { return sCommandShowUpdatedTasks; } set { sCommandShowUpdatedTasks = value; } }

		public static string CommandShowTasksWithContent { get { return sCommandShowTasksWithContent; } set { sCommandShowTasksWithContent = value; } }

		public static string CommandShowTasksWithHyperlinks { get { return sCommandShowTasksWithHyperlinks; } set { sCommandShowTasksWithHyperlinks = value; } }

		public static string CommandShowSummaryTasksOnly { get { return sCommandShowSummaryTasksOnly; } set { sCommandShowSummaryTasksOnly = value; } }

		public static string CommandShowTasksOnly { get { return sCommandShowTasksOnly; } set { sCommandShowTasksOnly = value; } }

		public static string CommandShowMilestonesOnly { get { return sCommandShowMilestonesOnly; } set { sCommandShowMilestonesOnly = value; } }

		public static string CommandShowTasksAndMilestones { get { return sCommandShowTasksAndMilestones; } set { sCommandShowTasksAndMilestones = value; } }

		/// <summary>
		/// The resource filter has a caption plus one value text for the everyone choice, each in a
		/// separate static field.
		/// </summary>
		public static string CommandResourceFilter { get { return sCommandResourceFilter; } set { sCommandResourceFilter = value; } }
		public static string CommandResourceFilterEveryone { get { return sCommandResourceFilterEveryone; } set { sCommandResourceFilterEveryone = value; } }

		/// <summary>
		/// CommandScale is the caption, and the six properties after it hold the text for each
		/// unit, from hours up to years.
		/// </summary>
		public static string CommandScale { get { return sCommandScale; } set { sCommandScale = value; } }
		public static string CommandScaleHours { get { return sCommandScaleHours; } set { sCommandScaleHours = value; } }
		public static string CommandScaleDays { get { return sCommandScaleDays; } set { sCommandScaleDays = value; } }
		public static string CommandScaleWeeks { get { return sCommandScaleWeeks; } set { sCommandScaleWeeks = value; } }
		public static string CommandScaleMonths { get { return sCommandScaleMonths; } set { sCommandScaleMonths = value; } }
		public static string CommandScaleQuarters { get { return sCommandScaleQuarters; } set { sCommandScaleQuarters = value; } }
		public static string CommandScaleYears { get { return sCommandScaleYears; } set { sCommandScaleYears = value; } }

		/// <summary>
		/// Builds the menu key list anew on each read, so each caller gets its own list and may add
		/// or remove entries without affecting other callers. The cost is a fresh allocation and 79
		/// Add calls per access. Most keys are added in pairs, command name first and then its
		/// tool-tip name, in the order written here.
		/// </summary>
		public static List<string> MenuKeys { get {
			// Nothing is cached, so two reads return two separate lists with equal contents.
			List<string> KeyWords = new System.Collections.Generic.List<string>();

			// "Save" and, further down, "BackUp" are written as literals rather than through
			// c…Name constants, so renaming a constant leaves these two entries unchanged.
			KeyWords.Add("Save");
			KeyWords.Add(cCommandSaveToolTipName);

			KeyWords.Add(cCommandPrintName);
			KeyWords.Add(cCommandPrintToolTipName);

			// Synchronize and Unshare share one block, giving four consecutive entries.
			KeyWords.Add(cCommandSynchronizeName);
			KeyWords.Add(cCommandSynchronizeToolTipName);
			KeyWords.Add(cCommandUnshareName);
			KeyWords.Add(cCommandUnshareToolTipName);

			KeyWords.Add(cCommandReportName);
			KeyWords.Add(cCommandReportToolTipName);

			KeyWords.Add(cCommandExportName);
			KeyWords.Add(cCommandExportToolTipName);

			KeyWords.Add("BackUp");
			KeyWords.Add(cCommandBackUpToolTipName);

			// The ten insert commands contribute twenty entries, task placements first and
			// milestone placements after, each as name then tool-tip.
			KeyWords.Add(cCommandInsertTaskAboveName);
			KeyWords.Add(cCommandInsertTaskAboveToolTipName);

			KeyWords.Add(cCommandInsertTaskAboveLinkedName);
			KeyWords.Add(cCommandInsertTaskAboveLinkedToolTipName);

			KeyWords.Add(cCommandInsertTaskSubName);
			KeyWords.Add(cCommandInsertTaskSubToolTipName);

			KeyWords.Add(cCommandInsertTaskBelowName);
			KeyWords.Add(cCommandInsertTaskBelowToolTipName);

			KeyWords.Add(cCommandInsertTaskBelowLinkedName);
			KeyWords.Add(cCommandInsertTaskBelowLinkedToolTipName);

			KeyWords.Add(cCommandInsertMilestoneAboveName);
			KeyWords.Add(cCommandInsertMilestoneAboveToolTipName);

			KeyWords.Add(cCommandInsertMilestoneAboveLinkedName);
			KeyWords.Add(cCommandInsertMilestoneAboveLinkedToolTipName);

			KeyWords.Add(cCommandInsertMilestoneSubName);
			KeyWords.Add(cCommandInsertMilestoneSubToolTipName);

			KeyWords.Add(cCommandInsertMilestoneBelowName);
			KeyWords.Add(cCommandInsertMilestoneBelowToolTipName);

			KeyWords.Add(cCommandInsertMilestoneBelowLinkedName);
			KeyWords.Add(cCommandInsertMilestoneBelowLinkedToolTipName);

			// Outdent through NextUnread add eleven name and tool-tip pairs, 22 entries in all.
			KeyWords.Add(cCommandOutdentName);
			KeyWords.Add(cCommandOutdentToolTipName);

			KeyWords.Add(cCommandIndentName);
			KeyWords.Add(cCommandIndentToolTipName);

			KeyWords.Add(cCommandUndoName);
			KeyWords.Add(cCommandUndoToolTipName);

			KeyWords.Add(cCommandCutName);
			KeyWords.Add(cCommandCutToolTipName);

			KeyWords.Add(cCommandCopyName);
			KeyWords.Add(cCommandCopyToolTipName);

			KeyWords.Add(cCommandPasteName);
			KeyWords.Add(cCommandPasteToolTipName);

			KeyWords.Add(cCommandDeleteName);
			KeyWords.Add(cCommandDeleteToolTipName);

			// Collapse comes before expand here, the reverse of the property order above, so
			// position in this list does not follow the order of the properties.
			KeyWords.Add(cCommandCollapseAllName);
			KeyWords.Add(cCommandCollapseAllToolTipName);

			KeyWords.Add(cCommandExpandAllName);
			KeyWords.Add(cCommandExpandAllToolTipName);

			KeyWords.Add(cCommandPrevUnreadName);
			KeyWords.Add(cCommandPrevUnreadToolTipName);

			KeyWords.Add(cCommandNextUnreadName);
			KeyWords.Add(cCommandNextUnreadToolTipName);

			// Filter keys are added one name each, with no tool-tip entry. A Show… property added
			// above is not picked up automatically; its key must be added here by hand.
			KeyWords.Add(cCommandShowAllName);

			KeyWords.Add(cCommandShowThisWeeksTasksName);

			KeyWords.Add(cCommandShowNextWeeksTasksName);

			KeyWords.Add(cCommandShowBlockedTasksName);

			KeyWords.Add(cCommandShowIncompleteTasksName);

			KeyWords.Add(cCommandShowOnTrackTasksName);

			KeyWords.Add(cCommandShowCompletedTasksName);

			KeyWords.Add(cCommandShowOverbookedTasksName);

			KeyWords.Add(cCommandShowOverBudgetTasksName);

			KeyWords.Add(cCommandShowUnderBudgetTasksName);

			KeyWords.Add(cCommandShowUpdatedTasksName);

			KeyWords.Add(cCommandShowSummaryTasksOnlyName);

			KeyWords.Add(cCommandShowTasksWithContentName);

			KeyWords.Add(cCommandShowMilestonesOnlyName);

			// The resource filter caption and its everyone value follow as two plain entries.
			KeyWords.Add(cCommandResourceFilterName);
			KeyWords.Add(cCommandResourceFilterEveryoneName);

			// The scale caption and its six unit names close the list as seven entries, hours to
			// years. The total of 79 is 14 for save through backup, 20 for inserts, 22 for the
			// edit and navigation pairs, 14 filters, 2 for the resource filter and these 7.
			KeyWords.Add(cCommandScaleName);
			KeyWords.Add(cCommandScaleHoursName);
			KeyWords.Add(cCommandScaleDaysName);
			KeyWords.Add(cCommandScaleWeeksName);
			KeyWords.Add(cCommandScaleMonthsName);
			KeyWords.Add(cCommandScaleQuartersName);
			KeyWords.Add(cCommandScaleYearsName);

			return KeyWords;
		} }


		#endregion

		#region Resource Constants

		/// <summary>
		/// Resource texts follow the same get and set pattern over static s… fields. ResourceKeys
		/// below is built separately and never reads them.
		/// </summary>
		public static string ResourceAssigned { get { return sResourceAssigned; } set { sResourceAssigned = value; } }

		public static string ResourceDisplayName { get { return sResourceDisplayName; } set { sResourceDisplayName = value; } }

		public static string ResourceUser { get { return sResourceUser; } set { sResourceUser = value; } }

		public static string ResourceInitials { get { return sResourceInitials; } set { sResourceInitials = value; } }

		public static string ResourceEmailAddress { get { return sResourceEmailAddress; } set { sResourceEmailAddress = value; } }

		public static string ResourceRole { get { return sResourceRole; } set { sResourceRole = value; } }

		public static string ResourceAutoNotify { get { return sResourceAutoNotify; } set { sResourceAutoNotify = value; } }

		public static string ResourceEffort { get { return sResourceEffort; } set { sResourceEffort = value; } }

		public static string ResourceWork { get { return sResourceWork; } set { sResourceWork = value; } }

		public static string ResourceRate { get { return sResourceRate; } set { sResourceRate = value; } }

		public static string NewProject { get { return sNewProject; } set { sNewProject = value; } }
		public static string NewTask { get { return sNewTask; } set { sNewTask = value; } }
		public static string NewMilestone { get { return sNewMilestone; } set { sNewMilestone = value; } }
		public static string NewResource { get { return sNewResource; } set { sNewResource = value; } }
		public static string NewResourceInitials { get { return sNewResourceInitials; } set { sNewResourceInitials = value; } }
		/// <summary>
		/// These two tool-tip texts correspond to the literals "ShowSelectedToolTip" and
		/// "ShowChildrenToolTip", which are added to both ResourceKeys and TimeSheetKeys, so those
		/// two lists share these keys.
		/// </summary>
		public static string ResourceShowSelectedToolTip { get { return sResourceShowSelectedToolTip; } set { sResourceShowSelectedToolTip = value; } }
		public static string ResourceShowChildrenToolTip { get { return sResourceShowChildrenToolTip; } set { sResourceShowChildrenToolTip = value; } }

		/// <summary>
		/// One text per weekday, declared Sunday through Saturday, which is the same order as
		/// System.DayOfWeek.
		/// </summary>
		public static string ResourceSunday { get { return sResourceSunday; } set { sResourceSunday = value; } }
		public static string ResourceMonday { get { return sResourceMonday; } set { sResourceMonday = value; } }
		public static string ResourceTuesday { get { return sResourceTuesday; } set { sResourceTuesday = value; } }
		public static string ResourceWednesday { get { return sResourceWednesday; } set { sResourceWednesday = value; } }
		public static string ResourceThursday { get { return sResourceThursday; } set { sResourceThursday = value; } }
		public static string ResourceFriday { get { return sResourceFriday; } set { sResourceFriday = value; } }
		public static string ResourceSaturday { get { return sResourceSaturday; } set { sResourceSaturday = value; } }

		public static string ResourceSubscribedOn { get { return sResourceSubscribedOn; } set { sResourceSubscribedOn = value; } }
		public static string ResourceSynchronizedOn { get { return sResourceSynchronizedOn; } set { sResourceSynchronizedOn = value; } }


		/// <summary>
		/// Remove, merge and configure texts for resources; their keys are the last three entries
		/// of ResourceKeys.
		/// </summary>
		public static string CommandResourceRemove { get { return sCommandResourceRemove; } set { sCommandResourceRemove = value; } }
		public static string CommandResourceMerge { get { return sCommandResourceMerge; } set { sCommandResourceMerge = value; } }
		public static string CommandResourceConfigure { get { return sCommandResourceConfigure; } set { sCommandResourceConfigure = value; } }


		/// <summary>
		/// Builds a fresh resource key list on each read: 33 entries, mixing short literals with
		/// c…Name constants. Entries are not deduplicated. "NewResource" is added twice, and "ADD"
		/// and "Add" both appear as distinct strings under ordinal comparison. IndexOf or Contains
		/// on a repeated key finds the first occurrence.
		/// </summary>
		public static List<string> ResourceKeys { get {
			List<string> KeyWords = new System.Collections.Generic.List<string>();

			// "AD" and "DN" also appear in TaskGridKeys, in the reverse order there, with "DN"
			// before "AD".
			KeyWords.Add("AD");

			KeyWords.Add("DN");

			KeyWords.Add("User");
			KeyWords.Add("Initials");
			KeyWords.Add("Email");
			KeyWords.Add("Role");
			KeyWords.Add(cResourceAutoNotifyName);

			// "W", "WE" and "WA" also appear in TaskGridKeys; "E" is added only here.
			KeyWords.Add("E");
			KeyWords.Add("W");
			KeyWords.Add("WE");
			KeyWords.Add("WA");

			KeyWords.Add("Rate");
			
			// The five resource cost keys are shared with TaskGridKeys, but this list puts
			// variance before remaining, while that one puts remaining first.
			KeyWords.Add(cCostResourceName);
			KeyWords.Add(cCostResourceEstimateName);
			KeyWords.Add(cCostResourceActualName);
			KeyWords.Add(cCostResourceVarianceName);
			KeyWords.Add(cCostResourceRemainingName);

			KeyWords.Add(cResourceSubscribedOnName);
			KeyWords.Add(cResourceSynchronizedOnName);

			// Three of the New… keys come from cNew…Name constants, while the resource one is the
			// literal "NewResource".
			KeyWords.Add(cNewProjectName);
			KeyWords.Add(cNewTaskName);
			KeyWords.Add(cNewMilestoneName);
			// The same literal is added again after the invite key below, so "NewResource" appears
			// twice in the returned list.
			KeyWords.Add("NewResource");
			KeyWords.Add(cNewResourceInitialsName);

			KeyWords.Add("ShowSelectedToolTip");
			KeyWords.Add("ShowChildrenToolTip");

			KeyWords.Add("ADD");
			KeyWords.Add("Add");

			KeyWords.Add(cCommandResourceInviteName);
			KeyWords.Add("NewResource");

			KeyWords.Add(cCommandResourceRemoveName);
			KeyWords.Add(cCommandResourceMergeName);
			KeyWords.Add(cCommandResourceConfigureName);

			return KeyWords;
		} }

		#endregion

		#region Task Constants
		/// <summary>
		/// Builds the task grid key list on each read: 175 entries, counting repeats. Fixed columns
		/// come first, then ten cost groups of four (40 entries), then 30 text, 20 number, 10
		/// date-time and 20 flag keys. Each numbered group is in ascending order.
		/// </summary>
		public static List<string> TaskGridKeys { get {
			List<string> KeyWords = new System.Collections.Generic.List<string>();

			KeyWords.Add("ID");
			KeyWords.Add("WBS");
			KeyWords.Add(cParentWBSName);

			// "D" is added here and again at the head of the duration block, so the list holds it
			// twice.
			KeyWords.Add("D");
			KeyWords.Add("U");

			// Priority adds its caption key, then four level keys from low to critical: five
			// entries.
			KeyWords.Add(cPriorityName);
			KeyWords.Add(cPriorityLowName);
  		  	KeyWords.Add(cPriorityNormalName);
			KeyWords.Add(cPriorityImportantName);
			KeyWords.Add(cPriorityCriticalName);

			KeyWords.Add("DN");
			KeyWords.Add("AD");

			// Start and finish dates each add four keys: the date itself, then estimate, actual
			// and variance.
			KeyWords.Add(cDateStartName);
			KeyWords.Add(cDateStartEstimateName);
			KeyWords.Add(cDateStartActualName);
			KeyWords.Add(cDateStartVarianceName);

			KeyWords.Add(cDateFinishName);
			KeyWords.Add(cDateFinishEstimateName);
			KeyWords.Add(cDateFinishActualName);
			KeyWords.Add(cDateFinishVarianceName);

			KeyWords.Add("IW");
			KeyWords.Add("D");
			KeyWords.Add(cDurationEstimateName);
			KeyWords.Add(cDurationActualName);
			KeyWords.Add(cDurationRemainingName);
			KeyWords.Add(cDurationVarianceName);

			// "WR" is added twice in this work block, once before the variance key and again after
			// the complete key.
			KeyWords.Add("W");
			KeyWords.Add("WE");
			KeyWords.Add("WA");
			KeyWords.Add("WR");
			KeyWords.Add(cWorkVarianceName);
			KeyWords.Add(cWorkReportedName);
			KeyWords.Add(cWorkCompleteName);
			KeyWords.Add("WR");

			KeyWords.Add(cPercentCompleteDurationName);
			KeyWords.Add(cPercentCompleteWorkName);

			// "M" and "N" are literals; the four MyWork keys after them come from constants.
			KeyWords.Add("M");
			KeyWords.Add("N");
			KeyWords.Add(cMyWorkName);
			KeyWords.Add(cMyWorkActualName);
			KeyWords.Add(cMyWorkEstimateName);
			KeyWords.Add(cMyWorkVarianceName);

			// "C" heads the cost keys. The plain cost estimate, actual and variance follow with no
			// remaining key, unlike the resource cost block after it.
			KeyWords.Add("C");
			KeyWords.Add(cCostEstimateName);
			KeyWords.Add(cCostActualName);
			KeyWords.Add(cCostVarianceName);

			KeyWords.Add(cCostResourceName);
			KeyWords.Add(cCostResourceEstimateName);
			KeyWords.Add(cCostResourceActualName);
			KeyWords.Add(cCostResourceRemainingName);
			KeyWords.Add(cCostResourceVarianceName);

			// The MyCost keys add name, estimate, actual and variance, with no remaining key.
			KeyWords.Add(cMyCostName);
			KeyWords.Add(cMyCostEstimateName);
			KeyWords.Add(cMyCostActualName);
			KeyWords.Add(cMyCostVarianceName);

			// Cost groups 1 to 10 each add name, estimate, actual and variance in that order, so
			// group n fills four consecutive entries. For example, group 3 sits at offsets 8 to 11
			// from the start of group 1.
			KeyWords.Add(cCost1Name);
			KeyWords.Add(cCostEstimate1Name);
			KeyWords.Add(cCostActual1Name);
			KeyWords.Add(cCostVariance1Name);

			KeyWords.Add(cCost2Name);
			KeyWords.Add(cCostEstimate2Name);
			KeyWords.Add(cCostActual2Name);
			KeyWords.Add(cCostVariance2Name);

			KeyWords.Add(cCost3Name);
			KeyWords.Add(cCostEstimate3Name);
			KeyWords.Add(cCostActual3Name);
			KeyWords.Add(cCostVariance3Name);

			KeyWords.Add(cCost4Name);
			KeyWords.Add(cCostEstimate4Name);
			KeyWords.Add(cCostActual4Name);
			KeyWords.Add(cCostVariance4Name);

			KeyWords.Add(cCost5Name);
			KeyWords.Add(cCostEstimate5Name);
			KeyWords.Add(cCostActual5Name);
			KeyWords.Add(cCostVariance5Name);

			KeyWords.Add(cCost6Name);
			KeyWords.Add(cCostEstimate6Name);
			KeyWords.Add(cCostActual6Name);
			KeyWords.Add(cCostVariance6Name);

			KeyWords.Add(cCost7Name);
			KeyWords.Add(cCostEstimate7Name);
			KeyWords.Add(cCostActual7Name);
			KeyWords.Add(cCostVariance7Name);

			KeyWords.Add(cCost8Name);
			KeyWords.Add(cCostEstimate8Name);
			KeyWords.Add(cCostActual8Name);
			KeyWords.Add(cCostVariance8Name);

			KeyWords.Add(cCost9Name);
			KeyWords.Add(cCostEstimate9Name);
			KeyWords.Add(cCostActual9Name);
			KeyWords.Add(cCostVariance9Name);

			KeyWords.Add(cCost10Name);
			KeyWords.Add(cCostEstimate10Name);
			KeyWords.Add(cCostActual10Name);
			KeyWords.Add(cCostVariance10Name);

			// Thirty text keys in ascending order. Together with the numbers, date-times and flags
			// below, they make up the last 80 entries.
			KeyWords.Add(cText1Name);
			KeyWords.Add(cText2Name);
			KeyWords.Add(cText3Name);
			KeyWords.Add(cText4Name);
			KeyWords.Add(cText5Name);
			KeyWords.Add(cText6Name);
			KeyWords.Add(cText7Name);
			KeyWords.Add(cText8Name);
			KeyWords.Add(cText9Name);
			KeyWords.Add(cText10Name);
			KeyWords.Add(cText11Name);
			KeyWords.Add(cText12Name);
			KeyWords.Add(cText13Name);
			KeyWords.Add(cText14Name);
			KeyWords.Add(cText15Name);
			KeyWords.Add(cText16Name);
			KeyWords.Add(cText17Name);
			KeyWords.Add(cText18Name);
			KeyWords.Add(cText19Name);
			KeyWords.Add(cText20Name);
			KeyWords.Add(cText21Name);
			KeyWords.Add(cText22Name);
			KeyWords.Add(cText23Name);
			KeyWords.Add(cText24Name);
			KeyWords.Add(cText25Name);
			KeyWords.Add(cText26Name);
			KeyWords.Add(cText27Name);
			KeyWords.Add(cText28Name);
			KeyWords.Add(cText29Name);
			KeyWords.Add(cText30Name);

			KeyWords.Add(cNumber1Name);
			KeyWords.Add(cNumber2Name);
			KeyWords.Add(cNumber3Name);
			KeyWords.Add(cNumber4Name);
			KeyWords.Add(cNumber5Name);
			KeyWords.Add(cNumber6Name);
			KeyWords.Add(cNumber7Name);
			KeyWords.Add(cNumber8Name);
			KeyWords.Add(cNumber9Name);
			KeyWords.Add(cNumber10Name);
			KeyWords.Add(cNumber11Name);
			KeyWords.Add(cNumber12Name);
			KeyWords.Add(cNumber13Name);
			KeyWords.Add(cNumber14Name);
			KeyWords.Add(cNumber15Name);
			KeyWords.Add(cNumber16Name);
			KeyWords.Add(cNumber17Name);
			KeyWords.Add(cNumber18Name);
			KeyWords.Add(cNumber19Name);
			KeyWords.Add(cNumber20Name);

			KeyWords.Add(cDateTime1Name);
			KeyWords.Add(cDateTime2Name);
			KeyWords.Add(cDateTime3Name);
			KeyWords.Add(cDateTime4Name);
			KeyWords.Add(cDateTime5Name);
			KeyWords.Add(cDateTime6Name);
			KeyWords.Add(cDateTime7Name);
			KeyWords.Add(cDateTime8Name);
			KeyWords.Add(cDateTime9Name);
			KeyWords.Add(cDateTime10Name);

			// Twenty flag keys close the list. The final count of 175 is the 95 entries through
			// cost group 10 plus the 80 numbered custom-field keys.
			KeyWords.Add(cFlag1Name);
			KeyWords.Add(cFlag2Name);
			KeyWords.Add(cFlag3Name);
			KeyWords.Add(cFlag4Name);
			KeyWords.Add(cFlag5Name);
			KeyWords.Add(cFlag6Name);
			KeyWords.Add(cFlag7Name);
			KeyWords.Add(cFlag8Name);
			KeyWords.Add(cFlag9Name);
			KeyWords.Add(cFlag10Name);
			KeyWords.Add(cFlag11Name);
			KeyWords.Add(cFlag12Name);
			KeyWords.Add(cFlag13Name);
			KeyWords.Add(cFlag14Name);
			KeyWords.Add(cFlag15Name);
			KeyWords.Add(cFlag16Name);
			KeyWords.Add(cFlag17Name);
			KeyWords.Add(cFlag18Name);
			KeyWords.Add(cFlag19Name);
			KeyWords.Add(cFlag20Name);

			return KeyWords;
		} }

		#endregion

		#region TimeSheet Constants
		/// <summary>
		/// Builds the time-sheet key list on each read, 17 entries: one hours literal, three
		/// reported keys, three edited keys, start and finish, three approved keys, the two shared
		/// tool-tip literals, and add, delete and configure.
		/// </summary>
		public static List<string> TimeSheetKeys { get {
			List<string> KeyWords = new System.Collections.Generic.List<string>();

			// "Hours" is the only literal among the first twelve keys; the eleven after it come
			// from constants.
			KeyWords.Add("Hours");

			KeyWords.Add(cTimeSheetReportedOnName);
			KeyWords.Add(cTimeSheetReportedByName);
			KeyWords.Add(cTimeSheetReporterNotesName);

			KeyWords.Add(cTimeSheetEditedOnName);
			KeyWords.Add(cTimeSheetEditedByName);
			KeyWords.Add(cTimeSheetEditorNotesName);

			KeyWords.Add(cTimeSheetDateStartName);
			KeyWords.Add(cTimeSheetDateFinishName);

			KeyWords.Add(cTimeSheetApprovedOnName);
			KeyWords.Add(cTimeSheetApprovedByName);
			KeyWords.Add(cTimeSheetApproverNotesName);

			// These two literals are the same strings added in ResourceKeys.
			KeyWords.Add("ShowSelectedToolTip");
			KeyWords.Add("ShowChildrenToolTip");

			KeyWords.Add(cTimeSheetAddToolTipName);
			KeyWords.Add(cTimeSheetDeleteToolTipName);
			// Add and delete use tool-tip constants, but "Configure" is a literal, here and in
			// DependenciesKeys. ResourceKeys instead uses cCommandResourceConfigureName for its
			// configure entry.
			KeyWords.Add("Configure");

			return KeyWords;
		} }

		#endregion

		#region Dependencies Constants
		/// <summary>
		/// Builds the dependency key list on each read: nine entries, namely the link id, five
		/// column literals and three action literals.
		/// </summary>
		public static List<string> DependenciesKeys { get {
			List<string> KeyWords = new System.Collections.Generic.List<string>();

			// The link id key comes from a constant; every other key in this list is a literal.
			KeyWords.Add(cLinkIDName);
			KeyWords.Add("Predecessor");
			KeyWords.Add("Successor");
			KeyWords.Add("Type");
			KeyWords.Add("Lead");
			KeyWords.Add("Lag");

			// "ADD" is upper case here as in ResourceKeys, while "Delete" and "Configure" are
			// mixed case. Ordinal lookups must match each exact casing.
			KeyWords.Add("ADD");
			KeyWords.Add("Delete");
			KeyWords.Add("Configure");

			return KeyWords;
		} }

		#endregion

		#region Dialog Size Constants
		/// <summary>
		/// Dialog sizes are plain ints with no range check, so zero or negative values are stored
		/// and returned exactly as set.
		/// </summary>
		public static int TaskDialogHeight { get { return sTaskDialogHeight; } set { sTaskDialogHeight = value; } }

		public static int TaskDialogWidth { get { return sTaskDialogWidth; } set { sTaskDialogWidth = value; } }


		#endregion
	}

	#endregion
}
