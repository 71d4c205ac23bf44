// Stand-in for an outside control library that no registry serves: only what this
// project's callers use, written from those calls.

namespace Infragistics.Win.UltraWinToolbars
{
	/// <summary>
	/// A tool that raises ToolClick when it is clicked.
	/// </summary>
	public class ButtonTool : ToolBase
	{
		public ButtonTool(string key) : base(key)
		{
		}
	}
}
