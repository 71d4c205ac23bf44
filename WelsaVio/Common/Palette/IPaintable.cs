using System;
using System.Drawing;
using WelsaVio.Common.Constants;
using SymeRix;
using MelmeVex;                                       // ISODateTime, Duration
using DorveNex;                             // IWorkspace
using CymeRo;                                     // RecordSet

namespace WelsaVio.Common.Palette
{
    /// <summary>
    /// Signature for events raised about a single paintable item.
    /// </summary>
    public delegate void PaintableHandler(object sender, IPaintable ip);

    /// <summary>
    /// Contract for one drawable task bar in the chart: geometry, progress, view-range state, hit
    /// testing, drag editing and export. Disposable, so owners must dispose instances they create,
    /// including results of ShallowCopy.
    /// </summary>
    public interface IPaintable: IDisposable
    {
        // Gets a string representing the unique identifier of this
        // instance.
        string          ID { get; }
        // Gets string representing the unique identifier of this instance's parent.
        string          ParentID { get; }

        // Gets string representing the unique identifier of the model used to generate this instance.
        string          ModelID { get; }
        // Gets string representing the unique identifier of the parent model used to generate
        // this instance.
        string          ModelParentID { get; }

        // Gets or sets int representing this instance's user-specified display order
        // of fellow siblings.
        int             Ordinal { get; set; }

        // Gets int representing horizontal ticket suggested by parent for assigning itself
        // vertical position.
        int             HorizontalTicket { get; }
        // Gets int representing vertical ticket suggested by parent for assigning itself
        // vertical position.
        int             VerticalTicket { get; }

        // Gets or sets int representing x position of left edge of instance byte. 
        int             Left { get; set; }
        // Gets int representing x position of right edge of instance byte.
        int             Right { get; }
        // Gets or sets int representing y posiion of top edge of instance byte.
        int             Top { get; set; }
        // Gets int representing y position of bottom edge of instance byte.
        int             Bottom { get; }
        // Gets or sets int representing width in pixels of bite.
        int             Width { get; set; }
        // Gets or sets int representing height in pixels of bite.
        int             Height { get; set; }
        // Gets int representing x position of center of bite.
        int             MidpointX { get; }
        // Gets int representing y position of center of bite.
        int             MidpointY { get; }
        // Gets Rectangle consistin of left, top, width, and height.
        Rectangle       Bounds { get; }

        // Gets double representing percentage of W:Duration that has been completed.
        //
        // Discussion:
        // %Complete = W:Actual_Duration / W:Schedule_Duration.
        double          DurationPercentComplete { get; }
        // Gets double representing percentage W:Work that has been completed.
        // 
        // Discussion:
        // %Complete = W:"work complete" / W:Work
        double          WorkPercentComplete { get; }
        
        // Gets or sets an XAxis variable to represent whether the instance has crossed the horizontal CENTERLINE.
        Painting.XAxis  XAxis { get; set; }
        // Gets or sets a YAxis variable to represent whether the instance has crossed the vertical CENTERLINE.
        Painting.YAxis  YAxis { get; set; }
        // Gets bool to represent whether the instance has crossed the horizontal argument.
        bool            this[Painting.XAxis x] { get; }
        // Gets bool to represent whether the instance has crossed the vertical argument.
        bool            this[Painting.YAxis y] { get; }
        // Indexer allows a user to determines whether the instance has crossed the horizontal or vertical argument, both.
        bool            this[Painting.XAxis x, Painting.YAxis y] { get; }
        
        // Gets bool indicating whether the instance type is project.
        bool            IsProject { get; }
        // Gets bool indicating whether the instance type is container.
        bool            IsContainer { get; }
        // Gets bool indicating whether the instance type is leaf.
        bool            IsLeaf { get; }
        // Gets bool indicating whether the instance start date is >= ViewStart and <= ViewStop
        // where ViewStart and ViewStop are defined by the TimeScaleControl
        bool            IsStartWithinViewRange { get; }
        // Gets bool indicating whether the instance finish date is >= ViewStart and <= ViewStop
        // where ViewStart and ViewStop are defined by the TimeScaleControl
        bool            IsFinishWithinViewRange { get; }
        // Gets int representing the number of pixels this instance extends to the left of its x position.
        int             LeftOffset { get; }
        // Gets int representing the number of pixels this instance extends to the right of its y position.
        int             RightOffset { get; }
        // Gets or sets bool indicating whether the instance should be painted.
        bool            IsPaintable { get; set; }
        // Gets/sets bool indicating whether the instance is visible.
        bool            IsVisible { get; set; }
        // Gets/sets bool indicating whether the instance overlaps the Center line, the x axis.
        bool            IsXAxisMushed { get; set; }
        // Gets/sets bool indicating whether the instance overlaps the Spline line, the y axis.
        bool            IsYAxisMushed { get; set; }
        // Gets/sets bool indicating whether the instance is selected.
        bool            IsSelected { get; set; }
        // Gets/sets bool indicating whether the instance contains the current mouse position.
        bool            IsTracking { get; set; }
        // Gets/sets bool indicating whether the instance is being moved.
        bool            IsMoving { get; set; }
        // Gets/sets bool indicating whether the current mover is percent complete.
        bool            IsMovingPercentComplete { get; set; }
        // Gets/sets bool indicating whether the mouse is over this instance.
        bool            IsMouseOver { get; set; }
        // Gets/sets bool indicating whether the underlying model has an Issue.Count.
        bool            HasIssue { get; set; }
        // Gets/sets bool indicating whether the instance has one or more resources that are overallocated during the task's lifetime.
        bool            AllocationIssue { get; set; }
        // Gets/sets bool indicating whether the instance is a current drag and drop target.
        bool            IsTargetted { get; set; }
        // Gets/sets bool indicating whether to show the schedule layer.
        bool            ViewSchedule { get; set; }
        // Gets/sets bool indicating whether to show the estimate layer.
        bool            ViewEstimates { get; set; }
        // Gets/sets bool indicating whether to show the actual layer.
        bool            ViewActuals { get; set; }

        // Gets int representing the left edge of the estimate percent complete
        // within the instance's rectangle.
        int             EstimateX { get; }
        // Gets int representing the top edge of the estimate percent complete
        // within the instance's rectangle.
        int             EstimateXX { get; }
        // Gets int representing the left edge of the actual percent complete
        // within the instance's rectangle.
        int             ActualX { get; }
        // Gets int representing the top edge of the actual percent complete
        // within the instance's rectangle.
        int             ActualXX { get; }

        // Gets bool indicating whether the instance has a parent.
        bool            HasParent { get; }
        // Gets bool indicating whether the instance can be edited.
        bool            CanEdit { get; }
        // Gets bool indicating whether the instance can change duration.
        bool            CanChangeDuration { get; }
        // Gets bool indicating whether the instance can change its position in time.
        bool            CanChangePosition { get; }
        // Gets bool indicating whether the instance can change percent complete.
        bool            CanChangePercentComplete { get; }
        
        // Gets ot sets string representing the underlying model's display name string.
        string          DisplayName { get; set; }
        // Gets or sets string representing the underlying model's notes string.
        string          Notes { get; set; }
        // Gets string representing the underlying model's first row of notes.
        string          NotesFirstLineAsText { get; }
        // Gets ISODateTime representing the datetime to be used when displayed the instance.
        ISODateTime     DrawingDateStart { get; }
        // Gets ISODateTime representing the underlying model's date start datetime.
        ISODateTime     DateStart { get; }
        // Gets ISODateTime representing the datetime to be used when displayed the instance.
        ISODateTime     DrawingDateFinish { get; }
        // Gets ISODateTime representing the underlying model's date finish datetime.
        ISODateTime     DateFinish { get; }
        // Gets Duration representing the underlying model's duration structure.
        Duration        Duration { get; }
        // Gets TimeTable representing the underlying model's time table.
        TimeTable       TimeTable { get; }
        // Gets ISODateTime representing the datetime to be used when displayed the instance.
        ISODateTime     DrawingDateCompletedTo { get; }
        // Gets ISODateTime representing the underlying model's date completed to datetime.
        ISODateTime     DateCompletedTo { get; }

        // Gets Bitmap to draw at the left edge of the instance's rectangle.
        Bitmap          BitmapLeftEdge { get; }
        // Gets Rectangle to draw Bitmap in to.
        Rectangle      BitmapLeftEdgeBounds { get; }
        // Gets Bitmap to draw in the body of the instance's rectangle.
        Bitmap          BitmapBody { get; }
        // Gets Rectangle to draw Bitmap in to. 
        Rectangle       BitmapBodyBounds { get; }
        // Gets Bitmap to draw at the right end of the instance's rectangle.
        Bitmap          BitmapRightEdge { get; }
        // Gets Rectangle to draw Bitmap in to.
        Rectangle       BitmapRightEdgeBounds { get; }
        
        // Gets Bitmap to draw at instance's left edge when instance extend past leftmost bound.
        Bitmap          BitmapLeftArrow { get; }
        // Gets Bitmap to draw at instance's right edge when instance extend past rightmost bound.
        Bitmap          BitmapRightArrow { get; }

        // Gets int representing the starting y position of the rectangle to use when
        // filling in percentage complete.
        int             FillPercentCompleteTop { get; }
        // Gets int representing the height of the rectangle to use when filling
        // in percentage complete.
        int             FillPercentCompleteHeight { get; }

        // Gets IWorkspace.
        IWorkspace      Workspace { get; }
        // Gets the Project this object belongs to.
        Project         Project { get; }
        // Gets int representing the number of hops from itself to a root ancestor.
        int             IndentLevel { get;}

        // Gets bool indicating whether or not the provided pixel coordinates are within bounds of this instance.
        bool            Hit(int x, int y);
        // Gets bool indicating whether the x position is on the left handle of its rectangle.
        bool            HitDateStart(int x, int y);
        // Gets bool indicating whether the x position is on the right handle of its rectangle.
        bool            HitDateFinish(int x, int y);

        // Gets bool indicating whether the x position is within the percent complete area of its rectangle.
        bool            HitPercentComplete(int x, int y);
        
        // Initializes data structures used during movement operations.
        void            InitializeMovement();
        // Commits changes proposed during movement.
        void            FinalizeMovement();
        // Cancels movement.
        void            CancelMovement();
        // Change the start of this instance by seconds.
        void            ChangeStartDate(int seconds);
        // Change the end of this instance by seconds.
        void            ChangeFinishDate(int seconds);
        // Change both the start and finish dates of this instance by seconds.
        // Change of start date occurs first followed by change in finish date.
        void            ChangeStartAndFinishDates(int seconds);
        // Change %complete of underlying model by minutes.
        void            ChangePercentComplete(int minutes);

        // Position this instance vertically.
        void            ComputeVertical(int vTicket, int minutesPerPixel, int top, int height);
        // Position this instance horizontally.
        void            ComputeHorizontal(int hTicket, int minutesPerPixel, ISODateTime startView, ISODateTime stopView, int minutesInView);
        // Compute all dimensions for this instance.
        void            ComputeDimensions(int vTicket, int hTicket, int minutesPerPixel, ISODateTime startView, ISODateTime stopView, int minutesInView, int top, int height);

        /// <summary>
        /// Exports this instance as a RecordSet; when includeChildren is true the export is
        /// requested to cover descendant items as well.
        /// </summary>
        RecordSet       ToRecordSet(bool includeChildren);

        /// <summary>
        /// Returns a new instance; since it is disposable, the caller owns it and must dispose it.
        /// </summary>
        IPaintable      ShallowCopy();
    }
}
