/*
 * Keeps a model made of a header Record holding source, server, desktop, display-name and notes
 * settings, plus a table of items keyed by ID, with edits staged through transactions. Callers
 * open a transaction, stage Add and Remove calls in pending tables, and CommitTransaction folds
 * them into the committed table. It also records the created, removed and override ID maps, writes
 * changed header fields into the record and raises events. AbortTransaction reloads the header
 * fields from the record instead. Merge and the ID-change methods open their own transaction only
 * when none is open, so they join a caller's.
 */
using System;
using System.Collections;
using MelmeVex;
using CymeRo;
using GaldaBex;
using ValtaTix;
using Debug = System.Diagnostics.Debug;

namespace IxlaRen
{
	/// <summary>
	/// Summary description for ModelBase.
	/// </summary>
	public class ModelBase : IModel, IDisposable
	{
		#region ImplementationMembers
		/// <summary>
		/// Only the fallback user; the UserID setter replaces it and rebuilds the ID prefix and
		/// suffix that CreateID uses.
		/// </summary>
		protected string mUserID = ApplicationConfiguration.UserEmailValue; // don't know who!
		protected string mDisplayName = "";
		private const string cSchemaID = "http://schemas.example/schemas/RecordSet.xsd";
		/// <summary>
		/// Counter for CreateID; it restarts at 1 each time createIDPrefixAndSuffix runs, and it is
		/// kept below 64000.
		/// </summary>
		private int m_createCount = 1;
		private string m_createPrefix;
		private string m_createSuffix;
		private ServerTypes mServerType;
		private DesktopTypes mDesktopType;
		private SourceTypes mSourceType = SourceTypes.IntelliGantt;
		private const string cDisplayName = "DN";
		private string mServerID = "";
		private string mServerScopeID = "";
		private string mServerURL = "";
		private string mDesktopID = "";
		private string mDesktopScopeID = "";
		private string mDesktopURL = "";
		protected string mNotes = "";
		// Notes
		private const string cNotes = "Notes";
		private const string cSourceType = "SourceType";
		private const string cServerType = "ServerType";
		private const string cServerID = "ServerID";
		private const string cServerScopeID = "ServerScopeID";
		private const string cServerURL = "ServerURL";
		private const string cDesktopType = "DesktopType";
		private const string cDesktopID = "DesktopID";
		private const string cDesktopScopeID = "DesktopScopeID";
		private const string cDesktopURL = "DesktopURL";
		private const string cCreatedIDs = "CreatedIDs";
		private const string cRemovedIDs = "RemovedIDs";
		private const string cOverrideIDs = "OverrideIDs";
		/// <summary>
		/// Persisted header record; Commit writes the fields below into it under the c* keys, and
		/// FromRecord reads them back.
		/// </summary>
		protected Record m_record;
		private Transaction m_transaction;
		/// <summary>
		/// Items added during the open transaction, keyed by ID; CommitTransaction moves them into
		/// mItems.
		/// </summary>
		protected Hashtable m_createsInTransaction = new Hashtable();
		// new items in the transaction
		protected Hashtable m_updatesInTransaction = new Hashtable(); // old items in the transaction
		protected Hashtable m_removesInTransaction = new Hashtable(); // items to be removed in the transaction
		/// <summary>
		/// Committed items keyed by ID; Has, Find and Items search it before the pending creates.
		/// </summary>
		protected Hashtable mItems = new Hashtable();
		/// <summary>
		/// Values are each item's ServerID, taken at commit; CommitTransaction serializes the map
		/// into the record under CreatedIDs.
		/// </summary>
		protected Hashtable m_createdIDs = new Hashtable(); // holds id to record id mapping
		/// <summary>
		/// Item ID to ServerID for items removed in committed transactions; Merge uses another
		/// model's copy to drop the same items here.
		/// </summary>
		protected Hashtable m_removedIDs = new Hashtable();
		/// <summary>
		/// Item ID to ServerID for items removed and then added again; Merge skips remote removals
		/// for these IDs and then empties the map.
		/// </summary>
		protected Hashtable m_overrideIDs = new Hashtable();
		private IDMapping m_idMapping = new IDMapping();
		protected bool m_isDirty; // this bit is set IFF there is anything in the record that needs to be written
		protected bool mIsSynchronizing; // this bit is set IFF the model is in synchronize mode
		#endregion
		#region Events
		/// <summary>
		/// Raised through the private Fire methods; the handlers receive the transaction name, or
		/// the Transaction object on commit.
		/// </summary>
		public event TransactionHandler1 TransactionOpened;
		public event TransactionHandler1 TransactionAborted;
		public event TransactionHandler2 TransactionCommitted;
		public event AddItemHandler AddItem;
		public event RemoveItemHandler RemoveItem;
		#endregion
		#region ConstantMembers
		/// <summary>
		/// Exposes the record key names so callers can read the serialized ID maps straight from
		/// the record.
		/// </summary>
		public static string CREATEDIDS
		{
			get { return cCreatedIDs; }
		}

		public static string REMOVEDIDS
		{
			get { return cRemovedIDs; }
		}

		public static string OVERRIDEIDS
		{
			get { return cOverrideIDs; }
		}
		#endregion
		#region InterfaceMembers
		/// <summary>
		/// ToRecordSet stamps the record set with this value; it is virtual so derived models can
		/// report their own schema.
		/// </summary>
		public virtual string SchemaID
		{
			get { return cSchemaID; }
		}

		public virtual int MajorVersion
		{
			get
			{
				return 1;
			}
		}

		public virtual int MinorVersion
		{
			get
			{
				return 0;
			}
		}

		// the model id of the person
		public string UserID
		{
			get
			{
				return mUserID;
			}
			// A null value falls back to the configured user; the prefix and suffix are rebuilt so
			// that later CreateID results embed the new user, with the counter back at 1.
			set
			{
				if (value == null)
					mUserID = ApplicationConfiguration.UserEmailValue;
				else
					mUserID = value;
				createIDPrefixAndSuffix();
			}
		}

		public virtual ModelTypes ModelType
		{
			get
			{
				return ModelTypes.Unknown;
			}
		}

		/// <summary>
		/// Stored on the header record rather than in a field, so it is unavailable after Dispose
		/// has released the record.
		/// </summary>
		public string ID 	// the model the object lives in
		{
			get
			{
				return m_record.ID;
			}
			set
			{
				m_record.ID = value;
			}
		}

		public virtual SourceTypes SourceType 
		{
			get
			{
				return mSourceType;
			}
			set
			{
				mSourceType = value;
			}
		}

		public virtual ServerTypes ServerType
		{
			get
			{
				return mServerType;
			}
			set
			{
				mServerType = value;
			}
		}

		public bool HasServerID
		{
			get
			{
				return mServerID != null && mServerID.Length > 0;
			}
		}

		public virtual string ServerID
		{
			get
			{
				return mServerID;
			}
			set
			{
				mServerID = value;
			}
		}

		public bool HasServerScopeID
		{
			get { return mServerScopeID != null && mServerScopeID.Length > 0; }
		}

		public string ServerScopeID
		{
			get { return mServerScopeID; }
			set { mServerScopeID = value; }
		}

		public bool HasServerURL
		{
			get { return mServerURL != null && mServerURL.Length > 0; }
		}

		public virtual string ServerURL 
		{
			get
			{
				return mServerURL;
			}
			set
			{
				mServerURL = value;
			}
		}

		public virtual DesktopTypes DesktopType
		{
			get
			{
				return mDesktopType;
			}
			set
			{
				mDesktopType = value;
			}
		}

		public bool HasDesktopID
		{
			get { return mDesktopID != null && mDesktopID.Length > 0; }
		} 

		public virtual string DesktopID
		{
			get
			{
				return mDesktopID;
			}
			set
			{
				mDesktopID = value;
			}
		}

		public bool HasDesktopScopeID
		{
			get { return mDesktopScopeID != null && mDesktopScopeID.Length > 0; }
		}

		public string DesktopScopeID
		{
			get { return mDesktopScopeID; }
			set { mDesktopScopeID = value; }
		}

		public bool HasDesktopURL
		{
			get { return mDesktopURL != null && mDesktopURL.Length > 0; }
		}

		public string DesktopURL
		{
			get
			{
				return mDesktopURL;
			}
			set
			{
				mDesktopURL = value;
			}
		}

		public string DisplayName
		{
			get
			{
				return mDisplayName;
			}
			set
			{
				// A null value is replaced by the configured display name, so the getter returns
				// null only after Dispose.
				if (value == null)
					mDisplayName = ApplicationConfiguration.UserDisplayNameValue;
				else
					mDisplayName = value;
			}
		}

		public string Notes
		{
			get
			{
				return mNotes;
			}
			set
			{
				mNotes = value;
			}
		}

		public bool IsRead
		{
			// Looks at committed and pending items alike; it returns true when the model has no
			// items.
			get
			{
				foreach (IBase ib in Items)
				{
					if (!ib.IsRead)
						return false;
				}
				return true;
			}
			set
			{
				foreach (IBase ib in Items)
				{
					ib.IsRead = value;
				}
			}
		}

		public bool IsDirty
		{
			get
			{
				return m_isDirty;
			}
			set
			{
				m_isDirty = value;
			}
		}

		// if ISS and IDE must be silent when mSynchronizing
		public bool IsSynchronizing
		{
			get
			{
				return mIsSynchronizing;
			}
			set
			{
				mIsSynchronizing = value;
			}
		}

		#region TransactionMembers
		public bool HasTransaction
		{
			get
			{
				return (m_transaction != null);
			}
		}

		public string TransactionName
		{
			get
			{
				if (m_transaction == null)
				{
					return "";
				}
				return m_transaction.Name;
			}
		}
		#endregion
		/// <summary>
		/// Builds a new list on every call, committed items first and then pending creates, so
		/// callers can loop over it while Add or Remove change the tables.
		/// </summary>
		public ArrayList Items
		{
			get
			{
				ArrayList alItems = new ArrayList();
				foreach (IBase item in mItems.Values)
				{
					alItems.Add(item);
				}
				foreach (IBase item in m_createsInTransaction.Values)
				{
					alItems.Add(item);
				}
				return alItems;
			}
		}

		/// <summary>
		/// Returns the live table, not a copy, so changes made by callers show up in the next
		/// commit's serialized map.
		/// </summary>
		public Hashtable CreatedIDs
		{
			get
			{
				return m_createdIDs;
			}
		}

		public Hashtable RemovedIDs
		{
			get
			{
				return m_removedIDs;
			}
		}

		public Hashtable OverrideIDs
		{
			get
			{
				return m_overrideIDs;
			}
		}

		public IDMapping IDMapping
		{
			get
			{
				return m_idMapping;
			}
			set
			{
				m_idMapping = value;
			}
		}
		#endregion

		/// <summary>
		/// Builds the header record and the ID prefix before any CreateID call, and the model
		/// starts clean.
		/// </summary>
		public ModelBase(string id)
		{
			m_record = new Record(id);
			createIDPrefixAndSuffix();
			m_isDirty = false;
		}

		/// <summary>
		/// The record built here is replaced again by FromRecordSet, which derived classes can
		/// override to load items.
		/// </summary>
		public ModelBase(RecordSet rs)
		{
			m_record = new Record(rs.ID);
			createIDPrefixAndSuffix();
			FromRecordSet(rs);
		}
		/// <summary>
		/// Releases the record and any open transaction and nulls every table; after this no other
		/// member can be used. Derived classes override it to release their own state.
		/// </summary>
		protected virtual void MyDispose()
		{
			if (m_record != null)
			{
				m_record.Dispose();
				m_record = null;
			}
			mServerID = null;
			mServerURL = null;
			mDesktopID = null;
			mDesktopURL = null;
			mDisplayName = null;
			mNotes = null;
			m_createsInTransaction = null; // new items in the transaction
			m_updatesInTransaction = null; // old items in the transaction
			m_removesInTransaction = null; // items to be removed in the transaction
			mItems = null;
			m_createdIDs = null; // holds localID to serverID mapping
			m_removedIDs = null;
			m_overrideIDs = null;
			if (m_transaction != null)
			{
				m_transaction.Dispose();
				m_transaction = null;
			}
			m_idMapping = null;
		}

		// Implement IDisposable.
		// Do not make this method virtual.
		// A derived class should not be able to override this method.
		public void Dispose()
		{
			MyDispose();
			GC.SuppressFinalize(this);
		}

		/// <summary>
		/// Prefix is the current ISODateTime text plus a dot; the suffix is a dot, the user ID, a
		/// dot and the ModelType name. For user u1 in the base class, the first ID is the timestamp
		/// text followed by ".1.u1.Unknown".
		/// </summary>
		private void createIDPrefixAndSuffix()
		{
			ISODateTime modifiedOn = new ISODateTime(true);
			m_createPrefix = modifiedOn.ToString();
			m_createPrefix += ".";
			m_createCount = 1;
			m_createSuffix = ".";
			m_createSuffix += mUserID;
			m_createSuffix += ".";
			m_createSuffix += ModelType;
		}

		// create a unique ID in this model
		public string CreateID()
		{
			// Tries counters 1 through 63999 in turn, skipping any ID that Has already finds among
			// committed or pending items.
			while (m_createCount < 64000)
			{
				string id = m_createPrefix + m_createCount.ToString() + m_createSuffix;
				m_createCount++;
				if (!Has(id))
				{
					return id;
				}
			}
			if (m_createCount >= 64000)
			{
				// When every counter is taken, a new timestamp prefix is made and the counter
				// restarts at 1 before trying again.
				createIDPrefixAndSuffix();
				return CreateID();
			}
			else
			{
				return ("BadID");
			}
		}

		// for merge - set the model id to a unique id. externally required
		public void GenerateNewModelID()
		{

			// A new GUID replaces the record ID, so a merged copy no longer shares the source
			// model's ID.
			ID = Guid.NewGuid().ToString();
		}

		// clear the contents of the model
		public virtual void Clear()
		{
			// Pending transaction tables are left as they are; only the committed items and the
			// three ID maps are emptied, in memory and in the record.
			mItems.Clear();
			ClearCreatedIDs();
			ClearRemovedIDs();
			ClearOverrideIDs();
		}

		public void ClearCreatedIDs()
		{
			m_createdIDs.Clear();
			m_record.RemoveData(cCreatedIDs);
		}

		public void ClearRemovedIDs()
		{
			m_removedIDs.Clear();
			m_record.RemoveData(cRemovedIDs);
		}

		public void ClearOverrideIDs()
		{
			m_overrideIDs.Clear();
			m_record.RemoveData(cOverrideIDs);
		}

		// check to see if a model has an id that is bound
		public bool Has(string id)
		{
			// Pending removes are not searched, so an ID removed in the open transaction counts as
			// absent.
			if ((mItems.ContainsKey(id)) || (m_createsInTransaction.ContainsKey(id)))
			{
				return true;
			}
			return false;
		}

		// check to see if a model has an id that is bound
		public bool Contains(IBase iBase)
		{
			// Compares values, not keys, so this scans both tables.
			if (mItems.ContainsValue(iBase))
			{
				return true;
			}
			if (m_createsInTransaction.ContainsValue(iBase))
			{
				return true;
			}
			return false;
		}

		// find an id in the model
		public IBase Find(string id)
		{
			if (mItems.ContainsKey(id))
				return (IBase)mItems[id];
			if (m_createsInTransaction.ContainsKey(id))
				return (IBase)m_createsInTransaction[id];
			return null;
		}

		// find an uri in the model
		public IBase Find(Uri uri)
		{

			foreach (IBase ib in mItems.Values)
			{
				// System.Uri overloads ==, so this compares addresses by value rather than by
				// reference.
				if (ib.URI == uri)
					return ib;
			}

			foreach (IBase ib in m_createsInTransaction.Values)
			{
				if (ib.URI == uri)
					return ib;
			}
			return null;
		}

		// add an item
		public bool Add(IBase ib)
		{
			// an item that was removed and is added again leaves the removed list and goes to the overrides list
			if (m_removedIDs.ContainsKey(ib.ID) == true)
			{
				// The ServerID kept as the override lets Merge keep this item even when the other
				// model lists it as removed.
				m_removedIDs.Remove(ib.ID);
				m_overrideIDs[ib.ID] = ib.ServerID;
			}
			m_createsInTransaction[ib.ID] = ib;
			FireAddItem(ib);
			return true;
		}

		// remove an item
		public bool Remove(string id)
		{
			if (mItems.ContainsKey(id))
			{
				// A committed item loses any pending update and its created and override entries,
				// then waits in the removes table until commit turns it into a RemovedIDs entry.
				if (m_updatesInTransaction.ContainsKey(id))
				{
					m_updatesInTransaction.Remove(id);
				}
				if (m_createdIDs.ContainsKey(id))
				{
					m_createdIDs.Remove(id);
				}
				if (m_overrideIDs.ContainsKey(id))
				{
					m_overrideIDs.Remove(id);
				}
				m_removesInTransaction[id] = mItems[id];
				mItems.Remove(id);
				FireRemoveItem(id);
				return true;
			}
			else
			{
				// An item added in this transaction is simply dropped, so it never reaches
				// CreatedIDs or RemovedIDs.
				if (m_createsInTransaction.ContainsKey(id))
				{
					m_createsInTransaction.Remove(id);
					FireRemoveItem(id);
					return true;
				}
			}
			return false;
		}

		// clear a collection
		public virtual bool ClearCollection(string id)
		{
			return false;
		}

		// audit IO
		public virtual void FromRecordSet(RecordSet rs)
		{
			// The base version keeps only the record ID; the other records are left to derived
			// classes.
			Clear();
			m_record = new Record(rs.ID);
		}

		// the element
		public virtual void FromRecord(Record record)
		{

			// Restores the three ID maps; each call swaps in new tables built from the stored
			// strings, replacing the previous ones.
			string s = record.GetData(cCreatedIDs);
			m_createdIDs = Utilities.idHashFromString(s);

			s = record.GetData(cRemovedIDs);
			m_removedIDs = Utilities.idHashFromString(s);

			s = record.GetData(cOverrideIDs);
			m_overrideIDs = Utilities.idHashFromString(s);

			mSourceType = (SourceTypes)record.GetDataAsInt(cSourceType);
			mServerType = (ServerTypes)record.GetDataAsInt(cServerType);
			// IDs, names and notes are unescaped because Commit stores them escaped; URLs are
			// stored and read raw.
			string se = Utilities.Unescape(record.GetData(cServerID));
			mServerID = se;


			string serverScopeID = Utilities.Unescape(record.GetData(cServerScopeID));
			mServerScopeID = serverScopeID;

			mServerURL = record.GetData(cServerURL);

			mDesktopType = (DesktopTypes)record.GetDataAsInt(cDesktopType);
			string de = Utilities.Unescape(record.GetData(cDesktopID));
			mDesktopID = de;

			string desktopScopeID = Utilities.Unescape(record.GetData(cDesktopScopeID));
			mDesktopScopeID = desktopScopeID;

			mDesktopURL = record.GetData(cDesktopURL);

			string dn = record.GetData(cDisplayName);
			mDisplayName = Utilities.Unescape(dn);

			string n = record.GetData(cNotes);
			mNotes = Utilities.Unescape(n);

			// The fields now match the record, so nothing is waiting to be written.
			m_isDirty = false;
		}

		// copy dropped items (model and elements)
		public virtual void FromModel(IModel im)
		{
			// Takes the user and header fields from the other model's record; items are not copied
			// here.
			Clear();

			mUserID = im.UserID;

			FromRecord(im.ToRecord());
		}

		// return content of record - let caller do whatever she wants
		public Record ToRecord()
		{
			return m_record;
		}

		// return the content of the model - let callers do whatever they want
		public virtual RecordSet ToRecordSet()
		{
			// The header record comes first and then the committed items only; items added in an
			// open transaction are left out.
			RecordSet rs = new RecordSet(SchemaID, ID);

			rs.AddRecord(m_record);

			// the elements...
			foreach (IBase ib in mItems.Values)
			{
				rs.AddRecord(ib.ToRecord());
			}

			return rs;
		}

		public void MarkAllUnread()
		{
			foreach (IBase ib in Items)
			{
				ib.IsRead = false;
			}

		}

		public void MarkAllRead()
		{

			foreach (IBase ib in Items)
			{
				ib.IsRead = true;
			}
		}

		// mark as edited in the model
		public void TimeStamp(ISODateTime timeStamp)
		{
			foreach (IBase ib in Items)
			{
				// Stamps every item, pending ones included, with this model's current user.
				ib.TimeStamp(mUserID, timeStamp);
			}
		}

		// mark as edited in the model
		public void TimeStamp(ISODateTime timeStamp, string id)
		{
			foreach (IBase ib in Items)
			{
				ib.TimeStamp(mUserID, timeStamp, id);
			}
		}

		// prepare for a merge
		public bool InitializeMerge()
		{
			return true;
		}

		// merge with another model's record, keeping this model's id maps
		private void mergeModel(IModel iModel)
		{
			// The three ID-map values are saved and stripped before Record.Merge so the other
			// model's maps cannot replace them, then they are written back under the current user
			// and time.
			string s = m_record.GetData(cCreatedIDs);
			string s1 = m_record.GetData(cRemovedIDs);
			string s2 = m_record.GetData(cOverrideIDs);
			m_record.RemoveData(cCreatedIDs);
			m_record.RemoveData(cRemovedIDs);
			m_record.RemoveData(cOverrideIDs);
			m_record.Merge(iModel.ToRecord());
			ISODateTime modifiedOn = new ISODateTime(true);
			m_record.ModifyData(UserID, modifiedOn, cCreatedIDs, s, false);
			m_record.ModifyData(UserID, modifiedOn, cRemovedIDs, s1, false);
			m_record.ModifyData(UserID, modifiedOn, cOverrideIDs, s2, false);
		}

		public bool Merge(IModel iModel)
		{
			// A transaction is opened and committed here only when the caller has none open, so a
			// merge made inside a caller's transaction joins it.
			bool tOpened = OpenTransaction("DrataVia.Library.Merge");
			mergeModel(iModel);
			// An ID the other model removed is removed here too, unless this model re-added it,
			// which the override map records.
			foreach (System.Collections.DictionaryEntry d in iModel.RemovedIDs)
			{
				if (Has((string)d.Key) && !m_overrideIDs.ContainsKey((string)d.Key)) // test for those errant type items
					Remove((string)d.Key);
			}
			// Overrides only matter for the removal step above, so they are emptied once it has
			// run.
			m_overrideIDs.Clear();
			// Items both models hold are merged item by item; those that report a change are
			// queued so CommitTransaction commits them.
			foreach (IBase ib in mItems.Values)
			{
				IBase ib1 = iModel.Find(ib.ID);
				if (ib1 != null)
				{
					if (ib.Merge(ib1))
					{
						m_updatesInTransaction[ib.ID] = ib;
					}
				}
			}
			// Items the other model created are added here when this model has neither removed
			// them nor holds them; Add stages them as pending creates.
			foreach (System.Collections.DictionaryEntry d in iModel.CreatedIDs)
			{
				if (!m_removedIDs.ContainsKey(d.Key))
				{
					IBase ib = Find((string)d.Key);
					if (ib == null)
					{
						IBase ib1 = iModel.Find((string)d.Key);
						if (ib1 != null)
							Add(ib1);
					}
				}
			}
			if (tOpened)
			{
				CommitTransaction();
			}
			return true;
		}

		// make required changes for after merge
		public bool FinalizeMerge()
		{
			return true;
		}

		// Change the ID in all of its items; used in merge ...
		public bool ChangeID(string fromID, string toID)
		{
			bool tOpened = false;
			if (!HasTransaction)
			{
				OpenTransaction("DrataVia.Library.ChangeID");
				tOpened = true;
			}
			// When the ID being replaced is the model's user, the record's references and the user
			// field follow it.
			if (mUserID == fromID)
			{
				m_record.ChangeID(fromID, toID);
				mUserID = toID;
			}
			// Each item rewrites its own references in every table, pending removes included,
			// before the tables are rekeyed.
			foreach (IBase ib in mItems.Values)
			{
				ib.ChangeID(fromID, toID);
			}
			foreach (IBase ib in m_createsInTransaction.Values)
			{
				ib.ChangeID(fromID, toID);
			}
			foreach (IBase ib in m_removesInTransaction.Values)
			{
				ib.ChangeID(fromID, toID);
			}
			// If toID is already held by another item, the item under fromID is removed and not
			// put back, so the table never holds two items with one ID.
			if (mItems.ContainsKey(fromID))
			{
				IBase ib = (IBase)mItems[fromID];
				mItems.Remove(fromID);
				IBase ib1 = Find(toID);
				if (ib1 == null)
				{
					ib.ID = toID;
					mItems[toID] = ib;
				}
			}
			if (m_createsInTransaction.ContainsKey(fromID))
			{
				IBase ib = (IBase)m_createsInTransaction[fromID];
				m_createsInTransaction.Remove(fromID);
				IBase ib1 = Find(toID);
				if (ib1 == null)
				{
					ib.ID = toID;
					m_createsInTransaction[toID] = ib;
				}
			}

			// The ID maps keep their ServerID values and only change the key.
			if (m_createdIDs.ContainsKey(fromID))
			{
				string s = (string)m_createdIDs[fromID];
				m_createdIDs.Remove(fromID);
				m_createdIDs[toID] = s;
			}

			if (m_removedIDs.ContainsKey(fromID))
			{
				string s = (string)m_removedIDs[fromID];
				m_removedIDs.Remove(fromID);
				m_removedIDs[toID] = s;
			}

			if (m_overrideIDs.ContainsKey(fromID))
			{
				string s = (string)m_overrideIDs[fromID];
				m_overrideIDs.Remove(fromID);
				m_overrideIDs[toID] = s;
			}

			if (tOpened)
			{
				CommitTransaction();
			}
			return true;
		}

		// Change the role of a user; not supported here
		public bool ChangeUserRole(string userID, int role)
		{
			return false;
		}

		// Change the ID in all of its items; used in merge ...
		public bool ChangeIDs(IDMapping ids)
		{
			bool tOpened = false;
			if (!HasTransaction)
			{
				OpenTransaction("IxlaRen.ModalBase.ChangeID");
				tOpened = true;
			}

			// GetToID gives null when the user has no mapping, and then the user is kept.
			string toUserID = ids.GetToID(mUserID);
			if (toUserID != null)
				mUserID = toUserID;

			// Every mapping is applied to every committed item, so n items and m mappings make n
			// times m ChangeID calls.
			foreach (IBase ib in mItems.Values)
			{
				foreach (DictionaryEntry de in ids.FromIDs)
				{
					ib.ChangeID((string)de.Key, (string)de.Value);
				}
			}

			foreach (DictionaryEntry de in ids.FromIDs)
			{
				string fromID = (string)de.Key;
				string toID = (string)de.Value;
				// The Hashtable indexer gives null for a missing key, so mappings for IDs this
				// model lacks are skipped; pending and removed items are not rekeyed here.
				IBase ib = (IBase)mItems[fromID];
				if (ib != null)
				{
					mItems.Remove(fromID);
					ib.ID = toID;
					mItems[toID] = ib;
				}
			}


			if (tOpened)
			{
				CommitTransaction();
			}
			return true;
		}

		// recompute the dirty bit for the model
		public void ComputeIsDirty()
		{
			// These locals hide the fields with their escaped forms so they compare with the
			// escaped values Commit wrote; the URL fields are compared raw.
			string mServerID = Utilities.Escape(this.mServerID);
			string mServerScopeID = Utilities.Escape(this.mServerScopeID);
			string mDesktopID = Utilities.Escape(this.mDesktopID);
			string mDesktopScopeID = Utilities.Escape(this.mDesktopScopeID);
			string mDisplayName = Utilities.Escape(this.mDisplayName);
			string mNotes = Utilities.Escape(this.mNotes);
			int sourceType = m_record.GetDataAsInt(cSourceType);
			// The checks stop at the first header field that differs from the record. The bit is
			// only set here and never cleared, so an earlier true stays.
			if ((int)mSourceType != sourceType)
			{
				m_isDirty = true;
			}
			else
			{
				int serverType = m_record.GetDataAsInt(cServerType);
				if ((int)mServerType != serverType)
				{
					m_isDirty = true;
				}
				else
				{
					if (mServerID != m_record.GetData(cServerID))
					{
						m_isDirty = true;
					}
					else
					{
						if (mServerScopeID != m_record.GetData(cServerScopeID))
						{
							m_isDirty = true;
						}
						else
						{
							if (mServerURL != m_record.GetData(cServerURL))
							{
								m_isDirty = true;
							}
							else
							{
								int desktopType = m_record.GetDataAsInt(cDesktopType);
								if ((int)mDesktopType != desktopType)
								{
									m_isDirty = true;
								}
								else
								{
									if (mDesktopID != m_record.GetData(cDesktopID))
									{
										m_isDirty = true;
									}
									else
									{
										if (mDesktopScopeID != m_record.GetData(cDesktopScopeID))
										{
											m_isDirty = true;
										}
										else
										{
											if (mDesktopURL != m_record.GetData(cDesktopURL))
											{
												m_isDirty = true;
											}
											else
											{
												if (mDisplayName != m_record.GetData(cDisplayName))
												{
													m_isDirty = true;
												}
												else
												{
													if (mNotes != m_record.GetData(cNotes))
													{
														m_isDirty = true;
													}
												}
											}
										}
									}

								}
							}
						}
					}
				}
			}


			// Each committed item checks itself, and dirty ones are queued as updates for the
			// commit.
			foreach (IBase ib in mItems.Values)
			{
				ib.ComputeIsDirty();
				if (ib.IsDirty)
				{
					m_updatesInTransaction[ib.ID] = ib;
				}
			}
		}

		#region Transaction Methods
		// open a transaction - return false if can't open this one
		public bool OpenTransaction(string transactionName)
		{
			// Returning false when a transaction is already open lets Merge, ChangeID and
			// ChangeIDs join a caller's transaction instead of nesting.
			if (HasTransaction)
			{
				return false;
			}
			m_transaction = new Transaction(transactionName);
			// Only committed items are opened; items added later in the transaction are not.
			foreach (IBase ib in mItems.Values)
			{
				ib.Open();
			}
			FireOpenTransaction();
			return true;
		}

		// abort a transaction
		public bool AbortTransaction()
		{
			// Header fields are restored from the record, which still holds the last committed
			// values because Commit writes to it only during a commit.
			foreach (IBase ib in mItems.Values)
			{
				ib.Abort();
			}
			FromRecord(m_record);
			// Handlers run while the transaction is still set, so TransactionName still gives its
			// name.
			FireAbortTransaction();
			m_transaction = null;
			return true;
		}

		// commit a list of changes
		public void Commit(string modifiedBy, ISODateTime modifiedOn)
		{
			string s;
			// Type fields are stored as ints, and IDs, names and notes escaped, matching how
			// FromRecord and ComputeIsDirty read them back.
			m_record.ModifyData(modifiedBy, modifiedOn, cSourceType, (int)mSourceType);
			m_record.ModifyData(modifiedBy, modifiedOn, cServerType, (int)mServerType);
			s = Utilities.Escape(mServerID);
			m_record.ModifyData(modifiedBy, modifiedOn, cServerID, s, true);
			s = Utilities.Escape(mServerScopeID);
			m_record.ModifyData(modifiedBy, modifiedOn, cServerScopeID, s, true);
			m_record.ModifyData(modifiedBy, modifiedOn, cServerURL, mServerURL, true);
			m_record.ModifyData(modifiedBy, modifiedOn, cDesktopType, (int)mDesktopType);
			s = Utilities.Escape(mDesktopID);
			m_record.ModifyData(modifiedBy, modifiedOn, cDesktopID, s, true);
			s = Utilities.Escape(mDesktopScopeID);
			m_record.ModifyData(modifiedBy, modifiedOn, cDesktopScopeID, s, true);
			m_record.ModifyData(modifiedBy, modifiedOn, cDesktopURL, mDesktopURL, true);
			s = Utilities.Escape(mDisplayName);
			m_record.ModifyData(modifiedBy, modifiedOn, cDisplayName, s, true);
			s = Utilities.Escape(mNotes);
			m_record.ModifyData(modifiedBy, modifiedOn, cNotes, s, true);
			m_isDirty = false;
		}

		// commit a transaction - return the transaction if all is well
		public Transaction CommitTransaction()
		{
			// Runs first so that changed header fields and dirty items are caught before anything
			// is written.
			ComputeIsDirty();

			ISODateTime modifiedOn = new ISODateTime(true);

			// copy removed elements to model
			foreach (IBase ib in m_removesInTransaction.Values)
			{
				// A removed item loses its created entry and gains a RemovedIDs entry holding its
				// ServerID, then commits its own removal.
				if (m_createdIDs.ContainsKey(ib.ID))
				{
					m_createdIDs.Remove(ib.ID);
				}
				m_removedIDs[ib.ID] = ib.ServerID;
				ib.Commit(mUserID, modifiedOn);
			}
			m_removesInTransaction.Clear();

			// update changed elements
			foreach (IBase ib in m_updatesInTransaction.Values)
			{
				ib.Commit(mUserID, modifiedOn);
			}
			m_updatesInTransaction.Clear();

			// copy new elements to model
			foreach (IBase ib in m_createsInTransaction.Values)
			{
				// New items get a CreatedIDs entry with their ServerID and move into mItems, so
				// later Has and Find calls find them in the committed table.
				m_createdIDs[ib.ID] = ib.ServerID;
				ib.Commit(mUserID, modifiedOn);
				mItems[ib.ID] = ib;
			}
			m_createsInTransaction.Clear();

			// write it out if there are changes
			if (m_isDirty == true)
			{
				// Header fields are written only when ComputeIsDirty or a caller found a change;
				// the ID maps below are written on every commit.
				Commit(mUserID, modifiedOn);
			}

			// write created id map
			string s = Utilities.stringFromIDHash(m_createdIDs);
			m_record.ModifyData(mUserID, modifiedOn, cCreatedIDs, s, false);

			// write removed id map
			s = Utilities.stringFromIDHash(m_removedIDs);
			m_record.ModifyData(mUserID, modifiedOn, cRemovedIDs, s, false);

			// write override id map
			s = Utilities.stringFromIDHash(m_overrideIDs);
			m_record.ModifyData(mUserID, modifiedOn, cOverrideIDs, s, false);

			// get ready for another transaction
			Transaction t = m_transaction;
			// and send it to the interested party!
			FireCommitTransaction(t);
			m_transaction = null;

			return t;
		}
		#endregion
		public void CollectGarbage()
		{
			// not now!
		}

		#region Transaction Firing
		// indicate that a transaction was opened
		private void FireOpenTransaction()
		{
			// Raising an event with no handlers is skipped, so these calls need no subscribers.
			if (TransactionOpened != null)
				TransactionOpened(this, TransactionName);
		}

		// indicate that a transaction was aborted
		private void FireAbortTransaction()
		{
			if (TransactionAborted != null)
				TransactionAborted(this, TransactionName);
		}

		// indicate that a transaction was committed
		private void FireCommitTransaction(Transaction transaction)
		{
			if (TransactionCommitted != null)
				TransactionCommitted(this, transaction);
		}
		#endregion
		#region Add, Remove Firing
		// indicate that an item was added to the model
		public void FireAddItem(IBase item)
		{
			// Add and Remove call these as soon as an item is staged, before any commit.
			if (AddItem != null)
				AddItem(this, item);
		}

		// indicate that an item was removed from the model
		public void FireRemoveItem(string id)
		{
			if (RemoveItem != null)
				RemoveItem(this, id);
		}
		#endregion
	}
}
