using System;

namespace MelmeVex
{
	public partial class Duration
	{
		/// <summary>
		/// Zero, with no display format.
		/// </summary>
		public Duration() : this(0, Duration.DISPLAYFORMAT.NoFormat)
		{
		}

		public Duration(int seconds) : this(seconds, Duration.DISPLAYFORMAT.NoFormat)
		{
		}

		/// <summary>
		/// For a Percentage, seconds holds the percentage itself.
		/// </summary>
		public unsafe Duration(int seconds, Duration.DISPLAYFORMAT displayFormat)
		{
			this.m_pDuration = Module1.New<tdicore.Duration>(new tdicore.DurationState(seconds, (tdicore.Duration.FORMATS)displayFormat));
		}

		/// <summary>
		/// Copies the engine's duration; the pointer stays its owner's.
		/// </summary>
		public unsafe Duration(tdicore.Duration* pDuration)
		{
			this.m_pDuration = Module1.New<tdicore.Duration>(Module1.Of<tdicore.DurationState>(pDuration).Clone());
		}

		public object Clone()
		{
			return new Duration(this.InSeconds, this.DisplayFormat);
		}

		/// <summary>
		/// Copies the seconds and display format of another duration into this one.
		/// </summary>
		public void SetTo(Duration pDuration)
		{
			this.SetToSeconds(pDuration.InSeconds);
			this.DisplayFormat = pDuration.DisplayFormat;
		}

		/// <summary>
		/// The value in its display format's unit, to two decimals in the current culture,
		/// followed by the unit letter ParseDisplayString reads: "2.5h", "3d", "12%". NoFormat
		/// shows in days.
		/// </summary>
		public unsafe string ToDisplayString()
		{
			return Module1.Of<tdicore.DurationState>(this.m_pDuration).ToText(null, "0.##");
		}

		/// <summary>
		/// A new duration of p1's seconds minus p2's, in p1's display format.
		/// </summary>
		public static Duration operator -(Duration p1, Duration p2)
		{
			return new Duration(p1.InSeconds - p2.InSeconds, p1.DisplayFormat);
		}

		/// <summary>
		/// A new duration of p1's seconds plus p2's, in p1's display format.
		/// </summary>
		public static Duration operator +(Duration p1, Duration p2)
		{
			return new Duration(p1.InSeconds + p2.InSeconds, p1.DisplayFormat);
		}

		/// <summary>
		/// A new duration of the opposite sign, in the same display format.
		/// </summary>
		public static Duration operator -(Duration p1)
		{
			return new Duration(-p1.InSeconds, p1.DisplayFormat);
		}
	}
}
