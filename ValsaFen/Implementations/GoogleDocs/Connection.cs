/*
 * Backs a workspace with S3 storage, reached through a shared S3 client and a Requestor. Publish
 * creates a weekly bucket, records its ID and URL on the workspace, then posts the packaged
 * workspace. Subscribe, Synchronize, AddMember and RemoveMember first fetch the stored copy
 * through the Requestor, then validate it, merge it or apply membership changes, and post the
 * result. Every sync method reads mWorkspace.ServerID as the bucket, so Publish (through
 * setServerInformation) must have set it first. Each method stops early and returns false once the
 * activity reporter's Cancel flag is set or a step fails.
 */
using System;
using System.IO;
using System.Net;
using System.Xml.Serialization;
using System.Web.Services.Protocols;

using ValsaFen.Common;
using ValsaFen.Interfaces;
using ValsaFen.Implementations.Common;

using GaldaBex;
using MelmeVex;
using IxlaRen;
using TDINETMemberModel;
using CymeRo;
using SymeRix;
using MeldaNo;
using DorveNex;

namespace ValsaFen.Implementations.GoogleDocs {
	public class Connection : ValsaFen.Implementations.Common.Connection {
		/// <summary>
		/// Read from configuration on every access; it is both the base URI of the connection and
		/// the URI given to the Requestor.
		/// </summary>
		private static string sAmazonURI { get { return CloudWorkGroupConfiguration.S3URL; } }
		private const string sAmazonTestURI = "http://aws.amazon.com";

		/// <summary>
		/// One S3 client shared by every Connection instance, built once by the static constructor;
		/// setServerInformation uses it to create the weekly bucket.
		/// </summary>
		private static ValsaFen.Implementations.Common.S3 sAmazon;
		static Connection() {
			sAmazon = new ValsaFen.Implementations.Common.S3(MelmeVex.Utilities.AppID, MelmeVex.Utilities.VersionID);
		}

		/// <summary>
		/// Both constructors set the server type and bind a Requestor to this connection's ID, so
		/// mRequestor exists before any sync method runs.
		/// </summary>
		public Connection() : base(new System.Uri(Connection.sAmazonURI)) {
			mServerType = ServerTypes.GoogleDocs;
			mRequestor = new Requestor(ID, new System.Uri(sAmazonURI));
		}
		public Connection(IWorkspace iw) : base(iw) {
			mServerType = ServerTypes.GoogleDocs;
			mRequestor = new Requestor(ID, new System.Uri(sAmazonURI));
		}


		/// <summary>
		/// Rempves or replaces illegal URI characters from the given string
		/// </summary>
		public override String EnsureStringForService(String s) {
			// The buffer has one spare slot, but only s.Length characters are copied back, so the
			// result is as long as the input; a null s throws at s.Length.
			char[] sRet = new char[s.Length + 1];

			// Each of the nine characters \ / : * ? " < > | becomes '_' and every other character
			// is kept, e.g. "a/b:c?" becomes "a_b_c_".
			for (int i = 0; i < s.Length; i++) {
				if (s[i] == '\\') {
					sRet[i] = '_';
				} else if (s[i] == '/') {
					sRet[i] = '_';
				} else if (s[i] == ':') {
					sRet[i] = '_';
				} else if (s[i] == '*') {
					sRet[i] = '_';
				} else if (s[i] == '?') {
					sRet[i] = '_';
				} else if (s[i] == '"') {
					sRet[i] = '_';
				} else if (s[i] == '<') {
					sRet[i] = '_';
				} else if (s[i] == '>') {
					sRet[i] = '_';
				} else if (s[i] == '|') {
					sRet[i] = '_';
				} else {
					sRet[i] = s[i];
				}
			}

			return new String(sRet, 0, s.Length);
		}
		/// <summary>
		/// Normalizes mURI to a folder URI: forward slashes, the file segment dropped when the path
		/// is an existing local file, and a trailing slash, e.g. ".../dir/file.x" becomes
		/// ".../dir/".
		/// </summary>
		private void validate() {

			Logger.EnteringMethod();

			mURI = IxlaRen.Utilities.SlashesForward(mURI);

			string lURIPath = mURI.AbsolutePath;
			if (System.IO.File.Exists(lURIPath)) {
				mURI = IxlaRen.Utilities.ChopLastSegment(mURI);
			}
			if (!mURI.AbsoluteUri.EndsWith("/")) {
				mURI = new Uri(mURI.AbsoluteUri + "/");
			}

			Logger.ExitingMethod();
		}

		#region IConnection implementation
		/// <summary>
		/// The result depends only on general connectivity and the fixed test host; the stored uri
		/// is not probed.
		/// </summary>
		public override bool Connect(System.Uri uri) {
			mURI = uri;

			return TestConnection();
		}
		/// <summary>
		/// Succeeds unless cancelled; the uri argument is not read.
		/// </summary>
		public override bool Login(System.Uri uri) {
			if (mActivityReporter.Cancel) {
				return false;
			}
			return true;
		}

		[System.Runtime.InteropServices.DllImport("wininet.dll", EntryPoint = "InternetGetConnectedState")]
		private extern static bool CloudGetConnectedState(out int connectionDescription, int reservedValue);

		[System.Runtime.InteropServices.DllImport("wininet.dll", EntryPoint = "InternetCheckConnection")]
		private extern static bool CloudCheckConnection(String uri, int flags, int reservedValue);
		public override bool TestConnection() {
			if (mActivityReporter.Cancel) {
				return false;
			}

			mActivityReporter.AddStep("Testing connection...");

			int flags;

			// InternetGetConnectedState reports whether the machine has any network connection;
			// when it has none, the computer is reported offline before the server probe.
			bool available = CloudGetConnectedState(out flags, 0);

			if (!available) {
				mActivityReporter.ReportError(ErrorCodes.ComputerIsOffline, null);

				return false;
			}

			String serverName = sAmazonTestURI;
			// The probe targets the fixed sAmazonTestURI, not mURI.
			bool alive1 = CloudCheckConnection(serverName, 1, 0);
			if (!alive1) {
				mActivityReporter.ReportError(ErrorCodes.ServerNotFound, null);

				return false;
			}

			return true;
		}

		/// <summary>
		/// Lock and Unlock take no other action; each succeeds exactly when the operation has not
		/// been cancelled.
		/// </summary>
		public override bool Lock() {
			return !mActivityReporter.Cancel;
		}
		public override bool Unlock() {
			return !mActivityReporter.Cancel;
		}


		public override IConnection CreateConnectionInstance(System.Uri uri) {
			// The uri argument is not passed on; the new instance gets the configured S3 URL from
			// the parameterless constructor.
			IConnection lRet = new Connection();

			return lRet;
		}
		#endregion

		/// <summary>
		/// Creates this week's bucket, then stores its ID and the object path in the workspace.
		/// Returns false when no workspace is set or bucket creation throws; the workspace is
		/// changed only after the bucket exists.
		/// </summary>
		public bool setServerInformation() {
			Logger.EnteringMethod();

			if (mWorkspace == null) {
				Logger.ExitingMethod("mWorkspace == null");
				return false;
			}

			//
			// Ensure that the required S3 bucket is created
			//
			mActivityReporter.Message = "Saying hello to the server";

			ISODateTime lISODateTime = new ISODateTime();
			int weekOfYear = lISODateTime.Week;

			// The bucket ID changes with the ISO week, e.g. week 7 gives "tdiweek7" and a server
			// URL of "tdiweek7/<workspace ID>.<extension>", so publishing in another week records
			// a different ServerID.
			string lTempBucketID = "tdiweek" + weekOfYear.ToString();

			String serverURL = @"tdiweek" + weekOfYear 
				+ @"/" + mWorkspace.ID + "." + BaseConfiguration.WorkspaceFileExtension;

			try {
				sAmazon.EnsureBucketIsCreated( lTempBucketID);
				mActivityReporter.Message = "Server says 'hello' back";
			} catch (System.Net.WebException lwe) {
				Logger.LogException(lwe);
				return false;
			} catch (System.Exception lex) {
				Logger.LogException(lex);
				return false;
			}

			//////////////
			// 
			// These variables are important to save
			// The more important is the S3 bucket.  It cannot be recovered.
			//

			mActivityReporter.Message = "Updating Workspace";
			// The three writes sit inside one transaction and are committed together.
			mWorkspace.OpenTransaction("GoogleDocs.Connection.setServerID");
			mWorkspace.ServerType = IxlaRen.ServerTypes.GoogleDocs;
			mWorkspace.ServerID = lTempBucketID;
			mWorkspace.ServerURL = serverURL;
			mWorkspace.CommitTransaction();

			return true;
		}

		/// <summary>
		/// After the base class accepts the member, it fetches the stored workspace, adds the
		/// member to the local channel and project, merges the fetched copy in and posts the
		/// result. A failed Get returns before any local membership change.
		/// </summary>
		public override bool AddMember(Member member) {
			if (!base.AddMember(member)) {
				return false;
			}

			mRequestor.ActivityReporter = mActivityReporter;
			// The bucket comes from the ServerID that setServerInformation stored, so Publish must
			// have run first.
			mRequestor.BucketID = mWorkspace.ServerID;

			mActivityReporter.Steps = 5;

			mActivityReporter.AddStep("Initializing");

			mActivityReporter.AddStep("Retrieving Data");
			if (!mRequestor.Get()) {
				return false;
			}

			//
			// Do the merge here so that the team mebership information stays
			// intact for validation below
			//
			mActivityReporter.Message = "Adding member";

			MembersController.AddMember(mWorkspace.Channel, member);
			ProjectController.AddMember(mWorkspace.Project, member);

			mActivityReporter.AddStep("Merging");
			mActivityReporter.Message = "Merging membership lists";

			// Get filled mRequestor.IWorkspace, which is the Requestor's own workspace unless
			// Subscribe has pointed it at mWorkspace.
			mWorkspace.Merge(mRequestor.IWorkspace);

			mActivityReporter.AddStep("Posting Data");
			//
			// Push the remote operation
			//
			if (!mRequestor.Post(mWorkspace)) {
				return false;
			}

			return true;
		}
		/// <summary>
		/// Mirrors AddMember without progress steps: fetch, remove the member from channel and
		/// project locally, merge, then post.
		/// </summary>
		public override bool RemoveMember(Member member) {
			if (!base.RemoveMember(member)) {
				return false;
			}

			mRequestor.ActivityReporter = mActivityReporter;
			mRequestor.BucketID = mWorkspace.ServerID;

			if (!mRequestor.Get()) {
				return false;
			}

			//
			// Do the remove here so that the team mebership information stays
			// intact for validation below
			//
			MembersController.RemoveMember(mWorkspace.Channel, member.ID);
			ProjectController.Remove(mWorkspace.Project, member.ID);

			mWorkspace.Merge(mRequestor.IWorkspace);

			if (!mRequestor.Post(mWorkspace)) {
				return false;
			}

			return true;
		}

		/// <summary>
		/// Creates or refreshes the weekly bucket, then posts the whole local workspace without
		/// fetching or merging the stored copy first.
		/// </summary>
		public override bool Publish (bool clearTaskList) {
			Logger.EnteringMethod();

			//
			// Safety logic first:
			//
			if (mWorkspace == null) {
				return Logger.ExitingMethod(false);
			}

			//
			// Initialize
			//
			mRequestor.ActivityReporter = mActivityReporter;

			mActivityReporter.Steps = 5;

			mActivityReporter.AddStep("Initializing");

			if (!setServerInformation()) {
				Logger.ExitingMethod("Error creating S3 bucket");
				return Logger.ExitingMethod(false);
			}

			//
			// Inform any listeners that we are about to publish
			//
			mWorkspace.FireBeforePublish(this);

			if (!mRequestor.Post(mWorkspace)) {
				// FireAfterPublish is raised on both the failure and success paths, so listeners
				// always see it after FireBeforePublish.
				mWorkspace.FireAfterPublish(this);

				return Logger.ExitingMethod(false);
			}

			mWorkspace.FireAfterPublish(this);

			return Logger.ExitingMethod(true);
		}
		/// <summary>
		/// Downloads the stored workspace straight into mWorkspace and then validates the user
		/// against it; FireAfterSubscribe is raised on every path after FireBeforeSubscribe.
		/// </summary>
		public override bool Subscribe() {
			Logger.EnteringMethod();

			//
			// Safety logic first:
			//
			if (mWorkspace == null) {
				return Logger.ExitingMethod(false);
			}

			//
			// Initialize
			//
			mRequestor.ActivityReporter = mActivityReporter;
			// Pointing the Requestor at mWorkspace makes Get unpack directly into the local
			// workspace, so no merge step is needed.
			mRequestor.IWorkspace = mWorkspace;
			mRequestor.BucketID = mWorkspace.ServerID;

			mWorkspace.FireBeforeSubscribe(this);
			if (!mRequestor.Get()) {
				mWorkspace.FireAfterSubscribe(this);
				return Logger.ExitingMethod(false);
			}

			//
			// Validate Users
			//
			if (!validateUserID(mWorkspace)) {
				mWorkspace.FireAfterSubscribe(this);
				return Logger.ExitingMethod(false);
			}

			mWorkspace.FireAfterSubscribe(this);
			return Logger.ExitingMethod(true);
		}

		/// <summary>
		/// Fetch, validate, merge, post: the fetched copy is checked before anything local changes,
		/// and the merged model is then written back so the stored copy holds both sides.
		/// </summary>
		public override bool Synchronize() {
			Logger.EnteringMethod();

			//
			// Safety logic first:
			//
			if (mWorkspace == null) {
				return Logger.ExitingMethod(false);
			}

			//
			// Initialize
			//
			mRequestor.ActivityReporter = mActivityReporter;
			mRequestor.BucketID = mWorkspace.ServerID;

			mActivityReporter.Steps = 9;
			
			mActivityReporter.AddStep("Initializing");

			//
			// GET from remote just to make sure we get all our members
			//
			mActivityReporter.AddStep("Retrieving Data");
			if (!mRequestor.Get()) {
				return Logger.ExitingMethod(false);
			}

			//
			// Validate Users
			//
			mActivityReporter.AddStep("Validating Users");
			// Validation runs on the fetched copy; on failure nothing is merged or posted.
			if (!validateUserID(mRequestor.IWorkspace)) {
				return false;
			}

			//
			// Merge both models
			mActivityReporter.AddStep("Synchronizing");
			mActivityReporter.Message = "Synchronizing...";

			mWorkspace.FireBeforeSynchronize(this);

			mWorkspace.Merge(mRequestor.IWorkspace);

			mWorkspace.FireAfterSynchronize(this);
			//
			// Push the merged model
			//
			mActivityReporter.AddStep("Posting Data");
			if (!mRequestor.Post(mWorkspace)) {
				return Logger.ExitingMethod(false);
			}

			mActivityReporter.AddStep("Complete!");
			mActivityReporter.Message = "Complete!";

			return Logger.ExitingMethod(true);
		}
		#region data members
		/// <summary>
		/// Created in the constructors; each sync method sets its activity reporter and bucket
		/// before calling Get or Post.
		/// </summary>
		private Requestor mRequestor;
		#endregion
	}
}
