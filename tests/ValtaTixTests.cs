using CymeRo;
using MelmeVex;
using ValtaTix;
using Xunit;
using Record = CymeRo.Record;

public unsafe class ValtaTixTests
{
	private static readonly ISODateTime s_on = new ISODateTime("2020-03-31T14:05:00Z");

	private static Record record(string id, string displayName)
	{
		Record r = new Record(id);
		r.ModifyData("ann", s_on, "DN", displayName, true);
		return r;
	}

	[Fact]
	public void CommittedTransaction_Undone_GivesBackOldStates()
	{
		RecordSet rs = new RecordSet("schema", "p1");
		rs.AddRecord(record("t1", "Old"));
		rs.AddRecord(record("t0", "Kept"));
		Transaction t = new Transaction("Edit");
		tdihistory.Delta* pDelta = tdihistory.Transaction_Delta(t.GetRawPointer());

		Record before = new Record(rs.GetRecord("t1"));
		rs.GetRecord("t1").ModifyData("bob", s_on, "DN", "New", true);
		tdihistory.Delta_Add(pDelta, tdihistory.State.OPERATIONS.OP_UPDATE, before.GetRawPointer(), rs.GetRecord("t1").GetRawPointer());
		Record created = rs.AddRecord(record("t2", "Created"));
		tdihistory.Delta_Add(pDelta, tdihistory.State.OPERATIONS.OP_CREATE, null, created.GetRawPointer());

		History history = new History();
		history.AddTransaction(t);
		// The history owns the transaction now; the wrapper going away leaves it.
		t.Dispose();

		Transaction last = history.LastTransaction;
		Assert.Equal("Edit", last.Name);
		Assert.Equal(2, last.StateCount);
		Assert.Equal(1, last.UpdateCount);
		Assert.Equal(1, last.CreateCount);
		Assert.Equal(0, last.RemoveCount);

		tdihistory.Transaction_Undo(last.GetRawPointer(), rs.GetRawPointer());

		Assert.Equal("Old", rs.GetRecord("t1").GetData("DN"));
		Assert.Null(rs.GetRecord("t2"));
		Assert.Equal(new[] { "t1", "t0" }, new[] { rs.GetRecordByIndex(0).ID, rs.GetRecordByIndex(1).ID });
	}

	[Fact]
	public void History_KeepsNewestUpToLimit_RemovesByID()
	{
		History history = new History();
		history.Limit = 2;
		Transaction first = new Transaction("1");
		Transaction second = new Transaction("2");
		Transaction third = new Transaction("3");
		int firstID = first.ID;
		int secondID = second.ID;
		int thirdID = third.ID;
		history.AddTransaction(first);
		history.AddTransaction(second);
		history.AddTransaction(third);

		Assert.Equal(2, history.Count);
		Assert.Null(history.getTransaction(firstID));
		Assert.NotEqual(0, history.LastError);
		Assert.Equal("2", history.getTransaction(secondID).Name);

		history.Remove(thirdID);

		Assert.Equal(1, history.Count);
		Assert.Equal(secondID, history.LastTransaction.ID);
	}
}
