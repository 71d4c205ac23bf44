/*
 * Base class for row painters that draw project items on a time-bar view, for screen or printer. A
 * derived class implements Paint for a row and calls paintIP for each item. Items centred in the
 * view are drawn as body, left-edge and right-edge bitmap slices, clipped to the item's bounds and
 * to the row's top offset; items outside the view may get an arrow instead. Every drawing helper
 * writes into the shared scratch rectangles m_targetRect and m_sourceRect, so each DrawImage must
 * directly follow the step that filled them. HitPaintable and HitLinkPaintable map a mouse point
 * back to an item or to a link arrow.
 */
using System;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;

using MelmeVex;
using SymeRix;

namespace WelsaVio.Common.Painter
{
    /// <summary>
    /// Summary description for Painter.
    /// </summary>
    public abstract class Painter
    {
        /// <summary>
        /// Pens and brushes are static, so every painter instance shares the same objects.
        /// </summary>
        protected static Pen m_pen = new Pen(Color.Green, 1);
        protected static Pen m_issuePen = new Pen(Color.Orange, 2);
        protected static Pen m_selectedPen = new Pen(Color.DarkOliveGreen, 3);
        protected static Pen m_allocationPen = new Pen(Color.Firebrick, 2);
        protected static Pen m_targetPen = new Pen(Color.Green, 2);

        protected static Brush s_greenBrush = new SolidBrush(IntToColor(0x2EFF99));
        protected static Brush s_redBrush = new SolidBrush(IntToColor(0x0000C0));
        protected static Brush s_yellowBrush = new SolidBrush(IntToColor(0x0000C0));
        protected static Brush sBrushEstimate = new SolidBrush(Color.Green);
        protected static Brush sBrushActual = new SolidBrush(Color.Black);                
        protected static Brush m_issueBrush = new SolidBrush(Color.Orange);

        // Display, printer and current metrics.
        protected PainterMetrics m_displayMetrics = null;
        protected PainterMetrics m_printerMetrics = null;
        protected PainterMetrics m_currentMetrics = null;

        // Painter bounds and cached midpoint.
        protected Rectangle m_bounds;
        /// <summary>
        /// Absolute Y of the row's vertical centre, recomputed only when Height or Bounds is set.
        /// </summary>
        protected int m_midpoint;

        // Display index of painter.
        protected int m_displayIndex;

        // Unit width for the time bar for the current scale
        protected int m_unitWidth;

        // Current project.
        protected Project m_project;

        // Collection of paintables for this painter.
        protected Palette.PaintableCollection m_paintables;

        // Top offset is used to alter the location of the row (for example, to compress the rows so that they are all drawn on the display.
        protected int m_topOffset;

        protected Point[] m_triangle = new Point[] {new Point(0, 0), new Point(0, 0), new Point(0, 0)};
        protected Point[] m_diamond = new Point[] {new Point(0, 0), new Point(0, 0), new Point(0, 0), new Point(0, 0)};
        protected Point[] m_highlightTriangle = new Point[] {new Point(0, 0), new Point(0, 0), new Point(0, 0)};
        protected Point[] m_highlightDiamond = new Point[] {new Point(0, 0), new Point(0, 0), new Point(0, 0)};

        protected Rectangle m_targetRect;
        protected Rectangle m_sourceRect;
        /// <summary>
        /// Scratch rectangles reused by every drawing and hit-test call; each helper overwrites
        /// them, so their contents only hold right after the step that filled them.
        /// </summary>
        protected Rectangle m_hitRect;

        protected bool m_canPaintArrows = true;


        /// <summary>
        /// Constructor for Painter.
        /// </summary>
        public Painter()
        {

        }


        public PainterMetrics DisplayMetrics
        {
            get
            {
                return m_displayMetrics;
            }
        }


        public PainterMetrics PrinterMetrics
        {
            get
            {
                return m_printerMetrics;
            }
        }


        public virtual PainterMetrics CurrentMetrics
        {
            get
            {
                return m_currentMetrics;
            }
            set
            {
                m_currentMetrics = value;
            }
        }


        public int Left
        {
            get
            {
                return m_bounds.X;
            }
            set
            {
                m_bounds.X = value;
            }
        }


        public int Top
        {
            get
            {
                return m_bounds.Y;
            }
            set
            {
                m_bounds.Y = value;
            }
        }


        public int Width
        {
            get
            {
                return m_bounds.Width;
            }
            set
            {
                m_bounds.Width = value;
            }
        }


        public int Height
        {
            get
            {
                return m_bounds.Height;
            }
            set
            {
                m_bounds.Height = value;
                // The midpoint follows the current top, e.g. Top 100 and Height 21 give 100 + 10 =
                // 110; integer division rounds odd heights down.
                m_midpoint = m_bounds.Height / 2 + m_bounds.Top;
            }
        }


        public int Right
        {
            get
            {
                return m_bounds.Right;
            }
        }


        public int Bottom
        {
            get
            {
                return m_bounds.Bottom;
            }
        }

        
        public Rectangle Bounds
        {
            get
            {
                return m_bounds;
            }
            set
            {
                m_bounds = value;
                m_midpoint = m_bounds.Height / 2 + m_bounds.Top;
            }
        }


        /// <summary>
        /// Returns the value cached by the last Height or Bounds assignment; it is not recomputed
        /// when only Top changes.
        /// </summary>
        public int Midpoint
        {
            get
            {
                return m_midpoint;
            }
        }


        public Project Project
        {
            get
            {
                return m_project;
            }
            set
            {
                m_project = value;
            }
        }


        public Palette.PaintableCollection Paintables
        {
            get
            {
                return m_paintables;
            }
            set
            {
                m_paintables = value;
            }
        }


        /// <summary>
        /// Vertical shift applied when rows are compressed; verifyHeight reads its sign to decide
        /// whether to clip the top or the bottom of items lying past the painter's edges.
        /// </summary>
        public int TopOffset
        {
            get
            {
                return m_topOffset;
            }
            set
            {
                m_topOffset = value;
            }
        }


        public bool CanPaintArrows
        {
            get
            {
                return m_canPaintArrows;
            }
            set
            {
                m_canPaintArrows = value;
            }
        }

        

        /// <summary>
        /// FromWin32 reads the integer as a Win32 COLORREF, whose low byte is red, so the hex
        /// literals passed here are in blue-green-red order, and the colour is always opaque.
        /// </summary>
        public static Color IntToColor(int rgb)
        {
            return ColorTranslator.FromWin32(rgb);
        }

        
        /// <summary>
        /// Paint.
        /// </summary>
        public abstract void Paint(Graphics g, int vTicket, int hTicket, ISODateTime startView, ISODateTime stopView);


        /// <summary>
        /// Draws one paintable in a fixed order: bitmaps or arrow first, then estimates and
        /// actuals, then the target outline, so each later layer sits on top. The indexer tests the
        /// item's position in the view by X and Y zone.
        /// </summary>
        protected void paintIP(Palette.IPaintable ip, Graphics g)
        {
            // An item centred in the view is drawn from its body and edge bitmaps; any other
            // position paints, if enabled, an off-screen arrow.
            if (ip[Common.Constants.Painting.XAxis.Middle, Common.Constants.Painting.YAxis.Middle])
            {
                // The && short-circuit runs the adjust step only when the bitmap exists, and a
                // false result (nothing visible after clipping) skips the draw; the body is drawn
                // before both edges.
                if (ip.BitmapBody != null && adjustBodyDrawingRectangles(ip))
                {
                    g.DrawImage(ip.BitmapBody, m_targetRect, m_sourceRect, GraphicsUnit.Pixel);
                }

                if (ip.BitmapLeftEdge != null && adjustLeftEdgeDrawingRectangles(ip))
                {
                    g.DrawImage(ip.BitmapLeftEdge, m_targetRect, m_sourceRect, GraphicsUnit.Pixel);
                }

                if (ip.BitmapRightEdge != null && adjustRightEdgeDrawingRectangles(ip))
                {
                    g.DrawImage(ip.BitmapRightEdge, m_targetRect, m_sourceRect, GraphicsUnit.Pixel);
                }
            }
            else
            {
                if (m_canPaintArrows == true)
                {
                    paintArrow(g, ip);
                }
            }

            // Estimates and actuals are painted once for every item, centred or not.
            if (ip.ViewEstimates)
            {
                paintEstimates(g, ip);
            }

            if (ip.ViewActuals)
            {
                paintActuals(g, ip);
            }

            // Paint target rectangle around a targeted projection
            if (ip.IsTargetted == true)
            {
                // Rectangle is a struct, so this copies the body bounds; Inflate(2, 0) widens the
                // copy by 2 pixels on each side, e.g. X 50 Width 100 becomes X 48 Width 104, with
                // the height unchanged.
                m_targetRect = ip.BitmapBodyBounds;
                m_targetRect.Inflate(2, 0);

                // An allocation issue takes the Firebrick pen, any other issue the Orange pen, and
                // no issue the 2-pixel Green target pen.
                if (ip.HasIssue == true)
                {
                    if (ip.AllocationIssue == true )
                    {
                        g.DrawRectangle(m_allocationPen, m_targetRect);
                    }
                    else
                    {
                        g.DrawRectangle(m_issuePen, m_targetRect);
                    }
                }
                else
                {
                    g.DrawRectangle(m_targetPen, m_targetRect);
                }
            }
        }


        /// <summary>
        /// Returns the first entry of Visibles whose Hit reports true, so where items overlap the
        /// earlier one in that order wins; returns null when there is no collection or nothing is
        /// hit.
        /// </summary>
        public virtual Palette.IPaintable HitPaintable(int x, int y)
        {
            Palette.IPaintable result = null;

            if (m_paintables != null)
            {
                foreach (Palette.IPaintable ip in m_paintables.Visibles)
                {
                    if (ip.Hit(x, y))
                    {
                        result = ip;
                        break;
                    }
                }
            }

            return result;
        }


        public Palette.IPaintable HitLinkPaintable(int x, int y)
        {
            Palette.IPaintable result = null;

            if (m_paintables != null)
            {
                // Only links with a visible source endpoint are tested; their arrow geometry is
                // copied into the shared m_hitRect. Contains includes the left and top edges but
                // not the right and bottom ones, and the first link that matches is returned.
                foreach (Palette.PaintableLink pl in m_paintables.Links)
                {
                    if (pl.IsSourceEndpointVisible)
                    {
                        m_hitRect.X = pl.ArrowX; 
                        m_hitRect.Y = pl.ArrowY;
                        m_hitRect.Height = pl.ArrowHeight;
                        m_hitRect.Width = pl.ArrowWidth;

                        if (m_hitRect.Contains(x, y))
                        {
                            result = pl;
                            break;
                        }
                    }
                }
            }

            return result;
        }


        public bool WithinPainter(int x, int y)
        {
            return m_bounds.Contains(x, y);
        }


        /// <summary>
        /// Only the left and right zones of the middle Y band draw an arrow; any other position
        /// draws nothing. The left arrow sits 5 pixels in from the item's left and 1 below its top.
        /// The right arrow's X is Right - 5 - width, e.g. Right 400 with a 16-pixel arrow gives
        /// 379, so it ends 5 pixels inside. Both are clipped by verifyHeight.
        /// </summary>
        protected virtual void paintArrow(Graphics g, Palette.IPaintable ip)
        {
            if (ip[Common.Constants.Painting.XAxis.Left, Common.Constants.Painting.YAxis.Middle])
            {
                Bitmap bitmap = ip.BitmapLeftArrow;

                m_targetRect.X = ip.Left + 5;
                m_targetRect.Y = ip.Top  + 1;
                m_targetRect.Width = bitmap.Width;
                m_targetRect.Height = bitmap.Height;

                initRectangles(bitmap, m_targetRect);

                verifyHeight(ip);

                g.DrawImage(bitmap, m_targetRect, m_sourceRect, GraphicsUnit.Pixel);
            }
            else if (ip[Common.Constants.Painting.XAxis.Right, Common.Constants.Painting.YAxis.Middle])
            {
                Bitmap bitmap = ip.BitmapRightArrow;

                m_targetRect.X = ip.Right - 5 - bitmap.Width;
                m_targetRect.Y = ip.Top + 1;
                m_targetRect.Width = bitmap.Width;
                m_targetRect.Height = bitmap.Height;

                m_hitRect.Width = bitmap.Width;
                m_hitRect.Height = bitmap.Height;

                initRectangles(bitmap, m_targetRect);

                verifyHeight(ip);

                g.DrawImage(bitmap, m_targetRect, m_sourceRect, GraphicsUnit.Pixel);
            }
        }


        /// <summary>
        /// paintIP calls this only when ViewEstimates is set; the base draws nothing, so a derived
        /// painter must override it for estimates to appear.
        /// </summary>
        protected virtual void paintEstimates(Graphics g, Palette.IPaintable ip)
        {
            // NTD
        }


        protected virtual void paintActuals(Graphics g, Palette.IPaintable ip)
        {
            // NTD
        }


        /// <summary>
        /// Resets the source to the whole bitmap and copies the given bounds as the target; the
        /// adjust methods then crop from this starting point.
        /// </summary>
        protected void initRectangles(Bitmap bitmap, Rectangle targetRect)
        {
            // Source rectangle is always initialized
            m_sourceRect.X = 0;
            m_sourceRect.Y = 0;
            m_sourceRect.Width = bitmap.Width;
            m_sourceRect.Height = bitmap.Height;

            // Target rectangle may have already been initialized or will be initialized here
            m_targetRect = targetRect;
        }


        /// <summary>
        /// Clips the current rectangles for an item at or beyond the painter's edges. Above the
        /// top, with an offset of zero or less, subtracting the offset moves both rectangles down
        /// and shrinks them: an offset of -4 turns source Y 0 Height 20 into Y 4 Height 16,
        /// trimming the top 4 rows. At or below the bottom, with an offset of zero or more, only
        /// the height shrinks, which trims the bottom. Items in neither case get IsYAxisMushed
        /// false.
        /// </summary>
        protected void verifyHeight(Palette.IPaintable ip)
        {
            if (ip.Top <= Top && m_topOffset <= 0)
            {
                m_sourceRect.Y -= m_topOffset;
                m_sourceRect.Height += m_topOffset;

                m_targetRect.Y -= m_topOffset;
                m_targetRect.Height += m_topOffset;

                // Adjust to prevent jarring bouncy-bouncy effects when moving the mouse over the Y axis.
                ip.IsYAxisMushed = (ip.MidpointY <= Top);
            }
            else if (ip.Top >= Bottom && m_topOffset >= 0)
            {
                m_sourceRect.Height -= m_topOffset;
                m_targetRect.Height -= m_topOffset;

                // Adjust to prevent jarring bouncy-bouncy effects when moving the mouse over the Y axis.
                ip.IsYAxisMushed = (ip.MidpointY >= Bottom);
            }
            else
            {
                ip.IsYAxisMushed = false;
            }
        }


        /// <summary>
        /// Crops the body to a narrower target. A target at X 0 is clipped at the view's left, so
        /// the bitmap's right part is kept, e.g. source 100 and target 60 give source X 40 Width
        /// 60; otherwise the left part is kept. Returns false when no area remains.
        /// </summary>
        protected bool adjustBodyDrawingRectangles(Palette.IPaintable ip)
        {
            initRectangles(ip.BitmapBody, ip.BitmapBodyBounds);

            if (m_targetRect.Width < m_sourceRect.Width)
            {
                if (m_targetRect.X == 0)
                {
                    int xlfCrop = (m_sourceRect.Width - m_targetRect.Width);
                    m_sourceRect.X = xlfCrop;
                }

                m_sourceRect.Width = m_targetRect.Width;
            }

            verifyHeight(ip);

            return (m_targetRect.Width > 0) && (m_targetRect.Height > 0);
        }


        /// <summary>
        /// A left edge is always cropped from its left and keeps its rightmost pixels, e.g. a
        /// 12-wide bitmap in an 8-wide target gives source X 4 Width 8.
        /// </summary>
        protected bool adjustLeftEdgeDrawingRectangles(Palette.IPaintable ip)
        {
            initRectangles(ip.BitmapLeftEdge, ip.BitmapLeftEdgeBounds);

            if (m_targetRect.Width < m_sourceRect.Width)
            {
                int xlfCrop = (m_sourceRect.Width - m_targetRect.Width);
                m_sourceRect.X = xlfCrop;
                m_sourceRect.Width = m_targetRect.Width;
            }

            verifyHeight(ip);

            return (m_targetRect.Width > 0) && (m_targetRect.Height > 0);
        }


        /// <summary>
        /// A right edge keeps its leftmost pixels, so cropping only narrows the source width and
        /// leaves X at 0.
        /// </summary>
        protected bool adjustRightEdgeDrawingRectangles(Palette.IPaintable ip)
        {
            initRectangles(ip.BitmapRightEdge, ip.BitmapRightEdgeBounds);

            if (m_targetRect.Width < m_sourceRect.Width)
            {
                m_sourceRect.Width = m_targetRect.Width;
            }

            verifyHeight(ip);

            return (m_targetRect.Width > 0) && (m_targetRect.Height > 0);
        }
    } // Painter
}
