using System;

namespace MelmeVex
{
	public partial class ISODateTime
	{
		/// <summary>
		/// The current local time, with the local UTC offset.
		/// </summary>
		public unsafe ISODateTime()
		{
			this.m_pISODateTime = Module1.New<tdicore.ISODateTime>(tdicore.ISODateTimeState.Now());
		}

		/// <summary>
		/// True gives the current time, as the no-argument form; false gives an empty date-time
		/// whose IsValid is false.
		/// </summary>
		public unsafe ISODateTime(bool setToNow)
		{
			this.m_pISODateTime = Module1.New<tdicore.ISODateTime>(setToNow ? tdicore.ISODateTimeState.Now() : new tdicore.ISODateTimeState());
		}

		/// <summary>
		/// Reads ISO 8601 text as ToString writes it. Empty or unreadable text gives an empty
		/// date-time whose IsValid is false.
		/// </summary>
		public unsafe ISODateTime(string isoDateTime)
		{
			this.m_pISODateTime = Module1.New<tdicore.ISODateTime>(tdicore.ISODateTimeState.Parse(isoDateTime));
		}

		/// <summary>
		/// Takes the fields to the second. A UTC DateTime gives a Zulu date-time; a local or
		/// unspecified one gets the local UTC offset.
		/// </summary>
		public unsafe ISODateTime(DateTime dateTime)
		{
			this.m_pISODateTime = Module1.New<tdicore.ISODateTime>(tdicore.ISODateTimeState.FromDateTime(dateTime));
		}

		/// <summary>
		/// A local time; out-of-range fields throw ArgumentOutOfRangeException.
		/// </summary>
		public ISODateTime(int year, int month, int day, int hour, int minute, int second) : this(new DateTime(year, month, day, hour, minute, second))
		{
		}

		public unsafe ISODateTime(ISODateTime pISODateTime) : this(pISODateTime.m_pISODateTime)
		{
		}

		/// <summary>
		/// Copies the engine's date-time; the pointer stays its owner's.
		/// </summary>
		public unsafe ISODateTime(tdicore.ISODateTime* pISODateTime)
		{
			this.m_pISODateTime = Module1.New<tdicore.ISODateTime>(Module1.Of<tdicore.ISODateTimeState>(pISODateTime).Clone());
		}

		/// <summary>
		/// Copies the value of another date-time into this one.
		/// </summary>
		public unsafe void SetTo(ISODateTime pISODateTime)
		{
			Module1.Of<tdicore.ISODateTimeState>(this.m_pISODateTime).CopyFrom(Module1.Of<tdicore.ISODateTimeState>(pISODateTime.m_pISODateTime));
		}

		/// <summary>
		/// ISO 8601 text, e.g. "2008-03-31T14:05:00+02:00"; "" for an empty date-time.
		/// </summary>
		public override unsafe string ToString()
		{
			return Module1.Of<tdicore.ISODateTimeState>(this.m_pISODateTime).ToString();
		}

		/// <summary>
		/// The same instant in UTC as ISO 8601 text ending in "Z"; this date-time is not changed.
		/// </summary>
		public string ToZuluString()
		{
			using (ISODateTime zulu = new ISODateTime(this))
			{
				zulu.SetToZulu();
				return zulu.ToString();
			}
		}

		/// <summary>
		/// Gives p1 minus p2 in seconds, as the DateTime form does: the UTC fields are ignored.
		/// </summary>
		public static int operator -(ISODateTime p1, ISODateTime p2)
		{
			return p1 - p2.ToDateTime();
		}
	}
}
