/*
 * Declares the shell32 SHGetFileInfo import and the flag constants callers OR into uFlags. The
 * shell fills the caller's SHFILEINFO, whose byte size goes in cbSizeFileInfo.
 */
using System;
using System.Runtime.InteropServices;

namespace FenvoVan
{
	//=============================================================
	// Win32
	//=============================================================
	internal class Win32
	{
		public const uint SHGFI_ICON   = 0x000000100;	// get icon
		/// <summary>
		/// Zero, so OR-ing it in changes nothing: SHGFI_ICON alone already yields the large icon.
		/// </summary>
		public const uint SHGFI_LARGEICON = 0x000000000;	// get large icon
		public const uint SHGFI_SMALLICON = 0x000000001;	// get small icon

		[DllImport("shell32.dll")]
		public static extern IntPtr SHGetFileInfo (string pszPath,
												   uint dwFileAttributes,
												   ref SHFILEINFO psfi,
												   uint cbSizeFileInfo,
												   uint uFlags);
	}
}
