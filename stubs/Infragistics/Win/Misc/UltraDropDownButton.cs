// Stand-in for an outside control library that no registry serves: only what this
// project's callers use, written from those calls.

using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace Infragistics.Win.Misc
{
	/// <summary>
	/// A button that drops something down when it is clicked: each click raises DroppingDown.
	/// </summary>
	public class UltraDropDownButton : Button
	{
		private Infragistics.Win.Appearance mAppearance;

		public event CancelEventHandler DroppingDown;

		public Infragistics.Win.Appearance Appearance
		{
			get { return mAppearance; }
			set
			{
				mAppearance = value;
				if (value == null)
					return;
				value.ApplyColors(this);
				if (value.ContentAlignment != null)
					TextAlign = value.ContentAlignment.Value;
			}
		}

		public UIElementButtonStyle ButtonStyle { get; set; }

		public SplitButtonDisplayStyle Style { get; set; }

		public DefaultableBoolean UseOsThemes { get; set; }

		protected override void OnClick(EventArgs e)
		{
			base.OnClick(e);
			if (DroppingDown != null)
				DroppingDown(this, new CancelEventArgs());
		}
	}
}
