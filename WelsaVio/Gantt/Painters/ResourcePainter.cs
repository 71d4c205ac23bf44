/*
 * Lays out resources as rows, each followed by one row for every visible task that resource holds,
 * and paints them in that order. A task held by several resources is laid out and painted again
 * under each of them.
 */
using System;
using System.Drawing;

using MelmeVex;

using WelsaVio.Common.Constants;

namespace WelsaVio.Gantt.Painters
{
	public class ResourcePainter : Common.Painter.Painter
	{
		public ResourcePainter()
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

            int minutesInView = (stopView - startView) / 60;

			foreach( WelsaVio.Common.Palette.PaintableResource pr in m_paintables.Visibles )
			{
				pr.ComputeDimensions(
										vTicket, 
										hTicket, 
										m_currentMetrics.MinutesPerPixel, 
										startView, 
										stopView, 
										minutesInView, 
										top,
										m_currentMetrics.RowHeight );
				
				paintIP( pr, g );

				// Advancing here, before the inner loop, puts the first task on the row below its
				// resource.
				top += (Int32)m_currentMetrics.RowHeight;

				// Only the PaintableTask items in Visibles are considered; other item types are skipped.
				foreach( object item in m_paintables.Visibles )
				{
					WelsaVio.Common.Palette.PaintableTask pt = item as WelsaVio.Common.Palette.PaintableTask;
					if( pt != null && pr.Resource.HasTask( pt.Task ) )
					{
						pt.ComputeDimensions(
							vTicket, 
							hTicket, 
							m_currentMetrics.MinutesPerPixel, 
							startView, 
							stopView, 
							minutesInView, 
							top,
							m_currentMetrics.RowHeight );
						// top moves on before paintIP, which uses the dimensions already computed
						// for this task's row.
						top += (Int32)m_currentMetrics.RowHeight;

						paintIP( pt, g );
					}
				}
			}
		}

		private void paintAssignments( Graphics g, int scale, ISODateTime startView, ISODateTime stopView, int top )
		{

		}
	}
}
