using System;
using System.Collections.Generic;

namespace tdiproject
{
	/// <summary>
	/// The state of a native TimeTable: the working days of the week, two shifts a day (seconds
	/// from midnight) and exception dates, which are not worked. All working-time arithmetic of
	/// the engine goes through here: a task's finish is its start plus its duration in working
	/// time.
	/// </summary>
	internal sealed class TimeTableState : BaseState
	{
		/// <summary>
		/// Indexed by DayOfWeek (Sunday = 0), as MelmeVex.ISODateTime.WEEKDAY.
		/// </summary>
		internal bool[] WorkingDays = { false, true, true, true, true, true, false };

		internal int Shift1Start = 8 * 3600;

		internal int Shift1Finish = 12 * 3600;

		internal int Shift2Start = 13 * 3600;

		internal int Shift2Finish = 17 * 3600;

		internal List<DateTime> ExceptionDates = new List<DateTime>();

		internal TimeTableState(ProjectState project) : base(project, Base.TYPES.TASK_TIMETABLE)
		{
		}

		internal override BaseState Snapshot()
		{
			TimeTableState copy = (TimeTableState)base.Snapshot();
			copy.WorkingDays = (bool[])this.WorkingDays.Clone();
			copy.ExceptionDates = new List<DateTime>(this.ExceptionDates);
			return copy;
		}

		internal override Dictionary<string, object> Columns()
		{
			Dictionary<string, object> columns = base.Columns();
			columns["WorkingDays"] = string.Concat(Array.ConvertAll(this.WorkingDays, d => d ? "1" : "0"));
			columns["Shift1Start"] = this.Shift1Start;
			columns["Shift1Finish"] = this.Shift1Finish;
			columns["Shift2Start"] = this.Shift2Start;
			columns["Shift2Finish"] = this.Shift2Finish;
			columns["ExceptionDates"] = string.Join(" ", this.ExceptionDates.ConvertAll(d => d.ToString("s")));
			return columns;
		}

		/// <summary>
		/// The working seconds of one working day.
		/// </summary>
		internal int WorkingPerDay
		{
			get { return (this.Shift1Finish - this.Shift1Start) + (this.Shift2Finish - this.Shift2Start); }
		}

		internal bool IsWorkingDay(DateTime day)
		{
			return this.WorkingDays[(int)day.DayOfWeek] && !this.ExceptionDates.Contains(day.Date);
		}

		/// <summary>
		/// The working periods of a day as (start, finish) seconds from midnight; none on a day
		/// off.
		/// </summary>
		private IEnumerable<int[]> periods(DateTime day)
		{
			if (!this.IsWorkingDay(day))
			{
				yield break;
			}
			if (this.Shift1Finish > this.Shift1Start)
			{
				yield return new int[] { this.Shift1Start, this.Shift1Finish };
			}
			if (this.Shift2Finish > this.Shift2Start)
			{
				yield return new int[] { this.Shift2Start, this.Shift2Finish };
			}
		}

		internal bool IsWorkingMoment(DateTime moment)
		{
			int second = (int)moment.TimeOfDay.TotalSeconds;
			foreach (int[] period in this.periods(moment.Date))
			{
				if (second >= period[0] && second < period[1])
				{
					return true;
				}
			}
			return false;
		}

		internal bool IsStartOfDay(DateTime moment)
		{
			return this.IsWorkingDay(moment) && (int)moment.TimeOfDay.TotalSeconds == this.Shift1Start;
		}

		internal bool IsFinishOfDay(DateTime moment)
		{
			return this.IsWorkingDay(moment) && (int)moment.TimeOfDay.TotalSeconds == this.Shift2Finish;
		}

		internal DateTime StartOfDay(DateTime moment)
		{
			return moment.Date.AddSeconds(this.Shift1Start);
		}

		internal DateTime FinishOfDay(DateTime moment)
		{
			return moment.Date.AddSeconds(this.Shift2Finish);
		}

		/// <summary>
		/// The moment plus (or minus) the given working seconds. Going forward, a result that falls
		/// on the end of a period stays there (a finish); a zero move of a moment outside working
		/// time gives the next working moment. A calendar with no working time returns the moment.
		/// </summary>
		internal DateTime AddWorking(DateTime moment, int seconds)
		{
			if (this.WorkingPerDay <= 0 || Array.IndexOf(this.WorkingDays, true) < 0)
			{
				return moment;
			}
			if (seconds >= 0)
			{
				return this.forward(moment, seconds);
			}
			return this.backward(moment, -seconds);
		}

		private DateTime forward(DateTime moment, int seconds)
		{
			DateTime day = moment.Date;
			int second = (int)moment.TimeOfDay.TotalSeconds;
			for (int guard = 0; guard < 366 * 50; guard++)
			{
				foreach (int[] period in this.periods(day))
				{
					if (second >= period[1])
					{
						continue;
					}
					int from = Math.Max(second, period[0]);
					int left = period[1] - from;
					if (seconds <= left)
					{
						return day.AddSeconds(from + seconds);
					}
					seconds -= left;
					second = period[1];
				}
				day = day.AddDays(1);
				second = 0;
			}
			return moment;
		}

		private DateTime backward(DateTime moment, int seconds)
		{
			DateTime day = moment.Date;
			int second = (int)moment.TimeOfDay.TotalSeconds;
			for (int guard = 0; guard < 366 * 50; guard++)
			{
				List<int[]> list = new List<int[]>(this.periods(day));
				list.Reverse();
				foreach (int[] period in list)
				{
					if (second <= period[0])
					{
						continue;
					}
					int to = Math.Min(second, period[1]);
					int left = to - period[0];
					if (seconds <= left)
					{
						return day.AddSeconds(to - seconds);
					}
					seconds -= left;
					second = period[0];
				}
				day = day.AddDays(-1);
				second = 24 * 3600;
			}
			return moment;
		}

		/// <summary>
		/// The first working moment at or after the given one (a start).
		/// </summary>
		internal DateTime NextWorking(DateTime moment)
		{
			DateTime next = this.forward(moment, 0);
			return next;
		}

		/// <summary>
		/// A finish that falls on the start of a period moves back to the end of the previous one,
		/// so a task of one day starting at 08:00 finishes at 17:00 the same day.
		/// </summary>
		internal DateTime AsFinish(DateTime moment)
		{
			if (this.WorkingPerDay <= 0)
			{
				return moment;
			}
			DateTime back = this.backward(moment, 0);
			DateTime forth = this.forward(back, 0);
			return (forth >= moment) ? back : moment;
		}

		/// <summary>
		/// The working seconds from one moment to another, negative when the second is earlier.
		/// </summary>
		internal int WorkingBetween(DateTime from, DateTime to)
		{
			if (to < from)
			{
				return -this.WorkingBetween(to, from);
			}
			int total = 0;
			for (DateTime day = from.Date; day <= to.Date; day = day.AddDays(1))
			{
				foreach (int[] period in this.periods(day))
				{
					DateTime a = day.AddSeconds(period[0]);
					DateTime b = day.AddSeconds(period[1]);
					if (a < from)
					{
						a = from;
					}
					if (b > to)
					{
						b = to;
					}
					if (b > a)
					{
						total += (int)(b - a).TotalSeconds;
					}
				}
			}
			return total;
		}
	}
}
