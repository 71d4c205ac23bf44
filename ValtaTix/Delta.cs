using System;
using MelmeVex;
using CymeRo;

namespace ValtaTix
{
	/// <summary>
	/// Owns the native delta pointer. Disposing deletes it and nulls the field, so a second Dispose
	/// does nothing.
	/// </summary>
	public class Delta : IDisposable
	{
		#region Member Attributes
		/// <summary>
		/// A pointer to the native structure we actually are manipulating
		/// </summary>
		unsafe private tdihistory.Delta* m_pDelta;
		#endregion

		#region Public Methods
		/// <summary>
		/// Releases the native structure
		/// </summary>
		protected unsafe void MyDispose(bool isDisposing)
		{
			tdihistory.Delta* ptr = m_pDelta;

			if (null != ptr) tdihistory.Delta_Delete(ptr);
			m_pDelta = null;
		}
		#endregion

		public unsafe string UserID
		{
			get
			{
				// Each read copies the native characters into a new managed string.
				return new string(tdihistory.Delta_User_ID(m_pDelta));
			}
		}

		public unsafe string ID
		{
			get
			{
				return new string(tdihistory.Delta_ID(m_pDelta));
			}
		}

		private void DestroyInstance()
		{
			MyDispose(false);
		}

		/// <summary>
		/// Return the unmanaged pointer
		/// </summary>
		/// <returns></returns>
		public unsafe tdihistory.Delta* GetRawPointer()
		{
			return (m_pDelta);
		}

		public  void Dispose()
        {
			Dispose(true);
 			GC.SuppressFinalize(this);
        }

		protected virtual void Dispose(bool disposing)
		{
			if (disposing)
			{
				this.DestroyInstance();
			}
		}

		#region Private methods

		/// <summary>
		/// Method to clear the delta
		/// </summary>
		unsafe public void Clear()
		{
			tdihistory.Delta_Clear(m_pDelta);
        }

		/// <summary>
		/// Method to load the delta from a record set
		/// </summary>
		unsafe public void Open(RecordSet pRS)
		{
			// A null record set is ignored and leaves the delta as it was.
			if (pRS == null)
				return;

			tdihistory.Delta_Load(m_pDelta, (tdipresto.RecordSet*) pRS.GetRawPointer());
		}
		#endregion
	}
}
