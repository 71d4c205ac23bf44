// Stand-in for an outside control library that no registry serves: only what this
// project's callers use, written from those calls.

using System;

namespace Infragistics.Win.UltraWinStatusBar
{
	/// <summary>
	/// Tells which panel was clicked.
	/// </summary>
	public class PanelEventArgs : EventArgs
	{
		private readonly UltraStatusPanel mPanel;

		internal PanelEventArgs(UltraStatusPanel panel)
		{
			mPanel = panel;
		}

		public UltraStatusPanel Panel
		{
			get { return mPanel; }
		}
	}
}
