using System.Linq;
using MelmeVex;

namespace SymeRix
{
	public partial class TimeTable
	{
		/// <summary>
		/// The shift bounds, as offsets from midnight.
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
		/// A duration as shown (a day of 24 hours, a week of 7 days) in working time: a day is one
		/// working day of this calendar, a week (and the longer units, counted in weeks) its
		/// working days; hours and shorter units, and percentages, stay as they are.
		/// </summary>
		public unsafe Duration RelativeToWorking(Duration pRelative)
		{
			double factor = workingPerRelativeSecond(pRelative.DisplayFormat);
			m_pRelativeToWorking = new Duration((int)System.Math.Round(pRelative.InSeconds * factor), pRelative.DisplayFormat);
			return m_pRelativeToWorking;
		}

		/// <summary>
		/// The reverse of RelativeToWorking: working time as it is shown.
		/// </summary>
		public unsafe Duration WorkingToRelative(Duration pWorking)
		{
			double factor = workingPerRelativeSecond(pWorking.DisplayFormat);
			m_pWorkingToRelative = new Duration((int)System.Math.Round(pWorking.InSeconds / factor), pWorking.DisplayFormat);
			return m_pWorkingToRelative;
		}

		private unsafe double workingPerRelativeSecond(Duration.DISPLAYFORMAT format)
		{
			tdiproject.TimeTableState table = Module1.Of<tdiproject.TimeTableState>(m_pTimeTable);
			switch (format)
			{
			case Duration.DISPLAYFORMAT.Hours:
			case Duration.DISPLAYFORMAT.Minutes:
			case Duration.DISPLAYFORMAT.Seconds:
			case Duration.DISPLAYFORMAT.Percentage:
				return 1.0;
			case Duration.DISPLAYFORMAT.Days:
			case Duration.DISPLAYFORMAT.NoFormat:
				return table.WorkingPerDay / 86400.0;
			default:
				return table.WorkingPerDay * table.WorkingDays.Count(d => d) / 604800.0;
			}
		}
	}
}
