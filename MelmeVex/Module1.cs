using System;
using System.Runtime.InteropServices;

/// <summary>
/// The module-level functions of the native engine (tdicore, tdipresto, tdihistory, tdiproject),
/// written in C#. Each part adds the functions its wrappers call, beside them, in a partial
/// piece of this class. A native object is a block from Marshal.AllocHGlobal that holds a
/// GCHandle to the managed object keeping its state; delete (or a _Dtor function) frees both.
/// </summary>
internal static unsafe partial class Module1
{
	internal static T* New<T>(object state) where T : unmanaged
	{
		IntPtr* p = (IntPtr*)Marshal.AllocHGlobal(IntPtr.Size).ToPointer();
		*p = GCHandle.ToIntPtr(GCHandle.Alloc(state));
		return (T*)p;
	}

	internal static S Of<S>(void* p) where S : class
	{
		return p == null ? null : (S)GCHandle.FromIntPtr(*(IntPtr*)p).Target;
	}

	public static void delete(void* p)
	{
		if (p == null)
		{
			return;
		}
		GCHandle handle = GCHandle.FromIntPtr(*(IntPtr*)p);
		(handle.Target as IDisposable)?.Dispose();
		handle.Free();
		Marshal.FreeHGlobal(new IntPtr(p));
	}
}
