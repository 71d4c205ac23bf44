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
