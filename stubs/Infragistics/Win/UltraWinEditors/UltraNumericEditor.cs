// Stand-in for an outside control library that no registry serves: only what this
// project's callers use, written from those calls.

using System;
using System.ComponentModel;
using System.Globalization;
using System.Windows.Forms;
using Infragistics.Win.UltraWinMaskedEdit;

namespace Infragistics.Win.UltraWinEditors
{
	/// <summary>
	/// A text box for a whole or decimal number. Only digits, a sign and, for a decimal number,
	/// one decimal separator can be typed. Value is the typed number (int or double, after
	/// NumericType), or null while the box is empty or holds no number; ValueChanged is raised
	/// when it changes.
	/// </summary>
	public class UltraNumericEditor : TextBox, ISupportInitialize
	{
		private NumericType mNumericType = NumericType.Integer;
		private Infragistics.Win.Appearance mAppearance;
		private UIElementBorderStyle mBorderStyle;
		private object mLastValue;

		public event EventHandler ValueChanged;

		public bool AlwaysInEditMode { get; set; }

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

		public EmbeddableElementDisplayStyle DisplayStyle { get; set; }

		public string FormatString { get; set; }

		public MaskMode MaskDisplayMode { get; set; }

		/// <summary>
		/// The input mask, "n" for each digit: the digits after its decimal point are the decimal
		/// places a shown value keeps.
		/// </summary>
		public string MaskInput { get; set; }

		public object MaxValue { get; set; }

		public object MinValue { get; set; }

		public NumericType NumericType
		{
			get { return mNumericType; }
			set { mNumericType = value; }
		}

		public char PromptChar { get; set; }

		public ButtonDisplayStyle SpinButtonDisplayStyle { get; set; }

		public MaskedEditTabNavigation TabNavigation { get; set; }

		public object Value
		{
			get { return Parse(Text); }
			set { Text = Format(value); }
		}

		public void BeginInit()
		{
		}

		public void EndInit()
		{
		}

		protected override void OnKeyPress(KeyPressEventArgs e)
		{
			base.OnKeyPress(e);
			if (e.Handled || char.IsControl(e.KeyChar) || char.IsDigit(e.KeyChar))
				return;
			string key = e.KeyChar.ToString();
			NumberFormatInfo format = NumberFormatInfo.CurrentInfo;
			if (key == format.NegativeSign && SelectionStart == 0 && !Text.StartsWith(key))
				return;
			if (mNumericType == NumericType.Double && (key == format.NumberDecimalSeparator || key == ".")
				&& Text.IndexOf(format.NumberDecimalSeparator, StringComparison.Ordinal) < 0 && Text.IndexOf('.') < 0)
				return;
			e.Handled = true;
		}

		protected override void OnTextChanged(EventArgs e)
		{
			base.OnTextChanged(e);
			object value = Parse(Text);
			if (!Equals(value, mLastValue))
			{
				mLastValue = value;
				if (ValueChanged != null)
					ValueChanged(this, EventArgs.Empty);
			}
		}

		private object Parse(string text)
		{
			text = text.Trim();
			if (text.Length == 0)
				return null;
			text = text.Replace(".", NumberFormatInfo.CurrentInfo.NumberDecimalSeparator);
			double number;
			if (!double.TryParse(text, NumberStyles.Number, CultureInfo.CurrentCulture, out number))
				return null;
			if (mNumericType == NumericType.Integer)
				return (int)Math.Truncate(number);
			return number;
		}

		private string Format(object value)
		{
			if (value == null || value is DBNull)
				return "";
			if (mNumericType == NumericType.Integer)
				return Convert.ToInt32(value, CultureInfo.CurrentCulture).ToString(CultureInfo.CurrentCulture);
			int places = DecimalPlaces();
			string format = places == 0 ? "0" : "0." + new string('#', places);
			return Convert.ToDouble(value, CultureInfo.CurrentCulture).ToString(format, CultureInfo.CurrentCulture);
		}

		private int DecimalPlaces()
		{
			string mask = MaskInput ?? "";
			int point = mask.IndexOf('.');
			if (point < 0)
				return 0;
			return mask.Length - point - 1;
		}
	}
}
