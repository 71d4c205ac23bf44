using System;
using MelmeVex;
using CymeRo;

namespace ValtaTix
{
	/// <summary>History Class</summary>
	public class History : IDisposable
	{
		#region Member Attributes
		/// <summary>
		/// A pointer to the native structure we actually are manipulating
		/// </summary>
		unsafe private tdihistory.History* m_pHistory;
		#endregion
		
		/// <summary>
		/// Method to create an empty history; this object owns it.
		/// </summary>
		unsafe public History()
		{
			m_pHistory = tdihistory.History_New();
		}

		#region Private Methods
		/// <summary>
		/// Method to generate an identifier.
		/// </summary>
		unsafe private Int32 generateID()
		{
			return (tdihistory.History_Generate_Unique_ID(m_pHistory));
		}

		#endregion

		#region Public Methods
		/// <summary>
		/// Releases the native structure
		/// </summary>
		protected unsafe void MyDispose(bool isDisposing)
		{
			tdihistory.History* ptr = m_pHistory;

			// Nulling after the delete makes a repeated Dispose a no-op.
			if (null != ptr) tdihistory.History_Delete(ptr);
			m_pHistory = null;
		}
		#endregion
		
		/// <summary>the error code from the last history method call</summary>
		public unsafe Int32 LastError 
        { 
            get
            {
				Int32 result = tdihistory.History_Last_Error(m_pHistory);
				return (result);
            }
        }

		public unsafe string UserID
		{
			get
			{
				return new string(tdihistory.History_User_ID(m_pHistory));
			}
		}

		/// <summary>
		/// Method to obtain the number of transactions in the history object
		/// </summary>
		public unsafe Int32 Count
		{
			get
			{
				return tdihistory.History_Count(m_pHistory);
			}
		}

		/// <summary>The maximum number of transactions to undo or redo.</summary>
		public unsafe Int32 Limit
		{
			get
			{
                Int32 result = tdihistory.History_Limit(m_pHistory);
				return (result);
			}
			set
			{
				// The value is reinterpreted as unsigned, so a negative limit such as -1 reaches
				// the native side as 4294967295.
				tdihistory.History_Set_Limit(m_pHistory, (UInt32) value);
			}
		}

		/// <summary>
		/// Method to access the most recent transaction in the collection
		/// </summary>
		public unsafe Transaction LastTransaction
		{
			get
			{
				Transaction result = null;

				// The count is checked first so that an empty history yields null without asking
				// the native side for a last transaction.
				if (tdihistory.History_Count(m_pHistory) > 0)
				{
					// This wrapper does not own the pointer, so disposing it leaves the
					// transaction in the history.
					result = new Transaction(tdihistory.History_Last_Transaction(m_pHistory));
				}

				return result;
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
		public unsafe tdihistory.History* GetRawPointer()
		{
			return (m_pHistory);
		}

		/// <summary>
		/// Method to clear the history
		/// </summary>
		unsafe public void Clear()
		{
			tdihistory.History_Clear(m_pHistory, true);
     }

		/// <summary>
		/// Method to load the history from a record set
		/// </summary>
		unsafe public void Open(RecordSet pRS)
		{
			// A null record set is ignored and the history is left unchanged.
			if (pRS == null)
				return;

			tdihistory.History_Load(m_pHistory, (tdipresto.RecordSet*) pRS.GetRawPointer());
		}

		/// <summary>
		/// Method to access a transaction in the collection by it's identifier
		/// </summary>
		unsafe public Transaction getTransaction(Int32 id)
		{
			Transaction result = null;
			tdihistory.Transaction* pTransaction = tdihistory.History_Transaction(m_pHistory, id);

			// A null native result, such as for an id not in the history, gives null rather than a
			// wrapper.
			if (pTransaction != null)
				result = new Transaction(pTransaction);

			return result;
		}

		/// <summary>
		/// Method to add a transaction to the history
		/// </summary>
		unsafe public void AddTransaction(Transaction t)
		{
			// the history is managing this transaction pointer from now on
			t.DetachRawPointer();

			// t must not be null. After detaching, t still holds the pointer, so this call gets
			// it, but disposing t no longer deletes it.
			tdihistory.History_Add(m_pHistory, t.GetRawPointer());
		}

		/// <summary>
		/// Remove the transaction with the identifier from the collection
		/// </summary>
		unsafe public void Remove(Int32 id)
		{
			 tdihistory.History_Remove(m_pHistory, id);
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
	}
}
