using System;
using System.Reflection;
using System.Windows.Forms;

namespace FenvoVan.Forms.UI
{
	//=============================================================
	// FolderBrowserDialogEx
	//=============================================================
	/// <summary>
	/// Roots a FolderBrowserDialog at a shell folder that Environment.SpecialFolder does not name
	/// (such as the network), by its CSIDL number.
	/// </summary>
	public static class FolderBrowserDialogEx
	{
		/// <summary>
		/// Shell folder numbers (CSIDL_*).
		/// </summary>
		public enum CsIdl
		{
			Network = 0x0012
		}

		/// <summary>
		/// The RootFolder property takes only the named special folders, so the CSIDL number is
		/// written to the dialog's field behind it.
		/// </summary>
		public static void SetRootFolder(FolderBrowserDialog dialog, CsIdl csidl)
		{
			FieldInfo rootFolder = typeof(FolderBrowserDialog).GetField("rootFolder", BindingFlags.Instance | BindingFlags.NonPublic);
			if (rootFolder != null)
			{
				rootFolder.SetValue(dialog, (Environment.SpecialFolder)csidl);
			}
		}
	}
}
