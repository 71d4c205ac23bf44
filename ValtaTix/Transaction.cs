using System;
using MelmeVex;

namespace ValtaTix
{
	/// <summary>Transaction Class</summary>
	public partial class Transaction : IDisposable
	{
		#region Member Attributes
		/// <summary>
		/// A pointer to the native structure we actually are manipulating
		/// </summary>
		unsafe private tdihistory.Transaction* m_pTransaction;
		/// <summary>
		/// A property to determine if we should be deleting the pointer when we are going away.
		/// </summary>
		private bool m_iMaintain;
		#endregion

		#region Member Enum
		/// <summary>
		/// Values convert by number to and from the native operation codes in both directions, so
		/// each number must match its native counterpart.
		/// </summary>
		public enum Operations
		{
			Unknown = 0,
			General = 1,
			Loading = 2,
			Undo = 3,
			Import = 4,
			Export = 5,
			Publish = 6,
            Subscribe = 7,
            Synchronize = 8,
            Paste = 9

        };
		#endregion

		#region Public Methods
		/// <summary>
		/// Releases the native structure
		/// </summary>
		protected unsafe void MyDispose(bool isDisposing)
		{
			// we only destroy this if the history isn't managing it.
			if (m_iMaintain == true)
			{
				// Only an owning wrapper nulls its pointer. A non-owning one keeps it after
				// Dispose, so GetRawPointer still returns it.
				tdihistory.Transaction* ptr = m_pTransaction;

				if (null != ptr) tdihistory.Transaction_Delete(ptr);
				m_pTransaction = null;
			}
		}
		#endregion

		/// <summary>Identifier of the transaction</summary>
		public unsafe int ID
		{
			get
			{
				return tdihistory.Transaction_ID(m_pTransaction);
			}
		}

		public unsafe string Name
		{
			get
			{
				return new string(tdihistory.Transaction_Name(m_pTransaction));
			}
		}

		public unsafe int StateCount
		{
			get
            {
				// Counts every state in the transaction's delta, whatever its operation.
				return tdihistory.Delta_Size(tdihistory.Transaction_Delta(m_pTransaction));
            }
		}

		public Int32 CreateCount
		{
			get
			{
				Int32 result = getOperationCount(tdihistory.State.OPERATIONS.OP_CREATE);
				return result;
			}
		}

		public Int32 UpdateCount
		{
			get
			{
				Int32 result = getOperationCount(tdihistory.State.OPERATIONS.OP_UPDATE);
				return result;
			}
		}

		public Int32 RemoveCount
		{
			get
			{
				Int32 result = getOperationCount(tdihistory.State.OPERATIONS.OP_REMOVE);
				return result;
			}
		}

		public unsafe Transaction.Operations Operation
		{
			get
			{
				Transaction.Operations result =  (Transaction.Operations) tdihistory.Transaction_OP(m_pTransaction);
				return result;
			}
			set
			{
				tdihistory.Transaction_OP_Set(m_pTransaction, (tdihistory.Transaction.OPERATIONS) value);
			}
		}

		/// <summary>
		/// Method to create this object.
		/// </summary>
		unsafe public Transaction(tdihistory.Transaction* pTransaction)
		{
			m_pTransaction = pTransaction;
			// Wrappers start non-owning. The native transaction is deleted on Dispose only after
			// AttachRawPointer.
			m_iMaintain = false;
		}

		private void DestroyInstance()
		{
			MyDispose(false);
		}

		#region Public Methods
		/// <summary>
		/// Return the unmanaged pointer
		/// </summary>
		/// <returns></returns>
		public unsafe tdihistory.Transaction* GetRawPointer()
		{
			return (m_pTransaction);
		}

		/// <summary>
		/// Control pointer deletion by the C# runtime
		/// </summary>
		public void DetachRawPointer()
		{
			// Call this before handing the pointer to another owner, or Dispose would delete
			// memory that owner still uses.
			m_iMaintain = false;
		}

		/// <summary>
		/// Control pointer deletion by the C# runtime
		/// </summary>
		public void AttachRawPointer()
		{
			m_iMaintain = true;
		}

		public void Dispose()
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
        #endregion
    }
}
