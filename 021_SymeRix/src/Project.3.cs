namespace SymeRix
{
    using System.Collections.Generic;
    using System.Linq;

    public partial class Project
    {
		/// <summary>
		/// Which links a walk of the link graph from a task hands back: WITH_ROOT, those of the
		/// task it starts from.
		/// </summary>
		public enum GraphCopies
		{
			WITH_ROOT = 1
		}

		/// <summary>
		/// The link with the ID; null when there is none (or the item is no link).
		/// </summary>
		public unsafe Link FindLink(string pID)
		{
			tdiproject.LinkState link = state.Find(pID) as tdiproject.LinkState;
			return (link == null) ? null : new Link((tdiproject.Link*)link.Self);
		}

		/// <summary>
		/// Every dependency of the project (predecessor to successor).
		/// </summary>
		public unsafe List<Link> SuccessorLinks
		{
			get { return state.Links.Where(l => l.IsDependency && l.IsLive).Select(l => new Link((tdiproject.Link*)l.Self)).ToList(); }
		}

		/// <summary>
		/// Renames an item and gives it the server ID it has under its new ID.
		/// </summary>
		public virtual unsafe bool ChangeID(string pFromID, string pToID, string pServerID)
		{
			if (!this.ChangeID(pFromID, pToID))
			{
				return false;
			}
			tdiproject.BaseState item = state.Find(pToID);
			item.ServerID = pServerID ?? "";
			item.Touch();
			return true;
		}

		/// <summary>
		/// Moves every assignment of one resource to another; false when either is missing.
		/// </summary>
		public unsafe bool ChangeAssignment(string pFromResourceID, string pToResourceID)
		{
			tdiproject.ResourceState from = state.Find(pFromResourceID) as tdiproject.ResourceState;
			tdiproject.ResourceState to = state.Find(pToResourceID) as tdiproject.ResourceState;
			if (from == null || to == null)
			{
				return false;
			}
			foreach (tdiproject.LinkState link in state.Links.Where(l => l.IsAssignment && l.IsLive && l.Source == from).ToList())
			{
				link.Source = to;
				link.Touch();
			}
			state.ComputeAll();
			return true;
		}

		/// <summary>
		/// The time sheets reported on the task; with All, also those on the tasks below it.
		/// </summary>
		public unsafe List<TimeSheet> FindTimeSheetsForTask(Task pTask)
		{
			tdiproject.BaseState task = Module1.Of<tdiproject.BaseState>(pTask.GetRawPointer());
			return timeSheetsOf(new List<tdiproject.BaseState> { task });
		}

		public unsafe List<TimeSheet> FindAllTimeSheetsForTask(Task pTask)
		{
			tdiproject.TaskState task = Module1.Of<tdiproject.TaskState>(pTask.GetRawPointer());
			return timeSheetsOf(state.Lineage(task));
		}

		private unsafe List<TimeSheet> timeSheetsOf(List<tdiproject.BaseState> tasks)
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
    }
}
