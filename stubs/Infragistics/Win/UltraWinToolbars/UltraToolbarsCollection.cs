// Stand-in for an outside control library that no registry serves: only what this
// project's callers use, written from those calls.

using System.Collections.Generic;

namespace Infragistics.Win.UltraWinToolbars
{
	/// <summary>
	/// The toolbars of a toolbars manager.
	/// </summary>
	public class UltraToolbarsCollection
	{
		private readonly List<UltraToolbar> mToolbars = new List<UltraToolbar>();

		public void AddRange(UltraToolbar[] toolbars)
		{
			mToolbars.AddRange(toolbars);
		}

		internal IEnumerable<UltraToolbar> Toolbars
		{
			get { return mToolbars; }
		}
	}
}
