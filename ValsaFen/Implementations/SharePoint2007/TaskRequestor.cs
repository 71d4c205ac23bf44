/*
 * Synchronizes tasks between a local project workspace and a SharePoint task list through the
 * lists web service. EnsureLayout reads the list schema, records which optional columns the server
 * has, and adds or updates columns so that they match the workspace's member field switches. Get
 * loads the server items, and Synchronize then walks mNativeTasks, creating local tasks through
 * resolveTask or overwriting existing ones when the server copy is newer. The display URL set
 * through DisplayUrl determines the per-task links stored on local tasks. AddTasks and ClearList
 * push batches the other way, creating or deleting server items.
 */
using System;
using System.Collections;
using System.Windows.Forms;
using System.Net;
using System.Xml;
using System.Collections.Generic;
using System.Text;
using ValsaFen.Common;
using ValsaFen.Implementations.Common;
using ValsaFen.Interfaces;
using ValsaFen.MOSSLists;
using GaldaBex;
using SymeRix;
using MeldaNo;
using DorveNex;


namespace ValsaFen.Implementations.SharePoint2007
{
	public partial class TaskRequestor : Requestor, ITaskRequestor
	{
		#region Constants

		/// <summary>
		/// Internal column names that EnsureLayout looks up in the server schema; finding one turns
		/// on the matching optional behavior.
		/// </summary>
		private const string cProjectLookupName = "Project";
		private const string cProjCommentsName = "ProjComments";
		private const string cBambooParentTaskName = "OwningTaskID";
		private const string cBambooPredecessorTaskName = "RelationTaskID";
		private const string cBambooMilestoneName = "MileStone";

		/// <summary>
		/// Filled once by the static constructor from configuration, in a fixed index order:
		/// priorities run high to low, and statuses run not started, in progress, completed,
		/// deferred, waiting.
		/// </summary>
		private static string[] s_vfPriorities;
		private static string[] s_vfStatuses;

		#endregion

		#region Fields

		/// <summary>
		/// Server items in the partial form used to match and update local tasks by ServerID.
		/// </summary>
		private List<PartialTaskData> mNativeTasks;
		/// <summary>
		/// These flags stay false until EnsureLayout finds the matching columns in the server
		/// schema, so the features that depend on them are off before that call.
		/// </summary>
		private bool mContainsProjectLookup;
		private bool mContainsProjComments;
		private bool mBambooParentTask;
		private bool mBambooPredecessorTask;
		private bool mBambooMilestone;
		/// <summary>
		/// mTaskDisplayUrl is derived from mDisplayUrl by the DisplayUrl setter and is not set on
		/// its own.
		/// </summary>
		private string mDisplayUrl = "";
		private string mTaskDisplayUrl = "";
		/// <summary>
		/// Taken from the workspace's ReportItemID when the list has a Project lookup column;
		/// resolveTask compares it with each new item's lookup value.
		/// </summary>
		private string mProjectLookupID = "";

		#endregion
		
		#region Ctor

		static TaskRequestor()
		{
			s_vfPriorities = new string[3];
			s_vfPriorities[0] = GaldaBex.SharepointConfiguration.PrioritiesHigh;
			s_vfPriorities[1] = GaldaBex.SharepointConfiguration.PrioritiesNormal;
			s_vfPriorities[2] = GaldaBex.SharepointConfiguration.PrioritiesLow;
			s_vfStatuses = new string[5];
			s_vfStatuses[0] = GaldaBex.SharepointConfiguration.StatusesNotStarted;
			s_vfStatuses[1] = GaldaBex.SharepointConfiguration.StatusesInProgress;
			s_vfStatuses[2] = GaldaBex.SharepointConfiguration.StatusesCompleted;
			s_vfStatuses[3] = GaldaBex.SharepointConfiguration.StatusesDeferred;
			s_vfStatuses[4] = GaldaBex.SharepointConfiguration.StatusesWaiting;
		}

		public TaskRequestor(Uri uri, string ServerID) : base(ServerID, uri)
		{

		}

		#endregion
		
		#region IDisposable Members

		protected override void MyDispose()
		{
			Logger.EnteringMethod();
			//  Base call should always be last (mActivityReporter should work after dispose...)
			base.MyDispose();
			Logger.ExitingMethod();
		}

		#endregion

		#region Instance Methods

		/// <summary>
		/// The link is the base URI, then the DispForm path, then the server ID, e.g. URI text
		/// followed by "/Lists/Tasks/DispForm.aspx?ID=" and "7". It is empty-pathed when DisplayUrl
		/// was never set.
		/// </summary>
		public string GetTaskDisplayUrl(Task tdTask)
		{
			return mURI.ToString() + mTaskDisplayUrl + tdTask.ServerID;
		}

		#endregion
		#region IRequestor Members

		/// <summary>
		/// Sends an UpdateList call that sets only OnQuickLaunch on this list. A refused request is
		/// turned into a status message instead of an error, and other failures go to the activity
		/// reporter; the method returns true in every case, so callers learn of failures only
		/// through the reporter.
		/// </summary>
		public bool AddToQuickLaunch()
		{
			ErrorCodes errorCode = ErrorCodes.Success;
			MOSSLists.Lists listService = new Lists();
			listService.Credentials = Credentials;
			listService.Url = generateURL(mURI, "_vti_bin/lists.asmx");
			listService.Proxy = generateProxy();
			XmlDocument doc = new XmlDocument();
			XmlNode node = doc.CreateNode(XmlNodeType.Element, "List", "");
			XmlAttribute attrib = (XmlAttribute)doc.CreateNode(XmlNodeType.Attribute, "OnQuickLaunch", "");
			attrib.Value = "True";
			node.Attributes.Append(attrib);
			XmlNode result = null;
			try
			{
				result = listService.UpdateList(mServerID, node, null, null, null, null);
				mActivityReporter.Message = "Adding to Quick Launch";
			}
			catch (WebException wex)
			{
				errorCode = ErrorInterpreter.InterpretException(wex);
				if (errorCode == ErrorCodes.Unauthorized)
				{
					mActivityReporter.Message = "Adding to Quick Launch was not allowed";
				}
				else
				{
					mActivityReporter.ReportError(errorCode, wex.Message);
				}
			}
			catch (System.Exception ex)
			{
				errorCode = ErrorInterpreter.InterpretException(ex);
				mActivityReporter.ReportError(errorCode, ex.Message);
			}
			finally
			{
				if (listService != null)
				{
					listService.Dispose();
					listService = null;
				}
			}
			return true;
		}

		/// <summary>
		/// True when EnsureLayout found any of the parent, predecessor or milestone columns.
		/// </summary>
		public bool IsBambooTaskMaster
		{
			get
			{
				return mBambooParentTask || mBambooPredecessorTask || mBambooMilestone;
			}
		}

		public string DisplayUrl
		{
			get
			{
				return mDisplayUrl;
			}
			// A null value clears both URLs. Otherwise the text after the last slash is replaced
			// by the display form, e.g. "/Lists/Tasks/AllItems.aspx" has its last slash at index
			// 12, giving "/Lists/Tasks/DispForm.aspx?ID=". With no slash past index 0,
			// mTaskDisplayUrl keeps its previous value.
			set
			{
				if (value == null)
				{
					mDisplayUrl = "";
					mTaskDisplayUrl = "";
					return;
				}
				mDisplayUrl = value;
				int i = mDisplayUrl.LastIndexOf("/");
				if (i > 0)
				{
					mTaskDisplayUrl = mDisplayUrl.Substring(0, i);
					mTaskDisplayUrl += "/DispForm.aspx?ID=";
				}
			}
		}

		public string TaskDisplayUrl
		{
			get
			{
				return mTaskDisplayUrl;
			}
		}

		/// <summary>
		/// Runs only after the base layout check passes. It reads the list schema and its Version,
		/// records the optional columns, then compares each active field switch with the server
		/// column of the same name.
		/// </summary>
		public override bool EnsureLayout(IWorkspace iw)
		{
			if (!base.EnsureLayout(iw))
			{
				return false;
			}

			ErrorCodes errorCode = ErrorCodes.Success;
			Lists listService = new Lists();
			listService.Credentials = Credentials;
			listService.Url = generateURL(mURI, "_vti_bin/lists.asmx");
			listService.Proxy = generateProxy();

			XmlNode listNode = null;
			XmlNode versionNode = null;
			mActivityReporter.Message = "Getting layout information...";
			try
			{
				// The Version attribute is passed back to UpdateList below as the list version the
				// changes apply to.
				listNode = listService.GetList(mServerID);
				versionNode = listNode.Attributes["Version"];
				string temp = listNode.InnerXml;
			}
			catch (WebException wex)
			{
				errorCode = ErrorInterpreter.InterpretException(wex);
				mActivityReporter.ReportError(errorCode, wex.Message);
				return false;
			}
			catch (System.Exception ex)
			{
				errorCode = ErrorInterpreter.InterpretException(ex);
				mActivityReporter.ReportError(errorCode, ex.Message);
				return false;
			}
			Hashtable serverCols = buildSchemaHashtable(listNode);
			mContainsProjectLookup = serverCols.ContainsKey(cProjectLookupName);
			if (mContainsProjectLookup)
			{
				mProjectLookupID = iw.ReportItemID;
			}
			mContainsProjComments = serverCols.ContainsKey(cProjCommentsName);
			mBambooParentTask = serverCols.ContainsKey(cBambooParentTaskName);
			mBambooPredecessorTask = serverCols.ContainsKey(cBambooPredecessorTaskName);
			mBambooMilestone = serverCols.ContainsKey(cBambooMilestoneName);
            // First pass: marks each active switch missing when its column is absent, or updatable
            // when its display name, description or date format differs from the server's.
            List<FieldSwitch> memberFieldList = FieldSwitch.ToList(iw.MemberFieldSwitches);
			foreach (FieldSwitch fieldSwitch in memberFieldList)
			{
				if (fieldSwitch.IsActive)
				{
					if (!serverCols.Contains(fieldSwitch.SPName))
					{
						//  Ignore missing computed columns
						if (fieldSwitch.TDName == "N")
						{
							fieldSwitch.IsMissing = !mContainsProjComments;
						}
						else if (fieldSwitch.TDName == "M")
						{
							fieldSwitch.IsMissing = !mBambooMilestone;
						}
						else
						{
							fieldSwitch.IsMissing = true;
						}
						continue;
					}
					//  Ignore columns with enumerations
					if ((fieldSwitch.TDName == "St") || (fieldSwitch.TDName == "PRI"))
					{
						continue;
					}
					XmlNode serverColumn = (XmlNode)serverCols[fieldSwitch.SPName];
					XmlAttribute displayNameAttrib = serverColumn.Attributes["DisplayName"];
					XmlAttribute descriptionAttrib = serverColumn.Attributes["Description"];
					string displayName = displayNameAttrib != null ? displayNameAttrib.Value : "";
					string description = descriptionAttrib != null ? descriptionAttrib.Value : "";
					if (displayName != fieldSwitch.DisplayName)
					{
						fieldSwitch.IsUpdatable = true;
						continue;
					}
					if (description != fieldSwitch.Description)
					{
						fieldSwitch.IsUpdatable = true;
						continue;
					}
					// An empty format is accepted; only a format other than DateTime needs an
					// update.
					if (FieldSwitch.IsDate(fieldSwitch))
					{
						XmlAttribute fAttrib = serverColumn.Attributes["Format"];
						string format = fAttrib != null ? fAttrib.Value : "";
						if ((format != "") && (format != "DateTime"))
						{
							fieldSwitch.IsUpdatable = true;
							continue;
						}
					}
				}
			}
			//  Now build the data sent to the add and update methods.
			StringBuilder sb = new StringBuilder();
			bool updateNeeded = false;
			int methodId = 0;
			// Second pass builds one add method per missing field. The column is created with
			// SPName as its display name, and the update pass below then sets the real display
			// name.
			foreach (FieldSwitch fs in memberFieldList)
			{
				if (fs.IsMissing)
				{
					updateNeeded = true;
					// methodId keeps counting into the update pass, so every method in the request
					// has a distinct ID.
					methodId++;
					sb.Append("<Method ID='" + methodId.ToString() + "' AddToView=''>");
					sb.Append("<Field Type='" + getSharePointType(fs) + "'");
					sb.Append(" DisplayName='" + fs.SPName + "'");
					sb.Append(" FromBaseType='TRUE'");
					if (fs.Description.Length > 0)
					{
						sb.Append(" Description='" + fromMyText(fs.Description) + "' ");
					}
					sb.Append(getSharePointTypeSpecificAttributes(fs) + " />");
					sb.Append(s_closeMethod);
				}
			}
			XmlDocument addNode = new XmlDocument();
			XmlNode fieldsNode = addNode.CreateNode(XmlNodeType.Element, "Fields", "");
			XmlNode adds = addNode.CreateNode(XmlNodeType.Element, "Fields", "");
			if (updateNeeded)
			{
				fieldsNode.InnerXml = sb.ToString();
			}
			else
			{
				// With nothing to add, the new-fields argument is sent as null instead of an empty
				// element.
				fieldsNode = null;
			}
			sb = new StringBuilder();
			foreach (FieldSwitch fs in memberFieldList)
			{
				// Missing fields appear here as well as in the add set, so newly created columns
				// also get their display name, description and percentage settings.
				if (fs.IsMissing || fs.IsUpdatable)
				{
					updateNeeded = true;
					methodId++;
					sb.Append("<Method ID='" + methodId.ToString() + "'>");
					sb.Append("<Field Type='" + getSharePointType(fs) + "'");
					// When the server already has the milestone column, milestone updates target
					// it by its fixed name.
					if ((mBambooMilestone == true) && (fs.TDName == "M"))
					{
						sb.Append(" Name='MileStone'");
					}
					else
					{
						sb.Append(" Name='" + fs.SPName + "'");
					}
					if ((fs.TDName == "PCD") || (fs.TDName == "PCW"))
					{
						// Percent-complete columns are stored as fractions, so the range is 0 to
						// 1.
						sb.Append(" Percentage='TRUE' Min='0' Max='1'");
					}
					sb.Append(" DisplayName='" + fromMyText(fs.DisplayName) + "'");
					sb.Append(" Description='" + fromMyText(fs.Description) + "' />");
					sb.Append(s_closeMethod);
				}
			}
			// Nothing missing or updatable: the layout already matches and no server call is made.
			if (!updateNeeded)
			{
				return true;
			}
			adds.InnerXml = sb.ToString();
			XmlNode ListSchema = null;
			mActivityReporter.Message = "Updating Layout on server...";
			try
			{
				ListSchema = listService.UpdateList(mServerID, null, fieldsNode, adds, null, versionNode.Value);
			}
			catch (WebException wex)
			{
				errorCode = ErrorInterpreter.InterpretException(wex);
				mActivityReporter.ReportError(errorCode, wex.Message);
			}
			catch (System.Exception ex)
			{
				errorCode = ErrorInterpreter.InterpretException(ex);
				mActivityReporter.ReportError(errorCode, ex.Message);
			}
			finally
			{
				if (listService != null)
				{
					listService.Dispose();
					listService = null;
				}
			}
			// Success means the server returned a schema; errors were already reported in the
			// catch blocks.
			return (ListSchema != null);
		}

		private string buildLocation()
		{
			string location = "";
			return location;
		}

        /// <summary>
        /// Stops early when the user cancelled; otherwise the result is the outcome of loading the
        /// native tasks.
        /// </summary>
        public override bool Get()
		{
			Logger.EnteringMethod();
			if (mActivityReporter.Cancel)
			{
				Logger.ExitingMethod();
				return false;
			}
			if (getNativeTasks() == false)
			{
				Logger.ExitingMethod();
				return false;
			}
			Logger.ExitingMethod();
			return true;
		}

		/// <summary>
		/// Parses a SharePoint lookup value of the form "id;#text". For example, "12;#Some User"
		/// splits into "12" and "#Some User"; the first parses and is kept, and the second becomes
		/// "Some User" and is dropped because it is not an integer. A lone "#" is skipped, and the
		/// result may be empty.
		/// </summary>
		private List<string> lookupFieldToServerIDs(string lookupField)
		{
			List<string> list = new List<string>();
			string[] valueArray = lookupField.Split(';');
			foreach (string value in valueArray)
			{
				string temp = value;
				if (temp.StartsWith("#"))
				{
					if (temp.Length == 1)
					{
						continue;
					}
					temp = temp.Substring(1);
				}
				int dummy = 0;
				if (Int32.TryParse(temp, out dummy))
				{
					list.Add(temp);
				}
			}
			return list;
		}


		/// <summary>
		/// Adds the task under the project root, then sets server identity and audit fields inside
		/// one transaction; creation and modification both take the server's modified user and
		/// time.
		/// </summary>
		Task addNewTask(IWorkspace iw, Implementations.Common.PartialTaskData ptd)
		{
			Logger.EnteringMethod();

			Task task = ProjectController.AddTask(iw.Project, iw.Project.TaskRoot.ID, -1, ptd.DisplayName);
			iw.Project.OpenTransaction("TaskRequestor.AddNewTasks");
			task.ServerID = ptd.ServerID;
			task.ServerURL = mURI.ToString() + mTaskDisplayUrl + ptd.ServerID;
			task.CreatedBy = ptd.ModifiedBy;
			task.CreatedOn = ptd.ModifiedOn;
			task.ModifiedBy = ptd.ModifiedBy;
			task.ModifiedOn = ptd.ModifiedOn;
			iw.Project.CommitTransaction();
			ptd.ModifiedOn.AddMinutes(1);
			Logger.ExitingMethod();
			return task;
		}
		#endregion

		#region IRequestor Private Methods


        /// <summary>
        /// Checks cancellation and a null workspace before handing off to internalPost; each exit
        /// path logs its reason.
        /// </summary>
        public override bool Post(IWorkspace iw)
		{
			Logger.EnteringMethod();
			if (mActivityReporter.Cancel)
			{
				Logger.ExitingMethod("checkReporter returned false");
				return false;
			}
			if (iw == null)
			{
				mActivityReporter.ReportError(ErrorCodes.NullModel, null);
				Logger.ExitingMethod("workspace is null");
				return false;
			}
			if (!internalPost(iw))
			{
				Logger.ExitingMethod("mTaskRequestor.Post returned false");
				return false;
			}
			Logger.ExitingMethod();
			return true;
		}

        /// <summary>
        /// An existing local task is returned as is. A new one is created only when the workspace
        /// allows new tasks, the item was not removed locally, the project lookup matches both the
        /// workspace and the item, and the task filter admits it; otherwise null is returned.
        /// </summary>
        private Task resolveTask(IWorkspace iw, PartialTaskData ptd, Hashtable removedTasksHashtable)
		{
			Task task = iw.Project.FindTaskByServerID(ptd.ServerID);
			if ((task == null) && (iw.AddNewTasks == true))
			{
				Logger.Log("task == null && iw.AddNewTasks");
				if (removedTasksHashtable.ContainsKey(ptd.ServerID))
				{
					Logger.Log("removedTasksHashtable.ContainsKey(ptd.ServerID)");
					return null;
				}
				if (mContainsProjectLookup == true)
				{
					if (mProjectLookupID != iw.ReportItemID)
					{
						Logger.Log("mProjectLookupID != iw.ReportItemID (" + mProjectLookupID + " != " + iw.ReportItemID + ")");
						return null;
					}
					if (mProjectLookupID != ptd.ProjectLookupID)
					{
						Logger.Log("mProjectLookupID != ptd.ProjectLookupID (" + mProjectLookupID + " != " + ptd.ProjectLookupID + ")");
						return null;
					}
				}
				//  Now we make sure the filter regime is satisfied.
				if (iw.ServerTaskFilter == ProjectConfiguration.TaskFilters.TasksOnly)
				{
					// With a parent column present, the new task is placed under its parent when
					// that parent already exists locally, and at the root otherwise.
					if (mBambooParentTask == true)
					{
						string parentServerID = ptd.ServerParentID;
						Task tdParent = iw.Project.FindTaskByServerID(parentServerID);
						if (tdParent != null)
						{
							task = ProjectController.AddTask(iw.Project, tdParent.ID, -1);
						}
						else
						{
							task = ProjectController.AddTask(iw.Project, iw.Project.TaskRoot.ID, -1);
						}
					}
					else
					{
						task = ProjectController.AddTask(iw.Project, iw.Project.TaskRoot.ID, -1);
					}
				}
				else if (iw.ServerTaskFilter == ProjectConfiguration.TaskFilters.AllTasks)
				{
					task = ProjectController.AddTask(iw.Project, iw.Project.TaskRoot.ID, -1);
				}
				else if (iw.ServerTaskFilter == ProjectConfiguration.TaskFilters.MilestonesOnly)
				{
					// Only items without a duration count as milestones here.
					if (ptd.HasDuration == false)
					{
						task = ProjectController.AddTask(iw.Project, iw.Project.TaskRoot.ID, -1);
					}
				}
				else if (iw.ServerTaskFilter == ProjectConfiguration.TaskFilters.TasksAndMilestones)
				{
					task = ProjectController.AddTask(iw.Project, iw.Project.TaskRoot.ID, -1);
				}
				else
				{
					mActivityReporter.Message = ptd.DisplayName + " was not created because the filter setting was not All Tasks, Tasks Only, Milestones Only or Tasks and Milestones";
				}
				// isNew is true for the first update. Server ID and URL are then set in their own
				// transaction so that later lookups by ServerID find this task.
				if (task != null)
				{
					List<string> spModifiedBy = lookupFieldToServerIDs(ptd.ModifiedBy);
					string spModifiedByItem = spModifiedBy.Count > 0 ? spModifiedBy[0] : "";
					string ganttModifiedBy = getIntelliGanttModifiedBy(iw, spModifiedByItem);
					UpdateLocalTask(iw, ganttModifiedBy, task, ptd, true);
					iw.Project.OpenTransaction("resolveTask -- addNewTask");
					task.ServerID = ptd.ServerID;
					task.ServerURL = GetTaskDisplayUrl(task);
					iw.Project.CommitTransaction();
				}
			}
			return task;
		}

		/// <summary>
		/// Maps a server user ID to a local resource ID and falls back to "me" when no resource
		/// carries that server ID, including when the ID is empty.
		/// </summary>
		private string getIntelliGanttModifiedBy(IWorkspace iw, string spModifiedBy)
		{
			Resource resource = iw.Project.FindResourceByServerID(spModifiedBy);
			if (resource != null)
			{
				return resource.ID;
			}
			return "me";
		}

		/// <summary>
		/// Takes the first numeric ID from the ModifiedBy lookup, so "12;#Some User" resolves
		/// through resource server ID "12".
		/// </summary>
		public string GetModifiedBy(IWorkspace iw, PartialTaskData ptd)
		{
			List<string> spModifiedBy = lookupFieldToServerIDs(ptd.ModifiedBy);
			string spModifiedByItem = spModifiedBy.Count > 0 ? spModifiedBy[0] : "";
			string ganttModifiedBy = getIntelliGanttModifiedBy(iw, spModifiedByItem);
			return ganttModifiedBy;
		}


		public override bool Synchronize(IWorkspace iw)
		{
			Logger.EnteringMethod();
			// Tasks removed locally are collected once, so resolveTask does not recreate them from
			// the server.
			Hashtable removedTasksHashtable = buildRemovedTasksHashtable(iw);
			foreach (PartialTaskData ptd in mNativeTasks)
			{
				Task task = resolveTask(iw, ptd, removedTasksHashtable);
				if (task != null)
				{
					List<string> spModifiedBy = lookupFieldToServerIDs(ptd.ModifiedBy);
					string spModifiedByItem = spModifiedBy.Count > 0 ? spModifiedBy[0] : "";
					string ganttModifiedBy = getIntelliGanttModifiedBy(iw, spModifiedByItem);
					Logger.Log("Server timestamp: " + ptd.ModifiedOn.ToString() + " Client timestamp == " + task.ModifiedOn.ToString());
					// The server copy wins only when it is strictly newer. Afterwards the local
					// timestamp is set to the server time so the same change is not applied again.
					// Each task taken in is a transaction of the Update's, so its undo changes this copy only.
					if (ptd.ModifiedOn > task.ModifiedOn)
					{
						// With enforcement on, a newer server change is applied only when the task
						// has the modifying user as a resource.
						if ((iw.EnforceMemberAssignments) && (!task.HasResourceWithServerID(spModifiedByItem)))
						{
							Logger.Log("Member Assignment enforced for Task: " + task.DisplayName);
							mActivityReporter.Message = "Member Assignment enforced for Task: " + task.DisplayName;
							continue;
						}
						ganttModifiedBy = getIntelliGanttModifiedBy(iw, spModifiedByItem);
						iw.Project.OpenTransaction("SharePoint2007.TaskRequestor.Synchronize");
						UpdateLocalTask(iw, ganttModifiedBy, task, ptd, false);
						task.TimeStamp(ptd.ModifiedOn);
						iw.Project.CommitTransaction();
					}
				}
			}
			return Logger.ExitingMethod(true);
		}


		/// <summary>
		/// Reloads the current server items first so that deletions use up-to-date IDs. With a null
		/// workspace every server item is deleted; otherwise only items that have a matching local
		/// task are deleted. All deletions go in one batch.
		/// </summary>
		public bool ClearList(IWorkspace iw)
		{
			mActivityReporter.Message = "Cleaning tasks...";
			//  We need to know what is current...
			XmlNode batchNode = getListItems(mURI, mViewID, "");
			if (batchNode == null)
			{
				return false;
			}
			parseTaskList(batchNode);
			StringBuilder sb = new StringBuilder(1000);
			initCAML(sb, mViewID);
			int methodId = 0;
			foreach (PartialTaskData ptd in mNativeTasks)
			{
				if (iw == null)
				{
					methodId++;
					mActivityReporter.Message = "Removing task: " + ptd.DisplayName;
					appendListItemRemoveXML(sb, methodId.ToString(), ptd.ServerID);
					continue;
				}
				Task task = iw.Project.FindTaskByServerID(ptd.ServerID);
				if (task != null)
				{
					methodId++;
					mActivityReporter.Message = "Removing task: " + ptd.DisplayName;
					appendListItemRemoveXML(sb, methodId.ToString(), ptd.ServerID);
				}
			}
			sb.Append(s_closeBatch);

			// methodId equals the number of delete methods added, so it doubles as the task count.
			mActivityReporter.Message = "Removing " + methodId.ToString() + " tasks...";
			batchNode = postListItems(sb.ToString());
			return (batchNode != null);
		}

		/// <summary>
		/// start and finish are used only in the progress message. On success the returned batch is
		/// parsed inside one project transaction, so the server results are recorded on
		/// tasksCreated together; a failed post leaves those tasks untouched.
		/// </summary>
		private bool addChunk(bool stayConnected, Project project, string xml, List<Task> tasksCreated, int start, int finish)
		{
			mActivityReporter.Message = "Adding tasks " + start.ToString() + " through " + finish.ToString();
			XmlNode batchNode = postListItems(xml);
			if (batchNode != null)
			{
				project.OpenTransaction("SharePoint2007.TaskRequestor.addChunk");
				parseNewItems(tasksCreated, batchNode);
				project.CommitTransaction();
				return true;
			}
			else
			{
				//  Currently, we don't have any way to recover failed tasks.
				return false;
			}
		}

		/// <summary>
		/// Stores the parsed member field switches in mMemberFieldHashtable, where findFieldSwitch
		/// reads them, and passes all project tasks with an empty hashtable to createTasks.
		/// </summary>
		public bool AddTasks(IWorkspace iw, bool stayConnected, string memberFieldSwitches, ProjectConfiguration.TaskFilters taskFilter)
		{
			mMemberFieldHashtable = FieldSwitch.ToHashtable(memberFieldSwitches);
			Hashtable hashtable = new Hashtable();
			List<Task> tasks = iw.Project.Tasks;
			return createTasks(iw, stayConnected, hashtable, tasks);
		}

		/// <summary>
		/// Replaces characters from the fixed set with underscores and cuts the result to 100
		/// characters, e.g. "a/b:c" becomes "a_b_c". An empty string gives an empty result.
		/// </summary>
		private string ensureString(string s)
		{
			char[] t = new char[s.Length + 1];
			for (int i = 0; i < s.Length; ++i)
			{
				if (i >= 100)
				{
					break;
				}
				if (s[i] == '\\') t[i] = '_';
				else if (s[i] == '/') t[i] = '_';
				else if (s[i] == ':') t[i] = '_';
				else if (s[i] == '*') t[i] = '_';
				else if (s[i] == '?') t[i] = '_';
				else if (s[i] == '"') t[i] = '_';
				else if (s[i] == '<') t[i] = '_';
				else if (s[i] == '>') t[i] = '_';
				else if (s[i] == '|') t[i] = '_';
				else if (s[i] == '#') t[i] = '_';
				else if (s[i] == '\t') t[i] = '_';
				else if (s[i] == '{') t[i] = '_';
				else if (s[i] == '}') t[i] = '_';
				else if (s[i] == '%') t[i] = '_';
				else if (s[i] == '~') t[i] = '_';
				else if (s[i] == '&') t[i] = '_';
				else t[i] = s[i];
			}
			return new string(t, 0, Math.Min(s.Length, 100));
		}

		public override string GetNativeUrl(string ServerID)
		{
			return "";
		}

		public override string GetNativeUrlList()
		{
			return "";
		}

		//  The workspace URL is the server URL or local path in the case ot Primavera or MS Project. We won't know whether we are local or remote.
		public override string GetNativeWorkspaceUrl()
		{
			// Without a URI there is no workspace URL and null is returned.
			if (mURI != null)
			{
				return mURI.ToString();
			}
			return null;
		}

		/// <summary>
		/// Get all Native tasks from the server. 
		/// </summary>
		public List<PartialTaskData> NativeTasks
		{
			get
			{
				return mNativeTasks;
			}
		}
		#endregion


		#region Static sharepoint/intelligantt stuff

		/// <summary>
		/// Order matters: the fixed names are checked before the general type tests, so priority
		/// and status become Choice even if those tests would also match them.
		/// </summary>
		private string getSharePointType(FieldSwitch fieldSwitch)
		{
			//  Caution! enumerable attributes have the same TDName as non-enumerable...
			if (fieldSwitch.TDName == "PRI") return "Choice";
			if (fieldSwitch.TDName == "St") return "Choice";
			//  Caution! multiple-line attributes have the same TDName as single-line...
			if (fieldSwitch.TDName == "N") return "TEXTAREA";
			//  Caution! User attributes have the same TDName as non-User...
			if (fieldSwitch.TDName == "AD") return "User";
			if (FieldSwitch.IsNumber(fieldSwitch)) return "Number";
			if (FieldSwitch.IsDate(fieldSwitch)) return "DateTime";
			if (FieldSwitch.IsCost(fieldSwitch)) return "Currency";
			if (FieldSwitch.IsFlag(fieldSwitch)) return "Boolean";
			return "Text";
		}

		/// <summary>
		/// WBS and PWBS are checked before the general text test so they get 32 characters rather
		/// than 64.
		/// </summary>
		private string getSharePointTypeSpecificAttributes(FieldSwitch fieldSwitch)
		{
			if (fieldSwitch.TDName == "WBS") return " MaxLength='32'";
			if (fieldSwitch.TDName == "PWBS") return " MaxLength='32'";
			if (FieldSwitch.IsText(fieldSwitch)) return " MaxLength='64'";
			if (FieldSwitch.IsDate(fieldSwitch)) return " Format='DateTime'";
			if (FieldSwitch.IsVariance(fieldSwitch)) return " ReadOnly='True'";
			return "";
		}

		/// <summary>
		/// Maps each column's internal Name to its Field node, taken only from direct Fields
		/// children of the list node. A later field with the same name replaces an earlier one, and
		/// fields without a Name are skipped.
		/// </summary>
		private Hashtable buildSchemaHashtable(XmlNode schemaNode)
		{
			Hashtable columnHashtable = new Hashtable();
			foreach (XmlNode viewNode in schemaNode)
			{
				if (viewNode.Name == "Fields")
				{
					foreach (XmlNode columnXmlNode in viewNode)
					{
						if (columnXmlNode.Name == "Field")
						{
							XmlAttribute idAttrib = columnXmlNode.Attributes["Name"];
							if (idAttrib != null)
							{
								columnHashtable[idAttrib.Value] = columnXmlNode;
							}
						}
					}
				}
			}
			return columnHashtable;
		}

		/// <summary>
		/// Reads the hashtable set by AddTasks, so it returns null for unknown names and requires
		/// that AddTasks ran first.
		/// </summary>
		public FieldSwitch findFieldSwitch(string name)
		{
			if (mMemberFieldHashtable.ContainsKey(name))
			{
				return (FieldSwitch)mMemberFieldHashtable[name];
			}
			return null;
		}
		#endregion
	}
}
