using System;
using System.Drawing;
using WelsaVio.Common.Constants;

namespace WelsaVio.Gantt.Painters
{
	/// <summary>
	/// Summary description for DatelinePainter.
	/// </summary>
	public class DatelinePainter : Common.Painter.Painter
	{
		private bool m_canPaint = true;
		public bool CanPaint
		{
			get{ return m_canPaint; }
			set{ m_canPaint = value; }
		}

		public DatelinePainter()
		{
			m_displayMetrics = new Common.Painter.PainterMetrics();
			m_currentMetrics = m_displayMetrics;
		}

		public override void Paint(	Graphics g, 
			int vTicket, 
			int hTicket, 
			MelmeVex.ISODateTime startView,
			MelmeVex.ISODateTime stopView )
		{
			// Metrics are built once on the first paint, before the CanPaint check, so they exist
			// even while the line is hidden.
			if( ! m_currentMetrics.IsBuilt )
				m_currentMetrics.BuildMetrics( g, Bounds );

			if( ! m_canPaint )
				return;

			// Now for painting...
			if( (startView < DateTime.Now) && (stopView > DateTime.Now) )
			{
				// ISODateTime subtraction is divided by 60 to give minutes, so it is taken to
				// yield seconds; the line sits that many minutes left of the view's right edge.
				int totalMinutes = (stopView - DateTime.Now) / 60;
				int pos = totalMinutes / m_currentMetrics.MinutesPerPixel;
				// Integer division rounds down, so without the extra pixel the line would fall one
				// pixel short of the current time.
				pos++; // Always add one more to be at end of current now time

				// Position the line with the right edge of the bounds
				g.DrawLine( m_myPen, Width-pos, Top, Width-pos, Bottom );
			}
		}

		private static System.Drawing.Pen m_myPen = new System.Drawing.Pen( Color.Blue );
	}
}
