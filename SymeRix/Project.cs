/*
 * Wraps an unmanaged tdiproject.Project, held as a raw pointer, in a managed Project that
 * implements IModel and IDisposable. Most properties forward straight to get_/put_ calls on the
 * native object. Schedule, naming and cost figures are read from and written to the root Task
 * wrapper instead. Structural edits and recomputations run under a shared Mutex taken through
 * RequestTransactionMutex and given back through ReleaseTransactionMutex. A few edits go through
 * OpenTransaction and CommitTransaction, and AbortTransaction rolls back, notifies listeners and
 * releases the mutex. Lookups and factories return new managed wrappers around native pointers,
 * and five events let listeners observe transactions and item changes.
 */
namespace SymeRix
{
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.Threading;

    using System.Windows.Forms;
    using MelmeVex;
    using GaldaBex;
    using TDINETMemberModel;
    using MeldaNo;
    using CymeRo;   
    using IxlaRen;

    using ValtaTix;

    public partial class Project: IDisposable, IModel
    {   
		/// <summary>
		/// Native project that almost every member of this class delegates to. None of the members
		/// test it for null, so it must point at a live native object for as long as this wrapper
		/// is used.
		/// </summary>
		unsafe tdiproject.Project*		m_pProject; // pointer to unmanaged C++ Project object

		/// <summary>
		/// Gates native structural changes and computations. When it is null,
		/// RequestTransactionMutex returns false and every mutex-gated method skips its work. In
		/// that case CreateTask, CreateLink, CreateMeeting, CreateTimeTable and CreateTimeSheet
		/// return null.
		/// </summary>
		Mutex										m_pTransactionMutex;
		/// <summary>
		/// Nesting depth of this wrapper's holds on m_pTransactionMutex: it goes up after each
		/// successful wait and down before each release. System.Threading.Mutex is re-entrant for
		/// its owning thread, so one thread may acquire it several times but must release it the
		/// same number of times.
		/// </summary>
		int											m_mutexCount;
        private string							mUserID;

		/// <summary>
		/// Cached time-table wrappers handed out unchanged by the FiveDayTimeTable,
		/// SevenDayTimeTable and TimeTable properties.
		/// </summary>
		TimeTable									m_p5DayTimeTable;
		TimeTable									m_p7DayTimeTable;
		TimeTable									m_pTimeTable;

        /// <summary>
        /// Root task wrapper. DateStart, DateFinish, Duration, Work, DateCompletedTo, DisplayName,
        /// Notes, IsReadUI, ToString and all the Cost properties read or write through it, so it
        /// must be set before any of them is used.
        /// </summary>
        Task										m_pTaskRoot;

		ISODateTime									m_pDateStart;
		ISODateTime									m_pDateFinish;
		ISODateTime									m_pDateCompletedTo;

        #region properties
		/// <summary>
		/// The explicit add and remove accessors store handlers in the private delegate field
		/// below, which is the field that the raise_ and Fire methods invoke.
		/// </summary>
		public virtual event TransactionHandler1 TransactionOpened { add { m_pTransactionOpened  += value; } remove { m_pTransactionOpened -= value; } }
        /// <summary>
        /// Handlers receive this project as the sender, together with the transaction name. Nothing
        /// is invoked when no handler is attached.
        /// </summary>
        public virtual void raise_TransactionOpened(IModel pIModel, string pTransactionName) { if(m_pTransactionOpened	 != null) m_pTransactionOpened.Invoke(this, pTransactionName); }
        private TransactionHandler1 m_pTransactionOpened;

		public virtual event TransactionHandler1 TransactionAborted { add { m_pTransactionAborted  += value; } remove { m_pTransactionAborted -= value; } }
        public virtual void raise_TransactionAborted(IModel pIModel, string pTransactionName) { if(m_pTransactionAborted != null) m_pTransactionAborted.Invoke(this, pTransactionName); }
        private TransactionHandler1 m_pTransactionAborted;

		public virtual event TransactionHandler2 TransactionCommitted { add { m_pTransactionCommitted  += value; } remove { m_pTransactionCommitted -= value; } }
        /// <summary>
        /// Passes the committed ValtaTix.Transaction object itself rather than a name, with this
        /// project as the sender.
        /// </summary>
        public virtual void raise_TransactionCommitted(IModel pIModel, ValtaTix.Transaction pTransaction) { if(m_pTransactionCommitted  != null) m_pTransactionCommitted.Invoke(this, pTransaction); }
        private TransactionHandler2 m_pTransactionCommitted;

		public virtual event AddItemHandler AddItem { add { m_pAddItem  += value; } remove { m_pAddItem -= value; } }
        /// <summary>
        /// Unlike the transaction raisers, this one passes on whatever sender the caller supplies.
        /// </summary>
        public virtual void raise_AddItem(System.Object pSender, IBase pItem) { if(m_pAddItem	 != null) m_pAddItem.Invoke(pSender, pItem); }
        private AddItemHandler m_pAddItem;

		public virtual event RemoveItemHandler RemoveItem { add { m_pRemoveItem  += value; } remove { m_pRemoveItem -= value; } }
        public virtual void raise_RemoveItem(System.Object pSender, string pID) { if(m_pRemoveItem	 != null) m_pRemoveItem.Invoke(pSender, pID); }
        private RemoveItemHandler m_pRemoveItem;

		static public string SchemaID 
		{ 
			get 
			{ 
				unsafe
				{
					// Schema identity comes from the static native s_pISchema, so it is the same
					// for every Project and needs no instance. The native value is copied into a
					// new managed string on each read.
					return new string(tdiproject.Project.s_pISchema.GetID());
				}
			}
		}
		static public string Name { get { string pValue = "Project"; return pValue; } }
        public virtual int MajorVersion{get{int pVersion = 1; return pVersion;}}
        public virtual int MinorVersion{get{int pVersion = 0; return pVersion;}}

		/// <summary>
		/// Each read copies the native ID into a new managed string, so repeated reads return
		/// separate string objects. Writes hand the managed string to put_ID.
		/// </summary>
		public virtual string ID
		{
			set { unsafe { m_pProject->put_ID(value); } }
			get
			{
				unsafe
				{
					return new string(m_pProject->get_ID());
				}
			}
		}
		public virtual string UserID
		{
			set { unsafe { m_pProject->put_UserID(value); } }
			get
			{
				unsafe
				{
					return new string(m_pProject->get_UserID());
				}
			}
		}
        public virtual SourceTypes SourceType
		{
			get { unsafe { return m_pProject->get_SourceType(); } }
			set
			{
				unsafe
				{
					m_pProject->put_SourceType(value);
				}
			}
		}
        public virtual ServerTypes ServerType
		{
			get { unsafe { return m_pProject->get_ServerType(); } }
			set
			{
				unsafe
				{
					m_pProject->put_ServerType(value);
				}
			}
		}
        /// <summary>
        /// True only when the raw value returned by get_ServerID has a positive Length, so an empty
        /// server ID reads as not set and no managed string is built for the test. The same check
        /// backs HasServerScopeID, HasServerURL, HasDesktopID, HasDesktopScopeID, HasDesktopURL,
        /// HasReportID and HasReportURL.
        /// </summary>
        public virtual bool HasServerID
		{
			get
			{
				unsafe
				{
				    return (m_pProject->get_ServerID()).Length > 0;
				}
			}
		}
		public virtual string ServerID
		{
			set { unsafe { m_pProject->put_ServerID(value); } }
			get
			{
				unsafe
				{
					return new string(m_pProject->get_ServerID());
				}
			}
		}
        public virtual bool HasServerScopeID
		{
			get
			{
				unsafe
				{
				    return (m_pProject->get_ServerScopeID()).Length > 0;
				}
			}
		}
		public virtual string ServerScopeID
		{
			set { unsafe { m_pProject->put_ServerScopeID(value); } }
			get
			{
				unsafe
				{
					return new string(m_pProject->get_ServerScopeID());
				}
			}
		}
        public virtual bool HasServerURL
		{
			get
			{
				unsafe
				{
				    return (m_pProject->get_ServerURL()).Length > 0;
				}
			}
		}
		public virtual string ServerURL
		{
			set { unsafe { m_pProject->put_ServerURL(value); } }
			get
			{
				unsafe
				{
					return new string(m_pProject->get_ServerURL());
				}
			}
		}
        public virtual DesktopTypes DesktopType
		{
			get { unsafe { return m_pProject->get_DesktopType(); } }
			set
			{
				unsafe
				{
					m_pProject->put_DesktopType(value);
				}
			}
		}
        public virtual bool HasDesktopID
		{
			get
			{
				unsafe
				{
				    return (m_pProject->get_DesktopID()).Length > 0;
				}
			}
		}
		public virtual string DesktopID
		{
			set { unsafe { m_pProject->put_DesktopID(value); } }
			get
			{
				unsafe
				{
					return new string(m_pProject->get_DesktopID());
				}
			}
		}
        public virtual bool HasDesktopScopeID
		{
			get
			{
				unsafe
				{
				    return (m_pProject->get_DesktopScopeID()).Length > 0;
				}
			}
		}

		public virtual string DesktopScopeID
		{
			set { unsafe { m_pProject->put_DesktopScopeID(value); } }
			get
			{
				unsafe
				{
					return new string(m_pProject->get_DesktopScopeID());
				}
			}
		}
        public virtual bool HasDesktopURL
		{
			get
			{
				unsafe
				{
				    return (m_pProject->get_DesktopURL()).Length > 0;
				}
			}
		}
		public virtual string DesktopURL
		{
			set { unsafe { m_pProject->put_DesktopURL(value); } }
			get
			{
				unsafe
				{
					return new string(m_pProject->get_DesktopURL());
				}
			}
		}
        public virtual ReportTypes  ReportType
		{
			get { unsafe { return m_pProject->get_ReportType(); } }
			set
			{
				unsafe
				{
					m_pProject->put_ReportType(value);
				}
			}
		}
        public virtual bool HasReportID
		{
			get
			{
				unsafe
				{
				    return (m_pProject->get_ReportID()).Length > 0;
				}
			}
		}
		public virtual string ReportID
		{
			set { unsafe { m_pProject->put_ReportID(value); } }
			get
			{
				unsafe
				{
					return new string(m_pProject->get_ReportID());
				}
			}
		}
        public virtual bool HasReportURL
		{
			get
			{
				unsafe
				{
				    return (m_pProject->get_ReportURL()).Length > 0;
				}
			}
		}
		public virtual string ReportURL
		{
			set { unsafe { m_pProject->put_ReportURL(value); } }
			get
			{
				unsafe
				{
					return new string(m_pProject->get_ReportURL());
				}
			}
		}
		/// <summary>
		/// Scheduled, earned and actual values are stored on the native project itself, not on the
		/// root task as the Cost properties below are.
		/// </summary>
		public virtual double ScheduledValue
		{
			get
			{
				unsafe
				{
					return m_pProject->get_ScheduledValue();
				}
			}
			set
			{
				unsafe
				{
					m_pProject->put_ScheduledValue(value);
				}
			}
		}
		public virtual double EarnedValue
		{
			get
			{
				unsafe
				{
					return m_pProject->get_EarnedValue();
				}
			}
			set
			{
				unsafe
				{
					m_pProject->put_EarnedValue(value);
				}
			}
		}
		public virtual double ActualValue
		{
			get
			{
				unsafe
				{
					return m_pProject->get_ActualValue();
				}
			}
			set
			{
				unsafe
				{
					m_pProject->put_ActualValue(value);
				}
			}
		}
		/// <summary>
		/// While this is true, ComputePermissions, ComputeDuration, ComputeWork,
		/// ComputePercentComplete, ComputeCost, ComputeOverlaps, ComputeStatus and ComputeAll all
		/// return without computing and without touching the mutex.
		/// </summary>
		public virtual bool IsSynchronizing
		{
			get
			{
				unsafe
				{
					return m_pProject->get_IsSynchronizing();
				}
			}
			set
			{
				unsafe
				{
					m_pProject->put_IsSynchronizing(value);
				}
			}
		}
		/// <summary>
		/// Read state of the root task, not a flag held by the native project.
		/// </summary>
		public bool IsReadUI
		{
			get
			{
				return m_pTaskRoot.IsRead;
			}
		}
		/// <summary>
		/// Lock state and LockedBy are read-only views of the native project; this class has no
		/// setter for either.
		/// </summary>
		public bool IsLocked
		{
			get
			{
				unsafe
				{
					return m_pProject->get_IsLocked();
				}
			}
		}

		public string LockedBy
		{
			get
			{
				unsafe
				{
					return new string(m_pProject->get_LockedBy());
				}
			}
		}

		/// <summary>
		/// The project's dates, duration and work are read from the root task, so the project has
		/// no separate values for them.
		/// </summary>
		public ISODateTime DateStart
		{
			get
			{
				return m_pTaskRoot.DateStart;
			}
		}
		public ISODateTime DateFinish
		{
			get
			{
				return m_pTaskRoot.DateFinish;
			}
		}
		public Duration Duration
		{
			get
			{
				return m_pTaskRoot.Duration;
			}
		}
		public Duration Work
		{
			get
			{
				return m_pTaskRoot.Work;
			}
		}
		public ISODateTime DateCompletedTo
		{
			get
			{
				return m_pTaskRoot.DateCompletedTo;
			}
		}
		/// <summary>
		/// The native status is cast numerically to Task.Statuses, so the native codes and the enum
		/// values must line up one for one.
		/// </summary>
		public Task.Statuses Status
		{
			get
			{
				unsafe
				{
					return (Task.Statuses) m_pProject->get_Status();
				}
			}
		}
		public int Priority
		{
			get
			{
				unsafe
				{
					return m_pProject->get_Priority();
				}
			}
			set
			{
				unsafe
				{
					m_pProject->put_Priority(value);
				}
			}
		}
		/// <summary>
		/// Permission flags are read-only views of the native project; no setter exists for any of
		/// them here.
		/// </summary>
		public bool CanAddTask
		{
			get
			{
				unsafe
				{
					return m_pProject->get_CanAddTask();
				}
			}
		}
		public bool CanAddResource
		{
			get
			{
				unsafe
				{
					return m_pProject->get_CanAddResource();
				}
			}
		}
		public bool CanAddLink
		{
			get
			{
				unsafe
				{
					return m_pProject->get_CanAddLink();
				}
			}
		}
		public bool CanEdit
		{
			get
			{
				unsafe
				{
					return m_pProject->get_CanEdit();
				}
			}
		}
		public bool CanRemoveTask
		{
			get
			{
				unsafe
				{
					return m_pProject->get_CanRemoveTask();
				}
			}
		}
		public bool CanRemoveResource
		{
			get
			{
				unsafe
				{
					return m_pProject->get_CanRemoveResource();
				}
			}
		}
		public bool CanRemoveLink
		{
			get
			{
				unsafe
				{
					return m_pProject->get_CanRemoveLink();
				}
			}
		}
		public bool CanChangeAssignments
		{
			get
			{
				unsafe
				{
					return m_pProject->get_CanChangeAssignments();
				}
			}
		}
		public bool CanChangeCompletion
		{
			get
			{
				unsafe
				{
					return m_pProject->get_CanChangeCompletion();
				}
			}
		}
		public bool CanChangeDuration
		{
			get
			{
				unsafe
				{
					return m_pProject->get_CanChangeDuration();
				}
			}
		}
		public bool CanChangePosition
		{
			get
			{
				unsafe
				{
					return m_pProject->get_CanChangePosition();
				}
			}
		}
		/// <summary>
		/// Transaction state lives in the native project. FireOpenTransaction and
		/// FireAbortTransaction read the same TransactionName to pass to listeners.
		/// </summary>
		public virtual bool  HasTransaction
		{
			get
			{
				unsafe
				{
					return m_pProject->get_HasTransaction();
				}
			}
		}
        public virtual string TransactionName
		{
			get
			{
				unsafe
				{
					return new string(m_pProject->get_TransactionName());
				}
			}
		}
		public TimeTable FiveDayTimeTable
		{
			get
			{
				return m_p5DayTimeTable;
			}
		}
		public TimeTable SevenDayTimeTable
		{
			get
			{
				return m_p7DayTimeTable;
			}
		}
		public TimeTable TimeTable
		{
			get
			{
				return m_pTimeTable;
			}
		}
		public Task TaskRoot
		{
			get
			{
				return m_pTaskRoot;
			}
		}
		/// <summary>
		/// Each read builds a new Resource wrapper around the native pointer, so two reads return
		/// different objects for the same resource. A null native pointer gives null. The setter
		/// maps a null value to a null native pointer.
		/// </summary>
		public Resource CurrentResource
		{
			get
			{
				unsafe
				{
					tdiproject.Resource *pResource = m_pProject->get_CurrentResource();
					if(pResource != null)
					{
						Resource pValue = new Resource(pResource);
						return pValue;
					}
					return null;
				}
			}
			set { unsafe { m_pProject->put_CurrentResource((value == null) ? null : value.GetRawPointer()); } }
		}

        #region Working Direction

        /// <summary>
        /// Values 1 and 2 pass to and from the native tdiproject.Task.WORKINGDIRECTIONS by numeric
        /// cast, so they must keep the same numbers as the native enum. Any other native value
        /// comes back as an unnamed WorkingDirections value rather than failing.
        /// </summary>
        public enum WorkingDirections
        {
            StartToFinish = 1, 
            FinishToStart = 2
        }

        public WorkingDirections WorkingDirection
        {
            get
            {
                unsafe
                {
                    return (WorkingDirections)((tdiproject.Project*)m_pProject)->get_WorkingDirection();
                }
            }
            set
            {
                unsafe
                {
                    ((tdiproject.Project*)m_pProject)->put_WorkingDirection((tdiproject.Task.WORKINGDIRECTIONS)value);
                }
            }
        }

        #endregion


        /// <summary>
        /// Name and notes belong to the root task, so setting them here writes to the root task.
        /// </summary>
        public virtual string DisplayName
		{
			get
			{
				return m_pTaskRoot.DisplayName;
			}
			set
			{
				m_pTaskRoot.DisplayName = value;
			}
		}
		public virtual string Notes
		{
			get
			{
				return m_pTaskRoot.Notes;
			}
			set
			{
				m_pTaskRoot.Notes = value;
			}
		}
		public ISODateTime CreatedOn
		{
			get
			{
				return new ISODateTime();
			}
			set
			{

			}
		}
		public ISODateTime ModifiedOn
		{
			get
			{
				return new ISODateTime();
			}
		}
		public virtual ArrayList Items
		{
			get
			{
				ArrayList pArrayList = null;

				pArrayList = new ArrayList();
				ArrayList pValue = pArrayList;
				return pValue;
			}
		}
		public bool IncludeResourceCosts
		{
			get
			{
				unsafe
				{
					return m_pProject->get_IncludeResourceCosts();
				}
			}
			set
			{
				unsafe
				{
					m_pProject->put_IncludeResourceCosts(value);
				}
			}
		}
		public bool IncludeTaskCosts
		{
			get
			{
				unsafe
				{
					return m_pProject->get_IncludeTaskCosts();
				}
			}
			set
			{
				unsafe
				{
					m_pProject->put_IncludeTaskCosts(value);
				}
			}
		}
		public bool IncludeAssignmentCosts
		{
			get
			{
				unsafe
				{
					return m_pProject->get_IncludeAssignmentCosts();
				}
			}
			set
			{
				unsafe
				{
					m_pProject->put_IncludeAssignmentCosts(value);
				}
			}
		}
		public bool EstimatedDurationMinusActualDuration
		{
			get
			{
				unsafe
				{
					return m_pProject->get_EstimatedDurationMinusActualDuration();
				}
			}
			set
			{
				unsafe
				{
					m_pProject->put_EstimatedDurationMinusActualDuration(value);
				}
			}
		}
		public bool EstimatedWorkMinusActualWork
		{
			get
			{
				unsafe
				{
					return m_pProject->get_EstimatedWorkMinusActualWork();
				}
			}
			set
			{
				unsafe
				{
					m_pProject->put_EstimatedWorkMinusActualWork(value);
				}
			}
		}
		public bool SmartMilestones
		{
			get
			{
				unsafe
				{
					return m_pProject->get_SmartMilestones();
				}
			}
			set
			{
				unsafe
				{
					m_pProject->put_SmartMilestones(value);
				}
			}
		}
		/// <summary>
		/// Cost, CostActual and CostEstimate forward both ways to the root task. The variance,
		/// resource-cost and over-estimate members below are read-only here.
		/// </summary>
		public double Cost
		{
			get
			{
				return m_pTaskRoot.Cost;
			}
			set
			{
				m_pTaskRoot.Cost = value;
			}
		}
		public double CostActual
		{
			get
			{
				return m_pTaskRoot.CostActual;
			}
			set
			{
				m_pTaskRoot.CostActual = value;
			}
		}
		public double CostEstimate
		{
			get
			{
				return m_pTaskRoot.CostEstimate;
			}
			set
			{
				m_pTaskRoot.CostEstimate = value;
			}
		}
		public double CostVariance
		{
			get
			{
				return m_pTaskRoot.CostVariance;
			}
		}
		public bool IsActualOverEstimate
		{
			get
			{
				return m_pTaskRoot.IsActualOverEstimate;
			}
		}
		public double CostResource
		{
			get
			{
				return m_pTaskRoot.CostResource;
			}
		}
		public double CostResourceActual
		{
			get
			{
				return m_pTaskRoot.CostResourceActual;
			}
		}
		public double CostResourceEstimate
		{
			get
			{
				return m_pTaskRoot.CostResourceEstimate;
			}
		}
		public double CostResourceVariance
		{
			get
			{
				return m_pTaskRoot.CostResourceVariance;
			}
		}
		public bool IsResourceActualOverResourceEstimate
		{
			get
			{
				return m_pTaskRoot.IsResourceActualOverResourceEstimate;
			}
		}
		/// <summary>
		/// Cost1 to Cost10 forward to the root-task properties with the same number.
		/// </summary>
		public double Cost1
		{
			get
			{
				return m_pTaskRoot.Cost1;
			}
			set
			{
				m_pTaskRoot.Cost1 = value;
			}
		}
		public double Cost2
		{
			get
			{
				return m_pTaskRoot.Cost2;
			}
			set
			{
				m_pTaskRoot.Cost2 = value;
			}
		}
		public double Cost3
		{
			get
			{
				return m_pTaskRoot.Cost3;
			}
			set
			{
				m_pTaskRoot.Cost3 = value;
			}
		}
		public double Cost4
		{
			get
			{
				return m_pTaskRoot.Cost4;
			}
			set
			{
				m_pTaskRoot.Cost4 = value;
			}
		}
		public double Cost5
		{
			get
			{
				return m_pTaskRoot.Cost5;
			}
			set
			{
				m_pTaskRoot.Cost5 = value;
			}
		}
		public double Cost6
		{
			get
			{
				return m_pTaskRoot.Cost6;
			}
			set
			{
				m_pTaskRoot.Cost6 = value;
			}
		}
		public double Cost7
		{
			get
			{
				return m_pTaskRoot.Cost7;
			}
			set
			{
				m_pTaskRoot.Cost7 = value;
			}
		}
		public double Cost8
		{
			get
			{
				return m_pTaskRoot.Cost8;
			}
			set
			{
				m_pTaskRoot.Cost8 = value;
			}
		}
		public double Cost9
		{
			get
			{
				return m_pTaskRoot.Cost9;
			}
			set
			{
				m_pTaskRoot.Cost9 = value;
			}
		}
		public double Cost10
		{
			get
			{
				return m_pTaskRoot.Cost10;
			}
			set
			{
				m_pTaskRoot.Cost10 = value;
			}
		}

        /// <summary>
        /// Resolves CultureID to a CultureInfo and falls back to CurrentCulture when the ID is null
        /// or cannot be resolved. GetCultureInfo throws for an unknown name, and the empty catch
        /// swallows that. For example, CultureID "fr-FR" yields the French (France) culture, while
        /// an unrecognised tag yields the thread's current culture. GetCultureInfo returns a
        /// cached, read-only instance.
        /// </summary>
        public System.Globalization.CultureInfo CultureInfo
        {
            get
            {
                System.Globalization.CultureInfo pCultureInfo;

                string pCultureID = null;
                System.Globalization.CultureInfo tempCultureInfo = null;

                pCultureInfo = null;

                pCultureID = CultureID;
                if(pCultureID == null)
                {
                    pCultureInfo = System.Globalization.CultureInfo.CurrentCulture;
                }
                else
                {
                    tempCultureInfo = null;
                    try
                    {
                        tempCultureInfo = System.Globalization.CultureInfo.GetCultureInfo(pCultureID);
                    }
                    catch(Exception)
                    {
                    }
                    // Null here only when GetCultureInfo threw, since it otherwise returns an
                    // instance.
                    if(tempCultureInfo == null)
                    {
                        pCultureInfo = System.Globalization.CultureInfo.CurrentCulture;
                    }
                    else
                    {
                        pCultureInfo = tempCultureInfo;
                    }
                }
                return pCultureInfo;
            }
        }
		public virtual IDMapping IDMapping
		{
			get
			{
				IDMapping pIDMapping = new IDMapping();

				return pIDMapping;
			}
			set
			{

			}
		}

        #endregion

        #region methods
        /// <summary>
        /// Standard dispose pattern: runs the managed cleanup through Dispose(true) and tells the
        /// garbage collector not to call a finalizer for this object.
        /// </summary>
        public void Dispose() 
        {
            Dispose(true);
            GC.SuppressFinalize(this);      
        }
        /// <summary>
        /// Cleanup runs only when disposing is true; a call with false does nothing in this class.
        /// </summary>
        protected virtual void Dispose(bool disposing) 
        {
            if(disposing)
            {
                // Get rid of managed resources.
                DisposeProject();
            }
        }
        private void DisposeProject()
        {
            MyDispose(false);
        }

        /// <summary>
        /// Forwards to the native collector; AbortTransaction also calls it after rolling back.
        /// </summary>
        public virtual void CollectGarbage()
        {
			unsafe
			{
				m_pProject->CollectGarbage();
			}
        }
		/// <summary>
		/// The text form is that of the root task, viewed as a ProjectItem.
		/// </summary>
		public override string ToString()
		{
			string pString = ((ProjectItem)m_pTaskRoot).ToString();

			return pString;
		}
		/// <summary>
		/// Lets other Project instances hand this project to native calls, as FromModel, Merge,
		/// Import and Add(Project) do with their argument.
		/// </summary>
		public unsafe tdiproject.Project *GetRawPointer()
		{
			return m_pProject;
		}

		/// <summary>
		/// Blocks until the calling thread owns m_pTransactionMutex, then counts the hold. WaitOne
		/// with no timeout either returns true or throws, so false here in effect means no mutex
		/// exists. Each true result must be matched by exactly one ReleaseTransactionMutex on the
		/// same thread.
		/// </summary>
		public bool RequestTransactionMutex()
		{
			if(m_pTransactionMutex != null)
			{
				bool pValue = m_pTransactionMutex.WaitOne();
				m_mutexCount = m_mutexCount + 1;
				return pValue;
			}
			return false;
		}
		/// <summary>
		/// Lowers the count and gives up one level of ownership. Mutex.ReleaseMutex throws
		/// ApplicationException when the calling thread does not own the mutex, so this must follow
		/// a successful RequestTransactionMutex on the same thread.
		/// </summary>
		public void ReleaseTransactionMutex()
		{
			Logger.EnteringMethod();

			if(m_pTransactionMutex != null)
			{
				m_mutexCount = m_mutexCount - 1;
				m_pTransactionMutex.ReleaseMutex();
			}

			Logger.ExitingMethod();
		}

        /// <summary>
        /// Passes the native ISODateTime behind pModifiedOn to the native project. A null argument
        /// throws before native code is reached.
        /// </summary>
        public virtual void TimeStamp(ISODateTime pModifiedOn)
        {
            Logger.EnteringMethod();

            unsafe
            {
                ((tdiproject.Project*)m_pProject)->TimeStamp((tdicore.ISODateTime*)pModifiedOn.GetRawPointer());
            }

            Logger.ExitingMethod();
        }
        public virtual void Clear()
        {
            Logger.EnteringMethod();

            Logger.ExitingMethod();
        }
        /// <summary>
        /// Brackets the native clear with OpenTransaction and CommitTransaction rather than taking
        /// the mutex directly, the same path that FromRecordSet, FromModel and Merge use.
        /// </summary>
        public void ClearResources()
        {
            Logger.EnteringMethod();

            OpenTransaction("SymeRix::Project::ClearResources");

            unsafe
            {
                ((tdiproject.Project*)m_pProject)->ClearResources();
            }

            CommitTransaction();

            Logger.ExitingMethod();
        }
        /// <summary>
        /// Same open, native call, commit order as ClearResources.
        /// </summary>
        public void ClearTimesheets()
        {
            Logger.EnteringMethod();

            OpenTransaction("SymeRix::Project::ClearTimesheets");

            unsafe
            {
                ((tdiproject.Project*)m_pProject)->ClearTimesheets();
            }

            CommitTransaction();

            Logger.ExitingMethod();
        }

        /// <summary>
        /// Clears native actual values using the same open, native call, commit sequence.
        /// </summary>
        public void ClearActuals()
        {
            Logger.EnteringMethod();

            OpenTransaction("SymeRix::Project::ClearTimesheets");

            unsafe
            {
                ((tdiproject.Project*)m_pProject)->ClearActuals();
            }

            CommitTransaction();

            Logger.ExitingMethod();
        }

        /// <summary>
        /// ClearCreatedIDs, ClearRemovedIDs and ClearOverrideIDs call native code directly and take
        /// neither the mutex nor a transaction.
        /// </summary>
        public virtual void ClearCreatedIDs()
        {
            Logger.EnteringMethod();

            unsafe
            {
                ((tdiproject.Project*)m_pProject)->ClearCreatedIDs();
            }

            Logger.ExitingMethod();
        }
        public virtual void ClearRemovedIDs()
        {
            Logger.EnteringMethod();

            unsafe
            {
                ((tdiproject.Project*)m_pProject)->ClearRemovedIDs();
            }

            Logger.ExitingMethod();
        }
        public virtual void ClearOverrideIDs()
        {
            Logger.EnteringMethod();

            unsafe
            {
                ((tdiproject.Project*)m_pProject)->ClearOverrideIDs();
            }

            Logger.ExitingMethod();
        }

        /// <summary>
        /// The native call runs only while the mutex is held; when no mutex exists it is skipped
        /// entirely. The false argument is passed through unchanged.
        /// </summary>
        public void ConnectAllIDs()
        {
            Logger.EnteringMethod();

            if (RequestTransactionMutex())
            {
                unsafe
                {
                    ((tdiproject.Project*)m_pProject)->ConnectAllIDs(false);
                }
                ReleaseTransactionMutex();
            }

            Logger.ExitingMethod();
        }
        /// <summary>
        /// Mirrors ConnectAllIDs with the same mutex gating.
        /// </summary>
        public void UnconnectAllIDs()
        {
            Logger.EnteringMethod();

            if (RequestTransactionMutex())
            {
                unsafe
                {
                    ((tdiproject.Project*)m_pProject)->UnConnectAllIDs();
                }
                ReleaseTransactionMutex();
            }

            Logger.ExitingMethod();
        }

        /// <summary>
        /// A null record set returns at once, before any transaction is opened. Otherwise the
        /// native load runs between OpenTransaction and CommitTransaction.
        /// </summary>
        public virtual void FromRecordSet(RecordSet  pRS)
        {
            Logger.EnteringMethod();

            if(pRS == null)
            {
                return;
            }

            OpenTransaction("SymeRix::Project::FromRecordSet");

            unsafe
            {
                ((tdiproject.Project*)m_pProject)->FromRecordSet((tdipresto.RecordSet*)pRS.GetRawPointer());
            }

            CommitTransaction();
            
            Logger.ExitingMethod();
        }
        /// <summary>
        /// The cast requires pIM to be a Project: any other IModel throws InvalidCastException
        /// before a transaction is opened. A null pIM passes the cast and throws at GetRawPointer
        /// after OpenTransaction has run.
        /// </summary>
        public virtual void FromModel(IModel pIM)
        {
            Project pProject = null;

            Logger.EnteringMethod();

            pProject = (Project)pIM;

            OpenTransaction("SymeRix::Project::FromModel");

            unsafe
            {
                ((tdiproject.Project*)m_pProject)->FromModel(pProject.GetRawPointer());
            }
            
            CommitTransaction();

            Logger.ExitingMethod();
        }
        public virtual bool InitializeMerge()
        {
            bool bValue = true;

            return bValue;
        }

        /// <summary>
        /// Joins the given project's ID, then each task ID, then each resource ID, with "\r\n"
        /// between them. For a project "P" with tasks "T1" and "T2" and resource "R1", the result
        /// is "P\r\nT1\r\nT2\r\nR1". With no tasks or resources it is just the project ID. The lock
        /// held is this project's mutex, not pProject's, and without a mutex the result is an empty
        /// string.
        /// </summary>
        public string buildProjectIDList(Project pProject)
        {
            string sString = null;
            int i;
            int j;

            List<Resource> resources;

            List<Task> tasks = null;
            Task task = null;
            resources = null;

            Resource resource = null;
            if(RequestTransactionMutex())
            {
                sString = pProject.ID;
                tasks = pProject.Tasks;
                for(j = 0; j < tasks.Count; j = j + 1)
                {
                    sString = sString + "\r\n";
                    task = (Task)tasks[j];
                    sString = sString + task.ID;
                }
                resources = pProject.Resources;
                for(i = 0; i < resources.Count; i = i + 1)
                {
                    sString = sString + "\r\n";
                    resource = (Resource)resources[i];
                    sString = sString + resource.ID;
                }
                ReleaseTransactionMutex();
            }
            else
            {
                sString = "";
            }

            return sString;
        }
        /// <summary>
        /// Commits when the native Merge reports success and aborts otherwise, so a failed merge
        /// takes the AbortTransaction path and fires TransactionAborted. The native result is
        /// returned as is. As in FromModel, a non-Project argument throws InvalidCastException
        /// before any transaction is opened.
        /// </summary>
        public virtual bool Merge(IModel pIModel)
        {
            bool bValue;

            Project pProject = null;

            pProject = (Project)pIModel;
            
            OpenTransaction("SymeRix::Project::Merge");

            unsafe
            {
                bValue = ((tdiproject.Project*)m_pProject)->Merge(pProject.GetRawPointer());
            }

            if(bValue)
            {
                CommitTransaction();
            }
            else
            {
                AbortTransaction();
            }

            return bValue;
        }
        public virtual bool FinalizeMerge()
        {
            bool bValue = true;

            return bValue;
        }

        /// <summary>
        /// Holds the mutex only around the native change and returns false, with nothing changed,
        /// only when no mutex exists.
        /// </summary>
        public bool ChangeTimeTable(TimeTable pTimeTable)
        {
            if(RequestTransactionMutex())
            {
                unsafe
                {
                    ((tdiproject.Project*)m_pProject)->ChangeTimeTable(pTimeTable.GetRawPointer());
                }
                ReleaseTransactionMutex();
                return true;
            }
            return false;
        }
        /// <summary>
        /// Looks the ID up with Find and accepts only an object whose exact runtime type is
        /// TimeTable. An unknown ID, an item of another type or an instance of a subclass all
        /// return false.
        /// </summary>
        public bool ChangeTimeTable(string pTimeTableID)
        {
            IBase pIBase = null;

            pIBase = Find(pTimeTableID);
            if (pIBase == null)
            {
                return false;
            }
            System.Type type = typeof(TimeTable);
            if(type.Equals(pIBase.GetType()))
            {
                return ChangeTimeTable((TimeTable)pIBase);
            }
            return false;
        }

        /// <summary>
        /// Asks the native project whether pTask is its root. pTask must not be null, since its raw
        /// pointer is read first.
        /// </summary>
        public Boolean IsTaskRoot(Task pTask)
        {
            unsafe
            {
                return ((tdiproject.Project*)m_pProject)->IsTaskRoot(pTask.GetRawPointer());
            }
        }
        /// <summary>
        /// Calls native MarkAllUnread under the mutex; unlike MarkAllRead, it writes no log
        /// entries.
        /// </summary>
        public virtual void MarkAllUnread()
        {
            if (RequestTransactionMutex())
            { 
                unsafe
                {
                    ((tdiproject.Project*)m_pProject)->MarkAllUnread();
                }
                ReleaseTransactionMutex();
            }
        }
        public virtual void MarkAllRead()
        {
            Logger.EnteringMethod();

            if (RequestTransactionMutex())
            { 
                unsafe
                {
                    ((tdiproject.Project*)m_pProject)->MarkAllRead();
                }
                ReleaseTransactionMutex();
            }

            Logger.ExitingMethod();
        }
        /// <summary>
        /// Imports pProject and then calls native ComputeAll directly, both under a single hold of
        /// the mutex. Calling native code directly skips the IsSynchronizing check that the managed
        /// ComputeAll makes, and avoids taking the mutex a second time.
        /// </summary>
        public void Import(Project pProject)
        {
            Logger.EnteringMethod();

            if (RequestTransactionMutex())
            { 
                unsafe
                {
                    ((tdiproject.Project*)m_pProject)->Import(pProject.GetRawPointer());

                    ((tdiproject.Project*)m_pProject)->ComputeAll();
                }
                ReleaseTransactionMutex();
            }

            Logger.ExitingMethod();
        }

        #region collection management
        public virtual bool Contains(IBase pIBase)
        {
			bool bValue = false;

			return bValue;
        }
        public virtual IBase Find(System.Uri pURI)
        {
            IBase pIBase = null;	
		
			return pIBase;
        }

        /// <summary>
        /// Unlike Add(IBase), adding another project takes no mutex, and a null project is ignored.
        /// </summary>
        public void Add(Project pProject)
        {
            if(pProject != null)
            {
                unsafe
                {
                    ((tdiproject.Project*)m_pProject)->Add(pProject.GetRawPointer());
                }
            }
        }
        /// <summary>
        /// Casts the item to ProjectItem to reach its native pointer. It reports success when
        /// native Add returns a non-null pointer, and false when no mutex exists.
        /// </summary>
        public virtual bool Add(IBase pIBase)
        {
            if(RequestTransactionMutex())
            { 
                ProjectItem pProjectItem = null;

                pProjectItem = (ProjectItem)pIBase;
                bool bValue;
                unsafe
                {
                    bValue = ((tdiproject.Project*)m_pProject)->Add(pProjectItem.GetRawPointer()) != null;
                }

                ReleaseTransactionMutex();
                return bValue;
            }

            return false;
        }
        public virtual bool ClearCollection(string pID)
        {
            bool bValue = false;

            return bValue;
        }
        #endregion

        #region data access
        
        /// <summary>
        /// The ID is copied into a null-terminated UTF-16 buffer in unmanaged memory for the native
        /// Find. The buffer is freed right after the call, so native code must not keep it. Find is
        /// untyped and its result is reinterpreted as a task, so the caller must pass the ID of a
        /// task. Each hit gets a new Task wrapper, and a miss gives null.
        /// </summary>
        public Task FindTask(string pID)
        {
            unsafe
            {
                char* pszID = (char*)System.Runtime.InteropServices.Marshal.StringToHGlobalUni(pID).ToPointer();
                tdiproject.Task *pTask = (tdiproject.Task*)((tdiproject.Project*)m_pProject)->Find(pszID);
                System.Runtime.InteropServices.Marshal.FreeHGlobal(new System.IntPtr(pszID));
                if(pTask != null)
                {
                    return new Task(pTask);
                }
                else
                {
                    return null;
                }
            }
        }
        /// <summary>
        /// Same marshal, call, free pattern as FindTask, but the native lookup is by server ID and
        /// already returns a task pointer.
        /// </summary>
        public Task FindTaskByServerID(string pServerID)
        {
            unsafe
            {
                char* pszServerID = (char*)System.Runtime.InteropServices.Marshal.StringToHGlobalUni(pServerID).ToPointer();
                tdiproject.Task *pTask = ((tdiproject.Project*)m_pProject)->FindTaskByServerID(pszServerID);
                System.Runtime.InteropServices.Marshal.FreeHGlobal(new System.IntPtr(pszServerID));
                if(pTask != null)
                {
                    return new Task(pTask);
                }
                else
                {
                    return null;
                }
            }
        }
        /// <summary>
        /// Same pattern again, keyed by desktop ID.
        /// </summary>
        public Task FindTaskByDesktopID(string pDesktopID)
        {
            unsafe
            {
                char* pszDesktopID = (char*)System.Runtime.InteropServices.Marshal.StringToHGlobalUni(pDesktopID).ToPointer();
                tdiproject.Task *pTask = ((tdiproject.Project*)m_pProject)->FindTaskByDesktopID(pszDesktopID);
                System.Runtime.InteropServices.Marshal.FreeHGlobal(new System.IntPtr(pszDesktopID));
                if(pTask != null)
                {
                    return new Task(pTask);
                }
                else
                {
                    return null;
                }
            }
        }

        /// <summary>
        /// Creates the native task under the mutex, passing the root task's ID. The mutex is
        /// released before the pointer is wrapped. Returns null only when no mutex exists.
        /// </summary>
        public Task CreateTask()
        {
            if(RequestTransactionMutex())
            {
                unsafe
                {
                    tdiproject.Task *pTaskRoot = m_pTaskRoot.GetRawPointer();

                    tdiproject.Task *pTask = ((tdiproject.Project*)m_pProject)->CreateTask(pTaskRoot->get_ID());

                    ReleaseTransactionMutex();
                    return new Task(pTask);
                }
            }
            return null;
        }

        /// <summary>
        /// Uses the same untyped native Find as FindTask, so id must belong to a resource for the
        /// cast to match the object found.
        /// </summary>
        public Resource FindResource(string id)
        {
            unsafe
            {
                char* pszID = (char*)System.Runtime.InteropServices.Marshal.StringToHGlobalUni(id).ToPointer();
                tdiproject.Resource *pResource = (tdiproject.Resource*)((tdiproject.Project*)m_pProject)->Find(pszID);
                System.Runtime.InteropServices.Marshal.FreeHGlobal(new System.IntPtr(pszID));
                if(pResource != null)
                {
                    return new Resource(pResource);
                }
                else
                {
                    return null;
                }
            }
        }
        /// <summary>
        /// The lookups by email, server ID, desktop ID and display name all marshal the key the
        /// same way and return null when the native search finds nothing.
        /// </summary>
        public Resource FindResourceByEmail(string pEmail)
        {
            unsafe
            {
                char* pszEmail = (char*)System.Runtime.InteropServices.Marshal.StringToHGlobalUni(pEmail).ToPointer();
                tdiproject.Resource *pResource = ((tdiproject.Project*)m_pProject)->FindResourceByEmail(pszEmail);
                System.Runtime.InteropServices.Marshal.FreeHGlobal(new System.IntPtr(pszEmail));
                if(pResource != null)
                {
                    return new Resource(pResource);
                }
                else
                {
                    return null;
                }
            }
        }
        public Resource FindResourceByServerID(string pServerID)
        {
           unsafe
            {
                char* pszServerID = (char*)System.Runtime.InteropServices.Marshal.StringToHGlobalUni(pServerID).ToPointer();
                tdiproject.Resource *pResource = ((tdiproject.Project*)m_pProject)->FindResourceByServerID(pszServerID);
                System.Runtime.InteropServices.Marshal.FreeHGlobal(new System.IntPtr(pszServerID));
                if(pResource != null)
                {
                    return new Resource(pResource);
                }
                else
                {
                    return null;
                }
            }
        }
        public Resource FindResourceByDesktopID(string pDesktopID)
        {
            unsafe
            {
                char* pszDesktopID = (char*)System.Runtime.InteropServices.Marshal.StringToHGlobalUni(pDesktopID).ToPointer();
                tdiproject.Resource *pResource = ((tdiproject.Project*)m_pProject)->FindResourceByDesktopID(pszDesktopID);
                System.Runtime.InteropServices.Marshal.FreeHGlobal(new System.IntPtr(pszDesktopID));
                if(pResource != null)
                {
                    return new Resource(pResource);
                }
                else
                {
                    return null;
                }
            }
        }
        public Resource FindResourceByDisplayName(string pDisplayName)
        {
            unsafe
            {
                char* pszDisplayName = (char*)System.Runtime.InteropServices.Marshal.StringToHGlobalUni(pDisplayName).ToPointer();
                tdiproject.Resource *pResource = ((tdiproject.Project*)m_pProject)->FindResourceByDisplayName(pszDisplayName);
                System.Runtime.InteropServices.Marshal.FreeHGlobal(new System.IntPtr(pszDisplayName));
                if(pResource != null)
                {
                    return new Resource(pResource);
                }
                else
                {
                    return null;
                }
            }
        }

        /// <summary>
        /// The factories share one shape: create under the mutex, release it, then wrap the native
        /// pointer. Each returns null when no mutex exists.
        /// </summary>
        public Link CreateLink()
        {
            if(RequestTransactionMutex())
            {
                unsafe
                {
                    tdiproject.Link *pLink = ((tdiproject.Project*)m_pProject)->CreateLink();
                    ReleaseTransactionMutex();
                    return new Link(pLink);
                }
            }
            return null;
        }
        public Meeting CreateMeeting()
        {
            if(RequestTransactionMutex())
            {
                unsafe
                {
                    tdiproject.Meeting *pMeeting = ((tdiproject.Project*)m_pProject)->CreateMeeting();
                    ReleaseTransactionMutex();
                    return new Meeting(pMeeting);
                }
            }
            return null;
        }
        public TimeTable CreateTimeTable()
        {
            if(RequestTransactionMutex())
            {
                unsafe
                {
                    tdiproject.TimeTable *pTimeTable = ((tdiproject.Project*)m_pProject)->CreateTimeTable();
                    ReleaseTransactionMutex();
                    return new TimeTable(pTimeTable);
                }
            }
            return null;
        }
        public TimeSheet CreateTimeSheet()
        {
            if(RequestTransactionMutex())
            {
                unsafe
                {
                    tdiproject.TimeSheet *pTimeSheet = ((tdiproject.Project*)m_pProject)->CreateTimeSheet();
                    ReleaseTransactionMutex();
                    return new TimeSheet(pTimeSheet);
                }
            }
            return null;
        }

        #endregion

        #region history
        /// <summary>
        /// Applies a history transaction directly in native code, with no mutex and no events.
        /// undoTransaction below has the same shape.
        /// </summary>
        public bool doTransaction(ValtaTix.Transaction pTransaction)
        {
            unsafe
            {
                return ((tdiproject.Project*)m_pProject)->doTransaction((tdihistory.Transaction*)pTransaction.GetRawPointer());
            }
        }
        public bool undoTransaction(ValtaTix.Transaction pTransaction)
        {
            unsafe
            {
                return ((tdiproject.Project*)m_pProject)->undoTransaction((tdihistory.Transaction*)pTransaction.GetRawPointer());
            }
        }

        /// <summary>
        /// The order matters: the native rollback runs first, then TransactionAborted fires, then
        /// native garbage collection runs, and the mutex is released last, so handlers run while it
        /// is still held. Each call releases one level of the mutex, so it must follow an
        /// acquisition on the same thread or ReleaseMutex throws. It always returns true.
        /// </summary>
        public virtual bool AbortTransaction()
        {
            unsafe
            {
                ((tdiproject.Project*)m_pProject)->AbortTransaction();
            }
            // The name handed to listeners is read from the native project after the rollback.
            FireAbortTransaction();
            unsafe
            {
                ((tdiproject.Project*)m_pProject)->CollectGarbage();
            }
            ReleaseTransactionMutex();
            return true;
        }
        #endregion

        #region computations

        /// <summary>
        /// ClearLinkCycleIssues and ComputeProjectOrdinals call native code directly, with neither
        /// the mutex nor the IsSynchronizing check.
        /// </summary>
        public void ClearLinkCycleIssues()
        {
            Logger.EnteringMethod();

            unsafe
            {
                ((tdiproject.Project*)m_pProject)->ClearLinkCycleIssues();
            }

            Logger.ExitingMethod();
        }
        public void ComputeProjectOrdinals()
        {
            Logger.EnteringMethod();

            unsafe
            {
                ((tdiproject.Project*)m_pProject)->ComputeProjectOrdinals();
            }

            Logger.ExitingMethod();
        }

        /// <summary>
        /// While the native project is synchronizing, the recomputation is skipped without waiting
        /// for the mutex; otherwise it runs under the mutex. ComputeDuration, ComputeWork,
        /// ComputePercentComplete, ComputeCost, ComputeOverlaps, ComputeStatus and ComputeAll use
        /// the same two-step gate.
        /// </summary>
        public void ComputePermissions()
        {
            Logger.EnteringMethod();

            unsafe
            {
                if(((tdiproject.Project*)m_pProject)->get_IsSynchronizing())
                {
                    Logger.ExitingMethod();
                    return;
                }
            }
            
            if(RequestTransactionMutex())
            { 
                unsafe
                {
                    ((tdiproject.Project*)m_pProject)->ComputePermissions();
                }
                ReleaseTransactionMutex();
            }

            Logger.ExitingMethod();
        }
        public void ComputeDuration()
        {
            Logger.EnteringMethod();

            unsafe
            {
                if(((tdiproject.Project*)m_pProject)->get_IsSynchronizing())
                {
                    Logger.ExitingMethod();
                    return;
                }
            }
  
            if(RequestTransactionMutex())
            { 
                unsafe
                {
                    ((tdiproject.Project*)m_pProject)->ComputeDuration();
                }
                ReleaseTransactionMutex();
            }

            Logger.ExitingMethod();
        }
        public void ComputeWork()
        {
            Logger.EnteringMethod();

            unsafe
            {
                if(((tdiproject.Project*)m_pProject)->get_IsSynchronizing())
                {
                    Logger.ExitingMethod();
                    return;
                }
            }
 
            if(RequestTransactionMutex())
            { 
                unsafe
                {
                    ((tdiproject.Project*)m_pProject)->ComputeWork();
                }
                ReleaseTransactionMutex();
            }

            Logger.ExitingMethod();
        }
        public void ComputePercentComplete()
        {
            Logger.EnteringMethod();

            unsafe
            {
                if(((tdiproject.Project*)m_pProject)->get_IsSynchronizing())
                {
                    Logger.ExitingMethod();
                    return;
                }
            }

            if(RequestTransactionMutex())
            { 
                unsafe
                {
                    ((tdiproject.Project*)m_pProject)->ComputePercentComplete();
                }
                ReleaseTransactionMutex();
            }

            Logger.ExitingMethod();
        }
        public void ComputeCost()
        {
            Logger.EnteringMethod();

            unsafe
            {
                if(((tdiproject.Project*)m_pProject)->get_IsSynchronizing())
                {
                    Logger.ExitingMethod();
                    return;
                }
            }
            if(RequestTransactionMutex())
            { 
                unsafe
                {
                    ((tdiproject.Project*)m_pProject)->ComputeCost();
                }
                ReleaseTransactionMutex();
            }

            Logger.ExitingMethod();
        }
        /// <summary>
        /// Here both checks sit in one unsafe block, and the mutex is held only around the native
        /// call.
        /// </summary>
        public void ComputeOverlaps()
        {
            Logger.EnteringMethod();

            unsafe
            {
                if(((tdiproject.Project*)m_pProject)->get_IsSynchronizing())
                {
                    Logger.ExitingMethod();
                    return;
                }

                if(RequestTransactionMutex())
                { 
                    ((tdiproject.Project*)m_pProject)->ComputeOverlaps();
                    ReleaseTransactionMutex();
                }
            }
        }
        public void ComputeStatus()
        {
            Logger.EnteringMethod();

            unsafe
            {
                if(((tdiproject.Project*)m_pProject)->get_IsSynchronizing())
                {
                    Logger.ExitingMethod();
                    return;
                }
            }
            if(RequestTransactionMutex())
            { 
                unsafe
                {
                    ((tdiproject.Project*)m_pProject)->ComputeStatus();
                }
                ReleaseTransactionMutex();
            }

            Logger.ExitingMethod();
        }

        /// <summary>
        /// The overbooking compute and clear skip the IsSynchronizing check and are gated only by
        /// the mutex.
        /// </summary>
        public void ComputeOverbookedTasksAndResources()
        {
            Logger.EnteringMethod();

            if(RequestTransactionMutex())
            { 
                unsafe
                {
                    ((tdiproject.Project*)m_pProject)->ComputeOverbookedTasksAndResources();
                }
                ReleaseTransactionMutex();
            }

            Logger.ExitingMethod();
        }
        public void ClearOverbookedTasksAndResources()
        {
            Logger.EnteringMethod();

            if(RequestTransactionMutex())
            { 
                unsafe
                {
                    ((tdiproject.Project*)m_pProject)->ClearOverbookedTasksAndResources();
                }
                ReleaseTransactionMutex();
            }

            Logger.ExitingMethod();
        }

        /// <summary>
        /// Same gate as the other Compute methods; Import reaches native ComputeAll without going
        /// through it.
        /// </summary>
        public void ComputeAll()
        {
            Logger.EnteringMethod();

            unsafe
            {
                if(((tdiproject.Project*)m_pProject)->get_IsSynchronizing())
                {
                    Logger.ExitingMethod();
                    return;
                }
            }
            if(RequestTransactionMutex())
            { 
                unsafe
                {
                    ((tdiproject.Project*)m_pProject)->ComputeAll();
                }
                ReleaseTransactionMutex();
            }

            Logger.ExitingMethod();
        }

        /// <summary>
        /// Reads the current native transaction name and passes it, with this project as the
        /// sender, to TransactionOpened handlers.
        /// </summary>
        private void FireOpenTransaction()
        {
            string pName = null;

            Logger.EnteringMethod();

            unsafe
            {
                pName = new string(((tdiproject.Project*)m_pProject)->get_TransactionName());
            }

            if(m_pTransactionOpened != null)
            {
                m_pTransactionOpened(this, pName);
            }

            Logger.ExitingMethod();
        }
        private void FireAbortTransaction()
        {
            string pName = null;

            Logger.EnteringMethod();

            unsafe
            {
                pName = new string(((tdiproject.Project*)m_pProject)->get_TransactionName());
            }
            if(m_pTransactionAborted != null)
            {
                m_pTransactionAborted(this, pName);
            }

            Logger.ExitingMethod();
        }
        /// <summary>
        /// Handlers receive the transaction object exactly as given.
        /// </summary>
        private void FireCommitTransaction(ValtaTix.Transaction pTransaction)
        {
            Logger.EnteringMethod();

            if(m_pTransactionCommitted != null)
            {
                m_pTransactionCommitted(this, pTransaction);
            }
            Logger.ExitingMethod();
        }
        /// <summary>
        /// Public and virtual, so it can be called or overridden from outside. Handlers receive
        /// this project as the sender whoever makes the call.
        /// </summary>
        public virtual void FireAddItem(IBase pItem)
        {
            Logger.EnteringMethod();

            if(m_pAddItem != null)
            {
                m_pAddItem(this, pItem);
            }

            Logger.ExitingMethod();
        }
        /// <summary>
        /// RemoveItem handlers receive only the ID of the removed item.
        /// </summary>
        public virtual void FireRemoveItem(string pID)
        {
            Logger.EnteringMethod();

            if(m_pRemoveItem != null)
            {
                m_pRemoveItem(this, pID);
            }

            Logger.ExitingMethod();
        }
        #endregion
        #endregion 
    }
}
