/*
 * Wraps a native date-time object held through a raw pointer. It exposes calendar fields, UTC
 * offset hours and minutes, validity, and in-place adjustments, each passing the pointer to a
 * Module1 routine. Comparisons between two ISODateTimes run in native code. Comparisons and
 * subtraction against System.DateTime are done in managed code from the Year through Second fields
 * and ignore the UTC offset. The + and - operators with a Duration change their left operand.
 * Dispose deletes the native object and nulls the pointer.
 */
using System;
using System.Runtime.InteropServices;

namespace MelmeVex
{
	public partial class ISODateTime : IDisposable
	{
		/// <summary>
		/// isDisposing is not read; afterwards the pointer is null.
		/// </summary>
		protected unsafe void MyDispose([MarshalAs(UnmanagedType.U1)] bool isDisposing)
		{
			Module1.delete((void*)this.m_pISODateTime);
			this.m_pISODateTime = null;
		}

		public unsafe bool IsValid
		{
			[return: MarshalAs(UnmanagedType.U1)]
			get
			{
				return Module1.cd(this.m_pISODateTime);
			}
			[param: MarshalAs(UnmanagedType.U1)]
			set
			{
				Module1.ce(this.m_pISODateTime, value);
			}
		}

		/// <summary>
		/// UTC offset parts, kept apart from the clock fields; ToDateTime and the DateTime
		/// comparisons do not read them.
		/// </summary>
		public unsafe int UTCHours
		{
			get
			{
				return Module1.cl(this.m_pISODateTime);
			}
			set
			{
				Module1.cn(this.m_pISODateTime, value);
			}
		}

		public unsafe int UTCMinutes
		{
			get
			{
				return Module1.cm(this.m_pISODateTime);
			}
			set
			{
				Module1.co(this.m_pISODateTime, value);
			}
		}

		public unsafe int Year
		{
			get
			{
				return Module1.cf(this.m_pISODateTime);
			}
		}

		public unsafe int Month
		{
			get
			{
				return Module1.cg(this.m_pISODateTime);
			}
		}

		public unsafe int Day
		{
			get
			{
				return Module1.ch(this.m_pISODateTime);
			}
		}

		public unsafe int Hour
		{
			get
			{
				return Module1.ci(this.m_pISODateTime);
			}
		}

		public unsafe int Minute
		{
			get
			{
				return Module1.cj(this.m_pISODateTime);
			}
		}

		public unsafe int Second
		{
			get
			{
				return Module1.ck(this.m_pISODateTime);
			}
		}

		/// <summary>
		/// Cast by number. WEEKDAY runs Sunday = 0 through Saturday = 6, the same numbering as
		/// System.DayOfWeek.
		/// </summary>
		public unsafe ISODateTime.WEEKDAY Weekday
		{
			get
			{
				return (ISODateTime.WEEKDAY)Module1.gp(this.m_pISODateTime);
			}
		}

		public unsafe int Week
		{
			get
			{
				return Module1.go(this.m_pISODateTime);
			}
		}

		public unsafe int DaysInMonth
		{
			get
			{
				return Module1.cr(this.m_pISODateTime);
			}
		}

		public unsafe bool IsLeapYear
		{
			[return: MarshalAs(UnmanagedType.U1)]
			get
			{
				return Module1.cq(this.m_pISODateTime);
			}
		}

		public unsafe bool IsMidnight
		{
			[return: MarshalAs(UnmanagedType.U1)]
			get
			{
				return Module1.gn(this.m_pISODateTime);
			}
		}

		private void Cleanup()
		{
			this.MyDispose(false);
		}

		public unsafe tdicore.ISODateTime* GetRawPointer()
		{
			return this.m_pISODateTime;
		}

		/// <summary>
		/// Builds a DateTime of unspecified kind from the six clock fields and drops the UTC
		/// offset. The DateTime constructor throws ArgumentOutOfRangeException if a field is out of
		/// range, for example month 0.
		/// </summary>
		public unsafe DateTime ToDateTime()
		{
			return new DateTime(Module1.cf(this.m_pISODateTime), Module1.cg(this.m_pISODateTime), Module1.ch(this.m_pISODateTime), Module1.ci(this.m_pISODateTime), Module1.cj(this.m_pISODateTime), Module1.ck(this.m_pISODateTime));
		}

		/// <summary>
		/// Steps a new instance built from this one forward a whole day at a time until its Week
		/// differs from this one's. The result is the first day, counting from here, with another
		/// week number; this instance itself is not stepped.
		/// </summary>
		public ISODateTime ToNextWeek()
		{
			ISODateTime isodateTime = null;
			isodateTime = new ISODateTime(this);
			while (isodateTime.Week == this.Week)
			{
				isodateTime.AddDays(1);
			}
			return isodateTime;
		}

		/// <summary>
		/// Mirror of ToNextWeek going backwards. From the third day of a week it takes three steps
		/// and lands on the last day of the week before.
		/// </summary>
		public ISODateTime ToLastWeek()
		{
			ISODateTime isodateTime = null;
			isodateTime = new ISODateTime(this);
			while (isodateTime.Week == this.Week)
			{
				isodateTime.AddDays(-1);
			}
			return isodateTime;
		}

		public unsafe void AddYears(int years)
		{
			Module1.gj(this.m_pISODateTime, years);
		}

		public unsafe void AddMonths(int months)
		{
			Module1.gi(this.m_pISODateTime, months);
		}

		public unsafe void AddDays(int days)
		{
			Module1.gh(this.m_pISODateTime, days);
		}

		public unsafe void AddHours(int hours)
		{
			Module1.gg(this.m_pISODateTime, hours);
		}

		public unsafe void AddMinutes(int minutes)
		{
			Module1.gf(this.m_pISODateTime, minutes);
		}

		public unsafe void AddSeconds(int seconds)
		{
			Module1.ge(this.m_pISODateTime, seconds);
		}

		/// <summary>
		/// The managed value is cast by number to the native RELATIVEDATETIMES, so both enums must
		/// keep equal values.
		/// </summary>
		public unsafe void ChangeRelativeDateTime(ISODateTime.RELATIVEDATETIMES relativeDateTime)
		{
			Module1.gd(this.m_pISODateTime, (tdicore.ISODateTime.RELATIVEDATETIMES)relativeDateTime);
		}

		public unsafe void SetToMidnight()
		{
			Module1.gc(this.m_pISODateTime);
		}

		public unsafe void SetToMidday()
		{
			Module1.gb(this.m_pISODateTime);
		}

		public unsafe void SetToTomorrow()
		{
			Module1.ga(this.m_pISODateTime);
		}

		public unsafe void SetToZulu()
		{
			Module1.fz(this.m_pISODateTime);
		}

		public unsafe void ClearUTC()
		{
			Module1.cp(this.m_pISODateTime);
		}

		/// <summary>
		/// Object casts keep these null checks from recursing into this operator. Two live objects
		/// are compared natively.
		/// </summary>
		[return: MarshalAs(UnmanagedType.U1)]
		public unsafe static bool operator ==(ISODateTime p1, ISODateTime p2)
		{
			if ((object)p1 == null && (object)p2 == null)
			{
				return true;
			}
			if ((object)p1 == null)
			{
				return false;
			}
			if ((object)p2 == null)
			{
				return false;
			}
			return Module1.fy(p1.GetRawPointer(), p2.GetRawPointer());
		}

		[return: MarshalAs(UnmanagedType.U1)]
		public static bool operator !=(ISODateTime p1, ISODateTime p2)
		{
			return !(p1 == p2);
		}

		/// <summary>
		/// Shifts p1 itself by -p2.InSeconds through the same routine as AddSeconds and returns p1,
		/// so t - d also changes t. With d at 3600 seconds, t is moved by -3600. A null p2 throws
		/// NullReferenceException.
		/// </summary>
		public unsafe static ISODateTime operator -(ISODateTime p1, Duration p2)
		{
			Module1.ge(p1.m_pISODateTime, -p2.InSeconds);
			return p1;
		}

		/// <summary>
		/// Seconds from p2 to p1, truncated toward zero. With p1 at 10:00:30 and p2 at 10:00:00 on
		/// the same day the result is 30; a p1 before p2 gives a negative count. p1's UTC offset is
		/// not applied.
		/// </summary>
		public static int operator -(ISODateTime p1, DateTime p2)
		{
			return (int)new DateTime(p1.Year, p1.Month, p1.Day, p1.Hour, p1.Minute, p1.Second).Subtract(p2).TotalSeconds;
		}

		/// <summary>
		/// Like subtraction, this changes and returns p1 rather than making a new instance.
		/// </summary>
		public unsafe static ISODateTime operator +(ISODateTime p1, Duration p2)
		{
			Module1.ge(p1.m_pISODateTime, p2.InSeconds);
			return p1;
		}

		/// <summary>
		/// Reuses the ISODateTime &lt; DateTime comparison with the operands swapped.
		/// </summary>
		[return: MarshalAs(UnmanagedType.U1)]
		public static bool operator >(DateTime p1, ISODateTime p2)
		{
			return p2 < p1;
		}

		/// <summary>
		/// Compares field by field from Year down to Second, and the first differing field decides;
		/// all equal gives false. DateTime.Second drops milliseconds, so 10:00:00.5 counts as equal
		/// to 10:00:00.
		/// </summary>
		[return: MarshalAs(UnmanagedType.U1)]
		public static bool operator >(ISODateTime p1, DateTime p2)
		{
			if (p1.Year != p2.Year)
			{
				return p1.Year > p2.Year;
			}
			if (p1.Month != p2.Month)
			{
				return p1.Month > p2.Month;
			}
			if (p1.Day != p2.Day)
			{
				return p1.Day > p2.Day;
			}
			if (p1.Hour != p2.Hour)
			{
				return p1.Hour > p2.Hour;
			}
			if (p1.Minute != p2.Minute)
			{
				return p1.Minute > p2.Minute;
			}
			if (p1.Second != p2.Second)
			{
				return p1.Second > p2.Second;
			}
			return false;
		}

		/// <summary>
		/// No null checks here: a null operand throws NullReferenceException when its pointer field
		/// is read.
		/// </summary>
		[return: MarshalAs(UnmanagedType.U1)]
		public unsafe static bool operator >(ISODateTime p1, ISODateTime p2)
		{
			return Module1.fw(p1.m_pISODateTime, p2.m_pISODateTime);
		}

		[return: MarshalAs(UnmanagedType.U1)]
		public unsafe static bool operator >=(ISODateTime p1, ISODateTime p2)
		{
			return Module1.fv(p1.m_pISODateTime, p2.m_pISODateTime);
		}

		[return: MarshalAs(UnmanagedType.U1)]
		public static bool operator <(DateTime p1, ISODateTime p2)
		{
			return p2 > p1;
		}

		/// <summary>
		/// Same cascade as the &gt; overload with the inequality reversed.
		/// </summary>
		[return: MarshalAs(UnmanagedType.U1)]
		public static bool operator <(ISODateTime p1, DateTime p2)
		{
			if (p1.Year != p2.Year)
			{
				return p1.Year < p2.Year;
			}
			if (p1.Month != p2.Month)
			{
				return p1.Month < p2.Month;
			}
			if (p1.Day != p2.Day)
			{
				return p1.Day < p2.Day;
			}
			if (p1.Hour != p2.Hour)
			{
				return p1.Hour < p2.Hour;
			}
			if (p1.Minute != p2.Minute)
			{
				return p1.Minute < p2.Minute;
			}
			if (p1.Second != p2.Second)
			{
				return p1.Second < p2.Second;
			}
			return false;
		}

		[return: MarshalAs(UnmanagedType.U1)]
		public unsafe static bool operator <(ISODateTime p1, ISODateTime p2)
		{
			return Module1.fu(p1.m_pISODateTime, p2.m_pISODateTime);
		}

		[return: MarshalAs(UnmanagedType.U1)]
		public unsafe static bool operator <=(ISODateTime p1, ISODateTime p2)
		{
			return Module1.ft(p1.m_pISODateTime, p2.m_pISODateTime);
		}

		protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool f)
		{
			if (f)
			{
				this.Cleanup();
			}
		}

		/// <summary>
		/// Dispose(true) does the cleanup; Dispose(false) does nothing.
		/// </summary>
		public void Dispose()
		{
			this.Dispose(true);
			GC.SuppressFinalize(this);
		}

		/// <summary>
		/// Native object deleted by MyDispose and read directly by the operators.
		/// </summary>
		private unsafe tdicore.ISODateTime* m_pISODateTime;

		/// <summary>
		/// Month numbers 1 to 12, as in System.DateTime.
		/// </summary>
		public enum MONTH
		{
			December = 12,
			November = 11,
			October = 10,
			September = 9,
			August = 8,
			July = 7,
			June = 6,
			May = 5,
			April = 4,
			March = 3,
			February = 2,
			January = 1
		}

		public enum WEEKDAY
		{
			Saturday = 6,
			Friday = 5,
			Thursday = 4,
			Wednesday = 3,
			Tuesday = 2,
			Monday = 1,
			Sunday = 0
		}

		public enum RELATIVEDATETIMES
		{
			LastYear = 14,
			NextYear = 13,
			LastMonth = 12,
			NextMonth = 11,
			LastWeek = 10,
			NextWeek = 9,
			Yesterday = 8,
			Tomorrow = 7,
			LastHour = 6,
			NextHour = 5,
			LastMinute = 4,
			NextMinute = 3,
			LastSecond = 2,
			NextSecond = 1,
			Today = 0
		}
	}
}
