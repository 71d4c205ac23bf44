/*
 * Loads a meeting bar background and a left border image once per type, mirroring the border
 * horizontally for the right side; Paint draws nothing and returns early when there are no
 * paintables.
 */
using System.Drawing;

using WelsaVio.Common.Constants;

namespace WelsaVio.Gantt.Painters
{
	public class MeetingPainter : Common.Painter.Painter
	{
		static MeetingPainter()
		{
			System.Reflection.Assembly ass = System.Reflection.Assembly.GetExecutingAssembly();
			System.IO.Stream imgStream = null;
			imgStream = ass.GetManifestResourceStream("WelsaVio.Gantt.Resources.MeetingBar.jpg");
			m_background = new System.Drawing.Bitmap(imgStream);
			imgStream = ass.GetManifestResourceStream("WelsaVio.Gantt.Resources.MeetingBarLeft.jpg");
			m_leftBorder = new System.Drawing.Bitmap(imgStream);
			// The right border is a clone, so flipping it leaves the loaded left image unchanged.
			m_rightBorder = (System.Drawing.Image)m_leftBorder.Clone();
			m_rightBorder.RotateFlip( System.Drawing.RotateFlipType.RotateNoneFlipX );
		}

		public MeetingPainter()
		{
			m_displayMetrics = new CalendarMetrics();
			m_currentMetrics = m_displayMetrics;
		}

		public override void Paint(	Graphics g, 
			int vTicket, 
			int hTicket, 
			MelmeVex.ISODateTime startView,
			MelmeVex.ISODateTime stopView )
		{
			if( m_paintables == null )
				return;
		}


		private static System.Drawing.Image m_background;
		private static System.Drawing.Image m_leftBorder;
		private static System.Drawing.Image m_rightBorder;
	}
}
