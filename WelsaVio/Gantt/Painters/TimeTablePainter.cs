/*
 * Sets up a painter with its own metrics. Its Paint only builds those metrics on the first call
 * after paintables are attached and draws nothing itself.
 */
using System.Drawing;
using MelmeVex;
using WelsaVio.Common.Constants;
using WelsaVio.Common.Painter;

namespace WelsaVio.Gantt.Painters
{
	public class TimeTablePainter : Painter
	{
		public TimeTablePainter() : base()
		{
			m_displayMetrics = new PainterMetrics();
			m_currentMetrics = m_displayMetrics;
		}

		private static Pen m_myPen = new Pen(Color.SteelBlue);

		public override void Paint(Graphics g, int vTicket, int hTicket, ISODateTime startView, ISODateTime stopView)
		{
			if(m_paintables == null)
				return;

			// -- Verify Defaults

			if(!m_currentMetrics.IsBuilt)
				m_currentMetrics.BuildMetrics(g, Bounds);
		}
	}
}
