using System;

namespace ValtaTix
{
	public partial class Transaction
	{
		/// <summary>
		/// Method to open a new transaction with the given name. This wrapper owns it until it is
		/// handed to a history.
		/// </summary>
		unsafe public Transaction(string name)
		{
			m_pTransaction = tdihistory.Transaction_New(name);
			m_iMaintain = true;
		}

		/// <summary>
		/// Method to count the states of the transaction's delta with the given operation
		/// </summary>
		unsafe private Int32 getOperationCount(tdihistory.State.OPERATIONS operation)
		{
			return tdihistory.Delta_Count(tdihistory.Transaction_Delta(m_pTransaction), operation);
		}
	}
}
