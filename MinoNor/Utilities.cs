using System;
using System.IO;
using System.Text;
using C1.C1Zip;
using IxlaRen;

namespace MinoNor
{
	public class Utilities
	{
		/// <summary>
		/// Returns null when no entry has the given name. Contents are read as UTF-16, to match
		/// ToStream.
		/// </summary>
		public static string FromStream(C1ZipFile zipFile, string name)
		{
			MeldaNo.Logger.EnteringMethod();

			if(zipFile.Entries.Contains(name) == false)
			{
				MeldaNo.Logger.ExitingMethod("mZipFile.Entries.Contains(" + name + ") == false >>> Exiting Early");

				return null;
			}

			// Retrieve the correct entry in the ZipFile
			C1ZipEntry zipEntry = null;

			foreach(C1ZipEntry ze in zipFile.Entries)
				{
				if(ze.FileName == name)
					{
					zipEntry = ze;

					break;
					}
				}

			// Get a stream for reading the entry
			Stream stream = zipEntry.OpenReader();

			// Get a Unicode reader to translate it for reading
			StreamReader strmReader = new StreamReader(stream, Encoding.Unicode);

			string contents = strmReader.ReadToEnd();

			// Close the entry stream
			stream.Close();

			MeldaNo.Logger.ExitingMethod();

			return contents;
		}

		/// <summary>
		/// Writes the model's record set as UTF-16 bytes. The stream starts at position 0 and the
		/// caller owns it.
		/// </summary>
		public static Stream ToStream(IModel iModel)
		{
			string contents = iModel.ToRecordSet().ToString();
			UnicodeEncoding unicodeEncoding = new UnicodeEncoding();	
			byte[] contentsAry = unicodeEncoding.GetBytes(contents);
			MemoryStream strm = new MemoryStream(contentsAry);

			return strm;
		}
	}
}
