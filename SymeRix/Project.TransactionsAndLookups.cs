namespace SymeRix
{
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.Linq;
    using System.Threading;

    using MelmeVex;
    using CymeRo;
    using IxlaRen;

    public partial class Project
    {
		/// <summary>
		/// The transaction opened by OpenTransaction, until it is committed or aborted.
		/// </summary>
		unsafe tdihistory.Transaction*				m_pTransaction;

		/// <summary>
		/// A new, empty project: its root task, and the five-day and seven-day time tables, the
		/// five-day one being the project's.
		/// </summary>
		public unsafe Project()
		{
			m_pProject = tdiproject.Project.New();
			m_pTransactionMutex = new Mutex();
			m_pTaskRoot = new Task(m_pProject->get_Root());
			m_p5DayTimeTable = new TimeTable(m_pProject->FindTimeTable(tdiproject.ProjectState.FiveDayTimeTableID));
			m_p7DayTimeTable = new TimeTable(m_pProject->FindTimeTable(tdiproject.ProjectState.SevenDayTimeTableID));
			m_pTimeTable = m_p5DayTimeTable;
		}

		/// <summary>
		/// Frees the native project with all its items.
		/// </summary>
		protected unsafe void MyDispose(bool isDisposing)
		{
			if (m_pTransaction != null)
			{
				tdihistory.Transaction_Delete(m_pTransaction);
				m_pTransaction = null;
			}
			Module1.delete(m_pProject);
			m_pProject = null;
			if (m_pTransactionMutex != null)
			{
				m_pTransactionMutex.Close();
				m_pTransactionMutex = null;
			}
		}

		/// <summary>
		/// Takes the transaction mutex (held until the commit or abort) and opens a transaction
		/// under the name; false when the mutex cannot be taken.
		/// </summary>
		public virtual unsafe bool OpenTransaction(string pTransactionName)
		{
			if (!RequestTransactionMutex())
			{
				return false;
			}
			m_pTransaction = tdihistory.Transaction_New(pTransactionName);
			m_pProject->OpenTransaction(pTransactionName);
			FireOpenTransaction();
			return true;
		}

		/// <summary>
		/// Recomputes the project, records what changed in the transaction, tells the listeners
		/// (a workspace keeps it in its history for undo) and releases the mutex.
		/// </summary>
		public virtual ValtaTix.Transaction CommitTransaction()
		{
			return commit(ValtaTix.Transaction.Operations.General);
		}

		/// <summary>
		/// Commits the transaction of an undo, marked as such.
		/// </summary>
		public ValtaTix.Transaction CommitUndoTransaction()
		{
			return commit(ValtaTix.Transaction.Operations.Undo);
		}

		private unsafe ValtaTix.Transaction commit(ValtaTix.Transaction.Operations operation)
		{
			if (m_pTransaction == null)
			{
				return null;
			}
			m_pProject->CommitTransaction(m_pTransaction);
			ValtaTix.Transaction pTransaction = new ValtaTix.Transaction(m_pTransaction);
			// The wrapper owns the native transaction until a history takes it.
			pTransaction.AttachRawPointer();
			pTransaction.Operation = operation;
			m_pTransaction = null;
			FireCommitTransaction(pTransaction);
			ReleaseTransactionMutex();
			return pTransaction;
		}

		/// <summary>
		/// The item with the ID, in the wrapper of its kind; null when there is none.
		/// </summary>
		public virtual unsafe IBase Find(string pID)
		{
			tdiproject.Base* pBase = tdiproject.NativeUtilities.FindTask(m_pProject, pID);
			if (pBase == null)
			{
				return null;
			}
			switch (tdiproject.NativeUtilities.GetTaskType(pBase))
			{
			case tdiproject.Base.TYPES.TASK_TASK:
				return new Task((tdiproject.Task*)pBase);
			case tdiproject.Base.TYPES.TASK_RESOURCE:
				return new Resource((tdiproject.Resource*)pBase);
			case tdiproject.Base.TYPES.TASK_LINK:
				return new Link((tdiproject.Link*)pBase);
			case tdiproject.Base.TYPES.TASK_TIMETABLE:
				return new TimeTable((tdiproject.TimeTable*)pBase);
			case tdiproject.Base.TYPES.TASK_TIMESHEET:
				return new TimeSheet((tdiproject.TimeSheet*)pBase);
			default:
				return new Meeting((tdiproject.Meeting*)pBase);
			}
		}

		/// <summary>
		/// The time table with the ID, else the project's own.
		/// </summary>
		public unsafe TimeTable FindTimeTable(string pID)
		{
			return new TimeTable(m_pProject->FindTimeTable(pID));
		}

		/// <summary>
		/// The name of the culture the project is shown in.
		/// </summary>
		public virtual unsafe string CultureID
		{
			get { return new string(m_pProject->get_CultureID()); }
		}

		private unsafe tdiproject.ProjectState state
		{
			get { return Module1.Of<tdiproject.ProjectState>(m_pProject); }
		}

		/// <summary>
		/// The root task and the tasks below it, in outline order.
		/// </summary>
		public unsafe List<Task> Tasks
		{
			get
			{
				List<Task> tasks = new List<Task>();
				foreach (tdiproject.TaskState task in state.Outline())
				{
					tasks.Add(new Task((tdiproject.Task*)task.Self));
				}
				return tasks;
			}
		}

		public unsafe List<Resource> Resources
		{
			get
			{
				List<Resource> resources = new List<Resource>();
				foreach (tdiproject.ResourceState resource in state.Resources)
				{
					resources.Add(new Resource((tdiproject.Resource*)resource.Self));
				}
				return resources;
			}
		}

		/// <summary>
		/// The time sheets the resource reported.
		/// </summary>
		public unsafe List<TimeSheet> FindTimeSheetsForResource(Resource pResource)
		{
			List<TimeSheet> timeSheets = new List<TimeSheet>();
			tdiproject.BaseState resource = Module1.Of<tdiproject.BaseState>(pResource.GetRawPointer());
			foreach (tdiproject.TimeSheetState timeSheet in state.Items.OfType<tdiproject.TimeSheetState>())
			{
				if (timeSheet.Resource == resource)
				{
					timeSheets.Add(new TimeSheet((tdiproject.TimeSheet*)timeSheet.Self));
				}
			}
			return timeSheets;
		}

		public virtual Hashtable CreatedIDs
		{
			get { return toTable(state.CreatedIDs); }
		}

		/// <summary>
		/// The IDs of the items removed, each to the server ID the item had, a task's as
		/// "serverID+ID", so a connection can remove them on the server too.
		/// </summary>
		public virtual Hashtable RemovedIDs
		{
			get { return new Hashtable(state.RemovedIDs); }
		}

		private static Hashtable toTable(List<string> ids)
		{
			Hashtable table = new Hashtable();
			foreach (string id in ids)
			{
				table[id] = id;
			}
			return table;
		}

		/// <summary>
		/// Renames an item, and the user's ID with it, as IxlaRen.ModelBase.ChangeID does; a resource
		/// whose new ID another holds is merged into that one (its assignments move, it goes). False
		/// when no item has the old ID or the other item is no resource.
		/// </summary>
		public virtual bool ChangeID(string pFromID, string pToID)
		{
			if (state.UserID == pFromID)
			{
				state.UserID = pToID;
			}
			tdiproject.BaseState item = state.Find(pFromID);
			if (item == null)
			{
				return false;
			}
			if (state.Find(pToID) == null || pFromID == pToID)
			{
				item.ID = pToID;
				return true;
			}
			if (!ChangeAssignment(pFromID, pToID))
			{
				return false;
			}
			state.Remove(item);
			return true;
		}

		/// <summary>
		/// Gives the resource of the user the role; false when the user has none here.
		/// </summary>
		public virtual bool ChangeUserRole(string pUserID, int role)
		{
			foreach (tdiproject.ResourceState resource in state.Resources)
			{
				if (resource.ID == pUserID)
				{
					resource.Role = (tdiproject.Resource.RESOURCETYPES)role;
					return true;
				}
			}
			return false;
		}

		/// <summary>
		/// The project's own record: that of its root task.
		/// </summary>
		public virtual unsafe Record ToRecord()
		{
			tdipresto.Record* pRecord = tdiproject.ProjectState.ToRecord(state.Root);
			Record record = new Record(pRecord);
			return record;
		}

		/// <summary>
		/// Every live item as a record, in a set of the project schema under the project's ID.
		/// </summary>
		public virtual unsafe RecordSet ToRecordSet()
		{
			RecordSet recordSet = new RecordSet(SchemaID, ID);
			foreach (tdiproject.BaseState item in state.Items)
			{
				tdipresto.Record* pRecord = tdiproject.ProjectState.ToRecord(item);
				recordSet.AddRecord(new Record(pRecord));
				Module1.tdipresto_Record_Dtor(pRecord, 1u);
			}
			return recordSet;
		}

		/// <summary>
		/// Whether a walk of the task graph takes in the task it starts from (the root) or only
		/// the tasks it reaches.
		/// </summary>
		public enum GraphCopies
		{
			WITHOUT_ROOT = 0,
			WITH_ROOT = 1
		}

		/// <summary>
		/// The live links: the dependencies and the assignments.
		/// </summary>
		public unsafe List<Link> Links
		{
			get
			{
				List<Link> links = new List<Link>();
				foreach (tdiproject.LinkState link in state.Links.Where(l => l.IsLive))
				{
					links.Add(new Link((tdiproject.Link*)link.Self));
				}
				return links;
			}
		}

		/// <summary>
		/// The live dependencies, each a link from a predecessor to its successor.
		/// </summary>
		public unsafe List<Link> SuccessorLinks
		{
			get
			{
				List<Link> links = new List<Link>();
				foreach (tdiproject.LinkState link in state.Links.Where(l => l.IsDependency && l.IsLive))
				{
					links.Add(new Link((tdiproject.Link*)link.Self));
				}
				return links;
			}
		}

		public unsafe List<TimeTable> TimeTables
		{
			get
			{
				List<TimeTable> timeTables = new List<TimeTable>();
				foreach (tdiproject.TimeTableState timeTable in state.Items.OfType<tdiproject.TimeTableState>())
				{
					timeTables.Add(new TimeTable((tdiproject.TimeTable*)timeTable.Self));
				}
				return timeTables;
			}
		}

		/// <summary>
		/// The link with the ID; null when there is none.
		/// </summary>
		public unsafe Link FindLink(string pID)
		{
			tdiproject.LinkState link = state.Find(pID) as tdiproject.LinkState;
			return (link == null) ? null : new Link((tdiproject.Link*)link.Self);
		}

		public unsafe Link FindLinkByDesktopID(string pDesktopID)
		{
			tdiproject.LinkState link = state.Links.FirstOrDefault(l => l.DesktopID == pDesktopID);
			return (link == null) ? null : new Link((tdiproject.Link*)link.Self);
		}

		/// <summary>
		/// The time table with the desktop ID; null when there is none.
		/// </summary>
		public unsafe TimeTable FindTimeTableByDesktopID(string pDesktopID)
		{
			tdiproject.TimeTableState timeTable = state.Items.OfType<tdiproject.TimeTableState>().FirstOrDefault(t => t.DesktopID == pDesktopID);
			return (timeTable == null) ? null : new TimeTable((tdiproject.TimeTable*)timeTable.Self);
		}

		/// <summary>
		/// The time sheets reported on the task.
		/// </summary>
		public unsafe List<TimeSheet> FindTimeSheetsForTask(Task pTask)
		{
			return timeSheetsFor(new List<tdiproject.BaseState> { Module1.Of<tdiproject.BaseState>(pTask.GetRawPointer()) });
		}

		/// <summary>
		/// The time sheets reported on the task and on the tasks below it.
		/// </summary>
		public unsafe List<TimeSheet> FindAllTimeSheetsForTask(Task pTask)
		{
			tdiproject.TaskState task = Module1.Of<tdiproject.TaskState>(pTask.GetRawPointer());
			return timeSheetsFor(state.Lineage(task).OfType<tdiproject.TaskState>().Cast<tdiproject.BaseState>().ToList());
		}

		private unsafe List<TimeSheet> timeSheetsFor(List<tdiproject.BaseState> tasks)
		{
			List<TimeSheet> timeSheets = new List<TimeSheet>();
			foreach (tdiproject.TimeSheetState timeSheet in state.Items.OfType<tdiproject.TimeSheetState>())
			{
				if (tasks.Contains(timeSheet.Task))
				{
					timeSheets.Add(new TimeSheet((tdiproject.TimeSheet*)timeSheet.Self));
				}
			}
			return timeSheets;
		}

		/// <summary>
		/// Renames an item and gives it the server ID; false as the two-argument form.
		/// </summary>
		public virtual bool ChangeID(string pFromID, string pToID, string pServerID)
		{
			if (!ChangeID(pFromID, pToID))
			{
				return false;
			}
			state.Find(pToID).ServerID = pServerID ?? "";
			return true;
		}

		/// <summary>
		/// Hands the assignments of one resource over to another (a task both work on keeps the
		/// other's assignment alone); false when either resource is missing.
		/// </summary>
		public virtual bool ChangeAssignment(string pFromResourceID, string pToResourceID)
		{
			tdiproject.ResourceState from = state.Find(pFromResourceID) as tdiproject.ResourceState;
			tdiproject.ResourceState to = state.Find(pToResourceID) as tdiproject.ResourceState;
			if (from == null || to == null)
			{
				return false;
			}
			foreach (tdiproject.LinkState link in state.Links.Where(l => l.IsAssignment && l.IsLive && l.Source == from).ToList())
			{
				if (state.Links.Any(l => l.IsAssignment && l.IsLive && l.Source == to && l.Sink == link.Sink))
				{
					state.Remove(link);
				}
				else
				{
					link.Source = to;
					link.Touch();
				}
			}
			state.ComputeAll();
			return true;
		}

		/// <summary>
		/// Gives the project a new ID, as a copy of it is a new model.
		/// </summary>
		public void GenerateNewModelID()
		{
			ID = Guid.NewGuid().ToString();
		}

		/// <summary>
		/// The currency symbol of the costs.
		/// </summary>
		public unsafe string CurrencySymbol
		{
			get { return new string(m_pProject->get_CurrencySymbol()); }
			set { m_pProject->put_CurrencySymbol(value); }
		}

		/// <summary>
		/// Where the currency symbol goes, by name ("pjBefore", "pjAfter", ...).
		/// </summary>
		public unsafe string CurrencyFormat
		{
			get { return new string(m_pProject->get_CurrencyFormat()); }
			set { m_pProject->put_CurrencyFormat(value); }
		}
    }
}
