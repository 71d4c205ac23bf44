/*
 * Paints time-sheet rows. After building the metrics once, it places each visible entry one
 * RowHeight below the previous one, computes its dimensions for the view and draws it through the
 * base paintIP.
 */
namespace WelsaVio.Gantt.Painters
{
	using System;
	using System.Drawing;
	using System.Reflection;
	using MelmeVex;
	using WelsaVio.Common.Constants;
	using WelsaVio.Common.Painter;
	using WelsaVio.Common.Palette;

	public class TimeSheetPainter : Painter
	{

		// ------------------------ Static Construction
		static TimeSheetPainter()
		{
			Assembly thisAssembly = Assembly.GetExecutingAssembly();
		}

		// ------------------------ Object Construction

		public TimeSheetPainter() : base()
		{
			m_displayMetrics = new PainterMetrics();
			m_currentMetrics = m_displayMetrics;
		}

		// ------------------------ Overrides

		public override void Paint(Graphics g, int vTicket, int hTicket, ISODateTime startView, ISODateTime stopView)
		{
			if(m_paintables == null)
				return;

			// -- Verify Defaults

			if(!m_currentMetrics.IsBuilt)
				m_currentMetrics.BuildMetrics(g, Bounds);

			int top = Top + TopOffset;
			int viewWidth = (stopView - startView) / 60;

			// Every visible item is cast to PaintableTimeSheet, so any other type throws. Unlike
			// TaskPainter, this passes RowHeight itself as the row height.
			foreach(PaintableTimeSheet ptlr in m_paintables.Visibles)
			{
				ptlr.ComputeDimensions(vTicket, hTicket, m_currentMetrics.MinutesPerPixel, startView, stopView,
					viewWidth, top, m_currentMetrics.RowHeight);

				paintIP(ptlr, g);
				top += m_currentMetrics.RowHeight;
			}
		}
	}
}
