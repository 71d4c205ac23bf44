namespace CymeRo
{
	using System;
	using System.Collections;
	using System.IO;
	using System.Runtime.CompilerServices;
	using System.Text;

	public unsafe partial class RecordSet : IDisposable, IEnumerable
	{
		private tdipresto.RecordSet *m_pRecordSet;

		/// <summary>
		/// Reads at most the first 100000 bytes; a shorter file gives a shorter array and an empty
		/// file an empty one.
		/// </summary>
		private byte[] readRawData(string pFilename)
		{
			FileStream fs = null;
			BinaryReader reader = null;
			byte[] rawData = null;
			fs = File.OpenRead(pFilename);
			reader = new BinaryReader(fs);
			rawData = reader.ReadBytes(100000);
			reader.Close();
			fs.Close();
			return rawData;
		}

		private string tryAsciiEncoding(byte[] pRawData)
		{
			ASCIIEncoding encoder = null;
			encoder = new ASCIIEncoding();
			// ASCIIEncoding turns each byte above 0x7F into '?'.
			return encoder.GetString(pRawData);
		}

		/// <summary>
		/// isDisposing is not read; nulling the pointer makes repeated calls a no-op.
		/// </summary>
		protected void MyDispose(bool isDisposing)
		{
			if (m_pRecordSet != (tdipresto.RecordSet *)((void *)0))
			{
				Module1.tdipresto_RecordSet_Dtor(m_pRecordSet, 1u);
			}
			m_pRecordSet = (tdipresto.RecordSet *)((void *)0);
		}

		public bool IsValid
		{
			get
			{
				return Module1.tdipresto_RecordBase_IsValid((tdipresto.RecordBase *)((void *)m_pRecordSet));
			}
		}

		public string ID
		{
			get
			{
				return new string(Module1.tdicore_String_CStr(Module1.tdipresto_RecordBase_GetID((tdipresto.RecordBase *)((void *)m_pRecordSet))));
			}
		}

		public string SchemaID
		{
			get
			{
				return new string(Module1.tdicore_String_CStr(Module1.tdipresto_RecordSet_GetSchemaID(m_pRecordSet)));
			}
		}

		public int Count
		{
			get
			{
				return Module1.tdipresto_RecordSet_GetCount(m_pRecordSet);
			}
		}

		public RecordSet(string pData)
		{
			Open(pData);
		}

		private void ReleaseNative()
		{
			MyDispose(false);
		}

		public tdipresto.RecordSet *GetRawPointer()
		{
			return m_pRecordSet;
		}

		public virtual IEnumerator GetEnumerator()
		{
			return new RecordSetEnumerator(m_pRecordSet);
		}

		public Record GetRecordByIndex(int index)
		{
			Record rec = null;
			// index is passed as is, and each call creates a new wrapper.
			rec = new Record(Module1.tdipresto_RecordSet_GetRecordByIndex(m_pRecordSet, index));
			return rec;
		}

		public Record AddRecord(Record pRecord)
		{
			tdipresto.Record *pBELROLIORecord = pRecord.GetRawPointer();
			// On a failed insert nothing else is asked of the native set and null is returned.
			if (!Module1.tdipresto_RecordSet_InsertRecord(m_pRecordSet, pBELROLIORecord))
			{
				return null;
			}
			// The returned record is fetched by the inserted record's ID; pRecord stays with the
			// caller.
			return new Record(Module1.tdipresto_RecordSet_AddRecord(m_pRecordSet, Module1.tdipresto_RecordBase_GetID((tdipresto.RecordBase *)((void *)pBELROLIORecord))));
		}

		protected virtual void Dispose(bool t)
		{
			if (t)
			{
				ReleaseNative();
			}
		}

		public void Dispose()
		{
			this.Dispose(true);
			GC.SuppressFinalize(this);
		}
	}
}
