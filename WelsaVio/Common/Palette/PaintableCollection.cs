/*
 * Mirrors the tasks, resources and links of a WorkingContext's workspaces as paintables, and keeps
 * them in step by listening to the context and to each workspace. Each paintable can be found by
 * its string ID in a Hashtable, and it also sits in a per-kind list in which one project's items
 * form a contiguous run; a further list tracks the visible ones. Context events edit these
 * structures and re-raise matching events to this class's own subscribers. Completed workspace
 * imports, exports, publishes, subscribes and synchronizes, and committed transactions, all lead
 * to UpdateWorkspaceExtents, which resizes and rebinds the project's run to match the model and
 * then raises RebuildPaintables.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using MinoNor;
using ValtaTix;
using IxlaRen;
using static WelsaVio.Common.Constants.Painting;
using SymeRix;
using MeldaNo;
using DorveNex;

namespace WelsaVio.Common.Palette
{
    /// <summary>
    /// PaintableCollection represents the aggregate collection of all
    /// IPaintables.  All IPaintables are directly referenced by the
    /// mPaintables Hashtable for quick, random access.  All IPaintables
    /// are referenced by the mTasks, mResources, mLinks, and mPaintables 
    /// Lists.  In addition, the mVisibles List is maintained. 
    /// when a particular IPaintable is visible.
    /// </summary>
    public class PaintableCollection : IDisposable
    {
        /// <summary>
        /// Chooses which list Paintables, GetPaintablesOf and MarkAllPaintables work on; Projects
        /// and Tasks both select mTasks.
        /// </summary>
        private DisplayModes m_displayMode = DisplayModes.Projects;
        /// <summary>
        /// Maps a paintable's ID string to the paintable. The indexer, the selection and removal
        /// handlers and link source/sink connection all look items up here, so a paintable that is
        /// in a list but not in this map cannot be selected, removed by ID or used as a link end.
        /// </summary>
        private Hashtable mPaintables = new Hashtable();
        /// <summary>
        /// Task paintables of all workspaces, with one project's tasks kept together in model
        /// order; position in this list drives the 1-based Ordinal values.
        /// </summary>
        private List<IPaintable> mTasks = new List<IPaintable>();
        /// <summary>
        /// Resource paintables; entries of type PaintableTask may also sit here, which ShallowCopy,
        /// removePaintableTaskFromResources and removePaintableResourceRange take into account.
        /// </summary>
        private List<IPaintable> mResources = new List<IPaintable>();
        /// <summary>
        /// Link paintables, grouped by project so that addPaintableLink and updateLinkArray can
        /// find each project's run with findBegRange and findEndRange.
        /// </summary>
        private List<IPaintable> mLinks = new List<IPaintable>();
        /// <summary>
        /// Paintables currently marked visible; AddVisible, RemoveVisible and ClearVisibles set or
        /// clear IsVisible together with membership here.
        /// </summary>
        private List<IPaintable> mVisibles = new List<IPaintable>();
        /// <summary>
        /// Source of the workspace, task and link events; change it only through the property so
        /// that the handlers move with it.
        /// </summary>
        private WorkingContext mWorkingContext;

        /// <summary>
        /// Assigning detaches every context-level handler from the old context before attaching
        /// them to the new one, so events from a replaced context stop reaching this collection;
        /// null is accepted on either side. Per-workspace handlers attached in
        /// OnAfterWorkspaceAdded are not moved by this setter.
        /// </summary>
        public WorkingContext WorkingContext
        {
            get { return mWorkingContext; }

            set
            {
                detachWorkingContext(mWorkingContext);
                mWorkingContext = value;
                attachWorkingContext(mWorkingContext);
            }
        }

        /// <summary>
        /// Delegates are stored once by initializeHandlers so that attachWorkingContext,
        /// detachWorkingContext, OnAfterWorkspaceAdded and detachWorkspace add and remove the same
        /// instances; the public events beside them are what this class raises to its own
        /// listeners.
        /// </summary>
        private WorkspaceHandler mOnBeforeWorkspaceAddedHandler;
        private WorkspaceHandler mOnAfterWorkspaceAddedHandler;
        public event WorkspaceHandler BeforeWorkspaceAdded;
        public event WorkspaceHandler AfterWorkspaceAdded;

        private WorkspaceHandler mOnBeforeWorkspaceSelectedHandler;
        private WorkspaceHandler mOnAfterWorkspaceSelectedHandler;

        private WorkspaceHandler mOnBeforeWorkspaceImportedHandler;
        private WorkspaceHandler mOnAfterWorkspaceImportedHandler;
        public event WorkspaceHandler BeforeWorkspaceImported;
        public event WorkspaceHandler AfterWorkspaceImported;

        private WorkspaceHandler mOnBeforeWorkspaceExportedHandler;
        private WorkspaceHandler mOnAfterWorkspaceExportedHandler;
        public event WorkspaceHandler BeforeWorkspaceExported;
        public event WorkspaceHandler AfterWorkspaceExported;

        private WorkspaceHandler mOnBeforeWorkspacePublishedHandler;
        private WorkspaceHandler mOnAfterWorkspacePublishedHandler;
        public event WorkspaceHandler BeforeWorkspacePublished;
        public event WorkspaceHandler AfterWorkspacePublished;

        private WorkspaceHandler mOnBeforeWorkspaceSubscribedHandler;
        private WorkspaceHandler mOnAfterWorkspaceSubscribedHandler;
        public event WorkspaceHandler BeforeWorkspaceSubscribed;
        public event WorkspaceHandler AfterWorkspaceSubscribed;

        private WorkspaceHandler mOnBeforeWorkspaceSynchronizedHandler;
        private WorkspaceHandler mOnAfterWorkspaceSynchronizedHandler;
        public event WorkspaceHandler BeforeWorkspaceSynchronized;
        public event WorkspaceHandler AfterWorkspaceSynchronized;

        /// <summary>
        /// Removal notifications carry the removed item's ID string, not the object.
        /// </summary>
        private IxlaRen.RemoveItemHandler mOnBeforeWorkspaceRemovedHandler;
        private IxlaRen.RemoveItemHandler mOnAfterWorkspaceRemovedHandler;
        public event IxlaRen.RemoveItemHandler BeforeWorkspaceRemoved;
        public event IxlaRen.RemoveItemHandler AfterWorkspaceRemoved;

        /// <summary>
        /// Subscribed on each workspace's TransactionCommitted; the handler expects the sender to
        /// be the committed Project.
        /// </summary>
        private TransactionHandler2 mOnTransactionCommittedHandler;

        private UIEventHandler2 mOnWorkspaceNewTaskHandler;

        private TaskHandler mOnBeforeTaskAddedHandler;
        private TaskHandler mOnAfterTaskAddedHandler;
        /// <summary>
        /// Task events re-raised to subscribers carry the IPaintable for the task, translated from
        /// the model Task received from the context.
        /// </summary>
        public event PaintableHandler BeforeTaskAdded;
        public event PaintableHandler AfterTaskAdded;

        private TaskHandler mOnBeforeTaskSelectedHandler;
        private TaskHandler mOnAfterTaskSelectedHandler;
        public event PaintableHandler BeforeTaskSelected;
        public event PaintableHandler AfterTaskSelected;

        /// <summary>
        /// Handles the context's RefreshTasks event by rebinding existing task paintables to the
        /// current model tasks.
        /// </summary>
        private UIEventHandler mOnTasksRefreshHandler;

        private IxlaRen.RemoveItemHandler mOnBeforeTaskRemovedHandler;
        private IxlaRen.RemoveItemHandler mOnAfterTaskRemovedHandler;
        public event IxlaRen.RemoveItemHandler BeforeTaskRemoved;
        public event IxlaRen.RemoveItemHandler AfterTaskRemoved;

        private ResourceHandler mOnBeforeResourceAddedHandler;
        private ResourceHandler mOnAfterResourceAddedHandler;
        public event PaintableHandler BeforeResourceAdded;
        public event PaintableHandler AfterResourceAdded;

        private ResourceHandler mOnBeforeResourceSelectedHandler;
        private ResourceHandler mOnAfterResourceSelectedHandler;
        public event PaintableHandler BeforeResourceSelected;
        public event PaintableHandler AfterResourceSelected;

        private IxlaRen.RemoveItemHandler mOnBeforeResourceRemovedHandler;
        private IxlaRen.RemoveItemHandler mOnAfterResourceRemovedHandler;
        public event IxlaRen.RemoveItemHandler BeforeResourceRemoved;
        public event IxlaRen.RemoveItemHandler AfterResourceRemoved;

        private LinkHandler mOnBeforeLinkAddedHandler;
        private LinkHandler mOnAfterLinkAddedHandler;
        public event PaintableHandler BeforeLinkAdded;
        public event PaintableHandler AfterLinkAdded;

        private LinkHandler mOnBeforeLinkSelectedHandler;
        private LinkHandler mOnAfterLinkSelectedHandler;
        public event PaintableHandler BeforeLinkSelected;
        public event PaintableHandler AfterLinkSelected;

        /// <summary>
        /// Handles the context's RefreshLinks event by reconnecting every link's source and sink.
        /// </summary>
        private UIEventHandler mOnLinksRefreshHandler;

        private IxlaRen.RemoveItemHandler mOnBeforeLinkRemovedHandler;
        private IxlaRen.RemoveItemHandler mOnAfterLinkRemovedHandler;
        public event IxlaRen.RemoveItemHandler BeforeLinkRemoved;
        public event IxlaRen.RemoveItemHandler AfterLinkRemoved;

        /// <summary>
        /// Raised with a null paintable after UpdateWorkspaceExtents has resized and rebound a
        /// workspace's tasks and links.
        /// </summary>
        public event PaintableHandler RebuildPaintables;

        /// <summary>
        /// Task paintable last selected through OnAfterTaskSelected; OnBeforeTaskSelected clears
        /// its IsSelected flag before a new selection is announced. The setter changes only this
        /// reference, not IsSelected.
        /// </summary>
        private PaintableTask mCurrentPaintableTask = null;
        public PaintableTask CurrentPaintableTask
        {
            get { return mCurrentPaintableTask; }
            set { mCurrentPaintableTask = value; }
        }

        private PaintableResource mCurrentPaintableResource = null;
        public PaintableResource CurrentPaintableResource
        {
            get { return mCurrentPaintableResource; }
        }

        /// <summary>
        /// Set by OnAfterLinkSelected to the paintable of the selected link, or to null when that
        /// link's key is not mapped.
        /// </summary>
        private PaintableLink mCurrentPaintableLink = null;
        public PaintableLink CurrentPaintableLink
        {
            get { return mCurrentPaintableLink; }
        }

        /// <summary>
        /// Looks up a paintable by ID and returns null both for a null ID and for an unknown one.
        /// </summary>
        public IPaintable this[string id]
        {
            get
            {
                // Hashtable.ContainsKey throws ArgumentNullException for a null key, so the null
                // case is answered before the lookup.
                if (id == null)
                {
                    return null;
                }
                if (mPaintables.ContainsKey(id))
                {
                    return (IPaintable)mPaintables[id];
                }
                else
                {
                    return null;
                }
            }
        }

        public DisplayModes DisplayMode
        {
            get { return m_displayMode; }
            set { m_displayMode = value; }
        }

        public List<IPaintable> Tasks
        {
            get { return mTasks; }
        }

        public List<IPaintable> Resources
        {
            get { return mResources; }
        }

        public List<IPaintable> Links
        {
            get { return mLinks; }
        }

        /// <summary>
        /// Returns the live list for the current mode, so a caller that modifies it changes the
        /// collection itself. Projects and Tasks both give mTasks and Resources gives mResources;
        /// any other mode gets a fresh empty list, and changes made to that list are lost.
        /// </summary>
        public List<IPaintable> Paintables
        {
            get
            {
                if (m_displayMode == DisplayModes.Projects)
                {
                    return mTasks;
                }
                if (m_displayMode == DisplayModes.Tasks)
                {
                    return mTasks;
                }
                if (m_displayMode == DisplayModes.Resources)
                {
                    return mResources;
                }
                return new List<IPaintable>();
            }
        }

        /// <summary>
        /// Live list; AddVisible and RemoveVisible keep each item's IsVisible flag in step with it,
        /// and direct edits to this list bypass that.
        /// </summary>
        public List<IPaintable> Visibles
        {
            get { return mVisibles; }
        }

        #region Constructors, Initializers, Destructors
        /// <summary>
        /// parameterless constructor.
        /// </summary>
        public PaintableCollection()
        {
            Logger.EnteringMethod();
            // Handlers must exist before the context is attached, because attachWorkingContext
            // subscribes the stored delegate fields and would subscribe nothing while they are
            // still null.
            initializeHandlers();
            // Goes through the property, so the detach step sees the still-null field and only
            // logs, then the new instance is attached; each collection starts with its own context
            // instance.
            WorkingContext = new WorkingContext();
            Logger.ExitingMethod();
        }

        /// <summary>
        /// Wraps each handler method in a delegate once; the same fields are used for both += and
        /// -=, so they must not be reassigned while they are subscribed.
        /// </summary>
        private void initializeHandlers()
        {
            mOnBeforeWorkspaceAddedHandler = new WorkspaceHandler(OnBeforeWorkspaceAdded);
            mOnAfterWorkspaceAddedHandler = new WorkspaceHandler(OnAfterWorkspaceAdded);
            mOnBeforeWorkspaceSelectedHandler = new WorkspaceHandler(OnBeforeWorkspaceSelected);
            mOnAfterWorkspaceSelectedHandler = new WorkspaceHandler(OnAfterWorkspaceSelected);

            mOnBeforeWorkspaceImportedHandler = new WorkspaceHandler(OnBeforeWorkspaceImported);
            mOnAfterWorkspaceImportedHandler = new WorkspaceHandler(OnAfterWorkspaceImported);
            mOnBeforeWorkspaceExportedHandler = new WorkspaceHandler(OnBeforeWorkspaceExported);
            mOnAfterWorkspaceExportedHandler = new WorkspaceHandler(OnAfterWorkspaceExported);
            mOnBeforeWorkspacePublishedHandler = new WorkspaceHandler(OnBeforeWorkspacePublished);
            mOnAfterWorkspacePublishedHandler = new WorkspaceHandler(OnAfterWorkspacePublished);
            mOnBeforeWorkspaceSubscribedHandler = new WorkspaceHandler(OnBeforeWorkspaceSubscribed);
            mOnAfterWorkspaceSubscribedHandler = new WorkspaceHandler(OnAfterWorkspaceSubscribed);
            mOnBeforeWorkspaceSynchronizedHandler = new WorkspaceHandler(OnBeforeWorkspaceSynchronized);
            mOnAfterWorkspaceSynchronizedHandler = new WorkspaceHandler(OnAfterWorkspaceSynchronized);

            mOnBeforeWorkspaceRemovedHandler = new IxlaRen.RemoveItemHandler(OnBeforeWorkspaceRemoved);
            mOnAfterWorkspaceRemovedHandler = new IxlaRen.RemoveItemHandler(OnAfterWorkspaceRemoved);


            mOnWorkspaceNewTaskHandler = new UIEventHandler2(OnWorkspaceNewTask);

            mOnBeforeTaskAddedHandler = new TaskHandler(OnBeforeTaskAdded);
            mOnAfterTaskAddedHandler = new TaskHandler(OnAfterTaskAdded);

            mOnBeforeTaskSelectedHandler = new TaskHandler(OnBeforeTaskSelected);
            mOnAfterTaskSelectedHandler = new TaskHandler(OnAfterTaskSelected);

            mOnTasksRefreshHandler = new UIEventHandler(OnTasksRefresh);

            mOnBeforeTaskRemovedHandler = new IxlaRen.RemoveItemHandler(OnBeforeTaskRemoved);
            mOnAfterTaskRemovedHandler = new IxlaRen.RemoveItemHandler(OnAfterTaskRemoved);


            mOnBeforeResourceAddedHandler = new ResourceHandler(OnBeforeResourceAdded);
            mOnAfterResourceAddedHandler = new ResourceHandler(OnAfterResourceAdded);

            mOnBeforeResourceSelectedHandler = new ResourceHandler(OnBeforeResourceSelected);
            mOnAfterResourceSelectedHandler = new ResourceHandler(OnAfterResourceSelected);

            mOnBeforeResourceRemovedHandler = new IxlaRen.RemoveItemHandler(OnBeforeResourceRemoved);
            mOnAfterResourceRemovedHandler = new IxlaRen.RemoveItemHandler(OnAfterResourceRemoved);


            mOnBeforeLinkAddedHandler = new LinkHandler(OnBeforeLinkAdded);
            mOnAfterLinkAddedHandler = new LinkHandler(OnAfterLinkAdded);

            mOnBeforeLinkSelectedHandler = new LinkHandler(OnBeforeLinkSelected);
            mOnAfterLinkSelectedHandler = new LinkHandler(OnAfterLinkSelected);

            mOnLinksRefreshHandler = new UIEventHandler(OnLinksRefresh);

            mOnBeforeLinkRemovedHandler = new IxlaRen.RemoveItemHandler(OnBeforeLinkRemoved);
            mOnAfterLinkRemovedHandler = new IxlaRen.RemoveItemHandler(OnAfterLinkRemoved);

            mOnTransactionCommittedHandler = new TransactionHandler2(OnTransactionCommitted);
        }

        /// <summary>
        /// This closes / destroys the PaintableCollection.
        /// </summary>
        public void Dispose()
        {
            // Per-workspace subscriptions are dropped first, while the context and its workspace
            // list are still reachable; then the context handlers are detached and Clear disposes
            // every task, resource and link paintable.
            if (mWorkingContext != null)
            {
                foreach (IWorkspace iw in mWorkingContext.Workspaces)
                {
                    detachWorkspace(iw);
                }
            }
            detachWorkingContext(mWorkingContext);
            Clear();

            mOnBeforeWorkspaceAddedHandler = null;
            mOnAfterWorkspaceAddedHandler = null;

            mOnBeforeWorkspaceRemovedHandler = null;
            mOnAfterWorkspaceRemovedHandler = null;

            mOnBeforeTaskSelectedHandler = null;
            mOnAfterTaskSelectedHandler = null;

            mOnTasksRefreshHandler = null;

            mOnBeforeResourceSelectedHandler = null;
            mOnAfterResourceSelectedHandler = null;

            mOnBeforeLinkSelectedHandler = null;
            mOnAfterLinkSelectedHandler = null;

            mOnLinksRefreshHandler = null;

            // Once these lists are null, any later call that touches them throws
            // NullReferenceException, including a second Dispose, which reaches Clear.
            mPaintables = null;
            mTasks = null;
            mResources = null;
            mLinks = null;
            mVisibles = null;
        }
        #endregion//Constructors, Initializers, Destructors

        #region Event Handlers
        /// <summary>
        /// Workspace add event handler.
        /// </summary>
        /// <param name="sender">event sender</param>
        /// <param name="iw">added workspace</param>
        public void OnBeforeWorkspaceAdded(object sender, IWorkspace iw)
        {
            Logger.EnteringMethod();
            {
                // Only forwards the notification, passing the original sender through; no
                // paintables exist for the workspace yet.
                if (BeforeWorkspaceAdded != null)
                {
                    BeforeWorkspaceAdded(sender, iw);
                }
            }
            Logger.ExitingMethod();
        }

        public void OnAfterWorkspaceAdded(object sender, IWorkspace iw)
        {
            Logger.EnteringMethod();
            {
                // Subscribes to the workspace's own lifecycle and transaction events so that later
                // imports, syncs and commits reach UpdateWorkspaceExtents; detachWorkspace removes
                // exactly this set.
                iw.BeforeImport += mOnBeforeWorkspaceImportedHandler;
                iw.AfterImport += mOnAfterWorkspaceImportedHandler;
                iw.BeforeExport += mOnBeforeWorkspaceExportedHandler;
                iw.AfterExport += mOnAfterWorkspaceExportedHandler;
                iw.BeforePublish += mOnBeforeWorkspacePublishedHandler;
                iw.AfterPublish += mOnAfterWorkspacePublishedHandler;
                iw.BeforeSubscribe += mOnBeforeWorkspaceSubscribedHandler;
                iw.AfterSubscribe += mOnAfterWorkspaceSubscribedHandler;
                iw.BeforeSynchronize += mOnBeforeWorkspaceSynchronizedHandler;
                iw.AfterSynchronize += mOnAfterWorkspaceSynchronizedHandler;

                iw.TransactionCommitted += mOnTransactionCommittedHandler;

                // Update the paintables with this new workspace
                addPaintables(iw);

                // Subscribers hear of the workspace only after its tasks and links are in the
                // lists, and they see this collection as the sender.
                if (AfterWorkspaceAdded != null)
                {
                    AfterWorkspaceAdded(this, iw);
                }
            }
            Logger.ExitingMethod();
        }

        /// <summary>
        /// Workspace remove event handler.  The workspace is passed in the
        /// event sender as is the id.
        /// </summary>
        /// <param name="sender">event sender. the workspace reference</param>
        /// <param name="id">removed workspace's id</param>
        public void OnBeforeWorkspaceRemoved(object sender, string id)
        {
            Logger.EnteringMethod();
            {

                // Links are removed first, each raising BeforeLinkRemoved and AfterLinkRemoved if
                // it is still mapped, then resources, then tasks; the tasks are still mapped while
                // the link events fire.
                removePaintableLinks(id);

                removePaintableResources(id);

                removePaintableTasks(id);

                // Renumbers every remaining task 1, 2, 3 and so on in list order after the
                // removals.
                ComputeAllOrdinals();

                // remove handlers first
                IWorkspace iw = mWorkingContext.FindActiveWorkspace(id);
                // The workspace is looked up in the context by ID because the event sender is not
                // used; if the context no longer lists it, detaching is skipped.
                if (iw != null)
                {
                    Logger.Log("iw != null");
                    detachWorkspace(iw);
                }

                // then tell others
                if (BeforeWorkspaceRemoved != null)
                {
                    Logger.Log("Firing BeforeWorkspaceRemoved");
                    // Raised with this collection as sender, after the paintables are gone and the
                    // handlers are detached.
                    BeforeWorkspaceRemoved(this, id);
                }
            }
            Logger.ExitingMethod();
        }

        public void OnAfterWorkspaceRemoved(object sender, string id)
        {
            // Forwards with the original sender, whereas the Before handler passes this
            // collection.
            if (AfterWorkspaceRemoved != null)
            {
                AfterWorkspaceRemoved(sender, id);
            }
        }

        /// <summary>
        /// Workspace selection event handler.  This will fire an event for
        /// the current workspace selection.
        /// </summary>
        /// <param name="sender">Event sender</param>
        /// <param name="iw">Selected workspace</param>
        public void OnBeforeWorkspaceSelected(object sender, IWorkspace iw)
        {
            // Translates a workspace selection into a task selection: the paintable announced is
            // the one for the workspace project's TaskRoot, keyed as
            // workspaceID/projectID/rootTaskID. Nothing is computed when BeforeTaskSelected has no
            // subscribers.
            if (BeforeTaskSelected != null)
            {
                IPaintable ip = null;
                if (iw != null)
                {
                    // first get teh target of this, else null, then
                    // get the associated paintable for the seleted target
                    IWorkspace t = FindWorkspace(iw.ID);
                    // A workspace that the context does not list gives a null paintable, and so
                    // does a root task with no mapped paintable.
                    if (t != null)
                    {
                        ip = this[buildPaintableID(
                            t.ID,
                            t.Project.ID,
                            t.Project.TaskRoot.ID)];
                    }
                }

                BeforeTaskSelected(this, ip);
            }
        }

        public void OnAfterWorkspaceSelected(object sender, IWorkspace iw)
        {
            // Same translation as OnBeforeWorkspaceSelected, but without checking that the context
            // lists the workspace; mCurrentPaintableTask is left unchanged.
            if (AfterTaskSelected != null)
            {
                IPaintable ip = null;

                // first finds the workspace associated with the target (if set),
                // then get the associated paintable for the root task of the
                // workspace
                if (iw != null)
                {
                    ip = this[buildPaintableID(
                        iw.ID,
                        iw.Project.ID,
                        iw.Project.TaskRoot.ID)];
                }
                AfterTaskSelected(this, ip);
            }
        }

        public void OnBeforeWorkspaceImported(object sender, IWorkspace iw)
        {
            // nothing...
        }

        public void OnAfterWorkspaceImported(object sender, IWorkspace iw)
        {
            // call this first to update the workspace
            UpdateWorkspaceExtents(iw);

            // By this point UpdateWorkspaceExtents has resized the lists and raised
            // RebuildPaintables, so this event reaches subscribers after the rebuild event, with
            // this collection as sender.
            if (AfterWorkspaceImported != null)
            {
                AfterWorkspaceImported(this, iw);
            }
        }

        public void OnBeforeWorkspaceExported(object sender, IWorkspace iw)
        {
            // nothing...
        }

        public void OnAfterWorkspaceExported(object sender, IWorkspace iw)
        {
            // call this first to update the workspace
            UpdateWorkspaceExtents(iw);

            // Same order as import: RebuildPaintables first, then AfterWorkspaceExported with this
            // collection as sender.
            if (AfterWorkspaceExported != null)
            {
                AfterWorkspaceExported(this, iw);
            }
        }

        public void OnBeforeWorkspacePublished(object sender, IWorkspace iw)
        {
            // nothing...
        }

        public void OnAfterWorkspacePublished(object sender, IWorkspace iw)
        {
            // call this first to update the workspace
            UpdateWorkspaceExtents(iw);

            // Same order again: the rebuild and its event come before AfterWorkspacePublished.
            if (AfterWorkspacePublished != null)
            {
                AfterWorkspacePublished(this, iw);
            }
        }

        public void OnBeforeWorkspaceSubscribed(object sender, IWorkspace iw)
        {
            // nothing...
        }

        public void OnAfterWorkspaceSubscribed(object sender, IWorkspace iw)
        {
            // call this first to update the workspace
            UpdateWorkspaceExtents(iw);

            // The rebuild and its event come before AfterWorkspaceSubscribed.
            if (AfterWorkspaceSubscribed != null)
            {
                AfterWorkspaceSubscribed(this, iw);
            }
        }

        public void OnBeforeWorkspaceSynchronized(object sender, IWorkspace iw)
        {
            // The synchronize pair is the only one of these that forwards its Before event, and
            // both synchronize events keep the workspace's own sender instead of this collection.
            if (BeforeWorkspaceSynchronized != null)
            {
                BeforeWorkspaceSynchronized(sender, iw);
            }
        }

        public void OnAfterWorkspaceSynchronized(object sender, IWorkspace iw)
        {
            // call this first to update the workspace
            UpdateWorkspaceExtents(iw);

            if (AfterWorkspaceSynchronized != null)
            {
                AfterWorkspaceSynchronized(sender, iw);
            }
        }

        /// <summary>
        /// Add a new, untitled task to the current workspace.  
        /// </summary>
        /// <param name="sender">event sender</param>
        /// <param name="id">ignored param</param>
        public void OnWorkspaceNewTask(object sender, string id)
        {
        }

        /// <summary>
        /// Joins the three IDs with slashes; for example, workspace "w1", project "p2" and item
        /// "t9" give "w1/p2/t9". Every ID-based lookup in the handlers builds its key this way, so
        /// it only finds paintables whose ID has this form.
        /// </summary>
        private string buildPaintableID(
            string workspaceID,
            string projectID,
            string id)
        {
            return workspaceID + "/"
                + projectID + "/"
                + id;
        }

        private void OnBeforeTaskAdded(object sender, Task task)
        {
        }

        private void OnAfterTaskAdded(object sender, Task task)
        {
        }

        /// <summary>
        /// Task selection event handler.  This will fire a "BeforeTaskSelected"
        /// event to notify others who are interested in knowing that a task has
        /// been selected.
        /// </summary>
        /// <param name="sender">event senser</param>
        /// <param name="task">task to select</param>
        private void OnBeforeTaskSelected(object sender, Task task)
        {
            Logger.EnteringMethod();
            {
                // The whole body, including clearing the old selection flag, runs only when
                // BeforeTaskSelected has subscribers.
                if (BeforeTaskSelected != null)
                {
                    // clear the IsSelected flag for the prev selected task
                    if (mCurrentPaintableTask != null)
                    {
                        // The previous task loses IsSelected even when the new task's paintable is
                        // not found and nothing is announced; mCurrentPaintableTask itself is
                        // reassigned only in OnAfterTaskSelected.
                        mCurrentPaintableTask.IsSelected = false;
                    }

                    // if the task is null, then clear the previous selection
                    if (task == null)
                    {
                        // A null task is announced as a null paintable, meaning no selection.
                        BeforeTaskSelected(sender, null);
                    }

                    // else, find the paintable associated with the task
                    else if (mWorkingContext.CurrentWorkspace != null
                        && mWorkingContext.CurrentProject != null
                        && task != null)
                    {
                        // build the paintable id from the locators
                        string id = buildPaintableID(
                            mWorkingContext.CurrentWorkspace.ID,
                            mWorkingContext.CurrentProject.ID,
                            task.ID);

                        // if we find the paintable, then notify the world
                        if (mPaintables.ContainsKey(id))
                        {
                            // Only a task whose workspace/project/taskID key is mapped is
                            // announced; an unmapped task, or a context with no current workspace
                            // or project, raises nothing.
                            BeforeTaskSelected(
                                sender,
                                this[id]);
                        }
                    }
                }
            }
            Logger.ExitingMethod();
        }

        private void OnAfterTaskSelected(object sender, Task task)
        {
            Logger.EnteringMethod();
            {
                // mCurrentPaintableTask and the IsSelected flag are updated only when
                // AfterTaskSelected has subscribers; without any, the selection state here does
                // not follow the context.
                if (AfterTaskSelected != null)
                {
                    if (task == null)
                    {
                        mCurrentPaintableTask = null;
                    }
                    // else, find the paintable associated with the task and select it
                    else if (mWorkingContext.CurrentWorkspace != null
                        && mWorkingContext.CurrentTask != null)
                    {
                        // build the paintable id from the locators
                        string id = buildPaintableID(
                            mWorkingContext.CurrentWorkspace.ID,
                            mWorkingContext.CurrentProject.ID,
                            task.ID);

                        // The indexer yields null for an unmapped key and the cast of null
                        // succeeds, so mCurrentPaintableTask becomes null and the event still
                        // fires with null.
                        mCurrentPaintableTask = (PaintableTask)this[id];
                        if (mCurrentPaintableTask != null)
                        {
                            mCurrentPaintableTask.IsSelected = true;
                        }
                    }
                    else
                    {
                        // With no current workspace or no current task in the context, the
                        // selection is cleared even though a task was passed.
                        mCurrentPaintableTask = null;
                    }

                    // notify the world
                    AfterTaskSelected(
                        sender,
                        mCurrentPaintableTask);
                }
            }
            Logger.ExitingMethod();
        }

        /// <summary>
        /// Refresh the workspace's task array.  This is an event fired by 
        /// the project region to update the array of tasks associated with
        /// the workspace.
        /// </summary>
        /// <param name="sender">Event sender</param>
        private void OnTasksRefresh(object sender)
        {
            // Walks the context's workspaces in order and rebinds the task paintable at the same
            // running position in mTasks, so mTasks must already hold one task paintable per model
            // task in that order; a shorter list throws ArgumentOutOfRangeException. No paintables
            // are created or removed here.
            int index = 0;
            List<Task> tasks;
            PaintableTask pt;

            foreach (IWorkspace iw in mWorkingContext.Workspaces)
            {
                tasks = iw.Project.Tasks;
                foreach (Task task in tasks)
                {
                    pt = (PaintableTask)mTasks[index++];
                    pt.Task = task;
                    // UIOrdinal is read after the post-increment, so it is 1-based: the first task
                    // gets 1 and the third gets 3.
                    task.UIOrdinal = index;
                    // Stores the paintable under its ID as that ID stands after the new task is
                    // assigned.
                    mPaintables[pt.ID] = pt;
                }
            }

            // Ordinal is then set to the same 1-based sequence, counted over all of mTasks.
            ComputeAllOrdinals();
        }

        /// <summary>
        /// Matches link ends against the task paintable's ID, not the model ID. Matches are
        /// collected first because RemovePaintableLink removes from mLinks, and changing a List
        /// during its foreach throws InvalidOperationException.
        /// </summary>
        private void internalRemoveRelatedLinks(PaintableTask pt)
        {
            string tid = pt.ID;
            List<PaintableLink> tpl = new List<PaintableLink>();
            foreach (PaintableLink pl in mLinks)
            {
                if (pl.SourceID == tid
                    || pl.SinkID == tid)
                {
                    tpl.Add(pl);
                }
            }

            foreach (PaintableLink pl in tpl)
            {
                // Each removal raises BeforeLinkRemoved and AfterLinkRemoved with the link's
                // ModelID, provided the link is still mapped.
                RemovePaintableLink(pl);
            }
        }

        /// <summary>
        /// Task remove event handler
        /// </summary>
        /// <param name="sender">event sender</param>
        /// <param name="id">modelID of the removed task</param>
        private void OnBeforeTaskRemoved(object sender, string id)
        {
            Logger.EnteringMethod();
            {
                // The key is built from the context's current workspace and project, so a task in
                // another workspace is not matched; both must be non-null here.
                string pid = buildPaintableID(mWorkingContext.CurrentWorkspace.ID, mWorkingContext.CurrentProject.ID, id);
                if (mPaintables.ContainsKey(pid))
                {
                    IPaintable ip = (IPaintable)mPaintables[pid];
                    if (ip is PaintableTask)
                    {
                        if (BeforeTaskRemoved != null)
                        {
                            // Subscribers hear of the removal while the paintable is still in the
                            // lists and in the map.
                            BeforeTaskRemoved(sender, id);
                        }

                        RemovePaintableTask((PaintableTask)ip);
                        // Links are removed after the task, matched by the removed paintable's ID,
                        // which is still available on the local reference.
                        internalRemoveRelatedLinks((PaintableTask)ip);
                    }
                }
            }
            Logger.ExitingMethod();
        }

        private void OnAfterTaskRemoved(object sender, string id)
        {
            string pid = buildPaintableID(
                mWorkingContext.CurrentWorkspace.ID,
                mWorkingContext.CurrentProject.ID,
                id);

            // Forwards the model ID with the original sender; the task paintable was already
            // removed in OnBeforeTaskRemoved.
            if (AfterTaskRemoved != null)
            {
                AfterTaskRemoved(sender, id);
            }
        }

        private void OnBeforeResourceAdded(object sender, Resource resource)
        {
        }

        private void OnAfterResourceAdded(object sender, Resource resource)
        {
        }

        private void OnBeforeResourceSelected(object sender, Resource resource)
        {
            Logger.EnteringMethod();
            {
                if (BeforeResourceSelected != null)
                {
                }
            }
            Logger.ExitingMethod();
        }

        private void OnAfterResourceSelected(object sender, Resource resource)
        {
            Logger.EnteringMethod();
            {
                if (AfterResourceSelected != null)
                {
                }
            }
            Logger.ExitingMethod();
        }

        private void OnBeforeResourceRemoved(object sender, string id)
        {
            Logger.EnteringMethod();
            {
                // Resolved the same way as task removal, and handed on only when the key maps to a
                // PaintableResource.
                string pid = buildPaintableID(mWorkingContext.CurrentWorkspace.ID, mWorkingContext.CurrentProject.ID, id);
                if (mPaintables.ContainsKey(pid))
                {
                    IPaintable ip = (IPaintable)mPaintables[pid];
                    if (ip is PaintableResource)
                    {
                        RemovePaintableResource((PaintableResource)ip);
                    }
                }
            }
            Logger.ExitingMethod();
        }

        private void OnAfterResourceRemoved(object sender, string id)
        {
            string pid = buildPaintableID(
                mWorkingContext.CurrentWorkspace.ID,
                mWorkingContext.CurrentProject.ID,
                id);
        }

        private void OnBeforeLinkAdded(object sender, Link link)
        {
        }

        private void OnAfterLinkAdded(object sender, Link link)
        {
            Logger.EnteringMethod();
            {
                // AddPaintableLink passes this collection as sender to FireAfterLinkAdded after it
                // has already inserted the link, so a notification from this sender is skipped.
                // Links added by anyone else are wrapped with the context's current workspace and
                // project and inserted silently through addPaintableLink.
                if (sender != this)
                {
                    PaintableLink pl = new PaintableLink(
                        mWorkingContext.CurrentWorkspace,
                        mWorkingContext.CurrentProject,
                        link);
                    addPaintableLink(pl);
                }
            }
            Logger.ExitingMethod();
        }

        private void OnBeforeLinkSelected(object sender, Link link)
        {
            Logger.EnteringMethod();
            {
                if (BeforeLinkSelected != null)
                {
                    // As with tasks, the old link's IsSelected flag is cleared only when
                    // BeforeLinkSelected has subscribers, and before it is known whether the new
                    // link is mapped.
                    if (mCurrentPaintableLink != null)
                    {
                        mCurrentPaintableLink.IsSelected = false;
                    }
                    if (link == null)
                    {
                        BeforeLinkSelected(sender, null);
                    }
                    else
                    {
                        string id = buildPaintableID(
                            mWorkingContext.CurrentWorkspace.ID,
                            mWorkingContext.CurrentProject.ID,
                            link.ID);

                        // An unmapped link raises nothing.
                        if (mPaintables.ContainsKey(id))
                        {
                            BeforeLinkSelected(
                                sender,
                                this[id]);
                        }
                    }
                }
            }
            Logger.ExitingMethod();
        }

        private void OnAfterLinkSelected(object sender, Link link)
        {
            Logger.EnteringMethod();
            {
                if (AfterLinkSelected != null)
                {
                    // A null link is forwarded as null without touching mCurrentPaintableLink or
                    // its IsSelected flag.
                    if (link == null)
                    {
                        AfterLinkSelected(sender, null);
                    }
                    else
                    {
                        string id = buildPaintableID(
                            mWorkingContext.CurrentWorkspace.ID,
                            mWorkingContext.CurrentProject.ID,
                            link.ID);

                        // Null when the key is unmapped; the event still fires and carries that
                        // null.
                        mCurrentPaintableLink = (PaintableLink)this[id];
                        if (mCurrentPaintableLink != null)
                        {
                            mCurrentPaintableLink.IsSelected = true;
                        }
                        AfterLinkSelected(
                            sender,
                            mCurrentPaintableLink);
                    }
                }
            }
            Logger.ExitingMethod();
        }

        /// <summary>
        /// Connect all the links to their counterpart source and sink tasks
        /// </summary>
        /// <param name="sender"></param>
        private void OnLinksRefresh(object sender)
        {
            // Re-resolves every link's ends from the map, which picks up task paintables that were
            // replaced or removed since the link was added; a missing end becomes null.
            foreach (PaintableLink pl in mLinks)
            {
                connectLinkSourceAndSink(pl);
            }
        }

        private void OnBeforeLinkRemoved(object sender, string id)
        {
            Logger.EnteringMethod();
            {
                string pid = buildPaintableID(
                    mWorkingContext.CurrentWorkspace.ID,
                    mWorkingContext.CurrentProject.ID,
                    id);

                if (mPaintables.ContainsKey(pid))
                {
                    IPaintable ip = (IPaintable)mPaintables[pid];
                    if (ip is PaintableLink)
                    {
                        // Goes through RemovePaintableLink, which raises this class's
                        // BeforeLinkRemoved and AfterLinkRemoved events.
                        RemovePaintableLink((PaintableLink)ip);
                    }
                }
            }
            Logger.ExitingMethod();
        }

        private void OnAfterLinkRemoved(object sender, string id)
        {
            string pid = buildPaintableID(
                mWorkingContext.CurrentWorkspace.ID,
                mWorkingContext.CurrentProject.ID,
                id);
        }
        #endregion//Event Handlers

        /// <summary>
        /// Get the paintables list associated with the given display mode.
        /// </summary>
        /// <param name="displayMode">display mode (projets, tasks, resources)</param>
        /// <returns>this[displayMode]</returns>
        public List<IPaintable> GetPaintables(DisplayModes displayMode)
        {
            // Same mapping as the Paintables property, but for an explicit mode; the lists
            // returned for Projects, Tasks and Resources are live, and any other mode gets a new
            // empty list.
            if (displayMode == DisplayModes.Projects)
            {
                return mTasks;
            }
            if (displayMode == DisplayModes.Tasks)
            {
                return mTasks;
            }
            if (displayMode == DisplayModes.Resources)
            {
                return mResources;
            }
            return new List<IPaintable>();
        }

        /// <summary>
        /// Get the range of paintables for the given project.
        /// </summary>
        /// <param name="project">current project</param>
        /// <returns>range of tasks associated with the given project</returns>
        public List<IPaintable> GetPaintablesOf(Project project)
        {
            // Assumes that the project's items are contiguous in the current mode's list, as the
            // add and update paths keep them. For example, tasks [A,A,B,B,B,C] and project B give
            // beg 2, end 5 and a 3-item result. A project that is not present gives beg = end =
            // Count and an empty list. GetRange returns a new list, so changing the result does
            // not change the collection.
            List<IPaintable> lip = Paintables;
            int beg = findBegRange(project, lip);
            int end = findEndRange(beg, project, lip);

            return lip.GetRange(beg, end - beg);
        }

        /// <summary>
        /// Clear everything.
        /// </summary>
        public void Clear()
        {
            // Each task, resource and link paintable is disposed before its list is emptied;
            // visible entries are only dropped from mVisibles, not disposed or reset.
            foreach (PaintableTask pt in mTasks)
            {
                pt.Dispose();
            }
            mTasks.Clear();

            foreach (PaintableResource pr in mResources)
            {
                pr.Dispose();
            }
            mResources.Clear();

            foreach (PaintableLink pl in mLinks)
            {
                pl.Dispose();
            }
            mLinks.Clear();

            mPaintables.Clear();

            mVisibles.Clear();
        }

        private void connectLinkSourceAndSink(PaintableLink pl)
        {
            // The Hashtable indexer returns null for a missing key, so an end whose task is not
            // mapped becomes null rather than throwing; addPaintables adds tasks before links, so
            // the links of a new workspace find their tasks.
            pl.Source = (IPaintable)mPaintables[pl.SourceID];
            pl.Sink = (IPaintable)mPaintables[pl.SinkID];
        }

        private void attachWorkingContext(WorkingContext wc)
        {
            Logger.EnteringMethod();
            {

                // A null context is accepted and only logged. The events subscribed here must
                // match detachWorkingContext event for event, otherwise a handler left behind
                // keeps calling into this collection after the context is replaced.
                if (wc != null)
                {
                    Logger.Log("wc != null");
                    wc.BeforeWorkspaceAdded += mOnBeforeWorkspaceAddedHandler;
                    wc.AfterWorkspaceAdded += mOnAfterWorkspaceAddedHandler;

                    wc.BeforeWorkspaceSelected += mOnBeforeWorkspaceSelectedHandler;
                    wc.AfterWorkspaceSelected += mOnAfterWorkspaceSelectedHandler;

                    wc.BeforeWorkspaceRemoved += mOnBeforeWorkspaceRemovedHandler;
                    wc.AfterWorkspaceRemoved += mOnAfterWorkspaceRemovedHandler;

                    wc.BeforeTaskAdded += mOnBeforeTaskAddedHandler;
                    wc.AfterTaskAdded += mOnAfterTaskAddedHandler;

                    wc.BeforeTaskSelected += mOnBeforeTaskSelectedHandler;
                    wc.AfterTaskSelected += mOnAfterTaskSelectedHandler;

                    wc.RefreshTasks += mOnTasksRefreshHandler;

                    wc.BeforeTaskRemoved += mOnBeforeTaskRemovedHandler;
                    wc.AfterTaskRemoved += mOnAfterTaskRemovedHandler;

                    wc.BeforeLinkAdded += mOnBeforeLinkAddedHandler;
                    wc.AfterLinkAdded += mOnAfterLinkAddedHandler;

                    wc.BeforeLinkSelected += mOnBeforeLinkSelectedHandler;
                    wc.AfterLinkSelected += mOnAfterLinkSelectedHandler;

                    wc.RefreshLinks += mOnLinksRefreshHandler;

                    wc.BeforeLinkRemoved += mOnBeforeLinkRemovedHandler;
                    wc.AfterLinkRemoved += mOnAfterLinkRemovedHandler;

                    // 10.1.22 - Obsoleted
                    wc.WorkspaceNewTask += mOnWorkspaceNewTaskHandler;
                }
                else
                {
                    Logger.Log("wc == null");
                }
            }
            Logger.ExitingMethod();
        }

        /// <summary>
        /// Exact mirror of the subscriptions made in OnAfterWorkspaceAdded, used when a workspace
        /// is removed and from Dispose.
        /// </summary>
        private void detachWorkspace(IWorkspace iw)
        {
            iw.BeforeImport -= mOnBeforeWorkspaceImportedHandler;
            iw.AfterImport -= mOnAfterWorkspaceImportedHandler;
            iw.BeforeExport -= mOnBeforeWorkspaceExportedHandler;
            iw.AfterExport -= mOnAfterWorkspaceExportedHandler;
            iw.BeforePublish -= mOnBeforeWorkspacePublishedHandler;
            iw.AfterPublish -= mOnAfterWorkspacePublishedHandler;
            iw.BeforeSubscribe -= mOnBeforeWorkspaceSubscribedHandler;
            iw.AfterSubscribe -= mOnAfterWorkspaceSubscribedHandler;
            iw.BeforeSynchronize -= mOnBeforeWorkspaceSynchronizedHandler;
            iw.AfterSynchronize -= mOnAfterWorkspaceSynchronizedHandler;

            iw.TransactionCommitted -= mOnTransactionCommittedHandler;
        }

        /// <summary>
        /// Mirror of attachWorkingContext; called with the old context before a new one is
        /// attached, and from Dispose.
        /// </summary>
        private void detachWorkingContext(WorkingContext wc)
        {
            Logger.EnteringMethod();
            {

                if (wc != null)
                {
                    Logger.Log("wc != null");
                    wc.BeforeWorkspaceAdded -= mOnBeforeWorkspaceAddedHandler;
                    wc.AfterWorkspaceAdded -= mOnAfterWorkspaceAddedHandler;

                    wc.BeforeWorkspaceSelected -= mOnBeforeWorkspaceSelectedHandler;
                    wc.AfterWorkspaceSelected -= mOnAfterWorkspaceSelectedHandler;

                    wc.BeforeWorkspaceRemoved -= mOnBeforeWorkspaceRemovedHandler;
                    wc.AfterWorkspaceRemoved -= mOnAfterWorkspaceRemovedHandler;

                    wc.BeforeTaskAdded -= mOnBeforeTaskAddedHandler;
                    wc.AfterTaskAdded -= mOnAfterTaskAddedHandler;

                    wc.BeforeTaskSelected -= mOnBeforeTaskSelectedHandler;
                    wc.AfterTaskSelected -= mOnAfterTaskSelectedHandler;

                    wc.RefreshTasks -= mOnTasksRefreshHandler;

                    wc.BeforeTaskRemoved -= mOnBeforeTaskRemovedHandler;
                    wc.AfterTaskRemoved -= mOnAfterTaskRemovedHandler;

                    wc.BeforeLinkAdded -= mOnBeforeLinkAddedHandler;
                    wc.AfterLinkAdded -= mOnAfterLinkAddedHandler;

                    wc.BeforeLinkSelected -= mOnBeforeLinkSelectedHandler;
                    wc.AfterLinkSelected -= mOnAfterLinkSelectedHandler;

                    wc.RefreshLinks -= mOnLinksRefreshHandler;

                    wc.BeforeLinkRemoved -= mOnBeforeLinkRemovedHandler;
                    wc.AfterLinkRemoved -= mOnAfterLinkRemovedHandler;

                    // 10.1.22 - Obsoleted
                    wc.WorkspaceNewTask -= mOnWorkspaceNewTaskHandler;
                }
                else
                {
                    Logger.Log("wc == null");
                }
            }
            Logger.ExitingMethod();
        }

        private void removePaintables(IWorkspace iw)
        {
            List<IPaintable> lip = new List<IPaintable>();
            foreach (IPaintable ip in mPaintables)
            {
                if (ip.Workspace.ID == iw.ID)
                {
                    lip.Add(ip);
                }
            }
            foreach (IPaintable ip in lip)
            {
                mPaintables.Remove(ip);
            }
            removePaintableTasks(iw.ID);
            removePaintableResources(iw.ID);
            removePaintableLinks(iw.ID);
        }

        /// <summary>
        /// Add a single PaintableTask instance to the accumulated collection.
        /// </summary>
        /// <param name="pt">task to add</param>
        public void AddPaintableTask(PaintableTask pt)
        {
            // Appends at the end of mTasks, after every workspace's tasks, so callers must add a
            // project's tasks together to keep its run contiguous; an existing ID's map entry is
            // overwritten. For example, with 4 tasks already present the new one is fifth and gets
            // Ordinal 5.
            mPaintables[pt.ID] = pt;
            mTasks.Add(pt);

            // this keeps the UI happy!
            pt.Ordinal = mTasks.Count;
        }

        /// <summary>
        /// add a PaintableTask instance at a specified index
        /// </summary>
        /// <param name="index"></param>
        /// <param name="pt"></param>
        public void InsertPaintableTask(int index, PaintableTask pt)
        {
            // An index past the end appends instead of throwing, and an index equal to Count also
            // appends, through Insert.
            mPaintables[pt.ID] = pt;
            if (index > mTasks.Count)
            {
                mTasks.Add(pt);
            }
            else
            {
                mTasks.Insert(index, pt);
            }

            // this keeps the UI happy!
            pt.Ordinal = index + 1;
            // Renumbers everything after the insertion point. Inserting at 1 into three tasks
            // gives the new task Ordinal 2 and moves the old positions 1 and 2 to Ordinals 3 and
            // 4; tasks before the index keep their ordinals.
            for (int pos = index + 1; pos < mTasks.Count; ++pos)
            {
                mTasks[pos].Ordinal = pos + 1;
            }
        }

        private void addPaintableTasks(IWorkspace iw)
        {
            Logger.EnteringMethod();
            {
                PaintableTask pt;
                // Wraps each model task of the workspace's project in order, so a newly added
                // workspace's tasks form one run at the end of mTasks.
                foreach (Task task in iw.Project.Tasks)
                {
                    pt = new PaintableTask(
                        iw,
                        iw.Project,
                        task);
                    AddPaintableTask(pt);
                }
            }
            Logger.ExitingMethod();
        }
        /// <summary>
        /// Remove a single PaintableTask instance from the collection
        /// </summary>
        /// <param name="pt">PaintableTask</param>
        public void RemovePaintableTask(PaintableTask pt)
        {
            Logger.EnteringMethod();
            {
                RemovePaintableTask(pt.ID);
            }
            Logger.ExitingMethod();
        }

        public void RemovePaintableTask(string id)
        {
            Logger.EnteringMethod();
            {
                PaintableTask pt = null;
                bool foundtask = false;
                // Linear scan by paintable ID, and every task after the match has its Ordinal
                // lowered by one. With ordinals 1 to 5 and the match at 2, the remaining tasks end
                // up numbered 1, 2, 3, 4. If no task matches, nothing changes.
                foreach (PaintableTask task in mTasks)
                {
                    if (task.ID == id)
                    {
                        pt = task;
                        foundtask = true;
                    }
                    else if (foundtask == true)
                    {
                        task.Ordinal--;
                    }
                }
                // The map entry, the list entry and any visible entry are dropped together; links
                // that refer to the task are handled separately by internalRemoveRelatedLinks.
                if (pt != null)
                {
                    mPaintables.Remove(id);
                    mTasks.Remove(pt);
                    mVisibles.Remove(pt);
                }
            }
            Logger.ExitingMethod();
        }

        /// <summary>
        /// Remove all PaintableTask instance from the collection
        /// </summary>
        /// <param name="workspaceID"></param>
        private void removePaintableTasks(string workspaceID)
        {
            // Matches by the paintable's workspace ID and collects first, because
            // RemovePaintableTask removes from mTasks and the list cannot change under a foreach.
            List<PaintableTask> remove = new List<PaintableTask>();
            foreach (PaintableTask pt in mTasks)
            {
                if (pt.Workspace.ID == workspaceID)
                {
                    remove.Add(pt);
                }
            }

            foreach (PaintableTask pt in remove)
            {
                RemovePaintableTask(pt.ID);
            }
        }


        /// <summary>
        /// Remove a single PaintableResource instance from the collection
        /// </summary>
        /// <param name="pr">PaintableResource</param>
        public void RemovePaintableResource(PaintableResource pr)
        {
            RemovePaintableResource(pr.ID);
        }

        /// <summary>
        /// Remove a single PaintableResource instance from the collection
        /// </summary>
        /// <param name="id">PaintableResource ID</param>
        public void RemovePaintableResource(string id)
        {
        }

        private void addPaintableResources(IWorkspace iw)
        {
        }

        /// <summary>
        /// Remove all PaintableResource instances from the collection
        /// </summary>
        /// <param name="workspaceID"></param>
        private void removePaintableResources(string workspaceID)
        {
            // Collects first for the same enumeration reason; matching entries are removed from
            // mResources directly, without any events.
            List<PaintableResource> remove = new List<PaintableResource>();
            foreach (PaintableResource pr in mResources)
            {
                if (pr.Workspace.ID == workspaceID)
                {
                    remove.Add(pr);
                }
            }

            foreach (PaintableResource pr in remove)
            {
                mResources.Remove(pr);
            }
        }


        /// <summary>
        /// Add a single PaintableLink instance to the collection.  This
        /// will fire off a BeforeLinkAdded/AfterLinkAdded event.
        /// </summary>
        /// <param name="pl">Paintable link to add</param>
        public void AddPaintableLink(PaintableLink pl)
        {
            // Public path: asks the context to fire BeforeLinkAdded and AfterLinkAdded around the
            // insert, passing this collection as sender, and OnAfterLinkAdded skips notifications
            // from that sender instead of inserting the link a second time.
            mWorkingContext.FireBeforeLinkAdded(this, pl.Link);
            addPaintableLink(pl);
            mWorkingContext.FireAfterLinkAdded(this, pl.Link);
        }

        /// <summary>
        /// Add a single PaintableLink instance to the collection.  This
        /// snould *not* fire a BeforeLinkAdded/AfterLinkAdded event.
        /// </summary>
        /// <param name="pl">Paintable link to add</param>
        private void addPaintableLink(PaintableLink pl)
        {
            // Connects the ends first, then maps the link and inserts it at the end of its
            // project's run in mLinks. For example, links [P,P,Q] and a new link of P give beg 0
            // and end 2, so it goes to index 2, before Q. A project with no links yet gives beg =
            // end = Count and is appended.
            connectLinkSourceAndSink(pl);
            mPaintables[pl.ID] = pl;
            int beg = findBegRange(pl.Project, mLinks);
            int end = findEndRange(beg, pl.Project, mLinks);
            mLinks.Insert(end, pl);
        }

        private void addPaintableLinks(IWorkspace iw)
        {
            PaintableLink pl;
            // Only the project's SuccessorLinks are wrapped, and each goes through the silent add,
            // so no link-added events are raised while a workspace is loaded.
            foreach (Link link in iw.Project.SuccessorLinks)
            {
                pl = new PaintableLink(iw, iw.Project, link);
                addPaintableLink(pl);
            }
        }

        /// <summary>
        /// Remove a single PaintableLink instance from the collection
        /// </summary>
        /// <param name="pl">PaintableLink</param>
        public void RemovePaintableLink(PaintableLink pl)
        {
            // The list entry is removed unconditionally, but the events fire only when the link is
            // still mapped, so removing an already unmapped link raises nothing. Both events carry
            // ModelID, and BeforeLinkRemoved fires while the map still holds the link.
            mLinks.Remove(pl);
            if (mPaintables.ContainsKey(pl.ID))
            {
                if (BeforeLinkRemoved != null)
                {
                    BeforeLinkRemoved(this, pl.ModelID);
                }
                mPaintables.Remove(pl.ID);
                if (AfterLinkRemoved != null)
                {
                    AfterLinkRemoved(this, pl.ModelID);
                }
            }
        }

        /// <summary>
        /// Remove all PaintableLink instances from the collection
        /// </summary>
        /// <param name="workspaceID"></param>
        private void removePaintableLinks(string workspaceID)
        {
            // Collected first because RemovePaintableLink edits mLinks; each removal raises this
            // class's link removal events.
            List<PaintableLink> remove = new List<PaintableLink>();
            foreach (PaintableLink pl in mLinks)
            {
                if (pl.Workspace.ID == workspaceID)
                {
                    remove.Add(pl);
                }
            }

            foreach (PaintableLink pl in remove)
            {
                RemovePaintableLink(pl);
            }
        }


        /// <summary>
        /// add workspace object
        /// </summary>
        /// <param name="Workspace">IWorkspace being added</param>
        private void addPaintables(IWorkspace Workspace)
        {
            Logger.EnteringMethod();
            {
                // Tasks are added before links so that connectLinkSourceAndSink can find each
                // link's ends in the map.
                addPaintableTasks(Workspace);
                addPaintableResources(Workspace);
                addPaintableLinks(Workspace);
            }
            Logger.ExitingMethod();
        }

        /// <summary>
        /// Mark all paintables for painting
        /// </summary>
        /// <param name="flag">boolean value</param>
        public void MarkAllPaintables(bool flag)
        {
            // Covers only the current mode's list; in a mode that Paintables maps to an empty
            // list, nothing changes.
            foreach (IPaintable ip in Paintables)
            {
                ip.IsPaintable = flag;
            }
        }

        /// <summary>
        /// clear all paintables
        /// </summary>
        public void ClearVisibles()
        {
            // Resets each IsVisible flag before emptying the list, whereas Clear empties it
            // without touching the flags.
            foreach (IPaintable ip in mVisibles)
            {
                ip.IsVisible = false;
            }
            mVisibles.Clear();
        }

        /// <summary>
        /// Clear the selected paintables of their selected states which
        /// have been previously set.
        /// </summary>
        public void ClearVisiblesIsSelected()
        {
            // Affects only visible paintables; hidden ones keep whatever IsSelected value they
            // had.
            foreach (IPaintable ip in mVisibles)
            {
                ip.IsSelected = false;
            }
        }

        /// <summary>
        /// Set a paintable's IsSelected boolean.  This will search the
        /// mVisibles List first.
        /// </summary>
        /// <param name="ip">IPaintable instance</param>
        /// <param name="flag">boolean flag</param>
        public void MarkVisiblesIsSelected(IPaintable ip, bool flag)
        {
            // Compares by reference and sets the flag only if ip is in mVisibles; a paintable that
            // is not visible is left as it is, and one listed twice is set twice.
            foreach (IPaintable vip in mVisibles)
            {
                if (ip == vip)
                {
                    ip.IsSelected = flag;
                }
            }
        }

        /// <summary>
        /// Add a visible paintable to the appropriate ILists of visible paintables
        /// </summary>
        /// <param name="ip">IPaintable</param>
        public void AddVisible(IPaintable ip)
        {
            // No duplicate check: adding the same paintable twice stores two entries, and
            // RemoveVisible then removes only the first, since List.Remove drops one occurrence.
            ip.IsVisible = true;
            mVisibles.Add(ip);
        }

        /// <summary>
        /// Remove a visible paintable from the appropriate ILists of visible paintables
        /// </summary>
        /// <param name="ip">IPaintable</param>
        public void RemoveVisible(IPaintable ip)
        {
            // A paintable that is not in the list is still flagged invisible; Remove calls this
            // for every removed ID, and a null paintable here throws NullReferenceException.
            ip.IsVisible = false;
            mVisibles.Remove(ip);
        }

        /// <summary>
        /// Update the Ordinal paintable attributes
        /// </summary>
        public void ComputeAllOrdinals()
        {
            // Only task ordinals are renumbered; resources and links are not numbered here.
            ComputeOrdinals(mTasks);
        }

        /// <summary>
        /// Compute the ordinals for the given list
        /// </summary>
        /// <param name="lip">List of IPaintables</param>
        public void ComputeOrdinals(List<IPaintable> lip)
        {
            // Numbers in list order starting at 1, so a list of three gets 1, 2, 3.
            int ordinal = 1;
            foreach (IPaintable ip in lip)
            {
                ip.Ordinal = ordinal++;
            }
        }

        private void removePaintableTaskFromResources(IPaintable ip)
        {
            // Records every position where the paintable occurs in mResources; the array is sized
            // so that even all elements could be recorded.
            int[] remove = new int[mResources.Count];
            int index = 0;
            int pos = 0;
            foreach (IPaintable ipp in mResources)
            {
                if (ip == ipp)
                {
                    remove[index++] = pos;
                }
                pos++;
            }

            // Removes from the highest recorded position down so that the lower positions stay
            // valid. With matches at 1 and 4, index 4 goes first and then 1; removing 1 first
            // would shift the second match to 3.
            for (int indx = index - 1; indx >= 0; --indx)
            {
                mResources.RemoveAt(remove[indx]);
            }
        }

        /// <summary>
        /// REmove a PaintableResource from the internal Resource Lists
        /// </summary>
        private void removePaintableResourceRange(IPaintable ip)
        {
            // Removes the resource together with the non-resource entries that follow it, up to
            // the next PaintableResource. For [R1, T1, T2, R2] and R1, index is 0 and removeCount
            // 3, so RemoveRange(0, 3) leaves [R2]. If ip is absent, both stay 0 and nothing is
            // removed.
            int index = 0;
            int removeCount = 0;
            bool found = false;
            for (int pos = 0; pos < mResources.Count; ++pos)
            {
                if (mResources[pos] == ip)
                {
                    index = pos;
                    removeCount = index + 1;
                    found = true;
                }
                else if (found)
                {
                    if (mResources[pos] is PaintableResource)
                    {
                        break;
                    }
                    removeCount++;
                }
            }
            mResources.RemoveRange(index, removeCount - index);
        }

        /// <summary>
        /// Remove the item with the given ID from all internal IList
        /// Collections and the mPaintables HashTable.
        /// </summary>
        /// <param name="id">id of the item to remove</param>
        public void Remove(string id)
        {
            // The id must be mapped, because a missing key yields a null paintable and
            // RemoveVisible then dereferences it. The type test decides which list is cleaned: a
            // task leaves mTasks and every occurrence in mResources, a resource takes its trailing
            // range with it, and a link leaves mLinks. Task ordinals are not renumbered here.
            IPaintable ip = (IPaintable)mPaintables[id];
            mPaintables.Remove(id);
            RemoveVisible(ip);

            if (ip is PaintableTask)
            {
                mTasks.Remove(ip);
                removePaintableTaskFromResources(ip);
                return;
            }
            if (ip is PaintableResource)
            {
                removePaintableResourceRange(ip);
                return;
            }
            if (ip is PaintableLink)
            {
                mLinks.Remove(ip);
            }
        }

        /// <summary>
        /// Find the beginning range in the given array of Paintables
        /// </summary>
        /// <param name="project">Project instance to find</param>
        /// <param name="lip">ArrayList of IPaintables</param>
        /// <returns>integer offset</returns>
        private int findBegRange(Project project, List<IPaintable> lip)
        {
            // Linear scan for the first item of the project, compared with ==; returns lip.Count
            // when none is found, so callers insert or slice at the end.
            for (int pos = 0; pos < lip.Count; ++pos)
            {
                IPaintable ip = lip[pos];
                if (ip.Project == project)
                {
                    return pos;
                }
            }
            return lip.Count;
        }

        /// <summary>
        /// Find the end range in the given array of Paintables
        /// </summary>
        /// <param name="startPos">Initial search position</param>
        /// <param name="project">Project instance to find</param>
        /// <param name="lip">ArrayList of IPaintables</param>
        /// <returns>integer offset</returns>
        private int findEndRange(int startPos, Project project, List<IPaintable> lip)
        {
            // Returns the first position from startPos whose project differs, or lip.Count when
            // the run reaches the end. For projects [A,B,B,C] and startPos 1 for B, the result is
            // 3. An item of the same project that lies beyond a different one is not included.
            if (startPos >= lip.Count)
            {
                return startPos;
            }

            for (int pos = startPos; pos < lip.Count; ++pos)
            {
                IPaintable ip = lip[pos];
                if (ip.Project != project)
                {
                    return pos;
                }
            }
            return lip.Count;
        }

        /// <summary>
        /// Remove the given range from the map AND the given IList
        /// </summary>
        /// <param name="beg">Inclusive beginning offset</param>
        /// <param name="end">exclusive ending offset</param>
        /// <param name="lip">munged IList from which to remove</param>
        private void removeRange(int beg, int end, List<IPaintable> lip)
        {
            // Only unmaps the IDs in [beg, end). The caller removes the same slice from the list
            // afterwards, and must do it in that order because this method reads the items by
            // position.
            for (int pos = beg; pos < end; ++pos)
            {
                IPaintable ip = lip[pos];
                mPaintables.Remove(ip.ID);
            }
        }

        /// <summary>
        /// Create a delta ArrayList of tasks
        /// </summary>
        /// <param name="iw">IWorkspace instance</param>
        /// <param name="endRange">end range offset of tasks</param>
        /// <param name="delta">Count delta</param>
        /// <param name="modelTasks">IList of ProjectItems from which the delta will be copied</param>
        /// <returns>IList of IPaintable instances</returns>
        private List<IPaintable> taskDeltaToList(
            IWorkspace iw,
            int endRange,
            int delta,
            List<Task> modelTasks)
        {
            // Wraps the last delta model tasks, the ones beyond the count already shown. With 5
            // model tasks and delta 2, t runs over 3 and 4, giving Ordinals 4 and 5, which
            // updateTaskArray later overwrites with positions in mTasks.
            List<IPaintable> rlip = new List<IPaintable>();
            int beg = modelTasks.Count - delta;
            for (int pos = modelTasks.Count, t = beg; t < pos; ++t)
            {
                Task item = (Task)modelTasks[t];
                IPaintable ipp = new PaintableTask(
                    iw,
                    iw.Project,
                    item);
                ipp.Ordinal = t + 1;
                rlip.Add(ipp);
            }
            return rlip;
        }

        /// <summary>
        /// Create a delta ArrayList of links
        /// </summary>
        /// <param name="iw">IWorkspace instance</param>
        /// <param name="endRange">end range offset of tasks</param>
        /// <param name="delta">Count delta</param>
        /// <param name="modelLinks">IList of ProjectItems from which the delta will be copied</param>
        /// <returns>IList of IPaintable instances</returns>
        private List<IPaintable> linkDeltaToList(
            IWorkspace iw,
            int endRange,
            int delta,
            List<Link> modelLinks)
        {
            // Same tail slice for links; the ends are connected now and again when updateLinkArray
            // rebinds each link.
            List<IPaintable> rlip = new List<IPaintable>();
            int beg = modelLinks.Count - delta;
            for (int pos = modelLinks.Count, t = beg; t < pos; ++t)
            {
                Link item = (Link)modelLinks[t];
                PaintableLink ipp = new PaintableLink(iw, iw.Project, item);
                connectLinkSourceAndSink(ipp);
                rlip.Add(ipp);
            }
            return rlip;
        }

        /// <summary>
        /// update the paintable elements with the current item's IWorkspace
        /// </summary>
        /// <param name="iw">IWorkspace iw</param>
        private void updateTaskArray(IWorkspace iw)
        {
            // find the project range of all active tasks
            int beg = findBegRange(iw.Project, mTasks);
            // The project's run is [beg, end); a project not yet present gives beg = end = Count,
            // so its new tasks are appended.
            int end = findEndRange(beg, iw.Project, mTasks);
            List<Task> modelTasks = iw.Project.Tasks;

            // A positive delta means the model has more tasks than the run holds. For example, run
            // [3,5) holds 2 paintables and the model has 4 tasks, so tdelta is 2; two new
            // paintables go in at 5, and the rebinding loop then covers positions 3 to 6.
            int tdelta = modelTasks.Count - (end - beg);

            List<IPaintable> lip;
            // if the deltas are positive, the task array needs to 
            // be inserted at the end offset
            if (tdelta > 0)
            {
                lip = taskDeltaToList(iw, end, tdelta, modelTasks);
                mTasks.InsertRange(end, lip);
            }
            // if the deltas are negative, the task
            // array needs to be removed
            else if (tdelta < 0)
            {
                // A negative delta trims the run's tail. For example, run [3,5) and 1 model task
                // give tdelta -1, so position 4 is unmapped and removed, leaving only position 3
                // to rebind.
                removeRange(end + tdelta, end, mTasks);
                mTasks.RemoveRange(end + tdelta, -tdelta);
            }
            int index = 0;
            // end + tdelta is the run's new end. The paintable at each position is rebound to the
            // model task at the same offset, so paintables are reused by position rather than
            // matched by task.
            for (int pos = beg; pos < (end + tdelta); ++pos)
            {
                Task task = modelTasks[index++];
                PaintableTask pt = (PaintableTask)mTasks[pos];

                pt.Workspace = iw;
                pt.Project = iw.Project;
                pt.Task = task;

                mPaintables[pt.ID] = pt;
            }

            // Renumbers all of mTasks, not only this project, because inserting or removing shifts
            // the positions of every later project.
            for (int pos = 0; pos < mTasks.Count; ++pos)
            {
                mTasks[pos].Ordinal = pos + 1;
            }
        }

        /// <summary>
        /// update the paintable elements with the current item's IWorkspace
        /// </summary>
        /// <param name="iw">IWorkspace iw</param>
        private void updateLinkArray(IWorkspace iw)
        {
            // find the project range of all active links
            int beg = findBegRange(iw.Project, mLinks);
            // Same resize-and-rebind scheme as updateTaskArray, applied to the project's
            // SuccessorLinks in mLinks; links have no ordinals to renumber.
            int end = findEndRange(beg, iw.Project, mLinks);
            List<Link> modelLinks = iw.Project.SuccessorLinks;

            int tdelta = modelLinks.Count - (end - beg);

            List<IPaintable> lip;
            // if the deltas are positive, the link array needs to
            // be inserted at the end offset
            if (tdelta > 0)
            {
                lip = linkDeltaToList(iw, end, tdelta, modelLinks);
                mLinks.InsertRange(end, lip);
            }
            // if the deltas are negative, the link
            // array needs to be remove
            else if (tdelta < 0)
            {
                removeRange(end + tdelta, end, mLinks);
                mLinks.RemoveRange(end + tdelta, -tdelta);
            }

            int index = 0;
            // Each reused link paintable is rebound and its ends are reconnected, which also picks
            // up the task paintables that updateTaskArray changed just before.
            for (int pos = beg; pos < (end + tdelta); ++pos)
            {
                Link link = modelLinks[index++];
                PaintableLink pt = (PaintableLink)mLinks[pos];

                pt.Workspace = iw;
                pt.Project = iw.Project;
                pt.Link = link;
                connectLinkSourceAndSink(pt);

                mPaintables[pt.ID] = pt;
            }
        }

        public IWorkspace FindWorkspace(string id)
        {
            // Linear search of the context's workspaces; returns the first match by ID, or null
            // when there is none.
            foreach (IWorkspace iw in mWorkingContext.Workspaces)
            {
                if (iw.ID == id)
                {
                    return iw;
                }
            }
            return null;
        }

        public IWorkspace FindWorkspaceOf(Project project)
        {
            // Matches by project ID rather than by reference, so a different Project instance with
            // the same ID still finds its workspace.
            foreach (IWorkspace iw in mWorkingContext.Workspaces)
            {
                if (iw.Project.ID == project.ID)
                {
                    return iw;
                }
            }
            return null;
        }

        /// <summary>
        /// refresh the pallette's workspace change
        /// </summary>
        /// <param name="iw">IWorkspace iw</param>
        public void UpdateWorkspaceExtents(IWorkspace iw)
        {
            Logger.EnteringMethod();
            {
                // The current task and link IDs are captured before the rebuild so that,
                // afterwards, a selection whose item no longer exists in the project can be
                // cleared in the context. Only this workspace's runs are rebuilt, and
                // RebuildPaintables fires last, with a null paintable.
                string id1 = mWorkingContext.CurrentTask == null ? null : mWorkingContext.CurrentTask.ID;
                string id2 = mWorkingContext.CurrentLink == null ? null : mWorkingContext.CurrentLink.ID;

                updateTaskArray(iw);
                updateLinkArray(iw);

                // The context's CurrentTask is cleared only for an ID that the project can no
                // longer find; a selection that survives the change is left alone.
                if (id1 != null && iw.Project.FindTask(id1) == null)
                {
                    mWorkingContext.CurrentTask = null;
                }
                if (id2 != null && iw.Project.FindLink(id2) == null)
                {
                    mWorkingContext.CurrentLink = null;
                }

                if (RebuildPaintables != null)
                {
                    RebuildPaintables(this, null);
                }
            }
            Logger.ExitingMethod();
        }

        private void OnTransactionCommitted(object sender, Transaction transaction)
        {
            Logger.EnteringMethod();
            {
                // A null transaction is ignored. Otherwise the sender must be the committed
                // Project or null, since a sender of another type makes the cast throw
                // InvalidCastException.
                if (transaction == null)
                {
                    Logger.ExitingMethod("transaction == null");
                    return;
                }
                Project project = (Project)sender;
                if (project == null)
                {
                    Logger.ExitingMethod("project == null");
                    return;
                }
                // The workspace is found by project ID, and a project with no workspace in the
                // context is ignored; otherwise the whole workspace is brought back in step by
                // UpdateWorkspaceExtents.
                IWorkspace iw = FindWorkspaceOf(project);
                if (iw == null)
                {
                    Logger.ExitingMethod("iw == null");
                    return;
                }
                UpdateWorkspaceExtents(iw);
            }
            Logger.ExitingMethod();
        }

        /// <summary>
        /// Perform a shallow copy operation by creating a new PaintableCollection then
        /// cloning the PaintableTasks, the PaintableReources, and the PaintableLinks 
        /// then add these items to the new PaintableCollection.  The end result is that 
        /// each Paintable within the new PaintableCollection references the same object 
        /// instances, or 'shallow' copies, of the original  PaintableCollection instance.
        /// </summary>
        /// <returns>new PaintableCollection</returns>
        public PaintableCollection ShallowCopy()
        {
            // The copy gets its own new WorkingContext from the constructor, so it does not
            // receive this collection's context events; visible entries and current selections are
            // not carried over.
            PaintableCollection pc = new PaintableCollection();
            pc.DisplayMode = m_displayMode;
            IPaintable ip1;

            // clone each task
            foreach (PaintableTask pt in mTasks)
            {
                // Tasks are copied through PaintableTask.ShallowCopy and mapped under the copy's
                // ID.
                ip1 = pt.ShallowCopy();
                pc.mPaintables[ip1.ID] = ip1;
                pc.mTasks.Add(ip1);
            }

            // clone each resource
            IPaintable ip2;
            // Resources are added as the same instances, only cast to their exact type, so both
            // collections share them.
            foreach (object ip in mResources)
            {
                ip2 = null;
                if (ip.GetType() == typeof(PaintableTask))
                {
                    ip2 = (PaintableTask)ip;
                }
                if (ip.GetType() == typeof(PaintableResource))
                {
                    ip2 = (PaintableResource)ip;
                }
                pc.mPaintables[ip2.ID] = ip2;
                pc.mResources.Add(ip2);
            }

            // clone each link
            IPaintable apStart, apEnd, pl2;
            foreach (PaintableLink ip in mLinks)
            {
                // Link ends are looked up in the new collection, so a copied link points at the
                // copied tasks; an end ID that is not mapped there gives null.
                apStart = pc[ip.SourceID];
                apEnd = pc[ip.SinkID];
                pl2 = ip.ShallowCopy(apStart, apEnd);
                pc.mPaintables[pl2.ID] = pl2;
                pc.mLinks.Add(pl2);
            }
            return pc;
        }
    }
}
