// Stand-in for ComponentOne C1Input (namespace C1.Win.C1Input): button, label, text box,
// numeric and date editors on their Windows Forms counterparts; not the vendor's code.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;

namespace C1.Win.C1Input
{
	public enum VisualStyle
	{
		System,
		Office2007Blue,
		Office2010Blue,
		OfficeXP
	}

	public enum FormatTypeEnum
	{
		DefaultFormat,
		Currency,
		ShortDate
	}

	[Flags]
	public enum FormatInfoInheritFlags
	{
		None = 0,
		CustomFormat = 1,
		NullText = 2,
		EmptyAsNull = 4,
		TrimStart = 8,
		TrimEnd = 16
	}

	[Flags]
	public enum DropDownControlButtonFlags
	{
		None = 0,
		UpDown = 1
	}

	[Flags]
	public enum NumberStyleFlags
	{
		None = 0,
		AllowLeadingSign = 4,
		AllowParentheses = 16,
		AllowDecimalPoint = 32,
		AllowThousands = 64,
		AllowCurrencySymbol = 256
	}

	[Flags]
	public enum NumericInputKeyFlags
	{
		None = 0
	}

	public delegate void ParseEventHandler(object sender, ParseEventArgs e);

	public delegate void UpDownButtonClickEventHandler(object sender, UpDownButtonClickEventArgs e);

	/// <summary>
	/// Raised after typed text was turned into a Value.
	/// </summary>
	public class ParseEventArgs : EventArgs
	{
	}

	public class UpDownButtonClickEventArgs : EventArgs
	{
	}

	/// <summary>
	/// How a value is shown; Currency and ShortDate are honoured.
	/// </summary>
	public class FormatInfo
	{
		private readonly Action mChanged;
		private FormatTypeEnum mFormatType;

		internal FormatInfo(Action changed)
		{
			mChanged = changed;
		}

		public FormatTypeEnum FormatType
		{
			get { return mFormatType; }
			set { mFormatType = value; mChanged(); }
		}

		public FormatInfoInheritFlags Inherit { get; set; }
	}

	public class MaskInfo
	{
		public char StoredEmptyChar { get; set; }
	}

	public class ParseInfo
	{
		public NumberStyleFlags NumberStyle { get; set; }
	}

	/// <summary>
	/// The calculator drop-down of a numeric editor (its look only; not shown).
	/// </summary>
	public class DropDownCalculator
	{
		public Color BackColor { get; set; }
		public VisualStyle VisualStyle { get; set; }
		public VisualStyle VisualStyleBaseStyle { get; set; }
	}

	/// <summary>
	/// The calendar drop-down of a date editor; Font is the calendar's font.
	/// </summary>
	public class DropDownCalendar
	{
		private readonly C1DateEdit mOwner;

		internal DropDownCalendar(C1DateEdit owner)
		{
			mOwner = owner;
		}

		public Font Font
		{
			get { return mOwner.CalendarFont; }
			set { mOwner.CalendarFont = value; }
		}

		public int DayNameLength { get; set; }
		public Font DayNamesFont { get; set; }
		public Font TitleFont { get; set; }
		public VisualStyle VisualStyleBaseStyle { get; set; }
	}

	/// <summary>
	/// A button. Mono lays a button's text out 4 pixels inside its padding and draws no line taller
	/// than that box; this padding gives the text the button's whole height, so a form's font that
	/// the system stands in for with a taller one (Corbel 9.75 on a 23-pixel button) still shows.
	/// </summary>
	public class C1Button : Button
	{
		public C1Button()
		{
			Padding = new Padding(0, -4, 0, -4);
		}

		public VisualStyle VisualStyle { get; set; }

		public VisualStyle VisualStyleBaseStyle { get; set; }
	}

	public class C1Label : Label, ISupportInitialize
	{
		public bool TextDetached { get; set; }

		public void BeginInit()
		{
		}

		public void EndInit()
		{
		}
	}

	/// <summary>
	/// A text box whose Value is its text.
	/// </summary>
	public class C1TextBox : TextBox, ISupportInitialize
	{
		public event EventHandler ValueChanged;

		public object Value
		{
			get { return Text; }
			set { Text = value == null ? "" : Convert.ToString(value, CultureInfo.CurrentCulture); }
		}

		public bool TextDetached { get; set; }

		public VisualStyle VisualStyle { get; set; }

		public VisualStyle VisualStyleBaseStyle { get; set; }

		public void BeginInit()
		{
		}

		public void EndInit()
		{
		}

		protected override void OnTextChanged(EventArgs e)
		{
			base.OnTextChanged(e);
			if (ValueChanged != null)
			{
				ValueChanged(this, EventArgs.Empty);
			}
		}
	}

	/// <summary>
	/// A text box editing a number. Value holds the number as DataType (decimal unless set);
	/// typed text becomes the Value when the box is validated.
	/// </summary>
	public class C1NumericEdit : TextBox, ISupportInitialize
	{
		private object mValue;
		private Type mDataType = typeof(decimal);
		private bool mSettingText;
		private bool mTyped;
		private FormatTypeEnum mFormatType;
		private CultureInfo mCulture;
		private readonly FormatInfo mDisplayFormat;
		private readonly FormatInfo mEditFormat;
		private readonly DropDownCalculator mCalculator = new DropDownCalculator();
		private readonly MaskInfo mMaskInfo = new MaskInfo();
		private readonly ParseInfo mParseInfo = new ParseInfo();

		public event EventHandler ValueChanged;
		public event ParseEventHandler Parsed;

		public C1NumericEdit()
		{
			mDisplayFormat = new FormatInfo(showValue);
			mEditFormat = new FormatInfo(showValue);
		}

		public object Value
		{
			get { return mValue; }
			set
			{
				setValue(value);
				showValue();
			}
		}

		public bool ValueIsDbNull
		{
			get { return Value == null || Value is DBNull; }
		}

		public Type DataType
		{
			get { return mDataType; }
			set { mDataType = value; }
		}

		public FormatTypeEnum FormatType
		{
			get { return mFormatType; }
			set { mFormatType = value; showValue(); }
		}

		public FormatInfo DisplayFormat
		{
			get { return mDisplayFormat; }
		}

		public FormatInfo EditFormat
		{
			get { return mEditFormat; }
		}

		/// <summary>
		/// The culture (LCID) numbers are shown and read in.
		/// </summary>
		public int Culture
		{
			get { return culture().LCID; }
			set { mCulture = new CultureInfo(value); showValue(); }
		}

		public DropDownCalculator Calculator
		{
			get { return mCalculator; }
		}

		public MaskInfo MaskInfo
		{
			get { return mMaskInfo; }
		}

		public ParseInfo ParseInfo
		{
			get { return mParseInfo; }
		}

		public bool AcceptsEscape { get; set; }
		public bool EmptyAsNull { get; set; }
		public NumericInputKeyFlags NumericInputKeys { get; set; }
		public bool TrimStart { get; set; }
		public bool UserCultureOverride { get; set; }
		public DropDownControlButtonFlags VisibleButtons { get; set; }
		public VisualStyle VisualStyle { get; set; }
		public VisualStyle VisualStyleBaseStyle { get; set; }

		public void BeginInit()
		{
		}

		public void EndInit()
		{
		}

		protected override void OnTextChanged(EventArgs e)
		{
			if (!mSettingText)
			{
				mTyped = true;
			}
			base.OnTextChanged(e);
		}

		protected override void OnKeyDown(KeyEventArgs e)
		{
			base.OnKeyDown(e);
			if (e.KeyCode == Keys.Enter && mTyped)
			{
				parseText();
				showValue();
			}
		}

		protected override void OnValidating(CancelEventArgs e)
		{
			base.OnValidating(e);
			if (mTyped)
			{
				parseText();
				showValue();
			}
		}

		private void parseText()
		{
			mTyped = false;
			string text = Text.Trim();
			object value = null;
			if (text.Length > 0)
			{
				decimal number;
				if (!decimal.TryParse(text, NumberStyles.Any, culture(), out number))
				{
					return;
				}
				value = number;
			}
			setValue(value);
			if (Parsed != null)
			{
				Parsed(this, new ParseEventArgs());
			}
		}

		private void setValue(object value)
		{
			if (value is DBNull)
			{
				value = null;
			}
			if (value != null && mDataType != null && !mDataType.IsInstanceOfType(value))
			{
				value = Convert.ChangeType(value, mDataType, culture());
			}
			if (Equals(value, mValue))
			{
				return;
			}
			mValue = value;
			if (ValueChanged != null)
			{
				ValueChanged(this, EventArgs.Empty);
			}
		}

		private void showValue()
		{
			string text = "";
			IFormattable number = mValue as IFormattable;
			if (number != null)
			{
				bool currency = mFormatType == FormatTypeEnum.Currency || (mDisplayFormat != null && mDisplayFormat.FormatType == FormatTypeEnum.Currency);
				text = number.ToString(currency ? "C" : null, culture());
			}
			else if (mValue != null)
			{
				text = mValue.ToString();
			}
			mSettingText = true;
			try
			{
				Text = text;
				mTyped = false;
			}
			finally
			{
				mSettingText = false;
			}
		}

		private CultureInfo culture()
		{
			return mCulture != null ? mCulture : CultureInfo.CurrentCulture;
		}
	}

	/// <summary>
	/// A date editor with a drop-down calendar. Value is the date (boxed); Text is the short date.
	/// </summary>
	public class C1DateEdit : DateTimePicker, ISupportInitialize
	{
		private readonly DropDownCalendar mCalendar;
		private readonly FormatInfo mDisplayFormat;
		private readonly FormatInfo mEditFormat;
		private object mValue;
		private string mLastText;

		/// <summary>
		/// Never raised: the stand-in shows no up/down buttons.
		/// </summary>
		public event UpDownButtonClickEventHandler UpDownButtonClick;

		public C1DateEdit()
		{
			Format = DateTimePickerFormat.Short;
			mCalendar = new DropDownCalendar(this);
			mDisplayFormat = new FormatInfo(delegate { });
			mEditFormat = new FormatInfo(delegate { });
			mValue = base.Value;
		}

		/// <summary>
		/// The date; dates outside the picker's range show its nearest date.
		/// </summary>
		public new object Value
		{
			get { return mValue; }
			set
			{
				if (value is DateTime)
				{
					DateTime date = (DateTime)value;
					if (date < MinDate)
					{
						date = MinDate;
					}
					else if (date > MaxDate)
					{
						date = MaxDate;
					}
					base.Value = date;
				}
				mValue = value;
			}
		}

		public DropDownCalendar Calendar
		{
			get { return mCalendar; }
		}

		public FormatInfo DisplayFormat
		{
			get { return mDisplayFormat; }
		}

		public FormatInfo EditFormat
		{
			get { return mEditFormat; }
		}

		public FormatTypeEnum FormatType { get; set; }
		public BorderStyle BorderStyle { get; set; }
		public bool DisableOnNoData { get; set; }
		public VisualStyle VisualStyle { get; set; }
		public VisualStyle VisualStyleBaseStyle { get; set; }

		public void BeginInit()
		{
		}

		public void EndInit()
		{
		}

		protected override void OnValueChanged(EventArgs eventargs)
		{
			mValue = base.Value;
			base.OnValueChanged(eventargs);
			// A new date is new text; Mono's picker does not say so itself.
			OnTextChanged(EventArgs.Empty);
		}

		protected override void OnTextChanged(EventArgs e)
		{
			string text = Text;
			if (text == mLastText)
			{
				return;
			}
			mLastText = text;
			base.OnTextChanged(e);
		}
	}
}
