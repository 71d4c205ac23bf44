namespace CymeRo
{
	using System;
	using MelmeVex;

	/// <summary>
	/// Construction and the fields of a record. Each field keeps who set it and when, so a merge
	/// can keep the newer value.
	/// </summary>
	public unsafe partial class Record
	{
		/// <summary>
		/// A new, empty record owned by this wrapper.
		/// </summary>
		public Record(string id)
		{
			m_pRecord = Module1.tdipresto_Record_Ctor(id);
		}

		/// <summary>
		/// A copy of pRecord with all its fields, owned by this wrapper.
		/// </summary>
		public Record(Record pRecord)
		{
			m_pRecord = Module1.tdipresto_Record_Copy(pRecord.GetRawPointer());
		}

		/// <summary>
		/// Wraps a native record; a record held by a record set stays the set's.
		/// </summary>
		public Record(tdipresto.Record *pRecord)
		{
			m_pRecord = pRecord;
		}

		/// <summary>
		/// The field's text; "" when the record has no such field.
		/// </summary>
		public string GetData(string pName)
		{
			return new string(Module1.tdicore_String_CStr(Module1.tdipresto_Record_GetData(m_pRecord, pName)));
		}

		public int GetDataAsInt(string pName)
		{
			return Module1.tdipresto_Record_GetDataAsInt(m_pRecord, pName);
		}

		public bool GetDataAsBool(string pName)
		{
			return Module1.tdipresto_Record_GetDataAsBool(m_pRecord, pName);
		}

		/// <summary>
		/// An invalid date-time when the field is missing or holds none.
		/// </summary>
		public ISODateTime GetDataAsISODateTime(string pName)
		{
			return new ISODateTime(Module1.tdipresto_Record_GetDataAsISODateTime(m_pRecord, pName));
		}

		/// <summary>
		/// Sets the field, adding it when missing; isCDATA writes the value as a CDATA section.
		/// A field that already holds the value keeps its old stamp.
		/// </summary>
		public void ModifyData(string pModifiedBy, ISODateTime pModifiedOn, string pName, string pValue, bool isCDATA)
		{
			Module1.tdipresto_Record_ModifyData(m_pRecord, pModifiedBy, (tdicore.ISODateTime *)pModifiedOn.GetRawPointer(), pName, pValue, isCDATA);
		}

		public void ModifyData(string pModifiedBy, ISODateTime pModifiedOn, string pName, int theValue)
		{
			Module1.tdipresto_Record_ModifyData(m_pRecord, pModifiedBy, (tdicore.ISODateTime *)pModifiedOn.GetRawPointer(), pName, theValue);
		}

		public void ModifyData(string pModifiedBy, ISODateTime pModifiedOn, string pName, double theValue)
		{
			Module1.tdipresto_Record_ModifyData(m_pRecord, pModifiedBy, (tdicore.ISODateTime *)pModifiedOn.GetRawPointer(), pName, theValue);
		}

		public void ModifyData(string pModifiedBy, ISODateTime pModifiedOn, string pName, bool theValue)
		{
			Module1.tdipresto_Record_ModifyData(m_pRecord, pModifiedBy, (tdicore.ISODateTime *)pModifiedOn.GetRawPointer(), pName, theValue);
		}

		public void ModifyData(string pModifiedBy, ISODateTime pModifiedOn, string pName, ISODateTime pValue)
		{
			Module1.tdipresto_Record_ModifyData(m_pRecord, pModifiedBy, (tdicore.ISODateTime *)pModifiedOn.GetRawPointer(), pName, (tdicore.ISODateTime *)pValue.GetRawPointer());
		}

		public void RemoveData(string pName)
		{
			Module1.tdipresto_Record_RemoveData(m_pRecord, pName);
		}

		/// <summary>
		/// Gives the record and all its fields the author and time.
		/// </summary>
		public void TimeStamp(string pModifiedBy, ISODateTime pModifiedOn)
		{
			Module1.tdipresto_Record_TimeStamp(m_pRecord, pModifiedBy, (tdicore.ISODateTime *)pModifiedOn.GetRawPointer(), null);
		}

		/// <summary>
		/// Gives the record and its field pName the author and time.
		/// </summary>
		public void TimeStamp(string pModifiedBy, ISODateTime pModifiedOn, string pName)
		{
			Module1.tdipresto_Record_TimeStamp(m_pRecord, pModifiedBy, (tdicore.ISODateTime *)pModifiedOn.GetRawPointer(), pName);
		}

		public void MarkUnread(string pName)
		{
			Module1.tdipresto_Record_MarkUnread(m_pRecord, pName);
		}

		/// <summary>
		/// Takes a user ID from pFromID to pToID in the record's stamps.
		/// </summary>
		public void ChangeID(string pFromID, string pToID)
		{
			Module1.tdipresto_Record_ChangeID(m_pRecord, pFromID, pToID);
		}
	}
}
