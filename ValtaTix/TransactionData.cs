using System;
using System.Threading;

/// <summary>
/// The state of a native tdihistory.Transaction: its identifier, name, operation and the delta
/// it owns.
/// </summary>
internal unsafe class TransactionData : IDisposable
{
	#region Member Attributes
	private static int s_lastID;

	internal int ID;
	internal string Name;
	internal tdihistory.Transaction.OPERATIONS Operation = tdihistory.Transaction.OPERATIONS.OP_GENERAL;
	internal tdihistory.Delta* Delta;
	internal IntPtr NameBuffer;
	#endregion

	internal TransactionData(string name)
	{
		ID = GenerateID();
		Name = name;
		Delta = Module1.New<tdihistory.Delta>(new DeltaData());
	}

	/// <summary>
	/// Identifiers are unique within the process, so no two transactions in a history share one.
	/// </summary>
	internal static int GenerateID()
	{
		return Interlocked.Increment(ref s_lastID);
	}

	public void Dispose()
	{
		tdihistory.Delta_Delete(Delta);
		Delta = null;
		tdihistory.FreeCStr(ref NameBuffer);
	}
}
