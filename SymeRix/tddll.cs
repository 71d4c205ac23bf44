/*
 * Entry points here take native task, duration and date pointers, resolve each to its managed
 * state, and read or change it. Changes come in three tiers: most setters on custom fields, flags,
 * texts and filters only store the value and stamp the task with Touch; cost setters end in Costs,
 * which reruns only the cost pass; date, duration, work and completion setters first fix up
 * related fields on the task itself, usually ending with ComputeFinish, and then call Changed for
 * a project-wide recompute. Derived durations are clamped at zero with Math.Max throughout, so no
 * arithmetic here leaves a negative duration or work.
 */
using System;
using System.Linq;
using tdiproject;

/// <summary>
/// The flat task functions of the native engine (belrolio_*), one per task property or
/// operation. A change to a start, finish, duration or work recomputes the others through the
/// task's time table, then the project is rescheduled: links move successors, summaries roll up
/// their children, work and costs follow. Dates and texts handed out belong to the task.
/// </summary>
internal static unsafe class tddll
{
	/// <summary>
	/// Looks up the managed TaskState behind a native task pointer through Module1.Of. Nearly every
	/// entry point calls it, some several times in one expression, and each call is a fresh lookup.
	/// </summary>
	private static TaskState S(tdiproject.Task* p)
	{
		return Module1.Of<TaskState>(p);
	}

	/// <summary>
	/// An invalid native date becomes DateTime.MinValue. The completion code also uses MinValue to
	/// mean "no completion date", so an invalid date passed as a completion date reads as no
	/// completion at all.
	/// </summary>
	private static DateTime D(tdicore.ISODateTime* p)
	{
		tdicore.ISODateTimeState date = Module1.Of<tdicore.ISODateTimeState>(p);
		return date.IsValid ? date.ToDateTime() : DateTime.MinValue;
	}

	/// <summary>
	/// Every duration, work value and delta in this class is in these seconds, including the Lag
	/// added to links and the arguments passed to the time table.
	/// </summary>
	private static int Seconds(tdicore.Duration* p)
	{
		return Module1.Of<tdicore.DurationState>(p).Seconds;
	}

	/// <summary>
	/// The task was changed: it is stamped and the project rescheduled.
	/// </summary>
	private static void Changed(tdiproject.Task* p)
	{
		// Stamping the task comes before the recompute. ComputeAll runs over the whole project,
		// not only this task, so any setter that ends here can move dates and totals on other
		// tasks as well.
		TaskState task = S(p);
		task.Touch();
		task.Project.ComputeAll();
	}

	private static void Costs(tdiproject.Task* p)
	{
		// This is the lighter counterpart of Changed, used by the cost setters. Only ComputeCost
		// reruns, so the schedule and the work figures are left as they are.
		TaskState task = S(p);
		task.Touch();
		task.Project.ComputeCost();
	}

	#region Base, rights, strings
	/// <summary>
	/// Returns the pointer unchanged, because the strings handed out by this class are already
	/// character buffers.
	/// </summary>
	public static char* belrolio_StringGetBuffer(char* p) { return p; }
	/// <summary>
	/// A null pointer is tested before the lookup, so it yields false instead of reaching
	/// Module1.Of.
	/// </summary>
	public static bool belrolio_IsoDateTimeIsValid(tdicore.ISODateTime* p) { return p != null && Module1.Of<tdicore.ISODateTimeState>(p).IsValid; }
	/// <summary>
	/// Each text getter passes a field-name key to Out together with the current value; the key
	/// differs per field.
	/// </summary>
	public static char* belrolio_BaseGetCompletedBy(tdiproject.Task* p) { TaskState t = S(p); return t.Out("CompletedBy", t.CompletedBy); }
	public static int belrolio_BaseGetPriority(tdiproject.Task* p) { return S(p).Priority; }
	/// <summary>
	/// A priority change only stamps the task; nothing is rescheduled.
	/// </summary>
	public static void belrolio_TaskSetPriority(tdiproject.Task* p, int priority) { S(p).Priority = priority; S(p).Touch(); }
	public static Base.STATUSES belrolio_BaseGetStatus(tdiproject.Task* p) { return S(p).Status; }
	/// <summary>
	/// Rights are read from the project that owns the object, not from the object itself. The int
	/// returned is a bit mask that the RightsCan functions below test one flag at a time.
	/// </summary>
	public static int belrolio_BaseGetRights(tdiproject.Base* p) { return (int)tdiproject.Project.RightsOf(Module1.Of<BaseState>(p).Project); }
	/// <summary>
	/// A nonzero AND means the flag's bit is set, so the tests are independent. For example, a mask
	/// of Edit | ChangeDuration passes CanEdit and CanChangeDuration and fails the other three.
	/// </summary>
	public static bool belrolio_RightsCanEdit(int rights) { return (rights & (int)tdiproject.Project.Rights.Edit) != 0; }
	public static bool belrolio_RightsCanChangeCompletion(int rights) { return (rights & (int)tdiproject.Project.Rights.ChangeCompletion) != 0; }
	public static bool belrolio_RightsCanChangeDuration(int rights) { return (rights & (int)tdiproject.Project.Rights.ChangeDuration) != 0; }
	public static bool belrolio_RightsCanChangePosition(int rights) { return (rights & (int)tdiproject.Project.Rights.ChangePosition) != 0; }
	public static bool belrolio_RightsCanChangeAssignments(int rights) { return (rights & (int)tdiproject.Project.Rights.ChangeAssignments) != 0; }
	#endregion

	#region Outline
	public static Task.TASKTYPES belrolio_TaskGetType(tdiproject.Task* p) { return S(p).TaskType; }
	public static bool belrolio_TaskIsSummary(tdiproject.Task* p) { return S(p).IsSummary; }
	/// <summary>
	/// Answers from the summary flag, exactly as TaskIsSummary does, rather than by counting
	/// children.
	/// </summary>
	public static bool belrolio_TaskHasSubTasks(tdiproject.Task* p) { return S(p).IsSummary; }
	/// <summary>
	/// Counts direct children only; TaskGetLineageCount counts every level.
	/// </summary>
	public static int belrolio_TaskGetChildrenCount(tdiproject.Task* p) { return S(p).Children.Count; }
	/// <summary>
	/// Returns the parent's native pointer, or null when the task has no parent, rather than a
	/// bool.
	/// </summary>
	public static tdiproject.Task* belrolio_TaskHasParent(tdiproject.Task* p) { TaskState t = S(p); return (t.Parent == null) ? null : (tdiproject.Task*)t.Parent.Self; }
	/// <summary>
	/// Yields an empty string when there is no parent.
	/// </summary>
	public static char* belrolio_TaskGetParentID(tdiproject.Task* p) { TaskState t = S(p); return t.Out("ParentID", (t.Parent == null) ? "" : t.Parent.ID); }
	public static int belrolio_TaskGetIndentLevel(tdiproject.Task* p) { return S(p).IndentLevel; }
	/// <summary>
	/// Ordinal is the place among siblings, counted from 0. TaskChangeOrdinal, TaskGetWBSDefault
	/// and TaskGetSiblingID all rely on it.
	/// </summary>
	public static int belrolio_TaskGetOrdinal(tdiproject.Task* p) { return S(p).Ordinal; }
	public static int belrolio_TaskGetProjectOrdinal(tdiproject.Task* p) { return S(p).ProjectOrdinal; }
	public static int belrolio_TaskGetUIOrdinal(tdiproject.Task* p) { return S(p).UIOrdinal; }
	/// <summary>
	/// The UI ordinal is stored without stamping the task or recomputing anything.
	/// </summary>
	public static void belrolio_TaskSetUIOrdinal(tdiproject.Task* p, int ordinal) { S(p).UIOrdinal = ordinal; }
	/// <summary>
	/// The check goes to the project. Indent and Outdent below return the project's result directly
	/// and, unlike the move functions, trigger no ComputeAll here.
	/// </summary>
	public static bool belrolio_TaskCanIndent(tdiproject.Task* p) { return S(p).Project.CanIndent(S(p)); }
	public static bool belrolio_TaskCanOutdent(tdiproject.Task* p) { return S(p).Project.CanOutdent(S(p)); }
	public static bool belrolio_TaskIndent(tdiproject.Task* p) { return S(p).Project.Indent(S(p)); }
	public static bool belrolio_TaskOutdent(tdiproject.Task* p) { return S(p).Project.Outdent(S(p)); }
	public static bool belrolio_TaskIsVisible(tdiproject.Task* p) { return S(p).Visible; }
	/// <summary>
	/// Visibility and collapse are stored as view state only, with no stamp and no recompute.
	/// </summary>
	public static void belrolio_TaskSetVisible(tdiproject.Task* p, bool visible) { S(p).Visible = visible; }
	public static bool belrolio_TaskIsCollapsed(tdiproject.Task* p) { return S(p).Collapsed; }
	public static void belrolio_TaskSetCollapsed(tdiproject.Task* p, bool collapsed) { S(p).Collapsed = collapsed; }

	/// <summary>
	/// The number of tasks below this one, at every level.
	/// </summary>
	public static int belrolio_TaskGetLineageCount(tdiproject.Task* p)
	{
		// Each child counts itself plus its own lineage, and a childless task sums an empty
		// sequence to 0. For example, a task with two children, one of which has three children of
		// its own, gives (1 + 3) + (1 + 0) = 5. The recursion goes back through the native
		// pointer, so each level is resolved again with S.
		return S(p).Children.Sum(c => 1 + belrolio_TaskGetLineageCount((tdiproject.Task*)c.Self));
	}

	/// <summary>
	/// Moves the task to another place among its siblings.
	/// </summary>
	public static void belrolio_TaskChangeOrdinal(tdiproject.Task* p, int ordinal)
	{
		TaskState task = S(p);
		// Only a task with a parent can move here, since it stays under that same parent. The
		// recompute runs only when Move reports success, so a refused move leaves the schedule
		// untouched.
		if (task.Parent != null && task.Project.Move(task, task.Parent, ordinal))
		{
			task.Project.ComputeAll();
		}
	}

	public static bool belrolio_TaskChangeParentAndOrdinal(tdiproject.Task* p, tdiproject.Task* pParent, int ordinal)
	{
		TaskState task = S(p);
		// Unlike TaskChangeOrdinal, there is no parent-null guard, and ComputeAll runs whether or
		// not Move succeeded. The Move result is still returned to the caller.
		bool moved = task.Project.Move(task, S(pParent), ordinal);
		task.Project.ComputeAll();
		return moved;
	}
	#endregion

	#region Links and assignments
	/// <summary>
	/// Any stops at the first link found, so these answer without counting the links.
	/// </summary>
	public static bool belrolio_TaskHasPredecessors(tdiproject.Task* p) { return S(p).Project.Predecessors(S(p)).Any(); }
	public static bool belrolio_TaskHasSuccessors(tdiproject.Task* p) { return S(p).Project.Successors(S(p)).Any(); }

	/// <summary>
	/// True when the other task is a predecessor of this one.
	/// </summary>
	public static bool belrolio_TaskIsPredecessor(tdiproject.Task* p, tdiproject.Task* pOther) { TaskState other = S(pOther); return S(p).Project.Predecessors(S(p)).Any(l => l.Sink == other); }

	/// <summary>
	/// True when the other task is a successor of this one.
	/// </summary>
	public static bool belrolio_TaskIsSuccessor(tdiproject.Task* p, tdiproject.Task* pOther) { TaskState other = S(pOther); return S(p).Project.Successors(S(p)).Any(l => l.Source == other); }

	/// <summary>
	/// Counts by enumerating the project's assignment links for this task.
	/// </summary>
	public static int belrolio_TaskGetAssignmentCount(tdiproject.Task* p) { return S(p).Project.Assignments(S(p)).Count(); }
	public static bool belrolio_TaskIsAssigned(tdiproject.Task* p) { return S(p).Project.Assignments(S(p)).Any(); }
	/// <summary>
	/// The resource pointer is resolved to its ResourceState and compared by reference with the
	/// Source of each assignment link.
	/// </summary>
	public static bool belrolio_TaskHasResource(tdiproject.Task* p, tdiproject.Resource* pResource) { ResourceState resource = Module1.Of<ResourceState>(pResource); return S(p).Project.Assignments(S(p)).Any(l => l.Source == resource); }
	/// <summary>
	/// A resource counts as having a server ID when its ServerID string is non-empty.
	/// </summary>
	public static bool belrolio_TaskIsAssignedToResourceWithServerID(tdiproject.Task* p) { return S(p).Project.Assignments(S(p)).Any(l => l.Source.ServerID.Length > 0); }
	/// <summary>
	/// Each Source is cast to ResourceState to read Overbooked; one overbooked resource is enough
	/// to return true.
	/// </summary>
	public static bool belrolio_TaskHasOverbookedResource(tdiproject.Task* p) { return S(p).Project.Assignments(S(p)).Any(l => ((ResourceState)l.Source).Overbooked); }
	public static bool belrolio_TaskIsOverbooked(tdiproject.Task* p) { return S(p).Overbooked; }
	/// <summary>
	/// The overbooked flag is stored without a stamp or recompute.
	/// </summary>
	public static void belrolio_TaskSetOverbooked(tdiproject.Task* p, bool overbooked) { S(p).Overbooked = overbooked; }

	/// <summary>
	/// Moves the tasks this one depends on by a working duration.
	/// </summary>
	public static void belrolio_TaskChangePredecessors(tdiproject.Task* p, tdicore.Duration* pDelta)
	{
		TaskState task = S(p);
		int delta = Seconds(pDelta);
		// ToList fixes the set of tasks before any start changes, so the loop does not enumerate
		// the link list while it is being altered.
		foreach (TaskState source in task.Project.Predecessors(task).Select(l => (TaskState)l.Sink).ToList())
		{
			// Each start is advanced through that task's own time table, so the same delta can
			// land at different clock times on tasks with different calendars. No ComputeFinish
			// runs per task here; the single ComputeAll after the loop follows all the moves.
			source.Start = source.TimeTable.AddWorking(source.Start, delta);
			source.Touch();
		}
		task.Project.ComputeAll();
	}

	/// <summary>
	/// Moves the tasks that depend on this one by a working duration, by lengthening the lag of
	/// their links.
	/// </summary>
	public static void belrolio_TaskChangeSuccessors(tdiproject.Task* p, tdicore.Duration* pDelta)
	{
		TaskState task = S(p);
		int delta = Seconds(pDelta);
		// The successor links are snapshotted with ToList before their lags change.
		foreach (LinkState link in task.Project.Successors(task).ToList())
		{
			// The lag is changed by the raw seconds with no clamp, so a negative delta can push
			// the lag below zero. For example, a lag of 3600 with a delta of -7200 becomes -3600.
			link.Lag += delta;
			link.Touch();
		}
		task.Project.ComputeAll();
	}
	#endregion

	#region Dates and durations
	/// <summary>
	/// Returns the native pointer behind the task's time table through its Self.
	/// </summary>
	public static TimeTable* belrolio_TaskGetTimeTable(tdiproject.Task* p) { return (TimeTable*)S(p).TimeTable.Self; }
	public static char* belrolio_TaskGetTimeTableID(tdiproject.Task* p) { TaskState t = S(p); return t.Out("TimeTableID", t.TimeTable.ID); }
	/// <summary>
	/// Date getters pass a field-name key to DateOut with the current value, in the same way the
	/// text getters use Out.
	/// </summary>
	internal static tdicore.ISODateTime* belrolio_TaskGetDateStart(tdiproject.Task* p) { TaskState t = S(p); return t.DateOut("DateStart", t.Start); }
	internal static tdicore.ISODateTime* belrolio_TaskGetDateFinish(tdiproject.Task* p) { TaskState t = S(p); return t.DateOut("DateFinish", t.Finish); }
	internal static tdicore.ISODateTime* belrolio_TaskGetDateCompletedTo(tdiproject.Task* p) { TaskState t = S(p); return t.DateOut("DateCompletedTo", t.CompletedTo); }
	/// <summary>
	/// Duration and work getters return the stored seconds as they are; none of them recompute
	/// anything.
	/// </summary>
	internal static int belrolio_TaskGetDuration(tdiproject.Task* p) { return S(p).Duration; }
	internal static tdicore.Duration.FORMATS belrolio_TaskGetDurationFormat(tdiproject.Task* p) { return S(p).DurationFormat; }
	internal static int belrolio_TaskGetDurationEstimate(tdiproject.Task* p) { return S(p).DurationEstimate; }
	internal static int belrolio_TaskGetDurationActual(tdiproject.Task* p) { return S(p).DurationActual; }
	internal static int belrolio_TaskGetDurationRemaining(tdiproject.Task* p) { return S(p).DurationRemaining; }
	internal static int belrolio_TaskGetWork(tdiproject.Task* p) { return S(p).Work; }
	internal static int belrolio_TaskGetWorkEstimate(tdiproject.Task* p) { return S(p).WorkEstimate; }
	internal static int belrolio_TaskGetWorkActual(tdiproject.Task* p) { return S(p).WorkActual; }
	internal static int belrolio_TaskGetWorkRemaining(tdiproject.Task* p) { return S(p).WorkRemaining; }
	public static bool belrolio_TaskIsEmptyDateStart(tdiproject.Task* p) { return S(p).EmptyStart; }
	/// <summary>
	/// The empty-start and empty-finish flags are stored without a stamp.
	/// </summary>
	public static void belrolio_TaskSetEmptyDateStart(tdiproject.Task* p, bool value) { S(p).EmptyStart = value; }
	public static bool belrolio_TaskIsEmptyDateFinish(tdiproject.Task* p) { return S(p).EmptyFinish; }
	public static void belrolio_TaskSetEmptyDateFinish(tdiproject.Task* p, bool value) { S(p).EmptyFinish = value; }
	/// <summary>
	/// Both checks are made against the task's own time table.
	/// </summary>
	public static bool belrolio_TaskIsStartOfDay(tdiproject.Task* p) { TaskState t = S(p); return t.TimeTable.IsStartOfDay(t.Start); }
	public static bool belrolio_TaskIsFinishOfDay(tdiproject.Task* p) { TaskState t = S(p); return t.TimeTable.IsFinishOfDay(t.Finish); }

	/// <summary>
	/// The start moves to the given moment (the next working one); the duration stays, so the
	/// finish follows.
	/// </summary>
	public static void belrolio_TaskSetDateStart(tdiproject.Task* p, tdicore.ISODateTime* pDate)
	{
		TaskState task = S(p);
		// The given date is stored as it arrives, and an invalid date becomes MinValue. EmptyStart
		// is cleared so the start counts as set. ComputeFinish then derives the finish from the
		// new start and the unchanged duration, and Changed reschedules afterwards.
		task.Start = D(pDate);
		task.EmptyStart = false;
		task.ComputeFinish();
		Changed(p);
	}

	/// <summary>
	/// The finish moves to the given moment; the start stays, so the duration follows (never
	/// below zero).
	/// </summary>
	public static void belrolio_TaskSetDateFinish(tdiproject.Task* p, tdicore.ISODateTime* pDate)
	{
		TaskState task = S(p);
		// The new duration is the working time from the current start to the requested finish. A
		// finish before the start measures negative and is clamped to 0, which leaves a
		// zero-length task at its start. The finish itself is then derived by ComputeFinish rather
		// than copied from the argument.
		task.Duration = Math.Max(0, task.TimeTable.WorkingBetween(task.Start, D(pDate)));
		task.EmptyFinish = false;
		task.ComputeFinish();
		Changed(p);
	}

	public static void belrolio_TaskSetStartAndFinishDates(tdiproject.Task* p, tdicore.ISODateTime* pStart, tdicore.ISODateTime* pFinish)
	{
		TaskState task = S(p);
		// The start is snapped through NextWorking first, and the duration is then measured from
		// that snapped start. The two lines must stay in this order so both use the same start.
		task.Start = task.TimeTable.NextWorking(D(pStart));
		task.Duration = Math.Max(0, task.TimeTable.WorkingBetween(task.Start, D(pFinish)));
		task.ComputeFinish();
		Changed(p);
	}

	/// <summary>
	/// The start moves by a working duration and the finish stays: the duration shrinks by it.
	/// </summary>
	public static void belrolio_TaskChangeStartDate(tdiproject.Task* p, tdicore.Duration* pDelta)
	{
		TaskState task = S(p);
		int delta = Seconds(pDelta);
		// The start moves by working time while the duration shrinks by the same seconds, which
		// keeps the finish in place. For example, on an all-working 9:00 to 17:00 day, a start of
		// 9:00, a duration of 28800 and a delta of 3600 give a start of 10:00 and a duration of
		// 25200. A negative delta moves the start earlier and lengthens the task.
		task.Start = task.TimeTable.AddWorking(task.Start, delta);
		// When the delta exceeds the duration, the clamp makes it 0, and the finish then lands on
		// the new start, after the old finish.
		task.Duration = Math.Max(0, task.Duration - delta);
		task.ComputeFinish();
		Changed(p);
	}

	/// <summary>
	/// The finish moves by a working duration and the start stays: the duration grows by it.
	/// </summary>
	public static void belrolio_TaskChangeFinishDate(tdiproject.Task* p, tdicore.Duration* pDelta)
	{
		TaskState task = S(p);
		// The start is left alone, and the finish is re-derived from the longer or shorter
		// duration. A delta beyond the duration clamps the duration to 0.
		task.Duration = Math.Max(0, task.Duration + Seconds(pDelta));
		task.ComputeFinish();
		Changed(p);
	}

	public static void belrolio_TaskChangeFinishDate(tdiproject.Task* p, tdicore.ISODateTime* pFrom, tdicore.ISODateTime* pTo)
	{
		TaskState task = S(p);
		// The change is the working time between the two given moments, measured on the task's
		// time table. Passing them in reverse order gives a negative change that shortens the
		// task.
		task.Duration = Math.Max(0, task.Duration + task.TimeTable.WorkingBetween(D(pFrom), D(pTo)));
		task.ComputeFinish();
		Changed(p);
	}

	/// <summary>
	/// The task moves by a working duration, its duration kept; a summary moves its children.
	/// </summary>
	public static void belrolio_TaskChangeStartAndFinishDates(tdiproject.Task* p, tdicore.Duration* pDelta)
	{
		// The task keeps its duration and only its placement moves, through Shift.
		Shift(S(p), Seconds(pDelta));
		Changed(p);
	}

	public static void belrolio_TaskChangeStartAndFinishDates(tdiproject.Task* p, tdicore.ISODateTime* pFrom, tdicore.ISODateTime* pTo)
	{
		TaskState task = S(p);
		// The delta is measured on this task's time table, but Shift then applies the same seconds
		// through each leaf's own table.
		Shift(task, task.TimeTable.WorkingBetween(D(pFrom), D(pTo)));
		Changed(p);
	}

	private static void Shift(TaskState task, int delta)
	{
		// A summary is never moved directly. Only leaf tasks get new starts, and the recursion
		// descends through nested summaries to reach them. Summary dates come from the ComputeAll
		// that the caller runs through Changed afterwards.
		if (task.IsSummary)
		{
			foreach (TaskState child in task.Children)
			{
				Shift(child, delta);
			}
			return;
		}
		// Each leaf recomputes its finish and is stamped. The top task is stamped again later by
		// Changed.
		task.Start = task.TimeTable.AddWorking(task.Start, delta);
		task.ComputeFinish();
		task.Touch();
	}

	/// <summary>
	/// The duration grows by a working duration (never below zero); the finish follows. The
	/// delta's display format becomes the task's, unless it has none.
	/// </summary>
	public static void belrolio_TaskChangeDuration(tdiproject.Task* p, tdicore.Duration* pDelta)
	{
		TaskState task = S(p);
		task.Duration = Math.Max(0, task.Duration + Seconds(pDelta));
		// A delta with NoFormat leaves the task's display format unchanged, while any other format
		// replaces it.
		if (Module1.Of<tdicore.DurationState>(pDelta).Format != tdicore.Duration.FORMATS.NoFormat)
		{
			task.DurationFormat = Module1.Of<tdicore.DurationState>(pDelta).Format;
		}
		// The Empty slots, as read by the IsEmpty getters, are: 0 duration, 1 duration estimate, 2
		// duration actual, 3 duration remaining, 4 work, 5 work estimate, 6 work actual and 7 work
		// remaining.
		task.Empty[0] = false;
		task.ComputeFinish();
		Changed(p);
	}

	/// <summary>
	/// Estimate and actual changes are clamped at zero and clear their Empty slot. They call no
	/// ComputeFinish, since only the main duration drives the finish.
	/// </summary>
	public static void belrolio_TaskChangeDurationEstimate(tdiproject.Task* p, tdicore.Duration* pDelta) { S(p).DurationEstimate = Math.Max(0, S(p).DurationEstimate + Seconds(pDelta)); S(p).Empty[1] = false; Changed(p); }
	public static void belrolio_TaskChangeDurationActual(tdiproject.Task* p, tdicore.Duration* pDelta) { S(p).DurationActual = Math.Max(0, S(p).DurationActual + Seconds(pDelta)); S(p).Empty[2] = false; Changed(p); }

	public static void belrolio_TaskSetDuration(tdiproject.Task* p, tdicore.Duration* pDuration)
	{
		TaskState task = S(p);
		// Unlike TaskChangeDuration, the format is copied even when it is NoFormat.
		task.Duration = Math.Max(0, Seconds(pDuration));
		task.DurationFormat = Module1.Of<tdicore.DurationState>(pDuration).Format;
		task.Empty[0] = false;
		task.ComputeFinish();
		Changed(p);
	}

	/// <summary>
	/// These Set functions store the seconds with no clamp, while the matching Change functions
	/// clamp the result at zero.
	/// </summary>
	public static void belrolio_TaskSetDurationEstimate(tdiproject.Task* p, tdicore.Duration* pDuration) { S(p).DurationEstimate = Seconds(pDuration); S(p).Empty[1] = false; Changed(p); }
	public static void belrolio_TaskSetDurationActual(tdiproject.Task* p, tdicore.Duration* pDuration) { S(p).DurationActual = Seconds(pDuration); S(p).Empty[2] = false; Changed(p); }
	public static void belrolio_TaskSetDurationRemaining(tdiproject.Task* p, tdicore.Duration* pDuration) { S(p).DurationRemaining = Seconds(pDuration); S(p).Empty[3] = false; Changed(p); }

	/// <summary>
	/// The work; with resources assigned the duration becomes the work over their units.
	/// </summary>
	public static void belrolio_TaskSetWork(tdiproject.Task* p, tdicore.Duration* pWork)
	{
		TaskState task = S(p);
		// The work is clamped at zero and slot 4 marks it as set.
		task.Work = Math.Max(0, Seconds(pWork));
		task.Empty[4] = false;
		// Units are summed over every assignment of the task.
		double units = task.Project.Assignments(task).Sum(a => a.Units);
		if (units > 0.0)
		{
			// The duration is the work divided by the total units. For example, 28800 seconds of
			// work with assignments at 1.0 and 0.5 units gives 28800 / 1.5 = 19200 seconds.
			// Math.Round uses its default midpoint-to-even rule. With no assignments, or units
			// summing to 0 or less, the duration and finish stay as they were.
			task.Duration = (int)Math.Round(task.Work / units);
			task.ComputeFinish();
		}
		Changed(p);
	}

	public static void belrolio_TaskChangeWork(tdiproject.Task* p, tdicore.Duration* pDelta)
	{
		// The changed total is wrapped in a temporary Duration so it can go through TaskSetWork,
		// which applies the clamp and the duration recompute. The using block disposes the
		// temporary once that call returns.
		using (MelmeVex.Duration work = new MelmeVex.Duration(S(p).Work + Seconds(pDelta)))
		{
			belrolio_TaskSetWork(p, (tdicore.Duration*)work.GetRawPointer());
		}
	}

	/// <summary>
	/// Like the duration setters, these store the seconds with no clamp and clear Empty slots 5, 6
	/// and 7.
	/// </summary>
	public static void belrolio_TaskSetWorkEstimate(tdiproject.Task* p, tdicore.Duration* pWork) { S(p).WorkEstimate = Seconds(pWork); S(p).Empty[5] = false; Changed(p); }
	public static void belrolio_TaskSetWorkActual(tdiproject.Task* p, tdicore.Duration* pWork) { S(p).WorkActual = Seconds(pWork); S(p).Empty[6] = false; Changed(p); }
	public static void belrolio_TaskSetWorkRemaining(tdiproject.Task* p, tdicore.Duration* pWork) { S(p).WorkRemaining = Seconds(pWork); S(p).Empty[7] = false; Changed(p); }
	/// <summary>
	/// These Change functions clamp at zero but, unlike the Set functions, leave the Empty flags as
	/// they are.
	/// </summary>
	public static void belrolio_TaskChangeWorkEstimate(tdiproject.Task* p, tdicore.Duration* pDelta) { S(p).WorkEstimate = Math.Max(0, S(p).WorkEstimate + Seconds(pDelta)); Changed(p); }
	public static void belrolio_TaskChangeWorkActual(tdiproject.Task* p, tdicore.Duration* pDelta) { S(p).WorkActual = Math.Max(0, S(p).WorkActual + Seconds(pDelta)); Changed(p); }
	/// <summary>
	/// The current user's own work figures are only stored and stamped, with no recompute.
	/// </summary>
	public static void belrolio_TaskSetMyWorkEstimate(tdiproject.Task* p, tdicore.Duration* pWork) { S(p).MyWorkEstimate = Seconds(pWork); S(p).Touch(); }
	public static void belrolio_TaskSetMyWorkActual(tdiproject.Task* p, tdicore.Duration* pWork) { S(p).MyWorkActual = Seconds(pWork); S(p).Touch(); }

	/// <summary>
	/// The start snaps back to the start of its day, and the finish follows from the kept duration.
	/// </summary>
	public static void belrolio_TaskSetToStartOfDay(tdiproject.Task* p) { TaskState t = S(p); t.Start = t.TimeTable.StartOfDay(t.Start); t.ComputeFinish(); Changed(p); }

	public static void belrolio_TaskSetToFinishOfDay(tdiproject.Task* p)
	{
		TaskState task = S(p);
		// The target is the end of the day holding the current finish. The duration is re-measured
		// from the start to that target, so the start stays where it is.
		task.Duration = Math.Max(0, task.TimeTable.WorkingBetween(task.Start, task.TimeTable.FinishOfDay(task.Finish)));
		task.ComputeFinish();
		Changed(p);
	}

	/// <summary>
	/// In days or longer units the start goes to the start of its day; in hours to the hour.
	/// </summary>
	public static void belrolio_TaskRoundStartToDurationFormat(tdiproject.Task* p, MelmeVex.Duration.DISPLAYFORMAT format)
	{
		TaskState task = S(p);
		// The start is rounded down.
		task.Start = Round(task, task.Start, (tdicore.Duration.FORMATS)format, false);
		task.ComputeFinish();
		Changed(p);
	}

	public static void belrolio_TaskRoundFinishToDurationFormat(tdiproject.Task* p, MelmeVex.Duration.DISPLAYFORMAT format)
	{
		TaskState task = S(p);
		// The finish is rounded up, and the duration is then re-measured from the start to the
		// rounded finish.
		task.Duration = Math.Max(0, task.TimeTable.WorkingBetween(task.Start, Round(task, task.Finish, (tdicore.Duration.FORMATS)format, true)));
		task.ComputeFinish();
		Changed(p);
	}

	public static void belrolio_TaskRoundStartAndFinishToDurationFormat(tdiproject.Task* p, MelmeVex.Duration.DISPLAYFORMAT format)
	{
		// Order matters here. Finish rounding reads the finish that ComputeFinish has just derived
		// from the rounded start. Each call ends in Changed, so ComputeAll runs twice.
		belrolio_TaskRoundStartToDurationFormat(p, format);
		belrolio_TaskRoundFinishToDurationFormat(p, format);
	}

	private static DateTime Round(TaskState task, DateTime moment, tdicore.Duration.FORMATS format, bool up)
	{
		// For hours, the moment is truncated to its hour, and rounding up adds one hour only when
		// there were minutes or seconds. For example, 10:20 rounds down to 10:00 and up to 11:00,
		// while 10:00 stays 10:00 both ways. This uses plain clock arithmetic and does not consult
		// the time table.
		if (format == tdicore.Duration.FORMATS.Hours)
		{
			DateTime hour = moment.Date.AddHours(moment.Hour);
			return (up && hour < moment) ? hour.AddHours(1) : hour;
		}
		// Minutes, seconds, percentage and no format leave the moment unchanged.
		if (format == tdicore.Duration.FORMATS.Minutes || format == tdicore.Duration.FORMATS.Seconds || format == tdicore.Duration.FORMATS.NoFormat || format == tdicore.Duration.FORMATS.Percentage)
		{
			return moment;
		}
		// Every other format uses the time table's bounds of the day.
		return up ? task.TimeTable.FinishOfDay(moment) : task.TimeTable.StartOfDay(moment);
	}

	/// <summary>
	/// Puts the start on working time and the finish after it by the duration.
	/// </summary>
	public static void belrolio_TaskValidateEndPoints(tdiproject.Task* p)
	{
		// This only re-derives the finish. There is no stamp and no project recompute.
		S(p).ComputeFinish();
	}

	/// <summary>
	/// A summary never reports as a milestone, even when its flag is set.
	/// </summary>
	public static bool belrolio_TaskIsMilestone(tdiproject.Task* p) { return S(p).Milestone && !S(p).IsSummary; }

	/// <summary>
	/// A milestone takes no time: its duration becomes zero.
	/// </summary>
	public static void belrolio_TaskSetAsMilestone(tdiproject.Task* p, bool milestone)
	{
		TaskState task = S(p);
		task.Milestone = milestone;
		// Clearing the flag does not restore any earlier duration; the duration stays 0 until it
		// is set again. ComputeFinish runs in both cases.
		if (milestone)
		{
			task.Duration = 0;
		}
		task.ComputeFinish();
		Changed(p);
	}
	#endregion

	#region Completion
	public static double belrolio_TaskGetDurationPercentComplete(tdiproject.Task* p) { return S(p).DurationPercentComplete; }
	public static double belrolio_TaskGetWorkPercentComplete(tdiproject.Task* p) { return S(p).WorkPercentComplete; }
	public static bool belrolio_TaskIsCompleted(tdiproject.Task* p) { return S(p).IsCompleted; }

	/// <summary>
	/// The share of the duration done, 0 to 1; the actual duration follows, and 1 completes the
	/// task.
	/// </summary>
	public static void belrolio_TaskSetDurationPercentComplete(tdiproject.Task* p, double percent)
	{
		TaskState task = S(p);
		// The percent is stored without a range check.
		task.DurationPercentComplete = percent;
		// For example, a duration of 28800 at 0.25 gives an actual of 7200 and a remaining of
		// 21600. A percent above 1 makes the actual exceed the duration, and the remaining is then
		// clamped to 0.
		task.DurationActual = (int)Math.Round(task.Duration * percent);
		task.DurationRemaining = Math.Max(0, task.Duration - task.DurationActual);
		// Below 1, any completion is cleared. At 1 or more, the task is stamped complete only if
		// it was not already, so an earlier completion date and user are kept. A new completion
		// takes the task's finish and the project's UserID.
		if (percent < 1.0)
		{
			task.CompletedOn = DateTime.MinValue;
			task.CompletedBy = "";
		}
		else if (task.CompletedOn == DateTime.MinValue)
		{
			task.CompletedOn = task.Finish;
			task.CompletedBy = task.Project.UserID;
		}
		Changed(p);
	}

	/// <summary>
	/// As setting the percent complete, the change stamped with the given user, who also
	/// completes the task at 1.
	/// </summary>
	internal static void belrolio_TaskChangeDurationPercentComplete(tdiproject.Task* p, double percent, string pUserID)
	{
		TaskState task = S(p);
		// This is read before the call because TaskSetDurationPercentComplete may set or clear the
		// completion.
		bool wasCompleted = task.CompletedOn != DateTime.MinValue;
		belrolio_TaskSetDurationPercentComplete(p, percent);
		// Only a change from not completed to completed replaces CompletedBy with the given user.
		// A task that was already complete keeps its earlier user, and a null user is stored as
		// empty.
		if (!wasCompleted && task.CompletedOn != DateTime.MinValue)
		{
			task.CompletedBy = pUserID ?? "";
		}
		// ModifiedBy is written after Changed has already run the recompute.
		task.ModifiedBy = pUserID ?? "";
	}

	internal static void belrolio_TaskChangeWorkPercentComplete(tdiproject.Task* p, double percent, string pUserID)
	{
		belrolio_TaskSetWorkPercentComplete(p, percent);
		// ModifiedBy is written after the recompute that TaskSetWorkPercentComplete ends with.
		S(p).ModifiedBy = pUserID ?? "";
	}

	public static void belrolio_TaskSetWorkPercentComplete(tdiproject.Task* p, double percent)
	{
		TaskState task = S(p);
		task.WorkPercentComplete = percent;
		// This mirrors the duration percent: the actual is the rounded share of the work and the
		// remaining is clamped at 0. No completion fields change here.
		task.WorkActual = (int)Math.Round(task.Work * percent);
		task.WorkRemaining = Math.Max(0, task.Work - task.WorkActual);
		Changed(p);
	}

	/// <summary>
	/// Completes the task on the given date: all of it is done and its actual finish is then.
	/// </summary>
	public static void belrolio_TaskSetCompleted(tdiproject.Task* p, tdicore.ISODateTime* pDate)
	{
		TaskState task = S(p);
		// An invalid date gives MinValue, which the rest of this class treats as not completed.
		// The user is always the project's UserID.
		task.CompletedOn = D(pDate);
		task.CompletedBy = task.Project.UserID;
		task.DurationPercentComplete = 1.0;
		// The actual takes the full duration, while the duration itself and the start and finish
		// are left alone. The actual finish date copies the completion date.
		task.DurationActual = task.Duration;
		task.DurationRemaining = 0;
		task.DateFinishActual = task.CompletedOn;
		Changed(p);
	}

	public static void belrolio_TaskClearCompleted(tdiproject.Task* p)
	{
		TaskState task = S(p);
		// This reverses TaskSetCompleted and puts the whole duration back as remaining.
		task.CompletedOn = DateTime.MinValue;
		task.CompletedBy = "";
		task.DurationPercentComplete = 0.0;
		task.DurationActual = 0;
		task.DurationRemaining = task.Duration;
		task.DateFinishActual = DateTime.MinValue;
		Changed(p);
	}

	/// <summary>
	/// This compares the project's totals for the task, the same figures the slot-0 cost getters
	/// return.
	/// </summary>
	public static bool belrolio_TaskIsActualOverEstimate(tdiproject.Task* p) { return S(p).Project.CostActual(S(p)) > S(p).Project.CostEstimate(S(p)); }
	/// <summary>
	/// This compares the stored resource cost fields directly.
	/// </summary>
	public static bool belrolio_TaskIsResourceActualOverResourceEstimate(tdiproject.Task* p) { return S(p).CostResourceActual > S(p).CostResourceEstimate; }
	#endregion

	#region Computations
	/// <summary>
	/// Each of these runs one project-wide pass and does not stamp the task.
	/// </summary>
	public static void belrolio_TaskComputeCosts(tdiproject.Task* p, int direction) { S(p).Project.ComputeCost(); }
	public static void belrolio_TaskComputeDuration(tdiproject.Task* p, int direction) { S(p).Project.ComputeSchedule(); }
	public static void belrolio_TaskComputeWork(tdiproject.Task* p, int direction) { S(p).Project.ComputeWork(); }
	#endregion

	#region Numbered fields
	/// <summary>
	/// Numbered field n maps to index n of its array, for dates 1 to 10, flags and numbers 1 to 20,
	/// and costs 1 to 10.
	/// </summary>
	public static tdicore.ISODateTime* belrolio_TaskGetDate1(tdiproject.Task* p) { TaskState t = S(p); return t.DateOut("Date1", t.Dates[1]); }
	public static tdicore.ISODateTime* belrolio_TaskGetDate2(tdiproject.Task* p) { TaskState t = S(p); return t.DateOut("Date2", t.Dates[2]); }
	public static tdicore.ISODateTime* belrolio_TaskGetDate3(tdiproject.Task* p) { TaskState t = S(p); return t.DateOut("Date3", t.Dates[3]); }
	public static tdicore.ISODateTime* belrolio_TaskGetDate4(tdiproject.Task* p) { TaskState t = S(p); return t.DateOut("Date4", t.Dates[4]); }
	public static tdicore.ISODateTime* belrolio_TaskGetDate5(tdiproject.Task* p) { TaskState t = S(p); return t.DateOut("Date5", t.Dates[5]); }
	public static tdicore.ISODateTime* belrolio_TaskGetDate6(tdiproject.Task* p) { TaskState t = S(p); return t.DateOut("Date6", t.Dates[6]); }
	public static tdicore.ISODateTime* belrolio_TaskGetDate7(tdiproject.Task* p) { TaskState t = S(p); return t.DateOut("Date7", t.Dates[7]); }
	public static tdicore.ISODateTime* belrolio_TaskGetDate8(tdiproject.Task* p) { TaskState t = S(p); return t.DateOut("Date8", t.Dates[8]); }
	public static tdicore.ISODateTime* belrolio_TaskGetDate9(tdiproject.Task* p) { TaskState t = S(p); return t.DateOut("Date9", t.Dates[9]); }
	public static tdicore.ISODateTime* belrolio_TaskGetDate10(tdiproject.Task* p) { TaskState t = S(p); return t.DateOut("Date10", t.Dates[10]); }
	/// <summary>
	/// Flag and number setters store the value and stamp the task without any recompute.
	/// </summary>
	public static bool belrolio_TaskGetFlag1(tdiproject.Task* p) { return S(p).Flags[1]; }
	public static void belrolio_TaskSetFlag1(tdiproject.Task* p, bool value) { S(p).Flags[1] = value; S(p).Touch(); }
	public static double belrolio_TaskGetNumber1(tdiproject.Task* p) { return S(p).Numbers[1]; }
	public static void belrolio_TaskSetNumber1(tdiproject.Task* p, double value) { S(p).Numbers[1] = value; S(p).Touch(); }
	public static bool belrolio_TaskGetFlag2(tdiproject.Task* p) { return S(p).Flags[2]; }
	public static void belrolio_TaskSetFlag2(tdiproject.Task* p, bool value) { S(p).Flags[2] = value; S(p).Touch(); }
	public static double belrolio_TaskGetNumber2(tdiproject.Task* p) { return S(p).Numbers[2]; }
	public static void belrolio_TaskSetNumber2(tdiproject.Task* p, double value) { S(p).Numbers[2] = value; S(p).Touch(); }
	public static bool belrolio_TaskGetFlag3(tdiproject.Task* p) { return S(p).Flags[3]; }
	public static void belrolio_TaskSetFlag3(tdiproject.Task* p, bool value) { S(p).Flags[3] = value; S(p).Touch(); }
	public static double belrolio_TaskGetNumber3(tdiproject.Task* p) { return S(p).Numbers[3]; }
	public static void belrolio_TaskSetNumber3(tdiproject.Task* p, double value) { S(p).Numbers[3] = value; S(p).Touch(); }
	public static bool belrolio_TaskGetFlag4(tdiproject.Task* p) { return S(p).Flags[4]; }
	public static void belrolio_TaskSetFlag4(tdiproject.Task* p, bool value) { S(p).Flags[4] = value; S(p).Touch(); }
	public static double belrolio_TaskGetNumber4(tdiproject.Task* p) { return S(p).Numbers[4]; }
	public static void belrolio_TaskSetNumber4(tdiproject.Task* p, double value) { S(p).Numbers[4] = value; S(p).Touch(); }
	public static bool belrolio_TaskGetFlag5(tdiproject.Task* p) { return S(p).Flags[5]; }
	public static void belrolio_TaskSetFlag5(tdiproject.Task* p, bool value) { S(p).Flags[5] = value; S(p).Touch(); }
	public static double belrolio_TaskGetNumber5(tdiproject.Task* p) { return S(p).Numbers[5]; }
	public static void belrolio_TaskSetNumber5(tdiproject.Task* p, double value) { S(p).Numbers[5] = value; S(p).Touch(); }
	public static bool belrolio_TaskGetFlag6(tdiproject.Task* p) { return S(p).Flags[6]; }
	public static void belrolio_TaskSetFlag6(tdiproject.Task* p, bool value) { S(p).Flags[6] = value; S(p).Touch(); }
	public static double belrolio_TaskGetNumber6(tdiproject.Task* p) { return S(p).Numbers[6]; }
	public static void belrolio_TaskSetNumber6(tdiproject.Task* p, double value) { S(p).Numbers[6] = value; S(p).Touch(); }
	public static bool belrolio_TaskGetFlag7(tdiproject.Task* p) { return S(p).Flags[7]; }
	public static void belrolio_TaskSetFlag7(tdiproject.Task* p, bool value) { S(p).Flags[7] = value; S(p).Touch(); }
	public static double belrolio_TaskGetNumber7(tdiproject.Task* p) { return S(p).Numbers[7]; }
	public static void belrolio_TaskSetNumber7(tdiproject.Task* p, double value) { S(p).Numbers[7] = value; S(p).Touch(); }
	public static bool belrolio_TaskGetFlag8(tdiproject.Task* p) { return S(p).Flags[8]; }
	public static void belrolio_TaskSetFlag8(tdiproject.Task* p, bool value) { S(p).Flags[8] = value; S(p).Touch(); }
	public static double belrolio_TaskGetNumber8(tdiproject.Task* p) { return S(p).Numbers[8]; }
	public static void belrolio_TaskSetNumber8(tdiproject.Task* p, double value) { S(p).Numbers[8] = value; S(p).Touch(); }
	public static bool belrolio_TaskGetFlag9(tdiproject.Task* p) { return S(p).Flags[9]; }
	public static void belrolio_TaskSetFlag9(tdiproject.Task* p, bool value) { S(p).Flags[9] = value; S(p).Touch(); }
	public static double belrolio_TaskGetNumber9(tdiproject.Task* p) { return S(p).Numbers[9]; }
	public static void belrolio_TaskSetNumber9(tdiproject.Task* p, double value) { S(p).Numbers[9] = value; S(p).Touch(); }
	public static bool belrolio_TaskGetFlag10(tdiproject.Task* p) { return S(p).Flags[10]; }
	public static void belrolio_TaskSetFlag10(tdiproject.Task* p, bool value) { S(p).Flags[10] = value; S(p).Touch(); }
	public static double belrolio_TaskGetNumber10(tdiproject.Task* p) { return S(p).Numbers[10]; }
	public static void belrolio_TaskSetNumber10(tdiproject.Task* p, double value) { S(p).Numbers[10] = value; S(p).Touch(); }
	public static bool belrolio_TaskGetFlag11(tdiproject.Task* p) { return S(p).Flags[11]; }
	public static void belrolio_TaskSetFlag11(tdiproject.Task* p, bool value) { S(p).Flags[11] = value; S(p).Touch(); }
	public static double belrolio_TaskGetNumber11(tdiproject.Task* p) { return S(p).Numbers[11]; }
	public static void belrolio_TaskSetNumber11(tdiproject.Task* p, double value) { S(p).Numbers[11] = value; S(p).Touch(); }
	public static bool belrolio_TaskGetFlag12(tdiproject.Task* p) { return S(p).Flags[12]; }
	public static void belrolio_TaskSetFlag12(tdiproject.Task* p, bool value) { S(p).Flags[12] = value; S(p).Touch(); }
	public static double belrolio_TaskGetNumber12(tdiproject.Task* p) { return S(p).Numbers[12]; }
	public static void belrolio_TaskSetNumber12(tdiproject.Task* p, double value) { S(p).Numbers[12] = value; S(p).Touch(); }
	public static bool belrolio_TaskGetFlag13(tdiproject.Task* p) { return S(p).Flags[13]; }
	public static void belrolio_TaskSetFlag13(tdiproject.Task* p, bool value) { S(p).Flags[13] = value; S(p).Touch(); }
	public static double belrolio_TaskGetNumber13(tdiproject.Task* p) { return S(p).Numbers[13]; }
	public static void belrolio_TaskSetNumber13(tdiproject.Task* p, double value) { S(p).Numbers[13] = value; S(p).Touch(); }
	public static bool belrolio_TaskGetFlag14(tdiproject.Task* p) { return S(p).Flags[14]; }
	public static void belrolio_TaskSetFlag14(tdiproject.Task* p, bool value) { S(p).Flags[14] = value; S(p).Touch(); }
	public static double belrolio_TaskGetNumber14(tdiproject.Task* p) { return S(p).Numbers[14]; }
	public static void belrolio_TaskSetNumber14(tdiproject.Task* p, double value) { S(p).Numbers[14] = value; S(p).Touch(); }
	public static bool belrolio_TaskGetFlag15(tdiproject.Task* p) { return S(p).Flags[15]; }
	public static void belrolio_TaskSetFlag15(tdiproject.Task* p, bool value) { S(p).Flags[15] = value; S(p).Touch(); }
	public static double belrolio_TaskGetNumber15(tdiproject.Task* p) { return S(p).Numbers[15]; }
	public static void belrolio_TaskSetNumber15(tdiproject.Task* p, double value) { S(p).Numbers[15] = value; S(p).Touch(); }
	public static bool belrolio_TaskGetFlag16(tdiproject.Task* p) { return S(p).Flags[16]; }
	public static void belrolio_TaskSetFlag16(tdiproject.Task* p, bool value) { S(p).Flags[16] = value; S(p).Touch(); }
	public static double belrolio_TaskGetNumber16(tdiproject.Task* p) { return S(p).Numbers[16]; }
	public static void belrolio_TaskSetNumber16(tdiproject.Task* p, double value) { S(p).Numbers[16] = value; S(p).Touch(); }
	public static bool belrolio_TaskGetFlag17(tdiproject.Task* p) { return S(p).Flags[17]; }
	public static void belrolio_TaskSetFlag17(tdiproject.Task* p, bool value) { S(p).Flags[17] = value; S(p).Touch(); }
	public static double belrolio_TaskGetNumber17(tdiproject.Task* p) { return S(p).Numbers[17]; }
	public static void belrolio_TaskSetNumber17(tdiproject.Task* p, double value) { S(p).Numbers[17] = value; S(p).Touch(); }
	public static bool belrolio_TaskGetFlag18(tdiproject.Task* p) { return S(p).Flags[18]; }
	public static void belrolio_TaskSetFlag18(tdiproject.Task* p, bool value) { S(p).Flags[18] = value; S(p).Touch(); }
	public static double belrolio_TaskGetNumber18(tdiproject.Task* p) { return S(p).Numbers[18]; }
	public static void belrolio_TaskSetNumber18(tdiproject.Task* p, double value) { S(p).Numbers[18] = value; S(p).Touch(); }
	public static bool belrolio_TaskGetFlag19(tdiproject.Task* p) { return S(p).Flags[19]; }
	public static void belrolio_TaskSetFlag19(tdiproject.Task* p, bool value) { S(p).Flags[19] = value; S(p).Touch(); }
	public static double belrolio_TaskGetNumber19(tdiproject.Task* p) { return S(p).Numbers[19]; }
	public static void belrolio_TaskSetNumber19(tdiproject.Task* p, double value) { S(p).Numbers[19] = value; S(p).Touch(); }
	public static bool belrolio_TaskGetFlag20(tdiproject.Task* p) { return S(p).Flags[20]; }
	public static void belrolio_TaskSetFlag20(tdiproject.Task* p, bool value) { S(p).Flags[20] = value; S(p).Touch(); }
	public static double belrolio_TaskGetNumber20(tdiproject.Task* p) { return S(p).Numbers[20]; }
	public static void belrolio_TaskSetNumber20(tdiproject.Task* p, double value) { S(p).Numbers[20] = value; S(p).Touch(); }
	/// <summary>
	/// Slot 0 of each cost array backs the unnumbered cost, and every cost setter ends in Costs.
	/// </summary>
	public static void belrolio_TaskSetCostEstimate(tdiproject.Task* p, double value) { S(p).CostsEstimate[0] = value; Costs(p); }
	public static void belrolio_TaskSetCostActual(tdiproject.Task* p, double value) { S(p).CostsActual[0] = value; Costs(p); }
	public static void belrolio_TaskSetCost(tdiproject.Task* p, double value) { S(p).Costs[0] = value; Costs(p); }
	/// <summary>
	/// The unnumbered cost getters ask the project instead of reading slot 0, while the numbered
	/// getters read their array slots directly.
	/// </summary>
	public static double belrolio_TaskGetCost(tdiproject.Task* p) { return S(p).Project.Cost(S(p)); }
	public static double belrolio_TaskGetCostEstimate(tdiproject.Task* p) { return S(p).Project.CostEstimate(S(p)); }
	public static double belrolio_TaskGetCostActual(tdiproject.Task* p) { return S(p).Project.CostActual(S(p)); }
	/// <summary>
	/// Variance is actual minus estimate, so a positive value means over estimate, matching
	/// TaskIsActualOverEstimate.
	/// </summary>
	public static double belrolio_TaskGetCostVariance(tdiproject.Task* p) { return S(p).Project.CostActual(S(p)) - S(p).Project.CostEstimate(S(p)); }
	public static void belrolio_TaskSetCostEstimate1(tdiproject.Task* p, double value) { S(p).CostsEstimate[1] = value; Costs(p); }
	public static void belrolio_TaskSetCostActual1(tdiproject.Task* p, double value) { S(p).CostsActual[1] = value; Costs(p); }
	public static void belrolio_TaskSetCost1(tdiproject.Task* p, double value) { S(p).Costs[1] = value; Costs(p); }
	public static double belrolio_TaskGetCost1(tdiproject.Task* p) { return S(p).Costs[1]; }
	public static double belrolio_TaskGetCostEstimate1(tdiproject.Task* p) { return S(p).CostsEstimate[1]; }
	public static double belrolio_TaskGetCostActual1(tdiproject.Task* p) { return S(p).CostsActual[1]; }
	/// <summary>
	/// For example, an actual of 120 against an estimate of 100 gives a variance of 20.
	/// </summary>
	public static double belrolio_TaskGetCostVariance1(tdiproject.Task* p) { return S(p).CostsActual[1] - S(p).CostsEstimate[1]; }
	public static void belrolio_TaskSetCostEstimate2(tdiproject.Task* p, double value) { S(p).CostsEstimate[2] = value; Costs(p); }
	public static void belrolio_TaskSetCostActual2(tdiproject.Task* p, double value) { S(p).CostsActual[2] = value; Costs(p); }
	public static void belrolio_TaskSetCost2(tdiproject.Task* p, double value) { S(p).Costs[2] = value; Costs(p); }
	public static double belrolio_TaskGetCost2(tdiproject.Task* p) { return S(p).Costs[2]; }
	public static double belrolio_TaskGetCostEstimate2(tdiproject.Task* p) { return S(p).CostsEstimate[2]; }
	public static double belrolio_TaskGetCostActual2(tdiproject.Task* p) { return S(p).CostsActual[2]; }
	public static double belrolio_TaskGetCostVariance2(tdiproject.Task* p) { return S(p).CostsActual[2] - S(p).CostsEstimate[2]; }
	public static void belrolio_TaskSetCostEstimate3(tdiproject.Task* p, double value) { S(p).CostsEstimate[3] = value; Costs(p); }
	public static void belrolio_TaskSetCostActual3(tdiproject.Task* p, double value) { S(p).CostsActual[3] = value; Costs(p); }
	public static void belrolio_TaskSetCost3(tdiproject.Task* p, double value) { S(p).Costs[3] = value; Costs(p); }
	public static double belrolio_TaskGetCost3(tdiproject.Task* p) { return S(p).Costs[3]; }
	public static double belrolio_TaskGetCostEstimate3(tdiproject.Task* p) { return S(p).CostsEstimate[3]; }
	public static double belrolio_TaskGetCostActual3(tdiproject.Task* p) { return S(p).CostsActual[3]; }
	public static double belrolio_TaskGetCostVariance3(tdiproject.Task* p) { return S(p).CostsActual[3] - S(p).CostsEstimate[3]; }
	public static void belrolio_TaskSetCostEstimate4(tdiproject.Task* p, double value) { S(p).CostsEstimate[4] = value; Costs(p); }
	public static void belrolio_TaskSetCostActual4(tdiproject.Task* p, double value) { S(p).CostsActual[4] = value; Costs(p); }
	public static void belrolio_TaskSetCost4(tdiproject.Task* p, double value) { S(p).Costs[4] = value; Costs(p); }
	public static double belrolio_TaskGetCost4(tdiproject.Task* p) { return S(p).Costs[4]; }
	public static double belrolio_TaskGetCostEstimate4(tdiproject.Task* p) { return S(p).CostsEstimate[4]; }
	public static double belrolio_TaskGetCostActual4(tdiproject.Task* p) { return S(p).CostsActual[4]; }
	public static double belrolio_TaskGetCostVariance4(tdiproject.Task* p) { return S(p).CostsActual[4] - S(p).CostsEstimate[4]; }
	public static void belrolio_TaskSetCostEstimate5(tdiproject.Task* p, double value) { S(p).CostsEstimate[5] = value; Costs(p); }
	public static void belrolio_TaskSetCostActual5(tdiproject.Task* p, double value) { S(p).CostsActual[5] = value; Costs(p); }
	public static void belrolio_TaskSetCost5(tdiproject.Task* p, double value) { S(p).Costs[5] = value; Costs(p); }
	public static double belrolio_TaskGetCost5(tdiproject.Task* p) { return S(p).Costs[5]; }
	public static double belrolio_TaskGetCostEstimate5(tdiproject.Task* p) { return S(p).CostsEstimate[5]; }
	public static double belrolio_TaskGetCostActual5(tdiproject.Task* p) { return S(p).CostsActual[5]; }
	public static double belrolio_TaskGetCostVariance5(tdiproject.Task* p) { return S(p).CostsActual[5] - S(p).CostsEstimate[5]; }
	public static void belrolio_TaskSetCostEstimate6(tdiproject.Task* p, double value) { S(p).CostsEstimate[6] = value; Costs(p); }
	public static void belrolio_TaskSetCostActual6(tdiproject.Task* p, double value) { S(p).CostsActual[6] = value; Costs(p); }
	public static void belrolio_TaskSetCost6(tdiproject.Task* p, double value) { S(p).Costs[6] = value; Costs(p); }
	public static double belrolio_TaskGetCost6(tdiproject.Task* p) { return S(p).Costs[6]; }
	public static double belrolio_TaskGetCostEstimate6(tdiproject.Task* p) { return S(p).CostsEstimate[6]; }
	public static double belrolio_TaskGetCostActual6(tdiproject.Task* p) { return S(p).CostsActual[6]; }
	public static double belrolio_TaskGetCostVariance6(tdiproject.Task* p) { return S(p).CostsActual[6] - S(p).CostsEstimate[6]; }
	public static void belrolio_TaskSetCostEstimate7(tdiproject.Task* p, double value) { S(p).CostsEstimate[7] = value; Costs(p); }
	public static void belrolio_TaskSetCostActual7(tdiproject.Task* p, double value) { S(p).CostsActual[7] = value; Costs(p); }
	public static void belrolio_TaskSetCost7(tdiproject.Task* p, double value) { S(p).Costs[7] = value; Costs(p); }
	public static double belrolio_TaskGetCost7(tdiproject.Task* p) { return S(p).Costs[7]; }
	public static double belrolio_TaskGetCostEstimate7(tdiproject.Task* p) { return S(p).CostsEstimate[7]; }
	public static double belrolio_TaskGetCostActual7(tdiproject.Task* p) { return S(p).CostsActual[7]; }
	public static double belrolio_TaskGetCostVariance7(tdiproject.Task* p) { return S(p).CostsActual[7] - S(p).CostsEstimate[7]; }
	public static void belrolio_TaskSetCostEstimate8(tdiproject.Task* p, double value) { S(p).CostsEstimate[8] = value; Costs(p); }
	public static void belrolio_TaskSetCostActual8(tdiproject.Task* p, double value) { S(p).CostsActual[8] = value; Costs(p); }
	public static void belrolio_TaskSetCost8(tdiproject.Task* p, double value) { S(p).Costs[8] = value; Costs(p); }
	public static double belrolio_TaskGetCost8(tdiproject.Task* p) { return S(p).Costs[8]; }
	public static double belrolio_TaskGetCostEstimate8(tdiproject.Task* p) { return S(p).CostsEstimate[8]; }
	public static double belrolio_TaskGetCostActual8(tdiproject.Task* p) { return S(p).CostsActual[8]; }
	public static double belrolio_TaskGetCostVariance8(tdiproject.Task* p) { return S(p).CostsActual[8] - S(p).CostsEstimate[8]; }
	public static void belrolio_TaskSetCostEstimate9(tdiproject.Task* p, double value) { S(p).CostsEstimate[9] = value; Costs(p); }
	public static void belrolio_TaskSetCostActual9(tdiproject.Task* p, double value) { S(p).CostsActual[9] = value; Costs(p); }
	public static void belrolio_TaskSetCost9(tdiproject.Task* p, double value) { S(p).Costs[9] = value; Costs(p); }
	public static double belrolio_TaskGetCost9(tdiproject.Task* p) { return S(p).Costs[9]; }
	public static double belrolio_TaskGetCostEstimate9(tdiproject.Task* p) { return S(p).CostsEstimate[9]; }
	public static double belrolio_TaskGetCostActual9(tdiproject.Task* p) { return S(p).CostsActual[9]; }
	public static double belrolio_TaskGetCostVariance9(tdiproject.Task* p) { return S(p).CostsActual[9] - S(p).CostsEstimate[9]; }
	public static void belrolio_TaskSetCostEstimate10(tdiproject.Task* p, double value) { S(p).CostsEstimate[10] = value; Costs(p); }
	public static void belrolio_TaskSetCostActual10(tdiproject.Task* p, double value) { S(p).CostsActual[10] = value; Costs(p); }
	public static void belrolio_TaskSetCost10(tdiproject.Task* p, double value) { S(p).Costs[10] = value; Costs(p); }
	public static double belrolio_TaskGetCost10(tdiproject.Task* p) { return S(p).Costs[10]; }
	public static double belrolio_TaskGetCostEstimate10(tdiproject.Task* p) { return S(p).CostsEstimate[10]; }
	public static double belrolio_TaskGetCostActual10(tdiproject.Task* p) { return S(p).CostsActual[10]; }
	public static double belrolio_TaskGetCostVariance10(tdiproject.Task* p) { return S(p).CostsActual[10] - S(p).CostsEstimate[10]; }
	/// <summary>
	/// Resource cost setters only stamp the task; no cost pass runs.
	/// </summary>
	public static double belrolio_TaskGetCostResource(tdiproject.Task* p) { return S(p).CostResource; }
	public static void belrolio_TaskSetCostResource(tdiproject.Task* p, double value) { S(p).CostResource = value; S(p).Touch(); }
	public static double belrolio_TaskGetCostResourceActual(tdiproject.Task* p) { return S(p).CostResourceActual; }
	public static void belrolio_TaskSetCostResourceActual(tdiproject.Task* p, double value) { S(p).CostResourceActual = value; S(p).Touch(); }
	public static double belrolio_TaskGetCostResourceEstimate(tdiproject.Task* p) { return S(p).CostResourceEstimate; }
	public static void belrolio_TaskSetCostResourceEstimate(tdiproject.Task* p, double value) { S(p).CostResourceEstimate = value; S(p).Touch(); }
	public static double belrolio_TaskGetCostResourceRemaining(tdiproject.Task* p) { return S(p).CostResourceRemaining; }
	public static void belrolio_TaskSetCostResourceRemaining(tdiproject.Task* p, double value) { S(p).CostResourceRemaining = value; S(p).Touch(); }
	public static double belrolio_TaskGetCostResourceVariance(tdiproject.Task* p) { return S(p).CostResourceActual - S(p).CostResourceEstimate; }
	/// <summary>
	/// These Empty slots follow the layout listed at TaskChangeDuration. The setters stamp the task
	/// but recompute nothing.
	/// </summary>
	public static bool belrolio_TaskIsEmptyDuration(tdiproject.Task* p) { return S(p).Empty[0]; }
	public static void belrolio_TaskSetEmptyDuration(tdiproject.Task* p, bool value) { S(p).Empty[0] = value; S(p).Touch(); }
	public static bool belrolio_TaskIsEmptyDurationEstimate(tdiproject.Task* p) { return S(p).Empty[1]; }
	public static void belrolio_TaskSetEmptyDurationEstimate(tdiproject.Task* p, bool value) { S(p).Empty[1] = value; S(p).Touch(); }
	public static bool belrolio_TaskIsEmptyDurationActual(tdiproject.Task* p) { return S(p).Empty[2]; }
	public static void belrolio_TaskSetEmptyDurationActual(tdiproject.Task* p, bool value) { S(p).Empty[2] = value; S(p).Touch(); }
	public static bool belrolio_TaskIsEmptyDurationRemaining(tdiproject.Task* p) { return S(p).Empty[3]; }
	public static void belrolio_TaskSetEmptyDurationRemaining(tdiproject.Task* p, bool value) { S(p).Empty[3] = value; S(p).Touch(); }
	public static bool belrolio_TaskIsEmptyWork(tdiproject.Task* p) { return S(p).Empty[4]; }
	public static void belrolio_TaskSetEmptyWork(tdiproject.Task* p, bool value) { S(p).Empty[4] = value; S(p).Touch(); }
	public static bool belrolio_TaskIsEmptyWorkEstimate(tdiproject.Task* p) { return S(p).Empty[5]; }
	public static void belrolio_TaskSetEmptyWorkEstimate(tdiproject.Task* p, bool value) { S(p).Empty[5] = value; S(p).Touch(); }
	public static bool belrolio_TaskIsEmptyWorkActual(tdiproject.Task* p) { return S(p).Empty[6]; }
	public static void belrolio_TaskSetEmptyWorkActual(tdiproject.Task* p, bool value) { S(p).Empty[6] = value; S(p).Touch(); }
	public static bool belrolio_TaskIsEmptyWorkRemaining(tdiproject.Task* p) { return S(p).Empty[7]; }
	public static void belrolio_TaskSetEmptyWorkRemaining(tdiproject.Task* p, bool value) { S(p).Empty[7] = value; S(p).Touch(); }
	/// <summary>
	/// Filter results are stored without a stamp or recompute.
	/// </summary>
	public static bool belrolio_TaskIsPassTaskFilter(tdiproject.Task* p) { return S(p).PassTaskFilter; }
	public static void belrolio_TaskSetPassTaskFilter(tdiproject.Task* p, bool value) { S(p).PassTaskFilter = value; }
	public static bool belrolio_TaskIsPassServerTaskFilter(tdiproject.Task* p) { return S(p).PassServerTaskFilter; }
	public static void belrolio_TaskSetPassServerTaskFilter(tdiproject.Task* p, bool value) { S(p).PassServerTaskFilter = value; }
	public static bool belrolio_TaskIsPassResourceFilter(tdiproject.Task* p) { return S(p).PassResourceFilter; }
	public static void belrolio_TaskSetPassResourceFilter(tdiproject.Task* p, bool value) { S(p).PassResourceFilter = value; }
	public static bool belrolio_TaskIsPassServerResourceFilter(tdiproject.Task* p) { return S(p).PassServerResourceFilter; }
	public static void belrolio_TaskSetPassServerResourceFilter(tdiproject.Task* p, bool value) { S(p).PassServerResourceFilter = value; }
	/// <summary>
	/// Estimate and actual dates are stored and stamped but never move the schedule. An invalid
	/// date is stored as MinValue.
	/// </summary>
	public static tdicore.ISODateTime* belrolio_TaskGetDateStartEstimate(tdiproject.Task* p) { TaskState t = S(p); return t.DateOut("DateStartEstimate", t.DateStartEstimate); }
	public static void belrolio_TaskSetDateStartEstimate(tdiproject.Task* p, tdicore.ISODateTime* pDate) { S(p).DateStartEstimate = D(pDate); S(p).Touch(); }
	public static tdicore.ISODateTime* belrolio_TaskGetDateFinishEstimate(tdiproject.Task* p) { TaskState t = S(p); return t.DateOut("DateFinishEstimate", t.DateFinishEstimate); }
	public static void belrolio_TaskSetDateFinishEstimate(tdiproject.Task* p, tdicore.ISODateTime* pDate) { S(p).DateFinishEstimate = D(pDate); S(p).Touch(); }
	public static tdicore.ISODateTime* belrolio_TaskGetDateStartActual(tdiproject.Task* p) { TaskState t = S(p); return t.DateOut("DateStartActual", t.DateStartActual); }
	public static void belrolio_TaskSetDateStartActual(tdiproject.Task* p, tdicore.ISODateTime* pDate) { S(p).DateStartActual = D(pDate); S(p).Touch(); }
	public static tdicore.ISODateTime* belrolio_TaskGetDateFinishActual(tdiproject.Task* p) { TaskState t = S(p); return t.DateOut("DateFinishActual", t.DateFinishActual); }
	public static void belrolio_TaskSetDateFinishActual(tdiproject.Task* p, tdicore.ISODateTime* pDate) { S(p).DateFinishActual = D(pDate); S(p).Touch(); }
	#endregion

	#region Custom texts and dates
	public static char* belrolio_TaskGetText1(tdiproject.Task* p) { TaskState t = S(p); return t.Out("Text1", t.Texts[1]); }
	/// <summary>
	/// A null text is stored as an empty string.
	/// </summary>
	public static void belrolio_TaskSetText1(tdiproject.Task* p, string value) { S(p).Texts[1] = value ?? ""; S(p).Touch(); }
	public static char* belrolio_TaskGetText2(tdiproject.Task* p) { TaskState t = S(p); return t.Out("Text2", t.Texts[2]); }
	public static void belrolio_TaskSetText2(tdiproject.Task* p, string value) { S(p).Texts[2] = value ?? ""; S(p).Touch(); }
	public static char* belrolio_TaskGetText3(tdiproject.Task* p) { TaskState t = S(p); return t.Out("Text3", t.Texts[3]); }
	public static void belrolio_TaskSetText3(tdiproject.Task* p, string value) { S(p).Texts[3] = value ?? ""; S(p).Touch(); }
	public static char* belrolio_TaskGetText4(tdiproject.Task* p) { TaskState t = S(p); return t.Out("Text4", t.Texts[4]); }
	public static void belrolio_TaskSetText4(tdiproject.Task* p, string value) { S(p).Texts[4] = value ?? ""; S(p).Touch(); }
	public static char* belrolio_TaskGetText5(tdiproject.Task* p) { TaskState t = S(p); return t.Out("Text5", t.Texts[5]); }
	public static void belrolio_TaskSetText5(tdiproject.Task* p, string value) { S(p).Texts[5] = value ?? ""; S(p).Touch(); }
	public static char* belrolio_TaskGetText6(tdiproject.Task* p) { TaskState t = S(p); return t.Out("Text6", t.Texts[6]); }
	public static void belrolio_TaskSetText6(tdiproject.Task* p, string value) { S(p).Texts[6] = value ?? ""; S(p).Touch(); }
	public static char* belrolio_TaskGetText7(tdiproject.Task* p) { TaskState t = S(p); return t.Out("Text7", t.Texts[7]); }
	public static void belrolio_TaskSetText7(tdiproject.Task* p, string value) { S(p).Texts[7] = value ?? ""; S(p).Touch(); }
	public static char* belrolio_TaskGetText8(tdiproject.Task* p) { TaskState t = S(p); return t.Out("Text8", t.Texts[8]); }
	public static void belrolio_TaskSetText8(tdiproject.Task* p, string value) { S(p).Texts[8] = value ?? ""; S(p).Touch(); }
	public static char* belrolio_TaskGetText9(tdiproject.Task* p) { TaskState t = S(p); return t.Out("Text9", t.Texts[9]); }
	public static void belrolio_TaskSetText9(tdiproject.Task* p, string value) { S(p).Texts[9] = value ?? ""; S(p).Touch(); }
	public static char* belrolio_TaskGetText10(tdiproject.Task* p) { TaskState t = S(p); return t.Out("Text10", t.Texts[10]); }
	public static void belrolio_TaskSetText10(tdiproject.Task* p, string value) { S(p).Texts[10] = value ?? ""; S(p).Touch(); }
	public static char* belrolio_TaskGetText11(tdiproject.Task* p) { TaskState t = S(p); return t.Out("Text11", t.Texts[11]); }
	public static void belrolio_TaskSetText11(tdiproject.Task* p, string value) { S(p).Texts[11] = value ?? ""; S(p).Touch(); }
	public static char* belrolio_TaskGetText12(tdiproject.Task* p) { TaskState t = S(p); return t.Out("Text12", t.Texts[12]); }
	public static void belrolio_TaskSetText12(tdiproject.Task* p, string value) { S(p).Texts[12] = value ?? ""; S(p).Touch(); }
	public static char* belrolio_TaskGetText13(tdiproject.Task* p) { TaskState t = S(p); return t.Out("Text13", t.Texts[13]); }
	public static void belrolio_TaskSetText13(tdiproject.Task* p, string value) { S(p).Texts[13] = value ?? ""; S(p).Touch(); }
	public static char* belrolio_TaskGetText14(tdiproject.Task* p) { TaskState t = S(p); return t.Out("Text14", t.Texts[14]); }
	public static void belrolio_TaskSetText14(tdiproject.Task* p, string value) { S(p).Texts[14] = value ?? ""; S(p).Touch(); }
	public static char* belrolio_TaskGetText15(tdiproject.Task* p) { TaskState t = S(p); return t.Out("Text15", t.Texts[15]); }
	public static void belrolio_TaskSetText15(tdiproject.Task* p, string value) { S(p).Texts[15] = value ?? ""; S(p).Touch(); }
	public static char* belrolio_TaskGetText16(tdiproject.Task* p) { TaskState t = S(p); return t.Out("Text16", t.Texts[16]); }
	public static void belrolio_TaskSetText16(tdiproject.Task* p, string value) { S(p).Texts[16] = value ?? ""; S(p).Touch(); }
	public static char* belrolio_TaskGetText17(tdiproject.Task* p) { TaskState t = S(p); return t.Out("Text17", t.Texts[17]); }
	public static void belrolio_TaskSetText17(tdiproject.Task* p, string value) { S(p).Texts[17] = value ?? ""; S(p).Touch(); }
	public static char* belrolio_TaskGetText18(tdiproject.Task* p) { TaskState t = S(p); return t.Out("Text18", t.Texts[18]); }
	public static void belrolio_TaskSetText18(tdiproject.Task* p, string value) { S(p).Texts[18] = value ?? ""; S(p).Touch(); }
	public static char* belrolio_TaskGetText19(tdiproject.Task* p) { TaskState t = S(p); return t.Out("Text19", t.Texts[19]); }
	public static void belrolio_TaskSetText19(tdiproject.Task* p, string value) { S(p).Texts[19] = value ?? ""; S(p).Touch(); }
	public static char* belrolio_TaskGetText20(tdiproject.Task* p) { TaskState t = S(p); return t.Out("Text20", t.Texts[20]); }
	public static void belrolio_TaskSetText20(tdiproject.Task* p, string value) { S(p).Texts[20] = value ?? ""; S(p).Touch(); }
	public static char* belrolio_TaskGetText21(tdiproject.Task* p) { TaskState t = S(p); return t.Out("Text21", t.Texts[21]); }
	public static void belrolio_TaskSetText21(tdiproject.Task* p, string value) { S(p).Texts[21] = value ?? ""; S(p).Touch(); }
	public static char* belrolio_TaskGetText22(tdiproject.Task* p) { TaskState t = S(p); return t.Out("Text22", t.Texts[22]); }
	public static void belrolio_TaskSetText22(tdiproject.Task* p, string value) { S(p).Texts[22] = value ?? ""; S(p).Touch(); }
	public static char* belrolio_TaskGetText23(tdiproject.Task* p) { TaskState t = S(p); return t.Out("Text23", t.Texts[23]); }
	public static void belrolio_TaskSetText23(tdiproject.Task* p, string value) { S(p).Texts[23] = value ?? ""; S(p).Touch(); }
	public static char* belrolio_TaskGetText24(tdiproject.Task* p) { TaskState t = S(p); return t.Out("Text24", t.Texts[24]); }
	public static void belrolio_TaskSetText24(tdiproject.Task* p, string value) { S(p).Texts[24] = value ?? ""; S(p).Touch(); }
	public static char* belrolio_TaskGetText25(tdiproject.Task* p) { TaskState t = S(p); return t.Out("Text25", t.Texts[25]); }
	public static void belrolio_TaskSetText25(tdiproject.Task* p, string value) { S(p).Texts[25] = value ?? ""; S(p).Touch(); }
	public static char* belrolio_TaskGetText26(tdiproject.Task* p) { TaskState t = S(p); return t.Out("Text26", t.Texts[26]); }
	public static void belrolio_TaskSetText26(tdiproject.Task* p, string value) { S(p).Texts[26] = value ?? ""; S(p).Touch(); }
	public static char* belrolio_TaskGetText27(tdiproject.Task* p) { TaskState t = S(p); return t.Out("Text27", t.Texts[27]); }
	public static void belrolio_TaskSetText27(tdiproject.Task* p, string value) { S(p).Texts[27] = value ?? ""; S(p).Touch(); }
	public static char* belrolio_TaskGetText28(tdiproject.Task* p) { TaskState t = S(p); return t.Out("Text28", t.Texts[28]); }
	public static void belrolio_TaskSetText28(tdiproject.Task* p, string value) { S(p).Texts[28] = value ?? ""; S(p).Touch(); }
	public static char* belrolio_TaskGetText29(tdiproject.Task* p) { TaskState t = S(p); return t.Out("Text29", t.Texts[29]); }
	public static void belrolio_TaskSetText29(tdiproject.Task* p, string value) { S(p).Texts[29] = value ?? ""; S(p).Touch(); }
	public static char* belrolio_TaskGetText30(tdiproject.Task* p) { TaskState t = S(p); return t.Out("Text30", t.Texts[30]); }
	public static void belrolio_TaskSetText30(tdiproject.Task* p, string value) { S(p).Texts[30] = value ?? ""; S(p).Touch(); }
	/// <summary>
	/// Custom dates are stored and stamped only, and an invalid date becomes MinValue.
	/// </summary>
	public static void belrolio_TaskSetDate1(tdiproject.Task* p, tdicore.ISODateTime* pDate) { S(p).Dates[1] = D(pDate); S(p).Touch(); }
	public static void belrolio_TaskSetDate2(tdiproject.Task* p, tdicore.ISODateTime* pDate) { S(p).Dates[2] = D(pDate); S(p).Touch(); }
	public static void belrolio_TaskSetDate3(tdiproject.Task* p, tdicore.ISODateTime* pDate) { S(p).Dates[3] = D(pDate); S(p).Touch(); }
	public static void belrolio_TaskSetDate4(tdiproject.Task* p, tdicore.ISODateTime* pDate) { S(p).Dates[4] = D(pDate); S(p).Touch(); }
	public static void belrolio_TaskSetDate5(tdiproject.Task* p, tdicore.ISODateTime* pDate) { S(p).Dates[5] = D(pDate); S(p).Touch(); }
	public static void belrolio_TaskSetDate6(tdiproject.Task* p, tdicore.ISODateTime* pDate) { S(p).Dates[6] = D(pDate); S(p).Touch(); }
	public static void belrolio_TaskSetDate7(tdiproject.Task* p, tdicore.ISODateTime* pDate) { S(p).Dates[7] = D(pDate); S(p).Touch(); }
	public static void belrolio_TaskSetDate8(tdiproject.Task* p, tdicore.ISODateTime* pDate) { S(p).Dates[8] = D(pDate); S(p).Touch(); }
	public static void belrolio_TaskSetDate9(tdiproject.Task* p, tdicore.ISODateTime* pDate) { S(p).Dates[9] = D(pDate); S(p).Touch(); }
	public static void belrolio_TaskSetDate10(tdiproject.Task* p, tdicore.ISODateTime* pDate) { S(p).Dates[10] = D(pDate); S(p).Touch(); }
	#endregion

	#region Outline and identity
	public static char* belrolio_TaskGetWBS(tdiproject.Task* p) { TaskState t = S(p); return t.Out("WBS", t.WBS); }
	/// <summary>
	/// The stored WBS is separate from the one built by TaskGetWBSDefault; a null value is stored
	/// as empty.
	/// </summary>
	public static void belrolio_TaskSetWBS(tdiproject.Task* p, string value) { S(p).WBS = value ?? ""; S(p).Touch(); }

	/// <summary>
	/// The outline number: the ordinals (from 1) of the task and its summaries below the root,
	/// joined by dots, each padded to the given width ("1.2.3", or "001.002.003" to sort as text).
	/// </summary>
	public static char* belrolio_TaskGetWBSDefault(tdiproject.Task* p, int width)
	{
		TaskState task = S(p);
		string wbs = "";
		// The loop stops at the task whose Parent is null, so the root adds no number and a task
		// without a parent gets an empty string.
		for (TaskState t = task; t != null && t.Parent != null; t = t.Parent)
		{
			// Each step prepends, so the outermost number comes first. For example, ordinals 0, 1
			// and 2 from the top level down give "1.2.3", or "001.002.003" with a width of 3.
			// PadLeft never truncates, so digits wider than the width stay whole, and a width of 0
			// or less adds no padding.
			wbs = (t.Ordinal + 1).ToString().PadLeft(width, '0') + ((wbs.Length > 0) ? "." + wbs : "");
		}
		// The key includes the width, so each width has its own key.
		return task.Out("WBSDefault" + width, wbs);
	}

	/// <summary>
	/// The ID of the task's next (direction 1) or previous (-1) sibling; empty at the end.
	/// </summary>
	public static char* belrolio_TaskGetSiblingID(tdiproject.Task* p, int direction)
	{
		TaskState task = S(p);
		// Direction is added as a plain offset, so values other than 1 and -1 also work. For
		// example, a task at ordinal 0 with direction -1 gets -1, which fails the range test and
		// yields empty.
		int ordinal = task.Ordinal + direction;
		bool has = task.Parent != null && ordinal >= 0 && ordinal < task.Parent.Children.Count;
		// The key includes the direction, so the next and previous sibling IDs have different
		// keys.
		return task.Out("SiblingID" + direction, has ? task.Parent.Children[ordinal].ID : "");
	}

	/// <summary>
	/// The name is stored, with null as empty, and the task is stamped; the completion date is not
	/// touched.
	/// </summary>
	public static void belrolio_BaseSetCompletedBy(tdiproject.Task* p, string value) { S(p).CompletedBy = value ?? ""; S(p).Touch(); }

	/// <summary>
	/// Puts the task on another time table and reschedules it through that one.
	/// </summary>
	public static void belrolio_TaskSetTimeTableID(tdiproject.Task* p, string pTimeTableID) { S(p).TimeTableID = pTimeTableID ?? ""; Changed(p); }
	#endregion

	#region My work
	/// <summary>
	/// The assignment of the project's current resource to the task, or null.
	/// </summary>
	private static LinkState MyAssignment(tdiproject.Task* p)
	{
		// The current resource comes from the project, and the match is by reference against each
		// assignment's Source.
		ResourceState me = S(p).Project.CurrentResource;
		// FirstOrDefault takes the first matching assignment and yields null when there is none.
		return S(p).Project.Assignments(S(p)).FirstOrDefault(l => l.Source == me);
	}

	/// <summary>
	/// Returns 0 when the current resource has no assignment to this task.
	/// </summary>
	public static int belrolio_TaskGetMyWork(tdiproject.Task* p) { LinkState mine = MyAssignment(p); return (mine == null) ? 0 : mine.Work; }
	public static int belrolio_TaskGetMyWorkEstimate(tdiproject.Task* p) { return S(p).MyWorkEstimate; }
	public static int belrolio_TaskGetMyWorkActual(tdiproject.Task* p) { return S(p).MyWorkActual; }

	/// <summary>
	/// The working time from the start to now, at most the duration; none before the start.
	/// </summary>
	public static int belrolio_TaskGetElapsedTime(tdiproject.Task* p)
	{
		TaskState task = S(p);
		// Now is the local clock and is compared with the stored dates as they are.
		DateTime now = DateTime.Now;
		if (now <= task.Start)
		{
			return 0;
		}
		// The end is capped at the finish. For example, with a start at Mon 9:00, a finish at Mon
		// 17:00 and now at Mon 11:00, the result is the working time from 9:00 to 11:00; on
		// Tuesday it is the working time from 9:00 to 17:00.
		return task.TimeTable.WorkingBetween(task.Start, (now < task.Finish) ? now : task.Finish);
	}
	#endregion
}
