/*
 * Moves a workspace to and from S3 as an encrypted zip stored under "<ID>.<workspace extension>".
 * Post packages the workspace (zip to a local file, read it back, encrypt) and uploads it with
 * running post and byte counters taken from the last downloaded object's metadata. Get first
 * checks a suspension bucket, then downloads, decrypts and unzips into IWorkspace. Both retry up
 * to four times, 2500 ms apart; Get retries only an empty download, and Post retries only a failed
 * upload or packaging.
 */
using System;
using System.IO;
using System.Xml.Serialization;
using System.Threading;

using ValsaFen.Common;
using ValsaFen.Implementations.Common;
using ValsaFen.Implementations.Common.WSDLProxies;

using GaldaBex;
using MelmeVex;
using IxlaRen;
using MeldaNo;
using DorveNex;

namespace ValsaFen.Implementations.GoogleDocs {
	public class Requestor : ValsaFen.Implementations.Common.Requestor {

		/// <summary>
		/// Target that Get unpacks into; Post takes its workspace as an argument instead.
		/// </summary>
		public IWorkspace IWorkspace { get { return mWorkspace; } set { mWorkspace = value; } }
		public string BucketID { get { return mBucketID; } set { mBucketID = value; } }
		public string FileName {
			get {
				string l_cFN = ServerID + "." + BaseConfiguration.WorkspaceFileExtension;

				return l_cFN;
			}
		}
		/// <summary>
		/// LocalDataDirectory is joined with the ServerID directly, with no separator added between
		/// them, and a backslash is appended.
		/// </summary>
		public string LocalDataPath {
			get {
				string l_cFN = BaseConfiguration.LocalDataDirectory;
				l_cFN += this.ServerID + "\\";

				return l_cFN;
			}
		}
		/// <summary>
		/// For ServerID "abc" this is "&lt;LocalDataDirectory&gt;abc\abc.zip".
		/// </summary>
		public string LocalDataFile {
			get {
				string l_cFN = this.LocalDataPath;
				l_cFN += this.ServerID + ".zip";

				return l_cFN;
			}
		}
		public string LockFileName {
			get {
				string result = this.ServerID + s_lockFileName;

				return result;
			}
		}

		static Requestor() {
			sAmazon = new S3(MelmeVex.Utilities.AppID, MelmeVex.Utilities.VersionID);
		}

		public Requestor(string serverID, System.Uri uri) : base(serverID, uri) {
		}

		#region internal implementation
		/// <summary>
		/// Retrieves a file from the Cloud Workgroup site
		/// </summary>
		private byte[] downloadS3Data(string bucketID, string workspaceID) {
			try {
				string fileExtension = GaldaBex.BaseConfiguration.WorkspaceFileExtension;
				string key = workspaceID + "." + fileExtension;

				mCurrentFile = sAmazon.GetObject(bucketID, key);

				if (mCurrentFile != null) {
					return mCurrentFile.Data;
				} else {
					return null;
				}
			} catch (System.Exception lEx) {
				mActivityReporter.ReportError(ErrorCodes.GetFailed, lEx.Message);

				return null;
			}
		}
		/// <summary>
		/// See if the user's ID appeas in the list of those whose subscription to Stratus 
		/// has lapsed.
		/// </summary>
		private bool isSuspended() {
			bool ret = true;

			sAmazon.EnsureBucketIsCreated(Requestor.s_suspendedBucket);
			string l_cUserID = this.getLicenseID();
			l_cUserID += ".txt";

			GetObjectResult file = sAmazon.GetObject(Requestor.s_suspendedBucket, l_cUserID);

			if (file == null) {
				ret = false;
			}

			return ret;
		}
		/// <summary>
		///
		/// About Compression
		/// 
		/// Clear text XML will not work here because it it too large and slow.
		///   
		/// </summary>
		private byte[] packageData(IWorkspace iw) {
			Logger.EnteringMethod();

			if (iw == null) {
				Logger.ExitingMethod("mWorkspace == null >>> Exiting Early");
				return null;
			}

			//
			// Package up all the resources together into one file
			//
			C1.C1Zip.C1ZipFile l_c1ZipFile = null;
			try {
				this.mActivityReporter.Message = "Packaging project";

				Directory.CreateDirectory(LocalDataPath);
				l_c1ZipFile = new C1.C1Zip.C1ZipFile(LocalDataFile, true);
				iw.ToZip(l_c1ZipFile);
				// Closing before ReadAllBytes makes sure the zip on disk is complete when it is
				// read back.
				l_c1ZipFile.Close();
				l_c1ZipFile = null;

				String v = MelmeVex.Utilities.IntV;
				String Key = MelmeVex.Utilities.IntVK;

				byte[] ld = File.ReadAllBytes(LocalDataFile);
				byte[] eData;
				eData = Utils.Encrypt(ld, v, Key);

				Logger.ExitingMethod();
				return eData;


			} catch (System.Exception lEx) {
				Logger.LogException(lEx);
				return null;
			} finally {
				// Non-null here only when an exception came before the explicit Close.
				if (l_c1ZipFile != null) {
					l_c1ZipFile.Close();
					l_c1ZipFile = null;
				}
			}
		}
		/// <summary>
		/// Reverses packageData in memory: decrypt, open the zip over a MemoryStream and load it
		/// into mWorkspace, recording the outcome in mUnpacked.
		/// </summary>
		private void unpackageData(byte[] rawData) {
			//
			// GoogleDocs gives us exactly the compressed data with no
			// prefixed stream length.
			// We will unpack the data here.
			//

			MemoryStream l_oStream = null;
			C1.C1Zip.C1ZipFile l_c1ZipFile = null;

			String v = MelmeVex.Utilities.IntV;
			String Key = MelmeVex.Utilities.IntVK;
			byte[] DecryptedData = null;
			// Cleared first so a failure anywhere below leaves it false for Get to see.
			mUnpacked = false;

			try {
				this.mActivityReporter.Message = "Unpackaging project";

				DecryptedData = Utils.Decrypt(rawData, v, Key);
				l_oStream = new MemoryStream(DecryptedData);
				l_c1ZipFile = new C1.C1Zip.C1ZipFile(l_oStream);
				mWorkspace.FromZip(l_c1ZipFile);

				l_c1ZipFile.Close();
				l_c1ZipFile = null;
				mUnpacked = true;
			} catch (System.Exception lIex) {
				Logger.LogException(lIex);

				this.mActivityReporter.ReportError(ErrorCodes.GetFailed, "S3 Get failed.  Zip stream not read.");
			} finally {
				if (l_c1ZipFile != null) {
					l_c1ZipFile.Close();
					l_c1ZipFile = null;
				}

				if (l_oStream != null) {
					l_oStream.Close();
					l_oStream = null;
				}
			}
		}
		#endregion
		#region Requestor implementation
		public override bool Get() {
			if (mActivityReporter.Cancel) {
				return false;
			}
			//
			// Suspended?
			//
			if (isSuspended()) {
				// These static flags are shared by all Requestor instances.
				sCheckedSuspended = true;
				sIsSuspended = true;
				mActivityReporter.ReportError(ErrorCodes.AccountSuspended, ApplicationConfiguration.ErrorCodeAccountSuspended);
				return false;
			}

			sCheckedSuspended = true;
			sIsSuspended = false;

			int t = 0;
			bool ok = false;

			// Four empty downloads leave t at 4, report GetFailed and return false after about 10
			// seconds of sleeps.
			while ((t < 4) && !ok) {
				//
				// GET the data from S3
				//
				byte[] data = downloadS3Data(mBucketID, this.ServerID);
				if (data == null) {
					mActivityReporter.Message = CloudWorkGroupConfiguration.CloudErrorGetFailedRetrying + t.ToString();
					t++;
					Thread.Sleep(Requestor.sSleepWait);
				} else {
					mActivityReporter.Message = CloudWorkGroupConfiguration.CloudGet;

					unpackageData(data);
					// A download that arrives but cannot be unpacked is not retried.
					if (!mUnpacked) {
						return false;
					}
					//
					// Release the memory
					//
					ok = true;
				}
			}
			//
			// If we exhausted all our tries and there is no file, bail
			//
			if ((t == 4) && !ok) {
				mActivityReporter.ReportError(ErrorCodes.GetFailed, CloudWorkGroupConfiguration.CloudErrorGetFailed);
			}
			return ok;
		}
		/// <summary>
		/// Uploads with the running counters as metadata; success means the S3 client set no error
		/// flag, and null data fails without a request.
		/// </summary>
		private bool s3PostData(string bucketName, string id, byte[] rawData) {
			if (rawData == null) {
				return false;
			}

			//
			// Define the transaction
			//
			string fileExtension = GaldaBex.BaseConfiguration.WorkspaceFileExtension;
			string key = id + "." + fileExtension;

			String mimeType = sAmazon.MimeTypeFromFileExtension(key);
			int bt = this.getBytesTransferred(rawData.Length);

			//
			// This is the only metadata used by the S3-- the other Post method wraps
			// This one with all the metadata that we need.
			//
			int postCount = this.getPostCount();

			string s = "";
			string s2 = "";

			// The bucket is ensured on every upload, so a post can go to a bucket not yet created.
			sAmazon.EnsureBucketIsCreated(bucketName);

			//
			// Post and get the data back
			//
			sAmazon.PutObjectInline(
			   bucketName,
			   key,
			   id,
			   rawData,
			   mimeType,
			   bt,
			   s,
			   postCount,
			   s2
			   );

			return !sAmazon.ErrorReturned;
		}
		protected string getLicenseID() {
			string result = "";

			return result;
		}
		/// <summary>
		/// Adds one to the stored count, e.g. a stored "7" gives 8 and no entry gives 1; a
		/// non-numeric value makes int.Parse throw.
		/// </summary>
		private int getPostCount() {
			int pc = 0;
			int result = 0;

			MetadataEntry me = getMetadataEntry("PostCount");

			if (me != null) {
				pc = int.Parse(me.Value);
			}

			result = ++pc;

			return result;
		}
		/// <summary>
		/// The loop does not stop at the first match, so the last entry with that exact,
		/// case-sensitive name wins.
		/// </summary>
		private MetadataEntry getMetadataEntry(string entryName) {
			MetadataEntry[] data = null;
			MetadataEntry result = null;

			if ((mCurrentFile != null) && (mCurrentFile.Metadata != null)) {
				data = mCurrentFile.Metadata;

				if (data != null) {
					for (int i = 0; i < data.Length; i++) {
						MetadataEntry entry = data[i];
						if (entry != null) {
							if (entry.Name == entryName) {
								result = entry;
							}
						}
					}
				}
			}

			return result;
		}
		/// <summary>
		/// Adds this upload to the stored total, e.g. 1000 bytes on a stored 5000 gives 6000.
		/// </summary>
		private int getBytesTransferred(int fileSize) {
			int bt = 0;
			int result = 0;

			MetadataEntry me = getMetadataEntry("BytesTransferredCount");

			if (me != null) {
				bt = int.Parse(me.Value);
			}

			result = fileSize + bt;

			return result;
		}
		/// <summary>
		/// The bucket and key come from the workspace's ServerID and ID, not from BucketID.
		/// </summary>
		public override bool Post(IWorkspace iw) {
			if (this.mActivityReporter.Cancel) {
				return false;
			}

			if (iw == null) {
				mActivityReporter.ReportError(ErrorCodes.NullModel, null);

				return false;
			}

			int t = 0;

			while (t < 4) {
				try {
					// Packaging is redone on each attempt, so a failed package is also retried.
					byte[] rawData = packageData(iw);

					if (s3PostData(iw.ServerID, iw.ID, rawData)) {
						mActivityReporter.Message = CloudWorkGroupConfiguration.CloudPost;
						return true;
					} else {
						mActivityReporter.Message = CloudWorkGroupConfiguration.CloudErrorPostFailedRetrying + t.ToString();
						t++;
						Thread.Sleep(sSleepWait);
					}
				} catch (InvalidOperationException s) {
					mActivityReporter.ReportError(ErrorCodes.ContentTypeException, s.Message);

					return false;
				} catch (System.Web.Services.Protocols.SoapException se) {
					// Only a clock-skew fault is reported; other SOAP faults end the post with
					// false and no report.
					if (se.Code.Name == "Client.RequestTimeTooSkewed") {
						mActivityReporter.ReportError(ErrorCodes.RequestTimeTooSkewed, se.Message);
					}

					return false;
				} catch(System.Exception lex) {
					mActivityReporter.ReportError(ErrorCodes.PostFailed, lex.Message);

					return false;
				}
			}

			// Reached only after four failed attempts, when t is 4, so this returns false.
			return t < 4;

		}
		#endregion
		#region "Data members and enumerations"
		private enum HttpStatusCodes {
			Success = 200,
			Created = 201,
			Accepted = 202,
			NoContent = 204
		}

		protected const string s_lockFileName = "lock.txt";
		private GetObjectResult mCurrentFile = new GetObjectResult();
		protected const string s_sharedDocumentsFolder = ("Shared%20Documents"); 
		protected const string s_brinetixFolder = "BrineTix";
		private IWorkspace mWorkspace = new Workspace();
		private string mBucketID = "";
		private bool mUnpacked = false;

		protected const string s_suspendedBucket = "suspendedUserIDs";
		private static S3 sAmazon;
		private const int sSleepWait = 2500;
		private static bool sCheckedSuspended = false;
		private static bool sIsSuspended = false;
		#endregion
	}
}
