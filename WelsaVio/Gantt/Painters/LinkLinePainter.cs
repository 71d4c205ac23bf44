/*
 * Draws link lines as polylines with an arrow image at the source end, and marks links whose arrow
 * lies under the mouse. Paint lays out every link with ComputeDimensions before reading its path
 * and arrow placement.
 */
using System;
using System.Drawing;

using MelmeVex;

using WelsaVio.Common.Palette;
using WelsaVio.Common.Constants;
using Constants = WelsaVio.Common.Constants;

namespace WelsaVio.Gantt.Painters
{
	public class LinkLinePainter : Common.Painter.Painter
	{
		public LinkLinePainter()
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

			int minutesInView = (stopView - startView)/60;

			// Links are drawn only in Projects and Tasks display modes.
			if( (m_paintables.DisplayMode == Constants.Painting.DisplayModes.Projects) || 
				(m_paintables.DisplayMode == Constants.Painting.DisplayModes.Tasks) )
			{
				foreach( PaintableLink pl in m_paintables.Links )
				{
					pl.ComputeDimensions(
							vTicket, 
							hTicket, 
							m_currentMetrics.MinutesPerPixel, 
							startView, 
							stopView, 
							minutesInView, 
							m_bounds.Top,
							m_bounds.Height );

					if( pl.IsVisible )
					{
						// Issue colouring wins over selection: a link that is both selected and
						// has an issue uses the issue pen.
						Pen lPen = m_pen; // Leave default
						if( pl.HasIssue )
							lPen = m_issuePen;
						else if( pl.IsSelected )
							lPen = m_selectedPen;

						drawLines( g, lPen, pl.Path );

						if( pl.IsSourceEndpointVisible )
							drawArrow( g, pl );
					}
				}
			}
		}

		/// <summary>
		/// Joins consecutive points, so a path of n points gives n-1 segments, and a path with
		/// fewer than two points draws nothing.
		/// </summary>
		private void drawLines( System.Drawing.Graphics g, System.Drawing.Pen p, System.Drawing.Point[] path )
		{
			Int32 i = 1;
			while( i < path.Length )
			{
				System.Drawing.Point start = path[i-1];
				System.Drawing.Point stop = path[i++];
				g.DrawLine( p, start, stop );
			}
		}

		private void drawArrow( System.Drawing.Graphics g, PaintableLink pl )
		{
			if( pl.Arrow == null )
				return;

			m_sourceRect.X = 0;
			m_sourceRect.Y = 0;
			m_sourceRect.Width = pl.ArrowWidth;
			m_sourceRect.Height = pl.ArrowHeight;

			m_targetRect.X = pl.ArrowX;
			m_targetRect.Y = pl.ArrowY;
			m_targetRect.Width = pl.ArrowWidth;
			m_targetRect.Height = pl.ArrowHeight;

			// Clipping crops rather than scales, because the same amount is cut from both
			// rectangles. With ArrowY 95, bounds Top 100 and height 10, dh is 5, so source rows
			// 5..9 go to target Y 100 with height 5.
			if( m_targetRect.Y < m_bounds.Top )
			{
				Int32 dh = m_bounds.Top - m_targetRect.Y;
				m_sourceRect.Y += dh;
				m_sourceRect.Height -= dh;

				m_targetRect.Y += dh;
				m_targetRect.Height -= dh;
			}
			else if( m_targetRect.Bottom > m_bounds.Bottom )
			{
				Int32 dh = m_targetRect.Bottom - m_bounds.Bottom;
				m_sourceRect.Height -= dh;

				m_targetRect.Height -= dh;
			}

			// An arrow lying wholly outside the bounds is left with no height and is skipped.
			if( (m_sourceRect.Height > 0) && (m_targetRect.Height > 0) )
				g.DrawImage( pl.Arrow, m_targetRect, m_sourceRect, GraphicsUnit.Pixel );
		}

		/// <summary>
		/// Works only in Projects mode. Every link's hover flag is reset, then set for links whose
		/// source is visible and whose arrow rectangle, edges included, contains the point. Returns
		/// true only when some link ends up hovered.
		/// </summary>
		public bool MarkLinks( Int32 x, Int32 y )
		{
			if( m_paintables.DisplayMode != WelsaVio.Common.Constants.Painting.DisplayModes.Projects )
				return false;

			bool needsRepaint = false;
			foreach( PaintableLink pl in m_paintables.Links )
			{
				pl.IsMouseOver = false;
				if( pl.Source.IsVisible )
				if( (pl.ArrowX <= x) && (x <= (pl.ArrowX + pl.ArrowWidth)) &&
					(pl.ArrowY <= y) && (y <= (pl.ArrowY + pl.ArrowHeight)) )
				{
					pl.IsMouseOver = true;
					needsRepaint = true;
				}
			}

			return needsRepaint;
		}
	}
}
