// Stand-in for an outside control library that no registry serves: only what this
// project's callers use, written from those calls.

using System;
using System.Windows.Forms;

namespace Infragistics.Win.UltraWinStatusBar
{
	/// <summary>
	/// One panel of a status bar, shown as a status strip label. A key indicator panel shows
	/// the name of its lock key, greyed while the key is off.
	/// </summary>
	public class UltraStatusPanel
	{
		private readonly UltraStatusBar mBar;
		private readonly string mKey;
		private readonly PanelStyle mStyle;
		private readonly KeyStateInfo mKeyStateInfo;
		private readonly ToolStripStatusLabel mLabel = new ToolStripStatusLabel();
		private PanelSizingMode mSizingMode;

		internal UltraStatusPanel(UltraStatusBar bar, string key, PanelStyle style)
		{
			mBar = bar;
			mKey = key;
			mStyle = style;
			mKeyStateInfo = new KeyStateInfo(this);
			mLabel.Click += delegate { mBar.OnPanelClick(this); };
			UpdateKeyState();
		}

		public string Key
		{
			get { return mKey; }
		}

		/// <summary>
		/// The control a control container panel holds.
		/// </summary>
		public Control Control { get; set; }

		public KeyStateInfo KeyStateInfo
		{
			get { return mKeyStateInfo; }
		}

		public PanelSizingMode SizingMode
		{
			get { return mSizingMode; }
			set
			{
				mSizingMode = value;
				mLabel.Spring = value == PanelSizingMode.Spring;
			}
		}

		public bool Visible
		{
			get { return mLabel.Available; }
			set { mLabel.Available = value; }
		}

		internal ToolStripStatusLabel Label
		{
			get { return mLabel; }
		}

		/// <summary>
		/// Shows the lock key's name, enabled while the key is on.
		/// </summary>
		internal void UpdateKeyState()
		{
			if (mStyle != PanelStyle.KeyIndicator)
				return;
			Keys key;
			switch (mKeyStateInfo.Key)
			{
				case KeyState.CapsLock:
					mLabel.Text = "CAPS";
					key = Keys.CapsLock;
					break;
				case KeyState.Insert:
					mLabel.Text = "INS";
					key = Keys.Insert;
					break;
				case KeyState.NumLock:
					mLabel.Text = "NUM";
					key = Keys.NumLock;
					break;
				default:
					mLabel.Text = "SCRL";
					key = Keys.Scroll;
					break;
			}
			bool locked;
			try
			{
				locked = Control.IsKeyLocked(key);
			}
			catch (NotSupportedException)
			{
				// Not every platform reports every lock key.
				locked = false;
			}
			mLabel.Enabled = locked;
		}
	}
}
