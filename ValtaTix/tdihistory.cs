using System;
using System.Runtime.InteropServices;

/// <summary>
/// The native undo history engine behind ValtaTix: a history keeps committed transactions up to
/// its limit, a transaction names a delta, and a delta is the list of item states it changed,
/// each with the item's record before and after the change. Each native object is a block from
/// Module1.New holding its state object (HistoryData, TransactionData, DeltaData, StateData).
/// </summary>
public static unsafe class tdihistory
{
	#region Native Structures
	public struct Delta
	{
	}

	public struct History
	{
	}

	public struct State
	{
		/// <summary>
		/// Numbered as ValtaTix.State.Operations, which is cast from these values.
		/// </summary>
		public enum OPERATIONS
		{
			OP_CREATE = 1,
			OP_REMOVE = 2,
			OP_UPDATE = 3
		};
	}

	public struct Transaction
	{
		/// <summary>
		/// Numbered as ValtaTix.Transaction.Operations, which is cast to and from these values.
		/// </summary>
		public enum OPERATIONS
		{
			OP_UNKNOWN = 0,
			OP_GENERAL = 1,
			OP_LOADING = 2,
			OP_UNDO = 3,
			OP_IMPORT = 4,
			OP_EXPORT = 5,
			OP_PUBLISH = 6,
			OP_SUBSCRIBE = 7,
			OP_SYNCHRONIZE = 8,
			OP_PASTE = 9
		};
	}
	#endregion

	#region Strings
	/// <summary>
	/// Copies the text into the null-terminated buffer kept by the caller's state, replacing the
	/// previous one; the buffer stays valid until the next call or until the state is disposed.
	/// </summary>
	internal static char* CStr(ref IntPtr buffer, string text)
	{
		if (buffer != IntPtr.Zero)
			Marshal.FreeHGlobal(buffer);
		buffer = Marshal.StringToHGlobalUni(text ?? string.Empty);
		return (char*)buffer.ToPointer();
	}

	internal static void FreeCStr(ref IntPtr buffer)
	{
		if (buffer != IntPtr.Zero)
			Marshal.FreeHGlobal(buffer);
		buffer = IntPtr.Zero;
	}
	#endregion

	#region History
	public static History* History_New()
	{
		return Module1.New<History>(new HistoryData());
	}

	public static void History_Delete(History* pHistory)
	{
		Module1.delete(pHistory);
	}

	public static void History_Add(History* pHistory, Transaction* pTransaction)
	{
		Module1.Of<HistoryData>(pHistory).Add(pTransaction);
	}

	public static void History_Clear(History* pHistory, bool deleteTransactions)
	{
		Module1.Of<HistoryData>(pHistory).Clear(deleteTransactions);
	}

	public static int History_Count(History* pHistory)
	{
		return Module1.Of<HistoryData>(pHistory).Transactions.Count;
	}

	public static int History_Generate_Unique_ID(History* pHistory)
	{
		return TransactionData.GenerateID();
	}

	public static int History_Last_Error(History* pHistory)
	{
		return Module1.Of<HistoryData>(pHistory).LastError;
	}

	public static Transaction* History_Last_Transaction(History* pHistory)
	{
		return Module1.Of<HistoryData>(pHistory).Last();
	}

	public static int History_Limit(History* pHistory)
	{
		return (int)Module1.Of<HistoryData>(pHistory).Limit;
	}

	public static void History_Set_Limit(History* pHistory, uint limit)
	{
		Module1.Of<HistoryData>(pHistory).SetLimit(limit);
	}

	public static void History_Load(History* pHistory, tdipresto.RecordSet* pRecordSet)
	{
		Module1.Of<HistoryData>(pHistory).Load(pRecordSet);
	}

	public static void History_Remove(History* pHistory, int id)
	{
		Module1.Of<HistoryData>(pHistory).Remove(id);
	}

	public static Transaction* History_Transaction(History* pHistory, int id)
	{
		return Module1.Of<HistoryData>(pHistory).Find(id);
	}

	public static char* History_User_ID(History* pHistory)
	{
		HistoryData history = Module1.Of<HistoryData>(pHistory);
		return CStr(ref history.UserIDBuffer, history.UserID);
	}
	#endregion

	#region Transaction
	/// <summary>
	/// Opens a new transaction with an empty delta and a fresh identifier.
	/// </summary>
	public static Transaction* Transaction_New(string name)
	{
		return Module1.New<Transaction>(new TransactionData(name));
	}

	public static void Transaction_Delete(Transaction* pTransaction)
	{
		Module1.delete(pTransaction);
	}

	public static Delta* Transaction_Delta(Transaction* pTransaction)
	{
		return Module1.Of<TransactionData>(pTransaction).Delta;
	}

	public static int Transaction_ID(Transaction* pTransaction)
	{
		return Module1.Of<TransactionData>(pTransaction).ID;
	}

	public static char* Transaction_Name(Transaction* pTransaction)
	{
		TransactionData transaction = Module1.Of<TransactionData>(pTransaction);
		return CStr(ref transaction.NameBuffer, transaction.Name);
	}

	public static int Transaction_OP(Transaction* pTransaction)
	{
		return (int)Module1.Of<TransactionData>(pTransaction).Operation;
	}

	public static void Transaction_OP_Set(Transaction* pTransaction, Transaction.OPERATIONS operation)
	{
		Module1.Of<TransactionData>(pTransaction).Operation = operation;
	}

	#endregion

	#region Delta
	public static void Delta_Delete(Delta* pDelta)
	{
		Module1.delete(pDelta);
	}

	public static void Delta_Clear(Delta* pDelta)
	{
		Module1.Of<DeltaData>(pDelta).Clear();
	}

	public static char* Delta_ID(Delta* pDelta)
	{
		DeltaData delta = Module1.Of<DeltaData>(pDelta);
		return CStr(ref delta.IDBuffer, delta.ID);
	}

	public static char* Delta_User_ID(Delta* pDelta)
	{
		DeltaData delta = Module1.Of<DeltaData>(pDelta);
		return CStr(ref delta.UserIDBuffer, delta.UserID);
	}

	public static void Delta_Load(Delta* pDelta, tdipresto.RecordSet* pRecordSet)
	{
		Module1.Of<DeltaData>(pDelta).Load(pRecordSet);
	}

	public static int Delta_Size(Delta* pDelta)
	{
		return Module1.Of<DeltaData>(pDelta).States.Count;
	}

	/// <summary>
	/// The number of states in the delta with the given operation.
	/// </summary>
	public static int Delta_Count(Delta* pDelta, State.OPERATIONS operation)
	{
		return Module1.Of<DeltaData>(pDelta).Count(operation);
	}

	/// <summary>
	/// Records a change of one item: the record before it (null for a create) and after it (null
	/// for a remove). Both are copied, so the caller keeps its records.
	/// </summary>
	public static void Delta_Add(Delta* pDelta, State.OPERATIONS operation, tdipresto.Record* pOld, tdipresto.Record* pNew)
	{
		Module1.Of<DeltaData>(pDelta).Add(operation, pOld, pNew);
	}
	#endregion

	#region State
	public static void State_Delete(State* pState)
	{
		Module1.delete(pState);
	}

	public static int State_Operation(State* pState)
	{
		return (int)Module1.Of<StateData>(pState).Operation;
	}
	#endregion
}
