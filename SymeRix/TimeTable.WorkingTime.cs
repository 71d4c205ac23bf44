using System;
using System.Collections.Generic;
using MelmeVex;

namespace SymeRix
{
	public partial class TimeTable
	{
		/// <summary>
		/// The working time of one working day: the length of the two shifts.
		/// </summary>
		public unsafe Duration WorkingDurationPerDay
		{
			get
			{
				Duration d=new Duration(TDINETModel.Timetable_getWorkingDurationPerDay(m_pTimeTable), Duration.DISPLAYFORMAT.Hours);
				return d;
			}
		}

		/// <summary>
		/// The working time from one moment to another in this calendar, negative when the second
		/// is earlier.
		/// </summary>
		public unsafe Duration ComputeDuration(ISODateTime pFrom, ISODateTime pTo)
		{
			Duration d=new Duration(TDINETModel.Timetable_computeDuration(m_pTimeTable, (tdicore.ISODateTime*)(pFrom.GetRawPointer()), (tdicore.ISODateTime*)(pTo.GetRawPointer())));
			return d;
		}

		/// <summary>
		/// The bounds of the two shifts, as offsets from midnight.
		/// </summary>
		public unsafe Duration Shift1Start
		{
			get { m_pShift1Start = new Duration(TDINETModel.Timetable_getShift1Start(m_pTimeTable)); return m_pShift1Start; }
		}

		public unsafe Duration Shift1Finish
		{
			get { m_pShift1Finish = new Duration(TDINETModel.Timetable_getShift1Finish(m_pTimeTable)); return m_pShift1Finish; }
		}

		public unsafe Duration Shift2Start
		{
			get { m_pShift2Start = new Duration(TDINETModel.Timetable_getShift2Start(m_pTimeTable)); return m_pShift2Start; }
		}

		public unsafe Duration Shift2Finish
		{
			get { m_pShift2Finish = new Duration(TDINETModel.Timetable_getShift2Finish(m_pTimeTable)); return m_pShift2Finish; }
		}

		/// <summary>
		/// The days taken out of the working week, each at its midnight.
		/// </summary>
		public unsafe List<ISODateTime> ExceptionDateTimes
		{
			get
			{
				List<ISODateTime> dates = new List<ISODateTime>();
				foreach (DateTime day in Module1.Of<tdiproject.TimeTableState>(m_pTimeTable).ExceptionDates)
				{
					dates.Add(new ISODateTime(day));
				}
				return dates;
			}
		}

		/// <summary>
		/// A duration in calendar time (a day of 24 hours) as working time (a day of this
		/// calendar's working hours); the part under a day stays as it is. A refused text's null
		/// duration gives null, which the callers take as no change.
		/// </summary>
		public unsafe Duration RelativeToWorking(Duration pDuration)
		{
			if (pDuration == null) return null;
			m_pRelativeToWorking = new Duration(TDINETModel.Timetable_relativeToWorking(m_pTimeTable, pDuration.InSeconds), pDuration.DisplayFormat);
			return m_pRelativeToWorking;
		}

		/// <summary>
		/// A working duration as calendar time, the inverse of RelativeToWorking.
		/// </summary>
		public unsafe Duration WorkingToRelative(Duration pDuration)
		{
			m_pWorkingToRelative = new Duration(TDINETModel.Timetable_workingToRelative(m_pTimeTable, pDuration.InSeconds), pDuration.DisplayFormat);
			return m_pWorkingToRelative;
		}

		/// <summary>
		/// Reads the shift bounds (offsets from midnight) of the native calendar into the wrapper.
		/// </summary>
		private unsafe void initialize()
		{
			m_pShift1Start=new Duration(TDINETModel.Timetable_getShift1Start(m_pTimeTable));
			m_pShift1Finish=new Duration(TDINETModel.Timetable_getShift1Finish(m_pTimeTable));
			m_pShift2Start=new Duration(TDINETModel.Timetable_getShift2Start(m_pTimeTable));
			m_pShift2Finish=new Duration(TDINETModel.Timetable_getShift2Finish(m_pTimeTable));
		}
	}
}
