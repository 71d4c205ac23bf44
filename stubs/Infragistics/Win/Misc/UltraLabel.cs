// Stand-in for an outside control library that no registry serves: only what this
// project's callers use, written from those calls.

using System.Windows.Forms;

namespace Infragistics.Win.Misc
{
	/// <summary>
	/// A label that takes its colours and text alignment from an Appearance.
	/// </summary>
	public class UltraLabel : Label
	{
		private Infragistics.Win.Appearance mAppearance;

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

		public DefaultableBoolean UseOsThemes { get; set; }

		/// <summary>
		/// Whether long text wraps; without wrapping it is cut off with an ellipsis.
		/// </summary>
		public bool WrapText
		{
			get { return !AutoEllipsis; }
			set { AutoEllipsis = !value; }
		}
	}
}
