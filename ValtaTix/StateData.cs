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

	public void Dispose()
	{
		Module1.delete(Old);
		Module1.delete(New);
	}
}
