/*
 * Holds the shared selection state for a UI: the list of loaded workspaces, the selected
 * workspace, task, resource, link and member, and the tree leaves and folders that go with them.
 * Each Current* setter fires a before event with the old value, stores the new value, and then
 * fires an after event with the new value. Changing the workspace first clears the member, task,
 * resource and link through their own setters, so their events fire before the workspace's after
 * event. AddWorkspace and RemoveWorkspace rebuild the ActiveResources ID-to-name map after each
 * change. No Fire method does anything until Enabled is set to true, although the state still
 * changes.
 */
using System;
using System.Runtime.CompilerServices;
using System.Collections;
using System.Collections.Generic;
using GaldaBex;
using SolvoMex;
using TDINETMemberModel;
using SymeRix;
using MeldaNo;
using DorveNex;
using DrataVia;
using IxlaRen;
using ElteNo;

namespace MinoNor 
{
	public class WorkingContext
	{
		// Workspace events

		public event WorkspaceHandler BeforeWorkspaceAdded;

		public event WorkspaceHandler AfterWorkspaceAdded;

		public event WorkspaceHandler BeforeWorkspaceSelected;

		public event WorkspaceHandler AfterWorkspaceSelected;

		/// <summary>
		/// Removal handlers receive only the item's ID string, not the object, because the item may
		/// already be gone from the list by the time the after event fires.
		/// </summary>
		public event RemoveItemHandler BeforeWorkspaceRemoved;

		public event RemoveItemHandler AfterWorkspaceRemoved;

		/// <summary>
		/// This pair is raised only through FireBeforeWorkspaceDeleted and
		/// FireAfterWorkspaceDeleted; RemoveWorkspace raises the Removed pair instead.
		/// </summary>
		public event RemoveItemHandler BeforeWorkspaceDeleted;

		public event RemoveItemHandler AfterWorkspaceDeleted;

		// Member events

		public event MemberHandler BeforeMemberAdded;

		public event MemberHandler AfterMemberAdded;

		public event MemberHandler BeforeMemberSelected;

		public event MemberHandler AfterMemberSelected;

		public event RemoveItemHandler BeforeMemberRemoved;

		public event RemoveItemHandler AfterMemberRemoved;

		// Task events

		public event TaskHandler BeforeTaskAdded;

		public event TaskHandler AfterTaskAdded;

		public event TaskHandler BeforeTaskSelected;

		public event TaskHandler AfterTaskSelected;

		public event RemoveItemHandler BeforeTaskRemoved;

		public event RemoveItemHandler AfterTaskRemoved;

		// Resource events

		public event ResourceHandler BeforeResourceAdded;

		public event ResourceHandler AfterResourceAdded;

		public event ResourceHandler BeforeResourceSelected;

		public event ResourceHandler AfterResourceSelected;

		public event RemoveItemHandler BeforeResourceRemoved;

		public event RemoveItemHandler AfterResourceRemoved;

		// Task Link events

		public event LinkHandler BeforeLinkAdded;

		public event LinkHandler AfterLinkAdded;

		public event LinkHandler BeforeLinkSelected;

		public event LinkHandler AfterLinkSelected;

		public event RemoveItemHandler BeforeLinkRemoved;

		public event RemoveItemHandler AfterLinkRemoved;

		// UI events

		public event UIEventHandler ShowTimesheets;

		public event UIEventHandler ShowAssignments;

		public event UIEventHandler ShowDependencies;

		public event UIEventHandler ShowContent;

		public event UIEventHandler ShowMembers;

		public event UIEventHandler ShowHyperlinks;

		public event UIEventHandler RefreshTasks;

		public event UIEventHandler RefreshResources;

		public event UIEventHandler RefreshLinks;

		public event UIEventHandler RefreshMembers;

		public event UIEventHandler RefreshTimesheets;

		public event UIEventHandler RefreshTaskConfiguration;

		// Workspace events

		public event UIEventHandler2 WorkspaceResourceToPeoplePool;

		public event UIEventHandler2 WorkspaceNewTask;

		// Private data

		private IWorkspace mCurrentWorkspace = null;

		private Task mCurrentTask = null;

		private Resource mCurrentResource = null;

		private Link mCurrentLink = null;

		private Member mCurrentMember = null;

		private List<IWorkspace> mWorkspaces = new List<IWorkspace>();

		/// <summary>
		/// Maps resource ID to display name across the projects of every listed workspace.
		/// buildActiveResources replaces it with a new instance on each rebuild, so a reference
		/// obtained earlier from ActiveResources does not see later changes.
		/// </summary>
		private SortedList<string, string> mActiveResources = new SortedList<string, string>();

		// UI data

		private Leaf mCurrentWorkspaceLeaf = null;

		private Leaf mCurrentTemplateLeaf = null;

		private Leaf mCurrentPeopleLeaf = null;

		private Folder mCurrentWorkspaceFolder = null;

		private Folder mCurrentTemplateFolder = null;

		private Folder mCurrentPeopleFolder = null;

		// Copy data

		private IWorkspace mCurrentWorkspaceCopy = null;

		private Task mCurrentTaskCopy = null;

		private Resource mCurrentResourceCopy = null;

		private Link mCurrentLinkCopy = null;

		private Member mCurrentMemberCopy = null;

		// Instance counter

		static private int sCount = 0;

		// Public data

		private Uri mLastBrowsedUri = null;

		private bool mEnabled = false;

		/// <summary>
		/// This flag is only stored and returned here; no method in this class reads it.
		/// </summary>
		private bool mCommandDeleteActive = false;

		private int mInstanceID;

		// Public properties

		public bool Enabled
		{
			// Gates every Fire method. While it is false, selection and add or remove calls still
			// update the fields, but no listener is notified.
			get { return mEnabled; }
			set { mEnabled = value; }
		}

		public Uri LastBrowsedUri
		{
			get { return(mLastBrowsedUri); }
			set { mLastBrowsedUri = value; }
		}

		public List<IWorkspace> Workspaces   
		{
			// Returns the live list. Adding or removing through it skips the workspace events and
			// leaves ActiveResources unrebuilt.
			get { return(mWorkspaces); }
		} 

		public SortedList<string, string> ActiveResources   
		{
			get { return(mActiveResources); }
		} 

		public bool HasCurrentWorkspace
		{
			get { return(mCurrentWorkspace != null); }
		}

		public virtual IWorkspace CurrentWorkspace
		{
			get { return(mCurrentWorkspace); }
			set
			{
				Logger.EnteringMethod();
				// Assigning the workspace that is already current fires nothing and keeps the
				// child selections.
				if (value != mCurrentWorkspace)
				{
					// The before event receives the outgoing workspace. The four child selections
					// are then cleared in the order member, task, resource, link, and each one
					// that was non-null fires its own before and after pair. Only then is the new
					// workspace stored and announced.
					FireBeforeWorkspaceSelected(this, mCurrentWorkspace);
					CurrentMember      = null;
					CurrentTask        = null;
					CurrentResource    = null;
					CurrentLink        = null;
					mCurrentWorkspace   = value;
					FireAfterWorkspaceSelected(this, mCurrentWorkspace);
				}
				Logger.ExitingMethod();
			}
		}

		public Channel CurrentChannel
        {
			get
			{
				// Returns null while no workspace is selected; the other workspace-derived getters
				// below behave the same way.
				if (mCurrentWorkspace != null) 
				{ 
					return(mCurrentWorkspace.Channel);
				}
				return(null);
			}
		}

		public bool HasCurrentMember
		{
			get { return(mCurrentMember != null); }
		}

		public Member CurrentMember
		{
			get { return(mCurrentMember); }
			set
			{
				Logger.EnteringMethod();
				// A same-reference assignment is ignored. Otherwise the old and new members are
				// logged by ID and display name around the two events.
				if (value != mCurrentMember) 
				{ 
					logItem("OldMember", mCurrentMember);
					FireBeforeMemberSelected(this, mCurrentMember);
					mCurrentMember = value;
					logItem("NewMember", mCurrentMember);
					FireAfterMemberSelected(this, mCurrentMember);
				}
				Logger.ExitingMethod();
			}
		}

		public Project CurrentProject
        {
			get
			{
				if (mCurrentWorkspace != null) 
				{ 
					return(mCurrentWorkspace.Project);
				}
				return(null);
			}
		}

		public bool HasCurrentTask
		{
			get { return(mCurrentTask != null); }
		}

		public Task CurrentTask
		{
			get { return(mCurrentTask); }
			set 
			{
				Logger.EnteringMethod();
				if (value != mCurrentTask) 
				{ 
					FireBeforeTaskSelected(this, mCurrentTask);
					mCurrentTask = value;
					// The newly selected task is marked read before the after event, so listeners
					// already see IsRead true. Clearing the selection marks nothing.
					if (mCurrentTask != null)
					{
						mCurrentTask.IsRead = true;
					}
					FireAfterTaskSelected(this, mCurrentTask);
				}
				Logger.ExitingMethod();
			}
		}

		public bool HasCurrentResource
		{
			get { return(mCurrentResource != null); }
		}

		public Resource CurrentResource
		{
			get { return(mCurrentResource); }
			set
			{
				Logger.EnteringMethod();
				if (value != mCurrentResource) 
				{ 
					logItem("OldResource", mCurrentResource);
					FireBeforeResourceSelected(this, mCurrentResource);
					mCurrentResource = value;
					logItem("NewResource", mCurrentResource);
					// The value passed here is the same reference just stored in mCurrentResource.
					FireAfterResourceSelected(this, value);
				}
				Logger.ExitingMethod();
			}
		}

		public bool HasCurrentLink
		{
			get { return(mCurrentLink != null); }
		}

		public Link CurrentLink
		{
			get { return(mCurrentLink); }
			set 
			{
				Logger.EnteringMethod();
				// Unlike the member and resource setters, this setter logs nothing apart from
				// method entry and exit.
				if (value != mCurrentLink) 
				{ 
					FireBeforeLinkSelected(this, mCurrentLink);
					mCurrentLink = value;
					FireAfterLinkSelected(this, value);
				}
				Logger.ExitingMethod();
			}
		}

		public Library CurrentLibrary
        {
			get
			{
				if (mCurrentWorkspace != null) 
				{ 
					return(mCurrentWorkspace.Library);
				}
				return(null);
			}
		}

		public Forum CurrentForum
        {
			get
			{
				if (mCurrentWorkspace != null) 
				{ 
					return(mCurrentWorkspace.Forum);
				}
				return(null);
			}
		}

		public Hyperlinks CurrentHyperlinks
		{
			get
			{
				if (mCurrentWorkspace != null) 
				{ 
					return(mCurrentWorkspace.Hyperlinks);
				}
				return(null);
			}
		}

		public Leaf CurrentWorkspaceLeaf
		{
			get 
			{ 
				return(mCurrentWorkspaceLeaf); 
			}
			set 
			{ 
				// The leaf is stored first and then its workspace is selected through
				// CurrentWorkspace. This fires the selection events and resets the child
				// selections; a null leaf clears the workspace.
				mCurrentWorkspaceLeaf = value; 
				if (mCurrentWorkspaceLeaf == null)
				{
					CurrentWorkspace = null;
				}
				else
				{
					CurrentWorkspace = mCurrentWorkspaceLeaf.IWorkspace;
				}
			}
		}

		public Folder CurrentWorkspaceFolder
		{
			get 
			{ 
				return(mCurrentWorkspaceFolder); 
			}
			set 
			{ 
				// The folder setters only store the value; they change no selection and fire no
				// event.
				mCurrentWorkspaceFolder = value; 
			}
		}

		public Leaf CurrentTemplateLeaf
		{
			get 
			{ 
				return(mCurrentTemplateLeaf); 
			}
			set 
			{ 
				// This works like CurrentWorkspaceLeaf and drives the same CurrentWorkspace. If
				// both leaves are set, the workspace of whichever was set last stays selected,
				// while the other leaf field keeps its value.
				mCurrentTemplateLeaf = value; 
				if (mCurrentTemplateLeaf == null)
				{
					CurrentWorkspace = null;
				}
				else
				{
					CurrentWorkspace = mCurrentTemplateLeaf.IWorkspace;
				}
			}
		}

		public Folder CurrentTemplateFolder
		{
			get 
			{ 
				return(mCurrentTemplateFolder); 
			}
			set 
			{ 
				mCurrentTemplateFolder = value; 
			}
		}

		public Leaf CurrentPeopleLeaf
		{
			get 
			{ 
				return(mCurrentPeopleLeaf); 
			}
			set 
			{ 
				// Unlike the workspace and template leaves, setting the people leaf leaves
				// CurrentWorkspace untouched.
				mCurrentPeopleLeaf = value; 
			}
		}

		public Folder CurrentPeopleFolder
		{
			get 
			{ 
				return(mCurrentPeopleFolder); 
			}
			set 
			{ 
				mCurrentPeopleFolder = value; 
			}
		}

		public bool CommandDeleteActive
		{
			get { return mCommandDeleteActive; }
			set { mCommandDeleteActive = value; }
		}

		// Construction

		public WorkingContext()
		{
			// Because of the pre-increment, the first instance gets ID 1, the second ID 2, and so
			// on.
			mInstanceID = ++sCount;
		}

		// Private methods
	
		private void logItem(string prefix, IBase ib)
		{
			// A null item is logged as "prefix == null" instead of having ID and DisplayName read
			// from it.
			if (ib == null)
			{
				Logger.Log(prefix + " == null");
			}
			else
			{
				Logger.Log(prefix + " == " + ib.ID + " with DisplayName == " + ib.DisplayName);
			}
		}

		// Public methods

		public virtual bool HasWorkspace(string id)
		{
			// This is a linear scan using string ==, which compares values ordinally and
			// case-sensitively, so "ab" and "AB" count as different workspaces.
			foreach (IWorkspace iw in mWorkspaces)
			{
				if (iw.ID == id)
				{
					return(true);
				}
			}
			return(false);
		}

		// Returns the existing workspace if one with the same ID is already
		// present; otherwise adds the given workspace and returns it.
		// Workspace specified as extraArg sent in before and after events
		// if it was actually added.
		public IWorkspace AddWorkspace(IWorkspace iWorkspace)
		{
			// Return the already present workspace if a match of ID is found...
			foreach (IWorkspace iw in mWorkspaces)
			{
				// When an ID matches, the listed instance is returned and no event fires, even if
				// the argument is a different object with the same ID.
				if (iw.ID == iWorkspace.ID)
				{
					return(iw);
				}
			}
			FireBeforeWorkspaceAdded(this, iWorkspace);
			mWorkspaces.Add(iWorkspace);
			// The map is rebuilt before the workspace can become current, so selection listeners
			// already see its resources in ActiveResources.
			buildActiveResources();
			// The first workspace added while nothing is selected becomes current. Its selection
			// events fire between the before-added and after-added events.
			if (CurrentWorkspace == null)
			{
				CurrentWorkspace = (IWorkspace)iWorkspace;
			}
			FireAfterWorkspaceAdded(this, iWorkspace);
			return(iWorkspace);
		}

		// Return true if removed; false if this workspace did not
		// exist. Workspace specified as extraArg sent in before and
		// after removal events.
		public bool RemoveWorkspace(IWorkspace iw)
		{
			// This delegates by ID, so passing a different object with the same ID removes the
			// listed instance.
			return(RemoveWorkspace(iw.ID));
		}

		// Return true if removed; false if this workspace did not
		// exist. Workspace specified as extraArg sent in before and
		// after removal events.
		public bool RemoveWorkspace(string id)
		{
			// If the workspace being removed is the current one, the current workspace is set to null...
			if (mCurrentWorkspace != null && mCurrentWorkspace.ID == id)
			{
				// The current selection is cleared before the search. The before-removed event
				// therefore already sees no current workspace, and an ID that is current but not
				// listed is still deselected before false is returned.
				CurrentWorkspace = null;
			}
			// Go through the workspaces and remove the one that matches with the id and return true...
			for (int i = 0; i < mWorkspaces.Count; ++i)
			{
				// If the id's matched, then enter the if statement...
				if (mWorkspaces[i].ID == id)
				{
					IWorkspace iw = mWorkspaces[i];
					FireBeforeWorkspaceRemoved(this, iw.ID);
					// If the workspace at the index i is equal to the current workspace
					// we set the workspace to null...
					if (mWorkspaces[i] == mCurrentWorkspace)
					{
						CurrentWorkspace = null;
					}
					// Only the first match is removed, and the method returns right after it.
					mWorkspaces.RemoveAt(i);
					// The map is rebuilt before the after event, so listeners see it without the
					// removed workspace's resources.
					buildActiveResources();
					FireAfterWorkspaceRemoved(this, iw.ID);
					return(true);
				}
			}
			return(false);
		}

		/// <summary>
		/// Rebuilds the map from scratch, walking the workspaces in list order; the first display
		/// name seen for an ID wins. For example, workspace A with r1 "Alpha" and workspace B with
		/// r1 "Alpha 2" and r2 "Beta" give {r1: Alpha, r2: Beta}, sorted by ID. Every listed
		/// workspace's Project is read.
		/// </summary>
		private void buildActiveResources()
		{
			mActiveResources = new SortedList<string, string>();
			foreach (IWorkspace iw in mWorkspaces)
			{
				foreach (Resource r in iw.Project.Resources)
				{
					if (!mActiveResources.ContainsKey(r.ID))
					{
						mActiveResources.Add(r.ID, r.DisplayName);
					}
				}
			}
		}

		/// <summary>
		/// Uses the same scan as HasWorkspace, but returns the matching instance, or null when none
		/// matches.
		/// </summary>
		public IWorkspace FindActiveWorkspace(string id)
		{
			foreach (IWorkspace iw in mWorkspaces)
			{
				if (iw.ID == id)
				{
					return(iw);
				}
			}
			return(null);
		}

		public void CopyCurrentSelections()
		{
			// Records the five selections as they are now. A later call replaces this snapshot;
			// nothing here fires events.
			mCurrentWorkspaceCopy = mCurrentWorkspace;
			mCurrentTaskCopy      = mCurrentTask;
			mCurrentResourceCopy  = mCurrentResource;
			mCurrentLinkCopy      = mCurrentLink;
			mCurrentMemberCopy    = mCurrentMember;
		}

		public void PasteCurrentSelections()
		{
			// The workspace must be restored first, because changing it clears the other four
			// selections. Setting them afterwards puts them back. If the workspace differs from
			// the current one, the intermediate clears fire their own events before the restores
			// do.
			CurrentWorkspace = mCurrentWorkspaceCopy;
			CurrentTask      = mCurrentTaskCopy;
			CurrentResource  = mCurrentResourceCopy;
			CurrentLink      = mCurrentLinkCopy;
			CurrentMember    = mCurrentMemberCopy;
		}

		// Event-firing functions

		public void FireBeforeTaskAdded(object sender, Task task)
		{
			// Every Fire method has this shape: nothing happens unless Enabled is true and at
			// least one handler is attached. Handlers then run synchronously on the caller's
			// thread in subscription order, and an exception from one of them skips the rest and
			// propagates to the caller.
			if (mEnabled && (BeforeTaskAdded != null))
			{
				BeforeTaskAdded(sender, task);
			}
		}

		public void FireAfterTaskAdded(object sender, Task task)
		{
			if (mEnabled && (AfterTaskAdded != null))
			{
				AfterTaskAdded(sender, task);
			}
		}

		public void FireBeforeTaskSelected(object sender, Task task)
		{
			if (mEnabled && (BeforeTaskSelected != null))
			{
				BeforeTaskSelected(sender, task);
			}
		}

		public void FireAfterTaskSelected(object sender, Task task)
		{
			if (mEnabled && (AfterTaskSelected != null))
			{
				AfterTaskSelected(sender, task);
			}
		}

		public void FireBeforeTaskRemoved(object sender, string id)
		{
			if (mEnabled && (BeforeTaskRemoved != null))
			{
				// RemoveItemHandler events carry just the ID; the task, resource, link and member
				// removal pairs here are raised only by callers of these methods, never by this
				// class.
				BeforeTaskRemoved(sender, id);
			}
		}

		public void FireAfterTaskRemoved(object sender, string id)
		{
			if (mEnabled && (AfterTaskRemoved != null))
			{
				AfterTaskRemoved(sender, id);
			}
		}

		public void FireBeforeResourceAdded(object sender, Resource resource)
		{
			if (mEnabled && (BeforeResourceAdded != null))
			{
				BeforeResourceAdded(sender, resource);
			}
		}

		public void FireAfterResourceAdded(object sender, Resource resource)
		{
			if (mEnabled && (AfterResourceAdded != null))
			{
				AfterResourceAdded(sender, resource);
			}
		}

		public void FireBeforeResourceSelected(object sender, Resource resource)
		{
			if (mEnabled && (BeforeResourceSelected != null))
			{
				BeforeResourceSelected(sender, resource);
			}
		}

		public void FireAfterResourceSelected(object sender, Resource resource)
		{
			if (mEnabled && (AfterResourceSelected != null))
			{
				AfterResourceSelected(sender, resource);
			}
		}

		public void FireBeforeResourceRemoved(object sender, string id)
		{
			if (mEnabled && (BeforeResourceRemoved != null))
			{
				BeforeResourceRemoved(sender, id);
			}
		}

		public void FireAfterResourceRemoved(object sender, string id)
		{
			if (mEnabled && (AfterResourceRemoved != null))
			{
				AfterResourceRemoved(sender, id);
			}
		}

		public void FireBeforeLinkAdded(object sender, Link link)
		{
			if (mEnabled && (BeforeLinkAdded != null))
			{
				BeforeLinkAdded(sender, link);
			}
		}

		public void FireAfterLinkAdded(object sender, Link link)
		{
			if (mEnabled && (AfterLinkAdded != null))
			{
				AfterLinkAdded(sender, link);
			}
		}

		public void FireBeforeLinkSelected(object sender, Link link)
		{
			if (mEnabled && (BeforeLinkSelected != null))
			{
				BeforeLinkSelected(sender, link);
			}
		}

		public void FireAfterLinkSelected(object sender, Link link)
		{
			if (mEnabled && (AfterLinkSelected != null))
			{
				AfterLinkSelected(sender, link);
			}
		}

		public void FireBeforeLinkRemoved(object sender, string id)
		{
			if (mEnabled && (BeforeLinkRemoved != null))
			{
				BeforeLinkRemoved(sender, id);
			}
		}

		public void FireAfterLinkRemoved(object sender, string id)
		{
			if (mEnabled && (AfterLinkRemoved != null))
			{
				AfterLinkRemoved(sender, id);
			}
		}

		public void FireBeforeMemberAdded(object sender, Member member)
		{
			if (mEnabled && (BeforeMemberAdded != null))
			{
				BeforeMemberAdded(this, member);
			}
		}

		public void FireAfterMemberAdded(object sender, Member member)
		{
			if (mEnabled && (AfterMemberAdded != null))
			{
				AfterMemberAdded(sender, member);
			}
		}

		public void FireBeforeMemberSelected(object sender, Member member)
		{
			if (mEnabled && (BeforeMemberSelected != null))
			{
				BeforeMemberSelected(sender, member);
			}
		}

		public void FireAfterMemberSelected(object sender, Member member)
		{
			if (mEnabled && (AfterMemberSelected != null))
			{
				AfterMemberSelected(sender, member);
			}
		}
		
		public void FireBeforeMemberRemoved(object sender, string id)
		{
			if (mEnabled && (BeforeMemberRemoved != null))
			{
				BeforeMemberRemoved(sender, id);
			}
		}

		public void FireAfterMemberRemoved(object sender, string id)
		{
			if (mEnabled && (AfterMemberRemoved != null))
			{
				AfterMemberRemoved(sender, id);
			}
		}

		public void FireBeforeWorkspaceAdded(object sender, IWorkspace iw)
		{
			if (mEnabled && (BeforeWorkspaceAdded != null))
			{
				BeforeWorkspaceAdded(sender, iw);
			}
		}

		public void FireAfterWorkspaceAdded(object sender, IWorkspace iw)
		{
			if (mEnabled && (AfterWorkspaceAdded != null))
			{
				AfterWorkspaceAdded(sender, iw);
			}
		}

		public void FireBeforeWorkspaceSelected(object sender, IWorkspace iw)
		{
			if (mEnabled && (BeforeWorkspaceSelected != null))
			{
				BeforeWorkspaceSelected(sender, iw);
			}
		}

		public void FireAfterWorkspaceSelected(object sender, IWorkspace iw)
		{
			if (mEnabled && (AfterWorkspaceSelected != null))
			{
				AfterWorkspaceSelected(sender, iw);
			}
		}

		public void FireBeforeWorkspaceRemoved(object sender, string id)
		{
			if (mEnabled && (BeforeWorkspaceRemoved != null))
			{
				// Called by RemoveWorkspace while the workspace is still in the list. The matching
				// after event fires once it is gone and the map has been rebuilt.
				BeforeWorkspaceRemoved(sender, id);
			}
		}

		public void FireAfterWorkspaceRemoved(object sender, string id)
		{
			if (mEnabled && (AfterWorkspaceRemoved != null))
			{
				AfterWorkspaceRemoved(sender, id);
			}
		}

		/// <summary>
		/// The Show and Refresh methods pass only the sender. What to display is taken from the
		/// context's current selections.
		/// </summary>
		public void FireShowTimesheets(object sender)
		{
			if (mEnabled && (ShowTimesheets != null))
			{
				ShowTimesheets(sender);
			}
		}

		public void FireShowAssignments(object sender)
		{
			if (mEnabled && (ShowAssignments != null))
			{
				ShowAssignments(sender);
			}
		}

		public void FireShowMembers(object sender)
		{
			if (mEnabled && (ShowMembers != null))
			{
				ShowMembers(sender);
			}
		}

		public void FireShowContent(object sender)
		{
			if (mEnabled && (ShowContent != null))
			{
				ShowContent(sender);
			}
		}

		public void FireShowDependencies(object sender)
		{
			if (mEnabled && (ShowDependencies != null))
			{
				ShowDependencies(sender);
			}
		}

		public void FireShowHyperlinks(object sender)
		{
			if (mEnabled && (ShowHyperlinks != null))
			{
				ShowHyperlinks(sender);
			}
		}

		public void FireRefreshTasks(object sender)
		{
			if (mEnabled && (RefreshTasks != null))
			{
				RefreshTasks(sender);
			}
		}

		public void FireRefreshTimesheets(object sender)
		{
			if (mEnabled && (RefreshTimesheets != null))
			{
				RefreshTimesheets(sender);
			}
		}

		public void FireRefreshResources(object sender)
		{
			if (mEnabled && (RefreshResources != null))
			{
				RefreshResources(sender);
			}
		}

		public void FireRefreshMembers(object sender)
		{
			if (mEnabled && (RefreshMembers != null))
			{
				RefreshMembers(sender);
			}
		}

		public void FireRefreshLinks(object sender)
		{
			if (mEnabled && (RefreshLinks != null))
			{
				RefreshLinks(sender);
			}
		}

		public void FireRefreshTaskConfiguration(object sender)
		{
			if (mEnabled && (RefreshTaskConfiguration != null))
			{
				RefreshTaskConfiguration(sender);
			}
		}

		/// <summary>
		/// The ID is passed to listeners unchanged; this class does not check that it names a
		/// listed workspace or resource.
		/// </summary>
		public void FireWorkspaceResourceToPeoplePool(object sender, string id)
		{
			if (mEnabled && (WorkspaceResourceToPeoplePool != null))
			{
				WorkspaceResourceToPeoplePool(sender, id);
			}
		}

		public void FireWorkspaceNewTask(object sender, string id)
		{
			if (mEnabled && (WorkspaceNewTask != null))
			{
				WorkspaceNewTask(sender, id);
			}
		}

		/// <summary>
		/// The Deleted pair is independent of the Removed pair and of the workspace list; firing it
		/// adds or removes nothing here.
		/// </summary>
		public void FireBeforeWorkspaceDeleted(object sender, string id)
		{
			if (mEnabled && (BeforeWorkspaceDeleted != null))
			{
				BeforeWorkspaceDeleted(sender, id);
			}
		}

		public void FireAfterWorkspaceDeleted(object sender, string id)
		{
			if (mEnabled && (AfterWorkspaceDeleted != null))
			{
				AfterWorkspaceDeleted(sender, id);
			}
		}
	}
}
