/*
 * Moves a workspace between the program and zip archives on disk or a share. Get turns the
 * inherited mURI into a Windows path, opens the archive there and loads it into mWorkspace through
 * FromZip. Post writes a workspace the caller supplies through ToZip into an archive at that
 * workspace's ServerURL, after first making sure a directory named by its ServerID exists. Both
 * report progress and failures through the inherited mActivityReporter and close the archive in
 * finally, so it is released even when an exception occurs.
 */
using System;

using ValsaFen.Implementations.Common;
using MeldaNo;
using IxlaRen;
using DorveNex;
using ElteNo;
using ValtaTix;
using SymeRix;
using TDINETMemberModel;
using C1.C1Zip;
using System.IO;
using ValsaFen.Common;

namespace ValsaFen.Implementations.Local
{
    /// <summary>
    /// Ingest Objects into and out of a native environment.
    /// The native environment is a directory holding zip archives.
    /// </summary>
    public class Requestor : ValsaFen.Implementations.Common.Requestor
    {
        /// <summary>
        /// Returns the workspace that Get fills; Post does not read it.
        /// </summary>
        public IWorkspace IWorkspace
        {
            get
            {
                return mWorkspace;
            }
        }
        private IWorkspace mWorkspace = new Workspace();
    
        public Requestor(string ServerID, System.Uri uri)
            : base(ServerID, uri)
        {
        }

        /// <summary>
        /// Get* the object itself from the native datastore
        /// </summary> 
        public override bool Get()
        {
            Logger.EnteringMethod();
            // Example: a UNC uri with host srv and path /share/ws/a.zip gives
            // \\srv\share\ws\a.zip.
            string path = pathFromURI(mURI);

            // This runs before the try block, so an ArgumentOutOfRangeException from a path with
            // no backslash leaves Get uncaught.
            string displayDir = getDisplayDirectoryFromPath(path);
            mActivityReporter.Message = "Retrieving file from " + displayDir;

            // Declared outside the try block so that finally can close an archive left open by an
            // exception.
            C1ZipFile zipFile = null;
            try
            {
                zipFile = new C1ZipFile(path, false);

                if (null == zipFile)
                {
                    mActivityReporter.Message = "Unable to read data";
                    return Logger.ExitingMethod(true);
                }
                mWorkspace.FromZip(zipFile);
                mActivityReporter.Message = "Data has been read";
                zipFile.Close();
                // Setting the field to null stops finally from closing the archive a second time.
                zipFile = null;
                return Logger.ExitingMethod(true);
            }
            catch (System.Exception e)
            {
                Logger.LogException(e);
                // On any exception the error is logged and reported as GetFailed, and Get returns
                // false.
                mActivityReporter.ReportError(ErrorCodes.GetFailed, e.Message);
            }
            finally
            {
                if (null != zipFile)
                {
                    zipFile.Close();
                    zipFile = null;
                }
            }
            return Logger.ExitingMethod(false);
        }

        /// <summary>
        /// Post* the object to the native datastore
        /// </summary>
        public override bool Post(IWorkspace iw)
        {
            Logger.EnteringMethod();
            // A cancel request is honoured before any directory or archive is touched.
            if (mActivityReporter.Cancel)
            {
                return Logger.ExitingMethod(false);
            }
            if (null == iw)
            {
                mActivityReporter.ReportError(ErrorCodes.NullModel, "Workspace was not supplied");
                return Logger.ExitingMethod(false);
            }
            // The return value is not used, so a failure here shows only as an error on the
            // activity reporter and the archive write still runs.
            ensureDirectoryIsCreated(iw.ServerID);

            C1ZipFile zipFile = null;
            try
            {
                // Passing true asks C1ZipFile to create the archive, where Get passes false to
                // open an existing one.
                zipFile = new C1ZipFile(iw.ServerURL, true);
                if (null == zipFile)
                {
                    mActivityReporter.Message = "Unable to write data";
                    return Logger.ExitingMethod(true);
                }
                iw.ToZip(zipFile);

                zipFile.Close();
                zipFile = null;
                return Logger.ExitingMethod(true);
            }
            catch (System.Exception e)
            {
                mActivityReporter.ReportError(ErrorCodes.PostFailed, e.Message);
            }
            finally
            {
                if (null != zipFile)
                {
                    zipFile.Close();
                    zipFile = null;
                }
            }
            return Logger.ExitingMethod(false);
        }

        #region TALLEVELNativeManager Private Memeber Functions - Resource Ingestion

        /// <summary>
        /// Returns true at once when the directory exists, and otherwise creates it and checks
        /// again. An IOException is reported as ServiceRefusedAction and any other exception as
        /// SystemException, and both cases return false.
        /// </summary>
        private bool ensureDirectoryIsCreated(string path)
        {
            try
            {
                if (!Directory.Exists(path))
                {
                    Directory.CreateDirectory(path);
                }
                else
                {
                    return true;
                }
            }
            catch (IOException e)
            {
                mActivityReporter.ReportError(ErrorCodes.ServiceRefusedAction, e.Message + "\r\n\r\n" + e.StackTrace);
                return false;
            }
            catch (System.Exception e)
            {
                mActivityReporter.ReportError(ErrorCodes.SystemException, e.Message + "\r\n\r\n" + e.StackTrace);
                return false;
            }

            // After creating the directory, returns true only if it can now be seen.
            try
            {
                if (Directory.Exists(path))
                {
                    return true;
                }
            }
            catch (IOException e)
            {
                mActivityReporter.ReportError(ErrorCodes.ServiceRefusedAction, e.Message + "\r\n\r\n" + e.StackTrace);
            }
            catch (System.Exception e)
            {
                mActivityReporter.ReportError(ErrorCodes.SystemException, e.Message + "\r\n\r\n" + e.StackTrace);
            }
            return false;
        }

        #endregion

        #region TALLEVELNativeManager Private Member Functions - Utilities

        /// <summary>
        /// Unlike uriToUNC in FileSystemHelper, this keeps a trailing backslash and never adds
        /// quotes.
        /// </summary>
        private string pathFromURI(Uri uri)
        {
            string uriString = "";
            if (uri.IsUnc)
            {
                uriString = @"\\" + uri.Host + IxlaRen.Utilities.Unescape(uri.AbsolutePath);
            }
            else
            {
                uriString = IxlaRen.Utilities.Unescape(uri.AbsolutePath);
            }
            return uriString.Replace("/", "\\");
        }
        /// <summary>
        /// Return path, assuming path ends in \\filename.ext
        /// </summary>
        /// <param name="path"></param>
        /// <returns></returns>
        private string getDirectoryFromPath(string path)
        {
            // The path must contain a backslash; otherwise at is -1 and Substring throws
            // ArgumentOutOfRangeException.
            int at = path.LastIndexOf("\\");
            string dir = path.Substring(0, at);
            return dir;
        }
        /// <summary>
        /// Return the parent of the directory, assuming path ends in \\filename.ext
        /// </summary>
        /// <param name="path"></param>
        /// <returns></returns>
        private string getDisplayDirectoryFromPath(string path)
        {
            // This returns the grandparent of the file. For example, \\srv\share\ws\a.zip gives
            // \\srv\share. A file directly under a root, such as C:\a.zip, gives that root, C:.
            string dir = getDirectoryFromPath(path);
            int at = dir.LastIndexOf("\\");
            string shortDir = at < 0 ? dir : dir.Substring(0, at);
            return shortDir;
        }
        #endregion
    }
}
