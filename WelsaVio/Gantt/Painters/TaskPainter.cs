/*
 * Draws Gantt task rows. Paint walks the visible paintables, or the assignments in Resources mode,
 * and has each compute its pixel dimensions for the current view. It then paints the body through
 * the base painter and lays the percent-complete fill and slider over it. The fill and the slider
 * share the m_targetRect field, so the fill must be drawn before the slider rectangles are set up.
 * The static pens, brushes and slider cursor are shared by all instances.
 */
namespace WelsaVio.Gantt.Painters
{
	using System;
	using System.Drawing;
	using System.Drawing.Drawing2D;
	using System.Drawing.Imaging;
	using System.Drawing.Text;
	using System.IO;
	using System.Reflection;
	using System.Windows.Forms;
	using MelmeVex;
	using WelsaVio.Common.Constants;
	using WelsaVio.Common.Painter;
	using WelsaVio.Common.Palette;

	public class TaskPainter : Painter
	{
		/// <summary>
		/// Both flags gate paintDateCompletedTo: the first controls the coloured fill and the
		/// second controls the slider bitmap.
		/// </summary>
		private bool m_canPaintPercentComplete = true;
		private bool m_canPaintPercentCompleteSlider = true;

		/// <summary>
		/// Paint copies these three view flags onto every visible paintable in Tasks and Projects
		/// mode before that paintable computes its dimensions.
		/// </summary>
		private bool mViewSchedule = true;

		private bool mViewEstimates = false;
		private bool mViewActuals = false;

		# region ===============================> Object Construction <============================

		public TaskPainter()
			: base()
		{
			// Both fields reference the same metrics object, so building m_currentMetrics in Paint
			// also builds the display metrics.
			m_displayMetrics = new PainterMetrics();
			m_currentMetrics = m_displayMetrics;
		}

		# endregion

		// ------------------------ Static

		private static Pen s_completedPen = new Pen(IntToColor(8388608), 2.0f);
		private static Pen s_onTrackPen = new Pen(IntToColor(32768), 2.0f);
		private static Pen s_blockedPen = new Pen(IntToColor(128), 2.0f);
		private static Pen s_behindPen = new Pen(IntToColor(32896), 2.0f);

		private static Brush s_completedBrush = new SolidBrush(IntToColor(8388608));
		private static Brush s_onTrackBrush = new SolidBrush(IntToColor(32768));
		private static Brush s_blockedBrush = new SolidBrush(IntToColor(128));
		private static Brush s_behindBrush = new SolidBrush(IntToColor(32896));

		private static Brush m_timeBrush = new SolidBrush(Color.Black);
		private static Brush m_blackBrush = new SolidBrush(Color.Black);

		private static int s_sliderAdjustment = 0;


		private static Cursor s_percentCompleteCursor;

		public static Cursor PercentCompleteCursor
		{
			get { return s_percentCompleteCursor; }
		}

		public static int PercentCompleteCursorAdjustment
		{
			get { return s_sliderAdjustment; }
		}

		static TaskPainter()
		{
			// -- Cursors

			Assembly thisAssembly = Assembly.GetExecutingAssembly();
			// The name must match the embedded cursor's manifest resource name exactly;
			// GetManifestResourceStream returns null when no resource has that name.
			Stream curStream = thisAssembly.GetManifestResourceStream("WelsaVio.Gantt.Resources.CursorPercentComplete.cur");
			s_percentCompleteCursor = new Cursor(curStream);
		}

		// ------------------------ Properties
		# region ===============================> Properties <======================================

		public bool CanPaintPercentComplete
		{
			get { return m_canPaintPercentComplete; }
			set { m_canPaintPercentComplete = value; }
		}

		public bool CanPaintPercentCompleteSlider
		{
			get { return m_canPaintPercentCompleteSlider; }
			set { m_canPaintPercentCompleteSlider = value; }
		}

		public bool ViewSchedule
		{
			get { return mViewSchedule; }
			set { mViewSchedule = value; }
		}

		public bool ViewEstimates
		{
			get { return mViewEstimates; }
			set { mViewEstimates = value; }
		}

		public bool ViewActuals
		{
			get { return mViewActuals; }
			set { mViewActuals = value; }
		}

		# endregion

		// ------------------------ Private

		protected bool adjustPercentCompleteDrawingRectangles(PaintableTask pt)
		{
			// No slider is drawn for non-leaf rows, for tasks whose percent-complete point lies
			// outside the view range, or for bodies narrower than 5 pixels. A body 4 pixels wide
			// returns false before any rectangle is touched.
			if (pt.IsLeaf == false || pt.IsPercentCompleteWithinViewRange == false || pt.BitmapBodyBounds.Width < 5)
				return false;

			// initRectangles and verifyHeight set up m_targetRect from the bitmap and its bounds.
			// The result counts as usable only if m_targetRect keeps a positive width and height.
			initRectangles(pt.BitmapPercentComplete, pt.BitmapPercentCompleteBounds);
			verifyHeight(pt);

			return (m_targetRect.Width > 0 && m_targetRect.Height > 0);
		}

		/// <summary>
		/// Loads m_targetRect with the task's fill bounds and trims it by m_topOffset when the fill
		/// starts outside the Top..Bottom band. paintDateCompletedTo relies on this before it
		/// fills.
		/// </summary>
		protected void verifyFillHeight(PaintableTask pt)
		{
			m_targetRect = pt.FillPercentCompleteBounds;

			// With m_topOffset at -6 in the first case, Y moves down 6 and Height shrinks by 6, so
			// the bottom edge stays put. With m_topOffset at 4 in the second case, only Height
			// drops by 4.
			if (m_targetRect.Top <= Top && m_topOffset <= 0)
			{
				// ==> Fill starts above visible Bounds
				m_targetRect.Y -= m_topOffset;				// Increase Height by difference
				m_targetRect.Height += m_topOffset;
			}
			else if (m_targetRect.Top >= Bottom && m_topOffset >= 0)
			{
				// ==> Fill starts below visible bounds
				m_targetRect.Height -= m_topOffset;   // Decrease Height by difference
			}
		}

		// ------------------------ Protected

		protected override void paintEstimates(Graphics g, IPaintable ip)
		{
			// Estimate strips are drawn only when the indexer reports true for YAxis.Middle, and
			// they are skipped when both X values are 0.
			if (ip[WelsaVio.Common.Constants.Painting.YAxis.Middle] == false)
				return;
			if (ip.EstimateX == 0 && ip.EstimateXX == 0)
				return;

			base.paintEstimates(g, ip);
			// Draws a 3-pixel strip one pixel below the row top, after the base painting so it
			// lies on top. EstimateXX is the width argument, not an end coordinate.
			g.FillRectangle(Painter.sBrushEstimate, ip.EstimateX, ip.Top + 1, ip.EstimateXX, 3);
		}

		protected override void paintActuals(Graphics g, IPaintable ip)
		{
			if (ip[WelsaVio.Common.Constants.Painting.YAxis.Middle] == false)
				return;
			if (ip.ActualX == 0 && ip.ActualXX == 0)
				return;

			base.paintActuals(g, ip);
			// Mirrors the estimate strip at the bottom of the row: with Bottom at 40 it covers
			// pixel rows 35 to 37.
			g.FillRectangle(Painter.sBrushActual, ip.ActualX, ip.Bottom - 5, ip.ActualXX, 3);
		}

		private void paintDateCompletedTo(IPaintable ip, Graphics g)
		{
			// Both axis checks must pass. The cast below throws for any paintable that is not a
			// PaintableTask.
			if (ip[WelsaVio.Common.Constants.Painting.XAxis.Middle, WelsaVio.Common.Constants.Painting.YAxis.Middle] == false)
				return;

			PaintableTask pt = (PaintableTask)ip;
			// This call must come before the fill because it loads m_targetRect, which
			// adjustPercentCompleteDrawingRectangles later overwrites for the slider.
			verifyFillHeight(pt);

			// -- Fill Percent Complete

			if (m_canPaintPercentComplete == true && pt.IsMilestone == false && pt.IsSummary == false
				&& pt.DurationPercentComplete > 0)
			{
				if (!pt.FillPercentCompleteBounds.IsEmpty)
				{
					// Behind takes precedence over blocked; any other task with progress is filled
					// with s_greenBrush.
					if (pt.IsBehind == true)
						g.FillRectangle(Painter.s_redBrush, m_targetRect);
					else if (pt.IsBlocked == true)
						g.FillRectangle(Painter.s_yellowBrush, m_targetRect);
					else
						g.FillRectangle(Painter.s_greenBrush, m_targetRect);
				}
			}

			// -- Percent Complete Placement

			if (m_canPaintPercentCompleteSlider == true
				&& m_paintables.DisplayMode != WelsaVio.Common.Constants.Painting.DisplayModes.Resources
				&& adjustPercentCompleteDrawingRectangles(pt))
			{
				// Copies the m_sourceRect region of the slider bitmap into m_targetRect, with both
				// rectangles measured in pixels.
				g.DrawImage(pt.BitmapPercentComplete as Image, m_targetRect, m_sourceRect, GraphicsUnit.Pixel);
			}
		}

		// ------------------------ Public

		# region ===============================> IPainter Overrides <==============================

		public override void Paint(Graphics g, int vTicket, int hTicket, ISODateTime startView, ISODateTime stopView)
		{
			// Nothing is drawn until paintables are attached. The metrics are built from this
			// Graphics and Bounds only on the first call.
			if (m_paintables == null) return;

			// -- Verify Defaults

			if (!m_currentMetrics.IsBuilt)
				m_currentMetrics.BuildMetrics(g, Bounds);

			// Rows start at Top plus TopOffset. viewWidth is the view span divided by 60 using
			// integer division, so a span of 3600 gives 60.
			int top = Top + TopOffset;
			int viewWidth = (stopView - startView) / 60;

			// -- Task body

			if (m_paintables.DisplayMode == WelsaVio.Common.Constants.Painting.DisplayModes.Projects ||
					m_paintables.DisplayMode == WelsaVio.Common.Constants.Painting.DisplayModes.Tasks)
			{
				// Each visible row gets the current view toggles before ComputeDimensions. The
				// height passed is fixed at 18 while rows step down by RowHeight.
				foreach (IPaintable ip in m_paintables.Visibles)
				{
					ip.ViewSchedule = mViewSchedule;
					ip.ViewEstimates = mViewEstimates;
					ip.ViewActuals = mViewActuals;

					ip.ComputeDimensions(vTicket, hTicket, m_currentMetrics.MinutesPerPixel, startView, stopView, viewWidth, top, 18);
					this.paintIP(ip, g);
					this.paintDateCompletedTo(ip, g);

					top += m_currentMetrics.RowHeight;
				}
			}
			else if (m_paintables.DisplayMode == WelsaVio.Common.Constants.Painting.DisplayModes.Resources)
			{
				// ==> Assignments

				foreach (IPaintable ip in m_paintables.Resources)
				{
					// Resource entries only move top down one row. The assignments that follow a
					// resource are all drawn at that same top and keep their own view flags.
					// Display modes other than these three draw nothing.
					if (ip is PaintableResource)
						top += m_currentMetrics.RowHeight;
					else
					{
						ip.ComputeDimensions(vTicket, hTicket, m_currentMetrics.MinutesPerPixel, startView, stopView, viewWidth, top, 18);
						this.paintIP(ip, g);
						this.paintDateCompletedTo(ip, g);
					}
				}
			}
		}

		# endregion
	}
}
