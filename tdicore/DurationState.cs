using System;
using System.Globalization;

namespace tdicore
{
	/// <summary>
	/// The state of a native Duration: whole seconds (the percentage itself for a percentage)
	/// and the unit it is shown in. A month counts as four weeks, a quarter as twelve weeks and
	/// a year as 52 weeks, as MelmeVex.Duration.ParseDisplayString reads them.
	/// </summary>
	internal sealed class DurationState
	{
		internal const double SecondsPerMinute = 60.0;

		internal const double SecondsPerHour = 3600.0;

		internal const double SecondsPerDay = 86400.0;

		internal const double SecondsPerWeek = 604800.0;

		internal const double SecondsPerMonth = SecondsPerWeek * 4.0;

		internal const double SecondsPerQuarter = SecondsPerMonth * 3.0;

		internal const double SecondsPerYear = SecondsPerWeek * 52.0;

		/// <summary>
		/// Unit letters by format number: NoFormat has none, Percentage is '%'.
		/// </summary>
		private const string s_units = " %smhdwMQY";

		internal int Seconds;

		internal Duration.FORMATS Format;

		internal DurationState(int seconds, Duration.FORMATS format)
		{
			this.Seconds = seconds;
			this.Format = format;
		}

		internal DurationState Clone()
		{
			return new DurationState(this.Seconds, this.Format);
		}

		/// <summary>
		/// The seconds in one unit of a format; NoFormat counts in days.
		/// </summary>
		internal static double UnitSeconds(Duration.FORMATS format)
		{
			switch (format)
			{
			case Duration.FORMATS.Percentage:
			case Duration.FORMATS.Seconds:
				return 1.0;
			case Duration.FORMATS.Minutes:
				return SecondsPerMinute;
			case Duration.FORMATS.Hours:
				return SecondsPerHour;
			case Duration.FORMATS.Weeks:
				return SecondsPerWeek;
			case Duration.FORMATS.Months:
				return SecondsPerMonth;
			case Duration.FORMATS.Quarters:
				return SecondsPerQuarter;
			case Duration.FORMATS.Years:
				return SecondsPerYear;
			default:
				return SecondsPerDay;
			}
		}

		/// <summary>
		/// The value in its own unit followed by the unit letter (days for NoFormat), e.g.
		/// "2.5h" or "12%".
		/// </summary>
		internal string ToText(IFormatProvider provider, string numberFormat)
		{
			double value = this.Seconds / DurationState.UnitSeconds(this.Format);
			char unit = (this.Format == Duration.FORMATS.NoFormat) ? 'd' : s_units[(int)this.Format];
			return value.ToString(numberFormat, provider) + unit;
		}

		/// <summary>
		/// The stored form: exact, culture-invariant, e.g. "2.5h", and bare seconds for NoFormat.
		/// Read back by Parse.
		/// </summary>
		public override string ToString()
		{
			if (this.Format == Duration.FORMATS.NoFormat)
			{
				return this.Seconds.ToString(CultureInfo.InvariantCulture);
			}
			return this.ToText(CultureInfo.InvariantCulture, "R");
		}

		/// <summary>
		/// Reads the stored form; a bare number is seconds without a format. Anything else gives
		/// null.
		/// </summary>
		internal static DurationState Parse(string text)
		{
			if (string.IsNullOrEmpty(text))
			{
				return null;
			}
			int format = s_units.IndexOf(text[text.Length - 1]);
			string number = (format > 0) ? text.Substring(0, text.Length - 1) : text;
			double value;
			if (!double.TryParse(number, NumberStyles.Float, CultureInfo.InvariantCulture, out value))
			{
				return null;
			}
			if (format <= 0)
			{
				return new DurationState((int)Math.Round(value), Duration.FORMATS.NoFormat);
			}
			Duration.FORMATS formats = (Duration.FORMATS)format;
			return new DurationState((int)Math.Round(value * DurationState.UnitSeconds(formats)), formats);
		}
	}
}
