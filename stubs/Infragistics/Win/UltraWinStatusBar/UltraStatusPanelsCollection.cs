// Stand-in for an outside control library that no registry serves: only what this
// project's callers use, written from those calls.

using System.Collections.Generic;

namespace Infragistics.Win.UltraWinStatusBar
{
	/// <summary>
	/// The panels of a status bar, in the order they are shown.
	/// </summary>
	public class UltraStatusPanelsCollection
	{
		private readonly UltraStatusBar mBar;
		private readonly List<UltraStatusPanel> mPanels = new List<UltraStatusPanel>();

		internal UltraStatusPanelsCollection(UltraStatusBar bar)
		{
			mBar = bar;
		}

		/// <summary>
		/// The panel with this key.
		/// </summary>
		public UltraStatusPanel this[string key]
		{
			get
			{
				foreach (UltraStatusPanel panel in mPanels)
				{
					if (panel.Key == key)
						return panel;
				}
				throw new KeyNotFoundException("No status bar panel has the key '" + key + "'.");
			}
		}

		public UltraStatusPanel Add(string key, PanelStyle style)
		{
			UltraStatusPanel panel = new UltraStatusPanel(mBar, key, style);
			mPanels.Add(panel);
			mBar.AddPanel(panel, style);
			return panel;
		}

		public UltraStatusPanel Add(PanelStyle style)
		{
			return Add(null, style);
		}

		internal IEnumerable<UltraStatusPanel> Panels
		{
			get { return mPanels; }
		}
	}
}
