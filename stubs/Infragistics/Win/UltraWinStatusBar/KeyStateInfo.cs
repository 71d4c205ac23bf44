// Stand-in for an outside control library that no registry serves: only what this
// project's callers use, written from those calls.

namespace Infragistics.Win.UltraWinStatusBar
{
	/// <summary>
	/// Which lock key a key indicator panel shows.
	/// </summary>
	public class KeyStateInfo
	{
		private readonly UltraStatusPanel mPanel;
		private KeyState mKey;

		internal KeyStateInfo(UltraStatusPanel panel)
		{
			mPanel = panel;
		}

		public KeyState Key
		{
			get { return mKey; }
			set
			{
				mKey = value;
				mPanel.UpdateKeyState();
			}
		}
	}
}
