/*
 * Wraps a native record that holds a modifier, a modification time, a name, a data type tag and
 * data. Getters read fields through Module1 routines. They copy native strings into managed
 * strings and wrap returned native date and duration pointers in new managed objects. Each Modify
 * overload turns its value into text and passes it with the matching DATATYPES tag, so tag and
 * text change together. MyDispose releases the native record only when the pointer is set, then
 * nulls it.
 */
using System;
using System.Globalization;
using System.Runtime.InteropServices;

namespace MelmeVex
{
	public class SyncData : IDisposable
	{
		/// <summary>
		/// Public, so other code can read or replace the pointer; MyDispose releases whatever it
		/// holds.
		/// </summary>
		public unsafe tdicore.SyncData* m_pSyncData;

		protected unsafe void MyDispose([MarshalAs(UnmanagedType.U1)] bool isDisposing)
		{
			tdicore.SyncData* pSyncData = this.m_pSyncData;
			// After the first Dispose the field is null, so a second Dispose skips the native
			// release.
			if (pSyncData != null)
			{
				Module1.dd(pSyncData, 1U);
			}
			this.m_pSyncData = null;
		}

		public unsafe string ModifiedBy
		{
			get
			{
				// new string copies the characters, so the managed result does not depend on the
				// native buffer afterwards.
				return new string(Module1.ez(Module1.ct(this.m_pSyncData)));
			}
		}

		public unsafe ISODateTime ModifiedOn
		{
			get
			{
				// Each read builds a new ISODateTime around the pointer returned natively.
				return new ISODateTime(Module1.cu(this.m_pSyncData));
			}
		}

		public unsafe string Name
		{
			get
			{
				return new string(Module1.ez(Module1.cv(this.m_pSyncData)));
			}
		}

		public unsafe SyncData.DATATYPES DataType
		{
			get
			{
				return (SyncData.DATATYPES)Module1.cw(this.m_pSyncData);
			}
		}

		public unsafe string Data
		{
			get
			{
				return new string(Module1.ez(Module1.cx(this.m_pSyncData)));
			}
		}

		public unsafe ISODateTime DataAsISODateTime
		{
			get
			{
				return new ISODateTime(Module1.cy(this.m_pSyncData));
			}
		}

		public unsafe Duration DataAsDuration
		{
			get
			{
				return new Duration(Module1.cz(this.m_pSyncData));
			}
		}

		public unsafe int DataAsInt
		{
			get
			{
				return Module1.da(this.m_pSyncData);
			}
		}

		public unsafe double DataAsDouble
		{
			get
			{
				return Module1.db(this.m_pSyncData);
			}
		}

		public unsafe bool DataAsBool
		{
			[return: MarshalAs(UnmanagedType.U1)]
			get
			{
				return Module1.dc(this.m_pSyncData);
			}
		}

		public unsafe SyncData(string pModifiedBy, ISODateTime pModifiedOn, string pName, SyncData.DATATYPES dataType, string pData, [MarshalAs(UnmanagedType.U1)] bool isCDATA)
		{
			// pModifiedOn must not be null, since its raw pointer is read; dataType crosses as its
			// int value.
			this.m_pSyncData = Module1.tdicore_SyncData_New(pModifiedBy, pModifiedOn.GetRawPointer(), pName, (int)dataType, pData, isCDATA);
		}

		private void Cleanup()
		{
			this.MyDispose(false);
		}

		public unsafe void Modify(string pModifiedBy, ISODateTime pModifiedOn, [MarshalAs(UnmanagedType.U1)] bool theValue)
		{
			// Booleans are stored as the text "true" or "false" under aBool.
			Module1.tdicore_SyncData_Modify(this.m_pSyncData, pModifiedBy, pModifiedOn.GetRawPointer(), (int)SyncData.DATATYPES.aBool, theValue ? "true" : "false", false);
		}

		public unsafe void Modify(string pModifiedBy, ISODateTime pModifiedOn, double theValue)
		{
			// "R" with the invariant culture gives round-trip text that always uses '.' as the
			// decimal point, e.g. 0.1 becomes "0.1" in any locale.
			Module1.tdicore_SyncData_Modify(this.m_pSyncData, pModifiedBy, pModifiedOn.GetRawPointer(), (int)SyncData.DATATYPES.aDouble, theValue.ToString("R", CultureInfo.InvariantCulture), false);
		}

		public unsafe void Modify(string pModifiedBy, ISODateTime pModifiedOn, int theValue)
		{
			Module1.tdicore_SyncData_Modify(this.m_pSyncData, pModifiedBy, pModifiedOn.GetRawPointer(), (int)SyncData.DATATYPES.anInt, theValue.ToString(CultureInfo.InvariantCulture), false);
		}

		public unsafe void Modify(string pModifiedBy, ISODateTime pModifiedOn, Duration pDuration)
		{
			Module1.tdicore_SyncData_Modify(this.m_pSyncData, pModifiedBy, pModifiedOn.GetRawPointer(), (int)SyncData.DATATYPES.aDuration, Module1.Of<tdicore.DurationState>(pDuration.GetRawPointer()).ToString(), false);
		}

		public unsafe void Modify(string pModifiedBy, ISODateTime pModifiedOn, ISODateTime pISODateTime)
		{
			Module1.tdicore_SyncData_Modify(this.m_pSyncData, pModifiedBy, pModifiedOn.GetRawPointer(), (int)SyncData.DATATYPES.anISODateTime, pISODateTime.ToString(), false);
		}

		public unsafe void Modify(string pModifiedBy, ISODateTime pModifiedOn, string pValue, [MarshalAs(UnmanagedType.U1)] bool isCDATA)
		{
			// The only overload that forwards isCDATA; the other Modify overloads pass false.
			Module1.tdicore_SyncData_Modify(this.m_pSyncData, pModifiedBy, pModifiedOn.GetRawPointer(), (int)SyncData.DATATYPES.aWString, pValue, isCDATA);
		}

		protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool f)
		{
			if (f)
			{
				this.Cleanup();
			}
		}

		public void Dispose()
		{
			this.Dispose(true);
			GC.SuppressFinalize(this);
		}

		/// <summary>
		/// These numbers cross to native code as plain ints in the constructor and in Modify.
		/// </summary>
		public enum DATATYPES
		{
			aBool = 6,
			aDouble = 5,
			anInt = 4,
			aDuration = 3,
			anISODateTime = 2,
			aWString = 1,
			Unknown = 0
		}
	}
}
