namespace SymeRix {
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using MelmeVex;

    public partial class Task {
        /// <summary>
        /// The user's texts, dates and work breakdown code of the task (empty until set).
        /// </summary>

        unsafe public string Text1 {
            get {
                return state.Texts[1] ?? "";
                }
            set {
                state.Texts[1]                                         = value ?? "";
                state.Touch ();
                }
            }

        unsafe public string Text2 {
            get {
                return state.Texts[2] ?? "";
                }
            set {
                state.Texts[2]                                         = value ?? "";
                state.Touch ();
                }
            }

        unsafe public string Text3 {
            get {
                return state.Texts[3] ?? "";
                }
            set {
                state.Texts[3]                                         = value ?? "";
                state.Touch ();
                }
            }

        unsafe public string Text4 {
            get {
                return state.Texts[4] ?? "";
                }
            set {
                state.Texts[4]                                         = value ?? "";
                state.Touch ();
                }
            }

        unsafe public string Text5 {
            get {
                return state.Texts[5] ?? "";
                }
            set {
                state.Texts[5]                                         = value ?? "";
                state.Touch ();
                }
            }

        unsafe public string Text6 {
            get {
                return state.Texts[6] ?? "";
                }
            set {
                state.Texts[6]                                         = value ?? "";
                state.Touch ();
                }
            }

        unsafe public string Text7 {
            get {
                return state.Texts[7] ?? "";
                }
            set {
                state.Texts[7]                                         = value ?? "";
                state.Touch ();
                }
            }

        unsafe public string Text8 {
            get {
                return state.Texts[8] ?? "";
                }
            set {
                state.Texts[8]                                         = value ?? "";
                state.Touch ();
                }
            }

        unsafe public string Text9 {
            get {
                return state.Texts[9] ?? "";
                }
            set {
                state.Texts[9]                                         = value ?? "";
                state.Touch ();
                }
            }

        unsafe public string Text10 {
            get {
                return state.Texts[10] ?? "";
                }
            set {
                state.Texts[10]                                         = value ?? "";
                state.Touch ();
                }
            }

        unsafe public string Text11 {
            get {
                return state.Texts[11] ?? "";
                }
            set {
                state.Texts[11]                                         = value ?? "";
                state.Touch ();
                }
            }

        unsafe public string Text12 {
            get {
                return state.Texts[12] ?? "";
                }
            set {
                state.Texts[12]                                         = value ?? "";
                state.Touch ();
                }
            }

        unsafe public string Text13 {
            get {
                return state.Texts[13] ?? "";
                }
            set {
                state.Texts[13]                                         = value ?? "";
                state.Touch ();
                }
            }

        unsafe public string Text14 {
            get {
                return state.Texts[14] ?? "";
                }
            set {
                state.Texts[14]                                         = value ?? "";
                state.Touch ();
                }
            }

        unsafe public string Text15 {
            get {
                return state.Texts[15] ?? "";
                }
            set {
                state.Texts[15]                                         = value ?? "";
                state.Touch ();
                }
            }

        unsafe public string Text16 {
            get {
                return state.Texts[16] ?? "";
                }
            set {
                state.Texts[16]                                         = value ?? "";
                state.Touch ();
                }
            }

        unsafe public string Text17 {
            get {
                return state.Texts[17] ?? "";
                }
            set {
                state.Texts[17]                                         = value ?? "";
                state.Touch ();
                }
            }

        unsafe public string Text18 {
            get {
                return state.Texts[18] ?? "";
                }
            set {
                state.Texts[18]                                         = value ?? "";
                state.Touch ();
                }
            }

        unsafe public string Text19 {
            get {
                return state.Texts[19] ?? "";
                }
            set {
                state.Texts[19]                                         = value ?? "";
                state.Touch ();
                }
            }

        unsafe public string Text20 {
            get {
                return state.Texts[20] ?? "";
                }
            set {
                state.Texts[20]                                         = value ?? "";
                state.Touch ();
                }
            }

        unsafe public string Text21 {
            get {
                return state.Texts[21] ?? "";
                }
            set {
                state.Texts[21]                                         = value ?? "";
                state.Touch ();
                }
            }

        unsafe public string Text22 {
            get {
                return state.Texts[22] ?? "";
                }
            set {
                state.Texts[22]                                         = value ?? "";
                state.Touch ();
                }
            }

        unsafe public string Text23 {
            get {
                return state.Texts[23] ?? "";
                }
            set {
                state.Texts[23]                                         = value ?? "";
                state.Touch ();
                }
            }

        unsafe public string Text24 {
            get {
                return state.Texts[24] ?? "";
                }
            set {
                state.Texts[24]                                         = value ?? "";
                state.Touch ();
                }
            }

        unsafe public string Text25 {
            get {
                return state.Texts[25] ?? "";
                }
            set {
                state.Texts[25]                                         = value ?? "";
                state.Touch ();
                }
            }

        unsafe public string Text26 {
            get {
                return state.Texts[26] ?? "";
                }
            set {
                state.Texts[26]                                         = value ?? "";
                state.Touch ();
                }
            }

        unsafe public string Text27 {
            get {
                return state.Texts[27] ?? "";
                }
            set {
                state.Texts[27]                                         = value ?? "";
                state.Touch ();
                }
            }

        unsafe public string Text28 {
            get {
                return state.Texts[28] ?? "";
                }
            set {
                state.Texts[28]                                         = value ?? "";
                state.Touch ();
                }
            }

        unsafe public string Text29 {
            get {
                return state.Texts[29] ?? "";
                }
            set {
                state.Texts[29]                                         = value ?? "";
                state.Touch ();
                }
            }

        unsafe public string Text30 {
            get {
                return state.Texts[30] ?? "";
                }
            set {
                state.Texts[30]                                         = value ?? "";
                state.Touch ();
                }
            }

        unsafe public ISODateTime Date1 {
            get {
                return new ISODateTime (tddll.belrolio_TaskGetDate1 (m_pTask));
                }
            set {
                state.Dates[1]                                         = value.IsValid ? value.ToDateTime () : DateTime.MinValue;
                state.Touch ();
                }
            }

        unsafe public ISODateTime Date2 {
            get {
                return new ISODateTime (tddll.belrolio_TaskGetDate2 (m_pTask));
                }
            set {
                state.Dates[2]                                         = value.IsValid ? value.ToDateTime () : DateTime.MinValue;
                state.Touch ();
                }
            }

        unsafe public ISODateTime Date3 {
            get {
                return new ISODateTime (tddll.belrolio_TaskGetDate3 (m_pTask));
                }
            set {
                state.Dates[3]                                         = value.IsValid ? value.ToDateTime () : DateTime.MinValue;
                state.Touch ();
                }
            }

        unsafe public ISODateTime Date4 {
            get {
                return new ISODateTime (tddll.belrolio_TaskGetDate4 (m_pTask));
                }
            set {
                state.Dates[4]                                         = value.IsValid ? value.ToDateTime () : DateTime.MinValue;
                state.Touch ();
                }
            }

        unsafe public ISODateTime Date5 {
            get {
                return new ISODateTime (tddll.belrolio_TaskGetDate5 (m_pTask));
                }
            set {
                state.Dates[5]                                         = value.IsValid ? value.ToDateTime () : DateTime.MinValue;
                state.Touch ();
                }
            }

        unsafe public ISODateTime Date6 {
            get {
                return new ISODateTime (tddll.belrolio_TaskGetDate6 (m_pTask));
                }
            set {
                state.Dates[6]                                         = value.IsValid ? value.ToDateTime () : DateTime.MinValue;
                state.Touch ();
                }
            }

        unsafe public ISODateTime Date7 {
            get {
                return new ISODateTime (tddll.belrolio_TaskGetDate7 (m_pTask));
                }
            set {
                state.Dates[7]                                         = value.IsValid ? value.ToDateTime () : DateTime.MinValue;
                state.Touch ();
                }
            }

        unsafe public ISODateTime Date8 {
            get {
                return new ISODateTime (tddll.belrolio_TaskGetDate8 (m_pTask));
                }
            set {
                state.Dates[8]                                         = value.IsValid ? value.ToDateTime () : DateTime.MinValue;
                state.Touch ();
                }
            }

        unsafe public ISODateTime Date9 {
            get {
                return new ISODateTime (tddll.belrolio_TaskGetDate9 (m_pTask));
                }
            set {
                state.Dates[9]                                         = value.IsValid ? value.ToDateTime () : DateTime.MinValue;
                state.Touch ();
                }
            }

        unsafe public ISODateTime Date10 {
            get {
                return new ISODateTime (tddll.belrolio_TaskGetDate10 (m_pTask));
                }
            set {
                state.Dates[10]                                         = value.IsValid ? value.ToDateTime () : DateTime.MinValue;
                state.Touch ();
                }
            }

        unsafe public string WBS {
            get {
                return state.WBS;
                }
            set {
                state.WBS                                               = value ?? "";
                state.Touch ();
                }
            }

        /// <summary>
        /// The outline number: the task's place among its parent's children, after its
        /// parent's number ("2.1.3"); empty for the project's root task.
        /// </summary>
        unsafe public string WBSDefault {
            get {
                return wbsDefault (state);
                }
            }

        unsafe public string ParentWBSDefault {
            get {
                return (state.Parent == null) ? "" : wbsDefault (state.Parent);
                }
            }

        /// <summary>
        /// The IDs of the tasks before and after this one under the same parent; null at either
        /// end.
        /// </summary>
        unsafe public string PrevSiblingID {
            get {
                return sibling (-1);
                }
            }

        unsafe public string NextSiblingID {
            get {
                return sibling (1);
                }
            }

        unsafe public ISODateTime CreatedOn {
            get {
                return new ISODateTime (state.CreatedOn);
                }
            }

        /// <summary>
        /// The calendar time from start to finish, non-working time included.
        /// </summary>
        unsafe public Duration ElapsedTime {
            get {
                return new Duration ((int) (state.Finish - state.Start).TotalSeconds, Duration.DISPLAYFORMAT.Days);
                }
            }

        /// <summary>
        /// Actual less estimate, as the cost variances are.
        /// </summary>
        unsafe public Duration DurationVariance {
            get {
                return new Duration (state.DurationActual - state.DurationEstimate, (Duration.DISPLAYFORMAT) state.DurationFormat);
                }
            }

        unsafe public Duration WorkVariance {
            get {
                return new Duration (state.WorkActual - state.WorkEstimate, Duration.DISPLAYFORMAT.Hours);
                }
            }

        unsafe public Duration MyWorkVariance {
            get {
                return new Duration (state.MyWorkActual - state.MyWorkEstimate, Duration.DISPLAYFORMAT.Hours);
                }
            }

        /// <summary>
        /// The working time from the estimated to the actual start (finish); zero while either is
        /// unset.
        /// </summary>
        unsafe public Duration DateStartVariance {
            get {
                return dateVariance (state.DateStartEstimate, state.DateStartActual);
                }
            }

        unsafe public Duration DateFinishVariance {
            get {
                return dateVariance (state.DateFinishEstimate, state.DateFinishActual);
                }
            }

        /// <summary>
        /// The work of the project's current resource on this task; zero when that resource is
        /// not assigned.
        /// </summary>
        unsafe public Duration MyWork {
            get {
                tdiproject.ResourceState me                             = state.Project.CurrentResource;
                tdiproject.LinkState assignment                         = state.Project.Assignments (state).FirstOrDefault (l => l.Source == me);

                return new Duration ((assignment == null) ? 0 : assignment.Work, Duration.DISPLAYFORMAT.Hours);
                }
            }

        /// <summary>
        /// How far (in working time) the start and finish have moved since the open transaction
        /// began; zero without one.
        /// </summary>
        unsafe public Duration DeltaStart {
            get {
                tdiproject.TaskState before                             = state.Project.BeforeTransaction (state) as tdiproject.TaskState;

                return new Duration ((before == null) ? 0 : state.TimeTable.WorkingBetween (before.Start, state.Start), Duration.DISPLAYFORMAT.Days);
                }
            }

        unsafe public Duration DeltaFinish {
            get {
                tdiproject.TaskState before                             = state.Project.BeforeTransaction (state) as tdiproject.TaskState;

                return new Duration ((before == null) ? 0 : state.TimeTable.WorkingBetween (before.Finish, state.Finish), Duration.DISPLAYFORMAT.Days);
                }
            }

        /// <summary>
        /// The assignments of resources to this task, and the resources assigned.
        /// </summary>
        unsafe public List<Link> AllAssignments {
            get {
                return state.Project.Assignments (state).Select (l => new Link ((tdiproject.Link*) l.Self)).ToList ();
                }
            }

        unsafe public List<Resource> AssignedResources {
            get {
                return state.Project.Assignments (state).Select (l => l.Source).OfType<tdiproject.ResourceState> ().Select (r => new Resource ((tdiproject.Resource*) r.Self)).ToList ();
                }
            }

        unsafe public bool HasResourceID (
            string  resourceID
            ) {
            return state.Project.Assignments (state).Any (l => l.Source != null && l.Source.ID == resourceID);
            }

        unsafe public List<Task> SubTasks {
            get {
                return state.Children.Select (t => new Task ((tdiproject.Task*) t.Self)).ToList ();
                }
            }

        /// <summary>
        /// The tasks below this one in outline order; with includeRoot 1 the task itself comes
        /// first.
        /// </summary>
        unsafe public List<Task> GetLineage (
            int     includeRoot
            ) {
            List<Task>  lineage                                     = new List<Task> ();

            foreach (tdiproject.TaskState task in state.Project.Lineage (state).OfType<tdiproject.TaskState> ()) {
                if (task != state || includeRoot == 1) {
                    lineage.Add (new Task ((tdiproject.Task*) task.Self));
                    }
                }

            return lineage;
            }

        /// <summary>
        /// The dependencies that end at (start from) this task, the root of the link graph
        /// walked.
        /// </summary>
        unsafe public List<Link> GetPredecessorLinks (
            Project.GraphCopies copies
            ) {
            return state.Project.Predecessors (state).Select (l => new Link ((tdiproject.Link*) l.Self)).ToList ();
            }

        unsafe public List<Link> GetSuccessorLinks (
            Project.GraphCopies copies
            ) {
            return state.Project.Successors (state).Select (l => new Link ((tdiproject.Link*) l.Self)).ToList ();
            }

        /// <summary>
        /// True for a field (by its column key) that the last update read in changed while the
        /// task is still unread.
        /// </summary>
        unsafe public bool IsUnreadField (
            string  field
            ) {
            return !state.IsRead && state.UnreadFields.Contains (field);
            }

        // implementation
        unsafe private tdiproject.TaskState state {
            get {
                return Module1.Of<tdiproject.TaskState> (m_pTask);
                }
            }

        private static string wbsDefault (
            tdiproject.TaskState task
            ) {
            if (task.Parent == null) {
                return "";
                }

            string  parent                                          = wbsDefault (task.Parent);
            string  number                                          = (task.Ordinal + 1).ToString ();

            return (parent.Length == 0) ? number : parent + "." + number;
            }

        unsafe private string sibling (
            int     step
            ) {
            if (state.Parent == null) {
                return null;
                }

            int     index                                           = state.Parent.Children.IndexOf (state) + step;

            return (index < 0 || index >= state.Parent.Children.Count) ? null : state.Parent.Children[index].ID;
            }

        unsafe private Duration dateVariance (
            DateTime    estimate,
            DateTime    actual
            ) {
            int     seconds                                         = (estimate == DateTime.MinValue || actual == DateTime.MinValue) ? 0 : state.TimeTable.WorkingBetween (estimate, actual);

            return new Duration (seconds, Duration.DISPLAYFORMAT.Days);
            }
    }
}
