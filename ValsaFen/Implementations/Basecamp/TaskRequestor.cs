/*
 * Keeps a local project plan and one Basecamp project in step. To-do lists map to summary tasks,
 * to-do items to their children, and milestones to milestone tasks. Get pulls lists, items and
 * milestones through BasecampManager into the flat mNativeTasks list, which both directions then
 * read. Synchronize copies server values into local tasks, adds local tasks for new server
 * entries, and records kind mismatches in mMutations. Post then removes, creates and updates
 * server entries in that order, deleting the recorded mismatches first. Local writes are grouped
 * in project transactions, and each step reports progress through mActivityReporter.
 */
using System ;
using System.Collections ;
using System.Collections.Generic ;
using ValsaFen.Common ;
using ValsaFen.Implementations.Azure ;
using ValsaFen.Implementations.Basecamp.BasecampAPI ;
using ValsaFen.Implementations.Common ;
using ValsaFen.Implementations.GoogleDocs ;
using ValsaFen.Implementations.SmartSheet ;
using ValsaFen.Information ;
using MelmeVex ;
using GaldaBex ;
using static GaldaBex.ProjectConfiguration ;
using TDINETMemberModel;
using CymeRo ;
using SymeRix ;
using MeldaNo ;
using DorveNex ;

namespace ValsaFen.Implementations.Basecamp
{
	/// <summary>
	/// Each instance serves the project whose ID is the ServerID given to the base constructor, and
	/// every URL and list or milestone call is built from that ID.
	/// </summary>
	public class TaskRequestor : Requestor, ValsaFen.Interfaces.ITaskRequestor
	{
		/// <summary>
		/// Flat snapshot of the server. It is null until Get succeeds, then holds each to-do list
		/// followed by its items, then all milestones. Synchronize, Post and ClearList read it, and
		/// removeMutations takes entries out of it.
		/// </summary>
		List<PartialTaskData> mNativeTasks;
		BasecampManager mBasecampManager;
		/// <summary>
		/// Server entries whose kind no longer matches their local task.
		/// resolveChangesInIntelliGantt fills it during Synchronize and removeMutations consumes it
		/// during Post, so Post only deletes mismatches that a Synchronize on this same instance
		/// found.
		/// </summary>
		List<PartialTaskData> mMutations = new List<PartialTaskData>();

		/// <summary>
		/// Returns the live list itself, so callers see entries that removeMutations later drops.
		/// </summary>
		public List<PartialTaskData> NativeTasks
		{
			get { return mNativeTasks; }
		}

		public BasecampManager BasecampManager
		{
			get { return mBasecampManager; }
		}

		public string DisplayUrl
		{
			// Appends the project segment and log path to the text of mURI, giving
			// projects/<ServerID>/project/log after the base address.
			get { return mURI.ToString () + "projects/" + ServerID + "/project/log"; }
		}

		/// <summary>
		/// Builds its own BasecampManager pointed at the given URI.
		/// </summary>
		public TaskRequestor ( string ServerID, System.Uri uri ) : base(ServerID, uri)
		{
			mBasecampManager = new BasecampManager ();
			mBasecampManager.Url = uri.ToString ();
		}

		/// <summary>
		/// Shares the caller's BasecampManager and takes the base URI from it.
		/// </summary>
		public TaskRequestor ( BasecampManager basecampManager, string serverID ) : base (serverID, basecampManager.URI)
		{
			mBasecampManager = basecampManager;
		}

		/// <summary>
		/// Turns each list into a summary entry and adds its items right after it, so lists stay
		/// grouped with their items. mNativeTasks must already exist, which Get ensures before
		/// calling this.
		/// </summary>
		void todoListsToNativeTasks ( List<TodoList> todoLists )
		{
			PartialTaskData task;
			PartialTaskData item;

			foreach ( TodoList todoList in todoLists )
			{
				task = new PartialTaskData ( todoList.ID, null, null );
				task.DisplayName = todoList.Name;
				task.Description = todoList.Description;
				task.IsSummary = true;
				// Kept so compareTasks can tell when the list's linked milestone differs from the
				// local successor milestone.
				task.BasecampSummaryMilestoneID = todoList.MilestoneID;

				mNativeTasks.Add ( task );

				foreach ( TodoItem todoItem in todoList.TodoItems )
				{
					item = new PartialTaskData ( todoItem.ID, null, null );
					item.CreatedBy = todoItem.CreatedByPersonID;
					item.CreatedOn = new ISODateTime ( todoItem.Created );
					// Links the item to its list by server ID; resolveAdditionsInBasecamp and
					// removeMutations find parents through this value.
					item.ServerParentID = todoList.ID;
					item.DisplayName = todoItem.Content;
					item.Description = "";
					item.AssignedTo = todoItem.ResponsiblePartyPersonID;
					// Server positions count from 1 and local ordinals from 0, so position 1
					// becomes ordinal 0 and position 3 becomes ordinal 2.
					item.Ordinal = todoItem.Position - 1;

					// Completion is all or nothing here: 1 for a completed item and 0 otherwise,
					// with completer and completion time cleared in the open case.
					if ( todoItem.Completed == true )
					{
						item.DurationPercentComplete = 1;
						item.CompletedBy = todoItem.CompletedByPersonID;
						item.CompletedOn = new ISODateTime ( todoItem.DateCompleted );
					}
					else
					{
						item.DurationPercentComplete = 0;
						item.CompletedBy = null;
						item.CompletedOn = null;
					}

					mNativeTasks.Add ( item );
				}
			}
		}

		/// <summary>
		/// Milestones carry their due date as DateFinish and are appended after all lists and
		/// items.
		/// </summary>
		void milestonesToNativeTasks ( List<Milestone> milestones )
		{
			PartialTaskData task;

			foreach ( Milestone milestone in milestones )
			{
				task = new PartialTaskData ( milestone.ID, null, null );
				task.CreatedBy = milestone.CreatedByPersonID;
				task.CreatedOn = new ISODateTime ( milestone.Created );
				task.DisplayName = milestone.Title;
				task.Description = "";
				task.DateFinish = new ISODateTime ( milestone.Due );
				task.IsMilestone = true;
				task.AssignedTo = milestone.ResponsiblePartyID;

				if ( milestone.Completed == true )
				{
					task.DurationPercentComplete = 1;
					task.CompletedBy = milestone.CompletedID;
					task.CompletedOn = new ISODateTime ( milestone.CompletedOn );
				}
				else
				{
					task.DurationPercentComplete = 0;
					task.CompletedBy = null;
					task.CompletedOn = null;
				}

				mNativeTasks.Add ( task );
			}
		}

		/// <summary>
		/// inhereted
		/// </summary>
		public override bool Get ()
		{
			// A cancelled run stops before any server call and leaves mNativeTasks as it was.
			if ( mActivityReporter.Cancel == true )
			{
				return false;
			}

			List<TodoList> lists = getLists ();
			if ( lists == null )
			{
				return false;
			}

			if ( getTasks ( lists ) == false )
			{
				return false;
			}

			List<Milestone> milestones = getMilestones ();
			if ( milestones == null )
			{
				return false;
			}

			// The list is only replaced after all three fetches succeed, so an early false return
			// keeps the previous snapshot.
			mNativeTasks = new List<PartialTaskData> ();

			todoListsToNativeTasks ( lists );
			milestonesToNativeTasks ( milestones );

			return true;
		}

		public string GetTaskDisplayUrl ( Task tdTask )
		{
			if ( tdTask.IsSummary == false && tdTask.IsMilestone == true )
			{
				return mBasecampManager.URI + "projects/" + ServerID + "/milestones";
			}
			else if ( tdTask.IsSummary == true && tdTask.IsMilestone == false )
			{
				return mBasecampManager.URI + "projects/" + ServerID + "/todo_lists/" + ((ProjectItem)tdTask).ServerID;
			}
			else
			{
				return mBasecampManager.URI + "projects/" + ServerID + "/todo_items/" + ((ProjectItem)tdTask).ServerID + "/comments";
			}
		}

		/// <summary>
		/// May return null, which Get treats as failure; the progress message is set either way.
		/// </summary>
		protected List<TodoList> getLists ()
		{
			List<TodoList> lists = mBasecampManager.GetTodoListsForProject ( ServerID );
			mActivityReporter.Message = "Todo Lists Retrieved";
			return lists;
		}

		/// <summary>
		/// Deletes in the order items, then lists, then milestones: with a null workspace
		/// everything on the server, otherwise only what is linked to the workspace's tasks.
		/// </summary>
		public bool ClearList ( IWorkspace iw )
		{
			Logger.EnteringMethod ();

			if ( Get () == false )
			{
				return false;
			}
			// With a null workspace every entry is kept; otherwise only entries whose server ID is
			// held by some local task.
			List<PartialTaskData> tasks = mNativeTasks.FindAll ( t => iw == null || iw.Project.FindTaskByServerID ( t.ServerID ) != null );
			
			foreach ( PartialTaskData task in tasks )
			{
				if ( task.IsSummary == false
				&& task.IsMilestone == false )
				{
					mActivityReporter.Message = "Deleting Todo Item: " + task.DisplayName;
					mBasecampManager.DeleteTodoItem ( task.ServerID );
				}
			}

			foreach ( PartialTaskData task in tasks )
			{
				if ( task.IsSummary == true )
				{
					mActivityReporter.Message = "Deleting Todo List: " + task.DisplayName;
					mBasecampManager.DeleteTodoList ( task.ServerID );
				}
			}

			foreach ( PartialTaskData task in tasks )
			{
				if ( task.IsSummary == false
				&& task.IsMilestone == true )
				{
					mActivityReporter.Message = "Deleting Milestone: " + task.DisplayName;
					mBasecampManager.DeleteMilestone ( task.ServerID );
				}
			}

			return Logger.ExitingMethod ( true );
		}

		/// <summary>
		/// The server create and update calls take one assignee, so only the first assigned
		/// resource counts. A task with no assignments gives "", which those calls receive
		/// unchanged.
		/// </summary>
		private string getFirstAssignedServerID ( Task tdTask )
		{
			string serverResource = "";
			List<SymeRix.Resource> resources = tdTask.AssignedResources;
			
			if ( resources != null && resources.Count > 0 )
			{
				serverResource = resources [0].ServerID;
			}

			return serverResource;
		}
				
		/// <summary>
		/// Pushes every local task that passes the server filter as a new server entry, without
		/// checking for existing ones. Milestones go first because generateMilestoneID reads a
		/// successor milestone's server ID while each list is created. Lists go before items
		/// because each item needs its parent list's server ID.
		/// </summary>
		public bool AddTasks ( IWorkspace iw, bool stayConnected, string memberFieldSwitches, ProjectConfiguration.TaskFilters taskFilter )
		{
			Logger.EnteringMethod ();

			// Create global field Hashtable
			mMemberFieldHashtable = FieldSwitch.ToHashtable ( memberFieldSwitches );

			iw.Project.OpenTransaction ( "Basecamp.createTasks" );

			// Milestone loading
			foreach ( Task tdTask in iw.Project.Tasks )
			{
				if ( tdTask.PassServerTaskFilter == true
				&& tdTask.IsSummary == false
				&& tdTask.IsMilestone == true )
				{
					mActivityReporter.Message = "Creating Milestone: " + ((ProjectItem)tdTask).DisplayName;
					string firstResourceServerID = getFirstAssignedServerID ( tdTask );

					Milestone basecampMilestone = mBasecampManager.CreateMilestone ( generateDisplayName ( iw, tdTask ), tdTask.DateFinish.ToDateTime (), ServerID, firstResourceServerID, false );
					((ProjectItem)tdTask).ServerID = basecampMilestone.ID;
					((ProjectItem)tdTask).ServerURL = GetTaskDisplayUrl ( tdTask );
				}
			}

			// Put each Summary Task into a list if they don't have one already
			foreach ( Task tdTask in iw.Project.Tasks )
			{
				// A level-0 task is expected to be the project root. It always gets a list, even
				// when it fails the filter, and that list takes items whose parent has none.
				if ( tdTask.IndentLevel == 0 )
				{
					Logger.LogAssert ( ((ProjectItem)tdTask).ID == ((ProjectItem)iw.Project.TaskRoot).ID, "tdTask.ID == iw.Project.TaskRoot.ID" );
					mActivityReporter.Message = "Creating Default Todo List: " + ((ProjectItem)tdTask).DisplayName;
					// No milestone relating to a root-level task
					string serverListID = mBasecampManager.CreateTodoList ( ServerID, generateDisplayName ( iw, tdTask ), ((ProjectItem)tdTask).Notes, generateMilestoneID ( iw, tdTask ), false, false );
					((ProjectItem)tdTask).ServerID = serverListID;
					((ProjectItem)tdTask).ServerURL = GetTaskDisplayUrl ( tdTask );
				}
				else if ( tdTask.PassServerTaskFilter == true
				&& tdTask.IsSummary == true
				&& tdTask.IsMilestone == false )
				{
					mActivityReporter.Message = "Creating Todo List: " + ((ProjectItem)tdTask).DisplayName;
					string serverListID = mBasecampManager.CreateTodoList ( ServerID, generateDisplayName ( iw, tdTask ), ((ProjectItem)tdTask).Notes, generateMilestoneID ( iw, tdTask ), false, false );
					((ProjectItem)tdTask).ServerID = serverListID;
					((ProjectItem)tdTask).ServerURL = GetTaskDisplayUrl ( tdTask );
				}
			}

			// Create the Todo Item
			foreach ( Task tdTask in iw.Project.Tasks )
			{
				if ( tdTask.PassServerTaskFilter == true
				&& tdTask.IsSummary == false
				&& tdTask.IsMilestone == false )
				{
					mActivityReporter.Message = "Creating Todo Item: " + ((ProjectItem)tdTask).DisplayName;
					Task tdParent = iw.Project.FindTask ( tdTask.ParentID );
					// A parent without a server list, for example one filtered out, sends the item
					// to the root list created above.
					if ( ((ProjectItem)tdParent).ServerID == null || ((ProjectItem)tdParent).ServerID.Length == 0 )
					{
						tdParent = iw.Project.TaskRoot;
					}

					string firstResourceServerID = getFirstAssignedServerID ( tdTask );
					string serverItemID = mBasecampManager.CreateTodoItem ( ((ProjectItem)tdParent).ServerID, generateDisplayName ( iw, tdTask ), firstResourceServerID, false );

					((ProjectItem)tdTask).ServerID = serverItemID;
					((ProjectItem)tdTask).ServerURL = GetTaskDisplayUrl ( tdTask );
				}
			}

			// All server IDs and URLs written in this method land in one transaction.
			iw.Project.CommitTransaction ();

			Logger.ExitingMethod ();

			return true;
		}

		protected bool getTasks ( List<TodoList> lists )
		{
			List<TodoItem> items;

			foreach ( TodoList list in lists )
			{
				items = mBasecampManager.GetTodoItems ( list.ID );
				list.TodoItems = items;
			}

			mActivityReporter.Message = "Todo Items Retrieved";
			return true;
		}

		protected List<Milestone> getMilestones ()
		{
			List<Milestone> milestones = mBasecampManager.GetMilestones ( ServerID );
			mActivityReporter.Message = "Milestones Retrieved";
			return milestones;
		}

#region Post

		/// <summary>
		/// Needs mNativeTasks from an earlier Get; internalPost fetches it only when it is still
		/// null.
		/// </summary>
		public override bool Post ( IWorkspace iw )
		{
			if ( mActivityReporter.Cancel == true )
			{
				return false;
			}

			if ( iw == null )
			{
				mActivityReporter.ReportError ( ErrorCodes.NullModel, null );
				return false;
			}

			return internalPost ( iw, iw.Project );
		}

		/// <summary>
		/// Find the Task by ServerID.
		/// If it can't be found, do the AddNewTasks if outcome is true.
		/// Conform the Task to ptd
		/// </summary>
		private Task resolveTask ( IWorkspace iw, PartialTaskData ptd, Hashtable removedTasksHashtable )
		{
			// Returns the existing local task when one holds the server ID. Otherwise, and only
			// when the workspace allows new tasks, it builds one under the root according to the
			// server filter and binds it.
			Task tdTask = iw.Project.FindTaskByServerID ( ptd.ServerID );
			if ( tdTask == null && iw.AddNewTasks )
			{
				/// If it's not found it may have been recently removed.
				Logger.Log ( "tdTask == null && iw.AddNewTasks" );
				// A server ID removed locally is not recreated, so a local delete does not come
				// back from the server.
				if ( removedTasksHashtable.ContainsKey ( ptd.ServerID ) )
				{
					Logger.Log ( "removedTasksHashtable.ContainsKey(ptd.ServerID)" );
					return null;
				}

				if ( iw.ServerTaskFilter == ProjectConfiguration.TaskFilters.AllTasks )
				{
					tdTask = ProjectController.AddTask ( iw.Project, ((ProjectItem)iw.Project.TaskRoot).ID, -1 );
				}
				else if ( iw.ServerTaskFilter == ProjectConfiguration.TaskFilters.TasksAndMilestones )
				{
					tdTask = ProjectController.AddTask ( iw.Project, ((ProjectItem)iw.Project.TaskRoot).ID, -1 );
				}
				else if ( iw.ServerTaskFilter == ProjectConfiguration.TaskFilters.TasksOnly )
				{
					// Under TasksOnly an entry with duration is not added, so tdTask stays null
					// and nothing is bound.
					if ( ptd.HasDuration == false )
					{
						tdTask = ProjectController.AddTask ( iw.Project, ((ProjectItem)iw.Project.TaskRoot).ID, -1 );
					}
				}
				else if ( iw.ServerTaskFilter == ProjectConfiguration.TaskFilters.MilestonesOnly )
				{
					tdTask = ProjectController.AddTask ( iw.Project, ((ProjectItem)iw.Project.TaskRoot).ID, -1 );
				}
				else
				{
					// Any other filter leaves tdTask null and only reports a message.
					mActivityReporter.Message = ptd.DisplayName + " was not created because the filter setting was not All Tasks, Tasks Only, Milestones Only or Tasks and Milestones";
				}
				
				if ( tdTask != null )
				{
					// Passing true forces the milestone finish date onto the new task even when
					// the DF switch only flows to the server.
					UpdateLocalTask ( iw, ptd.ModifiedBy, tdTask, ptd, true );
					// The server ID and URL are written after UpdateLocalTask, inside their own
					// transaction.
					iw.Project.OpenTransaction ( "resolveTask -- addNewTask" );
					((ProjectItem)tdTask).ServerID = ptd.ServerID;
					((ProjectItem)tdTask).ServerURL = GetTaskDisplayUrl ( tdTask );
					iw.Project.CommitTransaction ();
				}
			}

			return tdTask;
		}

		/// <summary>
		/// Acts only when the AD switch flows from the server. Summaries are skipped because lists
		/// carry no assignee in mNativeTasks.
		/// </summary>
		private void updateLocalTaskAssignments ( IWorkspace iw, string modifiedBy, Task tdTask, PartialTaskData ptd )
		{
			if ( tdTask.IsSummary == true )
			{
				return;
			}

			FieldSwitch fieldSwitch = findFieldSwitch ( "AD" );
			if ( fieldSwitch != null && fieldSwitch.FromService == true )
			{
				// Nothing to reconcile when neither side has an assignment.
				if ( ptd.HasBasecampAssignment == false && tdTask.AssignmentCount == 0 )
				{
					return;
				}

				List<SymeRix.Resource> resources = tdTask.AssignedResources;
				SortedList<string, SymeRix.Resource> localResources = new SortedList<string, SymeRix.Resource> ();

				// Only local resources that carry a server ID take part, keyed by that ID.
				foreach ( SymeRix.Resource resource in resources )
				{
					if ( ((ProjectItem)resource).HasServerID == true )
					{
						localResources.Add ( ((ProjectItem)resource).ServerID, resource );
					}
				}

				// Proj-2666.  Found that the responsible party can be unassigned.  On 2009-12-08
				// Added an if to as if no key -unassign; if key -continue;
				List<string> removeAssignments = new List<string> ();
				bool found = false;
				foreach ( KeyValuePair<string, SymeRix.Resource> item in localResources )
				{
					if ( item.Key == ptd.AssignedTo )
					{
						found = true;
					}
				}
				
				if ( found == false )
				{
					removeAssignments.Add ( ptd.AssignedTo );
					tdTask.MarkUnread ( "W" );
				}
				
				foreach ( string item in removeAssignments )
				{
					ProjectController.UnassignResource ( iw.Project, tdTask.ID, item );
				}

				// When no local resource has the server assignee's ID, a resource is found by that
				// ID or added from the channel member with that ID, then assigned. If neither
				// exists, only a log line is written and no assignment is made.
				if ( localResources.ContainsKey ( ptd.AssignedTo ) == false )
				{
					SymeRix.Resource resource = iw.Project.FindResourceByServerID ( ptd.AssignedTo );
					if ( resource == null )
					{
						TDINETMemberModel.Member member = iw.Channel.FindMemberByServerID ( ptd.AssignedTo );
						if ( member == null )
						{
							Logger.Log ( "Neither Resource nor Member found in current workspace" );
						}
						else
						{
							resource = ProjectController.AddMember ( iw.Project, member );
						}
					}

					if ( resource != null )
					{
						// Rate and level of effort are taken from the resource itself.
						ProjectController.AssignResource ( iw.Project, tdTask.ID, resource.ID, resource.HourlyRate, resource.LevelOfEffort );
					}

					mActivityReporter.Message = cSpaces + fieldSwitch.DisplayName;
					tdTask.MarkUnread ( "W" );
				}
			}
		}

		/// <summary>
		/// Used for server entries that just got a new local task. It copies server values with the
		/// milestone date forced, then stores the server ID and URL. A null task is logged and
		/// ignored.
		/// </summary>
		private void bindToBasecampEntity ( IWorkspace iw, Task tdTask, PartialTaskData ptd )
		{
			if ( tdTask == null )
			{
				Logger.LogError ( "tdTask is null for PTD: " + ptd.DisplayName );
				return;
			}

			UpdateLocalTask ( iw, ptd.ModifiedBy, tdTask, ptd, true );
			iw.Project.OpenTransaction ( "bindToBasecampEntity" );
			((ProjectItem)tdTask).ServerID = ptd.ServerID;
			((ProjectItem)tdTask).ServerURL = GetTaskDisplayUrl ( tdTask );
			iw.Project.CommitTransaction ();
		}

		/// <summary>
		/// Gives each server entry that has no local task a new local task. Milestones are handled
		/// first, then lists, then items, so that items find the local task of their parent list by
		/// server ID. An item whose list is not found goes under the root.
		/// An entry whose task was removed locally is skipped, as resolveTask does.
		/// </summary>
		void resolveAdditionsInBasecamp ( IWorkspace iw, Hashtable removedTasksHashtable )
		{
			if ( iw.AddNewTasks == false )
			{
				return;
			}

			Task tdTask;

			foreach ( PartialTaskData ptd in mNativeTasks )
			{
				if ( ptd.IsSummary == false
				  && ptd.IsMilestone == true )
				{
					tdTask = iw.Project.FindTaskByServerID ( ptd.ServerID );
					if ( tdTask == null && removedTasksHashtable.ContainsKey ( ptd.ServerID ) == false )
					{
						tdTask = ProjectController.AddTask ( iw.Project, ((ProjectItem)iw.Project.TaskRoot).ID, -1, ptd.DisplayName, new Duration () );
						bindToBasecampEntity ( iw, tdTask, ptd );
					}
				}
			}

			Task tdAnotherTask;
			foreach ( PartialTaskData ptd in mNativeTasks )
			{
				if ( ptd.IsSummary == true )
				{
					tdAnotherTask = iw.Project.FindTaskByServerID ( ptd.ServerID );
					if ( tdAnotherTask == null && removedTasksHashtable.ContainsKey ( ptd.ServerID ) == false )
					{
						tdAnotherTask = ProjectController.AddTask ( iw.Project, ((ProjectItem)iw.Project.TaskRoot).ID, -1, ptd.DisplayName );
						bindToBasecampEntity ( iw, tdAnotherTask, ptd );
					}
				}
			}

			Task tdThirdTask;
			Task tParent;
			foreach ( PartialTaskData ptd in mNativeTasks )
			{
				if ( ptd.IsSummary == false
				  && ptd.IsMilestone == false )
				{
					tdThirdTask = iw.Project.FindTaskByServerID ( ptd.ServerID );
					if ( tdThirdTask == null && removedTasksHashtable.ContainsKey ( ptd.ServerID ) == false )
					{
						tParent = iw.Project.FindTaskByServerID ( ptd.ServerParentID );
						if ( tParent == null )
						{
							tdThirdTask = ProjectController.AddTask ( iw.Project, ((ProjectItem)iw.Project.TaskRoot).ID, -1, ptd.DisplayName );
						}
						else
						{
							tdThirdTask = ProjectController.AddTask ( iw.Project, ((ProjectItem)tParent).ID, -1, ptd.DisplayName );
						}

						bindToBasecampEntity ( iw, tdThirdTask, ptd );
					}
				}
			}
		}

		/// <summary>
		/// Compares each server entry with the local task holding its server ID and records any
		/// mismatch of kind. That covers a server milestone whose local task is not a milestone, a
		/// server list whose local task is not a summary or fails the filter, and a server item
		/// whose local task became a summary or milestone. Entries without a local task are not
		/// checked.
		/// </summary>
		void resolveChangesInIntelliGantt ( IWorkspace iw )
		{
			// Cleared on each run, so Post acts only on the latest comparison.
			mMutations.Clear ();
			Task tdTask;

			// It is vital to keep type integrity between the stuff in Basecamp and Intelligantt
			foreach ( PartialTaskData ptd in mNativeTasks )
			{
				tdTask = iw.Project.FindTaskByServerID ( ptd.ServerID );

				if ( tdTask != null )
				{
					if ( ptd.IsMilestone == true )
					{
						// Milestone Case
						if ( tdTask.IsMilestone == false )
						{
							mMutations.Add ( ptd );
						}
					}
					else if ( ptd.IsSummary == true )
					{
						// Todo List Case
						if ( tdTask.IsSummary == false || tdTask.PassServerTaskFilter == false )
						{
							mMutations.Add ( ptd );
						}
					}
					else if ( tdTask.IsSummary == true || tdTask.IsMilestone == true )
					{
						// Todo Item Case
						mMutations.Add ( ptd );
					}
				}
			}
		}


		/// <summary>
		/// Synchronize is driven by what is retrieved on Native.
		/// </summary>
		public override bool Synchronize ( IWorkspace iw )
		{
			// Order matters here: new server entries get local tasks first, then kinds are
			// compared, so the comparison also covers the tasks just added.
			Logger.EnteringMethod ();

			if ( mActivityReporter.Cancel == true )
			{
				return Logger.ExitingMethod ( false );
			}

			if ( iw == null )
			{
				mActivityReporter.ReportError ( ErrorCodes.NullModel, null );
				return Logger.ExitingMethod ( false );
			}

			Hashtable removedTasksHashtable = buildRemovedTasksHashtable ( iw );

			// One timestamp is made for the whole pass, so every updated task shares it.
			ISODateTime ts = new ISODateTime ();
			// Passed as modifiedBy to UpdateLocalTask for each task in the loop below.
			string resourceID = iw.Project.CurrentResource.ID;

			resolveAdditionsInBasecamp ( iw, removedTasksHashtable );
			resolveChangesInIntelliGantt ( iw );

			Task tdTask;

			foreach ( PartialTaskData ptd in mNativeTasks )
			{
				tdTask = resolveTask ( iw, ptd, removedTasksHashtable );
				if ( tdTask != null )
				{
					// This second update passes false, so the finish date only changes when the DF
					// switch flows from the server.
					UpdateLocalTask ( iw, resourceID, tdTask, ptd, false );
					((ProjectItem)tdTask).TimeStamp ( ts );
				}
			}

			return Logger.ExitingMethod ( true );
		}

#endregion

		/// <summary>
		/// Detaches a local task from a deleted server entry by blanking its server ID and URL, so
		/// later passes treat it as unlinked.
		/// </summary>
		private void clearTaskServerValues ( IWorkspace iw, string serverID )
		{
			Task tdTask = iw.Project.FindTaskByServerID ( serverID );
			if ( tdTask != null )
			{
				((ProjectItem)tdTask).ServerID = "";
				((ProjectItem)tdTask).ServerURL = "";
			}
		}

		/// <summary>
		/// These are things that IntelliGantt allows that Basecamp doesn't
		/// </summary>
		private void removeMutations ( IWorkspace iw, Hashtable taskHash )
		{
			// For each mismatch, drops it from taskHash and mNativeTasks so the later create and
			// update steps ignore it, then deletes it on the server. For a list, its items are
			// first moved into the root list so they survive the list's deletion.
			Logger.EnteringMethod ();

			foreach ( PartialTaskData ptd in mMutations )
			{
				/// Make sure there are no current mentions
				if ( taskHash.ContainsKey ( ptd.ServerID ) == true )
				{
					taskHash.Remove ( ptd.ServerID );
				}

				/// Make sure it can't be remembered
				if ( mNativeTasks.Contains ( ptd ) == true )
				{
					mNativeTasks.Remove ( ptd );
				}

				if ( ptd.IsMilestone == true )
				{
					mBasecampManager.DeleteMilestone ( ptd.ServerID );
				}
				else if ( ptd.IsSummary == true )
				{
					// Completed items are uncompleted before the reorder and completed again after
					// it, the same bracketing reorderTodoItems uses.
					List<string> completeItems = new List<string> ();
					List<string> reorderItems = new List<string> ();
					foreach ( PartialTaskData subtask in mNativeTasks )
					{
						if ( subtask.ServerParentID == ptd.ServerID )
						{
							reorderItems.Add ( subtask.ServerID );
							Task task = iw.Project.FindTaskByServerID ( subtask.ServerID );
							if ( task != null && task.IsCompleted == true )
							{
								completeItems.Add ( subtask.ServerID );
							}

							// This is important
							subtask.ServerParentID = ((ProjectItem)iw.Project.TaskRoot).ServerID;
						}
					}

					if ( completeItems.Count > 0 )
					{
						mBasecampManager.UncompleteTodoItems ( completeItems );
					}

					// This keeps things in order
					if ( reorderItems.Count > 0 )
					{
						mBasecampManager.ReorderItems ( ((ProjectItem)iw.Project.TaskRoot).ServerID, reorderItems );
					}

					if ( completeItems.Count > 0 )
					{
						mBasecampManager.CompleteTodoItems ( completeItems );
					}
					
					mBasecampManager.DeleteTodoList ( ptd.ServerID );
				}
				else
				{
					mBasecampManager.DeleteTodoItem ( ptd.ServerID );
				}
			}

			Logger.ExitingMethod ();
		}

		/// <summary>
		/// Deletes server entries for tasks removed locally, as recorded by
		/// buildRemovedTasksHashtable, in three passes: items, then lists, then milestones. Each
		/// deleted entry's local task is detached, and keys missing from taskHash are skipped.
		/// </summary>
		private void removeBlock ( IWorkspace iw, Hashtable taskHash, Hashtable removedTasks )
		{
			Logger.EnteringMethod ();

			// All the detaching writes happen in one transaction.
			iw.Project.OpenTransaction ( "removeBlock" );

			PartialTaskData ptdl;
			foreach ( string serverID in removedTasks.Keys )
			{
				if ( taskHash.ContainsKey ( serverID ) == true )
				{
					ptdl = (PartialTaskData)taskHash [serverID];
					if ( ptdl.IsSummary == false
					&& ptdl.IsMilestone == false )
					{
						mActivityReporter.Message = "Removing Todo Item: " + ptdl.DisplayName;
						mBasecampManager.DeleteTodoItem ( ptdl.ServerID );
						clearTaskServerValues ( iw, ptdl.ServerID );
					}
				}
			}

			PartialTaskData ptdt;
			foreach ( string serverID in removedTasks.Keys )
			{
				if ( taskHash.ContainsKey ( serverID ) == true )
				{
					ptdt = (PartialTaskData)taskHash [serverID];
					if ( ptdt.IsSummary == true
					&& ptdt.IsMilestone == false )
					{
						mActivityReporter.Message = "Removing Todo List: " + ptdt.DisplayName;
						mBasecampManager.DeleteTodoList ( ptdt.ServerID );
						clearTaskServerValues ( iw, ptdt.ServerID );
					}
				}
			}

			PartialTaskData ptdm;
			foreach ( string serverID in removedTasks.Keys )
			{
				if ( taskHash.ContainsKey ( serverID ) == true )
				{
					ptdm = (PartialTaskData)taskHash [serverID];
					if ( ptdm.IsSummary == false
					&& ptdm.IsMilestone == true )
					{
						mActivityReporter.Message = "Removing Milestone: " + ptdm.DisplayName;
						mBasecampManager.DeleteMilestone ( ptdm.ServerID );
						clearTaskServerValues ( iw, ptdm.ServerID );
					}
				}
			}
			
			iw.Project.CommitTransaction ();

			Logger.ExitingMethod ();
		}

		/// <summary>
		/// Cleans the server in three stages. It handles recorded mismatches, then locally removed
		/// tasks, then linked tasks that now fail the server filter, again items before lists
		/// before milestones. Returns true only when the reporter status is still Success after all
		/// calls.
		/// </summary>
		private bool removeTasks ( IWorkspace iw, Hashtable taskHash, List<Task> tasks )
		{
			mActivityReporter.Message = "Cleaning Items...";

			// Built before any delete; removeBlock uses it to find what was removed locally.
			Hashtable removedTasks = buildRemovedTasksHashtable ( iw );
			
			removeMutations ( iw, taskHash );
			removeBlock ( iw, taskHash, removedTasks );

			PartialTaskData ptd;
			foreach ( Task tdTask in tasks )
			{
				// Hashtable gives null for a missing key, so a task with no matching server entry
				// is skipped by the ptd != null test.
				ptd = (PartialTaskData)taskHash [tdTask.ServerID];
				if ( tdTask.PassServerTaskFilter == false
				&& ptd != null 
				&& tdTask.IsSummary == false
				&& tdTask.IsMilestone == false )
				{
					mActivityReporter.Message = "Removing Todo Item: " + tdTask.DisplayName;
					mBasecampManager.DeleteTodoItem ( tdTask.ServerID );
				}
			}

			foreach ( Task tdTask in tasks )
			{
				ptd = (PartialTaskData)taskHash [tdTask.ServerID];
				if ( tdTask.PassServerTaskFilter == false
				&& ptd != null 
				&& tdTask.IsSummary == true
				&& tdTask.IsMilestone == false )
				{
					mActivityReporter.Message = "Removing Todo List: " + tdTask.DisplayName;
					mBasecampManager.DeleteTodoList ( tdTask.ServerID );
				}
			}

			foreach ( Task tdTask in tasks )
			{
				ptd = (PartialTaskData)taskHash [tdTask.ServerID];
				if ( tdTask.PassServerTaskFilter == false
				&& ptd != null 
				&& tdTask.IsSummary == false
				&& tdTask.IsMilestone == true )
				{
					mBasecampManager.DeleteMilestone ( tdTask.ServerID );
					mActivityReporter.Message = "Removing Milestone: " + tdTask.DisplayName;
				}
			}

			return ( mActivityReporter.Status == ErrorCodes.Success ? true : false );
		}

		/// <summary>
		/// Removes only the first entry with that server ID, then stops.
		/// </summary>
		private void removePartialTaskData ( string serverID )
		{
			for ( int i = 0; i < mNativeTasks.Count; i++ )
			{
				if ( mNativeTasks [i].ServerID == serverID )
				{
					mNativeTasks.RemoveAt ( i );
					return;
				}
			}
		}

		/// <summary>
		/// Collects the root and every filtered summary in project order, so the server's list
		/// order follows the local outline. Nothing is sent unless at least two lists are found.
		/// </summary>
		private void reorderTodoLists ( IWorkspace iw )
		{
			mActivityReporter.Message = "Reordering Todo Lists";

			List<string> serverIDs = new List<string> ();
			foreach ( Task tdTask in iw.Project.Tasks )
			{
				if ( ((ProjectItem)tdTask).ID == ((ProjectItem)iw.Project.TaskRoot).ID )
				{
					serverIDs.Add ( ((ProjectItem)tdTask).ServerID );
				}
				else if ( tdTask.IsSummary == true
					&& tdTask.PassServerTaskFilter == true )
				{
					serverIDs.Add ( ((ProjectItem)tdTask).ServerID );
				}
			}

			if ( serverIDs.Count > 1 )
			{
				mBasecampManager.ReorderLists ( ServerID, serverIDs );
			}
		}

		/// <summary>
		/// Reorder the TodoItems in a TodoList - This procedure with handle reordering
		///		completed todo items
		/// Do the Complete ones first so that they will be ordered on top
		/// </summary>
		private void reorderTodoItems ( IWorkspace iw, Task tdTask )
		{
			// A task with no list on the server has nothing to reorder.
			if ( ((ProjectItem)tdTask).ServerID == null || ((ProjectItem)tdTask).ServerID.Length == 0 )
			{
				return;
			}

			mActivityReporter.Message = "Reording Todo Items for Todo List: " + generateDisplayName ( iw, tdTask );

			List<string> completeServerIDs = new List<string> ();
			List<string> serverIDs = new List<string> ();
			// Only direct subtasks that are plain items, pass the filter and already exist on the
			// server are sent.
			foreach ( Task subtask in tdTask.SubTasks )
			{
				if ( subtask.IsSummary == false
					&& subtask.IsMilestone == false
					&& subtask.PassServerTaskFilter == true )
				{
					if ( ((ProjectItem)subtask).ServerID != null
					  && ((ProjectItem)subtask).ServerID.Length > 0 )
					{
						if ( subtask.IsCompleted == true )
						{
							completeServerIDs.Add ( ((ProjectItem)subtask).ServerID );
						}

						serverIDs.Add ( ((ProjectItem)subtask).ServerID );
					}
				}
			}

			if ( completeServerIDs.Count > 0 )
			{
				mBasecampManager.UncompleteTodoItems ( completeServerIDs );
			}

			if ( serverIDs.Count > 0 )
			{
				mBasecampManager.ReorderItems ( ((ProjectItem)tdTask).ServerID, serverIDs );
			}

			if ( completeServerIDs.Count > 0 )
			{
				mBasecampManager.CompleteTodoItems ( completeServerIDs );
			}
		}

		/// <summary>
		/// Reorder the lists and the items contained within -
		///		Lists followed by the root tasks
		///		The milestones are accounted for as they are generated
		///		Items are not accounted for as they are generated
		///		Get all the Root Tasks and visit each of them		
		/// </summary>
		private void reorderTodoItems ( IWorkspace iw )
		{
			// Under AllTasks each summary reorders its own items. Under any other filter, every
			// plain filtered item with a server ID is collected in project order and reordered
			// inside the root list, which is where resolveParentServerID puts items whose parent
			// is filtered out.
			mActivityReporter.Message = "Reordering Todo Items";

			List<string> serverIDs = new List<string> ();

			foreach ( Task tdTask in iw.Project.Tasks )
			{
				if ( iw.ServerTaskFilter == ProjectConfiguration.TaskFilters.AllTasks )
				{
					if ( tdTask.IsSummary == true )
					{
						reorderTodoItems ( iw, tdTask );
					}
				}
				else if ( tdTask.IsSummary == false
					&& tdTask.IsMilestone == false
					&& tdTask.PassServerTaskFilter == true )
				{
					if ( ((ProjectItem)tdTask).ServerID != null
					  && ((ProjectItem)tdTask).ServerID.Length > 0 )
					{
						serverIDs.Add ( ((ProjectItem)tdTask).ServerID );
					}
				}
			}

			if ( serverIDs.Count > 0 )
			{
				mBasecampManager.ReorderItems ( ((ProjectItem)iw.Project.TaskRoot).ServerID, serverIDs );
			}
		}

		/// <summary>
		/// This keeps items in the right list
		/// </summary>
		private string resolveParentServerID ( IWorkspace iw, Task tdTask )
		{
			// An item under a filtered-out summary, or under one with no server ID yet, gets the
			// root's list ID; otherwise it gets the parent's own list ID.
			Task tdParent = iw.Project.FindTask ( tdTask.ParentID );
			if ( tdParent.PassServerTaskFilter == true )
			{
				if ( ((ProjectItem)tdParent).ServerID == null || ((ProjectItem)tdParent).ServerID.Length == 0 )
				{
					return ((ProjectItem)iw.Project.TaskRoot).ServerID;
				}
				else
				{
					return ((ProjectItem)tdParent).ServerID;
				}
			}
			else
			{
				return ((ProjectItem)iw.Project.TaskRoot).ServerID;
			}
		}

		/// <summary>
		/// Creates server entries only for filtered tasks that are neither in taskHash nor removed
		/// locally. The order is milestones, lists, items, for the same reason as AddTasks: lists
		/// look up a successor milestone's server ID and items look up their parent list's. Returns
		/// true only when the reporter status is Success.
		/// </summary>
		private bool createTasks ( IWorkspace iw, Hashtable taskHash, List<Task> tasks )
		{
			Hashtable removedTasks = buildRemovedTasksHashtable ( iw );

			iw.Project.OpenTransaction ( "Basecamp.createTasks" );

			foreach ( Task tdTask in tasks )
			{
				if ( tdTask.PassServerTaskFilter == true
				&& taskHash.ContainsKey ( tdTask.ServerID ) == false
				&& removedTasks.ContainsKey ( tdTask.ServerID ) == false
				&& tdTask.IsSummary == false
				&& tdTask.IsMilestone == true )
				{
					mActivityReporter.Message = "Creating Milestone: " + tdTask.DisplayName;

					string serverResource = getFirstAssignedServerID ( tdTask );

					Milestone t = mBasecampManager.CreateMilestone ( tdTask.DisplayName, tdTask.DateFinish.ToDateTime (), ServerID, serverResource, false );
					((ProjectItem)tdTask).ServerID = t.ID;
					((ProjectItem)tdTask).ServerURL = GetTaskDisplayUrl ( tdTask );
				}
			}

			// Put each Summary Task into a list if they don't have one already
			foreach ( Task tdTask in tasks )
			{
				if ( taskHash.ContainsKey ( tdTask.ServerID ) == false
				&& removedTasks.ContainsKey ( tdTask.ServerID ) == false )
				{
					if ( tdTask.IndentLevel == 0 )
					{
						Logger.LogAssert ( ((ProjectItem)tdTask).ID == ((ProjectItem)iw.Project.TaskRoot).ID, "tdTask.ID == iw.Project.TaskRoot.ID" );
						mActivityReporter.Message = "Creating Default Todo List: " + tdTask.DisplayName;
						// The milestone that relates is the successor milestone
						string listID = mBasecampManager.CreateTodoList ( ServerID, generateDisplayName ( iw, tdTask ), ((ProjectItem)tdTask).Notes, generateMilestoneID ( iw, tdTask ), false, false );
						((ProjectItem)tdTask).ServerID = listID;
						((ProjectItem)tdTask).ServerURL = GetTaskDisplayUrl ( tdTask );
					}
					else if ( tdTask.PassServerTaskFilter == true
					&& tdTask.IsSummary == true
					&& tdTask.IsMilestone == false )
					{
						mActivityReporter.Message = "Creating Todo List: " + tdTask.DisplayName;
						// The milestone that relates is the successor milestone
						string listID = mBasecampManager.CreateTodoList ( ServerID, generateDisplayName ( iw, tdTask ), ((ProjectItem)tdTask).Notes, generateMilestoneID ( iw, tdTask ), false, false );
						((ProjectItem)tdTask).ServerID = listID;
						((ProjectItem)tdTask).ServerURL = GetTaskDisplayUrl ( tdTask );
					}
				}
			}

			// Create the Todo Item
			foreach ( Task tdTask in tasks )
			{
				if ( tdTask.PassServerTaskFilter == true
				&& taskHash.ContainsKey ( tdTask.ServerID ) == false
				&& removedTasks.ContainsKey ( tdTask.ServerID ) == false
				&& tdTask.IsSummary == false
				&& tdTask.IsMilestone == false )
				{
					mActivityReporter.Message = "Creating Todo Item: " + tdTask.DisplayName;
					string serverResource = getFirstAssignedServerID ( tdTask );
					string ParentServerID = resolveParentServerID ( iw, tdTask );
					string itemID = mBasecampManager.CreateTodoItem ( ParentServerID, generateDisplayName ( iw, tdTask ), serverResource, false );
					// A failed create gives null. The task is then left with empty server fields,
					// so it is neither in taskHash nor removed on the next Post and is created
					// again.
					if ( itemID == null )
					{
						((ProjectItem)tdTask).ServerID = "";
						((ProjectItem)tdTask).ServerURL = "";
					}
					else
					{
						((ProjectItem)tdTask).ServerID = itemID;
						((ProjectItem)tdTask).ServerURL = GetTaskDisplayUrl ( tdTask );
						// A new item's completion state is set on the server right away to match
						// the local task.
						if ( tdTask.IsCompleted == true )
						{
							mBasecampManager.CompleteTodoItem ( ((ProjectItem)tdTask).ServerID );
						}
						else
						{
							mBasecampManager.UncompleteTodoItem ( ((ProjectItem)tdTask).ServerID );
						}
					}
				}
			}

			iw.Project.CommitTransaction ();

			return ( mActivityReporter.Status == ErrorCodes.Success ? true : false );
		}

		/// <summary>
		/// Returns null for a switch name that was not configured, and every caller checks for null
		/// before using the result.
		/// </summary>
		public FieldSwitch findFieldSwitch ( string name )
		{
			if ( mMemberFieldHashtable.ContainsKey ( name ) )
			{
				return (FieldSwitch)mMemberFieldHashtable [name];
			}
			
			return null;
		}

		/// <summary>
		/// Acts only for non-summary tasks whose percent differs from the server's. Completion info
		/// is cleared first, then the server percent is applied. If the task is now complete, the
		/// server's completer is mapped to a local resource ID, or null when no resource carries
		/// that server ID. For example, a server value of 1 on a local task at 0.5 makes it
		/// complete with the server's completion time.
		/// </summary>
		private void updatePercentCompleteDuration ( IWorkspace iw, string modifiedBy, string displayName, Task tdTask, PartialTaskData pTaskData )
		{
			if ( tdTask.IsSummary == false )
			{
				if ( tdTask.DurationPercentComplete != pTaskData.DurationPercentComplete )
				{
					if ( tdTask.IsCompleted == true )
					{
						tdTask.CompletedBy = null;
						tdTask.CompletedOn = null;
					}

					mActivityReporter.Message = cSpaces + displayName + " " + pTaskData.DurationPercentComplete;
					tdTask.DurationPercentComplete = pTaskData.DurationPercentComplete;
					
					if ( tdTask.IsCompleted == true )
					{
						SymeRix.Resource resource = iw.Project.FindResourceByServerID ( pTaskData.CompletedBy );
						if ( resource != null )
						{
							tdTask.CompletedBy = ((ProjectItem)resource).ID;
						}
						else
						{
							tdTask.CompletedBy = null;
						}

						tdTask.CompletedOn = pTaskData.CompletedOn;
					}

					((ProjectItem)tdTask).MarkUnread ( "PCD" );
				}
			}
		}

		/// <summary>
		/// Copies server values into a local task field by field, each guarded by its switch having
		/// FromService set. The fields are the DN title with date text stripped, N notes, DF
		/// milestone date, PCD percent and AD assignments. Each change writes a message and marks
		/// that field unread.
		/// </summary>
		public void UpdateLocalTask ( IWorkspace iw, string modifiedBy, Task tdTask, PartialTaskData ptd, bool startAndFinishException )
		{
			Logger.EnteringMethod ();

			FieldSwitch fieldSwitch = null;

			mActivityReporter.Message = "Updating local task: " + ((ProjectItem)tdTask).DisplayName;

			fieldSwitch = findFieldSwitch ( "DN" );
			if ( fieldSwitch != null && fieldSwitch.FromService == true )
			{
				// This call also sets ptd.Updatable when the title's date text is stale; see
				// ungetDisplayNameFormat.
				string degenedDisplay = degenerateDisplayName ( iw, ptd, tdTask );
				if ( ((ProjectItem)tdTask).DisplayName != degenedDisplay )
				{
					mActivityReporter.Message = cSpaces + fieldSwitch.DisplayName + " " + ptd.DisplayName;
					((ProjectItem)tdTask).DisplayName = degenedDisplay;
					((ProjectItem)tdTask).MarkUnread ( "DN" );
				}
			}

			/// Notes
			fieldSwitch = findFieldSwitch ( "N" );
			if ( fieldSwitch != null && fieldSwitch.FromService == true )
			{
				string projectNotes = ptd.Description;
				if ( ((ProjectItem)tdTask).Notes != projectNotes )
				{
					((ProjectItem)tdTask).Notes = projectNotes;
					mActivityReporter.Message = cSpaces + fieldSwitch.DisplayName + " " + ptd.Description;
					((ProjectItem)tdTask).MarkUnread ( "N" );
				}
			}

			/// Dates
			if ( ptd.IsMilestone == true )
			{
				// Server milestones always carry a due date, so the local finish starts out as not
				// empty.
				tdTask.EmptyDateFinish = false;
				fieldSwitch = findFieldSwitch ( "DF" );
				// startAndFinishException lets a newly bound task take the server date even when
				// DF does not flow from the server.
				if ( fieldSwitch != null && ( fieldSwitch.FromService == true || startAndFinishException == true ) )
				{
					tdTask.EmptyDateFinish = ( ptd.DateFinish.IsValid ? false : true );
					if ( ptd.DateFinish.IsValid == true
					&& tdTask.DateFinish != ptd.DateFinish )
					{
						tdTask.DateFinish = ptd.DateFinish;
						mActivityReporter.Message = cSpaces + fieldSwitch.DisplayName + " " + ptd.DateFinish.ToDateTime ().ToShortDateString ();
						((ProjectItem)tdTask).MarkUnread ( "DF" );
					}

					// A milestone has no span, so its start is pulled onto its finish.
					if ( tdTask.DateStart != tdTask.DateFinish )
					{
						tdTask.DateStart = tdTask.DateFinish;
						if ( ptd.DateFinish != null )
						{
							mActivityReporter.Message = cSpaces + fieldSwitch.DisplayName + " " + ptd.DateFinish.ToDateTime ().ToShortDateString ();
						}
						else
						{
							mActivityReporter.Message = cSpaces + fieldSwitch.DisplayName;
						}
						((ProjectItem)tdTask).MarkUnread ( "DF" );
					}
				}
				else
				{
					// Without an applicable DF switch the local milestone shows no finish date.
					tdTask.EmptyDateFinish = true;
				}
			}

			fieldSwitch = findFieldSwitch ( "PCD" );
			if ( fieldSwitch != null && fieldSwitch.FromService == true )
			{
				updatePercentCompleteDuration ( iw, modifiedBy, fieldSwitch.DisplayName, tdTask, ptd );
			}

			updateLocalTaskAssignments ( iw, modifiedBy, tdTask, ptd );
		}

		/// <summary>
		/// Marks the server entry for an update and logs which field caused it; compareTasks calls
		/// it once per differing field.
		/// </summary>
		void logBasecampUpdate ( FieldSwitch fieldSwitch, PartialTaskData ptd )
		{
			mActivityReporter.Message = "    Updating Basecamp field " + fieldSwitch.DisplayName;
			ptd.Updatable = true;
		}

		/// <summary>
		/// Decorates a local name with short dates in the current culture. Prepend formats put the
		/// date text before the name and Append formats after it. The StartFinish variants use both
		/// dates, start first, so PrependStartFinish gives "&lt;start&gt; &lt;finish&gt; Name". Any
		/// other format returns the name unchanged.
		/// </summary>
		private string getDisplayNameFormat ( BasecampConfiguration.DateTimeFormatting f, Task tdTask )
		{
			string displayName = ((ProjectItem)tdTask).DisplayName;
			if ( f == BasecampConfiguration.DateTimeFormatting.PrependStart )
			{
				System.DateTime dt = tdTask.DateStart.ToDateTime ();
				displayName = dt.ToShortDateString () + " " + ((ProjectItem)tdTask).DisplayName;
			}
			else if ( f == BasecampConfiguration.DateTimeFormatting.PrependFinish )
			{
				System.DateTime dt = tdTask.DateFinish.ToDateTime ();
				displayName = dt.ToShortDateString () + " " + ((ProjectItem)tdTask).DisplayName;
			}
			else if ( f == BasecampConfiguration.DateTimeFormatting.AppendStart )
			{
				// The Append formats put the date after the name. ungetDisplayNameFormat compares
				// it against the same field, so the two sides stay consistent.
				displayName = ((ProjectItem)tdTask).DisplayName + " " + tdTask.DateStart.ToDateTime ().ToShortDateString ();
			}
			else if ( f == BasecampConfiguration.DateTimeFormatting.AppendFinish )
			{
				displayName = ((ProjectItem)tdTask).DisplayName + " " + tdTask.DateFinish.ToDateTime ().ToShortDateString ();
			}
			else if ( f == BasecampConfiguration.DateTimeFormatting.PrependStartFinish )
			{
				displayName = tdTask.DateStart.ToDateTime ().ToShortDateString () + " " + tdTask.DateFinish.ToDateTime ().ToShortDateString () + " " + ((ProjectItem)tdTask).DisplayName;
			}
			else if ( f == BasecampConfiguration.DateTimeFormatting.AppendStartFinish )
			{
				displayName = ((ProjectItem)tdTask).DisplayName + " " + tdTask.DateStart.ToDateTime ().ToShortDateString () + " " + tdTask.DateFinish.ToDateTime ().ToShortDateString ();
			}

			return displayName;
		}

		/// <summary>
		/// Compares only the calendar day, so a different time of day never counts as a change.
		/// </summary>
		private bool sameYearMonthDay ( System.DateTime dt, ISODateTime isodt )
		{
			if ( dt.Year != isodt.Year || dt.Month != isodt.Month || dt.Day != isodt.Day )
			{
				return false;
			}

			return true;
		}

		/// <summary>
		/// Strips the date text that generateDisplayName adds to titles so the bare local name can
		/// be compared and stored, and sets ptd.Updatable when the date in the server title is
		/// missing or no longer matches the local task, so the title gets rewritten on the next
		/// post. Splitting is on single spaces, so a title of "3/4/2024 Design" under PrependStart gives
		/// pLeast "3/4/2024" and the title "Design".
		/// </summary>
		private string ungetDisplayNameFormat ( BasecampConfiguration.DateTimeFormatting f, PartialTaskData ptd, Task tdTask )
		{
			string displayName = ptd.DisplayName;
			string[] pieces = displayName.Split ( new char [] { ' ' } );

			// Under the Prepend and Append formats a single date can only sit in the first or the
			// last word.
			string pLeast = pieces [0];
			string pGreatest = pieces [pieces.Length - 1];
			System.DateTime dtToday;

			string title = ptd.DisplayName;
			if ( f == BasecampConfiguration.DateTimeFormatting.PrependStart
			  || f == BasecampConfiguration.DateTimeFormatting.PrependFinish )
			{
				// The date must be the first word; if it does not parse, the title is kept whole
				// and marked for rewrite.
				if ( System.DateTime.TryParse ( pLeast, out dtToday ) == true )
				{
					// Skips the date and the one space that follows it, which is the layout
					// getDisplayNameFormat builds for PrependStart and PrependFinish.
					title = title.Substring ( pLeast.Length + 1 );
					if ( f == BasecampConfiguration.DateTimeFormatting.PrependStart )
					{
						if ( sameYearMonthDay ( dtToday, tdTask.DateStart ) == false )
						{
							ptd.Updatable = true;
						}
					}
					else if ( sameYearMonthDay ( dtToday, tdTask.DateFinish ) == false )
					{
						ptd.Updatable = true;
					}
				}
				else
				{
					ptd.Updatable = true;
				}
			}
			else if ( f == BasecampConfiguration.DateTimeFormatting.AppendStart
				   || f == BasecampConfiguration.DateTimeFormatting.AppendFinish )
			{
				// Under Append formats the date is the last word; it is cut from the end and
				// compared with the start or finish date.
				if ( System.DateTime.TryParse ( pGreatest, out dtToday ) == true )
				{
					title = title.Substring ( 0, title.Length - pGreatest.Length );
					if ( f == BasecampConfiguration.DateTimeFormatting.AppendStart )
					{
						if ( sameYearMonthDay ( dtToday, tdTask.DateStart ) == false )
						{
							ptd.Updatable = true;
						}
					}
					else if ( sameYearMonthDay ( dtToday, tdTask.DateFinish ) == false )
					{
						ptd.Updatable = true;
					}
				}
				else
				{
					ptd.Updatable = true;
				}
			}
			else if ( f == BasecampConfiguration.DateTimeFormatting.PrependStartFinish )
			{
				// A one-word title cannot hold two dates, so it is kept whole and not marked.
				if ( pieces.Length > 1 )
				{
					string next = pieces [1];
					if ( System.DateTime.TryParse ( pLeast, out dtToday ) == true
					&& System.DateTime.TryParse ( next, out dtToday ) == true )
					{
						// With two eight-character dates before "Plan", the cut skips 8+1+8+1 = 18
						// characters and leaves "Plan".
						title = title.Substring ( pLeast.Length + 1 + next.Length + 1 );
						// f is always PrependStartFinish inside this branch, so this test is never true
						// and the comparison always uses DateFinish.
						if ( f == BasecampConfiguration.DateTimeFormatting.AppendStart )
						{
							if ( sameYearMonthDay ( dtToday, tdTask.DateStart ) == false )
							{
								ptd.Updatable = true;
							}
						}
						else if ( sameYearMonthDay ( dtToday, tdTask.DateFinish ) == false )
						{
							ptd.Updatable = true;
						}
					}
					else
					{
						ptd.Updatable = true;
					}
				}
			}
			else if ( f == BasecampConfiguration.DateTimeFormatting.AppendStartFinish )
			{
				if ( pieces.Length > 1 )
				{
					// The two dates are the last two words, start then finish, and the cut removes
					// both with the space between them.
					string next = pieces [pieces.Length - 2];
					if ( System.DateTime.TryParse ( next, out dtToday ) == true
					&& System.DateTime.TryParse ( pGreatest, out dtToday ) == true )
					{
						title = title.Substring ( 0, title.Length - ( next.Length + 1 + pGreatest.Length ) );
						// f is always AppendStartFinish inside this branch, so this test is never true
						// and the comparison always uses DateFinish.
						if ( f == BasecampConfiguration.DateTimeFormatting.AppendStart )
						{
							if ( sameYearMonthDay ( dtToday, tdTask.DateStart ) == false )
							{
								ptd.Updatable = true;
							}
						}
						else if ( sameYearMonthDay ( dtToday, tdTask.DateFinish ) == false )
						{
							ptd.Updatable = true;
						}
					}
					else
					{
						ptd.Updatable = true;
					}
				}
			}
			else
			{
				// This could be split off into another configuration
				if ( System.DateTime.TryParse ( pLeast, out dtToday ) == true )
				{
					// Under formats that add no dates, a leading or trailing date-like word is
					// stripped and the entry marked, so the next post rewrites the title without
					// it.
					ptd.Updatable = true;
					title = title.Substring ( pLeast.Length + 1 );
				}

				if ( System.DateTime.TryParse ( pGreatest, out dtToday ) == true )
				{
					ptd.Updatable = true;
					title = title.Substring ( 0, title.Length - pGreatest.Length );
				}
			}

			return title;
		}

		/// <summary>
		/// Builds the title sent to the server. Lists use the list date format, milestones keep
		/// their plain name, and all other tasks use the item format.
		/// </summary>
		private string generateDisplayName ( IWorkspace iw, Task tdTask )
		{
			if ( tdTask.IsSummary == true && tdTask.IsMilestone == false )
			{
				return getDisplayNameFormat ( iw.TodoListDateFormatting, tdTask );
			}
			else if ( tdTask.IsSummary == false && tdTask.IsMilestone == true )
			{
				return ((ProjectItem)tdTask).DisplayName;
			}
			else
			{
				return getDisplayNameFormat ( iw.TodoItemDateFormatting, tdTask );
			}
		}

		/// <summary>
		/// Reverses generateDisplayName for a server title. Milestones return the local name, so
		/// the DN checks never change a milestone title.
		/// </summary>
		private string degenerateDisplayName ( IWorkspace iw, PartialTaskData ptd, Task tdTask )
		{
			if ( tdTask.IsSummary == true && tdTask.IsMilestone == false )
			{
				return ungetDisplayNameFormat ( iw.TodoListDateFormatting, ptd, tdTask );
			}
			else if ( tdTask.IsSummary == false && tdTask.IsMilestone == true )
			{
				return ((ProjectItem)tdTask).DisplayName;
			}
			else
			{
				return ungetDisplayNameFormat ( iw.TodoItemDateFormatting, ptd, tdTask );
			}
		}

		/// <summary>
		/// Links a list to the first milestone among the task's successors, in successor order,
		/// returning that milestone's server ID as it stands, or "" when no successor is a
		/// milestone.
		/// </summary>
		private string generateMilestoneID ( IWorkspace iw, Task tdTask )
		{
			foreach ( Task t in tdTask.Successors )
			{
				if ( t.IsMilestone == true )
				{
					return ((ProjectItem)t).ServerID;
				}
			}

			return "";
		}

		/// <summary>
		/// Resets Updatable, then sets it when any field enabled with ToService differs. The checks
		/// are ordinal for non-milestones, stripped title, notes for summaries, rounded percent for
		/// non-summaries, milestone finish day, and assignee for non-summaries. A list is also
		/// marked when its successor milestone changed.
		/// </summary>
		private void compareTasks ( IWorkspace iw, Task tdTask, PartialTaskData ptd )
		{
			Logger.EnteringMethod ();

			ptd.Updatable = false;
			mActivityReporter.Message = "Started comparing " + ((ProjectItem)tdTask).DisplayName;

			FieldSwitch fieldSwitch;

			fieldSwitch = findFieldSwitch ( "Ord" );
			if ( fieldSwitch != null && fieldSwitch.ToService == true )
			{
				if ( tdTask.IsMilestone == false && tdTask.Ordinal != ptd.Ordinal )
				{
					logBasecampUpdate ( fieldSwitch, ptd );
				}
			}

			fieldSwitch = findFieldSwitch ( "DN" );
			if ( fieldSwitch != null && fieldSwitch.ToService == true )
			{
				string localDisplayName = degenerateDisplayName ( iw, ptd, tdTask );
				if ( equivalentText ( ((ProjectItem)tdTask).DisplayName, localDisplayName ) == false )
				{
					logBasecampUpdate ( fieldSwitch, ptd );
				}
			}

			fieldSwitch = findFieldSwitch ( "N" );
			if ( fieldSwitch != null && fieldSwitch.ToService == true )
			{
				if ( tdTask.IsSummary == true )
				{
					string projectNotes = ((ProjectItem)tdTask).Notes;
					string ptdNotes = ptd.Description;
					if ( projectNotes != ptdNotes )
					{
						logBasecampUpdate ( fieldSwitch, ptd );
					}
				}
			}

			fieldSwitch = findFieldSwitch ( "PCD" );
			if ( fieldSwitch != null && fieldSwitch.ToService == true )
			{
				if ( tdTask.IsSummary == false )
				{
					// Rounded to two places before comparing with the server value, which Get sets
					// to 0 or 1. A local 0.456 becomes 0.46 and differs from both, so any partly
					// done task is marked.
					double p = Math.Round ( tdTask.DurationPercentComplete, 2 );
					if ( p != ptd.DurationPercentComplete )
					{
						logBasecampUpdate ( fieldSwitch, ptd );
					}
				}
			}

			fieldSwitch = findFieldSwitch ( "DF" );
			if ( fieldSwitch != null && fieldSwitch.ToService == true )
			{
				if ( tdTask.IsMilestone == true )
				{
					if ( tdTask.DateFinish.Year != ptd.DateFinish.Year
					  || tdTask.DateFinish.Month != ptd.DateFinish.Month
					  || tdTask.DateFinish.Day != ptd.DateFinish.Day )
					{
						logBasecampUpdate ( fieldSwitch, ptd );
					}
				}
			}

			fieldSwitch = findFieldSwitch ( "AD" );
			if ( fieldSwitch != null && fieldSwitch.ToService == true )
			{
				// Empty, null and "0" all mean the server entry has no assignee. The entry is then
				// marked only when the local task is assigned to a resource with a server ID.
				if ( ptd.AssignedTo == null || ptd.AssignedTo.Length == 0 || ptd.AssignedTo == "0" )
				{
					if ( tdTask.IsSummary == false
					&& tdTask.IsAssignedToResourceWithServerID == true )
					{
						logBasecampUpdate ( fieldSwitch, ptd );
					}
				}
				else
				{
					// Proj-2535 The task is getting updated everytime
					// The fix is to include Companies in that statement
					if ( tdTask.IsSummary == false
					  && mBasecampManager.IsCompany ( ptd.AssignedTo ) == false
					  && tdTask.HasResourceWithServerID ( ptd.AssignedTo ) == false )
					{
						logBasecampUpdate ( fieldSwitch, ptd );
					}
				}
			}

			if ( tdTask.IsSummary == true )
			{
				if ( generateMilestoneID ( iw, tdTask ) != ptd.BasecampSummaryMilestoneID )
				{
					mActivityReporter.Message = "    Updating Todo List Milestone for " + ((ProjectItem)tdTask).DisplayName;
					ptd.Updatable = true;
				}

			}

			mActivityReporter.Message = "Finished comparing " + ((ProjectItem)tdTask).DisplayName;
			
			Logger.ExitingMethod ();
		}

		/// <summary>
		/// Runs three passes over linked tasks that pass the filter: milestones, lists, then items.
		/// Each is compared and only sent when marked. For milestones and items, a completion call
		/// follows only when the percents differ. Lists and items are reordered at the end whatever
		/// was sent.
		/// </summary>
		private bool updateTasks ( IWorkspace iw, Hashtable taskHash, List<Task> tasks )
		{
			// Milestones
			foreach ( Task tdTask in tasks )
			{
				PartialTaskData ptd = (PartialTaskData)taskHash [tdTask.ServerID];
				if ( ptd != null
				&& tdTask.PassServerTaskFilter == true
				&& tdTask.IsSummary == false
				&& tdTask.IsMilestone == true )
				{
					compareTasks ( iw, tdTask, ptd );
					if ( ptd.Updatable == true )
					{
						mActivityReporter.Message = "Updating Milestone: " + tdTask.DisplayName;

						string serverResource = getFirstAssignedServerID ( tdTask );

						mBasecampManager.UpdateMilestone ( tdTask.ServerID, generateDisplayName ( iw, tdTask ), tdTask.DateFinish.ToDateTime (), serverResource, false, false, false );

						// For example, server 0 with local 1 completes the milestone on the
						// server, and server 1 with local 0.5 uncompletes it.
						if ( ptd.DurationPercentComplete != tdTask.DurationPercentComplete )
						{
							if ( tdTask.IsCompleted == true )
							{
								mBasecampManager.CompleteMilestone ( tdTask.ServerID );
							}
							else
							{
								mBasecampManager.UncompleteMilestone ( tdTask.ServerID );
							}
						}
					}
				}
			}

			// Todo Lists
			foreach ( Task tdTask in tasks )
			{
				PartialTaskData ptd = (PartialTaskData)taskHash [tdTask.ServerID];
				if ( ptd != null )
				{
					if ( tdTask.PassServerTaskFilter == true )
					{
						if ( tdTask.IsSummary == true
						&& tdTask.IsMilestone == false )
						{
							compareTasks ( iw, tdTask, ptd );
							if ( ptd.Updatable == true )
							{
								mActivityReporter.Message = "Updating Todo List: " + tdTask.DisplayName;
								// A list update sends the dated title, the notes and the current
								// successor milestone together.
								mBasecampManager.UpdateTodoList ( tdTask.ServerID, generateDisplayName ( iw, tdTask ), tdTask.Notes, generateMilestoneID ( iw, tdTask ), false, false );
							}
						}
					}
				}
			}

			// Todo Items
			foreach ( Task tdTask in tasks )
			{
				PartialTaskData ptd = (PartialTaskData)taskHash [tdTask.ServerID];
				if ( ptd != null 
				&& tdTask.PassServerTaskFilter == true
				&& tdTask.IsSummary == false
				&& tdTask.IsMilestone == false )
				{
					compareTasks ( iw, tdTask, ptd );
					if ( ptd.Updatable == true )
					{
						mActivityReporter.Message = "Updating Todo Item: " + tdTask.DisplayName;

						string serverResource = getFirstAssignedServerID ( tdTask );

						mBasecampManager.UpdateTodoItem ( tdTask.ServerID, generateDisplayName ( iw, tdTask ), serverResource, false );
						
						if ( ptd.DurationPercentComplete != tdTask.DurationPercentComplete )
						{
							if ( tdTask.IsCompleted == true )
							{
								mBasecampManager.CompleteTodoItem ( tdTask.ServerID );
							}
							else
							{
								mBasecampManager.UncompleteTodoItem ( tdTask.ServerID );
							}
						}
					}
				}
			}
			
			// Ordering lists matters when creating lists or milestones.  This is untold.
			reorderTodoLists ( iw );
			reorderTodoItems ( iw );

			return ( mActivityReporter.Status == ErrorCodes.Success ? true : false );
		}

		/// <summary>
		/// Splits each RemovedIDs value on '+' and keeps it only when it has exactly two parts,
		/// mapping the first part to the second. "12+34" gives key "12" with value "34", while "12"
		/// or "1+2+3" is ignored. Callers test only the keys, against server IDs.
		/// </summary>
		private Hashtable buildRemovedTasksHashtable ( IWorkspace iw )
		{
			Hashtable removedTasksHashtable = new Hashtable ();

			foreach ( string removed in iw.Project.RemovedIDs.Values )
			{
				string[] removedParts = removed.Split ( new char [] { '+' } );
				if ( removedParts != null && removedParts.Length == 2 )
				{
					string parent = removedParts [0];
					string task = removedParts [1];

					removedTasksHashtable [parent] = task;
				}
			}

			return removedTasksHashtable;
		}

		/// <summary>
		/// Maps server ID to entry, and a later entry with the same server ID replaces an earlier
		/// one. With screenRemovedServerIDs set, entries removed locally are left out.
		/// </summary>
		private Hashtable buildActiveServerTasksHashtable ( IWorkspace iw, List<PartialTaskData> taskList, bool screenRemovedServerIDs )
		{
			Hashtable removedTasksHashtable = buildRemovedTasksHashtable ( iw );

			Hashtable taskHashtable = new Hashtable ();

			foreach ( PartialTaskData ptd in taskList )
			{
				if ( screenRemovedServerIDs == true )
				{
					if ( removedTasksHashtable.ContainsKey ( ptd.ServerID ) == false )
					{
						taskHashtable [ptd.ServerID] = ptd;
					}
				}
				else
				{
					taskHashtable [ptd.ServerID] = ptd;
				}
			}

			return taskHashtable;
		}

		/// <summary>
		/// Runs removal, then creation, then update. Each stage gets a hash rebuilt from
		/// mNativeTasks, so entries dropped by removeMutations are gone. Any stage that returns
		/// false stops the post.
		/// </summary>
		private bool internalPost ( IWorkspace iw, SymeRix.Project project )
		{
			// Get the tasks
			if ( mNativeTasks == null )
			{
				if ( Get () == false )
				{
					return false;
				}
			}
			
			// Remove tasks from the server
			Hashtable taskHash = buildActiveServerTasksHashtable ( iw, mNativeTasks, false );

			List<Task> tasks = iw.Project.Tasks;

			if ( removeTasks ( iw, taskHash, tasks ) == false )
			{
				return false;
			}

			// Rebuild to account for removed tasks
			taskHash = buildActiveServerTasksHashtable ( iw, mNativeTasks, true );

			// Add tasks to the server
			if ( createTasks ( iw, taskHash, tasks ) == false )
			{
				return false;
			}

			// Rebuild to account for created tasks
			taskHash = buildActiveServerTasksHashtable ( iw, mNativeTasks, true );

			// Update the tasks on the server
			if ( updateTasks ( iw, taskHash, tasks ) == false )
			{
				return false;
			}

			return true;
		}

		private double toMyPercentComplete ( string percentComplete )
		{
			if ( percentComplete == null || percentComplete.Length == 0 )
			{
				return 0.0;
			}
			else
			{
				return System.Convert.ToDouble ( percentComplete );
			}
		}

		private string fromMyOrdinal ( int ordinal )
		{
			return ordinal.ToString ();
		}

		private string fromMyPercentComplete ( double percentComplete )
		{
			return percentComplete.ToString ();
		}

		private ISODateTime toMyDateStart ( string dateStart )
		{
			return null;
		}

		private string fromMyDateStart ( ISODateTime dateStart )
		{
			return "";
		}

		private ISODateTime toMyDateFinish ( string dateFinish )
		{
			return null;
		}

		private string fromMyDateFinish ( ISODateTime dateFinish )
		{
			return "";
		}

		/// <summary>
		/// Works like getFirstAssignedServerID, but also gives "" when the first resource's server
		/// ID is null or empty.
		/// </summary>
		private string fromMyAssignedTo ( Task task )
		{
			List<SymeRix.Resource> resources = task.AssignedResources;
			if ( resources == null || resources.Count == 0 )
			{
				return "";
			}

			SymeRix.Resource resource = resources [0];
			if ( resource.ServerID != null && resource.ServerID.Length > 0 )
			{
				return resource.ServerID;
			}
			else
			{
				return "";
			}
		}

		/// <summary>
		/// Maps a completed flag to 100 and an open one to 0.
		/// </summary>
		private double toMyPercentComplete ( bool itemCompleted )
		{
			double percentComplete = 0.0;

			if ( itemCompleted == true )
			{
				percentComplete = 100.0;
			}

			return percentComplete;
		}
	}
}
