using System;
using System.Globalization;
using tdicore;
using tdipresto;

/// <summary>
/// The tdipresto functions: records and record sets. Each reads or changes the state object
/// behind the pointer it is given. Strings and dates handed out belong to that object.
/// </summary>
internal static unsafe partial class Module1
{
	private static RecordBaseState RecordBaseOf(RecordBase* p)
	{
		return Module1.Of<RecordBaseState>(p);
	}

	private static RecordState RecordOf(tdipresto.Record* p)
	{
		return Module1.Of<RecordState>(p);
	}

	private static RecordSetState RecordSetOf(tdipresto.RecordSet* p)
	{
		return Module1.Of<RecordSetState>(p);
	}

	private static ISODateTimeState DateOf(tdicore.ISODateTime* p)
	{
		return Module1.Of<ISODateTimeState>(p).Clone();
	}

	// RecordBase: the ID, the created and removed stamps.

	public static tdicore.String* tdipresto_RecordBase_GetID(RecordBase* p)
	{
		return RecordBaseOf(p).Out("ID", RecordBaseOf(p).ID);
	}

	internal static void tdipresto_RecordBase_SetID(RecordBase* p, string id)
	{
		RecordBaseOf(p).ID = id ?? "";
	}

	public static bool tdipresto_RecordBase_IsValid(RecordBase* p)
	{
		return RecordBaseOf(p).IsValid;
	}

	public static tdicore.String* tdipresto_RecordBase_GetCreatedBy(RecordBase* p)
	{
		return RecordBaseOf(p).Out("CreatedBy", RecordBaseOf(p).CreatedBy);
	}

	internal static void tdipresto_RecordBase_SetCreatedBy(RecordBase* p, string createdBy)
	{
		RecordBaseOf(p).CreatedBy = createdBy ?? "";
	}

	internal static tdicore.ISODateTime* tdipresto_RecordBase_GetCreatedOn(RecordBase* p)
	{
		return RecordBaseOf(p).Out("CreatedOn", RecordBaseOf(p).CreatedOn);
	}

	public static void tdipresto_RecordBase_SetCreatedOn(RecordBase* p, tdicore.ISODateTime* createdOn)
	{
		RecordBaseOf(p).CreatedOn = DateOf(createdOn);
	}

	public static tdicore.String* tdipresto_RecordBase_GetRemovedBy(RecordBase* p)
	{
		return RecordBaseOf(p).Out("RemovedBy", RecordBaseOf(p).RemovedBy);
	}

	internal static void tdipresto_RecordBase_SetRemovedBy(RecordBase* p, string removedBy)
	{
		RecordBaseOf(p).RemovedBy = removedBy ?? "";
	}

	internal static tdicore.ISODateTime* tdipresto_RecordBase_GetRemovedOn(RecordBase* p)
	{
		return RecordBaseOf(p).Out("RemovedOn", RecordBaseOf(p).RemovedOn);
	}

	public static void tdipresto_RecordBase_SetRemovedOn(RecordBase* p, tdicore.ISODateTime* removedOn)
	{
		RecordBaseOf(p).RemovedOn = DateOf(removedOn);
	}

	// Record.

	/// <summary>
	/// A new empty record, unread by nobody; its owner frees it with tdipresto_Record_Dtor.
	/// </summary>
	internal static tdipresto.Record* tdipresto_Record_Ctor(string id)
	{
		return Module1.New<tdipresto.Record>(new RecordState(id));
	}

	/// <summary>
	/// A copy of a record with all its fields, in no set.
	/// </summary>
	internal static tdipresto.Record* tdipresto_Record_Copy(tdipresto.Record* p)
	{
		return Module1.New<tdipresto.Record>(RecordOf(p).Clone());
	}

	/// <summary>
	/// The destructor: bit 1 of flags frees the record. A record held by a set stays with the
	/// set, which frees it.
	/// </summary>
	public static void tdipresto_Record_Dtor(tdipresto.Record* p, uint flags)
	{
		if ((flags & 1U) != 0U && !RecordOf(p).InSet)
		{
			Module1.delete(p);
		}
	}

	public static tdicore.String* tdipresto_Record_GetModifiedBy(tdipresto.Record* p)
	{
		return RecordOf(p).Out("ModifiedBy", RecordOf(p).ModifiedBy);
	}

	internal static void tdipresto_Record_SetModifiedBy(tdipresto.Record* p, string modifiedBy)
	{
		RecordOf(p).ModifiedBy = modifiedBy ?? "";
	}

	internal static tdicore.ISODateTime* tdipresto_Record_GetModifiedOn(tdipresto.Record* p)
	{
		return RecordOf(p).Out("ModifiedOn", RecordOf(p).ModifiedOn);
	}

	public static void tdipresto_Record_SetModifiedOn(tdipresto.Record* p, tdicore.ISODateTime* modifiedOn)
	{
		RecordOf(p).ModifiedOn = DateOf(modifiedOn);
	}

	public static bool tdipresto_Record_IsRead(tdipresto.Record* p)
	{
		return RecordOf(p).IsRead;
	}

	public static void tdipresto_Record_SetIsRead(tdipresto.Record* p, bool isRead)
	{
		RecordOf(p).IsRead = isRead;
	}

	/// <summary>
	/// Takes the other record's newer fields and its removal into this one; true when that
	/// changed a value or removed the record.
	/// </summary>
	public static bool tdipresto_Record_Merge(tdipresto.Record* p, tdipresto.Record* other)
	{
		return RecordOf(p).Merge(RecordOf(other));
	}

	/// <summary>
	/// Gives the record and all its fields the time modifiedOn.
	/// </summary>
	public static void tdipresto_Record_TimeStamp(tdipresto.Record* p, tdicore.ISODateTime* modifiedOn)
	{
		RecordOf(p).TimeStamp(null, DateOf(modifiedOn), null);
	}

	/// <summary>
	/// Gives the record and its field called name (all fields when name is null) the author and
	/// time.
	/// </summary>
	internal static void tdipresto_Record_TimeStamp(tdipresto.Record* p, string modifiedBy, tdicore.ISODateTime* modifiedOn, string name)
	{
		RecordOf(p).TimeStamp(modifiedBy ?? "", DateOf(modifiedOn), name);
	}

	/// <summary>
	/// The field's text; "" when the record has no such field.
	/// </summary>
	internal static tdicore.String* tdipresto_Record_GetData(tdipresto.Record* p, string name)
	{
		return RecordOf(p).Out("Data", RecordOf(p).GetData(name));
	}

	internal static int tdipresto_Record_GetDataAsInt(tdipresto.Record* p, string name)
	{
		SyncDataState column = RecordOf(p).Find(name);
		return (column == null) ? 0 : column.DataAsInt();
	}

	internal static bool tdipresto_Record_GetDataAsBool(tdipresto.Record* p, string name)
	{
		SyncDataState column = RecordOf(p).Find(name);
		return column != null && column.DataAsBool();
	}

	/// <summary>
	/// The field read as a date-time; an invalid one when the field is missing or holds none.
	/// </summary>
	internal static tdicore.ISODateTime* tdipresto_Record_GetDataAsISODateTime(tdipresto.Record* p, string name)
	{
		return RecordOf(p).Out("DataAsISODateTime", ISODateTimeState.Parse(RecordOf(p).GetData(name)));
	}

	internal static void tdipresto_Record_ModifyData(tdipresto.Record* p, string modifiedBy, tdicore.ISODateTime* modifiedOn, string name, string data, bool isCDATA)
	{
		RecordOf(p).ModifyData(modifiedBy, DateOf(modifiedOn), name, (int)MelmeVex.SyncData.DATATYPES.aWString, data, isCDATA);
	}

	internal static void tdipresto_Record_ModifyData(tdipresto.Record* p, string modifiedBy, tdicore.ISODateTime* modifiedOn, string name, int data)
	{
		RecordOf(p).ModifyData(modifiedBy, DateOf(modifiedOn), name, (int)MelmeVex.SyncData.DATATYPES.anInt, data.ToString(CultureInfo.InvariantCulture), false);
	}

	internal static void tdipresto_Record_ModifyData(tdipresto.Record* p, string modifiedBy, tdicore.ISODateTime* modifiedOn, string name, double data)
	{
		RecordOf(p).ModifyData(modifiedBy, DateOf(modifiedOn), name, (int)MelmeVex.SyncData.DATATYPES.aDouble, data.ToString("R", CultureInfo.InvariantCulture), false);
	}

	/// <summary>
	/// A flag is stored as "1" or "0".
	/// </summary>
	internal static void tdipresto_Record_ModifyData(tdipresto.Record* p, string modifiedBy, tdicore.ISODateTime* modifiedOn, string name, bool data)
	{
		RecordOf(p).ModifyData(modifiedBy, DateOf(modifiedOn), name, (int)MelmeVex.SyncData.DATATYPES.aBool, data ? "1" : "0", false);
	}

	/// <summary>
	/// A date-time is stored as ISO 8601 text.
	/// </summary>
	internal static void tdipresto_Record_ModifyData(tdipresto.Record* p, string modifiedBy, tdicore.ISODateTime* modifiedOn, string name, tdicore.ISODateTime* data)
	{
		RecordOf(p).ModifyData(modifiedBy, DateOf(modifiedOn), name, (int)MelmeVex.SyncData.DATATYPES.anISODateTime, Module1.Of<ISODateTimeState>(data).ToString(), false);
	}

	internal static void tdipresto_Record_RemoveData(tdipresto.Record* p, string name)
	{
		RecordOf(p).RemoveData(name);
	}

	/// <summary>
	/// A change to the field called name is news to the user: the record becomes unread.
	/// </summary>
	internal static void tdipresto_Record_MarkUnread(tdipresto.Record* p, string name)
	{
		RecordOf(p).IsRead = false;
	}

	/// <summary>
	/// Takes a user ID from fromID to toID in the record's stamps and its fields' authors.
	/// </summary>
	internal static void tdipresto_Record_ChangeID(tdipresto.Record* p, string fromID, string toID)
	{
		RecordOf(p).ChangeID(fromID, toID);
	}

	/// <summary>
	/// The field at index, owned by the record.
	/// </summary>
	internal static tdicore.SyncData* tdipresto_Record_GetColumn(tdipresto.Record* p, int index)
	{
		return (tdicore.SyncData*)RecordOf(p).Columns[index].ToPointer();
	}

	internal static bool tdipresto_SyncData_IsCDATA(tdicore.SyncData* p)
	{
		return Module1.Of<SyncDataState>(p).IsCDATA;
	}

	// RecordSet.

	/// <summary>
	/// A new empty record set; its owner frees it with tdipresto_RecordSet_Dtor.
	/// </summary>
	internal static tdipresto.RecordSet* tdipresto_RecordSet_Ctor(string schemaID, string id)
	{
		return Module1.New<tdipresto.RecordSet>(new RecordSetState(schemaID, id));
	}

	/// <summary>
	/// Reads a record set from the XML its ToXML writes.
	/// </summary>
	internal static tdipresto.RecordSet* tdipresto_RecordSet_Open(string xml)
	{
		return Module1.New<tdipresto.RecordSet>(RecordSetState.Parse(xml));
	}

	internal static tdicore.String* tdipresto_RecordSet_ToXML(tdipresto.RecordSet* p)
	{
		return RecordSetOf(p).Out("XML", RecordSetOf(p).ToString());
	}

	/// <summary>
	/// The destructor: bit 1 of flags frees the set with its records.
	/// </summary>
	public static void tdipresto_RecordSet_Dtor(tdipresto.RecordSet* p, uint flags)
	{
		if ((flags & 1U) != 0U)
		{
			Module1.delete(p);
		}
	}

	public static int tdipresto_RecordSet_GetCount(tdipresto.RecordSet* p)
	{
		return RecordSetOf(p).Records.Count;
	}

	public static tdipresto.Record* tdipresto_RecordSet_GetRecordByIndex(tdipresto.RecordSet* p, int index)
	{
		return RecordSetOf(p).At(index);
	}

	public static tdicore.String* tdipresto_RecordSet_GetSchemaID(tdipresto.RecordSet* p)
	{
		return RecordSetOf(p).Out("SchemaID", RecordSetOf(p).SchemaID);
	}

	/// <summary>
	/// Appends a copy of the record; a record without an ID is refused.
	/// </summary>
	public static bool tdipresto_RecordSet_InsertRecord(tdipresto.RecordSet* p, tdipresto.Record* record)
	{
		if (!RecordOf(record).IsValid)
		{
			return false;
		}
		RecordSetOf(p).Add(RecordOf(record).Clone());
		return true;
	}

	/// <summary>
	/// The last record with the ID, appended empty when there is none.
	/// </summary>
	public static tdipresto.Record* tdipresto_RecordSet_AddRecord(tdipresto.RecordSet* p, tdicore.String* id)
	{
		string text = Module1.Of<StringState>(id).Value;
		tdipresto.Record* record = RecordSetOf(p).Find(text);
		return (record != null) ? record : RecordSetOf(p).Add(new RecordState(text));
	}

	/// <summary>
	/// The last record with the ID, or null.
	/// </summary>
	internal static tdipresto.Record* tdipresto_RecordSet_GetRecord(tdipresto.RecordSet* p, string id)
	{
		return RecordSetOf(p).Find(id);
	}
}
