// Stand-in for an outside control library that no registry serves: only what this
// project's callers use, written from those calls.

namespace Infragistics.Win.UltraWinStatusBar
{
	/// <summary>
	/// Lock key shown by a key indicator panel.
	/// </summary>
	public enum KeyState
	{
		CapsLock,
		Insert,
		NumLock,
		Scroll
	}
}
