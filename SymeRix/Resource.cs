/*
 * Wraps native resource and link objects for managed callers. Resource and Link each keep a typed
 * pointer and pass it to the ProjectItem base cast to the common base type. They forward almost
 * every property and method to that native object, converting enums by numeric value, strings
 * through MarshalString, and times through ISODateTime and Duration wrappers. Resource methods
 * that take a Task or Link check it for null first and then return a default or do nothing rather
 * than call native code. GetAssignment wraps the native link for a task in a new Link. Each class
 * clears its pointer in MyDispose, after which its pointer-reading members must not be used.
 */
using System;

using MeldaNo;
using MelmeVex;

namespace SymeRix
{
	public partial class Resource : ProjectItem, IDisposable
	{

		#region Roles Enumeration - RESOURCETYPES
		/// <summary>
		/// Role converts between this enum and the native resource type by numeric value, so each
		/// value here must keep matching its native counterpart.
		/// </summary>
		public enum ROLES : int
		{ 
			Unknown = 0,
			Manager = 1,
			Administrator = 2,
			Executive = 3,
			Accountant = 4,
			Lead = 5,
			Member = 6,
			Customer = 7,
			Guest = 8
		};
		#endregion

		/// <summary>
		/// Typed native pointer that every property below dereferences without a null check; the
		/// constructor sets it and MyDispose clears it.
		/// </summary>
		private unsafe tdiproject.Resource* m_pResource = null;

		#region Instance Fields
		/// <summary>
		/// The WorkReported getter calls SetTo on m_pWorkReported, so that field must hold an
		/// object before the getter is used.
		/// </summary>
		ISODateTime m_pDateStart = null;
		ISODateTime m_pDateFinish = null;
		Duration m_pDuration = null;
		Duration m_pDurationEstimate = null;
		Duration m_pDurationActual = null;
		Duration m_pWork = null;
		Duration m_pWorkEstimate = null;
		Duration m_pWorkActual = null;
		Duration m_pWorkReported = null;
		#endregion

		protected override unsafe void MyDispose(bool isDisposing)
		{
			Logger.EnteringMethod();
			// Managed references are dropped only when isDisposing is true, while the native
			// pointer below is cleared on both paths.
			if (isDisposing)
			{
				m_pDateStart = null;
				m_pDateFinish = null;
				m_pDuration = null;
				m_pDurationEstimate = null;
				m_pDurationActual = null;
				m_pWork = null;
				m_pWorkEstimate = null;
				m_pWorkActual = null;
				m_pWorkReported = null;
			}
			// Once this is null, members that dereference m_pResource must not be called on this
			// object.
			m_pResource = null;
			base.MyDispose(isDisposing);
			Logger.ExitingMethod();
		}

		public unsafe ROLES Role
		{
			// The native value is cast by number, so a native type with no ROLES member comes back
			// as that bare number.
			get { return (ROLES)m_pResource->GetRole(); }
			set { m_pResource->SetRole((tdiproject.Resource.RESOURCETYPES)value); }
		}
		public unsafe string RoleName
		{
			get 
			{ 
				// Only the manager, member and guest types get their own names; every other role,
				// Administrator and Lead included, yields "Unknown".
				string role = "Unknown";
				if (m_pResource->GetRole() == tdiproject.Resource.RESOURCETYPES.RT_MANAGER)
					role = "Manager";
				else if (m_pResource->GetRole() == tdiproject.Resource.RESOURCETYPES.RT_MEMBER)
					role = "Member";
				else if( m_pResource->GetRole() == tdiproject.Resource.RESOURCETYPES.RT_GUEST ) 
					role = "Guest";
				return role;
			}
		}
		public unsafe string Email
		{
			get 
			{
				// Special case - ID is an email address.
				if( IsIDAnEmail )
					return ID;
				// Otherwise the separately stored native email is marshalled. The setter always
				// writes native storage, even for a resource whose reads come from the ID.
				return MarshalString(m_pResource->GetEmail()); 
			}
			set { m_pResource->SetEmail(value); }
		}
		public bool IsIDAnEmail
		{
			// Very simple algorithm - if the ID has an "@", it must be an email address since
			// that character is not allowed in PYE codes.  There are two special cases.
			//	1.	If the ID ends with "Project", the item has just been inserted into the project's
			//		item tree and has not been renamed.
			//	2.	If the ID ends with "Member", the item is a Member and its real ID has not
			//		been assigned yet.
			get 
			{
				bool idIsEmail = (ID.IndexOf("@") != -1);
				if( idIsEmail )
				{
					if( ID.EndsWith("Project") )
						return false;
					if( ID.EndsWith("Member") )
						return false;
					return true;
				}
				return false;
			}
		}
		public unsafe string TimeTableID
		{
			get { return MarshalString(m_pResource->GetTimeTableID()); }
		}
		public unsafe ISODateTime PublishedOn
		{
			set 
			{
				// Write-only: a null value clears the native date instead of being dereferenced,
				// and a non-null one passes its raw pointer. SubscribedOn below follows the same
				// rule.
				if( value == null )
					m_pResource->ClearPublishedOn();
				else
					m_pResource->SetPublishedOn(value.GetRawPointer()); 
			}
		}
		public unsafe ISODateTime SubscribedOn
		{
			set 
			{
				if( value == null )
					m_pResource->ClearSubscribedOn();
				else
					m_pResource->SetSubscribedOn(value.GetRawPointer()); 
			}
		}
		public unsafe ISODateTime SynchronizedOn
		{
			// Each read builds a new ISODateTime around the native value, so two reads give two
			// distinct objects.
			get { return new ISODateTime(m_pResource->GetSynchronizedOn()); }
			set 
			{
				if( value == null )
					m_pResource->ClearSynchronizedOn();
				else
					m_pResource->SetSynchronizedOn(value.GetRawPointer()); 
			}
		}
		public unsafe double HourlyRate
		{
			get { return m_pResource->GetHourlyRate(); }
			set { m_pResource->SetHourlyRate(value); }
		}
		public unsafe double LevelOfEffort
		{
			get { return m_pResource->GetLevelOfEffort(); }
			set { m_pResource->SetLevelOfEffort(value); }
		}
		public unsafe double Effort
		{
			// Reads the same native level of effort as LevelOfEffort, but has no setter.
			get { return m_pResource->GetLevelOfEffort(); }
		}
		public unsafe Duration WorkReported
		{
			// Builds a Duration in hours from the native reported work, hands it to SetTo on the
			// cached field and returns that cached object, so every call returns the same
			// instance.
			get { m_pWorkReported.SetTo(new Duration(m_pResource->GetWorkReported(), Duration.DISPLAYFORMAT.Hours)); return m_pWorkReported; }
			// The value must be non-null, since its raw pointer is taken directly.
			set { m_pResource->SetWorkReported(value.GetRawPointer()); }
		}
		public unsafe double Cost
		{
			// These whole-resource figures come straight from native code; the Task overloads
			// further down give figures for a single task.
			get { return m_pResource->GetCost(); }
		}
		public unsafe double CostEstimate
		{
			get { return m_pResource->GetCostEstimate(); }
		}
		public unsafe double CostActual
		{
			get { return m_pResource->GetCostActual(); }
		}
		public unsafe double CostVariance
		{
			get { return m_pResource->GetCostVariance(); }
		}
		public unsafe bool Overbooked
		{
			get { return m_pResource->IsOverbooked(); }
			set { m_pResource->SetOverbooked(value); }
		}
		public unsafe bool AutoNotify
		{
			get { return m_pResource->IsAutoNotify(); }
			set { m_pResource->SetAutoNotify(value); }
		}

		public unsafe Resource(tdiproject.Resource* pResource) : base((tdiproject.Base*)pResource)
		{
			// If anything before ok = true throws, the finally block disposes the partly built
			// resource before the exception propagates.
			bool ok = false;
			try
			{
				m_pResource = pResource;
				// Runs after m_pResource is set; if it throws, the object is disposed as above.
				initialize();
				ok = true;
			}
			finally
			{
				if (!ok)
					Dispose(true);
			}
		}
		public unsafe tdiproject.Resource* GetRawPointer()
		{
			return m_pResource;
		}

		public unsafe double GetCost(Task pTask)
		{
			// A null task yields 0 without calling native code. The estimate, actual and variance
			// overloads below follow the same rule.
			double cost = (pTask == null) ? 0 : m_pResource->GetCost(pTask.GetRawPointer());
			return cost;
		}
		public unsafe double GetCostEstimate(Task pTask)
		{
			double costEstimate = (pTask == null) ? 0 : m_pResource->GetCostEstimate(pTask.GetRawPointer());
			return costEstimate;
		}
		public unsafe double GetCostActual(Task pTask)
		{
			double costActual = (pTask == null) ? 0 : m_pResource->GetCostActual(pTask.GetRawPointer());
			return costActual;
		}
		public unsafe double GetCostVariance(Task pTask)
		{
			double costVariance = (pTask == null) ? 0 : m_pResource->GetCostVariance(pTask.GetRawPointer());
			return costVariance;
		}
		public unsafe double GetEffort(Task pTask)
		{
			// With no task this falls back to the resource's overall level of effort;
			// GetLevelOfEffort below computes exactly the same value.
			double effort = (pTask == null) ? m_pResource->GetLevelOfEffort() : m_pResource->GetLevelOfEffort(pTask.GetRawPointer());
			return effort;
		}
		public unsafe void ChangeLevelOfEffort(Link pAssignment, double effort)
		{
			// A null assignment means nothing is written and no error is raised. The Task overload
			// and both ChangeHourlyRate overloads keep the same rule.
			if (pAssignment != null)
				m_pResource->SetLevelOfEffort(pAssignment.GetRawPointer(), effort);
		}
		public unsafe void ChangeLevelOfEffort(Task pTask, double effort )
		{
			if( pTask != null )
				m_pResource->SetLevelOfEffort(pTask.GetRawPointer(), effort);
		}
		public unsafe double GetLevelOfEffort(Task pTask)
		{
			double levelOfEffort = (pTask == null) ? m_pResource->GetLevelOfEffort() : m_pResource->GetLevelOfEffort(pTask.GetRawPointer());
			return levelOfEffort;
		}
		public unsafe void ChangeHourlyRate(Link pAssignment, double hourlyRate)
		{
			if (pAssignment != null)
				m_pResource->SetHourlyRate(pAssignment.GetRawPointer(), hourlyRate);
		}
		public unsafe void ChangeHourlyRate(Task pTask, double hourlyRate)
		{
			if (pTask != null)
				m_pResource->SetHourlyRate(pTask.GetRawPointer(), hourlyRate);
		}
		public unsafe bool HasTask(Task pTask)
		{
			// Each of these three checks answers false for a null task. Otherwise the task pointer
			// is cast to the common base type that the native query takes.
			bool ok = (pTask == null) ? false : m_pResource->HasTask((tdiproject.Base*)pTask.GetRawPointer());
			return ok;
		}
		public unsafe bool HasInheritedTask(Task pTask)
		{
			bool ok = (pTask == null) ? false : m_pResource->HasInheritedTask((tdiproject.Base*)pTask.GetRawPointer());
			return ok;
		}
		public unsafe bool HasAssignedTask(Task pTask)
		{
			bool ok = (pTask == null) ? false : m_pResource->HasAssignedTask((tdiproject.Base*)pTask.GetRawPointer());
			return ok;
		}
		public unsafe Link GetAssignment(Task pTask)
		{
			// A null task and a task with no native assignment both give null.
			if (pTask == null)
				return null;
			tdiproject.Link *pLink = m_pResource->GetAssignment((tdiproject.Base*)pTask.GetRawPointer());
			if (pLink == null)
				return null;
			// A new wrapper is made on each call, so two calls for the same task return distinct
			// Link objects over one native link.
			Link link = new Link(pLink);
			return link;
		}

	}
	public partial class Link : ProjectItem
	{

		#region Types Enumeration - LINKTYPES
		/// <summary>
		/// Type and LinkSuccessor cast these to the native link types by number, so the values must
		/// stay in step with the native ones; there is no zero member.
		/// </summary>
		public enum Types : int { 
			SuccessorOf = 1, 
			PredecessorOf = 2, 
			AssignedTo = 3,
			AssignmentOf = 4, 
			ReportedBy = 5, 
			ReporterOf = 6 
		};
		#endregion

		#region SubTypes Enumeration - LINKSUBTYPES
		/// <summary>
		/// SubType and LinkSuccessor cast these to the native subtypes by numeric value, so the
		/// values must keep matching the native ones.
		/// </summary>
		public enum SubTypes : int { 
			FinishToStart = 1, 
			StartToFinish = 2, 
			StartToStart = 3,
			FinishToFinish = 4
		};
		#endregion

		#region Issues Enumeration - LINKISSUES
		public enum Issues : int { 
			NoIssues = 0,
			OverlappedPredecessor = 1,
			OverlappedSuccessor = 2
		};
		#endregion

		/// <summary>
		/// Typed native pointer behind every Link member; none of them checks it for null.
		/// </summary>
		private unsafe tdiproject.Link* m_pLink = null;

		#region Instance Fields
		/// <summary>
		/// Filled with empty Durations by the constructor; the Work getters overwrite them on each
		/// read, and MyDispose drops them only when isDisposing is true.
		/// </summary>
		private Duration m_pLag;
		private Duration m_pWork;
		private Duration m_pWorkEstimate;
		private Duration m_pWorkActual;
		private Duration m_pWorkRemaining;
		private Duration m_pWorkVariance;
		#endregion

		#region Destructor Override - MyDispose
		protected override unsafe void MyDispose(bool isDisposing)
		{
			Logger.EnteringMethod();
			if (isDisposing)
			{
				m_pLag = null;
				m_pWork = null;
				m_pWorkEstimate = null;
				m_pWorkActual = null;
				m_pWorkRemaining = null;
				m_pWorkVariance = null;
			}
			m_pLink = null;
			base.MyDispose(isDisposing);
			Logger.ExitingMethod();
		}
		#endregion

		public unsafe Types Type
		{
			// A native type with no Types member comes back as that bare number.
			get { return (Types)m_pLink->GetType(); }
			set { m_pLink->SetType((tdiproject.Link.LINKTYPES)value); }
		}
		public unsafe SubTypes SubType
		{
			get { return (SubTypes)m_pLink->GetSubType(); }
			set { m_pLink->SetSubType((tdiproject.Link.LINKSUBTYPES)value); }
		}
		public unsafe string SourceID
		{
			get { return MarshalString(m_pLink->GetSourceID()); }
		}
		public unsafe string SourceDisplayName
		{
			get { return MarshalString(m_pLink->GetSourceDisplayName()); }
		}
		public unsafe int SourceUIOrdinal
		{
			get { return m_pLink->GetSourceUIOrdinal(); }
		}
		public unsafe string SinkID
		{
			get { return MarshalString(m_pLink->GetSinkID()); }
		}
		public unsafe string SinkDisplayName
		{
			get { return MarshalString(m_pLink->GetSinkDisplayName()); }
		}
		public unsafe int SinkUIOrdinal
		{
			get { return m_pLink->GetSinkUIOrdinal(); }
		}
		public unsafe string ResourceID
		{
			// Reads the link's source ID, so it always equals SourceID.
			get { return MarshalString(m_pLink->GetSourceID()); }
		}
		public unsafe Duration Work
		{
			// Each read stores a new Duration in hours built from the native value and returns it,
			// so objects returned earlier are not updated. The other three Work getters do the
			// same, and each setter needs a non-null value.
			get { m_pWork = new Duration(m_pLink->GetWork(), Duration.DISPLAYFORMAT.Hours); return m_pWork; }
			set { m_pLink->SetWork(value.GetRawPointer()); }
		}
		public unsafe Duration WorkEstimate
		{
			get { m_pWorkEstimate = new Duration(m_pLink->GetWorkEstimate(), Duration.DISPLAYFORMAT.Hours); return m_pWorkEstimate; }
			set { m_pLink->SetWorkEstimate(value.GetRawPointer()); }
		}
		public unsafe Duration WorkActual
		{
			get { m_pWorkActual = new Duration(m_pLink->GetWorkActual(), Duration.DISPLAYFORMAT.Hours); return m_pWorkActual; }
			set { m_pLink->SetWorkActual(value.GetRawPointer()); }
		}
		public unsafe Duration WorkRemaining
		{
			get { m_pWorkRemaining = new Duration(m_pLink->GetWorkRemaining(), Duration.DISPLAYFORMAT.Hours); return m_pWorkRemaining; }
			set { m_pLink->SetWorkRemaining(value.GetRawPointer()); }
		}
		/// <summary>
		/// The total, estimate and actual costs and their numbered slots 1 to 10 can be set; the
		/// variance and remaining figures are read-only.
		/// </summary>
		public unsafe double Cost
		{
			get { return m_pLink->GetCost(); }
			set { m_pLink->SetCost(value); }
		}
		public unsafe double CostEstimate
		{
			get { return m_pLink->GetCostEstimate(); }
			set { m_pLink->SetCostEstimate(value); }
		}
		public unsafe double CostActual
		{
			get { return m_pLink->GetCostActual(); }
			set { m_pLink->SetCostActual(value); }
		}
		public unsafe double CostVariance
		{
			get { return m_pLink->GetCostVariance(); }
		}
		public unsafe double CostRemaining
		{
			get { return m_pLink->GetCostRemaining(); }
		}
		public unsafe double Cost1
		{
			get { return m_pLink->GetCost1(); }
			set { m_pLink->SetCost1(value); }
		}
		public unsafe double Cost2
		{
			get { return m_pLink->GetCost2(); }
			set { m_pLink->SetCost2(value); }
		}
		public unsafe double Cost3
		{
			get { return m_pLink->GetCost3(); }
			set { m_pLink->SetCost3(value); }
		}
		public unsafe double Cost4
		{
			get { return m_pLink->GetCost4(); }
			set { m_pLink->SetCost4(value); }
		}
		public unsafe double Cost5
		{
			get { return m_pLink->GetCost5(); }
			set { m_pLink->SetCost5(value); }
		}
		public unsafe double Cost6
		{
			get { return m_pLink->GetCost6(); }
			set { m_pLink->SetCost6(value); }
		}
		public unsafe double Cost7
		{
			get { return m_pLink->GetCost7(); }
			set { m_pLink->SetCost7(value); }
		}
		public unsafe double Cost8
		{
			get { return m_pLink->GetCost8(); }
			set { m_pLink->SetCost8(value); }
		}
		public unsafe double Cost9
		{
			get { return m_pLink->GetCost9(); }
			set { m_pLink->SetCost9(value); }
		}
		public unsafe double Cost10
		{
			get { return m_pLink->GetCost10(); }
			set { m_pLink->SetCost10(value); }
		}
		public unsafe double CostEstimate1
		{
			get { return m_pLink->GetCostEstimate1(); }
			set { m_pLink->SetCostEstimate1(value); }
		}
		public unsafe double CostEstimate2
		{
			get { return m_pLink->GetCostEstimate2(); }
			set { m_pLink->SetCostEstimate2(value); }
		}
		public unsafe double CostEstimate3
		{
			get { return m_pLink->GetCostEstimate3(); }
			set { m_pLink->SetCostEstimate3(value); }
		}
		public unsafe double CostEstimate4
		{
			get { return m_pLink->GetCostEstimate4(); }
			set { m_pLink->SetCostEstimate4(value); }
		}
		public unsafe double CostEstimate5
		{
			get { return m_pLink->GetCostEstimate5(); }
			set { m_pLink->SetCostEstimate5(value); }
		}
		public unsafe double CostEstimate6
		{
			get { return m_pLink->GetCostEstimate6(); }
			set { m_pLink->SetCostEstimate6(value); }
		}
		public unsafe double CostEstimate7
		{
			get { return m_pLink->GetCostEstimate7(); }
			set { m_pLink->SetCostEstimate7(value); }
		}
		public unsafe double CostEstimate8
		{
			get { return m_pLink->GetCostEstimate8(); }
			set { m_pLink->SetCostEstimate8(value); }
		}
		public unsafe double CostEstimate9
		{
			get { return m_pLink->GetCostEstimate9(); }
			set { m_pLink->SetCostEstimate9(value); }
		}
		public unsafe double CostEstimate10
		{
			get { return m_pLink->GetCostEstimate10(); }
			set { m_pLink->SetCostEstimate10(value); }
		}
		public unsafe double CostActual1
		{
			get { return m_pLink->GetCostActual1(); }
			set { m_pLink->SetCostActual1(value); }
		}
		public unsafe double CostActual2
		{
			get { return m_pLink->GetCostActual2(); }
			set { m_pLink->SetCostActual2(value); }
		}
		public unsafe double CostActual3
		{
			get { return m_pLink->GetCostActual3(); }
			set { m_pLink->SetCostActual3(value); }
		}
		public unsafe double CostActual4
		{
			get { return m_pLink->GetCostActual4(); }
			set { m_pLink->SetCostActual4(value); }
		}
		public unsafe double CostActual5
		{
			get { return m_pLink->GetCostActual5(); }
			set { m_pLink->SetCostActual5(value); }
		}
		public unsafe double CostActual6
		{
			get { return m_pLink->GetCostActual6(); }
			set { m_pLink->SetCostActual6(value); }
		}
		public unsafe double CostActual7
		{
			get { return m_pLink->GetCostActual7(); }
			set { m_pLink->SetCostActual7(value); }
		}
		public unsafe double CostActual8
		{
			get { return m_pLink->GetCostActual8(); }
			set { m_pLink->SetCostActual8(value); }
		}
		public unsafe double CostActual9
		{
			get { return m_pLink->GetCostActual9(); }
			set { m_pLink->SetCostActual9(value); }
		}
		public unsafe double CostActual10
		{
			get { return m_pLink->GetCostActual10(); }
			set { m_pLink->SetCostActual10(value); }
		}
		/// <summary>
		/// The numbered variance slots have no setter here, only native reads.
		/// </summary>
		public unsafe double CostVariance1
		{
			get { return m_pLink->GetCostVariance1(); }
		}
		public unsafe double CostVariance2
		{
			get { return m_pLink->GetCostVariance2(); }
		}
		public unsafe double CostVariance3
		{
			get { return m_pLink->GetCostVariance3(); }
		}
		public unsafe double CostVariance4
		{
			get { return m_pLink->GetCostVariance4(); }
		}
		public unsafe double CostVariance5
		{
			get { return m_pLink->GetCostVariance5(); }
		}
		public unsafe double CostVariance6
		{
			get { return m_pLink->GetCostVariance6(); }
		}
		public unsafe double CostVariance7
		{
			get { return m_pLink->GetCostVariance7(); }
		}
		public unsafe double CostVariance8
		{
			get { return m_pLink->GetCostVariance8(); }
		}
		public unsafe double CostVariance9
		{
			get { return m_pLink->GetCostVariance9(); }
		}
		public unsafe double CostVariance10
		{
			get { return m_pLink->GetCostVariance10(); }
		}

		public unsafe double HourlyRate
		{
			get { return m_pLink->GetHourlyRate(); }
			set { m_pLink->SetHourlyRate(value); }
		}
		public unsafe double Units
		{
			get { return m_pLink->GetUnits(); }
			set { m_pLink->SetUnits(value); }
		}
		public unsafe double LevelOfEffort
		{
			get { return m_pLink->GetLevelOfEffort(); }
			set { m_pLink->SetLevelOfEffort(value); }
		}
		public unsafe bool HasIssue
		{
			get { return m_pLink->HasIssue(); }
		}

		public unsafe Link(tdiproject.Link* pLink) : base((tdiproject.Base*)pLink)
		{
			// If anything before ok = true throws, the finally block disposes the partly built
			// link before the exception propagates.
			bool ok = false; 
			try
			{
				m_pLink = pLink;
				// These Durations are never passed to the native link; the Work getters replace them
				// with what the link holds.
				m_pLag = new Duration();
				m_pWork = new Duration();
				m_pWorkEstimate = new Duration();
				m_pWorkActual = new Duration();
				m_pWorkVariance = new Duration();
				m_pWorkRemaining = new Duration();
				ok = true;
			}
			finally
			{
				if (!ok )
					Dispose(true);
			}
		}

		public unsafe tdiproject.Link* GetRawPointer()
		{
			return m_pLink;
		}
		public unsafe void AddWork(Duration pWork)
		{
			Logger.EnteringMethod();
			// pWork must be non-null, since its raw pointer goes straight to native code. The
			// three Change methods below pass their Duration the same way.
			m_pLink->AddWork(pWork.GetRawPointer());
			Logger.ExitingMethod();
		}
		public unsafe void ChangeWork(Duration pDelta)
		{
			Logger.EnteringMethod();
			m_pLink->ChangeWork(pDelta.GetRawPointer());
			Logger.ExitingMethod();
		}
		public unsafe void ChangeWorkEstimate(Duration pDelta)
		{
			Logger.EnteringMethod();
			m_pLink->ChangeWorkEstimate(pDelta.GetRawPointer());
			Logger.ExitingMethod();
		}
		public unsafe void ChangeWorkActual(Duration pDelta)
		{
			Logger.EnteringMethod();
			m_pLink->ChangeWorkActual(pDelta.GetRawPointer());
			Logger.ExitingMethod();
		}
		public unsafe bool CanLink(Resource pResource, Task pTask, int linkType, int units)
		{
			// A task that cannot be edited is refused without asking native code; pTask and
			// pResource must be non-null.
			if (!pTask.CanEdit)
				return false;
			// linkType is cast to the native link type by number, so a Types value cast to int can
			// be passed in.
			bool ok = m_pLink->CanLink((tdiproject.Base*)pResource.GetRawPointer(), (tdiproject.Base*)pTask.GetRawPointer(), (tdiproject.Link.LINKTYPES)linkType, units);
			return ok;
		}
		public unsafe bool LinkSuccessor(Task pSink, Task pSource, SubTypes subType, Duration pLag)
		{
			tdiproject.Task* ptci = pSink.GetRawPointer();
			tdiproject.Task* ptcm = pSource.GetRawPointer();
			// Both tasks must be non-null objects; only their raw pointers are checked here, and a
			// null pointer gives false before any native linking.
			if (ptci == null || ptcm == null)
				return false;
			// The sink becomes the predecessor of the source, so the order of the arguments decides
			// the direction of the dependency.
			bool ok = m_pLink->Link((tdiproject.Base*)ptci, (tdiproject.Base*)ptcm, tdiproject.Link.LINKTYPES.LT_SUCCESSOR_OF, (tdiproject.Link.LINKSUBTYPES)subType, pLag.GetRawPointer());
			return ok;
		}
		public unsafe bool LinkAssignment(Task pTask, Resource pResource, double hourlyRate, double units)
		{
			tdiproject.Task* ptask = pTask.GetRawPointer();
			tdiproject.Resource* presource = pResource.GetRawPointer();
			// A null raw pointer on either side gives false without linking.
			if (ptask == null || presource == null)
				return false;
			// This overload takes no type or subtype. The task goes first, then the resource, then
			// the rate and units.
			bool ok = m_pLink->Link((tdiproject.Base*)ptask, (tdiproject.Base*)presource, hourlyRate, units);
			return ok;
		}
		public unsafe void ApplyEndpointRamifications()
		{
			Logger.EnteringMethod();
			// Only successor links pass on predecessor effects; for any other link type this does
			// nothing beyond logging.
			if( m_pLink->GetType() == tdiproject.Link.LINKTYPES.LT_SUCCESSOR_OF )
				m_pLink->ApplyPredecessorRamifications();
			Logger.ExitingMethod();
		}
		public unsafe void ConnectEndpoints()
		{
			Logger.EnteringMethod();
			m_pLink->ConnectEndpoints();
			Logger.ExitingMethod();
		}
		public unsafe void DisconnectEndpoints()
		{
			Logger.EnteringMethod();
			m_pLink->DisconnectEndpoints();
			Logger.ExitingMethod();
		}
		public unsafe void ClearCycleIssue()
		{
			Logger.EnteringMethod();
			m_pLink->ClearCycleIssue();
			Logger.ExitingMethod();
		}
	}
}
