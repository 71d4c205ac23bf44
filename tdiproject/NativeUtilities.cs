/*
 * Lets the project controller build and change project items through raw pointers. Each method
 * turns its Task*, Link*, Resource*, TimeSheet* or Project* into the state object that Module1.Of
 * returns for it (T does this for tasks), changes that object and calls Touch on what it changed.
 * Most structural changes then end with ComputeAll on the owning ProjectState, so outline,
 * schedule, work and costs are computed again in one pass. New items are adopted by the project
 * first and only then filled in. Some setters instead pass the call on to methods of the native
 * structs or to the tddll and tdihistory entry points, and add no Touch or recompute of their own.
 */
using System;
using System.Linq;

namespace tdiproject
{
	/// <summary>
	/// The engine helpers the project controller builds and changes items with: create tasks,
	/// links, time sheets and time tables, assign successors and resources, indent and outdent,
	/// compute the outline and the project, copy schedules to estimates or actuals, and undo a
	/// transaction from the history.
	/// </summary>
	internal static unsafe class NativeUtilities
	{
		/// <summary>
		/// Returns the TaskState that Module1.Of gives for a task pointer; every task method below
		/// reaches its task through this helper.
		/// </summary>
		private static TaskState T(Task* p)
		{
			return Module1.Of<TaskState>(p);
		}

		#region Items
		/// <summary>
		/// Only the pointer type changes, so the same address can later be resolved again as a
		/// BaseState by the methods that take Base*.
		/// </summary>
		public static Base* GetBase(Task* p) { return (Base*)p; }
		public static Base* GetBase(Resource* p) { return (Base*)p; }
		/// <summary>
		/// The type is read from the BaseState; callers of FindTask use it to tell a task from the
		/// other kinds of item Find can return.
		/// </summary>
		public static Base.TYPES GetTaskType(Base* p) { return Module1.Of<BaseState>(p).Type; }

		/// <summary>
		/// The live task with the ID, as a Base*; null when there is none (other items are found
		/// too, and told apart by GetTaskType).
		/// </summary>
		public static Base* FindTask(Project* pProject, string id)
		{
			// Find is not limited to tasks: CreateResource uses the same call to find resources,
			// so the result can be any kind of item.
			BaseState item = Module1.Of<ProjectState>(pProject).Find(id);
			// Null when no item has the ID; otherwise the item's own Self pointer, whatever its
			// kind.
			return (item == null) ? null : (Base*)item.Self;
		}

		/// <summary>
		/// A new task under the parent, starting at the given date-time (the next working moment
		/// of the parent's time table), not yet placed in the outline.
		/// </summary>
		public static Task* CreateTask(Project* pProject, Base* pParent, tdicore.ISODateTime* pDateStart)
		{
			ProjectState project = Module1.Of<ProjectState>(pProject);
			// A parent that does not resolve to a TaskState falls back to the project root, so a
			// new task always has a task parent.
			TaskState parent = (Module1.Of<BaseState>(pParent) as TaskState) ?? project.Root;
			TaskState task = new TaskState(project);
			// CreateID later replaces this empty ID with a GUID string; until then the task has no
			// usable ID.
			task.ID = "";
			// The task joins the project's items here but is not put among any parent's children;
			// SetOrdinal or AddLastTask does that later.
			project.Adopt(task, null);
			// The task takes the parent's time table by ID, so the start, the default duration and
			// the finish below are all measured on that table.
			task.TimeTableID = parent.TimeTable.ID;
			tdicore.ISODateTimeState start = Module1.Of<tdicore.ISODateTimeState>(pDateStart);
			// A missing or invalid start falls back to the current clock time; either way
			// NextWorking moves the value to the table's next working moment.
			task.Start = task.TimeTable.NextWorking((start != null && start.IsValid) ? start.ToDateTime() : DateTime.Now);
			task.Parent = parent;
			// The default duration is one working day of the table, and ComputeFinish runs only
			// after both Start and Duration hold their final values.
			task.Duration = task.TimeTable.WorkingPerDay;
			task.ComputeFinish();
			return (Task*)task.Self;
		}

		/// <summary>
		/// Places a task among its parent's children at the ordinal (clamped).
		/// </summary>
		public static void SetOrdinal(Task* pTask, Task* pParent, int ordinal)
		{
			TaskState task = T(pTask);
			TaskState parent = T(pParent);
			// A negative ordinal means last: it becomes the parent's current child count, so -1
			// under a parent with three children gives index 3. Any other value is passed to Move
			// unchanged.
			task.Project.Move(task, parent, (ordinal < 0) ? parent.Children.Count : ordinal);
		}

		/// <summary>
		/// Makes sure the task is in the outline: last under its parent when it is not placed yet.
		/// </summary>
		public static void AddLastTask(Project* pProject, Task* pTask)
		{
			TaskState task = T(pTask);
			// A task with no parent set goes under the project root.
			TaskState parent = task.Parent ?? task.Project.Root;
			// The move happens only when the task is not yet among the parent's children, so a
			// second call neither adds it twice nor changes its place.
			if (!parent.Children.Contains(task))
			{
				task.Project.Move(task, parent, parent.Children.Count);
			}
		}

		/// <summary>
		/// A milestone gets zero duration and its finish is computed again; SetTask below only
		/// clears the flag and leaves that zero duration in place.
		/// </summary>
		public static void SetMilestone(Task* pTask) { T(pTask).Milestone = true; T(pTask).Duration = 0; T(pTask).ComputeFinish(); }
		public static void SetTask(Task* pTask) { T(pTask).Milestone = false; }

		/// <summary>
		/// The estimate of a new task is also its scheduled duration.
		/// </summary>
		public static void SetDurationEstimate(Task* pTask, tdicore.Duration* pDuration)
		{
			TaskState task = T(pTask);
			tdicore.DurationState duration = Module1.Of<tdicore.DurationState>(pDuration);
			// Estimate and scheduled duration get the same seconds and the format comes along, so
			// a 2-day estimate also schedules 2 days; ComputeFinish then moves the finish to
			// match.
			task.DurationEstimate = duration.Seconds;
			task.Duration = duration.Seconds;
			task.DurationFormat = duration.Format;
			task.ComputeFinish();
		}

		/// <summary>
		/// Schedules the project after a task was placed; with visibleOnly, only the ordinals.
		/// </summary>
		public static void ComputeTaskOutline(Project* pProject, Task* pTask, bool visibleOnly)
		{
			ProjectState project = Module1.Of<ProjectState>(pProject);
			// Ordinals are always renumbered; the full schedule is computed only when visibleOnly
			// is false.
			project.ComputeProjectOrdinals();
			if (!visibleOnly)
			{
				project.ComputeSchedule();
			}
		}

		/// <summary>
		/// Recomputes the whole project from its tasks: outline, schedule, work, costs, status.
		/// </summary>
		public static void ComputeProjectByTask(Project* pProject)
		{
			// The same full recompute that most changes in this class end with.
			Module1.Of<ProjectState>(pProject).ComputeAll();
		}

		/// <summary>
		/// A task without an ID gets a new one.
		/// </summary>
		public static void CreateID(Task* pTask)
		{
			// An existing ID is kept, so repeated calls are harmless; only a null or empty ID is
			// replaced by a new GUID string.
			if (string.IsNullOrEmpty(T(pTask).ID))
			{
				T(pTask).ID = Guid.NewGuid().ToString();
			}
		}

		/// <summary>
		/// A negative by adds one to the version; any other value, zero included, becomes the
		/// version. With version 4, by = -1 gives 5 and by = 9 gives 9.
		/// </summary>
		public static void BumpVersion(Task* p, int by) { BaseState item = T(p); item.Version = (by < 0) ? item.Version + 1 : by; }
		/// <summary>
		/// Same rule for links: a negative by counts up by one, any other value is stored as it is.
		/// </summary>
		public static void BumpVersion(Link* p, int by) { BaseState item = Module1.Of<LinkState>(p); item.Version = (by < 0) ? item.Version + 1 : by; }
		/// <summary>
		/// Only marks the task as changed; nothing is recomputed.
		/// </summary>
		public static void ComputeBeenModified(Task* p) { T(p).Touch(); }

		/// <summary>
		/// Indent and outdent are both left to the project, and neither is followed by a recompute
		/// here.
		/// </summary>
		public static void IndentTask(Task* pTask) { T(pTask).Project.Indent(T(pTask)); }
		public static void OutdentTask(Task* pTask) { T(pTask).Project.Outdent(T(pTask)); }

		public static Link* CreateLink(Project* pProject)
		{
			ProjectState project = Module1.Of<ProjectState>(pProject);
			// The link is adopted with no ID and has no ends yet; AssignSuccessor or
			// AssignResource connects it to items afterwards.
			return (Link*)project.Adopt(new LinkState(project), null).Self;
		}

		public static void RemoveLink(Project* pProject, Link* pLink)
		{
			ProjectState project = Module1.Of<ProjectState>(pProject);
			// The link leaves the project before ComputeAll, so the recompute no longer sees it.
			project.Remove(Module1.Of<LinkState>(pLink));
			project.ComputeAll();
		}

		public static TimeSheet* CreateTimeSheet(Project* pProject)
		{
			ProjectState project = Module1.Of<ProjectState>(pProject);
			// Adopted with no ID, like new links; the caller fills in the sheet afterwards.
			return (TimeSheet*)project.Adopt(new TimeSheetState(project), null).Self;
		}

		public static TimeTable* CreateTimeTable(Project* pProject)
		{
			ProjectState project = Module1.Of<ProjectState>(pProject);
			// Adopted with no ID; the new table is not given to any task until SetTimeTable is
			// called with it.
			return (TimeTable*)project.Adopt(new TimeTableState(project), null).Self;
		}

		/// <summary>
		/// The project-wide change is left to the Project's own ChangeTimeTable, unlike the task
		/// overload below, which sets the IDs itself.
		/// </summary>
		public static void SetTimeTable(Project* pProject, TimeTable* pTimeTable)
		{
			((Project*)pProject)->ChangeTimeTable(pTimeTable);
		}

		/// <summary>
		/// Gives the task and the tasks below it the time table; their dates follow.
		/// </summary>
		public static void SetTimeTable(Task* pTask, TimeTable* pTimeTable)
		{
			TaskState task = T(pTask);
			// Only the table's ID is stored on each task; the TimeTableState itself stays with the
			// project.
			string id = Module1.Of<TimeTableState>(pTimeTable).ID;
			// Lineage covers the task and the items below it; OfType keeps just the tasks among
			// them.
			foreach (TaskState t in task.Project.Lineage(task).OfType<TaskState>())
			{
				t.TimeTableID = id;
				// Each finish is first computed on the new table, and the single ComputeAll after
				// the loop then reschedules across dependencies.
				t.ComputeFinish();
				t.Touch();
			}
			task.Project.ComputeAll();
		}

		/// <summary>
		/// A new resource with the ID (a new one when none is given), or the resource that already
		/// has it, with the given e-mail, time table and server and desktop IDs.
		/// </summary>
		public static Resource* CreateResource(Project* pProject, string id, string timeTableID, string email, string serverID, string desktopID)
		{
			ProjectState project = Module1.Of<ProjectState>(pProject);
			// An item found by the ID is reused only if it is a resource; when the ID finds no
			// resource, a new one is adopted under that ID.
			ResourceState resource = project.Find(id) as ResourceState;
			if (resource == null)
			{
				resource = (ResourceState)project.Adopt(new ResourceState(project), id);
			}
			// Null arguments become empty strings, so every field is overwritten even on an
			// existing resource; a field cannot be left as it was.
			resource.TimeTableID = timeTableID ?? "";
			resource.Email = email ?? "";
			resource.ServerID = serverID ?? "";
			resource.DesktopID = desktopID ?? "";
			resource.Touch();
			return (Resource*)resource.Self;
		}

		/// <summary>
		/// Removes an item with what hangs on it (see ProjectState.Remove) and reschedules.
		/// </summary>
		public static void RemoveItem(Project* pProject, Base* pItem)
		{
			ProjectState project = Module1.Of<ProjectState>(pProject);
			// Removal comes before ComputeAll, so the recompute sees the project without the item.
			project.Remove(Module1.Of<BaseState>(pItem));
			project.ComputeAll();
		}

		/// <summary>
		/// Adds copies of the items of a record set under the parent at the ordinal (-1 last).
		/// </summary>
		public static void AddRecordSet(Project* pProject, Task* pParent, int ordinal, tdipresto.RecordSet* pRecordSet)
		{
			// The ordinal is passed through as given; the project's AddRecordSet places the copies
			// under the parent.
			Module1.Of<ProjectState>(pProject).AddRecordSet(pRecordSet, T(pParent), ordinal);
		}

		public static void AddAssociation(Base* pItem, string id)
		{
			BaseState item = Module1.Of<BaseState>(pItem);
			// Each ID is held once, and Touch runs only when the list really grows, so a repeated
			// add leaves the item unmarked.
			if (!item.Associations.Contains(id))
			{
				item.Associations.Add(id);
				item.Touch();
			}
		}

		public static void RemoveAssociation(Base* pItem, string id)
		{
			BaseState item = Module1.Of<BaseState>(pItem);
			// Remove returns false when the ID was not there, and then the item is not touched.
			if (item.Associations.Remove(id))
			{
				item.Touch();
			}
		}

		public static void ComputeOverbookedTasksAndResources(System.Collections.Generic.List<IntPtr> pProjects)
		{
			// Every IntPtr is resolved to its ProjectState, and all the projects are handed over
			// together in one call.
			ProjectState.ComputeOverbookedTasksAndResources(pProjects.Select(p => Module1.Of<ProjectState>((void*)p)).ToList());
		}

		/// <summary>
		/// These store the resolved BaseState objects, not the pointers; ReportedToActuals matches
		/// sheets to tasks and to resources by these references.
		/// </summary>
		public static void SetResource(TimeSheet* pTimeSheet, Base* pResource) { Module1.Of<TimeSheetState>(pTimeSheet).Resource = Module1.Of<BaseState>(pResource); }
		public static void SetTask(TimeSheet* pTimeSheet, Base* pTask) { Module1.Of<TimeSheetState>(pTimeSheet).Task = Module1.Of<BaseState>(pTask); }

		/// <summary>
		/// Removes every item but the root and (with keepTimeTables) the time tables.
		/// </summary>
		public static void ClearProject(Project* pProject, bool keepTimeTables)
		{
			ProjectState project = Module1.Of<ProjectState>(pProject);
			// keepTimeTables decides whether the time tables survive the clear, and ComputeAll
			// then runs on whatever is left.
			project.Clear(keepTimeTables);
			project.ComputeAll();
		}
		#endregion

		#region Links
		public static Link.LINKTYPES GetLinkType(Link* p) { return Module1.Of<LinkState>(p).LinkType; }

		/// <summary>
		/// Makes the link a dependency of pSource on pSink (pSink is the predecessor) and moves the
		/// successor; with validate, a link that would close a cycle or join a task to its own
		/// summary is refused.
		/// </summary>
		public static bool AssignSuccessor(Link* pLink, Task* pSink, Task* pSource, Link.LINKTYPES type, Link.LINKSUBTYPES subType, tdicore.Duration* pLag, bool validate)
		{
			LinkState link = Module1.Of<LinkState>(pLink);
			// With validate, the native Link method both checks and connects the link, and its
			// result is returned as it stands; none of the assignments below run.
			if (validate)
			{
				return pLink->Link((Base*)pSink, (Base*)pSource, type, subType, pLag);
			}
			link.LinkType = type;
			link.SubType = subType;
			// A null lag counts as zero seconds.
			link.Lag = (pLag == null) ? 0 : Module1.Of<tdicore.DurationState>(pLag).Seconds;
			// Sink is the predecessor and Source the successor, so swapping the two task arguments
			// reverses the dependency.
			link.Sink = T(pSink);
			link.Source = T(pSource);
			// This path always returns true and ends with a full recompute that includes the new
			// link.
			link.Connected = true;
			link.Project.ComputeAll();
			return true;
		}

		public static void SetSubType(Link* pLink, Link.LINKSUBTYPES subType) { pLink->SetSubType(subType); }

		public static void SetLag(Link* pLink, tdicore.Duration* pLag)
		{
			LinkState link = Module1.Of<LinkState>(pLink);
			// No recompute follows here; the new lag takes effect on the next ComputeLevel or
			// other full recompute.
			link.Lag = Module1.Of<tdicore.DurationState>(pLag).Seconds;
			link.Touch();
		}

		/// <summary>
		/// Reschedules the successor of a dependency.
		/// </summary>
		public static void ComputeLevel(Link* pLink)
		{
			// The whole project is recomputed, not only the successor of this link.
			Module1.Of<LinkState>(pLink).Project.ComputeAll();
		}
		#endregion

		#region Assignments
		public static void AssignResource(Link* pLink, Task* pTask, Resource* pResource, double hourlyRate, double units)
		{
			// The task comes first and the resource second; the native Link overload with a rate
			// and units makes the assignment.
			pLink->Link((Base*)pTask, (Base*)pResource, hourlyRate, units);
		}

		public static Link* FindAssignment(Task* pTask, Resource* pResource)
		{
			// The lookup goes from the resource's side; null means the resource has no assignment
			// to this task.
			LinkState link = Resource.AssignmentOf(Module1.Of<ResourceState>(pResource), T(pTask));
			return (link == null) ? null : (Link*)link.Self;
		}

		public static Link* FindAssignment(Project* pProject, Base* pResource, Base* pTask)
		{
			// An item that is not a resource gives null without any lookup.
			ResourceState resource = Module1.Of<BaseState>(pResource) as ResourceState;
			LinkState link = (resource == null) ? null : Resource.AssignmentOf(resource, Module1.Of<BaseState>(pTask));
			return (link == null) ? null : (Link*)link.Self;
		}

		public static void ClearResourceAssignments(Project* pProject, Base* pResource)
		{
			ProjectState project = Module1.Of<ProjectState>(pProject);
			BaseState resource = Module1.Of<BaseState>(pResource);
			// Only assignment links whose Source is this resource are removed, and dependencies
			// stay. ToList takes a snapshot first, so the removals do not change the sequence
			// being walked.
			foreach (LinkState link in project.Links.Where(l => l.IsAssignment && l.Source == resource).ToList())
			{
				project.Remove(link);
			}
			project.ComputeAll();
		}

		/// <summary>
		/// These setters go straight to the native Link and Resource methods and add no Touch or
		/// recompute here.
		/// </summary>
		public static void SetUnits(Link* pLink, double units) { pLink->SetUnits(units); }
		public static void SetHourlyRate(Link* pLink, double rate) { pLink->SetHourlyRate(rate); }
		public static void SetHourlyRate(Resource* pResource, double rate) { pResource->SetHourlyRate(rate); }
		public static void SetHourlyRate(Resource* pResource, Link* pLink, double rate) { pResource->SetHourlyRate(pLink, rate); }
		public static void SetEffort(Resource* pResource, double effort) { pResource->SetLevelOfEffort(effort); }
		public static void SetEffort(Resource* pResource, Task* pTask, double units) { pResource->SetLevelOfEffort(pTask, units); }
		public static void SetRole(Resource* pResource, Resource.RESOURCETYPES role) { pResource->SetRole(role); }
		#endregion

		#region Estimates and actuals
		private static System.Collections.Generic.IEnumerable<TaskState> Leaves(ProjectState project, Task* pTask)
		{
			// Leaves are the outline's non-summary tasks, with the root left out.
			System.Collections.Generic.IEnumerable<TaskState> tasks = project.Outline().Where(t => !t.IsSummary && t != project.Root);
			// A null task stands for the whole project.
			if (pTask == null)
			{
				return tasks.ToList();
			}
			TaskState task = T(pTask);
			// Otherwise the task itself when it is a leaf, plus its leaf descendants; for a
			// summary with two subtasks, that is the two subtasks. ToList fixes the set before
			// callers change the tasks.
			return tasks.Where(t => t == task || task.IsAncestorOf(t)).ToList();
		}

		/// <summary>
		/// The schedule becomes the estimate: dates, duration, work and costs.
		/// </summary>
		public static void ScheduleToEstimates(Project* pProject) { ScheduleToEstimates(pProject, null); }

		public static void ScheduleToEstimates(Project* pProject, Task* pTask)
		{
			ProjectState project = Module1.Of<ProjectState>(pProject);
			// Only leaf tasks are written here; summaries get no direct copy.
			foreach (TaskState task in Leaves(project, pTask))
			{
				task.DateStartEstimate = task.Start;
				task.DateFinishEstimate = task.Finish;
				task.DurationEstimate = task.Duration;
				task.WorkEstimate = task.Work;
				// Only cost slot 0 is copied; the numbered slots 1 to 10 keep their estimates.
				task.CostsEstimate[0] = task.Costs[0];
				foreach (LinkState assignment in project.Assignments(task))
				{
					// Each assignment of the task gets its own work estimate as well as the task
					// totals.
					assignment.WorkEstimate = assignment.Work;
				}
				// Tasks are only touched inside the loop; ComputeAll runs once, after all of them.
				task.Touch();
			}
			project.ComputeAll();
		}

		/// <summary>
		/// The schedule becomes the actuals: dates, duration, work and costs.
		/// </summary>
		public static void ScheduleToActuals(Project* pProject) { ScheduleToActuals(pProject, null); }

		public static void ScheduleToActuals(Project* pProject, Task* pTask)
		{
			ProjectState project = Module1.Of<ProjectState>(pProject);
			foreach (TaskState task in Leaves(project, pTask))
			{
				// Same copy as ScheduleToEstimates, but into the actual fields: dates, duration,
				// work, cost slot 0 and assignment work.
				task.DateStartActual = task.Start;
				task.DateFinishActual = task.Finish;
				task.DurationActual = task.Duration;
				task.WorkActual = task.Work;
				task.CostsActual[0] = task.Costs[0];
				foreach (LinkState assignment in project.Assignments(task))
				{
					assignment.WorkActual = assignment.Work;
				}
				task.Touch();
			}
			project.ComputeAll();
		}

		/// <summary>
		/// The hours and costs reported in the time sheets become the actual work and costs of
		/// their tasks and assignments.
		/// </summary>
		public static void ReportedToActuals(Project* pProject) { ReportedToActuals(pProject, null); }

		public static void ReportedToActuals(Project* pProject, Task* pTask)
		{
			ProjectState project = Module1.Of<ProjectState>(pProject);
			foreach (TaskState task in Leaves(project, pTask))
			{
				// Sheets are matched to the task by reference, as SetTask on a time sheet stored
				// it.
				System.Collections.Generic.List<TimeSheetState> sheets = project.Items.OfType<TimeSheetState>().Where(s => s.Task == task).ToList();
				// A task with no time sheet is skipped entirely, so its actuals keep their old
				// values instead of dropping to zero.
				if (sheets.Count == 0)
				{
					continue;
				}
				foreach (LinkState assignment in project.Assignments(task))
				{
					// Each assignment gets the hours of the sheets whose Resource is its Source;
					// sheets of 3 and 5 hours for that resource give 8, and no matching sheet
					// gives 0.
					assignment.WorkActual = sheets.Where(s => s.Resource == assignment.Source).Sum(s => s.Hours);
				}
				// The task total sums all of its sheets, including sheets for resources that have
				// no assignment to it.
				task.WorkActual = sheets.Sum(s => s.Hours);
				// Cost slots 1 to 10 are summed from the sheets; slot 0 is not written here.
				for (int i = 1; i <= 10; i++)
				{
					// Sum runs at once inside the loop body, so the lambda always reads the
					// current i.
					task.CostsActual[i] = sheets.Sum(s => s.CostsActual[i]);
				}
				task.Touch();
			}
			project.ComputeAll();
		}
		#endregion

		#region History
		/// <summary>
		/// These wrap the tdihistory entry points one to one, with no added checks.
		/// </summary>
		public static int GetUndoDepth(tdihistory.History* pHistory) { return tdihistory.History_Count(pHistory); }
		public static tdihistory.Transaction* FindLastCommand(tdihistory.History* pHistory) { return tdihistory.History_Last_Transaction(pHistory); }
		public static int GetUUID(tdihistory.Transaction* pTransaction) { return tdihistory.Transaction_ID(pTransaction); }
		/// <summary>
		/// The id is a transaction ID such as GetUUID returns.
		/// </summary>
		public static void Pop(tdihistory.History* pHistory, int id) { tdihistory.History_Remove(pHistory, id); }

		/// <summary>
		/// Undoes a committed transaction: its items are put back as they were before it.
		/// </summary>
		public static void CompensateTransaction(Project* pProject, tdihistory.Transaction* pTransaction)
		{
			((Project*)pProject)->undoTransaction(pTransaction);
		}
		#endregion

		#region Costs
		/// <summary>
		/// For links, the cost slot is written on the LinkState and the link is touched, with no
		/// recompute; SetCostN writes slot N (SetCost3 writes Costs[3]), and the unnumbered setters
		/// write slot 0. The task overloads go to the matching tddll functions instead.
		/// </summary>
		public static void SetCost(tdiproject.Link* p, double value) { Module1.Of<LinkState>(p).Costs[0] = value; Module1.Of<LinkState>(p).Touch(); }
		public static void SetCost(tdiproject.Task* p, double value) { tddll.belrolio_TaskSetCost(p, value); }
		public static void SetCostEstimate(tdiproject.Link* p, double value) { Module1.Of<LinkState>(p).CostsEstimate[0] = value; Module1.Of<LinkState>(p).Touch(); }
		public static void SetCostEstimate(tdiproject.Task* p, double value) { tddll.belrolio_TaskSetCostEstimate(p, value); }
		public static void SetCostActual(tdiproject.Link* p, double value) { Module1.Of<LinkState>(p).CostsActual[0] = value; Module1.Of<LinkState>(p).Touch(); }
		public static void SetCostActual(tdiproject.Task* p, double value) { tddll.belrolio_TaskSetCostActual(p, value); }
		public static void SetCost1(tdiproject.Link* p, double value) { Module1.Of<LinkState>(p).Costs[1] = value; Module1.Of<LinkState>(p).Touch(); }
		public static void SetCost1(tdiproject.Task* p, double value) { tddll.belrolio_TaskSetCost1(p, value); }
		public static void SetCostEstimate1(tdiproject.Link* p, double value) { Module1.Of<LinkState>(p).CostsEstimate[1] = value; Module1.Of<LinkState>(p).Touch(); }
		public static void SetCostEstimate1(tdiproject.Task* p, double value) { tddll.belrolio_TaskSetCostEstimate1(p, value); }
		public static void SetCostActual1(tdiproject.Link* p, double value) { Module1.Of<LinkState>(p).CostsActual[1] = value; Module1.Of<LinkState>(p).Touch(); }
		public static void SetCostActual1(tdiproject.Task* p, double value) { tddll.belrolio_TaskSetCostActual1(p, value); }
		public static void SetCost2(tdiproject.Link* p, double value) { Module1.Of<LinkState>(p).Costs[2] = value; Module1.Of<LinkState>(p).Touch(); }
		public static void SetCost2(tdiproject.Task* p, double value) { tddll.belrolio_TaskSetCost2(p, value); }
		public static void SetCostEstimate2(tdiproject.Link* p, double value) { Module1.Of<LinkState>(p).CostsEstimate[2] = value; Module1.Of<LinkState>(p).Touch(); }
		public static void SetCostEstimate2(tdiproject.Task* p, double value) { tddll.belrolio_TaskSetCostEstimate2(p, value); }
		public static void SetCostActual2(tdiproject.Link* p, double value) { Module1.Of<LinkState>(p).CostsActual[2] = value; Module1.Of<LinkState>(p).Touch(); }
		public static void SetCostActual2(tdiproject.Task* p, double value) { tddll.belrolio_TaskSetCostActual2(p, value); }
		public static void SetCost3(tdiproject.Link* p, double value) { Module1.Of<LinkState>(p).Costs[3] = value; Module1.Of<LinkState>(p).Touch(); }
		public static void SetCost3(tdiproject.Task* p, double value) { tddll.belrolio_TaskSetCost3(p, value); }
		public static void SetCostEstimate3(tdiproject.Link* p, double value) { Module1.Of<LinkState>(p).CostsEstimate[3] = value; Module1.Of<LinkState>(p).Touch(); }
		public static void SetCostEstimate3(tdiproject.Task* p, double value) { tddll.belrolio_TaskSetCostEstimate3(p, value); }
		public static void SetCostActual3(tdiproject.Link* p, double value) { Module1.Of<LinkState>(p).CostsActual[3] = value; Module1.Of<LinkState>(p).Touch(); }
		public static void SetCostActual3(tdiproject.Task* p, double value) { tddll.belrolio_TaskSetCostActual3(p, value); }
		public static void SetCost4(tdiproject.Link* p, double value) { Module1.Of<LinkState>(p).Costs[4] = value; Module1.Of<LinkState>(p).Touch(); }
		public static void SetCost4(tdiproject.Task* p, double value) { tddll.belrolio_TaskSetCost4(p, value); }
		public static void SetCostEstimate4(tdiproject.Link* p, double value) { Module1.Of<LinkState>(p).CostsEstimate[4] = value; Module1.Of<LinkState>(p).Touch(); }
		public static void SetCostEstimate4(tdiproject.Task* p, double value) { tddll.belrolio_TaskSetCostEstimate4(p, value); }
		public static void SetCostActual4(tdiproject.Link* p, double value) { Module1.Of<LinkState>(p).CostsActual[4] = value; Module1.Of<LinkState>(p).Touch(); }
		public static void SetCostActual4(tdiproject.Task* p, double value) { tddll.belrolio_TaskSetCostActual4(p, value); }
		public static void SetCost5(tdiproject.Link* p, double value) { Module1.Of<LinkState>(p).Costs[5] = value; Module1.Of<LinkState>(p).Touch(); }
		public static void SetCost5(tdiproject.Task* p, double value) { tddll.belrolio_TaskSetCost5(p, value); }
		public static void SetCostEstimate5(tdiproject.Link* p, double value) { Module1.Of<LinkState>(p).CostsEstimate[5] = value; Module1.Of<LinkState>(p).Touch(); }
		public static void SetCostEstimate5(tdiproject.Task* p, double value) { tddll.belrolio_TaskSetCostEstimate5(p, value); }
		public static void SetCostActual5(tdiproject.Link* p, double value) { Module1.Of<LinkState>(p).CostsActual[5] = value; Module1.Of<LinkState>(p).Touch(); }
		public static void SetCostActual5(tdiproject.Task* p, double value) { tddll.belrolio_TaskSetCostActual5(p, value); }
		public static void SetCost6(tdiproject.Link* p, double value) { Module1.Of<LinkState>(p).Costs[6] = value; Module1.Of<LinkState>(p).Touch(); }
		public static void SetCost6(tdiproject.Task* p, double value) { tddll.belrolio_TaskSetCost6(p, value); }
		public static void SetCostEstimate6(tdiproject.Link* p, double value) { Module1.Of<LinkState>(p).CostsEstimate[6] = value; Module1.Of<LinkState>(p).Touch(); }
		public static void SetCostEstimate6(tdiproject.Task* p, double value) { tddll.belrolio_TaskSetCostEstimate6(p, value); }
		public static void SetCostActual6(tdiproject.Link* p, double value) { Module1.Of<LinkState>(p).CostsActual[6] = value; Module1.Of<LinkState>(p).Touch(); }
		public static void SetCostActual6(tdiproject.Task* p, double value) { tddll.belrolio_TaskSetCostActual6(p, value); }
		public static void SetCost7(tdiproject.Link* p, double value) { Module1.Of<LinkState>(p).Costs[7] = value; Module1.Of<LinkState>(p).Touch(); }
		public static void SetCost7(tdiproject.Task* p, double value) { tddll.belrolio_TaskSetCost7(p, value); }
		public static void SetCostEstimate7(tdiproject.Link* p, double value) { Module1.Of<LinkState>(p).CostsEstimate[7] = value; Module1.Of<LinkState>(p).Touch(); }
		public static void SetCostEstimate7(tdiproject.Task* p, double value) { tddll.belrolio_TaskSetCostEstimate7(p, value); }
		public static void SetCostActual7(tdiproject.Link* p, double value) { Module1.Of<LinkState>(p).CostsActual[7] = value; Module1.Of<LinkState>(p).Touch(); }
		public static void SetCostActual7(tdiproject.Task* p, double value) { tddll.belrolio_TaskSetCostActual7(p, value); }
		public static void SetCost8(tdiproject.Link* p, double value) { Module1.Of<LinkState>(p).Costs[8] = value; Module1.Of<LinkState>(p).Touch(); }
		public static void SetCost8(tdiproject.Task* p, double value) { tddll.belrolio_TaskSetCost8(p, value); }
		public static void SetCostEstimate8(tdiproject.Link* p, double value) { Module1.Of<LinkState>(p).CostsEstimate[8] = value; Module1.Of<LinkState>(p).Touch(); }
		public static void SetCostEstimate8(tdiproject.Task* p, double value) { tddll.belrolio_TaskSetCostEstimate8(p, value); }
		public static void SetCostActual8(tdiproject.Link* p, double value) { Module1.Of<LinkState>(p).CostsActual[8] = value; Module1.Of<LinkState>(p).Touch(); }
		public static void SetCostActual8(tdiproject.Task* p, double value) { tddll.belrolio_TaskSetCostActual8(p, value); }
		public static void SetCost9(tdiproject.Link* p, double value) { Module1.Of<LinkState>(p).Costs[9] = value; Module1.Of<LinkState>(p).Touch(); }
		public static void SetCost9(tdiproject.Task* p, double value) { tddll.belrolio_TaskSetCost9(p, value); }
		public static void SetCostEstimate9(tdiproject.Link* p, double value) { Module1.Of<LinkState>(p).CostsEstimate[9] = value; Module1.Of<LinkState>(p).Touch(); }
		public static void SetCostEstimate9(tdiproject.Task* p, double value) { tddll.belrolio_TaskSetCostEstimate9(p, value); }
		public static void SetCostActual9(tdiproject.Link* p, double value) { Module1.Of<LinkState>(p).CostsActual[9] = value; Module1.Of<LinkState>(p).Touch(); }
		public static void SetCostActual9(tdiproject.Task* p, double value) { tddll.belrolio_TaskSetCostActual9(p, value); }
		public static void SetCost10(tdiproject.Link* p, double value) { Module1.Of<LinkState>(p).Costs[10] = value; Module1.Of<LinkState>(p).Touch(); }
		public static void SetCost10(tdiproject.Task* p, double value) { tddll.belrolio_TaskSetCost10(p, value); }
		public static void SetCostEstimate10(tdiproject.Link* p, double value) { Module1.Of<LinkState>(p).CostsEstimate[10] = value; Module1.Of<LinkState>(p).Touch(); }
		public static void SetCostEstimate10(tdiproject.Task* p, double value) { tddll.belrolio_TaskSetCostEstimate10(p, value); }
		public static void SetCostActual10(tdiproject.Link* p, double value) { Module1.Of<LinkState>(p).CostsActual[10] = value; Module1.Of<LinkState>(p).Touch(); }
		public static void SetCostActual10(tdiproject.Task* p, double value) { tddll.belrolio_TaskSetCostActual10(p, value); }
		/// <summary>
		/// Time-sheet actual costs have setters only for slots 1 to 10, the same slots
		/// ReportedToActuals sums; each one goes through TimeSheet's static setter.
		/// </summary>
		public static void SetCostActual1(tdiproject.TimeSheet* p, double value) { tdiproject.TimeSheet.setCostActual1(p, value); }
		public static void SetCostActual2(tdiproject.TimeSheet* p, double value) { tdiproject.TimeSheet.setCostActual2(p, value); }
		public static void SetCostActual3(tdiproject.TimeSheet* p, double value) { tdiproject.TimeSheet.setCostActual3(p, value); }
		public static void SetCostActual4(tdiproject.TimeSheet* p, double value) { tdiproject.TimeSheet.setCostActual4(p, value); }
		public static void SetCostActual5(tdiproject.TimeSheet* p, double value) { tdiproject.TimeSheet.setCostActual5(p, value); }
		public static void SetCostActual6(tdiproject.TimeSheet* p, double value) { tdiproject.TimeSheet.setCostActual6(p, value); }
		public static void SetCostActual7(tdiproject.TimeSheet* p, double value) { tdiproject.TimeSheet.setCostActual7(p, value); }
		public static void SetCostActual8(tdiproject.TimeSheet* p, double value) { tdiproject.TimeSheet.setCostActual8(p, value); }
		public static void SetCostActual9(tdiproject.TimeSheet* p, double value) { tdiproject.TimeSheet.setCostActual9(p, value); }
		public static void SetCostActual10(tdiproject.TimeSheet* p, double value) { tdiproject.TimeSheet.setCostActual10(p, value); }
		/// <summary>
		/// A task's resource cost has one value each for schedule, actual and estimate, all set
		/// through tddll.
		/// </summary>
		public static void SetCostResource(tdiproject.Task* p, double value) { tddll.belrolio_TaskSetCostResource(p, value); }
		public static void SetCostResourceActual(tdiproject.Task* p, double value) { tddll.belrolio_TaskSetCostResourceActual(p, value); }
		public static void SetCostResourceEstimate(tdiproject.Task* p, double value) { tddll.belrolio_TaskSetCostResourceEstimate(p, value); }
		#endregion
	}
}
