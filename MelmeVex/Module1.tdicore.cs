using System;
using tdicore;

/// <summary>
/// The tdicore functions: date-times, durations, sync data and strings. Each reads or changes
/// the state object behind the pointer it is given.
/// </summary>
internal static unsafe partial class Module1
{
	private static DurationState D(tdicore.Duration* p)
	{
		return Module1.Of<DurationState>(p);
	}

	private static ISODateTimeState T(tdicore.ISODateTime* p)
	{
		return Module1.Of<ISODateTimeState>(p);
	}

	private static SyncDataState S(tdicore.SyncData* p)
	{
		return Module1.Of<SyncDataState>(p);
	}

	// Duration: sign and value in each unit.

	public static bool fs(tdicore.Duration* p)
	{
		return D(p).Seconds > 0;
	}

	public static bool fr(tdicore.Duration* p)
	{
		return D(p).Seconds == 0;
	}

	public static bool fq(tdicore.Duration* p)
	{
		return D(p).Seconds < 0;
	}

	public static double fp(tdicore.Duration* p)
	{
		return D(p).Seconds / DurationState.SecondsPerYear;
	}

	public static double fo(tdicore.Duration* p)
	{
		return D(p).Seconds / DurationState.SecondsPerQuarter;
	}

	public static double fn(tdicore.Duration* p)
	{
		return D(p).Seconds / DurationState.SecondsPerMonth;
	}

	public static double fm(tdicore.Duration* p)
	{
		return D(p).Seconds / DurationState.SecondsPerWeek;
	}

	public static double fl(tdicore.Duration* p)
	{
		return D(p).Seconds / DurationState.SecondsPerDay;
	}

	public static double fk(tdicore.Duration* p)
	{
		return D(p).Seconds / DurationState.SecondsPerHour;
	}

	public static double fj(tdicore.Duration* p)
	{
		return D(p).Seconds / DurationState.SecondsPerMinute;
	}

	/// <summary>
	/// Whole minutes, truncated toward zero.
	/// </summary>
	public static int fi(tdicore.Duration* p)
	{
		return D(p).Seconds / 60;
	}

	public static int fh(tdicore.Duration* p)
	{
		return D(p).Seconds;
	}

	public static void ff(tdicore.Duration* p, int seconds)
	{
		D(p).Seconds = seconds;
	}

	// Duration: display format.

	public static bool bs(tdicore.Duration* p)
	{
		return D(p).Format == tdicore.Duration.FORMATS.Percentage;
	}

	public static bool bt(tdicore.Duration* p)
	{
		return D(p).Format == tdicore.Duration.FORMATS.Seconds;
	}

	public static bool bu(tdicore.Duration* p)
	{
		return D(p).Format == tdicore.Duration.FORMATS.Minutes;
	}

	public static bool bv(tdicore.Duration* p)
	{
		return D(p).Format == tdicore.Duration.FORMATS.Hours;
	}

	public static bool bw(tdicore.Duration* p)
	{
		return D(p).Format == tdicore.Duration.FORMATS.Days;
	}

	public static bool bx(tdicore.Duration* p)
	{
		return D(p).Format == tdicore.Duration.FORMATS.Weeks;
	}

	public static bool bz(tdicore.Duration* p)
	{
		return D(p).Format == tdicore.Duration.FORMATS.Months;
	}

	public static bool ca(tdicore.Duration* p)
	{
		return D(p).Format == tdicore.Duration.FORMATS.Years;
	}

	public static int cb(tdicore.Duration* p)
	{
		return (int)D(p).Format;
	}

	public static void cc(tdicore.Duration* p, tdicore.Duration.FORMATS format)
	{
		D(p).Format = format;
	}

	/// <summary>
	/// Equal amounts; a percentage never equals a time span.
	/// </summary>
	public static bool fc(tdicore.Duration* p1, tdicore.Duration* p2)
	{
		DurationState d1 = D(p1);
		DurationState d2 = D(p2);
		return d1.Seconds == d2.Seconds && (d1.Format == tdicore.Duration.FORMATS.Percentage) == (d2.Format == tdicore.Duration.FORMATS.Percentage);
	}

	// ISODateTime: validity and UTC offset.

	public static bool cd(tdicore.ISODateTime* p)
	{
		return T(p).IsValid;
	}

	public static void ce(tdicore.ISODateTime* p, bool isValid)
	{
		T(p).IsValid = isValid;
	}

	public static int cl(tdicore.ISODateTime* p)
	{
		return T(p).UTCHours;
	}

	public static void cn(tdicore.ISODateTime* p, int hours)
	{
		T(p).HasUTC = true;
		T(p).UTCHours = hours;
	}

	public static int cm(tdicore.ISODateTime* p)
	{
		return T(p).UTCMinutes;
	}

	public static void co(tdicore.ISODateTime* p, int minutes)
	{
		T(p).HasUTC = true;
		T(p).UTCMinutes = minutes;
	}

	/// <summary>
	/// Drops the offset; the fields stay and are read as local time from now on.
	/// </summary>
	public static void cp(tdicore.ISODateTime* p)
	{
		ISODateTimeState t = T(p);
		t.HasUTC = false;
		t.UTCHours = 0;
		t.UTCMinutes = 0;
	}

	// ISODateTime: fields and calendar.

	public static int cf(tdicore.ISODateTime* p)
	{
		return T(p).Year;
	}

	public static int cg(tdicore.ISODateTime* p)
	{
		return T(p).Month;
	}

	public static int ch(tdicore.ISODateTime* p)
	{
		return T(p).Day;
	}

	public static int ci(tdicore.ISODateTime* p)
	{
		return T(p).Hour;
	}

	public static int cj(tdicore.ISODateTime* p)
	{
		return T(p).Minute;
	}

	public static int ck(tdicore.ISODateTime* p)
	{
		return T(p).Second;
	}

	/// <summary>
	/// Sunday = 0 to Saturday = 6; 0 for an empty date-time.
	/// </summary>
	public static int gp(tdicore.ISODateTime* p)
	{
		ISODateTimeState t = T(p);
		return t.HasDate ? (int)t.ToDateTime().DayOfWeek : 0;
	}

	/// <summary>
	/// The ISO 8601 week number (weeks start on Monday; week 1 holds the year's first
	/// Thursday); 0 for an empty date-time.
	/// </summary>
	public static int go(tdicore.ISODateTime* p)
	{
		ISODateTimeState t = T(p);
		if (!t.HasDate)
		{
			return 0;
		}
		DateTime date = t.ToDateTime().Date;
		int isoWeekday = ((int)date.DayOfWeek + 6) % 7 + 1;
		DateTime thursday = date.AddDays(4 - isoWeekday);
		return (thursday.DayOfYear - 1) / 7 + 1;
	}

	public static int cr(tdicore.ISODateTime* p)
	{
		ISODateTimeState t = T(p);
		return t.HasDate ? DateTime.DaysInMonth(t.Year, t.Month) : 0;
	}

	public static bool cq(tdicore.ISODateTime* p)
	{
		ISODateTimeState t = T(p);
		return t.HasDate && DateTime.IsLeapYear(t.Year);
	}

	public static bool gn(tdicore.ISODateTime* p)
	{
		ISODateTimeState t = T(p);
		return t.Hour == 0 && t.Minute == 0 && t.Second == 0;
	}

	// ISODateTime: moves. A month or year step that lands past a month's end stops on its last
	// day, so 31 January plus one month is 28 or 29 February.

	public static void gj(tdicore.ISODateTime* p, int years)
	{
		T(p).Shift(dt => dt.AddYears(years));
	}

	public static void gi(tdicore.ISODateTime* p, int months)
	{
		T(p).Shift(dt => dt.AddMonths(months));
	}

	public static void gh(tdicore.ISODateTime* p, int days)
	{
		T(p).Shift(dt => dt.AddDays(days));
	}

	public static void gg(tdicore.ISODateTime* p, int hours)
	{
		T(p).Shift(dt => dt.AddHours(hours));
	}

	public static void gf(tdicore.ISODateTime* p, int minutes)
	{
		T(p).Shift(dt => dt.AddMinutes(minutes));
	}

	public static void ge(tdicore.ISODateTime* p, int seconds)
	{
		T(p).Shift(dt => dt.AddSeconds(seconds));
	}

	/// <summary>
	/// Sets the date-time to now, moved by the relative step: Tomorrow is this time tomorrow,
	/// LastWeek this time seven days ago, Today now.
	/// </summary>
	public static void gd(tdicore.ISODateTime* p, tdicore.ISODateTime.RELATIVEDATETIMES relativeDateTime)
	{
		ISODateTimeState t = T(p);
		t.CopyFrom(ISODateTimeState.Now());
		switch (relativeDateTime)
		{
		case tdicore.ISODateTime.RELATIVEDATETIMES.NextSecond:
			t.Shift(dt => dt.AddSeconds(1));
			break;
		case tdicore.ISODateTime.RELATIVEDATETIMES.LastSecond:
			t.Shift(dt => dt.AddSeconds(-1));
			break;
		case tdicore.ISODateTime.RELATIVEDATETIMES.NextMinute:
			t.Shift(dt => dt.AddMinutes(1));
			break;
		case tdicore.ISODateTime.RELATIVEDATETIMES.LastMinute:
			t.Shift(dt => dt.AddMinutes(-1));
			break;
		case tdicore.ISODateTime.RELATIVEDATETIMES.NextHour:
			t.Shift(dt => dt.AddHours(1));
			break;
		case tdicore.ISODateTime.RELATIVEDATETIMES.LastHour:
			t.Shift(dt => dt.AddHours(-1));
			break;
		case tdicore.ISODateTime.RELATIVEDATETIMES.Tomorrow:
			t.Shift(dt => dt.AddDays(1));
			break;
		case tdicore.ISODateTime.RELATIVEDATETIMES.Yesterday:
			t.Shift(dt => dt.AddDays(-1));
			break;
		case tdicore.ISODateTime.RELATIVEDATETIMES.NextWeek:
			t.Shift(dt => dt.AddDays(7));
			break;
		case tdicore.ISODateTime.RELATIVEDATETIMES.LastWeek:
			t.Shift(dt => dt.AddDays(-7));
			break;
		case tdicore.ISODateTime.RELATIVEDATETIMES.NextMonth:
			t.Shift(dt => dt.AddMonths(1));
			break;
		case tdicore.ISODateTime.RELATIVEDATETIMES.LastMonth:
			t.Shift(dt => dt.AddMonths(-1));
			break;
		case tdicore.ISODateTime.RELATIVEDATETIMES.NextYear:
			t.Shift(dt => dt.AddYears(1));
			break;
		case tdicore.ISODateTime.RELATIVEDATETIMES.LastYear:
			t.Shift(dt => dt.AddYears(-1));
			break;
		}
	}

	/// <summary>
	/// 00:00:00 of the same day.
	/// </summary>
	public static void gc(tdicore.ISODateTime* p)
	{
		T(p).Shift(dt => dt.Date);
	}

	/// <summary>
	/// 12:00:00 of the same day.
	/// </summary>
	public static void gb(tdicore.ISODateTime* p)
	{
		T(p).Shift(dt => dt.Date.AddHours(12));
	}

	/// <summary>
	/// 00:00:00 of the next day, where this day ends.
	/// </summary>
	public static void ga(tdicore.ISODateTime* p)
	{
		T(p).Shift(dt => dt.Date.AddDays(1));
	}

	public static void fz(tdicore.ISODateTime* p)
	{
		T(p).ToZulu();
	}

	// ISODateTime: comparisons (instants when both hold an offset, else wall-clock fields).

	public static bool fy(tdicore.ISODateTime* p1, tdicore.ISODateTime* p2)
	{
		return ISODateTimeState.Compare(T(p1), T(p2)) == 0;
	}

	public static bool fw(tdicore.ISODateTime* p1, tdicore.ISODateTime* p2)
	{
		return ISODateTimeState.Compare(T(p1), T(p2)) > 0;
	}

	public static bool fv(tdicore.ISODateTime* p1, tdicore.ISODateTime* p2)
	{
		return ISODateTimeState.Compare(T(p1), T(p2)) >= 0;
	}

	public static bool fu(tdicore.ISODateTime* p1, tdicore.ISODateTime* p2)
	{
		return ISODateTimeState.Compare(T(p1), T(p2)) < 0;
	}

	public static bool ft(tdicore.ISODateTime* p1, tdicore.ISODateTime* p2)
	{
		return ISODateTimeState.Compare(T(p1), T(p2)) <= 0;
	}

	// SyncData: its fields. The strings and dates handed out belong to the sync data.

	public static std.e* ct(tdicore.SyncData* p)
	{
		return S(p).ModifiedBy;
	}

	public static tdicore.ISODateTime* cu(tdicore.SyncData* p)
	{
		return S(p).ModifiedOn;
	}

	public static std.e* cv(tdicore.SyncData* p)
	{
		return S(p).Name;
	}

	public static int cw(tdicore.SyncData* p)
	{
		return S(p).DataType;
	}

	public static std.e* cx(tdicore.SyncData* p)
	{
		return S(p).Data;
	}

	public static tdicore.ISODateTime* cy(tdicore.SyncData* p)
	{
		return S(p).DataAsISODateTime();
	}

	public static tdicore.Duration* cz(tdicore.SyncData* p)
	{
		return S(p).DataAsDuration();
	}

	public static int da(tdicore.SyncData* p)
	{
		return S(p).DataAsInt();
	}

	public static double db(tdicore.SyncData* p)
	{
		return S(p).DataAsDouble();
	}

	public static bool dc(tdicore.SyncData* p)
	{
		return S(p).DataAsBool();
	}

	/// <summary>
	/// The destructor: bit 1 of flags also frees the object itself.
	/// </summary>
	public static void dd(tdicore.SyncData* p, uint flags)
	{
		if ((flags & 1U) != 0U)
		{
			Module1.delete(p);
		}
		else
		{
			S(p).Dispose();
		}
	}

	/// <summary>
	/// Creates a sync data from its fields; the date is copied. dataType is numbered as
	/// MelmeVex.SyncData.DATATYPES.
	/// </summary>
	internal static tdicore.SyncData* tdicore_SyncData_New(string modifiedBy, tdicore.ISODateTime* modifiedOn, string name, int dataType, string data, bool isCDATA)
	{
		return Module1.New<tdicore.SyncData>(new SyncDataState(modifiedBy, T(modifiedOn), name, dataType, data, isCDATA));
	}

	internal static void tdicore_SyncData_Modify(tdicore.SyncData* p, string modifiedBy, tdicore.ISODateTime* modifiedOn, int dataType, string data, bool isCDATA)
	{
		S(p).Modify(modifiedBy, T(modifiedOn), dataType, data, isCDATA);
	}

	// Strings.

	/// <summary>
	/// std::wstring::c_str.
	/// </summary>
	public static char* ez(std.e* p)
	{
		return Module1.Of<StringState>(p).CStr();
	}

	/// <summary>
	/// Assigns a null-terminated wide string to a std::wstring.
	/// </summary>
	public static void gs(std.e* os, char* s)
	{
		Module1.Of<StringState>(os).Value = new string(s);
	}

	/// <summary>
	/// Assigns a null-terminated string in the system code page to a std::string.
	/// </summary>
	public static void gv(std.d* os, sbyte* s)
	{
		Module1.Of<StringState>(os).Value = new string(s);
	}

	/// <summary>
	/// The characters of a tdicore string, valid until it changes or is deleted.
	/// </summary>
	public static char* tdicore_String_CStr(tdicore.String* p)
	{
		return Module1.Of<StringState>(p).CStr();
	}

	/// <summary>
	/// A new tdicore string holding value; its owner frees it with delete.
	/// </summary>
	internal static tdicore.String* tdicore_String_New(string value)
	{
		return Module1.New<tdicore.String>(new StringState(value));
	}
}
