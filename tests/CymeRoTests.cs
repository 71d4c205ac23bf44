/*
 * Tests the sync records: a RecordSet written to XML and parsed back with every field kind, and
 * the Merge rules between two copies of one record. Each value change is stamped with who made it
 * and when. Merge compares those stamps per field and returns whether the receiving record
 * changed. A removal recorded on either side always survives a merge.
 */
using System.Collections.Generic;
using CymeRo;
using MelmeVex;
using Xunit;
using Record = CymeRo.Record;

public class CymeRoTests
{
	private const string cSchemaID = "http://www.brinetix.com/schemas/Workspace.xsd";

	/// <summary>
	/// This builds a record with a single name field stamped by the given user and time. Merge
	/// tests compare these stamps.
	/// </summary>
	private static Record record(string id, string by, string on, string displayName)
	{
		Record r = new Record(id);
		r.ModifyData(by, new ISODateTime(on), "DN", displayName, true);
		return r;
	}

	[Fact]
	public void RecordSet_WrittenToXml_ReadsBack()
	{
		ISODateTime on = new ISODateTime("2020-03-31T14:05:00Z");
		RecordSet rs = new RecordSet(cSchemaID, "ws1");
		Record ws = new Record("ws1");
		ws.CreatedBy = "ann";
		ws.CreatedOn = on;
		// The name contains markup characters and a CDATA terminator, so the round trip passes
		// only if the writer escapes them.
		ws.ModifyData("ann", on, "DN", "Plan <A> & ]]> B", true);
		ws.ModifyData("ann", on, "ServerType", 3);
		ws.ModifyData("ann", on, "SmartMilestones", true);
		// The time keeps its +02:00 offset, and the assertion below expects that offset in the
		// text read back.
		ws.ModifyData("ann", on, "PublishedOn", new ISODateTime("2020-04-01T08:00:00+02:00"));
		ws.IsRead = false;
		rs.AddRecord(ws);
		// The removed record has no data fields, only its removal stamp, and it must survive the
		// round trip too.
		Record gone = new Record("t1");
		gone.RemovedBy = "bob";
		gone.RemovedOn = on;
		rs.AddRecord(gone);

		// ToString serialises the whole set, and the string constructor parses it back.
		RecordSet back = new RecordSet(rs.ToString());

		Assert.Equal(cSchemaID, back.SchemaID);
		Assert.Equal("ws1", back.ID);
		Assert.Equal(2, back.Count);
		Record r = back.GetRecord("ws1");
		Assert.Equal("Plan <A> & ]]> B", r.GetData("DN"));
		Assert.Equal(3, r.GetDataAsInt("ServerType"));
		Assert.True(r.GetDataAsBool("SmartMilestones"));
		Assert.Equal("2020-04-01T08:00:00+02:00", r.GetDataAsISODateTime("PublishedOn").ToString());
		// A field that was never set reads back as an empty string, not null.
		Assert.Equal("", r.GetData("Missing"));
		Assert.Equal("ann", r.CreatedBy);
		Assert.Equal(on.ToString(), r.CreatedOn.ToString());
		// ModifiedOn matches because every change above used the same time.
		Assert.Equal(on.ToString(), r.ModifiedOn.ToString());
		Assert.False(r.IsRead);
		List<string> names = new List<string>();
		foreach (SyncData sd in r)
		{
			names.Add(sd.Name + "=" + sd.Data);
		}
		// Fields iterate in the order they were set, and the boolean is stored as "1".
		Assert.Equal(new[] { "DN=Plan <A> & ]]> B", "ServerType=3", "SmartMilestones=1", "PublishedOn=2020-04-01T08:00:00+02:00" }, names);
		Assert.Equal("bob", back.GetRecordByIndex(1).RemovedBy);
		Assert.Equal(on.ToString(), back.GetRecordByIndex(1).RemovedOn.ToString());
		Assert.Null(back.GetRecord("none"));
	}

	[Fact]
	public void Merge_KeepsTheNewerValue()
	{
		Record older = record("t1", "ann", "2020-01-01T10:00:00Z", "old");
		Record newer = record("t1", "bob", "2020-01-02T10:00:00Z", "new");

		// Merging the older copy into the newer one leaves it unchanged, so Merge returns false
		// and the newer value stays.
		Assert.False(newer.Merge(older));
		Assert.Equal("new", newer.GetData("DN"));

		// A later commit that leaves the name as it was keeps its stamp, so it does not win.
		older.ModifyData("ann", new ISODateTime("2020-01-03T10:00:00Z"), "DN", "old", true);
		// Once the older record takes the other copy's value, Merge returns true. The record also
		// takes that copy's modifier and is marked unread.
		Assert.True(older.Merge(newer));
		Assert.Equal("new", older.GetData("DN"));
		Assert.Equal("bob", older.ModifiedBy);
		Assert.False(older.IsRead);
	}

	[Fact]
	public void Merge_RemovedRecordStaysRemoved()
	{
		Record removed = record("t1", "ann", "2020-01-01T10:00:00Z", "old");
		removed.RemovedBy = "ann";
		removed.RemovedOn = new ISODateTime("2020-01-01T11:00:00Z");
		Record edited = record("t1", "bob", "2020-01-02T10:00:00Z", "new");

		// The edit made after the removal does not undo it. The removal stamp stays valid.
		removed.Merge(edited);
		Assert.Equal("ann", removed.RemovedBy);
		Assert.True(removed.RemovedOn.IsValid);

		Record other = record("t1", "bob", "2020-01-02T10:00:00Z", "new");
		// Merging a removed copy into a live one changes it, so Merge returns true and the removal
		// carries across.
		Assert.True(other.Merge(removed));
		Assert.Equal("ann", other.RemovedBy);
	}
}
