/*
 * Maps a string key to a default display text through one static method that tests the key against
 * a long, ordered chain of equality checks and returns on the first match. Keys are compared
 * either to string literals or to named cXxxName constants of the class. Results come either from
 * literals or from the matching cXxxDefault constants. The checks run in groups: command labels
 * and tooltips, then task fields, resource fields, time sheet labels, and a last group beginning
 * with cLinkIDName. Every branch returns at once, so the earliest check for a key decides its
 * value, and a key that matches nothing yields null.
 */
using System;

namespace GaldaBex {
	/// <summary>
	/// This piece carries no state of its own. Its only member is a static lookup, so no instance is
	/// needed to get a default label.
	/// </summary>
	public partial class ProjectConfiguration : BaseConfiguration {

		/// <summary>
		/// Takes a key and returns its default text, or null when no check matches. The comparison
		/// is C# string ==, which compares values ordinally and is case-sensitive, so "ADD" and
		/// "Add" are separate keys and "save" matches nothing. A null key never equals a literal,
		/// so it falls through to null unless a constant it is compared with is also null. The
		/// chain is scanned from the top on every call, so lookup cost grows with how far down a
		/// key's check sits.
		/// </summary>
		public static string GetDefaultValue(string key) {
			// Both the key and the result here are literals, and they are the same word, so this
			// entry gives "Save" without depending on any constant.
			if (key == "Save") {
				return "Save";
			}

			// From here most command checks pair a cCommandXxxName key with its cCommandXxxDefault
			// text. Each label check is followed by the check for the matching tooltip key, so a
			// new command normally needs two branches.
			if (key == cCommandSaveToolTipName) {
				return cCommandSaveToolTipDefault;

			}  if (key == cCommandSynchronizeName) {
				   return cCommandSynchronizeDefault;
			}
			 if (key == cCommandSynchronizeToolTipName) {
				   return cCommandSynchronizeToolTipDefault;
			}
			 if (key == cCommandUnshareName) {
				   return cCommandUnshareDefault;
			}
			 if (key == cCommandUnshareToolTipName) {
				   return cCommandUnshareToolTipDefault;
			}
			 if (key == cCommandPrintName) {
				   return cCommandPrintDefault;
			}
			 if (key == cCommandPrintToolTipName) {
				   return cCommandPrintToolTipDefault;
			}
			 if (key == cCommandReportName) {
				   return cCommandReportDefault;
			}
			 if (key == cCommandReportToolTipName) {
				   return cCommandReportToolTipDefault;
			}
			 if (key == cCommandExportName) {
				   return cCommandExportDefault;
			}
			 if (key == cCommandExportToolTipName) {
				   return cCommandExportToolTipDefault;
			}
			 // This is a literal key with literal text, like "Save" above, so only the exact
			 // spelling and case "BackUp" matches it.
			 if (key == "BackUp") {
				   return "BackUp";
			}
			 if (key == cCommandBackUpToolTipName) {
				   return cCommandBackUpToolTipDefault;
			}
			 // The insert commands cover tasks and then milestones in the Above, Sub and Below
			 // positions, with Linked variants for Above and Below. Each label is followed by its
			 // tooltip, which makes ten label and tooltip pairs for each kind.
			 if (key == cCommandInsertTaskAboveName) {
				   return cCommandInsertTaskAboveDefault;
			}
			 if (key == cCommandInsertTaskAboveToolTipName) {
				   return cCommandInsertTaskAboveToolTipDefault;
			}
			 if (key == cCommandInsertTaskAboveLinkedName) {
				   return cCommandInsertTaskAboveLinkedDefault;
			}
			 if (key == cCommandInsertTaskAboveLinkedToolTipName) {
				   return cCommandInsertTaskAboveLinkedToolTipDefault;
			}
			 if (key == cCommandInsertTaskSubName) {
				   return cCommandInsertTaskSubDefault;
			}
			 if (key == cCommandInsertTaskSubToolTipName) {
				   return cCommandInsertTaskSubToolTipDefault;
			}
			 if (key == cCommandInsertTaskBelowName) {
				   return cCommandInsertTaskBelowDefault;
			}
			 if (key == cCommandInsertTaskBelowToolTipName) {
				   return cCommandInsertTaskBelowToolTipDefault;
			}
			 if (key == cCommandInsertTaskBelowLinkedName) {
				   return cCommandInsertTaskBelowLinkedDefault;
			}
			 if (key == cCommandInsertTaskBelowLinkedToolTipName) {
				   return cCommandInsertTaskBelowLinkedToolTipDefault;
			}
			 if (key == cCommandInsertMilestoneAboveName) {
				   return cCommandInsertMilestoneAboveDefault;
			}
			 if (key == cCommandInsertMilestoneAboveToolTipName) {
				   return cCommandInsertMilestoneAboveToolTipDefault;
			}
			 if (key == cCommandInsertMilestoneAboveLinkedName) {
				   return cCommandInsertMilestoneAboveLinkedDefault;
			}
			 if (key == cCommandInsertMilestoneAboveLinkedToolTipName) {
				   return cCommandInsertMilestoneAboveLinkedToolTipDefault;
			}
			 if (key == cCommandInsertMilestoneSubName) {
				   return cCommandInsertMilestoneSubDefault;
			}
			 if (key == cCommandInsertMilestoneSubToolTipName) {
				   return cCommandInsertMilestoneSubToolTipDefault;
			}
			 if (key == cCommandInsertMilestoneBelowName) {
				   return cCommandInsertMilestoneBelowDefault;
			}
			 if (key == cCommandInsertMilestoneBelowToolTipName) {
				   return cCommandInsertMilestoneBelowToolTipDefault;
			}
			 if (key == cCommandInsertMilestoneBelowLinkedName) {
				   return cCommandInsertMilestoneBelowLinkedDefault;
			}
			 if (key == cCommandInsertMilestoneBelowLinkedToolTipName) {
				   return cCommandInsertMilestoneBelowLinkedToolTipDefault;
			}
			 // Outdent and the editing commands that follow (Undo, Cut, Copy, Paste, Delete) keep
			 // the label-then-tooltip pairing.
			 if (key == cCommandOutdentName) {
				   return cCommandOutdentDefault;
			}
			 if (key == cCommandOutdentToolTipName) {
				   return cCommandOutdentToolTipDefault;
			}
			 if (key == cCommandUndoName) {
				   return cCommandUndoDefault;
			}
			 if (key == cCommandUndoToolTipName) {
				   return cCommandUndoToolTipDefault;
			}
			 if (key == cCommandCutName) {
				   return cCommandCutDefault;
			}
			 if (key == cCommandCutToolTipName) {
				   return cCommandCutToolTipDefault;
			}
			 if (key == cCommandCopyName) {
				   return cCommandCopyDefault;
			}
			 if (key == cCommandCopyToolTipName) {
				   return cCommandCopyToolTipDefault;
			}
			 if (key == cCommandPasteName) {
				   return cCommandPasteDefault;
			}
			 if (key == cCommandPasteToolTipName) {
				   return cCommandPasteToolTipDefault;
			}
			 // The key comes from a constant, but the text is fixed to the literal "Delete", so
			 // changing a constant does not change what this key returns.
			 if (key == cCommandDeleteName) {
				   return "Delete";
			}
			 if (key == cCommandDeleteToolTipName) {
				   return cCommandDeleteToolTipDefault;
			}

			// Expand/collapse and previous/next unread keep the same label and tooltip pairing as
			// the commands above.
			if (key == cCommandExpandAllName) {
				   return cCommandExpandAllDefault;
			}
			 if (key == cCommandExpandAllToolTipName) {
				   return cCommandExpandAllToolTipDefault;
			}
			 if (key == cCommandCollapseAllName) {
				   return cCommandCollapseAllDefault;
			}
			 if (key == cCommandCollapseAllToolTipName) {
				   return cCommandCollapseAllToolTipDefault;
			}
			 if (key == cCommandPrevUnreadName) {
				   return cCommandPrevUnreadDefault;
			}
			 if (key == cCommandPrevUnreadToolTipName) {
				   return cCommandPrevUnreadToolTipDefault;
			}
			 if (key == cCommandNextUnreadName) {
				   return cCommandNextUnreadDefault;
			}
			 if (key == cCommandNextUnreadToolTipName) {
				   return cCommandNextUnreadToolTipDefault;
			}
			 // The Show filter keys have only label checks and no tooltip keys, unlike the
			 // commands above. Each returns its own cCommandShowXxxDefault.
			 if (key == cCommandShowAllName) {
				   return cCommandShowAllDefault;
			}
			 if (key == cCommandShowThisWeeksTasksName) {
				   return cCommandShowThisWeeksTasksDefault;
			}
			 if (key == cCommandShowNextWeeksTasksName) {
				   return cCommandShowNextWeeksTasksDefault;
			}
			 if (key == cCommandShowLateTasksName) {
				   return cCommandShowLateTasksDefault;
			}
			 if (key == cCommandShowBlockedTasksName) {
				   return cCommandShowBlockedTasksDefault;
			}
			 if (key == cCommandShowIncompleteTasksName) {
				   return cCommandShowIncompleteTasksDefault;
			}
			 if (key == cCommandShowOnTrackTasksName) {
				   return cCommandShowOnTrackTasksDefault;
			}
			 if (key == cCommandShowCompletedTasksName) {
				   return cCommandShowCompletedTasksDefault;
			}
			 if (key == cCommandShowOverbookedTasksName) {
				   return cCommandShowOverbookedTasksDefault;
			}
			 if (key == cCommandShowOverBudgetTasksName) {
				   return cCommandShowOverBudgetTasksDefault;
			}
			 if (key == cCommandShowUnderBudgetTasksName) {
				   return cCommandShowUnderBudgetTasksDefault;
			}
			 if (key == cCommandShowUpdatedTasksName) {
				   return cCommandShowUpdatedTasksDefault;
			}
			 if (key == cCommandShowSummaryTasksOnlyName) {
				   return cCommandShowSummaryTasksOnlyDefault;
			}
			 if (key == cCommandShowTasksWithContentName) {
				   return cCommandShowTasksWithContentDefault;
			}
			 if (key == cCommandShowMilestonesOnlyName) {
				   return cCommandShowMilestonesOnlyDefault;
			}
			 // Two different constant keys both give the literal "Everyone". If the two constants
			 // held the same string, only this first check would match, and the result would be
			 // the same either way.
			 if (key == cCommandResourceFilterName) {
				   return "Everyone";
			}
			 if (key == cCommandResourceFilterEveryoneName) {
				   return "Everyone";
			}
			 // A parent key cCommandScaleName is followed by one key per unit, running from hours
			 // to years, and each has its own default text.
			 if (key == cCommandScaleName) {
				   return cCommandScaleDefault;
			}
			 if (key == cCommandScaleHoursName) {
				   return cCommandScaleHoursDefault;
			}
			 if (key == cCommandScaleDaysName) {
				   return cCommandScaleDaysDefault;
			}
			 if (key == cCommandScaleWeeksName) {
				   return cCommandScaleWeeksDefault;
			}
			 if (key == cCommandScaleMonthsName) {
				   return cCommandScaleMonthsDefault;
			}
			 if (key == cCommandScaleQuartersName) {
				   return cCommandScaleQuartersDefault;
			}
			 if (key == cCommandScaleYearsName) {
				   return cCommandScaleYearsDefault;
			}
			 //
			 // Tasks
			 //
			 if (key == "D") {
				   // Several task keys are short literals such as "D", "U", "A" and "M". Their
				   // text still comes from named constants, so changing such a label means editing
				   // the constant, not this method.
				   return cDurationDefault;
			}
			 if (key == "U") {
				   return cUnreadDefault;
			}
			 // cPriorityName is followed by one key per level (Low, Normal, Important, Critical),
			 // each with its own text.
			 if (key == cStatusName) {
				   return cStatusDefault;
			}
			 if (key == cPriorityName) {
				   return cPriorityDefault;
			}
			 if (key == cPriorityLowName) {
				   return cPriorityLowDefault;
			}
			 if (key == cPriorityNormalName) {
				   return cPriorityNormalDefault;
			}
			 if (key == cPriorityImportantName) {
				   return cPriorityImportantDefault;
			}
			 if (key == cPriorityCriticalName) {
				   return cPriorityCriticalDefault;
			}
			 // "ID" and "WBS" return themselves, so for these keys the key doubles as the shown
			 // text.
			 if (key == "ID") {
				   return "ID";
			}
			 if (key == cOrdinalName) {
				   return cOrdinalDefault;
			}
			 if (key == "WBS") {
				   return "WBS";
			}
			 if (key == cParentWBSName) {
				   return cParentWBSDefault;
			}
			 if (key == "A") {
				   return cAssociationsDefault;
			}
			 if (key == "DN") {
				   return cDisplayNameDefault;
			}
			 // The key "AD" returns literal text rather than a constant.
			 if (key == "AD") {
				   return "Assigned";
			}
			 // Start and finish dates each come as a base key plus Estimate, Actual and Variance
			 // keys, in the same order for both.
			 if (key == cDateStartName) {
				   return cDateStartDefault;
			}
			 if (key == cDateStartEstimateName) {
				   return cDateStartEstimateDefault;
			}
			 if (key == cDateStartActualName) {
				   return cDateStartActualDefault;
			}
			 if (key == cDateStartVarianceName) {
				   return cDateStartVarianceDefault;
			}
			 if (key == cDateFinishName) {
				   return cDateFinishDefault;
			}
			 if (key == cDateFinishEstimateName) {
				   return cDateFinishEstimateDefault;
			}
			 if (key == cDateFinishActualName) {
				   return cDateFinishActualDefault;
			}
			 if (key == cDateFinishVarianceName) {
				   return cDateFinishVarianceDefault;
			}
			 if (key == "D") {
				   return cDurationDefault;
			}
			 // Duration continues the pattern with Estimate, Actual, Remaining and Variance keys.
			 if (key == cDurationEstimateName) {
				   return cDurationEstimateDefault;
			}
			 if (key == cDurationActualName) {
				   return cDurationActualDefault;
			}
			 if (key == cDurationRemainingName) {
				   return cDurationRemainingDefault;
			}
			 if (key == cDurationVarianceName) {
				   return cDurationVarianceDefault;
			}
			 // "W", "WE" and "WA" return text written in the code, so these labels cannot be
			 // changed through constants.
			 if (key == "W") {
				   return "Work";
			}
			 if (key == "WE") {
				   return "Estimated Work";
			}
			 if (key == "WA") {
				   return "Actual Work";
			}
			 if (key == "WR") {
				   return cWorkRemainingDefault;
			}
			 if (key == cWorkVarianceName) {
				   return cWorkVarianceDefault;
			}
			 if (key == cWorkReportedName) {
				   return cWorkReportedDefault;
			}
			 if (key == cWorkCompleteName) {
				   return cWorkCompleteDefault;
			}
			 if (key == "WR") {
				   return cWorkRemainDefault;
			}
			 // The two percent-complete keys, one for duration and one for work, each have their
			 // own default.
			 if (key == cPercentCompleteDurationName) {
				   return cPercentCompleteDurationDefault;
			}
			 if (key == cPercentCompleteWorkName) {
				   return cPercentCompleteWorkDefault;
			}
			 if (key == "M") {
				   return cIsMilestoneDefault;
			}
			 if (key == "N") {
				   return cNotesDefault;
			}
			 // The "My" work and cost keys follow the same base, Estimate, Actual and Variance
			 // shape as the general fields.
			 if (key == cMyWorkName) {
				   return cMyWorkDefault;
			}
			 if (key == cMyWorkEstimateName) {
				   return cMyWorkEstimateDefault;
			}
			 if (key == cMyWorkActualName) {
				   return cMyWorkActualDefault;
			}
			 if (key == cMyWorkVarianceName) {
				   return cMyWorkVarianceDefault;
			}
			 if (key == "C") {
				   return cCostDefault;
			}
			 if (key == cCostEstimateName) {
				   return cCostEstimateDefault;
			}
			 if (key == cCostActualName) {
				   return cCostActualDefault;
			}
			 if (key == cCostVarianceName) {
				   return cCostVarianceDefault;
			}
			 // The resource cost keys add a Remaining entry after Variance, which the plain cost
			 // keys above do not have.
			 if (key == cCostResourceName) {
				   return cCostResourceDefault;
			}
			 if (key == cCostResourceEstimateName) {
				   return cCostResourceEstimateDefault;
			}
			 if (key == cCostResourceActualName) {
				   return cCostResourceActualDefault;
			}
			 if (key == cCostResourceVarianceName) {
				   return cCostResourceVarianceDefault;
			}
			 if (key == cCostResourceRemainingName) {
				   return cCostResourceRemainingDefault;
			}
			 if (key == cMyCostName) {
				   return cMyCostDefault;
			}
			 if (key == cMyCostEstimateName) {
				   return cMyCostEstimateDefault;
			}
			 if (key == cMyCostActualName) {
				   return cMyCostActualDefault;
			}
			 if (key == cMyCostVarianceName) {
				   return cMyCostVarianceDefault;
			}
			 // Cost1 to Cost10, followed by CostEstimate, CostActual and CostVariance 1 to 10,
			 // share one numbered pattern: for example, cCost3Name gives cCost3Default. Nothing
			 // loops over the numbers, so adding an eleventh slot means adding its check by hand
			 // in each of the four runs.
			 if (key == cCost1Name) {
				   return cCost1Default;
			}
			 if (key == cCost2Name) {
				   return cCost2Default;
			}
			 if (key == cCost3Name) {
				   return cCost3Default;
			}
			 if (key == cCost4Name) {
				   return cCost4Default;
			}
			 if (key == cCost5Name) {
				   return cCost5Default;
			}
			 if (key == cCost6Name) {
				   return cCost6Default;
			}
			 if (key == cCost7Name) {
				   return cCost7Default;
			}
			 if (key == cCost8Name) {
				   return cCost8Default;
			}
			 if (key == cCost9Name) {
				   return cCost9Default;
			}
			 if (key == cCost10Name) {
				   return cCost10Default;
			}
			 if (key == cCostEstimate1Name) {
				   return cCostEstimate1Default;
			}
			 if (key == cCostEstimate2Name) {
				   return cCostEstimate2Default;
			}
			 if (key == cCostEstimate3Name) {
				   return cCostEstimate3Default;
			}
			 if (key == cCostEstimate4Name) {
				   return cCostEstimate4Default;
			}
			 if (key == cCostEstimate5Name) {
				   return cCostEstimate5Default;
			}
			 if (key == cCostEstimate6Name) {
				   return cCostEstimate6Default;
			}
			 if (key == cCostEstimate7Name) {
				   return cCostEstimate7Default;
			}
			 if (key == cCostEstimate8Name) {
				   return cCostEstimate8Default;
			}
			 if (key == cCostEstimate9Name) {
				   return cCostEstimate9Default;
			}
			 if (key == cCostEstimate10Name) {
				   return cCostEstimate10Default;
			}
			 if (key == cCostActual1Name) {
				   return cCostActual1Default;
			}
			 if (key == cCostActual2Name) {
				   return cCostActual2Default;
			}
			 if (key == cCostActual3Name) {
				   return cCostActual3Default;
			}
			 if (key == cCostActual4Name) {
				   return cCostActual4Default;
			}
			 if (key == cCostActual5Name) {
				   return cCostActual5Default;
			}
			 if (key == cCostActual6Name) {
				   return cCostActual6Default;
			}
			 if (key == cCostActual7Name) {
				   return cCostActual7Default;
			}
			 if (key == cCostActual8Name) {
				   return cCostActual8Default;
			}
			 if (key == cCostActual9Name) {
				   return cCostActual9Default;
			}
			 if (key == cCostActual10Name) {
				   return cCostActual10Default;
			}
			 if (key == cCostVariance1Name) {
				   return cCostVariance1Default;
			}
			 if (key == cCostVariance2Name) {
				   return cCostVariance2Default;
			}
			 if (key == cCostVariance3Name) {
				   return cCostVariance3Default;
			}
			 if (key == cCostVariance4Name) {
				   return cCostVariance4Default;
			}
			 if (key == cCostVariance5Name) {
				   return cCostVariance5Default;
			}
			 if (key == cCostVariance6Name) {
				   return cCostVariance6Default;
			}
			 if (key == cCostVariance7Name) {
				   return cCostVariance7Default;
			}
			 if (key == cCostVariance8Name) {
				   return cCostVariance8Default;
			}
			 if (key == cCostVariance9Name) {
				   return cCostVariance9Default;
			}
			 if (key == cCostVariance10Name) {
				   return cCostVariance10Default;
			}
			 // Text1 to Text30 follow the same numbered pattern, one branch per slot, with key
			 // cTextNName giving cTextNDefault.
			 if (key == cText1Name) {
				   return cText1Default;
			}
			 if (key == cText2Name) {
				   return cText2Default;
			}
			 if (key == cText3Name) {
				   return cText3Default;
			}
			 if (key == cText4Name) {
				   return cText4Default;
			}
			 if (key == cText5Name) {
				   return cText5Default;
			}
			 if (key == cText6Name) {
				   return cText6Default;
			}
			 if (key == cText7Name) {
				   return cText7Default;
			}
			 if (key == cText8Name) {
				   return cText8Default;
			}
			 if (key == cText9Name) {
				   return cText9Default;
			}
			 if (key == cText10Name) {
				   return cText10Default;
			}
			 if (key == cText11Name) {
				   return cText11Default;
			}
			 if (key == cText12Name) {
				   return cText12Default;
			}
			 if (key == cText13Name) {
				   return cText13Default;
			}
			 if (key == cText14Name) {
				   return cText14Default;
			}
			 if (key == cText15Name) {
				   return cText15Default;
			}
			 if (key == cText16Name) {
				   return cText16Default;
			}
			 if (key == cText17Name) {
				   return cText17Default;
			}
			 if (key == cText18Name) {
				   return cText18Default;
			}
			 if (key == cText19Name) {
				   return cText19Default;
			}
			 if (key == cText20Name) {
				   return cText20Default;
			}
			 if (key == cText21Name) {
				   return cText21Default;
			}
			 if (key == cText22Name) {
				   return cText22Default;
			}
			 if (key == cText23Name) {
				   return cText23Default;
			}
			 if (key == cText24Name) {
				   return cText24Default;
			}
			 if (key == cText25Name) {
				   return cText25Default;
			}
			 if (key == cText26Name) {
				   return cText26Default;
			}
			 if (key == cText27Name) {
				   return cText27Default;
			}
			 if (key == cText28Name) {
				   return cText28Default;
			}
			 if (key == cText29Name) {
				   return cText29Default;
			}
			 if (key == cText30Name) {
				   return cText30Default;
			}
			 // Number1 to Number20 continue the numbered pattern.
			 if (key == cNumber1Name) {
				   return cNumber1Default;
			}
			 if (key == cNumber2Name) {
				   return cNumber2Default;
			}
			 if (key == cNumber3Name) {
				   return cNumber3Default;
			}
			 if (key == cNumber4Name) {
				   return cNumber4Default;
			}
			 if (key == cNumber5Name) {
				   return cNumber5Default;
			}
			 if (key == cNumber6Name) {
				   return cNumber6Default;
			}
			 if (key == cNumber7Name) {
				   return cNumber7Default;
			}
			 if (key == cNumber8Name) {
				   return cNumber8Default;
			}
			 if (key == cNumber9Name) {
				   return cNumber9Default;
			}
			 if (key == cNumber10Name) {
				   return cNumber10Default;
			}
			 if (key == cNumber11Name) {
				   return cNumber11Default;
			}
			 if (key == cNumber12Name) {
				   return cNumber12Default;
			}
			 if (key == cNumber13Name) {
				   return cNumber13Default;
			}
			 if (key == cNumber14Name) {
				   return cNumber14Default;
			}
			 if (key == cNumber15Name) {
				   return cNumber15Default;
			}
			 if (key == cNumber16Name) {
				   return cNumber16Default;
			}
			 if (key == cNumber17Name) {
				   return cNumber17Default;
			}
			 if (key == cNumber18Name) {
				   return cNumber18Default;
			}
			 if (key == cNumber19Name) {
				   return cNumber19Default;
			}
			 if (key == cNumber20Name) {
				   return cNumber20Default;
			}
			 // DateTime1 to DateTime10 continue the numbered pattern.
			 if (key == cDateTime1Name) {
				   return cDateTime1Default;
			}
			 if (key == cDateTime2Name) {
				   return cDateTime2Default;
			}
			 if (key == cDateTime3Name) {
				   return cDateTime3Default;
			}
			 if (key == cDateTime4Name) {
				   return cDateTime4Default;
			}
			 if (key == cDateTime5Name) {
				   return cDateTime5Default;
			}
			 if (key == cDateTime6Name) {
				   return cDateTime6Default;
			}
			 if (key == cDateTime7Name) {
				   return cDateTime7Default;
			}
			 if (key == cDateTime8Name) {
				   return cDateTime8Default;
			}
			 if (key == cDateTime9Name) {
				   return cDateTime9Default;
			}
			 if (key == cDateTime10Name) {
				   return cDateTime10Default;
			}
			 // Flag1 to Flag20 finish the task group's numbered slots.
			 if (key == cFlag1Name) {
				   return cFlag1Default;
			}
			 if (key == cFlag2Name) {
				   return cFlag2Default;
			}
			 if (key == cFlag3Name) {
				   return cFlag3Default;
			}
			 if (key == cFlag4Name) {
				   return cFlag4Default;
			}
			 if (key == cFlag5Name) {
				   return cFlag5Default;
			}
			 if (key == cFlag6Name) {
				   return cFlag6Default;
			}
			 if (key == cFlag7Name) {
				   return cFlag7Default;
			}
			 if (key == cFlag8Name) {
				   return cFlag8Default;
			}
			 if (key == cFlag9Name) {
				   return cFlag9Default;
			}
			 if (key == cFlag10Name) {
				   return cFlag10Default;
			}
			 if (key == cFlag11Name) {
				   return cFlag11Default;
			}
			 if (key == cFlag12Name) {
				   return cFlag12Default;
			}
			 if (key == cFlag13Name) {
				   return cFlag13Default;
			}
			 if (key == cFlag14Name) {
				   return cFlag14Default;
			}
			 if (key == cFlag15Name) {
				   return cFlag15Default;
			}
			 if (key == cFlag16Name) {
				   return cFlag16Default;
			}
			 if (key == cFlag17Name) {
				   return cFlag17Default;
			}
			 if (key == cFlag18Name) {
				   return cFlag18Default;
			}
			 if (key == cFlag19Name) {
				   return cFlag19Default;
			}
			 if (key == cFlag20Name) {
				   return cFlag20Default;
			}


			//
			// Resources
			//
			 if (key == "AD") {
				   return "Assigned";
			}
			 if (key == "DN") {
				   return "User";
			}
			 // The resource group mixes literal keys such as "User", "Initials", "Email" and
			 // "Role", which return themselves, with constant keys. A key that a check further up
			 // has already matched keeps the value found there, because that branch returns first.
			 if (key == "User") {
				   return "User";
			}
			 if (key == "Initials") {
				   return "Initials";
			}
			 if (key == "Email") {
				   return "Email";
			}
			 if (key == "Role") {
				   return "Role";
			}
			 if (key == cResourceAutoNotifyName) {
				   return cResourceAutoNotifyDefault;
			}
			 // The literal key "E" takes its text from cResourceEffortDefault.
			 if (key == "E") {
				   return cResourceEffortDefault;
			}
			 if (key == "W") {
				   return "Work";
			}
			 if (key == "WE") {
				   return "Estimated Work";
			}
			 if (key == "WA") {
				   return "Actual Work";
			}
			 if (key == "Rate") {
				   return "Rate";
			}
			 // The subscription and synchronization keys return timestamp-style labels from their
			 // constants.
			 if (key == cResourceSubscribedOnName) {
				   return cResourceSubscribedOnDefault;
			}
			 if (key == cResourceSynchronizedOnName) {
				   return cResourceSynchronizedOnDefault;
			}
			 if (key == "ShowSelectedToolTip") {
				   return cResourceShowSelectedToolTipDefault;
			}
			 if (key == "ShowChildrenToolTip") {
				   return cResourceShowChildrenToolTipDefault;
			}
			 // The New… keys give default texts from constants; "NewResource" is compared as a
			 // literal, not through a constant.
			 if (key == cNewProjectName) {
				   return cNewProjectDefault;
			}
			 if (key == cNewTaskName) {
				   return cNewTaskDefault;
			}
			 if (key == cNewMilestoneName) {
				   return cNewMilestoneDefault;
			}
			 if (key == "NewResource") {
				   return cNewResourceDefault;
			}
			 if (key == cNewResourceInitialsName) {
				   return cNewResourceInitialsDefault;
			}
			 // "ADD" and "Add" differ only in case. Under ordinal == they are distinct keys, so
			 // each gets its own default constant.
			 if (key == "ADD") {
				   return cCommandAddDomainMemberToWorkspaceDefault;
			}
			 if (key == "Add") {
				   return cCommandAddWorkspaceMemberToDomainDefault;
			}
			 // The resource command keys (invite, remove, merge, configure) each map to their own
			 // default constant.
			 if (key == cCommandResourceInviteName) {
				   return cCommandResourceInviteDefault;
			}
			 if (key == "NewResource") {
				   return cCommandNewResourceDefault;
			}
			 if (key == cCommandResourceRemoveName) {
				   return cCommandResourceRemoveDefault;
			}
			 if (key == cCommandResourceMergeName) {
				   return cCommandResourceMergeDefault;
			}
			 if (key == cCommandResourceConfigureName) {
				   return cCommandResourceConfigureDefault;
			}
			 // "Hours" returns itself. The time sheet checks that follow pair cTimeSheetXxxName
			 // keys with cTimeSheetXxxDefault values, as the commands do.
			 if (key == "Hours") {
				   return "Hours";
			}
			 // The reported, edited and approved entries each come as On, By and Notes keys, with
			 // the date range in between.
			 if (key == cTimeSheetReportedOnName) {
				   return cTimeSheetReportedOnDefault;
			}
			 if (key == cTimeSheetReportedByName) {
				   return cTimeSheetReportedByDefault;
			}
			 if (key == cTimeSheetReporterNotesName) {
				   return cTimeSheetReporterNotesDefault;
			}
			 if (key == cTimeSheetEditedOnName) {
				   return cTimeSheetEditedOnDefault;
			}
			 if (key == cTimeSheetEditedByName) {
				   return cTimeSheetEditedByDefault;
			}
			 if (key == cTimeSheetEditorNotesName) {
				   return cTimeSheetEditorNotesDefault;
			}
			 if (key == cTimeSheetDateStartName) {
				   return cTimeSheetDateStartDefault;
			}
			 if (key == cTimeSheetDateFinishName) {
				   return cTimeSheetDateFinishDefault;
			}
			 if (key == cTimeSheetApprovedOnName) {
				   return cTimeSheetApprovedOnDefault;
			}
			 if (key == cTimeSheetApprovedByName) {
				   return cTimeSheetApprovedByDefault;
			}
			 if (key == cTimeSheetApproverNotesName) {
				   return cTimeSheetApproverNotesDefault;
			}
			 if (key == "ShowSelectedToolTip") {
				   return cTimeSheetShowSelectedTipDefault;
			}
			 if (key == "ShowChildrenToolTip") {
				   return cTimeSheetShowChildrenTipDefault;
			}
			 // The add and delete tooltip keys use constants, while "Configure" below is a literal
			 // key.
			 if (key == cTimeSheetAddToolTipName) {
				   return cTimeSheetAddToolTipDefault;
			}
			 if (key == cTimeSheetDeleteToolTipName) {
				   return cTimeSheetDeleteToolTipDefault;
			}
			 if (key == "Configure") {
				   return cTimeSheetConfigureToolTipDefault;
			}



			// The last group starts with cLinkIDName, whose text is the literal "ID", the same
			// text the task group returns for the key "ID".
			if (key == cLinkIDName) {
				return "ID";
			}
			// "Predecessor", "Successor", "Type", "Lead" and "Lag" each return their own key as
			// text.
			if (key == "Predecessor") {
				return "Predecessor";
			}
			 if (key == "Successor") {
				   return "Successor";
			}
			 if (key == "Type") {
				   return "Type";
			}
			 if (key == "Lead") {
				   return "Lead";
			}
			 if (key == "Lag") {
				   return "Lag";
			}
			 if (key == "ADD") {
				   return "Add";
			}
			 if (key == "Delete") {
				   return "Delete";
			}
			 if (key == "Configure") {
				   return "Configure";
			}


		   // This is reached only when no check above matched. The null tells the caller that this
		   // method has no default for the key, so a caller that displays the result has to handle
		   // it.
		   return null;
		}
	}
}
