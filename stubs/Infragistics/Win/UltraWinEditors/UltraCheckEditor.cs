// Stand-in for an outside control library that no registry serves: only what this
// project's callers use, written from those calls.

using System;
using System.Windows.Forms;

namespace Infragistics.Win.UltraWinEditors
{
	/// <summary>
	/// A check box that raises CheckedValueChanged when it is ticked or cleared.
	/// </summary>
	public class UltraCheckEditor : CheckBox
	{
		private DefaultableBoolean mUseFlatMode;

		public event EventHandler CheckedValueChanged;

		public UIElementButtonStyle ButtonStyle { get; set; }

		public DefaultableBoolean UseFlatMode
		{
			get { return mUseFlatMode; }
			set
			{
				mUseFlatMode = value;
				FlatStyle = value == DefaultableBoolean.True ? FlatStyle.Flat : FlatStyle.Standard;
			}
		}

		protected override void OnCheckedChanged(EventArgs e)
		{
			base.OnCheckedChanged(e);
			if (CheckedValueChanged != null)
				CheckedValueChanged(this, e);
		}
	}
}
