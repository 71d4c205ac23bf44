// Stand-in for Microsoft Project's automation library (namespace Microsoft.Office.Interop.MSProject):
// assignments of resources to tasks, kept by the project; not the vendor's code.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace Microsoft.Office.Interop.MSProject
{
	public class Assignment
	{
		private readonly Project mProject;
		private readonly string mGuid;
		private readonly string mTaskGuid;
		private readonly string mResourceGuid;
		private double mUnits;

		internal Assignment(Project project, string guid, string taskGuid, string resourceGuid, object units)
		{
			mProject = project;
			mGuid = guid;
			mTaskGuid = taskGuid;
			mResourceGuid = resourceGuid;
			Units = units;
		}

		public string Guid
		{
			get { return mGuid; }
		}

		public string TaskGuid
		{
			get { return mTaskGuid; }
		}

		public string ResourceGuid
		{
			get { return mResourceGuid; }
		}

		public string ResourceName
		{
			get { return mProject.FindResource(mResourceGuid).Name; }
		}

		/// <summary>
		/// The share of the resource's time, 1 for full time.
		/// </summary>
		public object Units
		{
			get { return mUnits; }
			set { mUnits = Convert.ToDouble(value); }
		}

		/// <summary>
		/// The task's duration times the units, in minutes.
		/// </summary>
		public object Work
		{
			get { return Convert.ToDouble(mProject.FindTask(mTaskGuid).Duration) * mUnits; }
		}

		public void Delete()
		{
			mProject.mAssignments.Remove(this);
		}
	}

	/// <summary>
	/// The assignments of one task or of one resource.
	/// </summary>
	public class Assignments : IEnumerable
	{
		private readonly Project mProject;
		private readonly Task mTask;
		private readonly Resource mResource;

		internal Assignments(Project project, Task task, Resource resource)
		{
			mProject = project;
			mTask = task;
			mResource = resource;
		}

		/// <summary>
		/// Assigns the resource with the row ResourceID to the task with the row TaskID; units
		/// default to full time.
		/// </summary>
		public Assignment Add(object TaskID, object ResourceID, object Units)
		{
			Task task = mProject.mTasks[Convert.ToInt32(TaskID) - 1];
			Resource resource = mProject.mResources[Convert.ToInt32(ResourceID) - 1];
			Assignment assignment = new Assignment(mProject, System.Guid.NewGuid().ToString(), task.Guid, resource.Guid, (Units == null || Units is Missing) ? 1.0 : Units);
			mProject.mAssignments.Add(assignment);
			return assignment;
		}

		public IEnumerator GetEnumerator()
		{
			List<Assignment> assignments = new List<Assignment>();
			foreach (Assignment assignment in mProject.mAssignments)
			{
				if ((mTask != null && assignment.TaskGuid == mTask.Guid) || (mResource != null && assignment.ResourceGuid == mResource.Guid))
				{
					assignments.Add(assignment);
				}
			}
			return assignments.GetEnumerator();
		}
	}
}
