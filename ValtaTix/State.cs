/*
 * Wraps a native history state and exposes its kind of change as a managed enum. Dispose releases
 * the native structure through Dispose(true), DestroyInstance and MyDispose.
 */
using System;
using MelmeVex;

namespace ValtaTix
{
	public class State : IDisposable
	{
		#region Member Attributes
		/// <summary>
		/// A pointer to the native structure we actually are manipulating
		/// </summary>
		unsafe private tdihistory.State* m_pState;
		#endregion

		#region Member Enum
		public enum Operations
		{
			NoOp = 0,
			Create = 1,
			Remove = 2,
			Update = 3
		};
		#endregion

		#region Public Methods
		/// <summary>
		/// Releases the native structure
		/// </summary>
		protected unsafe void MyDispose(bool isDisposing)
		{
			tdihistory.State* ptr = m_pState;

			if (null != ptr) tdihistory.State_Delete(ptr);
			// Clearing the pointer makes a repeated Dispose skip the delete.
			m_pState = null;
		}
		#endregion
		
		public unsafe State.Operations Operation
		{
			get
			{
				// The native value is cast directly, so a value outside 0 to 3 comes back as an
				// unnamed Operations value.
				State.Operations result =  (State.Operations) tdihistory.State_Operation(m_pState);
				return result;
			}
		}

		private void DestroyInstance()
		{
			MyDispose(false);
		}

		public void Dispose()
        {
			Dispose(true);
 			GC.SuppressFinalize(this);
        }

		protected virtual void Dispose(bool disposing)
		{
			// The native state is released only when disposing is true.
			if (disposing)
			{
				this.DestroyInstance();
			}
		}
	}
}
