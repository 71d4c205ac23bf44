/*
 * Holds one device's layout for painters: font, text and status brushes, where text sits
 * vertically in a row, and how many minutes each pixel covers at the chosen time scale. Setting
 * TimeScale recomputes MinutesPerPixel at once. BuildMetrics must run with a Graphics and the row
 * bounds before Midpoint, Top, Bottom, TextTop and TextBottom carry values; until then they are 0
 * and RowHeight falls back to 21.
 */
using System.Drawing;
using WelsaVio.Common.Constants;

namespace WelsaVio.Common.Painter
{
	/// <summary>
	/// Summary description for PainterMetrics.
	/// </summary>
	public class PainterMetrics
	{
        protected bool m_isBuilt = false;

        // Constant.
        protected const string s_measureString = "M";

        /// <summary>
        /// Shared by every instance built with the parameterless constructor.
        /// </summary>
        protected static Font s_defaultFont = new Font("Arial", 8.25f, FontStyle.Regular);

        // Time scale controlling minutes per pixel mapping for these metrics.
        protected Painting.TimeScales m_timeScale = Painting.TimeScales.Days;

        // Minutes per pixel.
        protected int m_minutesPerPixel = 60;

        // Font.
        protected Font m_font = null;

        // Pens and brushes.
        protected Pen m_separatorPen = new Pen(IntToColor(0x00808080), 1);

        protected Brush m_textBrush = new SolidBrush(Color.Black);
        protected Brush m_completedBrush = new SolidBrush(IntToColor(0x00781500));
        protected Brush m_onTrackBrush = new SolidBrush(IntToColor(0x00781500));
        protected Brush m_blockedBrush = new SolidBrush(IntToColor(0x00006C80));
        protected Brush m_behindBrush = new SolidBrush(IntToColor(0x000000C0));

        // Dynamic dimensions.
        protected int m_top = 0;
        protected int m_bottom = 0;
        protected int m_midpoint = 0;

        protected SizeF m_sf;
        protected int m_textOffset = 0;
        protected int m_textTop = 0;
        protected int m_textBottom = 0;


		public PainterMetrics() : base()
		{
			m_font = s_defaultFont;
		}


        public PainterMetrics(Font font) : base()
        {
            m_font = font;
        }


        /// <summary>
        /// Same FromWin32 conversion as in Painter: the hex literals are in blue-green-red byte
        /// order.
        /// </summary>
        public static Color IntToColor(int rgb)
        {
            return ColorTranslator.FromWin32(rgb);
        }


        public bool IsBuilt
        {
            get
            {
                return m_isBuilt;
            }
        }


        public Painting.TimeScales TimeScale
        {
            get
            {
                return m_timeScale;
            }
            set
            {
                m_timeScale = value;
                buildMinutesPerPixel();
            }
        }


        public int MinutesPerPixel
        {
            get
            {
                return m_minutesPerPixel;
            }
        }


        public Pen SeparatorPen
        {
            get
            {
                return m_separatorPen;
            }
        }


        public Brush TextBrush
        {
            get
            {
                return m_textBrush;
            }
            set
            {
                m_textBrush = value;
            }
        }


        public Brush CompletedBrush
        {
            get
            {
                return m_completedBrush;
            }
            set
            {
                m_completedBrush = value;
            }
        }


        public Brush BehindBrush
        {
            get
            {
                return m_behindBrush;
            }
            set
            {
                m_behindBrush = value;
            }
        }


        public Brush BlockedBrush
        {
            get
            {
                return m_blockedBrush;
            }
            set
            {
                m_blockedBrush = value;
            }
        }


        public int Midpoint
        {
            get
            {
                return m_midpoint;
            }
        }


        public int Top
        {
            get
            {
                // Subtracting the offset gives back the top of the bounds passed to BuildMetrics.
                return m_textTop - m_textOffset;
            }
        }


        public int Bottom
        {
            get
            {
                // Equals Top + 13 + 2 × offset. That matches the bottom of the bounds when the
                // height is odd, but is one pixel short when it is even, because the offset was
                // halved with integer division; e.g. Height 22 gives offset 4 and Bottom = Top +
                // 21.
                return m_textBottom + m_textOffset;
            }
        }


        public int TextTop
        {
            get
            {
                return m_textTop;
            }
        }


        public int TextBottom
        {
            get
            {
                return m_textBottom;
            }
        }


        public int RowHeight
        {
            get
            {
                // The text height is fixed at 13, so built metrics also yield 13 + 8 = 21, the
                // same as the fallback.
                if (m_isBuilt)
                {
                    return (m_textBottom - m_textTop + 8);
                }

                return 21;
            }
        }


        public int RowOffset
        {
            get
            {
                return 4;
            }
        }


        /// <summary>
        /// Hours map to 15, Days to 60, Weeks to 180, Months to 360 and Quarters to 720; any scale
        /// that falls through gets 1440, one day per pixel.
        /// </summary>
        protected void buildMinutesPerPixel()
        {
            if (m_timeScale == Painting.TimeScales.Years)
            {
                m_minutesPerPixel = 60;
            }
            else if (m_timeScale == Painting.TimeScales.Hours)
            {
                m_minutesPerPixel = 15;
            }
            else if (m_timeScale == Painting.TimeScales.Days)
            {
                m_minutesPerPixel = 60;
            }
            else if (m_timeScale == Painting.TimeScales.Weeks)
            {
                m_minutesPerPixel = 60 * 3;
            }
            else if (m_timeScale == Painting.TimeScales.Months)
            {
                m_minutesPerPixel = 60 * 6;
            }
            else if (m_timeScale == Painting.TimeScales.Quarters)
            {
                m_minutesPerPixel = 60 * 12;
            }
            else
            {
                m_minutesPerPixel = 60 * 24;
            }
        }


        /// <summary>
        /// The text height is fixed at 13 rather than taken from the measured string, and the
        /// leftover height is split evenly above and below it. For bounds Top 40 Height 21:
        /// midpoint 10 (relative to the bounds, not absolute), offset 4, text from 44 to 57.
        /// </summary>
        public virtual void BuildMetrics(Graphics g, Rectangle bounds)
        {
            m_midpoint = bounds.Height / 2;

            int textHeight = 13;

            m_sf = g.MeasureString(s_measureString, m_font);

            m_textOffset = bounds.Height - textHeight;
            m_textOffset /= 2;

            m_textTop = (bounds.Top + m_textOffset);
            m_textBottom = (m_textTop + textHeight);

            // From here on RowHeight is computed from the text values instead of the fallback.
            m_isBuilt = true;
        }
    }
}
