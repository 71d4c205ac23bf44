// Stand-in for an outside control library that no registry serves: only what this
// project's callers use, written from those calls.

namespace Infragistics.Win.UltraWinToolbars
{
	/// <summary>
	/// A menu entry listing the MDI child windows of its form.
	/// </summary>
	public class MdiWindowListTool : ToolBase
	{
		public MdiWindowListTool(string key) : base(key)
		{
		}
	}
}
