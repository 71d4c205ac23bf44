// Stand-in for Microsoft Project's automation library (namespace Microsoft.Office.Interop.MSProject):
// base calendars of a project: working days of the week and days set apart from them; not the
// vendor's code.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Xml;

namespace Microsoft.Office.Interop.MSProject
{
	public class Calendar
	{
		private readonly string mName;
		// Index 1 is Sunday, 7 is Saturday; index 0 is not used.
		private readonly bool[] mWorkingDays = new bool[8];
		private readonly SortedDictionary<DateTime, bool> mExceptions = new SortedDictionary<DateTime, bool>();

		/// <summary>
		/// A calendar working Monday to Friday.
		/// </summary>
		internal Calendar(string name)
		{
			mName = name;
			for (int index = 2; index <= 6; index++)
			{
				mWorkingDays[index] = true;
			}
		}

		/// <summary>
		/// A copy of another calendar under a new name.
		/// </summary>
		internal Calendar(string name, Calendar from)
		{
			mName = name;
			Array.Copy(from.mWorkingDays, mWorkingDays, mWorkingDays.Length);
			foreach (KeyValuePair<DateTime, bool> exception in from.mExceptions)
			{
				mExceptions[exception.Key] = exception.Value;
			}
		}

		public string Name
		{
			get { return mName; }
		}

		public WeekDays WeekDays
		{
			get { return new WeekDays(this); }
		}

		/// <summary>
		/// The days from Start to Finish.
		/// </summary>
		public Period Period(object Start, object Finish)
		{
			return new Period(this, Convert.ToDateTime(Start).Date, Convert.ToDateTime(Finish).Date);
		}

		internal bool GetWeekDay(int index)
		{
			return mWorkingDays[index];
		}

		internal void SetWeekDay(int index, bool working)
		{
			mWorkingDays[index] = working;
		}

		internal bool IsWorking(DateTime day)
		{
			bool working;
			if (mExceptions.TryGetValue(day, out working))
			{
				return working;
			}
			return mWorkingDays[(int)day.DayOfWeek + 1];
		}

		internal void SetWorking(DateTime day, bool working)
		{
			mExceptions[day] = working;
		}

		internal void Write(XmlWriter w)
		{
			w.WriteStartElement("Calendar");
			w.WriteAttributeString("name", mName);
			for (int index = 1; index <= 7; index++)
			{
				w.WriteStartElement("WeekDay");
				w.WriteAttributeString("index", FieldStore.Encode(index));
				w.WriteAttributeString("working", FieldStore.Encode(mWorkingDays[index]));
				w.WriteEndElement();
			}
			foreach (KeyValuePair<DateTime, bool> exception in mExceptions)
			{
				w.WriteStartElement("Exception");
				w.WriteAttributeString("day", FieldStore.Encode(exception.Key));
				w.WriteAttributeString("working", FieldStore.Encode(exception.Value));
				w.WriteEndElement();
			}
			w.WriteEndElement();
		}

		internal static Calendar Read(XmlElement e)
		{
			Calendar calendar = new Calendar(e.GetAttribute("name"));
			foreach (XmlElement child in e.ChildNodes)
			{
				bool working = (bool)FieldStore.Decode("Boolean", child.GetAttribute("working"));
				if (child.Name == "WeekDay")
				{
					calendar.mWorkingDays[(int)FieldStore.Decode("Int32", child.GetAttribute("index"))] = working;
				}
				else if (child.Name == "Exception")
				{
					calendar.mExceptions[(DateTime)FieldStore.Decode("DateTime", child.GetAttribute("day"))] = working;
				}
			}
			return calendar;
		}
	}

	public class Calendars : IEnumerable
	{
		private readonly List<Calendar> mCalendars;

		internal Calendars(List<Calendar> calendars)
		{
			mCalendars = calendars;
		}

		public IEnumerator GetEnumerator()
		{
			return new List<Calendar>(mCalendars).GetEnumerator();
		}
	}

	/// <summary>
	/// A day of the week in a calendar; Index 1 is Sunday.
	/// </summary>
	public class WeekDay
	{
		private readonly Calendar mCalendar;
		private readonly short mIndex;

		internal WeekDay(Calendar calendar, short index)
		{
			mCalendar = calendar;
			mIndex = index;
		}

		public short Index
		{
			get { return mIndex; }
		}

		public bool Working
		{
			get { return mCalendar.GetWeekDay(mIndex); }
			set { mCalendar.SetWeekDay(mIndex, value); }
		}
	}

	public class WeekDays : IEnumerable
	{
		private readonly Calendar mCalendar;

		internal WeekDays(Calendar calendar)
		{
			mCalendar = calendar;
		}

		public IEnumerator GetEnumerator()
		{
			for (short index = 1; index <= 7; index++)
			{
				yield return new WeekDay(mCalendar, index);
			}
		}
	}

	/// <summary>
	/// A run of days in a calendar. It is working when all its days are; setting Working makes
	/// each day an exception to the week.
	/// </summary>
	public class Period
	{
		private readonly Calendar mCalendar;
		private readonly DateTime mStart;
		private readonly DateTime mFinish;

		internal Period(Calendar calendar, DateTime start, DateTime finish)
		{
			mCalendar = calendar;
			mStart = start;
			mFinish = finish;
		}

		public bool Working
		{
			get
			{
				for (DateTime day = mStart; day <= mFinish; day = day.AddDays(1))
				{
					if (! mCalendar.IsWorking(day))
					{
						return false;
					}
				}
				return true;
			}
			set
			{
				for (DateTime day = mStart; day <= mFinish; day = day.AddDays(1))
				{
					mCalendar.SetWorking(day, value);
				}
			}
		}
	}
}
