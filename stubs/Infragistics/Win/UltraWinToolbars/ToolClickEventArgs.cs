// Stand-in for an outside control library that no registry serves: only what this
// project's callers use, written from those calls.

using System;

namespace Infragistics.Win.UltraWinToolbars
{
	/// <summary>
	/// Tells which tool was clicked.
	/// </summary>
	public class ToolClickEventArgs : EventArgs
	{
		private readonly ToolBase mTool;

		internal ToolClickEventArgs(ToolBase tool)
		{
			mTool = tool;
		}

		public ToolBase Tool
		{
			get { return mTool; }
		}
	}
}
