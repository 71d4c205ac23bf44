using System;
using System.Collections;
using System.Runtime.InteropServices;
using System.Diagnostics;
using System.Windows.Forms;

using MeldaNo;
using IxlaRen;
using SymeRix;
using MelmeVex;

using Microsoft.Win32;
using Microsoft.Office.Interop.MSProject;
using ValsaFen.Information;
using DorveNex;

namespace ValneMex.MSProject
{
	/// <summary>
	/// This class defines an Integrator object for MS Project.  This object
	/// interfaces with MS Project directly (as versus the Visual Basic that
	/// actually controls the MS Project application).
	/// </summary>

	public partial class Integrator : IIntegrator
	{

		/// <summary>
		/// This class defines constants that define various group tag (and
		/// command bar name) values in MS Project.  The names are used to
		/// select buttons to active and de-activate in off-line and on-line
		/// modes.
		/// </summary>
		private const string cSharePointGroup	= "SharePoint";
		/// <summary>
		/// Group tags are matched as plain strings, so these must equal the tags and command bar
		/// names used in the host.
		/// </summary>
		private const string cBasecampGroup		= "Basecamp";
		private const string cIntelliGanttGroup	= "IntelliGantt";
		private const string cGoogleDocsGroup	= "GoogleDocs";
		private const string cLocalGroup		= "Local";

		/// <summary>
		/// This symbol is used when no other currency symbol is supplied.
		/// </summary>
		const string cDefaultCurrencySymbol		= "$";

		/// <summary>
		/// This field defines the MS Project Application that the Integrator
		/// uses.
		/// </summary>
		private	 Microsoft.Office.Interop.MSProject.Application	mApplication	 = null;

		private	 Microsoft.Office.Interop.MSProject.Project mActiveProject = null;

		private string							mFilename		 = null;

		private DorveNex.IWorkspace	mWorkspace		 = null;

		/// <summary>
		/// This field defines the Activity Reporter interface pointer that the
		/// Integrator uses to report activities back to the consumer.
		/// </summary>
		private IActivityReporter			mActivityReporter = new BelteVel.Classes.ActivityReporter();

		private bool	m_addTasksCreatedInService	= false;
		private bool	m_markDesktopIDsOnExport	= false;

		/// <summary>
		/// This flag is static, so setting ExcludeMarkedTasks on one Integrator changes it for
		/// every instance.
		/// </summary>
		private static bool	sExcludeMarkedTasks		= false;

		private bool mIsImporting						= false;
		private bool mIsExporting						= false;
		private bool mIsSynchronizing					= false;

		private bool mUpdateUnreadOnly					= false;

		// A Root Parent ID for new tasks.
		private string m_rootParentID					= "";

		/// <summary>
		/// Saving the Project file is on by default and can be turned off through
		/// SaveMSProjectFile.
		/// </summary>
		private bool m_saveMSProjectFile = true;

		/// <summary>
		/// These tables are created once per Integrator and live as long as the instance.
		/// </summary>
		private System.Collections.Hashtable m_msCalendarMap		= new System.Collections.Hashtable();
		private System.Collections.Hashtable m_msTasksInScope		= new System.Collections.Hashtable();
		private System.Collections.Hashtable m_msResourcesInScope	= new System.Collections.Hashtable();
		private System.Collections.Hashtable mCachedFieldHashes		= new System.Collections.Hashtable();

		private string mMSProjectGuid = null;

		public string MSProjectGuid
		{
			get
			{
				return mMSProjectGuid;
			}
		}

		public string Filename
		{
			get
			{
				return mFilename;
			}
			set
			{
				mFilename = value;
			}
		}

		public bool UpdateUnreadOnly
		{
			get{ return mUpdateUnreadOnly;}

			set{ mUpdateUnreadOnly = value;}
		}

		public bool UpdateDesktopStartAndFinish
		{
			get{ return mUpdateDesktopStartAndFinish; }

			set{ mUpdateDesktopStartAndFinish = value; }
		}

		public DorveNex.IWorkspace ActiveWorkspace
		{
			get
			{
				return mWorkspace;
			}
		}

		/// <summary>
		/// This property defines the Activity Reporting interface pointer
		/// that will behave as a sink for all activity reporting the
		/// integrator will provide.
		/// </summary>
		public IActivityReporter ActivityReporter
		{
			// Assigning null here replaces the default reporter, and the report methods then fail
			// when they post messages.
			get{ return mActivityReporter; }

			set{ mActivityReporter = value; }
		}

		/// <summary>
		/// This property defines the flag to trigger sending emails
		/// to resources.
		/// </summary>
		public bool AssignEmailsToCustResources
		{
			get{ return sAssignEmailToCustResources; }
			set{ sAssignEmailToCustResources = value; }
		}

		/// <summary>
		/// This property defines wether to exclude tasks with a particular
		/// custom field in MSP called "Marked".
		/// </summary>

		public bool ExcludeMarkedTasks
		{
			get{ return sExcludeMarkedTasks; }
			set{	sExcludeMarkedTasks = value; }
		}

		/// <summary>
		/// This property is a flag to save an MSP file or not.
		/// This property is used when scheduling tasks that are
		/// started or completed.  These tasks may be created
		/// with no dates, but schedules by MSP using the 
		/// MinTaskStartDate and MinTaskEndDate.  After scheduling
		/// we need to save.
		/// </summary>
		public bool SaveMSProjectFile
		{
			set{ m_saveMSProjectFile = value; }
			get{ return m_saveMSProjectFile; }
		}
		
		/// <summary>
		/// This property is a flag to check or not check for tasks
		/// in service without a desktop id.
		/// </summary>
		public bool AddTasksCreatedInService
		{
			get{ return m_addTasksCreatedInService; }
			set{ m_addTasksCreatedInService = value; }
		}

		/// <summary>
		/// This property is a flag to put the service Ids
		/// in MSP in a custom field.
		/// </summary>
		public bool MarkDesktopIDsOnExport
		{
			get{ return m_markDesktopIDsOnExport; }
			set{ m_markDesktopIDsOnExport = value; }
		}

		/// <summary>
		/// This query provides whether integrator is in the middle of an import.
		/// </summary>
		public bool IsImporting
		{
			get{ return mIsImporting; }

			set{ mIsImporting = value; }
		}

		/// <summary>
		/// This query provides whether integrator is in the middle of an export.
		/// </summary>
		public bool IsExporting
		{
			get{ return mIsExporting; }

			set{ mIsExporting = value; }
		}

		/// <summary>
		/// This query provides whether integrator is in the middle of a synchronization.
		/// </summary>
		public bool IsSynchronizing
		{
			get{ return mIsSynchronizing; }

			set{ mIsSynchronizing = value; }
		}

		/// <summary>
		/// This field defines the default constructor for the Integrator object.
		/// </summary>
		public Integrator(IActivityReporter activityReporter)
		{
			mWorkspace		= new Workspace();
			// Each constructor reads the root task ID from the workspace at once, so a null
			// workspace, or one without a project or task root, fails here.
			m_rootParentID = mWorkspace.Project.TaskRoot.ID;
			if (activityReporter != null)
			{
				// A null reporter keeps the default ActivityReporter created by the field
				// initializer, so mActivityReporter is not left null by this constructor.
				mActivityReporter = activityReporter;
			}
		}

		public Integrator(IWorkspace iw)
		{
			mWorkspace = iw;
			// This constructor always keeps the default ActivityReporter.
			m_rootParentID = mWorkspace.Project.TaskRoot.ID;
		}



		public Integrator (IActivityReporter activityReporter, IWorkspace iw)
		{
			mWorkspace = iw;
			m_rootParentID = mWorkspace.Project.TaskRoot.ID;
			if (activityReporter != null)
			{
				mActivityReporter = activityReporter;
			}
		}

		public Integrator(IActivityReporter activityReporter, IWorkspace workspace, Microsoft.Office.Interop.MSProject.Application msApplication)
		{
			mWorkspace		= workspace;
			// Supplying the Application here makes loadApplication return at once without creating
			// a new instance.
			mApplication	= msApplication;
			m_rootParentID	= mWorkspace.Project.TaskRoot.ID;
			if (activityReporter != null)
			{
				mActivityReporter = activityReporter;
			}
		}

		public Integrator(IActivityReporter activityReporter, IWorkspace workspace, Microsoft.Office.Interop.MSProject.Application msApplication, Microsoft.Office.Interop.MSProject.Project msProject)
		{
			mWorkspace		= workspace;
			mApplication	= msApplication;
			// This is the only constructor that sets the active project directly. The other
			// constructors leave it null until ReportEstimates or ReportActuals assigns one.
			mActiveProject  = msProject;
			m_rootParentID	= mWorkspace.Project.TaskRoot.ID;
			if (activityReporter != null)
			{
				mActivityReporter = activityReporter;
			}
		}


		private string ToFilename(Uri uri)
			{
			  string urlAsFileName = uri.AbsolutePath;
			  // Only "%20" is decoded. Other escaped characters stay as they are, so
			  // "/My%20Plans/a%23.mpp" becomes "/My Plans/a%23.mpp".
			  urlAsFileName = urlAsFileName.Replace("%20", " ");

			  return urlAsFileName;
			}

		/// <summary>
		/// This private method manages the loading of an MS Project Application
		/// object.  Note how extreme the try/catch code has to be for MS
		/// working from a Windows Service.  It's entirely possible that
		/// this method will fail.  If so, the subsequent processes will
		/// fail, but without crashing the service.
		/// </summary>
		private bool loadApplication()
		{
			// This reuses an existing Application object if there is one. Otherwise it tries to
			// create one twice, with a 500 ms pause between attempts. After two failures it
			// returns false and mApplication stays null.
			Logger.EnteringMethod();
			
			if(mApplication != null)
			{
				return(Logger.ExitingMethod(true));
			}

			try
			{
				mApplication = new Microsoft.Office.Interop.MSProject.Application();

				// Logging the exit passes the result through, so the return value is the same true
				// either way.
				return(Logger.ExitingMethod(true));
			}
			catch(System.Exception ex)
			{
				Logger.LogException(ex);
			}
			// The pause gives Project time to finish starting before the second creation attempt.
			System.Threading.Thread.Sleep(500);
			try
			{
				mApplication = new Microsoft.Office.Interop.MSProject.Application();
				return(Logger.ExitingMethod(true));
			}
			catch(System.Exception ex)
			{
				Logger.LogException(ex);
			}
			// Reaching this line means both creation attempts threw.
			return(Logger.ExitingMethod(false));
		}

		public bool ReportEstimates(IWorkspace iw, Microsoft.Office.Interop.MSProject.Project activeProject, Baselines baseline )
		{
			Logger.EnteringMethod();

			mWorkspace = iw;
			// The chosen baseline is recorded on the workspace by its enum name, so
			// Baselines.Baseline3 is stored as "Baseline3".
			mWorkspace.CurrentMSPBaseline = baseline.ToString();
			mActiveProject = activeProject;

			// Get the Tasks collection from the Project object to provide access
			// over individual Task objects later.
			Microsoft.Office.Interop.MSProject.Tasks msTasks = mActiveProject.Tasks;

			// Get the hash tables to speed up lookup
			System.Collections.Hashtable memberFieldHash = FieldSwitch.ToHashtable(mWorkspace.MemberFieldSwitches);

			// Now, cycle over the tasks in the service and patch then into the MSP file.
			mActivityReporter.Activity = "Reporting Estimates to Microsoft Project";
			

			foreach (SymeRix.Task task in mWorkspace.Project.Tasks)
			{
				if (task.HasDesktopID)
				{
					// A negative index means no task in the open plan carries this desktop ID. The
					// task is then reported to the user and skipped.
					int iTask = mActiveProject.GetTaskIndexByGuid(task.DesktopID);
					if (iTask >= 0)
					{
						// Get that task object from the MSP file and its extender.
						Microsoft.Office.Interop.MSProject.Task msTask = msTasks[iTask];

						// Report the estimates
						reportEstimates(memberFieldHash, task, msTask, baseline);

						// Each Task wrapper is released as soon as it has been used, so COM
						// references do not build up across a large task list. The Tasks
						// collection itself is released after the loop.
						ComObject.Release(msTask);
					}
					else
					{
						// A task whose stored desktop ID no longer resolves is only reported. Its
						// estimates are not written anywhere.
						mActivityReporter.Message = task.DisplayName + " could not find its assigned Microsoft Project Task. Skipping";
					}
				}
				else
				{
					// Tasks without a desktop ID cannot be matched to the plan and are skipped.
					mActivityReporter.Message = task.DisplayName + " does not have a corresponding task in Microsoft Project. Skipping.";
				}
			}
			// The Tasks collection obtained at the start is released only here, after every task
			// wrapper taken from it has been released.
			ComObject.Release(msTasks);
			return(Logger.ExitingMethod(true));
		}

		public bool ReportActuals(IWorkspace iw, Microsoft.Office.Interop.MSProject.Project activeProject )
		{
			Logger.EnteringMethod();

			mWorkspace = iw;
			mActiveProject = activeProject;

			// Get the Tasks collection from the Project object to provide access
			// over individual Task objects later.
			Microsoft.Office.Interop.MSProject.Tasks msTasks = mActiveProject.Tasks;

			// Get the hash tables to speed up lookup
			System.Collections.Hashtable memberFieldHash = FieldSwitch.ToHashtable(mWorkspace.MemberFieldSwitches);

			// This transaction covers every change reportActuals makes to the workspace model,
			// including the ChangeDurationPercentComplete calls. It is committed once, after all
			// tasks are processed.
			mWorkspace.Project.OpenTransaction("ReportActuals");

			// Now, cycle over the tasks in the service and patch then into the MSP file.
			foreach (SymeRix.Task task in mWorkspace.Project.Tasks)
			{
				if (task.HasDesktopID)
				{
					// This uses the same lookup rule as ReportEstimates: a negative index means
					// the desktop ID no longer matches a task in the plan.
					int iTask = mActiveProject.GetTaskIndexByGuid(task.DesktopID);
					if (iTask >= 0)
					{
						// Get that task object from the MSP file and its extender.
						Microsoft.Office.Interop.MSProject.Task msTask = msTasks[iTask];

						// Report the actuals
						reportActuals(memberFieldHash, task, msTask);

						ComObject.Release(msTask);
					}
					else
					{
						mActivityReporter.Message = task.DisplayName + " could not find its assigned Microsoft Project Task. Skipping";
					}
				}
				else
				{
					mActivityReporter.Message = task.DisplayName + " does not have a corresponding task in Microsoft Project. Skipping.";
				}
			}
			// Commit comes before the COM collection is released, so the model changes are closed
			// out regardless of the Project side.
			mWorkspace.Project.CommitTransaction();
			ComObject.Release(msTasks);
			return(Logger.ExitingMethod(true));
		}

		private void reportEstimates(System.Collections.Hashtable fieldHash, SymeRix.Task task, Microsoft.Office.Interop.MSProject.Task msTask, Baselines baseline)
		{
			// The switches are looked up by short field codes. A code missing from the table gives
			// null, and that field is then skipped rather than written.
			FieldSwitch cef  = (FieldSwitch)fieldHash["CE"];
			FieldSwitch dsef = (FieldSwitch)fieldHash["DSE"];
			FieldSwitch dfef = (FieldSwitch)fieldHash["DFE"];
			FieldSwitch def  = (FieldSwitch)fieldHash["DE"];
			FieldSwitch wef  = (FieldSwitch)fieldHash["WE"];

			try
			{
				// Exactly one baseline set is written per call, chosen by the baseline argument. A
				// value matching none of the branches writes nothing, yet still produces the
				// success message.
				if (baseline == Baselines.Baseline)
				{
					// Cost Estimate
					if(cef != null && cef.FromService)
					{
						msTask.BaselineCost = task.CostEstimate;
					}

					// Date Start Estimate
					if(dsef != null && dsef.FromService)
					{
						if(task.DateStartEstimate != null && task.DateStartEstimate.IsValid)
						{
							msTask.BaselineStart = task.DateStartEstimate.ToDateTime();
						}
						else
						{
							// An empty string clears the baseline date in Project when the
							// estimate is missing or invalid. This keeps an earlier baseline date
							// from surviving.
							msTask.BaselineStart = "";
						}
					}
				
					// Date Finish Estimate
					if(dfef != null && dfef.FromService)
					{
						if(task.DateFinishEstimate != null && task.DateFinishEstimate.IsValid)
						{
							msTask.BaselineFinish = task.DateFinishEstimate.ToDateTime();
						}
						else
						{
							msTask.BaselineFinish = "";
						}
					}
				
					// Duration Estimate
					if(def != null && def.FromService)
					{
						// mind the new c# convention
						msTask.BaselineDuration = task.DurationEstimate.InMinutes;
						// Duration and work are written together whenever either the duration
						// switch or the work switch is on. Both are in minutes: 2 days of 8 hours
						// gives 960.
						msTask.BaselineWork = task.WorkEstimate.InMinutes;
					}

					// Work Estimate
					if(wef != null && wef.FromService)
					{
						// mind the new c# convention
						msTask.BaselineDuration = task.DurationEstimate.InMinutes;
						// If both the duration and work switches are on, the same two values are
						// written a second time with the same result.
						msTask.BaselineWork		= task.WorkEstimate.InMinutes;
					}
				}
				else if (baseline == Baselines.Baseline1)
				{
					// Cost Estimate
					if(cef != null && cef.FromService)
					{
						msTask.Baseline1Cost = task.CostEstimate;
					}

					// Date Start Estimate
					if(dsef != null && dsef.FromService)
					{
						if(task.DateStartEstimate != null && task.DateStartEstimate.IsValid)
						{
							msTask.Baseline1Start = task.DateStartEstimate.ToDateTime();
						}
						else
						{
							msTask.Baseline1Start = "";
						}
					}
				
					// Date Finish Estimate
					if(dfef != null && dfef.FromService)
					{
						if(task.DateFinishEstimate != null && task.DateFinishEstimate.IsValid)
						{
							msTask.Baseline1Finish = task.DateFinishEstimate.ToDateTime();
						}
						else
						{
							msTask.Baseline1Finish = "";
						}
					}
				
					// Duration Estimate
					if(def != null && def.FromService)
					{
						// mind the new c# convention
						msTask.Baseline1Duration = task.DurationEstimate.InMinutes;
						msTask.Baseline1Work	 = task.WorkEstimate.InMinutes;
					}

					// Work Estimate
					if(wef != null && wef.FromService)
					{
						// mind the new c# convention
						msTask.Baseline1Duration = task.DurationEstimate.InMinutes;
						msTask.Baseline1Work	 = task.WorkEstimate.InMinutes;
					}
				}
				else if (baseline == Baselines.Baseline2)
				{
					// Cost Estimate
					if(cef != null && cef.FromService)
					{
						msTask.Baseline2Cost = task.CostEstimate;
					}

					// Date Start Estimate
					if(dsef != null && dsef.FromService)
					{
						if(task.DateStartEstimate != null && task.DateStartEstimate.IsValid)
						{
							msTask.Baseline2Start = task.DateStartEstimate.ToDateTime();
						}
						else
						{
							msTask.Baseline2Start = "";
						}
					}
				
					// Date Finish Estimate
					if(dfef != null && dfef.FromService)
					{
						if(task.DateFinishEstimate != null && task.DateFinishEstimate.IsValid)
						{
							msTask.Baseline2Finish = task.DateFinishEstimate.ToDateTime();
						}
						else
						{
							msTask.Baseline2Finish = "";
						}
					}
				
					// Duration Estimate
					if(def != null && def.FromService)
					{
						// mind the new c# convention
						msTask.Baseline2Duration = task.DurationEstimate.InMinutes;
						msTask.Baseline2Work	 = task.WorkEstimate.InMinutes;
					}

					// Work Estimate
					if(wef != null && wef.FromService)
					{
						// mind the new c# convention
						msTask.Baseline2Duration = task.DurationEstimate.InMinutes;
						msTask.Baseline2Work	 = task.WorkEstimate.InMinutes;
					}
				}
				else if (baseline == Baselines.Baseline3)
				{
					// Cost Estimate
					if(cef != null && cef.FromService)
					{
						msTask.Baseline3Cost = task.CostEstimate;
					}

					// Date Start Estimate
					if(dsef != null && dsef.FromService)
					{
						if(task.DateStartEstimate != null && task.DateStartEstimate.IsValid)
						{
							msTask.Baseline3Start = task.DateStartEstimate.ToDateTime();
						}
						else
						{
							msTask.Baseline3Start = "";
						}
					}
				
					// Date Finish Estimate
					if(dfef != null && dfef.FromService)
					{
						if(task.DateFinishEstimate != null && task.DateFinishEstimate.IsValid)
						{
							msTask.Baseline3Finish = task.DateFinishEstimate.ToDateTime();
						}
						else
						{
							msTask.Baseline3Finish = "";
						}
					}
				
					// Duration Estimate
					if(def != null && def.FromService)
					{
						// mind the new c# convention
						msTask.Baseline3Duration = task.DurationEstimate.InMinutes;
						msTask.Baseline3Work	 = task.WorkEstimate.InMinutes;
					}

					// Work Estimate
					if(wef != null && wef.FromService)
					{
						// mind the new c# convention
						msTask.Baseline3Duration = task.DurationEstimate.InMinutes;
						msTask.Baseline3Work	 = task.WorkEstimate.InMinutes;
					}
				}
				else if (baseline == Baselines.Baseline4)
				{
					// Cost Estimate
					if(cef != null && cef.FromService)
					{
						msTask.Baseline4Cost = task.CostEstimate;
					}

					// Date Start Estimate
					if(dsef != null && dsef.FromService)
					{
						if(task.DateStartEstimate != null && task.DateStartEstimate.IsValid)
						{
							msTask.Baseline4Start = task.DateStartEstimate.ToDateTime();
						}
						else
						{
							msTask.Baseline4Start = "";
						}
					}
				
					// Date Finish Estimate
					if(dfef != null && dfef.FromService)
					{
						if(task.DateFinishEstimate != null && task.DateFinishEstimate.IsValid)
						{
							msTask.Baseline4Finish = task.DateFinishEstimate.ToDateTime();
						}
						else
						{
							msTask.Baseline4Finish = "";
						}
					}
				
					// Duration Estimate
					if(def != null && def.FromService)
					{
						// mind the new c# convention
						msTask.Baseline4Duration = task.DurationEstimate.InMinutes;
						msTask.Baseline4Work	 = task.WorkEstimate.InMinutes;
					}

					// Work Estimate
					if(wef != null && wef.FromService)
					{
						// mind the new c# convention
						msTask.Baseline4Duration = task.DurationEstimate.InMinutes;
						msTask.Baseline4Work	 = task.WorkEstimate.InMinutes;
					}
				}
				else if (baseline == Baselines.Baseline5)
				{
					// Cost Estimate
					if(cef != null && cef.FromService)
					{
						msTask.Baseline5Cost = task.CostEstimate;
					}

					// Date Start Estimate
					if(dsef != null && dsef.FromService)
					{
						if(task.DateStartEstimate != null && task.DateStartEstimate.IsValid)
						{
							msTask.Baseline5Start = task.DateStartEstimate.ToDateTime();
						}
						else
						{
							msTask.Baseline5Start = "";
						}
					}
				
					// Date Finish Estimate
					if(dfef != null && dfef.FromService)
					{
						if(task.DateFinishEstimate != null && task.DateFinishEstimate.IsValid)
						{
							msTask.Baseline5Finish = task.DateFinishEstimate.ToDateTime();
						}
						else
						{
							msTask.Baseline5Finish = "";
						}
					}
				
					// Duration Estimate
					if(def != null && def.FromService)
					{
						// mind the new c# convention
						msTask.Baseline5Duration = task.DurationEstimate.InMinutes;
						msTask.Baseline5Work	 = task.WorkEstimate.InMinutes;
					}

					// Work Estimate
					if(wef != null && wef.FromService)
					{
						// mind the new c# convention
						msTask.Baseline5Duration = task.DurationEstimate.InMinutes;
						msTask.Baseline5Work	 = task.WorkEstimate.InMinutes;
					}
				}
				else if (baseline == Baselines.Baseline6)
				{
					// Cost Estimate
					if(cef != null && cef.FromService)
					{
						msTask.Baseline6Cost = task.CostEstimate;
					}

					// Date Start Estimate
					if(dsef != null && dsef.FromService)
					{
						if(task.DateStartEstimate != null && task.DateStartEstimate.IsValid)
						{
							msTask.Baseline6Start = task.DateStartEstimate.ToDateTime();
						}
						else
						{
							msTask.Baseline6Start = "";
						}
					}
				
					// Date Finish Estimate
					if(dfef != null && dfef.FromService)
					{
						if(task.DateFinishEstimate != null && task.DateFinishEstimate.IsValid)
						{
							msTask.Baseline6Finish = task.DateFinishEstimate.ToDateTime();
						}
						else
						{
							msTask.Baseline6Finish = "";
						}
					}
				
					// Duration Estimate
					if(def != null && def.FromService)
					{
						// mind the new c# convention
						msTask.Baseline6Duration = task.DurationEstimate.InMinutes;
						msTask.Baseline6Work	 = task.WorkEstimate.InMinutes;
					}

					// Work Estimate
					if(wef != null && wef.FromService)
					{
						// mind the new c# convention
						msTask.Baseline6Duration = task.DurationEstimate.InMinutes;
						msTask.Baseline6Work	 = task.WorkEstimate.InMinutes;
					}
				}
				else if (baseline == Baselines.Baseline7)
				{
					// Cost Estimate
					if(cef != null && cef.FromService)
					{
						msTask.Baseline7Cost = task.CostEstimate;
					}

					// Date Start Estimate
					if(dsef != null && dsef.FromService)
					{
						if(task.DateStartEstimate != null && task.DateStartEstimate.IsValid)
						{
							msTask.Baseline7Start = task.DateStartEstimate.ToDateTime();
						}
						else
						{
							msTask.Baseline7Start = "";
						}
					}
				
					// Date Finish Estimate
					if(dfef != null && dfef.FromService)
					{
						if(task.DateFinishEstimate != null && task.DateFinishEstimate.IsValid)
						{
							msTask.Baseline7Finish = task.DateFinishEstimate.ToDateTime();
						}
						else
						{
							msTask.Baseline7Finish = "";
						}
					}
				
					// Duration Estimate
					if(def != null && def.FromService)
					{
						// mind the new c# convention
						msTask.Baseline7Duration = task.DurationEstimate.InMinutes;
						msTask.Baseline7Work	 = task.WorkEstimate.InMinutes;
					}

					// Work Estimate
					if(wef != null && wef.FromService)
					{
						// mind the new c# convention
						msTask.Baseline7Duration = task.DurationEstimate.InMinutes;
						msTask.Baseline7Work	 = task.WorkEstimate.InMinutes;
					}
				}
				else if (baseline == Baselines.Baseline8)
				{
					// Cost Estimate
					if(cef != null && cef.FromService)
					{
						msTask.Baseline8Cost = task.CostEstimate;
					}

					// Date Start Estimate
					if(dsef != null && dsef.FromService)
					{
						if(task.DateStartEstimate != null && task.DateStartEstimate.IsValid)
						{
							msTask.Baseline8Start = task.DateStartEstimate.ToDateTime();
						}
						else
						{
							msTask.Baseline8Start = "";
						}
					}
				
					// Date Finish Estimate
					if(dfef != null && dfef.FromService)
					{
						if(task.DateFinishEstimate != null && task.DateFinishEstimate.IsValid)
						{
							msTask.Baseline8Finish = task.DateFinishEstimate.ToDateTime();
						}
						else
						{
							msTask.Baseline8Finish = "";
						}
					}
				
					// Duration Estimate
					if(def != null && def.FromService)
					{
						// mind the new c# convention
						msTask.Baseline8Duration = task.DurationEstimate.InMinutes;
						msTask.Baseline8Work	 = task.WorkEstimate.InMinutes;
					}

					// Work Estimate
					if(wef != null && wef.FromService)
					{
						// mind the new c# convention
						msTask.Baseline8Duration = task.DurationEstimate.InMinutes;
						msTask.Baseline8Work	 = task.WorkEstimate.InMinutes;
					}
				}
				else if (baseline == Baselines.Baseline9)
				{
					// Cost Estimate
					if(cef != null && cef.FromService)
					{
						msTask.Baseline9Cost = task.CostEstimate;
					}

					// Date Start Estimate
					if(dsef != null && dsef.FromService)
					{
						if(task.DateStartEstimate != null && task.DateStartEstimate.IsValid)
						{
							msTask.Baseline9Start = task.DateStartEstimate.ToDateTime();
						}
						else
						{
							msTask.Baseline9Start = "";
						}
					}
				
					// Date Finish Estimate
					if(dfef != null && dfef.FromService)
					{
						if(task.DateFinishEstimate != null && task.DateFinishEstimate.IsValid)
						{
							msTask.Baseline9Finish = task.DateFinishEstimate.ToDateTime();
						}
						else
						{
							msTask.Baseline9Finish = "";
						}
					}
				
					// Duration Estimate
					if(def != null && def.FromService)
					{
						// mind the new c# convention
						msTask.Baseline9Duration = task.DurationEstimate.InMinutes;
						msTask.Baseline9Work	 = task.WorkEstimate.InMinutes;
					}

					// Work Estimate
					if(wef != null && wef.FromService)
					{
						// mind the new c# convention
						msTask.Baseline9Duration = task.DurationEstimate.InMinutes;
						msTask.Baseline9Work	 = task.WorkEstimate.InMinutes;
					}
				}
				else if (baseline == Baselines.Baseline10)
				{
					// Cost Estimate
					if(cef != null && cef.FromService)
					{
						msTask.Baseline10Cost = task.CostEstimate;
					}

					// Date Start Estimate
					if(dsef != null && dsef.FromService)
					{
						if(task.DateStartEstimate != null && task.DateStartEstimate.IsValid)
						{
							msTask.Baseline10Start = task.DateStartEstimate.ToDateTime();
						}
						else
						{
							msTask.Baseline10Start = "";
						}
					}
				
					// Date Finish Estimate
					if(dfef != null && dfef.FromService)
					{
						if(task.DateFinishEstimate != null && task.DateFinishEstimate.IsValid)
						{
							msTask.Baseline10Finish = task.DateFinishEstimate.ToDateTime();
						}
						else
						{
							msTask.Baseline10Finish = "";
						}
					}
				
					// Duration Estimate
					if(def != null && def.FromService)
					{
						// mind the new c# convention
						msTask.Baseline10Duration = task.DurationEstimate.InMinutes;
						msTask.Baseline10Work	 = task.WorkEstimate.InMinutes;
					}

					// Work Estimate
					if(wef != null && wef.FromService)
					{
						// mind the new c# convention
						msTask.Baseline10Duration = task.DurationEstimate.InMinutes;
						msTask.Baseline10Work	 = task.WorkEstimate.InMinutes;
					}
				}
				// Success
				mActivityReporter.Message = task.DisplayName + " reported estimates";
			}
			catch(System.Exception ex)
			{
				// Any failure while writing estimates stops the rest of that task's fields. The
				// failure is logged and shown, and the loop goes on with the next task.
				Logger.LogException(ex);
				mActivityReporter.Message = task.DisplayName + " could NOT report estimates: " + ex.Message;
			}
		}


		private void reportActuals(System.Collections.Hashtable fieldHash, SymeRix.Task task, Microsoft.Office.Interop.MSProject.Task msTask)
		{
			// These are the actuals field codes. A code absent from the hash leaves that switch
			// null, and the matching actual is not written.
			FieldSwitch ca   = (FieldSwitch)fieldHash["CA"];
			FieldSwitch pcw  = (FieldSwitch)fieldHash["PCW"];
			FieldSwitch wa   = (FieldSwitch)fieldHash["WA"];
			FieldSwitch dsa  = (FieldSwitch)fieldHash["DSA"];
			FieldSwitch dfa  = (FieldSwitch)fieldHash["DFA"];
			FieldSwitch da   = (FieldSwitch)fieldHash["DA"];

			// Actual cost is handled apart from the other actuals because Project can reject a
			// direct ActualCost assignment while it calculates actual costs itself.
			try
			{
				// Cost Actual
				if(ca != null && ca.FromService)
				{
					// CostActual is passed straight through with no currency conversion, so both
					// sides are assumed to use the project's currency.
					msTask.ActualCost = task.CostActual;
				}
			}
			catch(System.Exception ex)
			{
				Logger.LogException(ex);
				mActivityReporter.Message = task.DisplayName + " could NOT report actual cost: " + ex.Message;
				// The cost write sits in its own try block, so a rejected ActualCost still lets
				// the remaining actuals below be written. This second message gives the user a
				// likely setting to change when Project refuses the cost.
				mActivityReporter.Message = "Perhaps turn off 'MS Project always calculates Actual Costs' under Tools -> Options -> Calculation?";
			}

			// Everything from here to the success message shares one try block. The first
			// exception stops the remaining actual fields for this task only, and the loop moves
			// on to the next task. WorkPercentComplete is held as a fraction and scaled to 0–100
			// for Project, so 0.25 becomes 25.
			try
			{
				// Duration Actual
				if(da != null && da.FromService)
				{
					// Project stores durations in minutes, so a one-day duration of 8 working
					// hours is written as 480.
					msTask.ActualDuration = task.DurationActual.InMinutes;
				}

				// Work Percent Complete
				if(pcw != null && pcw.FromService)
				{
					// store as a percentage 0 to 100
					msTask.PercentWorkComplete = task.WorkPercentComplete * 100.0D;
				}

				// Work Actual
				if(wa != null && wa.FromService && (task.EmptyWorkActual == false))
				{
					// mind the new c# convention
					msTask.ActualWork = task.WorkActual.InMinutes;
				}

				// Date Started Actual
				if(dsa != null && dsa.FromService)
				{
					// A missing or invalid actual start is written as an empty string, which
					// clears the date in Project instead of leaving a stale value.
					if(task.DateStartActual != null && task.DateStartActual.IsValid)
					{
						msTask.ActualStart = task.DateStartActual.ToDateTime();
					}
					else
					{
						msTask.ActualStart = "";
					}
				}
				
				// Date Finished Actual
				if(dfa != null && dfa.FromService)
				{
					// The same rule as the actual start: no valid date means the field is cleared.
					if(task.DateFinishActual != null && task.DateFinishActual.IsValid)
					{
						msTask.ActualFinish = task.DateFinishActual.ToDateTime();
					}
					else
					{
						msTask.ActualFinish = "";
					}
				}

				// After this work is done we should issue Task.ChangeDurationPercentComplete
				if(task.DateStartActual != null && task.DateFinishActual != null && task.DateStartActual.IsValid && task.DateFinishActual.IsValid)
				{
					// This runs only when both actual dates are valid. It marks the workspace task
					// as 100% duration complete (1.0). It changes the workspace model, not the
					// Project task, which is why ReportActuals wraps the loop in a transaction.
					SymeRix.ProjectController.ChangeDurationPercentComplete(mWorkspace.Project, task, 1.0D);
				}

				// Success
				mActivityReporter.Message = task.DisplayName + " reported actuals";
			}
			catch(System.Exception ex)
			{
				// The failure is logged and shown, but it does not stop the outer loop.
				Logger.LogException(ex);
				mActivityReporter.Message = task.DisplayName + " could NOT report actuals: " + ex.Message;
			}
		}

		private void acquireCurrencyInformation(Microsoft.Office.Interop.MSProject.Project msProject)
		{
			// The currency symbol and position are copied from the open plan into the workspace
			// project.
			string currencySymbol = msProject.CurrencySymbol;

			// Working Value (Always One of the Enumeration)
			PjPlacement symbolPosition = msProject.CurrencySymbolPosition;

			// The symbol is copied as given, including an empty one.
			mWorkspace.Project.CurrencySymbol = currencySymbol;
			// The position is stored as the enum member's name, for example "pjBefore", not as its
			// numeric value.
			mWorkspace.Project.CurrencyFormat = symbolPosition.ToString();
		}

		private void pClearProject()
		{
			// This only writes a log line before clearing.
			Logger.Log("pClearProject:  Clearing the project");
			// This clears the workspace project's contents through the controller. The open
			// Project file is not touched.
			SymeRix.ProjectController.ClearProject(mWorkspace.Project);
		}

		private void pTurnOnMSPAddInEvents()
		{
			try
			{
				Microsoft.Office.Core.CommandBarButton cmdBarButton
					= (Microsoft.Office.Core.CommandBarButton) this.pGetIGMsgButton();
				// The button is null when the menu bar, the add-in popup or the control cannot be
				// found. In that case nothing is changed.
				if (cmdBarButton != null)
					cmdBarButton.Tag = "";
			}
			catch (System.Exception e)
			{
				// Errors are logged and swallowed, so a missing button never interrupts the
				// caller.
				Logger.LogException(e);
			}
		}

		private Microsoft.Office.Core.CommandBarControl pGetIGMsgButton()
		{
			Microsoft.Office.Core.CommandBarControl cmdBarBtn = null;
			try
			{
				// Every step of the menu lookup can fail through COM, so any exception is logged
				// and null is returned to the caller.
				Microsoft.Office.Core.CommandBar cmdBarMenu
					= this.pGetMSPMenuBar(this.mApplication.CommandBars);
				if (cmdBarMenu != null)
				{
					// The popup is looked up only when the menu bar was found.
					Microsoft.Office.Core.CommandBarPopup rootMenu
						= this.pGetTDMainMenu(cmdBarMenu);
					if (rootMenu != null)
					{
						// The Controls indexer throws when no control named "IGMessage" exists.
						// The catch below turns that into a null result.
						cmdBarBtn
							= rootMenu.Controls["IGMessage"];
					}
				}
			}
			catch (System.Exception e)
			{
				Logger.LogException(e);
			}
			// Null here means the button was not found or the lookup failed.
			return cmdBarBtn;
		}

		private Microsoft.Office.Core.CommandBarPopup pGetTDMainMenu(Microsoft.Office.Core.CommandBar cmdBarMenu)
		{
			Microsoft.Office.Core.CommandBarPopup rootMenu = null;
			Microsoft.Office.Core.CommandBarControl cmdBarCtrl = null;

			// The enumerator walks the bar's controls in order.
			System.Collections.IEnumerator enumerator = cmdBarMenu.Controls.GetEnumerator();
			while (enumerator.MoveNext())
			{
				// A control that is not a CommandBarControl would make this cast throw, and that
				// exception is not caught here.
				cmdBarCtrl = (Microsoft.Office.Core.CommandBarControl)
					enumerator.Current;
				// The caption comparison is exact and case-sensitive, and it includes the
				// ampersand accelerator marker. A menu captioned "IntelliGantt" without the
				// ampersand would not match.
				if (cmdBarCtrl.Caption.Equals("&IntelliGantt"))
				{
					// The first matching control is taken as the popup. The cast throws if that
					// control is not a popup, and this method has no catch of its own.
					rootMenu = (Microsoft.Office.Core.CommandBarPopup)cmdBarCtrl;
					break;
				}
			}
			// Null is returned when no control has the expected caption.
			return rootMenu;
		}

		/// <summary>
		/// Gets the MS Project Menu bar.
		/// </summary>
		private Microsoft.Office.Core.CommandBar pGetMSPMenuBar(Microsoft.Office.Core.CommandBars oCommandBars)
		{
			Microsoft.Office.Core.CommandBar cmdBarMenu = null;
			try
			{
				// The CommandBars indexer throws when no bar has this name, so a missing menu bar
				// is logged and null is returned.
				cmdBarMenu = oCommandBars["Menu Bar"];
			}
			catch (System.Exception e)
			{
				Logger.LogException(
					@"Could not load the 'Menu Bar' in MS Project.  Unable to get message button.", e);
			}
			// Null here means the menu bar could not be loaded.
			return cmdBarMenu;
		}

		/// <summary>
		/// Start and finish updates in the desktop plan are on by default.
		/// </summary>
		private bool mUpdateDesktopStartAndFinish = true;

	}
}
