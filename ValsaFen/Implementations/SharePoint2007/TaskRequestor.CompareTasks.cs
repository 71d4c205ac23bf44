/*
 * Decides whether a task's service-side data differs from the local Task by comparing the two
 * field by field. compareTasks first clears ptd.Updatable. It then runs a fixed sequence of
 * checks: each one looks up a field switch by key with findFieldSwitch, compares only when that
 * switch exists and its ToService flag is set, and passes any mismatch to logSharePointUpdate.
 * Next come the predecessor and project-lookup checks, which set ptd.Updatable themselves. The
 * assignee check runs last, and its empty-list case reads the flag those two checks may have set.
 * Progress text goes to mActivityReporter, and method entry and exit go to MeldaNo.Logger.
 */
using System;
using System.Collections.Generic;
using System.Xml.XPath;
using System.Web.Services.Protocols;
using ValsaFen.Interfaces;
using ValsaFen.Implementations.Common;
using SymeRix;

namespace ValsaFen.Implementations.SharePoint2007
{
    public partial class TaskRequestor : Requestor, ITaskRequestor
    {
        /// <summary>
        /// Compares one task with its partial service data and leaves ptd.Updatable showing the
        /// outcome, so callers should read that flag only after this returns, because it is reset
        /// at the start. The checks are independent and none returns early: a task that differs in
        /// five enabled fields reaches logSharePointUpdate five times. A field whose switch is
        /// missing or not ToService is never compared, so turning a switch off hides changes to
        /// that field from this method entirely.
        /// </summary>
        private void compareTasks(Task task, PartialTaskData ptd)
        {
            // Paired with ExitingMethod at the end of the method. The body has no try/finally, so
            // an exception thrown by any comparison or lookup means the exit call is never made.
            MeldaNo.Logger.EnteringMethod();

            // Cleared before any comparison so the flag describes this task alone. The predecessor
            // and project steps further down set it to true directly, and the empty-assignee step
            // reads it, so those steps rely on this reset coming first.
            ptd.Updatable = false;
            mActivityReporter.Message = "Started comparing " + task.DisplayName;

            MeldaNo.FieldSwitch fs = null;
            // Every block below follows this pattern: fetch the switch by its key, skip the field
            // when the switch is null or not ToService, and compare only after that. The && order
            // matters, because reading fs.ToService on a null switch would throw. The ordinal
            // comparison uses plain !=, so any difference counts.
            fs = findFieldSwitch("Ord");
            if (fs != null && fs.ToService &&
                task.UIOrdinal != ptd.Ordinal)
            {
                // logSharePointUpdate gets the switch and ptd, not the two values that differed,
                // so the switch is the only thing that tells it which field changed.
                logSharePointUpdate(fs, ptd);
            }

            // WBSSortable is compared with the stored WBS using plain !=, with no normalising
            // helper like the one the display name uses below.
            fs = findFieldSwitch("WBS");
            if (fs != null && fs.ToService &&
                task.WBSSortable != ptd.WBS)
            {
                logSharePointUpdate(fs, ptd);
            }

            // Parent WBS follows the same exact comparison as WBS. The two are separate switches,
            // so either one can be enabled without the other.
            fs = findFieldSwitch("PWBS");
            if (fs != null && fs.ToService &&
                task.ParentWBSSortable != ptd.ParentWBS)
            {
                logSharePointUpdate(fs, ptd);
            }

            // The display name goes through equivalentText rather than !=, so any difference that
            // helper treats as equivalent is not reported. The thirty numbered text fields further
            // down use the same helper.
            fs = findFieldSwitch("DN");
            if (fs != null && fs.ToService &&
                !equivalentText(task.DisplayName, ptd.DisplayName))
            {
                logSharePointUpdate(fs, ptd);
            }

            fs = findFieldSwitch("N");
            if (fs != null && fs.ToService)
            {
                // Don't need equivalent since we are doing current vs. new data
                string s1 = task.Notes;
                // Both values are typed string, so != is C#'s value comparison: ordinal and
                // case-sensitive, and null is not equal to an empty string. For example, Notes
                // null against any non-null Description logs an update.
                string s2 = ptd.Description;
                if (s1 != s2)
                {
                    logSharePointUpdate(fs, ptd);
                }
            }

            // Priority is not compared directly. toMyPriority converts the service priority,
            // receiving the task's current priority as its first argument, and the result is
            // compared with task.Priority. A conversion that returns the task's own value
            // therefore reports no change.
            fs = findFieldSwitch("PRI");
            if (fs != null && fs.ToService &&
                task.Priority != toMyPriority(task.Priority, ptd.Priority))
            {
                logSharePointUpdate(fs, ptd);
            }

            // Status is compared with plain !=, with no conversion step, unlike priority above.
            fs = findFieldSwitch("St");
            if (fs != null && fs.ToService &&
                task.Status != ptd.Status)
            {
                logSharePointUpdate(fs, ptd);
            }

            // Both percent-complete fields use equivalentPercentComplete, so whatever tolerance
            // applies lives in that helper, and changing it affects the duration and work
            // percentages together.
            fs = findFieldSwitch("PCD");
            if (fs != null && fs.ToService &&
                !equivalentPercentComplete(task.DurationPercentComplete, ptd.DurationPercentComplete))
            {
                logSharePointUpdate(fs, ptd);
            }

            fs = findFieldSwitch("PCW");
            if (fs != null && fs.ToService &&
                !equivalentPercentComplete(task.WorkPercentComplete, ptd.WorkPercentComplete))
            {
                logSharePointUpdate(fs, ptd);
            }

            // The eight start and finish dates (plain, estimate, actual and variance for each) are
            // compared with plain != and no tolerance helper, so any inequality reported by the
            // type triggers the field.
            fs = findFieldSwitch("DS");
            if (fs != null && fs.ToService &&
                task.DateStart != ptd.DateStart)
            {
                logSharePointUpdate(fs, ptd);
            }

            // Each date variant has its own switch key, so enabling the start estimate does not
            // enable the actual or variance comparisons.
            fs = findFieldSwitch("DSE");
            if (fs != null && fs.ToService &&
                task.DateStartEstimate != ptd.DateStartEstimate)
            {
                logSharePointUpdate(fs, ptd);
            }

            fs = findFieldSwitch("DSA");
            if (fs != null && fs.ToService &&
                task.DateStartActual != ptd.DateStartActual)
            {
                logSharePointUpdate(fs, ptd);
            }

            fs = findFieldSwitch("DSV");
            if (fs != null && fs.ToService &&
                task.DateStartVariance != ptd.DateStartVariance)
            {
                logSharePointUpdate(fs, ptd);
            }

            fs = findFieldSwitch("DF");
            if (fs != null && fs.ToService &&
                task.DateFinish != ptd.DateFinish)
            {
                logSharePointUpdate(fs, ptd);
            }

            fs = findFieldSwitch("DFE");
            if (fs != null && fs.ToService &&
                task.DateFinishEstimate != ptd.DateFinishEstimate)
            {
                logSharePointUpdate(fs, ptd);
            }

            fs = findFieldSwitch("DFA");
            if (fs != null && fs.ToService &&
                task.DateFinishActual != ptd.DateFinishActual)
            {
                logSharePointUpdate(fs, ptd);
            }

            fs = findFieldSwitch("DFV");
            if (fs != null && fs.ToService &&
                task.DateFinishVariance != ptd.DateFinishVariance)
            {
                logSharePointUpdate(fs, ptd);
            }

            // The ten duration and work blocks from here (D, DE, DA, DR, DV, W, WE, WA, WR, WV)
            // all go through equivalentMinutes. Differences that helper treats as equal never
            // reach logSharePointUpdate.
            fs = findFieldSwitch("D");
            if (fs != null && fs.ToService &&
                !equivalentMinutes(task.Duration, ptd.Duration))
            {
                logSharePointUpdate(fs, ptd);
            }

            fs = findFieldSwitch("DE");
            if (fs != null && fs.ToService &&
                !equivalentMinutes(task.DurationEstimate, ptd.DurationEstimate))
            {
                logSharePointUpdate(fs, ptd);
            }

            fs = findFieldSwitch("DA");
            if (fs != null && fs.ToService &&
                !equivalentMinutes(task.DurationActual, ptd.DurationActual))
            {
                logSharePointUpdate(fs, ptd);
            }

            fs = findFieldSwitch("DR");
            if (fs != null && fs.ToService &&
                !equivalentMinutes(task.DurationRemaining, ptd.DurationRemaining))
            {
                logSharePointUpdate(fs, ptd);
            }

            fs = findFieldSwitch("DV");
            if (fs != null && fs.ToService &&
                !equivalentMinutes(task.DurationVariance, ptd.DurationVariance))
            {
                logSharePointUpdate(fs, ptd);
            }

            // Work values reuse the same equivalentMinutes helper as durations, so a change to
            // that helper's rule shifts both groups at once.
            fs = findFieldSwitch("W");
            if (fs != null && fs.ToService &&
                !equivalentMinutes(task.Work, ptd.Work))
            {
                logSharePointUpdate(fs, ptd);
            }

            fs = findFieldSwitch("WE");
            if (fs != null && fs.ToService &&
                !equivalentMinutes(task.WorkEstimate, ptd.WorkEstimate))
            {
                logSharePointUpdate(fs, ptd);
            }

            fs = findFieldSwitch("WA");
            if (fs != null && fs.ToService &&
                !equivalentMinutes(task.WorkActual, ptd.WorkActual))
            {
                logSharePointUpdate(fs, ptd);
            }

            fs = findFieldSwitch("WR");
            if (fs != null && fs.ToService &&
                !equivalentMinutes(task.WorkRemaining, ptd.WorkRemaining))
            {
                logSharePointUpdate(fs, ptd);
            }

            fs = findFieldSwitch("WV");
            if (fs != null && fs.ToService &&
                !equivalentMinutes(task.WorkVariance, ptd.WorkVariance))
            {
                logSharePointUpdate(fs, ptd);
            }

            // The nine summary cost fields, from C through CRV, use equivalentCost. The numbered
            // Cost1 to Cost10 fields and their estimate, actual and variance sets further down use
            // plain != instead, so they get no tolerance at all.
            fs = findFieldSwitch("C");
            if (fs != null && fs.ToService &&
                !equivalentCost(task.Cost, ptd.Cost))
            {
                logSharePointUpdate(fs, ptd);
            }

            fs = findFieldSwitch("CE");
            if (fs != null && fs.ToService &&
                !equivalentCost(task.CostEstimate, ptd.CostEstimate))
            {
                logSharePointUpdate(fs, ptd);
            }

            fs = findFieldSwitch("CA");
            if (fs != null && fs.ToService &&
                !equivalentCost(task.CostActual, ptd.CostActual))
            {
                logSharePointUpdate(fs, ptd);
            }

            fs = findFieldSwitch("CV");
            if (fs != null && fs.ToService &&
                !equivalentCost(task.CostVariance, ptd.CostVariance))
            {
                logSharePointUpdate(fs, ptd);
            }

            // The resource cost fields (CR, CRE, CRA, CRR, CRV) also go through equivalentCost,
            // matching the task-level cost fields just above.
            fs = findFieldSwitch("CR");
            if (fs != null && fs.ToService &&
                !equivalentCost(task.CostResource, ptd.CostResource))
            {
                logSharePointUpdate(fs, ptd);
            }

            fs = findFieldSwitch("CRE");
            if (fs != null && fs.ToService &&
                !equivalentCost(task.CostResourceEstimate, ptd.CostResourceEstimate))
            {
                logSharePointUpdate(fs, ptd);
            }

            fs = findFieldSwitch("CRA");
            if (fs != null && fs.ToService &&
                !equivalentCost(task.CostResourceActual, ptd.CostResourceActual))
            {
                logSharePointUpdate(fs, ptd);
            }

            fs = findFieldSwitch("CRR");
            if (fs != null && fs.ToService &&
                !equivalentCost(task.CostResourceRemaining, ptd.CostResourceRemaining))
            {
                logSharePointUpdate(fs, ptd);
            }

            fs = findFieldSwitch("CRV");
            if (fs != null && fs.ToService &&
                !equivalentCost(task.CostResourceVariance, ptd.CostResourceVariance))
            {
                logSharePointUpdate(fs, ptd);
            }

            // Text1 to Text30 follow, each with its own key and block. Nothing loops over them, so
            // supporting another text field means adding another block with its key.
            fs = findFieldSwitch("T1");
            if (fs != null && fs.ToService &&
                !equivalentText(task.Text1, ptd.Text1))
            {
                logSharePointUpdate(fs, ptd);
            }

            fs = findFieldSwitch("T2");
            if (fs != null && fs.ToService &&
                !equivalentText(task.Text2, ptd.Text2))
            {
                logSharePointUpdate(fs, ptd);
            }

            fs = findFieldSwitch("T3");
            if (fs != null && fs.ToService &&
                !equivalentText(task.Text3, ptd.Text3))
            {
                logSharePointUpdate(fs, ptd);
            }

            fs = findFieldSwitch("T4");
            if (fs != null && fs.ToService &&
                !equivalentText(task.Text4, ptd.Text4))
            {
                logSharePointUpdate(fs, ptd);
            }

            fs = findFieldSwitch("T5");
            if (fs != null && fs.ToService &&
                !equivalentText(task.Text5, ptd.Text5))
            {
                logSharePointUpdate(fs, ptd);
            }

            fs = findFieldSwitch("T6");
            if (fs != null && fs.ToService &&
                !equivalentText(task.Text6, ptd.Text6))
            {
                logSharePointUpdate(fs, ptd);
            }

            fs = findFieldSwitch("T7");
            if (fs != null && fs.ToService &&
                !equivalentText(task.Text7, ptd.Text7))
            {
                logSharePointUpdate(fs, ptd);
            }

            fs = findFieldSwitch("T8");
            if (fs != null && fs.ToService &&
                !equivalentText(task.Text8, ptd.Text8))
            {
                logSharePointUpdate(fs, ptd);
            }

            fs = findFieldSwitch("T9");
            if (fs != null && fs.ToService &&
                !equivalentText(task.Text9, ptd.Text9))
            {
                logSharePointUpdate(fs, ptd);
            }

            fs = findFieldSwitch("T10");
            if (fs != null && fs.ToService &&
                !equivalentText(task.Text10, ptd.Text10))
            {
                logSharePointUpdate(fs, ptd);
            }

            fs = findFieldSwitch("T11");
            if (fs != null && fs.ToService &&
                !equivalentText(task.Text11, ptd.Text11))
            {
                logSharePointUpdate(fs, ptd);
            }

            fs = findFieldSwitch("T12");
            if (fs != null && fs.ToService &&
                !equivalentText(task.Text12, ptd.Text12))
            {
                logSharePointUpdate(fs, ptd);
            }

            fs = findFieldSwitch("T13");
            if (fs != null && fs.ToService &&
                !equivalentText(task.Text13, ptd.Text13))
            {
                logSharePointUpdate(fs, ptd);
            }

            fs = findFieldSwitch("T14");
            if (fs != null && fs.ToService &&
                !equivalentText(task.Text14, ptd.Text14))
            {
                logSharePointUpdate(fs, ptd);
            }

            fs = findFieldSwitch("T15");
            if (fs != null && fs.ToService &&
                !equivalentText(task.Text15, ptd.Text15))
            {
                logSharePointUpdate(fs, ptd);
            }

            fs = findFieldSwitch("T16");
            if (fs != null && fs.ToService &&
                !equivalentText(task.Text16, ptd.Text16))
            {
                logSharePointUpdate(fs, ptd);
            }

            fs = findFieldSwitch("T17");
            if (fs != null && fs.ToService &&
                !equivalentText(task.Text17, ptd.Text17))
            {
                logSharePointUpdate(fs, ptd);
            }

            fs = findFieldSwitch("T18");
            if (fs != null && fs.ToService &&
                !equivalentText(task.Text18, ptd.Text18))
            {
                logSharePointUpdate(fs, ptd);
            }

            fs = findFieldSwitch("T19");
            if (fs != null && fs.ToService &&
                !equivalentText(task.Text19, ptd.Text19))
            {
                logSharePointUpdate(fs, ptd);
            }

            fs = findFieldSwitch("T20");
            if (fs != null && fs.ToService &&
                !equivalentText(task.Text20, ptd.Text20))
            {
                logSharePointUpdate(fs, ptd);
            }

            fs = findFieldSwitch("T21");
            if (fs != null && fs.ToService &&
                !equivalentText(task.Text21, ptd.Text21))
            {
                logSharePointUpdate(fs, ptd);
            }

            fs = findFieldSwitch("T22");
            if (fs != null && fs.ToService &&
                !equivalentText(task.Text22, ptd.Text22))
            {
                logSharePointUpdate(fs, ptd);
            }

            fs = findFieldSwitch("T23");
            if (fs != null && fs.ToService &&
                !equivalentText(task.Text23, ptd.Text23))
            {
                logSharePointUpdate(fs, ptd);
            }

            fs = findFieldSwitch("T24");
            if (fs != null && fs.ToService &&
                !equivalentText(task.Text24, ptd.Text24))
            {
                logSharePointUpdate(fs, ptd);
            }

            fs = findFieldSwitch("T25");
            if (fs != null && fs.ToService &&
                !equivalentText(task.Text25, ptd.Text25))
            {
                logSharePointUpdate(fs, ptd);
            }

            fs = findFieldSwitch("T26");
            if (fs != null && fs.ToService &&
                !equivalentText(task.Text26, ptd.Text26))
            {
                logSharePointUpdate(fs, ptd);
            }

            fs = findFieldSwitch("T27");
            if (fs != null && fs.ToService &&
                !equivalentText(task.Text27, ptd.Text27))
            {
                logSharePointUpdate(fs, ptd);
            }

            fs = findFieldSwitch("T28");
            if (fs != null && fs.ToService &&
                !equivalentText(task.Text28, ptd.Text28))
            {
                logSharePointUpdate(fs, ptd);
            }

            fs = findFieldSwitch("T29");
            if (fs != null && fs.ToService &&
                !equivalentText(task.Text29, ptd.Text29))
            {
                logSharePointUpdate(fs, ptd);
            }

            fs = findFieldSwitch("T30");
            if (fs != null && fs.ToService &&
                !equivalentText(task.Text30, ptd.Text30))
            {
                logSharePointUpdate(fs, ptd);
            }

            // Number1 to Number20 are compared with exact != and no helper, so any difference the
            // type's inequality operator reports triggers an update.
            fs = findFieldSwitch("N1");
            if (fs != null && fs.ToService &&
                task.Number1 != ptd.Number1)
            {
                logSharePointUpdate(fs, ptd);
            }

            fs = findFieldSwitch("N2");
            if (fs != null && fs.ToService &&
                task.Number2 != ptd.Number2)
            {
                logSharePointUpdate(fs, ptd);
            }

            fs = findFieldSwitch("N3");
            if (fs != null && fs.ToService &&
                task.Number3 != ptd.Number3)
            {
                logSharePointUpdate(fs, ptd);
            }

            fs = findFieldSwitch("N4");
            if (fs != null && fs.ToService &&
                task.Number4 != ptd.Number4)
            {
                logSharePointUpdate(fs, ptd);
            }

            fs = findFieldSwitch("N5");
            if (fs != null && fs.ToService &&
                task.Number5 != ptd.Number5)
            {
                logSharePointUpdate(fs, ptd);
            }

            fs = findFieldSwitch("N6");
            if (fs != null && fs.ToService &&
                task.Number6 != ptd.Number6)
            {
                logSharePointUpdate(fs, ptd);
            }

            fs = findFieldSwitch("N7");
            if (fs != null && fs.ToService &&
                task.Number7 != ptd.Number7)
            {
                logSharePointUpdate(fs, ptd);
            }

            fs = findFieldSwitch("N8");
            if (fs != null && fs.ToService &&
                task.Number8 != ptd.Number8)
            {
                logSharePointUpdate(fs, ptd);
            }

            fs = findFieldSwitch("N9");
            if (fs != null && fs.ToService &&
                task.Number9 != ptd.Number9)
            {
                logSharePointUpdate(fs, ptd);
            }

            fs = findFieldSwitch("N10");
            if (fs != null && fs.ToService &&
                task.Number10 != ptd.Number10)
            {
                logSharePointUpdate(fs, ptd);
            }

            fs = findFieldSwitch("N11");
            if (fs != null && fs.ToService &&
                task.Number11 != ptd.Number11)
            {
                logSharePointUpdate(fs, ptd);
            }

            fs = findFieldSwitch("N12");
            if (fs != null && fs.ToService &&
                task.Number12 != ptd.Number12)
            {
                logSharePointUpdate(fs, ptd);
            }

            fs = findFieldSwitch("N13");
            if (fs != null && fs.ToService &&
                task.Number13 != ptd.Number13)
            {
                logSharePointUpdate(fs, ptd);
            }

            fs = findFieldSwitch("N14");
            if (fs != null && fs.ToService &&
                task.Number14 != ptd.Number14)
            {
                logSharePointUpdate(fs, ptd);
            }

            fs = findFieldSwitch("N15");
            if (fs != null && fs.ToService &&
                task.Number15 != ptd.Number15)
            {
                logSharePointUpdate(fs, ptd);
            }

            fs = findFieldSwitch("N16");
            if (fs != null && fs.ToService &&
                task.Number16 != ptd.Number16)
            {
                logSharePointUpdate(fs, ptd);
            }

            fs = findFieldSwitch("N17");
            if (fs != null && fs.ToService &&
                task.Number17 != ptd.Number17)
            {
                logSharePointUpdate(fs, ptd);
            }

            fs = findFieldSwitch("N18");
            if (fs != null && fs.ToService &&
                task.Number18 != ptd.Number18)
            {
                logSharePointUpdate(fs, ptd);
            }

            fs = findFieldSwitch("N19");
            if (fs != null && fs.ToService &&
                task.Number19 != ptd.Number19)
            {
                logSharePointUpdate(fs, ptd);
            }

            fs = findFieldSwitch("N20");
            if (fs != null && fs.ToService &&
                task.Number20 != ptd.Number20)
            {
                logSharePointUpdate(fs, ptd);
            }

            // The numbered cost fields Cost1 to Cost10 are compared exactly, unlike the summary
            // costs that go through equivalentCost above.
            fs = findFieldSwitch("C1");
            if (fs != null && fs.ToService &&
                task.Cost1 != ptd.Cost1)
            {
                logSharePointUpdate(fs, ptd);
            }

            fs = findFieldSwitch("C2");
            if (fs != null && fs.ToService &&
                task.Cost2 != ptd.Cost2)
            {
                logSharePointUpdate(fs, ptd);
            }

            fs = findFieldSwitch("C3");
            if (fs != null && fs.ToService &&
                task.Cost3 != ptd.Cost3)
            {
                logSharePointUpdate(fs, ptd);
            }

            fs = findFieldSwitch("C4");
            if (fs != null && fs.ToService &&
                task.Cost4 != ptd.Cost4)
            {
                logSharePointUpdate(fs, ptd);
            }

            fs = findFieldSwitch("C5");
            if (fs != null && fs.ToService &&
                task.Cost5 != ptd.Cost5)
            {
                logSharePointUpdate(fs, ptd);
            }

            fs = findFieldSwitch("C6");
            if (fs != null && fs.ToService &&
                task.Cost6 != ptd.Cost6)
            {
                logSharePointUpdate(fs, ptd);
            }

            fs = findFieldSwitch("C7");
            if (fs != null && fs.ToService &&
                task.Cost7 != ptd.Cost7)
            {
                logSharePointUpdate(fs, ptd);
            }

            fs = findFieldSwitch("C8");
            if (fs != null && fs.ToService &&
                task.Cost8 != ptd.Cost8)
            {
                logSharePointUpdate(fs, ptd);
            }

            fs = findFieldSwitch("C9");
            if (fs != null && fs.ToService &&
                task.Cost9 != ptd.Cost9)
            {
                logSharePointUpdate(fs, ptd);
            }

            fs = findFieldSwitch("C10");
            if (fs != null && fs.ToService &&
                task.Cost10 != ptd.Cost10)
            {
                logSharePointUpdate(fs, ptd);
            }

            // The estimate set CostEstimate1 to CostEstimate10 is compared exactly, one switch per
            // field.
            fs = findFieldSwitch("CE1");
            if (fs != null && fs.ToService &&
                task.CostEstimate1 != ptd.CostEstimate1)
            {
                logSharePointUpdate(fs, ptd);
            }

            fs = findFieldSwitch("CE2");
            if (fs != null && fs.ToService &&
                task.CostEstimate2 != ptd.CostEstimate2)
            {
                logSharePointUpdate(fs, ptd);
            }

            fs = findFieldSwitch("CE3");
            if (fs != null && fs.ToService &&
                task.CostEstimate3 != ptd.CostEstimate3)
            {
                logSharePointUpdate(fs, ptd);
            }

            fs = findFieldSwitch("CE4");
            if (fs != null && fs.ToService &&
                task.CostEstimate4 != ptd.CostEstimate4)
            {
                logSharePointUpdate(fs, ptd);
            }

            fs = findFieldSwitch("CE5");
            if (fs != null && fs.ToService &&
                task.CostEstimate5 != ptd.CostEstimate5)
            {
                logSharePointUpdate(fs, ptd);
            }

            fs = findFieldSwitch("CE6");
            if (fs != null && fs.ToService &&
                task.CostEstimate6 != ptd.CostEstimate6)
            {
                logSharePointUpdate(fs, ptd);
            }

            fs = findFieldSwitch("CE7");
            if (fs != null && fs.ToService &&
                task.CostEstimate7 != ptd.CostEstimate7)
            {
                logSharePointUpdate(fs, ptd);
            }

            fs = findFieldSwitch("CE8");
            if (fs != null && fs.ToService &&
                task.CostEstimate8 != ptd.CostEstimate8)
            {
                logSharePointUpdate(fs, ptd);
            }

            fs = findFieldSwitch("CE9");
            if (fs != null && fs.ToService &&
                task.CostEstimate9 != ptd.CostEstimate9)
            {
                logSharePointUpdate(fs, ptd);
            }

            fs = findFieldSwitch("CE10");
            if (fs != null && fs.ToService &&
                task.CostEstimate10 != ptd.CostEstimate10)
            {
                logSharePointUpdate(fs, ptd);
            }

            // The actual set CostActual1 to CostActual10 is compared exactly, one switch per
            // field.
            fs = findFieldSwitch("CA1");
            if (fs != null && fs.ToService &&
                task.CostActual1 != ptd.CostActual1)
            {
                logSharePointUpdate(fs, ptd);
            }

            fs = findFieldSwitch("CA2");
            if (fs != null && fs.ToService &&
                task.CostActual2 != ptd.CostActual2)
            {
                logSharePointUpdate(fs, ptd);
            }

            fs = findFieldSwitch("CA3");
            if (fs != null && fs.ToService &&
                task.CostActual3 != ptd.CostActual3)
            {
                logSharePointUpdate(fs, ptd);
            }

            fs = findFieldSwitch("CA4");
            if (fs != null && fs.ToService &&
                task.CostActual4 != ptd.CostActual4)
            {
                logSharePointUpdate(fs, ptd);
            }

            fs = findFieldSwitch("CA5");
            if (fs != null && fs.ToService &&
                task.CostActual5 != ptd.CostActual5)
            {
                logSharePointUpdate(fs, ptd);
            }

            fs = findFieldSwitch("CA6");
            if (fs != null && fs.ToService &&
                task.CostActual6 != ptd.CostActual6)
            {
                logSharePointUpdate(fs, ptd);
            }

            fs = findFieldSwitch("CA7");
            if (fs != null && fs.ToService &&
                task.CostActual7 != ptd.CostActual7)
            {
                logSharePointUpdate(fs, ptd);
            }

            fs = findFieldSwitch("CA8");
            if (fs != null && fs.ToService &&
                task.CostActual8 != ptd.CostActual8)
            {
                logSharePointUpdate(fs, ptd);
            }

            fs = findFieldSwitch("CA9");
            if (fs != null && fs.ToService &&
                task.CostActual9 != ptd.CostActual9)
            {
                logSharePointUpdate(fs, ptd);
            }

            fs = findFieldSwitch("CA10");
            if (fs != null && fs.ToService &&
                task.CostActual10 != ptd.CostActual10)
            {
                logSharePointUpdate(fs, ptd);
            }

            // The variance set CostVariance1 to CostVariance10 is compared exactly, one switch per
            // field.
            fs = findFieldSwitch("CV1");
            if (fs != null && fs.ToService &&
                task.CostVariance1 != ptd.CostVariance1)
            {
                logSharePointUpdate(fs, ptd);
            }

            fs = findFieldSwitch("CV2");
            if (fs != null && fs.ToService &&
                task.CostVariance2 != ptd.CostVariance2)
            {
                logSharePointUpdate(fs, ptd);
            }

            fs = findFieldSwitch("CV3");
            if (fs != null && fs.ToService &&
                task.CostVariance3 != ptd.CostVariance3)
            {
                logSharePointUpdate(fs, ptd);
            }

            fs = findFieldSwitch("CV4");
            if (fs != null && fs.ToService &&
                task.CostVariance4 != ptd.CostVariance4)
            {
                logSharePointUpdate(fs, ptd);
            }

            fs = findFieldSwitch("CV5");
            if (fs != null && fs.ToService &&
                task.CostVariance5 != ptd.CostVariance5)
            {
                logSharePointUpdate(fs, ptd);
            }

            fs = findFieldSwitch("CV6");
            if (fs != null && fs.ToService &&
                task.CostVariance6 != ptd.CostVariance6)
            {
                logSharePointUpdate(fs, ptd);
            }

            fs = findFieldSwitch("CV7");
            if (fs != null && fs.ToService &&
                task.CostVariance7 != ptd.CostVariance7)
            {
                logSharePointUpdate(fs, ptd);
            }

            fs = findFieldSwitch("CV8");
            if (fs != null && fs.ToService &&
                task.CostVariance8 != ptd.CostVariance8)
            {
                logSharePointUpdate(fs, ptd);
            }

            fs = findFieldSwitch("CV9");
            if (fs != null && fs.ToService &&
                task.CostVariance9 != ptd.CostVariance9)
            {
                logSharePointUpdate(fs, ptd);
            }

            fs = findFieldSwitch("CV10");
            if (fs != null && fs.ToService &&
                task.CostVariance10 != ptd.CostVariance10)
            {
                logSharePointUpdate(fs, ptd);
            }

            // Date1 to Date10 are compared with plain !=, like the scheduling dates above.
            fs = findFieldSwitch("DT1");
            if (fs != null && fs.ToService &&
                task.Date1 != ptd.Date1)
            {
                logSharePointUpdate(fs, ptd);
            }

            fs = findFieldSwitch("DT2");
            if (fs != null && fs.ToService &&
                task.Date2 != ptd.Date2)
            {
                logSharePointUpdate(fs, ptd);
            }

            fs = findFieldSwitch("DT3");
            if (fs != null && fs.ToService &&
                task.Date3 != ptd.Date3)
            {
                logSharePointUpdate(fs, ptd);
            }

            fs = findFieldSwitch("DT4");
            if (fs != null && fs.ToService &&
                task.Date4 != ptd.Date4)
            {
                logSharePointUpdate(fs, ptd);
            }

            fs = findFieldSwitch("DT5");
            if (fs != null && fs.ToService &&
                task.Date5 != ptd.Date5)
            {
                logSharePointUpdate(fs, ptd);
            }

            fs = findFieldSwitch("DT6");
            if (fs != null && fs.ToService &&
                task.Date6 != ptd.Date6)
            {
                logSharePointUpdate(fs, ptd);
            }

            fs = findFieldSwitch("DT7");
            if (fs != null && fs.ToService &&
                task.Date7 != ptd.Date7)
            {
                logSharePointUpdate(fs, ptd);
            }

            fs = findFieldSwitch("DT8");
            if (fs != null && fs.ToService &&
                task.Date8 != ptd.Date8)
            {
                logSharePointUpdate(fs, ptd);
            }

            fs = findFieldSwitch("DT9");
            if (fs != null && fs.ToService &&
                task.Date9 != ptd.Date9)
            {
                logSharePointUpdate(fs, ptd);
            }

            fs = findFieldSwitch("DT10");
            if (fs != null && fs.ToService &&
                task.Date10 != ptd.Date10)
            {
                logSharePointUpdate(fs, ptd);
            }

            // Flag1 to Flag20 are compared with !=, so any change in value marks the field.
            fs = findFieldSwitch("F1");
            if (fs != null && fs.ToService &&
                task.Flag1 != ptd.Flag1)
            {
                logSharePointUpdate(fs, ptd);
            }

            fs = findFieldSwitch("F2");
            if (fs != null && fs.ToService &&
                task.Flag2 != ptd.Flag2)
            {
                logSharePointUpdate(fs, ptd);
            }

            fs = findFieldSwitch("F3");
            if (fs != null && fs.ToService &&
                task.Flag3 != ptd.Flag3)
            {
                logSharePointUpdate(fs, ptd);
            }

            fs = findFieldSwitch("F4");
            if (fs != null && fs.ToService &&
                task.Flag4 != ptd.Flag4)
            {
                logSharePointUpdate(fs, ptd);
            }

            fs = findFieldSwitch("F5");
            if (fs != null && fs.ToService &&
                task.Flag5 != ptd.Flag5)
            {
                logSharePointUpdate(fs, ptd);
            }

            fs = findFieldSwitch("F6");
            if (fs != null && fs.ToService &&
                task.Flag6 != ptd.Flag6)
            {
                logSharePointUpdate(fs, ptd);
            }

            fs = findFieldSwitch("F7");
            if (fs != null && fs.ToService &&
                task.Flag7 != ptd.Flag7)
            {
                logSharePointUpdate(fs, ptd);
            }

            fs = findFieldSwitch("F8");
            if (fs != null && fs.ToService &&
                task.Flag8 != ptd.Flag8)
            {
                logSharePointUpdate(fs, ptd);
            }

            fs = findFieldSwitch("F9");
            if (fs != null && fs.ToService &&
                task.Flag9 != ptd.Flag9)
            {
                logSharePointUpdate(fs, ptd);
            }

            fs = findFieldSwitch("F10");
            if (fs != null && fs.ToService &&
                task.Flag10 != ptd.Flag10)
            {
                logSharePointUpdate(fs, ptd);
            }

            fs = findFieldSwitch("F11");
            if (fs != null && fs.ToService &&
                task.Flag11 != ptd.Flag11)
            {
                logSharePointUpdate(fs, ptd);
            }

            fs = findFieldSwitch("F12");
            if (fs != null && fs.ToService &&
                task.Flag12 != ptd.Flag12)
            {
                logSharePointUpdate(fs, ptd);
            }

            fs = findFieldSwitch("F13");
            if (fs != null && fs.ToService &&
                task.Flag13 != ptd.Flag13)
            {
                logSharePointUpdate(fs, ptd);
            }

            fs = findFieldSwitch("F14");
            if (fs != null && fs.ToService &&
                task.Flag14 != ptd.Flag14)
            {
                logSharePointUpdate(fs, ptd);
            }

            fs = findFieldSwitch("F15");
            if (fs != null && fs.ToService &&
                task.Flag15 != ptd.Flag15)
            {
                logSharePointUpdate(fs, ptd);
            }

            fs = findFieldSwitch("F16");
            if (fs != null && fs.ToService &&
                task.Flag16 != ptd.Flag16)
            {
                logSharePointUpdate(fs, ptd);
            }

            fs = findFieldSwitch("F17");
            if (fs != null && fs.ToService &&
                task.Flag17 != ptd.Flag17)
            {
                logSharePointUpdate(fs, ptd);
            }

            fs = findFieldSwitch("F18");
            if (fs != null && fs.ToService &&
                task.Flag18 != ptd.Flag18)
            {
                logSharePointUpdate(fs, ptd);
            }

            fs = findFieldSwitch("F19");
            if (fs != null && fs.ToService &&
                task.Flag19 != ptd.Flag19)
            {
                logSharePointUpdate(fs, ptd);
            }

            fs = findFieldSwitch("F20");
            if (fs != null && fs.ToService &&
                task.Flag20 != ptd.Flag20)
            {
                logSharePointUpdate(fs, ptd);
            }

            // The milestone flag is the last switch-driven field. After it, the checks are
            // governed by member flags rather than by field switches.
            fs = findFieldSwitch("M");
            if (fs != null && fs.ToService &&
                task.IsMilestone != ptd.IsMilestone)
            {
                logSharePointUpdate(fs, ptd);
            }

            // Runs only when mBambooPredecessorTask is set. It consults no field switch, so
            // ToService has no effect on predecessors, and a difference sets ptd.Updatable
            // directly instead of going through logSharePointUpdate.
            if (mBambooPredecessorTask)
            {
                // ptd carries a single ServerPredecessorID, and a match with any one of the task's
                // predecessors is enough. For example, ServerPredecessorID 17 against predecessors
                // with server IDs 12 and 17 finds 17 and marks nothing, even though 12 has no
                // counterpart on the service side.
                if (ptd.HasServerPredecessorID)
                {
                    bool found = false;
                    // A linear scan that stops at the first match. With no predecessors the loop
                    // body never runs, found stays false, and the row is marked.
                    foreach (Task predecessor in task.Predecessors)
                    {
                        if (predecessor.ServerID == ptd.ServerPredecessorID)
                        {
                            found = true;
                            break;
                        }
                    }

                    // No local predecessor carries the service's predecessor ID, so the two sides
                    // disagree and the row is marked for update.
                    if (!found)
                    {
                        mActivityReporter.Message = "    Updating SharePoint field Predecessor";
                        ptd.Updatable = true;
                    }
                }
                else if (task.HasPredecessors)
                {
                    // The service has no predecessor ID while the task has at least one, so the
                    // row is marked. When neither side has a predecessor, nothing happens in this
                    // block.
                    mActivityReporter.Message = "    Updating SharePoint field Predecessor";
                    ptd.Updatable = true;
                }
            }

            // Runs only when mContainsProjectLookup is set. Null and empty are treated alike on
            // both sides. Both empty marks nothing. Exactly one empty marks an update. Both
            // non-empty marks an update only when the two values differ under !=.
            if (mContainsProjectLookup)
            {
                // Project to service
                if (mProjectLookupID == null ||
                    mProjectLookupID.Length == 0)
                {
                    // The local ID is absent while the service holds one, for example
                    // mProjectLookupID null and ptd.ProjectLookupID 4, so the values disagree and
                    // the row is marked.
                    if (ptd.ProjectLookupID != null &&
                        ptd.ProjectLookupID.Length > 0)
                    {
                        mActivityReporter.Message = "    Updating SharePoint field Project";
                        ptd.Updatable = true;
                    }
                }
                else
                {
                    // The local ID is present while the service value is null or empty, so the row
                    // is marked.
                    if (ptd.ProjectLookupID == null ||
                    ptd.ProjectLookupID.Length == 0)
                    {
                        mActivityReporter.Message = "    Updating SharePoint field Project";
                        ptd.Updatable = true;
                    }
                    else if (ptd.ProjectLookupID != mProjectLookupID &&
                      mProjectLookupID != null &&
                      mProjectLookupID.Length > 0)
                    {
                        // Both sides are non-empty and differ, for example local 4 against service
                        // 7. The extra non-empty test on mProjectLookupID in this condition always
                        // holds inside this else branch.
                        mActivityReporter.Message = "    Updating SharePoint field Project";
                        ptd.Updatable = true;
                    }
                }
            }


            // The assignee switch is fetched here and tested for null and ToService before each
            // use below.
            fs = findFieldSwitch("AD");

            // The service has no assignee. The AD switch is fetched once above this block and
            // reused by every branch below. In this case the row is logged only if nothing above
            // has already set Updatable, the AD switch is on, and
            // task.IsAssignedToResourceWithServerID is true.
            if (ptd.AssignedTo == null ||
                ptd.AssignedTo.Length == 0)
            {
                // Reading the flag here ties this step to the order of the blocks above. Moving
                // the predecessor or project blocks after this point would change whether this
                // branch can fire.
                if (ptd.Updatable == false)
                {
                    if (fs != null && fs.ToService && task.IsAssignedToResourceWithServerID)
                    {
                        // This is the only place in the method where the outcome of an earlier
                        // step decides whether logSharePointUpdate is called.
                        logSharePointUpdate(fs, ptd);
                    }
                }
            }
            else
            {
                // Converts the service's lookup value into a list of server IDs. Its Count is
                // compared with resourceData below, so duplicate IDs in this list each count
                // toward that total.
                List<string> data = lookupFieldToServerIDs(ptd.AssignedTo);
                List<Resource> resources = task.AssignedResources;

                // Compile a sorted list of resource data in PM
                SortedList<string, Resource> resourceData = new SortedList<string, Resource>();
                // Only resources with a server ID can match a service entry. Any others are left
                // out of resourceData and do not count against data.
                foreach (Resource resource in resources)
                {
                    if (resource.HasServerID)
                    {
                        // SortedList.Add throws ArgumentException on a duplicate key, so two
                        // assigned resources sharing a ServerID end the comparison with an
                        // exception, before the exit log.
                        resourceData.Add(resource.ServerID, resource);
                    }
                }

                // The branch is chosen by count. If the service lists more IDs than there are
                // local keyed resources, each service ID missing locally is logged separately.
                // Otherwise each local server ID is looked up in data, and the first miss is
                // logged once before the loop stops.
                if (data.Count > resourceData.Count)
                {
                    foreach (string s in data)
                    {
                        // There is no break here, so data 3, 5, 9 against the single key 3 logs
                        // twice. If data holds duplicates, for example 3 and 3 against key 3, this
                        // branch is taken but nothing is missing, so nothing is logged.
                        // ContainsKey is a binary search over the sorted keys.
                        if (fs != null && fs.ToService && ! resourceData.ContainsKey(s))
                        {
                            logSharePointUpdate(fs, ptd);
                        }
                    }
                }
                else
                {
                    // Keys are visited in sorted order. With equal counts, any difference in
                    // membership leaves some local ID absent from data, so swapped assignees are
                    // still caught: local 3 and 5 against service 3 and 8 misses 5.
                    foreach (KeyValuePair<string, Resource> pair in resourceData)
                    {
                        bool found = false;
                        foreach (string s in data)
                        {
                            // pair.Value.ServerID is the same value that was used as pair.Key when
                            // the entry was added, so this is a linear search of data for that
                            // key.
                            if (pair.Value.ServerID == s)
                            {
                                found = true;
                                break;
                            }
                        }

                        if (fs != null && fs.ToService && ! found)
                        {
                            logSharePointUpdate(fs, ptd);
                            // The break stops after the first missing resource, so this branch
                            // logs at most once per task, unlike the count branch above.
                            break;
                        }
                    }
                }
            }

            // Written whether or not anything differed. The result is carried only in
            // ptd.Updatable and in whatever logSharePointUpdate recorded.
            mActivityReporter.Message = "Finished comparing " + task.DisplayName;
            // Reached only when no exception was thrown above, and it matches the EnteringMethod
            // call at the start of the method.
            MeldaNo.Logger.ExitingMethod();
        }
    }
}
