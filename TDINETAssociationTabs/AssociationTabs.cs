/*
 * Hosts six association views (members, timesheets, assignments, content, hyperlinks,
 * dependencies) as tabs and keeps them all on one WorkingContext. Setting WorkingContext moves the
 * tab-switching event subscriptions from the old context to the new one and hands that same object
 * to every view, so Show events raised on the context select the matching tab. ActiveTool maps
 * between the selected tab and the Tools enum in both directions. Each page's VisibleChanged
 * handler tells its view whether its tab is the active one. Loading and saving window settings is
 * forwarded to four of the views, bracketed by logger calls.
 */
using System;
using System.Windows.Forms;
using MinoNor;
using MeldaNo;

namespace TDINETAssociationTabs
{
    public partial class AssociationTabs : UserControl
    {
        /// <summary>
        /// Unknown is what ActiveTool returns when the selected tab matches none of the six pages.
        /// </summary>
        public enum Tools { Unknown, Members, Assignments, Timesheets, Content, Hyperlinks, Dependencies };

        /// <summary>
        /// Each delegate is built once in initializeHandlers, and the same instance is added in
        /// attachEvents and removed in detachEvents.
        /// </summary>
        private UIEventHandler mOnShowAssignmentsHandler;
        private UIEventHandler mOnShowMembersHandler;
        private UIEventHandler mOnShowTimesheetsHandler;
        private UIEventHandler mOnShowContentHandler;
        private UIEventHandler mOnShowHyperlinksHandler;
        private UIEventHandler mOnShowDependenciesHandler;
        private WorkingContext mWorkingContext;

        public WorkingContext WorkingContext
        {
            get { return mWorkingContext; }
            set
            {
                // Detaching from the old context before replacing it stops a discarded context
                // from still switching this control's tabs; both helpers skip a null context, so
                // the first assignment and assigning null are handled.
                detachEvents(mWorkingContext);
                mWorkingContext = value;
                attachEvents(mWorkingContext);

                // Every view gets the same object, replacing the disabled per-view contexts the
                // designer assigned, so all six views read the same current workspace, task,
                // member, resource and link.
                memberView1.WorkingContext = value;
                assignments1.WorkingContext = value;
                timesheet1.WorkingContext = value;
                contentView1.WorkingContext = value;
                hyperlinkView1.WorkingContext = value;
                dependencies1.WorkingContext = value;
            }
        }

        public DorveNex.IWorkspace CurrentWorkspace
        {
            // Reads through the stored context, so it needs a non-null WorkingContext to have been
            // assigned.
            get { return mWorkingContext.CurrentWorkspace; }
        }


        public BelneNia.MemberView Members
        {
            get { return memberView1; }
        }

        public TelnoRa.ContentView Content
        {
            get { return contentView1; }
        }

        public WelsaVio.Timesheets.Timesheet Timesheets
        {
            get { return timesheet1; }
        }

        public WelsaVio.Grid.Assignments Assignments
        {
            get { return assignments1; }
        }

        public IxvaZo.HyperlinkView Hyperlinks
        {
            get { return hyperlinkView1; }
        }

        public WelsaVio.Grid.Dependencies Dependencies
        {
            get { return dependencies1; }
        }

        public Tools ActiveTool
        {
            get
            {
                // Compares the selected tab with each page's tab in turn; a null selection or any
                // other tab falls through to Unknown.
                if (ultraTabControl1.SelectedTab == pageMembers.Tab)
                {
                    return Tools.Members;
                }
                else if (ultraTabControl1.SelectedTab == pageAssignments.Tab)
                {
                    return Tools.Assignments;
                }
                else if (ultraTabControl1.SelectedTab == pageTimesheets.Tab)
                {
                    return Tools.Timesheets;
                }
                else if (ultraTabControl1.SelectedTab == pageContent.Tab)
                {
                    return Tools.Content;
                }
                else if (ultraTabControl1.SelectedTab == pageHyperlinks.Tab)
                {
                    return Tools.Hyperlinks;
                }
                else if (ultraTabControl1.SelectedTab == pageDependencies.Tab)
                {
                    return Tools.Dependencies;
                }
                else
                {
                    return Tools.Unknown;
                }
            }
            // A value with no branch, such as Unknown, leaves the current selection unchanged.
            set
            {
                if(value == Tools.Members)
                {
                    ultraTabControl1.SelectedTab = pageMembers.Tab; 
                }
                else if (value == Tools.Assignments)
                {
                    ultraTabControl1.SelectedTab = pageAssignments.Tab;
                }
                else if (value == Tools.Timesheets)
                {
                    ultraTabControl1.SelectedTab = pageTimesheets.Tab;
                }
                else if (value == Tools.Content)
                {
                    ultraTabControl1.SelectedTab = pageContent.Tab;
                }
                else if (value == Tools.Hyperlinks)
                {
                    ultraTabControl1.SelectedTab = pageHyperlinks.Tab;
                }
                else if (value == Tools.Dependencies)
                {
                    ultraTabControl1.SelectedTab = pageDependencies.Tab;
                }
            }
        }

        public AssociationTabs()
        {
            InitializeComponent();
            // The handlers must exist before the setter below attaches them.
            initializeHandlers();

            // Assigning the property rather than the field runs the setter, which subscribes the
            // Show handlers and pushes this one context to all six views.
            WorkingContext = new MinoNor.WorkingContext();

            // Set content tab to be hidden for now.
            pageContent.Tab.Visible = false;
        }

        private void initializeHandlers()
        {
            mOnShowAssignmentsHandler = new UIEventHandler(OnShowAssignments);
            mOnShowMembersHandler = new UIEventHandler(OnShowMembers);
            mOnShowTimesheetsHandler = new UIEventHandler(OnShowTimesheets);
            mOnShowHyperlinksHandler = new UIEventHandler(OnShowHyperlinks);
            mOnShowDependenciesHandler = new UIEventHandler(OnShowDependencies);
            mOnShowContentHandler = new UIEventHandler(OnShowContent);
        }

        private void attachEvents(WorkingContext workingContext)
        {
            if (workingContext != null)
            {
                workingContext.ShowAssignments += mOnShowAssignmentsHandler;
                workingContext.ShowMembers += mOnShowMembersHandler;
                workingContext.ShowTimesheets += mOnShowTimesheetsHandler;
                workingContext.ShowHyperlinks += mOnShowHyperlinksHandler;
                workingContext.ShowDependencies += mOnShowDependenciesHandler;
                workingContext.ShowContent += mOnShowContentHandler;
            }
        }

        private void detachEvents(WorkingContext workingContext)
        {
            if (workingContext != null)
            {
                workingContext.ShowAssignments -= mOnShowAssignmentsHandler;
                workingContext.ShowMembers -= mOnShowMembersHandler;
                workingContext.ShowTimesheets -= mOnShowTimesheetsHandler;
                workingContext.ShowHyperlinks -= mOnShowHyperlinksHandler;
                workingContext.ShowDependencies -= mOnShowDependenciesHandler;
                workingContext.ShowContent -= mOnShowContentHandler;
            }
        }

        /// <summary>
        /// Each Show handler ignores sender and only selects its own page's tab, so a context event
        /// for a page that is already selected changes nothing.
        /// </summary>
        private void OnShowAssignments(object sender)
        {
            ultraTabControl1.SelectedTab = pageAssignments.Tab;
        }

        private void OnShowMembers(object sender)
        {
            ultraTabControl1.SelectedTab = pageMembers.Tab;
        }

        private void OnShowTimesheets(object sender)
        {
            ultraTabControl1.SelectedTab = pageTimesheets.Tab;
        }

        private void OnShowHyperlinks(object sender)
        {
            ultraTabControl1.SelectedTab = pageHyperlinks.Tab;
        }

        private void OnShowDependencies(object sender)
        {
            ultraTabControl1.SelectedTab = pageDependencies.Tab;
        }

        private void OnShowContent(object sender)
        {
            ultraTabControl1.SelectedTab = pageContent.Tab;
        }

        private void pageAssignments_VisibleChanged(object sender, EventArgs e)
        {
            // IsVisible follows Tab.Active rather than the page's Visible value, so a view counts
            // as visible only while its tab is the selected one; for example, leaving Assignments
            // for Members should set assignments1.IsVisible to false.
            assignments1.IsVisible = pageAssignments.Tab.Active;
        }

        private void pageContent_VisibleChanged(object sender, EventArgs e)
        {
            contentView1.IsVisible = pageContent.Tab.Active;
        }

        private void pageDependencies_VisibleChanged(object sender, EventArgs e)
        {
            // The dependencies grid sits in the tab control's shared controls and on
            // pageTimesheets rather than on pageDependencies, yet its IsVisible is driven by
            // whether the Dependencies tab is active.
            dependencies1.IsVisible = pageDependencies.Tab.Active;
        }

        private void pageHyperlinks_VisibleChanged(object sender, EventArgs e)
        {
            hyperlinkView1.IsVisible = pageHyperlinks.Tab.Active;
        }

        private void pageMembers_VisibleChanged(object sender, EventArgs e)
        {
            memberView1.IsVisible = pageMembers.Tab.Active;
        }

        private void pageTimesheets_VisibleChanged(object sender, EventArgs e)
        {
            timesheet1.IsVisible = pageTimesheets.Tab.Active;
        }


        public void InitializeLicensing()
        {
            Logger.EnteringMethod();

            bool canCheckout = Domain.IsLicensed;

            Logger.ExitingMethod();
        }

        public void LoadWindowSettings()
        {
            Logger.EnteringMethod();

            // Only the members, timesheets, assignments and dependencies views take part; the
            // content and hyperlink views are not asked to load settings.
            memberView1.LoadWindowSettings();
            timesheet1.LoadWindowSettings();
            assignments1.LoadWindowSettings();
            dependencies1.LoadWindowSettings();

            Logger.ExitingMethod();
        }

        public void SaveWindowSettings(FormWindowState formWindowState)
        {
            Logger.EnteringMethod();

            // Uses the same four views as LoadWindowSettings, and passes the form's window state
            // unchanged to each one.
            memberView1.SaveWindowSettings(formWindowState);
            timesheet1.SaveWindowSettings(formWindowState);
            assignments1.SaveWindowSettings(formWindowState);
            dependencies1.SaveWindowSettings(formWindowState);

            Logger.ExitingMethod();
        }
    }
}
