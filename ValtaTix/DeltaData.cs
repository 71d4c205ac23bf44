using System;
using System.Collections.Generic;

/// <summary>
/// The state of a native tdihistory.Delta: the states of the items a transaction changed, in
/// the order they were recorded, which it owns and deletes.
/// </summary>
internal unsafe class DeltaData : IDisposable
{
	#region Member Attributes
	internal string ID = Guid.NewGuid().ToString();
	/// <summary>
	/// The user who made the most recent change.
	/// </summary>
	internal string UserID = string.Empty;
	internal List<IntPtr> States = new List<IntPtr>();
	internal IntPtr IDBuffer;
	internal IntPtr UserIDBuffer;
	#endregion

	internal int Count(tdihistory.State.OPERATIONS operation)
	{
		int result = 0;
		foreach (IntPtr p in States)
		{
			if (Module1.Of<StateData>((void*)p).Operation == operation)
				result++;
		}
		return result;
	}

	internal void Add(tdihistory.State.OPERATIONS operation, tdipresto.Record* pOld, tdipresto.Record* pNew)
	{
		StateData state = new StateData(operation, pOld, pNew);
		States.Add((IntPtr)Module1.New<tdihistory.State>(state));
		if (pNew != null)
		{
			tdipresto.RecordState record = Module1.Of<tdipresto.RecordState>(pNew);
			UserID = record.IsRemoved ? record.RemovedBy : record.ModifiedBy;
		}
	}

	/// <summary>
	/// Makes the delta the one that loads the record set: each record is created, or removed
	/// when the set holds it as removed.
	/// </summary>
	internal void Load(tdipresto.RecordSet* pRecordSet)
	{
		tdipresto.RecordSetState set = Module1.Of<tdipresto.RecordSetState>(pRecordSet);
		Clear();
		ID = set.ID;
		foreach (IntPtr p in set.Records)
		{
			tdipresto.Record* pRecord = (tdipresto.Record*)p;
			Add(Module1.Of<tdipresto.RecordState>(pRecord).IsRemoved ? tdihistory.State.OPERATIONS.OP_REMOVE : tdihistory.State.OPERATIONS.OP_CREATE, null, pRecord);
		}
	}

	internal void Clear()
	{
		foreach (IntPtr p in States)
			tdihistory.State_Delete((tdihistory.State*)p);
		States.Clear();
	}

	public void Dispose()
	{
		Clear();
		tdihistory.FreeCStr(ref IDBuffer);
		tdihistory.FreeCStr(ref UserIDBuffer);
	}
}
