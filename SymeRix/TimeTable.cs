/*
 * Wraps a native timetable behind a managed ProjectItem and forwards working-day, weekday, shift
 * and exception-date calls through TDINETModel using the stored pointer. The constructor and SetTo
 * store that pointer and then run initialize. The SetToShift methods ask the native side whether
 * the date is a working day, then shift the date using the cached Duration fields. Disposal clears
 * those Duration references only when disposing, always zeroes the pointer and then hands off to
 * the base class, so later calls pass a zero pointer to the native layer.
 */
using MelmeVex;
using TDINETMemberModel;
using MeldaNo;

namespace SymeRix
{
	public partial class TimeTable : ProjectItem
	{
		 /// <summary>
		 /// Numeric values run from Today as 1 up to LastYear as 9, with each future span numbered
		 /// one below its past counterpart.
		 /// </summary>
		 public enum RelativeDates
		{
			LastYear = 9,
			NextYear = 8,
			LastMonth = 7,
			NextMonth = 6,
			LastWeek = 5,
			NextWeek = 4,
			Yesterday = 3,
			Tomorrow = 2,
			Today = 1
		}

		/// <summary>
		/// Native object that every forwarding call targets; MyDispose sets it to zero.
		/// </summary>
		unsafe private tdiproject.TimeTable* m_pTimeTable;
		/// <summary>
		/// Shift boundaries held as offsets from midnight, which the SetToShift methods add as
		/// seconds to a date.
		/// </summary>
		private Duration m_pShift1Start;
		private Duration m_pShift1Finish;
		private Duration m_pShift2Start;
		private Duration m_pShift2Finish;
		private Duration m_pRelativeToWorking;
		private Duration m_pWorkingToRelative;

		/// <summary>
		/// Drops only the managed Duration references and leaves the native pointer to MyDispose.
		/// </summary>
		private void release()
		{
			Logger.EnteringMethod();
			if (m_pShift1Start!=null)
			{
				m_pShift1Start=null;
			}
			if (m_pShift1Finish!=null)
			{
				m_pShift1Finish=null;
			}
			if (m_pShift2Start!=null)
			{
				m_pShift2Start=null;
			}
			if (m_pShift2Finish!=null)
			{
				m_pShift2Finish=null;
			}
			if (m_pRelativeToWorking!=null)
			{
				m_pRelativeToWorking=null;
			}
			if (m_pWorkingToRelative!=null)
			{
				m_pWorkingToRelative=null;
			}
			Logger.ExitingMethod();
		}


		unsafe override protected void MyDispose(bool isDisposing)
		{
			Logger.EnteringMethod();

			if (isDisposing)
			{
				release();
			}

			// Free unmanaged resources here
			m_pTimeTable=(tdiproject.TimeTable*)0;
			base.MyDispose(isDisposing);
			Logger.ExitingMethod();
		}



		public unsafe bool IsWorkingMoment
		{
			get
			{
				bool b=TDINETModel.Timetables_checkIfThisMomentIsInWorkingPeriod(m_pTimeTable);
				return b;
			}
		}

		/// <summary>
		/// The same pointer is passed to the base as a Base pointer, so the base class and this
		/// wrapper address one native object.
		/// </summary>
		public unsafe TimeTable(tdiproject.TimeTable* pTimeTable) : base((tdiproject.Base*)pTimeTable)
		{
			bool constructed=false;
			try
			{
				m_pShift1Start=null;
				m_pShift1Finish=null;
				m_pShift2Start=null;
				m_pShift2Finish=null;
				m_pRelativeToWorking=null;;
				m_pWorkingToRelative=null;;


	
				
				// Beginwork
				m_pTimeTable=pTimeTable;

				// Initialize
				initialize();

				// Finish work
				constructed=true;
			}
			finally
			{
				// If initialize or an earlier step throws, constructed stays false, so the partly
				// built object is disposed before the exception propagates.
				if (!constructed) Dispose(true);
			}

		}

		public unsafe bool IsWorkingDay(ISODateTime p)
		{
			bool b=TDINETModel.Timetables_isWorkingDay(m_pTimeTable, (tdicore.ISODateTime*)(p.GetRawPointer()));
			return b;
		}
		/// <summary>
		/// Reads the per-weekday flag that SetIsWorkingDay writes, rather than testing a concrete
		/// date as IsWorkingDay does.
		/// </summary>
		public unsafe bool GetIsWorkingDay(ISODateTime.WEEKDAY w)
		{
			bool b=(bool)(TDINETModel.Timetable_getIsWorkingDay(m_pTimeTable, w));
			return b;
		}

		public unsafe void SetIsWorkingDay(ISODateTime.WEEKDAY w, bool flag)
		{
			Logger.EnteringMethod();
			TDINETModel.Timetable_setIsWorkingDay(m_pTimeTable, w, flag);
			Logger.ExitingMethod();
		}


		public unsafe void SetShift1Start(Duration pDuration)
		{
			Logger.EnteringMethod();

			// GetRawPointer is called on pDuration, so a null Duration throws before any native
			// call is made.
			TDINETModel.Timetable_setShift1Start (m_pTimeTable, (tdicore.Duration*)pDuration.GetRawPointer());
			Logger.ExitingMethod();
		}

		public unsafe void SetShift1Finish(Duration pDuration)
		{
			Logger.EnteringMethod();
			TDINETModel.Timetable_setShift1Finish(m_pTimeTable, (tdicore.Duration*)pDuration.GetRawPointer());
			Logger.ExitingMethod();
		}


		public unsafe void SetShift2Start(Duration pDuration)
		{
			Logger.EnteringMethod();
			TDINETModel.Timetable_setShift2Start(m_pTimeTable, (tdicore.Duration*)pDuration.GetRawPointer());
			Logger.ExitingMethod();
		}

		public unsafe void SetShift2Finish(Duration pDuration)
		{
			Logger.EnteringMethod();
			TDINETModel.Timetable_setShift2Finish(m_pTimeTable, (tdicore.Duration*)pDuration.GetRawPointer());
			Logger.ExitingMethod();
		}

		/// <summary>
		/// Retargets both this wrapper's pointer and the base m_pBase, so both layers keep
		/// referring to the same native object, then reruns initialize.
		/// </summary>
		public unsafe void SetTo(tdiproject.TimeTable * pTimeTable)
		{
			m_pTimeTable=pTimeTable;
			m_pBase=(tdiproject.Base*)pTimeTable;
			initialize();
		}

		public unsafe void SetToShift1Start(ISODateTime pDateTime)
		{
			Logger.EnteringMethod();
			// On a non-working day the date is left unchanged. For example, if the shift starts at
			// 8 hours (28800 seconds), a working-day time of 14:30 is reset to midnight and
			// becomes 08:00 on the same day.
			if (TDINETModel.Timetables_isWorkingDay(m_pTimeTable, (tdicore.ISODateTime*)(pDateTime.GetRawPointer())))
			{
				pDateTime.SetToMidnight();
				pDateTime.AddSeconds(m_pShift1Start.InSeconds);
				Logger.ExitingMethod();
			}
		}

		public unsafe void SetToShift1Finish(ISODateTime pDateTime)
		{
			Logger.EnteringMethod();
			if (TDINETModel.Timetables_isWorkingDay(m_pTimeTable, (tdicore.ISODateTime*)(pDateTime.GetRawPointer())))
			{
				pDateTime.SetToMidnight();
				pDateTime.AddSeconds(m_pShift1Finish.InSeconds);
				Logger.ExitingMethod();
			}
		}

		public unsafe void SetToShift2Start(ISODateTime pDateTime)
		{
			Logger.EnteringMethod();
			if (TDINETModel.Timetables_isWorkingDay(m_pTimeTable, (tdicore.ISODateTime*)(pDateTime.GetRawPointer())))
			{
				pDateTime.SetToMidnight();
				pDateTime.AddSeconds(m_pShift2Start.InSeconds);
				Logger.ExitingMethod();
			}
		}

		public unsafe void SetToShift2Finish(ISODateTime pDateTime)
		{
			Logger.EnteringMethod();
			if (TDINETModel.Timetables_isWorkingDay(m_pTimeTable, (tdicore.ISODateTime*)(pDateTime.GetRawPointer())))
			{
				pDateTime.SetToMidnight();
				pDateTime.AddSeconds(m_pShift2Finish.InSeconds);
				Logger.ExitingMethod();
			}
		}


		public unsafe bool IsStartOfDay(ISODateTime pDateTime)
		{
			bool b=TDINETModel.Timetable_isStartOfDay(m_pTimeTable, (tdicore.ISODateTime*)(pDateTime.GetRawPointer()));
			return b;
		}

		public unsafe bool IsFinishOfDay(ISODateTime pDateTime)
		{
			bool b=TDINETModel.Timetable_isFinishOfDay(m_pTimeTable, (tdicore.ISODateTime*)(pDateTime.GetRawPointer()));
			return b;
		}


		/// <summary>
		/// After disposal this returns the zeroed pointer.
		/// </summary>
		public unsafe tdiproject.TimeTable* GetRawPointer()
		{
			tdiproject.TimeTable* p=m_pTimeTable;
			return p;
		}

		/// <summary>
		/// Returns true whatever the native call did, because no result is read from it.
		/// </summary>
		public unsafe bool AddExceptionDateTime(ISODateTime pDateTime)
		{
			TDINETModel.Timetable_addExceptionDateTime(m_pTimeTable, (tdicore.ISODateTime*)(pDateTime.GetRawPointer()));
			bool b=true;
			return b;
		}

		public unsafe bool RemoveExceptionDateTime(ISODateTime pDateTime)
		{
			// As with AddExceptionDateTime, the true result reports nothing about whether the date
			// was present.
			TDINETModel.Timetable_removeExceptionDateTime(m_pTimeTable, (tdicore.ISODateTime*)(pDateTime.GetRawPointer()));
			bool b=true;
			return b;
		}


	}
}
