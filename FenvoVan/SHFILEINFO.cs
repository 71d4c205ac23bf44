using System;
using System.Runtime.InteropServices;

namespace FenvoVan
{
	/// <summary>
	/// Field order and the fixed buffer sizes of 260 and 80 characters must match the Win32
	/// SHFILEINFO layout, or marshalled calls read the wrong bytes.
	/// </summary>
	[StructLayout(LayoutKind.Sequential, CharSet=CharSet.Auto)]
	public struct SHFILEINFO
	{
		public IntPtr hIcon;
		public IntPtr iIcon;
		public uint dwAttributes;
		[MarshalAs(UnmanagedType.ByValTStr, SizeConst=260)]
		public string szDisplayName;
		[MarshalAs(UnmanagedType.ByValTStr, SizeConst=80)]
		public string szTypeName;
	}
}
