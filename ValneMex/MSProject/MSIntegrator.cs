/*
 * Prepares an MS Project file for syncing with a workspace. It stores a desktop resource's Guid on
 * the matching workspace resource and channel member, formats hourly rates with the project's
 * currency settings, and works out which project tasks and resources are in scope. buildScope
 * fills two Guid-keyed dictionaries that isWithinScope then reads. The COM objects held in those
 * dictionaries stay alive until releaseScope releases them and clears both, so callers run
 * buildScope, then any isWithinScope checks, then releaseScope.
 */
using System;
using MeldaNo;
using SymeRix;
using TDINETMemberModel;
using ValsaFen.Information;
using System.Windows.Forms;

namespace ValneMex.MSProject
{
	using MSProject = Microsoft.Office.Interop.MSProject;

	/// <summary>
	/// Numbering starts at Unknown=0 and counts up by one, so Baseline is 1, Baseline1 is 2 and
	/// Baseline10 is 11; each value is one more than its suffix.
	/// </summary>
	public enum Baselines
	{
		Unknown=0,
		Baseline,
		Baseline1,
		Baseline2,
		Baseline3,
		Baseline4,
		Baseline5,
		Baseline6,
		Baseline7,
		Baseline8,
		Baseline9,
		Baseline10
	};

	public partial class Integrator : IIntegrator
	{
		private static bool			sAssignEmailToCustResources	= true;

		private void newMSResourcePrep(MSProject.Resource msResource, Resource tdResource)
		{
			Logger.EnteringMethod();
			Logger.Log("    prepare MS Resource: " + msResource.Name);

			// A project transaction is opened only when none is already open, so a caller's
			// transaction is left for that caller to commit; otherwise this method commits its own
			// right after the Guid is stored.
			bool bMyTransaction = false;
			if (! mWorkspace.Project.HasTransaction)
			{
				bMyTransaction = true;
				mWorkspace.Project.OpenTransaction("newMSResourcePrep");
			}
			tdResource.DesktopID = msResource.Guid;
			if (bMyTransaction)
			{
				mWorkspace.Project.CommitTransaction();
			}

			// The channel member has its own DesktopID, set in a separate channel transaction;
			// when no member matches the resource ID, only the project resource gets the Guid.
			TDINETMemberModel.Member member = mWorkspace.Channel.FindMember(tdResource.ID);
			if (member != null)
			{
				mWorkspace.Channel.OpenTransaction("newMSResourcePrep");
				member.DesktopID = msResource.Guid;
				mWorkspace.Channel.CommitTransaction();
			}
			Logger.ExitingMethod();
		}

		private string removeTabs(string strToProcess)
		{
			// Each tab becomes an underscore, so "a\tb" gives "a_b".
			return strToProcess.Replace("\t","_");
		}

		/// <summary>
		/// Carriage returns and line feeds are handled separately, so passing "x\r\ny" through both
		/// methods gives "x__y".
		/// </summary>
		private string removeCarriageReturn(string strToProcess)
		{
			return strToProcess.Replace('\r','_');
		}
		private string removeNewLine(string strToProcess)
		{
			return strToProcess.Replace('\n', '_');
		}	

		/// <summary>
		/// Builds a rate label such as "$25/hr" for pjBefore or "25 $/hr" for pjAfterWithSpace; any
		/// other placement gives "25/hr".
		/// </summary>
		private string buildStandardRate(double hourlyRate)
		{
			Logger.EnteringMethod();
			// Convert.ToString uses the current culture, so 25.5 can come out as "25,5" where the
			// comma is the decimal mark.
			string strReturn = Convert.ToString(hourlyRate);
			string symbol = mActiveProject.CurrencySymbol;
			MSProject.PjPlacement placement = mActiveProject.CurrencySymbolPosition;
			// pjAfter appends the symbol with no space, so 25 and "$" give "25$/hr";
			// pjBeforeWithSpace gives "$ 25/hr".
			if (placement == MSProject.PjPlacement.pjAfter)
			{
				strReturn += symbol;
			}
			else if (placement == MSProject.PjPlacement.pjAfterWithSpace)
			{
				strReturn	= strReturn + " " + symbol;
			}
			else if (placement == MSProject.PjPlacement.pjBefore)
			{
				strReturn = symbol + strReturn;
			}
			else if (placement == MSProject.PjPlacement.pjBeforeWithSpace)
			{
				strReturn = symbol + " " + strReturn;
			}
			strReturn += "/hr";
			Logger.ExitingMethod(strReturn);
			return strReturn;
		}



		private void buildScope()
		{
			Logger.EnteringMethod();
			// The whole project is in scope when no scope ID is set, or when the scope ID is this
			// project's own Guid.
			bool bAllInScope = true;
			if ((mWorkspace.Project.DesktopScopeID != null) && (mWorkspace.Project.DesktopScopeID.Length > 0) &&
				(mWorkspace.Project.DesktopScopeID != mMSProjectGuid))
			{
				bAllInScope = false;
			}

			bool bInScopeSection = false;
			int	 nScopeTaskLevel = -1;
			MSProject.Tasks msTasks = mActiveProject.Tasks;
			// This walk depends on Tasks coming in outline order. The scope title task opens the
			// section, each later task at a deeper level joins it, and the first task at the
			// title's level or shallower ends the loop. For example, with a title at level 2,
			// tasks at levels 3 and 4 are kept, and the next level-2 task stops the walk.
			foreach(MSProject.Task msTask in msTasks)
			{
				if (msTask != null)
				{
					if (bAllInScope)
					{
						m_msTasksInScope[msTask.Guid] = msTask;
					}
					else
					{
						if (msTask.Guid == mWorkspace.Project.DesktopScopeID)	// this is the title task for the project scope
						{
							bInScopeSection = true;
							nScopeTaskLevel = msTask.OutlineLevel;
							m_msTasksInScope[msTask.Guid] = msTask;
						}
						else	// normal task - is it in scope?
						{
							if (bInScopeSection)
							{
								if (msTask.OutlineLevel <= nScopeTaskLevel)	// we are out of scope
								{
									break;
								}
								else
								{
									m_msTasksInScope[msTask.Guid] = msTask;
								}
							}
							else
							{
								// Tasks before the scope title are not kept, so they are released
								// at once.
								ComObject.Release(msTask);
							}
						}
					}
				}
			}
			ComObject.Release(msTasks);

			MSProject.Resources msResources = mActiveProject.Resources;
			foreach(MSProject.Resource msResource in msResources)
			{
				if (msResource != null)
				{
					if (bAllInScope)
					{
						m_msResourcesInScope[msResource.Guid] = msResource;
					}
					else
					{
						// find out if this resource is assigned to a task in our scope
						MSProject.Assignments msAssignments = msResource.Assignments;
						// A resource joins scope as soon as any of its assignments points at an
						// in-scope task; a repeated match just sets the same key again.
						foreach(MSProject.Assignment msAssignment in msAssignments)
						{
							if (m_msTasksInScope.ContainsKey(msAssignment.TaskGuid))
							{
								m_msResourcesInScope[msResource.Guid] = msResource;
							}
							else
							{
								ComObject.Release(msAssignment);
							}
						}
						ComObject.Release(msAssignments);
					}
					// Resources placed in the dictionary stay unreleased until releaseScope; all
					// others are released here.
					if (! m_msResourcesInScope.ContainsKey(msResource.Guid))
					{
						ComObject.Release(msResource);
					}
				}
			}
			ComObject.Release(msResources);

			Logger.ExitingMethod();
		}

		private void releaseScope()
		{
			Logger.EnteringMethod();
			// After this runs, isWithinScope returns false for every task and resource until
			// buildScope runs again.
			foreach(MSProject.Task msTask in m_msTasksInScope.Values)
			{
				ComObject.Release(msTask);
			}
			m_msTasksInScope.Clear();

			foreach(MSProject.Resource msResource in m_msResourcesInScope.Values)
			{
				ComObject.Release(msResource);
			}
			m_msResourcesInScope.Clear();

			Logger.ExitingMethod();
		}

		/// <summary>
		/// The check is a Guid lookup against whatever the last buildScope collected.
		/// </summary>
		bool isWithinScope(MSProject.Task currentTask)
		{
			return (m_msTasksInScope.ContainsKey(currentTask.Guid)); 
		}
		bool isWithinScope(MSProject.Resource currentResource)
		{
			return (m_msResourcesInScope.ContainsKey(currentResource.Guid));
		}

	}
}
