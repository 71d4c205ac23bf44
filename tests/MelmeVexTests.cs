/*
 * Tests for ISODateTime arithmetic, comparison and ISO text, and for Duration parsing and display
 * in several units.
 */
using System;
using System.Globalization;
using System.Threading;
using MelmeVex;
using Xunit;

public class MelmeVexTests
{
	[Fact]
	public void ISODateTimeMovesAcrossMonthEndAndWritesISOText()
	{
		using (ISODateTime date = new ISODateTime("2008-01-31T14:05:00+02:00"))
		{
			// Adding a month to 31 January 2008 gives 29 February, the last day of that leap-year
			// month; one more day gives 1 March.
			date.AddMonths(1);
			Assert.Equal("2008-02-29T14:05:00+02:00", date.ToString());
			date.AddDays(1);
			Assert.Equal("2008-03-01T14:05:00+02:00", date.ToString());
			Assert.Equal(ISODateTime.WEEKDAY.Saturday, date.Weekday);
			// Saturday 1 March 2008 falls in ISO week 9.
			Assert.Equal(9, date.Week);
			// Zulu text removes the +02:00 offset, so 14:05 becomes 12:05Z.
			Assert.Equal("2008-03-01T12:05:00Z", date.ToZuluString());
		}
	}

	[Fact]
	public void ISODateTimeComparesInstantsAcrossOffsetsAndRefusesBadText()
	{
		using (ISODateTime zulu = new ISODateTime("2008-03-01T12:00:00Z"))
		using (ISODateTime plusTwo = new ISODateTime("2008-03-01T14:00:00+02:00"))
		using (ISODateTime later = new ISODateTime("2008-03-01T13:00:00Z"))
		using (ISODateTime bad = new ISODateTime("2008-02-30T10:00:00"))
		{
			// Comparison uses the instant, so 12:00Z equals 14:00+02:00.
			Assert.True(zulu == plusTwo);
			Assert.True(zulu < later && later > plusTwo);
			// Subtraction gives seconds: 13:00Z minus 12:00Z is 3600.
			Assert.Equal(3600, later - zulu);
			// 30 February does not exist, so this date is invalid.
			Assert.False(bad.IsValid);
			Assert.Equal("", bad.ToString());
		}
	}

	[Fact]
	public void DurationTypedAsTextConvertsAndFormatsInAnotherUnit()
	{
		CultureInfo culture = Thread.CurrentThread.CurrentCulture;
		// Invariant culture makes the dot in "2.5" the decimal separator; the caller's culture is
		// restored in finally.
		Thread.CurrentThread.CurrentCulture = CultureInfo.InvariantCulture;
		try
		{
			Duration hours = Duration.ParseDisplayString("2.5h");
			// 2.5 hours are 9000 seconds; switched to minutes, the same duration shows as 150m.
			Assert.Equal(9000, hours.InSeconds);
			Assert.True(hours.IsHours);
			hours.DisplayFormat = Duration.DISPLAYFORMAT.Minutes;
			Assert.Equal("150m", hours.ToDisplayString());

			// A number without a unit is read as days: 3 days give 72 hours and show as 3d.
			Duration days = Duration.ParseDisplayString("3");
			Assert.Equal(72.0, days.InHours);
			Assert.Equal("3d", days.ToDisplayString());
			// A percent shows as a whole number, so 12.7% appears as 12%.
			Assert.Equal("12%", Duration.ParseDisplayString("12.7%").ToDisplayString());

			// A fraction without a unit and an unknown unit letter are both refused with null.
			Assert.Null(Duration.ParseDisplayString("2.5"));
			Assert.Null(Duration.ParseDisplayString("3x"));
		}
		finally
		{
			Thread.CurrentThread.CurrentCulture = culture;
		}
	}
}
