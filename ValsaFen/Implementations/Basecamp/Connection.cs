/*
 * Connects a workspace to a Basecamp server and moves projects, members and tasks between the
 * server and the local project model. A single BasecampManager holds the server URL and
 * credentials. Connect normalizes the URI, and TestConnection checks that the server is reachable
 * and then authenticates through GetProjects, allowing up to three logins; only after that are the
 * member and task requestors pointed at the URI. Import, Export and Synchronize fetch members
 * before tasks, so task assignments can find resources by server ID. Publish and Subscribe wrap
 * Export and Import and mute their events, so only the publish or subscribe events fire.
 */
using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using System.Xml.Serialization;
using System.Web.Services.Protocols;
using System.Collections.Generic;

using ValsaFen.Common;
using ValsaFen.Implementations.Common;
using ValsaFen.Interfaces;
using GaldaBex;
using MelmeVex;
using IxlaRen;
using SymeRix;
using MeldaNo;
using DorveNex;
using P = CymeRo;


namespace ValsaFen.Implementations.Basecamp {
	public class Connection:ValsaFen.Implementations.Common.Connection {
		/// <summary>
		/// Status string compared exactly in AcquireModels; projects with this status get no task
		/// requestor.
		/// </summary>
		const string cArchived = "archived";

		/// <summary>
		/// Used by TestConnection as a reachability check before any Basecamp API call is
		/// attempted.
		/// </summary>
		[DllImport("wininet.dll")] 
		private extern static bool InternetCheckConnection(string uri, int flags, int reservedValue); 

		#region Optional Data


		#endregion

		#region Instance Variables


		/// <summary>
		/// This one manager instance is passed to the requestors built in the workspace
		/// constructor, and Login writes Username and Password onto it.
		/// </summary>
		BasecampAPI.BasecampManager mBasecampManager = new BasecampAPI.BasecampManager();


		#endregion

		#region Constructors/Destructors


		/// <summary>
		/// Both requestors are scoped to the workspace project's ServerID and share this
		/// connection's activity reporter.
		/// </summary>
		public Connection(IWorkspace iw):base(iw) {
			mServerType = ServerTypes.Basecamp;

			mBasecampManager.Url = iw.ServerURL;

			mMemberRequestor = new ValsaFen.Implementations.Basecamp.MemberRequestor(mBasecampManager, iw.Project.ServerID);
			mMemberRequestor.ActivityReporter = ActivityReporter;
			mTaskRequestor = new ValsaFen.Implementations.Basecamp.TaskRequestor(mBasecampManager, iw.Project.ServerID);
			mTaskRequestor.ActivityReporter = ActivityReporter;
		}

		/// <summary>
		/// Builds a connection without requestors, for probing a server; see
		/// CreateConnectionInstance.
		/// </summary>
		public Connection(string ServerID, Uri uri):base(ServerID, uri){
			mServerType = ServerTypes.Basecamp;

			validateURI();
			mBasecampManager.Url = uri.ToString();
		
		}

		/// <summary>
		/// Replaces each of the characters \ / : * ? " &lt; &gt; | with an underscore and copies
		/// every other character unchanged, so the result has the same length as the input. For
		/// example, "a/b:c" becomes "a_b_c".
		/// </summary>
		public override string EnsureStringForService(string s){
			char[]  charstring = new char[s.Length  + 1];
			
			for (int i = 0; i < s.Length;i ++){
				if (s[i] == '\\')
					charstring[i] = '_';
				else if (s[i] == '/')
					charstring[i] = '_';
				else if (s[i] == ':')
					charstring[i] = '_';
				else if (s[i] == '*')
					charstring[i] = '_';
				else if (s[i] == '?')
					charstring[i] = '_';
				else if (s[i] == '\"')
					charstring[i] = '_';
				else if (s[i] == '<')
					charstring[i] = '_';
				else if (s[i] == '>')
					charstring[i] = '_';
				else if (s[i] == '|')
					charstring[i] = '_';
				else 
					charstring[i] = s[i];
			}

			// Only the first s.Length characters are used, so the extra slot in the array never
			// reaches the result.
			return new String (charstring,0,s.Length);
		}


		/// <summary>
		/// Normalizes mURI. For example, an address ending in "Clients/" (the check ignores case)
		/// loses that segment, and a slash is then added if missing. Later code appends "project/"
		/// and the ID directly onto this URI.
		/// </summary>
		private void validateURI(){
			Logger.EnteringMethod();
			
			string sURI = mURI.AbsoluteUri.ToLower();
			if (sURI.EndsWith("clients") || sURI.EndsWith("clients/")){
				mURI = IxlaRen.Utilities.ChopLastSegment(mURI);
			}

			if (mURI != null){
				if (!mURI.AbsoluteUri.EndsWith("/")){
					mURI = new Uri(mURI.AbsoluteUri + "/");
				}
			}

			Logger.ExitingMethod();
		}

		/// <summary>
		/// Returns true without prompting when the manager reports cached credentials for the uri.
		/// In silent mode it reports Unauthorized and fails. Otherwise it shows a login dialog; on
		/// OK it stores the entered name and password on the manager, and on any other result it
		/// reports a user cancel.
		/// </summary>
		public override bool Login(Uri uri){
			#region AttemptToReUseCredentials
			if (mBasecampManager.CheckCredentialsCache(uri)) {
				return true;
			}
			#endregion AttemptToReUseCredentials
			#region SilentMode
			if (mSilentMode){
				mActivityReporter.ReportError(ErrorCodes.Unauthorized, "");
				return false;
			}
#endregion SilentMode

			ValsaFen.Common.WindowsLogin windowsLogin = new ValsaFen.Common.WindowsLogin(uri);

			DialogResult dr = windowsLogin.Show(mCallingForm);
			if (dr != DialogResult.OK){
				mActivityReporter.Message = "Login cancelled";
				mActivityReporter.ReportError(ErrorCodes.UserCanceledAuthentication, null);
				return false;
			}

			mBasecampManager.Username = windowsLogin.Name;
			mBasecampManager.Password = windowsLogin.Password;
			return true;
				
		}

		/// <summary>
		/// Any exception from the test is logged and turned into a false result. The requestors
		/// receive the normalized URI only when the test succeeds.
		/// </summary>
		public override bool Connect(Uri uri){
			Logger.EnteringMethod();

			mURI = uri;
			validateURI();

			try{
				bool success = TestConnection();
				if (success){
					if (mMemberRequestor != null){
						mMemberRequestor.URI = mURI;
					}
					if (mTaskRequestor != null){
						mTaskRequestor.URI = mURI;
					}
					return true;
				}

				return false;
			} catch (System.Exception e){
				Logger.LogException(e);
				return false;
			}
			finally{
				Logger.ExitingMethod();
			}
		}

		/// <summary>
		/// Login runs up front only when no username is set yet. Each failed GetProjects clears the
		/// error and prompts again. For example, success on the first try leaves x at 1 and
		/// authenticates. Three failures with accepted logins raise x to 4, which ends as
		/// Unauthorized. A cancelled login sets x to 5. Credentials are cached only on success.
		/// </summary>
		public override bool TestConnection(){
			if (mActivityReporter.Cancel) {
				return false;
			}

			mActivityReporter.AddStep("Testing connection...");

			bool success = InternetCheckConnection((mURI.ToString()), 1, 0);
			if (!success){
				mActivityReporter.ReportError(ValsaFen.Common.ErrorCodes.ServerNotFound, "The server was not found: " + mURI.ToString() + "\r\n\r\nYou may also want to check your security settings. If your computer restricts applications from communicating on the network you may have to add this process to its 'allowed' list.");
				return Logger.ExitingMethod(false, "BasecampCheckConnection == false");
			}
			if (mBasecampManager.Username == null || mBasecampManager.Username.Length == 0){
				if (!Login (mURI)) {
					return false;
				}
			}

			mBasecampManager.Url = mURI.ToString();

			int x = 1;
			while (x < 4){
				mBasecampManager.GetProjects();
				if (!mBasecampManager.IsError) {
					break;
				}
				mBasecampManager.ClearError();

				bool result = Login(mURI);
				if (result) {
					x++;
				}
				else{
					x = 5;
					break;
				}

			}

			if (x < 4) {
				mActivityReporter.Message = "Authenticated";
				mBasecampManager.AddCredentialCache();
				return Logger.ExitingMethod(true);
			}
			
			mActivityReporter.Message = "Unauthorized";
			return Logger.ExitingMethod(false, "Unauthorized"); 
			
		}


		/// <summary>
		/// Each new connection gets a fresh GUID string as its server ID.
		/// </summary>
		public override IConnection CreateConnectionInstance(Uri uri){
			string ServerID = Guid.NewGuid().ToString();
			IConnection c = new Connection(ServerID, uri);
			
			return c;
		}
		public void CreateDefaultRequestors(){
			Logger.EnteringMethod();

			Logger.ExitingMethod();
		}

		public override IConnection CreateWorkspace(string displayName, string description){
			base.CreateWorkspace (displayName, description);

			if (mActivityReporter.Cancel) {
				return null;
			}
			
			return null;
		}

		/// <summary>
		/// Shows an informational message box and returns null, because project creation is not
		/// done through this API.
		/// </summary>
		public override ITaskRequestor CreateProject(string displayName, string description) {
			Logger.EnteringMethod();
			MessageBox.Show("Basecamp does not allow project creation via its API. If you would really like this feature, please ask them to make it possible to create projects via the Basecamp API. Thanks!", "Unsupported Feature", MessageBoxButtons.OK, MessageBoxIcon.Information);
			Logger.ExitingMethod();
			return null;
		}


		/// <summary>
		/// Fails unless the base check passes and a task requestor exists. It then clears the
		/// server task list, passing the workspace to ClearList.
		/// </summary>
		public override bool DeleteTasks(){
			Logger.EnteringMethod();
			updateActivityReporter();

			if (!base.DeleteTasks()) {
				return Logger.ExitingMethod(false);
			}

			if (mTaskRequestor == null){
				Logger.LogError("No task requestor to support DeleteTasks");
				return Logger.ExitingMethod(false);
			}

			mActivityReporter.AddStep("Clearing Task List");
			if (!((TaskRequestor)mTaskRequestor).ClearList(mWorkspace)){
				return Logger.ExitingMethod(false);
			} 

			return Logger.ExitingMethod(true);
		}



		public override bool DeleteProject(){
			Logger.EnteringMethod();

			MessageBox.Show("Basecamp does not allow project deletion via its API. If you would really like this feature, please ask them to make it possible to delete projects via the Basecamp API. Thanks!", "Unsupported Feature", MessageBoxButtons.OK, MessageBoxIcon.Information);
			return Logger.ExitingMethod(false);
		}



		#endregion

		#region Methods


		/// <summary>
		/// No sub-connections exist for this server type; the list is emptied and success is
		/// reported.
		/// </summary>
		public override bool AcquireSubConnections(){
			mSubConnections.Clear();
			return true;
		}

		#region DuplicatedCode
		/// <summary>
		/// Empties every requestor list, then adds one TaskRequestor per project from GetProjects
		/// whose status is not archived. Each one takes the project's name and creation date. Only
		/// the task requestor list is refilled.
		/// </summary>
		public override bool AcquireModels(){
			mTaskRequestors.Clear();
			mContentRequestors.Clear();
			mDiscussionRequestors.Clear();
			mHyperlinkRequestors.Clear();
			mReportRequestors.Clear();

			List<BasecampAPI.Project> projects = mBasecampManager.GetProjects();

			foreach(BasecampAPI.Project p in projects){
				if (p.Status != cArchived){
					TaskRequestor tr = new TaskRequestor(mBasecampManager, p.ID);
					tr.DisplayName = p.Name;
					tr.CreatedOn = new ISODateTime(p.Created);
					mTaskRequestors.Add(tr);
				}
			}

			return true;
		}
		#endregion

		/// <summary>
		/// Creates one local task from server data. A milestone goes under the task root with the
		/// given name. A summary goes under the root and gets a finish-to-finish link to its
		/// milestone, if that milestone was already imported. Any other task goes under the summary
		/// found by ServerParentID, or under the root when none is found, and is assigned its
		/// resource if that resource resolves. Then server IDs and audit fields are copied and
		/// UpdateLocalTask fills in the rest.
		/// </summary>
		private void addATask(bool stayConnected, PartialTaskData ptd){
			Task task = null;

			if (!ptd.IsSummary && ptd.IsMilestone){
				
				task = ProjectController.AddTask(mWorkspace.Project, mWorkspace.Project.TaskRoot.ID, -1, ptd.DisplayName, new Duration());
				task.IsMilestone = true;

			} else if (ptd.IsSummary && !ptd.IsMilestone){
				task = ProjectController.AddTask(mWorkspace.Project, mWorkspace.Project.TaskRoot.ID, -1);

				if (ptd.BasecampSummaryMilestoneID != null && ptd.BasecampSummaryMilestoneID.Length > 0){
					Task chartEnd = mWorkspace.Project.FindTaskByServerID(ptd.BasecampSummaryMilestoneID);
					if (chartEnd != null){
						ProjectController.AssignSuccessor(mWorkspace.Project, task.ID, chartEnd.ID, Link.SubTypes.FinishToFinish, new Duration());
					}
				}

			} else {
				Task parent = mWorkspace.Project.FindTaskByServerID(ptd.ServerParentID);
				if (parent != null){
					task = ProjectController.AddTask(mWorkspace.Project, parent.ID, -1);
				} else{
					task = ProjectController.AddTask(mWorkspace.Project, mWorkspace.Project.TaskRoot.ID, -1);
				}

				if (ptd.AssignedTo != null && ptd.AssignedTo.Length > 0){
					Resource resource = mWorkspace.Project.FindResourceByServerID(ptd.AssignedTo);
					if (resource != null){
						ProjectController.AssignResource(mWorkspace.Project, task.ID, resource.ID, 0, 1);
					}
				}

			}

			task.ServerID = ptd.ServerID;
			task.ServerURL = mTaskRequestor.GetTaskDisplayUrl(task);
			task.CreatedBy = ptd.ModifiedBy;
			task.CreatedOn = ptd.ModifiedOn;
			task.ModifiedBy = ptd.ModifiedBy;
			task.ModifiedOn = ptd.ModifiedOn;

			// Runs after ServerID is set, because GetTaskDisplayUrl above and this update both
			// read the task being built.
			mTaskRequestor.UpdateLocalTask(mWorkspace, null, task, ptd, true);
			
			return;

		}

		/// <summary>
		/// Members are loaded and mapped into the project first, so addATask can find resources by
		/// AssignedTo.
		/// </summary>
		public override bool Import(bool stayConnected, string memberFieldSwitches) {
			updateActivityReporter();
			if (!mSuppressImportFire) {
				mWorkspace.FireBeforeImport(this);
			}

			if (mMemberRequestor == null) {
				return false;
			}

			mMemberRequestor.ServerID = mTaskRequestor.ServerID;
			if (!mMemberRequestor.Get()) {
				return false;
			}

			memberRequestorToMemberModel();
			setCurrentMember();
			memberModelToProjectModel();
			setCurrentResource();

			if (mTaskRequestor == null) {
				return false;
			}

			mTaskRequestor.MemberFieldSwitches = memberFieldSwitches;
			if (!mTaskRequestor.Get()) {
				return false;
			}

			// All task creation happens inside one transaction. The three passes add milestones,
			// then summaries, then regular tasks. Summaries need their milestones to exist for the
			// link, and regular tasks need their parent summaries. A record flagged as both
			// summary and milestone matches none of the three filters and is not imported.
			mWorkspace.Project.OpenTransaction("Basecamp.Connection.Import");
			foreach (PartialTaskData ptd in mTaskRequestor.NativeTasks) {
				if (!ptd.IsSummary && ptd.IsMilestone){
					addATask(stayConnected, ptd);
				}

			}


			foreach (PartialTaskData ptd in mTaskRequestor.NativeTasks) {
				if (ptd.IsSummary && !ptd.IsMilestone){
					addATask(stayConnected, ptd);
				}
			}

			foreach (PartialTaskData ptd in mTaskRequestor.NativeTasks) {
				if (!ptd.IsSummary && !ptd.IsMilestone){
					addATask(stayConnected, ptd);
				}
				
			}
			mWorkspace.Project.CommitTransaction();

			// Binds the project and workspace to the server. The project URL is the requestor URI
			// plus "project/" plus the ID; for a URI ending in "/" and ID 42 this gives
			// "<uri>project/42".
			if (stayConnected) {
				mWorkspace.Project.OpenTransaction("Basecamp.Import");
				mWorkspace.Project.ServerType = ServerTypes.Basecamp;
				mWorkspace.Project.ServerID = mTaskRequestor.ServerID;
				mWorkspace.Project.ServerURL = mTaskRequestor.URI.ToString()+"project/"+mTaskRequestor.ServerID;
				mWorkspace.Project.CommitTransaction();
				mWorkspace.ServerType = ServerTypes.Basecamp;
				mWorkspace.ServerID = mServerID;
				mWorkspace.ServerURL = mURI.ToString();
			}

			mActivityReporter.Message = "Import Complete";

			if (!mSuppressImportFire) {
				mWorkspace.FireAfterImport(this);
			}

			return true;
		}

		/// <summary>
		/// Filters are applied first. The task root is marked as passing, so the root itself is
		/// never filtered out. Members are fetched and mapped before tasks are added, so
		/// assignments can resolve.
		/// </summary>
		public override bool Export(bool stayConnected, bool clearTaskList, string memberFieldSwitches, ProjectConfiguration.TaskFilters taskFilter){
			updateActivityReporter();
			if (!mSuppressExportFire) {
				mWorkspace.FireBeforeExport(this);
			}

			mActivityReporter.Steps = 6;

			mActivityReporter.AddStep ("Applying Filters");
			applyServerFilters();
			mWorkspace.Project.TaskRoot.PassServerTaskFilter = true;

			if (mMemberRequestor == null){
				mActivityReporter.Message = "Member list not found";
				return false;
			}

			mMemberRequestor.ServerID = mTaskRequestor.ServerID;

			mActivityReporter.AddStep ("Getting Basecamp Members");
			if (!mMemberRequestor.Get()){
				mActivityReporter.Message = "Error Getting Basecamp Members";
				return false;
			}

			memberRequestorToMemberModel();
			setCurrentMember();
			memberModelToProjectModel();
			setCurrentResource();

			if (mTaskRequestor == null){
				mActivityReporter.Message = "Task List not found";
				return false;
			}

			mTaskRequestor.MemberFieldSwitches = memberFieldSwitches;

			if (clearTaskList){
				mActivityReporter.AddStep("Clearing current task list");
				// Here ClearList receives null, unlike DeleteTasks, which passes the workspace.
				if (!((TaskRequestor)mTaskRequestor).ClearList(null)) {
					return false;
				} 
			}

			mActivityReporter.AddStep("Adding Tasks");
			bool success = ((TaskRequestor)mTaskRequestor).AddTasks(mWorkspace, stayConnected, memberFieldSwitches, taskFilter);

			// The workspace is bound to the server only when the upload succeeded and
			// stayConnected was requested. The completion message and after-export event still run
			// on failure.
			if (success){
				if (stayConnected){
					mWorkspace.Project.OpenTransaction("Basecamp.Export");
					mWorkspace.Project.ServerType = ServerTypes.Basecamp;
					mWorkspace.Project.ServerID = ((TaskRequestor)mTaskRequestor).ServerID;
					mWorkspace.Project.ServerURL = ((TaskRequestor)mTaskRequestor).DisplayUrl;
					mWorkspace.Project.CommitTransaction();
					mWorkspace.ServerType = ServerTypes.Basecamp;
					mWorkspace.ServerID = ((TaskRequestor)mTaskRequestor).ServerID;
					mWorkspace.ServerURL = ((BasecampAPI.BasecampManager)mBasecampManager).Url;
					mWorkspace.ServerTaskFilter = taskFilter;
				}
		}

			mActivityReporter.Message = "Export Complete";


			if (!mSuppressExportFire) {
				mWorkspace.FireAfterExport(this);
			}

			return success;
		}

		/// <summary>
		/// Export's own before and after events are muted while it runs, so listeners see only the
		/// publish events. Export is forced to keep the connection.
		/// </summary>
		public override bool Publish(bool clearTaskList){
			if (!base.Publish (clearTaskList)) {
				return false;
			}
			mWorkspace.FireBeforePublish(this);

			mSuppressExportFire = true;
			bool success = Export(true, clearTaskList, mWorkspace.MemberFieldSwitches, mWorkspace.ServerTaskFilter);
			mSuppressExportFire = false;

			mWorkspace.FireAfterPublish(this);
			return success;
		}

		/// <summary>
		/// Mirrors Publish: Import runs with stayConnected true and its import events muted.
		/// </summary>
		public override bool Subscribe(){
			if (!base.Subscribe ()) {
				return false;
			}

			mWorkspace.FireBeforeSubscribe(this);


			mSuppressImportFire = true;
			bool success = Import(true,  mWorkspace.MemberFieldSwitches);
			mSuppressImportFire = false;

			mWorkspace.FireAfterSubscribe(this);
			return success;
		}



		/// <summary>
		/// The order is: filters, base check, fetch members, map members, fetch tasks, sync
		/// members, sync tasks, post members, post tasks, recompute. AfterSynchronize fires whether
		/// or not the task sync succeeds. Every other failure returns at once, without running the
		/// later steps.
		/// </summary>
		public override bool Synchronize(){
			updateActivityReporter();

			mActivityReporter.Steps = 7;

			mActivityReporter.AddStep("Applying Filters");
			applyServerFilters();
			mWorkspace.Project.TaskRoot.PassServerTaskFilter = true;

			if (mMemberRequestor == null){
				return false;
			}

			if (mTaskRequestor == null){
				return false;
			}

			mTaskRequestor.MemberFieldSwitches = mWorkspace.MemberFieldSwitches;
			if (!base.Synchronize()){
				return false;
			}


			mMemberRequestor.ServerID = mTaskRequestor.ServerID;
			mActivityReporter.AddStep("Retrieving Member Data");
			if (!mMemberRequestor.Get()){
				return false;
			}

			memberRequestorToMemberModel();
			memberModelToProjectModel();

			mActivityReporter.AddStep("Retrieving Task Data");
			if (!mTaskRequestor.Get()){
				return false;
			}

			mActivityReporter.AddStep("Synchronizing Member Data");
			if (!mMemberRequestor.Synchronize(mWorkspace)){
				return false;
			}

			mActivityReporter.AddStep("Synchronizing Task Data");
			mWorkspace.FireBeforeSynchronize(this);
			if (!mTaskRequestor.Synchronize(mWorkspace)){
				mWorkspace.FireAfterSynchronize(this);
				return false;
			}
			mWorkspace.FireAfterSynchronize(this);

			mActivityReporter.AddStep("Updating Basecamp Members");
			if (!mMemberRequestor.Post(mWorkspace)){
				return false;
			}

			mActivityReporter.AddStep("Updating Bascamp Todos");
			if (!mTaskRequestor.Post(mWorkspace)) {
				return false;

			}

			mActivityReporter.Message = "Computing updated project values...";
			mWorkspace.Project.ComputeAll();
			mActivityReporter.AddStep("Complete!");

			return true;
		}




		#endregion
	}
}
// Connection
