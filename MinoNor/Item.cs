/*
 * Holds the identity, display and storage data shared by folders and leaves, and converts it to
 * and from XML attributes. ToXmlElement writes each field except Ordinal as a string attribute and
 * then appends the element under the document's root. FromXmlElement reads the same attribute
 * names back, so the two methods must stay in step. Subclasses add their ItemType tag before
 * calling the base writer. LocalDataDirectory and LocalDataStore build per-item paths under the
 * configured data directory, keyed by ID.
 */
using System;
using System.Xml;
using System.Windows.Forms;

using MeldaNo;

namespace MinoNor
{
	/// <summary>
	/// In XML, concrete types are told apart only by the ItemType attribute each subclass writes;
	/// the base class never writes or reads it.
	/// </summary>
	public abstract class Item
	{
		/// <summary>
		/// These attribute names are the stored format; renaming one means FromXmlElement no longer
		/// finds that attribute in files written earlier.
		/// </summary>
		private const string cElementName = "Item";
		private const string cTypeName = "ItemType";
		private const string cDisplayName = "DisplayName";
		private const string cDisplayInitials = "DisplayInitials";
		private const string cDescription = "Description";
		private const string cHourlyRate = "HourlyRate";

		private const string cParentID = "ParentID";
		private const string cID = "ID";
		private const string cEmail = "Email";
		private const string cDesktopID = "DesktopID";
		private const string cDesktopURL = "DesktopURL";
		private const string cServerID = "ServerID";
		private const string cServerURL = "ServerURL";
		private const string cIsActive = "IsActive";
		private const string cIsLocal = "IsLocal";
		private const string cIsShared = "IsShared";
		private const string cIsTemplate = "IsTemplate";
		private const string cIsPerson = "IsPerson";
		private const string cFileStore = "FileStore";

		protected string mDisplayName;
		protected string mDisplayInitials;
		protected string mDescription;
		protected string mParentID;
		protected string mID;
		protected string mEmail;
		protected string mDesktopID;
		protected string mDesktopURL;
		protected string mServerID;
		protected string mServerURL;
		protected string mFileStore;

		protected double mHourlyRate;

		protected bool mIsActive;
		protected bool mIsLocal;
		protected bool mIsShared;
		protected bool mIsTemplate;
		protected bool mIsPerson;
		/// <summary>
		/// -1 marks an item whose position has not been set. Ordinal is not written to XML, so it
		/// does not survive a save and load.
		/// </summary>
		protected int mOrdinal = -1;

		static public string TypeName { get { return cTypeName; } }
		static public string ElementName { get { return cElementName; } }

		public virtual string DisplayName
			{
			get { return mDisplayName; }
			set { mDisplayName = value; }
			}

		public virtual string DisplayInitials
			{
			get { return mDisplayInitials; }
			set { mDisplayInitials = value; }
			}

		public virtual string Description 
			{
			get { return mDescription; }
			set { mDescription = value; }
			}

		public string ParentID 
			{
			get { return mParentID; }
			set { mParentID = value; }
			}

		public virtual string ID 
			{
			get { return mID; }
			set { mID = value; }
			}

		public virtual string Email 
			{
			get { return mEmail; }
			set { mEmail = value; }
			}

		public virtual string DesktopID 
			{
			get { return mDesktopID; }
			set { mDesktopID = value; }
			}

		public virtual string DesktopURL 
			{
			get { return mDesktopURL; }
			set { mDesktopURL = value; }
			}

		public virtual string ServerID 
			{
			get { return mServerID; }
			set { mServerID = value; }
			}

		public virtual string ServerURL 
			{
			get { return mServerURL; }
			set { mServerURL = value; }
			}

		public virtual string FileStore
			{
			get { return mFileStore; }
			set { mFileStore = value; }
			}

		public virtual double HourlyRate 
			{
			get { return mHourlyRate; }
			set { mHourlyRate = value; }
			}

		public bool IsActive        
			{
			get { return mIsActive; }
			set { mIsActive = value; }
			}

		public bool IsLocal 
			{
			get { return mIsLocal; }
			set { mIsLocal = value; }
			}

		public bool IsShared 
			{
			get { return mIsShared; }
			set { mIsShared = value; }
			}

		public bool IsTemplate       
			{
			get { return mIsTemplate; }
			set 
				{
					mIsTemplate = value;

					// Setting the flag also rewrites mFileStore as ID, a dot and the configured
					// template or workspace extension, so ID must be set first. Changing ID later
					// does not update the stored name, and FromXmlElement sets mIsTemplate
					// directly without recomputing it.
					if(mIsTemplate)
						{
						mFileStore = ID + "." + GaldaBex.BaseConfiguration.TemplateFileExtension;
						}
					else
						{
						mFileStore = ID + "." + GaldaBex.BaseConfiguration.WorkspaceFileExtension;
						}
				}
			}

		public bool IsPerson    
			{
			get { return mIsPerson; }
			set { mIsPerson = value; }
			}

		public int Ordinal
			{
			get { return mOrdinal; }
			set { mOrdinal = value; }
			}

		/// <summary>
		/// The configured directory is joined with no separator added, so it must end with one. For
		/// example, a directory ending in a backslash and ID "abc" give that directory followed by
		/// "abc\".
		/// </summary>
		public string LocalDataDirectory
			{
			get 
				{
				string path = GaldaBex.BaseConfiguration.LocalDataDirectory;
				path += ID + @"\";

				return path;
				}
			}

		/// <summary>
		/// The same folder as LocalDataDirectory followed by the FileStore name; an empty FileStore
		/// yields the folder path alone.
		/// </summary>
		public string LocalDataStore
			{
			get 
				{
				string path = GaldaBex.BaseConfiguration.LocalDataDirectory;
				path += ID + @"\";
				path += FileStore;

				return path;
				}
			}

		/// <summary>
		/// xmlElement must belong to xmlDocument. After its attributes are added it is appended to
		/// DocumentElement, so the document needs a root element before this is called.
		/// </summary>
		public virtual void ToXmlElement(XmlDocument xmlDocument, XmlElement xmlElement)
			{
			XmlAttribute xmlAttribute;

			xmlAttribute = xmlDocument.CreateAttribute(cDisplayName);
			xmlAttribute.Value = DisplayName;
			xmlElement.Attributes.Append(xmlAttribute);

			xmlAttribute = xmlDocument.CreateAttribute(cDisplayInitials);
			xmlAttribute.Value = DisplayInitials;
			xmlElement.Attributes.Append(xmlAttribute);

			xmlAttribute = xmlDocument.CreateAttribute(cDescription);
			xmlAttribute.Value = Description;
			xmlElement.Attributes.Append(xmlAttribute);

			xmlAttribute = xmlDocument.CreateAttribute(cParentID);
			xmlAttribute.Value = ParentID;
			xmlElement.Attributes.Append(xmlAttribute);

			xmlAttribute = xmlDocument.CreateAttribute(cID);
			xmlAttribute.Value = ID;
			xmlElement.Attributes.Append(xmlAttribute);

			xmlAttribute = xmlDocument.CreateAttribute(cEmail);
			xmlAttribute.Value = Email;
			xmlElement.Attributes.Append(xmlAttribute);

			xmlAttribute = xmlDocument.CreateAttribute(cDesktopID);
			xmlAttribute.Value = DesktopID;
			xmlElement.Attributes.Append(xmlAttribute);

			xmlAttribute = xmlDocument.CreateAttribute(cDesktopURL);
			xmlAttribute.Value = DesktopURL;
			xmlElement.Attributes.Append(xmlAttribute);

			xmlAttribute = xmlDocument.CreateAttribute(cServerID);
			xmlAttribute.Value = ServerID;
			xmlElement.Attributes.Append(xmlAttribute);

			xmlAttribute = xmlDocument.CreateAttribute(cServerURL);
			xmlAttribute.Value = ServerURL;
			xmlElement.Attributes.Append(xmlAttribute);

			xmlAttribute = xmlDocument.CreateAttribute(cFileStore);
			xmlAttribute.Value = FileStore;
			xmlElement.Attributes.Append(xmlAttribute);

			xmlAttribute = xmlDocument.CreateAttribute(cIsActive);

			// Persons are always stored as inactive whatever IsActive holds, so a person read back
			// has IsActive false.
			if(IsPerson)
				{
				xmlAttribute.Value = false.ToString();
				}
			else
				{
				xmlAttribute.Value = IsActive.ToString();
				}

			xmlElement.Attributes.Append(xmlAttribute);

			xmlAttribute = xmlDocument.CreateAttribute(cIsLocal);
			xmlAttribute.Value = IsLocal.ToString();
			xmlElement.Attributes.Append(xmlAttribute);

			xmlAttribute = xmlDocument.CreateAttribute(cIsShared);
			xmlAttribute.Value = IsShared.ToString();
			xmlElement.Attributes.Append(xmlAttribute);

			xmlAttribute = xmlDocument.CreateAttribute(cIsTemplate);
			xmlAttribute.Value = IsTemplate.ToString();
			xmlElement.Attributes.Append(xmlAttribute);

			xmlAttribute = xmlDocument.CreateAttribute(cIsPerson);
			xmlAttribute.Value = IsPerson.ToString();
			xmlElement.Attributes.Append(xmlAttribute);

			xmlAttribute = xmlDocument.CreateAttribute(cHourlyRate);
			// Written in the current culture's number format, and double.Parse in FromXmlElement
			// reads it back in the current culture too.
			xmlAttribute.Value = mHourlyRate.ToString();
			xmlElement.Attributes.Append(xmlAttribute);

			xmlDocument.DocumentElement.AppendChild(xmlElement);
			}

		/// <summary>
		/// Expects each attribute that ToXmlElement writes to be present. A missing one makes the
		/// indexer return null, and the Value access then throws, leaving the object partly filled.
		/// </summary>
		public virtual void FromXmlElement(XmlElement xmlElement)
			{
			Logger.EnteringMethod();

			XmlAttributeCollection xmlAttributeCol = xmlElement.Attributes;

			mDisplayName = xmlAttributeCol[cDisplayName].Value;
			mDisplayInitials = xmlAttributeCol[cDisplayInitials].Value;
			mDescription = xmlAttributeCol[cDescription].Value;
			mParentID = xmlAttributeCol[cParentID].Value;
			mEmail = xmlAttributeCol[cEmail].Value;
			mID = xmlAttributeCol[cID].Value;
			mDesktopID = xmlAttributeCol[cDesktopID].Value;
			mDesktopURL = xmlAttributeCol[cDesktopURL].Value;
			mServerID = xmlAttributeCol[cServerID].Value;
			mServerURL = xmlAttributeCol[cServerURL].Value;
			mFileStore = xmlAttributeCol[cFileStore].Value;

			// A rate that cannot be parsed is logged and skipped. mHourlyRate keeps its earlier
			// value, which is 0 for an object being built from XML.
			try
				{
				mHourlyRate = double.Parse(xmlAttributeCol[cHourlyRate].Value);
				} 
			catch (Exception ex)
				{
				Logger.LogException(ex);
				} 

			// A flag is true only for the exact text bool.TrueString, which is what bool.ToString
			// writes; any other text reads as false.
			mIsActive = xmlAttributeCol[cIsActive].Value == bool.TrueString;
			mIsLocal = xmlAttributeCol[cIsLocal].Value == bool.TrueString;
			mIsShared = xmlAttributeCol[cIsShared].Value == bool.TrueString;
			mIsTemplate = xmlAttributeCol[cIsTemplate].Value == bool.TrueString;
			mIsPerson = xmlAttributeCol[cIsPerson].Value == bool.TrueString;

			Logger.ExitingMethod();
			}

		public virtual void SaveLocalData()
			{
			}

		public virtual void LoadLocalData()
			{
			}

		/// <summary>
		/// Goes through the virtual DisplayName, so a Leaf shows its attached workspace's name.
		/// </summary>
		override public string ToString()
			{
			return DisplayName;
			}
		}
	}
