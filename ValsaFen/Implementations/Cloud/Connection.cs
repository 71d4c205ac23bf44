/*
 * Connects a workspace to cloud storage through an S3 client and carries its membership and data
 * changes there. The connection decides the order of steps and what to change; each network
 * transfer goes through one reused Requestor, which is handed the progress reporter and target
 * bucket before use. setServerInformation, called by Publish, picks a bucket named for the current
 * ISO week and stores it in the workspace as ServerID. AddMember, RemoveMember, Subscribe and
 * Synchronize later read that ServerID back as the bucket. Edits follow a get, change, merge, post
 * order, so a local change is combined with the stored copy before it is written back, and
 * ErrorInterpreter separately maps exceptions to ErrorCodes values.
 */
using System;
using System.IO;

using System.Net;
using System.Net.Sockets;
using System.Windows.Forms;

using C1.C1Zip;
using IxlaRen;
using ValsaFen.Interfaces;
using TDINETMemberModel;
using DorveNex;
using SymeRix;
using MeldaNo;
using GaldaBex;
using ValsaFen.Common;
using MelmeVex;
using ValsaFen.Implementations.Common;
using System.Runtime.InteropServices;

namespace ValsaFen.Implementations.Cloud
{
	public class Connection : ValsaFen.Implementations.Common.Connection
	{
        #region Constants
        /// <summary>
        /// Read again on every access, so later constructors and connection tests pick up the
        /// current CloudWorkGroupConfiguration.S3URL.
        /// </summary>
        static string sAmazonURI { get { return CloudWorkGroupConfiguration.S3URL; } }
        #endregion

        #region Declarations
        /// <summary>
        /// One S3 client shared by every instance, built by the static constructor;
        /// setServerInformation uses it to create buckets.
        /// </summary>
        static S3 sAmazon;
        /// <summary>
        /// One requestor is reused across calls, so each operation sets its ActivityReporter and,
        /// where needed, its BucketID before using it.
        /// </summary>
        Requestor mRequestor;
        #endregion

        #region Win32
        [DllImport("wininet.dll")]
        private extern static bool InternetCheckConnection(string uri, int flags, int reservedValue);
        #endregion

        #region Constructors
        /// <summary>
        /// Binds to an existing workspace; the requestor is built from this connection's ID and the
        /// configured S3 address.
        /// </summary>
        public Connection(IWorkspace iw):base(iw)
        {
            mServerType = ServerTypes.Cloud;
            mRequestor = new Requestor(ID, new System.Uri(Connection.sAmazonURI));
        }
        /// <summary>
        /// A connection with no workspace, on the configured S3 address; CreateConnectionInstance
        /// builds connections this way.
        /// </summary>
        public Connection():base(new System.Uri(Connection.sAmazonURI))
        {
            mServerType = ServerTypes.Cloud;
            mRequestor = new Requestor(ID, new System.Uri(Connection.sAmazonURI));
        }
        #endregion
        /// <summary>
        /// Creates the shared S3 client once, from the application and version identifiers, before
        /// any instance uses it.
        /// </summary>
        static Connection()
        {
            sAmazon = new S3(MelmeVex.Utilities.AppID, MelmeVex.Utilities.VersionID);
        }

        /// <summary>
        /// Replaces each of \ / : * ? " &lt; &gt; | with an underscore and copies every other
        /// character, so "a/b:c" becomes "a_b_c"; the result has the same length as s, and a null s
        /// throws on s.Length.
        /// </summary>
        public override string EnsureStringForService(string s)
        {
            char[] chrs = new char[s.Length + 1];

            for (int j = 0; j < s.Length; j++)
            {
                if (s[j] == '\\')
                    chrs[j] = '_';
                else if (s[j] == '/')
                    chrs[j] = '_';
                else if (s[j] == ':')
                    chrs[j] = '_';
                else if (s[j] == '*')
                    chrs[j] = '_';
                else if (s[j] == '?')
                    chrs[j] = '_';
                else if (s[j] == '\"')
                    chrs[j] = '_';
                else if (s[j] == '<')
                    chrs[j] = '_';
                else if (s[j] == '>')
                    chrs[j] = '_';
                else if (s[j] == '|')
                    chrs[j] = '_';
                else
                    chrs[j] = s[j];
            }
            return new String(chrs, 0, s.Length);
        }

        /// <summary>
        /// Turns mURI into a folder address: slashes go forward, the last segment is dropped when
        /// the path names an existing local file, and a trailing slash is added, so a URI ending
        /// "/data/ws.xml" that names a file becomes ".../data/".
        /// </summary>
        void validate()
        {
            Logger.EnteringMethod();
            mURI = IxlaRen.Utilities.SlashesForward(mURI);
            string abspath = mURI.AbsolutePath;
            if (File.Exists(abspath))
                mURI = IxlaRen.Utilities.ChopLastSegment(mURI);
            if (mURI.AbsoluteUri.EndsWith("/") == false)
                mURI = new System.Uri(mURI.AbsoluteUri + "/");
            Logger.ExitingMethod();
        }

        #region Cloud overrides

        /// <summary>
        /// Stores uri and reports reachability, but the test checks the configured S3 address
        /// rather than uri.
        /// </summary>
        public override bool Connect(System.Uri uri)
        {
            mURI = uri;
            bool b = this.TestConnection();
            return b;
        }
        /// <summary>
        /// No credentials are exchanged; the result only reflects whether the user cancelled.
        /// </summary>
        public override bool Login(System.Uri uri)
        {
            if (mActivityReporter.Cancel)
                return false;
            return true;
        }
        public override bool TestConnection()
        {
            if (mActivityReporter.Cancel)
                return false;
            mActivityReporter.AddStep("Testing connection...");
            // Flag 1 makes the Win32 check try a real connection to the host; if it fails,
            // ServerNotFound is reported and no further steps run.
            bool bConnected = Connection.InternetCheckConnection(sAmazonURI, 1, 0);
            if (!bConnected)
            {
                mActivityReporter.ReportError(ErrorCodes.ServerNotFound, null);
                return false;
            }
            return true;
        }
        /// <summary>
        /// Cloud storage takes no lock here; both Lock and Unlock succeed unless the user
        /// cancelled.
        /// </summary>
        public override bool Lock()
        {
            return !mActivityReporter.Cancel;
        }
        public override bool Unlock()
        {
            return !mActivityReporter.Cancel;
        }
        /// <summary>
        /// The new connection sits on the configured S3 address with no workspace attached,
        /// whatever uri is passed.
        /// </summary>
        public override IConnection CreateConnectionInstance(System.Uri uri)
        {
            IConnection c = new Connection();
            return c;
        }
        /// <summary>
        /// Ensures the bucket for the current ISO week exists, then stores the bucket and object
        /// URL in the workspace. In week 7 the bucket is "tdiweek7" and ServerURL is the S3
        /// address, "/tdiweek7/", the workspace ID, a dot and the workspace extension. Any
        /// exception from bucket creation is logged and returns false before the workspace is
        /// touched.
        /// </summary>
        public bool setServerInformation()
        {
            Logger.EnteringMethod();

            if (mWorkspace == null)
            {
                Logger.ExitingMethod("mWorkspace == null");
                return false;
            }

            mActivityReporter.Message = "Saying hello to the server";
            MelmeVex.ISODateTime dt = new MelmeVex.ISODateTime();
            int wk = dt.Week;
            string sType = "tdiweek" + wk.ToString();

            string bucketName = sType;
            string waypointServer = sAmazonURI + "/" + bucketName + "/" + mWorkspace.ID + "." + BaseConfiguration.WorkspaceFileExtension;

            try
            {
                sAmazon.EnsureBucketIsCreated(bucketName);
                mActivityReporter.Message = "Server says 'hello' back";
            }
            catch (System.Net.WebException wex)
            {
                Logger.LogException(wex);
                return false;
            }
            catch (System.Exception ex)
            {
                Logger.LogException(ex);
                return false;
            }
            mActivityReporter.Message = "Updating Workspace";
            // The transaction commits ServerType, ServerID and ServerURL together; ServerID
            // becomes the bucket that later gets and posts use.
            mWorkspace.OpenTransaction("Cloud.Connection.setServerID");
            mWorkspace.ServerType = ServerTypes.Cloud;
            mWorkspace.ServerID = bucketName;
            mWorkspace.ServerURL = waypointServer;
            mWorkspace.CommitTransaction();

            return true;
        }
        /// <summary>
        /// Fetches the stored workspace before editing, so the new member is merged into the latest
        /// remote state and posted back. A failed get returns before anything local changes, but a
        /// failed post leaves the local addition and merge in place.
        /// </summary>
        public override bool AddMember(Member member)
        {
            if (!base.AddMember(member))
            {
                return false;
            }

            mRequestor.ActivityReporter = mActivityReporter;
            mRequestor.BucketID = this.mWorkspace.ServerID;

            mActivityReporter.Steps = 5;
            mActivityReporter.AddStep("Initializing");

            mActivityReporter.AddStep("Retrieving Data");
            if (!mRequestor.Get())
                return false;

            mActivityReporter.Message = "Adding member";
            MembersController.AddMember(mWorkspace.Channel, member);
            ProjectController.AddMember(mWorkspace.Project, member);

            mActivityReporter.AddStep("Merging");
            mActivityReporter.Message = "Merging membership lists";
            // Merging after the local add keeps both the new member and any changes others posted
            // since the last sync.
            mWorkspace.Merge(mRequestor.IWorkspace);

            mActivityReporter.AddStep("Posting Data");
            if (!mRequestor.Post(mWorkspace))
                return false;

            return true;
        }
        /// <summary>
        /// Same get, edit, merge, post order as AddMember, removing the member by ID from channel
        /// and project, without progress steps.
        /// </summary>
        public override bool RemoveMember(Member member)
        {
            if (!base.RemoveMember(member))
            {
                return false;
            }

            mRequestor.ActivityReporter = mActivityReporter;
            mRequestor.BucketID = this.mWorkspace.ServerID;
            if (!mRequestor.Get())
                return false;

            MembersController.RemoveMember(mWorkspace.Channel, member.ID);
            ProjectController.Remove(mWorkspace.Project, member.ID);
            mWorkspace.Merge(mRequestor.IWorkspace);
            if (!mRequestor.Post(mWorkspace))
                return false;

            return true;
        }
        /// <summary>
        /// Assigns this week's bucket, then uploads the whole workspace there; once
        /// FireBeforePublish has fired, FireAfterPublish is raised on both success and failure.
        /// </summary>
        public override bool Publish(bool clearTaskList)
        {
            Logger.EnteringMethod();

            if (mWorkspace == null)
            {
                Logger.ExitingMethod(false);
                return false;
            }

            mRequestor.ActivityReporter = mActivityReporter;

            mActivityReporter.Steps = 5;
            mActivityReporter.AddStep("Initializing");
            // Must come before Post, because Post writes to the bucket named by the workspace's
            // ServerID, which this sets.
            if (!setServerInformation())
            {
                Logger.ExitingMethod("Error creating S3 bucket");
                Logger.ExitingMethod(false);
                return false;
            }

            mWorkspace.FireBeforePublish(this);
            
            if (!mRequestor.Post(mWorkspace))
            {
                mWorkspace.FireAfterPublish(this);
                Logger.ExitingMethod(false);
                return false;
            }

            mWorkspace.FireAfterPublish(this);
            Logger.ExitingMethod(true);
            return true;
        }
        /// <summary>
        /// Pointing the requestor at this workspace makes Get unpack the stored copy straight into
        /// it, not into a separate copy. The user is then checked against the loaded data, and
        /// every exit after FireBeforeSubscribe raises FireAfterSubscribe.
        /// </summary>
        public override bool Subscribe()
        {
            Logger.EnteringMethod();

            if (mWorkspace == null)
            {
                Logger.ExitingMethod(false);
                return false;
            }

            mRequestor.ActivityReporter = mActivityReporter;
            mRequestor.IWorkspace = mWorkspace;
            mRequestor.BucketID = mWorkspace.ServerID;

            mWorkspace.FireBeforeSubscribe(this);

            if (!mRequestor.Get())
            {
                mWorkspace.FireAfterSubscribe(this);
                Logger.ExitingMethod(false);
                return false;
            }

            if (!validateUserID(mWorkspace))
            {
                mWorkspace.FireAfterSubscribe(this);
                Logger.ExitingMethod(false);
                return false;
            }
            mWorkspace.FireAfterSubscribe(this);
            Logger.ExitingMethod(true);
            return true;
        }
        /// <summary>
        /// Downloads the stored copy into the requestor's workspace, checks users against that
        /// copy, merges it into the local workspace and posts the result.
        /// </summary>
        public override bool Synchronize()
        {
            Logger.EnteringMethod();

            if (mWorkspace == null)
            {
                Logger.ExitingMethod(false);
                return false;
            }

            mRequestor.ActivityReporter = mActivityReporter;
            mRequestor.BucketID = mWorkspace.ServerID;

            mActivityReporter.Steps = 9;
            mActivityReporter.AddStep("Initializing");

            mActivityReporter.AddStep("Retrieving Data");
            if (!mRequestor.Get())
            {
                Logger.ExitingMethod(false);
                return false;
            }

            mActivityReporter.AddStep("Validating Users");
            // Users are checked on the downloaded copy before merging; if the check fails, nothing
            // is merged or posted.
            if (!validateUserID(mRequestor.IWorkspace))
                return false;

            mActivityReporter.AddStep("Synchronizing");
            mActivityReporter.Message = "Synchronizing...";
            mWorkspace.FireBeforeSynchronize(this);
            mWorkspace.Merge(mRequestor.IWorkspace);
            mWorkspace.FireAfterSynchronize(this);

            mActivityReporter.AddStep("Posting Data");
            if (!mRequestor.Post(mWorkspace))
            {
                Logger.ExitingMethod(false);
                return false;
            }
            // The posted copy carries the overrides to the other users; this one keeps none after it.
            mWorkspace.Project.ClearOverrideIDs();

            mActivityReporter.AddStep("Complete!");
            mActivityReporter.Message = "Complete!";
            Logger.ExitingMethod(true);
            return true;
        }
        #endregion Cloud overrides
    }

	/// <summary>
	///  Interpret exceptions so we can report them in a consistent manner
	/// </summary>
	public class ErrorInterpreter
	{
		#region Protected interface
		/// <summary>
		/// Tests the IOException subtypes in turn; a missing directory and a missing file both give
		/// URINotFound, and any unlisted IOException gives UnknownError.
		/// </summary>
		static ValsaFen.Common.ErrorCodes InterpretIOException(System.IO.IOException ioex)
		{
			if(ioex is System.IO.DirectoryNotFoundException)
				return ValsaFen.Common.ErrorCodes.URINotFound;
			if(ioex is System.IO.EndOfStreamException)
				return ValsaFen.Common.ErrorCodes.ReceiveFailed;
			if(ioex is System.IO.FileLoadException)
				return ValsaFen.Common.ErrorCodes.ConnectionClosed;
			if(ioex is System.IO.FileNotFoundException)
				return ValsaFen.Common.ErrorCodes.URINotFound;
			if(ioex is System.IO.PathTooLongException)
				return ValsaFen.Common.ErrorCodes.UniqueToSystem;

			return ValsaFen.Common.ErrorCodes.UnknownError;
		}
		static ValsaFen.Common.ErrorCodes InterpretSystemException(System.Exception sysex)
		{
			return ValsaFen.Common.ErrorCodes.SystemException;
		}
		#endregion

		#region Interface
		/// <summary>
		/// The overload is chosen by the argument's static type at compile time, so an IOException
		/// held in a System.Exception variable reaches the other overload and yields
		/// SystemException.
		/// </summary>
		public static ValsaFen.Common.ErrorCodes InterpretException(System.IO.IOException ioex)
		{
			return InterpretIOException(ioex);
		}
		public static ValsaFen.Common.ErrorCodes InterpretException(System.Exception sysex)
		{
			return InterpretSystemException(sysex);
		}
		#endregion Interface

		/// <summary>
		/// Protected, so outside code uses the class only through its static methods.
		/// </summary>
		protected ErrorInterpreter()
		{
		}
	}

}//end of namespace
