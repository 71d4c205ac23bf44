/*
 * Paints the calendar header strip of a Gantt chart: a bordered background, a two-row time scale
 * with major captions above and minor cells below, start and finish markers for the current task,
 * and a caption box while that task is dragged. Paint is the entry point. It builds the
 * CalendarMetrics on first use, then hands off to one routine chosen by the metrics' TimeScale.
 * That routine moves the shared m_runner date cursor from an aligned boundary before startView up
 * to stopView, advancing an X pixel position in step. Border bitmaps, month names and the
 * background brush are static and shared by every instance, while the cursor, the hover X and the
 * metrics belong to each painter.
 */
using System;
using System.Drawing;
using WelsaVio.Common.Painter;
using static WelsaVio.Common.Constants.Painting;
using WelsaVio.Common.Palette;
using WelsaVio.Common.Algorithms;
using MelmeVex;

namespace WelsaVio.Gantt.Painters {
	public class CalendarPainter : Painter {

		/// <summary>
		/// Selects the text the info box shows while a task is dragged: None gives an empty string,
		/// StartAndFinish the start date, and Finish the finish date with its duration.
		/// </summary>
		public enum MovingElement { None, StartAndFinish, Finish };

		private MovingElement mMovingElement = MovingElement.None;

		private static string sDueCaption;
		private static string sStartCaption;
		private static string sFinishCaption;

		private static Brush m_backgroundBrush;
		private static Bitmap m_topBorder;
		private static Bitmap m_bottomBorder;

		private static Bitmap m_leftTopBorder;
		private static Bitmap m_leftSideBorder;
		private static Bitmap m_leftBottomBorder;

		private static Bitmap m_rightTopBorder;
		private static Bitmap m_rightSideBorder;
		private static Bitmap m_rightBottomBorder;

		/// <summary>
		/// Date cursor moved by every paint routine; each routine first sets it from startView, so
		/// its value between calls carries no meaning.
		/// </summary>
		private ISODateTime m_runner = new ISODateTime();
		/// <summary>
		/// Snapshot of m_runner taken after alignment, so the minor pass can restart from the same
		/// boundary the major pass began at.
		/// </summary>
		private ISODateTime m_initialRunner = new ISODateTime();
		/// <summary>
		/// X of the mouse within the caption area, or -1 when no cell should be hover-highlighted;
		/// a cell is outlined when XPos &lt;= value &lt; XPos + cell width.
		/// </summary>
		private int m_minorHighlightX = -1;

		private static string sPercentCompleteCaption;
		private static string[] s_months;
	
		/// <summary>
		/// Reused by paintInfoBox on each draw; after the fill its location is moved so the text
		/// lands 2 pixels inside the box.
		/// </summary>
		private Rectangle m_infoRectangle;

		/// <summary>
		/// Same object as m_displayMetrics or the value given to CurrentMetrics, held as
		/// CalendarMetrics so the paint code needs no casts.
		/// </summary>
		private CalendarMetrics m_currentCalendarMetrics;

		/// <summary>
		/// Static constructor: initialize commonly used resources
		/// </summary>
		static CalendarPainter() {
			// Runs once before first use of the type, so every instance shares these objects; an
			// exception here, such as a Bitmap built from the null stream a missing manifest
			// resource yields, makes every later use of the type throw
			// TypeInitializationException.
			m_backgroundBrush = new SolidBrush(IntToColor(0xb3c7a4));
			
			m_topBorder = null;
			m_bottomBorder = null;
			m_leftTopBorder = null;
			m_leftSideBorder = null;
			m_leftBottomBorder = null;
			m_rightTopBorder = null;
			m_rightSideBorder = null;
			m_rightBottomBorder = null;
			
			s_months = new string[12];
			
			System.Reflection.Assembly asm = System.Reflection.Assembly.GetExecutingAssembly();
			System.IO.Stream strm = null;

			strm = asm.GetManifestResourceStream("WelsaVio.Gantt.Resources.CalendarBarTop.bmp");
			m_topBorder = new Bitmap(strm);
		
			strm = asm.GetManifestResourceStream("WelsaVio.Gantt.Resources.CalendarBarBottom.bmp");
			m_bottomBorder = new Bitmap(strm);
		
			strm = asm.GetManifestResourceStream("WelsaVio.Gantt.Resources.CalendarBarLeftTop.bmp");
			m_leftTopBorder = new Bitmap(strm);
		
			strm = asm.GetManifestResourceStream("WelsaVio.Gantt.Resources.CalendarBarLeftSide.bmp");
			m_leftSideBorder = new Bitmap(strm);

			strm = asm.GetManifestResourceStream("WelsaVio.Gantt.Resources.CalendarBarLeftBottom.bmp");
			m_leftBottomBorder = new Bitmap(strm);
		
			// The right edges are mirror images of the left ones: each is cloned and then flipped
			// horizontally, so the flip never alters the left bitmap.
			m_rightTopBorder = (Bitmap)m_leftTopBorder.Clone();
			m_rightTopBorder.RotateFlip(RotateFlipType.RotateNoneFlipX);
		
			m_rightSideBorder = (Bitmap)m_leftSideBorder.Clone();
			m_rightSideBorder.RotateFlip(RotateFlipType.RotateNoneFlipX);
		
			m_rightBottomBorder = (Bitmap)m_leftBottomBorder.Clone();
			m_rightBottomBorder.RotateFlip(RotateFlipType.RotateNoneFlipX);
			
			// Month names come from formatting the first of each month in the culture current when
			// the type initializes; later culture changes do not update them.
			DateTime mDate = new DateTime(2000, 1, 1);		// dummy date
			for (int i = 0; i < 12; i++) {
				s_months[i] = mDate.ToString("MMMM");
				mDate = mDate.AddMonths(1);
			}
		}

		public CalendarPainter() : base() {
			// Each instance gets its own metrics, which start unbuilt and are built on the first
			// Paint.
			m_displayMetrics = new CalendarMetrics();
			m_currentMetrics = m_displayMetrics;
			m_currentCalendarMetrics = (CalendarMetrics)m_displayMetrics;	// save repeated casts later
		}
		
		////
		//	Public Properties
		////

		/// <summary>
		/// A read-write property that indicates what entity is moving;
		/// This determines what fields are modified
		/// </summary>
		public MovingElement TaskMovingElement {
			get { return mMovingElement; }
			set { mMovingElement = value; }							    
		}
		
		public override PainterMetrics CurrentMetrics {
			get { return base.CurrentMetrics;}
			// Keeps the cached calendar metrics in step with the base; a value that is not a
			// CalendarMetrics throws InvalidCastException before the base is updated.
			set { m_currentCalendarMetrics = (CalendarMetrics)value; base.CurrentMetrics = value; }
		}
		
		public int FillTop {
		    // Y where the background fill begins, directly under the top border strip.
		    get { return m_topBorder.Height; }
		}
		
		public int FillHeight {
		    // Height left between the top and bottom border strips; the side edge bitmaps are
		    // stretched to this height.
		    get { return m_bounds.Height - m_topBorder.Height - m_bottomBorder.Height; }
		}
		
		public int MinorHighlightX {
			get { return m_minorHighlightX; }
			set { m_minorHighlightX = value; }
		}


		////
		//	Public Methods
		////

		public override void Paint(Graphics g, int vTicket, int hTicket, ISODateTime startView, ISODateTime stopView) {
			// Metrics are built once, against the bounds current at the first paint, and reused
			// while IsBuilt stays true.
			if (! m_currentCalendarMetrics.IsBuilt) {
				m_currentCalendarMetrics.BuildMetrics(g,Bounds);
			}
			
			// paint the background
			//	The edges will be decorated after the scale has been painted,
			//	to reduce the risk of its being overwritten by the scale itself
			g.FillRectangle(m_backgroundBrush, m_bounds.Left, FillTop, m_bounds.Width, FillHeight);
			// The top and bottom strips are stretched across the full width; the corner bitmaps
			// drawn later cover their ends.
			g.DrawImage(m_topBorder, m_bounds.Left, m_bounds.Top, m_bounds.Width, m_topBorder.Height);
			g.DrawImage(m_bottomBorder, m_bounds.Left, m_bounds.Height-m_bottomBorder.Height, m_bounds.Width, m_bottomBorder.Height);
			
			
			// draw separator lines above and below the minor units
			g.DrawLine(m_currentCalendarMetrics.SeparatorPen, m_bounds.Left, m_currentCalendarMetrics.MinorTop, this.Width, m_currentCalendarMetrics.MinorTop);
			// The lower separator sits a border height above MinorBottom, matching the height
			// paintMinorHighlight gives its outlines.
			g.DrawLine(m_currentCalendarMetrics.SeparatorPen, m_bounds.Left, m_currentCalendarMetrics.MinorBottom - m_bottomBorder.Height, this.Width, m_currentCalendarMetrics.MinorBottom - m_bottomBorder.Height);

			// paint the cells
			if (m_currentCalendarMetrics.TimeScale == TimeScales.Hours) {
				paintHours(g,startView,stopView);
			} else if (m_currentCalendarMetrics.TimeScale == TimeScales.Days) {
				paintDays(g,startView,stopView);
			} else if (m_currentCalendarMetrics.TimeScale == TimeScales.Weeks) {
				paintWeeks(g,startView,stopView);
			} else if (m_currentCalendarMetrics.TimeScale == TimeScales.Months) {
				paintMonths(g,startView,stopView);
			} else if (m_currentCalendarMetrics.TimeScale == TimeScales.Quarters) {
				paintQuarters(g,startView,stopView);
			} else {
				paintYears(g,startView,stopView);
			}

			// paint the edges
			g.DrawImage(m_leftTopBorder, m_bounds.Left, m_bounds.Top, m_leftTopBorder.Width, m_leftTopBorder.Height);
			g.DrawImage(m_leftSideBorder, m_bounds.Left, FillTop, m_leftSideBorder.Width, FillHeight);
			g.DrawImage(m_leftBottomBorder, m_bounds.Left, Bottom-m_leftBottomBorder.Height, m_leftBottomBorder.Width, m_leftBottomBorder.Height);
			
			// Right pieces are placed at the bounds width minus their own width, measured from
			// zero rather than from Left.
			g.DrawImage(m_rightTopBorder, m_bounds.Width-m_rightTopBorder.Width, m_bounds.Top, m_rightTopBorder.Width, m_rightTopBorder.Height);
			g.DrawImage(m_rightSideBorder, m_bounds.Width-m_rightSideBorder.Width, FillTop, m_rightSideBorder.Width, FillHeight);
			g.DrawImage(m_rightBottomBorder, m_bounds.Width-m_rightBottomBorder.Width, Bottom-m_rightBottomBorder.Height, m_rightBottomBorder.Width, m_rightBottomBorder.Height);


			// Markers are drawn after the borders, so they sit on top of them.
			paintEndpoints(g,startView,stopView);

			// If a task is in the process of being edited then paint
			// the box the show the user-feedback
			if (m_paintables != null) {
				IPaintable paintable = m_paintables.CurrentPaintableTask;
				if (paintable != null) {
					// A drag that changes percent complete also shows the box.
					if (paintable.IsMoving || paintable.IsMovingPercentComplete) {
						paintInfoBox(g, paintable);
					}
				}
			}
		}

		/// <summary>
		/// Hour scale: each major cell is one day of 1440 minutes and each minor cell four hours,
		/// so at 10 minutes per pixel a day is 144 pixels and a cell 24. Both widths use integer
		/// division, so a MinutesPerPixel that does not divide evenly leaves a small drift between
		/// cells and time.
		/// </summary>
		public void paintHours(Graphics g, ISODateTime startView, ISODateTime stopView) {
			int majorWidth = (1440 / m_currentCalendarMetrics.MinutesPerPixel);
			int minorWidth = majorWidth / 6;	// six cells in a day

			m_runner.SetTo(startView);

			int initialX = rewindHours();
			int XPos = initialX;

			// Both passes move m_runner, so its aligned value is saved here and restored before
			// the minor pass.
			m_initialRunner.SetTo(m_runner);

			paintHoursMajor(g, stopView, XPos, minorWidth, majorWidth);
			XPos = initialX;

			m_runner.SetTo(m_initialRunner);

			paintHoursMinor(g, stopView, XPos, minorWidth);
		}

		////
		//	Ad-hoc reusable functions for painting
		////
		private int rewindHours() {
			// Rewinds to the last four-hour boundary: at 14:30, minutesIntoView is 2*60+30 = 150,
			// so at 10 minutes per pixel drawing starts 15 pixels left of the view and the runner
			// moves to 12:00. Returns that negative X.
			int minutesIntoView = (m_runner.Hour%4) * 60 + m_runner.Minute;
			int initialX = 0 - minutesIntoView/m_currentCalendarMetrics.MinutesPerPixel;
			
			m_runner.AddMinutes(0 - minutesIntoView);		// reset the runner so it starts at a clean boundary

			return initialX;
		}
		
		private void paintHoursMajor(Graphics g, ISODateTime stopView, int XPos, int minorWidth, int majorWidth) {
			// Steps back hour by hour to midnight so day captions start on a day boundary; from
			// 12:00 at 10 minutes per pixel this subtracts twelve steps of 6 pixels. XPos is a
			// copy, so the caller's value is unchanged.
			while (m_runner.Hour>0) {
				XPos -= (60/m_currentCalendarMetrics.MinutesPerPixel);
				m_runner.AddHours(-1);
			}

			while (m_runner < stopView) {

				// The day caption is centered in the full day width, which may begin left of the
				// view.
				if (m_runner.Hour==0) {
					string date = m_runner.ToDateTime().ToString("ddd, MMM d \"'\"yy");
					SizeF size = g.MeasureString(date, m_currentCalendarMetrics.MajorFont);
					int centered = (majorWidth - (int)size.Width) / 2;
					g.DrawString(date, m_currentCalendarMetrics.MajorFont, m_currentCalendarMetrics.TextBrush, XPos + centered, m_currentCalendarMetrics.MajorTextTop);
				}
				
				// A midnight boundary gets a line through the major row; any other hour gets a
				// line only in the minor row.
				if (m_runner.Hour==0) {
					g.DrawLine(m_currentCalendarMetrics.SeparatorPen, XPos, m_currentCalendarMetrics.MajorTextTop, XPos, m_currentCalendarMetrics.MinorTextTop);
				} else {
					g.DrawLine(m_currentCalendarMetrics.SeparatorPen, XPos, m_currentCalendarMetrics.MinorTextTop, XPos, m_currentCalendarMetrics.MinorTextBottom);
				}

				XPos += majorWidth;
				m_runner.AddDays(1);
			}
		}
		
		private void paintHoursMinor(Graphics g, ISODateTime stopView, int XPos, int minorWidth) {
			IPaintable paintable = m_paintables.CurrentPaintableTask;	// this is the one being dragged, if any
			
			while (m_runner < stopView) {
				// The caption is the starting hour of each four-hour cell, such as 0, 4 or 8.
				string caption = System.Convert.ToString(m_runner.Hour);
				
				// center the text
				SizeF size = g.MeasureString(caption, m_currentCalendarMetrics.MinorFont);
				int centered = XPos + (minorWidth - (int)size.Width) / 2;
				
				
				m_currentCalendarMetrics.AssignMinorBrush(m_runner, paintable);
				g.DrawString(caption, m_currentCalendarMetrics.MinorFont, m_currentCalendarMetrics.MinorBrush, centered, m_currentCalendarMetrics.MinorTextTop);
				
				if (m_minorHighlightX != -1) {		// don't bother unless the mouse is in the caption area
					if (m_minorHighlightX >= XPos && m_minorHighlightX < XPos + minorWidth) {
						paintMinorHighlight(g, XPos, m_runner);
					}
				}

				if (paintable != null && paintable.IsMoving) {

					// Outlines the cell holding the start hour: the difference must lie in -3..0,
					// so a cell starting at 8 covers starts at 8, 9, 10 and 11 on the same date.
					if (m_runner.Year == paintable.DateStart.Year
							&& m_runner.Month == paintable.DateStart.Month
							&& m_runner.Day == paintable.DateStart.Day
							&& ((m_runner.Hour - paintable.DateStart.Hour) > -4)
							&& ((m_runner.Hour - paintable.DateStart.Hour) <= 0)
						) {
						paintMinorHighlight(g, XPos, m_runner);
					}

					// Same four-hour test for the finish; one cell can be outlined more than once
					// when the start, the finish or the mouse fall in it.
					if (m_runner.Year == paintable.DateFinish.Year
							&& m_runner.Month == paintable.DateFinish.Month
							&& m_runner.Day == paintable.DateFinish.Day 
							&& ((m_runner.Hour - paintable.DateFinish.Hour) > -4)
							&& ((m_runner.Hour - paintable.DateFinish.Hour) <= 0))
					   {
						paintMinorHighlight(g, XPos, m_runner);
					}
				}

				XPos += minorWidth;

				m_runner.AddHours(4);
			}
		}


		/// <summary>
		/// Day scale: a minor cell is one day and a major cell one week. The start X comes from
		/// computeOffset for the view start, then the runner drops to midnight and rewinds to
		/// Sunday so week captions start on a week boundary.
		/// </summary>
		private void paintDays(Graphics g, ISODateTime startView, ISODateTime stopView) {
			int minorWidth = 1440 / m_currentCalendarMetrics.MinutesPerPixel;
			int majorWidth = minorWidth * 7;

			m_runner.SetTo(startView);

			int XPos = WelsaVio.Common.Algorithms.Painting.computeOffset(m_currentCalendarMetrics.MinutesPerPixel, m_runner);
			m_runner.SetToMidnight();

			XPos = rewindDays(XPos, minorWidth);

			m_initialRunner.SetTo(m_runner);

			paintMajorDays(g, stopView, XPos, majorWidth);
			
			m_runner.SetTo(m_initialRunner);

			paintMinorDays(g, stopView, XPos, minorWidth);
		}

		private int rewindDays(int XPos, int minorWidth) {
			// Each day stepped back moves X one cell left; starting on a Wednesday this rewinds
			// three days and three cells. Returns the adjusted X and leaves the runner on that
			// Sunday.
			while (m_runner.Weekday != ISODateTime.WEEKDAY.Sunday) {
				XPos -= minorWidth;
				m_runner.AddDays(-1);
			}
			return XPos;
		}
		
		private void paintMajorDays(Graphics g, ISODateTime stopView, int XPos, int majorWidth) {
			while (m_runner < stopView) {
				// Holds on every pass once rewindDays has aligned to Sunday and the loop steps by
				// seven days; the caption names the month and year of that Sunday, centered across
				// the week.
				if (m_runner.Weekday == ISODateTime.WEEKDAY.Sunday) {
					g.DrawLine(m_currentCalendarMetrics.SeparatorPen, XPos, m_currentCalendarMetrics.MajorTextTop, XPos, m_currentCalendarMetrics.MinorTextTop);

					string caption = s_months[m_runner.Month - 1] + " " + m_runner.Year.ToString();
					SizeF size = g.MeasureString(caption, m_currentCalendarMetrics.MajorFont);
					int centerXPos = XPos + (majorWidth - (int)size.Width) / 2;

					g.DrawString(caption, m_currentCalendarMetrics.MajorFont, m_currentCalendarMetrics.TextBrush, centerXPos, m_currentCalendarMetrics.MajorTextTop);
				}

				XPos += majorWidth;
				m_runner.AddDays(7);
			}
		}
		
		private void paintMinorDays(Graphics g, ISODateTime stopView, int XPos, int minorWidth) {
			IPaintable paintable = m_paintables.CurrentPaintableTask;	// this is the one being dragged, if any
			
			bool suppress = false;				// used to manage lines that may overwrite when in motion
			
			while (m_runner < stopView) {
				// After an outlined cell, the next cell's separator would redraw the outline's
				// right edge, so that one separator is skipped and the flag cleared.
				if (! suppress)
					g.DrawLine(m_currentCalendarMetrics.SeparatorPen, XPos, m_currentCalendarMetrics.MinorTextTop, XPos, m_currentCalendarMetrics.MinorTextBottom);
				else
					suppress = false;

				string caption = m_runner.Day.ToString();
				
				// center the text
				SizeF size = g.MeasureString(caption, m_currentCalendarMetrics.MinorFont);
				int centered = XPos + (minorWidth - (int)size.Width) / 2;
				
				
				m_currentCalendarMetrics.AssignMinorBrush(m_runner, paintable);
				g.DrawString(caption, m_currentCalendarMetrics.MinorFont, m_currentCalendarMetrics.MinorBrush, centered, m_currentCalendarMetrics.MinorTextTop);
				
				if (m_minorHighlightX != -1) {		// don't bother unless the mouse is in the caption area
					if (m_minorHighlightX >= XPos && m_minorHighlightX < XPos + minorWidth) {
						paintMinorHighlight(g, XPos, m_runner);
					}
				}

				if (paintable!=null && paintable.IsMoving) {
					if (m_runner.Year == paintable.DateStart.Year
							&& m_runner.Month == paintable.DateStart.Month 
							&& m_runner.Day == paintable.DateStart.Day)
						 {
						paintMinorHighlight(g, XPos, m_runner);
						suppress = true;
					}
					// A finish exactly at midnight is not outlined on its own date, since the
					// finish hour must be above zero.
					if (m_runner.Year == paintable.DateFinish.Year
							&& m_runner.Month == paintable.DateFinish.Month 
							&& m_runner.Day == paintable.DateFinish.Day
							&& paintable.DateFinish.Hour > 0) {	// avoid being faked out by midnight tasks
						paintMinorHighlight(g, XPos, m_runner);
						suppress = true;
					}
				}	
				
				XPos += minorWidth;
				m_runner.AddDays(1);
			}
		}
		
		
		////
		//	Weeks!
		////
		private void paintWeeksMajor(Graphics g, ISODateTime stopView, int XPos) {
			
		}
		
		private void paintWeeksMinor(Graphics g, ISODateTime stopView, int XPos, int minorWidth) {
			
		}
		
		/// <summary>
		/// Week scale: the major row shows months and the minor row one cell per week, each seven
		/// day-widths wide. The month band uses its own cursor, so m_runner stays at the view's
		/// midnight for the week row.
		/// </summary>
		private void paintWeeks(Graphics g, ISODateTime startView, ISODateTime stopView) {
			IPaintable paintable = m_paintables.CurrentPaintableTask;

			int minorWidth = 1440 / m_currentCalendarMetrics.MinutesPerPixel;
			int majorWidth = minorWidth * 7;

			m_runner.SetTo(startView);

			int XPos = WelsaVio.Common.Algorithms.Painting.computeOffset(m_currentCalendarMetrics.MinutesPerPixel, m_runner);
			m_runner.SetToMidnight();

			ISODateTime monthRunner = new ISODateTime(m_runner);
			// Moves X back to the first of the month: from the 15th with 10-pixel days, monthXPos
			// is XPos - 140 and the cursor goes back 14 days.
			int monthXPos = XPos - (monthRunner.Day-1) * minorWidth;			// align up to the start of the month
			monthRunner.AddDays(-(monthRunner.Day-1));
			
			////
			//	Month!
			////
			while (monthRunner < stopView) {
				g.DrawLine(m_currentCalendarMetrics.SeparatorPen, monthXPos, m_currentCalendarMetrics.MajorTextTop, monthXPos, m_currentCalendarMetrics.MinorTextTop);
				// Each month band is its length in days times the day width, so February of a leap
				// year spans 29 day-widths.
				int width = minorWidth * monthRunner.DaysInMonth;

				string caption = s_months[monthRunner.Month - 1] + " " + monthRunner.Year.ToString();
				
				SizeF size = g.MeasureString(caption, m_currentCalendarMetrics.MajorFont);
				int centered = monthXPos + (width - (int)size.Width) / 2;
				
				g.DrawString(caption, m_currentCalendarMetrics.MajorFont, m_currentCalendarMetrics.TextBrush, centered, m_currentCalendarMetrics.MajorTextTop);
				monthXPos += width;
				monthRunner.AddMonths(1);
			}
			
			////
			//	Weeks!
			////
			while (m_runner.Weekday != ISODateTime.WEEKDAY.Sunday) {
				XPos -= minorWidth;
				m_runner.AddDays(-1);
			}

			bool suppress = false;				// used to manage lines that may overwrite when in motion

			while (m_runner < stopView) {
				if (!suppress) {
					g.DrawLine(m_currentCalendarMetrics.SeparatorPen, XPos, m_currentCalendarMetrics.MinorTextTop, XPos, m_currentCalendarMetrics.MinorTextBottom);
				} else {
					suppress = false;
				}
				
				// The caption is the day of month of the week's Sunday, centered in the week
				// width.
				string caption = m_runner.Day.ToString();
				
				// center the text
				SizeF size = g.MeasureString(caption, m_currentCalendarMetrics.MajorFont);
				int centered = XPos + (majorWidth - (int)size.Width) / 2;
				
				
				m_currentCalendarMetrics.AssignMinorBrush(m_runner, paintable);
				g.DrawString(caption, m_currentCalendarMetrics.MinorFont, m_currentCalendarMetrics.MinorBrush, centered, m_currentCalendarMetrics.MinorTextTop);
				
				// The hover test uses the week width, not the day width.
				if (m_minorHighlightX != -1 && m_minorHighlightX >= XPos && m_minorHighlightX < XPos + majorWidth) {
					paintMinorHighlight(g, XPos, m_runner);
				}
				
				if (paintable!=null && paintable.IsMoving) {
				
					// A week is outlined when it shares year, month and Week number with the start
					// or finish, as ISODateTime reports them.
					if (m_runner.Year == paintable.DateStart.Year && m_runner.Month == paintable.DateStart.Month && m_runner.Week == paintable.DateStart.Week) {
						paintMinorHighlight(g, XPos, m_runner); 
						suppress = true;
					}

					if (m_runner.Year == paintable.DateFinish.Year && m_runner.Month == paintable.DateFinish.Month && m_runner.Week == paintable.DateFinish.Week) {
						paintMinorHighlight(g, XPos, m_runner);
						suppress = true;
					}
				}
				
				XPos += majorWidth;
				m_runner.AddDays(7);
			}
		}
		
		
		////
		//	Months!
		////
		private void paintMonthsMajor(Graphics g, ISODateTime stopView, int XPos, int majorWidth) {
			
		}
		
		private void paintMonthsMinor(Graphics g, ISODateTime stopView, int XPos) {
			
		}
		
		/// <summary>
		/// Month scale: one minor cell per month, sized by its day count and aligned to the first
		/// of the month at or before the view start.
		/// </summary>
		private void paintMonths(Graphics g, ISODateTime startView, ISODateTime stopView) {
			IPaintable paintable = m_paintables.CurrentPaintableTask;

			int minorWidth = 1440 / m_currentCalendarMetrics.MinutesPerPixel;

			m_runner.SetTo(startView);

			int XPos = WelsaVio.Common.Algorithms.Painting.computeOffset(m_currentCalendarMetrics.MinutesPerPixel, m_runner);
			m_runner.SetToMidnight();
			
			XPos = XPos - (m_runner.Day - 1) * minorWidth;			// align up to the start of the month
			m_runner.AddDays(-(m_runner.Day-1));
			
			while (m_runner < stopView) {
				if (m_runner.Month == 1) {		// january is different because we include additional lines above
					g.DrawLine(m_currentCalendarMetrics.SeparatorPen, XPos, m_currentCalendarMetrics.MajorTextTop, XPos, m_currentCalendarMetrics.MinorTextBottom);
				} else {
					g.DrawLine(m_currentCalendarMetrics.SeparatorPen, XPos, m_currentCalendarMetrics.MinorTextTop, XPos, m_currentCalendarMetrics.MinorTextBottom);
				}

				// A year caption is drawn at each even month from February to October, centered
				// across a fixed 60 days; December has no caption, and January gets only a tall
				// separator.
				if (m_runner.Month == 2 || m_runner.Month == 4 || m_runner.Month == 6
						|| m_runner.Month == 8 || m_runner.Month == 10) {
					string month = m_runner.Year.ToString();
					int width = minorWidth * 60;	// two months by 30 days
					SizeF size = g.MeasureString(month, m_currentCalendarMetrics.MajorFont);
					int centered = XPos + (width - (int)size.Width) / 2;
					
					g.DrawString(month, m_currentCalendarMetrics.MajorFont, m_currentCalendarMetrics.TextBrush, centered, m_currentCalendarMetrics.MajorTextTop);
				}

				// The month name is centered in that month's own width; it is measured with the
				// major font but drawn with the minor font and the brush AssignMinorBrush picks.
				int mWidth = minorWidth * m_runner.DaysInMonth;
				string mCaption = s_months[m_runner.Month-1];
				SizeF mSize = g.MeasureString(mCaption, m_currentCalendarMetrics.MajorFont);
				int mXPos = XPos + (mWidth - (int)mSize.Width) / 2;
				
				m_currentCalendarMetrics.AssignMinorBrush(m_runner, paintable);
				g.DrawString(mCaption, m_currentCalendarMetrics.MinorFont, m_currentCalendarMetrics.MinorBrush, mXPos, m_currentCalendarMetrics.MinorTextTop);
				
				XPos = XPos + mWidth;
				m_runner.AddMonths(1);	
			}
		}
		
		
		////
		//	Quarters!
		////
		private void paintQuartersMajor(Graphics g, ISODateTime stopView, int XPos) {
			
		}
		
		private void paintQuartersMinor(Graphics g, ISODateTime stopView, int XPos) {
			
		}
		
		/// <summary>
		/// Quarter scale: major captions per calendar quarter and minor cells per month, showing
		/// shortened month names.
		/// </summary>
		private void paintQuarters(Graphics g, ISODateTime startView, ISODateTime stopView) {
			IPaintable paintable = m_paintables.CurrentPaintableTask;

			int minorWidth = 1440 / m_currentCalendarMetrics .MinutesPerPixel;

			m_runner.SetTo(startView);

			int XPos = WelsaVio.Common.Algorithms.Painting.computeOffset(m_currentCalendarMetrics .MinutesPerPixel, m_runner);
			m_runner.SetToMidnight();
			XPos = XPos - (m_runner.Day-1) * minorWidth;		// align up to the start of the month
			m_runner.AddDays(-(m_runner.Day-1));
			
			// Rewinds month by month to a quarter start, subtracting each previous month's width
			// after stepping into it: from 1 May the runner goes to 1 April and X moves back 30
			// day-widths.
			while (m_runner.Month != 1 && m_runner.Month != 4 && m_runner.Month != 7 && m_runner.Month != 10) {
				m_runner.AddMonths(-1);
				XPos -= m_runner.DaysInMonth*minorWidth;
			}
			
			while (m_runner < stopView) {
				if (m_runner.Month == 1 || m_runner.Month == 4 || m_runner.Month == 7 || m_runner.Month == 10) {
					int captionWidth = 0;
					
					String quarterCaption =	null;
					
					if (m_runner.Month == 1) {
						// Quarter widths are their day counts: Q1 is 90 or 91 days, Q2 is 91, and
						// Q3 and Q4 are 92.
						captionWidth = (m_runner.IsLeapYear == true ? 91 : 90) * minorWidth;
						quarterCaption = "Q1 " + m_runner.Year.ToString();
					} else if (m_runner.Month == 4) {
						captionWidth = 91 * minorWidth;
						quarterCaption = "Q2 " + m_runner.Year.ToString();
					} else if (m_runner.Month == 7) {
						captionWidth = 92 * minorWidth;
						quarterCaption = "Q3 " + m_runner.Year.ToString();
					} else {
						captionWidth = 92 * minorWidth;
						quarterCaption = "Q4 " + m_runner.Year.ToString();
					}

					SizeF selectedCaptionSize = g.MeasureString(quarterCaption, m_currentCalendarMetrics.MajorFont);
					int centered = XPos + (captionWidth - (int)selectedCaptionSize.Width) / 2;

					// The quarter caption sits 2 pixels above the usual major text top.
					g.DrawString(quarterCaption, m_currentCalendarMetrics.MajorFont, m_currentCalendarMetrics.TextBrush, centered, m_currentCalendarMetrics.MajorTextTop - 2);
				}
				
				// Month width uses that month's days, so three months add up to the quarter width
				// above.
				int mWidth = minorWidth * m_runner.DaysInMonth;
				
				g.DrawLine(m_currentCalendarMetrics.SeparatorPen, XPos, m_currentCalendarMetrics.MinorTextTop, XPos, m_currentCalendarMetrics.MinorTextBottom);
				
				// The minor caption uses the first three characters of the culture's month name.
				// A name shorter than three characters is used whole.
				string mCaption = s_months[m_runner.Month-1].Substring(0, Math.Min(3, s_months[m_runner.Month-1].Length));
				SizeF mSize = g.MeasureString(mCaption, m_currentCalendarMetrics.MajorFont);
				int mXPos = XPos + (mWidth - (int)mSize.Width) / 2;

				m_currentCalendarMetrics.AssignMinorBrush(m_runner, paintable);
				g.DrawString(mCaption, m_currentCalendarMetrics.MinorFont, m_currentCalendarMetrics.MinorBrush, mXPos, m_currentCalendarMetrics.MinorTextTop);
				
				XPos += mWidth;
				m_runner.AddMonths(1);	
			}
		}
		
		
		////
		//	Years!
		////
		private void paintYearsMajor(Graphics g, ISODateTime stopView, int XPos) {
			
		}

		private void paintYearsMinor(Graphics g, ISODateTime stopView, int XPos) {
			
		}
		
		
		/// <summary>
		/// Year scale: half-year blocks, each with a year caption and a month-range caption. Here
		/// widths are day counts used directly as pixels, with no day-width factor.
		/// </summary>
		private void paintYears(Graphics g, ISODateTime startView, ISODateTime stopView) {
			IPaintable paintable = m_paintables.CurrentPaintableTask;

			m_runner.SetTo(startView);

			int XPos = WelsaVio.Common.Algorithms.Painting.computeOffset(m_currentCalendarMetrics.MinutesPerPixel, m_runner);
			m_runner.SetToMidnight();
			// Moves back one unit per day to the first of the month, then month by month to
			// January or July.
			XPos = XPos - (m_runner.Day - 1);					// align up to the start of the month
			m_runner.AddDays(-(m_runner.Day-1));
			while (m_runner.Month!=1 && m_runner.Month!=7) {	// must start at a sixmonth mark
				m_runner.AddMonths(-1);
				XPos -= m_runner.DaysInMonth;
			}

			while (m_runner < stopView) {
				int captionWidth = 0;
				if (m_runner.Month==1) {
					// The January block is 181 or 182 days wide; the July block uses 184, the days
					// from July through December.
					captionWidth = m_runner.IsLeapYear==true ? 182 : 181;
					g.DrawLine(m_currentCalendarMetrics.SeparatorPen, XPos, m_currentCalendarMetrics.MajorTextTop, XPos, m_currentCalendarMetrics.MinorTextBottom);
				} else {
					captionWidth = 184;
					g.DrawLine(m_currentCalendarMetrics.SeparatorPen, XPos, m_currentCalendarMetrics.MinorTextTop,      XPos, m_currentCalendarMetrics.MinorTextBottom);
				}

				string mCaption = m_runner.Year.ToString();
				SizeF mSize = g.MeasureString(mCaption, m_currentCalendarMetrics.MajorFont);
				int mXPos = XPos + (captionWidth - (int)mSize.Width) / 2;

				g.DrawString(mCaption, m_currentCalendarMetrics.MajorFont, m_currentCalendarMetrics.TextBrush, mXPos, m_currentCalendarMetrics.MajorTextTop);

				g.DrawLine(m_currentCalendarMetrics.SeparatorPen, XPos, m_currentCalendarMetrics.MinorTextTop,   XPos, m_currentCalendarMetrics.MinorTextBottom);
				// The runner is always in month 1 or 7 here, so the second index is 5 or 11:
				// January through June, or July through December.
				string mCaption2 = s_months[m_runner.Month-1] + " - " + s_months[m_runner.Month + 4];

				mSize = g.MeasureString(mCaption2, m_currentCalendarMetrics.MajorFont);
				mXPos = XPos + (captionWidth - (int)mSize.Width) / 2;

				m_currentCalendarMetrics.AssignMinorBrush(m_runner, paintable);
				g.DrawString(mCaption2, m_currentCalendarMetrics.MinorFont, m_currentCalendarMetrics.MinorBrush, mXPos, m_currentCalendarMetrics.MinorTextTop);

				XPos += captionWidth;
				// Six months keeps the runner on January or July.
				m_runner.AddMonths(6);
			}
		}

		/// <summary>
		/// Endpoints: this paints the triangle sets at the Start and Finish of paintable tasks
		/// </summary>
		private void paintEndpoints(Graphics g, ISODateTime startView, ISODateTime stopView) {
			// Draws nothing when no task is current or the task reports it is not paintable.
			IPaintable currentPaintable = m_paintables.CurrentPaintableTask;
	
			if (currentPaintable == null) 
				return;

			if (! currentPaintable.IsPaintable) 
				return;

			m_currentCalendarMetrics.AssignHighlightBrush(currentPaintable);

			// Strict comparisons: a date equal to startView or stopView gets no marker.
			if (currentPaintable.DateStart > startView && currentPaintable.DateStart < stopView) {
				// The compute call sets the apex X in the shared m_triangle, so paintTriangle must
				// follow before the next compute overwrites it.
				computeDateStartX(startView, currentPaintable);
				paintTriangle(g);
			}

			if (currentPaintable.DateFinish > startView && currentPaintable.DateFinish < stopView) {
				computeDateFinishX(startView, currentPaintable);
				paintTriangle(g);
			}
		}


		private void paintMinorHighlight(Graphics g, int xpos, ISODateTime isodt) {
			// The outline starts at MinorTop, takes the width the metrics give for the cell
			// containing the date, and has a height shortened by the bottom border.
			g.DrawRectangle(m_currentCalendarMetrics.HighlightPen, xpos, m_currentCalendarMetrics.MinorTop, m_currentCalendarMetrics.ComputeMinorWidth(isodt), m_currentCalendarMetrics.MinorHeight - m_bottomBorder.Height);
		}

		private void paintInfoBox(Graphics g, IPaintable currentPaintable) {

			string displayString = "";

			// During a move the text depends on TaskMovingElement, and only PaintableTask
			// instances get any.
			if (currentPaintable.IsMoving) {
				DateTime dtStart  = currentPaintable.DateStart.ToDateTime();
				DateTime dtFinish = currentPaintable.DateFinish.ToDateTime();

				if (currentPaintable is PaintableTask) {
					displayString = getDisplayString(currentPaintable);			
				}
			}
			
			// Checked after the move text, so a percent-complete drag replaces it; the cast throws
			// InvalidCastException when the paintable is not a PaintableTask.
			if(currentPaintable.IsMovingPercentComplete) {
				displayString = sPercentCompleteCaption + " " + ((PaintableTask)currentPaintable).DisplayDurationPercentComplete;
			}

			SizeF size = g.MeasureString(displayString, m_currentCalendarMetrics.MajorFont);

			// Centers on the painter width; a string wider than that gives a negative left.
			int left = ((this.Width - (int)size.Width) / 2);						// center horizontally
			int top  = m_currentCalendarMetrics.MajorTextTop;	// align vertically near the top of the Le Gantt

			// Three extra pixels of width leave room for the 2-pixel text offset set below.
			m_infoRectangle = new Rectangle(left, top, (int)size.Width + 3, (int)size.Height);

			g.FillRectangle(m_currentCalendarMetrics.InfoBrush, m_infoRectangle);
			m_infoRectangle.Location = new System.Drawing.Point(left + 2, top);		// reposition the string rect to fit inside the box
			g.DrawString(displayString, m_currentCalendarMetrics.MajorFont, m_currentCalendarMetrics.MajorBrush, m_infoRectangle);
		}

		private string getDisplayString(IPaintable currentPaintable) {
			String str = "";

			// MovingElement.None matches no case and yields an empty string.
			switch (mMovingElement) {
				case MovingElement.StartAndFinish: {
					str = getStartDateDisplayString(currentPaintable);
					break;
				}
				case MovingElement.Finish: {
					str = getFinishDateDisplayString(currentPaintable);
					break;
				}
			}
			return str;
		}

		private string getStartDateDisplayString(IPaintable currentPaintable) {
			string display = "";

			string dateString = currentPaintable.DateStart.ToDateTime().ToShortDateString();

			display = sStartCaption + dateString;

			return display;
		}

		private string getFinishDateDisplayString(IPaintable currentPaintable) {
			string display = "";

			string dateString = "";
			string dayString = "";
			string finishDate = currentPaintable.DateFinish.ToDateTime().ToShortDateString();

			// The working duration is converted through the task's TimeTable before display.
			Duration mDuration = currentPaintable.TimeTable.WorkingToRelative(currentPaintable.Duration);

			switch (m_currentMetrics.TimeScale) {
				case TimeScales.Hours : {

					PaintableTask task = (PaintableTask)currentPaintable;

					// The hour scale shows the duration's own display text.
					dayString = mDuration.ToDisplayString();

					break;
				}
				case TimeScales.Days:
				case TimeScales.Weeks:
				case TimeScales.Months:
				case TimeScales.Quarters:
				case TimeScales.Years:{
				
					// Other scales show whole days: 0.4 is added, then Convert.ToInt32 rounds to
					// nearest with ties to even, so 2.3 days shows 3 and 2.05 shows 2.
					double calcDays = (double)mDuration.InDays;
					calcDays += 0.4;

					String valueStringF = Convert.ToInt32(calcDays).ToString();

					dayString = mDuration.ToDisplayString();

					Duration.DISPLAYFORMAT displayFormat = mDuration.DisplayFormat;

					dayString = valueStringF;
					break;
				}
			}
				
			// Gives text like " (3) ", so the result reads finish caption, date, a space and the
			// bracketed duration.
			dayString = insertBracketsAroundText(dayString);
			
			display = sFinishCaption + finishDate + " " + dayString;

			return display;
		}

		private string insertBracketsAroundText(string text) {
			text = " (" + text + ") ";
			return text;
		}

		private void computeDateStartX(ISODateTime startView, IPaintable currentPaintable) {
			// Takes the difference between the date and startView as ISODateTime subtraction
			// returns it, divides by 60 and then by MinutesPerPixel, truncating at each step:
			// 36000 at 10 minutes per pixel gives 600, then X 60.
			int minutesBetweenViewAndTask = currentPaintable.DateStart - startView;
			int minutesInPixels = minutesBetweenViewAndTask / 60;
			int pixels = minutesInPixels / m_currentCalendarMetrics.MinutesPerPixel;
			m_triangle[0].X = pixels;
		}

		private void computeDateFinishX(ISODateTime startView, IPaintable currentPaintable) {
			// Same as computeDateStartX but for the finish date; both write only m_triangle[0].X.
			int minutesBetweenViewAndTask = currentPaintable.DateFinish - startView;
			int minutesInPixels = minutesBetweenViewAndTask / 60;
			int pixels = minutesInPixels / m_currentCalendarMetrics .MinutesPerPixel;
			m_triangle[0].X = pixels;
		}

		/// <summary>
		/// Paints an inverted triangle on the time-scale, in the bottom border region
		/// </summary>
		private void paintTriangle(Graphics g) {
			// The apex is 5 pixels above Bottom at the computed X and the base corners are 4
			// pixels either side on Bottom, giving an 8 by 5 pixel triangle filled with the brush
			// AssignHighlightBrush chose.
			m_triangle[0].Y = this.Bottom - 5; 
			
			m_triangle[1].X = m_triangle[0].X - 4;
			m_triangle[1].Y = this.Bottom; 
			
			m_triangle[2].X = m_triangle[0].X + 4;
			m_triangle[2].Y = this.Bottom;
			
			g.FillPolygon(m_currentCalendarMetrics .HighlightBrush, m_triangle);
		}
	}
}
