using System.IO;
using System.Drawing;
using System.Windows.Forms; // For cursors
using MelmeVex;

using WelsaVio.Common.Constants;
using Constants = WelsaVio.Common.Constants;

namespace WelsaVio.Gantt.Painters
{
	public class GanttPainter : Common.Painter.Painter
	{
		private bool m_canPaintWorkingTime = true;
		public bool CanPaintWorkingTime
		{
			get { return m_canPaintWorkingTime; }
			set { m_canPaintWorkingTime = value; }
		}

		private bool m_canPaintNonWorkingTime = true;
		public bool CanPaintNonWorkingTime
		{
			get { return m_canPaintNonWorkingTime; }
			set { m_canPaintNonWorkingTime = value; }
		}

		static GanttPainter()
		{
			m_topEdge = null;
			m_bottomEdge = null;

			// Colors are built from integer values through IntToColor.
			m_off = new SolidBrush( IntToColor( 16050908 ) );
			m_on = new SolidBrush( IntToColor( 15986411 ) );
			m_separator = new Pen( IntToColor( 11842740 ) );

			System.Reflection.Assembly ass = System.Reflection.Assembly.GetExecutingAssembly();
			Stream imgStream = null;

			imgStream = ass.GetManifestResourceStream("WelsaVio.Gantt.Resources.GanttTopEdge.jpg");
			m_topEdge = new Bitmap( imgStream );
			// The bottom edge is a clone of the top edge image, flipped so it mirrors it
			// vertically.
			m_bottomEdge = (Bitmap) m_topEdge.Clone();
			m_bottomEdge.RotateFlip( RotateFlipType.Rotate180FlipX );

			imgStream = ass.GetManifestResourceStream("WelsaVio.Gantt.Resources.CursorGrabHand.cur");
			m_grabHandCur = new System.Windows.Forms.Cursor(imgStream);
			imgStream = ass.GetManifestResourceStream("WelsaVio.Gantt.Resources.CursorOpenHand.cur");
			m_openHandCur = new System.Windows.Forms.Cursor(imgStream);
		}

		public Cursor GrabHand
		{
			get { return GanttPainter.m_grabHandCur; }
		}

		public Cursor OpenHand
		{
			get { return GanttPainter.m_openHandCur; }
		}

		private ISODateTime m_runner = new ISODateTime();

		public GanttPainter()
		{
			m_displayMetrics = new Common.Painter.PainterMetrics();
			m_currentMetrics = m_displayMetrics;
		}

		public override void Paint(	Graphics g, int vTicket, 
											int hTicket, 
											ISODateTime startView,
											ISODateTime stopView )
		{
			if( ! m_currentMetrics.IsBuilt )
				m_currentMetrics.BuildMetrics( g, Bounds );

			if( m_canPaintWorkingTime )
				g.FillRectangle( m_on, Left, Top, Width, Height );

			if( ! m_canPaintNonWorkingTime )
				return;

			// This is the width of one day in pixels. For example, at 10 minutes per pixel a day
			// is 1440 / 10 = 144 pixels. Integer division drops any remainder, so days can drift
			// slightly.
			m_unitWidth = 1440 / m_currentMetrics.MinutesPerPixel; // 1440 is 24 hours, 60 min/hour

			m_runner.SetTo( startView );
			// The start offset is computed before the runner snaps to midnight, so xpos should
			// match the midnight of the view's first day.
			int xpos = Common.Algorithms.Painting.computeOffset( m_currentMetrics.MinutesPerPixel, startView );
			m_runner.SetToMidnight(); // Get back to the first day of the view
			// The loop steps one day at a time until it passes the right edge. Separators are
			// drawn at week, month, quarter or half-year starts, depending on the scale.
			while( xpos < Width )
			{
				// 'off' shifts now start on the days that are in the off project time
				if( (m_currentMetrics.TimeScale == Constants.Painting.TimeScales.Hours) ||
					(m_currentMetrics.TimeScale == Constants.Painting.TimeScales.Days) ||
					(m_currentMetrics.TimeScale == Constants.Painting.TimeScales.Weeks) )
				if( m_project == null )
				{
					if( (m_runner.Weekday == ISODateTime.WEEKDAY.Sunday) || (m_runner.Weekday == ISODateTime.WEEKDAY.Saturday) )
						g.FillRectangle( m_off, xpos, Top, m_unitWidth, Height );
				}
				else
				{
					if( ! m_project.TimeTable.IsWorkingDay( m_runner ) )
						g.FillRectangle( m_off, xpos, Top, m_unitWidth, Height );
				}

				// 'off' shifts in the off project time (before/after shift start/stop)
				if( m_currentMetrics.TimeScale == Constants.Painting.TimeScales.Hours )
					paintHours( xpos, g, m_currentMetrics.MinutesPerPixel );

				if( (m_currentMetrics.TimeScale == Constants.Painting.TimeScales.Hours) ||
					(m_currentMetrics.TimeScale == Constants.Painting.TimeScales.Days) ||
					(m_currentMetrics.TimeScale == Constants.Painting.TimeScales.Weeks) )
				{
					// Now for separators
					if( m_runner.Weekday == ISODateTime.WEEKDAY.Sunday )
						g.DrawLine( m_separator, xpos, Top, xpos, Bottom );// Start of each week
				}
				else if( m_currentMetrics.TimeScale == Constants.Painting.TimeScales.Months )
				{
					if( m_runner.Day == 1 )
						g.DrawLine( m_separator, xpos, Top, xpos, Bottom );// Start of each month
				}
				else if( m_currentMetrics.TimeScale == Constants.Painting.TimeScales.Quarters )
				{
					if( (m_runner.Day == 1) && 
						((m_runner.Month==1) || (m_runner.Month==4) || (m_runner.Month==7) || (m_runner.Month==10)) )
						g.DrawLine( m_separator, xpos, Top, xpos, Bottom );// Start of each quarter
				}
				else // Years
				{
					if( (m_runner.Month == 1) || (m_runner.Month == 7) ) // Start or middle of calendar year
					if( m_runner.Day == 1 )
						g.DrawLine( m_separator, xpos, Top, xpos, Bottom );// Start of each half year
				}

				m_runner.AddDays(1);

				xpos += m_unitWidth;
			}  // while( xpos < Width )
		}

		/// <summary>
		/// Paints the private or off work time on the
		/// hours scale
		/// </summary>
		/// <param name="xpos">
		/// X coordinate in device unit
		/// </param>
		/// <param name="g">
		/// Graphics engine
		/// </param>
		/// <param name="scale">
		/// Number of minutes per pixel
		/// </param>
		private void paintHours( int xpos, Graphics g, int scale )
		{
			int units;
			// Without a project, the fallback hours are 8:00, 12:00, 13:00 and 17:00, so the
			// shaded gaps are 0–8, 12–13 and 17–24.
			if( m_project == null )
				units = 480/scale; // 8 hours from midnight to start of 1st shift
			else
				units = m_project.TimeTable.Shift1Start.InMinutesOnly/scale;

			g.FillRectangle( m_off, xpos, Top, units, Height );


			int xunit;
			int runit;
			if( m_project == null )
			{
				xunit = 720/scale;
				runit = 780/scale;
			}
			else
			{
				xunit = m_project.TimeTable.Shift1Finish.InMinutesOnly/scale;
				runit = m_project.TimeTable.Shift2Start.InMinutesOnly/scale;
			}
			// runit becomes the width of the break between the two shifts. For example, at 5
			// minutes per pixel: 780/5 − 720/5 = 156 − 144 = 12 pixels.
			runit -= xunit;

			g.FillRectangle( m_off, xpos + xunit, Top, runit, Height );


			if( m_project == null )
				xunit = 1020/scale;
			else
				xunit = m_project.TimeTable.Shift2Finish.InMinutesOnly/scale;

			// The last gap runs from the end of shift 2 to the next midnight.
			runit = 1440/scale; // midnight
			runit -= xunit;

			g.FillRectangle( m_off, xpos + xunit, Top, runit, Height );


			// Line separates end of day from end of shift 1
			g.DrawLine( m_separator, xpos, Top, xpos, Bottom );
		}

		private static System.Drawing.Image m_topEdge;
		private static System.Drawing.Image m_bottomEdge;
		private static System.Drawing.Brush m_off;
		private static System.Drawing.Brush m_on;
		private static System.Drawing.Pen m_separator;
		private static System.Windows.Forms.Cursor m_grabHandCur;
		private static System.Windows.Forms.Cursor m_openHandCur;
	}
}
