using System;
using System.Linq;

namespace tdiproject
{
	/// <summary>
	/// A native resource (a person), reached by pointer. Its state is a ResourceState; its costs
	/// are those of its assignments.
	/// </summary>
	public unsafe struct Resource
	{
		/// <summary>
		/// Numbered as SymeRix.Resource.ROLES, which is cast to and from these values.
		/// </summary>
		public enum RESOURCETYPES
		{
			RT_UNKNOWN = 0,
			RT_MANAGER = 1,
			RT_ADMINISTRATOR = 2,
			RT_EXECUTIVE = 3,
			RT_ACCOUNTANT = 4,
			RT_LEAD = 5,
			RT_MEMBER = 6,
			RT_CUSTOMER = 7,
			RT_GUEST = 8
		}

		internal ResourceState S
		{
			get
			{
				fixed (Resource* p = &this)
				{
					return Module1.Of<ResourceState>(p);
				}
			}
		}

		private static DateTime date(tdicore.ISODateTime* p)
		{
			return Module1.Of<tdicore.ISODateTimeState>(p).ToDateTime();
		}

		/// <summary>
		/// The live assignment of this resource to a task, or null.
		/// </summary>
		internal static LinkState AssignmentOf(ResourceState resource, BaseState task)
		{
			return resource.Project.Links.FirstOrDefault(l => l.IsAssignment && l.IsLive && l.Source == resource && l.Sink == task);
		}

		private System.Collections.Generic.IEnumerable<LinkState> assignments()
		{
			ResourceState s = this.S;
			return s.Project.Links.Where(l => l.IsAssignment && l.IsLive && l.Source == s);
		}

		public char* GetEmail() { ResourceState s = this.S; return s.Out("Email", s.Email); }
		public char* GetInitials() { ResourceState s = this.S; return s.Out("Initials", s.Initials); }
		public void SetInitials(string initials) { this.S.Initials = initials ?? ""; this.S.Touch(); }
		public char* GetTimeTableID() { ResourceState s = this.S; return s.Out("TimeTableID", s.TimeTableID); }
		public RESOURCETYPES GetRole() { return this.S.Role; }
		public void SetRole(RESOURCETYPES role) { this.S.Role = role; this.S.Touch(); }
		public double GetHourlyRate() { return this.S.HourlyRate; }

		/// <summary>
		/// The rate of the resource; its assignments that had the old rate take the new one.
		/// </summary>
		public void SetHourlyRate(double rate)
		{
			ResourceState s = this.S;
			foreach (LinkState assignment in this.assignments().Where(a => a.HourlyRate == s.HourlyRate))
			{
				assignment.HourlyRate = rate;
			}
			s.HourlyRate = rate;
			s.Touch();
			s.Project.ComputeCost();
		}

		public void SetHourlyRate(Link* pAssignment, double rate) { Module1.Of<LinkState>(pAssignment).HourlyRate = rate; this.S.Project.ComputeCost(); }
		public void SetHourlyRate(Task* pTask, double rate) { LinkState a = AssignmentOf(this.S, Module1.Of<TaskState>(pTask)); if (a != null) { a.HourlyRate = rate; this.S.Project.ComputeCost(); } }
		public double GetLevelOfEffort() { return this.S.LevelOfEffort; }
		public double GetLevelOfEffort(Task* pTask) { LinkState a = AssignmentOf(this.S, Module1.Of<TaskState>(pTask)); return (a == null) ? 0.0 : a.Units; }
		public void SetLevelOfEffort(double effort) { this.S.LevelOfEffort = effort; this.S.Touch(); }
		public void SetLevelOfEffort(Link* pAssignment, double units) { pAssignment->SetUnits(units); }
		public void SetLevelOfEffort(Task* pTask, double units) { LinkState a = AssignmentOf(this.S, Module1.Of<TaskState>(pTask)); if (a != null) { ((Link*)a.Self)->SetUnits(units); } }
		public double GetCost() { return this.assignments().Sum(a => a.Costs[0]); }
		public double GetCostEstimate() { return this.assignments().Sum(a => a.CostsEstimate[0]); }
		public double GetCostActual() { return this.assignments().Sum(a => a.CostsActual[0]); }
		public double GetCostVariance() { return this.GetCostActual() - this.GetCostEstimate(); }
		public double GetCost(Task* pTask) { LinkState a = AssignmentOf(this.S, Module1.Of<TaskState>(pTask)); return (a == null) ? 0.0 : a.Costs[0]; }
		public double GetCostEstimate(Task* pTask) { LinkState a = AssignmentOf(this.S, Module1.Of<TaskState>(pTask)); return (a == null) ? 0.0 : a.CostsEstimate[0]; }
		public double GetCostActual(Task* pTask) { LinkState a = AssignmentOf(this.S, Module1.Of<TaskState>(pTask)); return (a == null) ? 0.0 : a.CostsActual[0]; }
		public double GetCostVariance(Task* pTask) { return this.GetCostActual(pTask) - this.GetCostEstimate(pTask); }
		public Link* GetAssignment(Base* pTask) { LinkState a = AssignmentOf(this.S, Module1.Of<BaseState>(pTask)); return (a == null) ? null : (Link*)a.Self; }
		public bool HasAssignedTask(Base* pTask) { return AssignmentOf(this.S, Module1.Of<BaseState>(pTask)) != null; }

		/// <summary>
		/// True when the resource is assigned to a summary above the task.
		/// </summary>
		public bool HasInheritedTask(Base* pTask)
		{
			ResourceState s = this.S;
			TaskState task = Module1.Of<BaseState>(pTask) as TaskState;
			for (TaskState parent = task?.Parent; parent != null; parent = parent.Parent)
			{
				if (AssignmentOf(s, parent) != null)
				{
					return true;
				}
			}
			return false;
		}

		public bool HasTask(Base* pTask) { return this.HasAssignedTask(pTask) || this.HasInheritedTask(pTask); }
		public bool IsOverbooked() { return this.S.Overbooked; }
		public void SetOverbooked(bool overbooked) { this.S.Overbooked = overbooked; }
		public bool IsAutoNotify() { return this.S.AutoNotify; }
		public void SetAutoNotify(bool autoNotify) { this.S.AutoNotify = autoNotify; this.S.Touch(); }
		public void SetWorkReported(tdicore.Duration* pWork) { int work = Module1.Of<tdicore.DurationState>(pWork).Seconds; if (this.S.WorkReported != work) { this.S.WorkReported = work; this.S.Touch(); } }
		public void SetPublishedOn(tdicore.ISODateTime* p) { this.S.PublishedOn = date(p); }
		public void SetSubscribedOn(tdicore.ISODateTime* p) { this.S.SubscribedOn = date(p); }
		public void SetSynchronizedOn(tdicore.ISODateTime* p) { this.S.SynchronizedOn = date(p); }
		public void ClearPublishedOn() { this.S.PublishedOn = DateTime.MinValue; }
		public void ClearSubscribedOn() { this.S.SubscribedOn = DateTime.MinValue; }
		public void ClearSynchronizedOn() { this.S.SynchronizedOn = DateTime.MinValue; }
		public tdicore.ISODateTime* GetSynchronizedOn() { ResourceState s = this.S; return s.DateOut("SynchronizedOn", s.SynchronizedOn); }
		public int GetWorkReported() { return this.S.WorkReported; }
		public void SetEmail(string email) { this.S.Email = email ?? ""; this.S.Touch(); }

		/// <summary>
		/// The tasks the resource is assigned to.
		/// </summary>
		private System.Collections.Generic.IEnumerable<TaskState> tasks()
		{
			return this.assignments().Select(a => a.Sink).OfType<TaskState>();
		}

		/// <summary>
		/// The span of the resource's tasks: the earliest start and the latest finish (empty when
		/// it has none).
		/// </summary>
		public tdicore.ISODateTime* GetDateStart() { ResourceState s = this.S; return s.DateOut("DateStart", this.tasks().Select(t => t.Start).DefaultIfEmpty().Min()); }
		public tdicore.ISODateTime* GetDateFinish() { ResourceState s = this.S; return s.DateOut("DateFinish", this.tasks().Select(t => t.Finish).DefaultIfEmpty().Max()); }

		/// <summary>
		/// The durations of the resource's tasks, summed; its work is that of its assignments.
		/// </summary>
		public int GetDuration() { return this.tasks().Sum(t => t.Duration); }
		public int GetDurationEstimate() { return this.tasks().Sum(t => t.DurationEstimate); }
		public int GetDurationActual() { return this.tasks().Sum(t => t.DurationActual); }
		public int GetWork() { return this.assignments().Sum(a => a.Work); }
		public int GetWorkEstimate() { return this.assignments().Sum(a => a.WorkEstimate); }
		public int GetWorkActual() { return this.assignments().Sum(a => a.WorkActual); }
	}
}
