// Stand-in for an outside control library that no registry serves: only what this
// project's callers use, written from those calls.

using System.Collections.Generic;

namespace Infragistics.Win.UltraWinToolbars
{
	/// <summary>
	/// Mutes and unmutes the events of a toolbars manager.
	/// </summary>
	public class ToolbarsEventManager
	{
		private readonly List<ToolbarEventIds> mDisabled = new List<ToolbarEventIds>();

		public void SetEnabled(ToolbarEventIds eventId, bool enabled)
		{
			mDisabled.Remove(eventId);
			if (!enabled)
				mDisabled.Add(eventId);
		}

		internal bool IsEnabled(ToolbarEventIds eventId)
		{
			return !mDisabled.Contains(eventId);
		}
	}
}
