using System;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;
using System.ComponentModel;
using C1.Win.C1Command;
using MeldaNo;
using GaldaBex;
using MelmeVex;
using MinoNor;
using DorveNex;
using SymeRix;
using TDINETMemberModel;
using ValtaTix;
using WelsaVio.Common.Constants;
using static WelsaVio.Common.Constants.Painting;
using WelsaVio.Common.Painter;
using WelsaVio.Common.Palette;
using WelsaVio.Gantt.Painters;
using CymeRo;
using BelteVel;

namespace WelsaVio.Gantt
{
    /// <summary>
    /// A Gantt diagram for our applications including the Structure Editor, Resource Management, Link Editor
    /// plus our collaboration environments. This control is used to modify a project's schedule and resource 
    /// plus view other project meeting, estimate, and activity data. Please see the models project for 
    /// a detailed description of our data model. The paintable and handler classes are important supporting cast members for
    /// this user control. The Gantt uses MVC for its painters. The paintable classes can be thought of as 
    /// data which the brushes paint dynamically to the Gantt in real-time.
    /// </summary>
    public class TALLEVELGantt : System.Windows.Forms.UserControl
    {
      //Support for the Gantt control itself
      private const int cTickThreshold = 150;
      //A reference to our calendar painter instance
      private CalendarPainter m_calendarPainter = new CalendarPainter();
      //A reference to our message painter instance
      private MessagePainter m_messagePainter = new MessagePainter();
      //A reference to our Gantt painter instance
      private GanttPainter m_ganttPainter = new GanttPainter();
      //A reference to our link line painter instance
      private LinkLinePainter m_linkLinePainter = new LinkLinePainter();
      //A reference to our drag and drop linker painter instance
      private DragDropLinkPainter m_dragDropLinkPainter = new DragDropLinkPainter();
      //A reference to our dateline painter instance
      private DatelinePainter m_datelinePainter = new DatelinePainter();
      //A reference to our task painter instance
      private TaskPainter m_taskPainter = new TaskPainter();
      //A reference to our link painter instance
      private LinkPainter m_linkPainter = new LinkPainter();
      //A reference to our meeting painter instance
      private MeetingPainter m_meetingPainter = new MeetingPainter();
      //A reference to our resource painter instance
      private ResourcePainter m_resourcePainter = new ResourcePainter();
      //A reference to our time table painter instance
      private TimeTablePainter m_timeTablePainter = new TimeTablePainter();
      //A reference to our time sheet painter instance
      private TimeSheetPainter m_timeSheetPainter = new TimeSheetPainter();
      //A working reference to our metrics user for our custom appearance.
      private PainterMetrics m_displayMetrics;
      //A reference to our working metrics for the current zoom level.
      private PainterMetrics m_currentMetrics;
      //A reference to our current display mode (i.e. milestones, people, meetings etc.). This data member affects what and how the painters display data
      private DisplayModes m_currentDisplayMode = DisplayModes.Projects;
      //A reference to the paintable for which the current mouse is over or nothing
      private IPaintable m_mouseOverPaintable;
      //A reference to the paintable that are dragging
      private IPaintable m_dragPaintable;
      //A reference to the link that are adding
      private PaintableLink m_dragLink;
      //Support for vertical scrolling when user hovers on edge of control
      private int m_verticalScrollDelta = 0;
      //A reference to our current element to move
      private MovingElement m_elementToMove = MovingElement.None;
      //A flag which indicates if task estimates are shown on the gantt
      private bool mViewEstimates = false;
      //A flag which indicates if task actuals are shown on the gantt
      private bool mViewActuals = false;
      //A flag which indicates if the task schedule is shown on the gantt
      private bool mViewSchedule = true;
      //is control loading?
      private bool m_isLoading;
      //is this control currently painting?
      private bool m_isPainting = true;
      //does the mouse button depress?
      private bool m_isMouseDown = false;
      //is the gantt scrolling?
      private bool m_isScrolling = false;
      //is form modal up like publish collaboration
      private bool mConfirmFormIsUp = false;
      //current mouse position
      private int m_mouseX = 0;
      private int m_mouseY = 0;
      //our start date for our range of dates we are viewing
      private ISODateTime m_startView = new ISODateTime();
      //our stop date for our range of dates we are viewing
      private ISODateTime m_stopView = new ISODateTime();
      //the width of this control (i.e. width of the gantt)
      private int m_width = 0;
      //the duration to move when placing a task
      private int m_toMove = 0;
      public event SingleEventHandler AfterPaintableSelected;
      public event SingleEventHandler CausalPaint;
      public event ViewportHandler ViewportChanged;
      public event CommandHandler CommandClick;
      //Event handler for printing
      private System.Drawing.Printing.PrintPageEventHandler mPrintPageEventHandler;
      //Event handlers related to our workspace actions
      private DorveNex.WorkspaceHandler mOnBeforeWorkspaceAddedHandler;
      private DorveNex.WorkspaceHandler mOnAfterWorkspaceAddedHandler;
      private IxlaRen.RemoveItemHandler mOnBeforeWorkspaceRemovedHandler;
      private IxlaRen.RemoveItemHandler mOnAfterWorkspaceRemovedHandler;
      //
      //Event handlers related properties plus our collaboration engine
      private PaintableHandler mOnBeforeTaskSelectedHandler;
      private PaintableHandler mOnAfterTaskSelectedHandler;
      private PaintableHandler mOnBeforeResourceSelectedHandler;
      private PaintableHandler mOnAfterResourceSelectedHandler;
      private PaintableHandler mOnBeforeLinkSelectedHandler;
      private PaintableHandler mOnAfterLinkSelectedHandler;
      //
      //Event handlers related to refreshes (to save perf)
      private UIEventHandler mOnRefreshTasksHandler;
      private UIEventHandler mOnRefreshLinksHandler;
      private UIEventHandler mOnRefreshResourcesHandler;
      //
      //Event handlers related to our collaboration actions
      private DorveNex.WorkspaceHandler mOnBeforeCollaborationEventHandler;
      private DorveNex.WorkspaceHandler mOnAfterCollaborationEventHandler;
      private IxlaRen.RemoveItemHandler mOnBeforeTaskRemovedHandler;
      private IxlaRen.RemoveItemHandler mOnAfterTaskRemovedHandler;

      //local variables
      private int mTickCount;
      private bool mIsBusy;
      private PaintableCollection mPaintableCollection;
      private System.Drawing.Image mPrintImage;
      private int m_verticalTicket = 1;
      private int m_horizontalTicket = 1;
      private bool mInternalChange = false;
      private int mPullinTickCount;
      private bool mCanCurrentMemberPPMEdit = false;
      private bool m_isWorkspaceSynchronizing;
      private System.Windows.Forms.Panel panelBottom;
      private Panel panelForFancyStart;
      private C1.Win.C1Input.C1Button fancyStartButton;
      private Panel panelForFancyToday;
      private C1.Win.C1Input.C1Button fancyTodayButton;
      private Panel panelForFancyFinish;
      private C1.Win.C1Input.C1Button fancyFinishButton;
      private IContainer components;

      //data members for gantt enhancements
      private static Color m_colorOn = Painter.IntToColor(16050908);
      private static Color m_colorOff = Painter.IntToColor(15986411);
      private static Font m_textFont = new Font("Arial", 8.25f);
      private static DateTime mMinimumDate = TDBounds.StartDate;
      private static ISODateTime mISOMinimumStartDate = new ISODateTime(mMinimumDate);
      private static DateTime mMaximumDate = TDBounds.FinishDate;
      /// <summary>
      /// A public accessor property for our working context
      /// </summary>
      public WorkingContext WorkingContext
      {
        get
        {
          return mPaintableCollection.WorkingContext;
        }
        set
        {
          // The old context's refresh handlers are detached before the swap so it stops repainting
          // this control.
          if (mPaintableCollection != null)
          {
            this.detachWorkingContext(mPaintableCollection.WorkingContext);
          }
          mPaintableCollection.WorkingContext = value;

          if (mPaintableCollection != null)
          {
            this.attachWorkingContext(mPaintableCollection.WorkingContext);
          }
        }
      }
      /// <summary>
      /// A public accessor property for our current workspace
      /// </summary>
      public IWorkspace CurrentWorkspace
      {
        get
        {
          return WorkingContext.CurrentWorkspace;
        }
      }
      /// <summary>
      /// A public accessor property for our current project
      /// </summary>
      public Project CurrentProject
      {
        get
        {
          return WorkingContext.CurrentProject;
        }
      }
      /// <summary>
      /// A public accessor property for our current task
      /// </summary>
      public Task CurrentTask
      {
        get
        {
          return WorkingContext.CurrentTask;
        }
      }
      /// <summary>
      /// A public controller for showing the task schedule on the gantt
      /// </summary>
      public bool ViewSchedule
      {
        set
        {
          mViewSchedule = value;
        }
        get
        {
          return mViewSchedule;
        }
      }
      /// <summary>
      /// A public controller to show the task estimates tab on the gantt
      /// </summary>
      public bool ViewEstimates
      {
        set
        {
          this.mViewEstimates = value;
        }
        get
        {
          return mViewEstimates;
        }
      }
      /// <summary>
      /// A public controller to show the task actuals tab on the gantt
      /// </summary>
      public bool ViewActuals
      {
        set
        {
          this.mViewActuals = value;
        }
        get
        {
          return mViewActuals;
        }
      }
      /// <summary>
      /// A public getter and setter to controll rendering during collaboration form show (true) and hidden (false)
      /// </summary>
      public bool ConfirmPullinIsUp
      {
        set
        {
          mConfirmFormIsUp = value;
        }
        get
        {
          return mConfirmFormIsUp;
        }
      }
      /// <summary>
      /// A public toggle for control loading
      /// </summary>
      public bool IsLoading
      {
        set
        {
          m_isLoading = value;

          // Finishing a load triggers one repaint.
          if (!m_isLoading)
          {
            this.Refresh();
          }
        }
        get
        {
          return m_isLoading;
        }
      }
      /// <summary>
      /// A public toggle for painting
      /// </summary>
      public bool IsPainting
      {
        set
        {
          m_isPainting = value;
        }
        get
        {
          return m_isPainting;
        }
      }
      public bool IsScrolling
      {
        get
        {
          return m_isScrolling;
        }
      }

      public CalendarPainter CalendarPainter
      {
        get
        {
          return m_calendarPainter;
        }
      }

      public MessagePainter MessagePainter
      {
        get
        {
          return m_messagePainter;
        }
      }

      public GanttPainter GanttPainter
      {
        get
        {
          return m_ganttPainter;
        }
      }
      public LinkLinePainter LinkLinePainter
      {
        get
        {
          return m_linkLinePainter;
        }
      }
      public DragDropLinkPainter DragDropLinkPainter
      {
        get
        {
          return m_dragDropLinkPainter;
        }
      }
      public DatelinePainter DatelinePainter
      {
        get
        {
          return m_datelinePainter;
        }
      }
      public TaskPainter TaskPainter
      {
        get
        {
          return m_taskPainter;
        }
      }

      public LinkPainter LinkPainter
      {
        get
        {
          return m_linkPainter;
        }
      }

      public MeetingPainter MeetingPainter
      {
        get
        {
          return m_meetingPainter;
        }
      }

      public ResourcePainter ResourcePainter
      {
        get
        {
          return m_resourcePainter;
        }
      }

      public TimeTablePainter TimeTablePainter
      {
        get
        {
          return m_timeTablePainter;
        }
      }

      public TimeSheetPainter TimeSheetPainter
      {
        get
        {
          return m_timeSheetPainter;
        }
      }


      /// <summary>
      /// A public getter and setter for our current time scale, this property is referenced by
      /// numerous external classes. It is a convenience which shows or hides date boundaries
      /// depending on our scale.
      /// </summary>
      public TimeScales TimeScale
      {
        get
        {
          return m_currentMetrics.TimeScale;
        }
        set
        {
          // Every painter keeps its own metrics, so the scale is pushed to each, then the stop
          // date is recomputed for the new minutes per pixel.
          m_currentMetrics.TimeScale = value;
          m_calendarPainter.CurrentMetrics.TimeScale = value;
          m_messagePainter.CurrentMetrics.TimeScale = value;
          m_ganttPainter.CurrentMetrics.TimeScale = value;
          m_linkLinePainter.CurrentMetrics.TimeScale = value;
          m_dragDropLinkPainter.CurrentMetrics.TimeScale = value;
          m_datelinePainter.CurrentMetrics.TimeScale = value;
          m_taskPainter.CurrentMetrics.TimeScale = value;
          m_linkPainter.CurrentMetrics.TimeScale = value;
          m_meetingPainter.CurrentMetrics.TimeScale = value;
          m_resourcePainter.CurrentMetrics.TimeScale = value;
          m_timeTablePainter.CurrentMetrics.TimeScale = value;
          m_timeSheetPainter.CurrentMetrics.TimeScale = value;
          this.adjustStartStopView();
          this.Invalidate();
        }
      }

      /// <summary>
      /// A public getter and setter for our current top offset, for the gantt, this controls
      /// our current vertical scrolling behavior. 
      /// </summary>
      public int TopOffset
      {
        get
        {
          return m_taskPainter.TopOffset;
        }
        set
        {
          // Scrolls vertically through the task painter's offset and repaints at once.
          m_taskPainter.TopOffset = value;
          this.Refresh();
        }
      }

      /// <summary>
      /// A public getter and setter for our first, topmost paintable. This property is invaluable
      /// when we allow our user to resize our gantt within a form.
      /// </summary>
      public IPaintable TopPaintable
      {
        get
        {
          // Returns null when there is no collection or no visible rows.
          if (mPaintableCollection == null)
          {
            return null;
          }
          if (mPaintableCollection.Visibles.Count <= 0)
          {
            return null;
          }
          return mPaintableCollection.Visibles[0];
        }
        set
        {
        }
      }

      /// <summary>
      /// A public getter and setter for our paintable collection instance, which stores our graphical 
      /// representation of our project collection, the Workspaces. The implementation of this property notifies all
      /// painters of the new collection for them to share and paint.
      /// </summary>
      public PaintableCollection PaintableCollection
      {
        get
        {
          return mPaintableCollection;
        }
        set
        {
          // The scroll offset is reset before the collection is swapped, so a new collection is
          // never shown scrolled past its rows.
          this.TopOffset = 0;
          // Events are detached from the old collection before it is replaced, then attached to
          // the new one, which may be null.
          this.detachPaintableCollection(mPaintableCollection);

          mPaintableCollection = value;

          this.attachPaintableCollection(value);

          m_calendarPainter.Paintables = value;
          m_messagePainter.Paintables = value;
          m_ganttPainter.Paintables = value;
          m_linkLinePainter.Paintables = value;
          m_dragDropLinkPainter.Paintables = value;
          m_datelinePainter.Paintables = value;
          m_taskPainter.Paintables = value;
          m_linkPainter.Paintables = value;
          m_meetingPainter.Paintables = value;
          m_resourcePainter.Paintables = value;
          m_timeTablePainter.Paintables = value;
          m_timeSheetPainter.Paintables = value;
        }
      }
      /// <summary>
      /// A public getter for print handler to render on printer
      /// </summary>
      public System.Drawing.Image PrintImage
      {
        get
        {
          return mPrintImage;
        }
      }
      /// <summary>
      /// A public accessor property for our current display mode
      /// </summary>
      public DisplayModes CurrentDisplayMode
      {
        get
        {
          return m_currentDisplayMode;
        }
        set
        {
          m_currentDisplayMode = value;
          this.Invalidate();
        }
      }

      /// <summary>
      /// A public getter for vertical scrolling, delta is the amount of pixels to scroll
      /// positive = Up, Negative = Down
      /// </summary>
      public int VerticalScrollDelta
      {
        get
        {
          return m_verticalScrollDelta;
        }
      }

      public bool CommandDeleteActive
      {
        get
        {
          bool result = false;
          if (WorkingContext != null)
          {
            result = WorkingContext.CommandDeleteActive;
          }
          return result;
        }
        set
        {
          if (WorkingContext != null)
          {
            WorkingContext.CommandDeleteActive = value;
          }
        }
      }

      private Timer hoverTimer;
      private C1.Win.C1Input.C1DateEdit gotoDate;
      private System.Windows.Forms.Panel PanelForPageForward;
      private System.Windows.Forms.Panel PanelForPageBack;
      private C1.Win.C1Input.C1Button btnPageBack;
      private C1.Win.C1Input.C1Button btnPageForward;
      private System.Windows.Forms.Panel PanelForGotoDate;
      private C1.Win.C1Command.C1ContextMenu contextMenuTasks;
      private C1.Win.C1Command.C1CommandLink c1CommandLink1;
      private C1.Win.C1Command.C1CommandHolder commandHolder;
      private C1.Win.C1Command.C1Command commandMarkComplete;
      private C1.Win.C1Command.C1Command commandBrowseTask;
      private C1.Win.C1Command.C1CommandLink c1CommandLink2;
      private C1.Win.C1Command.C1CommandLink c1CommandLink3;
      private C1.Win.C1Command.C1Command commandCut;
      private C1.Win.C1Command.C1CommandLink c1CommandLink4;
      private C1.Win.C1Command.C1Command commandCopy;
      private C1.Win.C1Command.C1CommandLink c1CommandLink5;
      private C1.Win.C1Command.C1Command commandPaste;
      private C1.Win.C1Command.C1CommandLink c1CommandLink6;
      private C1.Win.C1Command.C1Command commandDelete;
      private C1.Win.C1Command.C1CommandLink c1CommandLink7;
      private C1.Win.C1Command.C1Command commandIndent;
      private C1.Win.C1Command.C1CommandLink c1CommandLink8;
      private C1.Win.C1Command.C1Command commandOutdent;
      private C1.Win.C1Command.C1CommandLink c1CommandLink9;
      private C1.Win.C1Command.C1Command commandInsertTaskAbove;
      private C1.Win.C1Command.C1CommandLink c1CommandLink15;
      private C1.Win.C1Command.C1Command commandInsertLinkedTaskAbove;
      private C1.Win.C1Command.C1CommandLink c1CommandLink10;
      private C1.Win.C1Command.C1Command commandInsertTaskSub;
      private C1.Win.C1Command.C1CommandLink c1CommandLink11;
      private C1.Win.C1Command.C1Command commandInsertTaskBelow;
      private C1.Win.C1Command.C1CommandLink c1CommandLink16;
      private C1.Win.C1Command.C1Command commandInsertLinkedTaskBelow;
      private C1.Win.C1Command.C1CommandLink c1CommandLink12;
      private C1.Win.C1Command.C1Command commandInsertMilestoneAbove;
      private C1.Win.C1Command.C1CommandLink c1CommandLink17;
      private C1.Win.C1Command.C1Command commandInsertLinkedMilestoneAbove;
      private C1.Win.C1Command.C1CommandLink c1CommandLink13;
      private C1.Win.C1Command.C1Command commandInsertMilestoneSub;
      private C1.Win.C1Command.C1CommandLink c1CommandLink14;
      private C1.Win.C1Command.C1Command commandInsertMilestoneBelow;
      private C1.Win.C1Command.C1CommandLink c1CommandLink18;
      private C1.Win.C1Command.C1Command commandInsertLinkedMilestoneBelow;
      private static Rectangle sScreen = System.Windows.Forms.Screen.PrimaryScreen.Bounds;

      public TALLEVELGantt()
      {
        Logger.EnteringMethod(); //log is active only if running in debug mode

        InitializeComponent();

        //initialize all our event handlers for when they are triggered by actions in the gantt
        mPrintPageEventHandler = new System.Drawing.Printing.PrintPageEventHandler(this.HandlePrintPageEvent);

        mOnBeforeWorkspaceAddedHandler = new DorveNex.WorkspaceHandler(this.OnBeforeWorkspaceAdded);
        mOnAfterWorkspaceAddedHandler = new DorveNex.WorkspaceHandler(this.OnAfterWorkspaceAdded);
        mOnBeforeWorkspaceRemovedHandler = new IxlaRen.RemoveItemHandler(this.OnBeforeWorkspaceRemoved);
        mOnAfterWorkspaceRemovedHandler = new IxlaRen.RemoveItemHandler(this.OnAfterWorkspaceRemoved);

        mOnBeforeTaskSelectedHandler = new WelsaVio.Common.Palette.PaintableHandler(this.OnBeforeTaskSelected);
        mOnAfterTaskSelectedHandler = new WelsaVio.Common.Palette.PaintableHandler(this.OnAfterTaskSelected);
        mOnBeforeResourceSelectedHandler = new WelsaVio.Common.Palette.PaintableHandler(this.OnBeforeResourceSelected);
        mOnAfterResourceSelectedHandler = new WelsaVio.Common.Palette.PaintableHandler(this.OnAfterResourceSelected);
        mOnBeforeLinkSelectedHandler = new WelsaVio.Common.Palette.PaintableHandler(this.OnBeforeLinkSelected);
        mOnAfterLinkSelectedHandler = new WelsaVio.Common.Palette.PaintableHandler(this.OnAfterLinkSelected);

        mOnRefreshTasksHandler = new MinoNor.UIEventHandler(this.OnRefreshTasks);
        mOnRefreshLinksHandler = new MinoNor.UIEventHandler(this.OnRefreshLinks);
        mOnRefreshResourcesHandler = new MinoNor.UIEventHandler(this.OnRefreshResources);

        mOnBeforeCollaborationEventHandler = new DorveNex.WorkspaceHandler(this.OnBeforeCollaborationEvent);
        mOnAfterCollaborationEventHandler = new DorveNex.WorkspaceHandler(this.OnAfterCollaborationEvent);

        //configurable properties which can be modified by end users or programmers
        this.PaintableCollection = new PaintableCollection();
        this.WorkingContext = new WorkingContext();

        // Two wheel handlers are attached: TALLEVELGantt_MouseWheel is empty and gantt_MouseWheel
        // forwards the delta.
        MouseWheel += new MouseEventHandler(this.TALLEVELGantt_MouseWheel);
        //load our personalized painters for special appearance and initial sizing of display
        System.Drawing.Font f = new System.Drawing.Font("Arial", 8.25f);
        m_displayMetrics = new PainterMetrics(f);
        // At the start, the current metrics are the same instance as the display metrics.
        m_currentMetrics = m_displayMetrics;
        //show our start view in the goto date
        gotoDate.Value = m_startView.ToDateTime();
        MouseWheel += new MouseEventHandler(this.gantt_MouseWheel);
        this.InitializeConfiguration();

        //Initialize task menu choices
        TaskGridHelper.InitializeTaskPopupMenu(commandHolder);

        Logger.ExitingMethod();
      }

      /// <summary>
      /// A method for disposing of our Gantt control and its data supporting painters and collections. 
      /// Primeraly, our paintable and painter all have unmanaged resources which need to properly 
      /// destroyed at this point in time.
      /// </summary>
      /// <param name="disposing"></param>
      protected override void Dispose(bool disposing)
      {
        if (disposing)
        {
          if (components != null)
          {
            this.components.Dispose();
          }
          //painters
          m_currentMetrics = null;
          m_calendarPainter = null;
          m_messagePainter = null;
          m_ganttPainter = null;
          m_linkLinePainter = null;
          m_dragDropLinkPainter = null;
          m_datelinePainter = null;
          m_taskPainter = null;
          m_linkPainter = null;
          m_meetingPainter = null;
          m_resourcePainter = null;
          m_timeTablePainter = null;
          m_timeSheetPainter = null;

          //foundation styles
          m_startView = null;
          m_stopView = null;

          //paintables
          if (mPaintableCollection != null)
          {
            // The collection is disposed here; the painters are only dereferenced.
            mPaintableCollection.Dispose();
            mPaintableCollection = null;
          }
        }
        base.Dispose(disposing);
      }

      private void InitializeComponent()
      {
        this.components = new System.ComponentModel.Container();
        this.panelBottom = new System.Windows.Forms.Panel();
        this.PanelForPageBack = new System.Windows.Forms.Panel();
        this.btnPageBack = new C1.Win.C1Input.C1Button();
        this.panelForFancyToday = new System.Windows.Forms.Panel();
        this.fancyTodayButton = new C1.Win.C1Input.C1Button();
        this.panelForFancyStart = new System.Windows.Forms.Panel();
        this.fancyStartButton = new C1.Win.C1Input.C1Button();
        this.PanelForGotoDate = new System.Windows.Forms.Panel();
        this.gotoDate = new C1.Win.C1Input.C1DateEdit();
        this.panelForFancyFinish = new System.Windows.Forms.Panel();
        this.fancyFinishButton = new C1.Win.C1Input.C1Button();
        this.PanelForPageForward = new System.Windows.Forms.Panel();
        this.btnPageForward = new C1.Win.C1Input.C1Button();
        this.hoverTimer = new System.Windows.Forms.Timer(this.components);
        this.contextMenuTasks = new C1.Win.C1Command.C1ContextMenu();
        this.c1CommandLink1 = new C1.Win.C1Command.C1CommandLink();
        this.commandMarkComplete = new C1.Win.C1Command.C1Command();
        this.c1CommandLink2 = new C1.Win.C1Command.C1CommandLink();
        this.commandBrowseTask = new C1.Win.C1Command.C1Command();
        this.c1CommandLink3 = new C1.Win.C1Command.C1CommandLink();
        this.commandCut = new C1.Win.C1Command.C1Command();
        this.c1CommandLink4 = new C1.Win.C1Command.C1CommandLink();
        this.commandCopy = new C1.Win.C1Command.C1Command();
        this.c1CommandLink5 = new C1.Win.C1Command.C1CommandLink();
        this.commandPaste = new C1.Win.C1Command.C1Command();
        this.c1CommandLink6 = new C1.Win.C1Command.C1CommandLink();
        this.commandDelete = new C1.Win.C1Command.C1Command();
        this.c1CommandLink7 = new C1.Win.C1Command.C1CommandLink();
        this.commandIndent = new C1.Win.C1Command.C1Command();
        this.c1CommandLink8 = new C1.Win.C1Command.C1CommandLink();
        this.commandOutdent = new C1.Win.C1Command.C1Command();
        this.c1CommandLink9 = new C1.Win.C1Command.C1CommandLink();
        this.commandInsertTaskAbove = new C1.Win.C1Command.C1Command();
        this.c1CommandLink15 = new C1.Win.C1Command.C1CommandLink();
        this.commandInsertLinkedTaskAbove = new C1.Win.C1Command.C1Command();
        this.c1CommandLink10 = new C1.Win.C1Command.C1CommandLink();
        this.commandInsertTaskSub = new C1.Win.C1Command.C1Command();
        this.c1CommandLink11 = new C1.Win.C1Command.C1CommandLink();
        this.commandInsertTaskBelow = new C1.Win.C1Command.C1Command();
        this.c1CommandLink16 = new C1.Win.C1Command.C1CommandLink();
        this.commandInsertLinkedTaskBelow = new C1.Win.C1Command.C1Command();
        this.c1CommandLink12 = new C1.Win.C1Command.C1CommandLink();
        this.commandInsertMilestoneAbove = new C1.Win.C1Command.C1Command();
        this.c1CommandLink17 = new C1.Win.C1Command.C1CommandLink();
        this.commandInsertLinkedMilestoneAbove = new C1.Win.C1Command.C1Command();
        this.c1CommandLink13 = new C1.Win.C1Command.C1CommandLink();
        this.commandInsertMilestoneSub = new C1.Win.C1Command.C1Command();
        this.c1CommandLink14 = new C1.Win.C1Command.C1CommandLink();
        this.commandInsertMilestoneBelow = new C1.Win.C1Command.C1Command();
        this.c1CommandLink18 = new C1.Win.C1Command.C1CommandLink();
        this.commandInsertLinkedMilestoneBelow = new C1.Win.C1Command.C1Command();
        this.commandHolder = new C1.Win.C1Command.C1CommandHolder();
        this.panelBottom.SuspendLayout();
        this.PanelForPageBack.SuspendLayout();
        this.panelForFancyToday.SuspendLayout();
        this.panelForFancyStart.SuspendLayout();
        this.PanelForGotoDate.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(this.gotoDate)).BeginInit();
        this.panelForFancyFinish.SuspendLayout();
        this.PanelForPageForward.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(this.commandHolder)).BeginInit();
        this.SuspendLayout();
        // 
        // panelBottom
        // 
        this.panelBottom.Controls.Add(this.PanelForPageBack);
        this.panelBottom.Controls.Add(this.panelForFancyToday);
        this.panelBottom.Controls.Add(this.panelForFancyStart);
        this.panelBottom.Controls.Add(this.PanelForGotoDate);
        this.panelBottom.Controls.Add(this.panelForFancyFinish);
        this.panelBottom.Controls.Add(this.PanelForPageForward);
        this.panelBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
        this.panelBottom.Location = new System.Drawing.Point(0, 494);
        this.panelBottom.Name = "panelBottom";
        this.panelBottom.Size = new System.Drawing.Size(823, 19);
        this.panelBottom.TabIndex = 6;
        // 
        // PanelForPageBack
        // 
        this.PanelForPageBack.Controls.Add(this.btnPageBack);
        this.PanelForPageBack.Location = new System.Drawing.Point(148, 0);
        this.PanelForPageBack.Name = "PanelForPageBack";
        this.PanelForPageBack.Size = new System.Drawing.Size(32, 19);
        this.PanelForPageBack.TabIndex = 15;
        // 
        // btnPageBack
        // 
        this.btnPageBack.Location = new System.Drawing.Point(0, 0);
        this.btnPageBack.Name = "btnPageBack";
        this.btnPageBack.Size = new System.Drawing.Size(32, 17);
        this.btnPageBack.TabIndex = 0;
        this.btnPageBack.TabStop = false;
        this.btnPageBack.Text = "<";
        this.btnPageBack.VisualStyle = C1.Win.C1Input.VisualStyle.Office2007Blue;
        this.btnPageBack.VisualStyleBaseStyle = C1.Win.C1Input.VisualStyle.Office2007Blue;
        this.btnPageBack.MouseDown += new System.Windows.Forms.MouseEventHandler(this.btnPageBack_MouseDown);
        // 
        // panelForFancyToday
        // 
        this.panelForFancyToday.Controls.Add(this.fancyTodayButton);
        this.panelForFancyToday.Dock = System.Windows.Forms.DockStyle.Left;
        this.panelForFancyToday.Location = new System.Drawing.Point(74, 0);
        this.panelForFancyToday.Name = "panelForFancyToday";
        this.panelForFancyToday.Size = new System.Drawing.Size(74, 19);
        this.panelForFancyToday.TabIndex = 14;
        // 
        // fancyTodayButton
        // 
        this.fancyTodayButton.Location = new System.Drawing.Point(0, 0);
        this.fancyTodayButton.Name = "fancyTodayButton";
        this.fancyTodayButton.Size = new System.Drawing.Size(74, 17);
        this.fancyTodayButton.TabIndex = 13;
        this.fancyTodayButton.TabStop = false;
        this.fancyTodayButton.Text = "Today";
        this.fancyTodayButton.VisualStyle = C1.Win.C1Input.VisualStyle.Office2007Blue;
        this.fancyTodayButton.VisualStyleBaseStyle = C1.Win.C1Input.VisualStyle.Office2007Blue;
        this.fancyTodayButton.Click += new System.EventHandler(this.buttonToday_Click);
        // 
        // panelForFancyStart
        // 
        this.panelForFancyStart.Controls.Add(this.fancyStartButton);
        this.panelForFancyStart.Dock = System.Windows.Forms.DockStyle.Left;
        this.panelForFancyStart.Location = new System.Drawing.Point(0, 0);
        this.panelForFancyStart.Name = "panelForFancyStart";
        this.panelForFancyStart.Size = new System.Drawing.Size(74, 19);
        this.panelForFancyStart.TabIndex = 13;
        // 
        // fancyStartButton
        // 
        this.fancyStartButton.Location = new System.Drawing.Point(0, 0);
        this.fancyStartButton.Name = "fancyStartButton";
        this.fancyStartButton.Size = new System.Drawing.Size(74, 17);
        this.fancyStartButton.TabIndex = 11;
        this.fancyStartButton.TabStop = false;
        this.fancyStartButton.Text = "Start";
        this.fancyStartButton.VisualStyle = C1.Win.C1Input.VisualStyle.Office2007Blue;
        this.fancyStartButton.VisualStyleBaseStyle = C1.Win.C1Input.VisualStyle.Office2007Blue;
        this.fancyStartButton.Click += new System.EventHandler(this.buttonStart_Click);
        // 
        // PanelForGotoDate
        // 
        this.PanelForGotoDate.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                    | System.Windows.Forms.AnchorStyles.Left)
                    | System.Windows.Forms.AnchorStyles.Right)));
        this.PanelForGotoDate.BackColor = System.Drawing.Color.Transparent;
        this.PanelForGotoDate.Controls.Add(this.gotoDate);
        this.PanelForGotoDate.Location = new System.Drawing.Point(186, 0);
        this.PanelForGotoDate.Name = "PanelForGotoDate";
        this.PanelForGotoDate.Size = new System.Drawing.Size(525, 19);
        this.PanelForGotoDate.TabIndex = 19;
        // 
        // gotoDate
        // 
        this.gotoDate.AutoSize = false;
        this.gotoDate.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
        // 
        // 
        // 
        this.gotoDate.Calendar.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.gotoDate.DisplayFormat.FormatType = C1.Win.C1Input.FormatTypeEnum.ShortDate;
        this.gotoDate.DisplayFormat.Inherit = ((C1.Win.C1Input.FormatInfoInheritFlags)(((((C1.Win.C1Input.FormatInfoInheritFlags.CustomFormat | C1.Win.C1Input.FormatInfoInheritFlags.NullText) 
                    | C1.Win.C1Input.FormatInfoInheritFlags.EmptyAsNull) 
                    | C1.Win.C1Input.FormatInfoInheritFlags.TrimStart) 
                    | C1.Win.C1Input.FormatInfoInheritFlags.TrimEnd)));
        this.gotoDate.Dock = System.Windows.Forms.DockStyle.Fill;
        this.gotoDate.EditFormat.FormatType = C1.Win.C1Input.FormatTypeEnum.ShortDate;
        this.gotoDate.EditFormat.Inherit = ((C1.Win.C1Input.FormatInfoInheritFlags)(((((C1.Win.C1Input.FormatInfoInheritFlags.CustomFormat | C1.Win.C1Input.FormatInfoInheritFlags.NullText) 
                    | C1.Win.C1Input.FormatInfoInheritFlags.EmptyAsNull) 
                    | C1.Win.C1Input.FormatInfoInheritFlags.TrimStart) 
                    | C1.Win.C1Input.FormatInfoInheritFlags.TrimEnd)));
        this.gotoDate.FormatType = C1.Win.C1Input.FormatTypeEnum.ShortDate;
        this.gotoDate.Location = new System.Drawing.Point(0, 0);
        this.gotoDate.Name = "gotoDate";
        this.gotoDate.Size = new System.Drawing.Size(525, 19);
        this.gotoDate.TabIndex = 0;
        this.gotoDate.TabStop = false;
        this.gotoDate.Tag = null;
        this.gotoDate.VisualStyle = C1.Win.C1Input.VisualStyle.Office2007Blue;
        this.gotoDate.VisualStyleBaseStyle = C1.Win.C1Input.VisualStyle.Office2007Blue;
        this.gotoDate.TextChanged += new System.EventHandler(this.gotoDate_TextChanged);
        this.gotoDate.ValueChanged += new System.EventHandler(this.gotoDate_ValueChanged);
        this.gotoDate.UpDownButtonClick += new C1.Win.C1Input.UpDownButtonClickEventHandler(this.gotoDate_UpDownButtonClick);
        // 
        // panelForFancyFinish
        // 
        this.panelForFancyFinish.Controls.Add(this.fancyFinishButton);
        this.panelForFancyFinish.Dock = System.Windows.Forms.DockStyle.Right;
        this.panelForFancyFinish.Location = new System.Drawing.Point(749, 0);
        this.panelForFancyFinish.Name = "panelForFancyFinish";
        this.panelForFancyFinish.Size = new System.Drawing.Size(74, 19);
        this.panelForFancyFinish.TabIndex = 0;
        // 
        // fancyFinishButton
        // 
        this.fancyFinishButton.Location = new System.Drawing.Point(0, 0);
        this.fancyFinishButton.Name = "fancyFinishButton";
        this.fancyFinishButton.Size = new System.Drawing.Size(74, 17);
        this.fancyFinishButton.TabIndex = 0;
        this.fancyFinishButton.TabStop = false;
        this.fancyFinishButton.Text = "Finish";
        this.fancyFinishButton.VisualStyle = C1.Win.C1Input.VisualStyle.Office2007Blue;
        this.fancyFinishButton.VisualStyleBaseStyle = C1.Win.C1Input.VisualStyle.Office2007Blue;
        this.fancyFinishButton.Click += new System.EventHandler(this.buttonFinish_Click);
        // 
        // PanelForPageForward
        // 
        this.PanelForPageForward.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
        this.PanelForPageForward.Controls.Add(this.btnPageForward);
        this.PanelForPageForward.Location = new System.Drawing.Point(717, 0);
        this.PanelForPageForward.Name = "PanelForPageForward";
        this.PanelForPageForward.Size = new System.Drawing.Size(32, 19);
        this.PanelForPageForward.TabIndex = 17;
        // 
        // btnPageForward
        // 
        this.btnPageForward.Location = new System.Drawing.Point(0, 0);
        this.btnPageForward.Name = "btnPageForward";
        this.btnPageForward.Size = new System.Drawing.Size(32, 17);
        this.btnPageForward.TabIndex = 0;
        this.btnPageForward.TabStop = false;
        this.btnPageForward.Text = ">";
        this.btnPageForward.VisualStyle = C1.Win.C1Input.VisualStyle.Office2007Blue;
        this.btnPageForward.VisualStyleBaseStyle = C1.Win.C1Input.VisualStyle.Office2007Blue;
        this.btnPageForward.MouseDown += new System.Windows.Forms.MouseEventHandler(this.btnPageForward_MouseDown);
        // 
        // hoverTimer
        // 
        this.hoverTimer.Interval = 1200;
        this.hoverTimer.Tick += new System.EventHandler(this.HoverTimer_Tick);
        // 
        // contextMenuTasks
        // 
        this.contextMenuTasks.CommandLinks.AddRange(new C1.Win.C1Command.C1CommandLink[] {
            this.c1CommandLink1,
            this.c1CommandLink2,
            this.c1CommandLink3,
            this.c1CommandLink4,
            this.c1CommandLink5,
            this.c1CommandLink6,
            this.c1CommandLink7,
            this.c1CommandLink8,
            this.c1CommandLink9,
            this.c1CommandLink15,
            this.c1CommandLink10,
            this.c1CommandLink11,
            this.c1CommandLink16,
            this.c1CommandLink12,
            this.c1CommandLink17,
            this.c1CommandLink13,
            this.c1CommandLink14,
            this.c1CommandLink18});
        this.contextMenuTasks.Name = "contextMenuTasks";
        this.contextMenuTasks.VisualStyle = C1.Win.C1Command.VisualStyle.Office2007Blue;
        this.contextMenuTasks.VisualStyleBase = C1.Win.C1Command.VisualStyle.Office2007Blue;
        // 
        // c1CommandLink1
        // 
        this.c1CommandLink1.Command = this.commandMarkComplete;
        // 
        // commandMarkComplete
        // 
        this.commandMarkComplete.Name = "commandMarkComplete";
        this.commandMarkComplete.Text = "Mark Complete";
        // 
        // c1CommandLink2
        // 
        this.c1CommandLink2.Command = this.commandBrowseTask;
        this.c1CommandLink2.SortOrder = 1;
        // 
        // commandBrowseTask
        // 
        this.commandBrowseTask.Name = "commandBrowseTask";
        this.commandBrowseTask.Text = "Browse Task";
        // 
        // c1CommandLink3
        // 
        this.c1CommandLink3.Command = this.commandCut;
        this.c1CommandLink3.Delimiter = true;
        this.c1CommandLink3.SortOrder = 2;
        // 
        // commandCut
        // 
        this.commandCut.Name = "commandCut";
        this.commandCut.Text = "Cut";
        // 
        // c1CommandLink4
        // 
        this.c1CommandLink4.Command = this.commandCopy;
        this.c1CommandLink4.SortOrder = 3;
        // 
        // commandCopy
        // 
        this.commandCopy.Name = "commandCopy";
        this.commandCopy.Text = "Copy";
        // 
        // c1CommandLink5
        // 
        this.c1CommandLink5.Command = this.commandPaste;
        this.c1CommandLink5.SortOrder = 4;
        // 
        // commandPaste
        // 
        this.commandPaste.Name = "commandPaste";
        this.commandPaste.Text = "Paste";
        // 
        // c1CommandLink6
        // 
        this.c1CommandLink6.Command = this.commandDelete;
        this.c1CommandLink6.Delimiter = true;
        this.c1CommandLink6.SortOrder = 5;
        // 
        // commandDelete
        // 
        this.commandDelete.Name = "commandDelete";
        this.commandDelete.Text = "Delete";
        this.commandDelete.Click += new C1.Win.C1Command.ClickEventHandler(this.commandDelete_Click);
        // 
        // c1CommandLink7
        // 
        this.c1CommandLink7.Command = this.commandIndent;
        this.c1CommandLink7.Delimiter = true;
        this.c1CommandLink7.SortOrder = 6;
        // 
        // commandIndent
        // 
        this.commandIndent.Name = "commandIndent";
        this.commandIndent.Text = "Indent";
        // 
        // c1CommandLink8
        // 
        this.c1CommandLink8.Command = this.commandOutdent;
        this.c1CommandLink8.SortOrder = 7;
        // 
        // commandOutdent
        // 
        this.commandOutdent.Name = "commandOutdent";
        this.commandOutdent.Text = "Outdent";
        // 
        // c1CommandLink9
        // 
        this.c1CommandLink9.Command = this.commandInsertTaskAbove;
        this.c1CommandLink9.Delimiter = true;
        this.c1CommandLink9.SortOrder = 8;
        // 
        // commandInsertTaskAbove
        // 
        this.commandInsertTaskAbove.Name = "commandInsertTaskAbove";
        this.commandInsertTaskAbove.Text = "Insert Task Above";
        // 
        // c1CommandLink15
        // 
        this.c1CommandLink15.Command = this.commandInsertLinkedTaskAbove;
        this.c1CommandLink15.SortOrder = 9;
        // 
        // commandInsertLinkedTaskAbove
        // 
        this.commandInsertLinkedTaskAbove.Name = "commandInsertLinkedTaskAbove";
        this.commandInsertLinkedTaskAbove.Text = "Insert Linked Task Above";
        // 
        // c1CommandLink10
        // 
        this.c1CommandLink10.Command = this.commandInsertTaskSub;
        this.c1CommandLink10.SortOrder = 10;
        // 
        // commandInsertTaskSub
        // 
        this.commandInsertTaskSub.Name = "commandInsertTaskSub";
        this.commandInsertTaskSub.Text = "Insert Sub Task";
        // 
        // c1CommandLink11
        // 
        this.c1CommandLink11.Command = this.commandInsertTaskBelow;
        this.c1CommandLink11.SortOrder = 11;
        // 
        // commandInsertTaskBelow
        // 
        this.commandInsertTaskBelow.Name = "commandInsertTaskBelow";
        this.commandInsertTaskBelow.Text = "Insert Task Below";
        // 
        // c1CommandLink16
        // 
        this.c1CommandLink16.Command = this.commandInsertLinkedTaskBelow;
        this.c1CommandLink16.SortOrder = 12;
        // 
        // commandInsertLinkedTaskBelow
        // 
        this.commandInsertLinkedTaskBelow.Name = "commandInsertLinkedTaskBelow";
        this.commandInsertLinkedTaskBelow.Text = "Insert Linked Task Below";
        // 
        // c1CommandLink12
        // 
        this.c1CommandLink12.Command = this.commandInsertMilestoneAbove;
        this.c1CommandLink12.Delimiter = true;
        this.c1CommandLink12.SortOrder = 13;
        // 
        // commandInsertMilestoneAbove
        // 
        this.commandInsertMilestoneAbove.Name = "commandInsertMilestoneAbove";
        this.commandInsertMilestoneAbove.Text = "Insert Milestone Above";
        // 
        // c1CommandLink17
        // 
        this.c1CommandLink17.Command = this.commandInsertLinkedMilestoneAbove;
        this.c1CommandLink17.SortOrder = 14;
        // 
        // commandInsertLinkedMilestoneAbove
        // 
        this.commandInsertLinkedMilestoneAbove.Name = "commandInsertLinkedMilestoneAbove";
        this.commandInsertLinkedMilestoneAbove.Text = "Insert Linked Milestone Above";
        // 
        // c1CommandLink13
        // 
        this.c1CommandLink13.Command = this.commandInsertMilestoneSub;
        this.c1CommandLink13.SortOrder = 15;
        // 
        // commandInsertMilestoneSub
        // 
        this.commandInsertMilestoneSub.Name = "commandInsertMilestoneSub";
        this.commandInsertMilestoneSub.Text = "Insert Sub Milestone";
        // 
        // c1CommandLink14
        // 
        this.c1CommandLink14.Command = this.commandInsertMilestoneBelow;
        this.c1CommandLink14.SortOrder = 16;
        // 
        // commandInsertMilestoneBelow
        // 
        this.commandInsertMilestoneBelow.Name = "commandInsertMilestoneBelow";
        this.commandInsertMilestoneBelow.Text = "Insert Milestone Below";
        // 
        // c1CommandLink18
        // 
        this.c1CommandLink18.Command = this.commandInsertLinkedMilestoneBelow;
        this.c1CommandLink18.SortOrder = 17;
        // 
        // commandInsertLinkedMilestoneBelow
        // 
        this.commandInsertLinkedMilestoneBelow.Name = "commandInsertLinkedMilestoneBelow";
        this.commandInsertLinkedMilestoneBelow.Text = "Insert Linked Milestone Below";
        // 
        // commandHolder
        // 
        this.commandHolder.Commands.Add(this.contextMenuTasks);
        this.commandHolder.Commands.Add(this.commandMarkComplete);
        this.commandHolder.Commands.Add(this.commandBrowseTask);
        this.commandHolder.Commands.Add(this.commandCut);
        this.commandHolder.Commands.Add(this.commandCopy);
        this.commandHolder.Commands.Add(this.commandPaste);
        this.commandHolder.Commands.Add(this.commandDelete);
        this.commandHolder.Commands.Add(this.commandIndent);
        this.commandHolder.Commands.Add(this.commandOutdent);
        this.commandHolder.Commands.Add(this.commandInsertTaskAbove);
        this.commandHolder.Commands.Add(this.commandInsertLinkedTaskAbove);
        this.commandHolder.Commands.Add(this.commandInsertTaskSub);
        this.commandHolder.Commands.Add(this.commandInsertTaskBelow);
        this.commandHolder.Commands.Add(this.commandInsertLinkedTaskBelow);
        this.commandHolder.Commands.Add(this.commandInsertMilestoneAbove);
        this.commandHolder.Commands.Add(this.commandInsertLinkedMilestoneAbove);
        this.commandHolder.Commands.Add(this.commandInsertMilestoneSub);
        this.commandHolder.Commands.Add(this.commandInsertMilestoneBelow);
        this.commandHolder.Commands.Add(this.commandInsertLinkedMilestoneBelow);
        this.commandHolder.Owner = this;
        this.commandHolder.CommandClick += new C1.Win.C1Command.CommandClickEventHandler(this.commandHolder_CommandClick);
        // 
        // TALLEVELGantt
        // 
        this.AllowDrop = true;
        this.commandHolder.SetC1ContextMenu(this, this.contextMenuTasks);
        this.Controls.Add(this.panelBottom);
        this.Name = "TALLEVELGantt";
        this.Size = new System.Drawing.Size(823, 513);
        this.Load += new System.EventHandler(this.OnLoad);
        this.DoubleClick += new System.EventHandler(this.OnSizeChanged);
        this.MouseLeave += new System.EventHandler(this.OnMouseLeave);
        this.Paint += new System.Windows.Forms.PaintEventHandler(this.OnPaint);
        this.DragOver += new System.Windows.Forms.DragEventHandler(this.OnDragOver);
        this.Layout += new System.Windows.Forms.LayoutEventHandler(this.OnLayout);
        this.Click += new System.EventHandler(this.TALLEVELGantt_Click);
        this.MouseMove += new System.Windows.Forms.MouseEventHandler(this.OnMouseMove);
        this.DragDrop += new System.Windows.Forms.DragEventHandler(this.OnDragDrop);
        this.KeyUp += new System.Windows.Forms.KeyEventHandler(this.OnKeyUp);
        this.MouseDown += new System.Windows.Forms.MouseEventHandler(this.OnMouseDown);
        this.Resize += new System.EventHandler(this.TALLEVELGantt_Resize);
        this.DragLeave += new System.EventHandler(this.OnDragLeave);
        this.MouseUp += new System.Windows.Forms.MouseEventHandler(this.OnMouseUp);
        this.DragEnter += new System.Windows.Forms.DragEventHandler(this.OnDragEnter);
        this.SizeChanged += new System.EventHandler(this.OnSizeChanged);
        this.MouseEnter += new System.EventHandler(this.OnMouseEnter);
        this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.OnKeyDown);
        this.panelBottom.ResumeLayout(false);
        this.PanelForPageBack.ResumeLayout(false);
        this.panelForFancyToday.ResumeLayout(false);
        this.panelForFancyStart.ResumeLayout(false);
        this.PanelForGotoDate.ResumeLayout(false);
        ((System.ComponentModel.ISupportInitialize)(this.gotoDate)).EndInit();
        this.panelForFancyFinish.ResumeLayout(false);
        this.PanelForPageForward.ResumeLayout(false);
        ((System.ComponentModel.ISupportInitialize)(this.commandHolder)).EndInit();
        this.ResumeLayout(false);
      }

      /// <summary>
      /// Invokes our dialog box for editing our Gantt's configuration.
      /// </summary>
      public void EditConfiguration()
      {
      }
      /// <summary>
      /// A controller to initialize the applications configuration gantt tab data
      /// </summary>
      public void InitializeConfiguration()
      {
      }
      /// <summary>
      /// A convenience method used to hide our custom tooltip which displays over top of tasks and links 
      /// on the gantt.
      /// </summary>
      public void HideToolTip()
      {
      }
      /// <summary>
      /// A convenience method used to reset our mouse data
      /// </summary>
      public void ResetMouse()
      {
        Logger.EnteringMethod(); //log is active only if running in debug mode
        if (m_isMouseDown)
        {
          m_isMouseDown = false;
        }
        Logger.ExitingMethod();
      }
      /// <summary>
      /// A convenience method used when the user resizes the gantt. This method initializes
      /// the various zoning and metric data members used by our custom painters to properly 
      /// align the painters for the current area alottted to the gantt.
      /// </summary>
      public void ResizeGantt()
      {
        Logger.EnteringMethod(); //log is active only if running in debug mode
        m_width = Width;
        Rectangle r = new Rectangle(0, 0, Width, 44);
        m_calendarPainter.Bounds = r;
        r = new Rectangle(0, m_calendarPainter.Height, Width, Height - m_calendarPainter.Height);
        m_ganttPainter.Bounds = r;
        m_linkLinePainter.Bounds = r;
        m_datelinePainter.Bounds = r;
        m_taskPainter.Bounds = r;
        m_linkPainter.Bounds = r;
        m_meetingPainter.Bounds = r;
        m_resourcePainter.Bounds = r;
        m_timeTablePainter.Bounds = r;
        m_dragDropLinkPainter.Bounds = r;
        m_timeSheetPainter.Bounds = r;
        this.adjustStartStopView();
        Logger.ExitingMethod();
      }
      /// <summary>
      /// The following used by toolbar fancy buttons and date range method. They launch their handlers 
      /// which control gantt panning to the date points.
      /// </summary>
      public void IntoView(DateCategory dateCategory)
      {
        Logger.EnteringMethod(); //log is active only if running in debug mode
        try
        {          
          DateCategory dc = dateCategory;
          // With no current project there is no TaskRoot to read, so any category falls back to
          // Today.
          if (CurrentProject == null)
          {
            dc = DateCategory.Today;
          }
          Duration deltaSeconds = null;
          switch (dc)
          {
            case DateCategory.Start:
              // Shifts the view so it starts one day (86400 seconds) before the project start,
              // leaving the first task a little margin from the left edge. ISODateTime subtraction
              // yields seconds, so the Duration is in seconds.
              deltaSeconds = new Duration(CurrentProject.TaskRoot.DateStart - m_startView - 86400);
              break;
            case DateCategory.Today:
              ISODateTime d = new ISODateTime(System.DateTime.Today); //midnight of today
              // Starts the view two days (172800 seconds) before today's midnight, so today sits a
              // little in from the left edge rather than on it.
              deltaSeconds = new Duration(d - m_startView - 172800);
              break;
            case DateCategory.Finish:
              // Works from the stop date, not the start: the view ends one day after the project
              // finish, and the start moves by the same amount so the view width is kept.
              deltaSeconds = new Duration(CurrentProject.TaskRoot.DateFinish - m_stopView + 86400);
              break;
          }
          // Start and stop move by the same delta so the visible span, and so the pixel scale,
          // stays the same.
          m_startView = m_startView + deltaSeconds;
          m_stopView = m_stopView + deltaSeconds;
          // Keeps the goto-date box in step with the new start. This is not wrapped in
          // mInternalChange, so the box's TextChanged handler also runs and realigns the view to
          // midnight.
          gotoDate.Value = m_startView.ToDateTime();

          this.Refresh();
        }
        catch (System.Exception ex)
        {
          Logger.LogException(ex);
          TDMessageBox.ShowEx(ex, " 'IntoView method encountered an error bringing a date into view. Category = " + dateCategory.ToString());
        }
        finally
        {
          Logger.ExitingMethod();
        }
      }

      public enum DateCategory
      {
        Start,
        Today,
        Finish
      }

      private enum MovingElement
      {
        None,
        Gantt,
        DateStart,
        DateFinish,
        DateStartAndDateFinish,
        Link,
        NewLink,
        DurationPercentComplete,
        WorkPercentComplete
      }

      /// <summary>
      /// checkMaxBounds
      /// </summary>
      /// <param name="backInTime"></param>
      /// <returns></returns>
      private bool checkMaxBounds(bool backInTime)
      {
        int ganttGridWidth = Width;
        int minutesPerPixel = m_currentMetrics.MinutesPerPixel;
        DateTime ganttStart = m_startView.ToDateTime();
        // Blocks forward scrolling once the start is within two days of the maximum bound. Moving
        // back in time is always allowed here.
        ganttStart = ganttStart.AddDays(2);
        if (ganttStart >= mMaximumDate)
        {
          if (backInTime == false)
          {
            return false;
          }
        }
        return true;
      }

      /// <summary>
      /// moveGanttOneUnit
      /// </summary>
      /// <param name="timeScale"></param>
      /// <param name="backInTime"></param>
      /// <returns></returns>
      private bool moveGanttOneUnit(TimeScales timeScale, bool backInTime)
      {
        // These are unit steps per time scale: hours doubles as the single step for Hours, Days,
        // Months and Years; Weeks steps 5 days and Quarters steps 3 months.
        int hours = 1;
        int days = 5;
        int months = 3;
        DateTime ganttStart = m_startView.ToDateTime();
        // The lower bound is tested one day before the current start, so back-scrolling stops once
        // the start is within a day of the minimum date.
        ganttStart = ganttStart.AddDays(-1);
        if (!checkMaxBounds(backInTime))
        {
          return false;
        }
        if (ganttStart <= mMinimumDate)
        {
          if (backInTime == true)
          {
            return false;
          }
        }
        //reverse direction when moving back in time
        if (backInTime == true)
        {
          hours *= -1;
          days *= -1;
          months *= -1;
        }
        switch (timeScale)
        {
          case TimeScales.Hours:
            m_startView.AddHours(hours);
            m_stopView.AddHours(hours);
            break;
          case TimeScales.Days:
            // On the Days scale one unit is one day, using the shared value of 1.
            m_startView.AddDays(hours);
            m_stopView.AddDays(hours);
            break;
          case TimeScales.Weeks:
            m_startView.AddDays(days);
            m_stopView.AddDays(days);
            break;
          case TimeScales.Months:
            m_startView.AddMonths(hours);
            m_stopView.AddMonths(hours);
            break;
          case TimeScales.Quarters:
            m_startView.AddMonths(months);
            m_stopView.AddMonths(months);
            break;
          case TimeScales.Years:
            m_startView.AddYears(hours);
            m_stopView.AddYears(hours);
            break;
          // An unlisted time scale makes no move and reports false, so the caller skips its
          // refresh.
          default:
            return false;
        }
        return true;
      }
      /// <summary>
      /// adjustStartStopView
      /// </summary>
      private void adjustStartStopView()
      {
        int ganttGridWidth = Width;
        int minutesPerPixel = m_currentMetrics.MinutesPerPixel;
        // Sets the stop date so the span is exactly Width pixels times MinutesPerPixel. For
        // example, 800 px at 30 minutes per pixel is 24000 minutes, so the stop lands 24000
        // minutes after the start. The start is never moved here.
        int granularity = ganttGridWidth * minutesPerPixel;
        // ISODateTime subtraction gives seconds; dividing by 60 compares in minutes, the same unit
        // as the granularity.
        int minuteDelta = (m_stopView - m_startView) / 60;
        int difference = granularity - minuteDelta;
        if (difference != 0)
        {
          m_stopView.AddMinutes(difference);
        }
      }

      /// <summary>
      /// The following are convenience methods, used to move our dateline, tasks, and timesheet paintables when a user drags the dateline.
      /// </summary>
      private void moveGanttXAxis(int pixels)
      {
        //if moving on the x axis isn't desired quit here
        if (!ApplicationConfiguration.GanttMouseDownHoriztonal)
        {
          return;
        }
        // Converts the pixel drag into minutes. For example, -20 px at 60 minutes per pixel moves
        // the view 1200 minutes back.
        int deltaMinutes = pixels * m_currentMetrics.MinutesPerPixel;
        DateTime ganttStart = (m_startView.ToDateTime()).AddMinutes(deltaMinutes);
        // Going back past the minimum date clamps the start exactly onto mMinimumDate instead of
        // overshooting. The stop moves by the same minutes to keep the width.
        if (ganttStart <= mMinimumDate && pixels < 0)
        {
          TimeSpan delta = mMinimumDate - m_startView.ToDateTime();
          m_startView.AddMinutes((int)delta.TotalMinutes);
          m_stopView.AddMinutes((int)delta.TotalMinutes);
          // mInternalChange makes gotoDateChange ignore the TextChanged this assignment raises;
          // otherwise the view would be reset to midnight of the shown date in the middle of a
          // drag.
          mInternalChange = true;
          gotoDate.Value = mMinimumDate;
          mInternalChange = false;
          return;
        }
        DateTime ganttStop = m_startView.ToDateTime();
        ganttStop = ganttStop.AddMinutes(deltaMinutes);
        // Going forward past the maximum date leaves the view where it is and only re-syncs the
        // date box.
        if (ganttStop >= mMaximumDate && pixels > 0)
        {
          mInternalChange = true;
          gotoDate.Value = m_startView.ToDateTime();
          mInternalChange = false;
          return;
        }
        //else move on
        m_startView.AddMinutes(deltaMinutes);
        m_stopView.AddMinutes(deltaMinutes);
        mInternalChange = true;
        gotoDate.Value = m_startView.ToDateTime();
        mInternalChange = false;
      }

      private void moveGanttYAxis(int pixels)
      {
        //if moving on the y axis isn't desired quit here
        if (!ApplicationConfiguration.GanttMouseDownVertical)
        {
          return;
        }

        // Vertical panning is not done here; it is handed to ViewportChanged listeners, which own
        // the row scrolling.
        FireViewportChanged(pixels);
      }

      /// <summary>
      /// A convenience method to handle mouse move event when mouse was depressed.
      /// </summary>
      /// <param name="x"></param>
      /// <param name="y"></param>
      private void handleMoveGantt(int x, int y)
      {
        this.Cursor = m_ganttPainter.GrabHand;
        // Negated so the chart follows the hand: dragging right moves the view back in time.
        int deltaX = -(x - m_mouseX);
        int deltaY = (y - m_mouseY);

        moveGanttXAxis(deltaX);
        moveGanttYAxis(deltaY);
      }

      /// <summary>
      /// A handler to move our gantt painter.
      /// </summary>
      /// <param name="x"></param>
      /// <param name="y"></param>
      private void handleMovePaintable(int x, int y)
      {
        m_dragPaintable.InitializeMovement();
        // The delta is measured from the previous mouse-move position (m_mouseX is updated after
        // each move), so each call applies only the step since the last event. In seconds, 10 px
        // at 30 minutes per pixel is 300 minutes, or 18000 seconds.
        int deltaSeconds = (x - m_mouseX) * m_currentMetrics.MinutesPerPixel;
        deltaSeconds *= 60;

        if (m_elementToMove == MovingElement.DateStartAndDateFinish)
        {
          CalendarPainter.TaskMovingElement = CalendarPainter.MovingElement.StartAndFinish;
          m_dragPaintable.ChangeStartAndFinishDates(deltaSeconds);
        }
        else if (m_elementToMove == MovingElement.DateFinish)
        {
          CalendarPainter.TaskMovingElement = CalendarPainter.MovingElement.Finish;
          m_dragPaintable.ChangeFinishDate(deltaSeconds);
        }
        else if (m_elementToMove == MovingElement.DateStart)
        {
          m_dragPaintable.ChangeStartDate(deltaSeconds);
        }
        // While the pointer is beyond the control's edge and the paintable is not itself moving,
        // the view pans one pixel's worth of minutes per event.
        if (x < Left && !m_dragPaintable.IsMoving)
        {
          m_startView.AddMinutes(-m_currentMetrics.MinutesPerPixel);
          m_stopView.AddMinutes(-m_currentMetrics.MinutesPerPixel);
        }
        else if (x > Right && !m_dragPaintable.IsMoving)
        {
          m_startView.AddMinutes(+m_currentMetrics.MinutesPerPixel);
          m_stopView.AddMinutes(+m_currentMetrics.MinutesPerPixel);
        }
        // m_toMove keeps the last step in seconds.
        m_toMove = deltaSeconds;
      }

      private void roundFinishDate(IPaintable ip)
      {
        // On the Hours scale the user's exact position is kept; at coarser scales the finish is
        // rounded to the hours-only duration format.
        if (m_currentMetrics.TimeScale != TimeScales.Hours)
        {
          PaintableTask pt = (PaintableTask)ip;
          pt.Task.RoundFinishToDurationFormat(Duration.DISPLAYFORMAT.Hours);
        }
      }

      /// <summary>
      /// A handler to handle mouse down move when we are creating a new link.
      /// </summary>
      /// <param name="x"></param>
      /// <param name="y"></param>
      private void handleMoveNewLink(int x, int y)
      {
        m_dragDropLinkPainter.TargetX = x;
        m_dragDropLinkPainter.TargetY = y;
        // A drag whose sink is a project never draws a link preview or targets anything.
        if (m_dragLink.Sink != null && m_dragLink.Sink.IsProject)
        {
          return;
        }
        this.Cursor = DragDropLinkPainter.FSLink;
        //Step 1, allow links to pan view left or right
        if (x < Left)
        {
          handleMoveOutsideOfViewport();
        }
        else if (x > Right)
        {
          handleMoveOutsideOfViewport();
        }
        if (y < Top || y > Bottom)
        {
          handleMoveOutsideOfViewport();
        }
        // The task under the pointer becomes the link's Source while the Sink stays the task the
        // drag began from.
        IPaintable p = m_taskPainter.HitPaintable(x, y);
        if (p != null)
        {
          // Visuals are updated only when the target actually changes, so hovering one task does
          // not redo the cycle check on every pixel.
          if (p != m_dragLink.Source)
          {
            //update visuals for old link
            if (m_dragLink.Source != null)
            {
              if (m_dragLink.Source.IsMouseOver)
              {
                m_dragLink.Source.IsMouseOver = false;
              }
              m_dragLink.Source.HasIssue = false;
              m_dragLink.Source.IsTargetted = false;
            }
            //update visuals for new target link
            m_dragLink.Source = p;
            m_dragLink.Source.IsTargetted = true;
            // Links across projects are flagged as an issue and never checked for cycles.
            // CanLinkTasks runs only in Projects mode.
            if (m_dragLink.Sink.Project != m_dragLink.Source.Project)
            {
              m_dragLink.HasIssue = true;
            }
            else
            {
              m_dragLink.Source.IsMouseOver = true;
              if (m_currentDisplayMode == DisplayModes.Projects)
              {
                m_dragLink.CanLinkTasks();
              }
            }
            m_dragLink.Source.HasIssue = m_dragLink.HasIssue;
          }
        }
        else
        {
          // Leaving every task clears the target and any cycle marks raised while it was hovered.
          m_dragLink.HasIssue = false;
          if (m_dragLink.Source != null)
          {
            m_dragLink.Source.IsMouseOver = false;
            CurrentProject.ClearLinkCycleIssues();
            m_dragLink.Source.HasIssue = false;
            m_dragLink.Source.IsTargetted = false;
            m_dragLink.Source = null;
          }
        }
        Refresh();
      }

      /// <summary>
      /// A convenience method used to handle mouse move with mouse down in the region used to change the
      /// percent complete of a task or milestone.
      /// </summary>
      /// <param name="x"></param>
      /// <param name="y"></param>
      private void handleMovePercentComplete(int x, int y)
      {
        int newMouseX = m_mouseX;
        int thisMouseX = x;
        bool hitStart = false;
        bool hitFinish = false;

        // Both the previous and current x are clamped to the bar's extent, so moving outside the
        // bar cannot push the percent past the bar's ends.
        if (newMouseX < m_dragPaintable.Left)
        {
          newMouseX = m_dragPaintable.Left;
        }
        else if (newMouseX > m_dragPaintable.Right)
        {
          newMouseX = m_dragPaintable.Right;
        }
        if (thisMouseX < m_dragPaintable.Left)
        {
          thisMouseX = m_dragPaintable.Left;
          // Reaching an edge that is inside the view snaps the change to the full duration,
          // driving percent complete to 0 at the start or 100% at the finish, instead of a
          // pixel-sized step.
          hitStart = m_dragPaintable.IsStartWithinViewRange;
        }
        else if (thisMouseX > m_dragPaintable.Right)
        {
          thisMouseX = m_dragPaintable.Right;
          hitFinish = m_dragPaintable.IsFinishWithinViewRange;
        }

        int amount = 0;
        if (hitStart)
        {
          amount = -(m_dragPaintable.Duration.InMinutesOnly * m_currentMetrics.MinutesPerPixel);
        }
        else if (hitFinish)
        {
          amount = (m_dragPaintable.Duration.InMinutesOnly * m_currentMetrics.MinutesPerPixel);
        }
        else
        {
          // Otherwise the change is the pixel distance times minutes per pixel. For example, 15 px
          // at 60 min/px is 900 minutes of progress.
          amount = (thisMouseX - newMouseX) * m_currentMetrics.MinutesPerPixel;
        }

        m_dragPaintable.ChangePercentComplete(amount);
      }
      /// <summary>
      /// A convenience method used to compute our delta for our X axis when moving the mouse outside
      /// the gantt painting context.
      /// </summary>
      /// <returns></returns>
      private int computeXDelta()
      {
        int deltaX = 0;
        //check left of gantt
        if (m_mouseX < m_ganttPainter.Left)
        {
          deltaX = m_mouseX - m_ganttPainter.Left;
        }
        //check right of gantt
        else if (m_mouseX > m_ganttPainter.Right)
        {
          deltaX = m_mouseX - m_ganttPainter.Right;
        }
        // Only half the distance outside the gantt is used, so panning speeds up the further out
        // the mouse goes. For example, 40 px past the right edge gives 20.
        return (deltaX / 2);
      }
      /// <summary>
      /// A convenience method used to compute our delta for our Y axis when moving the mouse outside
      /// the gantt painting context.
      /// </summary>
      /// <returns></returns>
      private int computeYDelta()
      {
        int deltaY = 0;
        //check top of gantt
        if (m_mouseY < m_ganttPainter.Top)
        {
          deltaY = m_mouseY - m_ganttPainter.Top;
        }
        //check bottom of gantt
        else if (m_mouseY > m_ganttPainter.Bottom)
        {
          deltaY = m_mouseY - m_ganttPainter.Bottom;
        }
        // Uses the same halving as the X delta. For example, 30 px above the top gives -15.
        return (deltaY / 2);
      }

      /// <summary>
      /// Auto-pans while a drag is held outside the gantt area. It is driven from DoTick, so it
      /// keeps running while the mouse is still.
      /// </summary>
      private void handleMoveOutsideOfViewport()
      {
        // While the collaboration confirmation form is up, any pending drag is dropped so no edits
        // happen behind the modal form.
        if (mConfirmFormIsUp)
        {
          m_isMouseDown = false;
          return;
        }
        if (m_isMouseDown)
        {
          // Inside the gantt area there is nothing to pan.
          if (m_ganttPainter.Bounds.Contains(m_mouseX, m_mouseY))
          {
            return;
          }
          int deltaY = computeYDelta();
          if (m_elementToMove == MovingElement.NewLink)
          {
            if (deltaY != 0)
            {
              Refresh();
              // Vertical auto-scroll happens only while drawing a new link; the sign is flipped to
              // match the listener's direction convention.
              FireViewportChanged(-deltaY);
            }
          }
          int deltaX = computeXDelta();
          DateTime ganttStart = m_startView.ToDateTime();
          DateTime ganttStop = m_stopView.ToDateTime();
          // Panning stops at the minimum or maximum bounds in the direction of travel.
          if (ganttStart <= mMinimumDate && deltaX < 0)
          {
            return;
          }
          else if (ganttStop >= mMaximumDate && deltaX > 0)
          {
            return;
          }

          if (m_elementToMove == MovingElement.DurationPercentComplete)
          {
            if (deltaX != 0)
            {
              if (deltaX < 0)
              {
                // The view pans only until the bar's start edge comes into view; after that the
                // remaining progress is snapped.
                if (!m_dragPaintable.IsStartWithinViewRange)
                {
                  m_startView.AddMinutes(deltaX * m_currentMetrics.MinutesPerPixel);
                  m_stopView.AddMinutes(deltaX * m_currentMetrics.MinutesPerPixel);
                  m_dragPaintable.ChangePercentComplete(deltaX * m_currentMetrics.MinutesPerPixel);
                  Refresh();
                  return;
                }
                // Once the start is visible and some progress remains, the view aligns its start
                // to the task start and the percent is driven down by the full duration, reaching
                // 0.
                if (m_dragPaintable.DurationPercentComplete > 0)
                {
                  // Converts seconds to minutes, because ISODateTime subtraction yields seconds.
                  int amount = (m_dragPaintable.DateStart - m_startView) / 60;
                  m_startView.AddMinutes(amount);
                  m_stopView.AddMinutes(amount);
                  m_dragPaintable.ChangePercentComplete(-m_dragPaintable.Duration.InMinutesOnly);
                  Refresh();
                  return;
                }
              }
              else if (deltaX > 0)
              {
                if (!m_dragPaintable.IsFinishWithinViewRange)
                {
                  m_startView.AddMinutes(deltaX * m_currentMetrics.MinutesPerPixel);
                  m_stopView.AddMinutes(deltaX * m_currentMetrics.MinutesPerPixel);
                  m_dragPaintable.ChangePercentComplete(deltaX * m_currentMetrics.MinutesPerPixel);
                  Refresh();
                  return;
                }
                // This mirrors the start case: the view's stop aligns to the task finish and
                // percent complete is pushed to full.
                if (m_dragPaintable.DurationPercentComplete < 1)
                {
                  int amount = (m_dragPaintable.DateFinish - m_stopView) / 60;
                  m_startView.AddMinutes(amount);
                  m_stopView.AddMinutes(amount);
                  m_dragPaintable.ChangePercentComplete(m_dragPaintable.Duration.InMinutesOnly);
                  Refresh();
                  return;
                }
              }
            }
          }
          else if (m_elementToMove == MovingElement.DateFinish)
          {
            if (deltaX != 0)
            {
              if (!m_dragPaintable.IsFinishWithinViewRange)
              {
                m_startView.AddMinutes(deltaX * m_currentMetrics.MinutesPerPixel);
                m_stopView.AddMinutes(deltaX * m_currentMetrics.MinutesPerPixel);
                // Date changes take seconds, hence the extra * 60. Percent-complete changes above
                // take minutes.
                m_dragPaintable.ChangeFinishDate(deltaX * m_currentMetrics.MinutesPerPixel * 60);
                Refresh();
                return;
              }
            }
          }
          else if (m_elementToMove == MovingElement.DateStart)
          {
            if (deltaX != 0)
            {
              if (!m_dragPaintable.IsStartWithinViewRange)
              {
                m_startView.AddMinutes(deltaX * m_currentMetrics.MinutesPerPixel);
                m_stopView.AddMinutes(deltaX * m_currentMetrics.MinutesPerPixel);
                m_dragPaintable.ChangeStartDate(deltaX * m_currentMetrics.MinutesPerPixel * 60);
                Refresh();
                return;
              }
            }
          }
          else if (m_elementToMove == MovingElement.DateStartAndDateFinish)
          {
            if (deltaX != 0)
            {
              // A whole-bar move keeps panning while either end is still outside the view.
              if (!m_dragPaintable.IsStartWithinViewRange || !m_dragPaintable.IsFinishWithinViewRange)
              {
                m_startView.AddMinutes(deltaX * m_currentMetrics.MinutesPerPixel);
                m_stopView.AddMinutes(deltaX * m_currentMetrics.MinutesPerPixel);
                m_dragPaintable.ChangeStartAndFinishDates(deltaX * m_currentMetrics.MinutesPerPixel * 60);
                Refresh();
                return;
              }
            }
          }
        }
      }
      /// <summary>
      /// A convenience method used to handle mouse move event when mouse was cliked.
      /// </summary>
      /// <param name="x"></param>
      /// <param name="y"></param>
      private void handleMouseMoveWhenMouseIsDown(int x, int y)
      {
        // Hides the calendar hover marker during any drag.
        m_calendarPainter.MinorHighlightX = -1;
        if (m_elementToMove == MovingElement.Gantt)
        {
          handleMoveGantt(x, y);
        }
        else if (m_elementToMove == MovingElement.DateStart || m_elementToMove == MovingElement.DateFinish || m_elementToMove == MovingElement.DateStartAndDateFinish)
        {
          handleMovePaintable(x, y);
        }
        else if (m_elementToMove == MovingElement.NewLink)
        {
          handleMoveNewLink(x, y);
        }
        else if (m_elementToMove == MovingElement.DurationPercentComplete)
        {
          handleMovePercentComplete(x, y);
        }
        // Repaints after every drag step so the preview follows the mouse.
        Refresh();
      }
      /// <summary>
      /// A convenience method used to handle mouse move event when mouse wasn't cliked.
      /// </summary>
      /// <param name="x"></param>
      /// <param name="y"></param>
      private void handleMouseMoveWhenMouseIsUp(int x, int y)
      {
        Rectangle r = m_calendarPainter.Bounds;
        // Only the calendar strip is invalidated for the hover marker. doGDI stops after the
        // calendar when the clip equals this strip, which keeps hover cheap.
        m_calendarPainter.MinorHighlightX = x; //MouseMove
        Invalidate(r);

        //mark link lines under the mouse
        if (m_linkLinePainter.MarkLinks(x, y))
        {
          Cursor = Cursors.Arrow;
          return;
        }
        //highlight the paintable under the mouse
        IPaintable ip = m_taskPainter.HitPaintable(x, y);
        if (ip != null)
        {
          //update paintables as user moves through them on gantt
          if (m_mouseOverPaintable != ip)
          {
            if (m_mouseOverPaintable != null)
            {
              m_mouseOverPaintable.IsMouseOver = false;
            }
            m_mouseOverPaintable = ip;
            m_mouseOverPaintable.IsMouseOver = true;
            Refresh();
          }
          // Only the vertical middle band of a bar counts as a grab area; elsewhere the arrow
          // cursor is shown.
          if (!ip[Common.Constants.Painting.XAxis.Middle, Common.Constants.Painting.YAxis.Middle])
          {
            Cursor = Cursors.Arrow;
            return;
          }
          if (ip.IsProject)
          {
            Cursor = ip.CanChangePosition ? (Cursor = Cursors.SizeAll) : (Cursor = Cursors.No);
            return;
          }
          else if (ip.IsContainer)
          {
            Cursor = ip.CanChangePosition ? (Cursor = Cursors.SizeAll) : (Cursor = Cursors.No);
            return;
          }
          else
          {
            Cursor = ip.CanChangePosition ? (Cursor = Cursors.SizeAll) : (Cursor = Cursors.No);

            if (ip.IsLeaf)
            {
              // The draggable end depends on scheduling direction: the finish for forward
              // projects, the start for backward ones.
              if (ip.Project.WorkingDirection == Project.WorkingDirections.StartToFinish)
              {
                if (ip.HitDateFinish(x, y))
                {
                  this.Cursor = ip.CanChangeDuration ? (Cursor = Cursors.PanEast) : (Cursor = Cursors.No);
                }
              }
              else if (ip.Project.WorkingDirection == Project.WorkingDirections.FinishToStart)
              {
                if (ip.HitDateStart(x, y))
                {
                  this.Cursor = ip.CanChangeDuration ? (Cursor = Cursors.PanWest) : (Cursor = Cursors.Arrow);
                }
              }
              // The percent-complete handle wins over the date edge set just above.
              if (ip.HitPercentComplete(x, y))
              {
                this.Cursor = TaskPainter.PercentCompleteCursor;
                return;
              }
              else if (ip.Project.WorkingDirection == Project.WorkingDirections.StartToFinish)
              {
                if (ip.HitDateFinish(x, y))
                {
                  this.Cursor = ip.CanChangeDuration ? (Cursor = Cursors.PanEast) : (Cursor = Cursors.Arrow);
                  return;
                }
              }
              else if (ip.Project.WorkingDirection == Project.WorkingDirections.FinishToStart)
              {
                if (ip.HitDateStart(x, y))
                {
                  this.Cursor = ip.CanChangeDuration ? (Cursor = Cursors.PanWest) : (Cursor = Cursors.Arrow);
                  return;
                }
              }
              else if (ip.HitPercentComplete(x, y))
              {
                this.Cursor = TaskPainter.PercentCompleteCursor;
                return;
              }
            }
          }
        }
        else
        {
          if (m_mouseOverPaintable != null)
          {
            m_mouseOverPaintable.IsMouseOver = false;
            m_mouseOverPaintable = null;
            Refresh();
          }
          // Over empty space, the calendar strip shows an arrow and the chart area shows the open
          // hand used to pan.
          if (r.Contains(x, y))
          {
            this.Cursor = Cursors.Arrow;
          }
          else
          {
            this.Cursor = m_ganttPainter.OpenHand;
          }
          // The link handles drawn beside the current task override the open hand. The cursor
          // chosen here later decides the new link's subtype in initializeMoveNewLink.
          if (m_dragDropLinkPainter.hitLeftLinkTest(x, y, true))
          {
            this.Cursor = m_dragDropLinkPainter.DefaultLeftLink;
            return;
          }
          else if (m_dragDropLinkPainter.hitRightLinkTest(x, y, true))
          {
            this.Cursor = m_dragDropLinkPainter.DefaultRightLink;
            return;
          }
        }
      }

      #region Mouse Up Code
      /// <summary>
      /// A handler to finalize gantt painter movement.
      /// </summary>
      private void finalizeMoveGantt()
      {
      }

      /// <summary>
      /// A handler to cancel gantt painter movement.
      /// </summary>
      private void cancelMoveGantt()
      {
      }

      /// <summary>
      /// A handler to finalize paintable spacing after a drag and drop by the user.
      /// </summary>
      private void finalizeMovePaintable()
      {
        try
        {
          Logger.EnteringMethod(); //log is active only if running in debug mode
          string idMove = m_dragPaintable.ID;
          // The movement is finalized before rounding so the rounding works on the dropped dates.
          m_dragPaintable.FinalizeMovement();
          PaintableTask pt = ((PaintableTask)m_dragPaintable);
          // Milestones always round the finish, whatever edge was dragged.
          if (!pt.IsMilestone)
          {
            if (m_elementToMove == MovingElement.DateStartAndDateFinish)
            {
              roundStartAndFinishDates(m_dragPaintable);
            }
            else if (m_elementToMove == MovingElement.DateFinish)
            {
              roundFinishDate(m_dragPaintable);
            }
            else
            {
              roundStartDate(m_dragPaintable);
            }
          }
          else
          {
            roundFinishDate(m_dragPaintable);
          }
          // Closes the transaction opened in initializeMovePaintable. Work and costs are
          // recomputed after the commit, and listeners are then told to refresh tasks, resources
          // and members.
          m_dragPaintable.Project.CommitTransaction();
          if (m_dragPaintable is PaintableTask)
          {
            ((PaintableTask)m_dragPaintable).Task.ComputeWork(-1);
            ((PaintableTask)m_dragPaintable).Task.ComputeCosts(-1);
            WorkingContext.FireRefreshTasks(this);
            WorkingContext.FireRefreshResources(this);
            WorkingContext.FireRefreshMembers(this);
          }
          m_dragPaintable = null;
          Logger.ExitingMethod();
        }
        catch (Exception ex)
        {
          // Any failure is reported to the user; m_dragPaintable is then left set.
          TDMessageBox.Show("~~GeneralExceptionMsgID", "finalizeMovePaintable method in file TALLEVELGantt.cs. Error:" + ex.Message);
        }
      }

      /// <summary>
      /// A convenience method used to force our start and finish dates to round on a half hour boundary.
      /// </summary>
      /// <param name="currentPaintable"></param>
      private void roundStartAndFinishDates(IPaintable currentPaintable)
      {
        if (m_currentMetrics.TimeScale != TimeScales.Hours)
        {
          PaintableTask pt = (PaintableTask)currentPaintable;
          pt.Task.RoundStartAndFinishToDurationFormat(Duration.DISPLAYFORMAT.Hours);
        }
      }
      /// <summary>
      /// A convenience method used to force our start date to round on a half hour boundary.
      /// </summary>
      /// <param name="currentPaintable"></param>
      private void roundStartDate(IPaintable currentPaintable)
      {
        if (m_currentMetrics.TimeScale != TimeScales.Hours)
        {
          PaintableTask pt = (PaintableTask)currentPaintable;
          pt.Task.RoundStartToDurationFormat(Duration.DISPLAYFORMAT.Hours);
        }
      }
      /// <summary>
      /// A handler to cancel gantt painter movement.
      /// </summary>
      private void cancelMovePaintable()
      {
        Logger.EnteringMethod(); //log is active only if running in debug mode
        string idMove = m_dragPaintable.ID; 
        // Escape path: restores the pre-drag dates and aborts the transaction opened at mouse
        // down, so nothing of the drag is kept.
        m_dragPaintable.CancelMovement();
        m_dragPaintable.Project.AbortTransaction();
        m_dragPaintable = null;
        m_elementToMove = MovingElement.None;
        Logger.ExitingMethod();
      }
      /// <summary>
      /// A convenience method used to clean up our data supporting new link creation. There is alot of
      /// visual and environmental state to reset, it is best to do this in this method.
      /// </summary>
      private void clearMoveNewLinkSupport()
      {
        // Resets the mode first so mouse-move handling stops treating the pointer as a link drag.
        // Cycle marks and the preview are cleared before the link is dropped.
        m_elementToMove = MovingElement.None;
        CurrentProject.ClearLinkCycleIssues();
        m_dragDropLinkPainter.ClearLinkSupport();
        m_dragLink = null;
      }
      /// <summary>
      /// A convenience method used to create a new link in the paintable collection or not if the
      /// user has cancelled this connection because of cycle issues.
      /// </summary>
      private void finalizeMoveNewLink()
      {
        Logger.EnteringMethod(); //log is active only if running in debug mode
        // A link is kept only if a target was reached and no cycle or cross-project issue was
        // found; otherwise the transaction that created it is aborted.
        if (m_dragLink.Source != null && !m_dragLink.HasIssue)
        {
          //now connect the endpoints
          m_dragLink.Link.ConnectEndpoints();
          m_dragLink.Link.ApplyEndpointRamifications();
          CurrentProject.CommitTransaction();
          // The link is added to the paintables only after commit, so an aborted link never
          // appears.
          PaintableCollection.AddPaintableLink(m_dragLink);
        }
        else
        {
          CurrentProject.AbortTransaction();
        }
        clearMoveNewLinkSupport();
        Refresh();
        Logger.ExitingMethod();
      }
      /// <summary>
      /// A convenience method used to cancel the in place creation of a new link.
      /// </summary>
      private void cancelMoveNewLink()
      {
        Logger.EnteringMethod(); //log is active only if running in debug mode
        CurrentProject.AbortTransaction();
        clearMoveNewLinkSupport();
        this.Cursor = Cursors.Default;
        Logger.ExitingMethod();
      }
      /// <summary>
      /// A convenience method used to finalize our percent complete changes for the current task.
      /// </summary>
      private void finalizeMovePercentComplete()
      {
        Logger.EnteringMethod(); //log is active only if running in debug mode
        // Commits the transaction opened in initializeMovePercentComplete.
        m_dragPaintable.Project.CommitTransaction();
        if (m_dragPaintable is PaintableTask)
        {
          WorkingContext.FireRefreshTasks(this);
        }
        string idMove = m_dragPaintable.ID;
        m_dragPaintable.IsMovingPercentComplete = false;
        m_dragPaintable = null;
        Logger.ExitingMethod();
      }
      /// <summary>
      /// A convenience method used to cancel our percent complete changes for the current task.
      /// </summary>
      private void cancelMovePercentComplete()
      {
        Logger.EnteringMethod(); //log is active only if running in debug mode
        // Aborting the transaction restores the percent complete from before the drag.
        m_dragPaintable.Project.AbortTransaction();
        string idMove = m_dragPaintable.ID;
        m_dragPaintable.IsMovingPercentComplete = false;
        m_dragPaintable = null;
        m_elementToMove = MovingElement.None;
        this.Cursor = Cursors.Default;
        Logger.ExitingMethod();
      }
      #endregion
      /// <summary>
      /// Refreshes the current paintable in the control.
      /// </summary>
      public void RefreshCurrentPaintable()
      {
      }

      /// <summary>
      /// A handler to initialize moving and dragging of the gantt itself.
      /// </summary>
      private void initializeMoveGantt()
      {
        m_elementToMove = MovingElement.Gantt;
      }

      /// <summary>
      /// A handler to initiate moving a paintable on our gantt by the user.
      /// </summary>
      /// <param name="ip"></param>
      private void initializeMovePaintable(IPaintable ip, int x, int y)
      {
        // A whole-bar move is the default; containers always move as a whole, and leaves switch to
        // one edge when it was hit, following the project's working direction.
        m_elementToMove = MovingElement.DateStartAndDateFinish;
        if (!ip.IsContainer)
        {
          if (ip.Project.WorkingDirection == Project.WorkingDirections.StartToFinish)
          {
            if (ip.HitDateFinish(x, y))
            {
              m_elementToMove = MovingElement.DateFinish;
            }
          }
          else if (ip.Project.WorkingDirection == Project.WorkingDirections.FinishToStart)
          {
            if (ip.HitDateStart(x, y))
            {
              m_elementToMove = MovingElement.DateStart;
            }
          }
        }
        m_dragPaintable = ip;
        // Every drag opens a transaction that mouse up commits or Escape aborts. The two calls
        // must stay paired for each mode.
        m_dragPaintable.Project.OpenTransaction("TALLEVELGantt.initializeMove");
      }

      /// <summary>
      /// A handler to initiate creating a new link for our paintable collection. This method and the accompanying
      /// paint handlers create a real-time preview of the link on our gantt. This gives the user the feeling of 
      /// drawing a connecting line between paintables.
      /// </summary>
      private void initializeMoveNewLink()
      {
        // The link is created inside a transaction so that cancelling or an invalid target
        // discards it.
        CurrentProject.OpenTransaction("TALLEVELGantt.initializeMoveNewLink");
        Link l = CurrentProject.CreateLink();
        m_dragLink = new PaintableLink(CurrentWorkspace, CurrentProject, l);
        // The sink is the currently selected task, which is the task whose link handles were
        // grabbed.
        m_dragLink.Sink = mPaintableCollection.CurrentPaintableTask;
        m_dragLink.Type = Link.Types.SuccessorOf;
        // The link subtype follows the cursor shown over the handle. Ctrl, handled in OnKeyDown
        // and OnKeyUp, swaps FS with FF and SS with SF.
        if (this.Cursor == m_dragDropLinkPainter.FSLink)
        {
          m_dragLink.SubType = Link.SubTypes.FinishToStart;
        }
        else if (this.Cursor == m_dragDropLinkPainter.FFLink)
        {
          m_dragLink.SubType = Link.SubTypes.FinishToFinish;
        }
        else if (this.Cursor == m_dragDropLinkPainter.SSLink)
        {
          m_dragLink.SubType = Link.SubTypes.StartToStart;
        }
        else if (this.Cursor == m_dragDropLinkPainter.SFLink)
        {
          m_dragLink.SubType = Link.SubTypes.StartToFinish;
        }
        m_dragDropLinkPainter.SelectedLink = m_dragLink;
        m_dragDropLinkPainter.TargetX = m_mouseX;
        m_dragDropLinkPainter.TargetY = m_mouseY;
        m_elementToMove = MovingElement.NewLink;
      }

      /// <summary>
      /// A handler to initiate an in-place change to the percent complete of our task or milestone.
      /// This method and the accompanying paint handlers provide the user a real-time preview of the
      /// changes to the percent complete.
      /// </summary>
      /// <param name="ip"></param>
      private void initializeMovePercentComplete(IPaintable ip)
      {
        m_elementToMove = MovingElement.DurationPercentComplete;
        m_dragPaintable = ip;
        m_dragPaintable.IsMovingPercentComplete = true;
        m_dragPaintable.Project.OpenTransaction("TALLEVELGanttPainter.initializeMovePercentComplete");
      }

      /// <summary>
      /// A convenience method used to return our current Hit Item when testing the mousedown hits for
      /// validity. This reference is used to initiate our moving or editng of data in the paintable.
      /// </summary>
      /// <param name="x"></param>
      /// <param name="y"></param>
      /// <returns></returns>
      private IPaintable HitPaintable(int x, int y)
      {
        // Hit testing of paintables happens only in Projects mode; other modes never start a drag
        // on a paintable.
        if (m_currentDisplayMode == DisplayModes.Projects)
        {
          return m_taskPainter.HitPaintable(x, y);
        }
        return null;
      }

      /// <summary>
      /// Allows users to see Paintables that are outside of the current date range view.
      /// </summary>
      /// <param name="ip"></param>
      private void makeVisible(IPaintable ip)
      {
        // ISODateTime subtraction is in seconds, so halfWidth is half the visible span in seconds.
        Duration halfWidth = new Duration((m_stopView - m_startView) / 2);
        Duration delta = null;
        if (ip[Common.Constants.Painting.XAxis.Left])
        {
          // For a paintable off the left edge, the shift puts its finish at the centre of the
          // view: new start = finish - half width.
          delta = new Duration(ip.DateFinish - m_startView);
          delta -= halfWidth;
        }
        else if (ip[Common.Constants.Painting.XAxis.Right])
        {
          // For a paintable off the right edge, its start is placed at the centre: new stop =
          // start + half width.
          delta = new Duration(ip.DateStart - m_stopView);
          delta += halfWidth;
        }
        m_startView = m_startView + delta;
        m_stopView = m_stopView + delta;
      }

      /// <summary>
      /// A public method for controlling the scrolling of the gantt through date ranges. 
      /// </summary>
      /// <param name="timeScale"></param>
      /// <param name="units"></param>
      /// <param name="moveBack"></param>
      public void MoveHorizontal(TimeScales timeScale, int units, bool moveBack)
      {
        int seconds = 0;
        if (moveBack)
        {
          units *= -1; //positive to negative makes move back
        }
        switch (timeScale)
        {
          case TimeScales.Hours:
            // On the Hours scale each unit pans 90 seconds.
            seconds = units * 90;
            m_startView.AddSeconds(seconds);
            m_stopView.AddSeconds(seconds);
            break;
          case TimeScales.Days:
            // On the Days scale each unit pans 1440 seconds (24 minutes).
            seconds = units * 60 * 24;
            m_startView.AddSeconds(seconds);
            m_stopView.AddSeconds(seconds);
            break;
          case TimeScales.Weeks:
            // These scales step whole days by integer division, so small unit counts round toward
            // zero. For example, Weeks with 30 units moves 1 day and with 20 units moves none;
            // Years with 30 units moves (30/12)*2 = 4 days.
            seconds = units / 24;
            m_startView.AddDays(seconds);
            m_stopView.AddDays(seconds);
            break;
          case TimeScales.Months:
            seconds = units / 15;
            m_startView.AddDays(seconds);
            m_stopView.AddDays(seconds);
            break;
          case TimeScales.Quarters:
            seconds = units / 12;
            m_startView.AddDays(seconds);
            m_stopView.AddDays(seconds);
            break;
          case TimeScales.Years:
            seconds = (units / 12) * 2;
            m_startView.AddDays(seconds);
            m_stopView.AddDays(seconds);
            break;
        }
        Refresh();
      }
      /// <summary>
      /// Method fires Gantt Control Up / Down Events
      /// </summary>
      private void FireViewportChanged(int YPixels)
      {
        // YPixels is positive to scroll up and negative to scroll down, as VerticalScrollDelta
        // documents.
        if (ViewportChanged != null) ViewportChanged(this, YPixels);
      }

      /// <summary>
      /// Returns the key action for the given message.
      /// </summary>
      /// <param name="msg"></param>
      /// <returns></returns>
      public KeyEventArgs tdmGetKeyAction(ref Message msg)
      {
        return null;
      }
      /// <summary>
      /// Processes command keys through the base control.
      /// </summary>
      /// <param name="msg"></param>
      /// <param name="key"></param>
      /// <returns></returns>
      protected override bool ProcessCmdKey(ref Message msg, Keys key)
      {
        return base.ProcessCmdKey(ref msg, key);
      }

      /// <summary>
      /// Causal determination of completion required to paint the percent complete in RM
      /// </summary>
      private void FireCausalPaint(IPaintable ip)
      {
        if (CausalPaint != null) CausalPaint(this, ip);
      }

      /// <summary>
      /// Causal determination of selected paintable
      /// </summary>
      /// <param name="ip"></param>
      private void FireAfterPaintableSelected(IPaintable ip)
      {
        if (AfterPaintableSelected != null) AfterPaintableSelected(this, ip);
      }


      /// <summary>
      /// A convenience method to move our dateline to the minimum boundary, Start start of current
      /// task load of our current workspace.
      /// </summary>
      private void fancyStartButton_tdeClick()
      {
        IntoView(DateCategory.Start);
      }

      /// <summary>
      /// A convenience method to move our dateline to the current date on your computer.
      /// </summary>
      private void fancyTodayButton_tdeClick()
      {
        IntoView(DateCategory.Today);
      }
      /// <summary>
      /// A convenience method to move our dateline to the maximum boundary Finish, finish of current
      /// task load of our current workspace.
      /// </summary>
      private void fancyFinishButton_tdeClick()
      {
        IntoView(DateCategory.Finish);
      }

      private void fancyStartButton_tdeAboutToShowToolTip()
      {
        if (CurrentProject == null)
        {
          return;
        }
        CurrentProject.TaskRoot.DateStart.ToDateTime();
      }

      private void fancyTodayButton_tdeAboutToShowToolTip()
      {
      }

      private void fancyFinishButton_tdeAboutToShowToolTip()
      {
        if (CurrentProject == null)
        {
          return;
        }
        CurrentProject.TaskRoot.DateFinish.ToDateTime();
      }

      private void OnLoad(object sender, System.EventArgs e)
      {
        // Double buffering with all painting in WM_PAINT keeps the many painter passes from
        // flickering.
        this.SetStyle(ControlStyles.DoubleBuffer, true);
        this.SetStyle(ControlStyles.UserPaint, true);
        this.SetStyle(ControlStyles.AllPaintingInWmPaint, true);
        // share paintable collections with all our painters
        m_calendarPainter.Paintables = mPaintableCollection;
        m_messagePainter.Paintables = mPaintableCollection;
        m_ganttPainter.Paintables = mPaintableCollection;
        m_linkLinePainter.Paintables = mPaintableCollection;
        m_dragDropLinkPainter.Paintables = mPaintableCollection;
        m_datelinePainter.Paintables = mPaintableCollection;
        m_taskPainter.Paintables = mPaintableCollection;
        m_linkPainter.Paintables = mPaintableCollection;
        m_meetingPainter.Paintables = mPaintableCollection;
        m_resourcePainter.Paintables = mPaintableCollection;
        m_timeTablePainter.Paintables = mPaintableCollection;
        m_timeSheetPainter.Paintables = mPaintableCollection;
        //bring today into view
        this.IntoView(DateCategory.Today);
      }
      /// <summary>
      /// This method is called from external forms, used to control refresh rate of the gantt during 
      /// scroll up and down or manual refresh by the user and triggered from external code.
      /// </summary>
      public void DoTick()
      {
        // Auto-pans every tick but repaints only on the 34th call: the count climbs from 0 to 33,
        // and the call that sees 33 refreshes and resets it.
        handleMoveOutsideOfViewport();
        if (mTickCount > 32)
        {
          mTickCount = 0;
          this.Refresh();
        }
        else
        {
          mTickCount = ++mTickCount;
        }
      }

      /// <summary>
      /// A validated paint method to access a valid device context and hands it off to our 
      /// multiple painters for nice gantt painting and rendering.
      /// </summary>
      /// <param name="e"></param>
      private void OnPaint(object sender, PaintEventArgs e)
      {
        doGDI(e.Graphics);
      }

      /// <summary>
      /// Method triggered when width is resized, used to calculate range of dates to equal gantt width
      /// </summary>
      private void sizeChanged()
      {
        m_width = Width;
        // The calendar here is 42 px high and the chart area leaves room for the bottom button
        // row. ResizeGantt uses 44 px and no button row.
        Rectangle r = new Rectangle(0, 0, Width, 42);
        m_calendarPainter.Bounds = r;
        r = new Rectangle(0, m_calendarPainter.Height, Width, Height - m_calendarPainter.Height - fancyTodayButton.Height);
        m_ganttPainter.Bounds = r;
        m_linkLinePainter.Bounds = r;
        m_datelinePainter.Bounds = r;
        m_taskPainter.Bounds = r;
        m_linkPainter.Bounds = r;
        m_meetingPainter.Bounds = r;
        m_resourcePainter.Bounds = r;
        m_timeTablePainter.Bounds = r;
        m_dragDropLinkPainter.Bounds = r;
        m_timeSheetPainter.Bounds = r;
        this.adjustStartStopView();
      }


      private void OnSizeChanged(object sender, System.EventArgs e)
      {
        sizeChanged();
      }

      /// <summary>
      /// The following handles chaning our full gantt layout when it is resized for some reason
      /// </summary>
      private void OnLayout(object sender, System.Windows.Forms.LayoutEventArgs e)
      {
        // Layout and SizeChanged both recompute painter bounds, so every relayout resizes the view
        // span too.
        sizeChanged();
      }

      private void HoverTimer_Tick(object sender, EventArgs e)
      {
      }

      private void TALLEVELGantt_Click(object sender, EventArgs e)
      {
      }

      /// <summary>
      /// A handler for our user control window size changed event. This event is triggered when a user
      /// resizes our user control within a form.
      /// </summary>
      /// <param name="sender"></param>
      /// <param name="e"></param>
      private void TALLEVELGantt_Resize(object sender, EventArgs e)
      {
        ResizeGantt();
      }
      /// <summary>
      /// scrollGantt
      /// </summary>
      /// <param name="backInTime"></param>
      /// <returns></returns>
      private bool scrollGantt(bool backInTime)
      {
        // After one unit step the date box is updated under mInternalChange, so its TextChanged
        // cannot reset the view. DoEvents lets the repaint show during repeated scrolling.
        if (moveGanttOneUnit(m_currentMetrics.TimeScale, backInTime))
        {
          Refresh();
          mInternalChange = true;
          gotoDate.Value = m_startView.ToDateTime();
          System.Windows.Forms.Application.DoEvents();
          mInternalChange = false;
          return true;
        }
        System.Windows.Forms.Application.DoEvents();
        return false;

      }

      private void scrollTimer_Tick(object sender, EventArgs e)
      {
      }

      private void TALLEVELGantt_DoubleClick(object sender, EventArgs e)
      {
      }

      private void OnDoubleClick(System.Windows.Forms.MouseEventArgs e)
      {
      }

      private void TALLEVELGantt_MouseWheel(object sender, MouseEventArgs e)
      {
      }
      private void OnViewportChanged(object sender, int YPixels)
      {
        FireViewportChanged(YPixels);
      }
      /// <summary>
      /// The following code is called when the process of creating or editing data
      /// using the User interface is completed.
      /// </summary>
      public void PullinComplete()
      {
        // Records the time the pull-in completed, as milliseconds since system start.
        mPullinTickCount = Environment.TickCount;
      }

      /// <summary>
      /// A convenience method for the link line arrow under the mouse. If one is hit, the sink task
      /// of its link becomes the current task and its dependencies are shown; otherwise the gantt
      /// itself starts moving.
      /// </summary>
      private void handleLinkArrow(int x, int y)
      {
        IPaintable ip;
        PaintableLink pl;
        PaintableTask pt;
        // A click that hits no link arrow falls through to panning the whole chart.
        ip = m_linkLinePainter.HitLinkPaintable(x, y);
        if (ip == null)
        {
          initializeMoveGantt();
          return;
        }
        pl = (PaintableLink)ip;
        // Selecting a link arrow selects its sink task and workspace, asks for its dependencies,
        // and then makes the link current.
        pt = (PaintableTask)PaintableCollection[pl.SinkID];
        if (pt != null)
        {
          WorkingContext.CurrentWorkspace = pt.Workspace;
          WorkingContext.CurrentTask = pt.Task;
          WorkingContext.FireShowDependencies(this);
          WorkingContext.CurrentLink = pl.Link;
        }
      }

      /// <summary>
      /// Our primary mouse handling method for our gantt. This method initiates whatever mode the user is in, such
      /// as draging a task time boundary, filling in the percent complete for a task, or creating a new link.
      /// See our other numerous methods which complete the handling to our gantt with respect to mouse usage.
      /// </summary>
      /// <param name="sender"></param>
      /// <param name="e"></param>
      private void OnMouseDown(object sender, MouseEventArgs e)
      {
        //update painters
        m_calendarPainter.MinorHighlightX = -1; //MouseDown

        // A second button press during a drag is ignored, so one drag cannot be started on top of
        // another.
        if (m_isMouseDown)
        {
          return;
        }
        Rectangle r = m_calendarPainter.Bounds;
        // Clicks on the calendar strip start nothing.
        if (r.Contains(e.X, e.Y))
        {
          return;
        }
        if (m_mouseOverPaintable != null)
        {
          m_mouseOverPaintable.IsMouseOver = false;
        }
        m_mouseOverPaintable = null;
        //update link line arrows
        m_linkLinePainter.MarkLinks(-1, -1);

        //mouse handling
        m_isMouseDown = true;
        m_mouseX = e.X;
        m_mouseY = e.Y;
        IPaintable ip = this.HitPaintable(e.X, e.Y);
        if (ip != null)
        {
          // Any hit selects the paintable's workspace and task before the button-specific handling
          // runs.
          WorkingContext.CurrentWorkspace = ip.Workspace;
          if (ip is PaintableTask)
          {
            WorkingContext.CurrentTask = ((PaintableTask)ip).Task;
          }
        }

        if (e.Button == MouseButtons.Left)
        {
          if (ip != null)
          {
            //Test Dateline First, since its location is variable
            if (ip[Common.Constants.Painting.XAxis.Left])
            {
              this.makeVisible(ip);
            }
            else if (ip[Common.Constants.Painting.XAxis.Right])
            {
              this.makeVisible(ip);
            }
            else if (ip.HitDateFinish(e.X, e.Y))
            {
              if (ip.CanChangeDuration == true)
              {
                initializeMovePaintable(ip, e.X, e.Y);
              }
              else
              {
                this.Cursor = Cursors.No;
              }
            }
            else if (ip.HitPercentComplete(e.X, e.Y))
            {
              if (ip.CanChangePercentComplete == true)
              {
                initializeMovePercentComplete(ip);
              }
              else
              {
                this.Cursor = Cursors.No;
              }
            }
            else if (ip.CanChangePosition == true)
            {
              initializeMovePaintable(ip, e.X, e.Y);
            }
            else
            {
              this.Cursor = Cursors.No;
            }
          }
          //link creation through in-place creation
          else if (m_dragDropLinkPainter.hitLeftLinkTest(e.X, e.Y, false) || m_dragDropLinkPainter.hitRightLinkTest(e.X, e.Y, false))
          {
            initializeMoveNewLink();
          }
          else
          {
            handleLinkArrow(e.X, e.Y);
          }
        }
        else if (e.Button == MouseButtons.Right)
        {
          if (ip != null)
          {
            //Test Dateline First, since its location is variable
            if (ip[Common.Constants.Painting.XAxis.Left])
            {
              this.makeVisible(ip);
            }
            else if (ip[Common.Constants.Painting.XAxis.Right])
            {
              this.makeVisible(ip);
            }
          }
          else
          {
            handleLinkArrow(e.X, e.Y);
          }
          // The right button never starts a drag; clearing the flag here keeps mouse moves from
          // panning.
          m_isMouseDown = false;
        }
        this.Refresh();
      }
      /// <summary>
      /// Our primary mouse handling method for our Gantt. This method completes the mouse events and 
      /// notifies all callers that data has changed on and off the Gantt for the currently selected org.
      /// </summary>
      /// <param name="sender"></param>
      /// <param name="e"></param>
      private void OnMouseUp(object sender, MouseEventArgs e)
      {
        m_isMouseDown = false;
        // Zeroing the stored position makes the next move always differ from it, so OnMouseMove
        // cannot skip that first event.
        m_mouseX = 0;
        m_mouseY = 0;
        if (m_elementToMove == MovingElement.Gantt)
        {
          finalizeMoveGantt();
        }
        else if (m_elementToMove == MovingElement.DateStart || m_elementToMove == MovingElement.DateFinish || m_elementToMove == MovingElement.DateStartAndDateFinish)
        {
          finalizeMovePaintable();
        }
        else if (m_elementToMove == MovingElement.NewLink)
        {
          finalizeMoveNewLink();
        }
        else if (m_elementToMove == MovingElement.DurationPercentComplete)
        {
          finalizeMovePercentComplete();
        }
        // The mode is reset for every button, including Gantt panning, which has no finalize work.
        m_elementToMove = MovingElement.None;
        this.Refresh();
      }

      private void OnMouseMove(object sender, MouseEventArgs e)
      {
        // Windows can send moves with no change in position; skipping them avoids a zero-delta
        // drag step.
        if (m_mouseX == e.X && m_mouseY == e.Y)
        {
          return;
        }
        if (m_calendarPainter.Bounds.Contains(e.X, e.Y))
        {
          Cursor = Cursors.Arrow;
        }
        // Only moves raised by the control itself are handled; the stored position is still
        // updated for any sender.
        if (sender == this)
        {
          if (m_isMouseDown)
          {
            handleMouseMoveWhenMouseIsDown(e.X, e.Y);
          }
          else
          {
            handleMouseMoveWhenMouseIsUp(e.X, e.Y);
          }
        }
        if (m_mouseOverPaintable != null)
        {
          // The hover timer (1200 ms) runs only while a paintable is under the mouse.
          hoverTimer.Start();
        }
        else
        {
          hoverTimer.Stop();
        }
        // The new position is stored after handling, so drag handlers see the previous position as
        // their reference.
        m_mouseX = e.X;
        m_mouseY = e.Y;
      }

      public void tdmCanCurrentMemberPPMEdit(bool canEdit)
      {
        mCanCurrentMemberPPMEdit = canEdit;
      }

      /// <summary>
      /// A convenience method to scroll through the chart by one row height.
      /// </summary>
      /// <param name="sender"></param>
      /// <param name="e"></param>
      private void OnMouseWheel(object sender, MouseEventArgs e)
      {
        if (e.Delta > 0)
        {
          FireViewportChanged(m_currentMetrics.RowHeight);
        }
        else
        {
          FireViewportChanged(-m_currentMetrics.RowHeight);
        }
      }

      /// <summary>
      /// A convenience method used to change our cursor to our custom open hand when the mouse enters our
      /// user control.
      /// </summary>
      /// <param name="sender"></param>
      /// <param name="e"></param>
      private void OnMouseEnter(object sender, EventArgs e)
      {
        this.Cursor = m_ganttPainter.OpenHand;
      }

      /// <summary>
      /// A convenience method used to un-highlight the current paintable when the mouse moves outside
      /// of our user control's dimensions.
      /// </summary>
      /// <param name="sender"></param>
      /// <param name="e"></param>
      private void OnMouseLeave(object sender, EventArgs e)
      {
        //update painters
        m_calendarPainter.MinorHighlightX = -1; //MouseLeave
        this.Invalidate(m_calendarPainter.Bounds);
        //un-highlight paintable
        if (m_mouseOverPaintable != null)
        {
          m_mouseOverPaintable.IsMouseOver = false;
          m_mouseOverPaintable = null;
        }
        //un-highlight cursor
        this.Cursor = Cursors.Default;
      }

      /// <summary>
      /// A convenience method used to handle Control and Escape keys. The Escape key is used to cancel movement
      /// in the case we want to undo a drag and drop of boundaries on tasks or percent complete boundary. 
      /// The Control Key is used to change the link cursor when in the process of connecting two paintables.
      /// </summary>
      /// <param name="sender"></param>
      /// <param name="e"></param>
      private void OnKeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
      {
        // Escape cancels whichever drag is active and aborts its transaction.
        if (e.KeyCode == Keys.Escape)
        {
          if (m_elementToMove == MovingElement.DateStart || m_elementToMove == MovingElement.DateFinish || m_elementToMove == MovingElement.DateStartAndDateFinish)
          {
            this.cancelMovePaintable();
          }
          else if (m_elementToMove == MovingElement.NewLink)
          {
            this.cancelMoveNewLink();
          }
          else if (m_elementToMove == MovingElement.DurationPercentComplete)
          {
            this.cancelMovePercentComplete();
          }
        }
        if (e.Control)
        {
          // Holding Ctrl turns Finish-to-Start into Finish-to-Finish and Start-to-Start into
          // Start-to-Finish. A link in progress takes the new subtype and is rechecked for cycles.
          if (this.Cursor == DragDropLinkPainter.FSLink)
          {
            this.Cursor = DragDropLinkPainter.FFLink;
            if (m_dragLink != null)
            {
              m_dragLink.SubType = Link.SubTypes.FinishToFinish;
              if (m_dragLink.Source != null && m_currentDisplayMode == DisplayModes.Projects)
              {
                m_dragLink.CanLinkTasks();
              }
            }
          }
          if (Cursor == DragDropLinkPainter.SSLink)
          {
            this.Cursor = DragDropLinkPainter.SFLink;
            if (m_dragLink != null)
            {
              m_dragLink.SubType = Link.SubTypes.StartToFinish;
              if (m_dragLink.Source != null && m_currentDisplayMode == DisplayModes.Projects)
              {
                m_dragLink.CanLinkTasks();
              }
            }
          }
        }
      }
      /// <summary>
      /// A convenience method used to handle Control and Escape keys. The Control Key is used to 
      /// change the link cursor when in the process of connecting two paintables.
      /// </summary>
      /// <param name="sender"></param>
      /// <param name="e"></param>
      private void OnKeyUp(object sender, System.Windows.Forms.KeyEventArgs e)
      {
        // Releasing Ctrl reverses the swap made in OnKeyDown.
        if (!e.Control)
        {
          if (this.Cursor == DragDropLinkPainter.FFLink)
          {
            this.Cursor = DragDropLinkPainter.FSLink;
            if (m_dragLink != null)
            {
              m_dragLink.SubType = Link.SubTypes.FinishToStart;
              if (m_dragLink.Source != null && m_currentDisplayMode == DisplayModes.Projects)
              {
                m_dragLink.CanLinkTasks();
              }
            }
          }
          if (Cursor == DragDropLinkPainter.SFLink)
          {
            this.Cursor = DragDropLinkPainter.SSLink;
            if (m_dragLink != null)
            {
              m_dragLink.SubType = Link.SubTypes.StartToStart;
              if (m_dragLink.Source != null && m_currentDisplayMode == DisplayModes.Projects)
              {
                m_dragLink.CanLinkTasks();
              }
            }
          }
        }
      }

      private void OnDragDrop(object sender, DragEventArgs e)
      {
      }

      private void OnDragEnter(object sender, DragEventArgs e)
      {
        // Drops onto the chart are refused.
        e.Effect = DragDropEffects.None;
        this.Cursor = Cursors.No;
      }

      private void OnDragLeave(object sender, EventArgs e)
      {

      }
      /// <summary>
      /// A convenience method to force drag over handling in parent forms.
      /// </summary>
      /// <param name="sender"></param>
      /// <param name="e"></param>
      private void OnDragOver(object sender, DragEventArgs e)
      {
        e.Effect = DragDropEffects.None;
        this.Cursor = Cursors.No;
      }

      /// <summary>
      /// A convenience method used when our workspace collaboration engine opens its transaction.
      /// </summary>
      /// <param name="sender"></param>
      /// <param name="transactionID"></param>
      protected void OnTransactionOpened(object sender, string transactionID)
      {
      }

      /// <summary>
      /// A convenience method used when the current transaction is aborted.
      /// </summary>
      /// <param name="sender"></param>
      /// <param name="transactionID"></param>
      protected void OnTransactionAborted(object sender, string transactionID)
      {
      }

      /// <summary>
      /// A convenience method used when our workspace collaboration engine has committed our transaction,
      /// this method refreshes the gantt.
      /// </summary>
      /// <param name="sender"></param>
      /// <param name="transaction"></param>
      protected void OnTransactionCommitted(object sender, Transaction transaction)
      {
        this.Refresh();
      }

      private void mPaintableCollection_OnAfterPaintableSelected(object sender, IPaintable ip)
      {
        this.Refresh();
      }
      /// <summary>
      /// This method allows user to input a date and when complete, jump to
      /// the date indicated.
      /// </summary>
      private void gotoDate_TextChanged(object sender, EventArgs e)
      {
        try
        {
          // Text that does not parse, such as a partly typed date, throws. The exception is only
          // logged, so the view stays as it was until the text parses.
          DateTime dt = System.DateTime.Parse(gotoDate.Text);
          this.gotoDateChange(dt);
        }
        catch (Exception ex)
        {
          Logger.LogException(ex);
        }
      }

      private void gotoDate_UpDownButtonClick(object sender, C1.Win.C1Input.UpDownButtonClickEventArgs e)
      {
        
      }

      private void gotoDate_ValueChanged(object sender, EventArgs e)
      {
      }


      private void gotoDateChange(DateTime dt)
      {
        // Changes made by the control itself set mInternalChange so they are not echoed back into
        // the view.
        if (mInternalChange)
        {
          return;
        }
        // A date that is at least a day before the minimum, or at or after the maximum, is
        // ignored.
        if (dt.AddDays(1) <= mMinimumDate)
        {
          return;
        }
        if (dt >= mMaximumDate)
        {
          return;
        }
        ISODateTime newStart = new ISODateTime(dt);
        // The stop is the start plus the full control width in minutes. For example, 800 px at 30
        // min/px is 24000 minutes later.
        dt = dt.AddMinutes(this.Width * m_currentMetrics.MinutesPerPixel);
        ISODateTime newStop = new ISODateTime(dt);
        // Both ends snap to midnight UTC, so a typed date always shows from the day's start.
        newStart.UTCHours = 0;
        newStart.UTCMinutes = 0;
        newStop.UTCHours = 0;
        newStop.UTCMinutes = 0;
        m_startView = newStart;
        m_stopView = newStop;
        this.Refresh();
      }

      /// <summary>
      /// The following are convenience attach and detach methods for paintable collections and workingcontext.
      /// </summary>
      /// <param name="pc"></param>
      private void attachPaintableCollection(PaintableCollection pc)
      {
        if (pc != null)
        {
          // Publish, subscribe and synchronize share one before/after pair, which sets and clears
          // mIsBusy around each operation.
          pc.BeforeWorkspaceAdded += mOnBeforeWorkspaceAddedHandler;
          pc.AfterWorkspaceAdded += mOnAfterWorkspaceAddedHandler;
          pc.BeforeWorkspacePublished += mOnBeforeCollaborationEventHandler;
          pc.AfterWorkspacePublished += mOnAfterCollaborationEventHandler;
          pc.BeforeWorkspaceSubscribed += mOnBeforeCollaborationEventHandler;
          pc.AfterWorkspaceSubscribed += mOnAfterCollaborationEventHandler;
          pc.BeforeWorkspaceSynchronized += mOnBeforeCollaborationEventHandler;
          pc.AfterWorkspaceSynchronized += mOnAfterCollaborationEventHandler;
          pc.BeforeWorkspaceRemoved += mOnBeforeWorkspaceRemovedHandler;
          pc.AfterWorkspaceRemoved += mOnAfterWorkspaceRemovedHandler;
          pc.BeforeTaskSelected += mOnBeforeTaskSelectedHandler;
          pc.AfterTaskSelected += mOnAfterTaskSelectedHandler;
          pc.BeforeResourceSelected += mOnBeforeResourceSelectedHandler;
          pc.AfterResourceSelected += mOnAfterResourceSelectedHandler;
          pc.BeforeLinkSelected += mOnBeforeLinkSelectedHandler;
          pc.AfterLinkSelected += mOnAfterLinkSelectedHandler;
          pc.BeforeTaskRemoved += mOnBeforeTaskRemovedHandler;
          pc.AfterTaskRemoved += mOnAfterTaskRemovedHandler;
        }
      }

      private void detachPaintableCollection(PaintableCollection pc)
      {
        if (pc != null)
        {
          pc.BeforeWorkspaceAdded -= mOnBeforeWorkspaceAddedHandler;
          pc.AfterWorkspaceAdded -= mOnAfterWorkspaceAddedHandler;
          pc.BeforeWorkspacePublished -= mOnBeforeCollaborationEventHandler;
          pc.AfterWorkspacePublished -= mOnAfterCollaborationEventHandler;
          pc.BeforeWorkspaceSubscribed -= mOnBeforeCollaborationEventHandler;
          pc.AfterWorkspaceSubscribed -= mOnAfterCollaborationEventHandler;
          pc.BeforeWorkspaceSynchronized -= mOnBeforeCollaborationEventHandler;
          pc.AfterWorkspaceSynchronized -= mOnAfterCollaborationEventHandler;
          pc.BeforeWorkspaceRemoved -= mOnBeforeWorkspaceRemovedHandler;
          pc.AfterWorkspaceRemoved -= mOnAfterWorkspaceRemovedHandler;
          pc.BeforeTaskSelected -= mOnBeforeTaskSelectedHandler;
          pc.AfterTaskSelected -= mOnAfterTaskSelectedHandler;
          pc.BeforeResourceSelected -= mOnBeforeResourceSelectedHandler;
          pc.AfterResourceSelected -= mOnAfterResourceSelectedHandler;
          pc.BeforeLinkSelected -= mOnBeforeLinkSelectedHandler;
          pc.AfterLinkSelected -= mOnAfterLinkSelectedHandler;
          pc.BeforeTaskRemoved -= mOnBeforeTaskRemovedHandler;
          pc.AfterTaskRemoved -= mOnAfterTaskRemovedHandler;
        }
      }

      private void attachWorkingContext(WorkingContext wc)
      {
        if (wc != null)
        {
          wc.RefreshTasks += mOnRefreshTasksHandler;
          wc.RefreshLinks += mOnRefreshLinksHandler;
          wc.RefreshResources += mOnRefreshResourcesHandler;
        }
      }

      private void detachWorkingContext(WorkingContext wc)
      {
        if (wc != null)
        {
          wc.RefreshTasks -= mOnRefreshTasksHandler;
          wc.RefreshLinks -= mOnRefreshLinksHandler;
          wc.RefreshResources -= mOnRefreshResourcesHandler;
        }
      }
      /// <summary>
      /// The following are convenience workspace event paintable methods.
      /// </summary>
      /// <param name="sender"></param>
      /// <param name="iw"></param>
      private void OnBeforeWorkspaceAdded(object sender, IWorkspace iw) { }
      private void OnAfterWorkspaceAdded(object sender, IWorkspace iw) { this.Refresh(); }
      private void OnBeforeWorkspaceRemoved(object sender, string id)
      {
        // Repaints before removal only if the workspace is still in the domain.
        Leaf l = Domain.FindWorkspace(id);
        if (l != null)
        {
          this.Refresh();
        }
      }

      private void OnAfterWorkspaceRemoved(object sender, string id) { this.Refresh(); }

      private void OnBeforeTaskSelected(object sender, IPaintable ip) { }
      private void OnAfterTaskSelected(object sender, IPaintable ip)
      {
        // Changes raised by this control are not repainted twice; it already refreshed after its
        // own action.
        if (sender != this)
        {
          this.Refresh();
        }
      }

      private void OnBeforeTaskRemoved(object sender, string id) {}
      private void OnAfterTaskRemoved(object sender, string id) { this.Refresh(); }

      private void OnBeforeResourceSelected(object sender, IPaintable ip) { }
      private void OnAfterResourceSelected(object sender, IPaintable ip)
      {
        if (sender != this)
        {
          this.Refresh();
        }
      }

      private void OnBeforeLinkSelected(object sender, IPaintable ip) { }
      private void OnAfterLinkSelected(object sender, IPaintable ip)
      {
        if (sender != this)
        {
          this.Refresh();
        }
      }

      /// <summary>
      /// While a collaboration operation runs, doGDI skips all painting; the after event clears the
      /// flag and repaints.
      /// </summary>
      private void OnBeforeCollaborationEvent(object sender, IWorkspace iw) { mIsBusy = true; }
      private void OnAfterCollaborationEvent(object sender, IWorkspace iw) { mIsBusy = false; this.Refresh(); }
      /// <summary>
      /// The following are the uievents which are called from delegates, not paintables
      /// </summary>
      /// <param name="sender"></param>
      private void OnRefreshTasks(object sender) { if (sender != this) { this.Refresh(); } }
      private void OnRefreshLinks(object sender) { if (sender != this) { this.Refresh(); } }
      private void OnRefreshResources(object sender) { }


      private void commandDelete_Click(object sender, C1.Win.C1Command.ClickEventArgs e)
      {
        TaskDelete();
      }

      public void TaskDelete()
      {
        Logger.EnteringMethod();
        // There is no deletion when nothing is selected, when the task is read-only, or when the
        // selection is the project itself.
        if (mPaintableCollection.CurrentPaintableTask == null)
        {
          return;
        }
        if (mPaintableCollection.CurrentPaintableTask.CanEdit == false)
        {
          return;
        }
        if (mPaintableCollection.CurrentPaintableTask.IsProject)
        {
          return;
        }
        string taskID = mPaintableCollection.CurrentPaintableTask.ModelID;
        // Order matters: listeners hear of the removal before the current task is cleared and the
        // model changes. Ordinals are then recomputed so row numbering stays contiguous.
        WorkingContext.FireBeforeTaskRemoved(this, taskID);
        WorkingContext.CurrentTask = null;
        ProjectController.Remove(WorkingContext.CurrentProject, taskID);
        WorkingContext.FireAfterTaskRemoved(this, taskID);
        mPaintableCollection.ComputeAllOrdinals();
        WorkingContext.FireRefreshTasks(this);
        Logger.ExitingMethod();
      }

      /// <summary>
      /// Passes the mouse wheel delta on to the viewport changed listeners.
      /// </summary>
      /// <param name="sender"></param>
      /// <param name="e"></param>
      private void gantt_MouseWheel(object sender, MouseEventArgs e)
      {
        // Passes the raw wheel delta on to ViewportChanged listeners, so the scroll amount is in
        // wheel units.
        if (ViewportChanged != null) ViewportChanged(this, e.Delta);
      }

      /// <summary>
      /// The following event handlers are used to scroll the gantt back and forth on the time line:
      /// page back, page forward, and move to today, the project start or the project finish.
      /// </summary>

      private void btnPageBack_MouseDown(object sender, MouseEventArgs e)
      {
        // One page is the control width in pixels, so the view moves by exactly one visible span,
        // clamped at the date bounds.
        moveGanttXAxis(-m_width);
        Refresh();
      }

      private void btnPageForward_MouseDown(object sender, MouseEventArgs e)
      {
        moveGanttXAxis(m_width);
        Refresh();
      }

      private void buttonToday_Click(object sender, EventArgs e)
      {
        IntoView(DateCategory.Today);
      }

      private void buttonStart_Click(object sender, EventArgs e)
      {
        IntoView(DateCategory.Start);
      }

      private void buttonFinish_Click(object sender, EventArgs e)
      {
        IntoView(DateCategory.Finish);
      }

      /// <summary>
      /// A special handler for the gantt when printing is to occur. This handler does a lot of faking.
      /// It creates an image and draws to it and last populates the printimage reference so it can be rendered
      /// when the printing handler is invoked by the user. This method of printing allows us to reuse our
      /// painting logic in both places.
      /// </summary>
      /// <param name="sender"></param>
      /// <param name="e"></param>
      public void HandlePrintPageEvent(object sender, System.Drawing.Printing.PrintPageEventArgs e)
      {
        // Renders into a bitmap of the control's size using the screen painters. The result is
        // exposed through PrintImage.
        mPrintImage = new Bitmap(this.Width, this.Height);
        System.Drawing.Graphics g = System.Drawing.Graphics.FromImage(mPrintImage);
        doGDI(g);
      }
      /// <summary>
      /// The following method is called by all painters
      /// </summary>
      /// <param name="g"></param>
      private void doGDI(System.Drawing.Graphics g)
      {
        if (mIsBusy)
        {
          return;
        }
        // Tickets advance on every paint; the painters receive them with each pass.
        m_verticalTicket++;
        m_horizontalTicket++;

        // Metrics are built lazily, on the first paint that has a Graphics.
        if (!(m_currentMetrics.IsBuilt))
        {
          m_currentMetrics.BuildMetrics(g, Bounds);
        }
        m_calendarPainter.Paint(g, m_verticalTicket, m_horizontalTicket, m_startView, m_stopView);
        // A calendar-only invalidation, from hover, stops after the calendar so the chart is not
        // repainted on every mouse move.
        if (g.ClipBounds == m_calendarPainter.Bounds)
        {
          return;
        }
        m_ganttPainter.Paint(g, m_verticalTicket, m_horizontalTicket, m_startView, m_stopView);

        // During workspace synchronization only the background grid is drawn.
        if (m_isWorkspaceSynchronizing)
        {
          return;
        }

        switch (m_currentDisplayMode)
        {
          case DisplayModes.Projects:
            if (m_isPainting)
            {
              m_taskPainter.ViewSchedule = mViewSchedule;
              m_taskPainter.ViewEstimates = mViewEstimates;
              m_taskPainter.ViewActuals = mViewActuals;
              m_taskPainter.Paint(g, m_verticalTicket, m_horizontalTicket, m_startView, m_stopView);
            }
            break;
          case DisplayModes.Links:
            if (m_isPainting)
            {
              m_linkPainter.Paint(g, m_verticalTicket, m_horizontalTicket, m_startView, m_stopView);
            }
            break;
          case DisplayModes.Meetings:
            if (m_isPainting)
            {
              m_meetingPainter.Paint(g, m_verticalTicket, m_horizontalTicket, m_startView, m_stopView);
            }
            break;
          case DisplayModes.Resources:
            if (m_isPainting)
            {
              m_resourcePainter.Paint(g, m_verticalTicket, m_horizontalTicket, m_startView, m_stopView);
            }
            break;
          case DisplayModes.TimeTables:
            if (m_isPainting)
            {
              m_timeTablePainter.Paint(g, m_verticalTicket, m_horizontalTicket, m_startView, m_stopView);
            }
            break;
          case DisplayModes.TimeSheets:
            if (m_isPainting)
            {
              m_timeSheetPainter.Paint(g, m_verticalTicket, m_horizontalTicket, m_startView, m_stopView);
            }
            break;
        }
        // Link lines, the dateline and the drag preview are painted after the content so they lie
        // on top in every mode.
        m_linkLinePainter.Paint(g, m_verticalTicket, m_horizontalTicket, m_startView, m_stopView);
        m_datelinePainter.Paint(g, m_verticalTicket, m_horizontalTicket, m_startView, m_stopView);
        m_dragDropLinkPainter.Paint(g, m_verticalTicket, m_horizontalTicket, m_startView, m_stopView);

        //Render bottom navigation panel, needed for print.
        using (var image = new Bitmap(this.panelBottom.Width, this.panelBottom.Height))
        {
            this.panelBottom.DrawToBitmap(image, new Rectangle(0, 0, image.Width, image.Height));
            g.DrawImage(image, this.panelBottom.Left, this.panelBottom.Top);
        }
      }

      private void commandHolder_CommandClick(object sender, C1.Win.C1Command.CommandClickEventArgs e)
      {
        if (CommandClick != null) CommandClick(this, e);
      }

      /// <summary>
      /// Disables the editing commands when the product is not licensed.
      /// </summary>
      public void InitializeLicensing()
      {
        Logger.EnteringMethod();
        // Without a licence, the structural editing commands (indent, outdent and inserts) are
        // disabled; other menu commands stay enabled.
        if (!Domain.IsLicensed)
        {
          commandIndent.Enabled = false;
          commandOutdent.Enabled = false;

          commandInsertLinkedMilestoneAbove.Enabled = false;
          commandInsertLinkedMilestoneBelow.Enabled = false;
          commandInsertLinkedTaskAbove.Enabled = false;
          commandInsertLinkedTaskBelow.Enabled = false;

          commandInsertMilestoneAbove.Enabled = false;
          commandInsertMilestoneBelow.Enabled = false;
          commandInsertMilestoneSub.Enabled = false;

          commandInsertTaskAbove.Enabled = false;
          commandInsertTaskBelow.Enabled = false;
          commandInsertTaskSub.Enabled = false;
        }
        Logger.ExitingMethod();
      }

    }
}
