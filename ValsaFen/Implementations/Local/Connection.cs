/*
 * Keeps a workspace in a shared folder reached through a UNC URI, using a lock file in that folder
 * so that only one client at a time reads or rewrites the shared data. Publish writes the
 * workspace as a zip archive into the folder. Subscribe reads that archive back under the lock.
 * Synchronize, AddMember and RemoveMember use the Requestor to fetch the shared copy, merge it
 * into the local workspace and post the result back. The member and sync methods call Lock before
 * touching shared data and Unlock after posting, and the folder and store paths are both derived
 * from mURI.
 */
using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Web;
using System.Diagnostics;
using System.Threading;
using DorveNex;
using SymeRix;
using TDINETMemberModel;
using DrataVia;
using ValtaTix;
using GaldaBex;
using IxlaRen;
using Utilities = IxlaRen.Utilities;
using ValsaFen.Interfaces;
using ValsaFen.Common;
using ValsaFen.Implementations.Common;
using CymeRo;
using MeldaNo;
using C1.C1Zip;

namespace ValsaFen.Implementations.Local
{
	/// <summary>
    /// Connection handles connections to a local file system
	/// Connection links and separate a IWorkspace from an external communication facility
	/// </summary>
    public class Connection : ValsaFen.Implementations.Common.Connection
    {
        /// <summary>
        /// Time to wait between lock attempts; Lock makes at most five attempts, so it can wait up
        /// to about 12.5 seconds.
        /// </summary>
        const int cSleepWait = 2500; // 2.5 seconds between lock attempts
        const string cLockFile = "lock.txt";

        /// <summary>
        /// Set by writeLockFile when access to the lock file is denied, so that Lock stops retrying
        /// at once.
        /// </summary>
        bool mAmNotAuthorized = false;

        /// <summary>
        /// Fetches and posts the shared workspace copy; Publish points its URI at the store file.
        /// </summary>
        Requestor mRequestor;

        public string FileStore
        {
            get
            {
                // The file name is the workspace ID plus the configured extension; with no
                // workspace a placeholder name is returned.
                if (mWorkspace != null)
                {
                    return mWorkspace.ID + "." + BaseConfiguration.WorkspaceFileExtension;
                }
                return "dev.null";
            }
        }

        public string LocalWorkgroupDirectory
        {
            get 
            {
                string retVal = pathFromURI(mURI);
                // Ensures a trailing backslash so that file names can be appended directly, as
                // LocalWorkgroupStore and Lock do.
                if (!retVal.EndsWith(@"\")) retVal += @"\";
                return retVal;
            }
        }
        public string LocalWorkgroupStore
        {
            get
            {
                string retVal = LocalWorkgroupDirectory + FileStore; 
                return retVal;
            }
        }

        public Connection(IWorkspace iw) : base(iw)
        {
            mServerType = ServerTypes.LocalNetwork;
            if(iw.HasServerURL)
            {   
                // Without a server URL the requestor starts with a null URI; Publish sets it
                // later.
                mRequestor = new Requestor(iw.ServerID, new Uri(iw.ServerURL));
            } else
            {
                mRequestor = new Requestor(iw.ServerID, null);
            }
        }

        protected override void MyDispose()
        {
            base.MyDispose();
        }

        public override string EnsureStringForService(string s)
        {
            // Only the first s.Length characters are copied into the string, so the extra array
            // slot never appears; a null s throws.
            char [] cs = new char[s.Length + 1];
            for(int i = 0; i < s.Length; i++)
            {   
                // Each character that Windows forbids in file names is replaced by an underscore,
                // so "a:b/c" becomes "a_b_c".
                if(s[i] == '\\')         { cs[i] = '_';}
                else if(s[i] == '/')      { cs[i] = '_';}
                else if(s[i] == ':')      { cs[i] = '_';}
                else if(s[i] == '*')      { cs[i] = '_';}
                else if(s[i] == '?')      { cs[i] = '_';}
                else if(s[i] == '"')      { cs[i] = '_';}
                else if(s[i] == '<')      { cs[i] = '_';}
                else if(s[i] == '>')      { cs[i] = '_';}
                else if(s[i] == '|')      { cs[i] = '_';}
                else                      { cs[i] = s[i];}
            }
            return new String(cs, 0, s.Length);
        }

        private void validate()
        {

            Logger.EnteringMethod();
            
            // Normalises separators first, so the checks below always see forward slashes.
            mURI = Utilities.SlashesForward(mURI);

            // sometimes the file path is put into the uri as if it is a file, so chop off a segment
            string path = mURI.AbsolutePath;
            // If the URI names an existing file, it is trimmed to that file's folder.
            if (System.IO.File.Exists(path))
            {
                mURI = Utilities.ChopLastSegment(mURI);
            }

            // if the uri is intended for a path, it must end with a "/"
            if (!mURI.AbsoluteUri.EndsWith(Utilities.SlashForwardChar)) mURI = new Uri(mURI.AbsoluteUri + Utilities.SlashForwardChar);

            Logger.ExitingMethod();
        }

        /// <summary>
        /// Drops the last two forward-slash segments and turns the rest into backslashes: "a/b/c/d"
        /// becomes "a" and "b" joined by a backslash; with fewer than two slashes Substring throws
        /// ArgumentOutOfRangeException.
        /// </summary>
        private string getPathForConnection(string path)
        {
            string retStr = "";

            int idx = path.LastIndexOf(Utilities.SlashForwardChar);
            string pStr = path.Substring(0, idx);
            idx = pStr.LastIndexOf(Utilities.SlashForwardChar);
            retStr = pStr.Substring(0, idx);
            retStr = retStr.Replace(Utilities.SlashForwardChar, Utilities.SlashBackChar);
            return retStr;
        }

        private void createTemporaryCredentials(string name, string password, string domain)
        {
            Logger.EnteringMethod();
            NetworkCredential nc = new NetworkCredential(name, password, domain);
            // The credential is kept per URI in the shared table and also set as the current
            // Credentials.
            sCredentialsHashtable[mURI] = nc;
            Credentials = nc;
            Logger.ExitingMethod();
        }
        private string pathFromURI(Uri uri)
        {
            // Rebuilds a UNC-style path from the host and the unescaped path, because AbsolutePath
            // alone omits the server name.
            string path = "//" + uri.Host + Utilities.Unescape(uri.AbsolutePath);
            path = path.Replace(@"/", Utilities.SlashBackChar);
            // Everything from the last backslash on is cut off, so a path with a trailing
            // separator loses only that separator and one ending in a file name loses the name; a
            // backslash at index 0 alone is left alone.
            int li = path.LastIndexOf(@"\");
            if (li > 0)
            {
                return path.Substring(0, li);
            }
            return path;
        }
        public override bool Connect(Uri uri)
        {
            // A null or non-UNC URI is refused; mURI is still replaced in the non-UNC case.
            if (uri == null) return false;
            mURI = uri;
            if (!mURI.IsUnc) return false;
            string path = pathFromURI(mURI);
            // An existing folder counts as connected; otherwise the folder is created and any
            // error is reported as a connection failure.
            if (Directory.Exists(path)) return true;
            try
            {
                DirectoryInfo dirInfo = Directory.CreateDirectory(path);
                return dirInfo.Exists;
            }
            catch(System.Exception ex)
            {
                mActivityReporter.ReportError(ErrorCodes.ConnectionFailed, ex.Message);
                Logger.LogException(ex);
                return false;
            }
        } // Connect

        /// <summary>
        /// Returns true when this caller now holds the lock file, either because it created it or
        /// because the existing file was stale.
        /// </summary>
        private bool writeLockFile(string fileName)
        {
            FileStream fs = null;
            mAmNotAuthorized = false;

            // try to create the file
            try
            {
				// CreateNew fails if the file already exists, which is how a lock held by another
				// client is detected; that failure is logged and falls through to the age check.
				fs = new FileStream(fileName, FileMode.CreateNew, FileAccess.Write);
				return true;
            }
            catch(System.UnauthorizedAccessException)
            {
                // Access denied cannot be solved by waiting, so the flag tells Lock to give up.
                mAmNotAuthorized = true;
                return false;
            }
            catch(System.Exception ex)
            {
                Logger.LogException(ex);
            }
            finally
            {
                if (fs != null) fs.Close();
            }

            // see if resident file is more than x minutes old, if so, lock it
            FileInfo fi = null;
            try
            {
                fi = new FileInfo(fileName);
                TimeSpan timeDiff = DateTime.UtcNow - fi.CreationTimeUtc;
                // A lock file created more than three minutes ago is treated as abandoned and
                // taken over by overwriting it.
                if (timeDiff.TotalMinutes > 3)
                {
					fs = new FileStream(fileName, FileMode.Create, FileAccess.Write);
					return true;
                }
                return false;
            }
            catch(System.Exception ex)
            {
                mActivityReporter.ReportError(ErrorCodes.LockFailed, ex.Message + Utilities.CarriageReturnLineFeed + Utilities.CarriageReturnLineFeed + ex.StackTrace);
				return false;
            }
            finally
            {
				if (fs != null) fs.Close();
            }
        } // writeLockFile

        /// <summary>
        /// Locks the connection to allow exclusive changes
        /// </summary>
        /// <returns>true if lock was established</returns>
        public override bool Lock()
        {
            if (mActivityReporter.Cancel) return false;
            mActivityReporter.Message = "Locking data for synchronization...";
            string fileName = LocalWorkgroupDirectory + cLockFile;
            int retryCount = 0;

            // Up to five attempts with cSleepWait between them; stops early on success, denied
            // access or after the first attempt.
            while (retryCount < 5)
            {
                if (writeLockFile(fileName))
                {
                    return true;
                }
                if (mAmNotAuthorized)
                {
                    return false;
                }
                mActivityReporter.Message = CloudWorkGroupConfiguration.CloudErrorLockFailedRetrying;

                ++retryCount;
                Thread.Sleep(cSleepWait);
            }
            // Reached only after all five attempts, when retryCount is 5, so this returns false.
            return (retryCount < 5);
        } // Lock

        /// <summary>
        /// unlock the connection
        /// </summary>
        /// <returns></returns>
        public override bool Unlock()
        {
            // A cancelled operation leaves the lock file in place and reports failure.
            if (mActivityReporter.Cancel) return false;
            mActivityReporter.Message = "Unlocking data...";
            string fileName = LocalWorkgroupDirectory + cLockFile;
            try
            {
                // Deleting the lock file releases the lock; File.Delete does not throw when the
                // file is already gone, so that case returns true.
                System.IO.File.Delete(fileName);
                return true;
            }
            catch (System.Exception ex)
            {
                mActivityReporter.ReportError(ErrorCodes.SystemException, ex.Message + Utilities.CarriageReturnLineFeed +
                    Utilities.CarriageReturnLineFeed + ex.StackTrace);

                return false;
            }
        } // Unlock

        /// <summary>
        /// we do not want this one
        /// </summary>
        /// <param name="uri"></param>
        /// <returns></returns>
        public override bool Login(Uri uri)
        {
            return false;
        } // Login

        private bool createWorkspace(Uri uri)
        {
            if (mActivityReporter.Cancel) return false;
            try
            {
                // Creates the shared folder; CreateDirectory succeeds when the folder already
                // exists.
                DirectoryInfo dir = Directory.CreateDirectory(LocalWorkgroupDirectory);
                return dir.Exists;
            }
            catch (System.Exception ex)
            {
                Logger.LogException(ex);
                mActivityReporter.ReportError(ErrorCodes.SystemException, ex.Message);
                return false;
            }
        } // createWorkspace

        public override bool TestConnection()
        {
            if (mActivityReporter.Cancel) return false;
            mActivityReporter.Message = "Testing Connection";
            try
            {
                // The folder is checked before the store file so the message names the first piece
                // missing.
                if (!Directory.Exists(LocalWorkgroupDirectory))
                {
                    mActivityReporter.Message = "Directory not found: " + LocalWorkgroupDirectory;
                    return false;
                }
                mActivityReporter.Message = "Directory Found";
                if (!System.IO.File.Exists(LocalWorkgroupStore))
                {
                    mActivityReporter.Message = "Data not found: " + LocalWorkgroupStore;
                    return false;
                }
                mActivityReporter.Message = "Data Found";
            }
            catch (System.Exception ex)
            {
                Logger.LogException(ex);
                mActivityReporter.ReportError(ErrorCodes.SystemException, ex.Message);
                return false;
            }
            return true;
        } // TestConnection

		/// <summary>
		/// Create the workspace at this connection
		/// Must Lock this connection before calling this method
		/// </summary>
		/// <returns></returns>
		public override IConnection CreateWorkspace(string displayName, string description)
		{
			// The base call's result is ignored and this connection returns null whether or not
			// the work was cancelled.
			base.CreateWorkspace(displayName, description);
			if (mActivityReporter.Cancel) return null;
			return null;
		}

		/// <summary>
		/// add a member to the resident file
		/// </summary>
		/// <param name="member"></param>
		/// <returns></returns>
		public override bool AddMember(Member member)
		{
			// The order is base checks, lock, fetch shared copy, change the local channel and
			// project, merge the fetched copy, post, unlock; any failing step returns false at
			// once.
			if(!base.AddMember(member)) return false;
			if (!Lock()) return false;
			if (!mRequestor.Get()) return false;

			MembersController.AddMember(mWorkspace.Channel, member);
			ProjectController.AddMember(mWorkspace.Project, member);

			// The fetched shared workspace is merged in after the local change so that edits made
			// by others are kept in what gets posted.
			mWorkspace.Merge(mRequestor.IWorkspace);
			if (!mRequestor.Post(mWorkspace)) return false;
			if (!Unlock()) return false;
			return true;
		}

		/// <summary>
		/// remove a member from the resident file
		/// </summary>
		/// <param name="member"></param>
		/// <returns></returns>
		public override bool RemoveMember(Member member)
		{
			if(!base.RemoveMember(member)) return false;
			if (!Lock()) return false;
			if (!mRequestor.Get()) return false;
			// Removes the member by ID from both the channel and the project before merging and
			// posting, as in AddMember.
			MembersController.RemoveMember(mWorkspace.Channel, member.ID);
			ProjectController.Remove(mWorkspace.Project, member.ID);
			mWorkspace.Merge(mRequestor.IWorkspace);
			if (!mRequestor.Post(mWorkspace)) return false;
			if (!Unlock()) return false;
			return true;
		}

		/// <summary>
		/// Copy workspace's data to this connection
		/// </summary>
		/// <returns></returns>
        public override bool Publish(bool clearTaskList)
        {
            Logger.EnteringMethod();

            if (mWorkspace == null)
            {
                Logger.ExitingMethod("mWorkspace == null >>> Exiting Early");
                return Logger.ExitingMethod(false);
            }

            // Publish runs through six progress steps; unlike Subscribe and Synchronize it does
            // not take the lock.
            mActivityReporter.Steps = 6;
            mActivityReporter.AddStep("Initializing");

            mActivityReporter.Message = "Initializing";

            DirectoryInfo dirInfo = Directory.CreateDirectory(LocalWorkgroupDirectory);

            if (!dirInfo.Exists)
            {
                mActivityReporter.Message = "Could not created shared directory: " + LocalWorkgroupDirectory;
                return Logger.ExitingMethod(false);
            }

            mActivityReporter.AddStep("Updating Connection");
            mActivityReporter.Message = "Updating Workspace connection information";

            // The workspace records the folder as its server ID and the store file as its URL;
            // DeleteWorkspace later deletes the folder named by ServerID.
            mWorkspace.ServerType = ServerTypes.LocalNetwork;
            mWorkspace.ServerID = LocalWorkgroupDirectory;
            mWorkspace.ServerURL = LocalWorkgroupStore;

            C1ZipFile zipFile = null;

            mWorkspace.FireBeforePublish(this);

            try
            {
                mActivityReporter.AddStep("Posting Data");
                mActivityReporter.Message = "Started posting data";
                // The whole workspace is written as a zip archive at the store path.
                zipFile = new C1ZipFile(LocalWorkgroupStore, true);
                mWorkspace.ToZip(zipFile);

                zipFile.Close();

                // Cleared after closing so that the finally block does not close the archive a
                // second time.
                zipFile = null;
                mActivityReporter.Message = "Finished posting data";
            }
            catch (System.Exception ex)
            {
                mActivityReporter.Message = ex.Message;
                Logger.LogException(ex);
                return Logger.ExitingMethod(false);
            }
            finally
            {
                if (zipFile != null)
                {
                    zipFile.Close();
                    zipFile = null;
                }
            }

			mWorkspace.FireAfterPublish(this);

            // Later Get and Post calls by the requestor go to the file just written.
            mRequestor.URI = new Uri(mWorkspace.ServerURL);

            mActivityReporter.AddStep("Completed!");
            mActivityReporter.Message = "Completed!";
            return Logger.ExitingMethod(true);
        } // Publish

		/// <summary>
		/// Copy the connection's data to the workspace
		/// </summary>
		/// <returns></returns>
        public override bool Subscribe()
        {
            Logger.EnteringMethod();

            if (mWorkspace == null) return Logger.ExitingMethod(false);

            // Seven progress steps: initialise, lock, read, unlock, validate, then complete.
            mActivityReporter.Steps = 7;
            mActivityReporter.AddStep("Initializing");

            // The store file must already exist; Subscribe does not create it.
            if (!System.IO.File.Exists(LocalWorkgroupStore))
            {
                mActivityReporter.Message = "IntelliGantt data file does not exist: " + LocalWorkgroupStore;
                Logger.LogError("LocalWorkgroupStore: " + LocalWorkgroupStore + " was not found for workspace " + ID);
                return Logger.ExitingMethod(false);
            }
            mActivityReporter.AddStep("Locking Data");
            if(!Lock()) return Logger.ExitingMethod(false);

            C1ZipFile zipFile = null;

            mWorkspace.FireBeforeSubscribe(this);

            try
            {
                mActivityReporter.AddStep("Reading Data");
                mActivityReporter.Message = "Retrieving project data";
                zipFile = new C1ZipFile(LocalWorkgroupStore);
                // The local workspace is loaded from the archive while the lock is held.
                mWorkspace.FromZip(zipFile);
                zipFile.Close();
                mActivityReporter.Message = "Project data retrieved";
            }
            catch (System.Exception ex)
            {
                mActivityReporter.Message = ex.Message;
                return Logger.ExitingMethod(false);
            }

			mWorkspace.FireAfterSubscribe(this);

            mActivityReporter.AddStep("Unlocking");

            if(!Unlock()) return Logger.ExitingMethod(false);

            mActivityReporter.AddStep("Validating");

            // The user check runs after unlocking, against the loaded workspace; a failure here
            // leaves the data loaded but returns false.
            if (!validateUserID(mWorkspace)) return Logger.ExitingMethod(false);

            mActivityReporter.Message = "Computing updates";
            // Derived values are recomputed only after the load and user check succeed.
            mWorkspace.ComputeAll();

            mActivityReporter.AddStep("Completed!");
            mActivityReporter.Message = "Completed!";
            return Logger.ExitingMethod(true);
        } // Subscribe

        public override bool Synchronize()
        {
            Logger.EnteringMethod();
            mActivityReporter.Steps = 9;
            mActivityReporter.AddStep("Initializing");

            if(mRequestor == null) return Logger.ExitingMethod(false);
            // The requestor reports its progress through this connection's reporter.
            mRequestor.ActivityReporter = mActivityReporter;

            if(!base.Synchronize()) return Logger.ExitingMethod(false);

            // lock the connection
            mActivityReporter.AddStep("Locking");
            if (!Lock()) return Logger.ExitingMethod(false);

            // Get the connection 
            mActivityReporter.AddStep("Retrieving");
            if (!mRequestor.Get()) return Logger.ExitingMethod(false);

            mActivityReporter.AddStep("Validating User");
            // The user is checked against the fetched shared copy before anything is merged into
            // the local workspace.
            if (!validateUserID(mRequestor.IWorkspace)) return Logger.ExitingMethod(false);

            // merge connection's workspace into this workspace 
            mActivityReporter.AddStep("Synchronizing");
            mActivityReporter.Message = "Synchronizing";

			mWorkspace.FireBeforeSynchronize(this);

            // The shared copy is merged into the local workspace, then the project is recomputed
            // before posting so the posted copy carries computed values.
            mWorkspace.Merge(mRequestor.IWorkspace);

            // compute changes
            mWorkspace.Project.ComputeAll();

			mWorkspace.FireAfterSynchronize(this);

            // Post back to connection
            mActivityReporter.AddStep("Posting Update");
            if (!mRequestor.Post(mWorkspace)) return Logger.ExitingMethod(false);
            // The posted copy carries the overrides to the other users; this one keeps none after it.
            mWorkspace.Project.ClearOverrideIDs();

            // unlock the connection
            mActivityReporter.AddStep("Unlocking");
            // The Unlock result is not checked, so Synchronize returns true once the post has
            // succeeded.
            Unlock();

            mActivityReporter.Message = "Computing updated project values...";

            mActivityReporter.Message = "Complete";
            mActivityReporter.AddStep("Complete!");
            return Logger.ExitingMethod(true);
        } // method Synchronize

		/// <summary>
		/// Delete all tasks used in the project model
		/// </summary>
		/// <returns></returns>
        public override bool DeleteTasks()
        {
            Logger.EnteringMethod();
            if (!base.DeleteTasks()) return Logger.ExitingMethod(false);

            // Clearing inside a named transaction groups the removal of all tasks as one committed
            // change.
            mWorkspace.Project.OpenTransaction("DeleteTasks");
            mWorkspace.Project.Clear();
            mWorkspace.Project.CommitTransaction();

            return Logger.ExitingMethod(true);
        } // DeleteTasks

		/// <summary>
		/// Deleting the project is not supported for this connection
		/// </summary>
		/// <returns></returns>
        public override bool DeleteProject()
        {
			// Always false; nothing is deleted.
			return false;
        } // DeleteProject

		/// <summary>
		/// Delete the Workspace, all it's contents, and clear the connection
		/// </summary>
		/// <returns></returns>
        public override bool DeleteWorkspace()
        {
			Logger.EnteringMethod();
			// Base checks run first; the folder is deleted only if they pass, and a failure is
			// reported as a delete-file error.
			if (!base.DeleteWorkspace()) return Logger.ExitingMethod(false);

			try
			{
				// ServerID is the folder the workspace was published to; the recursive delete
				// removes everything under it.
				Directory.Delete(mWorkspace.ServerID, true);
				return Logger.ExitingMethod(true);
			}
			catch(System.Exception ex)
			{
				mActivityReporter.ReportError(ErrorCodes.DeleteFileFailed, ex.Message);
				return Logger.ExitingMethod(false);
			}
        } // DeleteWorkspace
    } // class Connection
} // namespace
