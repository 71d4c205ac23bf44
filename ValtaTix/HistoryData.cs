using System;
using System.Collections.Generic;
using MelmeVex;

/// <summary>
/// The state of a native tdihistory.History: the committed transactions, oldest first, which it
/// owns and deletes, and the limit on how many it keeps.
/// </summary>
internal unsafe class HistoryData : IDisposable
{
	#region Member Attributes
	/// <summary>
	/// The error code for an identifier that is not in the history.
	/// </summary>
	internal const int NOT_FOUND = 1;

	internal List<IntPtr> Transactions = new List<IntPtr>();
	internal uint Limit = 100;
	internal int LastError = ModelErrors.SOK;
	internal IntPtr UserIDBuffer;
	#endregion

	/// <summary>
	/// The user who made the most recent transaction, or empty when there is none.
	/// </summary>
	internal string UserID
	{
		get
		{
			if (Transactions.Count == 0)
				return string.Empty;
			return Module1.Of<DeltaData>(Module1.Of<TransactionData>(Last()).Delta).UserID;
		}
	}

	internal tdihistory.Transaction* Last()
	{
		return Transactions.Count == 0 ? null : (tdihistory.Transaction*)Transactions[Transactions.Count - 1];
	}

	internal void Add(tdihistory.Transaction* pTransaction)
	{
		Transactions.Add((IntPtr)pTransaction);
		trim();
		LastError = ModelErrors.SOK;
	}

	internal void SetLimit(uint limit)
	{
		Limit = limit;
		trim();
	}

	internal tdihistory.Transaction* Find(int id)
	{
		int index = indexOf(id);
		LastError = index < 0 ? NOT_FOUND : ModelErrors.SOK;
		return index < 0 ? null : (tdihistory.Transaction*)Transactions[index];
	}

	internal void Remove(int id)
	{
		int index = indexOf(id);
		LastError = index < 0 ? NOT_FOUND : ModelErrors.SOK;
		if (index < 0)
			return;
		tdihistory.Transaction_Delete((tdihistory.Transaction*)Transactions[index]);
		Transactions.RemoveAt(index);
	}

	internal void Clear(bool deleteTransactions)
	{
		if (deleteTransactions)
		{
			foreach (IntPtr p in Transactions)
				tdihistory.Transaction_Delete((tdihistory.Transaction*)p);
		}
		Transactions.Clear();
		LastError = ModelErrors.SOK;
	}

	/// <summary>
	/// Starts the history again from a record set: it then holds one loading transaction, whose
	/// delta creates the set's records.
	/// </summary>
	internal void Load(tdipresto.RecordSet* pRecordSet)
	{
		Clear(true);
		tdihistory.Transaction* pTransaction = tdihistory.Transaction_New("Load");
		tdihistory.Transaction_OP_Set(pTransaction, tdihistory.Transaction.OPERATIONS.OP_LOADING);
		tdihistory.Delta_Load(tdihistory.Transaction_Delta(pTransaction), pRecordSet);
		Add(pTransaction);
	}

	public void Dispose()
	{
		Clear(true);
		tdihistory.FreeCStr(ref UserIDBuffer);
	}

	#region Private Methods
	private int indexOf(int id)
	{
		return Transactions.FindIndex(p => Module1.Of<TransactionData>((void*)p).ID == id);
	}

	/// <summary>
	/// Drops the oldest transactions beyond the limit.
	/// </summary>
	private void trim()
	{
		while (Transactions.Count > Limit)
		{
			tdihistory.Transaction_Delete((tdihistory.Transaction*)Transactions[0]);
			Transactions.RemoveAt(0);
		}
	}
	#endregion
}
