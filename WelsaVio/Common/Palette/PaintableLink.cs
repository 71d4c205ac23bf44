/*
 * Draws a dependency link between two task paintables as a polyline with an up or down arrow.
 * ComputeDimensions runs the steps in order. ComputeEndpoints first rejects links it cannot draw,
 * pins any endpoint lying above or below the container to the container's edge, and recomputes
 * both endpoints' bounds. ComputeLines then fills m_path from those bounds according to the link
 * subtype, and ComputeArrow picks the arrow bitmaps. The static constructor loads the link and
 * arrow bitmaps once, and every instance shares them. The Link model can be shared with copies
 * made by ShallowCopy, so setters that write to it affect those copies as well.
 */
using System;
using System.IO;
using System.Drawing;
using System.Reflection;

using FenvoVan;

using MelmeVex;
using MinoNor;
using GaldaBex;
using IxlaRen;
using DorveNex;
using SymeRix;

using static WelsaVio.Common.Constants.Painting;

namespace WelsaVio.Common.Palette
{
	public class PaintableLink : Paintable
	{
		//=======================================================================
		#region Constants

		private static Bitmap s_linkBMP;
		/// <summary>
		/// Arrow bitmaps shared by every instance; each instance's m_arrowBMP and m_arrowHoverBMP
		/// point at one of these, which lets ArrowY find the direction by comparing references.
		/// </summary>
		private static Bitmap s_upArrowBMP;
		private static Bitmap s_downArrowBMP;
		private static Bitmap s_upArrowHoverBMP;
		private static Bitmap s_downArrowHoverBMP;
		/// <summary>
		/// Arrow sizes are read from the up-arrow bitmap only and are then used for every arrow
		/// variant.
		/// </summary>
		private static int s_arrowBMPHeight;
		private static int s_arrowBMPWidth;
		/// <summary>
		/// Half sizes use integer division, so a 9-pixel-wide arrow gives a half width of 4.
		/// </summary>
		private static int s_arrowBMPHalfWidth;
		private static int s_arrowBMPHalfHeight;

		#endregion Constants
		//=======================================================================
		#region Fields

		private Link m_link;
		/// <summary>
		/// Source and sink are not set by the constructor; they stay null until assigned through
		/// Source and Sink, and ComputeEndpoints returns early while either one is null.
		/// </summary>
		private IPaintable m_source;
		private IPaintable m_sink;
		/// <summary>
		/// Set only by ComputeArrow; it is null until then, and also when the source is not in the
		/// middle of the view on both axes.
		/// </summary>
		private Bitmap m_arrowBMP;
		private Bitmap m_arrowHoverBMP;
		/// <summary>
		/// Allocated by ComputeLinkPath with 3 points for FF and FS or 4 points for SF and SS, and
		/// filled by the matching compute method.
		/// </summary>
		private Point[] m_path;

		#endregion Fields
		//=======================================================================
		#region Constructor

		static PaintableLink()
		{
			// Runs once, before the type is first used. If a resource name does not match,
			// GetManifestResourceStream returns null, Image.FromStream throws, and the type fails
			// to initialize.
			Assembly assembly = Assembly.GetExecutingAssembly();
			Stream stream = assembly.GetManifestResourceStream("WelsaVio.Common.Resources.ChainLink.bmp");
			s_linkBMP = Image.FromStream(stream) as Bitmap;
			// The chain-link bitmap uses white as its transparency key, while the arrow bitmaps
			// below use magenta.
			s_linkBMP.MakeTransparent(Color.White);

			stream = assembly.GetManifestResourceStream("WelsaVio.Common.Resources.UpArrow.bmp");
			s_upArrowBMP = Image.FromStream(stream) as Bitmap;
			s_upArrowBMP.MakeTransparent(Color.Magenta);

			stream = assembly.GetManifestResourceStream("WelsaVio.Common.Resources.DownArrow.bmp");
			s_downArrowBMP = Image.FromStream(stream) as Bitmap;
			s_downArrowBMP.MakeTransparent(Color.Magenta);

			stream = assembly.GetManifestResourceStream("WelsaVio.Common.Resources.UpArrowHover.bmp");
			s_upArrowHoverBMP = Image.FromStream(stream) as Bitmap;
			s_upArrowHoverBMP.MakeTransparent(Color.Magenta);

			stream = assembly.GetManifestResourceStream("WelsaVio.Common.Resources.DownArrowHover.bmp");
			s_downArrowHoverBMP = Image.FromStream(stream) as Bitmap;
			s_downArrowHoverBMP.MakeTransparent(Color.Magenta);

			// These sizes are cached here so that ArrowX, ArrowY, ArrowWidth and ArrowHeight need
			// no bitmap access.
			s_arrowBMPWidth = s_upArrowBMP.Width;
			s_arrowBMPHeight = s_upArrowBMP.Height;
			s_arrowBMPHalfWidth = s_upArrowBMP.Width / 2;
			s_arrowBMPHalfHeight = s_upArrowBMP.Height / 2;
		}

		#endregion Constructor

		//=======================================================================
		#region BitmapBody

		/// <summary>
		/// Property used only by ZoomValues class to help compute required cell sizes
		/// </summary>
		public override Bitmap BitmapBody
		{
			get { return s_linkBMP; }
		}

		public Bitmap Arrow
		{
			get
			{
				// m_isMouseOver comes from the base class; the hover pair is assigned together
				// with the normal pair in ComputeArrow.
				if (!m_isMouseOver)
				{
					return m_arrowBMP;
				}
				else
				{
					return m_arrowHoverBMP;
				}
			}
		}

		public int ArrowX
		{
			get
			{
				// For FS and SS the arrow is centred on the source's left edge: with Left=100 and
				// a half width of 4, x is 96. The cast throws if the source is not a
				// PaintableTask.
				if (this.SubType == Link.SubTypes.FinishToStart || this.SubType == Link.SubTypes.StartToStart)
				{
					if (!((PaintableTask)m_source).IsMilestone)
					{
						return m_source.BitmapBodyBounds.Left - s_arrowBMPHalfWidth;
					}
					else
					{
						// For milestones the arrow is shifted right of Left instead: with Left=100
						// and a half width of 4, x is 102.
						return m_source.BitmapBodyBounds.Left + s_arrowBMPHalfWidth - 2;
					}
				}
				else if (this.SubType == Link.SubTypes.FinishToFinish || this.SubType == Link.SubTypes.StartToFinish)
				{
					if (!((PaintableTask)m_source).IsMilestone)
					{
						// FF and SF centre the arrow on the source's right edge for
						// non-milestones.
						return m_source.BitmapBodyBounds.Right - s_arrowBMPHalfWidth;
					}
					else
					{
						return m_source.BitmapBodyBounds.Left + s_arrowBMPHalfWidth - 2;
					}
				}
				else
				{
					// Other subtypes give no arrow position.
					return 0;
				}
			}
		}

		public int ArrowY
		{
			get
			{
				if (this.SubType == Link.SubTypes.FinishToStart || this.SubType == Link.SubTypes.StartToStart)
				{
					// The arrow is compared by reference with the static bitmaps. An up arrow sits
					// directly below the source body, and a down arrow sits directly above it, so
					// its bottom touches the body's Top.
					if (m_arrowBMP == s_upArrowBMP)
					{
						return m_source.BitmapBodyBounds.Bottom;
					}
					else if (m_arrowBMP == s_downArrowBMP)
					{
						return m_source.BitmapBodyBounds.Top - s_arrowBMPHeight;
					}
				}
				else if (this.SubType == Link.SubTypes.FinishToFinish || this.SubType == Link.SubTypes.StartToFinish)
				{
					if (m_arrowBMP == s_upArrowBMP)
					{
						return m_source.BitmapBodyBounds.Bottom;
					}
					else if (m_arrowBMP == s_downArrowBMP)
					{
						return m_source.BitmapBodyBounds.Top - s_arrowBMPHeight;
					}
				}

				// This is reached when m_arrowBMP is null or the subtype is not one of the four
				// handled ones.
				return 0;
			}
		}

		public int ArrowWidth
		{
			get
			{
				return s_arrowBMPWidth;
			}
		}

		public int ArrowHeight
		{
			get
			{
				return s_arrowBMPHeight;
			}
		}

		#endregion BitmapBody
		//=======================================================================
		#region Model

		/// <summary>
		/// Get/set base model - We also have to maintain data property name.
		/// </summary>
		public Link Link
		{
			get { return m_link; }
			// Assigning a non-null link updates the model ID and reallocates m_path to the new
			// subtype's point count; the coordinates stay zero until ComputeLines runs. Assigning
			// null clears only the model ID.
			set
			{
				m_link = value;
				if (m_link != null)
				{
					m_modelID = m_link.ID;
					ComputeLinkPath(m_link.SubType);
				}
				else
				{
					m_modelID = null;
				}
			}
		}

		public string SourceID
		{
			// Builds a slash-joined path made of the workspace ID, the project ID and the model's
			// source ID; it needs a link to be set.
			get { return m_Workspace.ID + '/' + m_project.ID + '/' + m_link.SourceID; }
		}

		/// <summary>
		/// Get model sink id 
		/// </summary>
		public string SinkID
		{
			get { return m_Workspace.ID + '/' + m_project.ID + '/' + m_link.SinkID; }
		}

		public Duration Lag
		{
			get { return m_link.Lag; }
		}

		#endregion Model
		//=======================================================================
		#region DateTimes

        /// <summary>
        /// Get paint start date time from pertinent displayed items 
        /// (used when rearranging order)
        /// </summary>
        public override ISODateTime DateStart
        {
            // The link's paint span runs from the sink's start to the source's finish, so both
            // endpoints must be assigned before these getters are read.
            get { return Sink.DateStart; }
        }

        /// <summary>
        /// Get paint finish date time from pertinent displayed items 
        /// (used when rearranging order)
        /// </summary>
        public override ISODateTime DateFinish
        {
            get { return Source.DateFinish; }
        }

		#endregion DateTimes
		//=======================================================================
		#region Path

		public Point[] Path
		{
			get { return m_path; }
		}

		#endregion Path
		//=======================================================================
		#region Issue

		public override bool HasIssue
		{
			get 
			{ 
				// m_hasIssue is set locally, for example by CanLinkTasks; the model's own issue
				// state is checked as well.
				if (m_hasIssue)
				{
					return true;
				}

				// Because the model is still consulted, HasIssue reads true after it is set to
				// false whenever m_link still reports an issue.
				return m_link.HasIssue;
			}

			set
			{
				if (!value)
				{
					// Clear possible cycle issue...
					m_link.ClearCycleIssue();
				}

				// Setting true touches only the local flag and leaves the model unchanged.
				m_hasIssue = value;
			}
		}

		#endregion Issue
		//=======================================================================
		#region paging

		private bool isSinkEndpointWithinViewRange
		{
			get
			{
				// ss or sf use start endpoint
				if (m_link.SubType == Link.SubTypes.StartToStart ||
					m_link.SubType == Link.SubTypes.StartToFinish)
				{
					// Each subtype group checks one end of the sink; any other subtype counts as
					// out of range.
					return m_sink.IsStartWithinViewRange;
				}

				// ff or fs use finish endpoint
				if (m_link.SubType == Link.SubTypes.FinishToFinish ||
					m_link.SubType == Link.SubTypes.FinishToStart)
				{
					return m_sink.IsFinishWithinViewRange;
				}

				return false;
			}
		}

		public bool IsSinkEndpointVisible
		{
			// Both conditions must hold: the sink row is visible, and the end of it that the link
			// uses lies in the view range.
			get { return m_sink.IsVisible && isSinkEndpointWithinViewRange; }
		}

		private bool isSourceEndpointWithinViewRange
		{
			get
			{
				// fs or ss use start endpoint
				if (m_link.SubType == Link.SubTypes.FinishToStart ||
					m_link.SubType == Link.SubTypes.StartToStart)
				{
					return m_source.IsStartWithinViewRange;
				}

				if (m_link.SubType == Link.SubTypes.StartToFinish ||
					m_link.SubType == Link.SubTypes.FinishToFinish)
				{
					return m_source.IsFinishWithinViewRange;
				}

				return false;
			}
		}

		public bool IsSourceEndpointVisible
		{
			// Mirrors IsSinkEndpointVisible for the source, choosing the start or finish end by
			// subtype.
			get { return m_source.IsVisible && isSourceEndpointWithinViewRange; }
		}

		public bool HasEndpoint(string id)
		{
			// Compares the given ID with both endpoints' IDs, so Source and Sink must both be
			// assigned.
			return m_source.ID == id || m_sink.ID == id;
		}

		#endregion paging
		//=======================================================================
		#region Source and Sink IPaintable tasks

		/// <summary>
		/// Get/set source 
		/// </summary>
		public IPaintable Source
		{
			get { return m_source; }
			// Assigning an endpoint does not recompute the path; the new endpoint is used on the
			// next ComputeDimensions call.
			set { m_source = value; }
		}

		/// <summary>
		/// Get/Set Sink 
		/// </summary>
		public IPaintable Sink
		{
			get { return m_sink; }
			set { m_sink = value; }
		}

		#endregion Source and Sink IPaintable tasks
		//=======================================================================
		#region Basic members

		/// <summary>
		/// Get/Set link type
		/// </summary>
		public Link.Types Type
		{
			get { return m_link.Type; }
			// Writes directly to the model, so every copy sharing this Link sees the change.
			set { m_link.Type = value; }
		}

		/// <summary>
		/// Get/Set link type
		/// </summary>
		public Link.SubTypes SubType
		{
			get { return m_link.SubType; }

			set
			{
				// Reallocates m_path, because SF and SS need 4 points while FF and FS need 3.
				m_link.SubType = value;
				ComputeLinkPath(m_link.SubType);
			}
		}

		public string DisplayLag
		{
			get { return m_link.Lag.ToDisplayString(); }
		}

		/// <summary>
		/// Get lag string for use in LagDialog
		/// </summary>
		public string DisplayLead
		{
			get { return m_link.Lag.ToDisplayString(); }
		}

		public string DisplayDurationUnits
		{
			// The DisplayFormat enum value is used as an array index, so its numeric order must
			// match the order of the abbreviation array.
			get { return ProjectConfiguration.DurationUnitAbbreviations[(int)m_link.Lag.DisplayFormat]; }
		}

		#endregion Basic members
		//=======================================================================
		#region Disposal

		protected override void Dispose(bool isDisposing)
		{
			// ShallowCopy hands the same Link instance to the copy, so the link model is disposed
			// only by the last paintable that shares it.
			if (ReleaseModel())
			{
				m_link.Dispose();
			}

			// References are cleared whether or not the model was disposed. The source and sink
			// paintables are only dereferenced here, not disposed, and the static bitmaps remain
			// alive.
			m_link = null;
			m_source = null;
			m_sink = null;
			m_arrowBMP = null;
			m_arrowHoverBMP = null;
			m_path = null;

			base.Dispose(isDisposing);
		}

		#endregion Disposal
		//=======================================================================
		#region Construction

		public PaintableLink(IWorkspace Workspace, Project project, Link link)
			: base(Workspace, project, link.ID)
		{
			// The path is sized from the subtype at once; source and sink remain null. A null link
			// throws while link.ID is read for the base call.
			m_link = link;
			ComputeLinkPath(link.SubType);
		}

		#endregion Construction
		//=======================================================================
		#region More methods

		public void ComputeLinkPath(Link.SubTypes subType)
		{
			// sink.midpoint            [0]                      
			//        ||                  |
			// [1]=== "                    | 
			//                             |
			//                            [2]=== source.midpoint

			// ff
			if (subType == Link.SubTypes.FinishToFinish) 
			{
				// Point is a struct, so the new array holds (0,0) points until the compute method
				// for this subtype fills it. Any unlisted subtype leaves m_path unchanged.
				m_path = new Point[3];
				return;
			}

			// fs
			// [0]=== source.midpoint
			//        ||
			//        ""=== [1]
			//                 |  
			//                 |       
			// sink.midpoint   "===== [2]
			if (subType == Link.SubTypes.FinishToStart)
			{
				m_path = new Point[3];
				return;
			}

			// sf
			//        sink.midpoint  "=========="
			//        ||                        |
			//        ""=== [1]                 |
			//                |                 |
			// [0]=== [2]     |                [3]=== source.midpoint
			if (subType == Link.SubTypes.StartToFinish) 
			{
				m_path = new Point[4];
				return;
			}

			// ss
			//        sink.midpoint  "==========[3]=== source.midpoint
			//        ||              |
			//        ""=== [1]       |
			//                |       |
			// [0]=== [2]     "========
			if (subType == Link.SubTypes.StartToStart)  // ss
			{
				m_path = new Point[4];
				return;
			}
		}

		public bool CanLinkTasks()
		{
			// The issue flag is reset first, and every rejection below sets it again, so after
			// each call HasIssue reflects the latest check.
			bool canLink = false;
			m_hasIssue = false;

            // Both endpoints must be PaintableTask rows that are not project rows and not the same
            // object before the model is asked.
            if (!(m_sink is PaintableTask) || !(m_source is PaintableTask))
            {
                m_hasIssue = true;
                return false;
            }
            else
            {
                if (m_source.IsProject || m_sink.IsProject)
                {
                    m_hasIssue = true;
                    return false;
                }

                else if (m_source == m_sink)
                {
                    m_hasIssue = true;
                    return false;
                }
            }

            // The sink task is passed first and the source task second, with the type and subtype
            // as ints and no duration change requested.
            Task t = ((PaintableTask)m_sink).Task;
            Task f = ((PaintableTask)m_source).Task;

			canLink = m_link.CanLink(t, f, (int)this.Type, (int)this.SubType, LinkableDurationChangeFlags.NoChange);

			if (!canLink)
			{
				m_hasIssue = true;
			}

			return canLink;    
		}

		#endregion More methods

		//=======================================================================
		#region Compute Lines
		/// <summary>
		/// Compute endpoint paint dimensions of source and sink.
		/// </summary>
		public void ComputeEndpoints(int vTicket, 
									int hTicket, 
									int minutesPerPixel, 
									ISODateTime startView, 
									ISODateTime stopView, 
									int minutesInView, 
									int top, 
									int height)
		{
			// Both flags are cleared up front, so any early return leaves the link neither
			// paintable nor visible.
			m_isPaintable = false;
			m_isVisible = false;

			// We may be recomputing paint dimensions.  
			if (m_sink == null || m_source == null)
			{
				return;
			}

			// make sure both tasks are paintable (no links to ungrouped resources)
			if (!m_sink.IsPaintable || !m_source.IsPaintable)
			{
				 return;
			}

			// unspecified implies bad DateStart or DateFinish
			if (m_sink.YAxis == YAxis.Ether)
			{
				return;
			}

			// unspecified implies bad DateStart or DateFinish
			if (m_source.YAxis == YAxis.Ether)
			{
				return;
			}

			// When both endpoints lie off the same side of the view, there is nothing to draw. One
			// endpoint off to the left and the other off to the right still gets drawn.
			if (m_sink.XAxis == m_source.XAxis)
			{
				if (m_sink.XAxis == XAxis.Left)
				{
					// tasks are off to the left, might be outside paint range
					// or at least not paintable
					return;
				}
				if (m_sink.XAxis == XAxis.Right)
				{
					// tasks are off to the right, might be outside paint range
					// or at least not paintable
					return;
				}
			}

			// The same rule applies vertically: both endpoints above or both below the container
			// means an early return.
			if (m_sink.YAxis == m_source.YAxis)
			{
				// tasks are above, might be outside paint range
				// or at least not paintable
				if (m_sink.YAxis == YAxis.Top)
				{
					return;
				}

				// tasks are below, might be outside paint range
				// or at least not paintable
				if (m_sink.YAxis == YAxis.Bottom)
				{
					return;
				}
			}
			    
			// At this point the link counts as paintable, but it only becomes visible once the
			// endpoint dimensions have been computed below.
			m_isPaintable = true;

			// mush the vertical coords to the top or bottom of the container
			if (m_sink[YAxis.Top])
			{
				// An endpoint above the container is pinned to its top edge with zero height, and
				// one below is pinned to the bottom edge; with top=40 and height=200 that is
				// Top=240.
				m_sink.Top = top;
				m_sink.Height = 0;

			}
			else if (m_sink[YAxis.Bottom])
			{
				m_sink.Top = top + height;
				m_sink.Height = 0;
			}

			// mush the vertical coords to the top or bottom of the container
			if (m_source[YAxis.Top])
			{
				m_source.Top = top;
				m_source.Height = 0;
			}
			else if (m_source[YAxis.Bottom])
			{
				m_source.Top = top + height;
				m_source.Height = 0;
			}

			// We have to compute the t and w of the pertinent bitmaps too.
			m_sink.ComputeDimensions(vTicket, hTicket, minutesPerPixel, startView, stopView, minutesInView, m_sink.Top, m_sink.Height);
			m_source.ComputeDimensions(vTicket, hTicket, minutesPerPixel, startView, stopView, minutesInView, m_source.Top, m_source.Height);

			m_isVisible = true;
		}

		public override void ComputeDimensions(int vTicket, 
											   int hTicket, 
											   int minutesPerPixel,
											   ISODateTime startView, 
											   ISODateTime stopView, 
											   int minutesInView, 
											   int top, 
											   int height)
		{
			// The order matters: ComputeLines and ComputeArrow read the endpoint bounds that
			// ComputeEndpoints has just produced.
			this.ComputeEndpoints(vTicket, 
								  hTicket, 
				                  minutesPerPixel, 
				                  startView, 
				                  stopView, 
				                  minutesInView, 
				                  top, 
				                  height);

			if (m_isVisible)
			{
				this.ComputeLines(vTicket, 
								  hTicket, 
								  minutesPerPixel, 
								  startView, 
								  stopView, 
								  top, 
								  top + height);

				// The bottom edge is passed as top + height, which is the same value endpoints
				// below the container were pinned to.
				this.ComputeArrow(top, top + height);
			}
		}

		private void computeFF(int top, int bottom)
		{
			// Reallocates the array if it does not have the size FF needs; the points are then
			// filled here.
			if (m_path.Length != 3)
			{
				ComputeLinkPath(m_link.SubType);
			}

			// A zero-duration endpoint is anchored at its midpoint X instead of at a bar edge.
			bool sd = m_sink.Duration.IsZero;
			bool fd = m_source.Duration.IsZero;

			m_path[0].Y = m_sink.MidpointY;

			// When the sink is pinned to a container edge, point 0 takes the source's X. It then
			// matches point 1, so the first segment has zero length and the line starts directly
			// above or below the source.
			if (m_sink.IsYAxisMushed)
			{
				m_path[0].X = (fd) ? m_source.MidpointX : m_source.BitmapBodyBounds.Right;
			}
			else
			{
				m_path[0].X = (sd) ? m_sink.MidpointX : m_sink.BitmapBodyBounds.Right;
			}

			m_path[1].X = (fd) ? m_source.MidpointX : m_source.BitmapBodyBounds.Right;
			m_path[1].Y = m_sink.MidpointY;

			if (m_source.IsFinishWithinViewRange)
			{
				m_path[2].X = (fd) ? m_source.MidpointX : m_source.BitmapBodyBounds.Right;

				// A sink in an earlier row than the source means the line enters the source body
				// from the top; otherwise it enters from the bottom.
				if (m_sink.Ordinal < m_source.Ordinal)
				{
					m_path[2].Y = m_source.BitmapBodyBounds.Top;
				}
				else
				{
					m_path[2].Y = m_source.BitmapBodyBounds.Bottom;
				}
			}
			else
			{
				// give points a value so GDI won't throw an invalid parameter exception in DrawLink(). 
				m_path[2].X = m_path[1].X;
				m_path[2].Y = m_path[1].Y;
			}
		}

		private void computeFS(int top, int bottom)
		{
			if (m_path.Length != 3)
			{
				ComputeLinkPath(m_link.SubType);
			}

			bool sd = m_sink.Duration.IsZero;
			bool fd = m_source.Duration.IsZero;

			int y = m_sink.MidpointY;
			if (m_sink.IsYAxisMushed)
			{
				m_path[0].X = (fd) ? m_source.MidpointX : m_source.BitmapBodyBounds.Left;
				// Only a pinned sink has its Y clamped into [top, bottom]: with top=40 and
				// bottom=240, a midpoint of 250 becomes 240.
				if (y < top)
				{
					y = top;
				}
				else if (y > bottom)
				{
					y = bottom;
				}
			}
			else
			{
				m_path[0].X = (sd) ? m_sink.MidpointX : m_sink.BitmapBodyBounds.Right;
			}

			m_path[0].Y = y;

			m_path[1].X = (fd) ? m_source.MidpointX : m_source.BitmapBodyBounds.Left;
			m_path[1].Y = y;

			if (m_source.IsStartWithinViewRange)
			{
				if (m_sink.Ordinal < m_source.Ordinal)
				{
					// A source in the middle band is reached at its bitmap body edge; a pinned
					// source is reached at its own Top or Bottom instead.
					m_path[2].Y = (m_source[YAxis.Middle]) ? m_source.BitmapBodyBounds.Top : m_source.Top;
				}
				else
				{
					m_path[2].Y = (m_source[YAxis.Middle]) ? m_source.BitmapBodyBounds.Bottom : m_source.Bottom;
				}

				m_path[2].X = (fd) ? m_source.MidpointX : m_source.BitmapBodyBounds.Left;
			}
			else
			{
				// give points a value so GDI won't throw an invalid parameter exception in DrawLink(). 
				m_path[2].X = m_path[1].X;
				m_path[2].Y = m_path[1].Y;
			}
		}

		private void computeSF(int top, int bottom)
		{
			if (m_path.Length != 4)
			{
				ComputeLinkPath(m_link.SubType);
			}

			bool sd = m_sink.Duration.IsZero;
			bool fd = m_source.Duration.IsZero;

			if (m_sink.IsYAxisMushed)
			{
				m_path[0].X = (fd) ? m_source.MidpointX : m_source.BitmapBodyBounds.Right;
				// SF routes the horizontal run 2 pixels below the sink's Bottom, so that it clears
				// the sink row.
				m_path[0].Y = m_sink.Bottom + 2;

				m_path[1].X = (fd) ? m_source.MidpointX : m_source.BitmapBodyBounds.Right;
				m_path[1].Y = m_sink.Bottom + 2;
			}
			else
			{
				m_path[0].X = (sd) ? m_sink.MidpointX : m_sink.BitmapBodyBounds.Left;
				m_path[0].Y = m_sink.MidpointY;

				m_path[1].X = (sd) ? m_sink.MidpointX : m_sink.BitmapBodyBounds.Left;
				m_path[1].Y = m_sink.Bottom + 2;
			}

			// Point 2 carries the run over to the source's right edge (or its midpoint for zero
			// duration), and point 3 then drops to the source body.
			m_path[2].X = (fd) ? m_source.MidpointX : m_source.BitmapBodyBounds.Right;
			m_path[2].Y = m_sink.Bottom + 2;

			if (m_source.IsFinishWithinViewRange)
			{
				m_path[3].X = (fd) ? m_source.MidpointX : m_source.BitmapBodyBounds.Right;

				if (m_sink.Ordinal < m_source.Ordinal)
				{
					m_path[3].Y = m_source.BitmapBodyBounds.Top;
				}
				else
				{
					m_path[3].Y = m_source.BitmapBodyBounds.Bottom;
				}
			}
			else
			{
				// give points a value so GDI won't throw an invalid parameter exception in DrawLink(). 
				m_path[3].X = m_path[2].X;
				m_path[3].Y = m_path[2].Y;
			}
		}

		private void computeSS(int top, int bottom)
		{
			if (m_path.Length != 4)
			{
				ComputeLinkPath(m_link.SubType);
			}

			bool sd = m_sink.Duration.IsZero;
			bool fd = m_source.Duration.IsZero;

			if (m_sink.IsYAxisMushed)
			{
				m_path[0].X = (fd) ? m_source.MidpointX : m_source.BitmapBodyBounds.Left;
				// SS uses the same route as SF, but at the sink's Bottom without the 2-pixel
				// offset, and it anchors to the source's left edge.
				m_path[0].Y = m_sink.Bottom;

				m_path[1].X = (fd) ? m_source.MidpointX : m_source.BitmapBodyBounds.Left;
				m_path[1].Y = m_sink.Bottom;
			}
			else
			{
				m_path[0].X = (sd) ? m_sink.MidpointX : m_sink.BitmapBodyBounds.Left;
				m_path[0].Y = m_sink.MidpointY;

				m_path[1].X = (sd) ? m_sink.MidpointX : m_sink.BitmapBodyBounds.Left;
				m_path[1].Y = m_sink.Bottom;
			}

			m_path[2].X = (fd) ? m_source.MidpointX : m_source.BitmapBodyBounds.Left;
			m_path[2].Y = m_sink.Bottom;

			// The start end is checked here because SS attaches to the source's start.
			if (m_source.IsStartWithinViewRange)
			{
				m_path[3].X = (fd) ? m_source.MidpointX : m_source.BitmapBodyBounds.Left;

				if (m_sink.Ordinal < m_source.Ordinal)
				{
					m_path[3].Y = m_source.BitmapBodyBounds.Top;
				}
				else
				{
					m_path[3].Y = m_source.BitmapBodyBounds.Bottom;
				}
			}
			else
			{
				// give points a value so GDI won't throw an invalid parameter exception in DrawLink(). 
				m_path[3].X = m_path[2].X;
				m_path[3].Y = m_path[2].Y;
			}
		}

		public void ComputeLines(int vTicket, int hTicket, int minutesPerPixel, 
								 ISODateTime startView, ISODateTime stopView, 
								 int top, int bottom)
		{
			// Only SuccessorOf links get their points recomputed; for any other type, m_path keeps
			// whatever it held before.
			if (this.m_link.Type == Link.Types.SuccessorOf)
			{
				if (this.m_link.SubType == Link.SubTypes.FinishToFinish)
				{
					this.computeFF(top, bottom);
				}
				else if (this.m_link.SubType == Link.SubTypes.FinishToStart)
				{
					this.computeFS(top, bottom);
				}
				else if (this.m_link.SubType == Link.SubTypes.StartToFinish)
				{
					this.computeSF(top, bottom);
				}
				else if (this.m_link.SubType == Link.SubTypes.StartToStart)
				{
					this.computeSS(top, bottom);
				}
			}
		}

		public void ComputeArrow(int top, int bottom)
		{
			// Draw up arrow if link is from bottom  to top.  Right now it appears that
			// we are always anchoring to the middle of the task 
			
			//              o
			//             /
			//            /
			//           o
			//          /|
			//         / |
			//        o  |
			//        |  x

			// Draw down arrow if link is from top to bottom
			//         x  |
			//          \ |
			//           o|
			//            \
			//             \
			//              o
			//             /
			//            /
			//           o
			if (Source[XAxis.Middle, YAxis.Middle])
			{
				// When the sink is in a later row than the source, the line runs upward into the
				// source, so the up arrow is drawn below the source body, as ArrowY places it.
				if (Sink.Ordinal > Source.Ordinal)
				{
					m_arrowBMP = s_upArrowBMP;
					m_arrowHoverBMP = s_upArrowHoverBMP;
				}
				else
				{
					m_arrowBMP = s_downArrowBMP;
					m_arrowHoverBMP = s_downArrowHoverBMP;
				}
			}
			else
			{
				// With no arrow bitmap, ArrowY returns 0.
				m_arrowBMP = null;
			}
		}

		#endregion Compute lines
		//=======================================================================
		#region Shallowcopy

		public IPaintable ShallowCopy(IPaintable source, IPaintable sink)
		{
			// The copy is built over the same Link instance, not a clone, so its constructor
			// computes a fresh path from the shared subtype. ShareModelWith records the shared
			// ownership that Dispose checks through ReleaseModel.
			PaintableLink paintableLink = new PaintableLink(m_Workspace, m_project, this.m_link);
			ShareModelWith(paintableLink);

			// The caller supplies the endpoints, so the copy can be attached to paintables other
			// than this link's own.
			paintableLink.Source = source;
			paintableLink.Sink = sink;

			return paintableLink;
		}
		#endregion Shallowcopy
	}
}
