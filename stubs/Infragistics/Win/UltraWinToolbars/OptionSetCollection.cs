// Stand-in for an outside control library that no registry serves: only what this
// project's callers use, written from those calls.

using System.Collections.Generic;

namespace Infragistics.Win.UltraWinToolbars
{
	/// <summary>
	/// The option sets of a toolbars manager.
	/// </summary>
	public class OptionSetCollection
	{
		private readonly List<OptionSet> mOptionSets = new List<OptionSet>();

		public void AddRange(OptionSet[] optionSets)
		{
			mOptionSets.AddRange(optionSets);
		}
	}
}
