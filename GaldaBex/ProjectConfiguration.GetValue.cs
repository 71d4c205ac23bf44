/*
 * Maps a key string to the text held in one of the class's `s`-prefixed members, such as command
 * captions, tooltips, column headings, resource and timesheet labels, and link fields. It does
 * this with a single static lookup and keeps no state of its own. Callers pass either a
 * `c`-prefixed name constant or a literal such as "WBS" or "Email". They get back whatever the
 * matching member holds at the time of the call, or null when nothing matches. Because the lookup
 * is one ordered chain of tests, the position of a branch decides which value a shared key
 * returns.
 */
using System;
using System.Windows.Forms;

namespace GaldaBex
{
	public partial class ProjectConfiguration : BaseConfiguration
	{
        /// <summary>
        /// Because the method is static, every `s` and `c` member it reads must be a static member
        /// or a constant of the partial class or its base. It can therefore be called without a
        /// ProjectConfiguration instance.
        /// </summary>
        static public string GetValue(string key)
        {
			// The tests run top to bottom with C# string `==`, which compares ordinally and
			// case-sensitively, and the first match returns at once. For example, "ADD" and "Add"
			// are different keys and reach different members. When a key matches more than one
			// test, only the earliest branch is taken. So "WR" returns sWorkRemaining rather than
			// sWorkRemain, "AD" returns sAssigned, "DN" returns sDisplayName, and "ADD" returns
			// sCommandAddDomainMemberToWorkspace. Moving or inserting a branch can change what an
			// existing key returns. A lookup costs one comparison per branch passed, so keys near
			// the end take the longest.
			if (key == "Save")
				return sCommandSave;
			else if (key == cCommandSaveToolTipName)
				return sCommandSaveToolTip;
			else if (key == cCommandSynchronizeName)
				return sCommandSynchronize;
			else if (key == cCommandSynchronizeToolTipName)
				return sCommandSynchronizeToolTip;
			else if (key == cCommandUnshareName)
				return sCommandUnshare;
			else if (key == cCommandUnshareToolTipName)
				return sCommandUnshareToolTip;
			else if (key == cCommandPrintName)
				return sCommandPrint;
			else if (key == cCommandPrintToolTipName)
				return sCommandPrintToolTip;
			else if (key == cCommandReportName)
				return sCommandReport;
			else if (key == cCommandReportToolTipName)
				return sCommandReportToolTip;
			else if (key == cCommandExportName)
				return sCommandExport;
			else if (key == cCommandExportToolTipName)
				return sCommandExportToolTip;
			else if (key == "BackUp")
				return sCommandBackUp;
			else if (key == cCommandBackUpToolTipName)
				return sCommandBackUpToolTip;
			else if (key == cCommandInsertTaskAboveName)
				return sCommandInsertTaskAbove;
			else if (key == cCommandInsertTaskAboveToolTipName)
				return sCommandInsertTaskAboveToolTip;
			else if (key == cCommandInsertTaskAboveLinkedName)
				return sCommandInsertTaskAboveLinked;
			else if (key == cCommandInsertTaskAboveLinkedToolTipName)
				return sCommandInsertTaskAboveLinkedToolTip;
			else if (key == cCommandInsertTaskSubName)
				return sCommandInsertTaskSub;
			else if (key == cCommandInsertTaskSubToolTipName)
				return sCommandInsertTaskSubToolTip;
			else if (key == cCommandInsertTaskBelowName)
				return sCommandInsertTaskBelow;
			else if (key == cCommandInsertTaskBelowToolTipName)
				return sCommandInsertTaskBelowToolTip;
			else if (key == cCommandInsertTaskBelowLinkedName)
				return sCommandInsertTaskBelowLinked;
			else if (key == cCommandInsertTaskBelowLinkedToolTipName)
				return sCommandInsertTaskBelowLinkedToolTip;
			else if (key == cCommandInsertMilestoneAboveName)
				return sCommandInsertMilestoneAbove;
			else if (key == cCommandInsertMilestoneAboveToolTipName)
				return sCommandInsertMilestoneAboveToolTip;
			else if (key == cCommandInsertMilestoneAboveLinkedName)
				return sCommandInsertMilestoneAboveLinked;
			else if (key == cCommandInsertMilestoneAboveLinkedToolTipName)
				return sCommandInsertMilestoneAboveLinkedToolTip;
			else if (key == cCommandInsertMilestoneSubName)
				return sCommandInsertMilestoneSub;
			else if (key == cCommandInsertMilestoneSubToolTipName)
				return sCommandInsertMilestoneSubToolTip;
			else if (key == cCommandInsertMilestoneBelowName)
				return sCommandInsertMilestoneBelow;
			else if (key == cCommandInsertMilestoneBelowToolTipName)
				return sCommandInsertMilestoneBelowToolTip;
			else if (key == cCommandInsertMilestoneBelowLinkedName)
				return sCommandInsertMilestoneBelowLinked;
			else if (key == cCommandInsertMilestoneBelowLinkedToolTipName)
				return sCommandInsertMilestoneBelowLinkedToolTip;
			else if (key == cCommandOutdentName)
				return sCommandOutdent;
			else if (key == cCommandOutdentToolTipName)
				return sCommandOutdentToolTip;
			else if (key == cCommandUndoName)
				return sCommandUndo;
			else if (key == cCommandUndoToolTipName)
				return sCommandUndoToolTip;
			else if (key == cCommandCutName)
				return sCommandCut;
			else if (key == cCommandCutToolTipName)
				return sCommandCutToolTip;
			else if (key == cCommandCopyName)
				return sCommandCopy;
			else if (key == cCommandCopyToolTipName)
				return sCommandCopyToolTip;
			else if (key == cCommandPasteName)
				return sCommandPaste;
			else if (key == cCommandPasteToolTipName)
				return sCommandPasteToolTip;
			else if (key == cCommandDeleteName)
				return sCommandDelete;
			else if (key == cCommandDeleteToolTipName)
				return sCommandDeleteToolTip;
			else if (key == cCommandExpandAllName)
				return sCommandExpandAll;
			else if (key == cCommandExpandAllToolTipName)
				return sCommandExpandAllToolTip;
			else if (key == cCommandCollapseAllName)
				return sCommandCollapseAll;
			else if (key == cCommandCollapseAllToolTipName)
				return sCommandCollapseAllToolTip;
			else if (key == cCommandPrevUnreadName)
				return sCommandPrevUnread;
			else if (key == cCommandPrevUnreadToolTipName)
				return sCommandPrevUnreadToolTip;
			else if (key == cCommandNextUnreadName)
				return sCommandNextUnread;
			else if (key == cCommandNextUnreadToolTipName)
				return sCommandNextUnreadToolTip;
			else if (key == cCommandShowAllName)
				return sCommandShowAll;
			else if (key == cCommandShowThisWeeksTasksName)
				return sCommandShowThisWeeksTasks;
			else if (key == cCommandShowNextWeeksTasksName)
				return sCommandShowNextWeeksTasks;
			else if (key == cCommandShowLateTasksName)
				return sCommandShowLateTasks;
			else if (key == cCommandShowBlockedTasksName)
				return sCommandShowBlockedTasks;
			else if (key == cCommandShowIncompleteTasksName)
				return sCommandShowIncompleteTasks;
			else if (key == cCommandShowOnTrackTasksName)
				return sCommandShowOnTrackTasks;
			else if (key == cCommandShowCompletedTasksName)
				return sCommandShowCompletedTasks;
			else if (key == cCommandShowOverbookedTasksName)
				return sCommandShowOverbookedTasks;
			else if (key == cCommandShowOverBudgetTasksName)
				return sCommandShowOverBudgetTasks;
			else if (key == cCommandShowUnderBudgetTasksName)
				return sCommandShowUnderBudgetTasks;
			else if (key == cCommandShowUpdatedTasksName)
				return sCommandShowUpdatedTasks;
			else if (key == cCommandShowSummaryTasksOnlyName)
				return sCommandShowSummaryTasksOnly;
			else if (key == cCommandShowTasksWithContentName)
				return sCommandShowTasksWithContent;
			else if (key == cCommandShowMilestonesOnlyName)
				return sCommandShowMilestonesOnly;
			else if (key == cCommandResourceFilterName)
				return sCommandResourceFilter;
			else if (key == cCommandResourceFilterEveryoneName)
				return sCommandResourceFilterEveryone;
			else if (key == cCommandScaleName)
				return sCommandScale;
			else if (key == cCommandScaleHoursName)
				return sCommandScaleHours;
			else if (key == cCommandScaleDaysName)
				return sCommandScaleDays;
			else if (key == cCommandScaleWeeksName)
				return sCommandScaleWeeks;
			else if (key == cCommandScaleMonthsName)
				return sCommandScaleMonths;
			else if (key == cCommandScaleQuartersName)
				return sCommandScaleQuarters;
			else if (key == cCommandScaleYearsName)
				return sCommandScaleYears;
			else if (key == "D")
				return sDuration;
			else if (key == "U")
				return sUnread;
			else if (key == cStatusName)
				return sStatus;
			else if (key == cPriorityName)
				return sPriority;
			else if (key == cPriorityLowName)
				return sPriorityLow;
			else if (key == cPriorityNormalName)
				return sPriorityNormal;
			else if (key == cPriorityImportantName)
				return sPriorityImportant;
			else if (key == cPriorityCriticalName)
				return sPriorityCritical;
			else if (key == "ID")
				return sID;
			else if (key == "WBS")
				return sWBS;
			else if (key == cParentWBSName)
				return sParentWBS;
			else if (key == "A")
				return sAssociations;
			else if (key == "DN")
				return sDisplayName;
			else if (key == "AD")
				return sAssigned;
			else if (key == cDateStartName)
				return sDateStart;
			else if (key == cDateStartEstimateName)
				return sDateStartEstimate;
			else if (key == cDateStartActualName)
				return sDateStartActual;
			else if (key == cDateStartVarianceName)
				return sDateStartVariance;
			else if (key == cDateFinishName)
				return sDateFinish;
			else if (key == cDateFinishEstimateName)
				return sDateFinishEstimate;
			else if (key == cDateFinishActualName)
				return sDateFinishActual;
			else if (key == cDateFinishVarianceName)
				return sDateFinishVariance;
			else if (key == "IW")
				return sIncludeWeekends;
			else if (key == "D")
				return sDuration;
			else if (key == cDurationEstimateName)
				return sDurationEstimate;
			else if (key == cDurationActualName)
				return sDurationActual;
			else if (key == cDurationRemainingName)
				return sDurationRemaining;
			else if (key == cDurationVarianceName)
				return sDurationVariance;
			else if (key == "W")
				return sWork;
			else if (key == "WE")
				return sWorkEstimate;
			else if (key == "WA")
				return sWorkActual;
			else if (key == "WR")
				return sWorkRemaining;
			else if (key == cWorkVarianceName)
				return sWorkVariance;
			else if (key == cWorkReportedName)
				return sWorkReported;
			else if (key == cWorkCompleteName)
				return sWorkComplete;
			else if (key == "WR")
				return sWorkRemain;
			else if (key == cPercentCompleteDurationName)
				return sPercentCompleteDuration;
			else if (key == cPercentCompleteWorkName)
				return sPercentCompleteWork;
			else if (key == "M")
				return sIsMilestone;
			else if (key == "N")
				return sNotes;
			else if (key == cMyWorkName)
				return sMyWork;
			else if (key == cMyWorkEstimateName)
				return sMyWorkEstimate;
			else if (key == cMyWorkActualName)
				return sMyWorkActual;
			else if (key == cMyWorkVarianceName)
				return sMyWorkVariance;
			else if (key == "C")
				return sCost;
			else if (key == cCostEstimateName)
				return sCostEstimate;
			else if (key == cCostActualName)
				return sCostActual;
			else if (key == cCostVarianceName)
				return sCostVariance;
			else if (key == cCostResourceName)
				return sCostResource;
			else if (key == cCostResourceEstimateName)
				return sCostResourceEstimate;
			else if (key == cCostResourceActualName)
				return sCostResourceActual;
			else if (key == cCostResourceVarianceName)
				return sCostResourceVariance;
			else if (key == cCostResourceRemainingName)
				return sCostResourceRemaining;
			else if (key == cMyCostName)
				return sMyCost;
			else if (key == cMyCostEstimateName)
				return sMyCostEstimate;
			else if (key == cMyCostActualName)
				return sMyCostActual;
			else if (key == cMyCostVarianceName)
				return sMyCostVariance;
			else if (key == cCost1Name)
				return sCost1;
			else if (key == cCost2Name)
				return sCost2;
			else if (key == cCost3Name)
				return sCost3;
			else if (key == cCost4Name)
				return sCost4;
			else if (key == cCost5Name)
				return sCost5;
			else if (key == cCost6Name)
				return sCost6;
			else if (key == cCost7Name)
				return sCost7;
			else if (key == cCost8Name)
				return sCost8;
			else if (key == cCost9Name)
				return sCost9;
			else if (key == cCost10Name)
				return sCost10;
			else if (key == cCostEstimate1Name)
				return sCostEstimate1;
			else if (key == cCostEstimate2Name)
				return sCostEstimate2;
			else if (key == cCostEstimate3Name)
				return sCostEstimate3;
			else if (key == cCostEstimate4Name)
				return sCostEstimate4;
			else if (key == cCostEstimate5Name)
				return sCostEstimate5;
			else if (key == cCostEstimate6Name)
				return sCostEstimate6;
			else if (key == cCostEstimate7Name)
				return sCostEstimate7;
			else if (key == cCostEstimate8Name)
				return sCostEstimate8;
			else if (key == cCostEstimate9Name)
				return sCostEstimate9;
			else if (key == cCostEstimate10Name)
				return sCostEstimate10;
			else if (key == cCostActual1Name)
				return sCostActual1;
			else if (key == cCostActual2Name)
				return sCostActual2;
			else if (key == cCostActual3Name)
				return sCostActual3;
			else if (key == cCostActual4Name)
				return sCostActual4;
			else if (key == cCostActual5Name)
				return sCostActual5;
			else if (key == cCostActual6Name)
				return sCostActual6;
			else if (key == cCostActual7Name)
				return sCostActual7;
			else if (key == cCostActual8Name)
				return sCostActual8;
			else if (key == cCostActual9Name)
				return sCostActual9;
			else if (key == cCostActual10Name)
				return sCostActual10;
			else if (key == cCostVariance1Name)
				return sCostVariance1;
			else if (key == cCostVariance2Name)
				return sCostVariance2;
			else if (key == cCostVariance3Name)
				return sCostVariance3;
			else if (key == cCostVariance4Name)
				return sCostVariance4;
			else if (key == cCostVariance5Name)
				return sCostVariance5;
			else if (key == cCostVariance6Name)
				return sCostVariance6;
			else if (key == cCostVariance7Name)
				return sCostVariance7;
			else if (key == cCostVariance8Name)
				return sCostVariance8;
			else if (key == cCostVariance9Name)
				return sCostVariance9;
			else if (key == cCostVariance10Name)
				return sCostVariance10;
			else if (key == cText1Name)
				return sText1;
			else if (key == cText2Name)
				return sText2;
			else if (key == cText3Name)
				return sText3;
			else if (key == cText4Name)
				return sText4;
			else if (key == cText5Name)
				return sText5;
			else if (key == cText6Name)
				return sText6;
			else if (key == cText7Name)
				return sText7;
			else if (key == cText8Name)
				return sText8;
			else if (key == cText9Name)
				return sText9;
			else if (key == cText10Name)
				return sText10;
			else if (key == cText11Name)
				return sText11;
			else if (key == cText12Name)
				return sText12;
			else if (key == cText13Name)
				return sText13;
			else if (key == cText14Name)
				return sText14;
			else if (key == cText15Name)
				return sText15;
			else if (key == cText16Name)
				return sText16;
			else if (key == cText17Name)
				return sText17;
			else if (key == cText18Name)
				return sText18;
			else if (key == cText19Name)
				return sText19;
			else if (key == cText20Name)
				return sText20;
			else if (key == cText21Name)
				return sText21;
			else if (key == cText22Name)
				return sText22;
			else if (key == cText23Name)
				return sText23;
			else if (key == cText24Name)
				return sText24;
			else if (key == cText25Name)
				return sText25;
			else if (key == cText26Name)
				return sText26;
			else if (key == cText27Name)
				return sText27;
			else if (key == cText28Name)
				return sText28;
			else if (key == cText29Name)
				return sText29;
			else if (key == cText30Name)
				return sText30;
			else if (key == cNumber1Name)
				return sNumber1;
			else if (key == cNumber2Name)
				return sNumber2;
			else if (key == cNumber3Name)
				return sNumber3;
			else if (key == cNumber4Name)
				return sNumber4;
			else if (key == cNumber5Name)
				return sNumber5;
			else if (key == cNumber6Name)
				return sNumber6;
			else if (key == cNumber7Name)
				return sNumber7;
			else if (key == cNumber8Name)
				return sNumber8;
			else if (key == cNumber9Name)
				return sNumber9;
			else if (key == cNumber10Name)
				return sNumber10;
			else if (key == cNumber11Name)
				return sNumber11;
			else if (key == cNumber12Name)
				return sNumber12;
			else if (key == cNumber13Name)
				return sNumber13;
			else if (key == cNumber14Name)
				return sNumber14;
			else if (key == cNumber15Name)
				return sNumber15;
			else if (key == cNumber16Name)
				return sNumber16;
			else if (key == cNumber17Name)
				return sNumber17;
			else if (key == cNumber18Name)
				return sNumber18;
			else if (key == cNumber19Name)
				return sNumber19;
			else if (key == cNumber20Name)
				return sNumber20;
			else if (key == cDateTime1Name)
				return sDateTime1;
			else if (key == cDateTime2Name)
				return sDateTime2;
			else if (key == cDateTime3Name)
				return sDateTime3;
			else if (key == cDateTime4Name)
				return sDateTime4;
			else if (key == cDateTime5Name)
				return sDateTime5;
			else if (key == cDateTime6Name)
				return sDateTime6;
			else if (key == cDateTime7Name)
				return sDateTime7;
			else if (key == cDateTime8Name)
				return sDateTime8;
			else if (key == cDateTime9Name)
				return sDateTime9;
			else if (key == cDateTime10Name)
				return sDateTime10;
			else if (key == cFlag1Name)
				return sFlag1;
			else if (key == cFlag2Name)
				return sFlag2;
			else if (key == cFlag3Name)
				return sFlag3;
			else if (key == cFlag4Name)
				return sFlag4;
			else if (key == cFlag5Name)
				return sFlag5;
			else if (key == cFlag6Name)
				return sFlag6;
			else if (key == cFlag7Name)
				return sFlag7;
			else if (key == cFlag8Name)
				return sFlag8;
			else if (key == cFlag9Name)
				return sFlag9;
			else if (key == cFlag10Name)
				return sFlag10;
			else if (key == cFlag11Name)
				return sFlag11;
			else if (key == cFlag12Name)
				return sFlag12;
			else if (key == cFlag13Name)
				return sFlag13;
			else if (key == cFlag14Name)
				return sFlag14;
			else if (key == cFlag15Name)
				return sFlag15;
			else if (key == cFlag16Name)
				return sFlag16;
			else if (key == cFlag17Name)
				return sFlag17;
			else if (key == cFlag18Name)
				return sFlag18;
			else if (key == cFlag19Name)
				return sFlag19;
			else if (key == cFlag20Name)
				return sFlag20;
			else if (key == cResourceMemberName)
				return sResourceMember;
			else if (key == "AD")
				return sResourceAssigned;
			else if (key == "DN")
				return sResourceDisplayName;
			else if (key == "User")
				return sResourceUser;
			else if (key == "Initials")
				return sResourceInitials;
			else if (key == "Email")
				return sResourceEmailAddress;
			else if (key == "Role")
				return sResourceRole;
			else if (key == cResourceAutoNotifyName)
				return sResourceAutoNotify;
			else if (key == "E")
				return sResourceEffort;
			else if (key == "W")
				return sResourceWork;
			else if (key == "WE")
				return sResourceWorkEstimate;
			else if (key == "WA")
				return sResourceWorkActual;
			else if (key == "Rate")
				return sResourceRate;
			else if (key == cResourceSubscribedOnName)
				return sResourceSubscribedOn;
			else if (key == cResourceSynchronizedOnName)
				return sResourceSynchronizedOn;
			else if (key == cNewProjectName)
				return sNewProject;
			else if (key == cNewTaskName)
				return sNewTask;
			else if (key == cNewMilestoneName)
				return sNewMilestone;
			else if (key == "NewResource")
				return sNewResource;
			else if (key == cNewResourceInitialsName)
				return sNewResourceInitials;
			else if (key == "ShowSelectedToolTip")
				return sResourceShowSelectedToolTip;
			else if (key == "ShowChildrenToolTip")
				return sResourceShowChildrenToolTip;
			else if (key == "ADD")
				return sCommandAddDomainMemberToWorkspace;
			else if (key == "Add")
				return sCommandAddWorkspaceMemberToDomain;
			else if (key == cCommandResourceInviteName)
				return sCommandResourceInvite;
			else if (key == "NewResource")
				return sCommandNewResource;
			else if (key == cCommandResourceRemoveName)
				return sCommandResourceRemove;
			else if (key == cCommandResourceMergeName)
				return sCommandResourceMerge;
			else if (key == cCommandResourceConfigureName)
				return sCommandResourceConfigure;
			else if (key == "Hours")
				return sTimeSheetHours;
			else if (key == cTimeSheetReportedOnName)
				return sTimeSheetReportedOn;
			else if (key == cTimeSheetReportedByName)
				return sTimeSheetReportedBy;
			else if (key == cTimeSheetReporterNotesName)
				return sTimeSheetReporterNotes;
			else if (key == cTimeSheetEditedOnName)
				return sTimeSheetEditedOn;
			else if (key == cTimeSheetEditedByName)
				return sTimeSheetEditedBy;
			else if (key == cTimeSheetEditorNotesName)
				return sTimeSheetEditorNotes;
			else if (key == cTimeSheetDateStartName)
				return sTimeSheetDateStart;
			else if (key == cTimeSheetDateFinishName)
				return sTimeSheetDateFinish;
			else if (key == cTimeSheetApprovedOnName)
				return sTimeSheetApprovedOn;
			else if (key == cTimeSheetApprovedByName)
				return sTimeSheetApprovedBy;
			else if (key == cTimeSheetApproverNotesName)
				return sTimeSheetApproverNotes;
			else if (key == "ShowSelectedToolTip")
				return sTimeSheetShowSelectedToolTip;
			else if (key == "ShowChildrenToolTip")
				return sTimeSheetShowChildrenToolTip;
			else if (key == cTimeSheetAddToolTipName)
				return sTimeSheetAddToolTip;
			else if (key == cTimeSheetDeleteToolTipName)
				return sTimeSheetDeleteToolTip;
			else if (key == "Configure")
				return sTimeSheetConfigureToolTip;
			else if (key == cLinkIDName)
				return sLinkID;
			else if (key == "Predecessor")
				return sLinkPredecessor;
			else if (key == "Successor")
				return sLinkSuccessor;
			else if (key == "Type")
				return sLinkType;
			else if (key == "Lead")
				return sLinkLead;
			else if (key == "Lag")
				return sLinkLag;
			else if (key == "ADD")
				return sAddDependenciesToolTip;
			else if (key == "Delete")
				return sDeleteDependenciesToolTip;
			else if (key == "Configure")
				return sConfigureDependenciesToolTip;
			// This is reached when no test matched, including when key is null: `==` with a null
			// operand returns false without throwing, so every test fails. Callers must handle a
			// null result.
			return null;
		}
	}
}
