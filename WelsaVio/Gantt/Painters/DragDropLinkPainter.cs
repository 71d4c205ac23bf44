/*
 * Draws the drag line and the chain-link handles used to create links between task bars, and
 * answers whether a mouse point falls on a handle. While dragging, a caller sets SelectedLink and
 * TargetX/TargetY; OriginX/OriginY derive the line's start from the selected link's sink. Paint
 * draws either that line or the handles beside each selected editable task. The hit tests share
 * Paint's handle geometry through getFudgeFactor, and ClearLinkSupport ends a drag by zeroing the
 * coordinates and clearing the targetted and issue flags on both link ends.
 */
using System;
using System.IO;
using System.Drawing;
using System.Windows.Forms;
using System.Reflection;

using MelmeVex;

using SymeRix; // For enums that define link types

using WelsaVio.Common.Palette;
using WelsaVio.Common.Constants;
using Constants = WelsaVio.Common.Constants;

namespace WelsaVio.Gantt.Painters
{
	/// <summary>
	/// Handles the painting of mouse support elements during drag
	/// and drop of linked tasks, and FS, SF, SS, and FF cursors.
	/// </summary>
	public class DragDropLinkPainter : Common.Painter.Painter
	{
		private int m_originX;
		private int m_originY;
		private int m_targetX;
		private int m_targetY;
		private PaintableLink m_selectedLink = null;

		/// <summary>
		/// Loads the shared handle bitmap and the four link cursors once per type from embedded
		/// resources; magenta pixels in the bitmap become transparent.
		/// </summary>
		static DragDropLinkPainter()
		{
			Assembly ass = Assembly.GetExecutingAssembly();
			Stream imgStream = ass.GetManifestResourceStream("WelsaVio.Common.Resources.ChainLink.bmp");
			m_linkBMP = Bitmap.FromStream(imgStream) as Bitmap;
			m_linkBMP.MakeTransparent( System.Drawing.Color.Magenta );
	
			imgStream = ass.GetManifestResourceStream("WelsaVio.Gantt.Resources.CursorFSLink.cur");
			m_fsLinkCur = new System.Windows.Forms.Cursor(imgStream);
			imgStream = ass.GetManifestResourceStream("WelsaVio.Gantt.Resources.CursorSFLink.cur");
			m_sfLinkCur = new System.Windows.Forms.Cursor(imgStream);
			imgStream = ass.GetManifestResourceStream("WelsaVio.Gantt.Resources.CursorFFLink.cur");
			m_ffLinkCur = new System.Windows.Forms.Cursor(imgStream);
			imgStream = ass.GetManifestResourceStream("WelsaVio.Gantt.Resources.CursorSSLink.cur");
			m_ssLinkCur = new System.Windows.Forms.Cursor(imgStream);
		}

		/// <summary>
		/// While a link with a sink is selected, each read recomputes the origin: finish-to-finish
		/// and start-to-finish links start at the sink's right edge, the others at its left edge. A
		/// value set here only survives when there is no such link.
		/// </summary>
		public int OriginX
		{
			get 
			{
				if( m_selectedLink != null )
				if( m_selectedLink.Sink != null )
				{
					if( (m_selectedLink.SubType == Link.SubTypes.FinishToFinish) ||
						(m_selectedLink.SubType == Link.SubTypes.StartToFinish))
						m_originX = m_selectedLink.Sink.Right;
					else
						m_originX = m_selectedLink.Sink.Left;
				}

				return m_originX; 
			}
			set{ m_originX = value; }
		}

		/// <summary>
		/// Reads recompute the origin from the sink's YAxis flags: Top yields this painter's Top,
		/// not the sink's, Middle yields the sink's midpoint, and anything else yields this
		/// painter's Bottom.
		/// </summary>
		public int OriginY
		{
			get 
			{ 
				if( m_selectedLink != null )
				if( m_selectedLink.Sink != null )
				{
					if( m_selectedLink.Sink[ Constants.Painting.YAxis.Top ] )
						m_originY = Top;
					else if( m_selectedLink.Sink[ Constants.Painting.YAxis.Middle ] )
						m_originY = m_selectedLink.Sink.MidpointY;
					else
						m_originY = Bottom;
				}

				return m_originY; 
			}
			set{ m_originY = value; }
		}

		/// <summary>
		/// The setter clamps into the painter's horizontal bounds; with Left 0 and Right 500,
		/// setting 620 stores 500 and setting -4 stores 0.
		/// </summary>
		public int TargetX
		{
			get{ return m_targetX; }
			set 
			{ 
				m_targetX = value; 
				if( m_targetX < Left )
					m_targetX = Left;
				if( m_targetX > Right )
					m_targetX = Right;
			}
		}

		public int TargetY
		{
			get{ return m_targetY; }
			set 
			{ 
				m_targetY = value; 
				if( m_targetY < Top )
					m_targetY = Top;
				if( m_targetY > Bottom )
					m_targetY = Bottom;
			}
		}

		/// <summary>
		/// Setting null zeroes all four coordinates, so Paint sees origin and target as equal;
		/// unlike ClearLinkSupport it leaves the old link's flags untouched.
		/// </summary>
		public PaintableLink SelectedLink
		{
			get { return m_selectedLink; }
			set 
			{ 
				m_selectedLink = value; 
				if( m_selectedLink == null )
				{
					m_originX = 0;
					m_originY = 0;
					m_targetX = 0;
					m_targetY = 0;
				}
			}
		}

		public Cursor FSLink
		{
			get { return DragDropLinkPainter.m_fsLinkCur; }
		}

		public Cursor SFLink
		{
			get { return DragDropLinkPainter.m_sfLinkCur; }
		}

		public Cursor FFLink
		{
			get { return DragDropLinkPainter.m_ffLinkCur; }
		}

		public Cursor SSLink
		{
			get { return DragDropLinkPainter.m_ssLinkCur; }
		}

		private Cursor m_defaultLeftLinkCur = DragDropLinkPainter.m_ssLinkCur;
		public Cursor DefaultLeftLink
		{
			get{ return m_defaultLeftLinkCur; }
			set{ m_defaultLeftLinkCur = value; }
		}

		private Cursor m_defaultRightLinkCur = DragDropLinkPainter.m_fsLinkCur;
		public Cursor DefaultRightLink
		{
			get{ return m_defaultRightLinkCur; }
			set{ m_defaultRightLinkCur = value; }
		}


		public DragDropLinkPainter()
		{
			m_displayMetrics = new CalendarMetrics();
			m_currentMetrics = m_displayMetrics;
		}

		/// <summary>
		/// The hit zone lies left of an editable, non-project bar, beyond its gap: with Left 200, a
		/// 5 pixel gap and a 16x16 bitmap, x must be 180..194 and y strictly within MidpointY plus
		/// or minus 16.
		/// </summary>
		public bool hitLeftLinkTest( int x, int y, bool needsToBeSelected )
		{
			foreach( IPaintable ip in m_paintables.Visibles )
			if( ip.CanEdit )
			if( ! ip.IsProject )
			if( ! needsToBeSelected || ip.IsSelected )
			{
				int fudgeFactor = getFudgeFactor( ip );

				if( (y > ip.MidpointY - m_linkBMP.Height) && 
					(y < ip.MidpointY + m_linkBMP.Height) &&
					(x > ip.Left - fudgeFactor - m_linkBMP.Width) && 
					(x < ip.Left - fudgeFactor) )
					return true;
			}

			return false;
		}

		/// <summary>
		/// Mirrors hitLeftLinkTest on the right side, starting past Right plus the gap.
		/// </summary>
		public bool hitRightLinkTest( int x, int y, bool needsToBeSelected )
		{
			foreach( IPaintable ip in m_paintables.Visibles )
			if( ip.CanEdit )
			if( ! ip.IsProject )
			if( ! needsToBeSelected || ip.IsSelected )
			{
				int fudgeFactor = getFudgeFactor( ip );

				if( (y > ip.MidpointY - m_linkBMP.Height) && 
					(y < ip.MidpointY + m_linkBMP.Height) &&
					(x > ip.Right + fudgeFactor) && 
					(x < (ip.Right + fudgeFactor + m_linkBMP.Width)) )
					return true;
			}

			return false;
		}

		public override void Paint(	Graphics g, 
				int vTicket, 
				int hTicket, 
				MelmeVex.ISODateTime startView,
				MelmeVex.ISODateTime stopView )
		{
			// Only selected, non-moving, editable paintables with a parent qualify; while a drag
			// line exists, each of them redraws the same line and skips its handles.
			foreach( IPaintable ip in m_paintables.Visibles )
			if( ip.IsSelected )
			if( ! ip.IsMoving )
			if( ip.HasParent ) // task, not project
			if( ip.CanEdit )
			{
				// Show drag line
				if( this.SelectedLink != null )
				if( (this.OriginX != this.TargetX) || (this.OriginY != this.TargetY) )
				{
					g.DrawLine( m_selectedLink.HasIssue ? m_issuePen : m_pen, 
						this.OriginX, 
						this.OriginY, 
						this.TargetX, 
						this.TargetY );

					continue; // Take care of other ips
				}


				// Show free hand circle
				int halfOffset = m_linkBMP.Height / 2;
				int vPos = ip.MidpointY - halfOffset;
				Int32 vHeight = m_linkBMP.Height;
				// Handles near the top are clipped: with a 16 pixel bitmap, MidpointY 20 and Top
				// 15, vPos starts at 12, is pushed down 3 to 15, and vHeight drops to 13.
				Int32 howMuch = Top - vPos;  // Is the bar clipping off the top?
				if( howMuch > 0 )
				{
					vPos += howMuch;
					vHeight -= howMuch;
				}
				if( vHeight <= 0 ) // clipped so much that bar is not visible
					return; // nothing more to paint, so exit now...
				int fudgeFactor = getFudgeFactor( ip );

				if( ip.IsStartWithinViewRange )
					g.DrawImage( m_linkBMP, 
						ip.Left - fudgeFactor - m_linkBMP.Width, 
						vPos, 
						m_linkBMP.Width, 
						vHeight );

				if( ip.IsFinishWithinViewRange )
					g.DrawImage( m_linkBMP, 
						ip.Right + fudgeFactor, 
						vPos, 
						m_linkBMP.Width, 
						vHeight );
			}
		}

		/// <summary>
		/// Milestones and summary tasks get a 10 pixel gap between bar and handle, other paintables
		/// 5, keeping Paint and both hit tests aligned.
		/// </summary>
		private int getFudgeFactor( IPaintable ip )
		{
			if( ip is PaintableTask )
				if( ((PaintableTask)ip).IsMilestone )
					return 10;
			if( ip is PaintableTask )
				if( ((PaintableTask)ip).IsSummary )
					return 10;

			return 5;
		}

		public void ClearLinkSupport()
		{
			m_originX = 0;
			m_originY = 0;
			m_targetX = 0;
			m_targetY = 0;

			if( m_selectedLink != null )
			{
				if( m_selectedLink.Source != null )
				{
					m_selectedLink.Source.IsTargetted = false;
					m_selectedLink.Source.HasIssue = false;
				}
				if( m_selectedLink.Sink != null )
				{
					m_selectedLink.Sink.IsTargetted = false;
					m_selectedLink.Sink.HasIssue = false;
				}
				m_selectedLink = null;
			}
		}

		private static Bitmap m_linkBMP;

		private static Cursor m_fsLinkCur;
		private static Cursor m_sfLinkCur;
		private static Cursor m_ffLinkCur;
		private static Cursor m_ssLinkCur;
	}
}
