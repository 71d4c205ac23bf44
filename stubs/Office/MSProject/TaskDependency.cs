// Stand-in for Microsoft Project's automation library (namespace Microsoft.Office.Interop.MSProject):
// dependencies between the tasks of a project, kept by the project; not the vendor's code.
using System;
using System.Collections;
using System.Collections.Generic;

namespace Microsoft.Office.Interop.MSProject
{
	/// <summary>
	/// From is the predecessor, To the successor; Lag is in minutes.
	/// </summary>
	public class TaskDependency
	{
		private readonly Project mProject;
		private readonly Task mFrom;
		private readonly Task mTo;
		private int mLag = 0;

		internal TaskDependency(Project project, Task from, Task to)
		{
			mProject = project;
			mFrom = from;
			mTo = to;
			Type = PjTaskLinkType.pjFinishToStart;
		}

		public Task From
		{
			get { return mFrom; }
		}

		public Task To
		{
			get { return mTo; }
		}

		public PjTaskLinkType Type { get; set; }

		public object Lag
		{
			get { return mLag; }
			set { mLag = Convert.ToInt32(value); }
		}

		public void Delete()
		{
			mProject.mDependencies.Remove(this);
		}
	}

	/// <summary>
	/// The dependencies of one task, on both its predecessors and its successors.
	/// </summary>
	public class TaskDependencies : IEnumerable
	{
		private readonly Project mProject;
		private readonly Task mTask;

		internal TaskDependencies(Project project, Task task)
		{
			mProject = project;
			mTask = task;
		}

		/// <summary>
		/// Makes From a predecessor of this task.
		/// </summary>
		public TaskDependency Add(Task From, PjTaskLinkType Type, object Lag)
		{
			TaskDependency dependency = new TaskDependency(mProject, From, mTask);
			dependency.Type = Type;
			dependency.Lag = Lag;
			mProject.mDependencies.Add(dependency);
			return dependency;
		}

		public IEnumerator GetEnumerator()
		{
			List<TaskDependency> dependencies = new List<TaskDependency>();
			foreach (TaskDependency dependency in mProject.mDependencies)
			{
				if (dependency.From == mTask || dependency.To == mTask)
				{
					dependencies.Add(dependency);
				}
			}
			return dependencies.GetEnumerator();
		}
	}
}
