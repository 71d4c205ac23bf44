/*
 * Lays out and colours the two bands of a Gantt calendar header: a major band of text near the top
 * and a minor band anchored to the bottom. BuildMetrics must run with a Graphics and the header
 * bounds before the position properties hold current values, because it sets the text positions
 * from font measurements. For each minor cell, AssignHighlightBrush picks the highlight colour
 * from the item's task state. AssignMinorBrush then takes that brush if the cell's date holds the
 * item's start or finish, and MinorBrush returns the choice. ComputeMinorWidth gives a minor
 * cell's width in pixels.
 */
using System.Drawing;

using static WelsaVio.Common.Constants.Painting;

namespace WelsaVio.Gantt.Painters
{
    /// <summary>
    /// Summary description for CalendarMetrics.
    /// </summary>
    public class CalendarMetrics : WelsaVio.Common.Painter.PainterMetrics
    {
        /// <summary>
        /// Black only until the first AssignMinorBrush call, which always overwrites it.
        /// </summary>
        private Brush m_minorBrush = new SolidBrush(System.Drawing.Color.Black);
        private Brush m_infoBrush = new SolidBrush(WelsaVio.Common.Painter.PainterMetrics.IntToColor(0xe1ffff));
        /// <summary>
        /// Replaced on every AssignHighlightBrush call. AssignMinorBrush reads this field at call
        /// time, so AssignHighlightBrush has to run first for its colour to apply.
        /// </summary>
        private Brush m_highlightBrush = new SolidBrush(WelsaVio.Common.Painter.PainterMetrics.IntToColor(0x781500));
        private Pen m_highlightPen = new System.Drawing.Pen(Color.Wheat, 1.0f);

        /// <summary>
        /// Gap between the top of the bounds and the major text. MajorBottom also adds it below the
        /// text.
        /// </summary>
        const int s_borderWidth = 6;

        #region Calendar
        private Font m_minorFont;
        private SizeF m_minorSF;
        /// <summary>
        /// Fixed at 7 in BuildMetrics. The gap between the minor text and the bottom of the bounds.
        /// </summary>
        private int m_minorTextOffset;
        private int m_minorTextTop;
        private int m_minorTextBottom;

        public System.Drawing.Font MajorFont { get { return m_font; } }
        public System.Drawing.Font MinorFont { get { return m_minorFont; } }
        public System.Drawing.Brush MajorBrush { get { return m_textBrush; } set { m_textBrush = value; } }
        public System.Drawing.Brush MinorBrush { get { return m_minorBrush; } set { m_minorBrush = value; } }
        public System.Drawing.Brush InfoBrush { get { return m_infoBrush; } set { m_infoBrush = value; } }
        public System.Drawing.Brush HighlightBrush { get { return m_highlightBrush; } set { m_highlightBrush = value; } }
        public System.Drawing.Pen HighlightPen { get { return m_highlightPen; } set { m_highlightPen = value; } }
        public int MajorTop { get { return m_top; } }
        /// <summary>
        /// Adds the offset again below the text. Example: bounds.Top 0 and a major text height of
        /// 14 give a text top of 6, a text bottom of 20 and MajorBottom 26.
        /// </summary>
        public int MajorBottom { get { return m_textBottom + m_textOffset; } }
        /// <summary>
        /// Begins at the base class midpoint, not at MajorBottom, so the two bands need not touch.
        /// </summary>
        public int MinorTop { get { return m_midpoint; } }
        /// <summary>
        /// Adds back the offset that BuildMetrics subtracted, so after BuildMetrics this equals
        /// bounds.Bottom.
        /// </summary>
        public int MinorBottom { get { return m_minorTextBottom + m_minorTextOffset; } }
        public int MinorHeight { get { return MinorBottom - MinorTop; } }
        public int MajorTextTop { get { return m_textTop; } }
        public int MajorTextBottom { get { return m_textBottom; } }
        public int MinorTextTop { get { return m_minorTextTop; } }
        public int MinorTextBottom { get { return m_minorTextBottom; } }
        #endregion

        /// <summary>
        /// Without arguments the minor font is the shared s_defaultFont.
        /// </summary>
        public CalendarMetrics() : base()
        {
            m_minorFont = s_defaultFont;
        }
        public CalendarMetrics(Font majorFont, Font minorFont) : base(majorFont)
        {
            m_minorFont = minorFont;
        }

        public override void BuildMetrics(Graphics g, Rectangle bounds)
        {
            // The base call comes first. The major text height below reads m_sf after it.
            base.BuildMetrics(g,bounds);
            
            m_textOffset = s_borderWidth;
            m_textTop = bounds.Top + m_textOffset;
            m_textBottom = m_textTop + (int)m_sf.Height;

            // Only the height of the measured "M" is used, to size one line of minor text.
            m_minorSF = g.MeasureString("M", m_minorFont);
            m_minorTextOffset = 7;
            // The minor text is placed from the bottom up. Example: bounds.Bottom 60 and a text
            // height of 13 give a text bottom of 53 and a text top of 40.
            m_minorTextBottom = bounds.Bottom - m_minorTextOffset;
            m_minorTextTop = m_minorTextBottom - (int)m_minorSF.Height;
        }

        public void AssignMinorBrush(MelmeVex.ISODateTime runner, WelsaVio.Common.Palette.IPaintable ip)
        {
            // Starts from the normal text brush, so a null item or no match leaves the cell
            // unhighlighted.
            m_minorBrush = m_textBrush;
            if(ip!=null)
            {
                if(m_timeScale == TimeScales.Hours)
                {
                    // In Hours each cell spans four hours from runner.Hour, the same day/6 that
                    // ComputeMinorWidth uses. Example: runner hour 8 and a start hour of 10 match
                    // because 10 >= 8 and 10 < 12.
                    if( runner.Year == ip.DateStart.Year &&
                        runner.Month == ip.DateStart.Month &&
                        runner.Day == ip.DateStart.Day &&
                        ip.DateStart.Hour >= runner.Hour &&
                        ip.DateStart.Hour < (runner.Hour + 4) )
                    {
                        m_minorBrush = m_highlightBrush;
                    }
                    else if(runner.Year == ip.DateFinish.Year &&
                            runner.Month == ip.DateFinish.Month &&
                            runner.Day == ip.DateFinish.Day &&
                            ip.DateFinish.Hour >= runner.Hour &&
                            ip.DateFinish.Hour < (runner.Hour + 4) )
                    {
                        m_minorBrush = m_highlightBrush;
                    }
                }
                else if(m_timeScale == TimeScales.Days)
                {
                    // Start is checked before finish, but both branches set the same brush, so the
                    // order only skips work.
                    if( runner.Year == ip.DateStart.Year &&
                        runner.Month == ip.DateStart.Month &&
                        runner.Day == ip.DateStart.Day )
                    {
                        m_minorBrush = m_highlightBrush;
                    }
                    else if(runner.Year == ip.DateFinish.Year &&
                        runner.Month == ip.DateFinish.Month &&
                        runner.Day == ip.DateFinish.Day )
                    {
                        m_minorBrush = m_highlightBrush;
                    }
                }
                else if(m_timeScale == TimeScales.Weeks)
                {
                    // Year and Month must match as well as Week, so an item in the same week but a
                    // different month does not match.
                    if( runner.Year == ip.DateStart.Year &&
                        runner.Month == ip.DateStart.Month &&
                        runner.Week == ip.DateStart.Week )
                    {
                        m_minorBrush = m_highlightBrush;
                    }
                    else if(runner.Year == ip.DateFinish.Year &&
                            runner.Month == ip.DateFinish.Month &&
                            runner.Week == ip.DateFinish.Week )
                    {
                        m_minorBrush = m_highlightBrush;
                    }
                }
                else if(m_timeScale == TimeScales.Months)
                {
                    if( runner.Year == ip.DateStart.Year &&
                        runner.Month == ip.DateStart.Month )
                    {
                        m_minorBrush = m_highlightBrush;
                    }
                    else if(runner.Year == ip.DateFinish.Year &&
                            runner.Month == ip.DateFinish.Month )
                    {
                        m_minorBrush = m_highlightBrush;
                    }
                }
                else if(m_timeScale == TimeScales.Quarters)
                {
                    // Quarters uses the same test as Months: only the exact month of runner
                    // matches.
                    if( runner.Year == ip.DateStart.Year &&
                        runner.Month == ip.DateStart.Month )
                    {
                        m_minorBrush = m_highlightBrush;
                    }
                    else if(runner.Year == ip.DateFinish.Year &&
                            runner.Month == ip.DateFinish.Month )
                    {
                        m_minorBrush = m_highlightBrush;
                    }
                }
                else
                {
                    // Any other scale treats a cell as six months from runner.Month. Example:
                    // runner month 7 matches item months 7 through 12.
                    if( runner.Year == ip.DateStart.Year &&
                        ip.DateStart.Month >= runner.Month &&
                        ip.DateStart.Month <= (runner.Month + 5) )
                    {
                        m_minorBrush = m_highlightBrush;
                    }
                    else if(runner.Year == ip.DateFinish.Year &&
                            ip.DateFinish.Month >= runner.Month &&
                            ip.DateFinish.Month <= (runner.Month + 5) )
                    {
                        m_minorBrush = m_highlightBrush;
                    }
                }
            }
        }

        public void AssignHighlightBrush(WelsaVio.Common.Palette.IPaintable ip)
        {
            // Items that are not a PaintableTask, including null, keep the completed brush.
            m_highlightBrush = m_completedBrush;
            if(ip is WelsaVio.Common.Palette.PaintableTask)
            { 
                // Behind is checked before blocked, so a task that is both gets the behind brush.
                if(((WelsaVio.Common.Palette.PaintableTask)ip).IsBehind)
                {
                    m_highlightBrush = m_behindBrush;
                }
                else if(((WelsaVio.Common.Palette.PaintableTask)ip).IsBlocked)
                {
                    m_highlightBrush = m_blockedBrush;
                }
            }
        }

        public int ComputeMinorWidth(MelmeVex.ISODateTime isodt)
        {
            // Integer division truncates, and m_minutesPerPixel must be nonzero.
            if(m_timeScale == TimeScales.Minutes)
            {
                return (MelmeVex.DateTimeBase.s_minutesPerDay / m_minutesPerPixel);
            }
            else if(m_timeScale == TimeScales.Hours)
            {
                // One cell is a sixth of a day. If s_minutesPerDay is 1440 and m_minutesPerPixel
                // is 30, that is 240 / 30 = 8 pixels.
                return ((MelmeVex.DateTimeBase.s_minutesPerDay / 6) / m_minutesPerPixel);
            }
            else if(m_timeScale == TimeScales.Days)
            {
                return (MelmeVex.DateTimeBase.s_minutesPerDay / m_minutesPerPixel);
            }
            else if(m_timeScale == TimeScales.Weeks)
            {
                return (MelmeVex.DateTimeBase.s_minutesPerWeek / m_minutesPerPixel);
            }
            else if(m_timeScale == TimeScales.Months)
            {
                // Only the Months scale reads isodt, so the width follows that month's length.
                return ( (isodt.DaysInMonth * MelmeVex.DateTimeBase.s_minutesPerDay) / m_minutesPerPixel);
            }
            else if(m_timeScale == TimeScales.Quarters)
            {
                // Quarters and any remaining scale return a fixed width of 1 pixel.
                return 1;
            }
            else
            {
                return 1;
            }
        }
    }
}
