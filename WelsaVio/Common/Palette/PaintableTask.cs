/*
 * Draws one task or project bar on a date timeline and lets the user edit it, on top of a Task
 * model that several paintables may share. ComputeDimensions and ComputeHorizontal rebuild layout
 * only when the caller's vertical or horizontal ticket changes. They pick the leaf, summary or
 * milestone builder, which places the edge, body and slider rectangles from shared embedded
 * bitmaps and then applies axisCheck. A drag starts with InitializeMovement, which creates preview
 * dates. The Change methods move those previews by seconds and push a change into the Task only
 * once a preview crosses the model date; the Reset methods roll the model back through its deltas.
 * FinalizeMovement or CancelMovement drops the previews, so the Drawing dates read the model
 * again.
 */
using System;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Windows.Forms;

using MelmeVex;

using DorveNex;

using SymeRix;

using FenvoVan;

using WelsaVio.Common;
using static WelsaVio.Common.Constants.Painting;

using BelteVel;

namespace WelsaVio.Common.Palette
{
	/// <summary>
	/// Paintable for one Task. The bitmap, bound and hit-test overrides branch on project root,
	/// summary, milestone and leaf. Nearly every other member reads or writes m_task directly, so
	/// m_task must be non-null for them to work.
	/// </summary>
	public class PaintableTask : Paintable
	{
		#region Fields

            /// <summary>
            /// Bitmaps shared by every instance and loaded once by the static constructor. Project
            /// and summary bars pair a body with one nail bitmap used at both ends. Plain tasks use
            /// separate left and right edges, and milestones use one bitmap.
            /// </summary>
            static private Bitmap s_projectBodyBMP;
            static private Bitmap s_projectNailBMP;
            static private Bitmap s_summaryBodyBMP;
            static private Bitmap s_summaryNailBMP;
            static private Bitmap s_taskBodyBMP;
            static private Bitmap s_taskLeftEdgeBMP;
            static private Bitmap s_taskRightEdgeBMP;
            static private Bitmap s_milestoneBMP;
            /// <summary>
            /// Plain and highlight arrow pairs; the arrow getters pick the highlight while
            /// m_isMouseOver is set.
            /// </summary>
            static private Bitmap s_leftArrowBMP;
            static private Bitmap s_rightArrowBMP;
            static private Bitmap s_leftArrowHighlightBMP;
            static private Bitmap s_rightArrowHighlightBMP;
            /// <summary>
            /// Slider that marks the completion point on a plain task bar, returned by
            /// BitmapPercentComplete.
            /// </summary>
            static private Bitmap s_sliderBMP;
            /// <summary>
            /// Cached widths and integer half widths. The half widths centre nails, milestones and
            /// the slider on a point, so an odd width of 9 gives a half of 4 (the slider's half is
            /// set differently in the static constructor).
            /// </summary>
            static private int s_projectNailBMPWidth;
            static private int s_projectNailBMPHalfWidth;
            static private int s_summaryNailBMPWidth;
            static private int s_summaryNailBMPHalfWidth;
            static private int s_taskLeftEdgeBMPWidth;
            static private int s_taskLeftEdgeBMPHalfWidth;
            static private int s_taskRightEdgeBMPWidth;
            static private int s_taskRightEdgeBMPHalfWidth;
            static private int s_milestoneBMPWidth;
            static private int s_milestoneBMPHalfWidth;
            static private int s_sliderBMPWidth;
            static private int s_sliderBMPHalfWidth;

            /// <summary>
            /// The model being drawn. ShallowCopy hands this same instance to its copy, and the
            /// Task setter keeps m_modelID in step with it.
            /// </summary>
            private Task                            m_task;
            /// <summary>
            /// Preview dates used while dragging. They are null outside a movement, so the Drawing
            /// date properties fall back to the model. InitializeMovement creates them, and the
            /// Change methods shift them in place with AddSeconds.
            /// </summary>
            private ISODateTime                     m_movingDateStart;
            private ISODateTime                     m_movingDateFinish;
            private ISODateTime                     m_movingDateCompletedTo;
            /// <summary>
            /// Scratch instances created once and reused with SetTo by ChangeFinishDate and
            /// ChangeStartAndFinishDates to hold the date range handed to the model, so a drag step
            /// allocates no new dates.
            /// </summary>
            private ISODateTime                     m_fromDateTime = new ISODateTime(); 
            private ISODateTime                     m_toDateTime = new ISODateTime(); 
            /// <summary>
            /// Rectangles of the slider bitmap and of the filled, completed part of the bar, both
            /// set by computePercentCompleteBounds; PercentCompleteBounds and
            /// BitmapPercentCompleteBounds both return the slider one.
            /// </summary>
            private System.Drawing.Rectangle        m_bitmapPercentCompleteBounds;
            private System.Drawing.Rectangle        m_fillPercentCompleteBounds;
            /// <summary>
            /// True when the last layout placed the slider within the body;
            /// IsPercentCompleteWithinViewRange also requires the task to allow completion changes.
            /// </summary>
            private bool                            m_isPercentCompleteWithinViewRange;

		#endregion

		#region Constructors and Destructor

            /// <summary>
            /// Loads every bitmap from the assembly's embedded resources by full name, makes
            /// magenta transparent and caches the widths used by the bound calculations. It runs
            /// once, before the first use of the type. If a resource is missing,
            /// GetManifestResourceStream returns null, and the failure in the Bitmap constructor
            /// surfaces as TypeInitializationException on every later use of PaintableTask.
            /// </summary>
            static PaintableTask()
            {
                Assembly assembly = Assembly.GetExecutingAssembly();

                // One variable is reused for every resource. The streams stay open, which GDI+
                // requires for the lifetime of a Bitmap built from a stream.
                Stream stream = null;
                stream = assembly.GetManifestResourceStream("WelsaVio.Common.Resources.ProjectBody.bmp");
                s_projectBodyBMP = new Bitmap(stream);
                // Every magenta pixel becomes clear, so the resource images use magenta as
                // background; each load below repeats this call.
                s_projectBodyBMP.MakeTransparent(Color.Magenta);

                stream = assembly.GetManifestResourceStream("WelsaVio.Common.Resources.ProjectNail.bmp");
                s_projectNailBMP = new Bitmap(stream);
                s_projectNailBMP.MakeTransparent(Color.Magenta);
                s_projectNailBMPWidth = s_projectNailBMP.Width;
                s_projectNailBMPHalfWidth = s_projectNailBMPWidth / 2;

                stream = assembly.GetManifestResourceStream("WelsaVio.Common.Resources.SummaryBody.bmp");
                s_summaryBodyBMP = new Bitmap(stream);
                s_summaryBodyBMP.MakeTransparent(Color.Magenta);
                stream = assembly.GetManifestResourceStream("WelsaVio.Common.Resources.SummaryNail.bmp");
                s_summaryNailBMP = new Bitmap(stream);
                s_summaryNailBMP.MakeTransparent(Color.Magenta);
                // computeSummaryBounds centres these nails on both ends of summary bars and also
                // of the project root's bar, using the cached summary widths.
                s_summaryNailBMPWidth = s_summaryNailBMP.Width;
                s_summaryNailBMPHalfWidth = s_summaryNailBMPWidth / 2;

                stream = assembly.GetManifestResourceStream("WelsaVio.Common.Resources.TaskBody.bmp");
                s_taskBodyBMP = new Bitmap(stream);
                s_taskBodyBMP.MakeTransparent(Color.Magenta);
                stream = assembly.GetManifestResourceStream("WelsaVio.Common.Resources.TaskLeftEdge.bmp");
                s_taskLeftEdgeBMP = new Bitmap(stream);
                s_taskLeftEdgeBMP.MakeTransparent(Color.Magenta);
                // computeLeafBounds puts the left edge wholly left of the bar and the right edge
                // wholly right of it, so it works with these full widths.
                s_taskLeftEdgeBMPWidth = s_taskLeftEdgeBMP.Width;
                s_taskLeftEdgeBMPHalfWidth = s_taskLeftEdgeBMPWidth / 2;
                stream = assembly.GetManifestResourceStream("WelsaVio.Common.Resources.TaskRightEdge.bmp");
                s_taskRightEdgeBMP = new Bitmap(stream);
                s_taskRightEdgeBMP.MakeTransparent(Color.Magenta);
                s_taskRightEdgeBMPWidth = s_taskRightEdgeBMP.Width;
                s_taskRightEdgeBMPHalfWidth = s_taskRightEdgeBMPWidth / 2;

                stream = assembly.GetManifestResourceStream("WelsaVio.Common.Resources.Milestone.bmp");
                s_milestoneBMP = new Bitmap(stream);
                s_milestoneBMP.MakeTransparent(Color.Magenta);
                s_milestoneBMPWidth = s_milestoneBMP.Width;
                // computeMilestoneBounds centres the milestone bitmap on the bar's start point
                // with this half width.
                s_milestoneBMPHalfWidth = s_milestoneBMPWidth / 2;

                stream = assembly.GetManifestResourceStream("WelsaVio.Common.Resources.LeftArrow.bmp");
                s_leftArrowBMP = new Bitmap(stream);
                s_leftArrowBMP.MakeTransparent(Color.Magenta);
                stream = assembly.GetManifestResourceStream("WelsaVio.Common.Resources.RightArrow.bmp");
                s_rightArrowBMP = new Bitmap(stream);
                s_rightArrowBMP.MakeTransparent(Color.Magenta);
                stream = assembly.GetManifestResourceStream("WelsaVio.Common.Resources.LeftArrowHighlight.bmp");
                s_leftArrowHighlightBMP = new Bitmap(stream);
                s_leftArrowHighlightBMP.MakeTransparent(Color.Magenta);
                stream = assembly.GetManifestResourceStream("WelsaVio.Common.Resources.RightArrowHighlight.bmp");
                s_rightArrowHighlightBMP = new Bitmap(stream);
                s_rightArrowHighlightBMP.MakeTransparent(Color.Magenta);

                stream = assembly.GetManifestResourceStream("WelsaVio.Common.Resources.Slider.bmp");
                s_sliderBMP = new Bitmap(stream);
                s_sliderBMP.MakeTransparent(Color.Magenta);
                s_sliderBMPWidth = s_sliderBMP.Width;
                // One pixel more than half, so a 9-pixel slider gives 5.
                // computePercentCompleteBounds subtracts it to centre the slider on the completion
                // point and to test whether the slider passes the body's right end.
                s_sliderBMPHalfWidth = s_sliderBMPWidth / 2 + 1;
            }

            protected override void Dispose(bool isDisposing)
            {
                // ShallowCopy hands the same Task instance to the copy, so the task model is
                // disposed only by the last paintable that shares it. m_task is disposed without a
                // null check, so Dispose must not run after Task has been set to null.
                if (ReleaseModel())
                {
                    m_task.Dispose();
                }
                // Cleared even when another paintable still holds the model, so this instance
                // stops referring to it.
                m_task = null;
                // The preview and scratch dates belong to this instance alone and are disposed
                // here. The null checks cover paintables that were never moved or whose movement
                // has ended.
                if (m_movingDateStart != null)
                {
                    m_movingDateStart.Dispose();
                    m_movingDateStart = null;
                }
                if (m_movingDateFinish != null)
                {
                    m_movingDateFinish.Dispose();
                    m_movingDateFinish = null;
                }
                if (m_movingDateCompletedTo != null)
                {
                    m_movingDateCompletedTo.Dispose();
                    m_movingDateCompletedTo = null;
                }
                if (m_fromDateTime != null)
                {
                    m_fromDateTime.Dispose();
                    m_fromDateTime = null;
                }
                if (m_toDateTime != null)
                {
                    m_toDateTime.Dispose();
                    m_toDateTime = null;
                }

                base.Dispose( isDisposing );
            }

            /// <summary>
            /// Hands task.ID to the base as the model ID, so task must not be null. m_hasParent is
            /// taken from the task once, here.
            /// </summary>
            public PaintableTask(IWorkspace Workspace, Project project, Task task)
			    : base(Workspace, project, task.ID)
		    {
			    m_task = task;

                m_hasParent = m_task.HasParent;
            }

		#endregion

		#region Properties

            /// <summary>
            /// While a drag is in progress the preview date wins over the model date, so painting
            /// shows the dragged position even before the model changes. DrawingDateFinish and
            /// DrawingDateCompletedTo follow the same rule.
            /// </summary>
            public override ISODateTime DrawingDateStart
            {
                get
                {
                    if (m_movingDateStart != null)
                    {
                        return m_movingDateStart;
                    }
                    return m_task.DateStart;
                }
            }

            public override ISODateTime DrawingDateFinish
            {
                get
                {
                    if (m_movingDateFinish != null)
                    {
                        return m_movingDateFinish;
                    }
                    return m_task.DateFinish;
                }
            }

            public override ISODateTime DrawingDateCompletedTo
            {
                get
                {
                    if (m_movingDateCompletedTo != null)
                    {
                        return m_movingDateCompletedTo;
                    }
                    return m_task.DateCompletedTo;
                }
            }

            /// <summary>
            /// Every instance returns the one shared slider bitmap; its placement comes from
            /// BitmapPercentCompleteBounds.
            /// </summary>
            public Bitmap BitmapPercentComplete
            {
                get
                {
                    return s_sliderBMP;
                }
            }

            /// <summary>
            /// Covers the bar from its left end to the completion point and is capped at the body
            /// width.
            /// </summary>
            public System.Drawing.Rectangle FillPercentCompleteBounds
            {
                get
                {
                    return m_fillPercentCompleteBounds;
                }
            }

            public System.Drawing.Rectangle BitmapPercentCompleteBounds
            {
                get
                {
                    return m_bitmapPercentCompleteBounds;
                }
            }

            /// <summary>
            /// The edge and body bitmaps are chosen in a fixed order: project root first, then
            /// summary, then milestone, then plain task. A milestone has no edges, so both edge
            /// getters return null for it.
            /// </summary>
            public override Bitmap BitmapLeftEdge { get 	{ if (IsProject)
									                        {
                                                                return s_projectNailBMP;
									                        }
                                                            if (m_task.IsSummary)
                                                            {
                                                                return s_summaryNailBMP;
                                                            }
                                                            if (m_task.IsMilestone)
                                                            {
                                                                return null;
                                                            }
                                                            return s_taskLeftEdgeBMP;
                                                  } }
            /// <summary>
            /// A milestone draws its single bitmap as the body, matching computeMilestoneBounds,
            /// which puts its extent into m_bitmapBodyBounds.
            /// </summary>
            public override Bitmap BitmapBody     { get 	{ if (IsProject)
									                        {
                                                                return s_projectBodyBMP;
									                        }
                                                            if (m_task.IsSummary)
                                                            {
                                                                return s_summaryBodyBMP;
                                                            }
                                                            if (m_task.IsMilestone)
                                                            {
                                                                return s_milestoneBMP;
                                                            }
                                                            return s_taskBodyBMP;
                                                       } }
            public override Bitmap BitmapRightEdge
                                          { get 	{ if (IsProject)
									                        {
                                                                return s_projectNailBMP;
									                        }
                                                            if (m_task.IsSummary)
                                                            {
                                                                return s_summaryNailBMP;
                                                            }
                                                            if (m_task.IsMilestone)
                                                            {
                                                                return null;
                                                            }
                                                            return s_taskRightEdgeBMP;
                                                       } }
            /// <summary>
            /// The arrows switch to their highlight bitmaps while the pointer is over this
            /// paintable.
            /// </summary>
            public override Bitmap BitmapLeftArrow
                                         { get 	{ if (m_isMouseOver)
									                {
                                                       return s_leftArrowHighlightBMP;
                                                    }
                                                   return s_leftArrowBMP;
                                                   } }
            public override Bitmap BitmapRightArrow
                   { get 	{ if (m_isMouseOver)
									                {
                                                       return s_rightArrowHighlightBMP;
                                                    }
                                                   return s_rightArrowBMP;
                                                   } }

            /// <summary>
            /// Same rectangle as BitmapPercentCompleteBounds: the slider bitmap's.
            /// </summary>
            public Rectangle PercentCompleteBounds { get { return m_bitmapPercentCompleteBounds; } }

            /// <summary>
            /// An overbooked task always reads as targetted and as having an issue. The setters
            /// store only the base flag, so writing false still leaves the getter true while the
            /// task is overbooked.
            /// </summary>
            public override bool IsTargetted       { get { return base.IsTargetted || m_task.IsOverbooked; }
                                                  set { base.IsTargetted = value; } }

            public override bool HasIssue          { get { return base.HasIssue || m_task.IsOverbooked; }
                                                  set { base.HasIssue = value; } }

            /// <summary>
            /// Reads and writes the task's overbooked flag directly, and that flag also feeds
            /// IsTargetted and HasIssue.
            /// </summary>
            public override bool AllocationIssue   { get { return m_task.IsOverbooked; }
                                                  set { m_task.IsOverbooked = value; } }

            public override bool CanEdit           { get { return m_task.CanEdit; } }
            public override bool CanChangeDuration { get { return m_task.CanChangeDuration; } }
            public override bool CanChangePosition { get { return m_task.CanChangePosition; } }
            /// <summary>
            /// Always true here. IsPercentCompleteWithinViewRange and ChangePercentComplete apply
            /// the task's own CanChangeCompletion check.
            /// </summary>
            public override bool CanChangePercentComplete { get { return true; } }

            /// <summary>
            /// Milestones have no draggable ends, so both date hit tests fail for them before the
            /// base test runs.
            /// </summary>
            public override bool HitDateStart(int x, int y)
            {
                if (m_task.IsMilestone)
                {
                    return false;
                }
                return base.HitDateStart( x, y );
            }

            public override bool HitDateFinish(int x, int y)
            {
                if (m_task.IsMilestone)
                {
                    return false;
                }
                return base.HitDateFinish( x, y );
            }

            /// <summary>
            /// Starts a drag by creating preview dates from the current drawing dates. The Change
            /// and Reset methods call AddSeconds and SetTo on these without null checks, so they
            /// depend on this call. Calling it again mid-drag starts from the previous preview,
            /// because the Drawing properties return the previews while they exist.
            /// </summary>
            public override void InitializeMovement()
            {
                m_movingDateStart = new ISODateTime(DrawingDateStart);
                m_movingDateFinish = new ISODateTime(DrawingDateFinish);
                m_movingDateCompletedTo = new ISODateTime(DrawingDateCompletedTo);
                IsMoving = true;
            }

            /// <summary>
            /// Dropping the previews makes the Drawing properties read the model again, and changes
            /// already pushed by the Change methods stay in place. CancelMovement below does
            /// exactly the same; rolling a change back is left to the Reset methods.
            /// </summary>
            public override void FinalizeMovement()
            {
                m_movingDateStart = null;
                m_movingDateFinish = null;
                m_movingDateCompletedTo = null;
                IsMoving = false;
            }

            public override void CancelMovement()
            {
                m_movingDateStart = null;
                m_movingDateFinish = null;
                m_movingDateCompletedTo = null;
                IsMoving = false;
            }

            /// <summary>
            /// A hit needs the indexer to report XAxis.Middle and YAxis.Middle and the point to lie
            /// in the slider rectangle from the last computePercentCompleteBounds.
            /// </summary>
            public override bool HitPercentComplete(int x, int y)
            {
                return this[XAxis.Middle, YAxis.Middle]
                       && m_bitmapPercentCompleteBounds.Contains(x, y);
            }

            /// <summary>
            /// Tests only the vertical position, with x fixed one pixel inside the left edge of
            /// m_bounds. Rectangle.Contains excludes the right edge, so a bounds width of 0 or 1
            /// makes this false for every y.
            /// </summary>
            public bool HitY(int y)
            {
                return m_bounds.Contains(m_bounds.X + 1, y);
            }

            /// <summary>
            /// Collapses all three bar rectangles through the matching helpers when m_x is Left or
            /// Right and when m_y is Top or Bottom; Middle leaves them as computed. Each
            /// compute*Bounds method calls this last, so collapsing here overrides the offset
            /// clipping done before it.
            /// </summary>
            private void axisCheck()
            {
                if (m_x == XAxis.Left)
                {
                    emptyLeftHorizRectangle(ref m_bitmapLeftEdgeBounds);
                    emptyLeftHorizRectangle(ref m_bitmapBodyBounds);
                    emptyLeftHorizRectangle(ref m_bitmapRightEdgeBounds);
                }
                else if (m_x == XAxis.Right)
                {
                    emptyRightHorizRectangle(ref m_bitmapLeftEdgeBounds);
                    emptyRightHorizRectangle(ref m_bitmapBodyBounds);
                    emptyRightHorizRectangle(ref m_bitmapRightEdgeBounds);
                }
                if (m_y == YAxis.Top)
                {
                    emptyTopVertRectangle(ref m_bitmapLeftEdgeBounds);
                    emptyTopVertRectangle(ref m_bitmapBodyBounds);
                    emptyTopVertRectangle(ref m_bitmapRightEdgeBounds);
                }
                else if (m_y == YAxis.Bottom)
                {
                    emptyBottomVertRectangle(ref m_bitmapLeftEdgeBounds);
                    emptyBottomVertRectangle(ref m_bitmapBodyBounds);
                    emptyBottomVertRectangle(ref m_bitmapRightEdgeBounds);
                }
            }

            /// <summary>
            /// Plain task: the body spans m_bounds horizontally, the left edge ends at m_bounds.X
            /// and the right edge starts at m_bounds.Right. All three sit 3 pixels below the top of
            /// m_bounds.
            /// </summary>
            private void computeLeafBounds()
            {
                m_bitmapLeftEdgeBounds.X = m_bounds.X - s_taskLeftEdgeBMPWidth;
                m_bitmapLeftEdgeBounds.Y = m_bounds.Y + 3;
                m_bitmapLeftEdgeBounds.Width = s_taskLeftEdgeBMPWidth;
                m_bitmapLeftEdgeBounds.Height = s_taskLeftEdgeBMP.Height;
                m_bitmapBodyBounds.X = m_bounds.X;
                m_bitmapBodyBounds.Y = m_bounds.Y + 3;
                m_bitmapBodyBounds.Width = m_bounds.Width;
                m_bitmapBodyBounds.Height = s_taskBodyBMP.Height;
                m_bitmapRightEdgeBounds.X = m_bounds.Right;
                m_bitmapRightEdgeBounds.Y = m_bounds.Y + 3;
                m_bitmapRightEdgeBounds.Width = s_taskRightEdgeBMPWidth;
                m_bitmapRightEdgeBounds.Height = s_taskRightEdgeBMP.Height;

                // A negative m_leftOffset cuts the left edge from its left side. With a 6-pixel
                // edge and an offset of -4, the edge moves 4 right and keeps 2 pixels; an offset
                // of -7 exceeds the width and empties it.
                if (m_leftOffset < 0)
                {
                    if (m_leftOffset >= -s_taskLeftEdgeBMPWidth)
                    {
                        m_bitmapLeftEdgeBounds.X -= m_leftOffset;
                        m_bitmapLeftEdgeBounds.Width += m_leftOffset;
                    }
                    else
                    {
                        emptyLeftHorizRectangle(ref m_bitmapLeftEdgeBounds);
                    }
                }
                // A positive m_rightOffset trims the right edge from its right side, so an offset
                // of 2 leaves 4 of 6 pixels, and anything past the edge width empties it.
                if (m_rightOffset > 0)
                {
                    if (m_rightOffset <= s_taskRightEdgeBMPWidth)
                    {
                        m_bitmapRightEdgeBounds.Width -= m_rightOffset;
                    }
                    else
                    {
                        emptyRightHorizRectangle(ref m_bitmapRightEdgeBounds);
                    }
                }
                axisCheck();
            }

            /// <summary>
            /// Summary and project bars: nails are centred on both ends of m_bounds, 2 pixels below
            /// its top, and the body spans m_bounds.
            /// </summary>
            private void computeSummaryBounds()
            {
                m_bitmapLeftEdgeBounds.X = m_bounds.X - s_summaryNailBMPHalfWidth;
                m_bitmapLeftEdgeBounds.Y = m_bounds.Y + 2;
                m_bitmapLeftEdgeBounds.Width = s_summaryNailBMPWidth;
                m_bitmapLeftEdgeBounds.Height = s_summaryNailBMP.Height;
                m_bitmapBodyBounds.X = m_bounds.X;
                m_bitmapBodyBounds.Y = m_bounds.Y + 2;
                m_bitmapBodyBounds.Width = m_bounds.Width;
                m_bitmapBodyBounds.Height = s_summaryBodyBMP.Height;
                m_bitmapRightEdgeBounds.X = m_bounds.Right - s_summaryNailBMPHalfWidth;
                m_bitmapRightEdgeBounds.Y = m_bounds.Y + 2;
                m_bitmapRightEdgeBounds.Width = s_summaryNailBMPWidth;
                m_bitmapRightEdgeBounds.Height = s_summaryNailBMP.Height;

                // When m_leftOffset is below the half nail, the nail is pinned at x 0 and
                // narrowed. With a 10-pixel nail (half 5) and an offset of 2, it keeps 10 - (5 -
                // 2) = 7 pixels; an offset of -5 or less empties it.
                if (m_leftOffset < s_summaryNailBMPHalfWidth)
                {
                    m_bitmapLeftEdgeBounds.X = 0;
                    if (m_leftOffset > -s_summaryNailBMPHalfWidth)
                    {
                        m_bitmapLeftEdgeBounds.Width -= s_summaryNailBMPHalfWidth - m_leftOffset;
                    }
                    else
                    {
                        emptyLeftHorizRectangle(ref m_bitmapLeftEdgeBounds);
                    }
                }
                // On the right, an offset strictly between -5 and 5 trims the nail by 5 + offset.
                // An offset of 2 leaves 3 pixels moved to m_bounds.Right - 3; an offset of -2
                // leaves 7 pixels at m_bounds.Right - 5. An offset of 5 or more empties the nail.
                if (m_rightOffset > -s_summaryNailBMPHalfWidth)
                {
                    if (m_rightOffset < s_summaryNailBMPHalfWidth)
                    {
                        m_bitmapRightEdgeBounds.Width -= s_summaryNailBMPHalfWidth + m_rightOffset;
                        if (m_rightOffset > 0 
                            && m_rightOffset < s_summaryNailBMPHalfWidth)
                        {
                            m_bitmapRightEdgeBounds.X = m_bounds.Right - (s_summaryNailBMPHalfWidth - m_rightOffset);
                        }
                    }
                    else
                    {
                        emptyRightHorizRectangle(ref m_bitmapRightEdgeBounds);
                    }
                }
                axisCheck();
            }

            /// <summary>
            /// Milestone: the bitmap's rectangle is the body, centred on m_bounds.X and 4 pixels
            /// below the top, while both edge rectangles have zero width at m_bounds.X.
            /// </summary>
            private void computeMilestoneBounds()
            {
                m_bitmapBodyBounds.X = m_bounds.X - s_milestoneBMPHalfWidth;
                m_bitmapLeftEdgeBounds.Y = m_bounds.Y + 4;
                m_bitmapBodyBounds.Width = s_milestoneBMPWidth;
                m_bitmapLeftEdgeBounds.Height = s_milestoneBMP.Height;
                m_bitmapLeftEdgeBounds.X = m_bounds.X;
                m_bitmapBodyBounds.Y = m_bounds.Y + 4;
                m_bitmapLeftEdgeBounds.Width = 0;
                m_bitmapBodyBounds.Height = s_milestoneBMP.Height;
                m_bitmapRightEdgeBounds.X = m_bounds.X;
                m_bitmapRightEdgeBounds.Y = m_bounds.Y + 4;
                m_bitmapRightEdgeBounds.Width = 0;
                m_bitmapRightEdgeBounds.Height = s_milestoneBMP.Height;

                // Left clipping follows the summary rule. Below the half width, the body is pinned
                // at x 0 and narrowed by half minus m_leftOffset; at or below minus the half width
                // it is emptied.
                if (m_leftOffset < s_milestoneBMPHalfWidth)
                {
                    m_bitmapBodyBounds.X = 0;
                    if (m_leftOffset > -s_milestoneBMPHalfWidth)
                    {
                        m_bitmapBodyBounds.Width -= s_milestoneBMPHalfWidth - m_leftOffset;
                    }
                    else
                    {
                        emptyLeftHorizRectangle(ref m_bitmapBodyBounds);
                    }
                }
                if (m_rightOffset > -s_milestoneBMPHalfWidth)
                {
                    if (m_rightOffset < s_milestoneBMPHalfWidth)
                    {
                        m_bitmapRightEdgeBounds.Width -= s_milestoneBMPHalfWidth + m_rightOffset;
                    }
                    else
                    {
                        emptyRightHorizRectangle(ref m_bitmapRightEdgeBounds);
                    }
                }
                axisCheck();
            }

            /// <summary>
            /// Places the slider and fill for a plain task bar. Milestones, summaries, the project
            /// root and any bar whose m_x or m_y is not Middle only get the out-of-range flag;
            /// their rectangles keep their earlier values.
            /// </summary>
            private void computePercentCompleteBounds(int minutesPerPixel, 
                                                      ISODateTime startView,
                                                      ISODateTime stopView)
            {
                if (m_task.IsMilestone)
                {
                    m_isPercentCompleteWithinViewRange = false;
                    return;
                }

                if (m_task.IsSummary)
                {
                    m_isPercentCompleteWithinViewRange = false;
                    return;
                }

                if (IsProject)
                {
                    m_isPercentCompleteWithinViewRange = false;
                    return;
                }

                if (m_x == XAxis.Left)
                {
                    m_isPercentCompleteWithinViewRange = false;
                    return;
                }

                if (m_x == XAxis.Right)
                {
                    m_isPercentCompleteWithinViewRange = false;
                    return;
                }

                if (m_y == YAxis.Top)
                {
                    m_isPercentCompleteWithinViewRange = false;
                    return;
                }

                if (m_y == YAxis.Bottom)
                {
                    m_isPercentCompleteWithinViewRange = false;
                    return;
                }

                // Completion point in minutes is the date difference divided by 60, times the
                // completed fraction, truncated to int. A difference of 28800 at 0.25 gives 480 *
                // 0.25 = 120 minutes, or 24 pixels at 5 minutes per pixel. A minutesPerPixel of 0
                // makes the integer division throw.
                int percentCompletePositionInMinutes = (int)((this.DrawingDateFinish - this.DrawingDateStart)
                                                             / 60
                                                             * m_task.DurationPercentComplete);
                int percentCompletePositionInPixels = percentCompletePositionInMinutes / minutesPerPixel;
                // A negative m_leftOffset is added to the pixel position. For example, 24 with an
                // offset of -30 gives -6, which collapses both rectangles and marks the slider out
                // of range.
                if (m_leftOffset < 0)
                {
                    percentCompletePositionInPixels += m_leftOffset;
                }
                if (percentCompletePositionInPixels < 0)
                {
                    m_isPercentCompleteWithinViewRange = false;
                    emptyLeftHorizRectangle(ref m_bitmapPercentCompleteBounds);
                    emptyLeftHorizRectangle(ref m_fillPercentCompleteBounds);
                    return;
                }

                // The slider is centred on the point and raised 2 pixels above the body, and the
                // fill starts at the body's left, 3 pixels in from top and bottom. With a body
                // Left of 100, 24 pixels and a half width of 5, the slider X is 119 and the fill
                // is 24 wide.
                m_bitmapPercentCompleteBounds.X = m_bitmapBodyBounds.Left
                                                  + percentCompletePositionInPixels
                                                  - s_sliderBMPHalfWidth;
                m_bitmapPercentCompleteBounds.Y = m_bitmapBodyBounds.Top - 2;
                m_bitmapPercentCompleteBounds.Width = s_sliderBMPWidth;
                m_bitmapPercentCompleteBounds.Height = s_sliderBMP.Height;

                m_fillPercentCompleteBounds.X = m_bitmapBodyBounds.X;
                m_fillPercentCompleteBounds.Y = m_bitmapBodyBounds.Y + 3;
                m_fillPercentCompleteBounds.Width = percentCompletePositionInPixels;
                m_fillPercentCompleteBounds.Height = m_bitmapBodyBounds.Height - (2 * 3);

                // A slider whose X is beyond the body's right end minus the half width is
                // collapsed and marked out of range. Separately, the fill is capped at the body
                // width, so a completion point past the visible body paints only up to its end.
                if (m_bitmapPercentCompleteBounds.X > m_bitmapBodyBounds.Right - s_sliderBMPHalfWidth)
                {
                    m_isPercentCompleteWithinViewRange = false;
                    emptyRightHorizRectangle(ref m_bitmapPercentCompleteBounds);
                }
                else
                {
                    m_isPercentCompleteWithinViewRange = true;
                }

                if (m_fillPercentCompleteBounds.Width > m_bitmapBodyBounds.Width)
                {
                    m_fillPercentCompleteBounds.Width = m_bitmapBodyBounds.Width;
                }
            }

            /// <summary>
            /// Recomputes only when a ticket differs from m_verticalTicket or m_horizontalTicket,
            /// so repeated calls with the same tickets keep the cached rectangles. The branches are
            /// tried in order: non-project leaf, then summary or project, then milestone. A task
            /// matching none keeps its previous bitmap rectangles.
            /// </summary>
            public override void ComputeDimensions(int vTicket,
                                                   int hTicket,
                                                   int minutesPerPixel, 
                                                   ISODateTime startView,
                                                   ISODateTime stopView,
                                                   int minutesInView,
                                                   int top,
                                                   int height)
            {
                if (m_verticalTicket != vTicket
                    || m_horizontalTicket != hTicket)
                {
                    base.ComputeDimensions(vTicket, hTicket, 
                                           minutesPerPixel, startView, stopView, minutesInView, top, height);
                    if (m_task.IsLeaf && !IsProject)
                    {
                        computeLeafBounds();
                        computePercentCompleteBounds(minutesPerPixel, startView, stopView);
                    }
                    else if (m_task.IsSummary || IsProject)
                    {
                        computeSummaryBounds();
                        computePercentCompleteBounds(minutesPerPixel, startView, stopView);
                    }
                    else if (m_task.IsMilestone)
                    {
                        computeMilestoneBounds();
                        // Milestones get no slider; their slider rectangle is emptied here rather
                        // than in computePercentCompleteBounds.
                        emptyRectangle(ref m_bitmapPercentCompleteBounds);
                    }
                }
            }

            /// <summary>
            /// Converts a date range into a visible pixel start and width, clipped to the view's
            /// extent. Each integer division truncates, and a range wholly after or before the view
            /// returns early with startX and stopX as the caller passed them. At 10 minutes per
            /// pixel over 1440 minutes, a range starting 7200 before the view and lasting 18000
            /// gives startPos -12, duration 30 and extent 144.
            /// </summary>
            private void computeXandXX(int minutesPerPixel,
                                       ISODateTime startView,
                                       ISODateTime stopView,
                                       int minutesInView,
                                       ISODateTime taskStart,
                                       ISODateTime taskStop,
                                       ref int startX,
                                       ref int stopX)
            {
                // Start position
                // --------------
                int startPos = taskStart - startView;
                int duration = taskStop - taskStart;
                startPos /= 60;
                duration /= 60;

                startPos /= minutesPerPixel;
                duration /= minutesPerPixel;

                int extent = minutesInView / minutesPerPixel;

                if (startPos > extent)
                {
                    return;
                }
                if (startPos + duration < 0)
                {
                    return;
                }

                startX = startPos;
                stopX = duration;

                // A start left of the view is moved to 0, and the width loses the hidden part plus
                // one pixel, never going below 0. In the example above, 30 - 12 - 1 gives 17.
                if (startX < 0)
                {
                    stopX += startX - 1;
                    if (stopX < 0)
                    {
                        stopX = 0;
                    }
                    startX = 0;
                }
                // A range running past the right end is cut so that startX + stopX equals extent.
                if (startX + stopX > extent)
                {
                    stopX = extent - startX;
                }
            }

            /// <summary>
            /// Recomputes only on a new horizontal ticket. Estimate and actual spans are computed
            /// only when their view flag is on and both of their dates are valid; otherwise those
            /// fields are not touched here.
            /// </summary>
            public override void ComputeHorizontal(int hTicket,
                                                   int minutesPerPixel,
                                                   ISODateTime startView,
                                                   ISODateTime stopView,
                                                   int minutesInView)
            {
                if (m_horizontalTicket != hTicket)
                {
                    base.ComputeHorizontal(hTicket, minutesPerPixel, startView, stopView, minutesInView);

                    if (mViewEstimates
                        && m_task.DateStartEstimate.IsValid && m_task.DateFinishEstimate.IsValid)
                    {
                        computeXandXX(minutesPerPixel, startView, stopView, minutesInView,
                                      m_task.DateStartEstimate, m_task.DateFinishEstimate,
                                      ref mEstimateX, ref mEstimateXX);
                    }

                    if (mViewActuals
                        && m_task.DateStartActual.IsValid && m_task.DateFinishActual.IsValid)
                    {
                        computeXandXX(minutesPerPixel, startView, stopView, minutesInView,
                                      m_task.DateStartActual, m_task.DateFinishActual,
                                      ref mActualX, ref mActualXX);
                    }
                }
            }

		#endregion

        #region Helper Methods

            /// <summary>
            /// Clips r against the left and top of bounds. A rectangle at X 4 with width 20 against
            /// bounds at X 10 becomes X 10, width 14, and the width never goes negative. A
            /// rectangle starting past the right or bottom is collapsed to zero size on that edge,
            /// but overhang past the right or bottom is not trimmed.
            /// </summary>
            private void constrainMyBounds(Rectangle bounds, ref Rectangle r)
            {
                if (r.X < bounds.X)
                {
                    r.Width -= bounds.X - r.X;
                    if (r.Width < 0)
                    {
                        r.Width = 0;
                    }
                    r.X = bounds.X;
                }
                else if (r.X > bounds.Right)
                {
                    r.X = bounds.Right;
                    r.Width = 0;
                }
                
                if (r.Y < bounds.Y)
                {
                    r.Height -= bounds.Y - r.Y;
                    if (r.Height < 0)
                    {
                        r.Height = 0;
                    }
                    r.Y = bounds.Y;
                }
                else if (r.Y > bounds.Bottom)
                {
                    r.Y = bounds.Bottom;
                    r.Height = 0;
                }
            }

        #endregion

        #region Model redirects

            /// <summary>
            /// The slider counts as usable only when the task allows completion changes and the
            /// last layout placed it inside the body.
            /// </summary>
            public bool IsPercentCompleteWithinViewRange { get { return m_task.CanChangeCompletion && m_isPercentCompleteWithinViewRange; } }

            /// <summary>
            /// Rolls back a preview change in start date.
            /// </summary>
            public void ResetStartDate()
            {
                // Undoes the start shift accumulated in the model by applying the negated
                // DeltaStart, recomputes costs, then moves the start preview back onto the model
                // date. SetTo needs the preview to exist, and the preview stays set afterwards, so
                // DrawingDateStart keeps returning it.
                IsMoving = false;
                m_task.ChangeStartDate(-m_task.DeltaStart);
                m_task.ComputeCosts(-1);
                m_movingDateStart.SetTo(m_task.DateStart);
            }

            /// <summary>
            /// Moves the start date of the task by the number of seconds specified.
            /// </summary>
            /// <param name="seconds">Number of seconds to advance or rewind.</param>
            public override void ChangeStartDate(int seconds)
            {
                // Zero steps, bars that cannot be edited horizontally and milestones change
                // nothing; past these checks, m_movingDateStart must exist.
                if (seconds == 0)
                {
                    return;
                }
                if (!this.CanEditHorizontal)
                {
                    return;
                }
                if (m_task.IsMilestone)
                {
                    return;
                }

                IsMoving = true;
                // The preview takes every step, but the model changes only when the preview lies
                // on the side of the model start that the step moves toward. A positive step that
                // leaves the preview still before the model start only moves the preview.
                m_movingDateStart.AddSeconds(seconds);
                if (seconds > 0
                    && m_movingDateStart < m_task.DateStart)
                {
                    return;
                }
                if (seconds < 0
                    && m_movingDateStart > m_task.DateStart)
                {
                    return;
                }

                // The shift is measured by the task's TimeTable from the model start to the
                // preview and applied as a Duration, rather than as the raw seconds.
                Duration delta = m_task.TimeTable.ComputeDuration(m_task.DateStart,
                                                                  m_movingDateStart);
                m_task.ChangeStartDate(delta);
                m_task.ComputeCosts(-1);
            }

            /// <summary>
            /// Rolls back a preview change in finish date.
            /// </summary>
            public void ResetFinishDate()
            {
                // Same rollback for the finish date through the negated DeltaFinish, followed by a
                // cost recompute and a resync of the finish preview.
                IsMoving = false;
                m_task.ChangeFinishDate(-m_task.DeltaFinish);
                m_task.ComputeCosts(-1);
                m_movingDateFinish.SetTo(m_task.DateFinish);
            }

            /// <summary>
            /// Moves the finish date of the task by the number of seconds specified.
            /// </summary>
            /// <param name="seconds">Number of seconds to advance or rewind.</param>
            public override void ChangeFinishDate(int seconds)
            {
                if (seconds == 0)
                {
                    return;
                }
                if (!this.CanEditHorizontal)
                {
                    return;
                }
                if (m_task.IsMilestone)
                {
                    return;
                }
                // Unlike ChangeStartDate, this method also refuses the project root.
                if (this.IsProject)
                {
                    return;
                }

                IsMoving = true;
                // m_fromDateTime keeps the preview finish before this step and m_toDateTime the
                // preview finish after it, so the model receives the range this step covered.
                m_fromDateTime.SetTo(m_movingDateFinish);
                m_movingDateFinish.AddSeconds(seconds);
                m_toDateTime.SetTo(m_movingDateFinish);

                // Guard Clauses
                if (seconds > 0)
                {
                    // A forward step reaches the model only once the preview passes the model
                    // finish, and a range that began before the model finish is clipped to start
                    // there. With the model at 17:00, a preview at 16:50 and a 1200-second step,
                    // the preview becomes 17:10 and the model gets 17:00 to 17:10.
                    if (m_movingDateFinish <= m_task.DateFinish)
                    {
                        return;
                    }
                    if (m_fromDateTime < m_task.DateFinish)
                    {
                        m_fromDateTime.SetTo(m_task.DateFinish);
                    }
                }
                // Backward steps mirror this: the preview must be before the model finish, and a
                // range start after it is clipped down to it.
                if (seconds < 0)
                {
                    if (m_movingDateFinish >= m_task.DateFinish)
                    {
                        return;
                    }
                    if (m_fromDateTime > m_task.DateFinish)
                    {
                        m_fromDateTime.SetTo(m_task.DateFinish);
                    }
                }

                m_task.ChangeFinishDate(m_fromDateTime, m_toDateTime);
                m_task.ComputeCosts(-1);
            }

            /// <summary>
            /// Rolls back a preview change in start and finish dates.
            /// </summary>
            public void ResetStartAndFinishDates()
            {
                // Rolls back a whole-bar move with the negated DeltaStart, since start and finish
                // were shifted together, then resyncs both previews to the model.
                IsMoving = false;
                m_task.ChangeStartAndFinishDates(-m_task.DeltaStart);
                m_movingDateStart.SetTo(m_task.DateStart);
                m_movingDateFinish.SetTo(m_task.DateFinish);
            }

            /// <summary>
            /// Moves the task horizontally by the number of seconds specified.
            /// </summary>
            /// <param name="seconds">Number of seconds to advance or rewind.</param>
            public override void ChangeStartAndFinishDates(int seconds)
            {
                if (seconds == 0)
                {
                    return;
                }
                if (!this.CanEditHorizontal)
                {
                    return;
                }

                // The range passed to the model follows the leading edge: the finish for a move
                // right, the start for a move left. m_fromDateTime holds that edge before the step
                // and m_toDateTime after it, while all three previews shift by the same seconds.
                IsMoving = true;
                if (seconds > 0)
                {
                    m_fromDateTime.SetTo(m_movingDateFinish);
                }
                else
                {
                    m_fromDateTime.SetTo(m_movingDateStart);
                }
                m_movingDateStart.AddSeconds(seconds);
                m_movingDateFinish.AddSeconds(seconds);
                m_movingDateCompletedTo.AddSeconds(seconds);
                if (seconds > 0)
                {
                    m_toDateTime.SetTo(m_movingDateFinish);
                }
                else
                {
                    m_toDateTime.SetTo(m_movingDateStart);
                }

                // Guard Clauses
                if (seconds > 0)
                {
                    // A move right reaches the model only after the preview finish passes the
                    // model finish, with the range clipped to start at the model finish. A move
                    // left reaches it only after the preview start falls before the model start,
                    // clipped to the model start. Milestones and the project root are not excluded
                    // here.
                    if (m_movingDateFinish <= m_task.DateFinish)
                    {
                        return;
                    }
                    if (m_fromDateTime < m_task.DateFinish)
                    {
                        m_fromDateTime.SetTo(m_task.DateFinish);
                    }
                }
                if (seconds < 0)
                {
                    if (m_movingDateStart >= m_task.DateStart)
                    {
                        return;
                    }
                    if (m_fromDateTime > m_task.DateStart)
                    {
                        m_fromDateTime.SetTo(m_task.DateStart);
                    }
                }

                m_task.ChangeStartAndFinishDates(m_fromDateTime, m_toDateTime);
            }

            /// <summary>
            /// Turns a drag of some minutes into a new completion fraction for a leaf that allows
            /// it, using the drawing dates, so a preview duration applies mid-drag. With 480
            /// minutes at 0.25 and 60 minutes dragged, 120 + 60 = 180 gives 180 / 480 = 0.375. The
            /// result is not clamped here, and a zero duration yields infinity or NaN in double
            /// arithmetic.
            /// </summary>
            public override void ChangePercentComplete(int minutes)
            {
                if (IsProject)
                {
                    return;
                }
                if (m_task.IsLeaf && m_task.CanChangeCompletion)
                {
                    double durationMinutes = (this.DrawingDateFinish - this.DrawingDateStart) / 60;
                    double percentCompleteAsMinutes = (durationMinutes * m_task.DurationPercentComplete) + minutes;
                    double percentComplete = percentCompleteAsMinutes / durationMinutes;
                    ProjectController.ChangeDurationPercentComplete( m_project, m_task, percentComplete );
                }
            }

            /// <summary>
            /// Full parent path is workspace ID, project ID and the task's parent ID joined by '/';
            /// ModelParentID returns only the last part.
            /// </summary>
            public override string ParentID
            {
                get { return m_Workspace.ID + "/" + m_project.ID + "/" + m_task.ParentID; }
            }

            public override string ModelParentID
            {
                get { return m_task.ParentID; }
            }

            /// <summary>
            /// Replacing the task also updates m_modelID, which becomes null for a null task; most
            /// other members dereference m_task and would then throw.
            /// </summary>
            public Task Task { get { return m_task; } 
                               set { m_task = value;
                                     m_modelID = (m_task == null ? null : m_task.ID); }
                             }

            public bool IsRead { get { return m_task.IsRead; } }
            public bool IsMilestone { get { return m_task.IsMilestone; } }
            public Task.Statuses Status { get { return m_task.Status; } }

            public override string DisplayName { get { return m_task.DisplayName; } set { if (value != null) { m_task.DisplayName = value; } } }
            public override string Notes { get { return m_task.Notes; } set { if (value != null) { m_task.Notes = value; } } }
            public string CreatedBy { get { return m_task.CreatedBy; } }
            public ISODateTime CreatedOn { get { return m_task.CreatedOn; } }
            public int Priority { get { return m_task.Priority; } }
            public override ISODateTime DateStart { get { return m_task.DateStart; } }
            public ISODateTime DateStartEstimate { get { return m_task.DateStartEstimate; } }
            public ISODateTime DateStartActual { get { return m_task.DateStartActual; } }
            public override ISODateTime DateFinish { get { return m_task.DateFinish; } }
            public ISODateTime DateFinishEstimate { get { return m_task.DateFinishEstimate; } }
            public ISODateTime DateFinishActual { get { return m_task.DateFinishActual; } }
            public override Duration Duration {  get { return m_task.Duration; } }
            public Duration DurationEstimate { get { return m_task.DurationEstimate; } }
            public Duration DurationActual { get { return m_task.DurationActual; } }
            public override Duration Work { get { return m_task.Work; } }
            public Duration WorkEstimate { get { return m_task.WorkEstimate; } }
            public Duration WorkActual { get { return m_task.WorkActual; } }
            public Duration ElapsedTime { get { return m_task.ElapsedTime; } }
            public override double DurationPercentComplete { get { return m_task.DurationPercentComplete; } }
            public override double WorkPercentComplete { get { return m_task.WorkPercentComplete; } }
            public double Cost { get { return m_task.Cost; } }
            public double CostEstimate { get { return m_task.CostEstimate; } }
            public double CostActual { get { return m_task.CostActual; } }
            public override TimeTable TimeTable { get { return m_task.TimeTable; } }
            public override ISODateTime DateCompletedTo { get { return m_task.DateCompletedTo; } }
            public bool IsCompleted { get { return m_task.IsCompleted; } }

            public bool IsOnTrack { get { return m_task.IsOnTrack; } }
            public bool IsBehind { get { return m_task.IsBehind; } }
            public bool IsBlocked { get { return m_task.IsBlocked; } }

            public bool CanIndent() { return m_task.CanIndent; }
            public bool CanOutdent() { return m_task.CanOutdent; }
            public void Indent() { m_task.Indent(); }
            public void Outdent() { m_task.Outdent(); }

            /// <summary>
            /// Sibling IDs get the project ID and '/' in front, without the workspace part that
            /// ParentID has. A null from the task stays null.
            /// </summary>
            public string PrevSiblingID {
                get { string thePrevSiblingID = m_task.PrevSiblingID;
                      if (thePrevSiblingID == null)
                      {
                          return null;
                      }
                      return this.Project.ID + "/" + thePrevSiblingID; } }

            public string NextSiblingID {
                get { string theNextSiblingID = m_task.NextSiblingID;
                      if (theNextSiblingID == null)
                      {
                          return null;
                      }
                      return this.Project.ID + "/" + theNextSiblingID; } }

            public int ChildrenCount { get { return m_task.ChildrenCount; } }
            public int LineageCount { get { return m_task.LineageCount; } }

            public override bool CanEditVertical {
                get { return m_canEditVertical; } set { m_canEditVertical = value; } }

            public bool HasChildren { get { return m_task.HasSubTasks; } }
            public bool IsSummary { get { return m_task.IsSummary; } }
            /// <summary>
            /// The project's root task stands for the whole project. The bitmap getters and
            /// movement guards check this before the summary and milestone flags.
            /// </summary>
            public override bool IsProject { get { return m_task.ID == this.Project.TaskRoot.ID; } }
            public override bool IsContainer { get { return this.IsSummary; } }
            public override bool IsLeaf { get { return m_task.IsLeaf; } }
            public override int IndentLevel { get { return m_task.IndentLevel; } }

            /// <summary>
            /// Setting the ordinal also writes it to the task's UIOrdinal, so the model's order
            /// follows the paintable's.
            /// </summary>
            public override int Ordinal { get {
                                                    return base.Ordinal;
                                                }
                                          set {
                                                  base.Ordinal = value;
                                                  m_task.UIOrdinal = value;
                                              } }

            /// <summary>
            /// Lower ordinals are above, so ordinal 3 is above 5. Both comparisons read this
            /// instance's m_ordinal field and the other's Ordinal property.
            /// </summary>
            public bool IsAbove(PaintableTask pt)
            {
                return m_ordinal < pt.Ordinal;
            }

            public bool IsBelow(PaintableTask pt)
            {
                return m_ordinal > pt.Ordinal;
            }
        #endregion

        #region Properties for the TaskView data grid

        /// <summary>
        /// Grid column getters compute each value from the task on every read, with no caching.
        /// </summary>
        public Bitmap StatusImage { get { return TaskGridHelper.GetStatusImage( m_task ); } }
        public string DisplayAssignments { get { return TaskGridHelper.GetDisplayAssignments( m_task ); } }
        public string DisplayPriority { get { return TaskGridHelper.GetPriorityFromValue( m_task.Priority ); } }
        public string DisplayDuration { get { return UIUtilities.BuildDurationDisplayString( m_task.TimeTable, m_task.Duration ); } }
        public string DisplayDurationEstimate { get { return UIUtilities.BuildDurationDisplayString( m_task.TimeTable, m_task.DurationEstimate ); } }
        public string DisplayDurationActual { get { return UIUtilities.BuildDurationDisplayString( m_task.TimeTable, m_task.DurationActual ); } }
        public string DisplayDurationVariance { get { return UIUtilities.BuildDurationDisplayString( m_task.TimeTable, m_task.DurationVariance ); } }
        public string DisplayDurationRemaining { get { return UIUtilities.BuildDurationDisplayString( m_task.TimeTable, m_task.DurationRemaining ); } }
        public string DisplayWork { get { return UIUtilities.BuildDurationDisplayString( m_task.TimeTable, m_task.Work ); } }
        public string DisplayWorkEstimate { get { return UIUtilities.BuildDurationDisplayString( m_task.TimeTable, m_task.WorkEstimate ); } }
        public string DisplayWorkActual { get { return UIUtilities.BuildDurationDisplayString( m_task.TimeTable, m_task.WorkActual ); } }
        public string DisplayWorkRemaining { get { return UIUtilities.BuildDurationDisplayString( m_task.TimeTable, m_task.WorkRemaining ); } }
        public string DisplayMyWork { get { return UIUtilities.BuildDurationDisplayString( m_task.TimeTable, m_task.MyWork ); } }
        public string DisplayMyWorkEstimate { get { return UIUtilities.BuildDurationDisplayString( m_task.TimeTable, m_task.MyWorkEstimate ); } }
        public string DisplayMyWorkActual { get { return UIUtilities.BuildDurationDisplayString( m_task.TimeTable, m_task.MyWorkActual ); } }
        public string DisplayMyWorkVariance { get { return UIUtilities.BuildDurationDisplayString( m_task.TimeTable, m_task.MyWorkVariance ); } }
        public string DisplayWorkVariance { get { return UIUtilities.BuildDurationDisplayString( m_task.TimeTable, m_task.WorkVariance ); } }
        public string DisplayDateStart { get { return m_task.DateStart.ToDateTime().ToShortDateString(); } }
        /// <summary>
        /// Estimate and actual dates are null when the task has no such date; otherwise they use
        /// the 'g' pattern of short date plus short time. The plain start and finish show the short
        /// date alone.
        /// </summary>
        public string DisplayDateStartEstimate { get { return ( m_task.HasDateStartEstimate ? m_task.DateStartEstimate.ToDateTime().ToString("g") : null ); } }
        public string DisplayDateStartActual { get { return ( m_task.HasDateStartActual ? m_task.DateStartActual.ToDateTime().ToString("g") : null ); } }
        public string DisplayDateStartVariance { get { return UIUtilities.BuildDurationDisplayString( m_task.TimeTable, m_task.DateStartVariance ); } }
        public string DisplayDateFinish { get { return m_task.DateFinish.ToDateTime().ToShortDateString(); } }
        public string DisplayDateFinishEstimate { get { return ( m_task.HasDateFinishEstimate ? m_task.DateFinishEstimate.ToDateTime().ToString("g") : null ); } }
        public string DisplayDateFinishActual { get { return ( m_task.HasDateFinishActual ? m_task.DateFinishActual.ToDateTime().ToString("g") : null ); } }
        public string DisplayDateFinishVariance { get { return UIUtilities.BuildDurationDisplayString( m_task.TimeTable, m_task.DateFinishVariance ); } }
        /// <summary>
        /// Percentages use the project's culture; 'P' multiplies by 100, so 0.375 shows as 37.50 %
        /// under en-US.
        /// </summary>
        public string DisplayDurationPercentComplete { get { return m_task.DurationPercentComplete.ToString( "P", m_project.CultureInfo ); } }
        public string DisplayWorkPercentComplete { get { return m_task.WorkPercentComplete.ToString( "P", m_project.CultureInfo ); } }
        /// <summary>
        /// Custom numbers use the current culture's ToString, not the project's culture.
        /// </summary>
        public string DisplayNumber1 { get { return m_task.Number1.ToString(); } }
        public string DisplayNumber2 { get { return m_task.Number2.ToString(); } }
        public string DisplayNumber3 { get { return m_task.Number3.ToString(); } }
        public string DisplayNumber4 { get { return m_task.Number4.ToString(); } }
        public string DisplayNumber5 { get { return m_task.Number5.ToString(); } }
        public string DisplayNumber6 { get { return m_task.Number6.ToString(); } }
        public string DisplayNumber7 { get { return m_task.Number7.ToString(); } }
        public string DisplayNumber8 { get { return m_task.Number8.ToString(); } }
        public string DisplayNumber9 { get { return m_task.Number9.ToString(); } }
        public string DisplayNumber10 { get { return m_task.Number10.ToString(); } }
        public string DisplayNumber11 { get { return m_task.Number11.ToString(); } }
        public string DisplayNumber12 { get { return m_task.Number12.ToString(); } }
        public string DisplayNumber13 { get { return m_task.Number13.ToString(); } }
        public string DisplayNumber14 { get { return m_task.Number14.ToString(); } }
        public string DisplayNumber15 { get { return m_task.Number15.ToString(); } }
        public string DisplayNumber16 { get { return m_task.Number16.ToString(); } }
        public string DisplayNumber17 { get { return m_task.Number17.ToString(); } }
        public string DisplayNumber18 { get { return m_task.Number18.ToString(); } }
        public string DisplayNumber19 { get { return m_task.Number19.ToString(); } }
        public string DisplayNumber20 { get { return m_task.Number20.ToString(); } }
        /// <summary>
        /// Custom dates are null when unset, otherwise the short date.
        /// </summary>
        public string DisplayDate1 { get { return ( m_task.HasDate1 ? m_task.Date1.ToDateTime().ToShortDateString() : null ); } }
        public string DisplayDate2 { get { return ( m_task.HasDate2 ? m_task.Date2.ToDateTime().ToShortDateString() : null ); } }
        public string DisplayDate3 { get { return ( m_task.HasDate3 ? m_task.Date3.ToDateTime().ToShortDateString() : null ); } }
        public string DisplayDate4 { get { return ( m_task.HasDate4 ? m_task.Date4.ToDateTime().ToShortDateString() : null ); } }
        public string DisplayDate5 { get { return ( m_task.HasDate5 ? m_task.Date5.ToDateTime().ToShortDateString() : null ); } }
        public string DisplayDate6 { get { return ( m_task.HasDate6 ? m_task.Date6.ToDateTime().ToShortDateString() : null ); } }
        public string DisplayDate7 { get { return ( m_task.HasDate7 ? m_task.Date7.ToDateTime().ToShortDateString() : null ); } }
        public string DisplayDate8 { get { return ( m_task.HasDate8 ? m_task.Date8.ToDateTime().ToShortDateString() : null ); } }
        public string DisplayDate9 { get { return ( m_task.HasDate9 ? m_task.Date9.ToDateTime().ToShortDateString() : null ); } }
        public string DisplayDate10 { get { return ( m_task.HasDate10 ? m_task.Date10.ToDateTime().ToShortDateString() : null ); } }
        /// <summary>
        /// Costs use the currency format of the project's culture.
        /// </summary>
        public string DisplayCost { get { return m_task.Cost.ToString( "C", m_project.CultureInfo ); } }
        public string DisplayCostEstimate { get { return m_task.CostEstimate.ToString( "C", m_project.CultureInfo ); } }
        public string DisplayCostActual { get { return m_task.CostActual.ToString( "C", m_project.CultureInfo ); } }
        public string DisplayCostVariance { get { return m_task.CostVariance.ToString( "C", m_project.CultureInfo ); } }
        public string DisplayCostResource { get { return m_task.CostResource.ToString( "C", m_project.CultureInfo ); } }
        public string DisplayCostResourceEstimate { get { return m_task.CostResourceEstimate.ToString( "C", m_project.CultureInfo ); } }
        public string DisplayCostResourceActual { get { return m_task.CostResourceActual.ToString( "C", m_project.CultureInfo ); } }
        public string DisplayCostResourceVariance { get { return m_task.CostResourceVariance.ToString( "C", m_project.CultureInfo ); } }
        public string DisplayCostResourceRemaining { get { return m_task.CostResourceRemaining.ToString( "C", m_project.CultureInfo ); } }
        public string DisplayCost1 { get { return m_task.Cost1.ToString( "C", m_project.CultureInfo ); } }
        public string DisplayCost2 { get { return m_task.Cost2.ToString( "C", m_project.CultureInfo ); } }
        public string DisplayCost3 { get { return m_task.Cost3.ToString( "C", m_project.CultureInfo ); } }
        public string DisplayCost4 { get { return m_task.Cost4.ToString( "C", m_project.CultureInfo ); } }
        public string DisplayCost5 { get { return m_task.Cost5.ToString( "C", m_project.CultureInfo ); } }
        public string DisplayCost6 { get { return m_task.Cost6.ToString( "C", m_project.CultureInfo ); } }
        public string DisplayCost7 { get { return m_task.Cost7.ToString( "C", m_project.CultureInfo ); } }
        public string DisplayCost8 { get { return m_task.Cost8.ToString( "C", m_project.CultureInfo ); } }
        public string DisplayCost9 { get { return m_task.Cost9.ToString( "C", m_project.CultureInfo ); } }
        public string DisplayCost10 { get { return m_task.Cost10.ToString( "C", m_project.CultureInfo ); } }
        public string DisplayCostEstimate1 { get { return m_task.CostEstimate1.ToString( "C", m_project.CultureInfo ); } }
        public string DisplayCostEstimate2 { get { return m_task.CostEstimate2.ToString( "C", m_project.CultureInfo ); } }
        public string DisplayCostEstimate3 { get { return m_task.CostEstimate3.ToString( "C", m_project.CultureInfo ); } }
        public string DisplayCostEstimate4 { get { return m_task.CostEstimate4.ToString( "C", m_project.CultureInfo ); } }
        public string DisplayCostEstimate5 { get { return m_task.CostEstimate5.ToString( "C", m_project.CultureInfo ); } }
        public string DisplayCostEstimate6 { get { return m_task.CostEstimate6.ToString( "C", m_project.CultureInfo ); } }
        public string DisplayCostEstimate7 { get { return m_task.CostEstimate7.ToString( "C", m_project.CultureInfo ); } }
        public string DisplayCostEstimate8 { get { return m_task.CostEstimate8.ToString( "C", m_project.CultureInfo ); } }
        public string DisplayCostEstimate9 { get { return m_task.CostEstimate9.ToString( "C", m_project.CultureInfo ); } }
        public string DisplayCostEstimate10 { get { return m_task.CostEstimate10.ToString( "C", m_project.CultureInfo ); } }
        public string DisplayCostActual1 { get { return m_task.CostActual1.ToString( "C", m_project.CultureInfo ); } }
        public string DisplayCostActual2 { get { return m_task.CostActual2.ToString( "C", m_project.CultureInfo ); } }
        public string DisplayCostActual3 { get { return m_task.CostActual3.ToString( "C", m_project.CultureInfo ); } }
        public string DisplayCostActual4 { get { return m_task.CostActual4.ToString( "C", m_project.CultureInfo ); } }
        public string DisplayCostActual5 { get { return m_task.CostActual5.ToString( "C", m_project.CultureInfo ); } }
        public string DisplayCostActual6 { get { return m_task.CostActual6.ToString( "C", m_project.CultureInfo ); } }
        public string DisplayCostActual7 { get { return m_task.CostActual7.ToString( "C", m_project.CultureInfo ); } }
        public string DisplayCostActual8 { get { return m_task.CostActual8.ToString( "C", m_project.CultureInfo ); } }
        public string DisplayCostActual9 { get { return m_task.CostActual9.ToString( "C", m_project.CultureInfo ); } }
        public string DisplayCostActual10 { get { return m_task.CostActual10.ToString( "C", m_project.CultureInfo ); } }
        public string DisplayCostVariance1 { get { return m_task.CostVariance1.ToString( "C", m_project.CultureInfo ); } }
        public string DisplayCostVariance2 { get { return m_task.CostVariance2.ToString( "C", m_project.CultureInfo ); } }
        public string DisplayCostVariance3 { get { return m_task.CostVariance3.ToString( "C", m_project.CultureInfo ); } }
        public string DisplayCostVariance4 { get { return m_task.CostVariance4.ToString( "C", m_project.CultureInfo ); } }
        public string DisplayCostVariance5 { get { return m_task.CostVariance5.ToString( "C", m_project.CultureInfo ); } }
        public string DisplayCostVariance6 { get { return m_task.CostVariance6.ToString( "C", m_project.CultureInfo ); } }
        public string DisplayCostVariance7 { get { return m_task.CostVariance7.ToString( "C", m_project.CultureInfo ); } }
        public string DisplayCostVariance8 { get { return m_task.CostVariance8.ToString( "C", m_project.CultureInfo ); } }
        public string DisplayCostVariance9 { get { return m_task.CostVariance9.ToString( "C", m_project.CultureInfo ); } }
        public string DisplayCostVariance10 { get { return m_task.CostVariance10.ToString( "C", m_project.CultureInfo ); } }
        #endregion

		#region Interface Methods

            /// <summary>
            /// The project root returns the whole project's record set. Any other task serialises
            /// itself with the project schema ID and the string 'clipboard'.
            /// </summary>
            public override CymeRo.RecordSet ToRecordSet(bool includeChildren)
            {
                if (IsProject)
                {
                    return m_project.ToRecordSet();
                }
                return m_task.ToRecordSet(SymeRix.Project.SchemaID,
                                          "clipboard");
            }

		#endregion

        #region IPaintable Members

            /// <summary>
            /// The copy wraps the same Task object, and ShareModelWith links the two so that, as
            /// Dispose relies on, only the last releaser disposes the task. Ordinal and IsPaintable
            /// are copied, and setting Ordinal rewrites the same value into the task's UIOrdinal.
            /// </summary>
            public override IPaintable ShallowCopy()
            {
                PaintableTask paintableTask = new PaintableTask(m_Workspace, m_project, m_task);
                ShareModelWith(paintableTask);
                paintableTask.Ordinal = this.Ordinal;
                paintableTask.IsPaintable = this.IsPaintable;
                return paintableTask;
            }

        #endregion
    }
}
