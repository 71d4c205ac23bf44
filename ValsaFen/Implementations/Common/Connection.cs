/*
 * Holds the state of a link between a local workspace and a remote server: server, desktop and
 * report identity, credentials, one requestor of each kind plus lists of them, and
 * sub-connections, with base results for the connect, import, export and wizard operations that
 * derived classes override. Identity getters read through to the attached workspace when there is
 * one and fall back to the connection's own fields otherwise. After a member requestor has been
 * filled from the server, memberRequestorToMemberModel copies its members into the workspace
 * channel, and memberModelToProjectModel then copies channel members into project resources, each
 * inside its own transaction. Both need a workspace attached, and the first also needs the member
 * requestor set. The requestor setters hand the shared activity reporter to each requestor, and
 * Dispose clears the published, subscribed and synchronized stamps and disposes every
 * sub-connection.
 */
using System;
using System.Collections;
using System.Net;
using System.Windows.Forms;

namespace ValsaFen.Implementations.Common
{
	/// <summary>
	/// Summary description for Connection.
	/// </summary>
	public abstract class Connection : ValsaFen.Interfaces.IConnection, System.IDisposable
	{
		/// <summary>
		/// A reporter is created for each instance; the requestor setters and
		/// updateActivityReporter hand this same object to requestors so they all report through
		/// it.
		/// </summary>
		protected ValsaFen.Information.IActivityReporter mActivityReporter = new BelteVel.Classes.ActivityReporter();
		protected System.Windows.Forms.Form mCallingForm = null;
        /// <summary>
        /// When non-null, the identity getters below read from it instead of the m-prefixed fields,
        /// and the mirrored setters further down also write into it.
        /// </summary>
        protected DorveNex.IWorkspace mWorkspace = null;
        protected bool mSuppressImportFire = false;
        protected bool mSuppressExportFire = false;
        private const string cSchemaID = "http://www.schemas.example/schemas/Connection";
        private const string cConnectionID = "Connection";
		
		
		
		
		
		
		public System.Windows.Forms.Form CallingForm { get{ return mCallingForm; } set{ mCallingForm = value; } }
		/// <summary>
		/// Replacing the reporter here does not reach requestors that are already set; call
		/// updateActivityReporter afterwards to re-push it.
		/// </summary>
		public ValsaFen.Information.IActivityReporter ActivityReporter { get{ return mActivityReporter; } set{ mActivityReporter = value; } }

		/// <summary>
		/// Assigning a workspace here does not set mURI and does not push flag values already held;
		/// only the workspace constructor derives the URI.
		/// </summary>
		public DorveNex.IWorkspace Workspace { get{ return mWorkspace; } set{ mWorkspace = value; } }

		public string UserID { 

			get
			{
				// UserID has no local fallback, so without a workspace it is null.
				if (mWorkspace != null) return mWorkspace.UserID;
				else return null;
			}
		}

		public string ID
		{
			get
			{
				// The workspace value wins: with a workspace whose ID is "A" and mID "B", this
				// returns "A"; with no workspace it returns "B".
				if (mWorkspace != null) return mWorkspace.ID;
				else return mID;
			}
		}
		public IxlaRen.ServerTypes ServerType 
		{
			get
			{
				// This uses the same read-through; without a workspace it is mServerType, which
				// stays None until a derived class sets it.
				if (mWorkspace != null) return mWorkspace.ServerType;
				else return mServerType;
			}
		}
		public string ServerID
		{
			get
			{
				if (mWorkspace != null) return mWorkspace.ServerID;
				else return mServerID;
			}
		}
		public string ServerURL
		{ 
			get
			{
				if (mWorkspace != null) return mWorkspace.ServerURL;
				else return mServerURL;
			}
		}		

		public string DesktopID
		{
			get
			{
				if (mWorkspace != null) return mWorkspace.DesktopID;
				else return mDesktopID;
			}
		}
		public string DesktopURL
		{ 
			get
			{
				if (mWorkspace != null) return mWorkspace.DesktopURL;
				else return mDesktopURL;
			}
		}		

		public IxlaRen.ReportTypes ReportType
		{
			get
			{
				if (mWorkspace != null) return mWorkspace.ReportType;
				else return mReportType;
			}
		}
		public string ReportID
		{
			get
			{
				if (mWorkspace != null) return mWorkspace.ReportID;
				else return mReportID;
			}
		}
		public string ReportURL
		{ 
			get
			{
				if (mWorkspace != null) return mWorkspace.ReportURL;
				else return mReportURL;
			}
		}					

		/// <summary>
		/// It is set only by the URI constructor or derived from the workspace server URL; it stays
		/// null when neither applied or when the URL failed to parse.
		/// </summary>
		public System.Uri URI { get{ return mURI; } }
		public virtual System.Net.ICredentials Credentials 
        { 
            get
            {
                // An explicitly assigned credential always takes precedence over the fallbacks
                // below.
                if (m_temporaryCredentialCache != null)
                {
                    return m_temporaryCredentialCache;
                }
                else
                {
                    // For this one server type, configuration can demand an initial login; null is
                    // then returned until a credential is assigned through the setter.
                    if (mServerType == IxlaRen.ServerTypes.SharePoint2007)
                    {
                        if (GaldaBex.SharepointConfiguration.RequireInitialLogin)
                        {
                            return null;
                        }
                        else
                        {
                            return CredentialCache.DefaultCredentials;
                        }
                    }
                    else return CredentialCache.DefaultCredentials;
                }
            }
            set
            {
                // Assigning null re-enables the fallback in the getter; pushCredentials copies
                // this field, not the getter's result, to sub-connections.
                m_temporaryCredentialCache = value;
            }
        }
		public string Title { get{ return m_title; } set{ m_title = value; } }
		public string Description { get{ return m_description; } set{ m_description = value; } }

		/// <summary>
		/// Each requestor setter gives the requestor the current reporter so its messages go to the
		/// same place; assigning null empties the slot without touching the reporter.
		/// </summary>
		public ValsaFen.Interfaces.IMemberRequestor	MemberRequestor { get{ return mMemberRequestor; } set{ mMemberRequestor = value; if (mMemberRequestor!=null) mMemberRequestor.ActivityReporter = mActivityReporter;} }
		/// <summary>
		/// The list getters return the live lists, so callers add and remove requestors directly.
		/// </summary>
		public System.Collections.Generic.List<ValsaFen.Interfaces.IMemberRequestor>	MemberRequestors { get{ return mMemberRequestors; } }

		public ValsaFen.Interfaces.ITaskRequestor		TaskRequestor { get{ return mTaskRequestor; } set{ mTaskRequestor = value; if (mTaskRequestor!=null) mTaskRequestor.ActivityReporter = mActivityReporter;} }
		public System.Collections.Generic.List<ValsaFen.Interfaces.ITaskRequestor>	TaskRequestors { get{ return mTaskRequestors; } }
		
		public ValsaFen.Interfaces.IContentRequestor	ContentRequestor { get{ return mContentRequestor; } set{ mContentRequestor = value; if (mContentRequestor!=null) mContentRequestor.ActivityReporter = mActivityReporter;} }
		public System.Collections.Generic.List<ValsaFen.Interfaces.IContentRequestor>	ContentRequestors { get{ return mContentRequestors; } }
		
		public ValsaFen.Interfaces.IDiscussionRequestor	DiscussionRequestor { get{ return mDiscussionRequestor; } set{ mDiscussionRequestor = value; if (mDiscussionRequestor!=null) mDiscussionRequestor.ActivityReporter = mActivityReporter;} }
		public System.Collections.Generic.List<ValsaFen.Interfaces.IDiscussionRequestor>	DiscussionRequestors { get{ return mDiscussionRequestors; } }
		
		public ValsaFen.Interfaces.IHyperlinkRequestor	HyperlinkRequestor { get{ return mHyperlinkRequestor; } set{ mHyperlinkRequestor = value; if (mHyperlinkRequestor!=null) mHyperlinkRequestor.ActivityReporter = mActivityReporter;} }
		public System.Collections.Generic.List<ValsaFen.Interfaces.IHyperlinkRequestor>	HyperlinkRequestors { get{ return mHyperlinkRequestors; } }

		public ValsaFen.Interfaces.IReportRequestor	ReportRequestor { get{ return mReportRequestor; } set{ mReportRequestor = value; if (mReportRequestor!=null) mReportRequestor.ActivityReporter = mActivityReporter;} }
		public System.Collections.Generic.List<ValsaFen.Interfaces.IReportRequestor>	ReportRequestors { get{ return mReportRequestors; } }

		/// <summary>
		/// MyDispose sets this to null, so reading it after Dispose yields null.
		/// </summary>
		public System.Collections.Generic.List<ValsaFen.Interfaces.IConnection>		SubConnections { get{ return mSubConnections; } }
        
        public string PublishedBy { get { return m_publishedBy; } set { m_publishedBy = value; } }
        public MelmeVex.ISODateTime PublishedOn { get { return m_publishedOn; } set { m_publishedOn = value; } }      
        public string SubscribedBy { get { return m_subscribedBy; } set { m_subscribedBy = value; } }
        public MelmeVex.ISODateTime SubscribedOn { get { return m_subscribedOn; } set { m_subscribedOn = value; } }
        public string SynchronizedBy { get { return m_synchronizedBy; } set { m_synchronizedBy = value; } }
        public MelmeVex.ISODateTime SynchronizedOn { get { return m_synchronizedOn; } set { m_synchronizedOn = value; } }
	
		public bool EnableIntelliGanttSharing
		{
			// The value is stored locally and mirrored into the workspace only if one is attached
			// at the moment of setting.
			set{ mEnableIntelliGanttSharing = value; if (mWorkspace!=null) mWorkspace.EnableIntelliGanttSharing = value; }
			get{ return mEnableIntelliGanttSharing; }
		}

		public GaldaBex.ProjectConfiguration.TaskFilters TaskFilter
		{
			// Defaults to AllTasks; like the other mirrored settings, set it after Workspace if
			// the workspace should receive it.
			set{ mTaskFilter = value; if (mWorkspace!=null) mWorkspace.ServerTaskFilter = mTaskFilter; }
			get{ return mTaskFilter; }
		}
		
		public bool AddNewTasks
		{
			set{ mAddNewTasks = value; if (mWorkspace!=null) mWorkspace.AddNewTasks = mAddNewTasks; }
			get{ return mAddNewTasks; }
		}
		
		public bool EnforceMemberAssignments
		{
			set{ mEnforceMemberAssignments = value; if (mWorkspace!=null) mWorkspace.EnforceMemberAssignments = mEnforceMemberAssignments; }
			get{ return mEnforceMemberAssignments; }
		}

		public string FieldSwitches { get{ return mFieldSwitches; } set{ mFieldSwitches = value; } }

		protected string mID = "";
		protected string m_title = "";
		protected string m_description	 = "";
		protected string mFieldSwitches = "";
        protected GaldaBex.ProjectConfiguration.TaskFilters mTaskFilter = GaldaBex.ProjectConfiguration.TaskFilters.AllTasks;

		protected ValsaFen.Common.ErrorCodes mStatus = ValsaFen.Common.ErrorCodes.UnknownError;


		protected IxlaRen.ServerTypes mServerType = IxlaRen.ServerTypes.None;
		protected string mServerID = null;
		protected string mServerURL = null;
		protected string mDesktopID = null;
		protected string mDesktopURL = null;

		protected IxlaRen.ReportTypes mReportType = IxlaRen.ReportTypes.None;
		protected string mReportID = null;
		protected string mReportURL = null;

		protected string mNativeUserID = "";
		protected string mNativeLogin = "";
		protected string mNativeUserName = "";
		protected System.Uri mURI = null;
		protected System.Net.ICredentials m_temporaryCredentialCache = null;

		/// <summary>
		/// Because it is static, one table is shared by every connection instance in the process.
		/// </summary>
		protected static System.Collections.Hashtable sCredentialsHashtable = new System.Collections.Hashtable();

		protected System.Collections.Generic.List<ValsaFen.Interfaces.IMemberRequestor>		mMemberRequestors	= new System.Collections.Generic.List<ValsaFen.Interfaces.IMemberRequestor>();
		protected System.Collections.Generic.List<ValsaFen.Interfaces.ITaskRequestor>		mTaskRequestors  	= new System.Collections.Generic.List<ValsaFen.Interfaces.ITaskRequestor>();
		protected System.Collections.Generic.List<ValsaFen.Interfaces.IContentRequestor>	mContentRequestors  = new System.Collections.Generic.List<ValsaFen.Interfaces.IContentRequestor>();
		protected System.Collections.Generic.List<ValsaFen.Interfaces.IDiscussionRequestor>mDiscussionRequestors  = new System.Collections.Generic.List<ValsaFen.Interfaces.IDiscussionRequestor>();
		protected System.Collections.Generic.List<ValsaFen.Interfaces.IHyperlinkRequestor> mHyperlinkRequestors  = new System.Collections.Generic.List<ValsaFen.Interfaces.IHyperlinkRequestor>();
		protected System.Collections.Generic.List<ValsaFen.Interfaces.IReportRequestor>	mReportRequestors  = new System.Collections.Generic.List<ValsaFen.Interfaces.IReportRequestor>();
		protected System.Collections.Generic.List<ValsaFen.Interfaces.IConnection>		mSubConnections		= new System.Collections.Generic.List<ValsaFen.Interfaces.IConnection>();
        protected string m_publishedBy = null;
        protected MelmeVex.ISODateTime m_publishedOn = null;
        protected string m_subscribedBy = null;
        protected MelmeVex.ISODateTime m_subscribedOn = null;
        protected string m_synchronizedBy = null;
        protected MelmeVex.ISODateTime m_synchronizedOn = null;
		


		protected bool mEnableIntelliGanttSharing = false;
		protected bool mAddNewTasks = false;
		protected bool mEnforceMemberAssignments = false;

		protected ValsaFen.Common.Actions mAction = ValsaFen.Common.Actions.None;
		protected bool mSilentMode = false;

		protected ValsaFen.Interfaces.IMemberRequestor		mMemberRequestor	= null;
		protected ValsaFen.Interfaces.ITaskRequestor		mTaskRequestor 		= null;
		protected ValsaFen.Interfaces.IHyperlinkRequestor	mHyperlinkRequestor = null;
		protected ValsaFen.Interfaces.IContentRequestor	mContentRequestor 	= null;
		protected ValsaFen.Interfaces.IDiscussionRequestor	mDiscussionRequestor= null;
		protected ValsaFen.Interfaces.IReportRequestor		mReportRequestor	= null;

		
		/// <summary>
		/// Server connection constructor
		/// </summary>
		/// <param name="uri"></param>
		public Connection(System.Uri uri)
		{
			// In the server form no workspace is attached, so the identity getters return the
			// local fields.
			mURI = uri;
		}
		
		/// <summary>
		/// Local Connection constructor
		/// </summary>
		/// <param name="iWorkspace"></param>
		public Connection(DorveNex.IWorkspace iWorkspace)
		{
			// This is assigned before ServerURL is read below, because that getter resolves
			// through the workspace; a null workspace throws on the next line.
			mWorkspace	= iWorkspace;
			// The URI is derived only when a server type is set and the workspace reports a server
			// URL.
			if (mWorkspace.ServerType != IxlaRen.ServerTypes.None && mWorkspace.HasServerURL)
			{
				// A malformed URL makes the Uri constructor throw; the exception is logged and
				// mURI stays null, so construction still succeeds.
				try {mURI = new Uri(ServerURL);}
				catch(Exception) {MeldaNo.Logger.Log("Setting Connection mURL to null");}
			}  
		}
		
		/// <summary>
		/// Subconnection constructor
		/// </summary>
		/// <param name="ServerID"></param>
		/// <param name="uri"></param>
		public Connection(string ServerID, System.Uri uri)
		{
		}

		
		/* 
		 * IDispose Requirements
		 */


		protected virtual void MyDispose()
		{
			// Only the reference is dropped; the workspace itself is not disposed here.
			mWorkspace = null;
            
			m_publishedBy				= null;
            // The date stamps are disposable and are disposed before being cleared, while the user
            // name strings are just released.
            if(m_publishedOn != null) {m_publishedOn.Dispose(); m_publishedOn = null;}            
            m_subscribedBy				= null;
            if(m_subscribedOn != null) {m_subscribedOn.Dispose(); m_subscribedOn = null;}
			m_synchronizedBy			= null;
            if(m_synchronizedOn != null) {m_synchronizedOn.Dispose(); m_synchronizedOn = null;}

			// Sub-connections are owned, so each is disposed and then the list is dropped;
			// SubConnections, ChangeID and pushCredentials cannot be used on a disposed
			// connection.
			foreach(ValsaFen.Interfaces.IConnection conn in mSubConnections) {conn.Dispose();}
			mSubConnections = null;
		}

		
		public void Dispose()
		{
			MyDispose();
			// Derived classes add cleanup by overriding MyDispose, because Dispose itself is not
			// virtual.
			System.GC.SuppressFinalize(this);
		}

		/// ************************************************************
		/// <summary>
		/// Create a proxy from the application configuration, if one
		/// is configured.
		/// </summary>
		/// ************************************************************
		protected System.Net.WebProxy generateProxy()
		{
			System.Net.WebProxy proxy = null;
			// When no proxy is configured, this returns null.
			if (GaldaBex.ApplicationConfiguration.HasProxy)
			{
				proxy = new System.Net.WebProxy(GaldaBex.ApplicationConfiguration.ProxyServerValue,GaldaBex.ApplicationConfiguration.ProxyPortValue);
				// This goes through the virtual Credentials property, so an override or an
				// assigned credential applies; the proxy gets null credentials when configuration
				// requires an initial login.
				proxy.Credentials = this.Credentials;
			}
			return proxy;
		}
		
		/// <summary>
		/// Account for limitations in the Server Names allowance
		/// </summary>
		/// <param name="s">Orginal string</param>
		/// <returns>Modified string</returns>
		public virtual string EnsureStringForService(string s) 
		{
			// In the base class the string passes through unchanged; derived classes can override
			// this to rewrite names their server does not allow.
			return s;
		}

		/// <summary>
		/// Create a GUID text string
		/// </summary>
		/// <returns></returns>
		public virtual string CreateID()
		{
			// The default GUID format gives 32 hex digits in 8-4-4-4-12 hyphenated groups, and a
			// new value on every call.
			return System.Guid.NewGuid().ToString();
		}

		/// <summary>
		/// Opens a connection
		/// </summary>
		/// <param name="uri"></param>
		/// <returns></returns>
		public virtual bool Connect(System.Uri uri)
		{
			// The base class reports failure; server-specific classes override this.
			return false;
		}

		/// <summary>
		/// Returns an instance of the object to facilitate more abstract UI coding
		/// </summary>
		/// <returns></returns>
		public virtual ValsaFen.Interfaces.IConnection CreateConnectionInstance(System.Uri uri)
		{
			return null;		
		}

		public void ChangeID(string fromID, string toID)
		{
			// The ID is renamed in the workspace and then in every sub-connection recursively, so
			// a rename reaches the whole tree of connections.
			if (mWorkspace!=null) mWorkspace.ChangeID(fromID, toID);
			foreach(ValsaFen.Interfaces.IConnection conn in SubConnections)
			{
				conn.ChangeID(fromID, toID);
			}
		}

		public void ChangeUserRole(string userID, TDINETMemberModel.Member.ROLES userRole)
		{
			// The role is passed as its integer value, so the workspace must read the same
			// numbering.
			if (mWorkspace!=null) mWorkspace.ChangeUserRole(userID, (int)userRole);
		}

		/// <summary>
		/// TestConnection forces a (re)validation of the ServerURL
		/// </summary>
		/// <returns></returns>
		public virtual bool TestConnection()
		{
			// The base class reports failure, so every base member, publish and wizard operation
			// that delegates here also returns false unless it is overridden.
			return false;
		}

		/// <summary>
		/// Acquires the remote server's Project (and optionally MemberInfo) model locally, assuming access credentials
		/// </summary>
		/// <returns></returns>
		public virtual bool Login(System.Uri uri)
		{
			return false;
		}

		public virtual bool AddMember(TDINETMemberModel.Member member)
		{
			return TestConnection();
		}

		public virtual bool RemoveMember(TDINETMemberModel.Member member)
		{
			return TestConnection();
		}


		/// *****************************************************************
		/// <summary>
		/// Determines the role of a particular user in the workspace
		/// </summary>
		/// <returns>
		/// True - Valid,
		/// False - Invalid
		/// </returns>
		/// *****************************************************************
		protected virtual bool validateUserRole() 
		{
			return false;
		}

		/// *****************************************************************
		/// <summary>
		/// Validates that the UserID is known
		/// </summary>
		/// <param name="iw"></param>
		/// <returns>
		/// True - Valid,
		/// False - User wants to reconfigure the tools
		/// </returns>
		/// *****************************************************************
		protected virtual bool validateUserID(DorveNex.IWorkspace iw) 
		{
			MeldaNo.Logger.EnteringMethod();
			string umail = GaldaBex.ApplicationConfiguration.UserEmailValue;
			string uname = GaldaBex.ApplicationConfiguration.UserDisplayNameValue;
			bool abort = false;
			// While no channel member matches the configured e-mail, the unknown-user dialog is
			// shown, and the lookup is repeated after each close that is not a cancel.
			while(!abort && iw.Channel.FindMember(umail)==null) 
			{
				ValsaFen.Common.Forms.frmUnknownUser ufrm = new ValsaFen.Common.Forms.frmUnknownUser(umail, uname);
				// Cancel is the only way out of the loop other than a successful lookup.
				if(ufrm.ShowDialog()==DialogResult.Cancel) abort = true;
				// A new dialog is built on each pass and disposed before the next lookup.
				ufrm.Dispose();
			}

			if (abort)
			{
				// A cancelled dialog tells the user that membership can't be verified, and the
				// method yields false.
				MessageBox.Show("Cannot verify membership in this workspace");
				return MeldaNo.Logger.ExitingMethod(false);	
			}
			return MeldaNo.Logger.ExitingMethod(true);		
		}



		/// *****************************************************************
		/// <summary>
		/// Sets the server task and resource pass filters on the project tasks
		/// </summary>
		/// *****************************************************************
		protected void applyServerFilters()
		{
			// This needs a workspace with a loaded project; mWorkspace is dereferenced without a
			// check.
			mActivityReporter.Message = "Active Filter: " + mWorkspace.ServerTaskFilter.ToString();
			bool nofilter = false;
			// An empty resource filter list makes every task that passes the task filter also pass
			// the resource filter, so the per-task resource check is skipped.
			if (mWorkspace.ServerResourceFilterIDs.Count==0) {nofilter = true;}

			// Both week bounds are computed once, so every task is judged against the same pair.
			MelmeVex.ISODateTime dtThisWeek = new MelmeVex.ISODateTime();
			MelmeVex.ISODateTime dtNextWeek = dtThisWeek.ToNextWeek();
			
			foreach(SymeRix.Task task in mWorkspace.Project.Tasks)
			{
				// Summary tasks, and the project row even with no task under it, are evaluated only
				// under the SummaryOnly and AllTasks filters; under any other filter they are always
				// excluded.
				if(task.IsSummary || task.ID == mWorkspace.Project.TaskRoot.ID)
				{
					if(	mWorkspace.ServerTaskFilter == GaldaBex.ProjectConfiguration.TaskFilters.SummaryOnly ||
						mWorkspace.ServerTaskFilter == GaldaBex.ProjectConfiguration.TaskFilters.AllTasks)
					{
						task.PassServerTaskFilter = DorveNex.Utilities.PassFilter(mWorkspace.ServerTaskFilter, mWorkspace.Project, task, dtThisWeek, dtNextWeek);
					}
					else
					{
						task.PassServerTaskFilter = false;
					}
				}
				else
				{
					task.PassServerTaskFilter = DorveNex.Utilities.PassFilter(mWorkspace.ServerTaskFilter, mWorkspace.Project, task, dtThisWeek, dtNextWeek);
				}

				// An active time box replaces the task-filter result rather than combining with
				// it: a task that failed the task filter but lies inside the box ends up passing.
				if (mWorkspace.ServerTimeBoxActive)
				{
					task.PassServerTaskFilter = DorveNex.Utilities.PassTimeBox(mWorkspace.Project, task, mWorkspace.ServerTimeBoxAfter, mWorkspace.ServerTimeBoxBefore);
				}

				// The resource filter is computed only for tasks that passed; for the rest,
				// PassServerResourceFilter is left as it was.
				if (task.PassServerTaskFilter) 
				{
					if (nofilter) {task.PassServerResourceFilter = true;}
					else 
					{
						task.PassServerResourceFilter = DorveNex.Utilities.PassFilter(mWorkspace.Project, task, mWorkspace.ServerResourceFilterIDs);
					}
				}

				// Only tasks that pass both filters are reported, with one message per task.
				if (task.PassServerTaskFilter && task.PassServerResourceFilter) mActivityReporter.Message = "Pass: " + task.DisplayName;
			}
		}

		protected bool passStartsWithFilter(PartialMemberData pmd)
		{
			// A member is rejected if its display name starts with any configured prefix; with
			// prefixes {"Room"}, "Room 12" is filtered and reported while "Big Room" passes, and
			// an empty list passes everyone.
			foreach(string whereToStop in mWorkspace.DesktopResourceFilterStartsWith)
			{
				if (pmd.DisplayName.StartsWith(whereToStop)) 
				{
					mActivityReporter.Message = pmd.DisplayName + " has been filtered";
					return false;
				}
			}
			return true;
		}

		protected bool passEndsWithFilter(PartialMemberData pmd)
		{
			// This follows the same pattern as the prefix check, but tests suffixes.
			foreach(string whereToStop in mWorkspace.DesktopResourceFilterEndsWith)
			{
				if (pmd.DisplayName.EndsWith(whereToStop)) 
				{
					mActivityReporter.Message = pmd.DisplayName + " has been filtered";
					return false;
				}
			}
			return true;
		}

		protected bool passContainsFilter(PartialMemberData pmd)
		{
			// This is the substring variant; matching is case-sensitive, so "room" does not reject
			// "Big Room".
			foreach(string whereToStop in mWorkspace.DesktopResourceFilterContains)
			{
				if (pmd.DisplayName.Contains(whereToStop)) 
				{
					mActivityReporter.Message = pmd.DisplayName + " has been filtered";
					return false;
				}
			}
			return true;
		}

		/// *****************************************************************
		/// <summary>
		/// Move the PartialMemberData vector into the Member vector
		/// </summary>
		/// <returns></returns>
		/// *****************************************************************
		protected void memberRequestorToMemberModel()
		{
			MeldaNo.Logger.EnteringMethod();
			// When the workspace does not add members as resources, nothing is copied and no
			// transaction is opened.
			if (!mWorkspace.AddMembersAsResources) 
			{
				MeldaNo.Logger.ExitingMethod();
				return;
			}
			// All member changes below, including the role promotion, happen inside one channel
			// transaction that is committed at the end.
			mWorkspace.Channel.OpenTransaction("Connection.memberRequestorToMemberModel");
			// This requires mMemberRequestor to be set and its NativeMembers already filled.
			foreach(System.Collections.Generic.KeyValuePair<string, PartialMemberData> enumerator in mMemberRequestor.NativeMembers)
			{
				PartialMemberData pmd = enumerator.Value;
                // A member is imported only if it passes all three display-name filters; && stops
                // at the first rejection, so at most one filtered message is logged.
                if (passStartsWithFilter(pmd) && passEndsWithFilter(pmd) && passContainsFilter(pmd))
				{
					// Names are rewritten before any lookup or creation, so a newly created member
					// gets the rewritten name.
					if (mWorkspace.ModifyResourceLastCommaFirst) pmd.ModifyLastCommaFirst();
					TDINETMemberModel.Member member = mWorkspace.Channel.FindMember(pmd.ID);
					// Matching goes by ID, then by the e-mail as given, then by the lower-cased
					// e-mail, and only then is a new member created. For example, an ID miss with
					// "A@x" tries "A@x" and then "a@x", while a null or empty e-mail skips both
					// e-mail lookups.
					if (member == null) 
					{ 
						string email = pmd.Email==null?"":pmd.Email;
						if (email.Length>0) {member = mWorkspace.Channel.FindMemberByEmail(email);}
						if (member == null) 
						{
							email = email.ToLower();
							if (email.Length>0) {member = mWorkspace.Channel.FindMemberByEmail(email);}
							if (member == null) 
							{
								member = TDINETMemberModel.MembersController.CreateMember(mWorkspace.Channel, pmd.ID, pmd.DisplayName, pmd.DisplayInitials, pmd.HourlyRate, pmd.Role);
							}
						}
					}
					// Existing members keep their names unless the workspace asks for them to be
					// updated; newly created members already received the names at creation.
					if (mWorkspace.UpdateMemberAndResourceDisplayNames) 
					{
						member.DisplayName				= pmd.DisplayName;
						member.DisplayInitials			= pmd.DisplayInitials;
					}
					// The remaining fields are always overwritten from the server data; the e-mail
					// is stored lower-cased, and a null e-mail becomes an empty string.
					member.Email		= pmd.Email==null?"":pmd.Email.ToLower();
					member.ServerID		= pmd.ServerID;
					member.ServerURL	= pmd.ServerURL;
					member.LoginName	= pmd.Login;
					member.Notes		= pmd.Notes;
					member.Role			= pmd.Role;
				}
			}

			// Without a current member, the error is logged and the current-member steps are
			// skipped, but the member changes above are still committed.
			if (mWorkspace.Channel.CurrentMember == null)
			{
				MeldaNo.Logger.LogError("mWorkspace.Channel.CurrentMember == null");
			}
			else 
			{
				// If the server reports a different server ID for the current user, the current
				// member switches to the member carrying that ID; if none matches, it stays
				// unchanged.
				if (mMemberRequestor.CurrentUserServerID!=mWorkspace.Channel.CurrentMember.ServerID)
				{
					TDINETMemberModel.Member cm = mWorkspace.Channel.FindMemberByServerID(mMemberRequestor.CurrentUserServerID);
					if (cm != null) 
					{
						mWorkspace.Channel.CurrentMember = cm;
					}
				}
				
				// The current user is always raised to Manager, whatever role the server sent.
				if(mWorkspace.Channel.CurrentMember.Role != TDINETMemberModel.Member.ROLES.Manager) 
				{
					MeldaNo.Logger.Log("Elevating current member permission");
					TDINETMemberModel.MembersController.ChangeRole(mWorkspace.Channel, mWorkspace.Channel.CurrentMember, TDINETMemberModel.Member.ROLES.Manager);
				}
			}
			mWorkspace.Channel.CommitTransaction();
			MeldaNo.Logger.ExitingMethod();
		}

		protected void memberModelToProjectModel()
		{
			MeldaNo.Logger.EnteringMethod();
			mWorkspace.Project.OpenTransaction("Connection.memberModelToProjectModel");
			// Each channel member is matched to a project resource by ID and then by e-mail;
			// members with no match are added to the project as new resources.
			foreach(TDINETMemberModel.Member ptj in mWorkspace.Channel.Members)
			{
				SymeRix.Resource res = mWorkspace.Project.FindResource(ptj.ID);
				if (res == null) 
				{
					string email = ptj.Email==null?"":ptj.Email.ToLower();
					if (email.Length>0) res = mWorkspace.Project.FindResourceByEmail(ptj.Email);
					if (res == null) 
					{
						SymeRix.ProjectController.AddMember(mWorkspace.Project, ptj);
					}
					else
					{
						// Initials are filled in only when the resource has none, so locally set
						// initials survive; the other fields are overwritten.
						res.DisplayName			= ptj.DisplayName;
						if (res.DisplayInitials == null || res.DisplayInitials.Length==0) res.DisplayInitials = ptj.DisplayInitials;
						res.Email				= ptj.Email;
						res.ServerID			= ptj.ServerID;
						res.ServerURL			= ptj.ServerURL;
						// The role is cast by numeric value, so the member and resource role enums
						// must keep matching values.
						res.Role				= (SymeRix.Resource.ROLES)ptj.Role;
					}
				}
				else 
				{
					// This applies the same update as the e-mail match above.
					res.DisplayName			= ptj.DisplayName;
					if (res.DisplayInitials == null || res.DisplayInitials.Length==0) res.DisplayInitials = ptj.DisplayInitials;
					res.Email				= ptj.Email;
					res.ServerID			= ptj.ServerID;
					res.ServerURL			= ptj.ServerURL;
					res.Role				= (SymeRix.Resource.ROLES)ptj.Role;
				}
			}

			// With no current resource, the error is logged and no switch or promotion happens,
			// but the resource changes are still committed.
			if (mWorkspace.Project.CurrentResource == null)
			{
				MeldaNo.Logger.LogError("mWorkspace.Project.CurrentResource == null");
			}
			else 
			{
				// This keeps the project in step with the channel: the current resource follows
				// the current member's ID when such a resource exists.
				if(mWorkspace.Channel.CurrentMember!=null && mWorkspace.Channel.CurrentMember.ID!=mWorkspace.Project.CurrentResource.ID)
				{
					SymeRix.Resource cm = mWorkspace.Project.FindResource(mWorkspace.Channel.CurrentMember.ID);
					if (cm != null) 
					{
						// A separate transaction is opened for this switch while the outer one is
						// still open.
						mWorkspace.Project.OpenTransaction("Changing the current resource");
						mWorkspace.Project.CurrentResource = cm;
						mWorkspace.Project.CommitTransaction();
					}
				}

				// Permissions are recomputed after promoting the current resource to Manager,
				// so its rights take effect.
				if(mWorkspace.Project.CurrentResource.Role != SymeRix.Resource.ROLES.Manager) 
				{
					MeldaNo.Logger.Log("Elevating current resource permission");
					mWorkspace.Project.CurrentResource.Role = SymeRix.Resource.ROLES.Manager;
					mWorkspace.Project.ComputePermissions();
				}
			}
			mWorkspace.Project.CommitTransaction();
			MeldaNo.Logger.ExitingMethod();
		}
		
		/// <summary>
		/// Set the Current Member based on the response from the server
		/// </summary>
		protected void setCurrentMember()
		{
			MeldaNo.Logger.EnteringMethod();
			// Nothing happens unless the server told the requestor which server ID belongs to the
			// current user.
			if (mMemberRequestor.CurrentUserServerID != null)
			{
				TDINETMemberModel.Member member = mWorkspace.Channel.FindMemberByServerID(mMemberRequestor.CurrentUserServerID);
				if (member != null)
				{
					// The member's ID replaces the configured user e-mail wherever the channel
					// uses it as an ID, and this happens before the role is raised.
					mWorkspace.Channel.ChangeID(GaldaBex.ApplicationConfiguration.UserEmailValue, member.ID);

					if(member.Role != TDINETMemberModel.Member.ROLES.Manager) 
					{
						MeldaNo.Logger.Log("Elevating current member permission");
						// The role change goes through the controller rather than direct
						// assignment.
						TDINETMemberModel.MembersController.ChangeRole(mWorkspace.Channel, member, TDINETMemberModel.Member.ROLES.Manager);
					}
				}
			}
			MeldaNo.Logger.ExitingMethod();
		}
		
		/// <summary>
		/// Set the Current Resource based on the response from the server
		/// </summary>
		protected void setCurrentResource()
		{
			// This is the project-side counterpart of setCurrentMember: it matches by server ID
			// and renames the configured e-mail ID to the resource's ID.
			if (mMemberRequestor.CurrentUserServerID != null)
			{
				SymeRix.Resource res = mWorkspace.Project.FindResourceByServerID(mMemberRequestor.CurrentUserServerID);
				if (res != null)	
				{
					mWorkspace.Project.ChangeID(GaldaBex.ApplicationConfiguration.UserEmailValue, res.ID);			
					if(res.Role != SymeRix.Resource.ROLES.Manager) 
					{
						MeldaNo.Logger.Log("Elevating current resource permission");
						SymeRix.ProjectController.ChangeRole(mWorkspace.Project, res, SymeRix.Resource.ROLES.Manager);
					}
				}
			}
		}

		/// *****************************************************************
		/// <summary>
		/// Validates the resources.
		/// NOTE: Can't do this on the server, since user's aren't added until
		/// they log in the first time. This can be done in Merge, since new
		/// people have been added (which could be done in the tool, but its
		/// not now).
		/// </summary>
		/// *****************************************************************
		private void validateProjectResources() 
		{
		}

		/// <summary>
		/// Update the activity reporter for all associated requestors
		/// </summary>
		protected void updateActivityReporter()
		{
			// This re-pushes the current reporter to each single requestor it checks that is set,
			// for use after ActivityReporter has been replaced.
			if(mMemberRequestor!=null) mMemberRequestor.ActivityReporter=mActivityReporter;
			if(mTaskRequestor!=null) mTaskRequestor.ActivityReporter=mActivityReporter;
			if(mContentRequestor!=null) mContentRequestor.ActivityReporter=mActivityReporter;
			if(mDiscussionRequestor!=null) mDiscussionRequestor.ActivityReporter=mActivityReporter;
			if(mHyperlinkRequestor!=null) mHyperlinkRequestor.ActivityReporter=mActivityReporter;
		}


		/// ******************************************************************
		/// <summary>
		/// Ensure that we can retrieve foreign projects from the map
		/// </summary>
		//  ******************************************************************
		private void validateAssociationIDs()
		{
		}

		private void idChangesToProject()
		{
		}

		#region Local Class Methods
		/// <summary>
		/// In the base class, locking and unlocking both report failure.
		/// </summary>
		public virtual bool Lock() { return false; }
		public virtual bool Unlock() { return false; }

		/// <summary>
		/// Synchronize the ProjectModel in memory with that stored on a server
		/// </summary>
		/// <param name="stayConnected">True implies continued connectivity to a server valid when Bring Once</param>
		/// <returns></returns>
		public virtual bool Import(bool stayConnected, string memberFieldSwitches) 
		{ 
			// The base class performs no import and returns false.
			return false; 
		}

		/// <summary>
		/// Synchronize the ProjectModel with that stored on a server
		/// </summary>
		/// <param name="stayConnected">True implies continued connectivity to a server valid when Bring Once</param>
		/// <returns></returns>
		public virtual bool Export(bool stayConnected, bool clearTaskList, string memberFieldSwitches, GaldaBex.ProjectConfiguration.TaskFilters taskFilter) 
		{ 
			// The base class performs no export and ignores every argument.
			return false; 
		}

		/// <summary>
		/// Publish the ProjectModel to a server creating a server instance
		/// </summary>
		/// <returns></returns>
		public virtual bool Publish(bool clearTaskList) { return TestConnection(); }

		/// <summary>
		/// Subscribe, Publish, Synchronize and Report return TestConnection's result, which is
		/// false in this class.
		/// </summary>
		public virtual bool Subscribe() { return TestConnection(); }

		/// <summary>
		/// Initiate a two way merge on the project model
		/// </summary>
		/// <returns></returns>
		public virtual bool Synchronize() { return TestConnection(); }

		/// <summary>
		/// Report progess on the project model
		/// </summary>
		/// <returns></returns>
		public virtual bool Report() { return TestConnection(); } 

		/*
		 * Wizard methods
		 */
		public virtual ValsaFen.Interfaces.IConnection CreateWorkspace(string displayName, string description) {TestConnection(); return null;}
		/// <summary>
		/// The wizard methods still call TestConnection, but they discard its result and return
		/// null, so callers get no new connection.
		/// </summary>
		public virtual ValsaFen.Interfaces.IConnection CreateWorkspace(string displayName, string description, string templateID) {TestConnection(); return null;}
		public virtual bool DeleteWorkspace() {return TestConnection();}

		/// <summary>
		/// The delete methods return TestConnection's result.
		/// </summary>
		public virtual bool DeleteProject() {return TestConnection();}
		public virtual bool DeleteTasks() {return TestConnection();}
		/// <summary>
		/// The project creators return null after calling TestConnection, so no task requestor is
		/// produced.
		/// </summary>
		public virtual ValsaFen.Interfaces.ITaskRequestor CreateProject(string displayName, string description) {TestConnection(); return null;}
		public virtual ValsaFen.Interfaces.ITaskRequestor CreateProject(string displayName, string description, string templateID) {TestConnection(); return null;}

		/***
		 * Methods to aquire only information
		 */
		public virtual bool AcquireConnectionInfo() {return false;}
		/// <summary>
		/// The acquisition methods report failure whatever flags are passed.
		/// </summary>
		public virtual bool AcquireModelInfo(bool acquireMemberInfoFlag, bool acquireProjectInfoFlag, bool acquireContentInfoFlag, bool acquireDiscussionInfoFlag, bool acquireLinkInfoFlag) {return false;}
		public virtual bool AcquireModels() {return false;}
		public virtual bool AcquireSubConnections() { return false; }
		#endregion
		#region Internal Methods
		protected void pushCredentials()
		{
			// This copies the assigned credential field rather than the Credentials getter's
			// fallback, so null is pushed when nothing was assigned.
			foreach(ValsaFen.Interfaces.IConnection conn in mSubConnections)
			{
				conn.Credentials = m_temporaryCredentialCache;
			}
		}
		#endregion
	}
}
