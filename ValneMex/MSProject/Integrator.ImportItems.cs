/*
 * Reads an open Microsoft Project plan into the workspace model and, in one method, writes
 * workspace assignments back to the plan. Items on both sides are paired by a desktop ID that
 * holds the Project item's Guid; a dependency's desktop ID is its two task Guids joined. The task,
 * dependency, resource and assignment passes each loop over the in-scope Project items to add or
 * update workspace items, then remove bound workspace items the plan no longer has, all inside a
 * transaction. Import starts Project and opens a plan only when none is attached, and releases
 * only what it obtained.
 */
using System;
using System.Collections;
using System.Collections.Generic;

using ValsaFen.Information;
using MeldaNo;
using DorveNex;
using SymeRix;
using TDINETMemberModel;
using IxlaRen;
using GaldaBex;
using MelmeVex;

namespace ValneMex.MSProject
{
	public partial class Integrator : IIntegrator
	{
		#region Import

		/// <summary>
		/// Syncs each bound task's assignments toward the plan: paired ones swap units, unpaired
		/// workspace ones are added to Project, and unpaired Project ones are deleted. Returns true
		/// on every path, including the early exit.
		/// </summary>
		private bool updateMSProjectAssignments()
		{
			Logger.EnteringMethod();

			// When member assignments are enforced, nothing in the plan is changed.
			if (mWorkspace.EnforceMemberAssignments)
			{
				return Logger.ExitingMethod(true);
			}

			// The transaction opens only when the first new desktop ID is written, so a run that
			// adds no assignments commits nothing.
			bool isTransaction = false;

			foreach (Task tdTask in mWorkspace.Project.Tasks)
			{
				if (tdTask.HasDesktopID == false)
					continue;

				// m_msTasksInScope maps a desktop ID to its Project task; only tasks with a
				// desktop ID reach this lookup.
				Microsoft.Office.Interop.MSProject.Task msTask = (Microsoft.Office.Interop.MSProject.Task)m_msTasksInScope[tdTask.DesktopID];
				if (msTask == null)
				{
					Logger.LogAssert(false, "tdTask has a desktop ID but no msTask found");
					continue;
				}

				Microsoft.Office.Interop.MSProject.PjTaskFixedType type = msTask.Type;
				Microsoft.Office.Interop.MSProject.Assignments msAssignments = msTask.Assignments;

				foreach (Link tdAssignment in tdTask.Assignments)
				{
					// The lookup runs even for a link with no desktop ID, but the pair only counts
					// when the link has an ID and the plan has a match.
					Microsoft.Office.Interop.MSProject.Assignment matchingMSAssignment = getMSAssignment(msAssignments, tdAssignment.DesktopID);
					if (tdAssignment.HasDesktopID && matchingMSAssignment != null)
					{
						mActivityReporter.Message = "    Validating Assignments for " + msTask.Name + " <-- " + matchingMSAssignment.ResourceName;

						// On a fixed-units task the workspace units are written to Project; on any
						// other type Project's units are copied into LevelOfEffort.
						if (type == Microsoft.Office.Interop.MSProject.PjTaskFixedType.pjFixedUnits)
						{
							matchingMSAssignment.Units = tdAssignment.Units;
						}
						else
						{
							tdAssignment.LevelOfEffort = (double)matchingMSAssignment.Units;
						}
						TDTaskStartFinishToMSTaskStartFinish(tdTask, msTask);
					}
					else
					{
						// The link's SourceID is read as a resource ID; a missing resource or
						// unbound Project resource is asserted and the link skipped.
						Resource tdResource = mWorkspace.Project.FindResource(tdAssignment.SourceID);
						if (tdResource == null)
						{
							Logger.LogAssert(false, "tdAssignment has a resource ID but no resource found");
							continue;
						}

						Microsoft.Office.Interop.MSProject.Resource msResource = getMSResource(tdResource.DesktopID);
						if (msResource == null)
						{
							Logger.LogAssert(false, "tdResource has a desktop ID but no msResource found");
							continue;
						}

						mActivityReporter.Message = "    Adding Assignment: " + (tdTask as ProjectItem).DisplayName + " <-- " + (tdResource as ProjectItem).DisplayName;

						// Percent complete is read before Add and, when mIsExporting is set,
						// written back after it, so the task keeps the value it had before the
						// assignment was added.
						double percentComplete = Convert.ToDouble(msTask.PercentComplete);
						// Add takes the task's row ID and the resource's ID, not their Guids; the
						// new assignment's Guid becomes the link's desktop ID below.
						matchingMSAssignment = msAssignments.Add(msTask.ID, msResource.ID, tdAssignment.Units);
						if (mIsExporting == true)
						{
							msTask.PercentComplete = percentComplete;
						}

						if (isTransaction == false)
						{
							mWorkspace.Project.OpenTransaction("Set tdAssignment Desktop ID");
							isTransaction = true;
						}
						(tdAssignment as ProjectItem).DesktopID = matchingMSAssignment.Guid;
					}
					// Released both for a paired assignment and for one just added.
					ComObject.Release(matchingMSAssignment);
				}

				// Project assignments whose Guid matches no workspace link are gathered first and
				// deleted after, so the Assignments collection is not changed while it is
				// enumerated.
				List<Microsoft.Office.Interop.MSProject.Assignment> candidates = new List<Microsoft.Office.Interop.MSProject.Assignment>();
				foreach (Microsoft.Office.Interop.MSProject.Assignment msAssignment in msAssignments)
				{
					Link lnk = mWorkspace.Project.FindLinkByDesktopID(msAssignment.Guid);
					if (lnk == null)
					{
						candidates.Add(msAssignment);
					}
				}

				if (candidates.Count > 0)
				{
					foreach (Microsoft.Office.Interop.MSProject.Assignment msAssignment in candidates)
					{
						msAssignment.Delete();
					}
		
					// After deletions the task's dates are set back to the workspace task's start
					// and finish; a failure is logged and reported, not rethrown.
					try
					{
						msTask.Start = tdTask.DateStart.ToDateTime();
						msTask.Finish = tdTask.DateFinish.ToDateTime();
					}
					catch (Exception e)
					{
						Logger.LogException(e);

						mActivityReporter.Message = "    Unable to adjust Start or Finish";
						mActivityReporter.Message = "    " + msTask.Start + " != " + tdTask.DateStart.ToDateTime();
						mActivityReporter.Message = "    " + msTask.Finish + " != " + tdTask.DateFinish.ToDateTime();
					}
				}

				ComObject.Release(msAssignments);
			}

			// Commits only if a desktop ID was written in some task.
			if (isTransaction == true)
			{
				mWorkspace.Project.CommitTransaction();
			}
			return Logger.ExitingMethod(true);
		}

		/// <summary>
		/// The task's place among its siblings in the plan, from 0: the tasks at its outline level
		/// between its outline parent (or the top of the plan) and it. Its row ID, which starts at 1,
		/// also counts the rows of the earlier siblings' subtasks.
		/// </summary>
		private int getMSOrdinal(Microsoft.Office.Interop.MSProject.Task msTask, Microsoft.Office.Interop.MSProject.Task msParentTask)
		{
			Microsoft.Office.Interop.MSProject.Tasks msTasks = mActiveProject.Tasks;
			int ordinal = 0, taskID = msTask.ID, outlineLevel = msTask.OutlineLevel;
			// Scans the rows after the parent (or from row 1) up to the task, counting rows at the
			// task's level. Example: parent row 3, task row 7 at level 2, rows 4, 5, 6 at levels
			// 2, 3, 2 give ordinal 2.
			for (int id = (msParentTask == null ? 0 : msParentTask.ID) + 1; id < taskID; id++)
			{
				Microsoft.Office.Interop.MSProject.Task msSibling = msTasks[id];
				// Rows that come back null are skipped and not counted.
				if (msSibling != null)
				{
					ordinal += msSibling.OutlineLevel == outlineLevel ? 1 : 0;
					ComObject.Release(msSibling);
				}
			}
			ComObject.Release(msTasks);
			return ordinal;
		}

		/// <summary>
		/// Places a new task under its plan parent, or the root for a top-level task, at its place
		/// among its siblings in the plan; under the root at its row ID less 1 when the plan parent is
		/// not in the workspace.
		/// </summary>
		private void computeParentIDAndOrdinal(Microsoft.Office.Interop.MSProject.Task msTask, ref string parentID, ref int ordinal)
		{
			Microsoft.Office.Interop.MSProject.Task msParentTask = getMSParentTask(msTask);
			if (msParentTask == null)
			{
				parentID = mWorkspace.Project.TaskRoot.ID;
				ordinal = getMSOrdinal(msTask, null);
				return;
			}

			// The plan parent is paired with a workspace task whose desktop ID is the parent's
			// Guid.
			Task tdParentTask = mWorkspace.Project.FindTaskByDesktopID(msParentTask.Guid);
			if (tdParentTask != null)
			{
				parentID = (tdParentTask as ProjectItem).ID;
				ordinal = getMSOrdinal(msTask, msParentTask);
				return;
			}

			parentID = mWorkspace.Project.TaskRoot.ID;
			// Example: row 12 gives ordinal 11 under the root.
			ordinal = msTask.ID - 1;
		}

		/// <summary>
		/// Works out where an already-bound task belongs: the scope task sits at the root at 0,
		/// otherwise the task follows its plan parent, or falls back to the root at its row ID less
		/// 1.
		/// </summary>
		private void computeParentIDAndOrdinal(Microsoft.Office.Interop.MSProject.Task msTask, Task tdTask, ref string parentID, ref int ordinal)
		{
			Logger.EnteringMethod();

			// The plan task whose Guid is the workspace's scope ID is always placed first under
			// the root.
			if (msTask.Guid == mWorkspace.Project.DesktopScopeID)
			{
				parentID = mWorkspace.Project.TaskRoot.ID;
				ordinal = 0;
				return;
			}

			Microsoft.Office.Interop.MSProject.Task parentMSTask = getMSParentTask(msTask);
			Task tdParentTask = mWorkspace.Project.FindTask(tdTask.ParentID);

			// A task with no parent in the plan goes under the root, at its place among the plan's
			// top-level tasks. tdParentTask is dereferenced below without a null test, so
			// tdTask.ParentID must resolve to a task.
			if (parentMSTask == null)
			{
				tdParentTask = mWorkspace.Project.TaskRoot;
				int msOrdinal = getMSOrdinal(msTask, null);
				// Both branches give the root and an ordinal equal to msOrdinal.
				if (tdTask.Ordinal == msOrdinal)
				{
					parentID = (tdParentTask as ProjectItem).ID;
					ordinal = tdTask.Ordinal;
				}
				else
				{
					parentID = (tdParentTask as ProjectItem).ID;
					ordinal = msOrdinal;
				}
				return;
			}

			// The workspace parent is still bound to the plan parent, so only the ordinal is
			// recomputed; as above both branches end with msOrdinal.
			if (parentMSTask.Guid == tdParentTask.DesktopID)
			{
				int msOrdinal = getMSOrdinal(msTask, parentMSTask);
				if (tdTask.Ordinal == msOrdinal)
				{
					parentID = (tdParentTask as ProjectItem).ID;
					ordinal = tdTask.Ordinal;
				}
				else
				{
					parentID = (tdParentTask as ProjectItem).ID;
					ordinal = msOrdinal;
				}
				return;
			}

			// The task has moved under a different plan parent, which is looked up by its Guid.
			tdParentTask = mWorkspace.Project.FindTaskByDesktopID(parentMSTask.Guid);
			if (tdParentTask != null)
			{
				parentID = (tdParentTask as ProjectItem).ID;
				ordinal = getMSOrdinal(msTask, parentMSTask);
				Logger.ExitingMethod();
				return;
			}

			// Example: a task at row 20 under an unbound plan parent goes to the root at ordinal
			// 19.
			parentID = mWorkspace.Project.TaskRoot.ID;
			ordinal = msTask.ID - 1;

			Logger.ExitingMethod();
		}

		/// <summary>
		/// Adds, moves, updates and time-stamps a workspace task for each in-scope Project task,
		/// then removes bound workspace tasks no longer in scope, all in one transaction.
		/// </summary>
		private bool updateIGTasks()
		{
			Logger.EnteringMethod();

			// The member field switches are cached into mCachedFieldHashes before any task is
			// mapped.
			mCachedFieldHashes = FieldSwitch.ToHashtable(mWorkspace.MemberFieldSwitches);

			mWorkspace.Project.OpenTransaction("updateIGTasks");
			mWorkspace.Project.ScheduledValue = Convert.ToDouble(mActiveProject.ProjectSummaryTask.BCWS);
			mWorkspace.Project.EarnedValue = Convert.ToDouble(mActiveProject.ProjectSummaryTask.BCWP);
			mWorkspace.Project.ActualValue = Convert.ToDouble(mActiveProject.ProjectSummaryTask.ACWP);

			Microsoft.Office.Interop.MSProject.Tasks msTasks = mActiveProject.Tasks;

			foreach (Microsoft.Office.Interop.MSProject.Task msTask in msTasks)
			{
				// Null entries in the Tasks collection are skipped without a release.
				if (msTask == null)
				{
					continue;
				}

				if (isWithinScope(msTask) == false)
				{
					ComObject.Release(msTask);
					continue;
				}

				mActivityReporter.Message = "    " + msTask.Name; 

				// find existing task
				Task tdTask = mWorkspace.Project.FindTaskByDesktopID(msTask.Guid);

				// if not found then insert
				string parentID = mWorkspace.Project.TaskRoot.ID;
				// These defaults are overwritten by whichever computeParentIDAndOrdinal overload
				// runs below.
				int ordinal = msTask.ID - 1;

				// insert
				if (tdTask == null)
				{
					computeParentIDAndOrdinal(msTask, ref parentID, ref ordinal);
					// A new task is added at the computed parent and ordinal; the Guid is expected
					// to be bound during the mapping below.
					tdTask = ProjectController.AddTask(mWorkspace.Project, parentID, ordinal);
				}
				else
				{
					computeParentIDAndOrdinal(msTask, tdTask, ref parentID, ref ordinal);
					// The task is moved only when its parent or ordinal differs from the computed
					// one.
					if (tdTask.ParentID != parentID || tdTask.Ordinal != ordinal)
					{
						ProjectController.ChangeParentAndOrdinal(mWorkspace.Project, tdTask, parentID, ordinal);
					}
				}
				if (tdTask != null)
				{
					// update
					MSTaskToTDTask(msTask, tdTask);

					// The workspace time stamp moves to the desktop modified time only when that
					// time is valid and ModifiedOn is missing, invalid or earlier; an older
					// desktop time leaves ModifiedOn as it is.
					if (tdTask.DesktopModifiedOn != null)
					{
						if (tdTask.DesktopModifiedOn.IsValid == true)
						{
							if (tdTask.ModifiedOn == null || tdTask.ModifiedOn.IsValid == false)
							{
								tdTask.TimeStamp(tdTask.DesktopModifiedOn);
							}
							else
							{
								if (tdTask.DesktopModifiedOn > tdTask.ModifiedOn)
								{
									tdTask.TimeStamp(tdTask.DesktopModifiedOn);
								}
							}
						}
					}
					else
					{
						Logger.Log("tdTask.DesktopModifiedOn == null");
					}
				}
				else
				{
					Logger.Log("tdTask == null for msTask: " + msTask.Name);
				}

				ComObject.Release(msTask);
			}
			ComObject.Release(msTasks);


			// delete bound tasks that are no longer in scope
			List<Task> orphans = new List<Task>();
			// A bound task whose desktop ID is not in m_msTasksInScope is removed; tasks are
			// gathered first so the Tasks collection is not changed while enumerated.
			foreach (Task tdTask in mWorkspace.Project.Tasks)
			{
				if (tdTask.HasDesktopID && m_msTasksInScope.ContainsKey(tdTask.DesktopID) == false) 
				{
					mActivityReporter.Message = "        " + (tdTask as ProjectItem).DisplayName + " removed";
					orphans.Add(tdTask);
				}
			}
			foreach (Task tdTask in orphans)
			{
				ProjectController.Remove(mWorkspace.Project, (tdTask as ProjectItem).ID);
			}

			mWorkspace.Project.CommitTransaction();

			return Logger.ExitingMethod(true);
		}

		/// <summary>
		/// A dependency's ID is its from Guid followed by its to Guid, so one ordered pair of tasks
		/// yields one ID and the link type does not take part.
		/// </summary>
		private string buildDesktopIDForMSTaskDependency(string fromGuid, string toGuid)
		{
			return fromGuid + toGuid;
		}

		private string buildDesktopIDForMSTaskDependency(Microsoft.Office.Interop.MSProject.TaskDependency msTaskDependency)
		{
			return buildDesktopIDForMSTaskDependency(msTaskDependency.From.Guid, msTaskDependency.To.Guid);
		}

		/// <summary>
		/// Adds or updates a successor link for each dependency of an in-scope Project task, then
		/// removes successor links the plan no longer has, in one transaction.
		/// </summary>
		private bool updateIGDependencies()
		{
			Logger.EnteringMethod();

			mWorkspace.Project.OpenTransaction("updateIGDependencies");

			Microsoft.Office.Interop.MSProject.Tasks msTasks = mActiveProject.Tasks;

			foreach (Microsoft.Office.Interop.MSProject.Task msTask in msTasks)
			{
				if (msTask == null)
				{
					continue;
				}

				if (isWithinScope(msTask) == false)
				{
					ComObject.Release(msTask);
					continue;
				}

				Microsoft.Office.Interop.MSProject.TaskDependencies msTaskDependencies = msTask.TaskDependencies;

				foreach (Microsoft.Office.Interop.MSProject.TaskDependency msTaskDependency in msTaskDependencies)
				{
					Microsoft.Office.Interop.MSProject.Task from = msTaskDependency.From;
					Microsoft.Office.Interop.MSProject.Task to = msTaskDependency.To;

					string fromGuid = from.Guid;
					string toGuid = msTaskDependency.To.Guid;
					string desktopID = buildDesktopIDForMSTaskDependency(fromGuid, toGuid);

					// The endpoint tasks are released once their Guids are copied out as strings.
					ComObject.Release(from);
					ComObject.Release(to);

					Link tdLink = mWorkspace.Project.FindLinkByDesktopID(desktopID);
					if (tdLink == null)
					{
						// A new link needs both endpoints already bound to workspace tasks;
						// otherwise it is asserted and skipped.
						Task tdSource = mWorkspace.Project.FindTaskByDesktopID(fromGuid);
						Task tdSink = mWorkspace.Project.FindTaskByDesktopID(toGuid);
						if (tdSource != null && tdSink != null)
						{
							mActivityReporter.Message = "    " + (tdSource as ProjectItem).DisplayName + " <--> " + (tdSink as ProjectItem).DisplayName;
							Link.SubTypes tdDependencySubType = msTaskLinkTypeToTDLinkSubType(msTaskDependency.Type);
							// Lag is truncated to a whole number before scaling by 60, so 2.75
							// becomes 2 and then 120.
							int lag = (int)msTaskDependency.Lag;
							lag = lag * 60;
							tdLink = ProjectController.AssignSuccessor(mWorkspace.Project, (tdSource as ProjectItem).ID, (tdSink as ProjectItem).ID, tdDependencySubType, new Duration(lag), false);
							(tdLink as ProjectItem).DesktopID = fromGuid + toGuid;
						}
						else
						{
							Logger.LogAssert(false, "need to find both endpoints of this link --   From (" + fromGuid + ")   To (" + toGuid + ")");
						}
					}
					else
					{
						// An existing link has its lag and subtype rewritten only when
						// areLinksDifferent reports a difference.
						if (areLinksDifferent(msTaskDependency, tdLink))
						{
							// The cast applies to Lag before the multiplication, matching the
							// new-link case.
							int lag = (int)msTaskDependency.Lag * 60;
							ProjectController.ChangeLag(mWorkspace.Project, tdLink, new Duration(lag));
							tdLink.SubType = msTaskLinkTypeToTDLinkSubType(msTaskDependency.Type);
						}
					}
					ComObject.Release(msTaskDependency);
				}
				ComObject.Release(msTaskDependencies);
				ComObject.Release(msTask);
			}
			ComObject.Release(msTasks);

			// build successor links for in scope tasks
			SortedList<string, Link> tdLinks = new SortedList<string, Link>();
			// All successor links are keyed by desktop ID, the first kept on duplicates; the loop
			// below takes out every pair still present in the plan, and the rest are removed.
			foreach (Link tdLink in mWorkspace.Project.SuccessorLinks)
			{
				if (tdLinks.ContainsKey((tdLink as ProjectItem).DesktopID) == false)
				{
					tdLinks.Add((tdLink as ProjectItem).DesktopID, tdLink);
				}
			}

			foreach (Task tdTask in mWorkspace.Project.Tasks)
			{
				// Only in-scope bound tasks take pairs out, so a link whose source task is not in
				// scope stays in the list and is removed.
				if (tdTask.HasDesktopID == true && m_msTasksInScope.ContainsKey(tdTask.DesktopID) == true)
				{
					Microsoft.Office.Interop.MSProject.Task msTask = (Microsoft.Office.Interop.MSProject.Task)m_msTasksInScope[tdTask.DesktopID];
					string fromDesktopID = msTask.Guid;
					Microsoft.Office.Interop.MSProject.Tasks msSuccessorTasks = msTask.SuccessorTasks;

					foreach (Microsoft.Office.Interop.MSProject.Task msSuccessorTask in msSuccessorTasks)
					{
						string toDesktopID = msSuccessorTask.Guid;
						// SortedList.Remove does nothing when the key is absent, such as for a
						// successor whose link was never created.
						tdLinks.Remove(buildDesktopIDForMSTaskDependency(fromDesktopID, toDesktopID));

						ComObject.Release(msSuccessorTask);
					}
					ComObject.Release(msSuccessorTasks);
				}
			}

			// delete dependencies that no longer exist
			foreach (Link tdLink in tdLinks.Values)
			{
				mActivityReporter.Message = "    Removing Dependency: " + tdLink.SinkDisplayName + " <--> " + tdLink.SourceDisplayName;
				ProjectController.Remove(mWorkspace.Project, (tdLink as ProjectItem).ID);
			}

			mWorkspace.Project.CommitTransaction();

			return Logger.ExitingMethod(true);
		}

		/// <summary>
		/// Adds or updates a workspace resource for each in-scope Project resource, then removes
		/// bound resources the plan no longer has; the channel and project transactions open
		/// together and commit together.
		/// </summary>
		private bool updateIGResources()
		{
			Logger.EnteringMethod();

			(mWorkspace.Channel as ModelBase).OpenTransaction("updateIGResources");
			mWorkspace.Project.OpenTransaction("updateIGResources");

			Microsoft.Office.Interop.MSProject.Resources msResources = mActiveProject.Resources;

			foreach (Microsoft.Office.Interop.MSProject.Resource msResource in msResources)
			{
				if (msResource == null)
				{
					continue;
				}

				if (isWithinScope(msResource) == false)
				{
					ComObject.Release(msResource);
					continue;
				}

				mActivityReporter.Message = "    " + msResource.Name; 

				// find existing resource
				Resource tdResource = mWorkspace.Project.FindResourceByDesktopID(msResource.Guid);

				// insert
				if (tdResource == null)
				{
					// A null email becomes empty and any other email is lower-cased before use as
					// identifier and for the user comparison.
					string email = msResource.EMailAddress;
					if (email == null)
					{
						email = "";
					}
					else if (email.Length > 0)
					{
						email = email.ToLower();
					}

					// The lookup identifier is the lower-cased email when there is one, else the
					// resource's Guid.
					string identifier = msResource.Guid;
					if (email != null && email.Length > 0)
					{
						identifier = email;
					}
					tdResource = mWorkspace.Project.FindResource(identifier);
					if (tdResource == null)
					{
						// A resource whose email equals the configured user email becomes a
						// Manager: the current resource is reused and rebound if there is one,
						// otherwise a new one is added.
						if (email == ApplicationConfiguration.UserEmailValue)
						{
							if (mWorkspace.Project.CurrentResource == null)
							{
								// New resources use the project's five-day time table and carry
								// the Project Guid as their desktop ID.
								tdResource = ProjectController.AddResource(mWorkspace.Project, (mWorkspace.Project.FiveDayTimeTable as ProjectItem).ID, identifier, email, msResource.Name, msResource.Initials, "", msResource.Guid, Resource.ROLES.Manager);
							}
							else
							{
								Resource existing = mWorkspace.Project.CurrentResource;
								ProjectController.ChangeRole(mWorkspace.Project, existing, Resource.ROLES.Manager);
								ProjectController.ChangeInitials(mWorkspace.Project, existing, msResource.Initials);
								(existing as ProjectItem).DesktopID = msResource.Guid;
								tdResource = existing;
							}
						}
						else
						{
							// Every other new resource is added as a Member.
							tdResource = ProjectController.AddResource(mWorkspace.Project, (mWorkspace.Project.FiveDayTimeTable as ProjectItem).ID, identifier, email, msResource.Name, msResource.Initials, "", msResource.Guid, Resource.ROLES.Member);
						}
					}
					else
					{
						MSResourceToTDResource(msResource, tdResource);
					}
				}
				// Runs for every resource, including those just added, found by identifier or
				// bound to the current resource.
				MSResourceToTDResource(msResource, tdResource);

				ComObject.Release(msResource);
			}
			ComObject.Release(msResources);


			// delete bound resources that no longer exist
			List<Resource> orphans = new List<Resource>();
			foreach (Resource tdResource in mWorkspace.Project.Resources)
			{
				// A bound resource is removed when getMSResource finds no Project resource with
				// its desktop ID; scope is not checked here.
				if (tdResource.HasDesktopID == true && getMSResource(tdResource.DesktopID) == null)
				{
					orphans.Add(tdResource);
				}
			}
			foreach (Resource tdResource in orphans)
			{
				ProjectController.Remove(mWorkspace.Project, (tdResource as ProjectItem).ID);
			}

			(mWorkspace.Channel as ModelBase).CommitTransaction();
			mWorkspace.Project.CommitTransaction();

			return Logger.ExitingMethod(true);
		}

		/// <summary>
		/// Adds or updates a workspace assignment for each assignment of an in-scope Project task,
		/// then removes bound assignments the plan no longer has, in one transaction.
		/// </summary>
		private bool updateIGAssignments()
		{
			Logger.EnteringMethod();

			mWorkspace.Project.OpenTransaction("updateIGAssignments");

			Microsoft.Office.Interop.MSProject.Tasks msTasks = mActiveProject.Tasks;

			foreach (Microsoft.Office.Interop.MSProject.Task msTask in msTasks)
			{
				if (msTask == null)
				{
					continue;
				}

				if (isWithinScope(msTask) == false)
				{
					ComObject.Release(msTask);
					continue;
				}

				Microsoft.Office.Interop.MSProject.Assignments msAssignments = msTask.Assignments;
				foreach (Microsoft.Office.Interop.MSProject.Assignment msAssignment in msAssignments)
				{
					// Assignments are paired by the Project assignment's Guid.
					Link tdAssignment = mWorkspace.Project.FindLinkByDesktopID(msAssignment.Guid);
					if (tdAssignment == null)
					{
						// A new assignment needs both its task and its resource already bound;
						// otherwise it is skipped without a log.
						Task tdTask = mWorkspace.Project.FindTaskByDesktopID(msTask.Guid);
						Resource tdResource = mWorkspace.Project.FindResourceByDesktopID(msAssignment.ResourceGuid);
						if (tdTask != null && tdResource != null)
						{
							mActivityReporter.Message = "    Adding " + (tdTask as ProjectItem).DisplayName + " <-- " + (tdResource as ProjectItem).DisplayName;
							double units = (double)msAssignment.Units;
							// The assignment takes the resource's hourly rate and Project's units
							// as given.
							tdAssignment = ProjectController.AssignResource(mWorkspace.Project, (tdTask as ProjectItem).ID, (tdResource as ProjectItem).ID, (tdResource as Resource).HourlyRate, units);
							(tdAssignment as ProjectItem).DesktopID = msAssignment.Guid;
							// Work is read in minutes and stored in seconds, so 2.5 minutes is
							// stored as 150.
							double workInMinutes = (double)msAssignment.Work;
							tdAssignment.Work = new Duration((int)(workInMinutes * 60));
						}
					}
					else
					{
						mActivityReporter.Message = "    Updating " + msTask.Name + " <-- " + msAssignment.ResourceName;
						// An existing assignment has units and work overwritten from Project; its
						// task and resource are left as they are.
						double units = (double)msAssignment.Units;
						tdAssignment.Units = units;
						double workInMinutes = (double)msAssignment.Work;
						tdAssignment.Work = new Duration((int)(workInMinutes * 60));
					}
					ComObject.Release(msAssignment);
				}
				ComObject.Release(msAssignments);
			}
			ComObject.Release(msTasks);

			// delete bound assignments that no longer exist
			List<Link> orphans = new List<Link>();
			// For each in-scope bound task, a bound assignment with no Project assignment of its
			// Guid is gathered and then removed.
			foreach (Task tdTask in mWorkspace.Project.Tasks)
			{
				if (tdTask.HasDesktopID == true && m_msTasksInScope.ContainsKey(tdTask.DesktopID) == true)
				{
					Microsoft.Office.Interop.MSProject.Task msTask = (Microsoft.Office.Interop.MSProject.Task)m_msTasksInScope[tdTask.DesktopID];
					Microsoft.Office.Interop.MSProject.Assignments msAssignments = msTask.Assignments;
					foreach (Link tdAssignment in tdTask.Assignments)
					{
						if (tdAssignment.HasDesktopID == true)
						{
							Microsoft.Office.Interop.MSProject.Assignment thisMSAssignment = getMSAssignment(msAssignments, tdAssignment.DesktopID);
							if (thisMSAssignment == null)
							{
								orphans.Add(tdAssignment);
							}
						}
					}
					ComObject.Release(msAssignments);
				}
			}
			foreach (Link tdAssignment in orphans)
			{
				mActivityReporter.Message = "    Removing Assignment: " + tdAssignment.SinkDisplayName + " <-- " + tdAssignment.SourceDisplayName;
				ProjectController.Remove(mWorkspace.Project, (tdAssignment as ProjectItem).ID);
			}

			mWorkspace.Project.CommitTransaction();

			return Logger.ExitingMethod(true);
		}

		/// <summary>
		/// Opens the named plan unless it is already open, opens with no name when only a read-only
		/// open is asked, or else creates a new plan; any exception is logged and gives false.
		/// </summary>
		public bool openFilename(string filename, bool readOnly)
		{
			try
			{
				if (filename != null && filename.Length > 0)
				{
					// An already-open plan is not reopened; mFilename is set only on this path.
					if (IsProjectAlreadyOpen(filename, true) == true)
					{
						mFilename = filename;
						return true;
					}

					// The pool argument is pjPromptPool; every other optional argument is passed
					// as Missing.
					return mApplication.FileOpen(filename, 
						readOnly,
						System.Reflection.Missing.Value, 
						System.Reflection.Missing.Value,
						System.Reflection.Missing.Value, 
						System.Reflection.Missing.Value,
						System.Reflection.Missing.Value, 
						System.Reflection.Missing.Value,
						System.Reflection.Missing.Value, 
						System.Reflection.Missing.Value,
						System.Reflection.Missing.Value, 
						Microsoft.Office.Interop.MSProject.PjPoolOpen.pjPromptPool, 
						System.Reflection.Missing.Value, 
						System.Reflection.Missing.Value,
						System.Reflection.Missing.Value, 
						System.Reflection.Missing.Value);
				}
				else if (readOnly == true)
				{
					return mApplication.FileOpen(System.Reflection.Missing.Value, 
						readOnly,
						System.Reflection.Missing.Value, 
						System.Reflection.Missing.Value,
						System.Reflection.Missing.Value, 
						System.Reflection.Missing.Value,
						System.Reflection.Missing.Value, 
						System.Reflection.Missing.Value,
						System.Reflection.Missing.Value, 
						System.Reflection.Missing.Value,
						System.Reflection.Missing.Value, 
						Microsoft.Office.Interop.MSProject.PjPoolOpen.pjPromptPool, 
						System.Reflection.Missing.Value, 
						System.Reflection.Missing.Value,
						System.Reflection.Missing.Value, 
						System.Reflection.Missing.Value);
				}
				else
				{
					// With no name and readOnly false, a new plan is created instead of opening
					// one.
					return mApplication.FileNew(System.Reflection.Missing.Value,
						System.Reflection.Missing.Value, true, false);
				}
			}
			catch (Exception e)
			{
				Logger.LogException(e);
				return false;
			}
		}

		/// <summary>
		/// When the application is not running it is started and the user picks a plan, and only
		/// the objects this call obtained are released in finally, their fields cleared.
		/// </summary>
		public bool Import()
		{
			Logger.EnteringMethod();
			// These flags record what this call obtained, so the finally block releases only those
			// objects.
			bool applicationMyLoad = false;
			bool mineOpenedProject = false;
			try
			{
				if (mApplication == null)
				{
					if (loadApplication() == false)
					{
						return Logger.ExitingMethod(false);
					}
					applicationMyLoad = true;

					// A read-only open with no file name leaves the choice of plan to the user.
					if (openFilename(null, true) == false)
					{
						return Logger.ExitingMethod(false);
					}
					mActiveProject = mApplication.ActiveProject;
					mineOpenedProject = true;
				}

				// The import work is done by the overload that takes the plan.
				return Logger.ExitingMethod(Import(mActiveProject));
			}
			catch (Exception e)
			{
				Logger.LogException(e);
				return Logger.ExitingMethod(false);
			}
			finally
			{
				// When the application was already running, mActiveProject and mApplication are
				// left as they were.
				if (mineOpenedProject == true)
				{
					ComObject.Release(mActiveProject);
					mActiveProject = null;
				}

				if (applicationMyLoad == true)
				{
					ComObject.Release(mApplication);
					mApplication = null;
				}
			}
		}
		#endregion

	}
}
