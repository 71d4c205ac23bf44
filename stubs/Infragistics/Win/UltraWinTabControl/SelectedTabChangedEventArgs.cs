// Stand-in for an outside control library that no registry serves: only what this
// project's callers use, written from those calls.

using System;

namespace Infragistics.Win.UltraWinTabControl
{
	/// <summary>
	/// Tells which tab became the selected one.
	/// </summary>
	public class SelectedTabChangedEventArgs : EventArgs
	{
		private readonly UltraTab mTab;

		internal SelectedTabChangedEventArgs(UltraTab tab)
		{
			mTab = tab;
		}

		public UltraTab Tab
		{
			get { return mTab; }
		}
	}
}
