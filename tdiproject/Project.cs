using System;
using System.Linq;
using IxlaRen;

namespace tdiproject
{
	/// <summary>
	/// The native project document, reached by pointer. Its state is a ProjectState; each member
	/// here reads or changes it.
	/// </summary>
	public unsafe struct Project
	{
		/// <summary>
		/// The schema all project record sets are written in.
		/// </summary>
		public static Schema s_pISchema = new Schema();

		/// <summary>
		/// The schema of a project's record sets.
		/// </summary>
		public struct Schema
		{
			private static IntPtrHolder s_id = new IntPtrHolder("http://schemas.example/schemas/RecordSet.xsd");

			public char* GetID()
			{
				return (char*)s_id.Pointer.ToPointer();
			}

			private sealed class IntPtrHolder
			{
				internal readonly IntPtr Pointer;

				internal IntPtrHolder(string text)
				{
					this.Pointer = System.Runtime.InteropServices.Marshal.StringToHGlobalUni(text);
				}
			}
		}

		private ProjectState S
		{
			get
			{
				fixed (Project* p = &this)
				{
					return Module1.Of<ProjectState>(p);
				}
			}
		}

		private static char* Text(ProjectState s, string name, string text)
		{
			return s.Root.Out("Project." + name, text);
		}

		private CString Out(string name, string text)
		{
			ProjectState s = this.S;
			return new CString(Text(s, name, text), (text ?? "").Length);
		}

		private static string In(char* p)
		{
			return (p == null) ? null : new string(p);
		}

		#region Properties
		public CString get_ID() { return this.Out("ID", this.S.ID); }
		public CString get_CultureID() { return this.Out("CultureID", this.S.CultureID); }
		public CString get_UserID() { return this.Out("UserID", this.S.UserID); }
		public CString get_ServerID() { return this.Out("ServerID", this.S.ServerID); }
		public CString get_ServerScopeID() { return this.Out("ServerScopeID", this.S.ServerScopeID); }
		public CString get_ServerURL() { return this.Out("ServerURL", this.S.ServerURL); }
		public CString get_DesktopID() { return this.Out("DesktopID", this.S.DesktopID); }
		public CString get_DesktopScopeID() { return this.Out("DesktopScopeID", this.S.DesktopScopeID); }
		public CString get_DesktopURL() { return this.Out("DesktopURL", this.S.DesktopURL); }
		public CString get_ReportID() { return this.Out("ReportID", this.S.ReportID); }
		public CString get_ReportURL() { return this.Out("ReportURL", this.S.ReportURL); }
		public CString get_LockedBy() { return this.Out("LockedBy", this.S.LockedBy); }
		public CString get_TransactionName() { return this.Out("TransactionName", this.S.TransactionName); }
		public void put_ServerID(string value) { this.S.ServerID = value ?? ""; }
		public void put_ServerURL(string value) { this.S.ServerURL = value ?? ""; }
		public void put_DesktopID(string value) { this.S.DesktopID = value ?? ""; }
		public void put_DesktopURL(string value) { this.S.DesktopURL = value ?? ""; }
		public void put_UserID(string value) { this.S.UserID = value ?? ""; }
		public void put_ID(string value) { this.S.ID = value ?? ""; this.S.Root.ID = this.S.ID; }
		public void put_ServerScopeID(string value) { this.S.ServerScopeID = value ?? ""; }
		public void put_DesktopScopeID(string value) { this.S.DesktopScopeID = value ?? ""; }
		public void put_ReportID(string value) { this.S.ReportID = value ?? ""; }
		public void put_ReportURL(string value) { this.S.ReportURL = value ?? ""; }
		public CString get_CurrencySymbol() { return this.Out("CurrencySymbol", this.S.CurrencySymbol); }
		public void put_CurrencySymbol(string value) { this.S.CurrencySymbol = value ?? ""; }
		public CString get_CurrencyFormat() { return this.Out("CurrencyFormat", this.S.CurrencyFormat); }
		public void put_CurrencyFormat(string value) { this.S.CurrencyFormat = value ?? ""; }

		/// <summary>
		/// Makes the resource the current one: the user becomes the resource's ID.
		/// </summary>
		public void put_CurrentResource(Resource* pResource) { this.S.UserID = (pResource == null) ? "" : Module1.Of<ResourceState>(pResource).ID; }
		public SourceTypes get_SourceType() { return (SourceTypes)this.S.SourceType; }
		public ServerTypes get_ServerType() { return (ServerTypes)this.S.ServerType; }
		public DesktopTypes get_DesktopType() { return (DesktopTypes)this.S.DesktopType; }
		public ReportTypes get_ReportType() { return (ReportTypes)this.S.ReportType; }
		public bool get_IsLocked() { return this.S.LockedBy.Length > 0; }
		public bool get_HasTransaction() { return this.S.HasTransaction; }
		public void put_SourceType(SourceTypes value) { this.S.SourceType = (int)value; }
		public void put_ServerType(ServerTypes value) { this.S.ServerType = (int)value; }
		public void put_DesktopType(DesktopTypes value) { this.S.DesktopType = (int)value; }
		public void put_ReportType(ReportTypes value) { this.S.ReportType = (int)value; }
		public double get_ScheduledValue() { return this.S.ScheduledValue; }
		public void put_ScheduledValue(double value) { this.S.ScheduledValue = value; }
		public double get_EarnedValue() { return this.S.EarnedValue; }
		public void put_EarnedValue(double value) { this.S.EarnedValue = value; }
		public double get_ActualValue() { return this.S.ActualValue; }
		public void put_ActualValue(double value) { this.S.ActualValue = value; }
		public bool get_IsSynchronizing() { return this.S.IsSynchronizing; }
		public void put_IsSynchronizing(bool value) { this.S.IsSynchronizing = value; }
		public bool get_SmartMilestones() { return this.S.SmartMilestones; }
		public void put_SmartMilestones(bool value) { this.S.SmartMilestones = value; }
		public bool get_EstimatedDurationMinusActualDuration() { return this.S.EstimatedDurationMinusActualDuration; }
		public void put_EstimatedDurationMinusActualDuration(bool value) { this.S.EstimatedDurationMinusActualDuration = value; }
		public bool get_EstimatedWorkMinusActualWork() { return this.S.EstimatedWorkMinusActualWork; }
		public void put_EstimatedWorkMinusActualWork(bool value) { this.S.EstimatedWorkMinusActualWork = value; }
		public bool get_IncludeAssignmentCosts() { return this.S.IncludeAssignmentCosts; }
		public void put_IncludeAssignmentCosts(bool value) { this.S.IncludeAssignmentCosts = value; }
		public bool get_IncludeResourceCosts() { return this.S.IncludeResourceCosts; }
		public void put_IncludeResourceCosts(bool value) { this.S.IncludeResourceCosts = value; }
		public bool get_IncludeTaskCosts() { return this.S.IncludeTaskCosts; }
		public void put_IncludeTaskCosts(bool value) { this.S.IncludeTaskCosts = value; }
		public int get_Priority() { return this.S.Priority; }
		public void put_Priority(int value) { this.S.Priority = value; }
		public Task.WORKINGDIRECTIONS get_WorkingDirection() { return this.S.WorkingDirection; }
		public void put_WorkingDirection(Task.WORKINGDIRECTIONS value) { this.S.WorkingDirection = value; }
		public Base.STATUSES get_Status() { return this.S.Root.Status; }

		public Resource* get_CurrentResource()
		{
			ResourceState resource = this.S.CurrentResource;
			return (resource == null) ? null : (Resource*)resource.Self;
		}

		/// <summary>
		/// The rights of the current user: a manager (or a project without resources, or a user
		/// not among them) may do everything; a member may edit and change completion and
		/// duration; a guest may do nothing.
		/// </summary>
		internal static Rights RightsOf(ProjectState s)
		{
			ResourceState resource = s.CurrentResource;
			if (resource == null || resource.Role == Resource.RESOURCETYPES.RT_MANAGER || resource.Role == Resource.RESOURCETYPES.RT_ADMINISTRATOR)
			{
				return Rights.All;
			}
			if (resource.Role == Resource.RESOURCETYPES.RT_GUEST || resource.Role == Resource.RESOURCETYPES.RT_CUSTOMER)
			{
				return Rights.None;
			}
			return Rights.Edit | Rights.ChangeCompletion | Rights.ChangeDuration;
		}

		[Flags]
		internal enum Rights
		{
			None = 0,
			Edit = 1,
			ChangeCompletion = 2,
			ChangeDuration = 4,
			ChangePosition = 8,
			ChangeAssignments = 16,
			AddRemove = 32,
			All = 63
		}

		public bool get_CanEdit() { return (RightsOf(this.S) & Rights.Edit) != 0; }
		public bool get_CanChangeCompletion() { return (RightsOf(this.S) & Rights.ChangeCompletion) != 0; }
		public bool get_CanChangeDuration() { return (RightsOf(this.S) & Rights.ChangeDuration) != 0; }
		public bool get_CanChangePosition() { return (RightsOf(this.S) & Rights.ChangePosition) != 0; }
		public bool get_CanChangeAssignments() { return (RightsOf(this.S) & Rights.ChangeAssignments) != 0; }
		public bool get_CanAddLink() { return (RightsOf(this.S) & Rights.AddRemove) != 0; }
		public bool get_CanAddResource() { return (RightsOf(this.S) & Rights.AddRemove) != 0; }
		public bool get_CanAddTask() { return (RightsOf(this.S) & Rights.AddRemove) != 0; }
		public bool get_CanRemoveLink() { return (RightsOf(this.S) & Rights.AddRemove) != 0; }
		public bool get_CanRemoveResource() { return (RightsOf(this.S) & Rights.AddRemove) != 0; }
		public bool get_CanRemoveTask() { return (RightsOf(this.S) & Rights.AddRemove) != 0; }
		#endregion

		#region Items
		/// <summary>
		/// A new task, last under the task with the given ID (the root when there is none), in the
		/// project's time table, starting today.
		/// </summary>
		public Task* CreateTask(char* pParentID)
		{
			ProjectState s = this.S;
			TaskState parent = (s.Find(In(pParentID)) as TaskState) ?? s.Root;
			TaskState task = (TaskState)s.Adopt(new TaskState(s), null);
			task.TimeTableID = parent.TimeTableID;
			task.Start = task.TimeTable.NextWorking(DateTime.Today);
			task.Duration = task.TimeTable.WorkingPerDay;
			task.ComputeFinish();
			s.Move(task, parent, parent.Children.Count);
			return (Task*)task.Self;
		}

		public Link* CreateLink() { ProjectState s = this.S; return (Link*)s.Adopt(new LinkState(s), null).Self; }
		public Meeting* CreateMeeting() { ProjectState s = this.S; return (Meeting*)s.Adopt(new MeetingState(s), null).Self; }
		public TimeSheet* CreateTimeSheet() { ProjectState s = this.S; return (TimeSheet*)s.Adopt(new TimeSheetState(s), null).Self; }
		public TimeTable* CreateTimeTable() { ProjectState s = this.S; return (TimeTable*)s.Adopt(new TimeTableState(s), null).Self; }

		/// <summary>
		/// The live item with that ID, of any kind; null when there is none.
		/// </summary>
		public Base* Find(char* pID)
		{
			BaseState item = this.S.Find(In(pID));
			return (item == null) ? null : (Base*)item.Self;
		}

		private Task* findTask(Func<TaskState, bool> match)
		{
			TaskState task = this.S.Tasks.FirstOrDefault(match);
			return (task == null) ? null : (Task*)task.Self;
		}

		private Resource* findResource(Func<ResourceState, bool> match)
		{
			ResourceState resource = this.S.Resources.FirstOrDefault(match);
			return (resource == null) ? null : (Resource*)resource.Self;
		}

		public Task* FindTaskByServerID(char* pID) { string id = In(pID); return this.findTask(t => t.ServerID.Length > 0 && t.ServerID == id); }
		public Task* FindTaskByDesktopID(char* pID) { string id = In(pID); return this.findTask(t => t.DesktopID.Length > 0 && t.DesktopID == id); }
		public Resource* FindResourceByServerID(char* pID) { string id = In(pID); return this.findResource(r => r.ServerID.Length > 0 && r.ServerID == id); }
		public Resource* FindResourceByDesktopID(char* pID) { string id = In(pID); return this.findResource(r => r.DesktopID.Length > 0 && r.DesktopID == id); }
		public Resource* FindResourceByEmail(char* pEmail) { string email = In(pEmail); return this.findResource(r => string.Equals(r.Email, email, StringComparison.OrdinalIgnoreCase)); }
		public Resource* FindResourceByDisplayName(char* pName) { string name = In(pName); return this.findResource(r => r.DisplayName == name); }

		public bool IsTaskRoot(Task* pTask)
		{
			return Module1.Of<TaskState>(pTask) == this.S.Root;
		}

		/// <summary>
		/// Takes an item made elsewhere into this project (a task goes under the root); the item
		/// itself, or null when it is already here.
		/// </summary>
		public Base* Add(Base* pBase)
		{
			ProjectState s = this.S;
			BaseState item = Module1.Of<BaseState>(pBase);
			if (item == null || s.Items.Contains(item))
			{
				return null;
			}
			if (!s.All.Contains(item))
			{
				s.All.Add(item);
			}
			s.Items.Add(item);
			item.Project = s;
			TaskState task = item as TaskState;
			if (task != null && task.Parent == null && task != s.Root)
			{
				s.Move(task, s.Root, s.Root.Children.Count);
			}
			return pBase;
		}

		/// <summary>
		/// Copies the tasks, resources, time tables and links of another project into this one
		/// (tasks under the root), under new IDs.
		/// </summary>
		public void Add(Project* pProject)
		{
			ProjectState s = this.S;
			ProjectState other = Module1.Of<ProjectState>(pProject);
			s.Import(other, false);
		}

		public void Import(Project* pProject)
		{
			this.S.Import(Module1.Of<ProjectState>(pProject), true);
		}

		/// <summary>
		/// Makes this project a copy of another.
		/// </summary>
		public void FromModel(Project* pProject)
		{
			ProjectState s = this.S;
			s.Clear(true);
			s.Import(Module1.Of<ProjectState>(pProject), true);
		}

		/// <summary>
		/// Removes the items the other project removed, takes those it holds that this one lacks
		/// and has not removed, and the newer of the two for those both have; true when anything
		/// was removed or taken.
		/// </summary>
		public bool Merge(Project* pProject)
		{
			return this.S.Merge(Module1.Of<ProjectState>(pProject));
		}

		public void FromRecordSet(tdipresto.RecordSet* pRecordSet)
		{
			this.S.FromRecordSet(pRecordSet);
		}

		public void ChangeTimeTable(TimeTable* pTimeTable)
		{
			ProjectState s = this.S;
			TimeTableState table = Module1.Of<TimeTableState>(pTimeTable);
			foreach (TaskState task in s.Tasks.Where(t => t.TimeTableID == s.TimeTableID))
			{
				task.TimeTableID = table.ID;
			}
			s.TimeTableID = table.ID;
			s.ComputeAll();
		}

		public void TimeStamp(tdicore.ISODateTime* pModifiedOn)
		{
			ProjectState s = this.S;
			s.Root.ModifiedOn = Module1.Of<tdicore.ISODateTimeState>(pModifiedOn).ToDateTime();
			s.Root.ModifiedBy = s.UserID;
		}

		public void MarkAllRead() { foreach (BaseState item in this.S.Items) { item.IsRead = true; } }
		public void MarkAllUnread() { foreach (BaseState item in this.S.Items) { item.IsRead = false; } }
		public void ClearCreatedIDs() { this.S.CreatedIDs.Clear(); }
		public void ClearRemovedIDs() { this.S.RemovedIDs.Clear(); }
		public void ClearOverrideIDs() { this.S.OverrideIDs.Clear(); }

		public void ClearResources()
		{
			ProjectState s = this.S;
			foreach (ResourceState resource in s.Resources.ToList())
			{
				s.Remove(resource);
			}
		}

		public void ClearTimesheets()
		{
			ProjectState s = this.S;
			foreach (TimeSheetState sheet in s.Items.OfType<TimeSheetState>().ToList())
			{
				s.Remove(sheet);
			}
		}

		/// <summary>
		/// Empties the actual dates, durations, work and costs of every task and assignment.
		/// </summary>
		public void ClearActuals()
		{
			ProjectState s = this.S;
			foreach (TaskState task in s.Tasks)
			{
				task.DateStartActual = DateTime.MinValue;
				task.DateFinishActual = DateTime.MinValue;
				task.DurationActual = 0;
				task.WorkActual = 0;
				task.MyWorkActual = 0;
				task.CostResourceActual = 0.0;
				Array.Clear(task.CostsActual, 0, task.CostsActual.Length);
				task.Touch();
			}
			foreach (LinkState link in s.Links)
			{
				link.WorkActual = 0;
				Array.Clear(link.CostsActual, 0, link.CostsActual.Length);
			}
			s.ComputeAll();
		}

		/// <summary>
		/// Links are joined to their end points by ID; an ID that names no item leaves the link
		/// out. With reconnect, links already joined are joined again.
		/// </summary>
		public void ConnectAllIDs(bool reconnect)
		{
			ProjectState s = this.S;
			foreach (LinkState link in s.Links)
			{
				if (link.Connected && !reconnect)
				{
					continue;
				}
				link.Connected = link.Source != null && link.Sink != null && s.Items.Contains(link.Source) && s.Items.Contains(link.Sink);
			}
		}

		public void UnConnectAllIDs()
		{
			foreach (LinkState link in this.S.Links)
			{
				link.Connected = false;
			}
		}

		public void ClearLinkCycleIssues()
		{
			foreach (LinkState link in this.S.Links)
			{
				link.CycleIssue = false;
			}
		}

		/// <summary>
		/// Forgets the items removed from the project (the blocks are kept until the project is
		/// freed, since the history may still put them back).
		/// </summary>
		public void CollectGarbage()
		{
			ProjectState s = this.S;
			foreach (BaseState item in s.All.Where(i => !s.Items.Contains(i)))
			{
				item.Associations.Clear();
			}
		}
		#endregion

		#region Computations
		public void ComputeAll() { this.S.ComputeAll(); }
		public void ComputeDuration() { this.S.ComputeSchedule(); }
		public void ComputeWork() { this.S.ComputeWork(); }
		public void ComputeCost() { this.S.ComputeCost(); }
		public void ComputePercentComplete() { this.S.ComputePercentComplete(); }
		public void ComputeStatus() { this.S.ComputeStatus(); }
		public void ComputeProjectOrdinals() { this.S.ComputeProjectOrdinals(); }
		public void ComputeOverbookedTasksAndResources() { this.S.ComputeOverbookedTasksAndResources(); }
		public void ClearOverbookedTasksAndResources() { this.S.ClearOverbookedTasksAndResources(); }

		/// <summary>
		/// Rights are worked out from the current user's role when asked; nothing is kept.
		/// </summary>
		public void ComputePermissions() { }

		/// <summary>
		/// Flags, on each dependency, whether its successor starts before the link allows.
		/// </summary>
		public void ComputeOverlaps()
		{
			ProjectState s = this.S;
			foreach (LinkState link in s.Links.Where(l => l.IsDependency && l.IsLive))
			{
				link.CycleIssue = link.CycleIssue || ((TaskState)link.Source).Start < s.RequiredStart(link, (TaskState)link.Source);
			}
		}
		#endregion

		#region Transactions
		/// <summary>
		/// A new, empty project: a root task and the five- and seven-day time tables.
		/// </summary>
		internal static Project* New()
		{
			ProjectState s = new ProjectState();
			Project* p = Module1.New<Project>(s);
			s.Self = (IntPtr)p;
			return p;
		}

		internal Task* get_Root() { return (Task*)this.S.Root.Self; }
		internal TimeTable* FindTimeTable(string id) { return (TimeTable*)this.S.FindTimeTable(id).Self; }
		internal void OpenTransaction(string name) { this.S.OpenTransaction(name); }
		internal void CommitTransaction(tdihistory.Transaction* pTransaction) { this.S.CommitTransaction(pTransaction); }

		/// <summary>
		/// Puts the project as it was after the transaction (redo).
		/// </summary>
		public bool doTransaction(tdihistory.Transaction* pTransaction)
		{
			return this.S.Redo(tdihistory.Transaction_ID(pTransaction));
		}

		/// <summary>
		/// Puts the project as it was before the transaction.
		/// </summary>
		public bool undoTransaction(tdihistory.Transaction* pTransaction)
		{
			ProjectState s = this.S;
			bool done = s.Compensate(tdihistory.Transaction_ID(pTransaction), tdihistory.Transaction_OP(pTransaction) == (int)tdihistory.Transaction.OPERATIONS.OP_SYNCHRONIZE);
			s.ComputeAll();
			return done;
		}

		public void AbortTransaction()
		{
			this.S.AbortTransaction();
		}
		#endregion
	}
}
