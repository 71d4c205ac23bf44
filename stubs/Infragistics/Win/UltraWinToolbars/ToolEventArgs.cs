// Stand-in for an outside control library that no registry serves: only what this
// project's callers use, written from those calls.

using System;

namespace Infragistics.Win.UltraWinToolbars
{
	/// <summary>
	/// Tells which tool's value changed.
	/// </summary>
	public class ToolEventArgs : EventArgs
	{
		private readonly ToolBase mTool;

		internal ToolEventArgs(ToolBase tool)
		{
			mTool = tool;
		}

		public ToolBase Tool
		{
			get { return mTool; }
		}
	}
}
