/*
 * Paints a shaded bar over the painter's whole area: a stretched background, then left and right
 * border images drawn at their own width and the area's full height.
 */
using System.Drawing;

using WelsaVio.Common.Constants;

namespace WelsaVio.Gantt.Painters
{
	/// <summary>
	/// Handles the painting of shading behind new/updated comments
	/// </summary>
	public class MessagePainter : Common.Painter.Painter
	{
		/// <summary>
		/// Uses the same embedded images as MeetingPainter; the right border is a horizontally
		/// flipped clone of the left one.
		/// </summary>
		static MessagePainter()
		{
			System.Reflection.Assembly ass = System.Reflection.Assembly.GetExecutingAssembly();
			System.IO.Stream imgStream = null;
			imgStream = ass.GetManifestResourceStream("WelsaVio.Gantt.Resources.MeetingBar.jpg");
			m_background = new System.Drawing.Bitmap(imgStream);
			imgStream = ass.GetManifestResourceStream("WelsaVio.Gantt.Resources.MeetingBarLeft.jpg");
			m_leftBorder = new System.Drawing.Bitmap(imgStream);
			m_rightBorder = (System.Drawing.Image)m_leftBorder.Clone();
			m_rightBorder.RotateFlip( System.Drawing.RotateFlipType.RotateNoneFlipX );
		}

		public MessagePainter()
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
			// The background goes first so the borders are drawn over its ends.
			g.DrawImage( m_background, Left, Top, Width, Height );
			g.DrawImage( m_leftBorder, Left, Top, m_leftBorder.Width, Height );
			// The right border is placed at the right edge of the painter's area.
			g.DrawImage( m_rightBorder, Left+Width-m_rightBorder.Width, Top, m_rightBorder.Width, Height );
		}


		private static System.Drawing.Image m_background;
		private static System.Drawing.Image m_leftBorder;
		private static System.Drawing.Image m_rightBorder;
	}
}
