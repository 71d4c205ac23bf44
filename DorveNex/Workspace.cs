/*
 * Holds one workspace: its identity, its server, desktop and report links, its user settings, and
 * five owned models (channel, project, library, forum, hyperlinks), plus an undo history for the
 * project. Every constructor wires the same forwarding delegates into each model's transaction and
 * item events and re-raises those events from the workspace, so callers subscribe here instead of
 * to each model. Project commits are also added to or removed from the history. Settings are
 * flattened into one Record keyed by the private string constants. ToZip writes that record and
 * each model as separately named archive entries, FromZip reads them back, and FromURI opens such
 * an archive from a file URI. The cost and estimate flags are pushed into the project whenever
 * they are set or loaded, and FireBeforeSynchronize and FireAfterSynchronize bracket a sync with
 * the flag that retags project commits.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Text;
using C1.C1Zip;
using MelmeVex;
using CymeRo;
using MeldaNo;
using ElteNo;
using TDINETMemberModel;
using SymeRix;
using DrataVia;
using SolvoMex;
using ValtaTix;
using IxlaRen;
using GaldaBex;

namespace DorveNex
{
/// <summary>
/// The five model fields are created by field initializers, so they exist before any constructor
/// body runs and are never reassigned in this class; events, history and pushed settings all hang
/// off those same instances.
/// </summary>
public class Workspace : IWorkspace
{
	#region Public Constants

	/// <summary>
	/// Schema identifier that ToRecordSet stamps on the record set it builds; it returns the public
	/// constant declared below.
	/// </summary>
	public static string SchemaID
	{ get { return cSchemaID; } }

	/// <summary>
	/// Name of the archive entry that ToZip writes and FromZip reads for the workspace record; each
	/// model type's own Name plays the same part for its entry.
	/// </summary>
	public static string Name
	{ get { return cName; } }

	public IxlaRen.ModelTypes ModelType
	{ get { return IxlaRen.ModelTypes.Workspace; } }
	public int MajorVersion
	{ get { return 1; } }
	public int MinorVersion
	{ get { return 0; } }

	#endregion Public Constants


	#region Constants

	/// <summary>
	/// Fallback list view name that FromRecord and the ServerListViewName setter use when the value
	/// is null or empty.
	/// </summary>
	private const string cAllItems = "AllItems";

	private const string cName = "Workspace";

	/// <summary>
	/// Record keys: each constant is the data name that ToRecord writes and FromRecord reads, so
	/// changing a value means workspaces saved earlier no longer supply that setting under the new
	/// name.
	/// </summary>
	private const string cSourceType = "SourceType";
	private const string cServerType = "ServerType";
	private const string cServerID = "ServerID";
	private const string cServerScopeID = "ServerScopeID";
	private const string cServerURL = "ServerURL";
	private const string cDesktopType = "DesktopType";
	private const string cDesktopID = "DesktopID";
	private const string cDesktopScopeID = "DesktopScopeID";
	private const string cDesktopURL = "DesktopURL";

	private const string cReportType = "ReportType";
	private const string cReportID = "ReportID";
	private const string cReportItemID = "ReportItemID";
	private const string cReportURL = "ReportURL";

	private const string cDisplayName = "DisplayName";
	private const string cDescription = "Description";

	private const string cCreatedOn = "CreatedOn";
	private const string cCreatedBy = "CreatedBy";
	private const string cModifiedOn = "ModifiedOn";
	private const string cModifiedBy = "ModifiedBy";
	private const string cPublishedOn = "PublishedOn";
	private const string cPublishedBy = "PublishedBy";
	private const string cSubscribedOn = "SubscribedOn";
	private const string cSubscribedBy = "SubscribedBy";
	private const string cSynchronizedOn = "SynchronizedOn";
	private const string cSynchronizedBy = "SynchronizedBy";

	private const string cIncludeTaskCosts = "IncludeTaskCosts";
	private const string cIncludeResourceCosts = "IncludeResourceCosts";
	private const string cIncludeAssignmentCosts = "IncludeAssignmentCosts";

	private const string cEstimatedDurationMinusActualDuration = "EstimatedDurationMinusActualDuration";
	private const string cEstimatedWorkMinusActualWork = "EstimatedWorkMinusActualWork";
	private const string cSmartMilestones = "SmartMilestones";

	private const string cUpdateMSPPercentComplete = "UpdateMSPPercentComplete";
	private const string cUpdateMSPEstimates = "UpdateMSPEstimates";
	private const string cUpdateMSPActuals = "UpdateMSPActuals";

	private const string cAddMembersAsResources = "AddMembersAsResources";
	private const string cUpdateMemberAndResourceDisplayNames = "UpdateMemberAndResourceDisplayNames";
	private const string cModifyResourceGroup = "ModifyResourceGroup";
	private const string cModifyResourceHyperlink = "ModifyResourceHyperlink";
	private const string cModifyResourceLastCommaFirst = "ModifyResourceLastCommaFirst";
	private const string cModifyResourceEmail = "ModifyResourceEmail";
	private const string cEnableIntelliGanttSharing = "EnableIntelliGanttSharing";

	private const string cAddNewTasks = "AddNewTasks";
	private const string cEnforceMemberAssignments = "EnforceMemberAssignments";

	private const string cServerInMyTimezone = "ServerInMyTimeZone";

	private const string cServerAutoTimezone = "ServerAutoTimezone";
	private const string cServerTimezone = "ServerTimeZone";
	private const string cServerTaskFilter = "ServerTaskFilter";

	private const string cManagerFieldSwitches = "ManagerFieldSwitches";
	private const string cMemberFieldSwitches = "MemberFieldSwitches";
	private const string cGuestFieldSwitches = "GuestFieldSwitches";

	/// <summary>
	/// Serves both as a record key and as the default baseline name that FromRecord falls back to
	/// when the stored value is null or empty.
	/// </summary>
	private const string cMSPBaseline = "Baseline";

	private const string cTodoListDateTimeFormatting = "TodoListDateTimeFormatting";
	private const string cTodoItemDateTimeFormatting = "TodoItemDateTimeFormatting";

	private const string cServerTimeBoxActive = "ServerTimeBoxActive";
	private const string cServerTimeBoxAfter = "ServerTimeBoxAfter";
	private const string cServerTimeBoxBefore = "ServerTimeBoxBefore";

	private const string cServerListViewName = "ServerListViewName";

	private const string cDesktopResourceFilterStartsWith = "DesktopResourceFilterStartsWith";
	private const string cDesktopResourceFilterEndsWith = "DesktopResourceFilterEndsWith";
	private const string cDesktopResourceFilterContains = "DesktopResourceFilterContains";

	/// <summary>
	/// Public const, so other code can name the schema without an instance; the SchemaID property
	/// returns the same value.
	/// </summary>
	public const string cSchemaID = "http://www.brinetix.com/schemas/Workspace.xsd";

	#endregion Constants


	#region Version 1.3 Fields

	/// <summary>
	/// A fresh GUID string for each instance. The string-ID, Invitation and copy constructors
	/// overwrite it, and so do FromRecord and GenerateNewModelIDs.
	/// </summary>
	private string mID = System.Guid.NewGuid().ToString();
	/// <summary>
	/// Assigned again by initializeUserConfiguration through the UserID setter, which also hands
	/// the value to every model.
	/// </summary>
	private string mUserID = GaldaBex.ApplicationConfiguration.UserEmailValue;
	private IxlaRen.SourceTypes mSourceType = IxlaRen.SourceTypes.None;
	private IxlaRen.ServerTypes mServerType;
	private string mServerID = "";
	private string mServerScopeID = "";
	private string mServerURL = "";
	private DesktopTypes mDesktopType;
	private string mDesktopID = "";
	private string mDesktopScopeID = "";
	private string mDesktopURL = "";
	private ReportTypes mReportType;
	private string mReportID = "";
	private string mReportItemID = "";
	private string mReportURL = "";

	/// <summary>
	/// Starts from the configured new-workspace name. FromRecord and FromInvitation assign this
	/// field directly, which bypasses the DisplayName setter, so the project is not told of those
	/// changes.
	/// </summary>
	private string mDisplayName = GaldaBex.DomainConfiguration.NewWorkspace;
	private string mNotes = "";

	private MelmeVex.ISODateTime mCreatedOn;
	private string mCreatedBy = "";
	private MelmeVex.ISODateTime mModifiedOn;
	private string mModifiedBy = "";
	/// <summary>
	/// The published, subscribed and synchronized stamps start null and have no setters here. Only
	/// FromRecord fills them, and IsPublic, IsPublished and IsSubscribed test them for null.
	/// </summary>
	private string mPublishedBy;
	private MelmeVex.ISODateTime mPublishedOn;
	private string mSubscribedBy;
	private MelmeVex.ISODateTime mSubscribedOn;
	private string mSynchronizedBy;
	private MelmeVex.ISODateTime mSynchronizedOn;

	/// <summary>
	/// The timezone settings are only stored and persisted; nothing in this class interprets them.
	/// </summary>
	private bool mServerInMyTimezone = true;
	private bool mServerAutoTimezone = true;
	private int mServerTimezone;
	/// <summary>
	/// The six cost and estimate flags are mirrored into the project by their property setters, by
	/// initialize and by FromRecordSet, because the project works from its own copies.
	/// </summary>
	private bool mIncludeTaskCosts = WorkspaceConfiguration.IncludeTaskCostsDefault;
	private bool mIncludeResourceCosts = WorkspaceConfiguration.IncludeResourceCostsDefault;
	private bool mIncludeAssignmentCosts = WorkspaceConfiguration.IncludeAssignmentCostsDefault;

	private bool mEstimatedDurationMinusActualDuration = WorkspaceConfiguration.EstimatedDurationMinusActualDurationDefault;
	private bool mEstimatedWorkMinusActualWork = WorkspaceConfiguration.EstimatedWorkMinusActualWorkDefault;
	private bool mSmartMilestones = WorkspaceConfiguration.SmartMilestonesDefault;

	/// <summary>
	/// These flags and the member and resource flags below are persisted by ToRecord and
	/// FromRecord, but the workspace passes them to no model.
	/// </summary>
	private bool mUpdateMSPPercentComplete = WorkspaceConfiguration.UpdateMSPPercentCompleteDefault;
	private bool mUpdateMSPEstimates = WorkspaceConfiguration.UpdateMSPEstimatesDefault;
	private bool mUpdateMSPActuals = WorkspaceConfiguration.UpdateMSPActualsDefault;

	private bool mAddMembersAsResources = WorkspaceConfiguration.AddMembersAsResourcesDefault;
	private bool mUpdateMemberAndResourceDisplayNames = WorkspaceConfiguration.UpdateMemberAndResourceDisplayNamesDefault;
	private bool mModifyResourceGroup = WorkspaceConfiguration.ModifyResourceGroupDefault;
	private bool mModifyResourceHyperlink = WorkspaceConfiguration.ModifyResourceHyperlinkDefault;
	private bool mModifyResourceLastCommaFirst = WorkspaceConfiguration.ModifyResourceLastCommaFirstDefault;
	private bool mModifyResourceEmail = WorkspaceConfiguration.ModifyResourceEmailDefault;
	private bool mEnableIntelliGanttSharing;

	private bool mAddNewTasks = WorkspaceConfiguration.AddNewTasksDefault;
	private bool mEnforceMemberAssignments = WorkspaceConfiguration.EnforceMemberAssignmentsDefault;

	/// <summary>
	/// Parsed by name from the configured active filter when the instance is created. Enum.Parse
	/// throws on a null, empty or unknown name, and such a throw makes every constructor throw.
	/// </summary>
	private GaldaBex.ProjectConfiguration.TaskFilters mTaskFilter =
		( GaldaBex.ProjectConfiguration.TaskFilters ) Enum.Parse( typeof( GaldaBex.ProjectConfiguration.TaskFilters ),
		WorkspaceConfiguration.ActiveTaskFilter );
	/// <summary>
	/// Persisted by name rather than as an int, so a saved value survives renumbering of
	/// TaskFilters but not renaming of its members.
	/// </summary>
	private GaldaBex.ProjectConfiguration.TaskFilters mServerTaskFilter =
		WorkspaceConfiguration.ServerTaskFilterDefault;
	/// <summary>
	/// Starts as Unknown and is not written by ToRecord, so it lasts only for the life of the
	/// instance.
	/// </summary>
	private GaldaBex.ProjectConfiguration.TaskFilters mDesktopTaskFilter =
		GaldaBex.ProjectConfiguration.TaskFilters.Unknown;

	private List<string> mResourceFilterIDs = new List<string>();
	/// <summary>
	/// The server and desktop resource-filter ID lists are held in memory only; ToRecord does not
	/// write them.
	/// </summary>
	private List<string> mServerResourceFilterIDs = new List<string>();
	private List<string> mDesktopResourceFilterIDs = new List<string>();

	/// <summary>
	/// Seeded from configuration. FromRecord replaces each list only when its stored string is
	/// non-empty, and ToRecord writes them through listToString.
	/// </summary>
	private List<string> mDesktopResourceFilterStartsWith = WorkspaceConfiguration.DesktopResourceFilterStartsWith;
	private List<string> mDesktopResourceFilterEndsWith = WorkspaceConfiguration.DesktopResourceFilterEndsWith;
	private List<string> mDesktopResourceFilterContains = WorkspaceConfiguration.DesktopResourceFilterContains;

	/// <summary>
	/// The time-box settings are persisted as they stand; this class never compares dates against
	/// them.
	/// </summary>
	bool mServerTimeBoxActive;
	private MelmeVex.ISODateTime mServerTimeBoxAfter = new MelmeVex.ISODateTime( false );
	private MelmeVex.ISODateTime mServerTimeBoxBefore = new MelmeVex.ISODateTime( false );

	/// <summary>
	/// Lower-case start value, while the fallback used by FromRecord and the setter is cAllItems,
	/// so a workspace that was never loaded or set reports this spelling.
	/// </summary>
	private string mServerListViewName = "allitems";
	/// <summary>
	/// Assigned again in initialize, which prefers the configured member switches when they are
	/// set.
	/// </summary>
	private string mManagerFieldSwitches = FieldSwitch.ManagerFieldSwitches;
	private string mMemberFieldSwitches = FieldSwitch.MemberFieldSwitches;
	private string mGuestFieldSwitches = FieldSwitch.GuestFieldSwitches;
	private string mCurrentMSPBaseline = "Baseline";

	private GaldaBex.BasecampConfiguration.DateTimeFormatting mTodoListDateTimeFormatting =
		GaldaBex.BasecampConfiguration.TodoListDateFormattingDefault;
	private GaldaBex.BasecampConfiguration.DateTimeFormatting mTodoItemDateTimeFormatting =
		GaldaBex.BasecampConfiguration.TodoItemDateFormattingDefault;

	/// <summary>
	/// mIsRecovering, mIsRead and m_refreshWhenOnUIThread are plain flags that only their
	/// properties read and write.
	/// </summary>
	private	bool mIsRecovering;
	private bool mIsRead = true;
	/// <summary>
	/// Set by FireBeforeSynchronize and the IsSynchronizing setter; OnTransactionCommitted reads it
	/// to retag project commits.
	/// </summary>
	private bool mIsSynchronizing;
	private bool m_wasLastSyncSuccessful;
	private bool m_refreshWhenOnUIThread;

	// Models (friends)
	private Channel mChannel = new Channel();
	private Library mLibrary = new Library();
	private Forum mForum = new Forum();
	private Hyperlinks mHyperlinks = new Hyperlinks();
	private Project mProject = new Project();

	// Histories (friends)
	private History mProjectHistory;

	#endregion





	#region Event Handling

	/// <summary>
	/// Forwarding delegates built by initializeEventHandlers. They must exist before initialize
	/// attaches them, because adding a null delegate subscribes nothing.
	/// </summary>
	[NonSerialized()]
	IxlaRen.TransactionHandler1 mOnTransactionOpened;
	[NonSerialized()]
	IxlaRen.TransactionHandler1 mOnTransactionAborted;
	[NonSerialized()]
	IxlaRen.TransactionHandler2 mOnTransactionCommitted;
    [NonSerialized()]
    IxlaRen.AddItemHandler mOnAddItem;
    [NonSerialized()]
    IxlaRen.RemoveItemHandler mOnRemoveItem;

	/// <summary>
	/// Raised whenever any of the five models raises the matching event, with the model or sender
	/// passed through, so one subscription covers all of them.
	/// </summary>
	public event IxlaRen.TransactionHandler1 TransactionOpened;
	public event IxlaRen.TransactionHandler1 TransactionAborted;
	public event IxlaRen.TransactionHandler2 TransactionCommitted;
    public event IxlaRen.AddItemHandler AddItem;
    public event IxlaRen.RemoveItemHandler RemoveItem;
	/// <summary>
	/// These lifecycle events are raised only by the matching Fire methods, which pass the caller's
	/// sender and this workspace.
	/// </summary>
	public event WorkspaceHandler BeforeOpen;
	public event WorkspaceHandler AfterOpen;
	public event WorkspaceHandler BeforeSave;
	public event WorkspaceHandler AfterSave;
	public event WorkspaceHandler BeforeRemove;
	public event WorkspaceHandler AfterRemove;
	public event WorkspaceHandler BeforeClose;
	public event WorkspaceHandler AfterClose;

	public event WorkspaceHandler BeforePrivatize;
	public event WorkspaceHandler AfterPrivatize;
	public event WorkspaceHandler BeforeImport;
	public event WorkspaceHandler AfterImport;
	public event WorkspaceHandler BeforeExport;
	public event WorkspaceHandler AfterExport;
	public event WorkspaceHandler BeforePublish;
	public event WorkspaceHandler AfterPublish;
	public event WorkspaceHandler BeforeSubscribe;
	public event WorkspaceHandler AfterSubscribe;
	public event WorkspaceHandler BeforeSynchronize;
	public event WorkspaceHandler AfterSynchronize;

	#endregion Event Handling



	#region Constructors

	/// <summary>
	/// Every constructor keeps the order handlers, then user, then initialize. The delegates must
	/// exist before initialize attaches them, and UserID must be set before initialize stamps
	/// CreatedBy and ModifiedBy with it.
	/// </summary>
	public Workspace()
	{
		initializeEventHandlers();

		initializeUserConfiguration();
		initialize();
	}

	/// <summary>
	/// Keeps the given ID in place of the generated GUID; the models are not touched.
	/// </summary>
	public Workspace(string id)
	{
		mID = id;

		initializeEventHandlers();

		initializeUserConfiguration();
		initialize();
	}

	/// <summary>
	/// FromInvitation runs last, so setup cannot overwrite its server links and model IDs; it also
	/// sets mID again from the same invitation.
	/// </summary>
	public Workspace(Invitation invitation)
	{
		mID = invitation.WorkspaceID;

		initializeEventHandlers();

		initializeUserConfiguration();
		initialize();
		FromInvitation(invitation);
	}

	/// <summary>
	/// The result of FromURI is discarded. If the URI is not an existing file URI, the instance
	/// stays as setup left it, and a failed archive read can leave it partly loaded.
	/// </summary>
	public Workspace(Uri trackerURI)
	{
		initializeEventHandlers();

		initializeUserConfiguration();
		initialize();
		FromURI(trackerURI);
	}

	/// <summary>
	/// Copies another workspace by round-tripping its record and each model's record set. This
	/// happens before handler setup and initialize, so the values that initialize assigns, such as
	/// the creation and modification stamps and the field switches, come from setup and not from
	/// the source. initialize also pushes the copied cost flags into the project again, after
	/// Project.FromRecordSet has run.
	/// </summary>
	public Workspace(IWorkspace iw)
	{
		FromRecordSet(iw.ToRecordSet());
		Channel.FromRecordSet(iw.Channel.ToRecordSet());
		Project.FromRecordSet(iw.Project.ToRecordSet());
		Forum.FromRecordSet(iw.Forum.ToRecordSet());
		Library.FromRecordSet(iw.Library.ToRecordSet());
		Hyperlinks.FromRecordSet(iw.Hyperlinks.ToRecordSet());

		initializeEventHandlers();

		initializeUserConfiguration();
		initialize();
	}

	#endregion Constructors


	/// <summary>
	/// Detaches from the models and drops the history. Afterwards Clear and ClearHistory would
	/// throw because the history is null, so the instance is not meant for further use.
	/// </summary>
	public void Dispose()
	{
		// Event Handling
		detachModelEvents();

		// Nulled only after detaching, because the detach calls need these same handlers.
		mOnTransactionOpened = null;
		mOnTransactionAborted = null;
		mOnTransactionCommitted = null;
        mOnAddItem = null;
        mOnRemoveItem = null;

		// History (friends)
		if ( mProjectHistory != null )
		{
			mProjectHistory.Dispose();
			mProjectHistory = null;
		}
	}

	#region Implementation

	#region Private

	/// <summary>
	/// Runs before initialize in every constructor; attachModelEvents subscribes whatever these
	/// fields hold when it runs.
	/// </summary>
	private void initializeEventHandlers()
	{
		mOnTransactionOpened = new IxlaRen.TransactionHandler1( OnTransactionOpened );
		mOnTransactionAborted = new IxlaRen.TransactionHandler1( OnTransactionAborted );
		mOnTransactionCommitted = new IxlaRen.TransactionHandler2( OnTransactionCommitted );
        mOnAddItem = new IxlaRen.AddItemHandler( OnAddItem );
        mOnRemoveItem = new IxlaRen.RemoveItemHandler( OnRemoveItem );
	}

	/// <summary>
	/// Goes through the UserID setter rather than the field, so each model also receives the
	/// configured user.
	/// </summary>
	private void initializeUserConfiguration()
	{
		UserID = GaldaBex.ApplicationConfiguration.UserEmailValue;
	}

	private void initialize()
	{
		// One ISODateTime serves both stamps, so a new workspace starts with CreatedOn equal to
		// ModifiedOn.
		ISODateTime now = new ISODateTime();
		mCreatedOn = now;
		mCreatedBy = UserID;
		mModifiedOn = now;
		mModifiedBy = UserID;

		mManagerFieldSwitches = FieldSwitch.ManagerFieldSwitches;
		// Member switches come from configuration when set, and a null or empty value falls back
		// to the built-in default; manager and guest switches always take the built-in defaults.
		mMemberFieldSwitches = WorkspaceConfiguration.MemberFieldSwitches;
		if ( mMemberFieldSwitches == null || mMemberFieldSwitches.Length == 0 )
		{
			mMemberFieldSwitches = FieldSwitch.MemberFieldSwitches;
		}
		mGuestFieldSwitches = FieldSwitch.GuestFieldSwitches;

		// The project keeps its own copies of the cost and estimate settings; these setters hand it
		// this workspace's, as a read does, so it computes with them from the start.
		IncludeTaskCosts       = mIncludeTaskCosts;
		IncludeResourceCosts   = mIncludeResourceCosts;
		IncludeAssignmentCosts = mIncludeAssignmentCosts;
		EstimatedDurationMinusActualDuration = mEstimatedDurationMinusActualDuration;
		EstimatedWorkMinusActualWork = mEstimatedWorkMinusActualWork;
		SmartMilestones = mSmartMilestones;

		// createHistories must run before any project transaction commits, because
		// OnTransactionCommitted adds to and removes from the history without a null check.
		attachModelEvents();
		createHistories();
		openHistories();
	}
		
	private void createHistories()
	{
		mProjectHistory = new History();
	}

	/// <summary>
	/// A null model is skipped; each of the five events gets its matching forwarding delegate.
	/// </summary>
	private void attachModelEvents( IModel iModel )
	{
		if ( iModel != null )
		{
			iModel.TransactionOpened	+= mOnTransactionOpened;
			iModel.TransactionAborted	+= mOnTransactionAborted;
			iModel.TransactionCommitted += mOnTransactionCommitted;
			iModel.AddItem				+= mOnAddItem;
			iModel.RemoveItem			+= mOnRemoveItem;
		}
	}

	private void detachModelEvents( IModel iModel )
	{
		if ( iModel != null )
		{
			iModel.TransactionOpened	-= mOnTransactionOpened;
			iModel.TransactionAborted	-= mOnTransactionAborted;
			iModel.TransactionCommitted -= mOnTransactionCommitted;
			iModel.AddItem				-= mOnAddItem;
			iModel.RemoveItem			-= mOnRemoveItem;
		}
	}

	/// <summary>
	/// Covers the same five models, in the same order, as detachModelEvents below.
	/// </summary>
	private void attachModelEvents()
	{
		attachModelEvents( Channel );
		attachModelEvents( Project );
		attachModelEvents( Library );
		attachModelEvents( Forum );
		attachModelEvents( Hyperlinks );
	}

	private void detachModelEvents()
	{
		detachModelEvents( Channel );
		detachModelEvents( Project );
		detachModelEvents( Library );
		detachModelEvents( Forum );
		detachModelEvents( Hyperlinks );
	}

	#endregion Private




	#region Protected



	#endregion Protected




	#region Workspace Members

	/// <summary>
	/// Returns a new GUID string on each call without changing this workspace's ID.
	/// </summary>
	public string CreateID()
	{
		return Guid.NewGuid().ToString();
	}

	private void openHistories()
	{
	}

	private void saveHistories()
	{
	}

	public bool SaveAs( string location )
	{
		return false;
	}

	/// <summary>
	/// Each Fire method raises its event synchronously, with the caller's sender and this
	/// workspace, and does nothing when no one is subscribed.
	/// </summary>
	public void FireBeforeOpen( object sender )
	{
		if ( BeforeOpen != null ) BeforeOpen( sender, this );
	}
	public void FireAfterOpen( object sender )
	{
		if ( AfterOpen != null ) AfterOpen( sender, this );
	}
	public void FireBeforeSave( object sender )
	{
		if ( BeforeSave != null ) BeforeSave( sender, this );
	}
	public void FireAfterSave( object sender )
	{
		if ( AfterSave != null ) AfterSave( sender, this );
	}
	public void FireBeforePrivatize( object sender )
	{
		if ( BeforePrivatize != null ) BeforePrivatize( sender, this );
	}
	public void FireAfterPrivatize( object sender )
	{
		if ( AfterPrivatize != null ) AfterPrivatize( sender, this );
	}
	public void FireBeforeImport( object sender )
	{
		if ( BeforeImport != null ) BeforeImport( sender, this );
	}
	public void FireAfterImport( object sender )
	{
		if ( AfterImport != null ) AfterImport( sender, this );
	}
	public void FireBeforeExport( object sender )
	{
		if ( BeforeExport != null ) BeforeExport( sender, this );
	}
	public void FireAfterExport( object sender )
	{
		if ( AfterExport != null ) AfterExport( sender, this );
	}
	public void FireBeforePublish( object sender )
	{
		if ( BeforePublish != null ) BeforePublish( sender, this );
	}
	public void FireAfterPublish( object sender )
	{
		if ( AfterPublish != null ) AfterPublish( sender, this );
	}
	public void FireBeforeSubscribe( object sender )
	{
		if ( BeforeSubscribe != null ) BeforeSubscribe( sender, this );
	}
	public void FireAfterSubscribe( object sender )
	{
		if ( AfterSubscribe != null ) AfterSubscribe( sender, this );
	}
	/// <summary>
	/// The flag is raised before the handlers run, so any project commit made by a handler or
	/// during the sync that follows is tagged Synchronize. Only the workspace flag changes here;
	/// the models' flags, which the IsSynchronizing setter also sets, are left alone.
	/// </summary>
	public void FireBeforeSynchronize( object sender )
	{
		mIsSynchronizing = true;
		if ( BeforeSynchronize != null ) BeforeSynchronize( sender, this );
	}
	/// <summary>
	/// Cleared only after the handlers return, so commits made by AfterSynchronize handlers are
	/// still tagged Synchronize.
	/// </summary>
	public void FireAfterSynchronize( object sender )
	{
		if ( AfterSynchronize != null ) AfterSynchronize( sender, this );
		mIsSynchronizing = false;
	}
	public void FireBeforeClose( object sender )
	{
		if ( BeforeClose != null ) BeforeClose( sender, this );
	}
	public void FireAfterClose( object sender )
	{
		if ( AfterClose != null ) AfterClose( sender, this );
	}
	public void FireBeforeRemove( object sender )
	{
		if ( BeforeRemove != null ) BeforeRemove( sender, this );
	}
	public void FireAfterRemove( object sender )
	{
		if ( AfterRemove != null ) AfterRemove( sender, this );
	}

	/// <summary>
	/// Raises the two events with this workspace as sender and changes nothing itself; any work is
	/// done by subscribers.
	/// </summary>
	public void Privatize()
	{
		FireBeforePrivatize( this );
		FireAfterPrivatize( this );
	}


	/// <summary>
	/// Replaces the workspace ID and each model's own ID with new GUIDs.
	/// </summary>
	public void GenerateNewModelIDs()
	{
		mID = System.Guid.NewGuid().ToString();

		mChannel.GenerateNewModelID();
		mForum.GenerateNewModelID();
		mHyperlinks.GenerateNewModelID();
		mLibrary.GenerateNewModelID();
		mProject.GenerateNewModelID();
	}

	/// <summary>
	/// Empties all five models and the undo history, whereas ClearModels empties the models only.
	/// </summary>
	public void Clear()
	{
		mChannel.Clear();
		mForum.Clear();
		mHyperlinks.Clear();
		mLibrary.Clear();
		mProject.Clear();

		mProjectHistory.Clear();
	}

	public void ClearHistory()
	{
		mProjectHistory.Clear();		
	}

	public bool Has( string id )
	{
		return false;
	}

	public bool Contains( IBase iBase )
	{
		return false;
	}

	public IBase Find( string id )
	{
		return null;
	}

	public IBase Find( Uri uri )
	{
		return null;
	}

	/// <summary>
	/// Adds only the channel and project contents of the other workspace, each inside its own
	/// transaction named Workspace.Add. The project commit reaches OnTransactionCommitted and is
	/// recorded in the history if the transaction holds any states. The result is true regardless.
	/// </summary>
	public bool Add( IWorkspace iw )
	{
		mChannel.OpenTransaction( "Workspace.Add" );
		mChannel.Add( iw.Channel );
		mChannel.CommitTransaction();

		mProject.OpenTransaction( "Workspace.Add" );
		mProject.Add( iw.Project );
		mProject.CommitTransaction();

		return true;
	}

	public bool Add( IBase ib )
	{
		return true;
	}

	public bool Remove( string id )
	{
		return true;
	}

	public bool ClearCollection( string id )
	{
		return true;
	}
        
    /// <summary>
    /// Created, removed and override ID tracking is cleared on the channel and project only;
    /// ClearShare calls all three of these methods after unlinking.
    /// </summary>
    public void ClearCreatedIDs()
	{
		mChannel.ClearCreatedIDs();
		mProject.ClearCreatedIDs();
	}

	public void ClearRemovedIDs()
	{
		mChannel.ClearRemovedIDs();
		mProject.ClearRemovedIDs();
	}

	public void ClearOverrideIDs()
	{
		mChannel.ClearOverrideIDs();
		mProject.ClearOverrideIDs();
    }

    /// <summary>
    /// Joins the entries with ';' after a leading one, so ["Jo", "Al"] gives ";Jo;Al;" and an empty
    /// list gives ";". The non-empty result for an empty list matters, because FromRecord replaces
    /// a list only when the stored string is non-empty.
    /// </summary>
    private string listToString( List<string> strings )
    {
        // The capacity assumes 16 characters per entry plus two; the builder grows if that is too
        // small.
        StringBuilder sb = new StringBuilder( strings.Count * 16 + 2);
        sb.Append(";");
        foreach ( string s in strings )
        {
            sb.Append(s + ";");
        }
        return sb.ToString();
    }
    /// <summary>
    /// Splits on ';' and drops empty pieces, so ";Jo;Al;" gives ["Jo", "Al"] and ";" gives an empty
    /// list. An entry that is empty or contains ';' does not come back as it went in.
    /// </summary>
    private List<string> listFromString( string s )
    {
        List<string> ss = new List<string>();
        foreach ( string t in s.Split(';' ))
		{
		    if ( t.Length > 0 ) ss.Add(t);
		}

		return ss;
	}

	#endregion Workspace Members



	#region IPersistable Members

	/// <summary>
	/// Builds one Record under the workspace ID with every persisted setting, each stamped with the
	/// same user and with one time taken at the start. IDs, display name and description pass
	/// through Escape, which FromRecord undoes with Unescape, while URLs and switch strings are
	/// written raw. Enums are stored as ints, so their numeric values must stay stable; the server
	/// task filter is the exception and is stored by name.
	/// </summary>
	public CymeRo.Record ToRecord()
	{
		ISODateTime modDateTime = new ISODateTime( true );

		Record presto = new Record( ID );

		presto.ModifyData( UserID, modDateTime, cSourceType, (int)mSourceType );
		presto.ModifyData( UserID, modDateTime, cServerType, (int)mServerType );
		presto.ModifyData( UserID, modDateTime, cServerID, IxlaRen.Utilities.Escape( mServerID ), true );
		presto.ModifyData( UserID, modDateTime, cServerScopeID, IxlaRen.Utilities.Escape( mServerScopeID ), true );
		presto.ModifyData( UserID, modDateTime, cServerURL, mServerURL, true );
		presto.ModifyData( UserID, modDateTime, cDesktopType, (int)mDesktopType );
		presto.ModifyData( UserID, modDateTime, cDesktopID, IxlaRen.Utilities.Escape( mDesktopID ), true );
		presto.ModifyData( UserID, modDateTime, cDesktopScopeID, IxlaRen.Utilities.Escape( mDesktopScopeID ), true );
		presto.ModifyData( UserID, modDateTime, cDesktopURL, mDesktopURL, true );

		presto.ModifyData( UserID, modDateTime, cReportType, (int)mReportType );
		presto.ModifyData( UserID, modDateTime, cReportID, IxlaRen.Utilities.Escape( mReportID ), true );
		presto.ModifyData( UserID, modDateTime, cReportURL, mReportURL, true );
		presto.ModifyData( UserID, modDateTime, cReportItemID, IxlaRen.Utilities.Escape( mReportItemID ), true );

		presto.ModifyData( UserID, modDateTime, cDisplayName, IxlaRen.Utilities.Escape( mDisplayName ), true );
		presto.ModifyData( UserID, modDateTime, cDescription, IxlaRen.Utilities.Escape( mNotes ), true );

		presto.ModifyData( UserID, modDateTime, cCreatedOn, mCreatedOn );
		presto.ModifyData( UserID, modDateTime, cCreatedBy, mCreatedBy, false );
		presto.ModifyData( UserID, modDateTime, cModifiedOn, mModifiedOn );
		presto.ModifyData( UserID, modDateTime, cModifiedBy, mModifiedBy, false );

		// The published, subscribed and synchronized values are written only when set, so a
		// never-published workspace has no such keys.
		if ( mPublishedOn != null )
			presto.ModifyData( UserID, modDateTime, cPublishedOn, mPublishedOn );
		if ( mPublishedBy != null )
			presto.ModifyData( UserID, modDateTime, cPublishedBy, mPublishedBy, false );

		if ( mSubscribedOn != null )
			presto.ModifyData( UserID, modDateTime, cSubscribedOn, mSubscribedOn );
		if ( mSubscribedBy != null )
			presto.ModifyData( UserID, modDateTime, cSubscribedBy, mSubscribedBy, false );

		if ( mSynchronizedOn != null )
			presto.ModifyData( UserID, modDateTime, cSynchronizedOn, mSynchronizedOn );
		if ( mSynchronizedBy != null )
			presto.ModifyData( UserID, modDateTime, cSynchronizedBy, mSynchronizedBy, false );

		presto.ModifyData( UserID, modDateTime, cServerInMyTimezone, mServerInMyTimezone );
		presto.ModifyData( UserID, modDateTime, cServerAutoTimezone, mServerAutoTimezone );
		presto.ModifyData( UserID, modDateTime, cServerTimezone, mServerTimezone );
		presto.ModifyData( UserID, modDateTime, cServerTaskFilter, mServerTaskFilter.ToString(), false );
		presto.ModifyData( UserID, modDateTime, cIncludeTaskCosts, mIncludeTaskCosts );
		presto.ModifyData( UserID, modDateTime, cEstimatedDurationMinusActualDuration, mEstimatedDurationMinusActualDuration );
		presto.ModifyData( UserID, modDateTime, cEstimatedWorkMinusActualWork, mEstimatedWorkMinusActualWork );
		presto.ModifyData( UserID, modDateTime, cSmartMilestones, mSmartMilestones );
		presto.ModifyData( UserID, modDateTime, cUpdateMSPPercentComplete, mUpdateMSPPercentComplete );
		presto.ModifyData( UserID, modDateTime, cUpdateMSPEstimates, mUpdateMSPEstimates );
		presto.ModifyData( UserID, modDateTime, cUpdateMSPActuals, mUpdateMSPActuals );
		presto.ModifyData( UserID, modDateTime, cIncludeResourceCosts, mIncludeResourceCosts );
		presto.ModifyData( UserID, modDateTime, cIncludeAssignmentCosts, mIncludeAssignmentCosts );

		presto.ModifyData( UserID, modDateTime, cAddMembersAsResources, mAddMembersAsResources );
		presto.ModifyData( UserID, modDateTime, cUpdateMemberAndResourceDisplayNames, mUpdateMemberAndResourceDisplayNames );
		presto.ModifyData( UserID, modDateTime, cModifyResourceGroup, mModifyResourceGroup );
		presto.ModifyData( UserID, modDateTime, cModifyResourceHyperlink, mModifyResourceHyperlink );
		presto.ModifyData( UserID, modDateTime, cModifyResourceLastCommaFirst, mModifyResourceLastCommaFirst );
		presto.ModifyData( UserID, modDateTime, cModifyResourceEmail, mModifyResourceEmail );
		presto.ModifyData( UserID, modDateTime, cEnableIntelliGanttSharing, mEnableIntelliGanttSharing );
		presto.ModifyData( UserID, modDateTime, cAddNewTasks, mAddNewTasks );
		presto.ModifyData( UserID, modDateTime, cEnforceMemberAssignments, mEnforceMemberAssignments );
		presto.ModifyData( UserID, modDateTime, cManagerFieldSwitches, mManagerFieldSwitches, true );
		presto.ModifyData( UserID, modDateTime, cMemberFieldSwitches, mMemberFieldSwitches, true );
		presto.ModifyData( UserID, modDateTime, cGuestFieldSwitches, mGuestFieldSwitches, true );
		presto.ModifyData( UserID, modDateTime, cMSPBaseline, mCurrentMSPBaseline, false );

		presto.ModifyData( UserID, modDateTime, cTodoListDateTimeFormatting, (int)mTodoListDateTimeFormatting );
		presto.ModifyData( UserID, modDateTime, cTodoItemDateTimeFormatting, (int)mTodoItemDateTimeFormatting );

		presto.ModifyData( UserID, modDateTime, cServerTimeBoxActive, mServerTimeBoxActive );
		presto.ModifyData( UserID, modDateTime, cServerTimeBoxAfter, mServerTimeBoxAfter );
		presto.ModifyData( UserID, modDateTime, cServerTimeBoxBefore, mServerTimeBoxBefore );

		presto.ModifyData( UserID, modDateTime, cServerListViewName, mServerListViewName, true );

		// Written through listToString, so an empty list is stored as ";" rather than as nothing.
		presto.ModifyData( UserID, modDateTime, cDesktopResourceFilterStartsWith, listToString( mDesktopResourceFilterStartsWith ), true );
		presto.ModifyData( UserID, modDateTime, cDesktopResourceFilterEndsWith,   listToString( mDesktopResourceFilterEndsWith   ), true );
		presto.ModifyData( UserID, modDateTime, cDesktopResourceFilterContains,   listToString( mDesktopResourceFilterContains   ), true );

		return presto;
	}

	/// <summary>
	/// Wraps ToRecord in a one-record set tagged with SchemaID and the workspace ID; FromRecordSet
	/// picks records out by that same ID.
	/// </summary>
	public RecordSet ToRecordSet()
	{
		RecordSet recordSet = new RecordSet( SchemaID, ID );

		Record record = ToRecord();
		recordSet.AddRecord( record );

		return recordSet;
	}

	/// <summary>
	/// Reads every key back into the fields directly, bypassing the property setters, so nothing
	/// reaches the project here; FromRecordSet pushes the flags afterwards. Apart from the
	/// baseline, list view and filter-list keys, values are taken just as the record returns them,
	/// with no fallback for a missing key.
	/// </summary>
	public void FromRecord( Record record )
	{
		// Adopts the record's ID, so a workspace loaded from another workspace's record takes on
		// its identity.
		this.mID = record.ID;

		mSourceType = (IxlaRen.SourceTypes)record.GetDataAsInt( cSourceType );
		mServerType = (IxlaRen.ServerTypes)record.GetDataAsInt( cServerType );
		string encodedServerID = record.GetData( cServerID );
		mServerID = IxlaRen.Utilities.Unescape( encodedServerID );
		string encodedServerScopeID = record.GetData( cServerScopeID );
		mServerScopeID = IxlaRen.Utilities.Unescape( encodedServerScopeID );
		mServerURL = record.GetData( cServerURL );
		mDesktopType = (DesktopTypes)record.GetDataAsInt( cDesktopType );
		string encodedDesktopID = record.GetData( cDesktopID );
		mDesktopID = IxlaRen.Utilities.Unescape( encodedDesktopID );
		string encodedDesktopScopeID = record.GetData( cDesktopScopeID );
		mDesktopScopeID = IxlaRen.Utilities.Unescape( encodedDesktopScopeID );
		mDesktopURL = record.GetData( cDesktopURL );

		mReportType = (ReportTypes)record.GetDataAsInt( cReportType );
		string encodedReportID = record.GetData( cReportID );
		mReportID = IxlaRen.Utilities.Unescape(encodedReportID);
		string encodedReportItemID = record.GetData( cReportItemID );
		mReportItemID = IxlaRen.Utilities.Unescape(encodedReportItemID);
		mReportURL = record.GetData( cReportURL );

		string encodedDisplayName = record.GetData( cDisplayName );
		mDisplayName = IxlaRen.Utilities.Unescape( encodedDisplayName );
		string encodedDescription = record.GetData( cDescription );
		mNotes = IxlaRen.Utilities.Unescape( encodedDescription );

		mCreatedOn = record.GetDataAsISODateTime( cCreatedOn );
		mCreatedBy = record.GetData( cCreatedBy );
		mModifiedOn = record.GetDataAsISODateTime( cModifiedOn );
		mModifiedBy = record.GetData( cModifiedBy );

		mPublishedOn  = record.GetDataAsISODateTime( cPublishedOn );
		mPublishedBy  = record.GetData( cPublishedBy );
		mSubscribedOn = record.GetDataAsISODateTime( cSubscribedOn );
		mSubscribedBy = record.GetData( cSubscribedBy );
		mSynchronizedOn = record.GetDataAsISODateTime( cSynchronizedOn );
		mSynchronizedBy = record.GetData( cSynchronizedBy );
 
		mServerInMyTimezone = record.GetDataAsBool( cServerInMyTimezone );
		mServerAutoTimezone = record.GetDataAsBool( cServerAutoTimezone );
		mServerTimezone = record.GetDataAsInt( cServerTimezone );
		// A missing or unknown filter name makes Enum.Parse throw. The exception is logged, the
		// filter keeps its previous value, and loading continues.
		try
		{
			string ServerTaskFilterString = record.GetData( cServerTaskFilter );
			mServerTaskFilter = ( GaldaBex.ProjectConfiguration.TaskFilters )
				Enum.Parse( typeof( GaldaBex.ProjectConfiguration.TaskFilters ),
				ServerTaskFilterString );
		}
		catch ( Exception exc )
		{
			Logger.LogException( exc );
		}
		mIncludeTaskCosts = record.GetDataAsBool( cIncludeTaskCosts );
		mIncludeResourceCosts = record.GetDataAsBool( cIncludeResourceCosts );
		mIncludeAssignmentCosts = record.GetDataAsBool( cIncludeAssignmentCosts );
		mEstimatedDurationMinusActualDuration = record.GetDataAsBool( cEstimatedDurationMinusActualDuration );
		mEstimatedWorkMinusActualWork = record.GetDataAsBool( cEstimatedWorkMinusActualWork );
		mSmartMilestones = record.GetDataAsBool( cSmartMilestones );
		mUpdateMSPPercentComplete = record.GetDataAsBool( cUpdateMSPPercentComplete );
		mUpdateMSPEstimates = record.GetDataAsBool( cUpdateMSPEstimates );
		mUpdateMSPActuals = record.GetDataAsBool( cUpdateMSPActuals );

		mAddMembersAsResources = record.GetDataAsBool( cAddMembersAsResources );
		mUpdateMemberAndResourceDisplayNames = record.GetDataAsBool( cUpdateMemberAndResourceDisplayNames );
		mModifyResourceGroup = record.GetDataAsBool( cModifyResourceGroup );
		mModifyResourceHyperlink = record.GetDataAsBool( cModifyResourceHyperlink );
		mModifyResourceLastCommaFirst = record.GetDataAsBool( cModifyResourceLastCommaFirst );
		mModifyResourceEmail = record.GetDataAsBool( cModifyResourceEmail );
		mEnableIntelliGanttSharing = record.GetDataAsBool( cEnableIntelliGanttSharing );
		mAddNewTasks = record.GetDataAsBool( cAddNewTasks );
		mEnforceMemberAssignments = record.GetDataAsBool( cEnforceMemberAssignments );
		mManagerFieldSwitches = record.GetData( cManagerFieldSwitches );
		mMemberFieldSwitches = record.GetData( cMemberFieldSwitches );
		mGuestFieldSwitches = record.GetData( cGuestFieldSwitches );

		mCurrentMSPBaseline = record.GetData( cMSPBaseline );
		if ( mCurrentMSPBaseline == null || mCurrentMSPBaseline.Length == 0 )
		{
			mCurrentMSPBaseline = cMSPBaseline;
		}

		mTodoListDateTimeFormatting = (GaldaBex.BasecampConfiguration.DateTimeFormatting)
			record.GetDataAsInt( cTodoListDateTimeFormatting );
		mTodoItemDateTimeFormatting = (GaldaBex.BasecampConfiguration.DateTimeFormatting)
			record.GetDataAsInt( cTodoItemDateTimeFormatting );

		mServerTimeBoxActive = record.GetDataAsBool( cServerTimeBoxActive );
		mServerTimeBoxAfter = record.GetDataAsISODateTime( cServerTimeBoxAfter );
		mServerTimeBoxBefore = record.GetDataAsISODateTime( cServerTimeBoxBefore );

		// As with the baseline, a null or empty view name falls back, here to "AllItems".
		mServerListViewName = record.GetData( cServerListViewName );
		if ( mServerListViewName == null || mServerListViewName.Length == 0 )
		{
			mServerListViewName = cAllItems;
		}

		// A stored ";" is non-empty and yields an empty list, so a saved empty filter stays empty;
		// only a missing or empty value keeps the configured default.
		string str = record.GetData( cDesktopResourceFilterStartsWith );
		if ( str != null && str.Length > 0 )
		{
			mDesktopResourceFilterStartsWith = listFromString( str );
		}
		str = record.GetData( cDesktopResourceFilterEndsWith );
		if ( str != null && str.Length > 0 )
		{
			mDesktopResourceFilterEndsWith = listFromString( str );
		}
		str = record.GetData( cDesktopResourceFilterContains );
		if ( str != null && str.Length > 0 )
		{
			mDesktopResourceFilterContains = listFromString( str );
		}
	}

	/// <summary>
	/// Applies each record whose ID matches the set's ID; with several matches the last one wins,
	/// and with none the fields stay unchanged. It then pushes the six cost and estimate flags into
	/// the project, because FromRecord set only the fields.
	/// </summary>
	public void FromRecordSet( RecordSet recordSet )
	{
		foreach ( Record record in recordSet.Records )
		{
			if ( record.ID == recordSet.ID )
			{
				FromRecord( record );
			}
		}

		if ( mProject != null )
		{
			mProject.IncludeTaskCosts       = mIncludeTaskCosts;
			mProject.IncludeResourceCosts   = mIncludeResourceCosts;
			mProject.IncludeAssignmentCosts = mIncludeAssignmentCosts;
			mProject.EstimatedDurationMinusActualDuration = mEstimatedDurationMinusActualDuration;
			mProject.EstimatedWorkMinusActualWork = mEstimatedWorkMinusActualWork;
			mProject.SmartMilestones = mSmartMilestones;
		}
	}

	public void FromModel( IModel im )
	{
	}

	#endregion IPersistable Members



	#region IModel Members

	/// <summary>
	/// Forwards to each of the five models; the workspace's own IsRead flag is not touched, here or
	/// in MarkAllRead.
	/// </summary>
	public void MarkAllUnread()
	{
		mChannel.MarkAllUnread();
		mForum.MarkAllUnread();
		mHyperlinks.MarkAllUnread();
		mLibrary.MarkAllUnread();
		mProject.MarkAllUnread();
	}

	public void MarkAllRead()
	{
		mChannel.MarkAllRead();
		mForum.MarkAllRead();
		mHyperlinks.MarkAllRead();
		mLibrary.MarkAllRead();
		mProject.MarkAllRead();
	}

	public void TimeStamp( ISODateTime timeStamp ) {}

	public void TimeStamp( ISODateTime timeStamp, string id ) {}

	public bool InitializeMerge()
	{
		return true;
	}

	/// <summary>
	/// Throws InvalidCastException when the argument is not an IWorkspace. Each model merges with
	/// its counterpart in the order channel, project, library, forum, hyperlinks, and the method
	/// returns true whatever those merges did.
	/// </summary>
	public bool Merge( IModel iModel )
	{
		Logger.EnteringMethod();

		IWorkspace iw = (IWorkspace)iModel;
		Channel.Merge( iw.Channel );
		Project.Merge( iw.Project );
		Library.Merge( iw.Library );
		Forum.Merge( iw.Forum );
		Hyperlinks.Merge( iw.Hyperlinks );

		Logger.ExitingMethod();

		return true;
	}

	public bool FinalizeMerge()
	{
		return true;
	}
            
    public bool ChangeID( string fromID, string toID ) { return true; }
    public bool ChangeIDs( IDMapping ids ) { return true; }

	/// <summary>
	/// The same integer is cast to both Member.ROLES and Resource.ROLES, so a number must mean the
	/// same role in both enums. The member's role is set directly and the resource's through
	/// ProjectController, and a user found in neither model still gets true.
	/// </summary>
	public bool ChangeUserRole( string userID, int userRole )
	{
		Member member = mChannel.FindMember( userID );
		if ( member != null )
		{
			member.Role = (Member.ROLES)userRole;
		}

		Resource resource = mProject.FindResource( userID );
		if ( resource != null )
		{
			ProjectController.ChangeRole( mProject, resource, (Resource.ROLES)userRole );
		}

		return true;
	}

	/// <summary>
	/// Applies the same double cast as ChangeUserRole to the current member and the current
	/// resource, each only when it exists.
	/// </summary>
	public bool ChangeCurrentUserRole( int userRole )
	{
		if ( mChannel.CurrentMember != null )
		{
			mChannel.CurrentMember.Role = (Member.ROLES)userRole;
		}

		if ( mProject.CurrentResource != null )
		{
			ProjectController.ChangeRole( mProject, mProject.CurrentResource, (Resource.ROLES)userRole );
		}

		return true;
	}

	/// <summary>
	/// True when any of the five models has an open transaction.
	/// </summary>
	public bool HasTransaction
	{
		  get
		  {
			  if  ( mChannel.HasTransaction ) return true;
			  if  ( mForum.HasTransaction ) return true;
			  if  ( mHyperlinks.HasTransaction ) return true;
			  if  ( mLibrary.HasTransaction ) return true;
			  if  ( mProject.HasTransaction ) return true;
			  return false;
		  }
	}

	/// <summary>
	/// Reports the first open transaction found in the order channel, forum, hyperlinks, library,
	/// project, or null when none is open; when two are open, the later model's name is not
	/// reported.
	/// </summary>
	public string TransactionName
	{
		get
		{
			if  ( mChannel.HasTransaction ) return mChannel.TransactionName;
			if  ( mForum.HasTransaction ) return mForum.TransactionName;
			if  ( mHyperlinks.HasTransaction ) return mHyperlinks.TransactionName;
			if  ( mLibrary.HasTransaction ) return mLibrary.TransactionName;
			if  ( mProject.HasTransaction ) return mProject.TransactionName;
			return null;
		}
	}

	public bool OpenTransaction( string transactionName )
	{
		return false;
	}
            
	public bool AbortTransaction()
	{
		return false;
	}

	public Transaction CommitTransaction()
	{
		return null;
	}

	public void CollectGarbage() {}

	public void FireAddItem( IBase item ) { }
	public void FireRemoveItem( string id ) { }

	public void ClearModels()
	{
		Channel.Clear();
		Project.Clear();
		Library.Clear();
		Forum.Clear();
		Hyperlinks.Clear();
	}

	/// <summary>
	/// Unlinks the workspace and every model from its server. The project changes, including the
	/// server ID and URL of every task, resource and link, are made inside one transaction, so they
	/// commit together and reach the history as one entry if the transaction holds any states. The
	/// ID tracking is cleared last, after the project commit.
	/// </summary>
	public void ClearShare()
	{
		mServerType = IxlaRen.ServerTypes.None;
		mServerID = "";
		mServerScopeID = "";
		mServerURL = "";

		mChannel.ServerType = IxlaRen.ServerTypes.None;
		mChannel.ServerID = "";
		mChannel.ServerScopeID = "";
		mChannel.ServerURL = "";

		mProject.OpenTransaction( "Workpsace.ClearShare" );
		mProject.ServerType = IxlaRen.ServerTypes.None;
		mProject.ServerID = "";
		mProject.ServerScopeID = "";
		mProject.ServerURL = "";
		foreach ( Task t in mProject.Tasks )
		{
			t.ServerID = "";
			t.ServerURL = "";
		}
		foreach ( Resource r in mProject.Resources )
		{
			r.ServerID = "";
			r.ServerURL = "";
		}
		foreach ( Link l in mProject.Links )
		{
			l.ServerID = "";
			l.ServerURL = "";
		}
		mProject.CommitTransaction();

		mLibrary.ServerType = IxlaRen.ServerTypes.None;
		mLibrary.ServerID = "";
		mLibrary.ServerScopeID = "";
		mLibrary.ServerURL = "";

		mForum.ServerType = IxlaRen.ServerTypes.None;
		mForum.ServerID = "";
		mForum.ServerScopeID = "";
		mForum.ServerURL = "";

		mHyperlinks.ServerType = IxlaRen.ServerTypes.None;
		mHyperlinks.ServerID = "";
		mHyperlinks.ServerScopeID = "";
		mHyperlinks.ServerURL = "";

		ClearCreatedIDs();
		ClearRemovedIDs();
		ClearOverrideIDs();
	}

	/// <summary>
	/// Resets the desktop links on the workspace and on all five models without opening a
	/// transaction.
	/// </summary>
	public void ClearDesktop()
	{
		mDesktopType = DesktopTypes.None;
		mDesktopID = "";
		mDesktopScopeID = "";
		mDesktopURL = "";

		mChannel.DesktopType = IxlaRen.DesktopTypes.None;
		mChannel.DesktopID = "";
		mChannel.DesktopScopeID = "";
		mChannel.DesktopURL = "";

		mProject.DesktopType = IxlaRen.DesktopTypes.None;
		mProject.DesktopID = "";
		mProject.DesktopScopeID = "";
		mProject.DesktopURL = "";

		mLibrary.DesktopType = IxlaRen.DesktopTypes.None;
		mLibrary.DesktopID = "";
		mLibrary.DesktopScopeID = "";
		mLibrary.DesktopURL = "";

		mForum.DesktopType = IxlaRen.DesktopTypes.None;
		mForum.DesktopID = "";
		mForum.DesktopScopeID = "";
		mForum.DesktopURL = "";

		mHyperlinks.DesktopType = IxlaRen.DesktopTypes.None;
		mHyperlinks.DesktopID = "";
		mHyperlinks.DesktopScopeID = "";
		mHyperlinks.DesktopURL = "";
	}

	/// <summary>
	/// The workspace also clears its ReportItemID, while the project is given only a reset type, ID
	/// and URL.
	/// </summary>
	public void ClearReport()
	{
		mReportType = ReportTypes.None;
		mReportID = "";
		mReportItemID = "";
		mReportURL = "";

		mProject.ReportType = IxlaRen.ReportTypes.None;
		mProject.ReportID = "";
		mProject.ReportURL = "";
	}

	public string GetNativeUrl( IBase ibase )
	{
		return null;
	}

	public string GetNativeUrlList( IBase ibase )
	{
		return null;
	}

	/// <summary>
	/// Recomputes through the project; the other models are not asked to compute.
	/// </summary>
	public void ComputeAll()
	{
		if  ( mProject != null )
		{
			mProject.ComputeAll();
		}
	}

	#endregion IModel Members


	#region Invitation

	public Invitation ToInvitation()
	{
		Invitation invitation = new Invitation( this );
		return invitation;
	}

	/// <summary>
	/// Copies the invitation's workspace identity, then each model's ID and server link; the
	/// invitation's member, content and discussion entries go to the channel, library and forum.
	/// Source type and the desktop and report links are left alone, and the result is always true.
	/// </summary>
	public bool FromInvitation( Invitation invitation )
	{
		mServerType = invitation.ServerType;
		mDisplayName = invitation.DisplayName;
		mNotes = invitation.Description;

		mID = invitation.WorkspaceID;
		mServerID = invitation.WorkspaceServerID;
		mServerScopeID = invitation.WorkspaceServerScopeID;
		mServerURL = invitation.WorkspaceServerURL;

		mChannel.ID = invitation.MemberID;
		mChannel.ServerID = invitation.MemberServerID;
		mChannel.ServerScopeID = invitation.MemberServerScopeID;
		mChannel.ServerURL = invitation.MemberServerURL;

		mProject.ID = invitation.ProjectID;
		mProject.ServerID = invitation.ProjectServerID;
		mProject.ServerScopeID = invitation.ProjectServerScopeID;
		mProject.ServerURL = invitation.ProjectServerURL;

		mLibrary.ID = invitation.ContentID;
		mLibrary.ServerID = invitation.ContentServerID;
		mLibrary.ServerScopeID = invitation.ContentServerScopeID;
		mLibrary.ServerURL = invitation.ContentServerURL;

		mForum.ID = invitation.DiscussionID;
		mForum.ServerID = invitation.DiscussionServerID;
		mForum.ServerScopeID = invitation.DiscussionServerScopeID;
		mForum.ServerURL = invitation.DiscussionServerURL;

		mHyperlinks.ID = invitation.HyperlinksID;
		mHyperlinks.ServerID = invitation.HyperlinksServerID;
		mHyperlinks.ServerScopeID = invitation.HyperlinksServerScopeID;
		mHyperlinks.ServerURL = invitation.HyperlinksServerURL;

		return true;
	}

	#endregion Invitation



	#region URI's

	/// <summary>
	/// Only file URIs are handled. Any other scheme, or a path that File.Exists rejects, returns
	/// false without touching the workspace.
	/// </summary>
	public bool FromURI( Uri uri )
	{
		if ( uri.Scheme.Equals( "file" ) )
		{
			// The path is decoded with the same Unescape used for stored IDs before it becomes a
			// file name.
			string filename = IxlaRen.Utilities.Unescape( uri.AbsolutePath );
			if ( uri.Host.Length > 0 )
			{
				string host = uri.Host.ToLower();
				if ( host == "localhost" )
				{
					// A localhost URI yields a path such as "/C:/data/ws.zip". Dropping the
					// leading '/' gives "C:/data/ws.zip", which File.Exists accepts; a path with
					// no drive letter, such as "/home/ws.zip", keeps it.
					if ( filename.StartsWith( "/" ) && filename.IndexOf( ':' ) == 2 ) filename = filename.Substring( 1 );
				}
				else
				{
					filename = "//" + uri.Host + filename;
				}
			}
			if ( System.IO.File.Exists( filename ) )
			{
				// Opened with the flag set to false, where ToFile passes true; the result of
				// FromZip is returned as it is.
				C1ZipFile zipFile = new C1ZipFile( filename, false );
				return FromZip( zipFile );
			}
			else
			{
				return false;
			}
		}
		else
		{
			return false;
		}
	}

	/// <summary>
	/// Opens the archive with the flag set to true and writes all six entries into it through
	/// ToZip.
	/// </summary>
	public bool ToFile( string filename )
	{
		C1ZipFile zipFile = new C1ZipFile( filename, true );
		return ToZip( zipFile );
	}

	/// <summary>
	/// Writes the workspace record and then each model as one entry named after its type's Name, in
	/// the order workspace, channel, project, library, forum, hyperlinks. An entry of the same name
	/// is removed first, so saving into an existing archive replaces it rather than duplicating it.
	/// Any exception is logged and false is returned, and entries written before the exception stay
	/// in the archive.
	/// </summary>
	public bool ToZip( C1ZipFile zipFile )
	{
		 Logger.EnteringMethod();

		try
		{
			System.IO.Stream stream = Utilities.ToStream( this );
			if ( zipFile.Entries.Contains( Workspace.Name ) )
			{
				zipFile.Entries.Remove( Workspace.Name );
			}
			zipFile.Entries.Add( stream, Workspace.Name );

			stream = Utilities.ToStream( mChannel );
			if ( zipFile.Entries.Contains( Channel.Name ) )
			{
				zipFile.Entries.Remove( Channel.Name );
			}
			zipFile.Entries.Add( stream, Channel.Name );

			stream = Utilities.ToStream( mProject );
			if ( zipFile.Entries.Contains( Project.Name ) )
			{
				zipFile.Entries.Remove( Project.Name );
			}
			zipFile.Entries.Add( stream, Project.Name );

			stream = Utilities.ToStream( mLibrary );
			if ( zipFile.Entries.Contains( Library.Name ) )
			{
				zipFile.Entries.Remove( Library.Name );
			}
			zipFile.Entries.Add( stream, Library.Name );

			stream = Utilities.ToStream( mForum );
			if ( zipFile.Entries.Contains( Forum.Name ) )
			{
				zipFile.Entries.Remove( Forum.Name );
			}
			zipFile.Entries.Add( stream, Forum.Name );

			stream = Utilities.ToStream( mHyperlinks );
			if ( zipFile.Entries.Contains( Hyperlinks.Name ) )
			{
				zipFile.Entries.Remove( Hyperlinks.Name );
			}
			zipFile.Entries.Add( stream, Hyperlinks.Name );

			return Logger.ExitingMethod( true );
		}
		catch ( Exception e )
		{
			Logger.LogException( e );
			return Logger.ExitingMethod( false );
		}
	}

	/// <summary>
	/// Reads the workspace entry first, then each model. A missing entry (null text) leaves that
	/// part as it was. Any exception is logged and false is returned, with the parts read so far
	/// already applied. The project read starts with no undo step.
	/// </summary>
	public bool FromZip( C1ZipFile zipFile )
	{
		Logger.EnteringMethod();

		try
		{
			// The workspace record is read before the models, so its settings are already in place
			// when the project is loaded.
			string xmlText = Utilities.FromStream( zipFile, Workspace.Name );
			if ( xmlText != null )
			{
				RecordSet recordSet = new RecordSet( xmlText );
				FromRecordSet( recordSet );
			}

			xmlText = Utilities.FromStream( zipFile, Channel.Name );
			if ( xmlText != null )
			{
				RecordSet recordSet = new RecordSet( xmlText );
				mChannel.FromRecordSet( recordSet );
			}

			xmlText = Utilities.FromStream( zipFile, Project.Name );
			if ( xmlText != null )
			{
				RecordSet recordSet = new RecordSet( xmlText );
				mProject.FromRecordSet( recordSet );
				// Cleared after the load rather than before, so anything recorded while the
				// project was being read is dropped as well.
				ClearHistory();
			}

			xmlText = Utilities.FromStream( zipFile, Library.Name );
			if ( xmlText != null )
			{
				RecordSet recordSet = new RecordSet( xmlText );
				mLibrary.FromRecordSet( recordSet );
			}

			xmlText = Utilities.FromStream( zipFile, Forum.Name );
			if ( xmlText != null )
			{
				RecordSet recordSet = new RecordSet( xmlText );
				mForum.FromRecordSet( recordSet );
			}

			xmlText = Utilities.FromStream( zipFile, Hyperlinks.Name );
			if ( xmlText != null )
			{
				RecordSet recordSet = new RecordSet( xmlText );
				mHyperlinks.FromRecordSet( recordSet );
			}

			// The project load may have replaced the cost flags with its own, so the workspace's
			// three cost flags are pushed again; the duration, work and milestone flags keep
			// whatever the project load left.
			if ( mProject != null )
			{
				mProject.IncludeTaskCosts       = mIncludeTaskCosts;
				mProject.IncludeResourceCosts   = mIncludeResourceCosts;
				mProject.IncludeAssignmentCosts = mIncludeAssignmentCosts;
			}

			return Logger.ExitingMethod( true );
		}
		catch ( Exception e )
		{
			Logger.LogException( e );
			return Logger.ExitingMethod( false );
		}
	}

	#endregion URI's

	#region History Events

	/// <summary>
	/// Forwarded unchanged to TransactionOpened subscribers, as aborts are to TransactionAborted.
	/// </summary>
	private void OnTransactionOpened( IModel iModel, string transactionName )
	{
		fireTransactionOpened( iModel, transactionName );
	}
	private void OnTransactionAborted( IModel iModel, string transactionName )
	{
		fireTransactionAborted( iModel, transactionName );
	}

	private void OnTransactionCommitted( IModel iModel, Transaction transaction )
	{
		Logger.EnteringMethod();

		// A null transaction is logged and ignored, with no history change and no event.
		if ( transaction == null )
		{
			Logger.ExitingMethod( "transaction == null" );
		}
		else if (
			transaction.Operation != Transaction.Operations.Undo &&
			transaction.StateCount == 0 )
		{
			Logger.ExitingMethod( "transaction.Operation != ValtaTix.Transaction.Operations.Undo && transaction.StateCount == 0" );
		}
		else
		{
			if ( iModel is Project )
			{
				Logger.Log( "Project Transaction: " + transaction.Name );
				// Only project transactions are kept in history. An undo removes the transaction
				// with its ID, and any other operation is appended: one an Update commits as a
				// synchronize one, whose undo changes this copy only.
				if ( transaction.Operation == Transaction.Operations.Undo )
				{
					mProjectHistory.Remove( transaction.ID );
				}
				else
				{
					// Example: during a sync, a General project commit is retagged Synchronize
					// here, added to the history, and then forwarded by the operation check below.
					if ( mIsSynchronizing ) transaction.Operation = Transaction.Operations.Synchronize;
					mProjectHistory.AddTransaction( transaction );
				}
			}
			else if ( iModel is Channel  )
			{
				Logger.Log( "Member Transaction: " + transaction.Name );
			}
			else if ( iModel is Forum )
			{
				Logger.Log( "Discussion Transaction: " + transaction.Name );
			}
			else if ( iModel is Library )
			{
				Logger.Log( "Content Transaction: " + transaction.Name );
			}
			else if ( iModel is Hyperlinks )
			{
				Logger.Log( "Hyperlinks Transaction: " + transaction.Name );
			}

			// Only these four operations are re-raised; a commit with any other operation is still
			// handled above but stays silent to TransactionCommitted subscribers.
			if ( transaction.Operation == Transaction.Operations.Loading  ||
				transaction.Operation == Transaction.Operations.General  ||
				transaction.Operation == Transaction.Operations.Synchronize  ||
				transaction.Operation == Transaction.Operations.Undo )
			{
				 fireTransactionCommitted( iModel, transaction ); 
			}
		}

		Logger.ExitingMethod();
	}

	/// <summary>
	/// Item adds and removes from any model are re-raised with the model's sender unchanged.
	/// </summary>
	private void OnAddItem( object sender, IBase iBase )
	{
		fireAddItem( sender, iBase );
	}

	private void OnRemoveItem( object sender, string id)
	{
		fireRemoveItem( sender, id );
		           
	}
	#endregion History Events


	#region Event Firing

	/// <summary>
	/// The private fire methods raise the public events only when someone is subscribed.
	/// </summary>
	private void fireTransactionOpened( IModel iModel, string transactionName )
	{
		if ( TransactionOpened != null ) TransactionOpened( iModel, transactionName );
	}
	private void fireTransactionAborted( IModel iModel, string transactionName )
	{
		if ( TransactionAborted != null ) TransactionAborted( iModel, transactionName );
	}
	private void fireTransactionCommitted( IModel iModel, Transaction transaction )
	{
		if ( TransactionCommitted != null ) TransactionCommitted( iModel, transaction );
	}

	private void fireAddItem( object sender, IBase item )
	{
		if ( AddItem != null ) AddItem( sender, item );
	}
	private void fireRemoveItem( object sender, string id )
	{
		if ( RemoveItem != null ) RemoveItem( sender, id );
	}
	#endregion Event Firing
	    
	#endregion Implementation
	

	#region Public Properties

	public string ID
	{
	  get { return mID; }
	  set	{	}
	}

	/// <summary>
	/// Setting the user also hands it to all five models, so the models and ToRecord use the same
	/// user.
	/// </summary>
	public string UserID
	{
	  get { return mUserID; }
	  set
	  {
		  mUserID = value;

		  mChannel.UserID = value;
		  mForum.UserID = value;
		  mHyperlinks.UserID = value;
		  mLibrary.UserID = value;
		  mProject.UserID = value;
	  }
	}

	public IxlaRen.SourceTypes SourceType
	{
	  get { return mSourceType; }
	  set
	  {
		mSourceType = value;
	  }
	}

	public IxlaRen.ServerTypes ServerType
	{
	  get { return mServerType; }
	  set { mServerType = value; }
	}

	/// <summary>
	/// Each Has property is true only for a non-null, non-empty value, so an empty string counts as
	/// unset.
	/// </summary>
	public bool HasServerID
	{
	  get { return ( mServerID != null && mServerID.Length > 0 ); }
	}

	public string ServerID
	{
	  get { return mServerID; }
	  set { mServerID = value; }
	}

	public bool HasServerScopeID
	{
	  get { return ( mServerScopeID != null && mServerScopeID.Length > 0 ); }
	}

	public string ServerScopeID
	{
	  get { return mServerScopeID; }
	  set { mServerScopeID = value; }
	}

	public bool HasServerURL
	{
	  get { return ( mServerURL != null && mServerURL.Length > 0 ); }
	}

	public string ServerURL
	{
	  get { return mServerURL; }
	  set { mServerURL = value; }
	}

	public IxlaRen.DesktopTypes DesktopType
	{
	  get { return mDesktopType; }
	  set { mDesktopType = value; }
	}

	public bool HasDesktopID
	{
	  get { return ( mDesktopID != null && mDesktopID.Length > 0 ); }
	}

	public string DesktopID
	{
	  get { return mDesktopID; }
	  set { mDesktopID = value; }
	}

	public bool HasDesktopScopeID
	{
	  get { return ( mDesktopScopeID != null && mDesktopScopeID.Length > 0 ); }
	}

	public string DesktopScopeID
	{
	  get { return mDesktopScopeID; }
	  set { mDesktopScopeID = value; }
	}

	public bool HasDesktopURL
	{
	  get { return ( mDesktopURL != null && mDesktopURL.Length > 0 ); }
	}

	public string DesktopURL
	{
	  get { return mDesktopURL; }
	  set { mDesktopURL = value; }
	}

	public IxlaRen.ReportTypes ReportType
	{
	  get { return mReportType; }
	  set { mReportType = value; }
	}

	public bool HasReportID
	{
	  get { return ( mReportID != null && mReportID.Length > 0 ); }
	}

	public string ReportID
	{
	  get { return mReportID; }
	  set { mReportID = value; }
	}

	public string ReportItemID
	{
	  get { return mReportItemID; }
	  set { mReportItemID = value; }
	}

	public bool HasReportURL
	{
	  get { return ( mReportURL != null && mReportURL.Length > 0 ); }
	}

	public string ReportURL
	{
	  get { return mReportURL; }
	  set { mReportURL = value; }
	}

	public ArrayList Items
	{ get { return ( ArrayList )null; } }
	public Hashtable CreatedIDs
	{ get { return ( Hashtable )null; } }
	public Hashtable RemovedIDs
	{ get { return ( Hashtable )null; } }
	
	public IxlaRen.IDMapping IDMapping
	{
		get { return ( IxlaRen.IDMapping )null; }
		set {}
	}

	/// <summary>
	/// A null value is ignored; any other value is also passed to ProjectController for the
	/// project.
	/// </summary>
	public string DisplayName
	{
		get { return mDisplayName; }
		set
		{
			if ( value != null )
			{
				mDisplayName = value;
				ProjectController.ChangeDisplayName( mProject, mDisplayName );
			}
		}
	}

	/// <summary>
	/// Persisted under the Description key, not a Notes key.
	/// </summary>
	public string Notes
	{
	  get { return mNotes;  }
	  set { mNotes = value; }
	}

	/// <summary>
	/// Read-only here: initialize and FromRecord are the only code that sets the creation and
	/// modification stamps.
	/// </summary>
	public MelmeVex.ISODateTime CreatedOn
	{ get { return mCreatedOn; } }

	public string CreatedBy
	{ get { return mCreatedBy; } }

	public MelmeVex.ISODateTime ModifiedOn
	{ get { return mModifiedOn; } }

	public string ModifiedBy
	{ get { return mModifiedBy; } }



	public Uri PublicHyperlink
	{ 
		get { return new Uri( "http://www.brinetix.com/" ); }
	}

	public TDINETMemberModel.Member CurrentMember
	{
		get { return Channel.CurrentMember; }
	}

	public Channel Channel
	{
		get { return mChannel; }
	}
	public Project Project
	{
		get { return mProject; }
	}
	public Library Library
	{
		get { return mLibrary; }
	}
	public Forum Forum
	{
		get { return mForum; }
	}
	public Hyperlinks Hyperlinks
	{
		get { return mHyperlinks; }
	}

	/// <summary>
	/// Null until initialize creates it, and null again after Dispose.
	/// </summary>
	public ValtaTix.History ProjectHistory
	{
		get { return mProjectHistory; }
	}

	public string PublishedBy
	{ get { return mPublishedBy; } }
	public MelmeVex.ISODateTime PublishedOn
	{ get { return mPublishedOn; } }

	public Uri Invitation
	{ get { return ( Uri )null; } }

	public CultureInfo CultureInfo
	{
		get { return CultureInfo.CurrentCulture; }
		set {}
	}

	public string SubscribedBy
	{ get { return mSubscribedBy; } }

	public MelmeVex.ISODateTime SubscribedOn
	{ get { return mSubscribedOn; } }

	public string SynchronizedBy
	{ get { return mSynchronizedBy; } }

	public MelmeVex.ISODateTime SynchronizedOn
	{ get { return mSynchronizedOn; } }

	/// <summary>
	/// Derived from the loaded stamps: public when either the published or the subscribed stamp is
	/// non-null.
	/// </summary>
	public bool IsPublic
	{
		get { return ( PublishedOn != null || SubscribedOn != null ); }
	}

	public bool IsPublished
	{
		get { return ( PublishedOn != null ); }
	}

	public bool IsSubscribed
	{
		get { return ( SubscribedOn != null ); }
	}

	public bool ServerInMyTimezone
	{
		  get { return mServerInMyTimezone; }
		  set { mServerInMyTimezone = value; }
	}

	public bool ServerAutoTimezone
	{
		get { return mServerAutoTimezone; }
		set { mServerAutoTimezone = value; }
	}

	public int ServerTimezone
	{
		get { return mServerTimezone; }
		set { mServerTimezone = value; }
	}

	public bool IsRecovering
	{
		get { return mIsRecovering; }
		set { mIsRecovering = value; }
	}

	/// <summary>
	/// Each cost and estimate setter writes the field and the project's copy together; assigning
	/// the field directly, as FromRecord does, leaves the project's copy unchanged until
	/// FromRecordSet pushes it.
	/// </summary>
	public bool IncludeTaskCosts
	{
		get { return mIncludeTaskCosts; }
		set
		{
			mIncludeTaskCosts = value;
			mProject.IncludeTaskCosts = value;
		}
	}

	public bool IncludeResourceCosts
	{
		get { return mIncludeResourceCosts; }
		set
		{
			mIncludeResourceCosts = value;
			mProject.IncludeResourceCosts = value;
		}
	}

	public bool IncludeAssignmentCosts
	{
		get { return mIncludeAssignmentCosts; }
		set
		{
			mIncludeAssignmentCosts = value;
			mProject.IncludeAssignmentCosts = value;
		}
	}

	public bool EstimatedDurationMinusActualDuration
	{
		get { return mEstimatedDurationMinusActualDuration; }
		set
		{
			mEstimatedDurationMinusActualDuration = value;
			mProject.EstimatedDurationMinusActualDuration = value;
		}
	}

	public bool EstimatedWorkMinusActualWork
	{
		get { return mEstimatedWorkMinusActualWork; }
		set
		{
			mEstimatedWorkMinusActualWork = value;
			mProject.EstimatedWorkMinusActualWork = value;
		}
	}

	public bool SmartMilestones
	{
		get { return mSmartMilestones; }
		set
		{
			mSmartMilestones = value;
			mProject.SmartMilestones = value;
		}
	}

	/// <summary>
	/// This flag and the update, member, resource and sharing flags after it are only stored and
	/// persisted; setting them pushes nothing to any model.
	/// </summary>
	public bool UpdateMSPPercentComplete
	{
		get { return mUpdateMSPPercentComplete; }
		set { mUpdateMSPPercentComplete = value; }
	}

	public bool UpdateMSPEstimates
	{
		get { return mUpdateMSPEstimates; }
		set { mUpdateMSPEstimates = value; }
	}

	public bool UpdateMSPActuals
	{
		get { return mUpdateMSPActuals; }
		set { mUpdateMSPActuals = value; }
	}

	public bool AddMembersAsResources
	{
		get { return mAddMembersAsResources; }
		set { mAddMembersAsResources = value; }
	}

	public bool UpdateMemberAndResourceDisplayNames
	{
		get { return mUpdateMemberAndResourceDisplayNames; }
		set { mUpdateMemberAndResourceDisplayNames = value; }
	}

	public bool ModifyResourceGroup
	{
		get { return mModifyResourceGroup; }
		set { mModifyResourceGroup = value; }
	}

	public bool ModifyResourceHyperlink
	{
		get { return mModifyResourceHyperlink; }
		set { mModifyResourceHyperlink = value; }
	}

	public bool ModifyResourceLastCommaFirst
	{
		get { return mModifyResourceLastCommaFirst; }
		set { mModifyResourceLastCommaFirst = value; }
	}

	public bool ModifyResourceEmail
	{
		get { return mModifyResourceEmail; }
		set { mModifyResourceEmail = value; }
	}
	    
	public bool EnableIntelliGanttSharing
	{
		get { return mEnableIntelliGanttSharing; }
		set { mEnableIntelliGanttSharing = value; }
	}

	public GaldaBex.ProjectConfiguration.TaskFilters ServerTaskFilter
	{
		get { return mServerTaskFilter; }
		// MyTasks is not kept as the server filter. It is stored as AllTasks.
		set
		{
			mServerTaskFilter = value;
			if ( mServerTaskFilter == GaldaBex.ProjectConfiguration.TaskFilters.MyTasks )
			{
				mServerTaskFilter = GaldaBex.ProjectConfiguration.TaskFilters.AllTasks;
			}
		}
	}

	public GaldaBex.ProjectConfiguration.TaskFilters DesktopTaskFilter
	{
		get { return mDesktopTaskFilter; }
		// Same mapping as ServerTaskFilter: MyTasks is stored as AllTasks.
		set
		{
			mDesktopTaskFilter = value;
			if ( mDesktopTaskFilter == GaldaBex.ProjectConfiguration.TaskFilters.MyTasks )
			{
				mDesktopTaskFilter = GaldaBex.ProjectConfiguration.TaskFilters.AllTasks;
			}
		}
	}

	/// <summary>
	/// A null assignment becomes a new empty list, so the getter never returns null.
	/// </summary>
	public List<string> ServerResourceFilterIDs
	{
		get { return mServerResourceFilterIDs; }
		set { mServerResourceFilterIDs = ( value == null ) ? new List<string>() : value; }
	}

	public List<string> DesktopResourceFilterIDs
	{
		get { return mDesktopResourceFilterIDs; }
		set { mDesktopResourceFilterIDs = ( value == null ) ? new List<string>() : value; }
	}

	/// <summary>
	/// A null assignment is ignored and the previous list stays. The getter returns the stored list
	/// itself, so a caller that modifies it changes the workspace's filter.
	/// </summary>
	public List<string> DesktopResourceFilterStartsWith
	{
		get { return mDesktopResourceFilterStartsWith; }
		set { if ( value != null ) mDesktopResourceFilterStartsWith = value; }
	}
	public List<string> DesktopResourceFilterEndsWith
	{
		get { return mDesktopResourceFilterEndsWith; }
		set { if ( value != null ) mDesktopResourceFilterEndsWith = value; }
	}
	public List<string> DesktopResourceFilterContains
	{
		get { return mDesktopResourceFilterContains; }
		set { if ( value != null ) mDesktopResourceFilterContains = value; }
	}

	public bool ServerTimeBoxActive
	{
		get { return mServerTimeBoxActive; }
		set { mServerTimeBoxActive = value; }
	}

	public ISODateTime ServerTimeBoxAfter
	{
		get { return mServerTimeBoxAfter; }
		set { mServerTimeBoxAfter = value; }
	}

	public ISODateTime ServerTimeBoxBefore
	{
		get { return mServerTimeBoxBefore; }
		set { mServerTimeBoxBefore = value; }
	}

	/// <summary>
	/// A null or empty value becomes "AllItems", matching the FromRecord fallback.
	/// </summary>
	public string ServerListViewName
	{
		get { return mServerListViewName; }
		set
		{
			mServerListViewName = value;
			if ( mServerListViewName == null || mServerListViewName.Length == 0 )
			{
				mServerListViewName = cAllItems;
			}
		}
	}

	public bool AddNewTasks
	{
		get { return mAddNewTasks; }
		set { mAddNewTasks = value; }
	}

	public bool EnforceMemberAssignments
	{
		get { return mEnforceMemberAssignments; }
		set { mEnforceMemberAssignments = value; }
	}

	/// <summary>
	/// Switch strings are stored without checks, and ToRecord writes them raw.
	/// </summary>
	public String ManagerFieldSwitches
	{
		get { return mManagerFieldSwitches; }
		set { mManagerFieldSwitches = value; }
	}

	public String MemberFieldSwitches
	{
		get { return mMemberFieldSwitches; }
		set { mMemberFieldSwitches = value; }
	}

	public String GuestFieldSwitches
	{
		get { return mGuestFieldSwitches; }
		set { mGuestFieldSwitches = value; }
	}

	/// <summary>
	/// The setter accepts an empty value; only FromRecord falls back to "Baseline".
	/// </summary>
	public string CurrentMSPBaseline
	{
		get { return mCurrentMSPBaseline; }
		set { mCurrentMSPBaseline = value; }
	}

	public GaldaBex.BasecampConfiguration.DateTimeFormatting TodoListDateFormatting
	{
		  get { return mTodoListDateTimeFormatting; }
		  set { mTodoListDateTimeFormatting = value; }
	}

	public GaldaBex.BasecampConfiguration.DateTimeFormatting TodoItemDateFormatting
	{
		  get { return mTodoItemDateTimeFormatting; }
		  set { mTodoItemDateTimeFormatting = value; }
	}

	public bool IsRead
	{
		get { return mIsRead; }
		set { mIsRead = value; }
	}

	/// <summary>
	/// Setting pushes the flag to every model first and then to the workspace, whereas the
	/// synchronize Fire methods change only the workspace flag.
	/// </summary>
	public bool IsSynchronizing
	{
		get { return mIsSynchronizing; }
		set
		{
			mChannel.IsSynchronizing = value;
			mForum.IsSynchronizing = value;
			mHyperlinks.IsSynchronizing = value;
			mLibrary.IsSynchronizing = value;
			mProject.IsSynchronizing = value;

			mIsSynchronizing = value;
		}
	}

	public bool WasLastSyncSuccessful
	{
		get { return m_wasLastSyncSuccessful; }
	}

	public bool RefreshWhenOnUIThread
	{
		get { return m_refreshWhenOnUIThread; }
		set { m_refreshWhenOnUIThread = value; }
	}

	#endregion Public Properties
}}
