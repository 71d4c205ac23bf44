namespace CymeRo
{
	using System;
	using System.Collections;
	using System.Runtime.CompilerServices;
	using MelmeVex;

	/// <summary>
	/// Owns one native record; native memory is freed only through Dispose(), which runs the native
	/// destructor once and leaves m_pRecord null.
	/// </summary>
	public unsafe partial class Record : IDisposable
	{
		private tdipresto.Record *m_pRecord;

		/// <summary>
		/// isDisposing is not read; the null check makes repeated calls a no-op.
		/// </summary>
		protected void MyDispose(bool isDisposing)
		{
			if (m_pRecord != (tdipresto.Record *)((void *)0))
			{
				Module1.tdipresto_Record_Dtor(m_pRecord, 1u);
			}
			// Clearing the pointer keeps a second Dispose from destroying the record again.
			m_pRecord = (tdipresto.Record *)((void *)0);
		}

		public bool IsValid
		{
			get
			{
				return Module1.tdipresto_RecordBase_IsValid((tdipresto.RecordBase *)((void *)m_pRecord));
			}
		}

		public string ID
		{
			get
			{
				// new string copies the native characters, so the result stays usable after the
				// native record changes.
				return new string(Module1.tdicore_String_CStr(Module1.tdipresto_RecordBase_GetID((tdipresto.RecordBase *)((void *)m_pRecord))));
			}
			set
			{
				Module1.tdipresto_RecordBase_SetID((tdipresto.RecordBase *)((void *)m_pRecord), value);
			}
		}

		public ISODateTime CreatedOn
		{
			get
			{
				return new ISODateTime(Module1.tdipresto_RecordBase_GetCreatedOn((tdipresto.RecordBase *)((void *)m_pRecord)));
			}
			set
			{
				// value must be non-null; its native date is passed by pointer for the duration of
				// the call.
				Module1.tdipresto_RecordBase_SetCreatedOn((tdipresto.RecordBase *)((void *)m_pRecord), (tdicore.ISODateTime *)value.GetRawPointer());
			}
		}

		public string CreatedBy
		{
			get
			{
				return new string(Module1.tdicore_String_CStr(Module1.tdipresto_RecordBase_GetCreatedBy((tdipresto.RecordBase *)((void *)m_pRecord))));
			}
			set
			{
				Module1.tdipresto_RecordBase_SetCreatedBy((tdipresto.RecordBase *)((void *)m_pRecord), value);
			}
		}

		public ISODateTime ModifiedOn
		{
			get
			{
				return new ISODateTime(Module1.tdipresto_Record_GetModifiedOn(m_pRecord));
			}
			set
			{
				Module1.tdipresto_Record_SetModifiedOn(m_pRecord, (tdicore.ISODateTime *)value.GetRawPointer());
			}
		}

		public string ModifiedBy
		{
			get
			{
				return new string(Module1.tdicore_String_CStr(Module1.tdipresto_Record_GetModifiedBy(m_pRecord)));
			}
			set
			{
				Module1.tdipresto_Record_SetModifiedBy(m_pRecord, value);
			}
		}

		public ISODateTime RemovedOn
		{
			get
			{
				return new ISODateTime(Module1.tdipresto_RecordBase_GetRemovedOn((tdipresto.RecordBase *)((void *)m_pRecord)));
			}
			set
			{
				Module1.tdipresto_RecordBase_SetRemovedOn((tdipresto.RecordBase *)((void *)m_pRecord), (tdicore.ISODateTime *)value.GetRawPointer());
			}
		}

		public string RemovedBy
		{
			get
			{
				return new string(Module1.tdicore_String_CStr(Module1.tdipresto_RecordBase_GetRemovedBy((tdipresto.RecordBase *)((void *)m_pRecord))));
			}
			set
			{
				Module1.tdipresto_RecordBase_SetRemovedBy((tdipresto.RecordBase *)((void *)m_pRecord), value);
			}
		}

		public bool IsRead
		{
			get
			{
				return Module1.tdipresto_Record_IsRead(m_pRecord);
			}
			set
			{
				Module1.tdipresto_Record_SetIsRead(m_pRecord, value);
			}
		}

		private void ReleaseNative()
		{
			MyDispose(false);
		}

		public tdipresto.Record *GetRawPointer()
		{
			return m_pRecord;
		}

		public IEnumerator GetEnumerator()
		{
			return new RecordEnumerator(m_pRecord);
		}

		public void TimeStamp(ISODateTime pModifiedOn)
		{
			Module1.tdipresto_Record_TimeStamp(m_pRecord, (tdicore.ISODateTime *)pModifiedOn.GetRawPointer());
		}

		public bool Merge(Record pRecord)
		{
			// pRecord must be non-null; the result is the native merge result as returned.
			return Module1.tdipresto_Record_Merge(m_pRecord, pRecord.GetRawPointer());
		}

		/// <summary>
		/// Native release happens only when t is true.
		/// </summary>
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
