using System.Linq;
using tdiproject;

/// <summary>
/// The native Link functions named as their type (pLink->Link(...)), which C# cannot hold as
/// members of Link itself; they join a link's ends and schedule its successor.
/// </summary>
public static unsafe class LinkFunctions
{
	/// <summary>
	/// Makes the link a dependency of pSource on pSink (pSink is the predecessor) with a subtype
	/// and lag, and moves the successor; false (and nothing joined) when the two may not be linked.
	/// </summary>
	public static bool Link(this ref tdiproject.Link self, Base* pSink, Base* pSource, tdiproject.Link.LINKTYPES type, tdiproject.Link.LINKSUBTYPES subType, tdicore.Duration* pLag)
	{
		LinkState s = self.S;
		BaseState sink = Module1.Of<BaseState>(pSink);
		BaseState source = Module1.Of<BaseState>(pSource);
		if (!CanLink(s.Project, s, source, sink, type))
		{
			return false;
		}
		s.LinkType = type;
		s.SubType = subType;
		s.Lag = (pLag == null) ? 0 : Module1.Of<tdicore.DurationState>(pLag).Seconds;
		s.Source = source;
		s.Sink = sink;
		s.Connected = true;
		s.Touch();
		s.Project.ComputeAll();
		return true;
	}

	/// <summary>
	/// Makes the link an assignment of pResource to pTask at an hourly rate and units; the
	/// task's work and cost follow from them.
	/// </summary>
	public static bool Link(this ref tdiproject.Link self, Base* pTask, Base* pResource, double hourlyRate, double units)
	{
		LinkState s = self.S;
		TaskState task = Module1.Of<BaseState>(pTask) as TaskState;
		ResourceState resource = Module1.Of<BaseState>(pResource) as ResourceState;
		if (!CanLink(s.Project, s, resource, task, tdiproject.Link.LINKTYPES.LT_ASSIGNED_TO))
		{
			return false;
		}
		s.LinkType = tdiproject.Link.LINKTYPES.LT_ASSIGNED_TO;
		s.Source = resource;
		s.Sink = task;
		s.HourlyRate = hourlyRate;
		s.Units = units;
		s.Connected = true;
		s.Touch();
		s.Project.ComputeAll();
		return true;
	}

	internal static bool CanLink(ProjectState project, LinkState link, BaseState source, BaseState sink, tdiproject.Link.LINKTYPES type)
	{
		if (source == null || sink == null || source == sink)
		{
			return false;
		}
		if (type == tdiproject.Link.LINKTYPES.LT_ASSIGNED_TO || type == tdiproject.Link.LINKTYPES.LT_ASSIGNMENT_OF)
		{
			return source is ResourceState && sink is TaskState && !project.Links.Any(l => l != link && l.IsAssignment && l.IsLive && l.Source == source && l.Sink == sink);
		}
		TaskState successor = source as TaskState;
		TaskState predecessor = sink as TaskState;
		if (successor == null || predecessor == null || successor == project.Root || predecessor == project.Root || successor.IsAncestorOf(predecessor) || predecessor.IsAncestorOf(successor))
		{
			return false;
		}
		if (project.Links.Any(l => l != link && l.IsDependency && l.IsLive && l.Source == successor && l.Sink == predecessor))
		{
			return false;
		}
		return !Reaches(project, successor, predecessor);
	}

	/// <summary>
	/// True when a chain of dependencies leads from one task to another.
	/// </summary>
	private static bool Reaches(ProjectState project, TaskState from, TaskState to)
	{
		System.Collections.Generic.HashSet<TaskState> seen = new System.Collections.Generic.HashSet<TaskState>();
		System.Collections.Generic.Stack<TaskState> stack = new System.Collections.Generic.Stack<TaskState>();
		stack.Push(from);
		while (stack.Count > 0)
		{
			TaskState task = stack.Pop();
			if (task == to)
			{
				return true;
			}
			if (!seen.Add(task))
			{
				continue;
			}
			foreach (LinkState link in project.Successors(task))
			{
				stack.Push((TaskState)link.Source);
			}
		}
		return false;
	}
}
