/*
 * Wraps one native task, reached through the pointer m_pTask, as a managed Task with its fields
 * and relations. Simple values such as texts, dates, WBS codes, percentages and variances go
 * straight to tddll calls on m_pTask. The outline and link relations instead go through the
 * managed tdiproject.TaskState that Module1.Of finds for the same pointer, through the private
 * state property. Every relation getter builds new Task, Link or Resource wrappers around the Self
 * pointers of the states it finds, so each returned list is a fresh snapshot and two reads never
 * share objects. Nothing is cached between reads: the few fields set here are overwritten on every
 * get.
 */
namespace SymeRix {
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.Linq;
    using CymeRo;
    using MelmeVex;

    public partial class Task {
        /// <summary>
        /// The moment up to which the task is done: its start plus its actual duration.
        /// </summary>
        unsafe public ISODateTime DateCompletedTo {
            get {
                // A new ISODateTime is made on every read and stored in m_pDateCompletedTo,
                // replacing the previous one; a caller holding an earlier value keeps the old
                // object, which does not follow later changes.
                m_pDateCompletedTo                                  = new ISODateTime (tddll.belrolio_TaskGetDateCompletedTo (m_pTask));

                return m_pDateCompletedTo;
                }
            }

        /// <summary>
        /// The share of the duration done, the change made by the given user; 1 completes the
        /// task in that user's name, less reopens it.
        /// </summary>
        unsafe public void ChangeDurationPercentComplete (
            double  durationPercentComplete,
            string  pUserID
            ) {
            // The percentage and user ID are passed to the native call exactly as given; no range
            // or null check is made on the managed side, so any limits on the value are those of
            // the native call.
            tddll.belrolio_TaskChangeDurationPercentComplete (m_pTask, durationPercentComplete, pUserID);
            }

        /// <summary>
        /// The share of the work done, the change made by the given user.
        /// </summary>
        unsafe public void ChangeWorkPercentComplete (
            double  workPercentComplete,
            string  pUserID
            ) {
            // The work share and the duration share are set by separate native calls, and this
            // method makes only the work call.
            tddll.belrolio_TaskChangeWorkPercentComplete (m_pTask, workPercentComplete, pUserID);
            }

        /// <summary>
        /// The records of this task, of the tasks below it (in outline order) and of the links
        /// between them: what a copy of the task holds.
        /// </summary>
        unsafe public ArrayList ToRecords (
            ) {
            // The result is a non-generic ArrayList of Record objects, so callers must cast each
            // element.
            ArrayList   records                                     = new ArrayList ();

            // Unlike GetLineage and lineageLinks, this loop does not filter the lineage to task
            // states, so every BaseState it yields, link states included, becomes a record.
            // Module1.Of here is the same lookup the private state property makes, and its result
            // is the root of the lineage.
            foreach (tdiproject.BaseState item in Module1.Of<tdiproject.TaskState> (m_pTask).Project.Lineage (Module1.Of<tdiproject.TaskState> (m_pTask))) {
                // Each state is converted by ProjectState.ToRecord and wrapped in a new Record,
                // one per item, in the order Lineage yields them.
                records.Add (new Record (tdiproject.ProjectState.ToRecord (item)));
                }

            return records;
            }

        /// <summary>
        /// The custom texts of the task, kept in its record.
        /// </summary>
        unsafe public string Text1 {
            get {
                // new string over the native pointer copies the text into a managed string, so a
                // value already read does not change when the task's text is set later. Text1 to
                // Text30 all follow this pattern and differ only in the native call.
                return new string (tddll.belrolio_TaskGetText1 (m_pTask));
                }
            set {
                // The value goes to the native setter unchanged; no trimming or null handling
                // happens on the managed side.
                tddll.belrolio_TaskSetText1 (m_pTask, value);
                }
            }

        unsafe public string Text2 {
            get {
                return new string (tddll.belrolio_TaskGetText2 (m_pTask));
                }
            set {
                tddll.belrolio_TaskSetText2 (m_pTask, value);
                }
            }

        unsafe public string Text3 {
            get {
                return new string (tddll.belrolio_TaskGetText3 (m_pTask));
                }
            set {
                tddll.belrolio_TaskSetText3 (m_pTask, value);
                }
            }

        unsafe public string Text4 {
            get {
                return new string (tddll.belrolio_TaskGetText4 (m_pTask));
                }
            set {
                tddll.belrolio_TaskSetText4 (m_pTask, value);
                }
            }

        unsafe public string Text5 {
            get {
                return new string (tddll.belrolio_TaskGetText5 (m_pTask));
                }
            set {
                tddll.belrolio_TaskSetText5 (m_pTask, value);
                }
            }

        unsafe public string Text6 {
            get {
                return new string (tddll.belrolio_TaskGetText6 (m_pTask));
                }
            set {
                tddll.belrolio_TaskSetText6 (m_pTask, value);
                }
            }

        unsafe public string Text7 {
            get {
                return new string (tddll.belrolio_TaskGetText7 (m_pTask));
                }
            set {
                tddll.belrolio_TaskSetText7 (m_pTask, value);
                }
            }

        unsafe public string Text8 {
            get {
                return new string (tddll.belrolio_TaskGetText8 (m_pTask));
                }
            set {
                tddll.belrolio_TaskSetText8 (m_pTask, value);
                }
            }

        unsafe public string Text9 {
            get {
                return new string (tddll.belrolio_TaskGetText9 (m_pTask));
                }
            set {
                tddll.belrolio_TaskSetText9 (m_pTask, value);
                }
            }

        unsafe public string Text10 {
            get {
                return new string (tddll.belrolio_TaskGetText10 (m_pTask));
                }
            set {
                tddll.belrolio_TaskSetText10 (m_pTask, value);
                }
            }

        unsafe public string Text11 {
            get {
                return new string (tddll.belrolio_TaskGetText11 (m_pTask));
                }
            set {
                tddll.belrolio_TaskSetText11 (m_pTask, value);
                }
            }

        unsafe public string Text12 {
            get {
                return new string (tddll.belrolio_TaskGetText12 (m_pTask));
                }
            set {
                tddll.belrolio_TaskSetText12 (m_pTask, value);
                }
            }

        unsafe public string Text13 {
            get {
                return new string (tddll.belrolio_TaskGetText13 (m_pTask));
                }
            set {
                tddll.belrolio_TaskSetText13 (m_pTask, value);
                }
            }

        unsafe public string Text14 {
            get {
                return new string (tddll.belrolio_TaskGetText14 (m_pTask));
                }
            set {
                tddll.belrolio_TaskSetText14 (m_pTask, value);
                }
            }

        unsafe public string Text15 {
            get {
                return new string (tddll.belrolio_TaskGetText15 (m_pTask));
                }
            set {
                tddll.belrolio_TaskSetText15 (m_pTask, value);
                }
            }

        unsafe public string Text16 {
            get {
                return new string (tddll.belrolio_TaskGetText16 (m_pTask));
                }
            set {
                tddll.belrolio_TaskSetText16 (m_pTask, value);
                }
            }

        unsafe public string Text17 {
            get {
                return new string (tddll.belrolio_TaskGetText17 (m_pTask));
                }
            set {
                tddll.belrolio_TaskSetText17 (m_pTask, value);
                }
            }

        unsafe public string Text18 {
            get {
                return new string (tddll.belrolio_TaskGetText18 (m_pTask));
                }
            set {
                tddll.belrolio_TaskSetText18 (m_pTask, value);
                }
            }

        unsafe public string Text19 {
            get {
                return new string (tddll.belrolio_TaskGetText19 (m_pTask));
                }
            set {
                tddll.belrolio_TaskSetText19 (m_pTask, value);
                }
            }

        unsafe public string Text20 {
            get {
                return new string (tddll.belrolio_TaskGetText20 (m_pTask));
                }
            set {
                tddll.belrolio_TaskSetText20 (m_pTask, value);
                }
            }

        unsafe public string Text21 {
            get {
                return new string (tddll.belrolio_TaskGetText21 (m_pTask));
                }
            set {
                tddll.belrolio_TaskSetText21 (m_pTask, value);
                }
            }

        unsafe public string Text22 {
            get {
                return new string (tddll.belrolio_TaskGetText22 (m_pTask));
                }
            set {
                tddll.belrolio_TaskSetText22 (m_pTask, value);
                }
            }

        unsafe public string Text23 {
            get {
                return new string (tddll.belrolio_TaskGetText23 (m_pTask));
                }
            set {
                tddll.belrolio_TaskSetText23 (m_pTask, value);
                }
            }

        unsafe public string Text24 {
            get {
                return new string (tddll.belrolio_TaskGetText24 (m_pTask));
                }
            set {
                tddll.belrolio_TaskSetText24 (m_pTask, value);
                }
            }

        unsafe public string Text25 {
            get {
                return new string (tddll.belrolio_TaskGetText25 (m_pTask));
                }
            set {
                tddll.belrolio_TaskSetText25 (m_pTask, value);
                }
            }

        unsafe public string Text26 {
            get {
                return new string (tddll.belrolio_TaskGetText26 (m_pTask));
                }
            set {
                tddll.belrolio_TaskSetText26 (m_pTask, value);
                }
            }

        unsafe public string Text27 {
            get {
                return new string (tddll.belrolio_TaskGetText27 (m_pTask));
                }
            set {
                tddll.belrolio_TaskSetText27 (m_pTask, value);
                }
            }

        unsafe public string Text28 {
            get {
                return new string (tddll.belrolio_TaskGetText28 (m_pTask));
                }
            set {
                tddll.belrolio_TaskSetText28 (m_pTask, value);
                }
            }

        unsafe public string Text29 {
            get {
                return new string (tddll.belrolio_TaskGetText29 (m_pTask));
                }
            set {
                tddll.belrolio_TaskSetText29 (m_pTask, value);
                }
            }

        unsafe public string Text30 {
            get {
                return new string (tddll.belrolio_TaskGetText30 (m_pTask));
                }
            set {
                tddll.belrolio_TaskSetText30 (m_pTask, value);
                }
            }

        /// <summary>
        /// The custom dates of the task; an empty one is null, and null empties it.
        /// </summary>
        unsafe public ISODateTime Date1 {
            get {
                // HasDate1 is checked first so that an empty date reads as null rather than as a
                // wrapper around an empty native value. Date2 to Date10 repeat the same getter and
                // setter with their own calls.
                return HasDate1 ? new ISODateTime (tddll.belrolio_TaskGetDate1 (m_pTask)) : null;
                }
            set {
                // A null value is replaced by new ISODateTime(false) before its raw pointer is
                // taken, so the native setter always receives a pointer to a date object and never
                // a null pointer; this is how assigning null empties the date.
                tddll.belrolio_TaskSetDate1 (m_pTask, (tdicore.ISODateTime*) (value ?? new ISODateTime (false)).GetRawPointer ());
                }
            }

        unsafe public ISODateTime Date2 {
            get {
                return HasDate2 ? new ISODateTime (tddll.belrolio_TaskGetDate2 (m_pTask)) : null;
                }
            set {
                tddll.belrolio_TaskSetDate2 (m_pTask, (tdicore.ISODateTime*) (value ?? new ISODateTime (false)).GetRawPointer ());
                }
            }

        unsafe public ISODateTime Date3 {
            get {
                return HasDate3 ? new ISODateTime (tddll.belrolio_TaskGetDate3 (m_pTask)) : null;
                }
            set {
                tddll.belrolio_TaskSetDate3 (m_pTask, (tdicore.ISODateTime*) (value ?? new ISODateTime (false)).GetRawPointer ());
                }
            }

        unsafe public ISODateTime Date4 {
            get {
                return HasDate4 ? new ISODateTime (tddll.belrolio_TaskGetDate4 (m_pTask)) : null;
                }
            set {
                tddll.belrolio_TaskSetDate4 (m_pTask, (tdicore.ISODateTime*) (value ?? new ISODateTime (false)).GetRawPointer ());
                }
            }

        unsafe public ISODateTime Date5 {
            get {
                return HasDate5 ? new ISODateTime (tddll.belrolio_TaskGetDate5 (m_pTask)) : null;
                }
            set {
                tddll.belrolio_TaskSetDate5 (m_pTask, (tdicore.ISODateTime*) (value ?? new ISODateTime (false)).GetRawPointer ());
                }
            }

        unsafe public ISODateTime Date6 {
            get {
                return HasDate6 ? new ISODateTime (tddll.belrolio_TaskGetDate6 (m_pTask)) : null;
                }
            set {
                tddll.belrolio_TaskSetDate6 (m_pTask, (tdicore.ISODateTime*) (value ?? new ISODateTime (false)).GetRawPointer ());
                }
            }

        unsafe public ISODateTime Date7 {
            get {
                return HasDate7 ? new ISODateTime (tddll.belrolio_TaskGetDate7 (m_pTask)) : null;
                }
            set {
                tddll.belrolio_TaskSetDate7 (m_pTask, (tdicore.ISODateTime*) (value ?? new ISODateTime (false)).GetRawPointer ());
                }
            }

        unsafe public ISODateTime Date8 {
            get {
                return HasDate8 ? new ISODateTime (tddll.belrolio_TaskGetDate8 (m_pTask)) : null;
                }
            set {
                tddll.belrolio_TaskSetDate8 (m_pTask, (tdicore.ISODateTime*) (value ?? new ISODateTime (false)).GetRawPointer ());
                }
            }

        unsafe public ISODateTime Date9 {
            get {
                return HasDate9 ? new ISODateTime (tddll.belrolio_TaskGetDate9 (m_pTask)) : null;
                }
            set {
                tddll.belrolio_TaskSetDate9 (m_pTask, (tdicore.ISODateTime*) (value ?? new ISODateTime (false)).GetRawPointer ());
                }
            }

        unsafe public ISODateTime Date10 {
            get {
                return HasDate10 ? new ISODateTime (tddll.belrolio_TaskGetDate10 (m_pTask)) : null;
                }
            set {
                tddll.belrolio_TaskSetDate10 (m_pTask, (tdicore.ISODateTime*) (value ?? new ISODateTime (false)).GetRawPointer ());
                }
            }

        /// <summary>
        /// The work breakdown code the user gave the task; empty when it has none (the outline
        /// number is then WBSDefault).
        /// </summary>
        unsafe public string WBS {
            get {
                // As with the custom texts, the native text is copied into a new managed string on
                // each read.
                return new string (tddll.belrolio_TaskGetWBS (m_pTask));
                }
            set {
                tddll.belrolio_TaskSetWBS (m_pTask, value);
                }
            }

        /// <summary>
        /// The outline number, as "1.2.3".
        /// </summary>
        unsafe public string WBSDefault {
            get {
                // WBSDefault and WBSSortable call the same native function and differ only in the
                // second argument, 1 here and 3 in WBSSortable.
                return new string (tddll.belrolio_TaskGetWBSDefault (m_pTask, 1));
                }
            }

        /// <summary>
        /// The outline number padded to sort as text, as "001.002.003".
        /// </summary>
        unsafe public string WBSSortable {
            get {
                return new string (tddll.belrolio_TaskGetWBSDefault (m_pTask, 3));
                }
            }

        /// <summary>
        /// The WBS of the summary above the task; empty for a task at the top.
        /// </summary>
        public string ParentWBS {
            get {
                // The private parent property returns null both for a task without a parent state
                // and for a task directly under the outline root. A top-level task therefore gets
                // "" here instead of the root's WBS; the other Parent getters and ServerParentID
                // rely on the same rule.
                Task parent = this.parent;

                return (parent == null) ? "" : parent.WBS;
                }
            }

        public string ParentWBSDefault {
            get {
                Task parent = this.parent;

                // Same null rule as ParentWBS, giving the summary's outline number instead of its
                // user code.
                return (parent == null) ? "" : parent.WBSDefault;
                }
            }

        public string ParentWBSSortable {
            get {
                Task parent = this.parent;

                return (parent == null) ? "" : parent.WBSSortable;
                }
            }

        /// <summary>
        /// The server ID of the summary above the task; empty for a task at the top.
        /// </summary>
        public string ServerParentID {
            get {
                Task parent = this.parent;

                // The root never yields a task wrapper, so it never supplies a server ID here.
                return (parent == null) ? "" : parent.ServerID;
                }
            }

        /// <summary>
        /// The ID of the next task under the same summary; empty for the last.
        /// </summary>
        unsafe public string NextSiblingID {
            get {
                // The second argument chooses the direction: 1 for the next sibling here, -1 for
                // the previous one in PrevSiblingID.
                return new string (tddll.belrolio_TaskGetSiblingID (m_pTask, 1));
                }
            }

        /// <summary>
        /// The ID of the previous task under the same summary; empty for the first.
        /// </summary>
        unsafe public string PrevSiblingID {
            get {
                return new string (tddll.belrolio_TaskGetSiblingID (m_pTask, -1));
                }
            }

        /// <summary>
        /// The tasks right below this one, in order.
        /// </summary>
        unsafe public List<Task> SubTasks {
            get {
                // A new list and new Task wrappers are built on every read; adding to or removing
                // from the returned list does not change the outline.
                List<Task> tasks                                    = new List<Task> ();

                // Only the direct Children of this task's state are visited, not their children;
                // GetLineage gives the whole subtree.
                foreach (tdiproject.TaskState child in state.Children) {
                    tasks.Add (new Task ((tdiproject.Task*) child.Self));
                    }

                return tasks;
                }
            }

        /// <summary>
        /// The task itself (WITH_ROOT) and the tasks below it, in outline order.
        /// </summary>
        unsafe public List<Task> GetLineage (
            int     copies
            ) {
            List<Task>  tasks                                       = new List<Task> ();

            // Lineage can yield link states too, so OfType keeps only task states, in the order
            // Lineage yields them.
            foreach (tdiproject.TaskState task in state.Project.Lineage (state).OfType<tdiproject.TaskState> ()) {
                // The task itself is found by reference comparison with state and is kept only
                // when copies equals WITH_ROOT cast to int; any other value leaves just the tasks
                // below. A task with two children gives three tasks with WITH_ROOT and two
                // otherwise, and a leaf without WITH_ROOT gives an empty list.
                if (task != state || copies == (int) Project.GraphCopies.WITH_ROOT) {
                    tasks.Add (new Task ((tdiproject.Task*) task.Self));
                    }
                }

            return tasks;
            }

        /// <summary>
        /// The dependencies into the task (WITH_ROOT) and into the tasks below it.
        /// </summary>
        unsafe public List<Link> GetPredecessorLinks (
            Project.GraphCopies     copies
            ) {
            // Both link getters share lineageLinks and differ only in the flag: true for
            // predecessors, false for successors.
            return lineageLinks (copies, true);
            }

        /// <summary>
        /// The dependencies out of the task (WITH_ROOT) and out of the tasks below it.
        /// </summary>
        unsafe public List<Link> GetSuccessorLinks (
            Project.GraphCopies     copies
            ) {
            return lineageLinks (copies, false);
            }

        /// <summary>
        /// The tasks this one depends on.
        /// </summary>
        unsafe public List<Task> Predecessors {
            get {
                List<Task> tasks                                    = new List<Task> ();

                // Each predecessor task is taken from the Sink end of the links that
                // Project.Predecessors returns for this state.
                foreach (tdiproject.LinkState link in state.Project.Predecessors (state)) {
                    tasks.Add (new Task ((tdiproject.Task*) link.Sink.Self));
                    }

                return tasks;
                }
            }

        /// <summary>
        /// The tasks that depend on this one.
        /// </summary>
        unsafe public List<Task> Successors {
            get {
                List<Task> tasks                                    = new List<Task> ();

                foreach (tdiproject.LinkState link in state.Project.Successors (state)) {
                    // Here the Source end of each link is read, the opposite end from
                    // Predecessors.
                    tasks.Add (new Task ((tdiproject.Task*) link.Source.Self));
                    }

                return tasks;
                }
            }

        /// <summary>
        /// The assignments of resources to this task.
        /// </summary>
        unsafe public List<Link> Assignments {
            get {
                List<Link> links                                    = new List<Link> ();

                // Only assignments made directly on this task are returned; AllAssignments adds
                // those of the summaries above.
                foreach (tdiproject.LinkState link in state.Project.Assignments (state)) {
                    links.Add (new Link ((tdiproject.Link*) link.Self));
                    }

                return links;
                }
            }

        /// <summary>
        /// The assignments to this task and to the summaries above it, whose resources work on
        /// it too.
        /// </summary>
        unsafe public List<Link> AllAssignments {
            get {
                List<Link> links                                    = new List<Link> ();

                // The walk starts at this task and follows Parent until it is null. It therefore
                // also visits the topmost state, which has no parent and which the parent property
                // skips, and the list runs from this task's own assignments upward. For example, a
                // task two levels deep visits three states: itself, its summary and the top state.
                for (tdiproject.TaskState task = state; task != null; task = task.Parent) {
                    // The assignments of every level are looked up through this task's own
                    // Project.
                    foreach (tdiproject.LinkState link in state.Project.Assignments (task)) {
                        links.Add (new Link ((tdiproject.Link*) link.Self));
                        }
                    }

                return links;
                }
            }

        /// <summary>
        /// The resources assigned to this task.
        /// </summary>
        unsafe public List<Resource> AssignedResources {
            get {
                List<Resource> resources                            = new List<Resource> ();

                foreach (tdiproject.LinkState link in state.Project.Assignments (state)) {
                    // The Source end of each assignment link is the resource, the same end that
                    // HasResourceID and HasResourceWithServerID compare against.
                    resources.Add (new Resource ((tdiproject.Resource*) link.Source.Self));
                    }

                return resources;
                }
            }

        /// <summary>
        /// True when the resource with the ID is assigned to this task.
        /// </summary>
        unsafe public bool HasResourceID (
            string  pResourceID
            ) {
            // Any stops at the first match and gives false when the task has no assignments. The
            // match uses string ==, an ordinal, case-sensitive comparison, so IDs that differ only
            // in case do not match.
            return state.Project.Assignments (state).Any (l => l.Source.ID == pResourceID);
            }

        /// <summary>
        /// True when the resource with the server ID is assigned to this task.
        /// </summary>
        unsafe public bool HasResourceWithServerID (
            string  pServerID
            ) {
            // Same check on the resource's ServerID instead of its ID; a null pServerID matches
            // only a resource whose ServerID is null.
            return state.Project.Assignments (state).Any (l => l.Source.ServerID == pServerID);
            }

        /// <summary>
        /// When the task was last stamped from the desktop program it came from; not valid when
        /// it never was.
        /// </summary>
        unsafe public ISODateTime DesktopModifiedOn {
            get {
                // The field name and the stored value both go to state.DateOut, and its result is
                // wrapped in a new ISODateTime on each read.
                return new ISODateTime (state.DateOut ("DesktopModifiedOn", state.DesktopModifiedOn));
                }
            }

        /// <summary>
        /// The work of the project's current resource on this task.
        /// </summary>
        unsafe public Duration MyWork {
            get {
                // As with DateCompletedTo, a new Duration replaces m_pMyWork on every read; it is
                // always shown in hours, whatever the task's duration format.
                m_pMyWork                                           = new Duration (tddll.belrolio_TaskGetMyWork (m_pTask), Duration.DISPLAYFORMAT.Hours);

                return m_pMyWork;
                }
            }

        /// <summary>
        /// The variances are the actual less the estimate, as for the costs.
        /// </summary>
        unsafe public Duration MyWorkVariance {
            get {
                // The estimate is subtracted from the actual, so a positive result means more than
                // estimated: an actual of 30 and an estimate of 20 give 10, and an actual of 15
                // gives -5. The result is shown in hours.
                return new Duration (tddll.belrolio_TaskGetMyWorkActual (m_pTask) - tddll.belrolio_TaskGetMyWorkEstimate (m_pTask), Duration.DISPLAYFORMAT.Hours);
                }
            }

        unsafe public Duration DurationVariance {
            get {
                // Unlike the work variances, the duration variance uses the task's own duration
                // format, cast from the native value to Duration.DISPLAYFORMAT; ElapsedTime and
                // the date variances do the same.
                return new Duration (tddll.belrolio_TaskGetDurationActual (m_pTask) - tddll.belrolio_TaskGetDurationEstimate (m_pTask), (Duration.DISPLAYFORMAT) tddll.belrolio_TaskGetDurationFormat (m_pTask));
                }
            }

        unsafe public Duration WorkVariance {
            get {
                return new Duration (tddll.belrolio_TaskGetWorkActual (m_pTask) - tddll.belrolio_TaskGetWorkEstimate (m_pTask), Duration.DISPLAYFORMAT.Hours);
                }
            }

        /// <summary>
        /// The working time from the estimated to the actual start; none while either is empty.
        /// </summary>
        unsafe public Duration DateStartVariance {
            get {
                // The estimate is passed first and the actual second, so the variance is measured
                // from the estimate to the actual in the task's working time.
                return dateVariance (state.DateStartEstimate, state.DateStartActual);
                }
            }

        unsafe public Duration DateFinishVariance {
            get {
                return dateVariance (state.DateFinishEstimate, state.DateFinishActual);
                }
            }

        /// <summary>
        /// The working time from the start to now, at most the duration.
        /// </summary>
        unsafe public Duration ElapsedTime {
            get {
                // The native side computes the elapsed time; only its display format is chosen
                // here.
                return new Duration (tddll.belrolio_TaskGetElapsedTime (m_pTask), (Duration.DISPLAYFORMAT) tddll.belrolio_TaskGetDurationFormat (m_pTask));
                }
            }

        // implementation
        unsafe private void initialize (
            ) {
            // m_pTimeTable is filled from the task's native time table once, at initialization,
            // and not on each read.
            m_pTimeTable                                            = new TimeTable (tddll.belrolio_TaskGetTimeTable (m_pTask));
            }

        unsafe private tdiproject.TaskState state {
            get {
                // The TaskState is looked up afresh through Module1.Of on every use; nothing holds
                // it between calls, so each relation getter makes at least one lookup.
                return Module1.Of<tdiproject.TaskState> (m_pTask);
                }
            }

        unsafe private Task parent {
            get {
                tdiproject.TaskState parent                         = state.Parent;

                // A state whose Parent is null is the outline root, not a task shown to callers,
                // so both a missing parent and a parent at the root give null. For a top-level
                // task, state.Parent is the root, whose Parent is null, and the result is null;
                // for a task one level lower, the result wraps its summary.
                return (parent == null || parent.Parent == null) ? null : new Task ((tdiproject.Task*) parent.Self);
                }
            }

        unsafe private List<Link> lineageLinks (
            Project.GraphCopies     copies,
            bool                    predecessors
            ) {
            List<Link>  links                                       = new List<Link> ();

            // The lineage is filtered the same way as in GetLineage; here copies is compared as
            // the enum itself, so the task itself is skipped unless copies is WITH_ROOT.
            foreach (tdiproject.TaskState task in state.Project.Lineage (state).OfType<tdiproject.TaskState> ()) {
                if (task == state && copies != Project.GraphCopies.WITH_ROOT) {
                    continue;
                    }
                // The flag chooses between predecessor and successor links for each task. Each
                // task's links are appended after those of the tasks before it in lineage order.
                foreach (tdiproject.LinkState link in predecessors ? state.Project.Predecessors (task) : state.Project.Successors (task)) {
                    links.Add (new Link ((tdiproject.Link*) link.Self));
                    }
                }

            return links;
            }

        unsafe private Duration dateVariance (
            DateTime    estimate,
            DateTime    actual
            ) {
            // DateTime.MinValue marks an empty date. If either date is empty the variance is zero
            // seconds rather than null, so a task with an estimated start but no actual start
            // shows 0. Otherwise WorkingBetween on the task's time table counts the working
            // seconds from the estimate to the actual.
            int seconds                                             = (estimate == DateTime.MinValue || actual == DateTime.MinValue) ? 0 : state.TimeTable.WorkingBetween (estimate, actual);

            // The seconds are wrapped with the task's duration format, as in DurationVariance.
            return new Duration (seconds, (Duration.DISPLAYFORMAT) tddll.belrolio_TaskGetDurationFormat (m_pTask));
            }
    }
}
