using System;
using MelmeVex;
using tdiproject;

/// <summary>
/// The native time table functions: working days, two shifts a day and exception dates, and
/// the questions the wrappers ask of them. Each reads or changes the TimeTableState behind the
/// pointer.
/// </summary>
internal static unsafe class TDINETModel
{
	private static TimeTableState T(tdiproject.TimeTable* p)
	{
		return Module1.Of<TimeTableState>(p);
	}

	private static DateTime D(tdicore.ISODateTime* p)
	{
		return Module1.Of<tdicore.ISODateTimeState>(p).ToDateTime();
	}

	private static int Seconds(tdicore.Duration* p)
	{
		return Module1.Of<tdicore.DurationState>(p).Seconds;
	}

	/// <summary>
	/// The tasks of the time table's project are rescheduled after each change to it.
	/// </summary>
	private static void Changed(TimeTableState table)
	{
		table.Touch();
		table.Project.ComputeAll();
	}

	public static bool Timetable_getIsWorkingDay(tdiproject.TimeTable* p, ISODateTime.WEEKDAY day)
	{
		return T(p).WorkingDays[(int)day];
	}

	public static void Timetable_setIsWorkingDay(tdiproject.TimeTable* p, ISODateTime.WEEKDAY day, bool isWorkingDay)
	{
		T(p).WorkingDays[(int)day] = isWorkingDay;
		Changed(T(p));
	}

	public static void Timetable_setShift1Start(tdiproject.TimeTable* p, tdicore.Duration* pDuration)
	{
		T(p).Shift1Start = Seconds(pDuration);
		Changed(T(p));
	}

	public static void Timetable_setShift1Finish(tdiproject.TimeTable* p, tdicore.Duration* pDuration)
	{
		T(p).Shift1Finish = Seconds(pDuration);
		Changed(T(p));
	}

	public static void Timetable_setShift2Start(tdiproject.TimeTable* p, tdicore.Duration* pDuration)
	{
		T(p).Shift2Start = Seconds(pDuration);
		Changed(T(p));
	}

	public static void Timetable_setShift2Finish(tdiproject.TimeTable* p, tdicore.Duration* pDuration)
	{
		T(p).Shift2Finish = Seconds(pDuration);
		Changed(T(p));
	}

	/// <summary>
	/// The shift bounds as seconds from midnight, read by the wrapper's initialize.
	/// </summary>
	internal static int Timetable_getShift1Start(tdiproject.TimeTable* p) { return T(p).Shift1Start; }
	internal static int Timetable_getShift1Finish(tdiproject.TimeTable* p) { return T(p).Shift1Finish; }
	internal static int Timetable_getShift2Start(tdiproject.TimeTable* p) { return T(p).Shift2Start; }
	internal static int Timetable_getShift2Finish(tdiproject.TimeTable* p) { return T(p).Shift2Finish; }

	internal static int Timetable_getWorkingDurationPerDay(tdiproject.TimeTable* p) { return T(p).WorkingPerDay; }

	/// <summary>
	/// Whole calendar days (86400 s) become working days of the calendar, and back; the rest
	/// under a day is kept.
	/// </summary>
	internal static int Timetable_relativeToWorking(tdiproject.TimeTable* p, int seconds) { return seconds / 86400 * T(p).WorkingPerDay + seconds % 86400; }
	internal static int Timetable_workingToRelative(tdiproject.TimeTable* p, int seconds) { int perDay = T(p).WorkingPerDay; return (perDay <= 0) ? seconds : seconds / perDay * 86400 + seconds % perDay; }

	/// <summary>
	/// The working seconds from one moment to another, negative when the second is earlier.
	/// </summary>
	internal static int Timetable_computeDuration(tdiproject.TimeTable* p, tdicore.ISODateTime* pFrom, tdicore.ISODateTime* pTo)
	{
		return T(p).WorkingBetween(D(pFrom), D(pTo));
	}

	/// <summary>
	/// The day of the given date-time is no longer worked.
	/// </summary>
	public static void Timetable_addExceptionDateTime(tdiproject.TimeTable* p, tdicore.ISODateTime* pDateTime)
	{
		DateTime day = D(pDateTime).Date;
		if (!T(p).ExceptionDates.Contains(day))
		{
			T(p).ExceptionDates.Add(day);
			Changed(T(p));
		}
	}

	public static void Timetable_removeExceptionDateTime(tdiproject.TimeTable* p, tdicore.ISODateTime* pDateTime)
	{
		if (T(p).ExceptionDates.Remove(D(pDateTime).Date))
		{
			Changed(T(p));
		}
	}

	public static bool Timetable_isStartOfDay(tdiproject.TimeTable* p, tdicore.ISODateTime* pDateTime)
	{
		return T(p).IsStartOfDay(D(pDateTime));
	}

	public static bool Timetable_isFinishOfDay(tdiproject.TimeTable* p, tdicore.ISODateTime* pDateTime)
	{
		return T(p).IsFinishOfDay(D(pDateTime));
	}

	public static bool Timetables_isWorkingDay(tdiproject.TimeTable* p, tdicore.ISODateTime* pDateTime)
	{
		return T(p).IsWorkingDay(D(pDateTime));
	}

	public static bool Timetables_checkIfThisMomentIsInWorkingPeriod(tdiproject.TimeTable* p)
	{
		return T(p).IsWorkingMoment(DateTime.Now);
	}
}
