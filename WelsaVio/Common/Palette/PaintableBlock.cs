/*
 * Represents a plain block: a body bitmap with its own start and finish dates, and no workspace,
 * project or model ID.
 */
namespace WelsaVio.Common.Palette
{
	using System.Drawing;
	using MelmeVex;
	using static WelsaVio.Common.Constants.Painting;

	public class PaintableBlock : Paintable
	{
		private Bitmap					m_bitmap				= null;
		private ISODateTime				m_dateStart				= new ISODateTime();
		private ISODateTime				m_dateFinish			= new ISODateTime();

		/// <summary>
		/// Passes nulls and an empty model ID to the base, so ID, ParentID and TimeTable throw on a
		/// block; both axes start at Ether.
		/// </summary>
		public PaintableBlock(
			Bitmap bitmapBody,
			ISODateTime dateStart,
			ISODateTime dateFinish) : base(null, null, "")
		{
			m_bitmap				= bitmapBody;
			m_dateStart.SetTo(dateStart);
			m_dateFinish.SetTo(dateFinish);
			m_x						= XAxis.Ether;
			m_y						= YAxis.Ether;
		}

		public override Bitmap BitmapBody
		{
			get
			{
				return				 m_bitmap; 
			}
		}

		public override ISODateTime DateStart
		{
			get
			{
				return				 m_dateStart;
			}
		}

		public override ISODateTime DateFinish
		{
			get
			{
				return				 m_dateFinish;
			}
		}
	}
}
