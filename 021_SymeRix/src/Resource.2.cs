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
