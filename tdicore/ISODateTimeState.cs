using System;
using System.Globalization;
using System.Text.RegularExpressions;

namespace tdicore
{
	/// <summary>
	/// The state of a native ISODateTime: the wall-clock fields, a validity flag and the UTC
	/// offset the fields are given in (none when HasUTC is false). An empty date-time has all
	/// fields zero and is not valid.
	/// </summary>
	internal sealed class ISODateTimeState
	{
		internal int Year;

		internal int Month;

		internal int Day;

		internal int Hour;

		internal int Minute;

		internal int Second;

		internal bool IsValid;

		internal bool HasUTC;

		/// <summary>
		/// The offset from UTC; UTCMinutes has the sign of UTCHours, so -05:30 is -5 and -30.
		/// </summary>
		internal int UTCHours;

		internal int UTCMinutes;

		/// <summary>
		/// Date, optional time with optional seconds and fraction, then Z or an offset; the
		/// basic forms without '-' and ':' are read too.
		/// </summary>
		private static readonly Regex s_iso = new Regex(@"^(\d{4})-?(\d{2})-?(\d{2})(?:[T ](\d{2}):?(\d{2})(?::?(\d{2})(?:[.,]\d+)?)?)?(Z|[+-]\d{2}(?::?\d{2})?)?$", RegexOptions.CultureInvariant);

		/// <summary>
		/// The current local time, with the local offset.
		/// </summary>
		internal static ISODateTimeState Now()
		{
			return ISODateTimeState.FromDateTime(DateTime.Now);
		}

		/// <summary>
		/// A UTC DateTime gets offset zero (Zulu); a local or unspecified one gets the local
		/// offset at that time. Fractions of a second are dropped.
		/// </summary>
		internal static ISODateTimeState FromDateTime(DateTime dt)
		{
			ISODateTimeState state = new ISODateTimeState();
			state.SetFields(dt);
			state.IsValid = true;
			TimeSpan offset = (dt.Kind == DateTimeKind.Utc) ? TimeSpan.Zero : TimeZoneInfo.Local.GetUtcOffset(dt);
			state.SetOffset(offset);
			return state;
		}

		/// <summary>
		/// Reads ISO 8601 text such as "2008-03-31T14:05:00Z", "2008-03-31T14:05:00+02:00" or
		/// "2008-03-31". Text that is empty or not such a date-time gives an empty, invalid
		/// date-time.
		/// </summary>
		internal static ISODateTimeState Parse(string text)
		{
			ISODateTimeState state = new ISODateTimeState();
			Match match = s_iso.Match((text ?? "").Trim());
			if (!match.Success)
			{
				return state;
			}
			int year = ISODateTimeState.Group(match, 1);
			int month = ISODateTimeState.Group(match, 2);
			int day = ISODateTimeState.Group(match, 3);
			int hour = ISODateTimeState.Group(match, 4);
			int minute = ISODateTimeState.Group(match, 5);
			int second = ISODateTimeState.Group(match, 6);
			if (year < 1 || month < 1 || month > 12 || day < 1 || day > DateTime.DaysInMonth(year, month) || hour > 23 || minute > 59 || second > 59)
			{
				return state;
			}
			state.SetFields(new DateTime(year, month, day, hour, minute, second));
			state.IsValid = true;
			string zone = match.Groups[7].Value;
			if (zone.Length > 0)
			{
				int offsetHours = 0;
				int offsetMinutes = 0;
				if (zone != "Z")
				{
					string digits = zone.Substring(1).Replace(":", "");
					offsetHours = int.Parse(digits.Substring(0, 2), CultureInfo.InvariantCulture);
					offsetMinutes = (digits.Length > 2) ? int.Parse(digits.Substring(2), CultureInfo.InvariantCulture) : 0;
					if (zone[0] == '-')
					{
						offsetHours = -offsetHours;
						offsetMinutes = -offsetMinutes;
					}
				}
				state.HasUTC = true;
				state.UTCHours = offsetHours;
				state.UTCMinutes = offsetMinutes;
			}
			return state;
		}

		private static int Group(Match match, int index)
		{
			Group group = match.Groups[index];
			return group.Success ? int.Parse(group.Value, CultureInfo.InvariantCulture) : 0;
		}

		internal ISODateTimeState Clone()
		{
			return (ISODateTimeState)this.MemberwiseClone();
		}

		internal void CopyFrom(ISODateTimeState other)
		{
			this.Year = other.Year;
			this.Month = other.Month;
			this.Day = other.Day;
			this.Hour = other.Hour;
			this.Minute = other.Minute;
			this.Second = other.Second;
			this.IsValid = other.IsValid;
			this.HasUTC = other.HasUTC;
			this.UTCHours = other.UTCHours;
			this.UTCMinutes = other.UTCMinutes;
		}

		/// <summary>
		/// False for an empty date-time, whose fields are zero and make no calendar date.
		/// </summary>
		internal bool HasDate
		{
			get
			{
				return this.Year >= 1 && this.Month >= 1 && this.Month <= 12 && this.Day >= 1 && this.Day <= DateTime.DaysInMonth(this.Year, this.Month);
			}
		}

		/// <summary>
		/// The fields as a DateTime of kind Unspecified; an empty date-time gives DateTime.MinValue.
		/// </summary>
		internal DateTime ToDateTime()
		{
			return this.HasDate ? new DateTime(this.Year, this.Month, this.Day, this.Hour, this.Minute, this.Second) : DateTime.MinValue;
		}

		internal void SetFields(DateTime dt)
		{
			this.Year = dt.Year;
			this.Month = dt.Month;
			this.Day = dt.Day;
			this.Hour = dt.Hour;
			this.Minute = dt.Minute;
			this.Second = dt.Second;
		}

		internal void SetOffset(TimeSpan offset)
		{
			this.HasUTC = true;
			this.UTCHours = offset.Hours;
			this.UTCMinutes = offset.Minutes;
		}

		internal TimeSpan Offset
		{
			get
			{
				return new TimeSpan(this.UTCHours, this.UTCMinutes, 0);
			}
		}

		/// <summary>
		/// Moves the fields with a DateTime step (the offset stays). An empty date-time, or a step
		/// past year 1 or 9999, leaves the fields as they are.
		/// </summary>
		internal void Shift(Func<DateTime, DateTime> step)
		{
			if (!this.HasDate)
			{
				return;
			}
			try
			{
				this.SetFields(step(this.ToDateTime()));
			}
			catch (ArgumentOutOfRangeException)
			{
			}
		}

		/// <summary>
		/// Turns the fields into UTC and the offset into zero. Fields without an offset are taken
		/// as local time.
		/// </summary>
		internal void ToZulu()
		{
			if (this.HasDate)
			{
				DateTime local = this.ToDateTime();
				TimeSpan offset = this.HasUTC ? this.Offset : TimeZoneInfo.Local.GetUtcOffset(local);
				this.Shift(dt => dt - offset);
			}
			this.SetOffset(TimeSpan.Zero);
		}

		/// <summary>
		/// Orders two date-times: by their instants when both carry a UTC offset, else by their
		/// wall-clock fields. Empty date-times come first.
		/// </summary>
		internal static int Compare(ISODateTimeState p1, ISODateTimeState p2)
		{
			bool byInstant = p1.HasUTC && p2.HasUTC;
			return p1.Ticks(byInstant).CompareTo(p2.Ticks(byInstant));
		}

		private long Ticks(bool byInstant)
		{
			if (!this.HasDate)
			{
				return long.MinValue;
			}
			long ticks = this.ToDateTime().Ticks;
			return byInstant ? ticks - this.Offset.Ticks : ticks;
		}

		/// <summary>
		/// ISO 8601 text: "2008-03-31T14:05:00", then "Z" or "+02:00" when an offset is held. An
		/// empty date-time gives "".
		/// </summary>
		public override string ToString()
		{
			if (!this.HasDate)
			{
				return "";
			}
			string text = this.ToDateTime().ToString("yyyy-MM-dd'T'HH:mm:ss", CultureInfo.InvariantCulture);
			if (this.HasUTC)
			{
				int minutes = this.UTCHours * 60 + this.UTCMinutes;
				if (minutes == 0)
				{
					text += "Z";
				}
				else
				{
					text += ((minutes < 0) ? "-" : "+") + (Math.Abs(minutes) / 60).ToString("00", CultureInfo.InvariantCulture) + ":" + (Math.Abs(minutes) % 60).ToString("00", CultureInfo.InvariantCulture);
				}
			}
			return text;
		}
	}
}
