// Stand-in for an outside control library that no registry serves: only what this
// project's callers use, written from those calls.

using System;

namespace Infragistics.Win.UltraWinToolbars
{
	/// <summary>
	/// Tells which tool's drop-down closed.
	/// </summary>
	public class ToolDropdownEventArgs : EventArgs
	{
		private readonly ToolBase mTool;

		internal ToolDropdownEventArgs(ToolBase tool)
		{
			mTool = tool;
		}

		public ToolBase Tool
		{
			get { return mTool; }
		}
	}
}
