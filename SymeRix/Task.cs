/*
 * Wraps one unmanaged project task, reached through the pointer m_pTask, in a managed Task whose
 * properties and methods hand nearly every read and write to a tddll call on that pointer. Plain
 * values such as bools, ints, doubles and strings pass straight through. Each date or duration
 * getter builds a new ISODateTime or Duration wrapper on every call and keeps it in a matching
 * private field, while setters pass the given wrapper's raw pointer back down. The constructor
 * stores the pointer and runs initialize, disposing the object if that throws. MyDispose drops the
 * cached wrappers and the pointer before the base class does its part. No value is held here
 * between calls, so every read reflects the task's current state.
 */
namespace SymeRix {
    using System;
    using System.Collections;
    using CymeRo;
    using MelmeVex;
    using MeldaNo;
    
    public partial class Task :
        ProjectItem,
        IDisposable {
        /// <summary>
        /// Kind of task as the engine reports it. The Type getter casts the engine's raw code
        /// straight to this enum, so the numbers 1, 2 and 3 must keep matching the engine's codes.
        /// A code outside them yields an unnamed Types value rather than an error.
        /// </summary>
        public enum Types {
            Milestone = 3,
            Leaf = 2,
            Summary = 1
        }

        /// <summary>
        /// Status as returned by BaseGetStatus and cast directly, so the numbers 0 to 4 mirror the
        /// engine's codes. IsOnTrack, IsBehind and IsBlocked do not use this enum; they compare
        /// against the engine's own status enum.
        /// </summary>
        public enum Statuses {
            UnknownStatus	    = 4,
            Completed		    = 3,
            OnTrack		    = 2,
            Blocked		    = 1,
            Behind			    = 0
        }

        /// <summary>
        /// Lower bound enforced by the Priority setter. It is public, static and not readonly, so
        /// code can change it at run time, and the new bound then applies to every Task at once.
        /// </summary>
        public static int	 MIN_PRIORITY					= 1;
        /// <summary>
        /// Upper bound for the Priority setter, shared by all instances like MIN_PRIORITY. With the
        /// default bounds a requested priority of 1500 is stored as 1000, and 0 is stored as 1.
        /// </summary>
        public static int	 MAX_PRIORITY					= 1000;

        // implementation
        protected override unsafe void MyDispose (
            bool isDisposing
            ) {
            // Entry and exit are logged around the whole cleanup. When isDisposing is true, the
            // cached date, duration and timetable wrappers are released so they can be collected.
            // On either path the task pointer is then cleared and control passes to ProjectItem's
            // MyDispose.
            Logger.EnteringMethod ();

            // The managed wrapper fields are cleared only when isDisposing is true. On the other
            // path they are left as they are and only the pointer is dropped.
            if (isDisposing) {
                m_pTimeTable						    = null;
                m_pDateStart						    = null;
                m_pDateStartEstimate					= null;
                m_pDateStartActual					    = null;
                m_pDateFinish						    = null;
                m_pDateFinishEstimate					= null;
                m_pDateFinishActual					    = null;
                m_pDateCompletedTo					    = null;
                m_pDuration						        = null;
                m_pDurationEstimate					    = null;
                m_pDurationActual					    = null;
                m_pDurationRemaining					= null;
                m_pWork							        = null;
                m_pWorkEstimate						    = null;
                m_pWorkActual						    = null;
                m_pWorkRemaining						= null;
                m_pMyWork						        = null;
                m_pMyWorkEstimate					    = null;
                m_pMyWorkActual						    = null;
                }

            // The pointer is cleared on both paths and before base.MyDispose runs, so
            // GetRawPointer returns null after disposal. Nothing in this method frees the memory
            // it pointed to; it only forgets the address.
            m_pTask							                    = null;
            base.MyDispose (isDisposing);

            Logger.ExitingMethod ();
            }

        // accessors
        unsafe public Types	 Type {
            get {
                // A straight cast of the engine's code; see the notes on Types for what happens
                // when a code is not named in the enum.
                Types theType				                        = (Types) tddll.belrolio_TaskGetType (m_pTask);

                return theType;
                }
            }

        unsafe public bool HasParent {
            get {
                // The engine returns a parent pointer. A non-null pointer becomes 1 and null
                // becomes 0, and the comparison turns that back into a bool, so a task with no
                // parent reports false.
                int answer			                            = tddll.belrolio_TaskHasParent (m_pTask) != null ? 1 : 0;

                return answer != 0;
                }
            }

        unsafe public bool IsSummary {
            get {
                return tddll.belrolio_TaskIsSummary (m_pTask);
                }
            }

        /// <summary>
        /// The only writable task-kind switch in this class. Type, IsSummary and IsLeaf are
        /// read-only and always read the engine's current answer.
        /// </summary>
        unsafe public bool IsMilestone {
            get {
                return tddll.belrolio_TaskIsMilestone (m_pTask);
                }
            set {
                tddll.belrolio_TaskSetAsMilestone (m_pTask, value);
                }
            }

        /// <summary>
        /// Each Empty* property reads and writes an emptiness flag through its own tddll pair,
        /// separate from the calls that read or write the value itself. This class does not tie a
        /// flag to its value, so any link between them is kept by the engine alone.
        /// </summary>
        unsafe public bool EmptyDateStart {
            get {
                return tddll.belrolio_TaskIsEmptyDateStart (m_pTask);
                }
            set {
                tddll.belrolio_TaskSetEmptyDateStart (m_pTask, value);
                }
            }

        unsafe public bool EmptyDateFinish {
            get {
                return tddll.belrolio_TaskIsEmptyDateFinish (m_pTask);
                }
            set {
                tddll.belrolio_TaskSetEmptyDateFinish (m_pTask, value);
                }
            }

        unsafe public bool EmptyDuration {
            get {
                return tddll.belrolio_TaskIsEmptyDuration (m_pTask);
                }
            set {
                tddll.belrolio_TaskSetEmptyDuration (m_pTask, value);
                }
            }

        unsafe public bool EmptyDurationEstimate {
            get {
                return tddll.belrolio_TaskIsEmptyDurationEstimate (m_pTask);
                }
            set {
                tddll.belrolio_TaskSetEmptyDurationEstimate (m_pTask, value);
                }
            }

        unsafe public bool EmptyDurationActual {
            get {
                return tddll.belrolio_TaskIsEmptyDurationActual (m_pTask);
                }
            set {
                tddll.belrolio_TaskSetEmptyDurationActual (m_pTask, value);
                }
            }

        unsafe public bool EmptyDurationRemaining {
            get {
                return tddll.belrolio_TaskIsEmptyDurationRemaining (m_pTask);
                }
            set {
                tddll.belrolio_TaskSetEmptyDurationRemaining (m_pTask, value);
                }
            }

        unsafe public bool EmptyWork {
            get {
                return tddll.belrolio_TaskIsEmptyWork (m_pTask);
                }
            set {
                tddll.belrolio_TaskSetEmptyWork (m_pTask, value);
                }
            }

        unsafe public bool EmptyWorkEstimate {
            get {
                return tddll.belrolio_TaskIsEmptyWorkEstimate (m_pTask);
                }
            set {
                tddll.belrolio_TaskSetEmptyWorkEstimate (m_pTask, value);
                }
            }

        unsafe public bool EmptyWorkActual {
            get {
                return tddll.belrolio_TaskIsEmptyWorkActual (m_pTask);
                }
            set {
                tddll.belrolio_TaskSetEmptyWorkActual (m_pTask, value);
                }
            }

        unsafe public bool EmptyWorkRemaining {
            get {
                return tddll.belrolio_TaskIsEmptyWorkRemaining (m_pTask);
                }
            set {
                tddll.belrolio_TaskSetEmptyWorkRemaining (m_pTask, value);
                }
            }

        /// <summary>
        /// Read from the engine on every access and never cached here, so the count is current
        /// after indenting, outdenting or reparenting.
        /// </summary>
        unsafe public int ChildrenCount {
            get {
                return tddll.belrolio_TaskGetChildrenCount (m_pTask);
                }
            }

        /// <summary>
        /// A separate engine count from ChildrenCount. Like it, it is fetched anew on each read.
        /// </summary>
        unsafe public int LineageCount {
            get {
                return tddll.belrolio_TaskGetLineageCount (m_pTask);
                }
            }

        /// <summary>
        /// Cast the same way as Type, so an engine status without a named member comes back as an
        /// unnamed Statuses value.
        /// </summary>
        unsafe public Statuses Status {
            get {
                Statuses theStatus		                        = (Statuses) tddll.belrolio_BaseGetStatus (m_pTask);

                return theStatus;
                }
            }

        /// <summary>
        /// Read-only. IsOverbooked below is the writable flag on the task itself.
        /// </summary>
        unsafe public bool HasOverbookedResource {
            get {
                return tddll.belrolio_TaskHasOverbookedResource (m_pTask);
                }
            }

        unsafe public bool IsOverbooked {
            get {
                return tddll.belrolio_TaskIsOverbooked (m_pTask);
                }
            set {
                tddll.belrolio_TaskSetOverbooked (m_pTask, value);
                }
            }

        /// <summary>
        /// The getter reads through the Base accessor while the setter writes through the Task
        /// accessor. Only the setter applies the clamp, so a value stored by other means is
        /// returned unchanged.
        /// </summary>
        unsafe public int Priority {
            get {
                return tddll.belrolio_BaseGetPriority (m_pTask);
                }
            set {
                // Clamp to the lower bound first; with defaults, 0 or any negative number is
                // stored as 1.
                if (value < MIN_PRIORITY) {
                    value					                        = MIN_PRIORITY;
                    }
                // The upper clamp runs second. If MIN_PRIORITY were ever raised above
                // MAX_PRIORITY, every value would end at MAX_PRIORITY, because this check is the
                // last one applied.
                if (value > MAX_PRIORITY) {
                    value					                        = MAX_PRIORITY;
                    }
                tddll.belrolio_TaskSetPriority (m_pTask, value);
                }
            }

        /// <summary>
        /// Every read wraps the engine's current start date in a new ISODateTime and stores it in
        /// m_pDateStart, replacing the wrapper from the previous read. The field keeps the latest
        /// wrapper referenced until the next read or until disposal.
        /// </summary>
        unsafe public ISODateTime DateStart {
            get {
                m_pDateStart							    = new ISODateTime (tddll.belrolio_TaskGetDateStart (m_pTask));

                return m_pDateStart;
                }
            set {
                // The setter calls GetRawPointer on the value, so value must be non-null. The cast
                // gives the pointer type that the tddll call expects.
                tddll.belrolio_TaskSetDateStart (m_pTask, (tdicore.ISODateTime*) value.GetRawPointer ());
                }
            }

        unsafe public bool HasDateStartEstimate {
            get {
                // Checks whether the engine's stored date is valid: whether an estimate exists.
                return tddll.belrolio_IsoDateTimeIsValid (tddll.belrolio_TaskGetDateStartEstimate (m_pTask));
                }
            }

        /// <summary>
        /// Same read pattern as DateStart, cached in m_pDateStartEstimate. Check
        /// HasDateStartEstimate first when an unset estimate must be told apart from a real date.
        /// </summary>
        unsafe public ISODateTime DateStartEstimate {
            get {
                m_pDateStartEstimate							    = new ISODateTime (tddll.belrolio_TaskGetDateStartEstimate (m_pTask));

                return m_pDateStartEstimate;
                }
            set {
                tddll.belrolio_TaskSetDateStartEstimate (m_pTask, (tdicore.ISODateTime*) value.GetRawPointer ());
                }
            }

        /// <summary>
        /// True only when the engine's actual start date passes the ISO date-time validity check.
        /// It reads the same engine value that DateStartActual wraps.
        /// </summary>
        unsafe public bool HasDateStartActual {
            get {
                return tddll.belrolio_IsoDateTimeIsValid (tddll.belrolio_TaskGetDateStartActual (m_pTask));
                }
            }

        /// <summary>
        /// Each read replaces m_pDateStartActual with a new wrapper. The setter needs a non-null
        /// value for the same reason as DateStart's setter.
        /// </summary>
        unsafe public ISODateTime DateStartActual {
            get {
                m_pDateStartActual							    = new ISODateTime (tddll.belrolio_TaskGetDateStartActual (m_pTask));

                return m_pDateStartActual;
                }
            set {
                tddll.belrolio_TaskSetDateStartActual (m_pTask, (tdicore.ISODateTime*) value.GetRawPointer ());
                }
            }

        /// <summary>
        /// Read-only here. SetToStartOfDay further down is the method that asks the engine to move
        /// the start to the beginning of the day.
        /// </summary>
        unsafe public bool IsStartOfDay {
            get {
                return tddll.belrolio_TaskIsStartOfDay (m_pTask);
                }
            }

        /// <summary>
        /// Same pattern as DateStart, with the newest wrapper kept in m_pDateFinish.
        /// </summary>
        unsafe public ISODateTime DateFinish {
            get {
                m_pDateFinish							    = new ISODateTime (tddll.belrolio_TaskGetDateFinish (m_pTask));

                return m_pDateFinish;
                }
            set {
                tddll.belrolio_TaskSetDateFinish (m_pTask, (tdicore.ISODateTime*) value.GetRawPointer ());
                }
            }

        /// <summary>
        /// Validity check on the finish estimate, to pair with DateFinishEstimate in the same way
        /// HasDateStartEstimate pairs with DateStartEstimate.
        /// </summary>
        unsafe public bool HasDateFinishEstimate {
            get {
                return tddll.belrolio_IsoDateTimeIsValid (tddll.belrolio_TaskGetDateFinishEstimate (m_pTask));
                }
            }

        unsafe public ISODateTime DateFinishEstimate {
            get {
                m_pDateFinishEstimate							    = new ISODateTime (tddll.belrolio_TaskGetDateFinishEstimate (m_pTask));

                return m_pDateFinishEstimate;
                }
            set {
                tddll.belrolio_TaskSetDateFinishEstimate (m_pTask, (tdicore.ISODateTime*) value.GetRawPointer ());
                }
            }

        /// <summary>
        /// True only when the engine holds a valid actual finish date.
        /// </summary>
        unsafe public bool HasDateFinishActual {
            get {
                return tddll.belrolio_IsoDateTimeIsValid (tddll.belrolio_TaskGetDateFinishActual (m_pTask));
                }
            }

        /// <summary>
        /// Each read replaces m_pDateFinishActual. The setter passes the value's raw pointer, so
        /// value must not be null.
        /// </summary>
        unsafe public ISODateTime DateFinishActual {
            get {
                m_pDateFinishActual							    = new ISODateTime (tddll.belrolio_TaskGetDateFinishActual (m_pTask));

                return m_pDateFinishActual;
                }
            set {
                tddll.belrolio_TaskSetDateFinishActual (m_pTask, (tdicore.ISODateTime*) value.GetRawPointer ());
                }
            }

        /// <summary>
        /// The wrapper is built from the engine's duration value plus the task's duration format,
        /// which is read on the same call and cast to Duration.DISPLAYFORMAT. A format change on
        /// the task therefore shows up in the next wrapper returned, not in ones already handed
        /// out.
        /// </summary>
        unsafe public Duration DurationEstimate {
            get {
                m_pDurationEstimate							    = new Duration (tddll.belrolio_TaskGetDurationEstimate (m_pTask), (Duration.DISPLAYFORMAT) tddll.belrolio_TaskGetDurationFormat (m_pTask));

                return m_pDurationEstimate;
                }
            set {
                tddll.belrolio_TaskSetDurationEstimate (m_pTask, (tdicore.Duration*) value.GetRawPointer ());
                }
            }

        /// <summary>
        /// Same build as DurationEstimate: the value and display format are both read fresh, and
        /// the newest wrapper is kept in m_pDurationActual.
        /// </summary>
        unsafe public Duration DurationActual {
            get {
                m_pDurationActual							    = new Duration (tddll.belrolio_TaskGetDurationActual (m_pTask), (Duration.DISPLAYFORMAT) tddll.belrolio_TaskGetDurationFormat (m_pTask));

                return m_pDurationActual;
                }
            set {
                tddll.belrolio_TaskSetDurationActual (m_pTask, (tdicore.Duration*) value.GetRawPointer ());
                }
            }

        /// <summary>
        /// Same build again, cached in m_pDurationRemaining. The setter passes the given Duration's
        /// raw pointer.
        /// </summary>
        unsafe public Duration DurationRemaining {
            get {
                m_pDurationRemaining							    = new Duration (tddll.belrolio_TaskGetDurationRemaining (m_pTask), (Duration.DISPLAYFORMAT) tddll.belrolio_TaskGetDurationFormat (m_pTask));

                return m_pDurationRemaining;
                }
            set {
                tddll.belrolio_TaskSetDurationRemaining (m_pTask, (tdicore.Duration*) value.GetRawPointer ());
                }
            }

        /// <summary>
        /// Unlike the duration getters, every work getter wraps its value with the fixed Hours
        /// display format, whatever duration format the task uses.
        /// </summary>
        unsafe public Duration MyWorkEstimate {
            get {
                m_pMyWorkEstimate							    = new Duration (tddll.belrolio_TaskGetMyWorkEstimate (m_pTask), Duration.DISPLAYFORMAT.Hours);

                return m_pMyWorkEstimate;
                }
            set {
                tddll.belrolio_TaskSetMyWorkEstimate (m_pTask, (tdicore.Duration*) value.GetRawPointer ());
                }
            }

        /// <summary>
        /// Hours format, cached in m_pMyWorkActual. The setter needs a non-null value.
        /// </summary>
        unsafe public Duration MyWorkActual {
            get {
                m_pMyWorkActual							    = new Duration (tddll.belrolio_TaskGetMyWorkActual (m_pTask), Duration.DISPLAYFORMAT.Hours);

                return m_pMyWorkActual;
                }
            set {
                tddll.belrolio_TaskSetMyWorkActual (m_pTask, (tdicore.Duration*) value.GetRawPointer ());
                }
            }

        /// <summary>
        /// The getter fetches the engine string's buffer and builds a new managed string from it,
        /// so later engine changes do not alter a string already returned. The setter passes the
        /// managed string to tddll as given.
        /// </summary>
        unsafe public String CompletedBy {
            get {
                return new string (tddll.belrolio_StringGetBuffer (tddll.belrolio_BaseGetCompletedBy (m_pTask)));
                }
            set {
                tddll.belrolio_BaseSetCompletedBy (m_pTask, value);
                }
            }

        /// <summary>
        /// Write-only. A null value clears the completion through TaskClearCompleted. Any other
        /// value passes its raw pointer to TaskSetCompleted.
        /// </summary>
        unsafe public ISODateTime CompletedOn {
            set {
                if (value == null) {
                    tddll.belrolio_TaskClearCompleted (m_pTask);
                    }
                else {
                    tddll.belrolio_TaskSetCompleted (m_pTask, (tdicore.ISODateTime*) value.GetRawPointer ());
                    }
                }
            }

        /// <summary>
        /// Read-only counterpart of SetToFinishOfDay.
        /// </summary>
        unsafe public bool IsFinishOfDay {
            get {
                return tddll.belrolio_TaskIsFinishOfDay (m_pTask);
                }
            }

        /// <summary>
        /// The double passes through without a range check, unlike Priority, so any limits on the
        /// percentage are applied by the engine or not at all.
        /// </summary>
        unsafe public double DurationPercentComplete {
            get {
                return tddll.belrolio_TaskGetDurationPercentComplete (m_pTask);
                }
            set {
                tddll.belrolio_TaskSetDurationPercentComplete (m_pTask, value);
                }
            }

        /// <summary>
        /// Work-based percentage, kept apart from DurationPercentComplete. Like it, it goes through
        /// with no check on this side.
        /// </summary>
        unsafe public double WorkPercentComplete {
            get {
                return tddll.belrolio_TaskGetWorkPercentComplete (m_pTask);
                }
            set {
                tddll.belrolio_TaskSetWorkPercentComplete (m_pTask, value);
                }
            }

        /// <summary>
        /// A separate engine query, not derived from Status.
        /// </summary>
        unsafe public bool IsCompleted {
            get {
                return tddll.belrolio_TaskIsCompleted (m_pTask);
                }
            }

        /// <summary>
        /// Compares the raw engine status with the engine's own OnTrack value. The conditional only
        /// restates the comparison's result, so this equals Status == Statuses.OnTrack only while
        /// the two enums share numbers.
        /// </summary>
        unsafe public bool IsOnTrack {
            get {
                return (tddll.belrolio_BaseGetStatus (m_pTask) == tdiproject.Base.STATUSES.OnTrack) ? true : false;
                }
            }

        /// <summary>
        /// Same direct comparison as IsOnTrack, against the engine's Behind value.
        /// </summary>
        unsafe public bool IsBehind {
            get {
                return (tddll.belrolio_BaseGetStatus (m_pTask) == tdiproject.Base.STATUSES.Behind) ? true : false;
                }
            }

        /// <summary>
        /// Same direct comparison, against the engine's Blocked value.
        /// </summary>
        unsafe public bool IsBlocked {
            get {
                return (tddll.belrolio_BaseGetStatus (m_pTask) == tdiproject.Base.STATUSES.Blocked) ? true : false;
                }
            }

        /// <summary>
        /// The property shares its name with its type. In C# the references to Duration and
        /// Duration.DISPLAYFORMAT inside it still resolve to the type, so the getter can build a
        /// new Duration in the task's format.
        /// </summary>
        unsafe public Duration Duration {
            get {
                m_pDuration							    = new Duration (tddll.belrolio_TaskGetDuration (m_pTask), (Duration.DISPLAYFORMAT) tddll.belrolio_TaskGetDurationFormat (m_pTask));

                return m_pDuration;
                }
            set {
                tddll.belrolio_TaskSetDuration (m_pTask, (tdicore.Duration*) value.GetRawPointer ());
                }
            }

        /// <summary>
        /// Total work, wrapped in Hours and cached in m_pWork.
        /// </summary>
        unsafe public Duration Work {
            get {
                m_pWork							    = new Duration (tddll.belrolio_TaskGetWork (m_pTask), Duration.DISPLAYFORMAT.Hours);

                return m_pWork;
                }
            set {
                tddll.belrolio_TaskSetWork (m_pTask, (tdicore.Duration*) value.GetRawPointer ());
                }
            }

        /// <summary>
        /// Hours format, cached in m_pWorkEstimate.
        /// </summary>
        unsafe public Duration WorkEstimate {
            get {
                m_pWorkEstimate							    = new Duration (tddll.belrolio_TaskGetWorkEstimate (m_pTask), Duration.DISPLAYFORMAT.Hours);

                return m_pWorkEstimate;
                }
            set {
                tddll.belrolio_TaskSetWorkEstimate (m_pTask, (tdicore.Duration*) value.GetRawPointer ());
                }
            }

        /// <summary>
        /// Hours format, cached in m_pWorkActual.
        /// </summary>
        unsafe public Duration WorkActual {
            get {
                m_pWorkActual							    = new Duration (tddll.belrolio_TaskGetWorkActual (m_pTask), Duration.DISPLAYFORMAT.Hours);

                return m_pWorkActual;
                }
            set {
                tddll.belrolio_TaskSetWorkActual (m_pTask, (tdicore.Duration*) value.GetRawPointer ());
                }
            }

        /// <summary>
        /// Hours format, cached in m_pWorkRemaining. The setter passes the value's raw pointer.
        /// </summary>
        unsafe public Duration WorkRemaining {
            get {
                m_pWorkRemaining							    = new Duration (tddll.belrolio_TaskGetWorkRemaining (m_pTask), Duration.DISPLAYFORMAT.Hours);

                return m_pWorkRemaining;
                }
            set {
                tddll.belrolio_TaskSetWorkRemaining (m_pTask, (tdicore.Duration*) value.GetRawPointer ());
                }
            }

        /// <summary>
        /// An engine flag read on its own. AssignmentCount gives the number of assignments, and the
        /// two come from separate calls.
        /// </summary>
        unsafe public bool IsAssigned {
            get {
                return tddll.belrolio_TaskIsAssigned (m_pTask);
                }
            }

        unsafe public int AssignmentCount {
            get {
                return tddll.belrolio_TaskGetAssignmentCount (m_pTask);
                }
            }

        /// <summary>
        /// The same TimeTable object stored in m_pTimeTable is returned on every read, after SetTo
        /// is given the engine's current timetable pointer. Callers that kept an earlier result
        /// therefore hold the very object this read just updated.
        /// </summary>
        unsafe public TimeTable TimeTable {
            get {
                m_pTimeTable.SetTo (tddll.belrolio_TaskGetTimeTable (m_pTask));

                return m_pTimeTable;
                }
            }

        /// <summary>
        /// Read fresh from the engine. IsPredecessor and IsSuccessor below test a link to one
        /// specific task.
        /// </summary>
        unsafe public bool HasPredecessors {
            get {
                return tddll.belrolio_TaskHasPredecessors (m_pTask);
                }
            }

        unsafe public bool HasSuccessors {
            get {
                return tddll.belrolio_TaskHasSuccessors (m_pTask);
                }
            }

        /// <summary>
        /// Engine query on the task's children. It uses a different call from ChildrenCount.
        /// </summary>
        unsafe public bool HasSubTasks {
            get {
                return tddll.belrolio_TaskHasSubTasks (m_pTask);
                }
            }

        /// <summary>
        /// Compares the engine's type code with the engine's own Leaf value, without going through
        /// the Types enum.
        /// </summary>
        unsafe public bool IsLeaf {
            get {
                return tddll.belrolio_TaskGetType (m_pTask) == tdiproject.Task.TASKTYPES.Leaf;
                }
            }

        /// <summary>
        /// The visibility and collapse state live in the engine, so changing them here changes what
        /// any other holder of the same task sees.
        /// </summary>
        unsafe public bool IsVisible {
            get {
                return tddll.belrolio_TaskIsVisible (m_pTask);
                }
            set {
                tddll.belrolio_TaskSetVisible (m_pTask, value);
                }
            }

        unsafe public bool IsCollapsed {
            get {
                return tddll.belrolio_TaskIsCollapsed (m_pTask);
                }
            set {
                tddll.belrolio_TaskSetCollapsed (m_pTask, value);
                }
            }

        /// <summary>
        /// Four independent filter flags, for task and resource filters, each with a plain and a
        /// server variant. Each has its own get and set pair, and this class never combines them.
        /// </summary>
        unsafe public bool PassTaskFilter {
            get {
                return tddll.belrolio_TaskIsPassTaskFilter (m_pTask);
                }
            set {
                tddll.belrolio_TaskSetPassTaskFilter (m_pTask, value);
                }
            }

        unsafe public bool PassServerTaskFilter {
            get {
                return tddll.belrolio_TaskIsPassServerTaskFilter (m_pTask);
                }
            set {
                tddll.belrolio_TaskSetPassServerTaskFilter (m_pTask, value);
                }
            }

        unsafe public bool PassResourceFilter {
            get {
                return tddll.belrolio_TaskIsPassResourceFilter (m_pTask);
                }
            set {
                tddll.belrolio_TaskSetPassResourceFilter (m_pTask, value);
                }
            }

        unsafe public bool PassServerResourceFilter {
            get {
                return tddll.belrolio_TaskIsPassServerResourceFilter (m_pTask);
                }
            set {
                tddll.belrolio_TaskSetPassServerResourceFilter (m_pTask, value);
                }
            }

        /// <summary>
        /// Read-only here. Indent and Outdent are the methods that change it.
        /// </summary>
        unsafe public int IndentLevel {
            get {
                return tddll.belrolio_TaskGetIndentLevel (m_pTask);
                }
            }

        /// <summary>
        /// The parent's ID is copied out of the engine buffer into a new managed string on each
        /// read.
        /// </summary>
        unsafe public string ParentID {
            get {
                return new string (tddll.belrolio_StringGetBuffer (tddll.belrolio_TaskGetParentID (m_pTask)));
                }
            }

        /// <summary>
        /// Also read by IncludeWeekends. Setting a different ID changes that property's answer.
        /// </summary>
        unsafe public string TimeTableID {
            get {
                return new string (tddll.belrolio_StringGetBuffer (tddll.belrolio_TaskGetTimeTableID (m_pTask)));
                }
            set {
                tddll.belrolio_TaskSetTimeTableID (m_pTask, value);
                }
            }

        /// <summary>
        /// Ordinal, ProjectOrdinal and UIOrdinal are three separate engine positions. Only
        /// UIOrdinal has a setter; Ordinal is moved through ChangeOrdinal.
        /// </summary>
        unsafe public int Ordinal {
            get {
                return tddll.belrolio_TaskGetOrdinal (m_pTask);
                }
            }

        unsafe public int ProjectOrdinal {
            get {
                return tddll.belrolio_TaskGetProjectOrdinal (m_pTask);
                }
            }

        unsafe public int UIOrdinal {
            get {
                return tddll.belrolio_TaskGetUIOrdinal (m_pTask);
                }
            set {
                tddll.belrolio_TaskSetUIOrdinal (m_pTask, value);
                }
            }

        /// <summary>
        /// Lets a caller check before calling Indent, which returns its own success flag.
        /// </summary>
        unsafe public bool CanIndent {
            get {
                return tddll.belrolio_TaskCanIndent (m_pTask);
                }
            }

        unsafe public bool CanOutdent {
            get {
                return tddll.belrolio_TaskCanOutdent (m_pTask);
                }
            }

        /// <summary>
        /// The rights object is reached by viewing the task pointer as a Base pointer. Every Can*
        /// property fetches the rights again, so a change in rights is seen on the next read.
        /// </summary>
        unsafe public bool CanEdit {
            get {
                return tddll.belrolio_RightsCanEdit (tddll.belrolio_BaseGetRights ((tdiproject.Base*) m_pTask));
                }
            }

        unsafe public bool CanChangeCompletion {
            get {
                return tddll.belrolio_RightsCanChangeCompletion (tddll.belrolio_BaseGetRights ((tdiproject.Base*) m_pTask));
                }
            }

        unsafe public bool CanChangeDuration {
            get {
                return tddll.belrolio_RightsCanChangeDuration (tddll.belrolio_BaseGetRights ((tdiproject.Base*) m_pTask));
                }
            }

        unsafe public bool CanChangePosition {
            get {
                return tddll.belrolio_RightsCanChangePosition (tddll.belrolio_BaseGetRights ((tdiproject.Base*) m_pTask));
                }
            }

        unsafe public bool CanChangeAssignments {
            get {
                return tddll.belrolio_RightsCanChangeAssignments (tddll.belrolio_BaseGetRights ((tdiproject.Base*) m_pTask));
                }
            }

        /// <summary>
        /// Cost, CostEstimate and CostActual are each stored separately in the engine. Writing one
        /// does not write the others here.
        /// </summary>
        unsafe public double Cost {
            get {
                return tddll.belrolio_TaskGetCost (m_pTask);
                }
            set {
                tddll.belrolio_TaskSetCost (m_pTask, value);
                }
            }

        unsafe public double CostEstimate {
            get {
                return tddll.belrolio_TaskGetCostEstimate (m_pTask);
                }
            set {
                tddll.belrolio_TaskSetCostEstimate (m_pTask, value);
                }
            }

        unsafe public double CostActual {
            get {
                return tddll.belrolio_TaskGetCostActual (m_pTask);
                }
            set {
                tddll.belrolio_TaskSetCostActual (m_pTask, value);
                }
            }

        /// <summary>
        /// Read-only. The variance is supplied by the engine, not worked out in this class.
        /// </summary>
        unsafe public double CostVariance {
            get {
                return tddll.belrolio_TaskGetCostVariance (m_pTask);
                }
            }

        unsafe public bool IsActualOverEstimate {
            get {
                return tddll.belrolio_TaskIsActualOverEstimate (m_pTask);
                }
            }

        /// <summary>
        /// The resource cost group mirrors the task cost group: stored value, estimate, actual and
        /// remaining each have get and set, and the variance is read-only.
        /// </summary>
        unsafe public double CostResource {
            get {
                return tddll.belrolio_TaskGetCostResource (m_pTask);
                }
            set {
                tddll.belrolio_TaskSetCostResource (m_pTask, value);
                }
            }

        unsafe public double CostResourceEstimate {
            get {
                return tddll.belrolio_TaskGetCostResourceEstimate (m_pTask);
                }
            set {
                tddll.belrolio_TaskSetCostResourceEstimate (m_pTask, value);
                }
            }

        unsafe public double CostResourceActual {
            get {
                return tddll.belrolio_TaskGetCostResourceActual (m_pTask);
                }
            set {
                tddll.belrolio_TaskSetCostResourceActual (m_pTask, value);
                }
            }

        unsafe public double CostResourceRemaining {
            get {
                return tddll.belrolio_TaskGetCostResourceRemaining (m_pTask);
                }
            set {
                tddll.belrolio_TaskSetCostResourceRemaining (m_pTask, value);
                }
            }

        unsafe public double CostResourceVariance {
            get {
                return tddll.belrolio_TaskGetCostResourceVariance (m_pTask);
                }
            }

        /// <summary>
        /// The engine's bool is stored in a local and returned unchanged. The conditional adds
        /// nothing to its value.
        /// </summary>
        unsafe public bool IsResourceActualOverResourceEstimate {
            get {
                bool IsResourceActualOverResourceEstimate		= tddll.belrolio_TaskIsResourceActualOverResourceEstimate (m_pTask);

                return IsResourceActualOverResourceEstimate ? true : false;
                }
            }

        /// <summary>
        /// First of ten numbered cost slots, Cost1 to Cost10, each with its own get and set pair.
        /// Nothing here checks the values or relates one slot to another.
        /// </summary>
        unsafe public double Cost1 {
            get {
                return tddll.belrolio_TaskGetCost1 (m_pTask);
                }
            set {
                tddll.belrolio_TaskSetCost1 (m_pTask, value);
                }
            }

        unsafe public double Cost2 {
            get {
                return tddll.belrolio_TaskGetCost2 (m_pTask);
                }
            set {
                tddll.belrolio_TaskSetCost2 (m_pTask, value);
                }
            }

        unsafe public double Cost3 {
            get {
                return tddll.belrolio_TaskGetCost3 (m_pTask);
                }
            set {
                tddll.belrolio_TaskSetCost3 (m_pTask, value);
                }
            }

        unsafe public double Cost4 {
            get {
                return tddll.belrolio_TaskGetCost4 (m_pTask);
                }
            set {
                tddll.belrolio_TaskSetCost4 (m_pTask, value);
                }
            }

        unsafe public double Cost5 {
            get {
                return tddll.belrolio_TaskGetCost5 (m_pTask);
                }
            set {
                tddll.belrolio_TaskSetCost5 (m_pTask, value);
                }
            }

        unsafe public double Cost6 {
            get {
                return tddll.belrolio_TaskGetCost6 (m_pTask);
                }
            set {
                tddll.belrolio_TaskSetCost6 (m_pTask, value);
                }
            }

        unsafe public double Cost7 {
            get {
                return tddll.belrolio_TaskGetCost7 (m_pTask);
                }
            set {
                tddll.belrolio_TaskSetCost7 (m_pTask, value);
                }
            }

        unsafe public double Cost8 {
            get {
                return tddll.belrolio_TaskGetCost8 (m_pTask);
                }
            set {
                tddll.belrolio_TaskSetCost8 (m_pTask, value);
                }
            }

        unsafe public double Cost9 {
            get {
                return tddll.belrolio_TaskGetCost9 (m_pTask);
                }
            set {
                tddll.belrolio_TaskSetCost9 (m_pTask, value);
                }
            }

        unsafe public double Cost10 {
            get {
                return tddll.belrolio_TaskGetCost10 (m_pTask);
                }
            set {
                tddll.belrolio_TaskSetCost10 (m_pTask, value);
                }
            }

        /// <summary>
        /// First of ten numbered cost-estimate slots. Each one forwards to its own tddll getter and
        /// setter.
        /// </summary>
        unsafe public double CostEstimate1 {
            get {
                return tddll.belrolio_TaskGetCostEstimate1 (m_pTask);
                }
            set {
                tddll.belrolio_TaskSetCostEstimate1 (m_pTask, value);
                }
            }

        unsafe public double CostEstimate2 {
            get {
                return tddll.belrolio_TaskGetCostEstimate2 (m_pTask);
                }
            set {
                tddll.belrolio_TaskSetCostEstimate2 (m_pTask, value);
                }
            }

        unsafe public double CostEstimate3 {
            get {
                return tddll.belrolio_TaskGetCostEstimate3 (m_pTask);
                }
            set {
                tddll.belrolio_TaskSetCostEstimate3 (m_pTask, value);
                }
            }

        unsafe public double CostEstimate4 {
            get {
                return tddll.belrolio_TaskGetCostEstimate4 (m_pTask);
                }
            set {
                tddll.belrolio_TaskSetCostEstimate4 (m_pTask, value);
                }
            }

        unsafe public double CostEstimate5 {
            get {
                return tddll.belrolio_TaskGetCostEstimate5 (m_pTask);
                }
            set {
                tddll.belrolio_TaskSetCostEstimate5 (m_pTask, value);
                }
            }

        unsafe public double CostEstimate6 {
            get {
                return tddll.belrolio_TaskGetCostEstimate6 (m_pTask);
                }
            set {
                tddll.belrolio_TaskSetCostEstimate6 (m_pTask, value);
                }
            }

        unsafe public double CostEstimate7 {
            get {
                return tddll.belrolio_TaskGetCostEstimate7 (m_pTask);
                }
            set {
                tddll.belrolio_TaskSetCostEstimate7 (m_pTask, value);
                }
            }

        unsafe public double CostEstimate8 {
            get {
                return tddll.belrolio_TaskGetCostEstimate8 (m_pTask);
                }
            set {
                tddll.belrolio_TaskSetCostEstimate8 (m_pTask, value);
                }
            }

        unsafe public double CostEstimate9 {
            get {
                return tddll.belrolio_TaskGetCostEstimate9 (m_pTask);
                }
            set {
                tddll.belrolio_TaskSetCostEstimate9 (m_pTask, value);
                }
            }

        unsafe public double CostEstimate10 {
            get {
                return tddll.belrolio_TaskGetCostEstimate10 (m_pTask);
                }
            set {
                tddll.belrolio_TaskSetCostEstimate10 (m_pTask, value);
                }
            }

        /// <summary>
        /// First of ten numbered actual-cost slots, following the same pass-through pattern.
        /// </summary>
        unsafe public double CostActual1 {
            get {
                return tddll.belrolio_TaskGetCostActual1 (m_pTask);
                }
            set {
                tddll.belrolio_TaskSetCostActual1 (m_pTask, value);
                }
            }

        unsafe public double CostActual2 {
            get {
                return tddll.belrolio_TaskGetCostActual2 (m_pTask);
                }
            set {
                tddll.belrolio_TaskSetCostActual2 (m_pTask, value);
                }
            }

        unsafe public double CostActual3 {
            get {
                return tddll.belrolio_TaskGetCostActual3 (m_pTask);
                }
            set {
                tddll.belrolio_TaskSetCostActual3 (m_pTask, value);
                }
            }

        unsafe public double CostActual4 {
            get {
                return tddll.belrolio_TaskGetCostActual4 (m_pTask);
                }
            set {
                tddll.belrolio_TaskSetCostActual4 (m_pTask, value);
                }
            }

        unsafe public double CostActual5 {
            get {
                return tddll.belrolio_TaskGetCostActual5 (m_pTask);
                }
            set {
                tddll.belrolio_TaskSetCostActual5 (m_pTask, value);
                }
            }

        unsafe public double CostActual6 {
            get {
                return tddll.belrolio_TaskGetCostActual6 (m_pTask);
                }
            set {
                tddll.belrolio_TaskSetCostActual6 (m_pTask, value);
                }
            }

        unsafe public double CostActual7 {
            get {
                return tddll.belrolio_TaskGetCostActual7 (m_pTask);
                }
            set {
                tddll.belrolio_TaskSetCostActual7 (m_pTask, value);
                }
            }

        unsafe public double CostActual8 {
            get {
                return tddll.belrolio_TaskGetCostActual8 (m_pTask);
                }
            set {
                tddll.belrolio_TaskSetCostActual8 (m_pTask, value);
                }
            }

        unsafe public double CostActual9 {
            get {
                return tddll.belrolio_TaskGetCostActual9 (m_pTask);
                }
            set {
                tddll.belrolio_TaskSetCostActual9 (m_pTask, value);
                }
            }

        unsafe public double CostActual10 {
            get {
                return tddll.belrolio_TaskGetCostActual10 (m_pTask);
                }
            set {
                tddll.belrolio_TaskSetCostActual10 (m_pTask, value);
                }
            }

        /// <summary>
        /// First of ten read-only numbered variances, one for each numbered cost slot, each read
        /// from the engine.
        /// </summary>
        unsafe public double CostVariance1 {
            get {
                return tddll.belrolio_TaskGetCostVariance1 (m_pTask);
                }
            }

        unsafe public double CostVariance2 {
            get {
                return tddll.belrolio_TaskGetCostVariance2 (m_pTask);
                }
            }

        unsafe public double CostVariance3 {
            get {
                return tddll.belrolio_TaskGetCostVariance3 (m_pTask);
                }
            }

        unsafe public double CostVariance4 {
            get {
                return tddll.belrolio_TaskGetCostVariance4 (m_pTask);
                }
            }

        unsafe public double CostVariance5 {
            get {
                return tddll.belrolio_TaskGetCostVariance5 (m_pTask);
                }
            }

        unsafe public double CostVariance6 {
            get {
                return tddll.belrolio_TaskGetCostVariance6 (m_pTask);
                }
            }

        unsafe public double CostVariance7 {
            get {
                return tddll.belrolio_TaskGetCostVariance7 (m_pTask);
                }
            }

        unsafe public double CostVariance8 {
            get {
                return tddll.belrolio_TaskGetCostVariance8 (m_pTask);
                }
            }

        unsafe public double CostVariance9 {
            get {
                return tddll.belrolio_TaskGetCostVariance9 (m_pTask);
                }
            }

        unsafe public double CostVariance10 {
            get {
                return tddll.belrolio_TaskGetCostVariance10 (m_pTask);
                }
            }

        /// <summary>
        /// Reports whether numbered date slot 1 passes the ISO date-time validity check. HasDate2
        /// to HasDate10 do the same for their slots.
        /// </summary>
        unsafe public bool HasDate1 {
            get {
                return tddll.belrolio_IsoDateTimeIsValid (tddll.belrolio_TaskGetDate1 (m_pTask));
                }
            }

        unsafe public bool HasDate2 {
            get {
                return tddll.belrolio_IsoDateTimeIsValid (tddll.belrolio_TaskGetDate2 (m_pTask));
                }
            }

        unsafe public bool HasDate3 {
            get {
                return tddll.belrolio_IsoDateTimeIsValid (tddll.belrolio_TaskGetDate3 (m_pTask));
                }
            }

        unsafe public bool HasDate4 {
            get {
                return tddll.belrolio_IsoDateTimeIsValid (tddll.belrolio_TaskGetDate4 (m_pTask));
                }
            }

        unsafe public bool HasDate5 {
            get {
                return tddll.belrolio_IsoDateTimeIsValid (tddll.belrolio_TaskGetDate5 (m_pTask));
                }
            }

        unsafe public bool HasDate6 {
            get {
                return tddll.belrolio_IsoDateTimeIsValid (tddll.belrolio_TaskGetDate6 (m_pTask));
                }
            }

        unsafe public bool HasDate7 {
            get {
                return tddll.belrolio_IsoDateTimeIsValid (tddll.belrolio_TaskGetDate7 (m_pTask));
                }
            }

        unsafe public bool HasDate8 {
            get {
                return tddll.belrolio_IsoDateTimeIsValid (tddll.belrolio_TaskGetDate8 (m_pTask));
                }
            }

        unsafe public bool HasDate9 {
            get {
                return tddll.belrolio_IsoDateTimeIsValid (tddll.belrolio_TaskGetDate9 (m_pTask));
                }
            }

        unsafe public bool HasDate10 {
            get {
                return tddll.belrolio_IsoDateTimeIsValid (tddll.belrolio_TaskGetDate10 (m_pTask));
                }
            }

        /// <summary>
        /// First of twenty numbered double slots, Number1 to Number20, passed through with no range
        /// checking.
        /// </summary>
        unsafe public double Number1 {
            get {
                return tddll.belrolio_TaskGetNumber1 (m_pTask);
                }
            set {
                tddll.belrolio_TaskSetNumber1 (m_pTask, value);
                }
            }

        unsafe public double Number2 {
            get {
                return tddll.belrolio_TaskGetNumber2 (m_pTask);
                }
            set {
                tddll.belrolio_TaskSetNumber2 (m_pTask, value);
                }
            }

        unsafe public double Number3 {
            get {
                return tddll.belrolio_TaskGetNumber3 (m_pTask);
                }
            set {
                tddll.belrolio_TaskSetNumber3 (m_pTask, value);
                }
            }

        unsafe public double Number4 {
            get {
                return tddll.belrolio_TaskGetNumber4 (m_pTask);
                }
            set {
                tddll.belrolio_TaskSetNumber4 (m_pTask, value);
                }
            }

        unsafe public double Number5 {
            get {
                return tddll.belrolio_TaskGetNumber5 (m_pTask);
                }
            set {
                tddll.belrolio_TaskSetNumber5 (m_pTask, value);
                }
            }

        unsafe public double Number6 {
            get {
                return tddll.belrolio_TaskGetNumber6 (m_pTask);
                }
            set {
                tddll.belrolio_TaskSetNumber6 (m_pTask, value);
                }
            }

        unsafe public double Number7 {
            get {
                return tddll.belrolio_TaskGetNumber7 (m_pTask);
                }
            set {
                tddll.belrolio_TaskSetNumber7 (m_pTask, value);
                }
            }

        unsafe public double Number8 {
            get {
                return tddll.belrolio_TaskGetNumber8 (m_pTask);
                }
            set {
                tddll.belrolio_TaskSetNumber8 (m_pTask, value);
                }
            }

        unsafe public double Number9 {
            get {
                return tddll.belrolio_TaskGetNumber9 (m_pTask);
                }
            set {
                tddll.belrolio_TaskSetNumber9 (m_pTask, value);
                }
            }

        unsafe public double Number10 {
            get {
                return tddll.belrolio_TaskGetNumber10 (m_pTask);
                }
            set {
                tddll.belrolio_TaskSetNumber10 (m_pTask, value);
                }
            }

        unsafe public double Number11 {
            get {
                return tddll.belrolio_TaskGetNumber11 (m_pTask);
                }
            set {
                tddll.belrolio_TaskSetNumber11 (m_pTask, value);
                }
            }

        unsafe public double Number12 {
            get {
                return tddll.belrolio_TaskGetNumber12 (m_pTask);
                }
            set {
                tddll.belrolio_TaskSetNumber12 (m_pTask, value);
                }
            }

        unsafe public double Number13 {
            get {
                return tddll.belrolio_TaskGetNumber13 (m_pTask);
                }
            set {
                tddll.belrolio_TaskSetNumber13 (m_pTask, value);
                }
            }

        unsafe public double Number14 {
            get {
                return tddll.belrolio_TaskGetNumber14 (m_pTask);
                }
            set {
                tddll.belrolio_TaskSetNumber14 (m_pTask, value);
                }
            }

        unsafe public double Number15 {
            get {
                return tddll.belrolio_TaskGetNumber15 (m_pTask);
                }
            set {
                tddll.belrolio_TaskSetNumber15 (m_pTask, value);
                }
            }

        unsafe public double Number16 {
            get {
                return tddll.belrolio_TaskGetNumber16 (m_pTask);
                }
            set {
                tddll.belrolio_TaskSetNumber16 (m_pTask, value);
                }
            }

        unsafe public double Number17 {
            get {
                return tddll.belrolio_TaskGetNumber17 (m_pTask);
                }
            set {
                tddll.belrolio_TaskSetNumber17 (m_pTask, value);
                }
            }

        unsafe public double Number18 {
            get {
                return tddll.belrolio_TaskGetNumber18 (m_pTask);
                }
            set {
                tddll.belrolio_TaskSetNumber18 (m_pTask, value);
                }
            }

        unsafe public double Number19 {
            get {
                return tddll.belrolio_TaskGetNumber19 (m_pTask);
                }
            set {
                tddll.belrolio_TaskSetNumber19 (m_pTask, value);
                }
            }

        unsafe public double Number20 {
            get {
                return tddll.belrolio_TaskGetNumber20 (m_pTask);
                }
            set {
                tddll.belrolio_TaskSetNumber20 (m_pTask, value);
                }
            }

        /// <summary>
        /// First of twenty numbered bool slots, Flag1 to Flag20, each read and written directly on
        /// the engine task.
        /// </summary>
        unsafe public bool Flag1 {
            get {
                return tddll.belrolio_TaskGetFlag1 (m_pTask);
                }
            set {
                tddll.belrolio_TaskSetFlag1 (m_pTask, value);
                }
            }

        unsafe public bool Flag2 {
            get {
                return tddll.belrolio_TaskGetFlag2 (m_pTask);
                }
            set {
                tddll.belrolio_TaskSetFlag2 (m_pTask, value);
                }
            }

        unsafe public bool Flag3 {
            get {
                return tddll.belrolio_TaskGetFlag3 (m_pTask);
                }
            set {
                tddll.belrolio_TaskSetFlag3 (m_pTask, value);
                }
            }

        unsafe public bool Flag4 {
            get {
                return tddll.belrolio_TaskGetFlag4 (m_pTask);
                }
            set {
                tddll.belrolio_TaskSetFlag4 (m_pTask, value);
                }
            }

        unsafe public bool Flag5 {
            get {
                return tddll.belrolio_TaskGetFlag5 (m_pTask);
                }
            set {
                tddll.belrolio_TaskSetFlag5 (m_pTask, value);
                }
            }

        unsafe public bool Flag6 {
            get {
                return tddll.belrolio_TaskGetFlag6 (m_pTask);
                }
            set {
                tddll.belrolio_TaskSetFlag6 (m_pTask, value);
                }
            }

        unsafe public bool Flag7 {
            get {
                return tddll.belrolio_TaskGetFlag7 (m_pTask);
                }
            set {
                tddll.belrolio_TaskSetFlag7 (m_pTask, value);
                }
            }

        unsafe public bool Flag8 {
            get {
                return tddll.belrolio_TaskGetFlag8 (m_pTask);
                }
            set {
                tddll.belrolio_TaskSetFlag8 (m_pTask, value);
                }
            }

        unsafe public bool Flag9 {
            get {
                return tddll.belrolio_TaskGetFlag9 (m_pTask);
                }
            set {
                tddll.belrolio_TaskSetFlag9 (m_pTask, value);
                }
            }

        unsafe public bool Flag10 {
            get {
                return tddll.belrolio_TaskGetFlag10 (m_pTask);
                }
            set {
                tddll.belrolio_TaskSetFlag10 (m_pTask, value);
                }
            }

        unsafe public bool Flag11 {
            get {
                return tddll.belrolio_TaskGetFlag11 (m_pTask);
                }
            set {
                tddll.belrolio_TaskSetFlag11 (m_pTask, value);
                }
            }

        unsafe public bool Flag12 {
            get {
                return tddll.belrolio_TaskGetFlag12 (m_pTask);
                }
            set {
                tddll.belrolio_TaskSetFlag12 (m_pTask, value);
                }
            }

        unsafe public bool Flag13 {
            get {
                return tddll.belrolio_TaskGetFlag13 (m_pTask);
                }
            set {
                tddll.belrolio_TaskSetFlag13 (m_pTask, value);
                }
            }

        unsafe public bool Flag14 {
            get {
                return tddll.belrolio_TaskGetFlag14 (m_pTask);
                }
            set {
                tddll.belrolio_TaskSetFlag14 (m_pTask, value);
                }
            }

        unsafe public bool Flag15 {
            get {
                return tddll.belrolio_TaskGetFlag15 (m_pTask);
                }
            set {
                tddll.belrolio_TaskSetFlag15 (m_pTask, value);
                }
            }

        unsafe public bool Flag16 {
            get {
                return tddll.belrolio_TaskGetFlag16 (m_pTask);
                }
            set {
                tddll.belrolio_TaskSetFlag16 (m_pTask, value);
                }
            }

        unsafe public bool Flag17 {
            get {
                return tddll.belrolio_TaskGetFlag17 (m_pTask);
                }
            set {
                tddll.belrolio_TaskSetFlag17 (m_pTask, value);
                }
            }

        unsafe public bool Flag18 {
            get {
                return tddll.belrolio_TaskGetFlag18 (m_pTask);
                }
            set {
                tddll.belrolio_TaskSetFlag18 (m_pTask, value);
                }
            }

        unsafe public bool Flag19 {
            get {
                return tddll.belrolio_TaskGetFlag19 (m_pTask);
                }
            set {
                tddll.belrolio_TaskSetFlag19 (m_pTask, value);
                }
            }

        unsafe public bool Flag20 {
            get {
                return tddll.belrolio_TaskGetFlag20 (m_pTask);
                }
            set {
                tddll.belrolio_TaskSetFlag20 (m_pTask, value);
                }
            }

        /// <summary>
        /// True only when the timetable ID matches exactly. String equality in C# is ordinal and
        /// case-sensitive, so an ID such as "7daytimetableid" gives false.
        /// </summary>
        public bool IncludeWeekends {
            get {
                return TimeTableID == "7DayTimeTableID";
                }
            }
        
        // construction
        unsafe public Task (
            tdiproject.Task*	pTask
            ) : base ((tdiproject.Base*) pTask
            ) {
            // Set only after every step succeeds. The finally block uses it to tell a completed
            // construction from one interrupted by an exception.
            bool				isConstructed   = false;

            try {
                // Stored before initialize runs, so that the pointer is already in place for
                // anything initialize does.
                m_pTask										    = pTask;

                // If this throws, isConstructed stays false and the finally block below disposes
                // the object.
                initialize ();

                isConstructed								    = true;
                }
            finally {
                // Dispose(true) runs while the exception is still propagating. The caller gets the
                // exception and no object, and the partly built wrapper has already dropped its
                // references.
                if (!isConstructed) {
                    Dispose (true);
                    }
                }
            }
            
        /// <summary>
        /// Builds a RecordSet with the given schema and record-set IDs, then copies into it, in
        /// order, every record that ToRecords returns.
        /// </summary>
        public RecordSet ToRecordSet (
            string	pSchemaID,
            string	pRecordSetID
            ) {
            int			    index;
            ArrayList	    records					            = null;
            RecordSet	    recordSet				            = null;

            records										        = null;
            Record		    theRecord				            = null;

            recordSet									        = new RecordSet (pSchemaID, pRecordSetID);
            // Each element is cast to Record, so a list holding anything else throws
            // InvalidCastException partway through the copy.
            records										        = ToRecords ();
            // Order is kept. An empty list gives an empty RecordSet that still carries both IDs.
            for (index = 0; index < records.Count; index++) {
                theRecord									    = (Record) records [index];

                recordSet.AddRecord (theRecord);
                }

            return recordSet;
            }

        /// <summary>
        /// Asks the engine to move the task, then reads Ordinal back to report success. For
        /// example, a request for 5 that the engine places at 3 returns false, although the move to
        /// 3 still took effect.
        /// </summary>
        public unsafe bool ChangeOrdinal (
            int	    ordinal
            ) {
            tddll.belrolio_TaskChangeOrdinal (m_pTask, ordinal);

            return ordinal == tddll.belrolio_TaskGetOrdinal (m_pTask);
            }

        /// <summary>
        /// The direction value is passed unchanged, and no check or mapping is done on this side.
        /// </summary>
        public unsafe void ComputeCosts (
            int		direction
            ) {
            tddll.belrolio_TaskComputeCosts (m_pTask, direction);
            }

        /// <summary>
        /// The level is passed to the engine unchanged. ComputeWork below does the same for work.
        /// </summary>
        public unsafe void ComputeDuration (
            int	    level
            ) {
            tddll.belrolio_TaskComputeDuration (m_pTask, level);
            }

        public unsafe void ComputeWork (
            int	    level
            ) {
            tddll.belrolio_TaskComputeWork (m_pTask, level);
            }

        /// <summary>
        /// pParent must be non-null, because its raw pointer is taken before the call. The engine's
        /// bool result is returned as is.
        /// </summary>
        public unsafe bool ChangeParentAndOrdinal (
            Task		pParent,
            int			ordinal
            ) {
            tdiproject.Task*			theParent					            = pParent.GetRawPointer ();
            return tddll.belrolio_TaskChangeParentAndOrdinal (m_pTask, theParent, ordinal);
            }

        unsafe public void SetToStartOfDay (
            ) {
            // Entry and exit are logged around the single engine call. No finally block surrounds
            // it, so if the call throws, ExitingMethod is not reached. The methods below follow
            // the same pattern.
            Logger.EnteringMethod ();

            tddll.belrolio_TaskSetToStartOfDay (m_pTask);

            Logger.ExitingMethod ();
            }

        unsafe public void SetToFinishOfDay (
            ) {
            Logger.EnteringMethod ();

            tddll.belrolio_TaskSetToFinishOfDay (m_pTask);

            Logger.ExitingMethod ();
            }

        /// <summary>
        /// The given Duration's raw pointer is passed to the engine's change routine, so the
        /// argument must not be null. ChangeDurationEstimate, ChangeDurationActual and the
        /// ChangeWork methods pass their Duration the same way.
        /// </summary>
        unsafe public void ChangeDuration (
            Duration pWorkingDuration
            ) {
            Logger.EnteringMethod ();

            tddll.belrolio_TaskChangeDuration (m_pTask, (tdicore.Duration*) pWorkingDuration.GetRawPointer ());

            Logger.ExitingMethod ();
            }

        unsafe public void ChangeDurationEstimate (
            Duration pWorkingDuration
            ) {
            Logger.EnteringMethod ();

            tddll.belrolio_TaskChangeDurationEstimate (m_pTask, (tdicore.Duration*) pWorkingDuration.GetRawPointer ());

            Logger.ExitingMethod ();
            }

        unsafe public void ChangeDurationActual (
            Duration pWorkingDuration
            ) {
            Logger.EnteringMethod ();

            tddll.belrolio_TaskChangeDurationActual (m_pTask, (tdicore.Duration*) pWorkingDuration.GetRawPointer ());

            Logger.ExitingMethod ();
            }

        unsafe public void ChangeWork (
            Duration pWorkingDuration
            ) {
            Logger.EnteringMethod ();

            tddll.belrolio_TaskChangeWork (m_pTask, (tdicore.Duration*) pWorkingDuration.GetRawPointer ());

            Logger.ExitingMethod ();
            }

        unsafe public void ChangeWorkEstimate (
            Duration pWorkingDuration
            ) {
            Logger.EnteringMethod ();

            tddll.belrolio_TaskChangeWorkEstimate (m_pTask, (tdicore.Duration*) pWorkingDuration.GetRawPointer ());

            Logger.ExitingMethod ();
            }

        unsafe public void ChangeWorkActual (
            Duration pWorkingDuration
            ) {
            Logger.EnteringMethod ();

            tddll.belrolio_TaskChangeWorkActual (m_pTask, (tdicore.Duration*) pWorkingDuration.GetRawPointer ());

            Logger.ExitingMethod ();
            }

        /// <summary>
        /// Takes a Duration rather than an ISODateTime. The engine's change routine decides how
        /// that amount is applied to the start.
        /// </summary>
        unsafe public void ChangeStartDate (
            Duration pDuration
            ) {
            Logger.EnteringMethod ();

            tddll.belrolio_TaskChangeStartDate (m_pTask, (tdicore.Duration*) pDuration.GetRawPointer ());

            Logger.ExitingMethod ();
            }

        /// <summary>
        /// This overload passes two dates, a from and a to value. The overload below passes one
        /// Duration instead; both need non-null arguments.
        /// </summary>
        unsafe public void ChangeFinishDate (
            ISODateTime pFromDateTime,
            ISODateTime pToDateTime
            ) {
            Logger.EnteringMethod ();

            tddll.belrolio_TaskChangeFinishDate (m_pTask, (tdicore.ISODateTime*) pFromDateTime.GetRawPointer (), (tdicore.ISODateTime*) pToDateTime.GetRawPointer ());

            Logger.ExitingMethod ();
            }

        unsafe public void ChangeFinishDate (
            Duration pWorkingDuration
            ) {
            Logger.EnteringMethod ();

            tddll.belrolio_TaskChangeFinishDate (m_pTask, (tdicore.Duration*) pWorkingDuration.GetRawPointer ());

            Logger.ExitingMethod ();
            }

        /// <summary>
        /// Same two forms as ChangeFinishDate, one taking a pair of dates and one taking a single
        /// Duration.
        /// </summary>
        unsafe public void ChangeStartAndFinishDates (
            ISODateTime pFromDateTime,
            ISODateTime pToDateTime
            ) {
            Logger.EnteringMethod ();

            tddll.belrolio_TaskChangeStartAndFinishDates (m_pTask, (tdicore.ISODateTime*) pFromDateTime.GetRawPointer (), (tdicore.ISODateTime*) pToDateTime.GetRawPointer ());

            Logger.ExitingMethod ();
            }

        unsafe public void ChangeStartAndFinishDates (
            Duration pWorkingDuration
            ) {
            Logger.EnteringMethod ();

            tddll.belrolio_TaskChangeStartAndFinishDates (m_pTask, (tdicore.Duration*) pWorkingDuration.GetRawPointer ());

            Logger.ExitingMethod ();
            }

        /// <summary>
        /// Passes both dates to the engine's set routine rather than to its change routine used by
        /// ChangeStartAndFinishDates. Both arguments must be non-null.
        /// </summary>
        unsafe public void SetStartAndFinishDates (
            ISODateTime pDateStart,
            ISODateTime pDateFinish
            ) {
            Logger.EnteringMethod ();

            tddll.belrolio_TaskSetStartAndFinishDates (m_pTask, (tdicore.ISODateTime*) pDateStart.GetRawPointer (), (tdicore.ISODateTime*) pDateFinish.GetRawPointer ());

            Logger.ExitingMethod ();
            }

        /// <summary>
        /// Returns the engine's result. CanIndent can be read first to see whether indenting is
        /// allowed.
        /// </summary>
        unsafe public bool Indent (
            ) {
            return tddll.belrolio_TaskIndent (m_pTask);
            }

        unsafe public bool Outdent (
            ) {
            return tddll.belrolio_TaskOutdent (m_pTask);
            }

        /// <summary>
        /// The Duration is passed to the engine as a relative amount for the predecessors.
        /// ChangeSuccessors below does the same for successors.
        /// </summary>
        unsafe public void ChangePredecessors (
            Duration pRelativeDuration
            ) {
            Logger.EnteringMethod ();

            tddll.belrolio_TaskChangePredecessors (m_pTask, (tdicore.Duration*) pRelativeDuration.GetRawPointer ());

            Logger.ExitingMethod ();
            }

        unsafe public void ChangeSuccessors (
            Duration pRelativeDuration
            ) {
            Logger.EnteringMethod ();

            tddll.belrolio_TaskChangeSuccessors (m_pTask, (tdicore.Duration*) pRelativeDuration.GetRawPointer ());

            Logger.ExitingMethod ();
            }

        /// <summary>
        /// The display format goes to the engine as is. The Finish and StartAndFinish variants
        /// below differ only in which end points they round.
        /// </summary>
        public unsafe void RoundStartToDurationFormat (
            Duration.DISPLAYFORMAT	displayFormat
            ) {
            Logger.EnteringMethod ();

            tddll.belrolio_TaskRoundStartToDurationFormat (m_pTask, displayFormat);

            Logger.ExitingMethod ();
            }

        public unsafe void RoundFinishToDurationFormat (
            Duration.DISPLAYFORMAT	displayFormat
            ) {
            Logger.EnteringMethod ();

            tddll.belrolio_TaskRoundFinishToDurationFormat (m_pTask, displayFormat);

            Logger.ExitingMethod ();
            }

        public unsafe void RoundStartAndFinishToDurationFormat (
            Duration.DISPLAYFORMAT	displayFormat
            ) {
            Logger.EnteringMethod ();

            tddll.belrolio_TaskRoundStartAndFinishToDurationFormat (m_pTask, displayFormat);

            Logger.ExitingMethod ();
            }

        /// <summary>
        /// The resource must be non-null, since its raw pointer is taken before the call.
        /// </summary>
        unsafe public bool HasResource (
            Resource pResource
            ) {
            return tddll.belrolio_TaskHasResource (m_pTask, pResource.GetRawPointer ());
            }

        unsafe public bool IsAssignedToResourceWithServerID {
            get {
                return tddll.belrolio_TaskIsAssignedToResourceWithServerID (m_pTask);
                }
            }

        /// <summary>
        /// Tests whether the given task is linked as a predecessor of this one. The argument must
        /// be non-null for GetRawPointer to be called.
        /// </summary>
        unsafe public bool IsPredecessor (
            Task	pTask
            ) {
            return tddll.belrolio_TaskIsPredecessor (m_pTask, pTask.GetRawPointer ());
            }

        unsafe public bool IsSuccessor (
            Task	pTask
            ) {
            return tddll.belrolio_TaskIsSuccessor (m_pTask, pTask.GetRawPointer ());
            }

        /// <summary>
        /// Logged like the other mutators; the check on the task's end points is left entirely to
        /// the engine.
        /// </summary>
        unsafe public void ValidateEndPoints (
            ) {
            Logger.EnteringMethod ();

            tddll.belrolio_TaskValidateEndPoints (m_pTask);

            Logger.ExitingMethod ();
            }

        /// <summary>
        /// Exposes the unmanaged pointer so other wrappers can pass this task to tddll. It returns
        /// null once MyDispose has run.
        /// </summary>
        unsafe public tdiproject.Task* GetRawPointer (
            ) {
            return m_pTask;
            }

        // members
        unsafe private tdiproject.Task*						m_pTask;
        /// <summary>
        /// Reused by the TimeTable getter rather than replaced on each read.
        /// </summary>
        private TimeTable									m_pTimeTable;
        /// <summary>
        /// Each date field keeps the wrapper from the most recent read of its property until the
        /// next read or until disposal clears it.
        /// </summary>
        private ISODateTime									m_pDateStart;
        private ISODateTime									m_pDateStartEstimate;
        private ISODateTime									m_pDateStartActual;
        private ISODateTime									m_pDateFinish;
        private ISODateTime									m_pDateFinishEstimate;
        private ISODateTime									m_pDateFinishActual;
        private ISODateTime									m_pDateCompletedTo;
        /// <summary>
        /// Each duration field keeps the newest wrapper from its getter, built with either the
        /// task's format or Hours. MyDispose clears them when isDisposing is true.
        /// </summary>
        private Duration									m_pDuration;
        private Duration									m_pDurationEstimate;
        private Duration									m_pDurationActual;
        private Duration									m_pDurationRemaining;
        private Duration									m_pWork;
        private Duration									m_pWorkEstimate;
        private Duration									m_pWorkActual;
        private Duration									m_pWorkRemaining;
        private Duration									m_pMyWork;
        private Duration									m_pMyWorkEstimate;
        private Duration									m_pMyWorkActual;
    }
}
