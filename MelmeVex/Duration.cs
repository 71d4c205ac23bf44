/*
 * Wraps a native duration object held through a raw pointer. Its properties expose sign tests,
 * unit conversions, unit flags and a display format, and each one passes the pointer to a Module1
 * routine. ParseDisplayString turns text such as "90", "2w" or "1.5h" into a seconds count and a
 * display format, then builds an instance from them. Equality deals with null operands in managed
 * code before comparing the two native objects. Dispose deletes the native object and nulls the
 * pointer, so GetRawPointer returns null afterwards.
 */
using System;
using System.Runtime.InteropServices;

namespace MelmeVex
{
	public partial class Duration : ICloneable, IDisposable
	{
		/// <summary>
		/// isDisposing is not read. The native object is deleted and the field cleared, so later
		/// GetRawPointer calls return null.
		/// </summary>
		protected unsafe void MyDispose([MarshalAs(UnmanagedType.U1)] bool isDisposing)
		{
			Module1.delete((void*)this.m_pDuration);
			this.m_pDuration = null;
		}

		public unsafe bool IsPositive
		{
			[return: MarshalAs(UnmanagedType.U1)]
			get
			{
				return Module1.fs(this.m_pDuration);
			}
		}

		public unsafe bool IsZero
		{
			[return: MarshalAs(UnmanagedType.U1)]
			get
			{
				return Module1.fr(this.m_pDuration);
			}
		}

		public unsafe bool IsNegative
		{
			[return: MarshalAs(UnmanagedType.U1)]
			get
			{
				return Module1.fq(this.m_pDuration);
			}
		}

		public unsafe double InYears
		{
			get
			{
				return Module1.fp(this.m_pDuration);
			}
		}

		public unsafe double InQuarters
		{
			get
			{
				return Module1.fo(this.m_pDuration);
			}
		}

		public unsafe double InMonths
		{
			get
			{
				return Module1.fn(this.m_pDuration);
			}
		}

		public unsafe double InWeeks
		{
			get
			{
				return Module1.fm(this.m_pDuration);
			}
		}

		public unsafe double InDays
		{
			get
			{
				return Module1.fl(this.m_pDuration);
			}
		}

		public unsafe double InHours
		{
			get
			{
				return Module1.fk(this.m_pDuration);
			}
		}

		public unsafe double InMinutes
		{
			get
			{
				return Module1.fj(this.m_pDuration);
			}
		}

		public unsafe int InMinutesOnly
		{
			get
			{
				return Module1.fi(this.m_pDuration);
			}
		}

		/// <summary>
		/// Whole seconds; ISODateTime's + and - operators shift a date by this value.
		/// </summary>
		public unsafe int InSeconds
		{
			get
			{
				return Module1.fh(this.m_pDuration);
			}
		}

		public unsafe bool IsPercentage
		{
			[return: MarshalAs(UnmanagedType.U1)]
			get
			{
				return Module1.bs(this.m_pDuration);
			}
		}

		public unsafe bool IsSeconds
		{
			[return: MarshalAs(UnmanagedType.U1)]
			get
			{
				return Module1.bt(this.m_pDuration);
			}
		}

		public unsafe bool IsMinutes
		{
			[return: MarshalAs(UnmanagedType.U1)]
			get
			{
				return Module1.bu(this.m_pDuration);
			}
		}

		public unsafe bool IsHours
		{
			[return: MarshalAs(UnmanagedType.U1)]
			get
			{
				return Module1.bv(this.m_pDuration);
			}
		}

		public unsafe bool IsDays
		{
			[return: MarshalAs(UnmanagedType.U1)]
			get
			{
				return Module1.bw(this.m_pDuration);
			}
		}

		public unsafe bool IsWeeks
		{
			[return: MarshalAs(UnmanagedType.U1)]
			get
			{
				return Module1.bx(this.m_pDuration);
			}
		}

		public unsafe bool IsMonths
		{
			[return: MarshalAs(UnmanagedType.U1)]
			get
			{
				return Module1.bz(this.m_pDuration);
			}
		}

		public unsafe bool IsYears
		{
			[return: MarshalAs(UnmanagedType.U1)]
			get
			{
				return Module1.ca(this.m_pDuration);
			}
		}

		/// <summary>
		/// Both directions cast between DISPLAYFORMAT and the native FORMATS by numeric value, so
		/// the enum numbers below must stay equal to the native ones.
		/// </summary>
		public unsafe Duration.DISPLAYFORMAT DisplayFormat
		{
			get
			{
				return (Duration.DISPLAYFORMAT)Module1.cb(this.m_pDuration);
			}
			set
			{
				Module1.cc(this.m_pDuration, (tdicore.Duration.FORMATS)value);
			}
		}

		/// <summary>
		/// Called by Dispose(true); the false it passes is ignored by MyDispose.
		/// </summary>
		private void Cleanup()
		{
			this.MyDispose(false);
		}

		/// <summary>
		/// Returns the field as is. The == operator and SyncData.Modify pass it straight into
		/// native calls.
		/// </summary>
		public unsafe tdicore.Duration* GetRawPointer()
		{
			return this.m_pDuration;
		}

		public unsafe void SetToSeconds(int seconds)
		{
			Module1.ff(this.m_pDuration, seconds);
		}

		/// <summary>
		/// True when every character passes char.IsNumber, which also accepts non-ASCII numerals;
		/// '.', '-' and spaces fail. An empty string yields true and null throws
		/// NullReferenceException, so ParseDisplayString screens both first.
		/// </summary>
		[return: MarshalAs(UnmanagedType.U1)]
		public static bool IsNumber(string pString)
		{
			for (int i = 0; i < pString.Length; i++)
			{
				if (!char.IsNumber(pString, i))
				{
					return false;
				}
			}
			return true;
		}

		/// <summary>
		/// Returns null for null or empty input, an unparsable number or an unknown unit letter.
		/// </summary>
		public static Duration ParseDisplayString(string pString)
		{
			if (pString == null || pString.Length == 0)
			{
				return null;
			}
			string text = null;
			string text2 = null;
			if (Duration.IsNumber(pString))
			{
				text = pString;
			}
			else
			{
				text = pString.Substring(0, pString.Length - 1);
				text2 = pString.Substring(pString.Length - 1, 1);
			}
			double num = 0.0;
			try
			{
				// Parses with the current culture, so the accepted decimal separator depends on
				// the thread's culture.
				num = global::System.Convert.ToDouble(text);
			}
			catch (global::System.Exception)
			{
				return null;
			}
			int num2 = 0;
			Duration.DISPLAYFORMAT displayformat = Duration.DISPLAYFORMAT.NoFormat;
			if (text2 == null)
			{
				// So "90" means 90 days: 90 × 86400 = 7776000 seconds.
				text2 = "d";
			}
			// Units are case sensitive: 'M' is months and 'm' is minutes. A month counts as 4
			// weeks, a quarter as 12 and a year as 52. For example "2w" gives 2 × 604800 = 1209600
			// seconds and "1Y" gives 31449600. Every result is truncated to int.
			switch (global::System.Convert.ToChar(text2))
			{
			case '%':
				// Percentage keeps the truncated number itself, not a seconds count.
				num2 = (int)num;
				displayformat = Duration.DISPLAYFORMAT.Percentage;
				break;
			case 'M':
				num2 = (int)(num * 60.0 * 60.0 * 24.0 * 7.0 * 4.0);
				displayformat = Duration.DISPLAYFORMAT.Months;
				break;
			case 'Q':
				num2 = (int)(num * 60.0 * 60.0 * 24.0 * 7.0 * 4.0 * 3.0);
				displayformat = Duration.DISPLAYFORMAT.Quarters;
				break;
			case 'Y':
				num2 = (int)(num * 60.0 * 60.0 * 24.0 * 7.0 * 52.0);
				displayformat = Duration.DISPLAYFORMAT.Years;
				break;
			case 'd':
				num2 = (int)(num * 60.0 * 60.0 * 24.0);
				displayformat = Duration.DISPLAYFORMAT.Days;
				break;
			case 'h':
				num2 = (int)(num * 60.0 * 60.0);
				displayformat = Duration.DISPLAYFORMAT.Hours;
				break;
			case 'm':
				num2 = (int)(num * 60.0);
				displayformat = Duration.DISPLAYFORMAT.Minutes;
				break;
			case 's':
				num2 = (int)num;
				displayformat = Duration.DISPLAYFORMAT.Seconds;
				break;
			case 'w':
				num2 = (int)(num * 60.0 * 60.0 * 24.0 * 7.0);
				displayformat = Duration.DISPLAYFORMAT.Weeks;
				break;
			default:
				return null;
			}
			return new Duration(num2, displayformat);
		}

		/// <summary>
		/// Casting to object compares references, so these checks don't recurse into this operator.
		/// Two nulls are equal and one null is unequal; otherwise the native comparison decides.
		/// </summary>
		[return: MarshalAs(UnmanagedType.U1)]
		public unsafe static bool operator ==(Duration p1, Duration p2)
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
			return Module1.fc(p1.GetRawPointer(), p2.GetRawPointer());
		}

		[return: MarshalAs(UnmanagedType.U1)]
		public static bool operator !=(Duration p1, Duration p2)
		{
			return !(p1 == p2);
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
		/// Each limit is 60 years of 365 days in that unit: 21900 = 60 × 365 days, 525600 = 24 ×
		/// 21900 hours. 1892160000 seconds still fits in int. These fields are writable.
		/// </summary>
		public static int MAX_SECONDS = 1892160000;

		public static int MAX_MINUTES = 31536000;

		public static int MAX_HOURS = 525600;

		public static int MAX_DAYS = 21900;

		public static int MAX_WEEKS = 3120;

		public static int MAX_MONTHS = 720;

		public static int MAX_QUARTERS = 240;

		public static int MAX_YEARS = 60;

		/// <summary>
		/// Native object deleted and nulled by MyDispose.
		/// </summary>
		private unsafe tdicore.Duration* m_pDuration;

		/// <summary>
		/// ParseDisplayString's unit letters map onto these values.
		/// </summary>
		public enum DISPLAYFORMAT
		{
			Years = 9,
			Quarters = 8,
			Months = 7,
			Weeks = 6,
			Days = 5,
			Hours = 4,
			Minutes = 3,
			Seconds = 2,
			Percentage = 1,
			NoFormat = 0
		}
	}
}
