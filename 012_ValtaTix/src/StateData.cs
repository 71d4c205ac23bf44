using System;

/// <summary>
/// The state of a native tdihistory.State: how one item changed, with copies of its record
/// before (null when it was created) and after (null when it was removed from the set).
/// </summary>
internal unsafe class StateData : IDisposable
{
	#region Member Attributes
	internal tdihistory.State.OPERATIONS Operation;
	internal string ID;
	internal tdipresto.Record* Old;
	internal tdipresto.Record* New;
	#endregion

	internal StateData(tdihistory.State.OPERATIONS operation, tdipresto.Record* pOld, tdipresto.Record* pNew)
	{
		Operation = operation;
		Old = pOld == null ? null : Module1.tdipresto_Record_Copy(pOld);
		New = pNew == null ? null : Module1.tdipresto_Record_Copy(pNew);
		ID = Module1.Of<tdipresto.RecordState>(pOld != null ? pOld : pNew).ID;
	}

	/// <summary>
	/// Puts the item's record in the set back as it was before: the record now there is
	/// replaced by the old one in its place, or taken out when there was none.
	/// </summary>
	internal void Undo(tdipresto.RecordSetState set)
	{
		int index = set.Records.Count - 1;
		while (index >= 0 && Module1.Of<tdipresto.RecordState>((void*)set.Records[index]).ID != ID)
			index--;
		if (index >= 0)
		{
			Module1.delete((void*)set.Records[index]);
			set.Records.RemoveAt(index);
		}
		if (Old == null)
			return;
		tdipresto.Record* pRecord = set.Add(Module1.Of<tdipresto.RecordState>(Old).Clone());
		if (index >= 0)
		{
			set.Records.RemoveAt(set.Records.Count - 1);
			set.Records.Insert(index, (IntPtr)pRecord);
		}
	}

	public void Dispose()
	{
		Module1.delete(Old);
		Module1.delete(New);
	}
}
