using System;
using System.CodeDom.Compiler;
using System.Runtime.InteropServices;
using System.Drawing;
using System.IO;

namespace FenvoVan
{
	public sealed class FileImages
	{
		private const uint conFILE_ATTRIBUTE_DIRECTORY = 0x00000010;	// folder

		[DllImport("user32.dll")]
		private static extern bool DestroyIcon(IntPtr hIcon);


		public FileImages()
		{
		}



		/// <summary>
		/// Return the icon associated with files of a given extention.
		/// </summary>
		/// <example>pdb</example>
		public static Icon GetFileIcon (string fileExtension)
		{
			// Null or empty extension falls back to the icon of the user's Personal folder.
			if (fileExtension == null || fileExtension.Length == 0)
			{
				return (GetFolderIcon(Environment.GetFolderPath(Environment.SpecialFolder.Personal)));
			}


			// An empty file with the extension must exist so the shell can resolve the type's
			// icon.
			TempFileCollection fileCol = new TempFileCollection();
			string fileName = fileCol.AddExtension(fileExtension);

			if (fileName.Length > 0)
			{
				File.Create(fileName).Close();
				SHFILEINFO shFileInfo = new SHFILEINFO();
				Win32.SHGetFileInfo (fileName, 0,  ref shFileInfo, (uint)Marshal.SizeOf(shFileInfo), (uint)Win32.SHGFI_ICON);

				// The returned Icon owns a copy; the shell's handle is freed here.
				Icon fileIcon = (Icon)System.Drawing.Icon.FromHandle(shFileInfo.hIcon).Clone();
				DestroyIcon(shFileInfo.hIcon);
				return (fileIcon);
			}

			return (GetFolderIcon(Environment.GetFolderPath(Environment.SpecialFolder.Personal)));
		}



		/// <summary>
		/// Return the icon associated with a this folder
		/// </summary>
		public static Icon GetFolderIcon (string folderPath)
		{
			SHFILEINFO shFileInfo = new SHFILEINFO();

			// The directory attribute marks the path as a folder for the icon lookup.
			Win32.SHGetFileInfo (folderPath, conFILE_ATTRIBUTE_DIRECTORY, ref shFileInfo, (uint)Marshal.SizeOf(shFileInfo), (uint)Win32.SHGFI_ICON);

			Icon folderIcon = (Icon)System.Drawing.Icon.FromHandle(shFileInfo.hIcon).Clone();
			DestroyIcon(shFileInfo.hIcon);
			return (folderIcon);
		}
	}
}
