// Stand-in for an outside control library that no registry serves: only what this
// project's callers use, written from those calls.

using System;
using System.Windows.Forms;

namespace Infragistics.Win.UltraWinMaskedEdit
{
	/// <summary>
	/// A masked text box edited as an integer: it takes only digits and a leading minus sign,
	/// and Value is the typed number, or null while the box holds none. ValueChanged is raised
	/// whenever the text changes.
	/// </summary>
	public class UltraMaskedEdit : MaskedTextBox
	{
		private Infragistics.Win.Appearance mAppearance;
		private UIElementBorderStyle mBorderStyle;

		public event EventHandler ValueChanged;

		public Infragistics.Win.Appearance Appearance
		{
			get { return mAppearance; }
			set
			{
				mAppearance = value;
				if (value == null)
					return;
				value.ApplyColors(this);
				if (value.HorizontalAlignment != null)
					TextAlign = value.HorizontalAlignment.Value;
			}
		}

		public new UIElementBorderStyle BorderStyle
		{
			get { return mBorderStyle; }
			set
			{
				mBorderStyle = value;
				base.BorderStyle = System.Windows.Forms.BorderStyle.None;
			}
		}

		public MaskMode ClipMode { get; set; }

		public MaskMode DataMode { get; set; }

		public MaskMode DisplayMode { get; set; }

		public EmbeddableElementDisplayStyle DisplayStyle { get; set; }

		public EditAsType EditAs { get; set; }

		public object MaxValue { get; set; }

		public object MinValue { get; set; }

		public string NullText { get; set; }

		/// <summary>
		/// The same space on every side, in pixels.
		/// </summary>
		public new int Padding
		{
			get { return base.Padding.All; }
			set { base.Padding = new System.Windows.Forms.Padding(value); }
		}

		public SpinButtonDisplayStyle SpinButtonDisplayStyle { get; set; }

		public object Value
		{
			get
			{
				int number;
				return int.TryParse(Text.Trim(), out number) ? (object)number : null;
			}
		}

		protected override void OnKeyPress(KeyPressEventArgs e)
		{
			base.OnKeyPress(e);
			if (e.Handled || char.IsControl(e.KeyChar) || char.IsDigit(e.KeyChar))
				return;
			if (e.KeyChar == '-' && SelectionStart == 0 && !Text.StartsWith("-"))
				return;
			e.Handled = true;
		}

		protected override void OnTextChanged(EventArgs e)
		{
			base.OnTextChanged(e);
			if (ValueChanged != null)
				ValueChanged(this, EventArgs.Empty);
		}
	}
}
