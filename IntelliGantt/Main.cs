/*
 * Runs the main window: a project tree on the left and, on the right, one of three views (grid and
 * Gantt tabs, dashboard or web browser), all bound to one shared WorkingContext so that a
 * selection made in one view reaches the others. Selection events from the tree and from the
 * context turn menu commands on or off, and updateState turns commands off while the program is
 * unlicensed. The constructor builds the controls, applies configuration and saved window
 * settings, creates the context and handles file arguments. Licensing and the first-run prompts
 * wait for Main_Shown. Most menu commands forward to the view whose View command is checked, or to
 * the project tree.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using C1.Win.C1Command;
using C1.C1Zip;
using ValsaFen.Interfaces;
using VeldeTra;
using GaldaBex;
using DrataVia;
using MelmeVex;
using SolvoMex;
using MinoNor;
using SolveRex;
using ElteNo;
using ValneMex.Outlook;
using IxlaRen;
using TDINETMemberModel;
using WelsaVio;
using SymeRix;
using TDINETSplash;
using FenvoVan.Forms;
using FenvoVan.Forms.Sharepoint;
using BelteVel;
using BelteVel.Forms;
using MeldaNo;
using DorveNex;

namespace IntelliGantt
{
    /// <summary>
    /// This is the main form for the BrineTix IntelliGantt
    /// </summary>
    /// <remarks>
    /// WorkingContext is the single object that holds all contextual information, i.e.:
    /// 
    /// * LastBrowsedUri
    /// * CurrentWorkspace
    ///   * CurrentLinks
    /// * CurrentPeopleFolder
    /// * CurrentPeopleLeaf
    /// * CurrentResource
    /// * CurrentTask
    /// * CurrentTemplateFolder
    /// * CurrentTemplateLeaf
    /// * CurrentWorkspaceFolder
    /// * CurrentWorkspaceLeaf
    /// 
    /// That object is exposed as a public property, WorkingContext, so that any child class can get or set any level of contextual object and the change of context
    /// will occur for all other children of the form.
    /// 
    /// Almost all controls in this application belong to a subset of the WorkingContext object. Some controls will simply read the WorkingContext object and display
    /// its context in their grid, treeview or browser. All elements of the WorkingContext object have delegates associated. Depending on changes made from within
    /// controls that allow the selected object to be changed, changes made directly to the WorkingContext object will cause its selection to be refreshed in those
    /// controls. As such, those controls will listen for any changes to the WorkingContext object and refresh themselves accordingly.
    /// 
    /// These two types of controls comprise the main form of this application at the present time.
    /// </remarks>
    public class Main : System.Windows.Forms.Form
    {
        #region Licensing Constants

        /// <summary>
        /// Passed, together with the two user codes and the purchase address, to every activation
        /// form.
        /// </summary>
        private const int cProductID = 68800;
        /// <summary>
        /// Turned into a Uri each time an activation form is built, both at startup in
        /// initializeLicensing and from the Activate command, so it must stay an absolute URI or
        /// the Uri constructor throws at those points.
        /// </summary>
        private const string cPurchaseURL = "http://www.vendor.example/purchase/purchase_intelligantt.html";
        /// <summary>
        /// Shown in two cases: when an invitation is saved for a project that has never been
        /// shared, and when an invitation file names a known project that has no server connection.
        /// </summary>
        private const string cNotShared = "A project must be shared before an invitation file can be created or opened";

        #endregion

        #region Licensing Data

        /// <summary>
        /// Created anew by each initializeLicensing call and kept for the life of the form, because
        /// LicenseFile_Trigger, LicenseFile_Error and the Activate command all work on this same
        /// object. It stays null until Main_Shown has run.
        /// </summary>
        private SKCLNET.LFile mLicenseFile;
        /// <summary>
        /// Session code taken from the license object once the file is open. It is only passed on
        /// to the activation forms and is never changed here.
        /// </summary>
        private int mUserCode1;
        /// <summary>
        /// Taken from the license object's CPCompNo right after mUserCode1. Like that code, it is
        /// only passed on to the activation forms.
        /// </summary>
        private int mUserCode2;
        private bool mFormActivated = false;
        /// <summary>
        /// Becomes true at the end of every path through initializeLicensing and is never set back
        /// to false. Until then OnAfterItemSelected leaves updateState alone, so selections made
        /// during startup do not act on a licence state that has not been read yet.
        /// </summary>
        private bool mLicenseRead = false;

        #endregion

        #region Context

        /// <summary>
        /// The one context shared by this form and its four views. It is null until the constructor
        /// assigns it through the WorkingContext property, and CurrentWorkspace and the command
        /// handlers read it without checking, so they rely on that assignment having happened.
        /// </summary>
        private WorkingContext mWorkingContext = null;
        /// <summary>
        /// Bound to OnBeforeItemSelected and added to the project tree's BeforeItemSelected event
        /// in attachWorkspaceView. The next field does the same for AfterItemSelected.
        /// </summary>
        private SingleEventHandler mBeforeItemSelectedHandler;
        private SingleEventHandler mAfterItemSelectedHandler;
        /// <summary>
        /// This pair and the task pair below are the four delegates that attachWorkingContext adds
        /// and detachWorkingContext removes. Holding them in fields means the same delegates are
        /// added and removed.
        /// </summary>
        private WorkspaceHandler mBeforeWorkspaceSelectedHandler;
        private WorkspaceHandler mAfterWorkspaceSelectedHandler;
        private TaskHandler mBeforeTaskSelectedHandler;
        private TaskHandler mAfterTaskSelectedHandler;

        #endregion

        #region Designer Fields

        /// <summary>
        /// Disposed in Dispose only when it is not null.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// Built in InitializeComponent but not placed in any panel there.
        /// commandViewDashboard_Click adds it to the right-hand panel when the dashboard is chosen.
        /// </summary>
        private VeldeTra.Dashboard dashboard1;
        /// <summary>
        /// The only view that InitializeComponent places in the right-hand panel, and
        /// commandViewGridGantt starts checked, so the grid and Gantt tabs are the view shown at
        /// startup.
        /// </summary>
        private VeldeTra.GridGanttTabs gridGanttTabs1;
        /// <summary>
        /// Hidden at start. commandViewWebBrowser_Click puts it into the right-hand panel in place
        /// of the other two views.
        /// </summary>
        private VeldeTra.WebBrowserTabs webBrowserTabs1;
        /// <summary>
        /// The project tree in the left-hand panel. Its selection events drive the workspace
        /// command states, and most Projects and File menu commands forward to it.
        /// </summary>
        private SolveRex.WorkspacesView workspacesView1;
        /// <summary>
        /// Panel1 always holds the project tree, and Panel2 holds exactly one of the three views at
        /// a time. Its SplitterDistance is saved and restored along with the window geometry.
        /// </summary>
        private System.Windows.Forms.SplitContainer splitContainer1;
        private C1.Win.C1Command.C1MainMenu c1MainMenu1;
        /// <summary>
        /// Registers every command and menu with this form as owner. The menu bar and the menus
        /// reach their commands through links into this holder.
        /// </summary>
        private C1.Win.C1Command.C1CommandHolder c1CommandHolder1;
        private C1.Win.C1Command.C1CommandMenu menuFileCommand;
        private C1.Win.C1Command.C1CommandLink c1CommandLink2;
        private C1.Win.C1Command.C1CommandMenu menuEditCommand;
        private C1.Win.C1Command.C1CommandLink c1CommandLink4;
        private C1.Win.C1Command.C1CommandMenu menuViewCommand;
        private C1.Win.C1Command.C1CommandLink c1CommandLink3;
        private C1.Win.C1Command.C1CommandMenu menuCommandProjects;
        private C1.Win.C1Command.C1CommandMenu menuHelpCommand;
        private C1.Win.C1Command.C1CommandLink c1CommandLink8;
        private C1.Win.C1Command.C1CommandLink menuEditLink;
        private C1.Win.C1Command.C1CommandLink menuViewLink;
        private C1.Win.C1Command.C1CommandLink menuToolsLink;
        private C1.Win.C1Command.C1CommandLink c1CommandLink11;
        private C1.Win.C1Command.C1Command commandOpenInvitation;
        private C1.Win.C1Command.C1Command commandSaveInvitation;
        private C1.Win.C1Command.C1CommandLink c1CommandLink12;
        private C1.Win.C1Command.C1Command commandSaveAllWorkspaces;
        private C1.Win.C1Command.C1CommandLink c1CommandLink15;
        private C1.Win.C1Command.C1Command commandExit;
        private C1.Win.C1Command.C1CommandLink c1CommandLink16;
        private C1.Win.C1Command.C1Command commandCut;
        private C1.Win.C1Command.C1CommandLink c1CommandLink17;
        private C1.Win.C1Command.C1Command commandCopy;
        private C1.Win.C1Command.C1CommandLink c1CommandLink18;
        private C1.Win.C1Command.C1Command commandPaste;
        private C1.Win.C1Command.C1CommandLink c1CommandLink19;
        private C1.Win.C1Command.C1Command commandDelete;
        private C1.Win.C1Command.C1Command commandUndo;
        /// <summary>
        /// Its Checked flag is the routing key for print, undo, cut, copy, paste and delete:
        /// whichever of this command and commandViewDashboard is checked receives the action. It
        /// starts checked.
        /// </summary>
        private C1.Win.C1Command.C1Command commandViewGridGantt;
        private C1.Win.C1Command.C1CommandLink c1CommandLink20;
        /// <summary>
        /// Checked only while the dashboard view is shown. Each of the three view switch handlers
        /// clears the flags of the other two views.
        /// </summary>
        private C1.Win.C1Command.C1Command commandViewDashboard;
        private C1.Win.C1Command.C1CommandLink c1CommandLink23;
        private C1.Win.C1Command.C1CommandLink c1CommandLink25;
        private C1.Win.C1Command.C1CommandLink c1CommandLink40;
        private C1.Win.C1Command.C1Command commandExpandAll;
        private C1.Win.C1Command.C1CommandLink c1CommandLink41;
        private C1.Win.C1Command.C1Command commandCollapseAll;
        private C1.Win.C1Command.C1CommandLink c1CommandLink42;
        private C1.Win.C1Command.C1Command commandImport;
        private C1.Win.C1Command.C1CommandLink c1CommandLink43;
        private C1.Win.C1Command.C1Command commandExport;
        private C1.Win.C1Command.C1Command commandAutoSynchronize;
        private C1.Win.C1Command.C1CommandLink c1CommandLink49;
        /// <summary>
        /// Its clicks go to commandUpdate_Click, which asks the project tree to update the selected
        /// workspace.
        /// </summary>
        private C1.Win.C1Command.C1Command commandSynchronize;
        private C1.Win.C1Command.C1CommandLink c1CommandLink50;
        private C1.Win.C1Command.C1Command commandWorkspaceSettings;
        private C1.Win.C1Command.C1CommandLink c1CommandLink51;
        /// <summary>
        /// Enabled for a shared project or for any folder, like commandSynchronize, and turned off
        /// by updateState while the program is unlicensed.
        /// </summary>
        private C1.Win.C1Command.C1Command commandUnshare;
        private C1.Win.C1Command.C1CommandLink c1CommandLink52;
        private C1.Win.C1Command.C1Command commandOverwriteLocalWithShared;
        private C1.Win.C1Command.C1CommandLink c1CommandLink53;
        private C1.Win.C1Command.C1Command commandOverwriteSharedWithLocal;
        private C1.Win.C1Command.C1CommandLink c1CommandLink54;
        private C1.Win.C1Command.C1Command commandShowHelp;
        private C1.Win.C1Command.C1CommandLink c1CommandLink55;
        private C1.Win.C1Command.C1Command commandAbout;
        private C1.Win.C1Command.C1CommandLink c1CommandLink56;
        private C1.Win.C1Command.C1Command commandPrint;
        private C1.Win.C1Command.C1Command commandPrintView;
        private C1.Win.C1Command.C1CommandLink c1CommandLink58;
        private C1.Win.C1Command.C1Command commandApplicationMenuSettings;
        private C1.Win.C1Command.C1CommandLink menuHelpLink;
        private C1.Win.C1Command.C1CommandLink menuFileLink;
        private C1.Win.C1Command.C1CommandLink c1CommandLink59;
        private C1.Win.C1Command.C1Command commandProjectMenuSettings;
        private C1.Win.C1Command.C1CommandMenu commandMenuCustomize;
        private C1.Win.C1Command.C1Command commandDashboardToolbar;
        private C1.Win.C1Command.C1CommandLink c1CommandLink27;
        private C1.Win.C1Command.C1Command commandGridGanttToolbar;
        private C1.Win.C1Command.C1Command commandTaskGridColumns;
        private C1.Win.C1Command.C1CommandLink c1CommandLink13;
        private C1.Win.C1Command.C1Command commandUserSettings;
        private C1.Win.C1Command.C1CommandLink c1CommandLink14;
        private C1.Win.C1Command.C1Command commandProxySettings;
        private C1.Win.C1Command.C1Command commandViewEstimates;
        private C1.Win.C1Command.C1Command commandViewActuals;
        /// <summary>
        /// Its handler passes mLicenseFile to the activation form, and that object exists only
        /// after Main_Shown has run initializeLicensing.
        /// </summary>
        private C1.Win.C1Command.C1Command commandActivate;
        private C1.Win.C1Command.C1CommandLink c1CommandLink24;
        private C1.Win.C1Command.C1Command commandSendFeedback;
        private C1.Win.C1Command.C1Command commandReportIssue;
        private C1.Win.C1Command.C1CommandLink c1CommandLink1;
        /// <summary>
        /// Enabled only for an unshared project or for a folder, and turned off by updateState
        /// while the program is unlicensed.
        /// </summary>
        private C1.Win.C1Command.C1Command commandShare;
        private C1.Win.C1Command.C1CommandLink c1CommandLink5;
        private C1.Win.C1Command.C1Command commandReport;
        private C1.Win.C1Command.C1CommandLink c1CommandLink7;
        private C1.Win.C1Command.C1Command commandScheduleToEstimates;
        private C1.Win.C1Command.C1CommandMenu menuSettings;
        private C1.Win.C1Command.C1CommandLink c1CommandLink6;
        private C1.Win.C1Command.C1CommandLink c1CommandLink9;
        private C1.Win.C1Command.C1Command commandTopTen;
        private C1.Win.C1Command.C1CommandLink c1CommandLink10;
        private C1.Win.C1Command.C1CommandMenu menuCommandMembers;
        private C1.Win.C1Command.C1CommandLink c1CommandLink21;
        private C1.Win.C1Command.C1CommandMenu menuCommandTimesheets;
        private C1.Win.C1Command.C1CommandLink c1CommandLink22;
        private C1.Win.C1Command.C1CommandMenu menuCommandAssignments;
        private C1.Win.C1Command.C1CommandLink c1CommandLink26;
        private C1.Win.C1Command.C1CommandMenu menuCommandHyperlinks;
        private C1.Win.C1Command.C1CommandLink c1CommandLink28;
        private C1.Win.C1Command.C1CommandMenu menuCommandDependencies;
        private C1.Win.C1Command.C1CommandLink c1CommandLink29;
        private C1.Win.C1Command.C1CommandLink c1CommandLink30;
        private C1.Win.C1Command.C1CommandLink c1CommandLink31;
        private C1.Win.C1Command.C1CommandLink c1CommandLink32;
        private C1.Win.C1Command.C1CommandLink c1CommandLink33;
        private C1.Win.C1Command.C1Command commandPoolToWorkspace;
        private C1.Win.C1Command.C1CommandLink c1CommandLink34;
        private C1.Win.C1Command.C1Command commandWorkspaceToPool;
        private C1.Win.C1Command.C1CommandLink c1CommandLink35;
        private C1.Win.C1Command.C1Command commandAddResource;
        private C1.Win.C1Command.C1CommandLink c1CommandLink36;
        private C1.Win.C1Command.C1Command commandSendInvitations;
        private C1.Win.C1Command.C1CommandLink c1CommandLink37;
        private C1.Win.C1Command.C1Command commandRemoveMember;
        private C1.Win.C1Command.C1CommandLink c1CommandLink38;
        private C1.Win.C1Command.C1Command commandMergeResource;
        private C1.Win.C1Command.C1CommandLink c1CommandLink39;
        private C1.Win.C1Command.C1Command commandPrintMembers;
        private C1.Win.C1Command.C1CommandLink c1CommandLink57;
        private C1.Win.C1Command.C1Command commandConfigureMembers;
        private C1.Win.C1Command.C1Command commandAddTimesheet;
        private C1.Win.C1Command.C1CommandLink c1CommandLink60;
        private C1.Win.C1Command.C1Command commandRemoveTimesheet;
        private C1.Win.C1Command.C1CommandLink c1CommandLink61;
        private C1.Win.C1Command.C1Command commandPrintTimesheets;
        private C1.Win.C1Command.C1CommandLink c1CommandLink62;
        private C1.Win.C1Command.C1Command commandConfigureTimesheets;
        private C1.Win.C1Command.C1Command commandPrintAssignments;
        private C1.Win.C1Command.C1CommandLink c1CommandLink64;
        private C1.Win.C1Command.C1Command commandAddAssignment;
        private C1.Win.C1Command.C1CommandLink c1CommandLink65;
        private C1.Win.C1Command.C1Command commandRemoveAssignment;
        private C1.Win.C1Command.C1CommandLink c1CommandLink63;
        private C1.Win.C1Command.C1Command commandConfigureAssignments;
        private C1.Win.C1Command.C1Command commandAddHyperlink;
        private C1.Win.C1Command.C1CommandLink c1CommandLink67;
        private C1.Win.C1Command.C1Command commandEditHyperlink;
        private C1.Win.C1Command.C1CommandLink c1CommandLink66;
        private C1.Win.C1Command.C1Command commandRemoveHyperlink;
        private C1.Win.C1Command.C1CommandLink c1CommandLink68;
        private C1.Win.C1Command.C1Command commandPrintHyperlinks;
        private C1.Win.C1Command.C1CommandLink c1CommandLink69;
        private C1.Win.C1Command.C1Command commandConfigureHyperlinks;
        private C1.Win.C1Command.C1Command commandAddDependency;
        private C1.Win.C1Command.C1CommandLink c1CommandLink70;
        private C1.Win.C1Command.C1Command commandEditDependency;
        private C1.Win.C1Command.C1CommandLink c1CommandLink71;
        private C1.Win.C1Command.C1Command commandRemoveDependency;
        private C1.Win.C1Command.C1CommandLink c1CommandLink72;
        private C1.Win.C1Command.C1Command commandPrintDependencies;
        private C1.Win.C1Command.C1CommandLink c1CommandLink73;
        private C1.Win.C1Command.C1Command commandConfigureDependencies;
        private C1.Win.C1Command.C1CommandLink c1CommandLink74;
        private C1.Win.C1Command.C1Command commandShowMembers;
        private C1.Win.C1Command.C1CommandLink c1CommandLink75;
        private C1.Win.C1Command.C1Command commandShowTimesheets;
        private C1.Win.C1Command.C1CommandLink c1CommandLink76;
        private C1.Win.C1Command.C1Command commandShowAssignments;
        private C1.Win.C1Command.C1CommandLink c1CommandLink77;
        private C1.Win.C1Command.C1Command commandShowHyperlinks;
        private C1.Win.C1Command.C1CommandLink c1CommandLink78;
        private C1.Win.C1Command.C1Command commandShowDependencies;
        private C1.Win.C1Command.C1CommandLink c1CommandLink79;
        private C1.Win.C1Command.C1Command commandAddProject;
        private C1.Win.C1Command.C1CommandLink c1CommandLink81;
        private C1.Win.C1Command.C1Command commandEditProject;
        private C1.Win.C1Command.C1CommandLink c1CommandLink80;
        private C1.Win.C1Command.C1Command commandRemoveProject;
        private C1.Win.C1Command.C1CommandMenu menuCommandTasks;
        private C1.Win.C1Command.C1CommandLink c1CommandLink83;
        private C1.Win.C1Command.C1Command commandAddTask;
        private C1.Win.C1Command.C1CommandLink c1CommandLink84;
        private C1.Win.C1Command.C1Command commandEditTask;
        private C1.Win.C1Command.C1CommandLink c1CommandLink86;
        private C1.Win.C1Command.C1CommandLink c1CommandLink85;
        private C1.Win.C1Command.C1Command commandRemoveTask;
        private C1.Win.C1Command.C1CommandLink c1CommandLink82;
        private C1.Win.C1Command.C1Command commandPrintTasks;
        private C1.Win.C1Command.C1CommandLink c1CommandLink87;
        private C1.Win.C1Command.C1Command commandConfigureTasks;
        private C1.Win.C1Command.C1CommandLink c1CommandLink89;
        private C1.Win.C1Command.C1Command commandIndentTask;
        private C1.Win.C1Command.C1CommandLink c1CommandLink88;
        private C1.Win.C1Command.C1Command commandOutdentTask;
        private C1.Win.C1Command.C1CommandLink c1CommandLink90;
        private C1.Win.C1Command.C1Command commandMarkTaskComplete;
        private C1.Win.C1Command.C1CommandLink c1CommandLink91;
        private C1.Win.C1Command.C1Command commandPrevUnreadTask;
        private C1.Win.C1Command.C1CommandLink c1CommandLink92;
        private C1.Win.C1Command.C1Command commandNextUnreadTask;
        private C1.Win.C1Command.C1CommandLink c1CommandLink93;
        private C1.Win.C1Command.C1Command commandMarkTaskRead;
        private C1.Win.C1Command.C1CommandLink c1CommandLink94;
        private C1.Win.C1Command.C1Command commandMarkTaskUnread;
        private C1.Win.C1Command.C1CommandLink c1CommandLink97;
        private C1.Win.C1Command.C1Command commandEditMember;
        private C1.Win.C1Command.C1CommandLink c1CommandLink95;
        private C1.Win.C1Command.C1Command commandEditTimesheet;
        private C1.Win.C1Command.C1CommandLink c1CommandLink96;
        private C1.Win.C1Command.C1Command commandEditAssignment;
        private C1.Win.C1Command.C1CommandLink c1CommandLink99;
        private C1.Win.C1Command.C1Command commandShowProjects;
        private C1.Win.C1Command.C1CommandLink c1CommandLink98;
        private C1.Win.C1Command.C1Command commandShowTasks;
        private C1.Win.C1Command.C1CommandLink c1CommandLink44;
        private C1.Win.C1Command.C1Command commandUpdateIntelliGantt;
        private C1.Win.C1Command.C1CommandLink c1CommandLink45;
        private C1.Win.C1Command.C1Command commandScheduleToActuals;
        private C1.Win.C1Command.C1CommandLink c1CommandLink46;
        /// <summary>
        /// Works with commandCollapseMenus to show or hide the five association menus.
        /// LoadWindowSettings calls one of the two handlers at startup.
        /// </summary>
        private C1.Win.C1Command.C1Command commandExpandMenus;
        private C1.Win.C1Command.C1CommandLink c1CommandLink47;
        private C1.Win.C1Command.C1Command commandCollapseMenus;
        private C1.Win.C1Command.C1CommandLink c1CommandLink48;
        private C1.Win.C1Command.C1Command commandGanttSettings;
        private C1.Win.C1Command.C1CommandLink c1CommandLink100;
        private C1.Win.C1Command.C1Command commandReadDesktop;
        private C1.Win.C1Command.C1CommandLink c1CommandLink101;
        private C1.Win.C1Command.C1Command commandWriteDesktop;
        private C1.Win.C1Command.C1CommandLink c1CommandLink102;
        private C1.Win.C1Command.C1Command commandReportedToActuals;
        private C1.Win.C1Command.C1Command commandTaskScheduleToEstimates;
        private C1.Win.C1Command.C1Command commandTaskScheduleToActuals;
        private C1.Win.C1Command.C1Command commandTaskReportedToActuals;
        private C1.Win.C1Command.C1CommandLink c1CommandLink103;
        private C1.Win.C1Command.C1CommandLink c1CommandLink104;
        private C1.Win.C1Command.C1CommandLink c1CommandLink105;
        private C1.Win.C1Command.C1Command commandCalculations;
        private C1.Win.C1Command.C1CommandLink c1CommandLink106;
        private C1.Win.C1Command.C1CommandLink c1CommandLink107;
        private C1.Win.C1Command.C1Command commandViewWebBrowser;
        private C1.Win.C1Command.C1CommandLink c1CommandLink108;
        private C1.Win.C1Command.C1Command commandSettingsSharePoint;
        private C1.Win.C1Command.C1CommandLink c1CommandLink109;
        private C1.Win.C1Command.C1Command commandMembersOptions;
        private C1.Win.C1Command.C1CommandLink c1CommandLink110;
        private C1.Win.C1Command.C1Command commandSendLog;
        private C1.Win.C1Command.C1CommandLink c1CommandLink111;
        /// <summary>
        /// Its clicks are handled by commandResourceFilters_Click, which opens the resource filters
        /// dialog for the current workspace.
        /// </summary>
        private C1.Win.C1Command.C1Command menuResourceFiltersCommand;

        #endregion

        #region Context Properties

        /// <summary>
        /// the current workspace (by definition an IWorkspace container since a project is complex) or <c>null</c> if none) (read-only)
        /// </summary>
        public IWorkspace CurrentWorkspace
        {
            get
            {
                // Only usable after the constructor has assigned the context. Before that,
                // mWorkingContext is null and reading this property throws.
                return mWorkingContext.CurrentWorkspace;
            }
        }

        /// <summary>
        /// the working context for this form and all its children
        /// </summary>
        public WorkingContext WorkingContext
        {
            get
            {
                // Returns the same object that was handed to the four views.
                return mWorkingContext;
            }
            set
            {
                // The same context object is given to all four views. This replaces the separate
                // contexts the designer assigned, so a selection made in one view reaches the
                // others.
                mWorkingContext = value;
                // The setter does not move this form's own handlers. Whoever swaps the context
                // must call detachWorkingContext and attachWorkingContext.
                workspacesView1.WorkingContext = value;
                gridGanttTabs1.WorkingContext = value;
                dashboard1.WorkingContext = value;
                // The web browser view starts with a null context from InitializeComponent, and
                // this is where it first receives one.
                webBrowserTabs1.WorkingContext = value;
            }
        }

        #endregion

        #region Constructors, Destructors and Initialization

        /// <summary>
        /// the only constructor
        /// </summary>
        public Main(string[] arguments)
        {
            // initialize splash screen
            TDINETSplash.SplashScreen.ShowSplashScreen();

            // Designer controls must exist before configuration texts and saved window settings
            // are applied to them.
            InitializeComponent();
            InitializeConfiguration();
            // Restores what SaveWindowSettings stored on the last close: location, size, splitter,
            // menu expansion and each view's own settings. It runs before the shared context
            // exists, so none of it can depend on a workspace.
            LoadWindowSettings();

            // The handlers are kept in fields so attach, detach and the workspace view
            // subscription all use the same delegate instances.
            mBeforeItemSelectedHandler = this.OnBeforeItemSelected;
            mAfterItemSelectedHandler = this.OnAfterItemSelected;
            mBeforeWorkspaceSelectedHandler = this.OnBeforeWorkspaceSelected;
            mAfterWorkspaceSelectedHandler = this.OnAfterWorkspaceSelected;
            mBeforeTaskSelectedHandler = this.OnBeforeTaskSelected;
            mAfterTaskSelectedHandler = this.OnAfterTaskSelected;

            // Goes through the property so the views share this context, and is enabled only after
            // it has been assigned.
            WorkingContext = new WorkingContext();
            mWorkingContext.Enabled = true;
            // Subscribes the four workspace and task handlers to the new context. The tree's own
            // selection events are wired separately just below.
            this.attachWorkingContext(mWorkingContext);

            // Licensing and the first-run user prompt are not done here. They run in Main_Shown,
            // after the form is visible.
            this.attachWorkspaceView();

            // close splash screen
            TDINETSplash.SplashScreen.CloseForm();

            // handle arguments
            HandleArguments(arguments);
        }

        /// <summary>
        /// A null context is ignored.
        /// </summary>
        private void attachWorkingContext(WorkingContext wc)
        {
            // += does not check for duplicates. Calling this twice for the same context, without
            // detachWorkingContext in between, would run each handler twice per event.
            if (wc != null)
            {
                wc.BeforeWorkspaceSelected += mBeforeWorkspaceSelectedHandler;
                wc.AfterWorkspaceSelected += mAfterWorkspaceSelectedHandler;
                wc.BeforeTaskSelected += mBeforeTaskSelectedHandler;
                wc.AfterTaskSelected += mAfterTaskSelectedHandler;
            }
        }

        /// <summary>
        /// Removes the four handlers that attachWorkingContext added. Removing a handler that is
        /// not subscribed is a no-op in C#, and a null context is ignored, so detaching a context
        /// that was never attached does nothing.
        /// </summary>
        private void detachWorkingContext(WorkingContext wc)
        {
            if (wc != null)
            {
                wc.BeforeWorkspaceSelected -= mBeforeWorkspaceSelectedHandler;
                wc.AfterWorkspaceSelected -= mAfterWorkspaceSelectedHandler;
                wc.BeforeTaskSelected -= mBeforeTaskSelectedHandler;
                wc.AfterTaskSelected -= mAfterTaskSelectedHandler;
            }
        }

        /// <summary>
        /// Wires the project tree's before and after selection events, which carry a tree item
        /// rather than a workspace or task. The null check skips the wiring if the tree field is
        /// not set.
        /// </summary>
        private void attachWorkspaceView()
        {
            if (workspacesView1 != null)
            {
                workspacesView1.BeforeItemSelected += mBeforeItemSelectedHandler;
                workspacesView1.AfterItemSelected += mAfterItemSelectedHandler;
            }
        }

        /// <summary>
        /// Workspace commands are switched off before every selection. The after-selection handler
        /// turns on only those that suit the new item.
        /// </summary>
        private void OnBeforeItemSelected(object sender, MinoNor.Item item)
        {
            commandShare.Enabled = false;
            commandSynchronize.Enabled = false;
            commandUnshare.Enabled = false;
            commandReport.Enabled = false;
            commandWorkspaceSettings.Enabled = false;
        }

        private void OnAfterItemSelected(object sender, MinoNor.Item item)
        {
            // A null item leaves all five commands disabled, as the before-handler left them, and
            // still reaches the licensing check at the end.
            if (item != null)
            {
                // An item that is neither a Leaf nor a Folder also leaves the five commands
                // disabled.
                if (item is Leaf)
                {
                    Leaf l = (MinoNor.Item)item as Leaf;

                    // People and templates leave all five commands disabled.
                    if (l.IsPerson)    // if we selected a person
                    {
                        // Returning here also skips the updateState call at the end. Nothing needs
                        // turning off, because all five commands are already disabled.
                        return;
                    }
                    else if (l.IsTemplate)
                    {
                        return;
                    }
                    else
                    {
                        // An unshared project (None) can only be shared. Any other server type can be
                        // synchronised or unshared but not shared again.
                        commandShare.Enabled = l.IWorkspace.ServerType == ServerTypes.None;
                        // For example, a project whose workspace has ServerType None ends with
                        // Share, Report and Settings enabled and Synchronize and Unshare disabled.
                        // A project on any other server type gets the opposite for Share,
                        // Synchronize and Unshare.
                        commandSynchronize.Enabled = l.IWorkspace.ServerType != ServerTypes.None;
                        commandUnshare.Enabled = l.IWorkspace.ServerType != ServerTypes.None;
                        commandReport.Enabled = true;
                        commandWorkspaceSettings.Enabled = true;
                    }
                }
                else if (item is MinoNor.Folder)
                {
                    // For a folder all five commands are enabled, whatever the projects inside it
                    // are.
                    commandShare.Enabled = true;
                    commandSynchronize.Enabled = true;
                    commandUnshare.Enabled = true;
                    commandReport.Enabled = true;
                    commandWorkspaceSettings.Enabled = true;
                }
            }

            // The tree selects the active project at start, and a project handed over while the
            // agreement or activation dialog is open, before the licence is read. Each of
            // initializeLicensing's returns sets mLicenseRead and runs updateState itself.
            if (mLicenseRead)
                this.updateState();
        }

        /// <summary>
        /// Empty: the Edit Project command is only updated once the new workspace is known, in
        /// OnAfterWorkspaceSelected.
        /// </summary>
        private void OnBeforeWorkspaceSelected(object sender, IWorkspace iw)
        {
        }

        private void OnAfterWorkspaceSelected(object sender, IWorkspace iw)
        {
            if (iw == null)
            {
                commandEditProject.Enabled = false;
            }
            else
            {
                // Only a Manager member, as the project's creator is, can edit the project. No
                // current member, or no workspace, disables the command.
                if (iw.Channel.CurrentMember != null)
                {
                    // iw.Channel is read without a null check, so every selected workspace is
                    // expected to carry a channel. For example, a current member whose Role is
                    // anything other than Manager leaves the command disabled.
                    commandEditProject.Enabled = iw.Channel.CurrentMember.Role == Member.ROLES.Manager;
                }
                else
                {
                    commandEditProject.Enabled = false;
                }
            }
        }

        /// <summary>
        /// Empty: the task-based commands change only after the selection, in OnAfterTaskSelected.
        /// </summary>
        private void OnBeforeTaskSelected(object sender, Task task)
        {
        }

        /// <summary>
        /// All five edit commands follow the selected task's CanEdit flag. With no task they are
        /// all disabled.
        /// </summary>
        private void OnAfterTaskSelected(object sender, Task task)
        {
            if (task == null)
            {
                commandEditTask.Enabled = false;
                commandEditAssignment.Enabled = false;
                commandEditTimesheet.Enabled = false;
                commandEditHyperlink.Enabled = false;
                commandEditDependency.Enabled = false;
            }
            else
            {
                // For example, a task whose CanEdit is false leaves all five edit commands
                // disabled, even while the program is licensed.
                commandEditTask.Enabled = task.CanEdit;
                commandEditAssignment.Enabled = task.CanEdit;
                commandEditTimesheet.Enabled = task.CanEdit;
                commandEditHyperlink.Enabled = task.CanEdit;
                commandEditDependency.Enabled = task.CanEdit;
            }
        }

        /// <summary>
        /// Called from Main_Shown, and takes one of three paths. With no license file and a
        /// declined agreement, it marks the program unlicensed. With an opened file in mode "N", it
        /// marks the program licensed at once. Otherwise it may show the activation form, then
        /// licenses on mode "N" or on any positive DaysLeft. Every path refreshes the three views,
        /// sets mLicenseRead and calls updateState.
        /// </summary>
        private void initializeLicensing()
        {
            // Set only when this call has just created the license file. This keeps a brand-new
            // trial from being shown the activation form on its first run.
            bool autoActivated = false;

            // A fresh license object on every call replaces any earlier one, and the event
            // handlers below are attached to this object alone.
            mLicenseFile = new SKCLNET.LFile();
            // These settings are applied to the license object before any file name is given. The
            // values are passed on unchanged and are not derived here.
            mLicenseFile.CPAlgorithm = 0x10000;
            mLicenseFile.CPTolerance = 20;
            mLicenseFile.EZTrial = false;
            mLicenseFile.UseEZTrigger = false;
            mLicenseFile.LFType = SKCLNET.SKLFTYPES.skLFTypeTCRegKey2;
            mLicenseFile.TCSeed = 1312951;
            mLicenseFile.TCRegKey2Seed = 118;
            mLicenseFile.LFPassword = "YOUR_LICENSE_FILE_PASSWORD";
            // Must match the en-US "d" format used for every ExpireDateSoft string and the hard
            // expiry literal.
            mLicenseFile.DateFormat = "M/d/yyyy";
            mLicenseFile.UseLastUsedTime = true;
            // The three handlers are attached before LFName is set further down, so any event the
            // object raises when the file name is applied already reaches them.
            mLicenseFile.Trigger += new SKCLNET.LFile.__Delegate_Trigger(this.LicenseFile_Trigger);
            mLicenseFile.StatusChanged += new SKCLNET.LFile.__Delegate_StatusChanged(this.LicenseFile_StatusChanged);
            mLicenseFile.Error += new SKCLNET.LFile.__Delegate_Error(this.LicenseFile_Error);

            // Plain concatenation, so LocalDataDirectory must already end with a directory
            // separator.
            string licenseFile = GaldaBex.BaseConfiguration.LocalDataDirectory + "IntelliGantt.lf";

            //
            // first, make sure the stupid file exists
            //
            if (!System.IO.File.Exists(licenseFile))
            {
                // 
                // ask user to accept the license agreement
                // 
                EULA eula = new EULA();
                // A missing license file means first run. Declining the EULA returns before any
                // file is created, so the EULA is shown again on the next start; the program then
                // runs unlicensed.
                if (eula.ShowDialog() != DialogResult.OK)
                {
                    eula.Dispose();
                    Domain.IsLicensed = false;
                    // These three calls follow every licensing outcome and every trigger. They let
                    // each view re-read Domain.IsLicensed and adjust itself.
                    gridGanttTabs1.InitializeLicensing();
                    dashboard1.InitializeLicensing();
                    workspacesView1.InitializeLicensing();
                    // Set before updateState, so later tree selections also run updateState, even
                    // though the program stays unlicensed.
                    mLicenseRead = true;
                    this.updateState();
                    return;
                }
                eula.Dispose();

                // On both branches LFOpenFlags is set before LFName, so the name is applied with
                // the create or in-memory mode already chosen.
                mLicenseFile.LFOpenFlags = SKCLNET.SKLFOPENFLAGS.skLFOpenCreate;
                mLicenseFile.LFName = licenseFile;
                // The hard expiry literal uses the same month/day/year form as DateFormat.
                mLicenseFile.ExpireDateHard = "12/31/2030";

                // just initialize it
                mLicenseFile.ExpireMode = "D";

                // A new trial gets a soft expiry 15 days from today. For example, a trial started
                // on the 1st of a 31-day month expires on the 16th.
                DateTime expireDateSoft = DateTime.Now;
                // The time of day is dropped when the date is formatted with the en-US short date
                // pattern below. That pattern is M/d/yyyy, so it matches DateFormat.
                expireDateSoft = expireDateSoft.AddDays(15);

                // 
                // set the value of the license file
                // 
                mLicenseFile.ExpireDateSoft = expireDateSoft.ToString("d", CultureInfo.CreateSpecificCulture("en-us"));

                // Marks the new file so that the activation prompt below is skipped. The new trial
                // then goes straight to the DaysLeft test.
                autoActivated = true;
            }
            else
            {
                // An existing file is opened with the memory flag instead of the create flag, and
                // no expiry settings are written to it on this path. Its stored mode and dates
                // decide the outcome.
                mLicenseFile.LFOpenFlags = SKCLNET.SKLFOPENFLAGS.skLFOpenMemory;
                mLicenseFile.LFName = licenseFile;
            }

            // Both codes are read once, after the file is opened. The startup activation form and
            // the Activate menu command both receive these same two values.
            mUserCode1 = mLicenseFile.TCSessionCode;
            mUserCode2 = mLicenseFile.CPCompNo;

            //
            // ok, IntelliGantt was activated/purchased so it is licensed
            // 
            if (mLicenseFile.ExpireMode == "N")
            {
                // Mode "N" skips both the activation prompt and the DaysLeft test, so a file in
                // this mode never brings up the form at startup.
                Domain.IsLicensed = true;

                //
                // enable/disable the UI
                // 
                gridGanttTabs1.InitializeLicensing();
                dashboard1.InitializeLicensing();
                workspacesView1.InitializeLicensing();

                mLicenseRead = true;
                this.updateState();

                return;
            }

            //
            // only prompt for licensing if we didn't auto-activate just now,
            // and we have a demo or have less than 15 days left 
            // 
            if (autoActivated == false && (mLicenseFile.IsDemo == true || mLicenseFile.DaysLeft < 15))
            {
                // For example, an existing file that is not a demo and has 20 days left skips the
                // form, while one with 14 days left gets it. The same product ID, codes and
                // purchase address are passed as by the Activate command.
                IntelliGanttActivation activationForm = new IntelliGanttActivation(mLicenseFile, cProductID, mUserCode1, mUserCode2, new Uri(cPurchaseURL));
                // The dialog result is not read. Only the state of mLicenseFile afterwards counts.
                activationForm.ShowDialog();
                activationForm.Dispose();
            }

            // This is read again after the dialog, because the dialog was given mLicenseFile and a
            // trigger can change its mode and days. Any positive DaysLeft counts. For example, a
            // "P" or "D" file with 1 day left is licensed and one with 0 days is not.
            Domain.IsLicensed = mLicenseFile.ExpireMode == "N" || mLicenseFile.DaysLeft > 0;

            //
            // enable/disable the UI
            //
            gridGanttTabs1.InitializeLicensing();
            dashboard1.InitializeLicensing();
            workspacesView1.InitializeLicensing();

            mLicenseRead = true;
            this.updateState();
        }

        /// <summary>
        /// Called from Main_Shown right after licensing, so the licence state is settled before the
        /// user is asked for settings.
        /// </summary>
        private void initializeUserSettings()
        {
            // The default e-mail value means the user has not been configured, so settings are
            // asked for once at startup. People are reloaded only if the dialog returns OK.
            if (GaldaBex.ApplicationConfiguration.UserEmailValue == "me@localhost")
            {
                UserSettings userSettings = new BelteVel.Forms.UserSettings();
                // Shown with this form as owner, so it stays in front of the main window.
                if (userSettings.ShowDialog((IWin32Window)this) == System.Windows.Forms.DialogResult.OK)
                {
                    workspacesView1.ReloadPeople();
                }
                userSettings.Dispose();
            }
        }

        /// <summary>
        /// Attached in initializeLicensing, but it ignores the startup flag and changes nothing.
        /// </summary>
        private void LicenseFile_StatusChanged(bool startup)
        {
        }

        /// <summary>
        /// Reports the license object's last error number and text. It leaves Domain.IsLicensed and
        /// the views as they are.
        /// </summary>
        private void LicenseFile_Error()
        {
            MessageBox.Show("Licensing Error: " + mLicenseFile.LastErrorNumber + " (" + mLicenseFile.LastErrorString + ")");
        }

        /// <summary>
        /// Runs for every trigger event that the license file raises. Each accepted event calls
        /// CPAdd(0, 0), sets the expiry mode and sets Domain.IsLicensed. Any other event number
        /// falls through to the message box. The three views and updateState are refreshed in every
        /// case, including that one.
        /// </summary>
        private void LicenseFile_Trigger(int event_num, int event_data)
        {
            // Activate is the only event that sets mode "N" without writing a soft expiry, so the
            // licence no longer depends on DaysLeft. initializeLicensing also takes its early
            // licensed path for a file in this mode.
            if (event_num == (int)GaldaBex.PurchaseConfiguration.LicenseEvents.Activate)
            {
                mLicenseFile.CPAdd(0, 0);
                mLicenseFile.ExpireMode = "N";
                Domain.IsLicensed = true;
            }
            else if (event_num == (int)GaldaBex.PurchaseConfiguration.LicenseEvents.Monthly)
            {
                // Monthly, BiMonthly and Quarterly all set mode "P" and differ only in the number
                // of days added.
                mLicenseFile.CPAdd(0, 0);
                mLicenseFile.ExpireMode = "P";
                // The new soft date is counted from the local current time, not from the old soft
                // date. The days left are added on top.
                DateTime expireDateSoft = DateTime.Now;
                // The new soft expiry is now plus 365 days plus DaysLeft, so days still remaining
                // carry over. For example, 10 days left gives 375 days from now, and -5 gives 360.
                // DaysLeft is read before the new soft date is written.
                expireDateSoft = expireDateSoft.AddDays(365 + mLicenseFile.DaysLeft);
                mLicenseFile.ExpireDateSoft = expireDateSoft.ToString("d", CultureInfo.CreateSpecificCulture("en-us"));
                // Each accepted event sets the flag to true directly, whatever the new DaysLeft
                // turns out to be.
                Domain.IsLicensed = true;
            }
            else if (event_num == (int)GaldaBex.PurchaseConfiguration.LicenseEvents.BiMonthly)
            {
                mLicenseFile.CPAdd(0, 0);
                mLicenseFile.ExpireMode = "P";
                DateTime expireDateSoft = DateTime.Now;
                // Same carry-over rule with 180 days. For example, 10 days left gives 190 days
                // from now.
                expireDateSoft = expireDateSoft.AddDays(180 + mLicenseFile.DaysLeft);
                mLicenseFile.ExpireDateSoft = expireDateSoft.ToString("d", CultureInfo.CreateSpecificCulture("en-us"));
                Domain.IsLicensed = true;
            }
            else if (event_num == (int)GaldaBex.PurchaseConfiguration.LicenseEvents.Quarterly)
            {
                mLicenseFile.CPAdd(0, 0);
                mLicenseFile.ExpireMode = "P";
                DateTime expireDateSoft = DateTime.Now;
                // Same carry-over rule with 90 days. For example, 10 days left gives 100 days from
                // now.
                expireDateSoft = expireDateSoft.AddDays(90 + mLicenseFile.DaysLeft);
                mLicenseFile.ExpireDateSoft = expireDateSoft.ToString("d", CultureInfo.CreateSpecificCulture("en-us"));
                Domain.IsLicensed = true;
            }
            else if (event_num == (int)GaldaBex.PurchaseConfiguration.LicenseEvents.Refresh)
            {
                mLicenseFile.CPAdd(0, 0);
                // Refresh puts the file back in mode "D", like a new trial, and extends it by 15
                // days plus what is left. For example, 3 days left gives 18 days from now.
                mLicenseFile.ExpireMode = "D";
                DateTime expireDateSoft = DateTime.Now;
                expireDateSoft = expireDateSoft.AddDays(15 + mLicenseFile.DaysLeft);
                mLicenseFile.ExpireDateSoft = expireDateSoft.ToString("d", CultureInfo.CreateSpecificCulture("en-us"));
                Domain.IsLicensed = true;
            }
            else
            {
                // The mode and Domain.IsLicensed are left unchanged here. The refresh calls below
                // still run.
                MessageBox.Show("Trigger activation was not successful: " + event_num);
            }

            gridGanttTabs1.InitializeLicensing();
            dashboard1.InitializeLicensing();
            workspacesView1.InitializeLicensing();

            this.updateState();
        }

        /// <summary>
        /// Only turns commands off, and only when unlicensed. Nothing here re-enables them. Once
        /// the licence is read, the selection handler runs it again after setting its flags, so a
        /// selection turns on none of these unlicensed.
        /// </summary>
        private void updateState()
        {
            Logger.EnteringMethod();

            // For example, selecting a folder while unlicensed first enables all five workspace
            // commands in OnAfterItemSelected. This block then disables Share, Synchronize,
            // Unshare, Report and Settings again, and Add Project, Export, Report Issue, Save All
            // and Save Invitation stay off.
            if (Domain.IsLicensed == false)
            {
                commandShare.Enabled = false;
                commandSynchronize.Enabled = false;
                commandUnshare.Enabled = false;
                commandAddProject.Enabled = false;
                commandExport.Enabled = false;
                commandReport.Enabled = false;
                commandReportIssue.Enabled = false;
                commandSaveAllWorkspaces.Enabled = false;
                commandSaveInvitation.Enabled = false;
                commandWorkspaceSettings.Enabled = false;
            }

            Logger.ExitingMethod();
        }

        /// <summary>
        /// Standard form disposal. The component container is disposed only when disposing is true,
        /// and then the base form releases its child controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion

        #region Arguments

        /// <summary>
        /// Opens a workspace file passed as an argument. The path becomes a file URI, the workspace
        /// is loaded from it and matched by ID against known projects, and a new one is added to
        /// the domain. The workspace is then put into the context, selected and ticked in the tree.
        /// </summary>
        private void handleWorkspaceFile(string filename)
        {
            Uri uri = null;
            try
            {
                // The path goes into a UriBuilder with the file scheme. Any exception while
                // building the URI is logged and shown, and the file is skipped.
                UriBuilder ub = new UriBuilder();
                ub.Scheme = "file";
                ub.Path = filename;
                uri = ub.Uri;
            }
            catch (System.Exception e)
            {
                Logger.LogException(e);
                System.Windows.Forms.MessageBox.Show(e.Message);
                return;
            }

            // The workspace is identified by its ID, not by file path. A file whose ID is already
            // known reuses the existing leaf and is not saved again.
            Workspace iw = new Workspace(uri);
            Leaf node = Domain.FindWorkspace(iw.ID);
            if (node == null)
            {
                // A new workspace always goes under the root, whichever folder is selected. An
                // invitation, by contrast, uses the current folder.
                node = Domain.CreateWorkspace(GaldaBex.DomainConfiguration.RootID, iw);
                node.SaveLocalData();
                // A running window's tree gets the node now; at start the tree is not loaded yet
                // and loads the leaf from the domain.
                if (this.Created)
                {
                    workspacesView1.AddNode(node);
                }
            }
            // The check prevents adding the same workspace to the context twice when the file is
            // opened more than once. The selected project's node is then ticked, as a user does.
            if (mWorkingContext.HasWorkspace(node.ID) == false)
            {
                mWorkingContext.AddWorkspace(node.IWorkspace);
            }
            // The context is given the workspace before the leaf is made current, so the workspace
            // is already in the context when it becomes the current one.
            mWorkingContext.CurrentWorkspaceLeaf = node;
            workspacesView1.CheckNode(node);
        }

        /// <summary>
        /// Opens an invitation file. It finds or creates the project the file names, subscribes a
        /// new project or synchronises a known one, and on success activates, selects and saves it.
        /// A failed subscribe or synchronise returns after logging, with no message box.
        /// </summary>
        private void handleInvitationFile(string filename)
        {
            Invitation invitation = new Invitation(filename);

            // An invitation without a workspace ID is ignored silently.
            if (invitation.WorkspaceID == null)
            {
                return;
            }

            // For example, with a workspace folder selected a new project is created inside it,
            // and with none selected it goes under the root.
            string parentID = GaldaBex.DomainConfiguration.RootID;
            if (mWorkingContext.CurrentWorkspaceFolder != null)
            {
                parentID = mWorkingContext.CurrentWorkspaceFolder.ID;
            }

            Leaf t = Domain.FindWorkspace(invitation.WorkspaceID);
            // Records whether this call created the project. That decides between Subscribe and
            // Synchronize below, and between adding and ticking the tree node at the end.
            bool requiresSubscription = false;
            // An unknown workspace is created under the current folder, or under the root when
            // no folder is selected, and then needs a subscription. A known one is only
            // synchronised.
            if (t == null)
            {
                requiresSubscription = true;
                // The new project is built from the invitation itself, under the parent chosen
                // above.
                t = Domain.CreateWorkspace(parentID, invitation);
            }

            IConnection connection = ConnectionFactory.CreateConnection(t.IWorkspace);
            if (requiresSubscription == true)
            {
                if (!connection.Subscribe())
                {
                    // A failed subscription removes the item it has just created; a known project
                    // whose synchronisation fails is left as it is.
                    Domain.DeleteItem(invitation.WorkspaceID);
                    // ExitingMethod takes the reason as its message, so the failure appears only
                    // in the log.
                    Logger.ExitingMethod("unable to subscribe to workspace");
                    // The created item has already been deleted at this point, so nothing is added
                    // to the tree or saved.
                    return;
                }
            }
            else if (connection == null)
            {
                // A known project that is not shared has no connection: the server work is
                // skipped.
                MessageBox.Show(cNotShared);
            }
            else
            {
                if (!connection.Synchronize())
                {
                    Logger.ExitingMethod("unable to synchronize with workspace");
                    return;
                }
            }

            // Runs after a successful subscribe or synchronise, or for a project that is not
            // shared: activate, select, add a new project to the tree or tick a known one's node,
            // which opens it (at start the tree is not loaded yet and loads the leaf from the
            // domain), then save the workspace and the workspace list.
            t.IsActive = true;
            mWorkingContext.CurrentWorkspaceLeaf = t;
            if (requiresSubscription == true && this.Created)
            {
                workspacesView1.AddNode(t);
            }
            else
            {
                workspacesView1.CheckNode(t);
            }

            // The project's local data is saved first and then the domain's workspace list, so
            // both the project and the list that names it are written.
            t.SaveLocalData();
            Domain.SaveWorkspaces();
        }

        /// <summary>
        /// Offers to add or update a template from a file argument. A known template ID asks
        /// whether to update it in place, and an unknown one asks whether to add it under the root.
        /// Nothing changes unless the user answers Yes.
        /// </summary>
        private void handleTemplateFile(string filename)
        {
            Uri uri = null;
            try
            {
                UriBuilder ub = new UriBuilder();
                ub.Scheme = "file";
                ub.Path = filename;
                uri = ub.Uri;
            }
            catch (System.Exception e)
            {
                Logger.LogException(e);
                System.Windows.Forms.MessageBox.Show(e.Message);
                return;
            }

            Workspace w = new Workspace(uri);

            // don't add it if you already have it
            // 
            Leaf node = Domain.FindTemplate(w.ID);
            if (node != null)
            {
                DialogResult result = MessageBox.Show(this, "Would you like to update '" + w.DisplayName + "' in your template pool?", BaseConfiguration.IntelliGanttDisplayName, MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                if (result == DialogResult.Yes)
                {
                    // Same remove, replace, re-add order as for backups, so open views switch to
                    // the updated template object.
                    bool needRefresh = mWorkingContext.HasWorkspace(w.ID);
                    if (needRefresh == true)
                    {
                        mWorkingContext.RemoveWorkspace(w.ID);
                    }

                    // The leaf now points to the freshly loaded workspace object in place of the
                    // old one.
                    node.IWorkspace = w;

                    if (needRefresh == true)
                    {
                        mWorkingContext.AddWorkspace(w);
                    }

                    // The updated template's leaf becomes current only after the template is back
                    // in the context.
                    mWorkingContext.CurrentWorkspaceLeaf = node;

                    // save the templates file
                    // 
                    Domain.SaveTemplatesLocalData();
                    // The local template data is saved before the template list, the same order
                    // used on close.
                    Domain.SaveTemplates();
                }
            }
            else
            {
                DialogResult result = MessageBox.Show(this, "Would you like to add '" + w.DisplayName + "' to your template pool?", BaseConfiguration.IntelliGanttDisplayName, MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                if (result == DialogResult.Yes)
                {
                    // The new template goes under the root, where a running window's templates
                    // tree gets its node; the node is not selected.
                    node = Domain.CreateTemplate(GaldaBex.DomainConfiguration.RootID, w);
                    if (this.Created)
                    {
                        // Finds the templates tree by control name, searching all descendants, and
                        // loads the new node under its first root node. The project tree must
                        // contain a TreeView named treeTemplates with at least one node, or the
                        // indexing throws.
                        UIUtilities.LoadChildren(UIUtilities.TreeViews.Template, ((TreeView)workspacesView1.Controls.Find("treeTemplates", true)[0]).Nodes[0], node);
                    }

                    // save the templates file
                    // 
                    Domain.SaveTemplatesLocalData();
                    Domain.SaveTemplates();
                }
            }
        }

        /// <summary>
        /// Only turns the path into a file URI. A path that cannot become one is logged and shown
        /// to the user.
        /// </summary>
        private void handleConfigurationFile(string filename)
        {
            Uri uri = null;
            try
            {
                UriBuilder ub = new UriBuilder();
                ub.Scheme = "file";
                ub.Path = filename;
                uri = ub.Uri;
            }
            catch (System.Exception e)
            {
                Logger.LogException(e);
                System.Windows.Forms.MessageBox.Show(e.Message);
                return;
            }
        }

        /// <summary>
        /// Opens a backup file. An unknown workspace ID may be added as a new project, and a known
        /// one may be reverted to the backup's contents, in either case only after the user answers
        /// Yes.
        /// </summary>
        private void handleBackupFile(string filename)
        {
            Uri uri = null;
            try
            {
                UriBuilder ub = new UriBuilder();
                ub.Scheme = "file";

                // LocalPath fails for if the filename start with "\\", ie a UNC path
                if (filename.StartsWith(@"\\") == true)
                {
                    // For a UNC name, the server part becomes the URI host and the rest becomes
                    // the path. For example, \\srv\share\p.bak gives Host "srv" and Path
                    // "\share\p.bak". A name with no backslash after the first two, such as \\srv,
                    // is passed through unchanged.
                    int i = filename.IndexOf(@"\", 2);
                    if (i != -1)
                    {
                        ub.Host = filename.Substring(2, i - 2);
                        filename = filename.Substring(i);
                    }
                }

                // For a UNC name, the path given here is only the part after the server. For any
                // other name it is the whole name.
                ub.Path = filename;
                uri = ub.Uri;
            }
            catch (System.Exception e)
            {
                Logger.LogException(e);
                System.Windows.Forms.MessageBox.Show(e.Message);
                return;
            }

            Workspace w = new Workspace(uri);

            // don't add it if you already have it
            // 
            Leaf node = Domain.FindWorkspace(w.ID);
            if (node == null)
            {
                DialogResult result = MessageBox.Show(this, "Would you like to add '" + w.DisplayName + "' to your projects?", BaseConfiguration.IntelliGanttDisplayName, MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                if (result == DialogResult.Yes)
                {
                    // A backup of an unknown workspace is added under the root. Both the local
                    // data and the workspace list are saved.
                    node = Domain.CreateWorkspace(GaldaBex.DomainConfiguration.RootID, w);
                    if (this.Created)
                    {
                        workspacesView1.AddNode(node);
                    }

                    // The local data of the whole workspace collection is saved, not only the new
                    // node's, followed by the workspace list.
                    Domain.SaveWorkspacesLocalData();
                    Domain.SaveWorkspaces();
                }
            }
            else
            {
                DialogResult result = MessageBox.Show(this, "Would you like to revert '" + w.DisplayName + "' to this backup?", BaseConfiguration.IntelliGanttDisplayName, MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                if (result == DialogResult.Yes)
                {
                    // A workspace already open in the context is removed before its leaf gets the
                    // restored object and is then added back. This makes listeners drop the old
                    // instance and pick up the new one.
                    bool needRefresh = mWorkingContext.HasWorkspace(w.ID);
                    if (needRefresh == true)
                    {
                        mWorkingContext.RemoveWorkspace(w);
                    }

                    node.IWorkspace = w;

                    // The restored workspace is saved locally before it is re-added and selected.
                    node.SaveLocalData();

                    if (needRefresh == true)
                    {
                        mWorkingContext.AddWorkspace(w);
                    }

                    // As for a workspace file, the reverted leaf is made current and its node is
                    // ticked.
                    mWorkingContext.CurrentWorkspaceLeaf = node;
                    workspacesView1.CheckNode(node);
                }
            }
        }

        /// <summary>
        /// Routes each path to a handler by its file extension. The constructor calls it with the
        /// startup arguments, and it is public so it can also be called on a form that is already
        /// open.
        /// </summary>
        public void HandleArguments(string[] arguments)
        {
            Logger.EnteringMethod();

            // Brings the form forward, because this method also runs after construction.
            this.Activate();

            // A null array is accepted and does nothing.
            if (arguments != null)
            {
                foreach (string argument in arguments)
                {
                    // The argument is logged before the null test. A null argument is logged as
                    // "argument == " with nothing after it, because concatenating null gives an
                    // empty string.
                    Logger.Log("argument == " + argument);

                    if (argument == null)
                    {
                        Logger.Log("argument is null");
                        continue;
                    }
                    else if (argument.EndsWith(BaseConfiguration.WorkspaceFileExtension))
                    {
                        // The extensions are tested in this order with case-sensitive EndsWith, so
                        // the first match wins. A path that matches none of them is skipped
                        // without a message.
                        this.handleWorkspaceFile(argument);
                    }
                    else if (argument.EndsWith(BaseConfiguration.InvitationFileExtension))
                    {
                        this.handleInvitationFile(argument);
                    }
                    else if (argument.EndsWith(BaseConfiguration.TemplateFileExtension))
                    {
                        this.handleTemplateFile(argument);
                    }
                    else if (argument.EndsWith(BaseConfiguration.ConfigurationFileExtension))
                    {
                        this.handleConfigurationFile(argument);
                    }
                    else if (argument.EndsWith(BaseConfiguration.BackupFileExtension))
                    {
                        this.handleBackupFile(argument);
                    }
                }
            }

            Logger.ExitingMethod();
        }

        /// <summary>
        /// Shows the menu configuration dialog for the application's menu keys.
        /// commandApplicationMenuSettings reaches this through command_ConfigurationClick.
        /// </summary>
        public void EditConfiguration()
        {
            Logger.EnteringMethod();

            List<string> keys = GaldaBex.ApplicationConfiguration.MenuKeys;
            FenvoVan.Forms.Application.Configuration dialog = new FenvoVan.Forms.Application.Configuration(keys);

            // Menu texts and images are re-applied only when the dialog returns OK.
            if (dialog.ShowDialog((IWin32Window)this) == DialogResult.OK)
            {
                this.InitializeConfiguration();
            }
            dialog.Dispose();

            Logger.ExitingMethod();
        }

        /// <summary>
        /// Overwrites the designer's texts and images from configuration. Runs after
        /// InitializeComponent and again after each menu settings dialog.
        /// </summary>
        public void InitializeConfiguration()
        {
            Logger.EnteringMethod();

            // 
            // menu related
            // 
            this.menuFileCommand.Text = GaldaBex.ApplicationConfiguration.MenuFileCommand;
            // The top-level menu captions come first and replace the captions from
            // InitializeComponent, such as "&File".
            this.menuEditCommand.Text = GaldaBex.ApplicationConfiguration.MenuEditCommand;
            this.menuViewCommand.Text = GaldaBex.ApplicationConfiguration.MenuViewCommand;

            this.menuCommandProjects.Text = GaldaBex.ApplicationConfiguration.MenuProjectsCommand;
            this.menuCommandTasks.Text = GaldaBex.ApplicationConfiguration.MenuTasksCommand;
            this.menuCommandMembers.Text = GaldaBex.ApplicationConfiguration.MenuMembersCommand;
            this.menuCommandTimesheets.Text = GaldaBex.ApplicationConfiguration.MenuTimesheetsCommand;
            this.menuCommandAssignments.Text = GaldaBex.ApplicationConfiguration.MenuAssignmentsCommand;
            this.menuCommandHyperlinks.Text = GaldaBex.ApplicationConfiguration.MenuHyperlinksCommand;
            this.menuCommandDependencies.Text = GaldaBex.ApplicationConfiguration.MenuDependenciesCommand;
            this.menuSettings.Text = GaldaBex.ApplicationConfiguration.MenuSettingsCommand;

            this.menuHelpCommand.Text = GaldaBex.ApplicationConfiguration.MenuHelpCommand;

            // 
            // individual command related
            // 
            this.commandOpenInvitation.Text = GaldaBex.ApplicationConfiguration.CommandOpenInvitation;

            // Print, Undo, Cut, Copy, Paste and Delete also get images from the resources in
            // InitializeComponent. The images set here replace those.
            this.commandSaveInvitation.Text = GaldaBex.ApplicationConfiguration.CommandSaveInvitation;
            this.commandSaveInvitation.Image = BelteVel.CommonImages.CommandSave;
            this.commandSaveAllWorkspaces.Text = GaldaBex.ApplicationConfiguration.CommandSaveAllWorkspaces;

            this.commandImport.Text = GaldaBex.ApplicationConfiguration.CommandImport;
            this.commandImport.Image = BelteVel.CommonImages.CommandImport;
            this.commandReadDesktop.Text = GaldaBex.ApplicationConfiguration.CommandRead;
            this.commandExport.Text = GaldaBex.ApplicationConfiguration.CommandExport;
            this.commandExport.Image = BelteVel.CommonImages.CommandExport;
            this.commandWriteDesktop.Text = GaldaBex.ApplicationConfiguration.CommandWrite;
            this.commandPrint.Text = GaldaBex.ApplicationConfiguration.CommandPrint;
            this.commandPrint.Image = BelteVel.CommonImages.CommandPrint;
            this.commandExit.Text = GaldaBex.ApplicationConfiguration.CommandExit;

            this.commandUndo.Text = GaldaBex.ApplicationConfiguration.CommandUndo;
            this.commandUndo.Image = BelteVel.CommonImages.CommandUndo;
            this.commandCut.Text = GaldaBex.ApplicationConfiguration.CommandCut;
            this.commandCut.Image = BelteVel.CommonImages.CommandCut;
            this.commandCopy.Text = GaldaBex.ApplicationConfiguration.CommandCopy;
            this.commandCopy.Image = BelteVel.CommonImages.CommandCopy;
            this.commandPaste.Text = GaldaBex.ApplicationConfiguration.CommandPaste;
            this.commandPaste.Image = BelteVel.CommonImages.CommandPaste;
            this.commandDelete.Text = GaldaBex.ApplicationConfiguration.CommandDelete;
            this.commandDelete.Image = BelteVel.CommonImages.CommandDelete;

            this.commandPrevUnreadTask.Text = GaldaBex.ApplicationConfiguration.CommandPrevUnread;
            this.commandPrevUnreadTask.Image = BelteVel.CommonImages.CommandPrevUnread;
            this.commandNextUnreadTask.Text = GaldaBex.ApplicationConfiguration.CommandNextUnread;
            this.commandNextUnreadTask.Image = BelteVel.CommonImages.CommandNextUnread;
            this.commandMarkTaskRead.Text = GaldaBex.ApplicationConfiguration.CommandMarkRead;
            this.commandMarkTaskUnread.Text = GaldaBex.ApplicationConfiguration.CommandMarkUnread;
            this.commandMarkTaskComplete.Text = GaldaBex.ApplicationConfiguration.CommandMarkComplete;

            this.commandViewGridGantt.Text = GaldaBex.ApplicationConfiguration.CommandViewGridGantt;
            this.commandViewDashboard.Text = GaldaBex.ApplicationConfiguration.CommandViewDashboard;
            this.commandViewEstimates.Text = GaldaBex.ApplicationConfiguration.CommandViewEstimates;
            this.commandViewActuals.Text = GaldaBex.ApplicationConfiguration.CommandViewActuals;
            this.commandExpandAll.Text = GaldaBex.ApplicationConfiguration.CommandExpandAll;
            this.commandExpandAll.Image = BelteVel.CommonImages.CommandExpandAll;
            this.commandCollapseAll.Text = GaldaBex.ApplicationConfiguration.CommandCollapseAll;
            this.commandCollapseAll.Image = BelteVel.CommonImages.CommandCollapseAll;

            this.commandAutoSynchronize.Text = GaldaBex.ApplicationConfiguration.CommandAutoSynchronize;
            this.commandSynchronize.Text = GaldaBex.ApplicationConfiguration.CommandSynchronize;
            // The workspace settings command takes its caption from the CommandSynchronizeSettings
            // key.
            this.commandWorkspaceSettings.Text = GaldaBex.ApplicationConfiguration.CommandSynchronizeSettings;
            this.commandUnshare.Text = GaldaBex.ApplicationConfiguration.CommandUnshare;
            this.commandOverwriteLocalWithShared.Text = GaldaBex.ApplicationConfiguration.CommandOverwriteLocalWithShared;
            this.commandOverwriteSharedWithLocal.Text = GaldaBex.ApplicationConfiguration.CommandOverwriteSharedWithLocal;

            this.commandUserSettings.Text = GaldaBex.ApplicationConfiguration.CommandUserSettings;
            this.commandProxySettings.Text = GaldaBex.ApplicationConfiguration.CommandProxySettings;
            this.commandMenuCustomize.Text = GaldaBex.ApplicationConfiguration.CommandCustomize;
            this.commandApplicationMenuSettings.Text = GaldaBex.ApplicationConfiguration.CommandApplicationMenuSettings;
            this.commandProjectMenuSettings.Text = GaldaBex.ApplicationConfiguration.CommandProjectMenuSettings;
            this.commandTaskGridColumns.Text = GaldaBex.ApplicationConfiguration.CommandTaskGridColumns;

            this.commandShowHelp.Text = GaldaBex.ApplicationConfiguration.CommandShowHelp;
            this.commandAbout.Text = GaldaBex.ApplicationConfiguration.CommandAbout;

            // From here on only images are set, so these commands keep the captions that
            // InitializeComponent gave them.
            commandAddProject.Image = BelteVel.CommonImages.CommandWorkspaceNew;
            commandAddTask.Image = BelteVel.CommonImages.CommandInsertTaskBelow;
            commandAddResource.Image = BelteVel.CommonImages.GenericAdd24;
            commandAddTimesheet.Image = BelteVel.CommonImages.GenericAdd24;
            commandAddAssignment.Image = BelteVel.CommonImages.GenericAdd24;
            commandAddHyperlink.Image = BelteVel.CommonImages.GenericAdd24;
            commandAddDependency.Image = BelteVel.CommonImages.GenericAdd24;

            commandEditMember.Image = BelteVel.CommonImages.GenericEdit24;
            commandEditTimesheet.Image = BelteVel.CommonImages.GenericEdit24;
            commandEditAssignment.Image = BelteVel.CommonImages.GenericEdit24;
            commandEditHyperlink.Image = BelteVel.CommonImages.GenericEdit24;
            commandEditDependency.Image = BelteVel.CommonImages.GenericEdit24;

            this.commandRemoveProject.Image = BelteVel.CommonImages.CommandDelete;
            this.commandRemoveTask.Image = BelteVel.CommonImages.CommandDelete;
            this.commandRemoveMember.Image = BelteVel.CommonImages.GenericSub24;
            this.commandRemoveTimesheet.Image = BelteVel.CommonImages.GenericSub24;
            this.commandRemoveAssignment.Image = BelteVel.CommonImages.GenericSub24;
            this.commandRemoveHyperlink.Image = BelteVel.CommonImages.GenericSub24;
            this.commandRemoveDependency.Image = BelteVel.CommonImages.GenericSub24;

            this.commandPrintMembers.Image = BelteVel.CommonImages.GenericPrint24;
            this.commandPrintTimesheets.Image = BelteVel.CommonImages.GenericPrint24;
            this.commandPrintAssignments.Image = BelteVel.CommonImages.GenericPrint24;
            this.commandPrintHyperlinks.Image = BelteVel.CommonImages.GenericPrint24;
            this.commandPrintDependencies.Image = BelteVel.CommonImages.GenericPrint24;

            this.commandConfigureMembers.Image = BelteVel.CommonImages.GenericConfigure24;
            this.commandConfigureTimesheets.Image = BelteVel.CommonImages.GenericConfigure24;
            this.commandConfigureAssignments.Image = BelteVel.CommonImages.GenericConfigure24;
            this.commandConfigureHyperlinks.Image = BelteVel.CommonImages.GenericConfigure24;
            this.commandConfigureDependencies.Image = BelteVel.CommonImages.GenericConfigure24;

            this.commandShare.Image = BelteVel.CommonImages.CommandShare;
            this.commandSynchronize.Image = BelteVel.CommonImages.CommandUpdate;
            this.commandUnshare.Image = BelteVel.CommonImages.CommandUnshare;
            this.commandWorkspaceSettings.Image = BelteVel.CommonImages.CommandSettings;

            this.commandReport.Image = BelteVel.CommonImages.CommandReport;
            this.commandIndentTask.Image = BelteVel.CommonImages.CommandIndent;
            this.commandOutdentTask.Image = BelteVel.CommonImages.CommandOutdent;
            this.commandPrintTasks.Image = BelteVel.CommonImages.CommandPrint;

            commandWorkspaceToPool.Image = BelteVel.CommonImages.GenericAddRight24;
            commandPoolToWorkspace.Image = BelteVel.CommonImages.GenericAddLeft24;
            commandSendInvitations.Image = BelteVel.CommonImages.GenericSend24;

            this.commandMergeResource.Image = BelteVel.CommonImages.Reassign;

            Logger.ExitingMethod();
        }

        #endregion

        #region Main Handlers

        /// <summary>
        /// Saves through Domain.SaveAll alone, without the local-data saves that OnFormClosing
        /// makes first.
        /// </summary>
        private void saveLocal_Click(object sender, System.EventArgs e)
        {
            Logger.EnteringMethod();

            Domain.SaveAll();

            Logger.ExitingMethod();
        }

        #endregion

        #region Event Handlers

        private void main_Activated(object sender, System.EventArgs e)
        {
            // Set on the first activation; nothing shown here resets it.
            if (this.mFormActivated == false)
            {
                this.mFormActivated = true;
            }
        }

        /// <summary>
        /// Hands a workspace chosen in the grid tabs to the tree as its selected workspace. The
        /// other selection arguments are not used.
        /// </summary>
        private void gridGanttTabs21_AfterSelect(object sender, DorveNex.IWorkspace iw, TDINETMemberModel.Channel channel, SolvoMex.Forum forum, ElteNo.Hyperlinks hyperlinks, DrataVia.Library library, SymeRix.Project project)
        {
            if (iw != null)
            {
                // A selection without a workspace leaves the tree selection unchanged.
                workspacesView1.SelectedWorkspace = iw;
            }
        }

        #endregion

        #region Persistence

        public void LoadWindowSettings()
        {
            // -1 is the "not saved" marker written by SaveWindowSettings. Location is applied only
            // when both X and Y are saved, and size only when both width and height are saved.
            if (GaldaBex.UIConfiguration.MainWindowLocationX != -1 &&
                GaldaBex.UIConfiguration.MainWindowLocationY != -1)
            {
                // A Manual start position is needed; otherwise Windows Forms places the form
                // itself and ignores Location.
                this.StartPosition = FormStartPosition.Manual;
                // For example, a saved X of 100 with a Y of -1 keeps the position from
                // InitializeComponent, because both values must be saved.
                this.Location = new System.Drawing.Point(GaldaBex.UIConfiguration.MainWindowLocationX, GaldaBex.UIConfiguration.MainWindowLocationY);
            }
            if (GaldaBex.UIConfiguration.MainWindowWidth != -1 &&
                GaldaBex.UIConfiguration.MainWindowHeight != -1)
            {
                this.Size = new System.Drawing.Size(GaldaBex.UIConfiguration.MainWindowWidth, GaldaBex.UIConfiguration.MainWindowHeight);
            }
            if (GaldaBex.UIConfiguration.MainWindowSplitterDistance != -1)
            {
                splitContainer1.SplitterDistance = GaldaBex.UIConfiguration.MainWindowSplitterDistance;
            }
            // Only -1 collapses; any other stored value expands. The menu handlers are called with
            // null arguments, which they do not read.
            if (GaldaBex.UIConfiguration.MainWindowExpandedMenus == -1)
            {
                // For example, a stored 1, as SaveWindowSettings writes for expanded menus,
                // expands the menus, and so would any value other than -1, such as 0.
                this.commandCollapseMenus_Click(null, null);
            }
            else
            {
                this.commandExpandMenus_Click(null, null);
            }

            // Each view then restores its own settings.
            gridGanttTabs1.LoadWindowSettings();
            dashboard1.LoadWindowSettings();
            webBrowserTabs1.LoadWindowSettings();
        }

        public void SaveWindowSettings()
        {
            // Geometry is stored only in the Normal state. Maximised or minimised writes -1 to
            // every field, so the next start keeps the designer size and position.
            if (this.WindowState == FormWindowState.Normal)
            {
                GaldaBex.UIConfiguration.MainWindowLocationX = this.Location.X;
                GaldaBex.UIConfiguration.MainWindowLocationY = this.Location.Y;
                GaldaBex.UIConfiguration.MainWindowWidth = this.Size.Width;
                GaldaBex.UIConfiguration.MainWindowHeight = this.Size.Height;
                GaldaBex.UIConfiguration.MainWindowSplitterDistance = this.splitContainer1.SplitterDistance;
                // The five association menus are always shown or hidden together, so the Members
                // menu alone stands for all of them. -1 means collapsed and 1 means expanded.
                if (this.menuCommandMembers.Visible == false)
                {
                    GaldaBex.UIConfiguration.MainWindowExpandedMenus = -1;
                }
                else
                {
                    GaldaBex.UIConfiguration.MainWindowExpandedMenus = 1;
                }
            }
            else
            {
                GaldaBex.UIConfiguration.MainWindowLocationX = -1;
                GaldaBex.UIConfiguration.MainWindowLocationY = -1;
                GaldaBex.UIConfiguration.MainWindowWidth = -1;
                GaldaBex.UIConfiguration.MainWindowHeight = -1;
                GaldaBex.UIConfiguration.MainWindowSplitterDistance = -1;
                // The menu expansion state is saved whatever the window state is, so a maximised
                // window still remembers collapsed menus.
                if (this.menuCommandMembers.Visible == false)
                {
                    GaldaBex.UIConfiguration.MainWindowExpandedMenus = -1;
                }
                else
                {
                    GaldaBex.UIConfiguration.MainWindowExpandedMenus = 1;
                }
            }

            // The grid tabs and the dashboard receive the window state as well and store their own
            // settings.
            gridGanttTabs1.SaveWindowSettings(this.WindowState);
            dashboard1.SaveWindowSettings(this.WindowState);
        }

        #endregion

        #region Windows/JHTML Event Handlers

        /// <summary>
        /// The context is disabled and window settings saved before the prompt; Cancel enables the
        /// context again. On Yes, workspace and template local data are saved before SaveAll.
        /// </summary>
        private void OnFormClosing(object sender, FormClosingEventArgs e)
        {
            this.WorkingContext.Enabled = false;
            SaveWindowSettings();

            // before exiting, make sure everytihing is saved
            // 
            System.Windows.Forms.DialogResult result = MessageBox.Show("Would you like to save your project changes?", BaseConfiguration.IntelliGanttDisplayName, MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);
            if (result == System.Windows.Forms.DialogResult.Cancel)
            {
                // Cancel keeps the form open, and the window settings saved above stay saved.
                e.Cancel = true;
                this.WorkingContext.Enabled = true;
            }
            else if (result == System.Windows.Forms.DialogResult.Yes)
            {
                Domain.SaveWorkspacesLocalData();
                Domain.SaveTemplatesLocalData();

                // A No answer skips all three saves, so the form closes having saved only the
                // window settings.
                Domain.SaveAll();
            }
        }

        private void commandNewFolder_Click(object sender, ClickEventArgs e)
        {
        }

        private void commandNewPerson_Click(object sender, ClickEventArgs e)
        {
        }

        private void commandNewTemplate_Click(object sender, ClickEventArgs e)
        {
        }

        private void commandNewWorkspace_Click(object sender, ClickEventArgs e)
        {
        }

        /// <summary>
        /// Panel2 holds exactly one view at a time. It is cleared and the chosen view is added. The
        /// Checked flags set here decide where print, undo, cut, copy, paste and delete go.
        /// </summary>
        private void commandViewDashboard_Click(object sender, ClickEventArgs e)
        {
            commandViewGridGantt.Checked = false;
            commandViewWebBrowser.Checked = false;
            gridGanttTabs1.Visible = false;
            webBrowserTabs1.Visible = false;

            // Controls.Clear only detaches the previous view. That view is not disposed and stays
            // in its field for the next switch.
            this.splitContainer1.Panel2.Controls.Clear();
            this.splitContainer1.Panel2.Controls.Add(this.dashboard1);
            commandViewDashboard.Checked = true;
            dashboard1.Visible = true;

            // The dashboard reloads its tasks each time it is shown.
            dashboard1.LoadTasks();
        }

        /// <summary>
        /// The grid tabs counterpart of the dashboard switch. InitializeComponent already places
        /// the grid tabs, so this matters only after another view was chosen.
        /// </summary>
        private void commandViewGridGantt_Click(object sender, ClickEventArgs e)
        {
            commandViewDashboard.Checked = false;
            commandViewWebBrowser.Checked = false;
            dashboard1.Visible = false;
            webBrowserTabs1.Visible = false;

            this.splitContainer1.Panel2.Controls.Clear();
            this.splitContainer1.Panel2.Controls.Add(this.gridGanttTabs1);
            // Filters are re-applied each time the grid view is shown.
            gridGanttTabs1.ApplyCurrentFilters();
            gridGanttTabs1.Visible = true;
            commandViewGridGantt.Checked = true;
        }

        /// <summary>
        /// While the web browser view is active, neither the grid nor the dashboard flag is
        /// checked, so the edit and print commands do nothing.
        /// </summary>
        private void commandViewWebBrowser_Click(object sender, ClickEventArgs e)
        {
            commandViewDashboard.Checked = false;
            commandViewGridGantt.Checked = false;
            dashboard1.Visible = false;
            gridGanttTabs1.Visible = false;

            this.splitContainer1.Panel2.Controls.Clear();
            this.splitContainer1.Panel2.Controls.Add(this.webBrowserTabs1);
            webBrowserTabs1.Visible = true;
            commandViewWebBrowser.Checked = true;
        }

        private void gridGanttTabs1_Load(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Same flow as EditConfiguration, without its logging.
        /// </summary>
        private void commandMenuSettings_Click(object sender, C1.Win.C1Command.ClickEventArgs e)
        {
            List<string> keys = GaldaBex.ApplicationConfiguration.MenuKeys;
            FenvoVan.Forms.Application.Configuration dialog = new FenvoVan.Forms.Application.Configuration(keys);
            if (dialog.ShowDialog((IWin32Window)this) == DialogResult.OK)
            {
                this.InitializeConfiguration();
            }
            dialog.Dispose();
        }

        private void commandTaskGridColumns_Click(object sender, C1.Win.C1Command.ClickEventArgs e)
        {
            // Opens the column settings of the task grid inside the grid tabs, whichever view is
            // showing.
            this.gridGanttTabs1.GridGantt.TaskGrid.EditConfiguration();
        }

        private void commandExit_Click(object sender, C1.Win.C1Command.ClickEventArgs e)
        {
            // Close raises FormClosing, so Exit goes through the save prompt and can be cancelled
            // there.
            Close();
        }

        private void commandUserSettings_Click(object sender, C1.Win.C1Command.ClickEventArgs e)
        {
            // Unlike the first-run prompt in initializeUserSettings, the dialog result is ignored
            // and people are not reloaded.
            UserSettings dialog = new BelteVel.Forms.UserSettings();
            dialog.ShowDialog((IWin32Window)this);
            dialog.Dispose();
        }

        private void commandProxySettings_Click(object sender, C1.Win.C1Command.ClickEventArgs e)
        {
            // The proxy settings dialog result is not read.
            ProxySettings dialog = new BelteVel.Forms.ProxySettings();
            dialog.ShowDialog((IWin32Window)this);
            dialog.Dispose();
        }

        private void commandAbout_Click(object sender, C1.Win.C1Command.ClickEventArgs e)
        {
            Logger.EnteringMethod();

            AboutIntelliGantt dialog = new AboutIntelliGantt();
            dialog.ShowDialog((IWin32Window)this);
            dialog.Dispose();

            Logger.ExitingMethod();
        }

        private void command_ConfigurationClick(object sender, ClickEventArgs e)
        {
            EditConfiguration();
        }

        /// <summary>
        /// Grid configuration is edited first, and then the dashboard re-reads its configuration.
        /// </summary>
        private void commandProjectMenuSettings_Click(object sender, ClickEventArgs e)
        {
            gridGanttTabs1.GridGantt.EditConfiguration();
            dashboard1.InitializeConfiguration();
        }

        /// <summary>
        /// Licensing runs before the user-settings prompt. The stored UI version is updated before
        /// the dialog is shown, so the dialog appears once per assembly version.
        /// </summary>
        private void Main_Shown(object sender, EventArgs e)
        {
            // Shown fires once, after the form is first displayed, so the agreement and activation
            // dialogs appear over a visible main window.
            this.initializeLicensing();
            this.initializeUserSettings();

            string curVersion = Assembly.GetExecutingAssembly().GetName().Version.ToString();
            if (GaldaBex.UIConfiguration.UIVersion != curVersion)
            {
                GaldaBex.UIConfiguration.UIVersion = curVersion;
                VersionUpdate dialog = new VersionUpdate();
                dialog.ShowDialog();
                dialog.Dispose();
            }
        }

        private void commandShowHelp_Click(object sender, ClickEventArgs e)
        {
            Logger.EnteringMethod();

            // Opens the help document with the shell's default handler. The returned Process is
            // not used.
            Process process = Process.Start("http://www.vendor.example/support/GettingStartedIntelliGantt.pdf");

            Logger.ExitingMethod();
        }

        private void commandSendFeedback_Click(object sender, ClickEventArgs e)
        {
            Logger.EnteringMethod();

            string url = string.Format("mailto:{0}?subject={1}&body={2}", "intelligantt_feedback@vendor.example", "IntelliGantt Feedback", "<Type your feature requests, feedback and general comments here>");
            // The mailto URI is handed to the shell, which opens the default mail program with the
            // subject and body filled in.
            Process process = Process.Start(url);

            Logger.ExitingMethod();
        }

        private void commandReportIssue_Click(object sender, ClickEventArgs e)
        {
            Logger.EnteringMethod();

            // Opens the issue entry page in the default browser.
            Process process = Process.Start("http://www.wush.net/bugzilla/intelligantt4/enter_bug.cgi?product=IntelliGantt");

            Logger.ExitingMethod();
        }

        private void commandActivate_Click(object sender, ClickEventArgs e)
        {
            Logger.EnteringMethod();

            // Unlike at startup, Domain.IsLicensed is not recomputed after this dialog. Any change
            // reaches the program only through LicenseFile_Trigger.
            IntelliGanttActivation activationForm = new IntelliGanttActivation(mLicenseFile, cProductID, mUserCode1, mUserCode2, new Uri(cPurchaseURL));
            activationForm.ShowDialog();
            activationForm.Dispose();

            Logger.ExitingMethod();
        }

        private void commandOpenInvitation_Click(object sender, ClickEventArgs e)
        {
            Logger.EnteringMethod();

            OpenFileDialog openDialog = new OpenFileDialog();
            openDialog.Title = GaldaBex.UIConfiguration.OpenInvitationTitle;
            openDialog.Multiselect = false;
            openDialog.CheckFileExists = true;
            openDialog.InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
            // The configured invitation filter is followed by a catch-all filter, so any file can
            // be picked.
            openDialog.Filter = GaldaBex.UIConfiguration.InvitationDialogFilter + "|All Files (*.*)|*.*";
            if (openDialog.ShowDialog((IWin32Window)this) == System.Windows.Forms.DialogResult.OK)
            {
                // An invitation opened from the menu takes the same path as one passed on the
                // command line.
                this.handleInvitationFile(openDialog.FileName);
            }

            Logger.ExitingMethod();
        }

        private void commandSaveInvitation_Click(object sender, ClickEventArgs e)
        {
            Logger.EnteringMethod();

            // An invitation needs a selected project that is not None, meaning one that has
            // been shared.
            if (this.mWorkingContext.CurrentWorkspace == null)
            {
                MessageBox.Show("Please select a project in order to create an invitation");

                Logger.ExitingMethod();
                return;
            }

            if (this.mWorkingContext.CurrentWorkspace.ServerType == ServerTypes.None)
            {
                MessageBox.Show(cNotShared);

                Logger.ExitingMethod();
                return;
            }

            SaveFileDialog saveDialog = new SaveFileDialog();
            saveDialog.Title = GaldaBex.UIConfiguration.SaveInvitationTitle;
            // The file name defaults to the project's display name.
            saveDialog.FileName = this.mWorkingContext.CurrentWorkspace.DisplayName;
            saveDialog.CheckFileExists = false;
            saveDialog.InitialDirectory = System.Environment.GetFolderPath(System.Environment.SpecialFolder.Personal);
            saveDialog.Filter = GaldaBex.UIConfiguration.InvitationDialogFilter + "|All Files (*.*)|*.*";
            if (saveDialog.ShowDialog((IWin32Window)this) == System.Windows.Forms.DialogResult.OK)
            {
                // The invitation is built from the current workspace and written to the chosen
                // path only after OK.
                Invitation iw = this.mWorkingContext.CurrentWorkspace.ToInvitation();
                iw.Write(saveDialog.FileName);
            }

            Logger.ExitingMethod();
        }

        /// <summary>
        /// Saves each project's local data. It calls neither Domain.SaveAll nor
        /// Domain.SaveWorkspaces.
        /// </summary>
        private void commandSaveAllWorkspaces_Click(object sender, ClickEventArgs e)
        {
            Logger.EnteringMethod();

            // Only Leaf items hold data; folders are skipped.
            foreach (MinoNor.Item item in Domain.Workspaces)
            {
                if (item is Leaf)
                {
                    (item as Leaf).SaveLocalData();
                }
            }

            Logger.ExitingMethod();
        }

        private void commandImport_Click(object sender, ClickEventArgs e)
        {
            Logger.EnteringMethod();

            // Import, read, export and write all hand over to the project tree, which does the
            // file work.
            workspacesView1.ImportWorkspace();

            Logger.ExitingMethod();
        }

        private void commandReadDesktop_Click(object sender, ClickEventArgs e)
        {
            Logger.EnteringMethod();

            workspacesView1.ReadWorkspaces();

            Logger.ExitingMethod();
        }

        private void commandExport_Click(object sender, ClickEventArgs e)
        {
            Logger.EnteringMethod();

            workspacesView1.ExportWorkspaces();

            Logger.ExitingMethod();
        }

        private void commandWriteDesktop_Click(object sender, ClickEventArgs e)
        {
            Logger.EnteringMethod();

            workspacesView1.WriteWorkspaces();

            Logger.ExitingMethod();
        }

        /// <summary>
        /// Print goes to whichever view is checked. The web browser view prints nothing.
        /// </summary>
        private void commandPrint_Click(object sender, ClickEventArgs e)
        {
            Logger.EnteringMethod();

            if (commandViewDashboard.Checked == true)
            {
                dashboard1.Print();
            }
            else if (commandViewGridGantt.Checked == true)
            {
                gridGanttTabs1.Print();
            }

            Logger.ExitingMethod();
        }

        private void commandShare_Click(object sender, ClickEventArgs e)
        {
            Logger.EnteringMethod();

            // Share, Update, Unshare and Report act on the tree's selected item. Their enabled
            // state is set by OnAfterItemSelected and updateState.
            workspacesView1.ShareWorkspace();

            Logger.ExitingMethod();
        }

        private void commandUpdate_Click(object sender, ClickEventArgs e)
        {
            Logger.EnteringMethod();

            workspacesView1.UpdateWorkspace();

            Logger.ExitingMethod();
        }

        private void commandUnshare_Click(object sender, ClickEventArgs e)
        {
            Logger.EnteringMethod();

            workspacesView1.UnshareWorkspace();

            Logger.ExitingMethod();
        }

        private void commandReport_Click(object sender, ClickEventArgs e)
        {
            Logger.EnteringMethod();

            workspacesView1.ReportWorkspace();

            Logger.ExitingMethod();
        }

        private void commandWorkspaceSettings_Click(object sender, C1.Win.C1Command.ClickEventArgs e)
        {
            workspacesView1.WorkspaceSettings();
        }

        private void commandScheduleToEstimates_Click(object sender, C1.Win.C1Command.ClickEventArgs e)
        {
            Logger.EnteringMethod();

            // The tree performs the project-wide schedule copies, while the task versions further
            // down go through ProjectController.
            workspacesView1.ScheduleToEstimates();

            Logger.ExitingMethod();
        }

        private void commandScheduleToActuals_Click(object sender, ClickEventArgs e)
        {
            Logger.EnteringMethod();

            workspacesView1.ScheduleToActuals();

            Logger.ExitingMethod();
        }

        private void commandOverwriteLocalWithShared_Click(object sender, ClickEventArgs e)
        {
        }

        private void commandOverwriteSharedWithLocal_Click(object sender, ClickEventArgs e)
        {
        }

        private void commandViewEstimates_Click(object sender, ClickEventArgs e)
        {
            Logger.EnteringMethod();

            // The menu check and the grid flag are flipped together, so they always agree. For
            // example, clicking an unchecked Estimates sets both to true.
            if (commandViewEstimates.Checked == true)
            {
                commandViewEstimates.Checked = false;
                gridGanttTabs1.ViewEstimates = false;
            }
            else
            {
                commandViewEstimates.Checked = true;
                gridGanttTabs1.ViewEstimates = true;
            }

            Logger.ExitingMethod();
        }

        private void commandViewActuals_Click(object sender, ClickEventArgs e)
        {
            Logger.EnteringMethod();

            // The same toggle for actuals, independent of the estimates toggle.
            if (commandViewActuals.Checked == true)
            {
                commandViewActuals.Checked = false;
                gridGanttTabs1.ViewActuals = false;
            }
            else
            {
                commandViewActuals.Checked = true;
                gridGanttTabs1.ViewActuals = true;
            }

            Logger.ExitingMethod();
        }

        private void commandTopTen_Click(object sender, ClickEventArgs e)
        {
            Logger.EnteringMethod();

            // Opens a page in the default browser.
            Process process = Process.Start("http://www.vendor.example/intelligantt/TopTenBoard.html");

            Logger.ExitingMethod();
        }

        private void commandCollapseAll_Click(object sender, C1.Win.C1Command.ClickEventArgs e)
        {
            Logger.EnteringMethod();

            // Collapse and expand always act on the grid tabs, whichever view is showing.
            gridGanttTabs1.CollapseAll();

            Logger.ExitingMethod();
        }

        private void commandExpandAll_Click(object sender, C1.Win.C1Command.ClickEventArgs e)
        {
            Logger.EnteringMethod();

            gridGanttTabs1.ExpandAll();

            Logger.ExitingMethod();
        }

        private void commandDelete_Click(object sender, C1.Win.C1Command.ClickEventArgs e)
        {
            Logger.EnteringMethod();

            // The grid flag is tested first. With the web browser view active, neither branch
            // runs.
            if (this.commandViewGridGantt.Checked == true)
            {
                this.gridGanttTabs1.Delete();
            }
            else if (this.commandViewDashboard.Checked == true)
            {
                this.dashboard1.Delete();
            }

            Logger.ExitingMethod();
        }

        private void commandPaste_Click(object sender, C1.Win.C1Command.ClickEventArgs e)
        {
            Logger.EnteringMethod();

            if (this.commandViewGridGantt.Checked == true)
            {
                this.gridGanttTabs1.Paste();
            }
            else if (this.commandViewDashboard.Checked == true)
            {
                this.dashboard1.Paste();
            }

            Logger.ExitingMethod();
        }

        private void commandCopy_Click(object sender, C1.Win.C1Command.ClickEventArgs e)
        {
            Logger.EnteringMethod();

            if (this.commandViewGridGantt.Checked == true)
            {
                this.gridGanttTabs1.Copy();
            }
            else if (this.commandViewDashboard.Checked == true)
            {
                this.dashboard1.Copy();
            }

            Logger.ExitingMethod();
        }

        private void commandCut_Click(object sender, C1.Win.C1Command.ClickEventArgs e)
        {
            Logger.EnteringMethod();

            if (this.commandViewGridGantt.Checked == true)
            {
                this.gridGanttTabs1.Cut();
            }
            else if (this.commandViewDashboard.Checked == true)
            {
                this.dashboard1.Cut();
            }

            Logger.ExitingMethod();
        }

        private void commandUndo_Click(object sender, C1.Win.C1Command.ClickEventArgs e)
        {
            Logger.EnteringMethod();

            // Undo follows the same routing as cut, copy, paste and delete.
            if (this.commandViewGridGantt.Checked == true)
            {
                this.gridGanttTabs1.Undo();
            }
            else if (this.commandViewDashboard.Checked == true)
            {
                this.dashboard1.Undo();
            }

            Logger.ExitingMethod();
        }

        /// <summary>
        /// Each association command first opens the matching tab, so the action works on the list
        /// the user can see.
        /// </summary>
        private void commandPoolToWorkspace_Click(object sender, C1.Win.C1Command.ClickEventArgs e)
        {
            commandShowMembers_Click(sender, e);
            gridGanttTabs1.Associations.Members.PoolToWorkspace();
        }

        private void commandWorkspaceToPool_Click(object sender, C1.Win.C1Command.ClickEventArgs e)
        {
            commandShowMembers_Click(sender, e);
            gridGanttTabs1.Associations.Members.WorkspaceToPool();
        }

        private void commandSendInvitations_Click(object sender, C1.Win.C1Command.ClickEventArgs e)
        {
            commandShowMembers_Click(sender, e);
            gridGanttTabs1.Associations.Members.SendInvitations();
        }

        private void commandRemoveMember_Click(object sender, C1.Win.C1Command.ClickEventArgs e)
        {
            commandShowMembers_Click(sender, e);
            gridGanttTabs1.Associations.Members.Remove();
        }

        private void commandMergeResource_Click(object sender, C1.Win.C1Command.ClickEventArgs e)
        {
            commandShowMembers_Click(sender, e);
            gridGanttTabs1.Associations.Members.MergeResource();
        }

        private void commandPrintMembers_Click(object sender, C1.Win.C1Command.ClickEventArgs e)
        {
            commandShowMembers_Click(sender, e);
            gridGanttTabs1.Associations.Members.Print();
        }

        private void commandConfigureMembers_Click(object sender, C1.Win.C1Command.ClickEventArgs e)
        {
            commandShowMembers_Click(sender, e);
            gridGanttTabs1.Associations.Members.EditConfiguration();
        }

        private void commandAddTimeSheet_Click(object sender, C1.Win.C1Command.ClickEventArgs e)
        {
            commandShowTimesheets_Click(sender, e);
            gridGanttTabs1.Associations.Timesheets.Add();
        }

        private void commandRemoveTimesheet_Click(object sender, C1.Win.C1Command.ClickEventArgs e)
        {
            commandShowTimesheets_Click(sender, e);
            gridGanttTabs1.Associations.Timesheets.Remove();
        }

        private void commandPrintTimesheets_Click(object sender, C1.Win.C1Command.ClickEventArgs e)
        {
            commandShowTimesheets_Click(sender, e);
            gridGanttTabs1.Associations.Timesheets.Print();
        }

        private void commandConfigureTimesheets_Click(object sender, C1.Win.C1Command.ClickEventArgs e)
        {
            commandShowTimesheets_Click(sender, e);
            gridGanttTabs1.Associations.Timesheets.EditConfiguration();
        }

        private void commandAddAssignment_Click(object sender, C1.Win.C1Command.ClickEventArgs e)
        {
            commandShowAssignments_Click(sender, e);
            gridGanttTabs1.Associations.Assignments.Add();
        }

        private void commandRemoveAssignment_Click(object sender, C1.Win.C1Command.ClickEventArgs e)
        {
            commandShowAssignments_Click(sender, e);
            gridGanttTabs1.Associations.Assignments.Remove();
        }

        private void commandPrintAssignments_Click(object sender, ClickEventArgs e)
        {
            commandShowAssignments_Click(sender, e);
            gridGanttTabs1.Associations.Assignments.Print();
        }

        private void commandConfigureAssignments_Click(object sender, C1.Win.C1Command.ClickEventArgs e)
        {
            commandShowAssignments_Click(sender, e);
            gridGanttTabs1.Associations.Assignments.EditConfiguration();
        }

        private void commandAddHyperlink_Click(object sender, C1.Win.C1Command.ClickEventArgs e)
        {
            commandShowHyperlinks_Click(sender, e);
            gridGanttTabs1.Associations.Hyperlinks.Add();
        }

        private void commandEditHyperlink_Click(object sender, C1.Win.C1Command.ClickEventArgs e)
        {
            commandShowHyperlinks_Click(sender, e);
            // Hyperlink and dependency edits open their tab first, like the other association
            // commands, unlike the member, timesheet and assignment edits further down.
            gridGanttTabs1.Associations.Hyperlinks.Edit();
        }

        private void commandRemoveHyperlink_Click(object sender, C1.Win.C1Command.ClickEventArgs e)
        {
            commandShowHyperlinks_Click(sender, e);
            gridGanttTabs1.Associations.Hyperlinks.Remove();
        }

        private void commandPrintHyperlinks_Click(object sender, ClickEventArgs e)
        {
            commandShowHyperlinks_Click(sender, e);
            gridGanttTabs1.Associations.Hyperlinks.Print();
        }

        private void commandConfigureHyperlinks_Click(object sender, C1.Win.C1Command.ClickEventArgs e)
        {
            commandShowHyperlinks_Click(sender, e);
            gridGanttTabs1.Associations.Hyperlinks.EditConfiguration();
        }

        private void commandAddDependency_Click(object sender, C1.Win.C1Command.ClickEventArgs e)
        {
            commandShowDependencies_Click(sender, e);
            gridGanttTabs1.Associations.Dependencies.Add();
        }

        private void commandEditDependency_Click(object sender, C1.Win.C1Command.ClickEventArgs e)
        {
            commandShowDependencies_Click(sender, e);
            gridGanttTabs1.Associations.Dependencies.Edit();
        }

        private void commandRemoveDependency_Click(object sender, C1.Win.C1Command.ClickEventArgs e)
        {
            commandShowDependencies_Click(sender, e);
            gridGanttTabs1.Associations.Dependencies.Remove();
        }

        private void commandPrintDependency_Click(object sender, ClickEventArgs e)
        {
            commandShowDependencies_Click(sender, e);
            gridGanttTabs1.Associations.Dependencies.Print();
        }

        private void commandConfigureDependency_Click(object sender, C1.Win.C1Command.ClickEventArgs e)
        {
            commandShowDependencies_Click(sender, e);
            gridGanttTabs1.Associations.Dependencies.EditConfiguration();
        }

        private void commandShowMembers_Click(object sender, C1.Win.C1Command.ClickEventArgs e)
        {
            // The outer tool is switched to the association tabs before the inner tab is chosen,
            // so the chosen list is visible when the caller's action runs.
            this.gridGanttTabs1.ActiveTool = GridGanttTabs.Tools.Association;
            this.gridGanttTabs1.Associations.ActiveTool = TDINETAssociationTabs.AssociationTabs.Tools.Members;
        }

        private void commandShowTimesheets_Click(object sender, C1.Win.C1Command.ClickEventArgs e)
        {
            this.gridGanttTabs1.ActiveTool = GridGanttTabs.Tools.Association;
            this.gridGanttTabs1.Associations.ActiveTool = TDINETAssociationTabs.AssociationTabs.Tools.Timesheets;
        }

        private void commandShowAssignments_Click(object sender, C1.Win.C1Command.ClickEventArgs e)
        {
            this.gridGanttTabs1.ActiveTool = GridGanttTabs.Tools.Association;
            this.gridGanttTabs1.Associations.ActiveTool = TDINETAssociationTabs.AssociationTabs.Tools.Assignments;
        }

        private void commandShowHyperlinks_Click(object sender, C1.Win.C1Command.ClickEventArgs e)
        {
            this.gridGanttTabs1.ActiveTool = GridGanttTabs.Tools.Association;
            this.gridGanttTabs1.Associations.ActiveTool = TDINETAssociationTabs.AssociationTabs.Tools.Hyperlinks;
        }

        private void commandShowDependencies_Click(object sender, C1.Win.C1Command.ClickEventArgs e)
        {
            this.gridGanttTabs1.ActiveTool = GridGanttTabs.Tools.Association;
            this.gridGanttTabs1.Associations.ActiveTool = TDINETAssociationTabs.AssociationTabs.Tools.Dependencies;
        }

        private void commandAddProject_Click(object sender, C1.Win.C1Command.ClickEventArgs e)
        {
            // Adding, editing and removing projects are all done by the project tree.
            workspacesView1.NewWorkspace();
        }

        private void commandShowProjects_Click(object sender, C1.Win.C1Command.ClickEventArgs e)
        {
        }

        private void commandEditProject_Click(object sender, C1.Win.C1Command.ClickEventArgs e)
        {
            workspacesView1.EditWorkspace();
        }

        private void commandRemoveProject_Click(object sender, C1.Win.C1Command.ClickEventArgs e)
        {
            workspacesView1.RemoveWorkspace();
        }

        private void commandPrintTasks_Click(object sender, C1.Win.C1Command.ClickEventArgs e)
        {
            // Prints the grid tabs whatever view is showing, unlike commandPrint, which follows
            // the checked view.
            gridGanttTabs1.Print();
        }

        private void commandConfigureTasks_Click(object sender, C1.Win.C1Command.ClickEventArgs e)
        {
            gridGanttTabs1.EditConfiguration();
        }

        private void commandMarkTaskComplete_Click(object sender, C1.Win.C1Command.ClickEventArgs e)
        {
            // Each task command goes straight to the grid tabs, whichever view is showing.
            gridGanttTabs1.MarkTaskComplete();
        }

        private void commandMarkTaskUnread_Click(object sender, C1.Win.C1Command.ClickEventArgs e)
        {
            gridGanttTabs1.MarkTaskUnread();
        }

        private void commandMarkTaskRead_Click(object sender, C1.Win.C1Command.ClickEventArgs e)
        {
            gridGanttTabs1.MarkTaskRead();
        }

        private void commandNextUnreadTask_Click(object sender, C1.Win.C1Command.ClickEventArgs e)
        {
            gridGanttTabs1.NextUnreadTask();
        }

        private void commandPrevUnreadTask_Click(object sender, C1.Win.C1Command.ClickEventArgs e)
        {
            gridGanttTabs1.PrevUnreadTask();
        }

        private void commandOutdentTask_Click(object sender, ClickEventArgs e)
        {
            gridGanttTabs1.OutdentTask();
        }

        private void commandIndentTask_Click(object sender, ClickEventArgs e)
        {
            gridGanttTabs1.IndentTask();
        }

        private void commandRemoveTask_Click(object sender, C1.Win.C1Command.ClickEventArgs e)
        {
            gridGanttTabs1.RemoveTask();
        }

        private void commandEditTask_Click(object sender, C1.Win.C1Command.ClickEventArgs e)
        {
            gridGanttTabs1.EditTask();
        }

        private void commandAddTask_Click(object sender, C1.Win.C1Command.ClickEventArgs e)
        {
            gridGanttTabs1.AddTask();
        }

        private void commandEditMember_Click(object sender, C1.Win.C1Command.ClickEventArgs e)
        {
            // Unlike the other association commands, this selects only the inner tab.
            // gridGanttTabs1.ActiveTool is left unchanged.
            gridGanttTabs1.Associations.ActiveTool = TDINETAssociationTabs.AssociationTabs.Tools.Members;
            gridGanttTabs1.Associations.Members.EditMember();
        }

        private void commandEditTimesheet_Click(object sender, C1.Win.C1Command.ClickEventArgs e)
        {
            gridGanttTabs1.Associations.ActiveTool = TDINETAssociationTabs.AssociationTabs.Tools.Timesheets;
            gridGanttTabs1.Associations.Timesheets.EditTimesheet();
        }

        private void commandEditAssignment_Click(object sender, C1.Win.C1Command.ClickEventArgs e)
        {
            gridGanttTabs1.Associations.ActiveTool = TDINETAssociationTabs.AssociationTabs.Tools.Assignments;
            gridGanttTabs1.Associations.Assignments.EditAssignment();
        }

        private void commandAddResource_Click(object sender, C1.Win.C1Command.ClickEventArgs e)
        {
            commandShowMembers_Click(sender, e);
            // Adding a resource goes through the Members tab, like the other member commands.
            gridGanttTabs1.Associations.Members.AddResource();
        }

        private void commandUpdateIntelliGantt_Click(object sender, ClickEventArgs e)
        {
            Logger.EnteringMethod();

            // Starts the setup download through the shell's default handler. Nothing here waits
            // for it or closes the form.
            Process process = Process.Start("http://www.vendor.example/IntelliGanttRichClient/setup.exe");

            Logger.ExitingMethod();
        }

        private void commandExpandMenus_Click(object sender, ClickEventArgs e)
        {
            this.menuCommandMembers.Visible = true;
            this.menuCommandTimesheets.Visible = true;
            this.menuCommandAssignments.Visible = true;
            this.menuCommandHyperlinks.Visible = true;
            this.menuCommandDependencies.Visible = true;
        }

        private void commandCollapseMenus_Click(object sender, ClickEventArgs e)
        {
            this.menuCommandMembers.Visible = false;
            this.menuCommandTimesheets.Visible = false;
            this.menuCommandAssignments.Visible = false;
            this.menuCommandHyperlinks.Visible = false;
            this.menuCommandDependencies.Visible = false;
        }

        private void commandGanttSettings_Click(object sender, C1.Win.C1Command.ClickEventArgs e)
        {
            GanttSettings dialog = new BelteVel.Forms.GanttSettings();
            dialog.ShowDialog((IWin32Window)this);
            dialog.Dispose();
        }

        private void commandReportedToActuals_Click(object sender, ClickEventArgs e)
        {
            Logger.EnteringMethod();

            workspacesView1.ReportedToActuals();

            Logger.ExitingMethod();
        }

        private void commandTaskScheduleToActuals_Click(object sender, ClickEventArgs e)
        {
            Logger.EnteringMethod();

            // Both a current workspace and a current task are required; otherwise nothing happens.
            // Afterwards members, resources and timesheets are refreshed, but not tasks.
            if (this.CurrentWorkspace != null && this.mWorkingContext.CurrentTask != null)
            {
                // Both the project and the task come from the shared context, so the action
                // applies to what the tree and grid have selected.
                ProjectController.TaskScheduleToActuals(this.CurrentWorkspace.Project, this.mWorkingContext.CurrentTask);
                this.mWorkingContext.FireRefreshMembers(this);
                this.mWorkingContext.FireRefreshResources(this);
                this.mWorkingContext.FireRefreshTimesheets(this);
            }

            Logger.ExitingMethod();
        }

        private void commandTaskScheduleToEstimates_Click(object sender, ClickEventArgs e)
        {
            Logger.EnteringMethod();

            if (this.CurrentWorkspace != null && this.mWorkingContext.CurrentTask != null)
            {
                ProjectController.TaskScheduleToEstimates(this.CurrentWorkspace.Project, this.mWorkingContext.CurrentTask);
                this.mWorkingContext.FireRefreshMembers(this);
                this.mWorkingContext.FireRefreshResources(this);
                this.mWorkingContext.FireRefreshTimesheets(this);
            }

            Logger.ExitingMethod();
        }

        private void commandTaskReportedToActuals_Click(object sender, ClickEventArgs e)
        {
            Logger.EnteringMethod();

            if (this.CurrentWorkspace != null && this.mWorkingContext.CurrentTask != null)
            {
                ProjectController.TaskReportedToActuals(this.CurrentWorkspace.Project, this.mWorkingContext.CurrentTask);
                this.mWorkingContext.FireRefreshMembers(this);
                this.mWorkingContext.FireRefreshResources(this);
                this.mWorkingContext.FireRefreshTimesheets(this);
            }

            Logger.ExitingMethod();
        }

        private void commandCalculations_Click(object sender, ClickEventArgs e)
        {
            Logger.EnteringMethod();

            // With no current workspace the command does nothing.
            if (this.CurrentWorkspace != null)
            {
                Calculations dialog = new BelteVel.Forms.Calculations(this.CurrentWorkspace);

                if (dialog.ShowDialog((IWin32Window)this) == DialogResult.OK)
                {
                    // Recalculation runs only when the dialog returns OK. Tasks are refreshed as
                    // well, because ComputeAll works on the whole project.
                    this.CurrentWorkspace.ComputeAll();
                    this.mWorkingContext.FireRefreshTasks(this);
                    this.mWorkingContext.FireRefreshMembers(this);
                    this.mWorkingContext.FireRefreshResources(this);
                    this.mWorkingContext.FireRefreshTimesheets(this);
                }
                dialog.Dispose();
            }

            Logger.ExitingMethod();
        }

        private void commandSettingsSharePoint_Click(object sender, ClickEventArgs e)
        {
            Logger.EnteringMethod();

            // Opens the configuration dialog for the priority and status keys. Its result is not
            // read.
            Configuration dialog = new FenvoVan.Forms.Sharepoint.Configuration(GaldaBex.SharepointConfiguration.PriorityAndStatusKeys);
            dialog.ShowDialog((IWin32Window)this);
            dialog.Dispose();

            Logger.ExitingMethod();
        }

        private void commandMembersOptions_Click(object sender, ClickEventArgs e)
        {
            Logger.EnteringMethod();

            // Shown without an owner window and given the current workspace, which is null when no
            // project is current.
            DesktopResources dialog = new BelteVel.Forms.DesktopResources(this.mWorkingContext.CurrentWorkspace);
            dialog.ShowDialog();
            dialog.Dispose();

            Logger.ExitingMethod();
        }

        /// <summary>
        /// Sends the log to support. The logger is shut down so its file can be zipped, then
        /// restarted, and then the zip is mailed. The restart comes before the mail attempt, so a
        /// mail failure is written to the new log.
        /// </summary>
        private void commandSendLog_Click(object sender, ClickEventArgs e)
        {
            Logger.EnteringMethod();

            // close existing log and create zipped file
            // 
            Logger.Shutdown();
            // For example, a log at app.log is zipped to app.log.zip beside it.
            string logZipPath = Logger.Path + ".zip";
            C1ZipFile zipFile = new C1.C1Zip.C1ZipFile(logZipPath, true);
            zipFile.Entries.Add(Logger.Path);
            zipFile.Close();

            // restart log
            // 
            Logger.Initialize();

            try
            {
                List<string> recipients = new List<string>();
                recipients.Add("intelligantt_feedback@vendor.example");
                string subject = "IntelliGantt Log File";
                string body = "The log file has been zipped and attached. Please describe any issues you are seeing that is (hopefully) captured in this log.<br /><br />Thanks!<br /><br />BrineTix Support";
                Integrator integrator = new Integrator();
                // In the mail, the attachment gets a fixed name that does not depend on the file's
                // name on disk.
                integrator.SendEmail(recipients, subject, body, true, false, true, logZipPath, "IntelliGantt.log.zip");
            }
            catch (Exception ex)
            {
                // Mail failures are logged only. The zip file stays at logZipPath.
                Logger.LogException(ex);
            }

            Logger.ExitingMethod();
        }

        private void commandResourceFilters_Click(object sender, C1.Win.C1Command.ClickEventArgs e)
        {
            Logger.EnteringMethod();

            // Like the members options dialog, it gets the current workspace and is shown without
            // an owner window.
            ResourceFilters dialog = new BelteVel.Forms.ResourceFilters(this.mWorkingContext.CurrentWorkspace);
            dialog.ShowDialog();
            dialog.Dispose();

            Logger.ExitingMethod();
        }

        #endregion

        #region Windows Form Designer generated code

        /// <summary>
        /// Designer-generated. The three contexts assigned here are replaced when the constructor
        /// sets WorkingContext.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Main));
            MinoNor.WorkingContext workingContext1 = new MinoNor.WorkingContext();
            MinoNor.WorkingContext workingContext2 = new MinoNor.WorkingContext();
            MinoNor.WorkingContext workingContext3 = new MinoNor.WorkingContext();
            DorveNex.Workspace workspace161 = new DorveNex.Workspace();
            MelmeVex.ISODateTime isoDateTime1 = new MelmeVex.ISODateTime();
            MelmeVex.ISODateTime isoDateTime2 = new MelmeVex.ISODateTime();
            this.dashboard1 = new VeldeTra.Dashboard();
            this.gridGanttTabs1 = new VeldeTra.GridGanttTabs();
            this.webBrowserTabs1 = new VeldeTra.WebBrowserTabs();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.workspacesView1 = new SolveRex.WorkspacesView();
            this.c1MainMenu1 = new C1.Win.C1Command.C1MainMenu();
            this.c1CommandHolder1 = new C1.Win.C1Command.C1CommandHolder();
            this.menuFileCommand = new C1.Win.C1Command.C1CommandMenu();
            this.c1CommandLink2 = new C1.Win.C1Command.C1CommandLink();
            this.commandOpenInvitation = new C1.Win.C1Command.C1Command();
            this.c1CommandLink11 = new C1.Win.C1Command.C1CommandLink();
            this.commandSaveInvitation = new C1.Win.C1Command.C1Command();
            this.c1CommandLink12 = new C1.Win.C1Command.C1CommandLink();
            this.commandSaveAllWorkspaces = new C1.Win.C1Command.C1Command();
            this.c1CommandLink42 = new C1.Win.C1Command.C1CommandLink();
            this.commandImport = new C1.Win.C1Command.C1Command();
            this.c1CommandLink100 = new C1.Win.C1Command.C1CommandLink();
            this.commandReadDesktop = new C1.Win.C1Command.C1Command();
            this.c1CommandLink43 = new C1.Win.C1Command.C1CommandLink();
            this.commandExport = new C1.Win.C1Command.C1Command();
            this.c1CommandLink101 = new C1.Win.C1Command.C1CommandLink();
            this.commandWriteDesktop = new C1.Win.C1Command.C1Command();
            this.c1CommandLink56 = new C1.Win.C1Command.C1CommandLink();
            this.commandPrint = new C1.Win.C1Command.C1Command();
            this.c1CommandLink15 = new C1.Win.C1Command.C1CommandLink();
            this.commandExit = new C1.Win.C1Command.C1Command();
            this.menuEditCommand = new C1.Win.C1Command.C1CommandMenu();
            this.c1CommandLink4 = new C1.Win.C1Command.C1CommandLink();
            this.commandUndo = new C1.Win.C1Command.C1Command();
            this.c1CommandLink16 = new C1.Win.C1Command.C1CommandLink();
            this.commandCut = new C1.Win.C1Command.C1Command();
            this.c1CommandLink17 = new C1.Win.C1Command.C1CommandLink();
            this.commandCopy = new C1.Win.C1Command.C1Command();
            this.c1CommandLink18 = new C1.Win.C1Command.C1CommandLink();
            this.commandPaste = new C1.Win.C1Command.C1Command();
            this.c1CommandLink19 = new C1.Win.C1Command.C1CommandLink();
            this.commandDelete = new C1.Win.C1Command.C1Command();
            this.menuViewCommand = new C1.Win.C1Command.C1CommandMenu();
            this.c1CommandLink3 = new C1.Win.C1Command.C1CommandLink();
            this.commandViewGridGantt = new C1.Win.C1Command.C1Command();
            this.c1CommandLink20 = new C1.Win.C1Command.C1CommandLink();
            this.commandViewDashboard = new C1.Win.C1Command.C1Command();
            this.c1CommandLink107 = new C1.Win.C1Command.C1CommandLink();
            this.commandViewWebBrowser = new C1.Win.C1Command.C1Command();
            this.c1CommandLink23 = new C1.Win.C1Command.C1CommandLink();
            this.commandViewEstimates = new C1.Win.C1Command.C1Command();
            this.c1CommandLink25 = new C1.Win.C1Command.C1CommandLink();
            this.commandViewActuals = new C1.Win.C1Command.C1Command();
            this.c1CommandLink40 = new C1.Win.C1Command.C1CommandLink();
            this.commandExpandAll = new C1.Win.C1Command.C1Command();
            this.c1CommandLink41 = new C1.Win.C1Command.C1CommandLink();
            this.commandCollapseAll = new C1.Win.C1Command.C1Command();
            this.c1CommandLink46 = new C1.Win.C1Command.C1CommandLink();
            this.commandExpandMenus = new C1.Win.C1Command.C1Command();
            this.c1CommandLink47 = new C1.Win.C1Command.C1CommandLink();
            this.commandCollapseMenus = new C1.Win.C1Command.C1Command();
            this.menuCommandProjects = new C1.Win.C1Command.C1CommandMenu();
            this.c1CommandLink99 = new C1.Win.C1Command.C1CommandLink();
            this.commandShowProjects = new C1.Win.C1Command.C1Command();
            this.c1CommandLink79 = new C1.Win.C1Command.C1CommandLink();
            this.commandAddProject = new C1.Win.C1Command.C1Command();
            this.c1CommandLink81 = new C1.Win.C1Command.C1CommandLink();
            this.commandEditProject = new C1.Win.C1Command.C1Command();
            this.c1CommandLink80 = new C1.Win.C1Command.C1CommandLink();
            this.commandRemoveProject = new C1.Win.C1Command.C1Command();
            this.c1CommandLink1 = new C1.Win.C1Command.C1CommandLink();
            this.commandShare = new C1.Win.C1Command.C1Command();
            this.c1CommandLink49 = new C1.Win.C1Command.C1CommandLink();
            this.commandSynchronize = new C1.Win.C1Command.C1Command();
            this.c1CommandLink51 = new C1.Win.C1Command.C1CommandLink();
            this.commandUnshare = new C1.Win.C1Command.C1Command();
            this.c1CommandLink5 = new C1.Win.C1Command.C1CommandLink();
            this.commandReport = new C1.Win.C1Command.C1Command();
            this.c1CommandLink50 = new C1.Win.C1Command.C1CommandLink();
            this.commandWorkspaceSettings = new C1.Win.C1Command.C1Command();
            this.c1CommandLink106 = new C1.Win.C1Command.C1CommandLink();
            this.commandCalculations = new C1.Win.C1Command.C1Command();
            this.c1CommandLink7 = new C1.Win.C1Command.C1CommandLink();
            this.commandScheduleToEstimates = new C1.Win.C1Command.C1Command();
            this.c1CommandLink45 = new C1.Win.C1Command.C1CommandLink();
            this.commandScheduleToActuals = new C1.Win.C1Command.C1Command();
            this.c1CommandLink102 = new C1.Win.C1Command.C1CommandLink();
            this.commandReportedToActuals = new C1.Win.C1Command.C1Command();
            this.c1CommandLink52 = new C1.Win.C1Command.C1CommandLink();
            this.commandOverwriteLocalWithShared = new C1.Win.C1Command.C1Command();
            this.c1CommandLink53 = new C1.Win.C1Command.C1CommandLink();
            this.commandOverwriteSharedWithLocal = new C1.Win.C1Command.C1Command();
            this.menuHelpCommand = new C1.Win.C1Command.C1CommandMenu();
            this.c1CommandLink54 = new C1.Win.C1Command.C1CommandLink();
            this.commandShowHelp = new C1.Win.C1Command.C1Command();
            this.c1CommandLink24 = new C1.Win.C1Command.C1CommandLink();
            this.commandSendFeedback = new C1.Win.C1Command.C1Command();
            this.c1CommandLink110 = new C1.Win.C1Command.C1CommandLink();
            this.commandSendLog = new C1.Win.C1Command.C1Command();
            this.c1CommandLink9 = new C1.Win.C1Command.C1CommandLink();
            this.commandTopTen = new C1.Win.C1Command.C1Command();
            this.c1CommandLink44 = new C1.Win.C1Command.C1CommandLink();
            this.commandUpdateIntelliGantt = new C1.Win.C1Command.C1Command();
            this.c1CommandLink8 = new C1.Win.C1Command.C1CommandLink();
            this.commandActivate = new C1.Win.C1Command.C1Command();
            this.c1CommandLink55 = new C1.Win.C1Command.C1CommandLink();
            this.commandAbout = new C1.Win.C1Command.C1Command();
            this.commandAutoSynchronize = new C1.Win.C1Command.C1Command();
            this.commandPrintView = new C1.Win.C1Command.C1Command();
            this.commandApplicationMenuSettings = new C1.Win.C1Command.C1Command();
            this.commandProjectMenuSettings = new C1.Win.C1Command.C1Command();
            this.commandMenuCustomize = new C1.Win.C1Command.C1CommandMenu();
            this.commandGridGanttToolbar = new C1.Win.C1Command.C1Command();
            this.commandDashboardToolbar = new C1.Win.C1Command.C1Command();
            this.commandTaskGridColumns = new C1.Win.C1Command.C1Command();
            this.commandUserSettings = new C1.Win.C1Command.C1Command();
            this.commandProxySettings = new C1.Win.C1Command.C1Command();
            this.commandReportIssue = new C1.Win.C1Command.C1Command();
            this.menuSettings = new C1.Win.C1Command.C1CommandMenu();
            this.c1CommandLink13 = new C1.Win.C1Command.C1CommandLink();
            this.c1CommandLink14 = new C1.Win.C1Command.C1CommandLink();
            this.c1CommandLink58 = new C1.Win.C1Command.C1CommandLink();
            this.c1CommandLink59 = new C1.Win.C1Command.C1CommandLink();
            this.c1CommandLink27 = new C1.Win.C1Command.C1CommandLink();
            this.c1CommandLink48 = new C1.Win.C1Command.C1CommandLink();
            this.commandGanttSettings = new C1.Win.C1Command.C1Command();
            this.c1CommandLink108 = new C1.Win.C1Command.C1CommandLink();
            this.commandSettingsSharePoint = new C1.Win.C1Command.C1Command();
            this.menuCommandMembers = new C1.Win.C1Command.C1CommandMenu();
            this.c1CommandLink74 = new C1.Win.C1Command.C1CommandLink();
            this.commandShowMembers = new C1.Win.C1Command.C1Command();
            this.c1CommandLink21 = new C1.Win.C1Command.C1CommandLink();
            this.commandPoolToWorkspace = new C1.Win.C1Command.C1Command();
            this.c1CommandLink34 = new C1.Win.C1Command.C1CommandLink();
            this.commandWorkspaceToPool = new C1.Win.C1Command.C1Command();
            this.c1CommandLink35 = new C1.Win.C1Command.C1CommandLink();
            this.commandAddResource = new C1.Win.C1Command.C1Command();
            this.c1CommandLink111 = new C1.Win.C1Command.C1CommandLink();
            this.menuResourceFiltersCommand = new C1.Win.C1Command.C1Command();
            this.c1CommandLink109 = new C1.Win.C1Command.C1CommandLink();
            this.commandMembersOptions = new C1.Win.C1Command.C1Command();
            this.c1CommandLink97 = new C1.Win.C1Command.C1CommandLink();
            this.commandEditMember = new C1.Win.C1Command.C1Command();
            this.c1CommandLink37 = new C1.Win.C1Command.C1CommandLink();
            this.commandRemoveMember = new C1.Win.C1Command.C1Command();
            this.c1CommandLink36 = new C1.Win.C1Command.C1CommandLink();
            this.commandSendInvitations = new C1.Win.C1Command.C1Command();
            this.c1CommandLink38 = new C1.Win.C1Command.C1CommandLink();
            this.commandMergeResource = new C1.Win.C1Command.C1Command();
            this.c1CommandLink39 = new C1.Win.C1Command.C1CommandLink();
            this.commandPrintMembers = new C1.Win.C1Command.C1Command();
            this.c1CommandLink57 = new C1.Win.C1Command.C1CommandLink();
            this.commandConfigureMembers = new C1.Win.C1Command.C1Command();
            this.menuCommandTimesheets = new C1.Win.C1Command.C1CommandMenu();
            this.c1CommandLink75 = new C1.Win.C1Command.C1CommandLink();
            this.commandShowTimesheets = new C1.Win.C1Command.C1Command();
            this.c1CommandLink22 = new C1.Win.C1Command.C1CommandLink();
            this.commandAddTimesheet = new C1.Win.C1Command.C1Command();
            this.c1CommandLink95 = new C1.Win.C1Command.C1CommandLink();
            this.commandEditTimesheet = new C1.Win.C1Command.C1Command();
            this.c1CommandLink60 = new C1.Win.C1Command.C1CommandLink();
            this.commandRemoveTimesheet = new C1.Win.C1Command.C1Command();
            this.c1CommandLink61 = new C1.Win.C1Command.C1CommandLink();
            this.commandPrintTimesheets = new C1.Win.C1Command.C1Command();
            this.c1CommandLink62 = new C1.Win.C1Command.C1CommandLink();
            this.commandConfigureTimesheets = new C1.Win.C1Command.C1Command();
            this.menuCommandAssignments = new C1.Win.C1Command.C1CommandMenu();
            this.c1CommandLink76 = new C1.Win.C1Command.C1CommandLink();
            this.commandShowAssignments = new C1.Win.C1Command.C1Command();
            this.c1CommandLink64 = new C1.Win.C1Command.C1CommandLink();
            this.commandAddAssignment = new C1.Win.C1Command.C1Command();
            this.c1CommandLink96 = new C1.Win.C1Command.C1CommandLink();
            this.commandEditAssignment = new C1.Win.C1Command.C1Command();
            this.c1CommandLink65 = new C1.Win.C1Command.C1CommandLink();
            this.commandRemoveAssignment = new C1.Win.C1Command.C1Command();
            this.c1CommandLink26 = new C1.Win.C1Command.C1CommandLink();
            this.commandPrintAssignments = new C1.Win.C1Command.C1Command();
            this.c1CommandLink63 = new C1.Win.C1Command.C1CommandLink();
            this.commandConfigureAssignments = new C1.Win.C1Command.C1Command();
            this.menuCommandHyperlinks = new C1.Win.C1Command.C1CommandMenu();
            this.c1CommandLink77 = new C1.Win.C1Command.C1CommandLink();
            this.commandShowHyperlinks = new C1.Win.C1Command.C1Command();
            this.c1CommandLink28 = new C1.Win.C1Command.C1CommandLink();
            this.commandAddHyperlink = new C1.Win.C1Command.C1Command();
            this.c1CommandLink67 = new C1.Win.C1Command.C1CommandLink();
            this.commandEditHyperlink = new C1.Win.C1Command.C1Command();
            this.c1CommandLink66 = new C1.Win.C1Command.C1CommandLink();
            this.commandRemoveHyperlink = new C1.Win.C1Command.C1Command();
            this.c1CommandLink68 = new C1.Win.C1Command.C1CommandLink();
            this.commandPrintHyperlinks = new C1.Win.C1Command.C1Command();
            this.c1CommandLink69 = new C1.Win.C1Command.C1CommandLink();
            this.commandConfigureHyperlinks = new C1.Win.C1Command.C1Command();
            this.menuCommandDependencies = new C1.Win.C1Command.C1CommandMenu();
            this.c1CommandLink78 = new C1.Win.C1Command.C1CommandLink();
            this.commandShowDependencies = new C1.Win.C1Command.C1Command();
            this.c1CommandLink29 = new C1.Win.C1Command.C1CommandLink();
            this.commandAddDependency = new C1.Win.C1Command.C1Command();
            this.c1CommandLink70 = new C1.Win.C1Command.C1CommandLink();
            this.commandEditDependency = new C1.Win.C1Command.C1Command();
            this.c1CommandLink71 = new C1.Win.C1Command.C1CommandLink();
            this.commandRemoveDependency = new C1.Win.C1Command.C1Command();
            this.c1CommandLink72 = new C1.Win.C1Command.C1CommandLink();
            this.commandPrintDependencies = new C1.Win.C1Command.C1Command();
            this.c1CommandLink73 = new C1.Win.C1Command.C1CommandLink();
            this.commandConfigureDependencies = new C1.Win.C1Command.C1Command();
            this.menuCommandTasks = new C1.Win.C1Command.C1CommandMenu();
            this.c1CommandLink98 = new C1.Win.C1Command.C1CommandLink();
            this.commandShowTasks = new C1.Win.C1Command.C1Command();
            this.c1CommandLink83 = new C1.Win.C1Command.C1CommandLink();
            this.commandAddTask = new C1.Win.C1Command.C1Command();
            this.c1CommandLink84 = new C1.Win.C1Command.C1CommandLink();
            this.commandEditTask = new C1.Win.C1Command.C1Command();
            this.c1CommandLink85 = new C1.Win.C1Command.C1CommandLink();
            this.commandRemoveTask = new C1.Win.C1Command.C1Command();
            this.c1CommandLink89 = new C1.Win.C1Command.C1CommandLink();
            this.commandIndentTask = new C1.Win.C1Command.C1Command();
            this.c1CommandLink88 = new C1.Win.C1Command.C1CommandLink();
            this.commandOutdentTask = new C1.Win.C1Command.C1Command();
            this.c1CommandLink91 = new C1.Win.C1Command.C1CommandLink();
            this.commandPrevUnreadTask = new C1.Win.C1Command.C1Command();
            this.c1CommandLink92 = new C1.Win.C1Command.C1CommandLink();
            this.commandNextUnreadTask = new C1.Win.C1Command.C1Command();
            this.c1CommandLink93 = new C1.Win.C1Command.C1CommandLink();
            this.commandMarkTaskRead = new C1.Win.C1Command.C1Command();
            this.c1CommandLink94 = new C1.Win.C1Command.C1CommandLink();
            this.commandMarkTaskUnread = new C1.Win.C1Command.C1Command();
            this.c1CommandLink90 = new C1.Win.C1Command.C1CommandLink();
            this.commandMarkTaskComplete = new C1.Win.C1Command.C1Command();
            this.c1CommandLink103 = new C1.Win.C1Command.C1CommandLink();
            this.commandTaskScheduleToEstimates = new C1.Win.C1Command.C1Command();
            this.c1CommandLink104 = new C1.Win.C1Command.C1CommandLink();
            this.commandTaskScheduleToActuals = new C1.Win.C1Command.C1Command();
            this.c1CommandLink105 = new C1.Win.C1Command.C1CommandLink();
            this.commandTaskReportedToActuals = new C1.Win.C1Command.C1Command();
            this.c1CommandLink86 = new C1.Win.C1Command.C1CommandLink();
            this.commandPrintTasks = new C1.Win.C1Command.C1Command();
            this.c1CommandLink87 = new C1.Win.C1Command.C1CommandLink();
            this.commandConfigureTasks = new C1.Win.C1Command.C1Command();
            this.menuFileLink = new C1.Win.C1Command.C1CommandLink();
            this.menuEditLink = new C1.Win.C1Command.C1CommandLink();
            this.menuViewLink = new C1.Win.C1Command.C1CommandLink();
            this.menuToolsLink = new C1.Win.C1Command.C1CommandLink();
            this.c1CommandLink82 = new C1.Win.C1Command.C1CommandLink();
            this.c1CommandLink10 = new C1.Win.C1Command.C1CommandLink();
            this.c1CommandLink30 = new C1.Win.C1Command.C1CommandLink();
            this.c1CommandLink31 = new C1.Win.C1Command.C1CommandLink();
            this.c1CommandLink32 = new C1.Win.C1Command.C1CommandLink();
            this.c1CommandLink33 = new C1.Win.C1Command.C1CommandLink();
            this.c1CommandLink6 = new C1.Win.C1Command.C1CommandLink();
            this.menuHelpLink = new C1.Win.C1Command.C1CommandLink();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.c1CommandHolder1)).BeginInit();
            this.SuspendLayout();
            // 
            // dashboard1
            // 
            this.dashboard1.CurrentResourceFilterIDs = ((System.Collections.Generic.List<string>)(resources.GetObject("dashboard1.CurrentResourceFilterIDs")));
            this.dashboard1.CurrentTaskFilter = GaldaBex.ProjectConfiguration.TaskFilters.AllTasks;
            this.dashboard1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dashboard1.Font = new System.Drawing.Font("Corbel", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dashboard1.Location = new System.Drawing.Point(0, 0);
            this.dashboard1.Name = "dashboard1";
            this.dashboard1.ReadOnly = false;
            this.dashboard1.Size = new System.Drawing.Size(728, 705);
            this.dashboard1.TabIndex = 0;
            workingContext1.CurrentLink = null;
            workingContext1.CurrentMember = null;
            workingContext1.CurrentPeopleFolder = null;
            workingContext1.CurrentPeopleLeaf = null;
            workingContext1.CurrentResource = null;
            workingContext1.CurrentTask = null;
            workingContext1.CurrentTemplateFolder = null;
            workingContext1.CurrentTemplateLeaf = null;
            workingContext1.CurrentWorkspace = null;
            workingContext1.CurrentWorkspaceFolder = null;
            workingContext1.CurrentWorkspaceLeaf = null;
            workingContext1.Enabled = false;
            workingContext1.LastBrowsedUri = null;
            this.dashboard1.WorkingContext = workingContext1;
            // 
            // gridGanttTabs1
            // 
            this.gridGanttTabs1.ActiveTool = VeldeTra.GridGanttTabs.Tools.GridGantt;
            this.gridGanttTabs1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridGanttTabs1.Font = new System.Drawing.Font("Corbel", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gridGanttTabs1.Location = new System.Drawing.Point(0, 0);
            this.gridGanttTabs1.Name = "gridGanttTabs1";
            this.gridGanttTabs1.Size = new System.Drawing.Size(846, 759);
            this.gridGanttTabs1.TabIndex = 0;
            this.gridGanttTabs1.ViewActuals = false;
            this.gridGanttTabs1.ViewEstimates = false;
            this.gridGanttTabs1.ViewSchedule = true;
            workingContext2.CurrentLink = null;
            workingContext2.CurrentMember = null;
            workingContext2.CurrentPeopleFolder = null;
            workingContext2.CurrentPeopleLeaf = null;
            workingContext2.CurrentResource = null;
            workingContext2.CurrentTask = null;
            workingContext2.CurrentTemplateFolder = null;
            workingContext2.CurrentTemplateLeaf = null;
            workingContext2.CurrentWorkspace = null;
            workingContext2.CurrentWorkspaceFolder = null;
            workingContext2.CurrentWorkspaceLeaf = null;
            workingContext2.Enabled = false;
            workingContext2.LastBrowsedUri = null;
            this.gridGanttTabs1.WorkingContext = workingContext2;
            this.gridGanttTabs1.Load += new System.EventHandler(this.gridGanttTabs1_Load);
            // 
            // webBrowserTabs1
            // 
            this.webBrowserTabs1.ActiveTool = VeldeTra.WebBrowserTabs.Tools.WebBrowser;
            this.webBrowserTabs1.BackColor = System.Drawing.Color.White;
            this.webBrowserTabs1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.webBrowserTabs1.Font = new System.Drawing.Font("Corbel", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.webBrowserTabs1.Location = new System.Drawing.Point(0, 0);
            this.webBrowserTabs1.Name = "webBrowserTabs1";
            this.webBrowserTabs1.Size = new System.Drawing.Size(728, 705);
            this.webBrowserTabs1.TabIndex = 0;
            this.webBrowserTabs1.URI = new System.Uri("about:blank", System.UriKind.Absolute);
            this.webBrowserTabs1.Visible = false;
            this.webBrowserTabs1.WorkingContext = null;
            // 
            // splitContainer1
            // 
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.Location = new System.Drawing.Point(0, 26);
            this.splitContainer1.Name = "splitContainer1";
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.Controls.Add(this.workspacesView1);
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this.gridGanttTabs1);
            this.splitContainer1.Size = new System.Drawing.Size(1171, 759);
            this.splitContainer1.SplitterDistance = 320;
            this.splitContainer1.SplitterWidth = 5;
            this.splitContainer1.TabIndex = 2;
            // 
            // workspacesView1
            // 
            this.workspacesView1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.workspacesView1.Font = new System.Drawing.Font("Corbel", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.workspacesView1.Location = new System.Drawing.Point(0, 0);
            this.workspacesView1.Name = "workspacesView1";
            this.workspacesView1.SelectedWorkspace = null;
            this.workspacesView1.Size = new System.Drawing.Size(320, 759);
            this.workspacesView1.TabIndex = 1;
            workingContext3.CurrentLink = null;
            workingContext3.CurrentMember = null;
            workingContext3.CurrentPeopleFolder = null;
            workingContext3.CurrentPeopleLeaf = null;
            workingContext3.CurrentResource = null;
            workingContext3.CurrentTask = null;
            workingContext3.CurrentTemplateFolder = null;
            workingContext3.CurrentTemplateLeaf = null;
            workspace161.AddMembersAsResources = true;
            workspace161.AddNewTasks = true;
            workspace161.CultureInfo = new System.Globalization.CultureInfo("en-GB");
            workspace161.CurrentMSPBaseline = "Baseline";
            workspace161.DesktopID = "";
            workspace161.DesktopResourceFilterContains = ((System.Collections.Generic.List<string>)(resources.GetObject("workspace161.DesktopResourceFilterContains")));
            workspace161.DesktopResourceFilterEndsWith = ((System.Collections.Generic.List<string>)(resources.GetObject("workspace161.DesktopResourceFilterEndsWith")));
            workspace161.DesktopResourceFilterIDs = ((System.Collections.Generic.List<string>)(resources.GetObject("workspace161.DesktopResourceFilterIDs")));
            workspace161.DesktopResourceFilterStartsWith = ((System.Collections.Generic.List<string>)(resources.GetObject("workspace161.DesktopResourceFilterStartsWith")));
            workspace161.DesktopScopeID = "";
            workspace161.DesktopTaskFilter = GaldaBex.ProjectConfiguration.TaskFilters.Incomplete;
            workspace161.DesktopType = IxlaRen.DesktopTypes.None;
            workspace161.DesktopURL = "";
            workspace161.DisplayName = "Test 1";
            workspace161.EnableIntelliGanttSharing = false;
            workspace161.EnforceMemberAssignments = false;
            workspace161.EstimatedDurationMinusActualDuration = true;
            workspace161.EstimatedWorkMinusActualWork = true;
            workspace161.GuestFieldSwitches = resources.GetString("workspace161.GuestFieldSwitches");
            workspace161.ID = "31d8010e-59d3-4153-9487-c152f551dd6c";
            workspace161.IDMapping = null;
            workspace161.IncludeAssignmentCosts = false;
            workspace161.IncludeResourceCosts = false;
            workspace161.IncludeTaskCosts = false;
            workspace161.IsRead = true;
            workspace161.IsRecovering = false;
            workspace161.IsSynchronizing = false;
            workspace161.ManagerFieldSwitches = resources.GetString("workspace161.ManagerFieldSwitches");
            workspace161.MemberFieldSwitches = resources.GetString("workspace161.MemberFieldSwitches");
            workspace161.ModifyResourceEmail = true;
            workspace161.ModifyResourceGroup = true;
            workspace161.ModifyResourceHyperlink = true;
            workspace161.ModifyResourceLastCommaFirst = true;
            workspace161.Notes = "";
            workspace161.RefreshWhenOnUIThread = false;
            workspace161.ReportID = "";
            workspace161.ReportItemID = "";
            workspace161.ReportType = IxlaRen.ReportTypes.None;
            workspace161.ReportURL = "";
            workspace161.ServerAutoTimezone = true;
            workspace161.ServerID = "3191308";
            workspace161.ServerInMyTimezone = true;
            workspace161.ServerListViewName = "allitems";
            workspace161.ServerResourceFilterIDs = ((System.Collections.Generic.List<string>)(resources.GetObject("workspace161.ServerResourceFilterIDs")));
            workspace161.ServerScopeID = "";
            workspace161.ServerTaskFilter = GaldaBex.ProjectConfiguration.TaskFilters.AllTasks;
            workspace161.ServerTimeBoxActive = false;
            isoDateTime1.IsValid = true;
            isoDateTime1.UTCHours = 0;
            isoDateTime1.UTCMinutes = 0;
            workspace161.ServerTimeBoxAfter = isoDateTime1;
            isoDateTime2.IsValid = true;
            isoDateTime2.UTCHours = 0;
            isoDateTime2.UTCMinutes = 0;
            workspace161.ServerTimeBoxBefore = isoDateTime2;
            workspace161.ServerTimezone = 0;
            workspace161.ServerType = IxlaRen.ServerTypes.Basecamp;
            workspace161.ServerURL = "http://team.basecamp.example/";
            workspace161.SmartMilestones = false;
            workspace161.SourceType = IxlaRen.SourceTypes.Server;
            workspace161.TodoItemDateFormatting = GaldaBex.BasecampConfiguration.DateTimeFormatting.Hide;
            workspace161.TodoListDateFormatting = GaldaBex.BasecampConfiguration.DateTimeFormatting.Hide;
            workspace161.UpdateMemberAndResourceDisplayNames = true;
            workspace161.UpdateMSPActuals = false;
            workspace161.UpdateMSPEstimates = false;
            workspace161.UpdateMSPPercentComplete = true;
            workspace161.UserID = "user@vendor.example";
            workingContext3.CurrentWorkspace = workspace161;
            workingContext3.CurrentWorkspaceFolder = null;
            workingContext3.CurrentWorkspaceLeaf = null;
            workingContext3.Enabled = false;
            workingContext3.LastBrowsedUri = null;
            this.workspacesView1.WorkingContext = workingContext3;
            // 
            // c1MainMenu1
            // 
            this.c1MainMenu1.AccessibleName = "Menu Bar";
            this.c1MainMenu1.CommandHolder = this.c1CommandHolder1;
            this.c1MainMenu1.CommandLinks.AddRange(new C1.Win.C1Command.C1CommandLink[] {
            this.menuFileLink,
            this.menuEditLink,
            this.menuViewLink,
            this.menuToolsLink,
            this.c1CommandLink82,
            this.c1CommandLink10,
            this.c1CommandLink30,
            this.c1CommandLink31,
            this.c1CommandLink32,
            this.c1CommandLink33,
            this.c1CommandLink6,
            this.menuHelpLink});
            this.c1MainMenu1.Dock = System.Windows.Forms.DockStyle.Top;
            this.c1MainMenu1.Font = new System.Drawing.Font("Corbel", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.c1MainMenu1.Location = new System.Drawing.Point(0, 0);
            this.c1MainMenu1.Name = "c1MainMenu1";
            this.c1MainMenu1.Size = new System.Drawing.Size(1171, 26);
            this.c1MainMenu1.VisualStyle = C1.Win.C1Command.VisualStyle.Office2007Blue;
            this.c1MainMenu1.VisualStyleBase = C1.Win.C1Command.VisualStyle.Office2007Blue;
            // 
            // c1CommandHolder1
            // 
            this.c1CommandHolder1.Animation = C1.Win.C1Command.C1AnimationEnum.System;
            this.c1CommandHolder1.Commands.Add(this.menuFileCommand);
            this.c1CommandHolder1.Commands.Add(this.menuEditCommand);
            this.c1CommandHolder1.Commands.Add(this.menuViewCommand);
            this.c1CommandHolder1.Commands.Add(this.menuCommandProjects);
            this.c1CommandHolder1.Commands.Add(this.menuHelpCommand);
            this.c1CommandHolder1.Commands.Add(this.commandOpenInvitation);
            this.c1CommandHolder1.Commands.Add(this.commandSaveInvitation);
            this.c1CommandHolder1.Commands.Add(this.commandSaveAllWorkspaces);
            this.c1CommandHolder1.Commands.Add(this.commandExit);
            this.c1CommandHolder1.Commands.Add(this.commandUndo);
            this.c1CommandHolder1.Commands.Add(this.commandCut);
            this.c1CommandHolder1.Commands.Add(this.commandCopy);
            this.c1CommandHolder1.Commands.Add(this.commandPaste);
            this.c1CommandHolder1.Commands.Add(this.commandDelete);
            this.c1CommandHolder1.Commands.Add(this.commandViewGridGantt);
            this.c1CommandHolder1.Commands.Add(this.commandViewDashboard);
            this.c1CommandHolder1.Commands.Add(this.commandExpandAll);
            this.c1CommandHolder1.Commands.Add(this.commandCollapseAll);
            this.c1CommandHolder1.Commands.Add(this.commandImport);
            this.c1CommandHolder1.Commands.Add(this.commandExport);
            this.c1CommandHolder1.Commands.Add(this.commandAutoSynchronize);
            this.c1CommandHolder1.Commands.Add(this.commandSynchronize);
            this.c1CommandHolder1.Commands.Add(this.commandWorkspaceSettings);
            this.c1CommandHolder1.Commands.Add(this.commandUnshare);
            this.c1CommandHolder1.Commands.Add(this.commandOverwriteLocalWithShared);
            this.c1CommandHolder1.Commands.Add(this.commandOverwriteSharedWithLocal);
            this.c1CommandHolder1.Commands.Add(this.commandShowHelp);
            this.c1CommandHolder1.Commands.Add(this.commandAbout);
            this.c1CommandHolder1.Commands.Add(this.commandPrint);
            this.c1CommandHolder1.Commands.Add(this.commandPrintView);
            this.c1CommandHolder1.Commands.Add(this.commandApplicationMenuSettings);
            this.c1CommandHolder1.Commands.Add(this.commandProjectMenuSettings);
            this.c1CommandHolder1.Commands.Add(this.commandMenuCustomize);
            this.c1CommandHolder1.Commands.Add(this.commandGridGanttToolbar);
            this.c1CommandHolder1.Commands.Add(this.commandDashboardToolbar);
            this.c1CommandHolder1.Commands.Add(this.commandTaskGridColumns);
            this.c1CommandHolder1.Commands.Add(this.commandUserSettings);
            this.c1CommandHolder1.Commands.Add(this.commandProxySettings);
            this.c1CommandHolder1.Commands.Add(this.commandViewEstimates);
            this.c1CommandHolder1.Commands.Add(this.commandViewActuals);
            this.c1CommandHolder1.Commands.Add(this.commandActivate);
            this.c1CommandHolder1.Commands.Add(this.commandSendFeedback);
            this.c1CommandHolder1.Commands.Add(this.commandReportIssue);
            this.c1CommandHolder1.Commands.Add(this.commandShare);
            this.c1CommandHolder1.Commands.Add(this.commandReport);
            this.c1CommandHolder1.Commands.Add(this.menuSettings);
            this.c1CommandHolder1.Commands.Add(this.commandScheduleToEstimates);
            this.c1CommandHolder1.Commands.Add(this.commandTopTen);
            this.c1CommandHolder1.Commands.Add(this.menuCommandMembers);
            this.c1CommandHolder1.Commands.Add(this.menuCommandTimesheets);
            this.c1CommandHolder1.Commands.Add(this.menuCommandAssignments);
            this.c1CommandHolder1.Commands.Add(this.menuCommandHyperlinks);
            this.c1CommandHolder1.Commands.Add(this.menuCommandDependencies);
            this.c1CommandHolder1.Commands.Add(this.commandPoolToWorkspace);
            this.c1CommandHolder1.Commands.Add(this.commandWorkspaceToPool);
            this.c1CommandHolder1.Commands.Add(this.commandAddResource);
            this.c1CommandHolder1.Commands.Add(this.commandSendInvitations);
            this.c1CommandHolder1.Commands.Add(this.commandRemoveMember);
            this.c1CommandHolder1.Commands.Add(this.commandMergeResource);
            this.c1CommandHolder1.Commands.Add(this.commandPrintMembers);
            this.c1CommandHolder1.Commands.Add(this.commandConfigureMembers);
            this.c1CommandHolder1.Commands.Add(this.commandAddTimesheet);
            this.c1CommandHolder1.Commands.Add(this.commandRemoveTimesheet);
            this.c1CommandHolder1.Commands.Add(this.commandPrintTimesheets);
            this.c1CommandHolder1.Commands.Add(this.commandConfigureTimesheets);
            this.c1CommandHolder1.Commands.Add(this.commandPrintAssignments);
            this.c1CommandHolder1.Commands.Add(this.commandConfigureAssignments);
            this.c1CommandHolder1.Commands.Add(this.commandAddAssignment);
            this.c1CommandHolder1.Commands.Add(this.commandRemoveAssignment);
            this.c1CommandHolder1.Commands.Add(this.commandAddHyperlink);
            this.c1CommandHolder1.Commands.Add(this.commandRemoveHyperlink);
            this.c1CommandHolder1.Commands.Add(this.commandEditHyperlink);
            this.c1CommandHolder1.Commands.Add(this.commandPrintHyperlinks);
            this.c1CommandHolder1.Commands.Add(this.commandConfigureHyperlinks);
            this.c1CommandHolder1.Commands.Add(this.commandAddDependency);
            this.c1CommandHolder1.Commands.Add(this.commandEditDependency);
            this.c1CommandHolder1.Commands.Add(this.commandRemoveDependency);
            this.c1CommandHolder1.Commands.Add(this.commandPrintDependencies);
            this.c1CommandHolder1.Commands.Add(this.commandConfigureDependencies);
            this.c1CommandHolder1.Commands.Add(this.commandShowMembers);
            this.c1CommandHolder1.Commands.Add(this.commandShowTimesheets);
            this.c1CommandHolder1.Commands.Add(this.commandShowAssignments);
            this.c1CommandHolder1.Commands.Add(this.commandShowHyperlinks);
            this.c1CommandHolder1.Commands.Add(this.commandShowDependencies);
            this.c1CommandHolder1.Commands.Add(this.commandAddProject);
            this.c1CommandHolder1.Commands.Add(this.commandRemoveProject);
            this.c1CommandHolder1.Commands.Add(this.commandEditProject);
            this.c1CommandHolder1.Commands.Add(this.menuCommandTasks);
            this.c1CommandHolder1.Commands.Add(this.commandAddTask);
            this.c1CommandHolder1.Commands.Add(this.commandEditTask);
            this.c1CommandHolder1.Commands.Add(this.commandRemoveTask);
            this.c1CommandHolder1.Commands.Add(this.commandPrintTasks);
            this.c1CommandHolder1.Commands.Add(this.commandConfigureTasks);
            this.c1CommandHolder1.Commands.Add(this.commandOutdentTask);
            this.c1CommandHolder1.Commands.Add(this.commandIndentTask);
            this.c1CommandHolder1.Commands.Add(this.commandMarkTaskComplete);
            this.c1CommandHolder1.Commands.Add(this.commandPrevUnreadTask);
            this.c1CommandHolder1.Commands.Add(this.commandNextUnreadTask);
            this.c1CommandHolder1.Commands.Add(this.commandMarkTaskRead);
            this.c1CommandHolder1.Commands.Add(this.commandMarkTaskUnread);
            this.c1CommandHolder1.Commands.Add(this.commandEditTimesheet);
            this.c1CommandHolder1.Commands.Add(this.commandEditAssignment);
            this.c1CommandHolder1.Commands.Add(this.commandEditMember);
            this.c1CommandHolder1.Commands.Add(this.commandShowTasks);
            this.c1CommandHolder1.Commands.Add(this.commandShowProjects);
            this.c1CommandHolder1.Commands.Add(this.commandUpdateIntelliGantt);
            this.c1CommandHolder1.Commands.Add(this.commandScheduleToActuals);
            this.c1CommandHolder1.Commands.Add(this.commandExpandMenus);
            this.c1CommandHolder1.Commands.Add(this.commandCollapseMenus);
            this.c1CommandHolder1.Commands.Add(this.commandGanttSettings);
            this.c1CommandHolder1.Commands.Add(this.commandReadDesktop);
            this.c1CommandHolder1.Commands.Add(this.commandWriteDesktop);
            this.c1CommandHolder1.Commands.Add(this.commandReportedToActuals);
            this.c1CommandHolder1.Commands.Add(this.commandTaskScheduleToEstimates);
            this.c1CommandHolder1.Commands.Add(this.commandTaskScheduleToActuals);
            this.c1CommandHolder1.Commands.Add(this.commandTaskReportedToActuals);
            this.c1CommandHolder1.Commands.Add(this.commandCalculations);
            this.c1CommandHolder1.Commands.Add(this.commandViewWebBrowser);
            this.c1CommandHolder1.Commands.Add(this.commandSettingsSharePoint);
            this.c1CommandHolder1.Commands.Add(this.commandMembersOptions);
            this.c1CommandHolder1.Commands.Add(this.commandSendLog);
            this.c1CommandHolder1.Commands.Add(this.menuResourceFiltersCommand);
            this.c1CommandHolder1.Owner = this;
            this.c1CommandHolder1.VisualStyle = C1.Win.C1Command.VisualStyle.Office2007Blue;
            // 
            // menuFileCommand
            // 
            this.menuFileCommand.CommandLinks.AddRange(new C1.Win.C1Command.C1CommandLink[] {
            this.c1CommandLink2,
            this.c1CommandLink11,
            this.c1CommandLink12,
            this.c1CommandLink42,
            this.c1CommandLink100,
            this.c1CommandLink43,
            this.c1CommandLink101,
            this.c1CommandLink56,
            this.c1CommandLink15});
            this.menuFileCommand.Font = new System.Drawing.Font("Corbel", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.menuFileCommand.HideNonRecentLinks = false;
            this.menuFileCommand.Name = "menuFileCommand";
            this.menuFileCommand.Text = "&File";
            this.menuFileCommand.VisualStyle = C1.Win.C1Command.VisualStyle.Office2007Blue;
            this.menuFileCommand.VisualStyleBase = C1.Win.C1Command.VisualStyle.Office2007Blue;
            // 
            // c1CommandLink2
            // 
            this.c1CommandLink2.Command = this.commandOpenInvitation;
            // 
            // commandOpenInvitation
            // 
            this.commandOpenInvitation.Name = "commandOpenInvitation";
            this.commandOpenInvitation.Shortcut = System.Windows.Forms.Shortcut.CtrlI;
            this.commandOpenInvitation.Text = "Open &Invitation";
            this.commandOpenInvitation.Click += new C1.Win.C1Command.ClickEventHandler(this.commandOpenInvitation_Click);
            // 
            // c1CommandLink11
            // 
            this.c1CommandLink11.Command = this.commandSaveInvitation;
            this.c1CommandLink11.SortOrder = 1;
            // 
            // commandSaveInvitation
            // 
            this.commandSaveInvitation.Name = "commandSaveInvitation";
            this.commandSaveInvitation.Shortcut = System.Windows.Forms.Shortcut.CtrlS;
            this.commandSaveInvitation.Text = "&Save Invitation...";
            this.commandSaveInvitation.Click += new C1.Win.C1Command.ClickEventHandler(this.commandSaveInvitation_Click);
            // 
            // c1CommandLink12
            // 
            this.c1CommandLink12.Command = this.commandSaveAllWorkspaces;
            this.c1CommandLink12.SortOrder = 2;
            // 
            // commandSaveAllWorkspaces
            // 
            this.commandSaveAllWorkspaces.Name = "commandSaveAllWorkspaces";
            this.commandSaveAllWorkspaces.Text = "Save &All Workspaces";
            this.commandSaveAllWorkspaces.Click += new C1.Win.C1Command.ClickEventHandler(this.commandSaveAllWorkspaces_Click);
            // 
            // c1CommandLink42
            // 
            this.c1CommandLink42.Command = this.commandImport;
            this.c1CommandLink42.Delimiter = true;
            this.c1CommandLink42.SortOrder = 3;
            // 
            // commandImport
            // 
            this.commandImport.Name = "commandImport";
            this.commandImport.Text = "Import";
            this.commandImport.Click += new C1.Win.C1Command.ClickEventHandler(this.commandImport_Click);
            // 
            // c1CommandLink100
            // 
            this.c1CommandLink100.Command = this.commandReadDesktop;
            this.c1CommandLink100.SortOrder = 4;
            // 
            // commandReadDesktop
            // 
            this.commandReadDesktop.Name = "commandReadDesktop";
            this.commandReadDesktop.Text = "Read";
            this.commandReadDesktop.Click += new C1.Win.C1Command.ClickEventHandler(this.commandReadDesktop_Click);
            // 
            // c1CommandLink43
            // 
            this.c1CommandLink43.Command = this.commandExport;
            this.c1CommandLink43.SortOrder = 5;
            // 
            // commandExport
            // 
            this.commandExport.Name = "commandExport";
            this.commandExport.Text = "Export";
            this.commandExport.Click += new C1.Win.C1Command.ClickEventHandler(this.commandExport_Click);
            // 
            // c1CommandLink101
            // 
            this.c1CommandLink101.Command = this.commandWriteDesktop;
            this.c1CommandLink101.SortOrder = 6;
            // 
            // commandWriteDesktop
            // 
            this.commandWriteDesktop.Name = "commandWriteDesktop";
            this.commandWriteDesktop.Text = "Write";
            this.commandWriteDesktop.Click += new C1.Win.C1Command.ClickEventHandler(this.commandWriteDesktop_Click);
            // 
            // c1CommandLink56
            // 
            this.c1CommandLink56.Command = this.commandPrint;
            this.c1CommandLink56.Delimiter = true;
            this.c1CommandLink56.SortOrder = 7;
            // 
            // commandPrint
            // 
            this.commandPrint.Image = ((System.Drawing.Image)(resources.GetObject("commandPrint.Image")));
            this.commandPrint.Name = "commandPrint";
            this.commandPrint.Text = "&Print...";
            this.commandPrint.Click += new C1.Win.C1Command.ClickEventHandler(this.commandPrint_Click);
            // 
            // c1CommandLink15
            // 
            this.c1CommandLink15.Command = this.commandExit;
            this.c1CommandLink15.Delimiter = true;
            this.c1CommandLink15.SortOrder = 8;
            // 
            // commandExit
            // 
            this.commandExit.Name = "commandExit";
            this.commandExit.Text = "E&xit";
            this.commandExit.Click += new C1.Win.C1Command.ClickEventHandler(this.commandExit_Click);
            // 
            // menuEditCommand
            // 
            this.menuEditCommand.CommandLinks.AddRange(new C1.Win.C1Command.C1CommandLink[] {
            this.c1CommandLink4,
            this.c1CommandLink16,
            this.c1CommandLink17,
            this.c1CommandLink18,
            this.c1CommandLink19});
            this.menuEditCommand.Font = new System.Drawing.Font("Corbel", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.menuEditCommand.HideNonRecentLinks = false;
            this.menuEditCommand.Name = "menuEditCommand";
            this.menuEditCommand.Text = "&Edit";
            this.menuEditCommand.VisualStyle = C1.Win.C1Command.VisualStyle.Office2007Blue;
            this.menuEditCommand.VisualStyleBase = C1.Win.C1Command.VisualStyle.Office2007Blue;
            // 
            // c1CommandLink4
            // 
            this.c1CommandLink4.Command = this.commandUndo;
            // 
            // commandUndo
            // 
            this.commandUndo.Image = ((System.Drawing.Image)(resources.GetObject("commandUndo.Image")));
            this.commandUndo.Name = "commandUndo";
            this.commandUndo.Shortcut = System.Windows.Forms.Shortcut.CtrlZ;
            this.commandUndo.Text = "&Undo";
            this.commandUndo.Click += new C1.Win.C1Command.ClickEventHandler(this.commandUndo_Click);
            // 
            // c1CommandLink16
            // 
            this.c1CommandLink16.Command = this.commandCut;
            this.c1CommandLink16.Delimiter = true;
            this.c1CommandLink16.SortOrder = 1;
            // 
            // commandCut
            // 
            this.commandCut.Image = ((System.Drawing.Image)(resources.GetObject("commandCut.Image")));
            this.commandCut.Name = "commandCut";
            this.commandCut.Text = "Cu&t";
            this.commandCut.Click += new C1.Win.C1Command.ClickEventHandler(this.commandCut_Click);
            // 
            // c1CommandLink17
            // 
            this.c1CommandLink17.Command = this.commandCopy;
            this.c1CommandLink17.SortOrder = 2;
            // 
            // commandCopy
            // 
            this.commandCopy.Image = ((System.Drawing.Image)(resources.GetObject("commandCopy.Image")));
            this.commandCopy.Name = "commandCopy";
            this.commandCopy.Text = "&Copy";
            this.commandCopy.Click += new C1.Win.C1Command.ClickEventHandler(this.commandCopy_Click);
            // 
            // c1CommandLink18
            // 
            this.c1CommandLink18.Command = this.commandPaste;
            this.c1CommandLink18.SortOrder = 3;
            // 
            // commandPaste
            // 
            this.commandPaste.Image = ((System.Drawing.Image)(resources.GetObject("commandPaste.Image")));
            this.commandPaste.Name = "commandPaste";
            this.commandPaste.Text = "&Paste";
            this.commandPaste.Click += new C1.Win.C1Command.ClickEventHandler(this.commandPaste_Click);
            // 
            // c1CommandLink19
            // 
            this.c1CommandLink19.Command = this.commandDelete;
            this.c1CommandLink19.Delimiter = true;
            this.c1CommandLink19.SortOrder = 4;
            // 
            // commandDelete
            // 
            this.commandDelete.Image = ((System.Drawing.Image)(resources.GetObject("commandDelete.Image")));
            this.commandDelete.Name = "commandDelete";
            this.commandDelete.Text = "&Delete";
            this.commandDelete.Click += new C1.Win.C1Command.ClickEventHandler(this.commandDelete_Click);
            // 
            // menuViewCommand
            // 
            this.menuViewCommand.CommandLinks.AddRange(new C1.Win.C1Command.C1CommandLink[] {
            this.c1CommandLink3,
            this.c1CommandLink20,
            this.c1CommandLink107,
            this.c1CommandLink23,
            this.c1CommandLink25,
            this.c1CommandLink40,
            this.c1CommandLink41,
            this.c1CommandLink46,
            this.c1CommandLink47});
            this.menuViewCommand.Font = new System.Drawing.Font("Corbel", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.menuViewCommand.HideNonRecentLinks = false;
            this.menuViewCommand.Name = "menuViewCommand";
            this.menuViewCommand.Text = "&View";
            this.menuViewCommand.VisualStyle = C1.Win.C1Command.VisualStyle.Office2007Blue;
            this.menuViewCommand.VisualStyleBase = C1.Win.C1Command.VisualStyle.Office2007Blue;
            // 
            // c1CommandLink3
            // 
            this.c1CommandLink3.Command = this.commandViewGridGantt;
            // 
            // commandViewGridGantt
            // 
            this.commandViewGridGantt.Checked = true;
            this.commandViewGridGantt.Name = "commandViewGridGantt";
            this.commandViewGridGantt.Shortcut = System.Windows.Forms.Shortcut.F3;
            this.commandViewGridGantt.Text = "Grid && Gantt";
            this.commandViewGridGantt.Click += new C1.Win.C1Command.ClickEventHandler(this.commandViewGridGantt_Click);
            // 
            // c1CommandLink20
            // 
            this.c1CommandLink20.Command = this.commandViewDashboard;
            this.c1CommandLink20.SortOrder = 1;
            // 
            // commandViewDashboard
            // 
            this.commandViewDashboard.Name = "commandViewDashboard";
            this.commandViewDashboard.Shortcut = System.Windows.Forms.Shortcut.F4;
            this.commandViewDashboard.Text = "Dashboard";
            this.commandViewDashboard.Click += new C1.Win.C1Command.ClickEventHandler(this.commandViewDashboard_Click);
            // 
            // c1CommandLink107
            // 
            this.c1CommandLink107.Command = this.commandViewWebBrowser;
            this.c1CommandLink107.SortOrder = 2;
            // 
            // commandViewWebBrowser
            // 
            this.commandViewWebBrowser.Name = "commandViewWebBrowser";
            this.commandViewWebBrowser.Shortcut = System.Windows.Forms.Shortcut.F5;
            this.commandViewWebBrowser.Text = "Web Browser";
            this.commandViewWebBrowser.Click += new C1.Win.C1Command.ClickEventHandler(this.commandViewWebBrowser_Click);
            // 
            // c1CommandLink23
            // 
            this.c1CommandLink23.Command = this.commandViewEstimates;
            this.c1CommandLink23.Delimiter = true;
            this.c1CommandLink23.SortOrder = 3;
            // 
            // commandViewEstimates
            // 
            this.commandViewEstimates.Name = "commandViewEstimates";
            this.commandViewEstimates.Text = "Estimates";
            this.commandViewEstimates.Click += new C1.Win.C1Command.ClickEventHandler(this.commandViewEstimates_Click);
            // 
            // c1CommandLink25
            // 
            this.c1CommandLink25.Command = this.commandViewActuals;
            this.c1CommandLink25.SortOrder = 4;
            // 
            // commandViewActuals
            // 
            this.commandViewActuals.Name = "commandViewActuals";
            this.commandViewActuals.Text = "Actuals";
            this.commandViewActuals.Click += new C1.Win.C1Command.ClickEventHandler(this.commandViewActuals_Click);
            // 
            // c1CommandLink40
            // 
            this.c1CommandLink40.Command = this.commandExpandAll;
            this.c1CommandLink40.Delimiter = true;
            this.c1CommandLink40.SortOrder = 5;
            // 
            // commandExpandAll
            // 
            this.commandExpandAll.Name = "commandExpandAll";
            this.commandExpandAll.Text = "Expand All";
            this.commandExpandAll.Click += new C1.Win.C1Command.ClickEventHandler(this.commandExpandAll_Click);
            // 
            // c1CommandLink41
            // 
            this.c1CommandLink41.Command = this.commandCollapseAll;
            this.c1CommandLink41.SortOrder = 6;
            // 
            // commandCollapseAll
            // 
            this.commandCollapseAll.Name = "commandCollapseAll";
            this.commandCollapseAll.Text = "Collapse All";
            this.commandCollapseAll.Click += new C1.Win.C1Command.ClickEventHandler(this.commandCollapseAll_Click);
            // 
            // c1CommandLink46
            // 
            this.c1CommandLink46.Command = this.commandExpandMenus;
            this.c1CommandLink46.Delimiter = true;
            this.c1CommandLink46.SortOrder = 7;
            // 
            // commandExpandMenus
            // 
            this.commandExpandMenus.Name = "commandExpandMenus";
            this.commandExpandMenus.Text = "Expand Menus";
            this.commandExpandMenus.Click += new C1.Win.C1Command.ClickEventHandler(this.commandExpandMenus_Click);
            // 
            // c1CommandLink47
            // 
            this.c1CommandLink47.Command = this.commandCollapseMenus;
            this.c1CommandLink47.SortOrder = 8;
            // 
            // commandCollapseMenus
            // 
            this.commandCollapseMenus.Name = "commandCollapseMenus";
            this.commandCollapseMenus.Text = "Collapse Menus";
            this.commandCollapseMenus.Click += new C1.Win.C1Command.ClickEventHandler(this.commandCollapseMenus_Click);
            // 
            // menuCommandProjects
            // 
            this.menuCommandProjects.CommandLinks.AddRange(new C1.Win.C1Command.C1CommandLink[] {
            this.c1CommandLink99,
            this.c1CommandLink79,
            this.c1CommandLink81,
            this.c1CommandLink80,
            this.c1CommandLink1,
            this.c1CommandLink49,
            this.c1CommandLink51,
            this.c1CommandLink5,
            this.c1CommandLink50,
            this.c1CommandLink106,
            this.c1CommandLink7,
            this.c1CommandLink45,
            this.c1CommandLink102,
            this.c1CommandLink52,
            this.c1CommandLink53});
            this.menuCommandProjects.Font = new System.Drawing.Font("Corbel", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.menuCommandProjects.HideNonRecentLinks = false;
            this.menuCommandProjects.Name = "menuCommandProjects";
            this.menuCommandProjects.Text = "&Projects";
            this.menuCommandProjects.VisualStyle = C1.Win.C1Command.VisualStyle.Office2007Blue;
            this.menuCommandProjects.VisualStyleBase = C1.Win.C1Command.VisualStyle.Office2007Blue;
            // 
            // c1CommandLink99
            // 
            this.c1CommandLink99.Command = this.commandShowProjects;
            // 
            // commandShowProjects
            // 
            this.commandShowProjects.Name = "commandShowProjects";
            this.commandShowProjects.Text = "Show";
            this.commandShowProjects.Visible = false;
            this.commandShowProjects.Click += new C1.Win.C1Command.ClickEventHandler(this.commandShowProjects_Click);
            // 
            // c1CommandLink79
            // 
            this.c1CommandLink79.Command = this.commandAddProject;
            this.c1CommandLink79.SortOrder = 1;
            // 
            // commandAddProject
            // 
            this.commandAddProject.Name = "commandAddProject";
            this.commandAddProject.Text = "Add Project";
            this.commandAddProject.Click += new C1.Win.C1Command.ClickEventHandler(this.commandAddProject_Click);
            // 
            // c1CommandLink81
            // 
            this.c1CommandLink81.Command = this.commandEditProject;
            this.c1CommandLink81.SortOrder = 2;
            // 
            // commandEditProject
            // 
            this.commandEditProject.Name = "commandEditProject";
            this.commandEditProject.Text = "Edit Project";
            this.commandEditProject.Click += new C1.Win.C1Command.ClickEventHandler(this.commandEditProject_Click);
            // 
            // c1CommandLink80
            // 
            this.c1CommandLink80.Command = this.commandRemoveProject;
            this.c1CommandLink80.Delimiter = true;
            this.c1CommandLink80.SortOrder = 3;
            // 
            // commandRemoveProject
            // 
            this.commandRemoveProject.Name = "commandRemoveProject";
            this.commandRemoveProject.Text = "RemoveProject";
            this.commandRemoveProject.Click += new C1.Win.C1Command.ClickEventHandler(this.commandRemoveProject_Click);
            // 
            // c1CommandLink1
            // 
            this.c1CommandLink1.Command = this.commandShare;
            this.c1CommandLink1.Delimiter = true;
            this.c1CommandLink1.SortOrder = 4;
            // 
            // commandShare
            // 
            this.commandShare.Name = "commandShare";
            this.commandShare.Text = "Share";
            this.commandShare.Click += new C1.Win.C1Command.ClickEventHandler(this.commandShare_Click);
            // 
            // c1CommandLink49
            // 
            this.c1CommandLink49.Command = this.commandSynchronize;
            this.c1CommandLink49.SortOrder = 5;
            this.c1CommandLink49.Text = "Update";
            // 
            // commandSynchronize
            // 
            this.commandSynchronize.Name = "commandSynchronize";
            this.commandSynchronize.Shortcut = System.Windows.Forms.Shortcut.F5;
            this.commandSynchronize.Text = "Update";
            this.commandSynchronize.Click += new C1.Win.C1Command.ClickEventHandler(this.commandUpdate_Click);
            // 
            // c1CommandLink51
            // 
            this.c1CommandLink51.Command = this.commandUnshare;
            this.c1CommandLink51.SortOrder = 6;
            // 
            // commandUnshare
            // 
            this.commandUnshare.Name = "commandUnshare";
            this.commandUnshare.Text = "Unshare";
            this.commandUnshare.Click += new C1.Win.C1Command.ClickEventHandler(this.commandUnshare_Click);
            // 
            // c1CommandLink5
            // 
            this.c1CommandLink5.Command = this.commandReport;
            this.c1CommandLink5.SortOrder = 7;
            // 
            // commandReport
            // 
            this.commandReport.Name = "commandReport";
            this.commandReport.Text = "Report...";
            this.commandReport.Click += new C1.Win.C1Command.ClickEventHandler(this.commandReport_Click);
            // 
            // c1CommandLink50
            // 
            this.c1CommandLink50.Command = this.commandWorkspaceSettings;
            this.c1CommandLink50.SortOrder = 8;
            this.c1CommandLink50.Text = "Settings...";
            // 
            // commandWorkspaceSettings
            // 
            this.commandWorkspaceSettings.Name = "commandWorkspaceSettings";
            this.commandWorkspaceSettings.Text = "Sync Settings...";
            this.commandWorkspaceSettings.Click += new C1.Win.C1Command.ClickEventHandler(this.commandWorkspaceSettings_Click);
            // 
            // c1CommandLink106
            // 
            this.c1CommandLink106.Command = this.commandCalculations;
            this.c1CommandLink106.SortOrder = 9;
            // 
            // commandCalculations
            // 
            this.commandCalculations.Name = "commandCalculations";
            this.commandCalculations.Text = "Calculations...";
            this.commandCalculations.Click += new C1.Win.C1Command.ClickEventHandler(this.commandCalculations_Click);
            // 
            // c1CommandLink7
            // 
            this.c1CommandLink7.Command = this.commandScheduleToEstimates;
            this.c1CommandLink7.Delimiter = true;
            this.c1CommandLink7.SortOrder = 10;
            // 
            // commandScheduleToEstimates
            // 
            this.commandScheduleToEstimates.Name = "commandScheduleToEstimates";
            this.commandScheduleToEstimates.Text = "Schedule to Estimates";
            this.commandScheduleToEstimates.Click += new C1.Win.C1Command.ClickEventHandler(this.commandScheduleToEstimates_Click);
            // 
            // c1CommandLink45
            // 
            this.c1CommandLink45.Command = this.commandScheduleToActuals;
            this.c1CommandLink45.SortOrder = 11;
            // 
            // commandScheduleToActuals
            // 
            this.commandScheduleToActuals.Name = "commandScheduleToActuals";
            this.commandScheduleToActuals.Text = "Schedule to Actuals";
            this.commandScheduleToActuals.Click += new C1.Win.C1Command.ClickEventHandler(this.commandScheduleToActuals_Click);
            // 
            // c1CommandLink102
            // 
            this.c1CommandLink102.Command = this.commandReportedToActuals;
            this.c1CommandLink102.SortOrder = 12;
            // 
            // commandReportedToActuals
            // 
            this.commandReportedToActuals.Name = "commandReportedToActuals";
            this.commandReportedToActuals.Text = "Reported to Actuals";
            this.commandReportedToActuals.Click += new C1.Win.C1Command.ClickEventHandler(this.commandReportedToActuals_Click);
            // 
            // c1CommandLink52
            // 
            this.c1CommandLink52.Command = this.commandOverwriteLocalWithShared;
            this.c1CommandLink52.SortOrder = 13;
            // 
            // commandOverwriteLocalWithShared
            // 
            this.commandOverwriteLocalWithShared.Name = "commandOverwriteLocalWithShared";
            this.commandOverwriteLocalWithShared.Text = "Overwrite Local Workspace with Shared Workspace";
            this.commandOverwriteLocalWithShared.Visible = false;
            this.commandOverwriteLocalWithShared.Click += new C1.Win.C1Command.ClickEventHandler(this.commandOverwriteLocalWithShared_Click);
            // 
            // c1CommandLink53
            // 
            this.c1CommandLink53.Command = this.commandOverwriteSharedWithLocal;
            this.c1CommandLink53.SortOrder = 14;
            // 
            // commandOverwriteSharedWithLocal
            // 
            this.commandOverwriteSharedWithLocal.Name = "commandOverwriteSharedWithLocal";
            this.commandOverwriteSharedWithLocal.Text = "Overwrite Shared Workspace with Local Workspace";
            this.commandOverwriteSharedWithLocal.Visible = false;
            this.commandOverwriteSharedWithLocal.Click += new C1.Win.C1Command.ClickEventHandler(this.commandOverwriteSharedWithLocal_Click);
            // 
            // menuHelpCommand
            // 
            this.menuHelpCommand.CommandLinks.AddRange(new C1.Win.C1Command.C1CommandLink[] {
            this.c1CommandLink54,
            this.c1CommandLink24,
            this.c1CommandLink110,
            this.c1CommandLink9,
            this.c1CommandLink44,
            this.c1CommandLink8,
            this.c1CommandLink55});
            this.menuHelpCommand.Font = new System.Drawing.Font("Corbel", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.menuHelpCommand.HideNonRecentLinks = false;
            this.menuHelpCommand.Name = "menuHelpCommand";
            this.menuHelpCommand.Text = "&Help";
            this.menuHelpCommand.VisualStyle = C1.Win.C1Command.VisualStyle.Office2007Blue;
            this.menuHelpCommand.VisualStyleBase = C1.Win.C1Command.VisualStyle.Office2007Blue;
            // 
            // c1CommandLink54
            // 
            this.c1CommandLink54.Command = this.commandShowHelp;
            // 
            // commandShowHelp
            // 
            this.commandShowHelp.Name = "commandShowHelp";
            this.commandShowHelp.Text = "Show Help";
            this.commandShowHelp.Click += new C1.Win.C1Command.ClickEventHandler(this.commandShowHelp_Click);
            // 
            // c1CommandLink24
            // 
            this.c1CommandLink24.Command = this.commandSendFeedback;
            this.c1CommandLink24.SortOrder = 1;
            // 
            // commandSendFeedback
            // 
            this.commandSendFeedback.Name = "commandSendFeedback";
            this.commandSendFeedback.Text = "Send Feedback";
            this.commandSendFeedback.Click += new C1.Win.C1Command.ClickEventHandler(this.commandSendFeedback_Click);
            // 
            // c1CommandLink110
            // 
            this.c1CommandLink110.Command = this.commandSendLog;
            this.c1CommandLink110.SortOrder = 2;
            // 
            // commandSendLog
            // 
            this.commandSendLog.Name = "commandSendLog";
            this.commandSendLog.Text = "Send Log to Support";
            this.commandSendLog.Click += new C1.Win.C1Command.ClickEventHandler(this.commandSendLog_Click);
            // 
            // c1CommandLink9
            // 
            this.c1CommandLink9.Command = this.commandTopTen;
            this.c1CommandLink9.SortOrder = 3;
            // 
            // commandTopTen
            // 
            this.commandTopTen.Name = "commandTopTen";
            this.commandTopTen.Text = "Top Ten Board";
            this.commandTopTen.Visible = false;
            this.commandTopTen.Click += new C1.Win.C1Command.ClickEventHandler(this.commandTopTen_Click);
            // 
            // c1CommandLink44
            // 
            this.c1CommandLink44.Command = this.commandUpdateIntelliGantt;
            this.c1CommandLink44.SortOrder = 4;
            // 
            // commandUpdateIntelliGantt
            // 
            this.commandUpdateIntelliGantt.Name = "commandUpdateIntelliGantt";
            this.commandUpdateIntelliGantt.Text = "Update IntelliGantt";
            this.commandUpdateIntelliGantt.Click += new C1.Win.C1Command.ClickEventHandler(this.commandUpdateIntelliGantt_Click);
            // 
            // c1CommandLink8
            // 
            this.c1CommandLink8.Command = this.commandActivate;
            this.c1CommandLink8.SortOrder = 5;
            // 
            // commandActivate
            // 
            this.commandActivate.Name = "commandActivate";
            this.commandActivate.Text = "Activate";
            this.commandActivate.Click += new C1.Win.C1Command.ClickEventHandler(this.commandActivate_Click);
            // 
            // c1CommandLink55
            // 
            this.c1CommandLink55.Command = this.commandAbout;
            this.c1CommandLink55.SortOrder = 6;
            // 
            // commandAbout
            // 
            this.commandAbout.Name = "commandAbout";
            this.commandAbout.Text = "About";
            this.commandAbout.Click += new C1.Win.C1Command.ClickEventHandler(this.commandAbout_Click);
            // 
            // commandAutoSynchronize
            // 
            this.commandAutoSynchronize.Name = "commandAutoSynchronize";
            this.commandAutoSynchronize.Text = "Auto Sync Settings...";
            // 
            // commandPrintView
            // 
            this.commandPrintView.Name = "commandPrintView";
            this.commandPrintView.Text = "Print Current View...";
            // 
            // commandApplicationMenuSettings
            // 
            this.commandApplicationMenuSettings.Name = "commandApplicationMenuSettings";
            this.commandApplicationMenuSettings.Text = "Application Menu Settings";
            this.commandApplicationMenuSettings.Click += new C1.Win.C1Command.ClickEventHandler(this.command_ConfigurationClick);
            // 
            // commandProjectMenuSettings
            // 
            this.commandProjectMenuSettings.Name = "commandProjectMenuSettings";
            this.commandProjectMenuSettings.Text = "Project Menu Settings";
            this.commandProjectMenuSettings.Click += new C1.Win.C1Command.ClickEventHandler(this.commandProjectMenuSettings_Click);
            // 
            // commandMenuCustomize
            // 
            this.commandMenuCustomize.HideNonRecentLinks = false;
            this.commandMenuCustomize.Name = "commandMenuCustomize";
            this.commandMenuCustomize.Text = "Customize";
            this.commandMenuCustomize.VisualStyleBase = C1.Win.C1Command.VisualStyle.Windows7;
            // 
            // commandGridGanttToolbar
            // 
            this.commandGridGanttToolbar.Name = "commandGridGanttToolbar";
            this.commandGridGanttToolbar.Text = "Grid && Gantt Toolbar";
            // 
            // commandDashboardToolbar
            // 
            this.commandDashboardToolbar.Name = "commandDashboardToolbar";
            this.commandDashboardToolbar.Text = "Dashboard Toolbar";
            // 
            // commandTaskGridColumns
            // 
            this.commandTaskGridColumns.Name = "commandTaskGridColumns";
            this.commandTaskGridColumns.Text = "Task Grid Columns";
            this.commandTaskGridColumns.Click += new C1.Win.C1Command.ClickEventHandler(this.commandTaskGridColumns_Click);
            // 
            // commandUserSettings
            // 
            this.commandUserSettings.Name = "commandUserSettings";
            this.commandUserSettings.Text = "User Settings";
            this.commandUserSettings.Click += new C1.Win.C1Command.ClickEventHandler(this.commandUserSettings_Click);
            // 
            // commandProxySettings
            // 
            this.commandProxySettings.Name = "commandProxySettings";
            this.commandProxySettings.Text = "Proxy Settings";
            this.commandProxySettings.Click += new C1.Win.C1Command.ClickEventHandler(this.commandProxySettings_Click);
            // 
            // commandReportIssue
            // 
            this.commandReportIssue.Name = "commandReportIssue";
            this.commandReportIssue.Text = "Report Issue";
            this.commandReportIssue.Click += new C1.Win.C1Command.ClickEventHandler(this.commandReportIssue_Click);
            // 
            // menuSettings
            // 
            this.menuSettings.CommandLinks.AddRange(new C1.Win.C1Command.C1CommandLink[] {
            this.c1CommandLink13,
            this.c1CommandLink14,
            this.c1CommandLink58,
            this.c1CommandLink59,
            this.c1CommandLink27,
            this.c1CommandLink48,
            this.c1CommandLink108});
            this.menuSettings.Font = new System.Drawing.Font("Corbel", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.menuSettings.HideNonRecentLinks = false;
            this.menuSettings.Name = "menuSettings";
            this.menuSettings.Text = "&Settings";
            this.menuSettings.VisualStyle = C1.Win.C1Command.VisualStyle.Office2007Blue;
            this.menuSettings.VisualStyleBase = C1.Win.C1Command.VisualStyle.Office2007Blue;
            // 
            // c1CommandLink13
            // 
            this.c1CommandLink13.Command = this.commandUserSettings;
            this.c1CommandLink13.Delimiter = true;
            // 
            // c1CommandLink14
            // 
            this.c1CommandLink14.Command = this.commandProxySettings;
            this.c1CommandLink14.SortOrder = 1;
            // 
            // c1CommandLink58
            // 
            this.c1CommandLink58.Command = this.commandApplicationMenuSettings;
            this.c1CommandLink58.SortOrder = 2;
            // 
            // c1CommandLink59
            // 
            this.c1CommandLink59.Command = this.commandProjectMenuSettings;
            this.c1CommandLink59.SortOrder = 3;
            // 
            // c1CommandLink27
            // 
            this.c1CommandLink27.Command = this.commandTaskGridColumns;
            this.c1CommandLink27.SortOrder = 4;
            // 
            // c1CommandLink48
            // 
            this.c1CommandLink48.Command = this.commandGanttSettings;
            this.c1CommandLink48.SortOrder = 5;
            // 
            // commandGanttSettings
            // 
            this.commandGanttSettings.Name = "commandGanttSettings";
            this.commandGanttSettings.Text = "Gantt Chart Settings";
            this.commandGanttSettings.Click += new C1.Win.C1Command.ClickEventHandler(this.commandGanttSettings_Click);
            // 
            // c1CommandLink108
            // 
            this.c1CommandLink108.Command = this.commandSettingsSharePoint;
            this.c1CommandLink108.SortOrder = 6;
            // 
            // commandSettingsSharePoint
            // 
            this.commandSettingsSharePoint.Name = "commandSettingsSharePoint";
            this.commandSettingsSharePoint.Text = "SharePoint Settings";
            this.commandSettingsSharePoint.Click += new C1.Win.C1Command.ClickEventHandler(this.commandSettingsSharePoint_Click);
            // 
            // menuCommandMembers
            // 
            this.menuCommandMembers.CommandLinks.AddRange(new C1.Win.C1Command.C1CommandLink[] {
            this.c1CommandLink74,
            this.c1CommandLink21,
            this.c1CommandLink34,
            this.c1CommandLink35,
            this.c1CommandLink111,
            this.c1CommandLink109,
            this.c1CommandLink97,
            this.c1CommandLink37,
            this.c1CommandLink36,
            this.c1CommandLink38,
            this.c1CommandLink39,
            this.c1CommandLink57});
            this.menuCommandMembers.Font = new System.Drawing.Font("Corbel", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.menuCommandMembers.HideNonRecentLinks = false;
            this.menuCommandMembers.Name = "menuCommandMembers";
            this.menuCommandMembers.Text = "&Members";
            this.menuCommandMembers.VisualStyle = C1.Win.C1Command.VisualStyle.Office2007Blue;
            this.menuCommandMembers.VisualStyleBase = C1.Win.C1Command.VisualStyle.Office2007Blue;
            // 
            // c1CommandLink74
            // 
            this.c1CommandLink74.Command = this.commandShowMembers;
            // 
            // commandShowMembers
            // 
            this.commandShowMembers.Name = "commandShowMembers";
            this.commandShowMembers.Text = "Show";
            this.commandShowMembers.Click += new C1.Win.C1Command.ClickEventHandler(this.commandShowMembers_Click);
            // 
            // c1CommandLink21
            // 
            this.c1CommandLink21.Command = this.commandPoolToWorkspace;
            this.c1CommandLink21.SortOrder = 1;
            // 
            // commandPoolToWorkspace
            // 
            this.commandPoolToWorkspace.Name = "commandPoolToWorkspace";
            this.commandPoolToWorkspace.Text = "Add Selected Pool Member to Project";
            this.commandPoolToWorkspace.Click += new C1.Win.C1Command.ClickEventHandler(this.commandPoolToWorkspace_Click);
            // 
            // c1CommandLink34
            // 
            this.c1CommandLink34.Command = this.commandWorkspaceToPool;
            this.c1CommandLink34.SortOrder = 2;
            // 
            // commandWorkspaceToPool
            // 
            this.commandWorkspaceToPool.Name = "commandWorkspaceToPool";
            this.commandWorkspaceToPool.Text = "Add Selected Project Member to Pool";
            this.commandWorkspaceToPool.Click += new C1.Win.C1Command.ClickEventHandler(this.commandWorkspaceToPool_Click);
            // 
            // c1CommandLink35
            // 
            this.c1CommandLink35.Command = this.commandAddResource;
            this.c1CommandLink35.SortOrder = 3;
            // 
            // commandAddResource
            // 
            this.commandAddResource.Name = "commandAddResource";
            this.commandAddResource.Text = "Add Resource";
            this.commandAddResource.Click += new C1.Win.C1Command.ClickEventHandler(this.commandAddResource_Click);
            // 
            // c1CommandLink111
            // 
            this.c1CommandLink111.Command = this.menuResourceFiltersCommand;
            this.c1CommandLink111.SortOrder = 4;
            this.c1CommandLink111.Text = "Sync Filters...";
            // 
            // menuResourceFiltersCommand
            // 
            this.menuResourceFiltersCommand.Name = "menuResourceFiltersCommand";
            this.menuResourceFiltersCommand.Text = "Filters...";
            this.menuResourceFiltersCommand.Click += new C1.Win.C1Command.ClickEventHandler(this.commandResourceFilters_Click);
            // 
            // c1CommandLink109
            // 
            this.c1CommandLink109.Command = this.commandMembersOptions;
            this.c1CommandLink109.SortOrder = 5;
            this.c1CommandLink109.Text = "Sync Settings...";
            // 
            // commandMembersOptions
            // 
            this.commandMembersOptions.Name = "commandMembersOptions";
            this.commandMembersOptions.Text = "Options...";
            this.commandMembersOptions.Click += new C1.Win.C1Command.ClickEventHandler(this.commandMembersOptions_Click);
            // 
            // c1CommandLink97
            // 
            this.c1CommandLink97.Command = this.commandEditMember;
            this.c1CommandLink97.SortOrder = 6;
            // 
            // commandEditMember
            // 
            this.commandEditMember.Name = "commandEditMember";
            this.commandEditMember.Text = "Edit Resource or Member";
            this.commandEditMember.Click += new C1.Win.C1Command.ClickEventHandler(this.commandEditMember_Click);
            // 
            // c1CommandLink37
            // 
            this.c1CommandLink37.Command = this.commandRemoveMember;
            this.c1CommandLink37.Delimiter = true;
            this.c1CommandLink37.SortOrder = 7;
            // 
            // commandRemoveMember
            // 
            this.commandRemoveMember.Name = "commandRemoveMember";
            this.commandRemoveMember.Text = "Remove Selected Member or Resource";
            this.commandRemoveMember.Click += new C1.Win.C1Command.ClickEventHandler(this.commandRemoveMember_Click);
            // 
            // c1CommandLink36
            // 
            this.c1CommandLink36.Command = this.commandSendInvitations;
            this.c1CommandLink36.Delimiter = true;
            this.c1CommandLink36.SortOrder = 8;
            // 
            // commandSendInvitations
            // 
            this.commandSendInvitations.Name = "commandSendInvitations";
            this.commandSendInvitations.Text = "Send Invitations";
            this.commandSendInvitations.Click += new C1.Win.C1Command.ClickEventHandler(this.commandSendInvitations_Click);
            // 
            // c1CommandLink38
            // 
            this.c1CommandLink38.Command = this.commandMergeResource;
            this.c1CommandLink38.SortOrder = 9;
            // 
            // commandMergeResource
            // 
            this.commandMergeResource.Name = "commandMergeResource";
            this.commandMergeResource.Text = "Merge Selected Resource";
            this.commandMergeResource.Click += new C1.Win.C1Command.ClickEventHandler(this.commandMergeResource_Click);
            // 
            // c1CommandLink39
            // 
            this.c1CommandLink39.Command = this.commandPrintMembers;
            this.c1CommandLink39.SortOrder = 10;
            // 
            // commandPrintMembers
            // 
            this.commandPrintMembers.Name = "commandPrintMembers";
            this.commandPrintMembers.Text = "Print";
            this.commandPrintMembers.Click += new C1.Win.C1Command.ClickEventHandler(this.commandPrintMembers_Click);
            // 
            // c1CommandLink57
            // 
            this.c1CommandLink57.Command = this.commandConfigureMembers;
            this.c1CommandLink57.SortOrder = 11;
            // 
            // commandConfigureMembers
            // 
            this.commandConfigureMembers.Name = "commandConfigureMembers";
            this.commandConfigureMembers.Text = "Configure";
            this.commandConfigureMembers.Click += new C1.Win.C1Command.ClickEventHandler(this.commandConfigureMembers_Click);
            // 
            // menuCommandTimesheets
            // 
            this.menuCommandTimesheets.CommandLinks.AddRange(new C1.Win.C1Command.C1CommandLink[] {
            this.c1CommandLink75,
            this.c1CommandLink22,
            this.c1CommandLink95,
            this.c1CommandLink60,
            this.c1CommandLink61,
            this.c1CommandLink62});
            this.menuCommandTimesheets.Font = new System.Drawing.Font("Corbel", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.menuCommandTimesheets.HideNonRecentLinks = false;
            this.menuCommandTimesheets.Name = "menuCommandTimesheets";
            this.menuCommandTimesheets.Text = "&Timesheets";
            this.menuCommandTimesheets.VisualStyle = C1.Win.C1Command.VisualStyle.Office2007Blue;
            this.menuCommandTimesheets.VisualStyleBase = C1.Win.C1Command.VisualStyle.Office2007Blue;
            // 
            // c1CommandLink75
            // 
            this.c1CommandLink75.Command = this.commandShowTimesheets;
            // 
            // commandShowTimesheets
            // 
            this.commandShowTimesheets.Name = "commandShowTimesheets";
            this.commandShowTimesheets.Text = "Show";
            this.commandShowTimesheets.Click += new C1.Win.C1Command.ClickEventHandler(this.commandShowTimesheets_Click);
            // 
            // c1CommandLink22
            // 
            this.c1CommandLink22.Command = this.commandAddTimesheet;
            this.c1CommandLink22.SortOrder = 1;
            // 
            // commandAddTimesheet
            // 
            this.commandAddTimesheet.Name = "commandAddTimesheet";
            this.commandAddTimesheet.Text = "Add Timesheet";
            this.commandAddTimesheet.Click += new C1.Win.C1Command.ClickEventHandler(this.commandAddTimeSheet_Click);
            // 
            // c1CommandLink95
            // 
            this.c1CommandLink95.Command = this.commandEditTimesheet;
            this.c1CommandLink95.SortOrder = 2;
            // 
            // commandEditTimesheet
            // 
            this.commandEditTimesheet.Name = "commandEditTimesheet";
            this.commandEditTimesheet.Text = "Edit Timesheet";
            this.commandEditTimesheet.Click += new C1.Win.C1Command.ClickEventHandler(this.commandEditTimesheet_Click);
            // 
            // c1CommandLink60
            // 
            this.c1CommandLink60.Command = this.commandRemoveTimesheet;
            this.c1CommandLink60.Delimiter = true;
            this.c1CommandLink60.SortOrder = 3;
            // 
            // commandRemoveTimesheet
            // 
            this.commandRemoveTimesheet.Name = "commandRemoveTimesheet";
            this.commandRemoveTimesheet.Text = "Remove Timesheet";
            this.commandRemoveTimesheet.Click += new C1.Win.C1Command.ClickEventHandler(this.commandRemoveTimesheet_Click);
            // 
            // c1CommandLink61
            // 
            this.c1CommandLink61.Command = this.commandPrintTimesheets;
            this.c1CommandLink61.Delimiter = true;
            this.c1CommandLink61.SortOrder = 4;
            // 
            // commandPrintTimesheets
            // 
            this.commandPrintTimesheets.Name = "commandPrintTimesheets";
            this.commandPrintTimesheets.Text = "Print";
            this.commandPrintTimesheets.Click += new C1.Win.C1Command.ClickEventHandler(this.commandPrintTimesheets_Click);
            // 
            // c1CommandLink62
            // 
            this.c1CommandLink62.Command = this.commandConfigureTimesheets;
            this.c1CommandLink62.SortOrder = 5;
            // 
            // commandConfigureTimesheets
            // 
            this.commandConfigureTimesheets.Name = "commandConfigureTimesheets";
            this.commandConfigureTimesheets.Text = "Configure";
            this.commandConfigureTimesheets.Click += new C1.Win.C1Command.ClickEventHandler(this.commandConfigureTimesheets_Click);
            // 
            // menuCommandAssignments
            // 
            this.menuCommandAssignments.CommandLinks.AddRange(new C1.Win.C1Command.C1CommandLink[] {
            this.c1CommandLink76,
            this.c1CommandLink64,
            this.c1CommandLink96,
            this.c1CommandLink65,
            this.c1CommandLink26,
            this.c1CommandLink63});
            this.menuCommandAssignments.Font = new System.Drawing.Font("Corbel", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.menuCommandAssignments.HideNonRecentLinks = false;
            this.menuCommandAssignments.Name = "menuCommandAssignments";
            this.menuCommandAssignments.Text = "&Assignments";
            this.menuCommandAssignments.VisualStyle = C1.Win.C1Command.VisualStyle.Office2007Blue;
            this.menuCommandAssignments.VisualStyleBase = C1.Win.C1Command.VisualStyle.Office2007Blue;
            // 
            // c1CommandLink76
            // 
            this.c1CommandLink76.Command = this.commandShowAssignments;
            // 
            // commandShowAssignments
            // 
            this.commandShowAssignments.Name = "commandShowAssignments";
            this.commandShowAssignments.Text = "Show";
            this.commandShowAssignments.Click += new C1.Win.C1Command.ClickEventHandler(this.commandShowAssignments_Click);
            // 
            // c1CommandLink64
            // 
            this.c1CommandLink64.Command = this.commandAddAssignment;
            this.c1CommandLink64.SortOrder = 1;
            // 
            // commandAddAssignment
            // 
            this.commandAddAssignment.Name = "commandAddAssignment";
            this.commandAddAssignment.Text = "Add Assignment";
            this.commandAddAssignment.Click += new C1.Win.C1Command.ClickEventHandler(this.commandAddAssignment_Click);
            // 
            // c1CommandLink96
            // 
            this.c1CommandLink96.Command = this.commandEditAssignment;
            this.c1CommandLink96.SortOrder = 2;
            // 
            // commandEditAssignment
            // 
            this.commandEditAssignment.Name = "commandEditAssignment";
            this.commandEditAssignment.Text = "Edit Assignment";
            this.commandEditAssignment.Click += new C1.Win.C1Command.ClickEventHandler(this.commandEditAssignment_Click);
            // 
            // c1CommandLink65
            // 
            this.c1CommandLink65.Command = this.commandRemoveAssignment;
            this.c1CommandLink65.Delimiter = true;
            this.c1CommandLink65.SortOrder = 3;
            // 
            // commandRemoveAssignment
            // 
            this.commandRemoveAssignment.Name = "commandRemoveAssignment";
            this.commandRemoveAssignment.Text = "Remove Assignment";
            this.commandRemoveAssignment.Click += new C1.Win.C1Command.ClickEventHandler(this.commandRemoveAssignment_Click);
            // 
            // c1CommandLink26
            // 
            this.c1CommandLink26.Command = this.commandPrintAssignments;
            this.c1CommandLink26.Delimiter = true;
            this.c1CommandLink26.SortOrder = 4;
            // 
            // commandPrintAssignments
            // 
            this.commandPrintAssignments.Name = "commandPrintAssignments";
            this.commandPrintAssignments.Text = "Print";
            this.commandPrintAssignments.Click += new C1.Win.C1Command.ClickEventHandler(this.commandPrintAssignments_Click);
            // 
            // c1CommandLink63
            // 
            this.c1CommandLink63.Command = this.commandConfigureAssignments;
            this.c1CommandLink63.SortOrder = 5;
            // 
            // commandConfigureAssignments
            // 
            this.commandConfigureAssignments.Name = "commandConfigureAssignments";
            this.commandConfigureAssignments.Text = "Configure";
            this.commandConfigureAssignments.Click += new C1.Win.C1Command.ClickEventHandler(this.commandConfigureAssignments_Click);
            // 
            // menuCommandHyperlinks
            // 
            this.menuCommandHyperlinks.CommandLinks.AddRange(new C1.Win.C1Command.C1CommandLink[] {
            this.c1CommandLink77,
            this.c1CommandLink28,
            this.c1CommandLink67,
            this.c1CommandLink66,
            this.c1CommandLink68,
            this.c1CommandLink69});
            this.menuCommandHyperlinks.Font = new System.Drawing.Font("Corbel", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.menuCommandHyperlinks.HideNonRecentLinks = false;
            this.menuCommandHyperlinks.Name = "menuCommandHyperlinks";
            this.menuCommandHyperlinks.Text = "&Hyperlinks";
            this.menuCommandHyperlinks.VisualStyle = C1.Win.C1Command.VisualStyle.Office2007Blue;
            this.menuCommandHyperlinks.VisualStyleBase = C1.Win.C1Command.VisualStyle.Office2007Blue;
            // 
            // c1CommandLink77
            // 
            this.c1CommandLink77.Command = this.commandShowHyperlinks;
            // 
            // commandShowHyperlinks
            // 
            this.commandShowHyperlinks.Name = "commandShowHyperlinks";
            this.commandShowHyperlinks.Text = "Show";
            this.commandShowHyperlinks.Click += new C1.Win.C1Command.ClickEventHandler(this.commandShowHyperlinks_Click);
            // 
            // c1CommandLink28
            // 
            this.c1CommandLink28.Command = this.commandAddHyperlink;
            this.c1CommandLink28.SortOrder = 1;
            // 
            // commandAddHyperlink
            // 
            this.commandAddHyperlink.Name = "commandAddHyperlink";
            this.commandAddHyperlink.Text = "Add Hyperlink";
            this.commandAddHyperlink.Click += new C1.Win.C1Command.ClickEventHandler(this.commandAddHyperlink_Click);
            // 
            // c1CommandLink67
            // 
            this.c1CommandLink67.Command = this.commandEditHyperlink;
            this.c1CommandLink67.SortOrder = 2;
            // 
            // commandEditHyperlink
            // 
            this.commandEditHyperlink.Name = "commandEditHyperlink";
            this.commandEditHyperlink.Text = "Edit Hyperlink";
            this.commandEditHyperlink.Click += new C1.Win.C1Command.ClickEventHandler(this.commandEditHyperlink_Click);
            // 
            // c1CommandLink66
            // 
            this.c1CommandLink66.Command = this.commandRemoveHyperlink;
            this.c1CommandLink66.Delimiter = true;
            this.c1CommandLink66.SortOrder = 3;
            // 
            // commandRemoveHyperlink
            // 
            this.commandRemoveHyperlink.Name = "commandRemoveHyperlink";
            this.commandRemoveHyperlink.Text = "Remove Hyperlink";
            this.commandRemoveHyperlink.Click += new C1.Win.C1Command.ClickEventHandler(this.commandRemoveHyperlink_Click);
            // 
            // c1CommandLink68
            // 
            this.c1CommandLink68.Command = this.commandPrintHyperlinks;
            this.c1CommandLink68.Delimiter = true;
            this.c1CommandLink68.SortOrder = 4;
            // 
            // commandPrintHyperlinks
            // 
            this.commandPrintHyperlinks.Name = "commandPrintHyperlinks";
            this.commandPrintHyperlinks.Text = "Print";
            this.commandPrintHyperlinks.Visible = false;
            this.commandPrintHyperlinks.Click += new C1.Win.C1Command.ClickEventHandler(this.commandPrintHyperlinks_Click);
            // 
            // c1CommandLink69
            // 
            this.c1CommandLink69.Command = this.commandConfigureHyperlinks;
            this.c1CommandLink69.SortOrder = 5;
            // 
            // commandConfigureHyperlinks
            // 
            this.commandConfigureHyperlinks.Name = "commandConfigureHyperlinks";
            this.commandConfigureHyperlinks.Text = "Configure";
            this.commandConfigureHyperlinks.Click += new C1.Win.C1Command.ClickEventHandler(this.commandConfigureHyperlinks_Click);
            // 
            // menuCommandDependencies
            // 
            this.menuCommandDependencies.CommandLinks.AddRange(new C1.Win.C1Command.C1CommandLink[] {
            this.c1CommandLink78,
            this.c1CommandLink29,
            this.c1CommandLink70,
            this.c1CommandLink71,
            this.c1CommandLink72,
            this.c1CommandLink73});
            this.menuCommandDependencies.Font = new System.Drawing.Font("Corbel", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.menuCommandDependencies.HideNonRecentLinks = false;
            this.menuCommandDependencies.Name = "menuCommandDependencies";
            this.menuCommandDependencies.Text = "&Dependencies";
            this.menuCommandDependencies.VisualStyle = C1.Win.C1Command.VisualStyle.Office2007Blue;
            this.menuCommandDependencies.VisualStyleBase = C1.Win.C1Command.VisualStyle.Office2007Blue;
            // 
            // c1CommandLink78
            // 
            this.c1CommandLink78.Command = this.commandShowDependencies;
            // 
            // commandShowDependencies
            // 
            this.commandShowDependencies.Name = "commandShowDependencies";
            this.commandShowDependencies.Text = "Show";
            this.commandShowDependencies.Click += new C1.Win.C1Command.ClickEventHandler(this.commandShowDependencies_Click);
            // 
            // c1CommandLink29
            // 
            this.c1CommandLink29.Command = this.commandAddDependency;
            this.c1CommandLink29.SortOrder = 1;
            // 
            // commandAddDependency
            // 
            this.commandAddDependency.Name = "commandAddDependency";
            this.commandAddDependency.Text = "Add Dependency";
            this.commandAddDependency.Click += new C1.Win.C1Command.ClickEventHandler(this.commandAddDependency_Click);
            // 
            // c1CommandLink70
            // 
            this.c1CommandLink70.Command = this.commandEditDependency;
            this.c1CommandLink70.SortOrder = 2;
            // 
            // commandEditDependency
            // 
            this.commandEditDependency.Name = "commandEditDependency";
            this.commandEditDependency.Text = "Edit Dependency";
            this.commandEditDependency.Click += new C1.Win.C1Command.ClickEventHandler(this.commandEditDependency_Click);
            // 
            // c1CommandLink71
            // 
            this.c1CommandLink71.Command = this.commandRemoveDependency;
            this.c1CommandLink71.Delimiter = true;
            this.c1CommandLink71.SortOrder = 3;
            // 
            // commandRemoveDependency
            // 
            this.commandRemoveDependency.Name = "commandRemoveDependency";
            this.commandRemoveDependency.Text = "Remove Dependency";
            this.commandRemoveDependency.Click += new C1.Win.C1Command.ClickEventHandler(this.commandRemoveDependency_Click);
            // 
            // c1CommandLink72
            // 
            this.c1CommandLink72.Command = this.commandPrintDependencies;
            this.c1CommandLink72.Delimiter = true;
            this.c1CommandLink72.SortOrder = 4;
            // 
            // commandPrintDependencies
            // 
            this.commandPrintDependencies.Name = "commandPrintDependencies";
            this.commandPrintDependencies.Text = "Print";
            this.commandPrintDependencies.Click += new C1.Win.C1Command.ClickEventHandler(this.commandPrintDependency_Click);
            // 
            // c1CommandLink73
            // 
            this.c1CommandLink73.Command = this.commandConfigureDependencies;
            this.c1CommandLink73.SortOrder = 5;
            // 
            // commandConfigureDependencies
            // 
            this.commandConfigureDependencies.Name = "commandConfigureDependencies";
            this.commandConfigureDependencies.Text = "Configure";
            this.commandConfigureDependencies.Click += new C1.Win.C1Command.ClickEventHandler(this.commandConfigureDependency_Click);
            // 
            // menuCommandTasks
            // 
            this.menuCommandTasks.CommandLinks.AddRange(new C1.Win.C1Command.C1CommandLink[] {
            this.c1CommandLink98,
            this.c1CommandLink83,
            this.c1CommandLink84,
            this.c1CommandLink85,
            this.c1CommandLink89,
            this.c1CommandLink88,
            this.c1CommandLink91,
            this.c1CommandLink92,
            this.c1CommandLink93,
            this.c1CommandLink94,
            this.c1CommandLink90,
            this.c1CommandLink103,
            this.c1CommandLink104,
            this.c1CommandLink105,
            this.c1CommandLink86,
            this.c1CommandLink87});
            this.menuCommandTasks.Font = new System.Drawing.Font("Corbel", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.menuCommandTasks.HideNonRecentLinks = false;
            this.menuCommandTasks.Name = "menuCommandTasks";
            this.menuCommandTasks.Text = "Tas&ks";
            this.menuCommandTasks.VisualStyle = C1.Win.C1Command.VisualStyle.Office2007Blue;
            this.menuCommandTasks.VisualStyleBase = C1.Win.C1Command.VisualStyle.Office2007Blue;
            // 
            // c1CommandLink98
            // 
            this.c1CommandLink98.Command = this.commandShowTasks;
            // 
            // commandShowTasks
            // 
            this.commandShowTasks.Name = "commandShowTasks";
            this.commandShowTasks.Text = "Show";
            this.commandShowTasks.Visible = false;
            // 
            // c1CommandLink83
            // 
            this.c1CommandLink83.Command = this.commandAddTask;
            this.c1CommandLink83.SortOrder = 1;
            // 
            // commandAddTask
            // 
            this.commandAddTask.Name = "commandAddTask";
            this.commandAddTask.Text = "Add Task";
            this.commandAddTask.Click += new C1.Win.C1Command.ClickEventHandler(this.commandAddTask_Click);
            // 
            // c1CommandLink84
            // 
            this.c1CommandLink84.Command = this.commandEditTask;
            this.c1CommandLink84.SortOrder = 2;
            // 
            // commandEditTask
            // 
            this.commandEditTask.Name = "commandEditTask";
            this.commandEditTask.Text = "Edit Task";
            this.commandEditTask.Click += new C1.Win.C1Command.ClickEventHandler(this.commandEditTask_Click);
            // 
            // c1CommandLink85
            // 
            this.c1CommandLink85.Command = this.commandRemoveTask;
            this.c1CommandLink85.Delimiter = true;
            this.c1CommandLink85.SortOrder = 3;
            // 
            // commandRemoveTask
            // 
            this.commandRemoveTask.Name = "commandRemoveTask";
            this.commandRemoveTask.Text = "Remove Task";
            this.commandRemoveTask.Click += new C1.Win.C1Command.ClickEventHandler(this.commandRemoveTask_Click);
            // 
            // c1CommandLink89
            // 
            this.c1CommandLink89.Command = this.commandIndentTask;
            this.c1CommandLink89.Delimiter = true;
            this.c1CommandLink89.SortOrder = 4;
            // 
            // commandIndentTask
            // 
            this.commandIndentTask.Name = "commandIndentTask";
            this.commandIndentTask.Text = "Indent";
            this.commandIndentTask.Click += new C1.Win.C1Command.ClickEventHandler(this.commandIndentTask_Click);
            // 
            // c1CommandLink88
            // 
            this.c1CommandLink88.Command = this.commandOutdentTask;
            this.c1CommandLink88.SortOrder = 5;
            // 
            // commandOutdentTask
            // 
            this.commandOutdentTask.Name = "commandOutdentTask";
            this.commandOutdentTask.Text = "Outdent";
            this.commandOutdentTask.Click += new C1.Win.C1Command.ClickEventHandler(this.commandOutdentTask_Click);
            // 
            // c1CommandLink91
            // 
            this.c1CommandLink91.Command = this.commandPrevUnreadTask;
            this.c1CommandLink91.Delimiter = true;
            this.c1CommandLink91.SortOrder = 6;
            // 
            // commandPrevUnreadTask
            // 
            this.commandPrevUnreadTask.Name = "commandPrevUnreadTask";
            this.commandPrevUnreadTask.Text = "Previous Unread";
            this.commandPrevUnreadTask.Click += new C1.Win.C1Command.ClickEventHandler(this.commandPrevUnreadTask_Click);
            // 
            // c1CommandLink92
            // 
            this.c1CommandLink92.Command = this.commandNextUnreadTask;
            this.c1CommandLink92.SortOrder = 7;
            // 
            // commandNextUnreadTask
            // 
            this.commandNextUnreadTask.Name = "commandNextUnreadTask";
            this.commandNextUnreadTask.Text = "Next Unread";
            this.commandNextUnreadTask.Click += new C1.Win.C1Command.ClickEventHandler(this.commandNextUnreadTask_Click);
            // 
            // c1CommandLink93
            // 
            this.c1CommandLink93.Command = this.commandMarkTaskRead;
            this.c1CommandLink93.SortOrder = 8;
            // 
            // commandMarkTaskRead
            // 
            this.commandMarkTaskRead.Name = "commandMarkTaskRead";
            this.commandMarkTaskRead.Text = "Mark Read";
            this.commandMarkTaskRead.Click += new C1.Win.C1Command.ClickEventHandler(this.commandMarkTaskRead_Click);
            // 
            // c1CommandLink94
            // 
            this.c1CommandLink94.Command = this.commandMarkTaskUnread;
            this.c1CommandLink94.SortOrder = 9;
            // 
            // commandMarkTaskUnread
            // 
            this.commandMarkTaskUnread.Name = "commandMarkTaskUnread";
            this.commandMarkTaskUnread.Text = "Mark Unread";
            this.commandMarkTaskUnread.Click += new C1.Win.C1Command.ClickEventHandler(this.commandMarkTaskUnread_Click);
            // 
            // c1CommandLink90
            // 
            this.c1CommandLink90.Command = this.commandMarkTaskComplete;
            this.c1CommandLink90.SortOrder = 10;
            // 
            // commandMarkTaskComplete
            // 
            this.commandMarkTaskComplete.Name = "commandMarkTaskComplete";
            this.commandMarkTaskComplete.Text = "Mark Complete";
            this.commandMarkTaskComplete.Click += new C1.Win.C1Command.ClickEventHandler(this.commandMarkTaskComplete_Click);
            // 
            // c1CommandLink103
            // 
            this.c1CommandLink103.Command = this.commandTaskScheduleToEstimates;
            this.c1CommandLink103.Delimiter = true;
            this.c1CommandLink103.SortOrder = 11;
            // 
            // commandTaskScheduleToEstimates
            // 
            this.commandTaskScheduleToEstimates.Name = "commandTaskScheduleToEstimates";
            this.commandTaskScheduleToEstimates.Text = "Schedule to Estimates";
            this.commandTaskScheduleToEstimates.Click += new C1.Win.C1Command.ClickEventHandler(this.commandTaskScheduleToEstimates_Click);
            // 
            // c1CommandLink104
            // 
            this.c1CommandLink104.Command = this.commandTaskScheduleToActuals;
            this.c1CommandLink104.SortOrder = 12;
            // 
            // commandTaskScheduleToActuals
            // 
            this.commandTaskScheduleToActuals.Name = "commandTaskScheduleToActuals";
            this.commandTaskScheduleToActuals.Text = "Schedule to Actuals";
            this.commandTaskScheduleToActuals.Click += new C1.Win.C1Command.ClickEventHandler(this.commandTaskScheduleToActuals_Click);
            // 
            // c1CommandLink105
            // 
            this.c1CommandLink105.Command = this.commandTaskReportedToActuals;
            this.c1CommandLink105.SortOrder = 13;
            // 
            // commandTaskReportedToActuals
            // 
            this.commandTaskReportedToActuals.Name = "commandTaskReportedToActuals";
            this.commandTaskReportedToActuals.Text = "Reported to Actuals";
            this.commandTaskReportedToActuals.Click += new C1.Win.C1Command.ClickEventHandler(this.commandTaskReportedToActuals_Click);
            // 
            // c1CommandLink86
            // 
            this.c1CommandLink86.Command = this.commandPrintTasks;
            this.c1CommandLink86.Delimiter = true;
            this.c1CommandLink86.SortOrder = 14;
            // 
            // commandPrintTasks
            // 
            this.commandPrintTasks.Name = "commandPrintTasks";
            this.commandPrintTasks.Text = "Print";
            this.commandPrintTasks.Click += new C1.Win.C1Command.ClickEventHandler(this.commandPrintTasks_Click);
            // 
            // c1CommandLink87
            // 
            this.c1CommandLink87.Command = this.commandConfigureTasks;
            this.c1CommandLink87.SortOrder = 15;
            // 
            // commandConfigureTasks
            // 
            this.commandConfigureTasks.Name = "commandConfigureTasks";
            this.commandConfigureTasks.Text = "Configure";
            this.commandConfigureTasks.Click += new C1.Win.C1Command.ClickEventHandler(this.commandConfigureTasks_Click);
            // 
            // menuFileLink
            // 
            this.menuFileLink.Command = this.menuFileCommand;
            this.menuFileLink.DefaultItem = true;
            // 
            // menuEditLink
            // 
            this.menuEditLink.Command = this.menuEditCommand;
            this.menuEditLink.SortOrder = 1;
            // 
            // menuViewLink
            // 
            this.menuViewLink.Command = this.menuViewCommand;
            this.menuViewLink.SortOrder = 2;
            // 
            // menuToolsLink
            // 
            this.menuToolsLink.Command = this.menuCommandProjects;
            this.menuToolsLink.SortOrder = 3;
            // 
            // c1CommandLink82
            // 
            this.c1CommandLink82.Command = this.menuCommandTasks;
            this.c1CommandLink82.SortOrder = 4;
            // 
            // c1CommandLink10
            // 
            this.c1CommandLink10.Command = this.menuCommandMembers;
            this.c1CommandLink10.SortOrder = 5;
            // 
            // c1CommandLink30
            // 
            this.c1CommandLink30.Command = this.menuCommandTimesheets;
            this.c1CommandLink30.SortOrder = 6;
            // 
            // c1CommandLink31
            // 
            this.c1CommandLink31.Command = this.menuCommandAssignments;
            this.c1CommandLink31.SortOrder = 7;
            // 
            // c1CommandLink32
            // 
            this.c1CommandLink32.Command = this.menuCommandHyperlinks;
            this.c1CommandLink32.SortOrder = 8;
            // 
            // c1CommandLink33
            // 
            this.c1CommandLink33.Command = this.menuCommandDependencies;
            this.c1CommandLink33.SortOrder = 9;
            // 
            // c1CommandLink6
            // 
            this.c1CommandLink6.Command = this.menuSettings;
            this.c1CommandLink6.SortOrder = 10;
            // 
            // menuHelpLink
            // 
            this.menuHelpLink.Command = this.menuHelpCommand;
            this.menuHelpLink.SortOrder = 11;
            // 
            // Main
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.WhiteSmoke;
            this.ClientSize = new System.Drawing.Size(1171, 785);
            this.Controls.Add(this.splitContainer1);
            this.Controls.Add(this.c1MainMenu1);
            this.Font = new System.Drawing.Font("Corbel", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.HelpButton = true;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "Main";
            this.Text = "BrineTix IntelliGantt";
            this.Shown += new System.EventHandler(this.Main_Shown);
            this.Activated += new System.EventHandler(this.main_Activated);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.OnFormClosing);
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            this.splitContainer1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.c1CommandHolder1)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion
    }
}
