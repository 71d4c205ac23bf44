/*
 * Holds the screen geometry and interaction state of one item drawn on a time-scaled chart, and
 * gives subclasses default answers for dates, bitmaps and edit rights. ComputeDimensions runs
 * ComputeVertical and then ComputeHorizontal, and each recomputes only when its ticket changes.
 * ComputeHorizontal turns drawing dates into pixel offsets from the view, and computeView then
 * places the item left of, right of or within the view, clipping its bounds. The Hit methods test
 * mouse points against those bounds and against the left edge, body and right edge rectangles that
 * subclasses fill in. Paintables made by ShallowCopy can share one model reference count through
 * ShareModelWith and ReleaseModel.
 */
namespace WelsaVio.Common.Palette
{
	using System;
	using System.Drawing;
	using C1.Win.C1FlexGrid;
	using MelmeVex;
	using ValtaTix;
	using IxlaRen;
	using TDINETMemberModel;
	using CymeRo;
	using static WelsaVio.Common.Constants.Painting;
	using SymeRix;
	using FenvoVan;
	using BelteVel;
	using MeldaNo;
	using DorveNex;

    /// <summary>
    /// Base implementation of IPaintable; many virtual members return empty, zero, null or false
    /// here, and subclasses override the ones they support.
    /// </summary>
    public abstract class Paintable : IPaintable, IDisposable
    {
		#region protected variables

		protected IWorkspace m_Workspace				= null;
        protected Project    m_project					= null;
        protected string     m_modelID					= null;
        protected int        m_ordinal					= 0;
		
		/// <summary>
		/// Minus one means no layout yet, so the first ComputeVertical or ComputeHorizontal call
		/// with any other ticket recomputes.
		/// </summary>
		protected int        m_verticalTicket			= -1;
		protected int        m_horizontalTicket			= -1;

        /// <summary>
        /// Item rectangle in view pixels; ComputeVertical sets Y and Height, and computeView sets X
        /// and Width.
        /// </summary>
        protected Rectangle  m_bounds					= new Rectangle(0,0,0,0);
		/// <summary>
		/// Hit areas for the left edge, body and right edge bitmaps; this class only reads them and
		/// subclasses set them.
		/// </summary>
		protected Rectangle  m_bitmapLeftEdgeBounds		= new Rectangle(0,0,0,0);
		protected Rectangle  m_bitmapBodyBounds			= new Rectangle(0,0,0,0);
		protected Rectangle  m_bitmapRightEdgeBounds	= new Rectangle(0,0,0,0);
				
		protected bool		 m_smallScale				= false;
		protected bool		 m_isPaintable				= false;
		protected bool		 m_isVisible				= false;
		protected bool		 m_isXAxisMushed			= false;
		protected bool		 m_isYAxisMushed			= false;
		protected bool		 m_hasParent				= false;
		protected bool		 m_isSelected				= false;
		protected bool		 m_isTracking				= false;
		protected bool		 m_isMoving					= false;
		protected bool		 m_isMovingPercentComplete	= false;
		protected bool		 m_isMouseOver				= false;
		protected bool		 m_hasIssue					= false;
		protected bool		 m_isTargetted				= false;
		
		protected bool       mViewSchedule				= true;
		protected bool       mViewEstimates				= false;
		protected bool       mViewActuals				= false;

		/// <summary>
		/// Where the item lies against the view: Left or Right when wholly outside it, Middle when
		/// at least partly shown, and Ether until layout.
		/// </summary>
		protected XAxis		 m_x						= XAxis.Ether;
		protected YAxis		 m_y						= YAxis.Ether;

		protected bool       m_canEditHorizontal		= true;
		protected bool       m_canEditVertical			= true;

		protected bool		 m_isStartWithinViewRange	= false;
		protected bool		 m_isFinishWithinViewRange	= false;

		/// <summary>
		/// Pixel offset of the drawing start from the view start and of the drawing finish from the
		/// view stop, both set by ComputeHorizontal.
		/// </summary>
		protected int		 m_leftOffset				= -1;
		protected int		 m_rightOffset				= -1;
		protected int		 mEstimateX					= 0;
		protected int		 mEstimateXX				= 0;
		protected int		 mActualX					= 0;
		protected int		 mActualXX					= 0;
		#endregion

		#region IPaintable properties

		public IWorkspace Workspace
		{
			get
			{
				return			 m_Workspace; 
			}
			set
			{
				m_Workspace		= value;
			}
		}

		public Project Project
		{
			get
			{
				return			 m_project; 
			}
			set
			{
				m_project		= value;
			}
		}

		public string ID
		{
			get
			{
				// Joins workspace ID, project ID and model ID with slashes, e.g. "w/p/m"; with a
				// null workspace or project the member access throws NullReferenceException.
				return ((IModel)m_Workspace).ID		+ "/" + 
																				m_project.ID	+ "/" + 
																				m_modelID;
			}
		}

		public virtual string ParentID
		{
			get
			{
				return ((IModel)m_Workspace).ID		+ "/" + 
																				m_project.ID;
			} 
		}

		public string ModelID
		{
			get
			{
				return			 m_modelID;
			}
		}

		public virtual string ModelParentID
		{
			get
			{
				return			 m_project.ID;
			}
		}

		public virtual int Ordinal
		{
			get
			{
				return			 m_ordinal; 
			}
			set
			{
				m_ordinal		= value; 
			}
		}

		public int VerticalTicket
		{
			get
			{
				return			 m_verticalTicket;
			}
		}

		public int HorizontalTicket
		{
			get
			{
				return			 m_horizontalTicket;
			}
		}

		public int Left
		{
			get
			{
				return			 m_bounds.Left; 
			}
			set
			{
				m_bounds.X		= value; 
			}
		}
		
		public int Right
		{
			get
			{
				// BASIS 
				return			 m_bounds.Right; 
			}
		}

		public int Top
		{
			get
			{
				return			 m_bounds.Top; 
			}
			set
			{
				m_bounds.Y		= value; 
			}
		}

		public int Bottom
		{
			get
			{
				// BASIS 
				return			 m_bounds.Bottom;
			}
		}

		public int Width
		{
			get
			{
				return			 m_bounds.Width; 
			}
			set
			{
				m_bounds.Width	= value;
			}
		}

		public int Height
		{
			get
			{
				return			 m_bounds.Height; 
			}
			set
			{
				m_bounds.Height	= value; 
			}
		}

		public int MidpointX
		{
			get
			{
				// BASIS 
				int midPointX	= m_bounds.Width / 2;
				// Integer halving rounds down: Left 10 and Width 11 give 10 + 5 = 15.
				return			 m_bounds.Left + midPointX;
			}
		}

		public int MidpointY
		{
			get
			{
				// BASIS 
				int midPointY	= m_bounds.Height / 2;
				// One pixel above the plain midpoint: Top 20 and Height 10 give 20 + 5 - 1 = 24.
				return			 (m_bounds.Top + midPointY - 1);
			}
		}

		public int EstimateX
		{
			get
			{
				return			 mEstimateX;
			}
		}

		public int EstimateXX
		{
			get
			{
				return			 mEstimateXX;
			}
		}

		public int ActualX
		{
			get
			{
				return			 mActualX;
			}
		}

		public int ActualXX
		{
			get
			{
				return			 mActualXX;
			}
		}

		public Rectangle Bounds
		{
			get
			{
				return			 m_bounds;
			}
		}

		public virtual double DurationPercentComplete
		{
			get
			{ 
				return			 0.0; 
			}
		}

		public virtual double WorkPercentComplete
		{
			get
			{ 
				return			 0.0;  
			}
		}

		public virtual bool IsProject
		{
			get
			{ 
				return			 false; 
			}
		}

		public virtual bool IsContainer
		{
			get
			{ 
				return			 false; 
			}
		}

		public virtual bool IsLeaf
		{
			get
			{ 
				return			 false; 
			}
		}

        public virtual bool IsPaintable
        {
            get
            {
                return           m_isPaintable;
            }
            set
            {
                // Can't be Visible if NOT Paintable 
                m_isPaintable = value;
                // Clearing IsPaintable also hides the item, and IsVisible below sets it back when
                // the item is made visible, so through these setters visible always implies
                // paintable.
                if (!m_isPaintable)
                {
                    m_isVisible = false;
                }
            }
        }
		
		public virtual bool IsVisible
		{
			get
			{
				return			 m_isVisible;
			}
			set
			{
				// Has to be Paintable if Visible 
				m_isVisible		= value;
				if (m_isVisible)
				{
					m_isPaintable = true;
				}
			}
		}

		public bool IsXAxisMushed
		{
			get
			{
				// Any position other than Middle (Left, Right or Ether) reads as mushed whatever
				// the stored flag says; the flag only matters for Middle.
				if (m_x != XAxis.Middle)
				{
					return		 true;
				}
				return			 m_isXAxisMushed;
			}
			set
			{
				m_isXAxisMushed	= value;
			}
		}

		public bool IsYAxisMushed
		{
			get
			{
				if (m_y != YAxis.Middle)
				{
					return		 true;
				}
				return			 m_isYAxisMushed;
			}
			set
			{
				m_isYAxisMushed	= value;
			}
		}

		public bool HasParent
		{
			get
			{
				return			 m_hasParent;
			}
		}

		public bool IsStartWithinViewRange
		{
			get
			{
				return			 m_isStartWithinViewRange;
			}
		}

		public bool IsFinishWithinViewRange
		{
			get
			{
				return			 m_isFinishWithinViewRange;
			}
		}

		public int LeftOffset
		{
			get
			{
				return			 m_leftOffset;
			}
		}

		public int RightOffset
		{
			get
			{
				return			 m_rightOffset;
			}
		}

		/// <summary>
		/// True when the item's current horizontal position equals x; the overloads below test the
		/// vertical position and both positions at once.
		/// </summary>
		public bool this[XAxis x]
		{
			get
			{
				return			 (x == m_x);
			}
		}

		public bool this[YAxis y]
		{
			get
			{
				return			 (y == m_y);
			}
		}

		public bool this[XAxis x, YAxis y]
		{
			get
			{
				return			 ((x == m_x) && (y == m_y));
			}
		}

		public XAxis XAxis
		{
			get
			{
				return			 m_x; 
			}
			set
			{
				m_x				= value; 
			}
		}
		
		public YAxis YAxis
		{
			get
			{
				return			 m_y; 
			}
			set
			{
				m_y				= value; 
			}
		}

		#endregion

		#region Paintable Properties

		public virtual string DisplayName
		{
			get
			{
				return			 ""; 
			}

			set
			{
			}
		}

		public virtual string Notes
		{
			get
			{
				return			 ""; 
			}

			set
			{
			}
		}

		public virtual string NotesFirstLineAsText
		{
			get
			{
				return			 ""; 
			}
		}

		public virtual ISODateTime DrawingDateStart
		{
			get
			{
				return			 null;
			}
		}

		public virtual ISODateTime DateStart
		{
			get
			{
				return			 null;
			}
		}

		public virtual ISODateTime DrawingDateFinish
		{
			get
			{
				return			 null;
			}
		}

		public virtual ISODateTime DateFinish
		{
			get
			{
				return			 null;
			}
		}

		public virtual Duration Duration
		{
			get
			{
				return			 new Duration();
			}
		}

		public virtual Duration Work
		{
			get
			{
				return			 new Duration();
			}
		}

		public virtual TimeTable TimeTable
		{
			get 
			{ 
				// Forwards to the project's timetable, so it needs a non-null Project.
				return			 Project.TimeTable; 
			} 
		}

		public virtual ISODateTime DrawingDateCompletedTo
		{
			get
			{
				return			 null;
			}
		}

		public virtual ISODateTime DateCompletedTo
		{
			get
			{
				return			 null;
			}
		}

		public virtual Bitmap BitmapLeftEdge
		{
			get
			{
				return			 null; 
			}
		}

		public Rectangle BitmapLeftEdgeBounds
		{
			get
			{
				return			 m_bitmapLeftEdgeBounds; 
			}
		}

		public virtual Bitmap BitmapBody
		{
			get
			{
				return			 null;
			}
		}

		public Rectangle BitmapBodyBounds
		{
			get
			{
				return			 m_bitmapBodyBounds; 
			}
		}

		public virtual Bitmap BitmapRightEdge
		{
			get
			{
				return			 null; 
			}
		}

		public Rectangle BitmapRightEdgeBounds
		{
			get
			{
				return			 m_bitmapRightEdgeBounds; 
			}
		}

		public virtual Bitmap BitmapLeftArrow
		{
			get
			{
				return			 null;
			}
		}

		public virtual Bitmap BitmapRightArrow
		{
			get
			{
				return			 null;
			}
		}

		public virtual int FillPercentCompleteTop
		{
			get
			{
				return			 0;
			}

		}

		public virtual int FillPercentCompleteHeight
		{
			get
			{
				return			 0;
			}

		}

		public bool IsSelected
		{
			get
			{
				return m_isSelected;
			}
			set
			{
				m_isSelected = value;
			}
		}

		public bool IsTracking
		{
			get
			{
				return m_isTracking;
			}
			set
			{
				m_isTracking = value;
			}
		}

		public bool IsMoving
		{
			get
			{
				return m_isMoving;
			}
			set
			{
				m_isMoving = value;
			}
		}

		public bool IsMovingPercentComplete
		{
			get
			{
				return m_isMovingPercentComplete;
			}
			set
			{
				m_isMovingPercentComplete = value;
			}
		}

		public bool IsMouseOver
		{
			get
			{
				return			 m_isMouseOver; 
			}
			set
			{
				m_isMouseOver	= value;
			}
		}

		public virtual bool IsTargetted
		{
			get
			{
				return			 m_isTargetted; 
			}
			set
			{
				m_isTargetted	= value;
			}
		}

		public bool ViewSchedule
		{
			get
			{
				return			 mViewSchedule; 
			}
			set
			{
				mViewSchedule	= value;
			}
		}

		public bool ViewEstimates
		{
			get
			{
				return			 mViewEstimates; 
			}
			set
			{
				mViewEstimates	= value;
			}
		}

		public bool ViewActuals
		{
			get
			{
				return			 mViewActuals; 
			}
			set
			{
				mViewActuals	= value;
			}
		}

		public virtual bool CanEdit
		{
			get
			{
				return			 false;
			}
		}

		public virtual bool CanChangeDuration
		{
			get
			{
				return			 false;
			}
		}

		public virtual bool CanChangePosition
		{
			get
			{
				return			 false;
			}
		}

		public virtual bool CanChangePercentComplete
		{
			get
			{
				return			 false;
			}
		}

		public virtual bool HasIssue
		{
			get
			{
				return			 m_hasIssue; 
			}
			set
			{
				m_hasIssue		= value;
			}
		}

		public virtual bool AllocationIssue
		{
			get
			{
				return			 false; 
			}

			set { }
		}

		public virtual bool CanEditHorizontal
		{
			get
			{
				return			 m_canEditHorizontal; 
			}
			set
			{
				m_canEditHorizontal = value;
			}
		}

		public virtual bool CanEditVertical
		{
			get
			{
				return			 m_canEditVertical; 
			}
			set
			{
				m_canEditVertical = value;
			}
		}

		public virtual int IndentLevel
		{
			get
			{
				return			 0;
			}
		}

		#endregion
		
		#region Constructor

		/// <summary>
		/// Stores the identity parts that ID and ParentID join; no bounds are set until the Compute
		/// methods run.
		/// </summary>
		public Paintable(IWorkspace Workspace, Project project, string modelID)
		{
			m_Workspace  = Workspace;
			m_project    = project;
			m_modelID    = modelID;
		}

		#endregion

		#region IDisposable Members

		/// <summary>
		/// The number of paintables that share this one's model: a shallow copy shares the model
		/// instance, so only the last of them to be disposed disposes it.
		/// </summary>
		private int[] m_modelRefs = new int[] { 1 };

		protected void ShareModelWith(Paintable copy)
		{
			// The copy drops its own counter and points at this one's array, so both paintables
			// increment and decrement the same count.
			copy.m_modelRefs = m_modelRefs;
			m_modelRefs[0]++;
		}

		/// <summary>
		/// Counts this paintable out of its model's sharers; true when it was the last one.
		/// </summary>
		protected bool ReleaseModel()
		{
			// Prefix decrement on the shared slot: with two sharers, the first call leaves 1 and
			// returns false, and the second leaves 0 and returns true.
			return --m_modelRefs[0] == 0;
		}

		/// <summary>
		/// Drops the references to workspace, project and model ID; subclasses override this to
		/// release their own resources.
		/// </summary>
		protected virtual void Dispose( bool isDisposing )
		{
			m_Workspace  = null;
			m_project    = null;
			m_modelID    = null;
		}

		#endregion
		
		#region IDisposable Members

		public void Dispose()
		{
			// Do not change this code.  Put cleanup code in Dispose( bool isDisposing ) above.
			Dispose( true );
		}

		#endregion

		#region Object Methods

		public virtual bool Hit(int x, int y)
		{
			// BASIS 
			if (m_y != YAxis.Middle)
			{
				return			 false;
			}

			// BASIS 
			if (y <= Top)
			{
				return			 false;
			}
			if (y >= Bottom)
			{
				return			 false;
			}
			// An item wholly left of the view is drawn as an arrow starting 5 pixels in, so the
			// hit band is x from 5 to 5 plus the arrow width; the base BitmapLeftArrow is null, so
			// this branch needs a subclass that supplies one.
			if (m_x == XAxis.Left)
			{
				// Assume a mushed in triangle
				if (x < 5)
				{
					return		 false;
				}
				if (x > 5 + this.BitmapLeftArrow.Width)
				{
					return		 false;
				}
				return			 true;
			}
			else if (m_x == XAxis.Right)
			{
				// Assume a mushed in triangle
				if (x > Right - 5)
				{
					return		 false;
				}
				// For an item wholly right of the view, computeRight leaves Right equal to the
				// view width; with 800 pixels and an 8-pixel arrow, hits run from x 779 to 795.
				if (x < Right - (13 + this.BitmapRightArrow.Width))
				{
					return		 false;
				}
				return			 true;
			}
			else if (m_bitmapLeftEdgeBounds.Contains(x,  y))
			{
				return			 true;
			}
			else if (m_bitmapBodyBounds.Contains(x,  y))
			{
				return			 true;
			}
			else if (m_bitmapRightEdgeBounds.Contains(x,  y))
			{
				return			 true;
			}
			return				 false;
		}

		public virtual bool HitDateFinish(int x, int y)
		{
			// Unlike Hit, Top and Bottom count as inside here and the row position is not checked;
			// a finish edge that is out of view range can't be grabbed.
			if (y < Top)
			{
				return			 false;
			}
			if (y > Bottom)
			{
				return			 false;
			}
			if (!m_isFinishWithinViewRange)
			{
				return			 false;
			}
			if (!m_bitmapRightEdgeBounds.Contains(x,  y))
			{
				return			 false;
			}
			return				 true;
		}

		public virtual bool HitDateStart(int x, int y)
		{
			if (y < Top)
			{
				return			 false;
			}
			if (y > Bottom)
			{
				return			 false;
			}
			// Mirrors HitDateFinish, using the start flag and the left edge rectangle.
			if (!m_isStartWithinViewRange)
			{
				return			 false;
			}
			if (!m_bitmapLeftEdgeBounds.Contains(x,  y))
			{
				return			 false;
			}
			return				 true;
		}

		public virtual bool HitPercentComplete(int x, int y)
		{
			return				 false; 
		}

		public virtual void InitializeMovement()
		{
		}

		public virtual void FinalizeMovement()
		{
		}

		public virtual void CancelMovement()
		{
		}

		public virtual void ChangeStartDate(int seconds)
		{
		}

		public virtual void ChangeFinishDate(int seconds)
		{
		}

		public virtual void ChangeStartAndFinishDates(int seconds)
		{
		}

		public virtual void ChangePercentComplete(int minutes)
		{ 
		}

		public virtual void ComputeVertical(
			int vTicket,
			int minutesPerPixel,
			int top,
			int height)
		{
			// Recomputes only when the caller hands in a new ticket, so repeated paints with the
			// same ticket keep the cached Y and Height.
			if (m_verticalTicket!= vTicket)
			{
				m_bounds.Y		= top;
				m_bounds.Height	= height;
				m_verticalTicket = vTicket;
			}
		}

		public virtual void ComputeHorizontal(
			int hTicket,
			int minutesPerPixel,
			ISODateTime startView,
			ISODateTime stopView,
			int minutesInView)
		{
			if (m_horizontalTicket != hTicket)
			{
				// Under 30 minutes per pixel counts as small scale, and the estimate and actual
				// positions are reset to 0 before each layout.
				m_smallScale	= (minutesPerPixel < 30);
				mEstimateX		= 0;
				mEstimateXX		= 0;
				mActualX		= 0;
				mActualXX		= 0;

				// Depends on subclasses overriding DrawingDateStart and DrawingDateFinish, which
				// are null here; date differences are divided by 60 to get minutes, and a zero
				// minutesPerPixel throws DivideByZeroException.
				int minutesInTask = ((DrawingDateFinish - DrawingDateStart)/ 60);
				int startDelta = DrawingDateStart - startView;
				int stopDelta = DrawingDateFinish - stopView;

				m_leftOffset	= startDelta / 60 / minutesPerPixel;
				m_rightOffset	= stopDelta / 60 / minutesPerPixel;

				// Integer division truncates toward zero, so an item starting before the view is
				// pushed one more pixel left and one ending after it one more pixel right: at 10
				// minutes per pixel, a start 900 seconds early gives -15/10 = -1, then -2.
				if (startDelta < 0)
				{
					--m_leftOffset;
				}
				if (stopDelta > 0)
				{
					++m_rightOffset;
				}

				computeView(minutesPerPixel, minutesInView,	minutesInTask);
				// Recorded last, so a ticket is only stored once the offsets and bounds are
				// complete.
				m_horizontalTicket = hTicket;
			}
		}

		public virtual void ComputeDimensions(
			int vTicket,
			int hTicket,
			int minutesPerPixel,
			ISODateTime startView,
			ISODateTime stopView,
			int minutesInView,
			int top,
			int height)
		{
			// Vertical layout runs first; the two are independent, and each is guarded by its own
			// ticket.
			ComputeVertical(vTicket, minutesPerPixel, top, height);
			ComputeHorizontal(hTicket, minutesPerPixel, startView, stopView, minutesInView);			
		}

		protected virtual void computeLeft()
		{
			// Wholly before the view: collapses to zero width at x 0 and marks both ends as out of
			// range.
			m_isStartWithinViewRange = false;
			m_isFinishWithinViewRange = false;
			m_bounds.X = 0;
			m_bounds.Width = 0;
			m_x = XAxis.Left;
		}

		protected virtual void computeRight(int pixelsInView)
		{
			// Wholly after the view: zero width at the view's right edge, where Hit places the
			// right arrow.
			m_isStartWithinViewRange = false;
			m_isFinishWithinViewRange = false;
			m_bounds.X = pixelsInView;
			m_bounds.Width = 0;
			m_x = XAxis.Right;
		}

		protected void computeView(
			int minutesPerPixel,
			int minutesInView,
			int minutesInTask)
		{
			// Converts view and task lengths to pixels separately, each truncated; e.g. 6000
			// minutes at 10 minutes per pixel is 600 pixels.
			int pixelsInView = minutesInView / minutesPerPixel;
			int pixelsInTask = minutesInTask / minutesPerPixel;

			m_bounds.X = m_leftOffset;
			m_bounds.Width = pixelsInTask;

			// Ends at or before pixel 0, so nothing is visible and the item goes left.
			if (m_bounds.X + m_bounds.Width <= 0)
			{
				computeLeft();
				return;
			}
			// Starts at or past the last view pixel, so the item goes right.
			if (m_bounds.X >= pixelsInView)
			{
				computeRight(pixelsInView);
				return;
			}

			m_x = XAxis.Middle;
			// Partly visible: clips the part before the view, e.g. offset -5 and task width 20
			// give X 0 and Width 15 with the start off screen.
			if (m_leftOffset < 0)
			{
				m_isStartWithinViewRange = false;
				m_bounds.Width += m_leftOffset;
				m_bounds.X = 0;
			}
			else
			{
				m_isStartWithinViewRange = true;
			}
			// Clips the part past the view stop by the right offset; continuing the example, a
			// right offset of 3 leaves Width 12.
			if (m_rightOffset > 0)
			{
				m_isFinishWithinViewRange = false;
				m_bounds.Width -= m_rightOffset;
			}
			else
			{
				m_isFinishWithinViewRange = true;
			}
		}

		protected void emptyRectangle(ref Rectangle r)
		{
			// Collapses r to an empty rectangle at the origin.
			r.X			 = 0;
			r.Y			 = 0;
			r.Width		 = 0;
			r.Height	 = 0;
		}

		protected void emptyLeftHorizRectangle(ref Rectangle r)
		{
			// This helper and the three after it collapse r to zero width or height at one edge of
			// this item's bounds and leave the other axis alone; they read the current bounds, so
			// call them after layout.
			r.X			 = Left;
			r.Width		 = 0;
		}

		protected void emptyRightHorizRectangle(ref Rectangle r)
		{
			r.X			 = Right;
			r.Width		 = 0;
		}

		protected void emptyTopVertRectangle(ref Rectangle r)
		{
			r.Y			 = Top;
			r.Height	 = 0;
		}

		protected void emptyBottomVertRectangle(ref Rectangle r)
		{
			r.Y			 = Bottom;
			r.Height	 = 0;
		}

		public virtual RecordSet ToRecordSet(bool includeChildren)
		{
			// The base returns null for both ToRecordSet and ShallowCopy; subclasses that support
			// export or copying override them.
			return			 null;
		}

		public virtual IPaintable ShallowCopy()
		{
			return			 null;
		}
		#endregion
	}
}
