/*
 * Lays out links in a vertical listing: each link gets a row with its bitmap at both ends and a
 * line between, followed by a row for its sink and then one for its source.
 */
using System.Drawing;

using MelmeVex;

using WelsaVio.Common.Palette;
using WelsaVio.Common.Constants;

namespace WelsaVio.Gantt.Painters
{
	public class LinkPainter : Common.Painter.Painter
	{
		public LinkPainter()
		{
			m_displayMetrics = new Common.Painter.PainterMetrics();
			m_currentMetrics = m_displayMetrics;
		}

		public override void Paint(	Graphics g, 
			int vTicket, 
			int hTicket, 
			ISODateTime startView,
			ISODateTime stopView )
		{
			if( m_paintables == null )
				return;

			if( ! m_currentMetrics.IsBuilt )
				m_currentMetrics.BuildMetrics( g, Bounds );

			int top = Top + TopOffset;

			int minutesInView = (stopView - startView)/60;

			foreach( PaintableLink pl in m_paintables.Links )
			{
				pl.ComputeDimensions(
										vTicket, 
										hTicket, 
										m_currentMetrics.MinutesPerPixel, 
										startView, 
										stopView, 
										minutesInView, 
										top,
										20 );

				g.DrawImage( 
						pl.BitmapBody, 
						pl.Left - pl.BitmapBody.Width,
						pl.MidpointY - pl.BitmapBody.Height/2,
						pl.BitmapBody.Width, 
						pl.BitmapBody.Height );

				g.DrawImage( 
						pl.BitmapBody, 
						pl.Right, 
						pl.MidpointY - pl.BitmapBody.Height/2,
						pl.BitmapBody.Width, 
						pl.BitmapBody.Height );

				g.DrawLine( m_pen, pl.Left, pl.MidpointY, 
					pl.Right, pl.MidpointY );

				// Each link uses three rows; with TopOffset 0 and RowHeight 20, the first link
				// sits at Top, its sink at Top+20, its source at Top+40, and the next link at
				// Top+60.
				top += (int)m_currentMetrics.RowHeight;
				PaintEndpoint( pl.Sink, g,
							vTicket, hTicket, m_currentMetrics.MinutesPerPixel, startView, stopView, minutesInView, top );
				top += (int)m_currentMetrics.RowHeight;
				PaintEndpoint( pl.Source, g,
							vTicket, hTicket, m_currentMetrics.MinutesPerPixel, startView, stopView, minutesInView, top );
				top += (int)m_currentMetrics.RowHeight;
			}
		}

		/// <summary>
		/// Lays out an endpoint at the given row with height 18, then paints it with the shared
		/// paintIP.
		/// </summary>
		private void PaintEndpoint( IPaintable ip, Graphics g,
			int vTicket,
			int hTicket,
			int minutesPerPixel,
			ISODateTime startView,
			ISODateTime stopView,
			int minutesInView,
			int top )
		{
			ip.ComputeDimensions( vTicket, hTicket, minutesPerPixel, startView, stopView, minutesInView, top, 18 );
			paintIP( ip, g );
		}
	}
}
