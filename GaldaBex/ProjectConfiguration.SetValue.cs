/*
 * Writes one display label or tooltip into the static s-prefixed fields of ProjectConfiguration,
 * chosen by a string key, and serves as the write side of the key space that GetValue reads. A
 * caller makes one call per key and value pair. Because the fields are static, the new text
 * reaches every later GetValue call and every other reader in the process. The chain mixes literal
 * strings and c-prefixed constants, and the first equal key picks the single field written.
 * Nothing is returned or reported, so a key that matches no branch leaves every field as it was.
 */
using System;

namespace GaldaBex
{
    public partial class ProjectConfiguration : BaseConfiguration
    {
        /// <summary>
        /// Replaces one display label or tooltip, chosen by its key, with the given text, for
        /// example while loading a translation. The keys are tested one after another, and only the
        /// first key that matches is used. Its field is assigned, and nothing else is touched.
        /// </summary>
        public static void SetValue(string key, string value)
        {
            // All keys are compared with the string equality operator, which is ordinal and
            // case-sensitive. A key that differs only in case or spacing falls through every
            // branch and is silently dropped.
            if (key == "Save")
            {
                // The value is stored as given, with no trim and no null check. SetValue("Save",
                // null) leaves sCommandSave null, and GetValue("Save") then returns null, which is
                // the same result it gives for a key it does not know.
                sCommandSave = value;
            }
            else if (key == cCommandSaveToolTipName)
            {
                // Labels and their tooltips are separate pairs, each under its own key, so
                // translating one command takes two calls: one with the name key and one with the
                // ToolTip key. Setting only the name leaves the tooltip at its earlier text.
                sCommandSaveToolTip = value;
            }
            else if (key == cCommandSynchronizeName)
            {
                // A value round-trips only when GetValue maps the key to the same field as this
                // method does. For example, after SetValue(cCommandSynchronizeName, "Sync"), the
                // next GetValue(cCommandSynchronizeName) returns "Sync", because both methods send
                // that key to sCommandSynchronize.
                sCommandSynchronize = value;
            }
            else if (key == cCommandSynchronizeToolTipName)
            {
                sCommandSynchronizeToolTip = value;
            }
            else if (key == cCommandUnshareName)
            {
                // Calling SetValue twice with the same key keeps only the second value, because
                // each call is a plain assignment and the earlier text is not kept anywhere.
                sCommandUnshare = value;
            }
            else if (key == cCommandUnshareToolTipName)
            {
                sCommandUnshareToolTip = value;
            }
            else if (key == cCommandPrintName)
            {
                // Only the static field changes. A string already copied out of it, such as one
                // assigned to a control's Text, still holds the old text, and only later reads of
                // the field see the new value.
                sCommandPrint = value;
            }
            else if (key == cCommandPrintToolTipName)
            {
                sCommandPrintToolTip = value;
            }
            else if (key == cCommandReportName)
            {
                // The report and export commands follow the same name-and-tooltip pattern as the
                // commands above. Each of the four keys writes exactly one field, so translating
                // the report caption leaves the export caption alone.
                sCommandReport = value;
            }
            else if (key == cCommandReportToolTipName)
            {
                sCommandReportToolTip = value;
            }
            else if (key == cCommandExportName)
            {
                sCommandExport = value;
            }
            else if (key == cCommandExportToolTipName)
            {
                sCommandExportToolTip = value;
            }
            else if (key == "BackUp")
            {
                // This literal has to match the key that the backup label is saved under.
                // Otherwise the label keeps its current text.
                sCommandBackUp = value;
            }
            else if (key == cCommandBackUpToolTipName)
            {
                // The tooltip for backup uses a c-prefixed constant, while the label above uses a
                // literal. The two keys are still independent unless the constant happens to hold
                // the text "BackUp", in which case the label branch above would take it first.
                sCommandBackUpToolTip = value;
            }
            else if (key == cCommandInsertTaskAboveName)
            {
                // The insert commands follow a fixed pattern: Above, Above Linked, Sub, Below and
                // Below Linked, each with a label key and a tooltip key, which makes ten branches
                // for tasks. A new variant needs both keys added here and in GetValue before it
                // can be set and read back.
                sCommandInsertTaskAbove = value;
            }
            else if (key == cCommandInsertTaskAboveToolTipName)
            {
                sCommandInsertTaskAboveToolTip = value;
            }
            else if (key == cCommandInsertTaskAboveLinkedName)
            {
                sCommandInsertTaskAboveLinked = value;
            }
            else if (key == cCommandInsertTaskAboveLinkedToolTipName)
            {
                sCommandInsertTaskAboveLinkedToolTip = value;
            }
            else if (key == cCommandInsertTaskSubName)
            {
                sCommandInsertTaskSub = value;
            }
            else if (key == cCommandInsertTaskSubToolTipName)
            {
                sCommandInsertTaskSubToolTip = value;
            }
            else if (key == cCommandInsertTaskBelowName)
            {
                sCommandInsertTaskBelow = value;
            }
            else if (key == cCommandInsertTaskBelowToolTipName)
            {
                sCommandInsertTaskBelowToolTip = value;
            }
            else if (key == cCommandInsertTaskBelowLinkedName)
            {
                sCommandInsertTaskBelowLinked = value;
            }
            else if (key == cCommandInsertTaskBelowLinkedToolTipName)
            {
                sCommandInsertTaskBelowLinkedToolTip = value;
            }
            else if (key == cCommandInsertMilestoneAboveName)
            {
                // The milestone insert branches mirror the task ones branch for branch. Each
                // branch writes only its own field, so a key set for a task insert command never
                // changes a milestone label, and the reverse also holds.
                sCommandInsertMilestoneAbove = value;
            }
            else if (key == cCommandInsertMilestoneAboveToolTipName)
            {
                sCommandInsertMilestoneAboveToolTip = value;
            }
            else if (key == cCommandInsertMilestoneAboveLinkedName)
            {
                sCommandInsertMilestoneAboveLinked = value;
            }
            else if (key == cCommandInsertMilestoneAboveLinkedToolTipName)
            {
                sCommandInsertMilestoneAboveLinkedToolTip = value;
            }
            else if (key == cCommandInsertMilestoneSubName)
            {
                sCommandInsertMilestoneSub = value;
            }
            else if (key == cCommandInsertMilestoneSubToolTipName)
            {
                sCommandInsertMilestoneSubToolTip = value;
            }
            else if (key == cCommandInsertMilestoneBelowName)
            {
                sCommandInsertMilestoneBelow = value;
            }
            else if (key == cCommandInsertMilestoneBelowToolTipName)
            {
                sCommandInsertMilestoneBelowToolTip = value;
            }
            else if (key == cCommandInsertMilestoneBelowLinkedName)
            {
                sCommandInsertMilestoneBelowLinked = value;
            }
            else if (key == cCommandInsertMilestoneBelowLinkedToolTipName)
            {
                sCommandInsertMilestoneBelowLinkedToolTip = value;
            }
            else if (key == cCommandOutdentName)
            {
                // Outdent has a label and a tooltip like the commands around it. Both are written
                // independently, so a translation file may supply either one alone.
                sCommandOutdent = value;
            }
            else if (key == cCommandOutdentToolTipName)
            {
                sCommandOutdentToolTip = value;
            }
            else if (key == cCommandUndoName)
            {
                // The editing commands Undo, Cut, Copy, Paste and Delete come next, each again as
                // a label and tooltip pair, ten branches in all.
                sCommandUndo = value;
            }
            else if (key == cCommandUndoToolTipName)
            {
                sCommandUndoToolTip = value;
            }
            else if (key == cCommandCutName)
            {
                sCommandCut = value;
            }
            else if (key == cCommandCutToolTipName)
            {
                sCommandCutToolTip = value;
            }
            else if (key == cCommandCopyName)
            {
                sCommandCopy = value;
            }
            else if (key == cCommandCopyToolTipName)
            {
                sCommandCopyToolTip = value;
            }
            else if (key == cCommandPasteName)
            {
                sCommandPaste = value;
            }
            else if (key == cCommandPasteToolTipName)
            {
                sCommandPasteToolTip = value;
            }
            else if (key == cCommandDeleteName)
            {
                // cCommandDeleteName is a constant, while the dependency tooltip near the end
                // tests the literal "Delete". If the constant held "Delete", this earlier branch
                // would take that key, and the dependency tooltip would keep its old text.
                sCommandDelete = value;
            }
            else if (key == cCommandDeleteToolTipName)
            {
                sCommandDeleteToolTip = value;
            }
            else if (key == cCommandExpandAllName)
            {
                sCommandExpandAll = value;
            }
            else if (key == cCommandExpandAllToolTipName)
            {
                // Expand all and collapse all each have a label and a tooltip, which are written
                // to four separate fields.
                sCommandExpandAllToolTip = value;
            }
            else if (key == cCommandCollapseAllName)
            {
                sCommandCollapseAll = value;
            }
            else if (key == cCommandCollapseAllToolTipName)
            {
                sCommandCollapseAllToolTip = value;
            }
            else if (key == cCommandPrevUnreadName)
            {
                sCommandPrevUnread = value;
            }
            else if (key == cCommandPrevUnreadToolTipName)
            {
                // The previous-unread tooltip is written like the other tooltips, into its own
                // s-prefixed field, so GetValue reads it back from the same field.
                sCommandPrevUnreadToolTip = value;
            }
            else if (key == cCommandNextUnreadName)
            {
                CommandNextUnread = value;
            }
            else if (key == cCommandNextUnreadToolTipName)
            {
                sCommandNextUnreadToolTip = value;
            }
            else if (key == cCommandShowAllName)
            {
                // The Show branches from ShowAll to ShowMilestonesOnly set the captions of the
                // view filters. None of them has a tooltip branch, so each filter has exactly one
                // text that can be set here.
                sCommandShowAll = value;
            }
            else if (key == cCommandShowThisWeeksTasksName)
            {
                sCommandShowThisWeeksTasks = value;
            }
            else if (key == cCommandShowNextWeeksTasksName)
            {
                sCommandShowNextWeeksTasks = value;
            }
            else if (key == cCommandShowLateTasksName)
            {
                sCommandShowLateTasks = value;
            }
            else if (key == cCommandShowBlockedTasksName)
            {
                sCommandShowBlockedTasks = value;
            }
            else if (key == cCommandShowIncompleteTasksName)
            {
                sCommandShowIncompleteTasks = value;
            }
            else if (key == cCommandShowOnTrackTasksName)
            {
                sCommandShowOnTrackTasks = value;
            }
            else if (key == cCommandShowCompletedTasksName)
            {
                sCommandShowCompletedTasks = value;
            }
            else if (key == cCommandShowOverbookedTasksName)
            {
                // Overbooked, over budget and under budget are three separate filter captions,
                // each under its own constant key, and translating one leaves the other two
                // unchanged.
                sCommandShowOverbookedTasks = value;
            }
            else if (key == cCommandShowOverBudgetTasksName)
            {
                sCommandShowOverBudgetTasks = value;
            }
            else if (key == cCommandShowUnderBudgetTasksName)
            {
                sCommandShowUnderBudgetTasks = value;
            }
            else if (key == cCommandShowUpdatedTasksName)
            {
                sCommandShowUpdatedTasks = value;
            }
            else if (key == cCommandShowSummaryTasksOnlyName)
            {
                sCommandShowSummaryTasksOnly = value;
            }
            else if (key == cCommandShowTasksWithContentName)
            {
                sCommandShowTasksWithContent = value;
            }
            else if (key == cCommandShowMilestonesOnlyName)
            {
                sCommandShowMilestonesOnly = value;
            }
            else if (key == cCommandResourceFilterName)
            {
                // The resource filter has a group caption and an Everyone entry. Only these two
                // texts come from this method.
                sCommandResourceFilter = value;
            }
            else if (key == cCommandResourceFilterEveryoneName)
            {
                sCommandResourceFilterEveryone = value;
            }
            else if (key == cCommandScaleName)
            {
                // Scale is the group caption, and the six branches after it name the time units
                // from hours up to years. Each unit key writes only its own caption, so the units
                // can be translated one at a time.
                sCommandScale = value;
            }
            else if (key == cCommandScaleHoursName)
            {
                sCommandScaleHours = value;
            }
            else if (key == cCommandScaleDaysName)
            {
                sCommandScaleDays = value;
            }
            else if (key == cCommandScaleWeeksName)
            {
                sCommandScaleWeeks = value;
            }
            else if (key == cCommandScaleMonthsName)
            {
                sCommandScaleMonths = value;
            }
            else if (key == cCommandScaleQuartersName)
            {
                sCommandScaleQuarters = value;
            }
            else if (key == cCommandScaleYearsName)
            {
                sCommandScaleYears = value;
            }
            else if (key == "D")
            {
                // Short keys like this one are easy to collide with. Because the first match wins,
                // a new branch with the same key placed further down never takes effect.
                sDuration = value;
            }
            else if (key == "U")
            {
                // Single-letter literals such as "U", "M", "N", "C" and "E" use ordinal equality,
                // so "u" changes nothing. A translation file must supply these keys exactly in
                // upper case.
                sUnread = value;
            }
            else if (key == cStatusName)
            {
                sStatus = value;
            }
            else if (key == cPriorityName)
            {
                // Priority has one caption branch and four level branches: low, normal, important
                // and critical. Each is written independently, so translating the levels does not
                // change the caption.
                sPriority = value;
            }
            else if (key == cPriorityLowName)
            {
                sPriorityLow = value;
            }
            else if (key == cPriorityNormalName)
            {
                sPriorityNormal = value;
            }
            else if (key == cPriorityImportantName)
            {
                sPriorityImportant = value;
            }
            else if (key == cPriorityCriticalName)
            {
                sPriorityCritical = value;
            }
            else if (key == "ID")
            {
                // The identifier, WBS and association keys are plain literals. They sit in the
                // same key space as the command and field keys, so they must stay distinct from
                // every other key in this method.
                sID = value;
            }
            else if (key == "WBS")
            {
                sWBS = value;
            }
            else if (key == cParentWBSName)
            {
                // cParentWBSName is a constant, unlike the "WBS" literal just above. If its text
                // were "WBS", the branch above would take the key, and sParentWBS would keep its
                // old value.
                sParentWBS = value;
            }
            else if (key == "A")
            {
                sAssociations = value;
            }
            else if (key == "DN")
            {
                sDisplayName = value;
            }
            else if (key == "AD")
            {
                sAssigned = value;
            }
            else if (key == cDateStartName)
            {
                // Start and finish dates each have four labels, in the same order: plain,
                // estimate, actual and variance. The finish group below follows the start group
                // field for field.
                sDateStart = value;
            }
            else if (key == cDateStartEstimateName)
            {
                sDateStartEstimate = value;
            }
            else if (key == cDateStartActualName)
            {
                sDateStartActual = value;
            }
            else if (key == cDateStartVarianceName)
            {
                sDateStartVariance = value;
            }
            else if (key == cDateFinishName)
            {
                sDateFinish = value;
            }
            else if (key == cDateFinishEstimateName)
            {
                sDateFinishEstimate = value;
            }
            else if (key == cDateFinishActualName)
            {
                sDateFinishActual = value;
            }
            else if (key == cDateFinishVarianceName)
            {
                sDateFinishVariance = value;
            }
            else if (key == "IW")
            {
                // Include weekends is a single label under the literal key "IW", compared exactly
                // like the other short literals.
                sIncludeWeekends = value;
            }
            else if (key == "D")
            {
                sDuration = value;
            }
            else if (key == cDurationEstimateName)
            {
                // Duration has estimate, actual, remaining and variance labels. Each key writes
                // one of these fields and leaves the rest as they were.
                sDurationEstimate = value;
            }
            else if (key == cDurationActualName)
            {
                sDurationActual = value;
            }
            else if (key == cDurationRemainingName)
            {
                sDurationRemaining = value;
            }
            else if (key == cDurationVarianceName)
            {
                sDurationVariance = value;
            }
            else if (key == "W")
            {
                // The basic work labels use short literals such as "W" and "WE", while variance,
                // reported and complete use constants. Both kinds of key are compared the same
                // ordinal way.
                sWork = value;
            }
            else if (key == "WE")
            {
                sWorkEstimate = value;
            }
            else if (key == "WA")
            {
                sWorkActual = value;
            }
            else if (key == "WR")
            {
                sWorkRemaining = value;
            }
            else if (key == cWorkVarianceName)
            {
                sWorkVariance = value;
            }
            else if (key == cWorkReportedName)
            {
                sWorkReported = value;
            }
            else if (key == cWorkCompleteName)
            {
                sWorkComplete = value;
            }
            else if (key == "WR")
            {
                sWorkRemain = value;
            }
            else if (key == cPercentCompleteDurationName)
            {
                // Percent complete has two separate labels, one measured on duration and one on
                // work, each under its own constant key.
                sPercentCompleteDuration = value;
            }
            else if (key == cPercentCompleteWorkName)
            {
                sPercentCompleteWork = value;
            }
            else if (key == "M")
            {
                sIsMilestone = value;
            }
            else if (key == "N")
            {
                // The notes label uses the literal "N". As with the other one-letter keys, "n" or
                // "N " with a trailing space matches nothing.
                sNotes = value;
            }
            else if (key == cMyWorkName)
            {
                // The My Work labels parallel the general work labels (plain, estimate, actual and
                // variance) but write their own fields, so translating the work labels does not
                // translate My Work.
                sMyWork = value;
            }
            else if (key == cMyWorkEstimateName)
            {
                sMyWorkEstimate = value;
            }
            else if (key == cMyWorkActualName)
            {
                sMyWorkActual = value;
            }
            else if (key == cMyWorkVarianceName)
            {
                sMyWorkVariance = value;
            }
            else if (key == "C")
            {
                // The plain cost label uses the literal "C", and its estimate, actual and variance
                // labels use constants, which keeps the same four-part shape as the date and work
                // groups.
                sCost = value;
            }
            else if (key == cCostEstimateName)
            {
                sCostEstimate = value;
            }
            else if (key == cCostActualName)
            {
                sCostActual = value;
            }
            else if (key == cCostVarianceName)
            {
                sCostVariance = value;
            }
            else if (key == cCostResourceName)
            {
                // The resource cost group has five branches. Here remaining is tested before
                // variance, while GetValue reads them in the other order. Swapping two branches
                // matters only when their keys hold the same text.
                sCostResource = value;
            }
            else if (key == cCostResourceEstimateName)
            {
                sCostResourceEstimate = value;
            }
            else if (key == cCostResourceActualName)
            {
                sCostResourceActual = value;
            }
            else if (key == cCostResourceRemainingName)
            {
                sCostResourceRemaining = value;
            }
            else if (key == cCostResourceVarianceName)
            {
                sCostResourceVariance = value;
            }
            else if (key == cMyCostName)
            {
                // My Cost mirrors the cost group with its own four fields, so a call for a cost
                // key never changes a My Cost label.
                sMyCost = value;
            }
            else if (key == cMyCostEstimateName)
            {
                sMyCostEstimate = value;
            }
            else if (key == cMyCostActualName)
            {
                sMyCostActual = value;
            }
            else if (key == cMyCostVarianceName)
            {
                sMyCostVariance = value;
            }
            else if (key == cCost1Name)
            {
                // The custom cost fields run from 1 to 10, and each numbered key writes the field
                // with the same number, so cCost3Name sets sCost3. No branch in this group has a
                // number above 10.
                sCost1 = value;
            }
            else if (key == cCost2Name)
            {
                sCost2 = value;
            }
            else if (key == cCost3Name)
            {
                sCost3 = value;
            }
            else if (key == cCost4Name)
            {
                sCost4 = value;
            }
            else if (key == cCost5Name)
            {
                sCost5 = value;
            }
            else if (key == cCost6Name)
            {
                sCost6 = value;
            }
            else if (key == cCost7Name)
            {
                sCost7 = value;
            }
            else if (key == cCost8Name)
            {
                sCost8 = value;
            }
            else if (key == cCost9Name)
            {
                sCost9 = value;
            }
            else if (key == cCost10Name)
            {
                sCost10 = value;
            }
            else if (key == cCostEstimate1Name)
            {
                // Each of the ten custom cost fields also has estimate, actual and variance
                // labels, forty branches in all with the plain ones. Number N in the key always
                // goes to field N.
                sCostEstimate1 = value;
            }
            else if (key == cCostEstimate2Name)
            {
                sCostEstimate2 = value;
            }
            else if (key == cCostEstimate3Name)
            {
                sCostEstimate3 = value;
            }
            else if (key == cCostEstimate4Name)
            {
                sCostEstimate4 = value;
            }
            else if (key == cCostEstimate5Name)
            {
                sCostEstimate5 = value;
            }
            else if (key == cCostEstimate6Name)
            {
                sCostEstimate6 = value;
            }
            else if (key == cCostEstimate7Name)
            {
                sCostEstimate7 = value;
            }
            else if (key == cCostEstimate8Name)
            {
                sCostEstimate8 = value;
            }
            else if (key == cCostEstimate9Name)
            {
                sCostEstimate9 = value;
            }
            else if (key == cCostEstimate10Name)
            {
                sCostEstimate10 = value;
            }
            else if (key == cCostActual1Name)
            {
                // The actual-cost branches repeat the 1 to 10 numbering, so cCostActual7Name
                // writes sCostActual7 and no other field.
                sCostActual1 = value;
            }
            else if (key == cCostActual2Name)
            {
                sCostActual2 = value;
            }
            else if (key == cCostActual3Name)
            {
                sCostActual3 = value;
            }
            else if (key == cCostActual4Name)
            {
                sCostActual4 = value;
            }
            else if (key == cCostActual5Name)
            {
                sCostActual5 = value;
            }
            else if (key == cCostActual6Name)
            {
                sCostActual6 = value;
            }
            else if (key == cCostActual7Name)
            {
                sCostActual7 = value;
            }
            else if (key == cCostActual8Name)
            {
                sCostActual8 = value;
            }
            else if (key == cCostActual9Name)
            {
                sCostActual9 = value;
            }
            else if (key == cCostActual10Name)
            {
                sCostActual10 = value;
            }
            else if (key == cCostVariance1Name)
            {
                // The variance branches close the custom cost block, again numbered 1 to 10 with
                // no shared fields.
                sCostVariance1 = value;
            }
            else if (key == cCostVariance2Name)
            {
                sCostVariance2 = value;
            }
            else if (key == cCostVariance3Name)
            {
                sCostVariance3 = value;
            }
            else if (key == cCostVariance4Name)
            {
                sCostVariance4 = value;
            }
            else if (key == cCostVariance5Name)
            {
                sCostVariance5 = value;
            }
            else if (key == cCostVariance6Name)
            {
                sCostVariance6 = value;
            }
            else if (key == cCostVariance7Name)
            {
                sCostVariance7 = value;
            }
            else if (key == cCostVariance8Name)
            {
                sCostVariance8 = value;
            }
            else if (key == cCostVariance9Name)
            {
                sCostVariance9 = value;
            }
            else if (key == cCostVariance10Name)
            {
                sCostVariance10 = value;
            }
            else if (key == cText1Name)
            {
                // Custom text fields go up to 30, more than the 20 for numbers and flags and the
                // 10 for costs and dates. A key for a 31st text field falls through every branch
                // and changes nothing.
                sText1 = value;
            }
            else if (key == cText2Name)
            {
                sText2 = value;
            }
            else if (key == cText3Name)
            {
                sText3 = value;
            }
            else if (key == cText4Name)
            {
                sText4 = value;
            }
            else if (key == cText5Name)
            {
                sText5 = value;
            }
            else if (key == cText6Name)
            {
                sText6 = value;
            }
            else if (key == cText7Name)
            {
                sText7 = value;
            }
            else if (key == cText8Name)
            {
                sText8 = value;
            }
            else if (key == cText9Name)
            {
                sText9 = value;
            }
            else if (key == cText10Name)
            {
                sText10 = value;
            }
            else if (key == cText11Name)
            {
                sText11 = value;
            }
            else if (key == cText12Name)
            {
                sText12 = value;
            }
            else if (key == cText13Name)
            {
                sText13 = value;
            }
            else if (key == cText14Name)
            {
                sText14 = value;
            }
            else if (key == cText15Name)
            {
                sText15 = value;
            }
            else if (key == cText16Name)
            {
                sText16 = value;
            }
            else if (key == cText17Name)
            {
                sText17 = value;
            }
            else if (key == cText18Name)
            {
                sText18 = value;
            }
            else if (key == cText19Name)
            {
                sText19 = value;
            }
            else if (key == cText20Name)
            {
                sText20 = value;
            }
            else if (key == cText21Name)
            {
                sText21 = value;
            }
            else if (key == cText22Name)
            {
                sText22 = value;
            }
            else if (key == cText23Name)
            {
                sText23 = value;
            }
            else if (key == cText24Name)
            {
                sText24 = value;
            }
            else if (key == cText25Name)
            {
                sText25 = value;
            }
            else if (key == cText26Name)
            {
                sText26 = value;
            }
            else if (key == cText27Name)
            {
                sText27 = value;
            }
            else if (key == cText28Name)
            {
                sText28 = value;
            }
            else if (key == cText29Name)
            {
                sText29 = value;
            }
            else if (key == cText30Name)
            {
                sText30 = value;
            }
            else if (key == cNumber1Name)
            {
                // There are twenty custom number labels. cNumber12Name writes sNumber12, and so
                // on, and no two branches write the same field.
                sNumber1 = value;
            }
            else if (key == cNumber2Name)
            {
                sNumber2 = value;
            }
            else if (key == cNumber3Name)
            {
                sNumber3 = value;
            }
            else if (key == cNumber4Name)
            {
                sNumber4 = value;
            }
            else if (key == cNumber5Name)
            {
                sNumber5 = value;
            }
            else if (key == cNumber6Name)
            {
                sNumber6 = value;
            }
            else if (key == cNumber7Name)
            {
                sNumber7 = value;
            }
            else if (key == cNumber8Name)
            {
                sNumber8 = value;
            }
            else if (key == cNumber9Name)
            {
                sNumber9 = value;
            }
            else if (key == cNumber10Name)
            {
                sNumber10 = value;
            }
            else if (key == cNumber11Name)
            {
                sNumber11 = value;
            }
            else if (key == cNumber12Name)
            {
                sNumber12 = value;
            }
            else if (key == cNumber13Name)
            {
                sNumber13 = value;
            }
            else if (key == cNumber14Name)
            {
                sNumber14 = value;
            }
            else if (key == cNumber15Name)
            {
                sNumber15 = value;
            }
            else if (key == cNumber16Name)
            {
                sNumber16 = value;
            }
            else if (key == cNumber17Name)
            {
                sNumber17 = value;
            }
            else if (key == cNumber18Name)
            {
                sNumber18 = value;
            }
            else if (key == cNumber19Name)
            {
                sNumber19 = value;
            }
            else if (key == cNumber20Name)
            {
                sNumber20 = value;
            }
            else if (key == cDateTime1Name)
            {
                // Custom date fields run from 1 to 10, one field for each numbered key.
                sDateTime1 = value;
            }
            else if (key == cDateTime2Name)
            {
                sDateTime2 = value;
            }
            else if (key == cDateTime3Name)
            {
                sDateTime3 = value;
            }
            else if (key == cDateTime4Name)
            {
                sDateTime4 = value;
            }
            else if (key == cDateTime5Name)
            {
                sDateTime5 = value;
            }
            else if (key == cDateTime6Name)
            {
                sDateTime6 = value;
            }
            else if (key == cDateTime7Name)
            {
                sDateTime7 = value;
            }
            else if (key == cDateTime8Name)
            {
                sDateTime8 = value;
            }
            else if (key == cDateTime9Name)
            {
                sDateTime9 = value;
            }
            else if (key == cDateTime10Name)
            {
                sDateTime10 = value;
            }
            else if (key == cFlag1Name)
            {
                // Custom flags run from 1 to 20, again with key number N writing field N.
                sFlag1 = value;
            }
            else if (key == cFlag2Name)
            {
                sFlag2 = value;
            }
            else if (key == cFlag3Name)
            {
                sFlag3 = value;
            }
            else if (key == cFlag4Name)
            {
                sFlag4 = value;
            }
            else if (key == cFlag5Name)
            {
                sFlag5 = value;
            }
            else if (key == cFlag6Name)
            {
                sFlag6 = value;
            }
            else if (key == cFlag7Name)
            {
                sFlag7 = value;
            }
            else if (key == cFlag8Name)
            {
                sFlag8 = value;
            }
            else if (key == cFlag9Name)
            {
                sFlag9 = value;
            }
            else if (key == cFlag10Name)
            {
                sFlag10 = value;
            }
            else if (key == cFlag11Name)
            {
                sFlag11 = value;
            }
            else if (key == cFlag12Name)
            {
                sFlag12 = value;
            }
            else if (key == cFlag13Name)
            {
                sFlag13 = value;
            }
            else if (key == cFlag14Name)
            {
                sFlag14 = value;
            }
            else if (key == cFlag15Name)
            {
                sFlag15 = value;
            }
            else if (key == cFlag16Name)
            {
                sFlag16 = value;
            }
            else if (key == cFlag17Name)
            {
                sFlag17 = value;
            }
            else if (key == cFlag18Name)
            {
                sFlag18 = value;
            }
            else if (key == cFlag19Name)
            {
                sFlag19 = value;
            }
            else if (key == cFlag20Name)
            {
                sFlag20 = value;
            }
            else if (key == "AD")
            {
                sResourceAssigned = value;
            }
            else if (key == "DN")
            {
                sResourceDisplayName = value;
            }
            else if (key == "User")
            {
                // The team member keys that follow are plain words, such as "User", "Email" and
                // "Role". A translation file must use exactly these spellings and cases for the
                // labels to change.
                sResourceUser = value;
            }
            else if (key == "Initials")
            {
                // Initials, Email and Role are plain words that a translation file must spell with
                // the same capitals for the labels to change.
                sResourceInitials = value;
            }
            else if (key == "Email")
            {
                sResourceEmailAddress = value;
            }
            else if (key == "Role")
            {
                sResourceRole = value;
            }
            else if (key == cResourceAutoNotifyName)
            {
                // The auto-notify label uses a constant key, unlike the plain words around it, but
                // it is compared the same way.
                sResourceAutoNotify = value;
            }
            else if (key == "E")
            {
                // Effort uses the one-letter literal "E", which appears in no other branch of this
                // method.
                sResourceEffort = value;
            }
            else if (key == "W")
            {
                sResourceWork = value;
            }
            else if (key == "WE")
            {
                sResourceWorkEstimate = value;
            }
            else if (key == "WA")
            {
                sResourceWorkActual = value;
            }
            else if (key == "Rate")
            {
                // Rate is a plain literal and is matched only with exactly this capitalization.
                sResourceRate = value;
            }
            else if (key == cResourceSubscribedOnName)
            {
                // The subscribed-on and synchronized-on labels each have their own constant key
                // and their own field.
                sResourceSubscribedOn = value;
            }
            else if (key == cResourceSynchronizedOnName)
            {
                sResourceSynchronizedOn = value;
            }
            else if (key == "ShowSelectedToolTip")
            {
                sResourceShowSelectedToolTip = value;
            }
            else if (key == "ShowChildrenToolTip")
            {
                sResourceShowChildrenToolTip = value;
            }
            else if (key == cNewProjectName)
            {
                // The New labels for project, task, milestone and resource, plus resource
                // initials, are separate from the matching column labels above, so changing
                // sNewTask leaves every column caption as it was.
                sNewProject = value;
            }
            else if (key == cNewTaskName)
            {
                sNewTask = value;
            }
            else if (key == cNewMilestoneName)
            {
                sNewMilestone = value;
            }
            else if (key == "NewResource")
            {
                sNewResource = value;
            }
            else if (key == cNewResourceInitialsName)
            {
                sNewResourceInitials = value;
            }
            else if (key == "ADD")
            {
                // "ADD" and "Add" are separate keys only because the comparison is case-sensitive.
                // A case-insensitive comparison would make this branch take both of them.
                sCommandAddDomainMemberToWorkspace = value;
            }
            else if (key == "Add")
            {
                // This key is reached only when the exact casing "Add" is passed. The upper-case
                // form is caught by the branch above.
                sCommandAddWorkspaceMemberToDomain = value;
            }
            else if (key == cCommandResourceInviteName)
            {
                // Invite, remove, merge and configure use constant keys. The timesheet and
                // dependency sections test the literal "Configure", and the two kinds of key only
                // meet if one of these constants holds that same text.
                sCommandResourceInvite = value;
            }
            else if (key == "NewResource")
            {
                sCommandNewResource = value;
            }
            else if (key == cCommandResourceRemoveName)
            {
                sCommandResourceRemove = value;
            }
            else if (key == cCommandResourceMergeName)
            {
                sCommandResourceMerge = value;
            }
            else if (key == cCommandResourceConfigureName)
            {
                sCommandResourceConfigure = value;
            }
            else if (key == "Hours")
            {
                // The timesheet keys start here. Several of them reuse key text that appears
                // earlier in the chain, and for those keys the earlier branch is the one that
                // applies.
                sTimeSheetHours = value;
            }
            else if (key == cTimeSheetReportedOnName)
            {
                // Each timesheet stage (reported, edited and approved) has an on, a by and a notes
                // label, nine branches in the same pattern. The date start and finish labels sit
                // between the edited and approved stages.
                sTimeSheetReportedOn = value;
            }
            else if (key == cTimeSheetReportedByName)
            {
                sTimeSheetReportedBy = value;
            }
            else if (key == cTimeSheetReporterNotesName)
            {
                sTimeSheetReporterNotes = value;
            }
            else if (key == cTimeSheetEditedOnName)
            {
                sTimeSheetEditedOn = value;
            }
            else if (key == cTimeSheetEditedByName)
            {
                sTimeSheetEditedBy = value;
            }
            else if (key == cTimeSheetEditorNotesName)
            {
                sTimeSheetEditorNotes = value;
            }
            else if (key == cTimeSheetDateStartName)
            {
                sTimeSheetDateStart = value;
            }
            else if (key == cTimeSheetDateFinishName)
            {
                sTimeSheetDateFinish = value;
            }
            else if (key == cTimeSheetApprovedOnName)
            {
                sTimeSheetApprovedOn = value;
            }
            else if (key == cTimeSheetApprovedByName)
            {
                sTimeSheetApprovedBy = value;
            }
            else if (key == cTimeSheetApproverNotesName)
            {
                sTimeSheetApproverNotes = value;
            }
            else if (key == "ShowSelectedToolTip")
            {
                sTimeSheetShowSelectedToolTip = value;
            }
            else if (key == "ShowChildrenToolTip")
            {
                sTimeSheetShowChildrenToolTip = value;
            }
            else if (key == cTimeSheetAddToolTipName)
            {
                // The timesheet add and delete tooltips use constant keys and so stay apart from
                // the "ADD" and "Delete" literals tested elsewhere, unless a constant holds that
                // exact text.
                sTimeSheetAddToolTip = value;
            }
            else if (key == cTimeSheetDeleteToolTipName)
            {
                sTimeSheetDeleteToolTip = value;
            }
            else if (key == "Configure")
            {
                sTimeSheetConfigureToolTip = value;
            }
            else if (key == cLinkIDName)
            {
                // The task dependency labels begin here. Keys such as "Type", "Lead" and "Lag" are
                // generic words, so a new label elsewhere must not reuse them without taking over
                // this branch.
                sLinkID = value;
            }
            else if (key == "Predecessor")
            {
                // Predecessor and successor are matched as whole words with ordinal equality, so a
                // key with a trailing space or a plural changes nothing.
                sLinkPredecessor = value;
            }
            else if (key == "Successor")
            {
                sLinkSuccessor = value;
            }
            else if (key == "Type")
            {
                // The key "Type" is matched exactly. "type" or "TYPE" would reach no branch and be
                // ignored.
                sLinkType = value;
            }
            else if (key == "Lead")
            {
                // Lead and lag are two separate labels, and the spelling "Lag" must match exactly,
                // including its capital L.
                sLinkLead = value;
            }
            else if (key == "Lag")
            {
                sLinkLag = value;
            }
            else if (key == "ADD")
            {
                sAddDependenciesToolTip = value;
            }
            else if (key == "Delete")
            {
                // The dependency delete tooltip uses the literal "Delete". With a key of "delete",
                // every branch fails, and the tooltip keeps its earlier text.
                sDeleteDependenciesToolTip = value;
            }
            else if (key == "Configure")
            {
                sConfigureDependenciesToolTip = value;
            }
        }
    }
}
