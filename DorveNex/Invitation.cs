/*
 * Holds the description of a shared workspace connection. It keeps a server type, a display name
 * and a description, plus an ID, ServerID, ServerScopeID and ServerURL for each of six parts:
 * workspace, member, project, content, discussion and hyperlinks. An instance is filled from a
 * live IWorkspace, through its setters, or field by field from a small XML file through Read, and
 * Write puts the same fields back into that file format. Read and Write share the element and
 * attribute name constants and visit the elements in the same order, Connection first, so the
 * format written is the format read. LastFilename records the path of the most recent successful
 * Read or Write.
 */
using System;
using System.ComponentModel;
using System.IO;
using System.Xml;

using MelmeVex;
using GaldaBex;
using IxlaRen;
using TDINETMemberModel;
using SymeRix;
using MeldaNo;

namespace DorveNex
{
	/// <summary>
	/// Nothing checks that the six groups of fields are filled. After the parameterless
	/// constructor, or after a Read of a file that lacks an element, the matching fields stay null.
	/// </summary>
	public	class	Invitation
	{
		/// <summary>
		/// Namespace passed when Write creates the XML declaration node; Read never looks at it.
		/// </summary>
		private		const string		cNamespaceURI				= "http://www.brinetix.com/schemas/invitation";
		/// <summary>
		/// Root element name written by Write; Read does not check the root's name and only
		/// searches its direct children.
		/// </summary>
		private		const string		cInvitation					= "Invitation";
		/// <summary>
		/// The names from here on are the element and attribute names of the file format. Changing
		/// one changes what Write produces and stops Read from finding values in files already
		/// written.
		/// </summary>
		private		const string		cDisplayName				= "DisplayName";
		private		const string		cDescription				= "Description";
		private		const string		cID							= "ID";
		private		const string		cServerID					= "ServerID";
		private		const string		cServerScopeID				= "ServerScopeID";
		private		const string		cServerURL					= "ServerURL";
		private		const string		cServerType					= "ServerType";
		private		const string		cConnection					= "Connection";
		private		const string		cWorkspace					= "Workspace";
		private		const string		cMember						= "Member";
		private		const string		cProject					= "Project";
		private		const string		cContent					= "Content";
		private		const string		cDiscussion					= "Discussion";
		private		const string		cHyperlinks					= "Hyperlinks";

		/// <summary>
		/// Set only after a Read or Write finishes without an exception, so a failed call leaves
		/// the previous path in place.
		/// </summary>
		private		string				mLastFilename				= null;

		/// <summary>
		/// Keeps the enum's default value until a constructor, the setter, or a Connection element
		/// with a ServerType attribute assigns it.
		/// </summary>
		private		ServerTypes			mServerType;
		private		string				mDisplayName				= null;
		private		string				mDescription				= null;

		/// <summary>
		/// Each group of four fields below is filled together from one XML element or one
		/// IWorkspace part. When Read finds the element it overwrites the whole group, setting the
		/// field for any missing attribute to null.
		/// </summary>
		private		string				mWorkspaceID				= null;
		private		string				mWorkspaceServerID			= null;
		private		string				mWorkspaceServerScopeID		= null;
		private		string				mWorkspaceServerURL			= null;

		private		string				mMemberID					= null;
		private		string				mMemberServerID				= null;
		private		string				mMemberServerScopeID		= null;
		private		string				mMemberServerURL			= null;

		private		string				mProjectID					= null;
		private		string				mProjectServerID			= null;
		private		string				mProjectServerScopeID		= null;
		private		string				mProjectServerURL			= null;

		private		string				mContentID					= null;
		private		string				mContentServerID			= null;
		private		string				mContentServerScopeID		= null;
		private		string				mContentServerURL			= null;

		private		string				mDiscussionID				= null;
		private		string				mDiscussionServerID			= null;
		private		string				mDiscussionServerScopeID	= null;
		private		string				mDiscussionServerURL		= null;

		private		string				mHyperlinksID				= null;
		private		string				mHyperlinksServerID			= null;
		private		string				mHyperlinksServerScopeID	= null;
		private		string				mHyperlinksServerURL		= null;

		public string LastFilename
		{
			get
			{
				return mLastFilename;
			}
			set
			{
				mLastFilename = value;
			}
		}

		public ServerTypes ServerType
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

		public string DisplayName
		{
			get
			{
				return mDisplayName;
			}
			set
			{
				mDisplayName = value;
			}
		}

		public string Description
		{
			get
			{
				return mDescription;
			}
			set
			{
				mDescription = value;
			}
		}

		public string WorkspaceID
		{
			get
			{
				return mWorkspaceID;
			}
			set
			{
				mWorkspaceID = value;
			}
		}

		public string WorkspaceServerID
		{
			get
			{
				return mWorkspaceServerID;
			}
			set
			{
				mWorkspaceServerID = value;
			}
		}

		public string WorkspaceServerScopeID
		{
			get
			{
				return mWorkspaceServerScopeID;
			}
			set
			{
				mWorkspaceServerScopeID = value;
			}
		}

		public string WorkspaceServerURL
		{
			get
			{
				return mWorkspaceServerURL;
			}
			set
			{
				mWorkspaceServerURL = value;
			}
		}

		public string MemberID
		{
			get
			{
				return mMemberID;
			}
			set
			{
				mMemberID = value;
			}
		}

		public string MemberServerID
		{
			get
			{
				return mMemberServerID;
			}
			set
			{
				mMemberServerID = value;
			}
		}

		public string MemberServerScopeID
		{
			get
			{
				return mMemberServerScopeID;
			}
			set
			{
				mMemberServerScopeID = value;
			}
		}

		public string MemberServerURL
		{
			get
			{
				return mMemberServerURL;
			}
			set
			{
				mMemberServerURL = value;
			}
		}

		public string ProjectID
		{
			get
			{
				return mProjectID;
			}
			set
			{
				mProjectID = value;
			}
		}

		public string ProjectServerID
		{
			get
			{
				return mProjectServerID;
			}
			set
			{
				mProjectServerID = value;
			}
		}

		public string ProjectServerScopeID
		{
			get
			{
				return mProjectServerScopeID;
			}
			set
			{
				mProjectServerScopeID = value;
			}
		}

		public string ProjectServerURL
		{
			get
			{
				return mProjectServerURL;
			}
			set
			{
				mProjectServerURL = value;
			}
		}

		public string ContentID
		{
			get
			{
				return mContentID;
			}
			set
			{
				mContentID = value;
			}
		}

		public string ContentServerID
		{
			get
			{
				return mContentServerID;
			}
			set
			{
				mContentServerID = value;
			}
		}

		public string ContentServerScopeID
		{
			get
			{
				return mContentServerScopeID;
			}
			set
			{
				mContentServerScopeID = value;
			}
		}

		public string ContentServerURL
		{
			get
			{
				return mContentServerURL;
			}
			set
			{
				mContentServerURL = value;
			}
		}

		public string DiscussionID
		{
			get
			{
				return mDiscussionID;
			}
			set
			{
				mDiscussionID = value;
			}
		}

		public string DiscussionServerID
		{
			get
			{
				return mDiscussionServerID;
			}
			set
			{
				mDiscussionServerID = value;
			}
		}

		public string DiscussionServerScopeID
		{
			get
			{
				return mDiscussionServerScopeID;
			}
			set
			{
				mDiscussionServerScopeID = value;
			}
		}

		public string DiscussionServerURL
		{
			get
			{
				return mDiscussionServerURL;
			}
			set
			{
				mDiscussionServerURL = value;
			}
		}

		public string HyperlinksID
		{
			get
			{
				return mHyperlinksID;
			}
			set
			{
				mHyperlinksID = value;
			}
		}

		public string HyperlinksServerID
		{
			get
			{
				return mHyperlinksServerID;
			}
			set
			{
				mHyperlinksServerID = value;
			}
		}

		public string HyperlinksServerScopeID
		{
			get
			{
				return mHyperlinksServerScopeID;
			}
			set
			{
				mHyperlinksServerScopeID = value;
			}
		}

		public string HyperlinksServerURL
		{
			get
			{
				return mHyperlinksServerURL;
			}
			set
			{
				mHyperlinksServerURL = value;
			}
		}

		/// <summary>
		/// Leaves every string field null and ServerType at its default; fill the object through
		/// the setters or call Read later.
		/// </summary>
		public Invitation()
		{
			Logger.EnteringMethod();
			Logger.ExitingMethod();
		}

		/// <summary>
		/// The bool from Read is discarded. A failed load therefore yields an object holding
		/// whatever was read before the failure, with LastFilename still null.
		/// </summary>
		public Invitation(string filename)
		{
			Logger.EnteringMethod();

			this.Read(filename);

			Logger.ExitingMethod();
		}

		/// <summary>
		/// A null Channel, Project, Library, Forum or Hyperlinks throws here.
		/// </summary>
		public Invitation(IWorkspace iw)
		{
			Logger.EnteringMethod();

			// Copies the values the workspace and its parts hold at this moment; later changes to
			// the workspace do not reach these fields.
			this.mServerType				= iw.ServerType;

			this.mDisplayName				= iw.DisplayName;
			// The workspace's Notes become the invitation's Description, which Write stores on the
			// Connection element.
			this.mDescription				= iw.Notes;

			this.mWorkspaceID				= iw.ID;
			this.mWorkspaceServerID			= iw.ServerID;
			this.mWorkspaceServerScopeID	= iw.ServerScopeID;
			this.mWorkspaceServerURL		= iw.ServerURL;

			// The Channel supplies the Member group, matching the Member element that Write emits.
			this.mMemberID					= iw.Channel.ID;
			this.mMemberServerID			= iw.Channel.ServerID;
			this.mMemberServerScopeID		= iw.Channel.ServerScopeID;
			this.mMemberServerURL			= iw.Channel.ServerURL;

			this.mProjectID					= iw.Project.ID;
			this.mProjectServerID			= iw.Project.ServerID;
			this.mProjectServerScopeID		= iw.Project.ServerScopeID;
			this.mProjectServerURL			= iw.Project.ServerURL;

			// Library fills the Content group and, below, Forum fills the Discussion group.
			this.mContentID					= iw.Library.ID;
			this.mContentServerID			= iw.Library.ServerID;
			this.mContentServerScopeID		= iw.Library.ServerScopeID;
			this.mContentServerURL			= iw.Library.ServerURL;

			this.mDiscussionID				= iw.Forum.ID;
			this.mDiscussionServerID		= iw.Forum.ServerID;
			this.mDiscussionServerScopeID	= iw.Forum.ServerScopeID;
			this.mDiscussionServerURL		= iw.Forum.ServerURL;

			this.mHyperlinksID				= iw.Hyperlinks.ID;
			this.mHyperlinksServerID		= iw.Hyperlinks.ServerID;
			this.mHyperlinksServerScopeID	= iw.Hyperlinks.ServerScopeID;
			this.mHyperlinksServerURL		= iw.Hyperlinks.ServerURL;

			Logger.ExitingMethod();
		}

		/// <summary>
		/// Returns the first direct child of xmlElement whose Name equals childElementName exactly,
		/// with case counted, or null when there is none. Deeper descendants are not searched.
		/// </summary>
		private	static XmlElement findChildElement(XmlElement xmlElement, string childElementName)
		{
			foreach (XmlElement childElement in xmlElement)
			{
				if (childElement.Name == childElementName)
				{
					return childElement;
				}
			}

			return null;
		}

		/// <summary>
		/// Reads ServerType, DisplayName and Description from the root's Connection child. Unknown
		/// attributes are logged and skipped, and absent attributes leave their fields unchanged.
		/// </summary>
		private	void readConnectionAttributes(XmlDocument xmlDocument)
		{
			Logger.EnteringMethod();

			XmlElement child = findChildElement(xmlDocument.DocumentElement, cConnection);

			// A missing Connection element is only logged, so Read goes on and can still return
			// true.
			if (child == null)
			{
				Logger.LogError("could not find element: Connection");
				Logger.ExitingMethod();
				return;
			}
			
			XmlAttributeCollection attributeCollection = child.Attributes;

			foreach (XmlAttribute attribute in attributeCollection)
			{
				if (attribute.Name == cServerType)
				{
					// Enum.Parse accepts a member name or a numeric value, with case counted, and
					// throws on anything else. The exception propagates to Read, which then
					// returns false with the later elements unread.
					this.mServerType = (ServerTypes)Enum.Parse(typeof(ServerTypes), attribute.Value);
				}
				else if (attribute.Name == cDisplayName)
				{
					this.mDisplayName = attribute.Value;
				}
				else if (attribute.Name == cDescription)
				{
					this.mDescription = attribute.Value;
				}
				else
				{
					Logger.LogError("value not found for Connection with attribute " + attribute.Name);
				}
			}

			Logger.ExitingMethod();
			return;	
		}

		/// <summary>
		/// Sends Connection to readConnectionAttributes. For any other name it collects the four ID
		/// attributes of that child of the root and stores them in the matching field group.
		/// </summary>
		private	void readAttributes(XmlDocument xmlDocument, string elementName)
		{
			Logger.EnteringMethod();

			if (elementName == cConnection)
			{
				readConnectionAttributes(xmlDocument);
			}
			else
			{
				XmlElement child = findChildElement(xmlDocument.DocumentElement, elementName);

				// A missing element is logged and leaves that group's previous values, so Read
				// still succeeds.
				if (child == null)
				{
					Logger.LogError("Could not find element: " + elementName);
					Logger.ExitingMethod();
					return;
				}

				// These locals start null, so an attribute absent from the element clears its
				// field when the group is assigned below. For example, <Project ID="p1"/> leaves
				// ProjectServerID, ProjectServerScopeID and ProjectServerURL null.
				string id = null;
				string serverID = null;
				string serverScopeID = null;
				string serverURL = null;

				XmlAttributeCollection attributeCollection = child.Attributes;

				foreach (XmlAttribute attribute in attributeCollection)
				{
					if (attribute.Name == cID)
					{
						id = attribute.Value;
					}
					else if (attribute.Name == cServerID)
					{
						serverID = attribute.Value;
					}
					else if (attribute.Name == cServerScopeID)
					{
						serverScopeID = attribute.Value;
					}
					else if (attribute.Name == cServerURL)
					{
						serverURL = attribute.Value;
					}
					else
					{
						Logger.LogError("value not found for " + elementName + " with attribute " + attribute.Name);
					}
				}

				// The element name picks which of the six field groups receives the values; a name
				// matching none of them is logged and the values read are dropped.
				if (elementName == cWorkspace)
				{
					this.mWorkspaceID			= id;
					this.mWorkspaceServerID		= serverID;
					this.mWorkspaceServerScopeID= serverScopeID;
					this.mWorkspaceServerURL	= serverURL;
				}
				else if (elementName == cMember)
				{
					this.mMemberID				= id;
					this.mMemberServerID		= serverID;
					this.mMemberServerScopeID	= serverScopeID;
					this.mMemberServerURL		= serverURL;
				}
				else if (elementName == cProject)
				{
					this.mProjectID				= id;
					this.mProjectServerID		= serverID;
					this.mProjectServerScopeID	= serverScopeID;
					this.mProjectServerURL		= serverURL;
				}
				else if (elementName == cContent)
				{
					this.mContentID				= id;
					this.mContentServerID		= serverID;
					this.mContentServerScopeID	= serverScopeID;
					this.mContentServerURL		= serverURL;
				}
				else if (elementName == cDiscussion)
				{
					this.mDiscussionID				= id;
					this.mDiscussionServerID		= serverID;
					this.mDiscussionServerScopeID	= serverScopeID;
					this.mDiscussionServerURL		= serverURL;
				}
				else if (elementName == cHyperlinks)
				{
					this.mHyperlinksID				= id;
					this.mHyperlinksServerID		= serverID;
					this.mHyperlinksServerScopeID	= serverScopeID;
					this.mHyperlinksServerURL		= serverURL;
				}
				else
				{
					Logger.LogError("unable to handle element name of " + elementName);
				}

				Logger.ExitingMethod();
			}

			Logger.ExitingMethod();
			return;
		}

		/// <summary>
		/// Loads the file and fills the fields element by element. Returns true only if loading and
		/// all seven element reads finish without an exception, and only then records filename in
		/// LastFilename.
		/// </summary>
		public bool Read(string filename)
		{
			Logger.EnteringMethod();

			try
			{
				XmlDocument xmlDocument = new XmlDocument();
				// With no resolver, Load does not fetch external resources such as DTDs or
				// external entities referenced by the file.
				xmlDocument.XmlResolver = null;
				xmlDocument.Load(filename);

				// Each call reads one element on its own, so if a later call throws, fields set by
				// earlier calls stay changed even though Read returns false.
				this.readAttributes(xmlDocument, cConnection);
				this.readAttributes(xmlDocument, cWorkspace);
				this.readAttributes(xmlDocument, cMember);
				this.readAttributes(xmlDocument, cProject);
				this.readAttributes(xmlDocument, cContent);
				this.readAttributes(xmlDocument, cDiscussion);
				this.readAttributes(xmlDocument, cHyperlinks);

				this.mLastFilename = filename;
			}
			catch (Exception e)
			{
				// Covers missing files, malformed XML and a ServerType value that Enum.Parse
				// rejects.
				Logger.LogException(e);
				return Logger.ExitingMethod(false);
			}

			return Logger.ExitingMethod(true);
		}

		/// <summary>
		/// Builds the Connection element with ServerType, DisplayName and Description attributes
		/// and appends it to the root.
		/// </summary>
		private	void addAttributes(XmlDocument xmlDocument, XmlElement xmlRoot, string elementName, ServerTypes serverType, string displayName, string description)
		{
			XmlElement element = xmlDocument.CreateElement(elementName);

			XmlAttribute elementServerType = xmlDocument.CreateAttribute(cServerType);
			XmlAttribute elementDisplayName = xmlDocument.CreateAttribute(cDisplayName);
			XmlAttribute elementDescription = xmlDocument.CreateAttribute(cDescription);

			elementServerType.Value	= serverType.ToString();
			elementDisplayName.Value	= this.mDisplayName;
			elementDescription.Value	= this.mDescription;

			element.Attributes.Append(elementServerType);
			element.Attributes.Append(elementDisplayName);
			element.Attributes.Append(elementDescription);

			xmlRoot.AppendChild(element);
		}

		/// <summary>
		/// Builds one element carrying the ID, ServerID, ServerScopeID and ServerURL attributes in
		/// that order and appends it under rootElement, after any elements already there.
		/// </summary>
		private	void addAttributes(XmlDocument xmlDocument, XmlElement rootElement, string elementName, string id, string serverID, string serverScopeID, string serverURL)
		{
			XmlElement element = xmlDocument.CreateElement(elementName);

			XmlAttribute elementID = xmlDocument.CreateAttribute(cID);
			XmlAttribute elementServerID = xmlDocument.CreateAttribute(cServerID);
			XmlAttribute elementServerScopeID = xmlDocument.CreateAttribute(cServerScopeID);
			XmlAttribute elementServerURL = xmlDocument.CreateAttribute(cServerURL);

			elementID.Value				= id;
			elementServerID.Value		= serverID;
			elementServerScopeID.Value	= serverScopeID;
			elementServerURL.Value		= serverURL;

			element.Attributes.Append(elementID);
			element.Attributes.Append(elementServerID);
			element.Attributes.Append(elementServerScopeID);
			element.Attributes.Append(elementServerURL);

			rootElement.AppendChild(element);
		}

		/// <summary>
		/// Builds the whole document in memory, then saves it to filename. Returns true and updates
		/// LastFilename only if saving succeeds; if saving throws, it logs the exception and
		/// returns false.
		/// </summary>
		public bool Write(string filename)
		{
			Logger.EnteringMethod();

			XmlDocument xmlDocument = new XmlDocument();

			XmlNode xmlNode = xmlDocument.CreateNode(XmlNodeType.XmlDeclaration, "", cNamespaceURI);
			xmlDocument.AppendChild(xmlNode);
	
			// The root and its children carry no namespace, so Read's plain Name comparisons match
			// the elements written below.
			XmlElement rootElement = xmlDocument.CreateElement("", cInvitation, "");
			xmlDocument.AppendChild(rootElement);

			// Children are appended in the same order Read visits them, Connection first.
			this.addAttributes(xmlDocument, rootElement, cConnection, this.mServerType, this.mDisplayName, this.mDescription);
			this.addAttributes(xmlDocument, rootElement, cWorkspace, this.mWorkspaceID, this.mWorkspaceServerID, this.mWorkspaceServerScopeID, this.mWorkspaceServerURL);
			this.addAttributes(xmlDocument, rootElement, cMember, this.mMemberID, this.mMemberServerID, this.mMemberServerScopeID, this.mMemberServerURL);
			this.addAttributes(xmlDocument, rootElement, cProject, this.mProjectID, this.mProjectServerID, this.mProjectServerScopeID, this.mProjectServerURL);
			this.addAttributes(xmlDocument, rootElement, cContent, this.mContentID, this.mContentServerID, this.mContentServerScopeID, this.mContentServerURL);
			this.addAttributes(xmlDocument, rootElement, cDiscussion, this.mDiscussionID, this.mDiscussionServerID, this.mDiscussionServerScopeID, this.mDiscussionServerURL);
			this.addAttributes(xmlDocument, rootElement, cHyperlinks, this.mHyperlinksID, this.mHyperlinksServerID, this.mHyperlinksServerScopeID, this.mHyperlinksServerURL);

			// Only the file output is guarded; building the document happens before the try, so an
			// exception there reaches the caller.
			try
			{
				// StreamWriter creates or overwrites the file using its default UTF-8 encoding.
				// Disposing it at the end of the using block flushes and closes the file.
				using (StreamWriter textWriter = new StreamWriter(filename))
				{
					xmlDocument.Save(textWriter);
					xmlDocument = null;
				}

				this.mLastFilename = filename;
			}
			catch (Exception e)
			{
				Logger.LogException(e);
				return Logger.ExitingMethod(false);
			}

			return Logger.ExitingMethod(true);
		}
	}
}
