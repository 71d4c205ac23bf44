using System;

using MelmeVex;

namespace SymeRix
{
	public partial class Resource
	{
		/// <summary>
		/// The initials shown for the resource where its name does not fit.
		/// </summary>
		public unsafe string DisplayInitials
		{
			get { return MarshalString(m_pResource->GetInitials()); }
			set { m_pResource->SetInitials(value); }
		}

		/// <summary>
		/// The span of the resource's tasks; not valid when it has none.
		/// </summary>
		public unsafe ISODateTime DateStart
		{
			get { m_pDateStart.SetTo(new ISODateTime(m_pResource->GetDateStart())); return m_pDateStart; }
		}

		public unsafe ISODateTime DateFinish
		{
			get { m_pDateFinish.SetTo(new ISODateTime(m_pResource->GetDateFinish())); return m_pDateFinish; }
		}

		/// <summary>
		/// The durations of the resource's tasks, summed.
		/// </summary>
		public unsafe Duration Duration
		{
			get { m_pDuration.SetTo(new Duration(m_pResource->GetDuration(), Duration.DISPLAYFORMAT.Days)); return m_pDuration; }
		}

		public unsafe Duration DurationEstimate
		{
			get { m_pDurationEstimate.SetTo(new Duration(m_pResource->GetDurationEstimate(), Duration.DISPLAYFORMAT.Days)); return m_pDurationEstimate; }
		}

		public unsafe Duration DurationActual
		{
			get { m_pDurationActual.SetTo(new Duration(m_pResource->GetDurationActual(), Duration.DISPLAYFORMAT.Days)); return m_pDurationActual; }
		}

		/// <summary>
		/// The variances are the actual less the estimate, as for the costs.
		/// </summary>
		public unsafe Duration DurationVariance
		{
			get { return new Duration(m_pResource->GetDurationActual() - m_pResource->GetDurationEstimate(), Duration.DISPLAYFORMAT.Days); }
		}

		/// <summary>
		/// The work of the resource's assignments, summed.
		/// </summary>
		public unsafe Duration Work
		{
			get { m_pWork.SetTo(new Duration(m_pResource->GetWork(), Duration.DISPLAYFORMAT.Hours)); return m_pWork; }
		}

		public unsafe Duration WorkEstimate
		{
			get { m_pWorkEstimate.SetTo(new Duration(m_pResource->GetWorkEstimate(), Duration.DISPLAYFORMAT.Hours)); return m_pWorkEstimate; }
		}

		public unsafe Duration WorkActual
		{
			get { m_pWorkActual.SetTo(new Duration(m_pResource->GetWorkActual(), Duration.DISPLAYFORMAT.Hours)); return m_pWorkActual; }
		}

		public unsafe Duration WorkVariance
		{
			get { return new Duration(m_pResource->GetWorkActual() - m_pResource->GetWorkEstimate(), Duration.DISPLAYFORMAT.Hours); }
		}

		/// <summary>
		/// The wrapper's own dates and durations, filled when read.
		/// </summary>
		private void initialize()
		{
			m_pDateStart = new ISODateTime(false);
			m_pDateFinish = new ISODateTime(false);
			m_pDuration = new Duration();
			m_pDurationEstimate = new Duration();
			m_pDurationActual = new Duration();
			m_pWork = new Duration();
			m_pWorkEstimate = new Duration();
			m_pWorkActual = new Duration();
			m_pWorkReported = new Duration();
		}
	}
}
