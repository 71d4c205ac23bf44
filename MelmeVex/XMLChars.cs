/*
 * Follows the dispose pattern but has nothing to release: Dispose(true) calls an empty Cleanup.
 */
using System;
using System.Runtime.InteropServices;

namespace MelmeVex
{
	public class XMLChars : IDisposable
	{
		private void Cleanup()
		{
		}

		protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool f)
		{
			if (f)
			{
				this.Cleanup();
			}
		}

		public void Dispose()
		{
			this.Dispose(true);
			GC.SuppressFinalize(this);
		}
	}
}
