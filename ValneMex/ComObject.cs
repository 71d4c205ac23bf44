using System.Runtime.InteropServices;

namespace ValneMex
{
	/// <summary>
	/// Releases the hosts' automation objects. Only COM objects hold a reference to let go of;
	/// any other object (Marshal.ReleaseComObject throws for it) is left to the collector.
	/// </summary>
	internal static class ComObject
	{
		internal static int Release(object o)
		{
			return Marshal.IsComObject(o) ? Marshal.ReleaseComObject(o) : 0;
		}
	}
}
