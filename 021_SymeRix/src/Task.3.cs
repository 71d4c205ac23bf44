namespace SymeRix {
    using System;
    using System.Collections.Generic;
    using MelmeVex;

    public partial class Task {
        /// <summary>
        /// The work breakdown code given to the task; empty when none was given (WBSSortable
        /// then stands for it).
        /// </summary>
        unsafe public string WBS {
            get {
                return Module1.Of<tdiproject.TaskState> (m_pTask).WBS;
                }
            set {
                tdiproject.TaskState    task                        = Module1.Of<tdiproject.TaskState> (m_pTask);

                task.WBS                                            = value ?? "";
                task.Touch ();
                }
            }

        /// <summary>
        /// The outline number of the task, each level in three digits so that it sorts as text:
        /// "001.002" is the second task under the first.
        /// </summary>
        unsafe public string WBSSortable {
            get {
                return outlineNumber (Module1.Of<tdiproject.TaskState> (m_pTask));
                }
            }

        /// <summary>
        /// The work breakdown code of the parent; empty for a top level task.
        /// </summary>
        unsafe public string ParentWBS {
            get {
                tdiproject.TaskState    parent                      = Module1.Of<tdiproject.TaskState> (m_pTask).Parent;

                return (parent == null) ? "" : parent.WBS;
                }
            }

        unsafe public string ParentWBSSortable {
            get {
                return outlineNumber (Module1.Of<tdiproject.TaskState> (m_pTask).Parent);
                }
            }

        /// <summary>
        /// The server ID of the parent; empty for a top level task or a parent not on a server.
        /// </summary>
        unsafe public string ServerParentID {
            get {
                tdiproject.TaskState    parent                      = Module1.Of<tdiproject.TaskState> (m_pTask).Parent;

                return (parent == null) ? "" : parent.ServerID;
                }
            }

        /// <summary>
        /// The tasks this task depends on, through live dependency links.
        /// </summary>
        unsafe public List<Task> Predecessors {
            get {
                List<Task>  predecessors                            = new List<Task> ();
                tdiproject.TaskState    task                        = Module1.Of<tdiproject.TaskState> (m_pTask);

                foreach (tdiproject.LinkState link in task.Project.Predecessors (task)) {
                    predecessors.Add (new Task ((tdiproject.Task*) link.Source.Self));
                    }

                return predecessors;
                }
            }

        /// <summary>
        /// The resources assigned to this task.
        /// </summary>
        unsafe public List<Resource> AssignedResources {
            get {
                List<Resource>  resources                           = new List<Resource> ();
                tdiproject.TaskState    task                        = Module1.Of<tdiproject.TaskState> (m_pTask);

                foreach (tdiproject.LinkState link in task.Project.Assignments (task)) {
                    resources.Add (new Resource ((tdiproject.Resource*) link.Source.Self));
                    }

                return resources;
                }
            }

        /// <summary>
        /// Whether a resource with the given server ID is assigned to this task.
        /// </summary>
        unsafe public bool HasResourceWithServerID (
            string  pServerID
            ) {
            tdiproject.TaskState    task                            = Module1.Of<tdiproject.TaskState> (m_pTask);

            foreach (tdiproject.LinkState link in task.Project.Assignments (task)) {
                if (link.Source.ServerID.Length > 0 && link.Source.ServerID == pServerID) {
                    return true;
                    }
                }

            return false;
            }

        /// <summary>
        /// The work of the project's current resource on this task; zero when it is not assigned.
        /// </summary>
        unsafe public Duration MyWork {
            get {
                tdiproject.TaskState    task                        = Module1.Of<tdiproject.TaskState> (m_pTask);
                tdiproject.ResourceState    me                      = task.Project.CurrentResource;
                int     work                                        = 0;

                foreach (tdiproject.LinkState link in task.Project.Assignments (task)) {
                    if (me != null && link.Source == me) {
                        work                                        += link.Work;
                        }
                    }

                return new Duration (work, Duration.DISPLAYFORMAT.Hours);
                }
            }

        /// <summary>
        /// The variances are the estimate less the current value, so a negative one is later or
        /// longer than estimated. A date with no estimate has no variance.
        /// </summary>
        unsafe public Duration DateStartVariance {
            get {
                tdiproject.TaskState    task                        = Module1.Of<tdiproject.TaskState> (m_pTask);

                return dateVariance (task.DateStartEstimate, task.Start);
                }
            }

        unsafe public Duration DateFinishVariance {
            get {
                tdiproject.TaskState    task                        = Module1.Of<tdiproject.TaskState> (m_pTask);

                return dateVariance (task.DateFinishEstimate, task.Finish);
                }
            }

        unsafe public Duration DurationVariance {
            get {
                tdiproject.TaskState    task                        = Module1.Of<tdiproject.TaskState> (m_pTask);

                return new Duration (task.DurationEstimate - task.Duration, Duration.DISPLAYFORMAT.Days);
                }
            }

        unsafe public Duration WorkVariance {
            get {
                tdiproject.TaskState    task                        = Module1.Of<tdiproject.TaskState> (m_pTask);

                return new Duration (task.WorkEstimate - task.Work, Duration.DISPLAYFORMAT.Hours);
                }
            }

        unsafe public string Text1 {
            get {
                return Module1.Of<tdiproject.TaskState> (m_pTask).Texts [1] ?? "";
                }
            set {
                setText (1, value);
                }
            }

        unsafe public string Text2 {
            get {
                return Module1.Of<tdiproject.TaskState> (m_pTask).Texts [2] ?? "";
                }
            set {
                setText (2, value);
                }
            }

        unsafe public string Text3 {
            get {
                return Module1.Of<tdiproject.TaskState> (m_pTask).Texts [3] ?? "";
                }
            set {
                setText (3, value);
                }
            }

        unsafe public string Text4 {
            get {
                return Module1.Of<tdiproject.TaskState> (m_pTask).Texts [4] ?? "";
                }
            set {
                setText (4, value);
                }
            }

        unsafe public string Text5 {
            get {
                return Module1.Of<tdiproject.TaskState> (m_pTask).Texts [5] ?? "";
                }
            set {
                setText (5, value);
                }
            }

        unsafe public string Text6 {
            get {
                return Module1.Of<tdiproject.TaskState> (m_pTask).Texts [6] ?? "";
                }
            set {
                setText (6, value);
                }
            }

        unsafe public string Text7 {
            get {
                return Module1.Of<tdiproject.TaskState> (m_pTask).Texts [7] ?? "";
                }
            set {
                setText (7, value);
                }
            }

        unsafe public string Text8 {
            get {
                return Module1.Of<tdiproject.TaskState> (m_pTask).Texts [8] ?? "";
                }
            set {
                setText (8, value);
                }
            }

        unsafe public string Text9 {
            get {
                return Module1.Of<tdiproject.TaskState> (m_pTask).Texts [9] ?? "";
                }
            set {
                setText (9, value);
                }
            }

        unsafe public string Text10 {
            get {
                return Module1.Of<tdiproject.TaskState> (m_pTask).Texts [10] ?? "";
                }
            set {
                setText (10, value);
                }
            }

        unsafe public string Text11 {
            get {
                return Module1.Of<tdiproject.TaskState> (m_pTask).Texts [11] ?? "";
                }
            set {
                setText (11, value);
                }
            }

        unsafe public string Text12 {
            get {
                return Module1.Of<tdiproject.TaskState> (m_pTask).Texts [12] ?? "";
                }
            set {
                setText (12, value);
                }
            }

        unsafe public string Text13 {
            get {
                return Module1.Of<tdiproject.TaskState> (m_pTask).Texts [13] ?? "";
                }
            set {
                setText (13, value);
                }
            }

        unsafe public string Text14 {
            get {
                return Module1.Of<tdiproject.TaskState> (m_pTask).Texts [14] ?? "";
                }
            set {
                setText (14, value);
                }
            }

        unsafe public string Text15 {
            get {
                return Module1.Of<tdiproject.TaskState> (m_pTask).Texts [15] ?? "";
                }
            set {
                setText (15, value);
                }
            }

        unsafe public string Text16 {
            get {
                return Module1.Of<tdiproject.TaskState> (m_pTask).Texts [16] ?? "";
                }
            set {
                setText (16, value);
                }
            }

        unsafe public string Text17 {
            get {
                return Module1.Of<tdiproject.TaskState> (m_pTask).Texts [17] ?? "";
                }
            set {
                setText (17, value);
                }
            }

        unsafe public string Text18 {
            get {
                return Module1.Of<tdiproject.TaskState> (m_pTask).Texts [18] ?? "";
                }
            set {
                setText (18, value);
                }
            }

        unsafe public string Text19 {
            get {
                return Module1.Of<tdiproject.TaskState> (m_pTask).Texts [19] ?? "";
                }
            set {
                setText (19, value);
                }
            }

        unsafe public string Text20 {
            get {
                return Module1.Of<tdiproject.TaskState> (m_pTask).Texts [20] ?? "";
                }
            set {
                setText (20, value);
                }
            }

        unsafe public string Text21 {
            get {
                return Module1.Of<tdiproject.TaskState> (m_pTask).Texts [21] ?? "";
                }
            set {
                setText (21, value);
                }
            }

        unsafe public string Text22 {
            get {
                return Module1.Of<tdiproject.TaskState> (m_pTask).Texts [22] ?? "";
                }
            set {
                setText (22, value);
                }
            }

        unsafe public string Text23 {
            get {
                return Module1.Of<tdiproject.TaskState> (m_pTask).Texts [23] ?? "";
                }
            set {
                setText (23, value);
                }
            }

        unsafe public string Text24 {
            get {
                return Module1.Of<tdiproject.TaskState> (m_pTask).Texts [24] ?? "";
                }
            set {
                setText (24, value);
                }
            }

        unsafe public string Text25 {
            get {
                return Module1.Of<tdiproject.TaskState> (m_pTask).Texts [25] ?? "";
                }
            set {
                setText (25, value);
                }
            }

        unsafe public string Text26 {
            get {
                return Module1.Of<tdiproject.TaskState> (m_pTask).Texts [26] ?? "";
                }
            set {
                setText (26, value);
                }
            }

        unsafe public string Text27 {
            get {
                return Module1.Of<tdiproject.TaskState> (m_pTask).Texts [27] ?? "";
                }
            set {
                setText (27, value);
                }
            }

        unsafe public string Text28 {
            get {
                return Module1.Of<tdiproject.TaskState> (m_pTask).Texts [28] ?? "";
                }
            set {
                setText (28, value);
                }
            }

        unsafe public string Text29 {
            get {
                return Module1.Of<tdiproject.TaskState> (m_pTask).Texts [29] ?? "";
                }
            set {
                setText (29, value);
                }
            }

        unsafe public string Text30 {
            get {
                return Module1.Of<tdiproject.TaskState> (m_pTask).Texts [30] ?? "";
                }
            set {
                setText (30, value);
                }
            }

        unsafe public ISODateTime Date1 {
            get {
                return new ISODateTime (tddll.belrolio_TaskGetDate1 (m_pTask));
                }
            set {
                setDate (1, value);
                }
            }

        unsafe public ISODateTime Date2 {
            get {
                return new ISODateTime (tddll.belrolio_TaskGetDate2 (m_pTask));
                }
            set {
                setDate (2, value);
                }
            }

        unsafe public ISODateTime Date3 {
            get {
                return new ISODateTime (tddll.belrolio_TaskGetDate3 (m_pTask));
                }
            set {
                setDate (3, value);
                }
            }

        unsafe public ISODateTime Date4 {
            get {
                return new ISODateTime (tddll.belrolio_TaskGetDate4 (m_pTask));
                }
            set {
                setDate (4, value);
                }
            }

        unsafe public ISODateTime Date5 {
            get {
                return new ISODateTime (tddll.belrolio_TaskGetDate5 (m_pTask));
                }
            set {
                setDate (5, value);
                }
            }

        unsafe public ISODateTime Date6 {
            get {
                return new ISODateTime (tddll.belrolio_TaskGetDate6 (m_pTask));
                }
            set {
                setDate (6, value);
                }
            }

        unsafe public ISODateTime Date7 {
            get {
                return new ISODateTime (tddll.belrolio_TaskGetDate7 (m_pTask));
                }
            set {
                setDate (7, value);
                }
            }

        unsafe public ISODateTime Date8 {
            get {
                return new ISODateTime (tddll.belrolio_TaskGetDate8 (m_pTask));
                }
            set {
                setDate (8, value);
                }
            }

        unsafe public ISODateTime Date9 {
            get {
                return new ISODateTime (tddll.belrolio_TaskGetDate9 (m_pTask));
                }
            set {
                setDate (9, value);
                }
            }

        unsafe public ISODateTime Date10 {
            get {
                return new ISODateTime (tddll.belrolio_TaskGetDate10 (m_pTask));
                }
            set {
                setDate (10, value);
                }
            }

        // implementation
        unsafe private void setText (
            int     index,
            string  text
            ) {
            tdiproject.TaskState    task                            = Module1.Of<tdiproject.TaskState> (m_pTask);

            task.Texts [index]                                      = text ?? "";
            task.Touch ();
            }

        /// <summary>
        /// An invalid date clears the custom date.
        /// </summary>
        unsafe private void setDate (
            int     index,
            ISODateTime pDate
            ) {
            tdiproject.TaskState    task                            = Module1.Of<tdiproject.TaskState> (m_pTask);
            tdicore.ISODateTimeState    date                        = Module1.Of<tdicore.ISODateTimeState> (pDate.GetRawPointer ());

            task.Dates [index]                                      = date.IsValid ? date.ToDateTime () : DateTime.MinValue;
            task.Touch ();
            }

        private static string outlineNumber (
            tdiproject.TaskState    task
            ) {
            string  number                                          = "";

            for (; task != null && task.Parent != null; task = task.Parent) {
                number                                              = (task.Ordinal + 1).ToString ("000") + (number.Length > 0 ? "." : "") + number;
                }

            return number;
            }

        private static Duration dateVariance (
            DateTime    estimate,
            DateTime    current
            ) {
            if (estimate == DateTime.MinValue) {
                return new Duration (0, Duration.DISPLAYFORMAT.Days);
                }

            return new Duration ((int) (estimate - current).TotalSeconds, Duration.DISPLAYFORMAT.Days);
            }
    }
}
