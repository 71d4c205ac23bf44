using System;

using MelmeVex;

namespace SymeRix
{
	public partial class Link
	{
		/// <summary>
		/// Whether the source task may be linked to the sink task with the type and subtype: an
		/// uneditable sink refuses, as do a task linked to itself, to a summary above or below it,
		/// and a link that would close a cycle. With NoChange the check changes no task.
		/// </summary>
		public unsafe bool CanLink(Task pSink, Task pSource, int linkType, int subType, LinkableDurationChangeFlags flags)
		{
			if (!pSink.CanEdit)
				return false;
			return m_pLink->CanLink((tdiproject.Base*)pSource.GetRawPointer(), (tdiproject.Base*)pSink.GetRawPointer(), (tdiproject.Link.LINKTYPES)linkType, subType);
		}

		/// <summary>
		/// The working time the successor waits after the predecessor (negative: a lead).
		/// </summary>
		public unsafe Duration Lag
		{
			get { m_pLag = new Duration(m_pLink->GetLag(), Duration.DISPLAYFORMAT.Days); return m_pLag; }
		}

		/// <summary>
		/// The actual work less the estimate, as for the costs.
		/// </summary>
		public unsafe Duration WorkVariance
		{
			get { m_pWorkVariance = new Duration(m_pLink->GetWorkActual() - m_pLink->GetWorkEstimate(), Duration.DISPLAYFORMAT.Hours); return m_pWorkVariance; }
		}
	}
}
