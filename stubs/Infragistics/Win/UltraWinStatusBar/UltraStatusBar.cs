// Stand-in for an outside control library that no registry serves: only what this
// project's callers use, written from those calls.

using System;
using System.Windows.Forms;

namespace Infragistics.Win.UltraWinStatusBar
{
	/// <summary>
	/// A status bar of panels; clicking a panel raises ButtonClick. Key indicator panels follow
	/// their lock keys.
	/// </summary>
	public class UltraStatusBar : StatusStrip
	{
		private readonly UltraStatusPanelsCollection mPanels;
		private readonly Timer mKeyTimer = new Timer();
		private DefaultableBoolean mSizeGripVisible;

		public event PanelEventHandler ButtonClick;

		public UltraStatusBar()
		{
			mPanels = new UltraStatusPanelsCollection(this);
			mKeyTimer.Interval = 250;
			mKeyTimer.Tick += delegate
			{
				foreach (UltraStatusPanel panel in mPanels.Panels)
					panel.UpdateKeyState();
			};
		}

		public UltraStatusPanelsCollection Panels
		{
			get { return mPanels; }
		}

		public DefaultableBoolean SizeGripVisible
		{
			get { return mSizeGripVisible; }
			set
			{
				mSizeGripVisible = value;
				SizingGrip = value != DefaultableBoolean.False;
			}
		}

		public DefaultableBoolean UseFlatMode { get; set; }

		public ViewStyle ViewStyle { get; set; }

		public bool WrapText { get; set; }

		internal void AddPanel(UltraStatusPanel panel, PanelStyle style)
		{
			Items.Add(panel.Label);
			if (style == PanelStyle.KeyIndicator)
				mKeyTimer.Start();
		}

		internal void OnPanelClick(UltraStatusPanel panel)
		{
			if (ButtonClick != null)
				ButtonClick(this, new PanelEventArgs(panel));
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing)
				mKeyTimer.Dispose();
			base.Dispose(disposing);
		}
	}
}
