using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;

namespace tdiproject
{
	/// <summary>
	/// The state of a native Project: its items (a root task holding the outline, resources,
	/// links, time sheets, time tables, meetings), its settings, the open transaction, and for
	/// each committed transaction the items as they were before and after it, so that undo puts
	/// them back.
	/// </summary>
	internal sealed unsafe class ProjectState : IDisposable
	{
		internal const string FiveDayTimeTableID = "5DayTimeTableID";

		internal const string SevenDayTimeTableID = "7DayTimeTableID";

		internal IntPtr Self;

		internal string ID = Guid.NewGuid().ToString();

		internal string UserID = "";

		/// <summary>
		/// The culture the project's numbers, dates and costs are shown in: the one it was made in.
		/// </summary>
		internal string CultureID = System.Globalization.CultureInfo.CurrentCulture.Name;

		/// <summary>
		/// The currency of the costs: its symbol and where it goes ("pjBefore", "pjAfter", ...).
		/// </summary>
		internal string CurrencySymbol = "", CurrencyFormat = "";

		internal string ServerID = "", ServerScopeID = "", ServerURL = "", DesktopID = "", DesktopScopeID = "", DesktopURL = "", ReportID = "", ReportURL = "", LockedBy = "";

		internal int SourceType, ServerType, DesktopType, ReportType;

		internal double ScheduledValue, EarnedValue, ActualValue;

		internal bool IsSynchronizing, SmartMilestones, EstimatedDurationMinusActualDuration, EstimatedWorkMinusActualWork;

		internal bool IncludeAssignmentCosts = true, IncludeResourceCosts = true, IncludeTaskCosts = true;

		internal int Priority = 500;

		internal Task.WORKINGDIRECTIONS WorkingDirection = Task.WORKINGDIRECTIONS.StartToFinish;

		/// <summary>
		/// Every item ever made in this project, removed ones included; the project frees them.
		/// </summary>
		internal List<BaseState> All = new List<BaseState>();

		/// <summary>
		/// The live items, in the order they were added.
		/// </summary>
		internal List<BaseState> Items = new List<BaseState>();

		internal TaskState Root;

		internal string TimeTableID = FiveDayTimeTableID;

		internal List<string> CreatedIDs = new List<string>(), OverrideIDs = new List<string>();

		/// <summary>
		/// The IDs of the removed items, each to the item's server ID (as the model base keeps them), a
		/// task's as "serverID+ID": the form the task requestors read, so they delete its server item.
		/// </summary>
		internal Dictionary<string, string> RemovedIDs = new Dictionary<string, string>();

		internal string TransactionName = "";

		internal bool HasTransaction;

		private Dictionary<BaseState, BaseState> m_before;

		private List<BaseState> m_itemsBefore;

		/// <summary>
		/// By transaction ID: the snapshots before and after it, and the item lists.
		/// </summary>
		private Dictionary<int, Change> m_changes = new Dictionary<int, Change>();

		private sealed class Change
		{
			internal Dictionary<BaseState, BaseState> Before = new Dictionary<BaseState, BaseState>();

			internal Dictionary<BaseState, BaseState> After = new Dictionary<BaseState, BaseState>();

			internal List<BaseState> ItemsBefore;

			internal List<BaseState> ItemsAfter;
		}

		internal ProjectState()
		{
			TimeTableState five = (TimeTableState)this.Adopt(new TimeTableState(this), FiveDayTimeTableID);
			five.DisplayName = "5 Day";
			TimeTableState seven = (TimeTableState)this.Adopt(new TimeTableState(this), SevenDayTimeTableID);
			seven.DisplayName = "7 Day";
			for (int day = 0; day < 7; day++)
			{
				seven.WorkingDays[day] = true;
			}
			this.Root = (TaskState)this.Adopt(new TaskState(this), this.ID);
			this.Root.TimeTableID = FiveDayTimeTableID;
			this.Root.Start = five.NextWorking(DateTime.Today);
			this.Root.Finish = this.Root.Start;
		}

		#region Items
		/// <summary>
		/// Gives a new item its block and ID (a new GUID when none is given) and adds it.
		/// </summary>
		internal BaseState Adopt(BaseState item, string id)
		{
			item.Project = this;
			item.ID = string.IsNullOrEmpty(id) ? Guid.NewGuid().ToString() : id;
			item.CreatedBy = this.UserID;
			switch (item.Type)
			{
			case Base.TYPES.TASK_TASK:
				item.Self = (IntPtr)Module1.New<Task>(item);
				break;
			case Base.TYPES.TASK_RESOURCE:
				item.Self = (IntPtr)Module1.New<Resource>(item);
				break;
			case Base.TYPES.TASK_LINK:
				item.Self = (IntPtr)Module1.New<Link>(item);
				break;
			case Base.TYPES.TASK_TIMESHEET:
				item.Self = (IntPtr)Module1.New<TimeSheet>(item);
				break;
			case Base.TYPES.TASK_TIMETABLE:
				item.Self = (IntPtr)Module1.New<TimeTable>(item);
				break;
			default:
				item.Self = (IntPtr)Module1.New<Meeting>(item);
				break;
			}
			this.All.Add(item);
			this.add(item);
			this.CreatedIDs.Add(item.ID);
			return item;
		}

		/// <summary>
		/// Adds an item to the live ones. One that was removed (put back by an undo, or taken again
		/// from another copy) leaves the removals and is kept as an override, as the model base's Add
		/// does: a merge skips another copy's removal of it, and the other copy takes it again.
		/// </summary>
		private void add(BaseState item)
		{
			this.Items.Add(item);
			if (this.RemovedIDs.Remove(item.ID))
			{
				this.OverrideIDs.Add(item.ID);
			}
		}

		internal void Remove(BaseState item)
		{
			if (!this.Items.Remove(item))
			{
				return;
			}
			item.RemovedOn = DateTime.Now;
			item.RemovedBy = this.UserID;
			this.RemovedIDs[item.ID] = (item is TaskState && item.ServerID.Length > 0) ? item.ServerID + "+" + item.ID : item.ServerID;
			this.OverrideIDs.Remove(item.ID);
			TaskState task = item as TaskState;
			if (task != null)
			{
				if (task.Parent != null)
				{
					task.Parent.Children.Remove(task);
				}
				foreach (TaskState child in task.Children.ToList())
				{
					this.Remove(child);
				}
			}
			foreach (LinkState link in this.Links.Where(l => l.Source == item || l.Sink == item).ToList())
			{
				this.Remove(link);
			}
			foreach (TimeSheetState sheet in this.Items.OfType<TimeSheetState>().Where(s => s.Task == item || s.Resource == item).ToList())
			{
				this.Remove(sheet);
			}
		}

		internal BaseState Find(string id)
		{
			if (id == null)
			{
				return null;
			}
			return this.Items.FirstOrDefault(i => i.ID == id);
		}

		internal IEnumerable<TaskState> Tasks
		{
			get { return this.Items.OfType<TaskState>(); }
		}

		internal IEnumerable<ResourceState> Resources
		{
			get { return this.Items.OfType<ResourceState>(); }
		}

		internal IEnumerable<LinkState> Links
		{
			get { return this.Items.OfType<LinkState>(); }
		}

		/// <summary>
		/// The time table with that ID, else the project's own.
		/// </summary>
		internal TimeTableState FindTimeTable(string id)
		{
			TimeTableState table = this.Find(id) as TimeTableState;
			return table ?? (this.Find(this.TimeTableID) as TimeTableState) ?? this.Items.OfType<TimeTableState>().First();
		}

		/// <summary>
		/// The tasks in outline order, the root first.
		/// </summary>
		internal List<TaskState> Outline()
		{
			List<TaskState> list = new List<TaskState>();
			this.walk(this.Root, list);
			return list;
		}

		private void walk(TaskState task, List<TaskState> list)
		{
			list.Add(task);
			foreach (TaskState child in task.Children)
			{
				this.walk(child, list);
			}
		}

		/// <summary>
		/// A task, the tasks below it in outline order, and the dependencies between them.
		/// </summary>
		internal List<BaseState> Lineage(TaskState task)
		{
			List<TaskState> tasks = new List<TaskState>();
			this.walk(task, tasks);
			List<BaseState> items = new List<BaseState>(tasks);
			items.AddRange(this.Links.Where(l => l.IsDependency && l.IsLive && tasks.Contains(l.Source as TaskState) && tasks.Contains(l.Sink as TaskState)));
			return items;
		}

		internal IEnumerable<LinkState> Predecessors(TaskState task)
		{
			return this.Links.Where(l => l.IsDependency && l.IsLive && l.Source == task);
		}

		internal IEnumerable<LinkState> Successors(TaskState task)
		{
			return this.Links.Where(l => l.IsDependency && l.IsLive && l.Sink == task);
		}

		internal IEnumerable<LinkState> Assignments(TaskState task)
		{
			return this.Links.Where(l => l.IsAssignment && l.IsLive && l.Sink == task);
		}

		internal ResourceState CurrentResource
		{
			get { return this.Resources.FirstOrDefault(r => r.ID == this.UserID || (r.Email.Length > 0 && r.Email == this.UserID)); }
		}
		#endregion

		#region Outline
		/// <summary>
		/// Moves a task under a parent at an ordinal (clamped to the children); false when the
		/// parent is the task or one of its descendants. Only the task is stamped: its record holds its
		/// place, and the parents' own values are unchanged. A move among its siblings is a change
		/// of the task; the rows of the tasks below it in the whole outline, renumbered, are none.
		/// </summary>
		internal bool Move(TaskState task, TaskState parent, int ordinal)
		{
			if (parent == null || parent == task || task.IsAncestorOf(parent))
			{
				return false;
			}
			if (task.Parent != null)
			{
				task.Parent.Children.Remove(task);
			}
			ordinal = Math.Max(0, Math.Min(ordinal, parent.Children.Count));
			parent.Children.Insert(ordinal, task);
			task.Parent = parent;
			this.ComputeProjectOrdinals();
			task.Touch();
			return true;
		}

		internal bool CanIndent(TaskState task)
		{
			return task.Parent != null && task.Ordinal > 0;
		}

		internal bool CanOutdent(TaskState task)
		{
			return task.Parent != null && task.Parent != this.Root;
		}

		/// <summary>
		/// The task becomes the last child of the sibling above it.
		/// </summary>
		internal bool Indent(TaskState task)
		{
			if (!this.CanIndent(task))
			{
				return false;
			}
			TaskState above = task.Parent.Children[task.Ordinal - 1];
			bool moved = this.Move(task, above, above.Children.Count);
			this.ComputeAll();
			return moved;
		}

		/// <summary>
		/// The task becomes the sibling just below its parent.
		/// </summary>
		internal bool Outdent(TaskState task)
		{
			if (!this.CanOutdent(task))
			{
				return false;
			}
			TaskState parent = task.Parent;
			bool moved = this.Move(task, parent.Parent, parent.Ordinal + 1);
			this.ComputeAll();
			return moved;
		}

		internal void ComputeProjectOrdinals()
		{
			int ordinal = 0;
			foreach (TaskState task in this.Outline())
			{
				task.ProjectOrdinal = ordinal;
				ordinal++;
			}
		}
		#endregion

		#region Scheduling
		/// <summary>
		/// The earliest start a dependency allows its successor, in the successor's calendar.
		/// </summary>
		internal DateTime RequiredStart(LinkState link, TaskState successor)
		{
			TaskState predecessor = (TaskState)link.Sink;
			TimeTableState table = successor.TimeTable;
			switch (link.SubType)
			{
			case Link.LINKSUBTYPES.LST_START_TO_START:
				return table.NextWorking(table.AddWorking(predecessor.Start, link.Lag));
			case Link.LINKSUBTYPES.LST_FINISH_TO_FINISH:
				return table.NextWorking(table.AddWorking(table.AddWorking(predecessor.Finish, link.Lag), -successor.Duration));
			case Link.LINKSUBTYPES.LST_START_TO_FINISH:
				return table.NextWorking(table.AddWorking(table.AddWorking(predecessor.Start, link.Lag), -successor.Duration));
			default:
				return table.NextWorking(table.AddWorking(predecessor.Finish, link.Lag));
			}
		}

		/// <summary>
		/// Puts each leaf after its predecessors (as soon as they allow), computes its finish from
		/// its start and duration, and rolls the summaries up from their children. Links that make
		/// a cycle are flagged and not followed.
		/// </summary>
		internal void ComputeSchedule()
		{
			List<TaskState> outline = this.Outline();
			foreach (LinkState link in this.Links.Where(l => l.IsDependency))
			{
				link.CycleIssue = false;
			}
			Dictionary<TaskState, int> state = new Dictionary<TaskState, int>();
			foreach (TaskState task in outline)
			{
				this.schedule(task, state);
			}
			this.rollUp(this.Root);
		}

		private void schedule(TaskState task, Dictionary<TaskState, int> state)
		{
			int mark;
			if (state.TryGetValue(task, out mark))
			{
				return;
			}
			state[task] = 1;
			List<LinkState> predecessors = this.Predecessors(task).ToList();
			DateTime? start = null;
			foreach (LinkState link in predecessors)
			{
				TaskState predecessor = link.Sink as TaskState;
				if (predecessor == null)
				{
					continue;
				}
				int predecessorMark;
				if (state.TryGetValue(predecessor, out predecessorMark) && predecessorMark == 1)
				{
					link.CycleIssue = true;
					continue;
				}
				this.schedule(predecessor, state);
				if (predecessor.IsSummary)
				{
					this.rollUp(predecessor);
				}
				DateTime required = this.RequiredStart(link, task);
				if (start == null || required > start.Value)
				{
					start = required;
				}
			}
			if (!task.IsSummary)
			{
				if (start != null)
				{
					task.Start = start.Value;
				}
				task.ComputeFinish();
			}
			state[task] = 2;
		}

		private void rollUp(TaskState task)
		{
			if (!task.IsSummary)
			{
				return;
			}
			foreach (TaskState child in task.Children)
			{
				this.rollUp(child);
			}
			task.Start = task.Children.Min(c => c.Start);
			task.Finish = task.Children.Max(c => c.Finish);
			task.Duration = task.TimeTable.WorkingBetween(task.Start, task.Finish);
			task.DurationEstimate = task.Children.Sum(c => c.DurationEstimate);
			task.DurationActual = task.Children.Sum(c => c.DurationActual);
			// Children without an estimate (MinValue) take no part; with none, none is rolled up.
			task.DateStartEstimate = task.Children.Select(c => c.DateStartEstimate).Where(d => d != DateTime.MinValue).DefaultIfEmpty().Min();
			task.DateFinishEstimate = task.Children.Max(c => c.DateFinishEstimate);
		}

		/// <summary>
		/// Work of each assignment (units times its task's duration); of each leaf from its
		/// assignments, and of each summary from its children.
		/// </summary>
		internal void ComputeWork()
		{
			this.computeWork(this.Root);
		}

		private void computeWork(TaskState task)
		{
			List<LinkState> assignments = this.Assignments(task).ToList();
			foreach (LinkState assignment in assignments)
			{
				assignment.Work = (int)Math.Round(assignment.Units * task.Duration);
				assignment.WorkRemaining = Math.Max(0, assignment.Work - assignment.WorkActual);
			}
			if (task.IsSummary)
			{
				foreach (TaskState child in task.Children)
				{
					this.computeWork(child);
				}
				task.Work = task.Children.Sum(c => c.Work);
				task.WorkEstimate = task.Children.Sum(c => c.WorkEstimate);
				task.WorkActual = task.Children.Sum(c => c.WorkActual);
				task.WorkRemaining = Math.Max(0, task.Work - task.WorkActual);
				return;
			}
			if (assignments.Count > 0)
			{
				task.Work = assignments.Sum(a => a.Work);
			}
			task.WorkRemaining = Math.Max(0, task.Work - task.WorkActual);
		}

		/// <summary>
		/// The cost of each assignment, a summary's too, from its work and hourly rate; a task's
		/// resource cost is the sum of its assignments, and its cost adds its own cost to it;
		/// summaries add up their children.
		/// </summary>
		internal void ComputeCost()
		{
			this.computeCost(this.Root);
		}

		private void computeCost(TaskState task)
		{
			double cost = 0.0, estimate = 0.0, actual = 0.0;
			foreach (LinkState assignment in this.Assignments(task))
			{
				assignment.Costs[0] = assignment.Work / 3600.0 * assignment.HourlyRate;
				assignment.CostsEstimate[0] = assignment.WorkEstimate / 3600.0 * assignment.HourlyRate;
				assignment.CostsActual[0] = assignment.WorkActual / 3600.0 * assignment.HourlyRate;
				cost += assignment.Costs[0];
				estimate += assignment.CostsEstimate[0];
				actual += assignment.CostsActual[0];
			}
			if (task.IsSummary)
			{
				foreach (TaskState child in task.Children)
				{
					this.computeCost(child);
				}
				task.CostResource = task.Children.Sum(c => c.CostResource);
				task.CostResourceEstimate = task.Children.Sum(c => c.CostResourceEstimate);
				task.CostResourceActual = task.Children.Sum(c => c.CostResourceActual);
				for (int i = 0; i <= 10; i++)
				{
					task.Costs[i] = task.Children.Sum(c => c.Costs[i]);
					task.CostsEstimate[i] = task.Children.Sum(c => c.CostsEstimate[i]);
					task.CostsActual[i] = task.Children.Sum(c => c.CostsActual[i]);
				}
			}
			else
			{
				task.CostResource = cost;
				task.CostResourceEstimate = estimate;
				task.CostResourceActual = actual;
			}
			task.CostResourceRemaining = Math.Max(0.0, task.CostResource - task.CostResourceActual);
		}

		/// <summary>
		/// The total cost of a task: its own cost and its resource cost, as the project includes
		/// them.
		/// </summary>
		internal double Cost(TaskState task)
		{
			return (this.IncludeTaskCosts ? task.Costs[0] : 0.0) + (this.IncludeResourceCosts ? task.CostResource : 0.0);
		}

		internal double CostEstimate(TaskState task)
		{
			return (this.IncludeTaskCosts ? task.CostsEstimate[0] : 0.0) + (this.IncludeResourceCosts ? task.CostResourceEstimate : 0.0);
		}

		internal double CostActual(TaskState task)
		{
			return (this.IncludeTaskCosts ? task.CostsActual[0] : 0.0) + (this.IncludeResourceCosts ? task.CostResourceActual : 0.0);
		}

		/// <summary>
		/// A summary's percent complete is its children's, weighted by duration.
		/// </summary>
		internal void ComputePercentComplete()
		{
			this.computePercent(this.Root);
		}

		private void computePercent(TaskState task)
		{
			if (!task.IsSummary)
			{
				task.WorkPercentComplete = (task.Work > 0) ? Math.Min(1.0, (double)task.WorkActual / task.Work) : task.WorkPercentComplete;
				return;
			}
			foreach (TaskState child in task.Children)
			{
				this.computePercent(child);
			}
			double total = task.Children.Sum(c => (double)Math.Max(c.Duration, 1));
			task.DurationPercentComplete = task.Children.Sum(c => c.DurationPercentComplete * Math.Max(c.Duration, 1)) / total;
			double work = task.Children.Sum(c => (double)c.Work);
			task.WorkPercentComplete = (work > 0) ? task.Children.Sum(c => c.WorkPercentComplete * c.Work) / work : task.DurationPercentComplete;
		}

		/// <summary>
		/// Completed when done, else behind when it should have finished by now, blocked when a
		/// predecessor is not done though it should start, else on track.
		/// </summary>
		internal void ComputeStatus()
		{
			DateTime now = DateTime.Now;
			foreach (TaskState task in this.Outline())
			{
				if (task.IsCompleted)
				{
					task.Status = Base.STATUSES.Completed;
				}
				else if (task.Finish < now)
				{
					task.Status = Base.STATUSES.Behind;
				}
				else if (task.Start < now && this.Predecessors(task).Any(l => !((TaskState)l.Sink).IsCompleted))
				{
					task.Status = Base.STATUSES.Blocked;
				}
				else
				{
					task.Status = Base.STATUSES.OnTrack;
				}
			}
		}

		/// <summary>
		/// A resource is overbooked when, at some moment, the units of its assignments to tasks
		/// running then add up to more than its level of effort; those tasks are overbooked too.
		/// </summary>
		internal void ComputeOverbookedTasksAndResources()
		{
			ProjectState.ComputeOverbookedTasksAndResources(new List<ProjectState> { this });
		}

		/// <summary>
		/// As above over several projects together: a resource is known by its ID in each, and
		/// its assignments in all of them count.
		/// </summary>
		internal static void ComputeOverbookedTasksAndResources(List<ProjectState> projects)
		{
			foreach (ProjectState project in projects)
			{
				project.ClearOverbookedTasksAndResources();
			}
			foreach (IGrouping<string, ResourceState> resources in projects.SelectMany(p => p.Resources).GroupBy(r => r.ID))
			{
				List<LinkState> assignments = projects.SelectMany(p => p.Links).Where(l => l.IsAssignment && l.IsLive && resources.Contains(l.Source) && !((TaskState)l.Sink).IsSummary).ToList();
				double effort = resources.First().LevelOfEffort;
				foreach (LinkState a in assignments)
				{
					TaskState task = (TaskState)a.Sink;
					List<LinkState> running = assignments.Where(b => ((TaskState)b.Sink).Start <= task.Start && task.Start < ((TaskState)b.Sink).Finish || b == a).ToList();
					if (running.Sum(b => b.Units) > effort + 1e-9)
					{
						foreach (ResourceState resource in resources)
						{
							resource.Overbooked = true;
						}
						foreach (LinkState b in running)
						{
							((TaskState)b.Sink).Overbooked = true;
						}
					}
				}
			}
		}

		internal void ClearOverbookedTasksAndResources()
		{
			foreach (TaskState task in this.Tasks)
			{
				task.Overbooked = false;
			}
			foreach (ResourceState resource in this.Resources)
			{
				resource.Overbooked = false;
			}
		}

		internal void ComputeAll()
		{
			this.ComputeProjectOrdinals();
			this.ComputeSchedule();
			this.ComputeWork();
			this.ComputeCost();
			this.ComputePercentComplete();
			this.ComputeStatus();
		}
		#endregion

		#region Copies
		/// <summary>
		/// Removes every item but the root task and the time tables.
		/// </summary>
		internal void Clear(bool keepTimeTables)
		{
			foreach (BaseState item in this.Items.ToList())
			{
				if (item != this.Root && !(keepTimeTables && item is TimeTableState))
				{
					this.Remove(item);
				}
			}
			this.Root.Children.Clear();
		}

		/// <summary>
		/// Copies the items of another project into this one, its tasks under the root, keeping
		/// their IDs or giving them new ones; time tables whose ID is already here are not copied.
		/// </summary>
		internal void Import(ProjectState other, bool keepIDs)
		{
			Dictionary<BaseState, BaseState> map = new Dictionary<BaseState, BaseState>();
			map[other.Root] = this.Root;
			foreach (BaseState item in other.Items)
			{
				if (item == other.Root)
				{
					continue;
				}
				BaseState existing = this.Find(item.ID);
				if (item is TimeTableState && existing != null)
				{
					map[item] = existing;
					continue;
				}
				BaseState copy = item.Snapshot();
				this.Adopt(copy, (keepIDs && existing == null) ? item.ID : null);
				map[item] = copy;
			}
			foreach (KeyValuePair<BaseState, BaseState> pair in map)
			{
				ProjectState.Relink(pair.Value, map, this.Root, pair.Key == other.Root);
			}
			this.ComputeAll();
		}

		/// <summary>
		/// Points a copied item at the copies of the items it refers to, or at this project's items of
		/// their IDs where they were not copied (a merge takes only the items this project lacks).
		/// </summary>
		private static void Relink(BaseState copy, Dictionary<BaseState, BaseState> map, TaskState root, bool isRoot)
		{
			Func<BaseState, BaseState> to = b => (b != null && map.ContainsKey(b)) ? map[b] : null;
			Func<BaseState, BaseState> held = b => to(b) ?? root.Project.Find(b?.ID);
			TaskState task = copy as TaskState;
			if (task != null)
			{
				if (isRoot)
				{
					foreach (BaseState child in map.Keys.OfType<TaskState>().Where(t => t.Parent != null && t.Parent.Parent == null && !root.Children.Contains((TaskState)map[t])))
					{
						root.Children.Add((TaskState)map[child]);
					}
					return;
				}
				TaskState parent = task.Parent;
				task.Parent = (TaskState)held(task.Parent) ?? root;
				task.Children = task.Children.Select(c => (TaskState)to(c)).Where(c => c != null).ToList();
				// Under a task this project holds, after the last of those before it in the other's.
				if (task.Parent != root && !map.ContainsKey(parent))
				{
					task.Parent.Children.Insert(task.Parent.Children.FindLastIndex(c => parent.Children.TakeWhile(o => o.ID != task.ID).Any(o => o.ID == c.ID)) + 1, task);
				}
			}
			LinkState link = copy as LinkState;
			if (link != null)
			{
				link.Source = held(link.Source);
				link.Sink = held(link.Sink);
				link.Connected = link.Source != null && link.Sink != null;
			}
			TimeSheetState sheet = copy as TimeSheetState;
			if (sheet != null)
			{
				sheet.Resource = held(sheet.Resource);
				sheet.Task = held(sheet.Task);
			}
		}

		/// <summary>
		/// Adds copies of the items of a record set (a task's lineage, as ToRecord writes them)
		/// with new IDs: the tasks whose parent is not in the set go under the parent, from the
		/// ordinal on (-1: last), the others keep their places below them.
		/// </summary>
		internal void AddRecordSet(tdipresto.RecordSet* pRecordSet, TaskState parent, int ordinal)
		{
			using (ProjectState other = new ProjectState())
			{
				other.FromRecordSet(pRecordSet);
				List<string> before = this.Root.Children.Select(t => t.ID).ToList();
				this.Import(other, false);
				List<TaskState> added = this.Root.Children.Where(t => !before.Contains(t.ID)).ToList();
				if (ordinal < 0)
				{
					ordinal = parent.Children.Count;
				}
				foreach (TaskState task in added)
				{
					this.Move(task, parent, ordinal++);
				}
			}
			this.ComputeAll();
		}

		/// <summary>
		/// Removes the items another project removed, takes those it holds that this one lacks and
		/// has not removed (or the other added again), and the values of those the other changed
		/// later; true when any was removed or taken.
		/// </summary>
		internal bool Merge(ProjectState other)
		{
			// An item the other removed goes here too, unless it was added again here (an override)
			// or there.
			List<BaseState> removed = other.RemovedIDs.Keys.Where(id => other.Find(id) == null && !this.OverrideIDs.Contains(id)).Select(id => this.Find(id)).Where(i => i != null).ToList();
			foreach (BaseState item in removed)
			{
				this.Remove(item);
			}
			// An item both projects hold takes the other's values when the other changed it later.
			List<BaseState> newer = other.Items.Where(i => !(i is TimeTableState) && this.Find(i.ID) != null && i.ModifiedOn > this.Find(i.ID).ModifiedOn).ToList();
			bool any = newer.Count > 0 || removed.Count > 0;
			if (any)
			{
				using (CymeRo.RecordSet recordSet = new CymeRo.RecordSet("", this.Root.ID))
				{
					foreach (BaseState item in newer)
					{
						// The root's row only (a copy of it is no root): the project's own fields stay this one's.
						tdipresto.Record* pRecord = ProjectState.ToRecord(item == other.Root ? item.Snapshot() : item);
						recordSet.AddRecord(new CymeRo.Record(pRecord));
						Module1.tdipresto_Record_Dtor(pRecord, 1u);
					}
					// Each item keeps this copy's link to its desktop file.
					Dictionary<BaseState, string> desktopIDs = newer.Select(i => this.Find(i.ID)).ToDictionary(i => i, i => i.DesktopID);
					this.FromRecordSet(recordSet.GetRawPointer());
					foreach (KeyValuePair<BaseState, string> desktopID in desktopIDs)
					{
						desktopID.Key.DesktopID = desktopID.Value;
					}
				}
			}
			// An item the other holds and this one lacks is taken, unless removed here and not added again there.
			Func<BaseState, bool> taken = i => this.Find(i.ID) == null && (!this.RemovedIDs.ContainsKey(i.ID) || other.OverrideIDs.Contains(i.ID));
			if (other.Items.Any(i => i != other.Root && taken(i)))
			{
				any = true;
				List<BaseState> keep = other.Items;
				other.Items = other.Items.Where(i => i == other.Root || taken(i) || i is TimeTableState).ToList();
				this.Import(other, true);
				other.Items = keep;
			}
			// An override is kept until the other holds the item again.
			this.OverrideIDs.RemoveAll(id => other.Find(id) != null);
			return any;
		}

		/// <summary>
		/// The project's own fields, as its record (that of its root task) holds them beside the
		/// root's: under the names the models use, after "Project".
		/// </summary>
		internal Dictionary<string, string> Columns()
		{
			Dictionary<string, string> columns = new Dictionary<string, string>();
			columns["ProjectSourceType"] = this.SourceType.ToString();
			columns["ProjectServerType"] = this.ServerType.ToString();
			columns["ProjectServerID"] = this.ServerID;
			columns["ProjectServerScopeID"] = this.ServerScopeID;
			columns["ProjectServerURL"] = this.ServerURL;
			columns["ProjectDesktopType"] = this.DesktopType.ToString();
			columns["ProjectDesktopID"] = this.DesktopID;
			columns["ProjectDesktopScopeID"] = this.DesktopScopeID;
			columns["ProjectDesktopURL"] = this.DesktopURL;
			columns["ProjectReportType"] = this.ReportType.ToString();
			columns["ProjectReportID"] = this.ReportID;
			columns["ProjectReportURL"] = this.ReportURL;
			columns["ProjectRemovedIDs"] = IxlaRen.Utilities.stringFromIDHash(new System.Collections.Hashtable(this.RemovedIDs));
			columns["ProjectOverrideIDs"] = string.Join(" ", this.OverrideIDs);
			return columns;
		}

		/// <summary>
		/// Reads the project's own fields from its record, as Columns writes them.
		/// </summary>
		private void FromColumns(Func<string, string> data)
		{
			int.TryParse(data("ProjectSourceType"), out this.SourceType);
			int.TryParse(data("ProjectServerType"), out this.ServerType);
			this.ServerID = data("ProjectServerID");
			this.ServerScopeID = data("ProjectServerScopeID");
			this.ServerURL = data("ProjectServerURL");
			int.TryParse(data("ProjectDesktopType"), out this.DesktopType);
			this.DesktopID = data("ProjectDesktopID");
			this.DesktopScopeID = data("ProjectDesktopScopeID");
			this.DesktopURL = data("ProjectDesktopURL");
			int.TryParse(data("ProjectReportType"), out this.ReportType);
			this.ReportID = data("ProjectReportID");
			this.ReportURL = data("ProjectReportURL");
			foreach (System.Collections.DictionaryEntry removed in IxlaRen.Utilities.idHashFromString(data("ProjectRemovedIDs")))
			{
				this.RemovedIDs[(string)removed.Key] = (string)removed.Value;
			}
			this.OverrideIDs = this.OverrideIDs.Union(data("ProjectOverrideIDs").Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries)).ToList();
		}

		/// <summary>
		/// Reads the items from a record set as ToRecord writes them: the "Type" column tells the
		/// kind, the others the fields.
		/// </summary>
		internal void FromRecordSet(tdipresto.RecordSet* pRecordSet)
		{
			int count = Module1.tdipresto_RecordSet_GetCount(pRecordSet);
			// The set's ID is the ID of the project whose items it holds, and of its root task.
			string projectID = new string(Module1.tdicore_String_CStr(Module1.tdipresto_RecordBase_GetID((tdipresto.RecordBase*)pRecordSet)));
			List<KeyValuePair<BaseState, Func<string, string>>> read = new List<KeyValuePair<BaseState, Func<string, string>>>();
			List<Tuple<BaseState, string, DateTime>> stamps = new List<Tuple<BaseState, string, DateTime>>();
			for (int index = 0; index < count; index++)
			{
				tdipresto.Record* pRecord = Module1.tdipresto_RecordSet_GetRecordByIndex(pRecordSet, index);
				string id = new string(Module1.tdicore_String_CStr(Module1.tdipresto_RecordBase_GetID((tdipresto.RecordBase*)pRecord)));
				Func<string, string> data = name => new string(Module1.tdicore_String_CStr(Module1.tdipresto_Record_GetData(pRecord, name)));
				if (id == projectID && this.Find(id) == null)
				{
					// A project read into a new one takes the saved project's ID, on its root task.
					this.ID = id;
					this.Root.ID = id;
				}
				BaseState item = this.Find(id);
				if (item == null)
				{
					switch (data("Type"))
					{
					case "TASK_TASK":
						item = new TaskState(this);
						break;
					case "TASK_RESOURCE":
						item = new ResourceState(this);
						break;
					case "TASK_LINK":
						item = new LinkState(this);
						break;
					case "TASK_TIMETABLE":
						item = new TimeTableState(this);
						break;
					case "TASK_TIMESHEET":
						item = new TimeSheetState(this);
						break;
					case "TASK_MEETING":
						item = new MeetingState(this);
						break;
					default:
						continue;
					}
					this.Adopt(item, id);
				}
				item.IsRead = Module1.tdipresto_Record_IsRead(pRecord);
				item.DisplayName = data("DisplayName");
				item.Notes = data("Notes");
				item.ServerID = data("ServerID");
				item.ServerURL = data("ServerURL");
				item.DesktopID = data("DesktopID");
				item.DesktopURL = data("DesktopURL");
				item.Associations = data("Associations").Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries).ToList();
				// A root's record that holds only its row's values (a merge's) leaves the project's own fields.
				if (item == this.Root && data("ProjectSourceType") != "")
				{
					this.FromColumns(data);
				}
				stamps.Add(Tuple.Create(item, new string(Module1.tdicore_String_CStr(Module1.tdipresto_Record_GetModifiedBy(pRecord))), Module1.Of<tdicore.ISODateTimeState>(Module1.tdipresto_Record_GetModifiedOn(pRecord)).ToDateTime()));
				read.Add(new KeyValuePair<BaseState, Func<string, string>>(item, data));
			}
			// In the order of the tasks' places, so each task moves to its place with those before it there.
			foreach (KeyValuePair<BaseState, Func<string, string>> pair in read.OrderBy(p => int.TryParse(p.Value("Ordinal"), out int o) ? o : 0))
			{
				Func<string, string> data = pair.Value;
				// Numbers and dates as ToRecord writes them, whatever the culture; a field whose
				// column is missing keeps its value.
				Func<string, double, double> number = (name, value) => double.TryParse(data(name), NumberStyles.Float, CultureInfo.InvariantCulture, out double read) ? read : value;
				Func<string, int, int> whole = (name, value) => int.TryParse(data(name), NumberStyles.Integer, CultureInfo.InvariantCulture, out int read) ? read : value;
				Func<string, DateTime, DateTime> date = (name, value) => DateTime.TryParse(data(name), CultureInfo.InvariantCulture, DateTimeStyles.None, out DateTime read) ? read : value;
				TaskState task = pair.Key as TaskState;
				if (task != null && task != this.Root)
				{
					task.TimeTableID = data("TimeTableID");
					task.Milestone = data("Milestone") == bool.TrueString;
					task.Start = date("DateStart", task.Start);
					task.Duration = whole("Duration", task.Duration);
					if (Enum.TryParse(data("DurationFormat"), out tdicore.Duration.FORMATS format))
					{
						task.DurationFormat = format;
					}
					task.DurationEstimate = whole("DurationEstimate", task.DurationEstimate);
					task.DurationActual = whole("DurationActual", task.DurationActual);
					task.DurationRemaining = whole("DurationRemaining", task.DurationRemaining);
					task.Work = whole("Work", task.Work);
					task.WorkEstimate = whole("WorkEstimate", task.WorkEstimate);
					task.WorkActual = whole("WorkActual", task.WorkActual);
					task.MyWorkEstimate = whole("MyWorkEstimate", task.MyWorkEstimate);
					task.MyWorkActual = whole("MyWorkActual", task.MyWorkActual);
					task.DateStartEstimate = date("DateStartEstimate", task.DateStartEstimate);
					task.DateFinishEstimate = date("DateFinishEstimate", task.DateFinishEstimate);
					task.DateStartActual = date("DateStartActual", task.DateStartActual);
					task.DateFinishActual = date("DateFinishActual", task.DateFinishActual);
					task.CompletedOn = date("CompletedOn", task.CompletedOn);
					task.CompletedBy = data("CompletedBy");
					task.Priority = whole("Priority", task.Priority);
					task.DurationPercentComplete = number("DurationPercentComplete", task.DurationPercentComplete);
					task.WorkPercentComplete = number("WorkPercentComplete", task.WorkPercentComplete);
					task.WBS = data("WBS");
					for (int i = 1; i < task.Texts.Length; i++)
					{
						task.Texts[i] = data("Text" + i);
					}
					for (int i = 1; i < task.Dates.Length; i++)
					{
						task.Dates[i] = date("Date" + i, DateTime.MinValue);
					}
					for (int i = 1; i < task.Numbers.Length; i++)
					{
						task.Numbers[i] = number("Number" + i, task.Numbers[i]);
						task.Flags[i] = data("Flag" + i) == bool.TrueString;
					}
					for (int i = 0; i < task.Costs.Length; i++)
					{
						task.Costs[i] = number("Cost" + i, task.Costs[i]);
						task.CostsEstimate[i] = number("CostEstimate" + i, task.CostsEstimate[i]);
						task.CostsActual[i] = number("CostActual" + i, task.CostsActual[i]);
					}
					this.Move(task, (this.Find(data("ParentID")) as TaskState) ?? this.Root, whole("Ordinal", 0));
				}
				ResourceState resource = pair.Key as ResourceState;
				if (resource != null)
				{
					resource.Email = data("Email");
					resource.Initials = data("Initials");
					if (Enum.TryParse(data("Role"), out Resource.RESOURCETYPES role))
					{
						resource.Role = role;
					}
					resource.TimeTableID = data("TimeTableID");
					resource.HourlyRate = number("HourlyRate", resource.HourlyRate);
					resource.LevelOfEffort = number("LevelOfEffort", resource.LevelOfEffort);
					resource.AutoNotify = data("AutoNotify") == bool.TrueString;
					resource.WorkReported = whole("WorkReported", resource.WorkReported);
					resource.PublishedOn = date("PublishedOn", resource.PublishedOn);
					resource.SubscribedOn = date("SubscribedOn", resource.SubscribedOn);
					resource.SynchronizedOn = date("SynchronizedOn", resource.SynchronizedOn);
				}
				LinkState link = pair.Key as LinkState;
				if (link != null)
				{
					Link.LINKTYPES type;
					Link.LINKSUBTYPES subType;
					link.Source = this.Find(data("SourceID"));
					link.Sink = this.Find(data("SinkID"));
					link.Connected = link.Source != null && link.Sink != null;
					if (Enum.TryParse(data("LinkType"), out type))
					{
						link.LinkType = type;
					}
					if (Enum.TryParse(data("SubType"), out subType))
					{
						link.SubType = subType;
					}
					link.Lag = whole("Lag", link.Lag);
					link.Units = number("Units", link.Units);
					link.HourlyRate = number("HourlyRate", link.HourlyRate);
					link.WorkEstimate = whole("WorkEstimate", link.WorkEstimate);
					link.WorkActual = whole("WorkActual", link.WorkActual);
					for (int i = 0; i < link.Costs.Length; i++)
					{
						link.Costs[i] = number("Cost" + i, link.Costs[i]);
						link.CostsEstimate[i] = number("CostEstimate" + i, link.CostsEstimate[i]);
						link.CostsActual[i] = number("CostActual" + i, link.CostsActual[i]);
					}
				}
				TimeSheetState sheet = pair.Key as TimeSheetState;
				if (sheet != null)
				{
					sheet.Resource = this.Find(data("ResourceID"));
					sheet.Task = this.Find(data("TaskID"));
					sheet.ActivityID = data("ActivityID");
					sheet.ReportedBy = data("ReportedBy");
					sheet.ReporterNotes = data("ReporterNotes");
					sheet.EditedBy = data("EditedBy");
					sheet.EditorNotes = data("EditorNotes");
					sheet.Approved = data("Approved") == bool.TrueString;
					sheet.ApprovedBy = data("ApprovedBy");
					sheet.ApproverNotes = data("ApproverNotes");
					sheet.Start = date("DateStart", sheet.Start);
					sheet.Finish = date("DateFinish", sheet.Finish);
					sheet.ReportedOn = date("ReportedOn", sheet.ReportedOn);
					sheet.EditedOn = date("EditedOn", sheet.EditedOn);
					sheet.Hours = whole("Hours", sheet.Hours);
					for (int i = 0; i < sheet.CostsActual.Length; i++)
					{
						sheet.CostsActual[i] = number("CostActual" + i, sheet.CostsActual[i]);
					}
				}
				TimeTableState table = pair.Key as TimeTableState;
				if (table != null)
				{
					for (int day = 0; day < data("WorkingDays").Length && day < table.WorkingDays.Length; day++)
					{
						table.WorkingDays[day] = data("WorkingDays")[day] == '1';
					}
					table.Shift1Start = whole("Shift1Start", table.Shift1Start);
					table.Shift1Finish = whole("Shift1Finish", table.Shift1Finish);
					table.Shift2Start = whole("Shift2Start", table.Shift2Start);
					table.Shift2Finish = whole("Shift2Finish", table.Shift2Finish);
					table.ExceptionDates = data("ExceptionDates").Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries).Select(d => DateTime.Parse(d, CultureInfo.InvariantCulture)).ToList();
				}
			}
			this.ComputeAll();
			// The items keep the stamps of their records, not the time they were read.
			foreach (Tuple<BaseState, string, DateTime> stamp in stamps)
			{
				stamp.Item1.ModifiedBy = stamp.Item2;
				stamp.Item1.ModifiedOn = stamp.Item3;
			}
		}
		#endregion

		#region Transactions
		/// <summary>
		/// Takes the snapshots of the items, with the project ordinals computed first as the
		/// commit computes them, so they are no change.
		/// </summary>
		internal void OpenTransaction(string name)
		{
			this.TransactionName = name ?? "";
			this.HasTransaction = true;
			this.ComputeProjectOrdinals();
			this.m_itemsBefore = new List<BaseState>(this.Items);
			this.m_before = new Dictionary<BaseState, BaseState>();
			foreach (BaseState item in this.All)
			{
				this.m_before[item] = item.Snapshot();
			}
		}

		/// <summary>
		/// Recomputes the project, then records in the transaction's delta each item that was
		/// created, removed or changed, and keeps the item snapshots under the transaction's ID
		/// for undo.
		/// </summary>
		internal void CommitTransaction(tdihistory.Transaction* pTransaction)
		{
			if (!this.HasTransaction)
			{
				return;
			}
			this.ComputeAll();
			Change change = new Change();
			change.ItemsBefore = this.m_itemsBefore;
			change.ItemsAfter = new List<BaseState>(this.Items);
			tdihistory.Delta* pDelta = (pTransaction == null) ? null : tdihistory.Transaction_Delta(pTransaction);
			foreach (BaseState item in this.All)
			{
				BaseState before;
				bool existed = this.m_before.TryGetValue(item, out before) && change.ItemsBefore.Contains(item);
				bool exists = change.ItemsAfter.Contains(item);
				if (existed && exists && !item.DiffersFrom(before))
				{
					continue;
				}
				if (!existed && !exists)
				{
					continue;
				}
				if (before != null)
				{
					change.Before[item] = before;
				}
				change.After[item] = item.Snapshot();
				if (pDelta != null)
				{
					tdihistory.State.OPERATIONS operation = !existed ? tdihistory.State.OPERATIONS.OP_CREATE : (!exists ? tdihistory.State.OPERATIONS.OP_REMOVE : tdihistory.State.OPERATIONS.OP_UPDATE);
					tdipresto.Record* pOld = existed ? ProjectState.ToRecord(before) : null;
					tdipresto.Record* pNew = exists ? ProjectState.ToRecord(item) : null;
					tdihistory.Delta_Add(pDelta, operation, pOld, pNew);
					if (pOld != null)
					{
						Module1.tdipresto_Record_Dtor(pOld, 1u);
					}
					if (pNew != null)
					{
						Module1.tdipresto_Record_Dtor(pNew, 1u);
					}
				}
			}
			if (pTransaction != null)
			{
				this.m_changes[tdihistory.Transaction_ID(pTransaction)] = change;
			}
			this.endTransaction();
		}

		/// <summary>
		/// Puts every item back as it was when the transaction was opened.
		/// </summary>
		internal void AbortTransaction()
		{
			if (!this.HasTransaction)
			{
				return;
			}
			foreach (KeyValuePair<BaseState, BaseState> pair in this.m_before)
			{
				pair.Key.Restore(pair.Value);
			}
			this.Items = new List<BaseState>(this.m_itemsBefore);
			this.endTransaction();
		}

		/// <summary>
		/// The item as it was when the open transaction began; null without one.
		/// </summary>
		internal BaseState BeforeTransaction(BaseState item)
		{
			BaseState before = null;
			if (this.m_before != null)
			{
				this.m_before.TryGetValue(item, out before);
			}
			return before;
		}

		private void endTransaction()
		{
			this.HasTransaction = false;
			this.m_before = null;
			this.m_itemsBefore = null;
		}

		/// <summary>
		/// Undoes a committed transaction: the items it changed are put back as they were
		/// before it (those it stamped are stamped as changed now; each keeps its links to its
		/// server and desktop file, its server ID and URL and desktop ID), and the items it created
		/// are removed again, as removals: the next merge gives the undo to other copies. Tasks it
		/// brought from the server (created with their server IDs, as an import does) leave this
		/// copy only: no removal is recorded, so the server keeps them. An Update's transaction is
		/// undone in this copy only: nothing is stamped, and no removal or override is recorded, so
		/// the next Update brings its items back. An item the transaction only linked to its server
		/// (its server ID and URL set) or desktop file (its desktop ID set), or marked unread, is
		/// left as it is now: no value is put back and nothing is stamped, so no value an Update
		/// took in since is sent back over the server's, and the next Read finds the item again.
		/// False for a transaction this project did not record.
		/// </summary>
		internal bool Compensate(int transactionID, bool update)
		{
			Change change;
			if (!this.m_changes.TryGetValue(transactionID, out change))
			{
				return false;
			}
			foreach (KeyValuePair<BaseState, BaseState> pair in change.Before)
			{
				BaseState after = change.After[pair.Key];
				if (!after.DiffersFrom(pair.Value, "ServerID", "ServerURL", "DesktopID", "DesktopModifiedOn", "IsRead", "UnreadFields", "ModifiedOn", "ModifiedBy", "BeenModified"))
				{
					continue;
				}
				string serverID = pair.Key.ServerID, serverURL = pair.Key.ServerURL, desktopID = pair.Key.DesktopID;
				pair.Key.Restore(pair.Value);
				pair.Key.ServerID = serverID;
				pair.Key.ServerURL = serverURL;
				pair.Key.DesktopID = desktopID;
				if (!update && after.ModifiedOn != pair.Value.ModifiedOn)
				{
					pair.Key.Touch();
				}
			}
			foreach (BaseState item in change.After.Keys)
			{
				if (!change.ItemsBefore.Contains(item))
				{
					this.Remove(item);
					if (update || item is TaskState && change.After[item].ServerID.Length > 0)
					{
						this.RemovedIDs.Remove(item.ID);
					}
				}
				else if (!this.Items.Contains(item))
				{
					this.add(item);
					if (update)
					{
						this.OverrideIDs.Remove(item.ID);
					}
				}
			}
			return true;
		}

		/// <summary>
		/// Does a committed transaction again: its items are put as they were after it.
		/// </summary>
		internal bool Redo(int transactionID)
		{
			Change change;
			if (!this.m_changes.TryGetValue(transactionID, out change))
			{
				return false;
			}
			foreach (KeyValuePair<BaseState, BaseState> pair in change.After)
			{
				pair.Key.Restore(pair.Value);
				if (!change.ItemsAfter.Contains(pair.Key))
				{
					this.Items.Remove(pair.Key);
				}
				else if (!this.Items.Contains(pair.Key))
				{
					this.Items.Add(pair.Key);
				}
			}
			return true;
		}

		/// <summary>
		/// A record of the item: its ID, stamps, read flag and columns.
		/// </summary>
		internal static tdipresto.Record* ToRecord(BaseState item)
		{
			tdipresto.Record* pRecord = Module1.tdipresto_Record_Ctor(item.ID);
			Module1.tdipresto_Record_SetIsRead(pRecord, item.IsRead);
			using (MelmeVex.ISODateTime modifiedOn = new MelmeVex.ISODateTime(item.ModifiedOn))
			{
				Dictionary<string, object> columns = item.Columns();
				if (item.Project != null && item == item.Project.Root)
				{
					foreach (KeyValuePair<string, string> column in item.Project.Columns())
					{
						columns[column.Key] = column.Value;
					}
				}
				foreach (KeyValuePair<string, object> column in columns)
				{
					// Numbers go through the record's own number forms, which write them culture-free.
					if (column.Value is double)
					{
						Module1.tdipresto_Record_ModifyData(pRecord, item.ModifiedBy, (tdicore.ISODateTime*)modifiedOn.GetRawPointer(), column.Key, (double)column.Value);
					}
					else if (column.Value is int)
					{
						Module1.tdipresto_Record_ModifyData(pRecord, item.ModifiedBy, (tdicore.ISODateTime*)modifiedOn.GetRawPointer(), column.Key, (int)column.Value);
					}
					else
					{
						Module1.tdipresto_Record_ModifyData(pRecord, item.ModifiedBy, (tdicore.ISODateTime*)modifiedOn.GetRawPointer(), column.Key, (string)column.Value, false);
					}
				}
			}
			return pRecord;
		}
		#endregion

		public void Dispose()
		{
			foreach (BaseState item in this.All)
			{
				Module1.delete((void*)item.Self);
			}
			this.All.Clear();
			this.Items.Clear();
			this.m_changes.Clear();
		}
	}
}
