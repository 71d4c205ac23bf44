/*
 * Copies a local file into a target directory, then records it as a File item in a library inside
 * a transaction named AddFile.
 */
using System;
using System.IO;

using MelmeVex;
using CymeRo;
using IxlaRen;

namespace DrataVia
{
	/// <summary>
	/// Summary description for ContentController.
	/// </summary>
	public class ContentController
	{
		protected ContentController() {}


		private static string getFilename(string fullyQualifiledFilename)
		{
			// Keeps only the text after the last backslash, so "C:\docs\a.txt" gives "a.txt"; a
			// name with no backslash is returned unchanged.
			int index = fullyQualifiledFilename.LastIndexOf("\\");
			if (index != -1)
				return fullyQualifiledFilename.Substring(index+1);
			return fullyQualifiledFilename;
		}


		public static File AddFile(Library library, string targetDirectory, string localFilename)
		{
			string filename = getFilename(localFilename);

			System.IO.File.Exists(targetDirectory+filename);

			// copy the file to the target location
			System.IO.File.Copy(localFilename, targetDirectory+filename);
			// The copy runs before the transaction opens, so a failed copy leaves the library
			// untouched.
			library.OpenTransaction("AddFile");
			File file = new File(filename);
			file.DisplayName = filename;
			library.Add(file);
			library.CommitTransaction();
			return file;
		}
	}
}
