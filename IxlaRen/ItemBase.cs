/*
 * Holds one item as a Record plus editable copies of its fields. FromRecord builds a new Record
 * from the given one, moves the known named entries out of its data into member fields and keeps
 * every other entry in mAttributes. Commit writes the members and attributes back into the Record
 * with ModifyData, and ComputeIsDirty compares the members against the Record. Abort and Merge
 * reload the members through FromRecord, so member edits not yet committed are dropped. Display
 * name and notes are stored escaped in the Record and held unescaped in the members.
 */
namespace IxlaRen
{
  using System;
  using System.Collections;
	using MelmeVex;
  using CymeRo;
    
  public class ItemBase : IBase, IDisposable
  {
    /// <summary>
    /// Names of the Record data entries that FromRecord lifts into member fields and Commit writes
    /// back; an entry with any other name stays in mAttributes.
    /// </summary>
    private const string cURI = "URI";
    private const string cServerID = "SID";
    private const string cServerURL = "SURL";
    private const string cDesktopID = "DID";
    private const string cDesktopURL = "CURL";
    private const string cDisplayName = "DN";
    private const string cNotes = "Notes";
    private const string cRichText1 = "RT1";
    private const string cRichText2 = "RT2";
    private const string cReserved1 = "R1";
    private const string cReserved2 = "R2";
    protected const string cTrue = "1";
    protected const string cFalse = "0";

    private string mURI = "";
    private string mServerID = "";
    private string mServerURL = "";
    private string mDesktopID = "";
    private string mDesktopURL = "";
    private string mDisplayName = "";
    private string mNotes = "";
    /// <summary>
    /// Record data entries that have no member field of their own, keyed by entry name; the
    /// RichText and Reserved values are held here in escaped form.
    /// </summary>
    protected Hashtable mAttributes = new Hashtable();

    protected Record mRecord;
    /// <summary>
    /// Set only by ComputeIsDirty, and cleared by FromRecord and Commit.
    /// </summary>
    protected bool mIsDirty;

    /// <summary>
    /// The member fields keep their empty-string defaults, and InitializeRecord can then stamp the
    /// creator and times on the new Record.
    /// </summary>
    public ItemBase(string id)
    {
      mRecord = new Record(id);
    }

    /// <summary>
    /// FromRecord is virtual, so an override in a derived class runs here before that class's
    /// constructor body has run.
    /// </summary>
    public ItemBase(Record record)
    {
      FromRecord(record);
    }

    /// <summary>
    /// Afterwards, members that read mRecord or mAttributes, such as ID or RichText1, throw
    /// NullReferenceException.
    /// </summary>
    protected virtual void MyDispose()
    {
      // Remove Local Record
      if (mRecord != null)
      {
        mRecord.Dispose();
        mRecord = null;
      }

      // Clean Up Local Variables
      mURI = null;
      mDesktopID = null;
      mServerID = null;
      mServerURL = null;
      mDisplayName = null;
      mNotes = null;
      mAttributes = null;
    }

    public void Dispose()
    {
      this.MyDispose();
      GC.SuppressFinalize(this);        
    }

    /// <summary>
    /// Needs mRecord, so it follows a constructor; the modified user and time are set to the
    /// created ones, so a new record starts with matching creation and modification stamps.
    /// </summary>
    public void InitializeRecord(string createdBy, ISODateTime createdOn)
    {
      // ID is already set
      mRecord.CreatedBy = createdBy;
      mRecord.CreatedOn = createdOn;
      mRecord.ModifiedBy = createdBy;
      mRecord.ModifiedOn = createdOn;
    }

    public string ID
    {
      get { return mRecord.ID; }
      set { mRecord.ID = value; }
    }

    public bool HasServerID
    {
      // False for both null and empty, and FromRecord sets an absent entry to an empty string.
      get { return mServerID != null && mServerID.Length > 0; }
    }

    public string ServerID
    {
      get { return mServerID; }
      set
      {
				mServerID = value;
      } 
    }

    public string ServerURL
    {
      get { return mServerURL; }
      set
      {
				mServerURL = value;
      } 
    }

    public bool HasDesktopID
    {
      get { return mDesktopID != null && mDesktopID.Length > 0; }
    }

    public string DesktopID
    {
      get { return mDesktopID; }
      set
      {
				mDesktopID = value;
      } 
    }

    public string DesktopURL
    {
      get { return mDesktopURL; }
      set
      {
        mDesktopURL = value;
      }
    }

    public string CreatedBy
    {
      get { return mRecord.CreatedBy; }
      set { mRecord.CreatedBy = value; }
    }

    public ISODateTime CreatedOn
    {
      get { return mRecord.CreatedOn; }
      set { mRecord.CreatedOn = value; }
    }

    public string ModifiedBy
    {
      get { return mRecord.ModifiedBy; }
      set { mRecord.ModifiedBy = value; }
    }

    public ISODateTime ModifiedOn
    {
      get { return mRecord.ModifiedOn; }
      set { mRecord.ModifiedOn = value; }
    }

    public string RemovedBy
    {
      get { return mRecord.RemovedBy; }
      set { mRecord.RemovedBy = value; }
    }

    public ISODateTime RemovedOn
    {
      get { return mRecord.RemovedOn; }
      set { mRecord.RemovedOn = value; }
    }
    
    /// <summary>
    /// Stored as a string, so an empty string reads back as null, and a non-empty one is parsed by
    /// Uri, which throws UriFormatException if it is not a valid URI. The setter calls ToString, so
    /// assigning null throws.
    /// </summary>
    public Uri URI
    {
      get
      {
        if (mURI.Length > 0) return new Uri(mURI);
        return null;
      }
      set
      {
        mURI = value.ToString();
      }
    }

    public bool IsRead
    {
      get { return mRecord.IsRead; }
      set { mRecord.IsRead = value; }
    }

    public virtual bool IsDirty
    {
      get { return mIsDirty; }
    }

    public string DisplayName
    {
      get { return mDisplayName; }
      set { mDisplayName = value; }
    }

    public string Notes
    {
      get { return mNotes; }
      set { mNotes = value; }
    }

    public string RichText1
    {
      get
      {
        // The setter stores the value XML-escaped and the getter unescapes it; assigning null
        // removes the entry, so the getter then returns null. RichText2 and the Reserved
        // properties follow the same pattern.
        string value = (string)mAttributes[cRichText1];
        if (value != null)
        {
          return Utilities.Unescape(value);
        }
        return null;
      }
      set
      {
        if (value != null)
        {
          mAttributes[cRichText1] = Utilities.XMLEscape(value);
        }
        else
        {
          mAttributes.Remove(cRichText1);
        }
      }
    }

    public string RichText2
    {
      get
      {
        string value = (string)mAttributes[cRichText2];
        if (value != null)
        {
          return Utilities.Unescape(value);
        }
        return null;
      }
      set
      {
        if (value != null)
        {
          mAttributes[cRichText2] = Utilities.XMLEscape(value);
        }
        else
        {
          mAttributes.Remove(cRichText2);
        }
      }
    }

    public string Reserved1
    {
      get
      {
        string value = (string)mAttributes[cReserved1];
        if (value != null)
        {
          return Utilities.Unescape(value);
        }
        return null;
      }
      set
      {
        if (value != null)
        {
          mAttributes[cReserved1] = Utilities.XMLEscape(value);
        }
        else
        {
          mAttributes.Remove(cReserved1);
        }
      }
    }

    public string Reserved2
    {
      get
      {
        string value = (string)mAttributes[cReserved2];
        if (value != null)
        {
          return Utilities.Unescape(value);
        }
        return null;
      }
      set
      {
        if (value != null)
        {
          mAttributes[cReserved2] = Utilities.XMLEscape(value);
        }
        else
        {
          mAttributes.Remove(cReserved2);
        }
      }
    }

    public Record ToRecord()
    {
      return mRecord;
    }
    
    /// <summary>
    /// Falls back to the ID when the display name is null or empty; for example, an item with ID
    /// "a1" and no display name prints "a1".
    /// </summary>
    public override string ToString()
    {
      if (mDisplayName == null || mDisplayName.Length == 0)
      {
        return ID;
      }
      else
      {
        return mDisplayName;
      }
    }

    public virtual void FromRecord(Record record)
    {
      // Every data entry is first copied into mAttributes, then each known name is moved out into
      // its field, and an absent name gives an empty string. For a record holding URI, DN and RT1
      // entries, mURI and the unescaped mDisplayName are filled, and only RT1 remains in
      // mAttributes.
      mRecord = new Record(record);
      mAttributes.Clear();

      foreach (SyncData sd in mRecord)
      {
        mAttributes[sd.Name] = sd.Data;
      }

      if (mAttributes.ContainsKey(cURI))
      {
        mURI = (string)mAttributes[cURI];
        mAttributes.Remove(cURI);
      }
      else
      {
        mURI = "";
      }

      if (mAttributes.ContainsKey(cServerID))
      {
        mServerID = (string)mAttributes[cServerID];
        mAttributes.Remove(cServerID);
      }
      else
      {
        mServerID = "";
      }

      if (mAttributes.ContainsKey(cServerURL))
      {
        mServerURL = (string)mAttributes[cServerURL];
        mAttributes.Remove(cServerURL);
      }
      else
      {
        mServerURL = "";
      }

      if (mAttributes.ContainsKey(cDesktopID))
      {
        mDesktopID = (string)mAttributes[cDesktopID];
        mAttributes.Remove(cDesktopID);
      }
      else
      {
        mDesktopID = "";
      }

      if (mAttributes.ContainsKey(cDesktopURL))
      {
        mDesktopURL = (string)mAttributes[cDesktopURL];
        mAttributes.Remove(cDesktopURL);
      }
      else
      {
        mDesktopURL = "";
      }

      if (mAttributes.ContainsKey(cDisplayName))
      {
        mDisplayName = (string)mAttributes[cDisplayName];
        mDisplayName = Utilities.Unescape(mDisplayName);
        mAttributes.Remove(cDisplayName);
      }
      else
      {
        mDisplayName = "";
      }

      if (mAttributes.ContainsKey(cNotes))
      {
        mNotes = (string)mAttributes[cNotes];
        mNotes = Utilities.Unescape(mNotes);
        mAttributes.Remove(cNotes);
      }
      else
      {
        mNotes = "";
      }

      mIsDirty = false;
    }

		public virtual bool Merge(IxlaRen.IBase ib)
		{
			// The members are reloaded from the merged record only when the merge succeeds, which
			// discards edits not yet committed; on false the members are left as they were.
			if (mRecord.Merge(ib.ToRecord()))
			{
				this.FromRecord(mRecord);
				return true;
			}
			return false;
		}

    public virtual void TimeStamp(MelmeVex.ISODateTime modifiedOn)
    {
      mRecord.TimeStamp(modifiedOn);
    }

    public virtual void TimeStamp(string modifiedBy, ISODateTime modifiedOn)
    {
      mRecord.TimeStamp(modifiedBy, modifiedOn);
    }

    public virtual void TimeStamp(string modifiedBy, ISODateTime modifiedOn, string id)
    {
      mRecord.TimeStamp(modifiedBy, modifiedOn, id);
    }

    public virtual void MarkUnread(string keyName)
    {
      mRecord.MarkUnread(keyName);
    }

    public virtual void ChangeID(string fromUserID, string toUserID)
    {
      mRecord.ChangeID(fromUserID, toUserID);
    }

    public virtual void ComputeIsDirty()
    {
      // Once dirty, the flag stays set until Commit or FromRecord clears it. The first difference
      // found sets the flag and stops the checks.
      if (mIsDirty) return;

      if (mURI != mRecord.GetData(cURI))
      {
        mIsDirty = true;
        return;
      }

      if (mDesktopID != mRecord.GetData(cDesktopID))
      {
        mIsDirty = true;
        return;
      }

      if (mServerID != mRecord.GetData(cServerID))
      {
        mIsDirty = true;
        return;
      }

      if (mServerURL != mRecord.GetData(cServerURL))
      {
        mIsDirty = true;
        return;
      }

      if (mDesktopURL != mRecord.GetData(cDesktopURL))
      {
        mIsDirty = true;
        return;
      }

      // Display name and notes are escaped before comparing, because the Record holds their
      // escaped form.
      string v1 = Utilities.Escape(mDisplayName);
      if (v1 != mRecord.GetData(cDisplayName))
      {
        mIsDirty = true;
        return;
      }
      string v2 = Utilities.Escape(mNotes);
      if (v2 != mRecord.GetData(cNotes))
      {
        mIsDirty = true;
      }
    }

    public virtual void Open()
    {
      // Intentionally Empty
    }

    public virtual void Commit(string modifiedBy, ISODateTime modifiedOn)
    {
      // URI, the two IDs and the server URL are written on every commit, whereas the fields below
      // are written only when they differ from the record.
      mRecord.ModifyData(modifiedBy, modifiedOn, cURI, mURI.ToString(), false);
      mRecord.ModifyData(modifiedBy, modifiedOn, cDesktopID, mDesktopID, true);
      mRecord.ModifyData(modifiedBy, modifiedOn, cServerID, mServerID, true);
      mRecord.ModifyData(modifiedBy, modifiedOn, cServerURL, mServerURL, true);
      // The desktop URL and extra fields are written only when changed, so a record gains no
      // empty field and a field read from it keeps its type.
      if (mDesktopURL != mRecord.GetData(cDesktopURL))
      {
        mRecord.ModifyData(modifiedBy, modifiedOn, cDesktopURL, mDesktopURL, true);
      }
      // Entries whose value matches the record are skipped, so ModifyData runs only for changed
      // attributes.
      foreach (DictionaryEntry de in mAttributes)
      {
        if ((string)de.Value != mRecord.GetData((string)de.Key))
        {
          mRecord.ModifyData(modifiedBy, modifiedOn, (string)de.Key, (string)de.Value, true);
        }
      }

      // Escaped here, giving the form that FromRecord unescapes and ComputeIsDirty compares
      // against.
      string v1 = Utilities.Escape(mDisplayName);
      mRecord.ModifyData(modifiedBy, modifiedOn, cDisplayName, v1, true);
      string v2 = Utilities.Escape(mNotes);
      mRecord.ModifyData(modifiedBy, modifiedOn, cNotes, v2, true);

      mIsDirty = false;
    }

    /// <summary>
    /// Discards member edits by rebuilding every field from the current record.
    /// </summary>
    public virtual void Abort()
    {
      FromRecord(mRecord);
    }
  }
}
