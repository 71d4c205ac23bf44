using System;
using System.Collections;
using System.Reflection;
using System.Runtime.InteropServices;
using Microsoft.Office.Interop.MSProject;

using MeldaNo;
using ValsaFen.Information;
using DorveNex.Properties;

using TDProject = SymeRix.Project;

namespace ValneMex.MSProject
{
	/// <summary>
	/// Summary description for Integrator, which Converts From MS Project to TDIntegration model
	/// This class Is only allowed to add, it Is not allowed to remove/delete anything
	/// Other classes may be created to Do that.
	/// </summary>
	public partial class Integrator : ValneMex.IIntegrator
	{
		#region setup methods
		public bool UpdateIntelliGantt()
		{
			Logger.EnteringMethod();
			bool bLoadApplication = false;
			bool bAppOpenedProject = false;
			
			try
			{
				if(mApplication == null)
				{
					if(!loadApplication())
						return (Logger.ExitingMethod(false));
					bLoadApplication = true;

					if(!openFilename(mWorkspace.DesktopURL, true))
						return (Logger.ExitingMethod(false));
					mActiveProject = mApplication.ActiveProject;
					bAppOpenedProject = true;
				}
				

				return (UpdateIntelliGantt(mActiveProject));
			}
			catch(Exception e)
			{
				Logger.LogException(e);
				return (false);
			}
			finally
			{
				// The COM references are released, and their fields cleared, only when this call
				// created them; an application or project supplied beforehand stays with its owner.
				if(bAppOpenedProject)
				{
					ComObject.Release(mActiveProject);
					mActiveProject = null;
				}
				if(bLoadApplication)
				{
					ComObject.Release(mApplication);
					mApplication = null;
				}
			}
		}

		public bool Import(string filename)
		{
			Logger.EnteringMethod();

			bool bLoadApplication = false;
			bool bAppOpenedProject = false;
			
			try
			{
				if(mApplication == null)
				{
					if(!loadApplication())
						return (Logger.ExitingMethod(false));
					bLoadApplication = true;

					if(!openFilename(filename, true))
						return (Logger.ExitingMethod(false));
					mActiveProject = mApplication.ActiveProject;
					bAppOpenedProject = true;
				}
				else
				{
					// Once Project is already running, a file that is already open is made active, and
					// otherwise it is opened through FileOpen; either way it becomes mActiveProject.
					if(!IsProjectAlreadyOpen(filename, true))
					{
						if(!mApplication.FileOpen(filename, true, Missing.Value, Missing.Value, Missing.Value, 
							Missing.Value, Missing.Value, Missing.Value, Missing.Value, Missing.Value, Missing.Value, 
							PjPoolOpen.pjPromptPool, Missing.Value, Missing.Value, Missing.Value, Missing.Value))
						{
							return (Logger.ExitingMethod(false));
						}
					}
					mActiveProject = mApplication.ActiveProject;
				}

				return (Import(mActiveProject));
			}
			catch(Exception e)
			{
				Logger.LogException(e);
				return (false);
			}
			finally
			{
				if(bAppOpenedProject)
				{
					ComObject.Release(mActiveProject);
					mActiveProject = null;
				}
				if(bLoadApplication)
				{
					ComObject.Release(mApplication);
					mApplication = null;
				}
			}
		}

		/// <summary>
		/// returns true if successfull, false if not
		/// </summary>
		public bool UpdateIntelliGantt(string filename)
		{
			Logger.EnteringMethod();
			bool bLoadApplication = false;
			bool bAppOpenedProject = false;
			
			try
			{
				if(mApplication == null)
				{
					if(!loadApplication())
						return (Logger.ExitingMethod(false));
					bLoadApplication = true;

					if(!openFilename(filename, true))
						return (Logger.ExitingMethod(false));
					mActiveProject = mApplication.ActiveProject;
					bAppOpenedProject = true;
				}
				

				return (UpdateIntelliGantt(mActiveProject));
			}
			catch(Exception e)
			{
				Logger.LogException(e);
				return (false);
			}
			finally
			{
				if(bAppOpenedProject)
				{
					ComObject.Release(mActiveProject);
					mActiveProject = null;
				}
				if(bLoadApplication)
				{
					ComObject.Release(mApplication);
					mApplication = null;
				}
			}
		}
		#endregion

		/// <summary>
		/// the project object may be null
		/// </summary>
		/// <param name="activeProject"></param>
		/// <returns>true - we have imported the adapter, false - we have not</returns>
		public bool Import(Project activeProject)
		{
			Logger.EnteringMethod();
			if(activeProject == null)
				return (Logger.ExitingMethod(false));

			//reset our workspace
			mWorkspace.Clear();
			mWorkspace.DisplayName = activeProject.Name;

			return (Logger.ExitingMethod(UpdateIntelliGantt(activeProject)));
		}//Import

		/// <summary>
		/// the project object may be null
		/// </summary>
		/// <param name="activeProject"></param>
		/// <returns>true - we have imported the adapter, false - we have not</returns>
		public bool UpdateIntelliGantt(Project activeProject)
		{
			Logger.EnteringMethod();

			if(activeProject == null)
				return (Logger.ExitingMethod(false));

			mActiveProject = activeProject;

			try
			{
				// A missing summary task or file name is logged but does not stop the update.
				mMSProjectGuid = mActiveProject.ProjectSummaryTask.Guid;
				mFilename		= mActiveProject.FullName;
			}
			catch(Exception e)
			{
				Logger.LogException(e);
			}

			// The currency is read before any resources are imported, because their rates depend
			// on it.
			acquireCurrencyInformation(mActiveProject); //we want to get the currency info so that we can decide whether to convert the rates or not

			// This must match the number of AddStep calls below, which is currently eight;
			// otherwise the progress display will be off.
			mActivityReporter.Steps = 8;//update this number everytime a step is added.
			try
			{
				mActivityReporter.AddStep("Building Scope rules");
				// Resources come before tasks, tasks before dependencies, and assignments last,
				// because each later step looks up items that the earlier steps created by their
				// desktop ID.
				buildScope();

				mActivityReporter.AddStep("Updating IntelliGantt Resources");
				if(!updateIGResources())
					return (Logger.ExitingMethod(false));

				mActivityReporter.AddStep("Updating IntelliGantt Tasks");
				if(!updateIGTasks())
					return (Logger.ExitingMethod(false));

				mActivityReporter.AddStep("Updating IntelliGantt Dependencies");
				if(!updateIGDependencies())
					return (Logger.ExitingMethod(false));

				mActivityReporter.AddStep("Updating IntelliGantt Assignments");
				if(!updateIGAssignments())
					return (Logger.ExitingMethod(false));

				mActivityReporter.AddStep("Releasing Scope");
				releaseScope();
				
				mActivityReporter.AddStep("Completed");
				return (Logger.ExitingMethod(true));
			}
			catch(Exception e)
			{
				Logger.LogException(e);
				return (Logger.ExitingMethod(false));
			}
			finally
			{
				// releaseScope is run again here so that an early return or an exception still
				// frees the scope, which means it may be called twice on success.
				releaseScope();
			}
		}//UpdateIntelliGantt


		#region Methods that import the MS Project Calendar

		private void importMSCalendar(Calendar msCalendar, SymeRix.TimeTable timeTable)
		{
			// loop through all of the standard work week calender
			foreach(WeekDay dayOfWeek in msCalendar.WeekDays)
			{
				try
				{
					short wdID				= dayOfWeek.Index; //we might want to make sure the WeekEnumeration Code is the same number. So we'll use it here for now.
					bool bIsWorkingDay		= dayOfWeek.Working;

					// MS Project numbers WeekDays from 1 (Sunday), while the WEEKDAY cast expects
					// a zero-based value, so the index is shifted down by one; changing either
					// enumeration breaks every working-day flag.
					timeTable.SetIsWorkingDay((MelmeVex.ISODateTime.WEEKDAY)(wdID - 1), bIsWorkingDay);
				}
				finally
				{
					// Each WeekDay is a COM object taken from the enumerator and is released even
					// if SetIsWorkingDay throws, so Project is not kept alive by leaked
					// references.
					if(dayOfWeek != null)
						ComObject.Release(dayOfWeek);
				}
			}//for each day of standard week

			// The project span is walked one whole day at a time, and any day whose working state
			// differs from the weekly pattern just imported is added as an exception. The weekly
			// pass must therefore run first.
			DateTime icalAdjustedStartDate = (DateTime)mActiveProject.Start;
			DateTime icalAdjustedEndDate = (DateTime)mActiveProject.Finish;
			// The start is truncated to midnight, and the probe window runs to 23:59:59 of that
			// same day. A start of 09:30 probes 00:00:00 through 23:59:59.
			icalAdjustedStartDate = icalAdjustedStartDate.AddHours(-icalAdjustedStartDate.Hour);
			icalAdjustedStartDate = icalAdjustedStartDate.AddMinutes(-icalAdjustedStartDate.Minute);
			icalAdjustedStartDate = icalAdjustedStartDate.AddSeconds(-icalAdjustedStartDate.Second);
			DateTime icalAdjustedEndDate2 = icalAdjustedStartDate;
			icalAdjustedEndDate2 = icalAdjustedEndDate2.AddHours(23);
			icalAdjustedEndDate2 = icalAdjustedEndDate2.AddMinutes(59);
			icalAdjustedEndDate2 = icalAdjustedEndDate2.AddSeconds(59);//make sure that you account for base exceptions so that you can locate this date range
			// If Finish is not after Start, no days are probed and only the weekly pattern is
			// kept.
			while(icalAdjustedStartDate < icalAdjustedEndDate)
			{
				Microsoft.Office.Interop.MSProject.Period msPeriod = msCalendar.Period(icalAdjustedStartDate, icalAdjustedEndDate2);
				bool bPeriodIsWorking = msPeriod.Working;
				MelmeVex.ISODateTime isodt = new MelmeVex.ISODateTime(icalAdjustedStartDate);
				// Both branches add the same date, because an exception here means "opposite of
				// the weekly rule", whichever way the day differs.
				if(bPeriodIsWorking == false)					//if it's not a working day, then let's make sure it's not in our calendar
				{
					if(timeTable.IsWorkingDay(isodt))			//we'll then need to make a copy and add it to the exceptions collection, or somewhere..
						timeTable.AddExceptionDateTime(isodt);
				}
				else	//if it's a working day, make sure that it's in our calendar
				{
					if(!timeTable.IsWorkingDay(isodt))			//we'll then need to make a copy and add it to the exceptions collection, or somewhere..
						timeTable.AddExceptionDateTime(isodt);
				}
				// Both ends move together by 24 hours so the window always covers exactly one
				// calendar day.
				icalAdjustedStartDate = icalAdjustedStartDate.AddHours(24);
				icalAdjustedEndDate2 = icalAdjustedEndDate2.AddHours(24);
				ComObject.Release(msPeriod);
				
				
			}//while
		}//importMSCalendar

		#region timetable methods
		private SymeRix.TimeTable getTimeTableByMSCalendarName(string msCalendarName)
		{
			foreach(SymeRix.TimeTable tt in mWorkspace.Project.TimeTables)
			{
				if(tt.DisplayName == msCalendarName)
				{
					return (tt);
				}
			}
			
			return (null);
		}
		#endregion

		#region iterates through the MS collection of calendars and adds them to the 
		/// <summary>
		/// Goes through the hashtable of msCalendars that we've parsed and turns tehm into TDCalendars.
		/// </summary>
		private void importMSCalendars()
		{
			Logger.EnteringMethod();
			
			foreach(Calendar msCal in m_msCalendarMap.Values)
			{
				mActivityReporter.Message = "    " + msCal.Name;
				try
				{
					SymeRix.TimeTable aTimeTable = null;
					string msCalendarName = msCal.Name;

					Logger.Log("addMSProjectCalendars: adding calendar for MS Calendar" + msCalendarName + ".");
					// The calendar named "Standard" is mapped onto the project's own time table
					// instead of a new one, so tasks that fall back to the project time table
					// share its settings.
					if(msCalendarName == "Standard")
					{
						aTimeTable = mWorkspace.Project.TimeTable;		//the project calendar
						aTimeTable.DisplayName = msCalendarName;
					}
					else
					{
						// Calendars are matched by display name, so importing twice reuses the
						// existing time table rather than adding a duplicate, and nothing is
						// removed.
						aTimeTable = getTimeTableByMSCalendarName(msCalendarName);		//it's a new time table so let's create one
						if(aTimeTable == null)
						{
							Logger.Log("addMSProjectCalendars: aTimeTable is null.");
							aTimeTable = SymeRix.ProjectController.AddTimeTable(mWorkspace.Project, msCalendarName);
						}
					}

					//now import the calendar current date
					Logger.Log("addMSProjectCalendars: Adding calendar to project");
					importMSCalendar(msCal, aTimeTable);	//pass by reference is ok here.
				}
				catch(Exception e)
				{
					Logger.Log("addMSProjectCalendarsException: " + e.Message);
				}
			}
			
			Logger.ExitingMethod();
		}//importMSCalendars
		#endregion
		#endregion

		#region task methods
		private string getTDTimeTableID(Task task)
		{
			//find a tdCalendarID off of the msCalendarID
			string msCalendarName							= task.Calendar;
			SymeRix.TimeTable timeTable			= mWorkspace.Project.FindTimeTableByDesktopID(msCalendarName);
			if(timeTable != null)
			{
				return (timeTable.ID);
			}
			// Tasks whose calendar has no matching time table fall back to the project time table,
			// so a valid ID is always returned.
			return (mWorkspace.Project.TimeTable.ID);
		}
		#endregion

		#region TALLEVEL methods
		private SymeRix.Task getTDParent(Task task)
		{
			//find the parent of an open source task
			SymeRix.Task tdParent			= null;
			Task osParent								= task.OutlineParent;
			try
			{
				if(osParent != null)
				{
					string taskUID = osParent.Guid;
					tdParent = mWorkspace.Project.FindTaskByDesktopID(taskUID);
				}
				return (tdParent);
			}
			finally
			{
				if(osParent != null)
					ComObject.Release(osParent);
			}
		}//getTDParent

		private string getTDParentID(Task task)
		{
			//find the parent of an open source task
			Task osParent								= task.OutlineParent;
			try
			{
				if(osParent != null)
				{
					SymeRix.Task tdParent			= mWorkspace.Project.FindTaskByDesktopID(osParent.Guid);
					if(tdParent != null)
					{
						return (tdParent.ID);
					}
					// A parent that has not been imported yet, like a task with no outline parent,
					// is attached to the root; the parents must be imported before their children
					// to keep the outline.
					return (m_rootParentID);//this must be the root
				}
				return (m_rootParentID); //this must be the root
			}
			finally
			{
				if(osParent != null)
					ComObject.Release(osParent);
			}
		}//getTDParentID
		#endregion

		private void clearISODateTimeUTC(MelmeVex.ISODateTime isodt)
		{
			isodt.UTCHours		= 0;
			isodt.UTCMinutes	= 0;
		}

		#region Methods that keep track of Network of Tasks / Network of Resources

		private Task getMSParentTask(Task msTask)
		{
			if(msTask == null)
				return null;
			return ((Task)msTask.OutlineParent);
		}

		private Resource getMSResource(string resourceGuid)
		{
			if(resourceGuid == null)
				return null;
			if(resourceGuid.Length == 0)
				return (null);

			Resource returnResource = null;

			//search for the resource by it's unique id
			Resources resources = mActiveProject.Resources;
			// Every resource that does not match is released at once; only the match stays live,
			// and the caller owns it. If several resources share the GUID, the last one wins and
			// the earlier matches are released.
			foreach(Resource resource in resources)
			{
				if(resource != null)
				{
					if(resource.Guid == resourceGuid)
						returnResource = resource;
					else
						ComObject.Release(resource);
				}
			}
			ComObject.Release(resources);

			return returnResource;
		}


		/// <summary>
		/// Returns the assignment with the given guid, or null if there is none.
		/// </summary>
		/// <param name="msAssignments"></param>
		/// <param name="assignmentGuid"></param>
		/// <returns></returns>
		private Assignment getMSAssignment(Assignments msAssignments, string assignmentGuid)
		{
			// The assignments that do not match are not released here, and the first match is
			// returned.
			foreach(Assignment assignment in msAssignments)
			{
				if(assignment.Guid == assignmentGuid)
					return (assignment);
			}
			return (null);
		}//getMSAssignment

		private SymeRix.Task getTDTask(TDProject TDProject, Task msTask)
		{
			string taskGuid = msTask.Guid;
			return getTDTask(TDProject, taskGuid);
		}

		private SymeRix.Task getTDTask(TDProject TDProject, string uniqueMSTaskID)
		{
			SymeRix.Task aTTTask = TDProject.FindTaskByDesktopID(uniqueMSTaskID);
			return aTTTask;
		}

		/// <summary>
		/// Returns the task followed by all of its outline descendants.
		/// </summary>
		/// <param name="msTask"></param>
		/// <returns></returns>
		private System.Collections.ArrayList buildLineageTasks(Task msTask)
		{
			System.Collections.ArrayList lineage = new ArrayList();
			if(msTask != null)
			{
				lineage.Add(msTask);
				// Depth-first, so each parent precedes its whole subtree in the list, as when
				// walking a finished outline.
				foreach(Task child in msTask.OutlineChildren)
				{
					ArrayList childLineage = buildLineageTasks(child);
					lineage.AddRange(childLineage);
				}
			}
			return (lineage);
		}//buildLineageTasks
		#endregion

		#region Translation Methods
		//converts the TD SubType to the MS Project link type
		private PjTaskLinkType tdLinkSubTypeToMSTaskLinkType(SymeRix.Link.SubTypes tdLinkSubType)
		{
			switch(tdLinkSubType)
			{
				case SymeRix.Link.SubTypes.FinishToStart:
					return (PjTaskLinkType.pjFinishToStart);
				// Both converters keep the finish-to-finish pairing, so that a round trip keeps the
				// link type.
				case SymeRix.Link.SubTypes.FinishToFinish:
					return (PjTaskLinkType.pjFinishToFinish);
				case SymeRix.Link.SubTypes.StartToFinish:
					return (PjTaskLinkType.pjStartToFinish);
				case SymeRix.Link.SubTypes.StartToStart:
					return (PjTaskLinkType.pjStartToStart);
				// An unknown type is logged as an assert and falls back to finish-to-start, so the
				// conversion never throws.
				default:
					Logger.LogAssert(false, "unknown tdLinkSubType --> " + tdLinkSubType.ToString());
					return (PjTaskLinkType.pjFinishToStart);
			}
		}//tdLinkSubTypeToMSTaskLinkType

		//converts the MS Project link type to the TD SubType
		private SymeRix.Link.SubTypes msTaskLinkTypeToTDLinkSubType(PjTaskLinkType dependentType)
		{
			switch(dependentType)
			{
				case PjTaskLinkType.pjFinishToStart:
					return (SymeRix.Link.SubTypes.FinishToStart);
				case PjTaskLinkType.pjFinishToFinish:
					return (SymeRix.Link.SubTypes.FinishToFinish);
				case PjTaskLinkType.pjStartToFinish:		
					return (SymeRix.Link.SubTypes.StartToFinish);
				case PjTaskLinkType.pjStartToStart:		
					return (SymeRix.Link.SubTypes.StartToStart);
				default:
					Logger.LogAssert(false, "unknown PjTaskLinkType --> " + dependentType.ToString());
					return (SymeRix.Link.SubTypes.FinishToStart);
			}
		}//msTaskLinkTypeToTDLinkSubType

		#endregion

		#region check to see if it's the project summary
		private bool pIsSubProjTask(Task msTask)
		{
			bool isSubprojectTask = false;
			if(msTask != null)
			{
				if(Utils.IsBlank(msTask.Subproject) == false)	//this is an embedded subproject that we dont want to deal with
					isSubprojectTask				= true;
				// Unique IDs above 8388608 are treated like subproject tasks, as are tasks with a
				// non-blank Subproject, and either one marks the task to be skipped.
				if(msTask.UniqueID > 8388608)			//this should be an embedded task too...
					isSubprojectTask				= true;
			}
			return (isSubprojectTask);
		}//pIsSubProjTask
		#endregion

		/// <summary>
		/// At one time this was based on checking for a null value..
		/// It now always returns true.
		/// </summary>
		/// <param name="pjField"></param>
		/// <returns></returns>
		private bool pShouldMSFieldBeSynced(PjField pjField)
		{
			return (true);
		}

		private string pCheckAndRemoveBadChars(string caption)
		{
			if(caption == null) return (null);

			// These characters are replaced with '_' one for one, so the caption keeps its length;
			// "a[b]" becomes "a_b_".
			char []badChars = new char[] {']', '[', ',', ';', '<', '>'};
			string returnCap = caption;
			foreach(char bad in badChars)
			{
				returnCap = returnCap.Replace(bad, '_');
			}
			caption = returnCap;
			return (caption);
		}
	}//end of class Integrator
}
