/*
 * Exposes the Win32 DeleteObject function from gdi32.dll as a static method.
 */
using System;
using System.Runtime.InteropServices;

namespace ValsaFen.Common
{
	public sealed class GDI32
	{
		/// <summary>
		/// Returns false if GDI could not free the handle.
		/// </summary>
		[DllImport("gdi32.dll")]
		public static extern bool DeleteObject(IntPtr hObject);

		private GDI32() {}
	}
}
