/*
 * Moves a workspace to and from cloud storage through a shared S3 client. Get first checks a
 * suspension bucket, then downloads the workspace object, decrypts it, reads it as a zip and loads
 * it into the IWorkspace held here. Post does the reverse: it zips to a local file, encrypts the
 * bytes and puts them as an object. Both retry up to four times with a pause between attempts. The
 * metadata of the last downloaded object stays in mCurrentFile and supplies the post and byte
 * counters written by the next upload, so counts carry on from the most recent Get.
 */
using System;
using System.IO;
using System.Security.Cryptography;
using System.Xml.Serialization;
using System.Threading;

using C1.C1Zip;

using IxlaRen;
using DorveNex;

using ValsaFen.Common;
using GaldaBex;
using MeldaNo;
using MelmeVex;
using ValsaFen.Interfaces;
using ValsaFen.Implementations.Common;
using ValsaFen.Implementations.Common.WSDLProxies;
using ElteNo;

namespace ValsaFen.Implementations.Cloud
{
    public class Requestor : ValsaFen.Implementations.Common.Requestor
    {
        /// <summary>
        /// One S3 client shared by every instance, created by the static constructor.
        /// </summary>
        static S3 sAmazon;
        /// <summary>
        /// Pause in milliseconds between the retries of Get and Post.
        /// </summary>
        private const int sSleepWait = 2500;
        protected const string s_lockFileName = "lock.txt";
        protected const string s_sharedDocumentsFolder = "Shared%20Documents";
        protected const string s_brinetixFolder = "BrineTix";
        protected const string s_suspendedBucket = "suspendedUserIDs";
        /// <summary>
        /// Static, so it is shared by all requestors; Get sets it whenever the suspension check
        /// completes.
        /// </summary>
        static bool sCheckedSuspended;
        static bool sIsSuspended;

        static Requestor()
        {
            sAmazon = new S3(MelmeVex.Utilities.AppID, MelmeVex.Utilities.VersionID);
        }

        #region Member Variables
        /// <summary>
        /// Result of the most recent download. getMetadataEntry reads the counters from it, and it
        /// becomes null when GetObject returns none.
        /// </summary>
        GetObjectResult mCurrentFile = new GetObjectResult();
        /// <summary>
        /// Target of unpackageData; Get loads into whatever object this holds, which is the
        /// caller's own workspace when set through IWorkspace.
        /// </summary>
        DorveNex.IWorkspace mWorkspace = new Workspace();
        /// <summary>
        /// Bucket that Get downloads from; Post uses the posted workspace's ServerID instead.
        /// </summary>
        string mBucketID = "";
        #endregion 

        #region Public Interface
        /// <summary>
        /// constructor 
        /// </summary>
        /// <param name="serverID"></param>
        /// <param name="uri"></param>
        public Requestor(string serverID, System.Uri uri):base(serverID, uri)
        {
        }
        public DorveNex.IWorkspace IWorkspace 
        {
            get { return mWorkspace; }
            set { mWorkspace = value; }
        }
        public string BucketID 
        {
            get { return mBucketID; }
            set { mBucketID = value; }
        }
        #endregion Public Interface

        #region Protected Interface
        protected string getLicenseID()
        {
            return "";
        }
        public string FileName
        {
            get
            {
                string sFileName = this.ServerID + "." + GaldaBex.BaseConfiguration.WorkspaceFileExtension;
                return sFileName;
            }
        }
        /// <summary>
        /// LocalDataDirectory followed by ServerID and a backslash; ServerID "abc" gives
        /// LocalDataDirectory + "abc\".
        /// </summary>
        public string LocalDataPath
        {
            get
            {
                string s = GaldaBex.BaseConfiguration.LocalDataDirectory;
                s += this.ServerID + "\\";
                return s;
            }
        }
        /// <summary>
        /// The zip that packageData writes; ServerID "abc" gives LocalDataDirectory +
        /// "abc\abc.zip".
        /// </summary>
        public string LocalDataFile
        {
            get
            {
                string s = this.LocalDataPath;
                s += this.ServerID + ".zip";
                return s;
            }
        }
        public string LockFileName
        {
            get
            {
                string s = this.ServerID + s_lockFileName;
                return s;
            }
        }

        /// <summary>
        /// Fetches the object named workspaceID plus the workspace extension and records the result
        /// in mCurrentFile. A null result or any exception returns null, which Get counts as a
        /// failed attempt; each exception is also reported as GetFailed.
        /// </summary>
        private byte[] downloadS3Data(string bucketID, string workspaceID)
        {
            try
            {
                string extension = GaldaBex.BaseConfiguration.WorkspaceFileExtension;
                string fileName = workspaceID + "." + extension;
                mCurrentFile = sAmazon.GetObject(bucketID, fileName);

                if (mCurrentFile != null)
                {
                    return mCurrentFile.Data;
                }
                else
                {
                    return null;
                }
            }
            catch (System.Exception ex)
            {
                mActivityReporter.ReportError(ValsaFen.Common.ErrorCodes.GetFailed, ex.Message);
                return null;
            }
        }
        /// <summary>
        /// Treats the account as suspended when the suspension bucket holds an object named
        /// getLicenseID plus ".txt"; only a null GetObject result counts as not suspended, and S3
        /// exceptions propagate to Get.
        /// </summary>
        private bool isSuspended()
        {
            bool suspended = true;
            sAmazon.EnsureBucketIsCreated(s_suspendedBucket);
            string licID = getLicenseID();
            licID += ".txt";
            GetObjectResult res = sAmazon.GetObject(s_suspendedBucket, licID);

            if (res == null)
                suspended = false;
            return suspended;
        }
        /// <summary>
        /// Writes the workspace as a zip to LocalDataFile, reads that file back and returns its
        /// bytes encrypted with the application's key pair. A null workspace or any exception
        /// returns null, which makes s3PostData fail that attempt. The finally block closes the zip
        /// only when an exception left it open.
        /// </summary>
        private byte[] packageData(IWorkspace iw)
        {
            Logger.EnteringMethod();

            if (iw == null)
            {
                Logger.ExitingMethod("mWorkspace == null >>> Exiting Early");
                return null;
            }

            C1ZipFile zip = null;
            try
            {
                mActivityReporter.Message = "Packaging project";

                // CreateDirectory succeeds when the folder already exists, so repeated posts reuse
                // the same folder and overwrite the same zip.
                Directory.CreateDirectory(this.LocalDataPath);
                //lets zip/encrypt/send
                zip = new C1ZipFile(this.LocalDataFile, true);
                iw.ToZip(zip);
                zip.Close();
                zip = null;

                String IntV = MelmeVex.Utilities.IntV;
                String IntVK = MelmeVex.Utilities.IntVK;

                byte[] decryptedData = File.ReadAllBytes(this.LocalDataFile);
                byte[] encryptedData = MeldaNo.Utils.Encrypt(decryptedData, IntV, IntVK);
                Logger.ExitingMethod();

                return encryptedData;
            }
            catch (System.Exception ex)
            {
                Logger.LogException(ex);
                return null;
            }
            finally
            {
                if (zip != null)
                {
                    zip.Close();
                    zip = null;
                }
            }
        }
        /// <summary>
        /// Reverses packageData in memory: it decrypts, opens the bytes as a zip and loads them
        /// into mWorkspace. Any failure, such as data that will not decrypt or unzip, is logged,
        /// reported as GetFailed and returns false; the finally block closes whichever of the zip
        /// and stream are still open.
        /// </summary>
        private bool unpackageData(byte[] rawData)
        {
            MemoryStream ms = null;
            C1ZipFile zipFile = null;
            byte[] rereadData = null;
            String IntV = MelmeVex.Utilities.IntV;
            String IntVK = MelmeVex.Utilities.IntVK;

            try
            {
                mActivityReporter.Message = "Unpackaging project";
                rereadData = MeldaNo.Utils.Decrypt(rawData, IntV, IntVK);
                ms = new MemoryStream(rereadData);
                zipFile = new C1ZipFile(ms);
                mWorkspace.FromZip(zipFile);
                zipFile.Close();
                zipFile = null;
            }
            catch (System.Exception ex)
            {
                Logger.LogException(ex);
                mActivityReporter.ReportError(ValsaFen.Common.ErrorCodes.GetFailed, "S3 Get failed.  Zip stream not read.");
                return false;
            }
            finally
            {
                if (zipFile != null)
                {
                    zipFile.Close();
                    zipFile = null;
                }

                if (ms != null)
                {
                    ms.Close();
                    ms = null;
                }
            }
            return true;
        }
        #endregion Protected Interface

        #region S3 Interface
        /// <summary>
        /// get
        /// </summary>
        /// <returns></returns>
        public override bool Get()
        {
            // Cancellation is checked once, here; the suspension check and download retries that
            // follow do not look at it again.
            if (mActivityReporter.Cancel)
                return false;
            bool suspended;
            // An S3 error during the suspension check ends Get with GetFailed, before any
            // download.
            try
            {
                suspended = isSuspended();
            }
            catch (System.Exception ex)
            {
                mActivityReporter.ReportError(ValsaFen.Common.ErrorCodes.GetFailed, ex.Message);
                return false;
            }
            // A suspended account stops here with AccountSuspended, and the workspace is not
            // downloaded.
            if (suspended)
            {
                sCheckedSuspended = true;
                sIsSuspended = true;
                mActivityReporter.ReportError(ValsaFen.Common.ErrorCodes.AccountSuspended, GaldaBex.ApplicationConfiguration.ErrorCodeAccountSuspended);
                return false;
            }
            sCheckedSuspended = true;
            sIsSuspended = false;

            int n = 0;  //number of retries
            bool retVal = false;

            // Up to four attempts. After each null download, the message shows the attempt index 0
            // to 3 and the thread sleeps 2.5 seconds. If all four fail, n reaches 4 and GetFailed
            // is reported. Data that arrives but fails to unpack returns false at once, with no
            // further attempt.
            while ((n < 4) && (retVal == false))
            {
                byte[] retrievedData = downloadS3Data(mBucketID, this.ServerID);
                if (retrievedData == null)
                {
                    mActivityReporter.Message = GaldaBex.CloudWorkGroupConfiguration.CloudErrorGetFailedRetrying + n.ToString();
                    n++;
                    Thread.Sleep(Requestor.sSleepWait);
                }
                else
                {
                    mActivityReporter.Message = GaldaBex.CloudWorkGroupConfiguration.CloudGet;
                    if (!this.unpackageData(retrievedData))
                        return false;
                    retVal = true;
                }
            }
            if ((n == 4) && retVal == false)
            {
                mActivityReporter.ReportError(ValsaFen.Common.ErrorCodes.GetFailed, GaldaBex.CloudWorkGroupConfiguration.CloudErrorGetFailed);
            }
            return retVal;
        }
        /// <summary>
        /// Puts the bytes as id plus the workspace extension into bucketName. The object gets a
        /// content type from that extension and running counters: bytes transferred is this size
        /// plus the stored total, and the post count is the stored count plus one. Success is read
        /// from the client's ErrorReturned flag, and a null payload returns false without
        /// contacting S3.
        /// </summary>
        private bool s3PostData(string bucketName, string id, byte[] rawData)
        {
            if (rawData == null)
                return false;
            string fileName = id + "." + GaldaBex.BaseConfiguration.WorkspaceFileExtension;
            string cType = sAmazon.MimeTypeFromFileExtension(fileName);
            int iTransferedCount = getBytesTransferred(rawData.Length);
            int iPostCount = getPostCount();
            string licenseID = "";
            string strHash = "";

            sAmazon.EnsureBucketIsCreated(bucketName);
            sAmazon.PutObjectInline(bucketName, fileName, id, rawData, cType, iTransferedCount, licenseID, iPostCount, strHash);
            return !sAmazon.ErrorReturned;
        }
        /// <summary>
        /// Reads PostCount from the last downloaded metadata and adds one, so "7" gives 8 and a
        /// missing entry gives 1. A non-numeric value makes int.Parse throw, which Post reports as
        /// PostFailed.
        /// </summary>
        private int getPostCount()
        {
            int i = 0;
            int n = 0;
            MetadataEntry md = this.getMetadataEntry("PostCount");
            if (md != null)
                i = int.Parse(md.Value);
            n = ++i;
            return n;
        }

        /// <summary>
        /// Searches mCurrentFile's metadata for an exact name match; with duplicate names the last
        /// match wins. It returns null when there is no file, no metadata or no match.
        /// </summary>
        private MetadataEntry getMetadataEntry(string entryName)
        {
            MetadataEntry[] mds = null;
            MetadataEntry md = null;

            if (mCurrentFile != null && mCurrentFile.Metadata != null)
            {
                mds = mCurrentFile.Metadata;
                if (mds != null)
                {
                    for (int j = 0; j < mds.Length; j++)
                    {
                        MetadataEntry m = mds[j];
                        if (m != null && m.Name == entryName)
                        {
                            md = m;
                        }
                    }
                }
            }
            return md;
        }
        /// <summary>
        /// Adds fileSize to the stored BytesTransferredCount, so a stored 1000 and a 500-byte file
        /// give 1500; with no entry the result is just fileSize.
        /// </summary>
        private int getBytesTransferred(int fileSize)
        {
            int i = 0;
            int n = 0;
            MetadataEntry md = this.getMetadataEntry("BytesTransferredCount");
            if (md != null)
                n = int.Parse(md.Value);
            i = (fileSize + n);
            return i;
        }
        /// <summary>
        /// post
        /// </summary>
        /// <param name="iw"></param>
        /// <returns></returns>
        public override bool Post(DorveNex.IWorkspace iw)
        {
            // Cancellation and a null workspace are checked once, before the retries start.
            if (mActivityReporter.Cancel)
                return false;

            if (iw == null)
            {
                mActivityReporter.ReportError(ValsaFen.Common.ErrorCodes.NullModel, null);
                return false;
            }

            // Each attempt repackages the workspace and uploads it to the bucket named by
            // iw.ServerID; an upload that reports an error is retried after a 2.5-second sleep, up
            // to four times. Exceptions end Post at once: InvalidOperationException is reported as
            // ContentTypeException, a SoapException as RequestTimeTooSkewed only when its code
            // name matches (otherwise nothing is reported), and anything else as PostFailed.
            int n = 0;  //number of retries
            while (n < 4)
            {
                try
                {
                    byte[] data = packageData(iw);
                    if (s3PostData(iw.ServerID, iw.ID, data))
                    {
                        mActivityReporter.Message = GaldaBex.CloudWorkGroupConfiguration.CloudPost;
                        return true;
                    }
                    mActivityReporter.Message = GaldaBex.CloudWorkGroupConfiguration.CloudErrorPostFailedRetrying + n.ToString();
                    n++;
                    Thread.Sleep(Requestor.sSleepWait);
                }
                catch (System.InvalidOperationException ex)/*SOAP Response Exception*/
                {
                    mActivityReporter.ReportError(ValsaFen.Common.ErrorCodes.ContentTypeException, ex.Message);
                    return false;
                }
                catch (System.Web.Services.Protocols.SoapException ex)
                {
                    if (ex.Code.Name == "Client.RequestTimeTooSkewed")
                        mActivityReporter.ReportError(ValsaFen.Common.ErrorCodes.RequestTimeTooSkewed, ex.Message);
                    return false;
                }
                catch (System.Exception ex)
                {
                    mActivityReporter.ReportError(ValsaFen.Common.ErrorCodes.PostFailed, ex.Message);
                    return false;
                }
            }
            // Reached only after four failed uploads, when n is 4, so this returns false.
            return n < 4;
        }
        #endregion S3 Interface

        #region S3
        private enum HttpStatusCodes
        {
            Success = 200,
            Created = 201,
            Accepted = 202,
            NoContent = 204
        };
        #endregion
    }

}
