// Stand-in for an outside control library that no registry serves: only what this
// project's callers use, written from those calls.

using System.Collections.Generic;

namespace Infragistics.Win.UltraWinToolbars
{
	/// <summary>
	/// The tools placed on a toolbar or menu, in the order they are shown.
	/// </summary>
	public class ToolsCollection
	{
		private readonly List<ToolBase> mTools = new List<ToolBase>();

		public void AddRange(ToolBase[] tools)
		{
			mTools.AddRange(tools);
		}

		internal IEnumerable<ToolBase> Tools
		{
			get { return mTools; }
		}
	}
}
