/*
 * Basecamp-specific requestor. Get only checks for cancellation, Lock and Unlock always succeed,
 * and Post always fails. It also provides helpers for record sets: reading and writing them as
 * compressed files, keeping a backup next to the URI path, and uploading a model to S3. The S3 and
 * Basecamp managers are static fields shared by all instances.
 */
using System;
using System.Text;
using System.IO;

using GaldaBex;
using MelmeVex;
using ValsaFen.Common;
using ValsaFen.Implementations.Common;
using P = CymeRo;
using DorveNex;
using IxlaRen;
using SymeRix;
using MeldaNo;
using TDINETMemberModel;

namespace ValsaFen.Implementations.Basecamp {
	public class Requestor : Common.Requestor {
		#region Optional Data
		protected const string cSpaces = "     ";
		/// <summary>
		/// Status values the Basecamp side checks against; note that Unauthorized is mapped to 403
		/// here.
		/// </summary>
		private enum HttpStatusCodes
		{
			Success = 200,
			Created = 201,
			Accepted = 202,
			NoContent = 204,
			Unauthorized = 403
		}
		#endregion

		#region Instance Variables
		static S3 sAmazon;
		static BasecampAPI.BasecampManager sBasecamp;
		#endregion

		#region Constructors/Destructors
		static Requestor(){
		}

		public Requestor(string ServerID, Uri uri):base(ServerID, uri){
		}

		#endregion

		#region Methods

		private P.RecordSet downloadS3FileAndGetRecordSet(IModel model) {
			return null;
		}
		

		/// <summary>
		/// Reads the whole file as plain text with no decompression, unlike readRecordSet, and
		/// parses it into a RecordSet.
		/// </summary>
		private P.RecordSet getRecordSet(string tempPath){
			StreamReader sr = new StreamReader(tempPath);
			string sWorkspace = sr.ReadToEnd();
			P.RecordSet rs = new P.RecordSet(sWorkspace);

			return rs;
		}

		/// <summary>
		/// Does nothing when the file is already gone.
		/// </summary>
		private void deleteTempFile(string path){
			Logger.EnteringMethod();

			if (System.IO.File.Exists(path)) {
					System.IO.File.Delete(path);
			}

			Logger.ExitingMethod();
		}


		#region DuplicatedCode

		/// <summary>
		/// Performs no fetch; it returns false only when cancellation has been requested.
		/// </summary>
		public override bool Get(){
			#region Test for Cancel Query
			if (mActivityReporter.Cancel) {
				return false;
			}

			#endregion
			
			return true;
		}

		#endregion

		/// <summary>
		/// The backup name is the unescaped URI path plus ".backup". A null record set writes
		/// nothing.
		/// </summary>
		private void backupRecordSet(P.RecordSet rs){
			Logger.EnteringMethod();

			string sFileName = IxlaRen.Utilities.Unescape(mURI.AbsolutePath);
			sFileName += ".backup";
			if (rs != null){
				writeRecordSet(sFileName, rs);
			}
			Logger.ExitingMethod();
		}

		/// <summary>
		/// Writes the model's text to a temp file and renames it to the model ID plus the workspace
		/// extension, so the object name identifies the model. It then uploads the bytes into a
		/// bucket named "week" plus the ISO week number of a new ISODateTime; week 7 gives "week7".
		/// It returns false if the S3 manager flagged an error.
		/// </summary>
		private bool s3PostFile(string bucketName, IModel model){
			string sXML = model.ToString();
			String tempPath = Path.GetTempFileName();

			StreamWriter sw = new StreamWriter(tempPath);
			sw.Write(sXML);
			sw.Close();

			FileInfo fi = new FileInfo(tempPath);
			// Renamed so the uploaded object can be recognized in the bucket
			string sExtension = BaseConfiguration.WorkspaceFileExtension;
			fi.MoveTo(Path.Combine(fi.DirectoryName, model.ID + sExtension));

			string fileName = fi.Name;
			string fileMimeType = sAmazon.MimeTypeFromFileExtension(fileName);
			byte[] contents = sAmazon.FileContentsAsByteArray(fi.FullName);

			ISODateTime idt = new ISODateTime();
			int week = idt.Week;

			string strBucketName = "week" + week.ToString();
			sAmazon.EnsureBucketIsCreated(strBucketName);

			sAmazon.PutObjectInline(strBucketName, fileName, contents, fileMimeType);
			sw = null;

			return (!sAmazon.ErrorReturned);
		}

		#region DuplicatedCode
		public override bool Post(IWorkspace iw) {
			return false;

		}

		#endregion




		#region DuplicatedCode
		public override bool Lock() {
			return true;
		}



		public override bool Unlock() {
			return true;
		}
		#endregion


		#region ReadingWriting
		/// <summary>
		/// Decompresses the file through the C1 zip stream and parses the text. A missing file,
		/// empty content or any exception yields null, so callers cannot tell these cases apart.
		/// </summary>
		protected P.RecordSet readRecordSet(string filename){
			if (!File.Exists(filename)){
				return null;
			}

			FileStream fs = null;
			C1.C1Zip.C1ZStreamReader csr = null;
			StreamReader sr = null;
			string sData = "";
			
			try{
				fs = new FileStream(filename, FileMode.Open, FileAccess.Read);
				csr = new C1.C1Zip.C1ZStreamReader(fs);
				sr = new StreamReader(csr);
				sData = sr.ReadToEnd();
				if (sData.Length == 0){
					return null;
				}
				return new P.RecordSet(sData);
			} catch (IOException ioe){
				string s = ioe.Message;
				return null;
			} catch (System.Exception e){
				string s = e.Message;
				return null;
			}
			finally{
				sData = "";
				if (csr != null){
					csr.Close();
				}
				if (sr != null){
					sr.Close();
				}
				if (fs != null){
					fs.Close();
				}
			}
		}

		/// <summary>
		/// Writes the record set compressed, replacing any existing file. When the constant is
		/// true, an uncompressed Unicode copy also goes to filename plus ".xml". Exceptions are
		/// caught and not reported, so the caller gets no failure signal.
		/// </summary>
		protected void writeRecordSet(string filename, P.RecordSet rs){
			const bool cSupressOutputFile = false;
			string sData = rs.ToString();

			StreamWriter sw = null;
			FileStream fs = null;
			C1.C1Zip.C1ZStreamWriter csw = null;
			StreamWriter sr = null;

			try {
				if (cSupressOutputFile){
					sw = new StreamWriter(filename + ".xml", false, System.Text.Encoding.Unicode);
					sw.Write(sData);
					sw.Flush();
				}

				fs = new FileStream(filename, FileMode.Create, FileAccess.Write);
				csw = new C1.C1Zip.C1ZStreamWriter(fs);
				sr = new StreamWriter(csw);
				sr.Write(sData);
				sr.Flush();
			} catch (IOException ioe){
				string s = ioe.Message;
			} catch (System.Exception e){
				string s = e.Message;
			}
			finally{
				sData = "";
				if (csw != null){
					csw.Close();
				}
				if (sw != null){
					sw.Close();
				}
				if (fs != null){
					fs.Close();
				}
			}
		}
		
		#endregion


		#endregion
		
	}
}
