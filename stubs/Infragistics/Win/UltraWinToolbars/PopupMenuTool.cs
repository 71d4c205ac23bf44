// Stand-in for an outside control library that no registry serves: only what this
// project's callers use, written from those calls.

namespace Infragistics.Win.UltraWinToolbars
{
	/// <summary>
	/// A menu of tools.
	/// </summary>
	public class PopupMenuTool : ToolBase
	{
		private readonly ToolsCollection mTools = new ToolsCollection();

		public PopupMenuTool(string key) : base(key)
		{
		}

		public ToolsCollection Tools
		{
			get { return mTools; }
		}
	}
}
