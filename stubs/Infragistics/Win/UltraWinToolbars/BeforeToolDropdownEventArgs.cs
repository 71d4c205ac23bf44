// Stand-in for an outside control library that no registry serves: only what this
// project's callers use, written from those calls.

using System;

namespace Infragistics.Win.UltraWinToolbars
{
	/// <summary>
	/// Raised before a tool's drop-down opens.
	/// </summary>
	public class BeforeToolDropdownEventArgs : EventArgs
	{
		internal BeforeToolDropdownEventArgs()
		{
		}
	}
}
