/*
 * Copies a managed string into a temporary unmanaged buffer, UTF-16 or ANSI depending on the
 * overload. It passes the buffer with os to a Module1 routine and then frees it, so the callee
 * must not keep the pointer past the call.
 */
using System;
using System.Runtime.InteropServices;

namespace MelmeVex
{
	public partial class Utilities
	{
		public unsafe void MarshalString(string s, std.e* os)
		{
			IntPtr ptr = Marshal.StringToHGlobalUni(s);
			char* ptr2 = (char*)ptr.ToPointer();
			Module1.gs(os, ptr2);
			IntPtr ptr3 = new IntPtr((void*)ptr2);
			Marshal.FreeHGlobal(ptr3);
		}

		public unsafe void MarshalString(string s, std.d* os)
		{
			IntPtr ptr = Marshal.StringToHGlobalAnsi(s);
			sbyte* ptr2 = (sbyte*)ptr.ToPointer();
			Module1.gv(os, ptr2);
			IntPtr ptr3 = new IntPtr((void*)ptr2);
			Marshal.FreeHGlobal(ptr3);
		}
	}
}
