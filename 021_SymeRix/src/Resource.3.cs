using System;
using System.Collections.Generic;
using System.Linq;
using MelmeVex;

namespace SymeRix
{
	public partial class Resource
	{
		/// <summary>
		/// The span of the tasks assigned to the resource: the earliest start, the latest finish
		/// (empty when it has none), and the working time between them in its time table.
		/// </summary>
		public unsafe ISODateTime DateStart
		{
			get { List<tdiproject.TaskState> tasks = assignedTasks(); return tasks.Count == 0 ? new ISODateTime(false) : new ISODateTime(tasks.Min(t => t.Start)); }
		}

		public unsafe ISODateTime DateFinish
		{
			get { List<tdiproject.TaskState> tasks = assignedTasks(); return tasks.Count == 0 ? new ISODateTime(false) : new ISODateTime(tasks.Max(t => t.Finish)); }
		}

		public unsafe Duration Duration
		{
			get
			{
				List<tdiproject.TaskState> tasks = assignedTasks();
				tdiproject.ResourceState resource = Module1.Of<tdiproject.ResourceState>(m_pResource);
				int seconds = tasks.Count == 0 ? 0 : resource.Project.FindTimeTable(resource.TimeTableID).WorkingBetween(tasks.Min(t => t.Start), tasks.Max(t => t.Finish));
				return new Duration(seconds, Duration.DISPLAYFORMAT.Days);
			}
		}

		private unsafe List<tdiproject.TaskState> assignedTasks()
		{
			tdiproject.ResourceState resource = Module1.Of<tdiproject.ResourceState>(m_pResource);
			return resource.Project.Links.Where(l => l.IsAssignment && l.IsLive && l.Source == resource).Select(l => l.Sink).OfType<tdiproject.TaskState>().ToList();
		}
	}
}
