/*
 * Base requestor shared by server implementations. It holds identity, URI, audit fields,
 * credentials and member-field switches, and supplies default operations that report
 * NotImplemented and return false. Subclasses override the operations their server supports.
 * Dispose clears the held references through the virtual MyDispose, so subclasses can release
 * more.
 */
using System;
using System.Collections;
using System.Net;
using System.Xml.Serialization;

using ValsaFen.Common;
using ValsaFen.Information;
using ValsaFen.Interfaces;
using MelmeVex;
using IxlaRen;
using TDINETMemberModel;
using SymeRix;
using MeldaNo;
using DorveNex;

namespace ValsaFen.Implementations.Common {
	public class Requestor : IRequestor {

		#region Optional Data
		protected const string cSystemID = "System";
		protected const string cServerID = "SID";

		#endregion

		#region Instance Variables
		protected string mRequestorName = "Unknown";

		protected string mServerID;
		protected string mDesktopID;
		protected Uri mURI;
		protected ISODateTime mCreatedOn;
		protected string mCreatedBy;
		protected ISODateTime mModifiedOn;
		protected string mModifiedBy;
		
		/// <summary>
		/// Starts with its own reporter, so calls made before a connection assigns a shared one
		/// still have a target.
		/// </summary>
		protected IActivityReporter mActivityReporter = new BelteVel.Classes.ActivityReporter();
		protected System.Net.ICredentials m_credentials;
		
		
		protected string mDisplayName;
		protected string mDescription;
		protected string mMemberFieldSwitches = "";
		protected Hashtable mMemberFieldHashtable = new Hashtable();

		/// <summary>
		/// Starts as UnknownError until an implementation sets it.
		/// </summary>
		protected ErrorCodes mStatus = ErrorCodes.UnknownError;
		protected Actions mAction;

		#endregion

		#region Constructors/Destructors
		static Requestor(){
		}

		public Requestor(string ServerID, Uri uri){
			mServerID = ServerID;
			mURI = uri;
		}
		/// <summary>
		/// Only drops references; the member-field switch string and table and the activity
		/// reporter are kept.
		/// </summary>
		protected virtual void MyDispose(){
			mServerID = null;
			mDesktopID = null;
			mURI = null;
			mCreatedOn = null;
			mCreatedBy = null;
			mModifiedOn = null;
			mModifiedBy = null;
			m_credentials = null;
			mDisplayName = null;
			mDescription = null;

		}

		public void Dispose(){
			MyDispose();
			GC.SuppressFinalize(this);
		}

		#endregion

		#region Methods


		public IActivityReporter ActivityReporter {
			get{
				return mActivityReporter;
			}
			set{
				mActivityReporter = value;
			}
		}

		public string ServerID {
			get{
				return mServerID;
			}
			set{
				mServerID = value;
			}
		}

		public string DesktopID {
			get{
				return mDesktopID;
			}
			set{
				mDesktopID = value;
			}
		}

		/// <summary>
		/// False for both null and empty IDs; HasDesktopID follows the same rule.
		/// </summary>
		public bool HasServerID {
			get{
				if (mServerID == null) {
					return false;
				}
				if (mServerID.Length  == 0) {
					return false;
				}

				return true;
			}
		}
		public bool HasDesktopID {
			get{
				if (mDesktopID == null) {
					return false;
				}
				if (mDesktopID.Length  == 0) {
					return false;
				}

				return true;
			}
		}

		public Uri URI {
			get{
				return mURI;
			}
			set{
				mURI = value;
			}
		}

		public ISODateTime CreatedOn {
			get{
				return mCreatedOn;
			}
			set{
				mCreatedOn = value;
			}
		}

		public string CreatedBy {
			get{
				return mCreatedBy;
			}
			set{
				mCreatedBy = value;
			}
		}

		public ISODateTime ModifiedOn {
			get{
				return mModifiedOn;
			}
			set{
				mModifiedOn = value;
			}
		}

		public string ModifiedBy {
			get{
				return mModifiedBy;
			}
			set{
				mModifiedBy = value;
			}
		}



		
		
		#region AuthenticationMethods

		/// <summary>
		/// Falls back to the process's default credentials while none have been set; assigning null
		/// restores that fallback.
		/// </summary>
		public virtual System.Net.ICredentials Credentials {
			get{
				if (m_credentials == null) {
					return CredentialCache.DefaultCredentials;
				}

				return m_credentials;
			}
			set{
				m_credentials = value;
			}
		}

		#endregion 
		
		
		public string DisplayName {
			get{
				return mDisplayName;
			}
			set{
				mDisplayName = value;
			}
		}
		public string Description {
			get{
				return mDescription;
			}
			set{
				mDescription = value;
			}
		}

		/// <summary>
		/// Setting this property rebuilds the lookup table. A null value leaves it empty, and any
		/// other value is parsed by FieldSwitch.ToHashtable.
		/// </summary>
		public string MemberFieldSwitches {
			get{
				return mMemberFieldSwitches;
			}
			set{
				mMemberFieldHashtable = new Hashtable();
				mMemberFieldSwitches = value;
				if (mMemberFieldSwitches != null) {
					mMemberFieldHashtable = FieldSwitch.ToHashtable(mMemberFieldSwitches);
				}

			}
		}

		/// <summary>
		/// Administrators may always be assigned. Members may be assigned only to tasks that
		/// already have them. Any other role, or a null resource, fails.
		/// </summary>
		protected bool passMemberAssignmentEnforcement(Task task, Resource resource){
			if(resource == null) { 
				return false;
			}

			if (resource.Role == Resource.ROLES.Administrator){
				return true;
			}

			if (resource.Role == Resource.ROLES.Member){
				if (task.HasResource(resource)){
					return true;
				}
			}

			return false;
		}
		public virtual void ClearDefaults(){
			
		}

		/// <summary>
		/// The defaults from here on report NotImplemented through the activity reporter and return
		/// false or null. Create and the GetNative methods return false or null without reporting.
		/// </summary>
		public virtual bool EnsureView(IWorkspace iw){
			mActivityReporter.ReportError(ErrorCodes.NotImplemented);
			return false;
		}

		public virtual bool EnsureLayout(IWorkspace iw){
			mActivityReporter.ReportError(ErrorCodes.NotImplemented);
			return false;
		}

		public virtual bool Lock(){
			mActivityReporter.ReportError(ErrorCodes.NotImplemented);
			return false;
		}

		public virtual bool Unlock(){
			mActivityReporter.ReportError(ErrorCodes.NotImplemented);
			return false;
		}

		public virtual bool Create(){
			return false;
		}

		public virtual bool Get(){
			mActivityReporter.ReportError(ErrorCodes.NotImplemented);
			return false;
		}

		public virtual bool Post(IWorkspace iw){
			mActivityReporter.ReportError(ErrorCodes.NotImplemented);
			return false;
		}

		public virtual bool Synchronize(IWorkspace iw){
			mActivityReporter.ReportError(ErrorCodes.NotImplemented);
			return false;
		}

		public virtual bool Delete(){
			mActivityReporter.ReportError(ErrorCodes.NotImplemented);
			return false;
		}
	
		public virtual bool FillCollection(Uri uri){
			mActivityReporter.ReportError(ErrorCodes.NotImplemented);
			return false;
		}
	
		public virtual bool FillCollection(IBase iBase){
			mActivityReporter.ReportError(ErrorCodes.NotImplemented);
			return false;
		}
	
		public virtual IBase GetCollection(Uri uri){
			mActivityReporter.ReportError(ErrorCodes.NotImplemented);
			return null;
		}


		public virtual string GetNativeUrl (string ServerID) {
			return null;
		}
		public virtual string GetNativeUrlList () {
			return null;
		}
		public virtual string GetNativeWorkspaceUrl () {
			return null;
		}
		/// <summary>
		/// Returns the display name, which may be null.
		/// </summary>
		public override string ToString(){
			return mDisplayName;
		}

		/// <summary>
		/// Both null counts as equal and exactly one null as unequal. Otherwise the strings are
		/// compared after trimming and the match is case-sensitive, so " a" equals "a " but not
		/// "A".
		/// </summary>
		protected bool equivalentText(string left, string right){
			if (left == null && right == null) {
				return true;
			}
			if (left == null || right == null) {
				return false;
			}

			return (left.Trim() == right.Trim());
		}


		#endregion
	}
}
// Requestor
