using System;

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
			bool ok = m_pLink->CanLink((tdiproject.Base*)pSource.GetRawPointer(), (tdiproject.Base*)pSink.GetRawPointer(), (tdiproject.Link.LINKTYPES)linkType, subType);
			return ok;
		}
	}
}
