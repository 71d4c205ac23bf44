namespace CymeRo
{
	using System;
	using System.Collections;

	/// <summary>
	/// Construction, lookup by ID and the XML form of a record set.
	/// </summary>
	public unsafe partial class RecordSet
	{
		/// <summary>
		/// A new, empty record set for the model of schema pSchemaID with ID pID.
		/// </summary>
		public RecordSet(string pSchemaID, string pID)
		{
			m_pRecordSet = Module1.tdipresto_RecordSet_Ctor(pSchemaID, pID);
		}

		/// <summary>
		/// Reads the record set from the XML ToString writes; text that is not XML throws
		/// System.Xml.XmlException.
		/// </summary>
		private void Open(string pData)
		{
			m_pRecordSet = Module1.tdipresto_RecordSet_Open(pData);
		}

		/// <summary>
		/// The records in order, each wrapping the set's own record.
		/// </summary>
		public IEnumerable Records
		{
			get
			{
				return this;
			}
		}

		/// <summary>
		/// The last record with the ID, or null.
		/// </summary>
		public Record GetRecord(string pID)
		{
			tdipresto.Record *pRecord = Module1.tdipresto_RecordSet_GetRecord(m_pRecordSet, pID);
			return (pRecord == null) ? null : new Record(pRecord);
		}

		/// <summary>
		/// The record set as XML, read back by the RecordSet(string) constructor.
		/// </summary>
		public override string ToString()
		{
			return new string(Module1.tdicore_String_CStr(Module1.tdipresto_RecordSet_ToXML(m_pRecordSet)));
		}
	}
}
