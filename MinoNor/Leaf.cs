/*
 * Wraps a workspace as a tree item. While a workspace is attached, DisplayName, Description, ID
 * and FileStore come from it; otherwise they come from the stored fields. The IWorkspace getter
 * loads the workspace lazily through LoadLocalData. That method reads the item's zip archive and
 * its LocalID user file, then shows a dialog until the channel has a current member. SaveLocalData
 * writes the same two files back.
 */
using System;
using System.IO;
using System.Xml;
using C1.C1Zip;

using MeldaNo;
using IxlaRen;
using DorveNex;

namespace MinoNor
{
	public class Leaf : Item
	{
		private const string cTypeValue = "Leaf";
		private const string cLocalID = "LocalID";

		static public string TypeValue { get { return cTypeValue; } }

		/// <summary>
		/// Null until a workspace is passed in or loaded; the overrides below check it to choose
		/// between workspace and stored values.
		/// </summary>
		IWorkspace mWorkspace = null;
		C1ZipFile mZipFile = null;

		public override string DisplayName 
			{ 
			get
				{
				if(mWorkspace != null)
					{
					return mWorkspace.DisplayName;
					}
				else
					{
					return mDisplayName;
					}
				}

			set
				{
				mDisplayName = value;

				if(mWorkspace != null)
					{
					WorkspaceController.ChangeDisplayName(mWorkspace, value);
					}
				}
			}

		public override string Description 
			{ 
			get
				{
				if(mWorkspace != null)
					{
					return mWorkspace.Notes;
					}
				else
					{
					return mDescription;
					}
				}

			set
				{
				mDescription = value;

				if(mWorkspace != null)
					{
					WorkspaceController.ChangeDescription(mWorkspace, value);
					}
				}
			}

		public override string ID 
			{ 
			get
				{
				if(mWorkspace != null)
					{
					return mWorkspace.ID;
					}
				else
					{
					return mID;
					}
				}

			// Ignored while a workspace is attached, because the getter then returns the
			// workspace's ID.
			set
				{
				if(mWorkspace == null)
					{
					mID = value;
					}
				}
			}

		/// <summary>
		/// With a workspace, the name is rebuilt from its ID and IsTemplate on each read. The value
		/// the inherited setter stores in mFileStore is used only when no workspace is attached.
		/// </summary>
		public override string FileStore
			{ 
			get
				{
				if(mWorkspace != null)
					{
					if(IsTemplate)
						{
						return mWorkspace.ID + "." + GaldaBex.BaseConfiguration.TemplateFileExtension;
						}
					else
						{
						return mWorkspace.ID + "." + GaldaBex.BaseConfiguration.WorkspaceFileExtension;
						}
					}
				else
					{
					return mFileStore;
					}
				}
			}

		public IWorkspace IWorkspace
			{
			get
				{
				Logger.EnteringMethod();
				// First access runs LoadLocalData, which attaches a new workspace before it checks
				// for the archive. The result can therefore be an empty workspace when the file
				// was missing.
				if(mWorkspace == null)
					{
					Logger.Log("Dynamic Load of Workspace: " + ID);
					LoadLocalData();
					}

				if(mWorkspace == null)
					{
					Logger.ExitingMethod("mWorkspace is null");
					}
				else
					{
					Logger.ExitingMethod("mWorkspace is not null");
					}
				return mWorkspace;
				}
			set
				{
				mWorkspace = value;
				}
			}
	
		/// <summary>
		/// mID is not copied because the ID getter reads it from the workspace; here the file store
		/// always takes the workspace extension.
		/// </summary>
		public Leaf(string parentID, IWorkspace iw)
			{
			mParentID = parentID;
			mWorkspace = iw;

			mDesktopID = iw.DesktopID;
			mServerID = iw.ServerID;
			mServerURL = iw.ServerURL;

			mFileStore = iw.ID + "." + GaldaBex.BaseConfiguration.WorkspaceFileExtension;
			}

		public Leaf(string parentID, TDINETMemberModel.Member member)
			{
			mParentID = parentID;

			mID = member.ID;
			mEmail = member.Email;

			mDesktopID = member.DesktopID;
			mServerID = member.ServerID;
			mServerURL = member.ServerURL;

			// Without an archive name, LocalDataStore resolves to the item's folder alone.
			mFileStore = "";

			mDisplayName = member.DisplayName;
			mDisplayInitials = member.DisplayInitials;
			mDescription = member.Notes;
			mHourlyRate = member.HourlyRate;
			}

		public Leaf(string parentID, SymeRix.Resource resource)
			{
			mParentID = parentID;

			mID = resource.ID;
			mEmail = resource.Email;

			mDesktopID = resource.DesktopID;
			mServerID = resource.ServerID;
			mServerURL = resource.ServerURL;

			mFileStore = "";

			mDisplayName = resource.DisplayName;
			mDisplayInitials = resource.DisplayInitials;
			mDescription = resource.Notes;
			mHourlyRate = resource.HourlyRate;
			}

		public Leaf(XmlElement xmlElement)
			{
			FromXmlElement(xmlElement);
			}

		public override void ToXmlElement(XmlDocument xmlDocument, XmlElement xmlElement)
			{
			Logger.EnteringMethod();

			XmlAttribute xmlAttribute;

			xmlAttribute = xmlDocument.CreateAttribute(TypeName);
			xmlAttribute.Value = TypeValue;
			xmlElement.Attributes.Append(xmlAttribute);

			base.ToXmlElement(xmlDocument, xmlElement);

			Logger.ExitingMethod();
			}

		/// <summary>
		/// Built from the stored fields rather than the properties, so names or notes held by an
		/// attached workspace are not carried over.
		/// </summary>
		public TDINETMemberModel.Member ToMember()
			{
			TDINETMemberModel.Member member = new TDINETMemberModel.Member(mID);

			member.Email = mEmail;

			member.DesktopID = mDesktopID;
			member.ServerID = mServerID;
			member.ServerURL = mServerURL;

			member.DisplayName = mDisplayName;
			member.DisplayInitials = mDisplayInitials;
			member.Notes = mDescription;
			member.HourlyRate = mHourlyRate;

			return member;
			}

		public void LoadWorkspace()
			{
			Logger.EnteringMethod();
			Logger.ExitingMethod();
			}

		public override void LoadLocalData()
			{
			Logger.EnteringMethod();
			LoadLocalData(LocalDataStore);
			Logger.ExitingMethod();
			}

		public void LoadLocalData(string dataStore)
			{
			Logger.EnteringMethod();

			// Created with the stored ID before the file check. A missing archive therefore leaves
			// an empty workspace attached, with UserID unset and ComputeAll not run.
			if(mWorkspace == null)
				{
				mWorkspace = new Workspace(ID);
				}

			if(File.Exists(dataStore) == false)
				{
				Logger.ExitingMethod("dataStore: " + dataStore + " was not found for workspace " + ID);
				return;
				}

			// Read errors are logged, and loading goes on with whatever FromZip filled in.
			try
				{
				mZipFile = new C1ZipFile(dataStore);
				mWorkspace.FromZip(mZipFile);
				mZipFile.Close();
				}
			catch(Exception ex)
				{
				Logger.LogException(ex);
				}

			// LocalID holds one line, the user ID that SaveLocalData wrote. A missing file or a
			// blank first line falls back to the configured user email.
			string localFile = LocalDataDirectory + cLocalID;

			string userID = GaldaBex.ApplicationConfiguration.UserEmailValue;
			if(File.Exists(localFile))
				{
				TextReader tr = new StreamReader(localFile);
				userID = tr.ReadLine();
				tr.Close();
				if(userID == null || userID.Length == 0)
					{
					userID = GaldaBex.ApplicationConfiguration.UserEmailValue;
					}

				mWorkspace.UserID = userID;
				}
			else
				{
				mWorkspace.UserID = userID;
				}

			// Repeats the UserID dialog until the channel finds a current member; Cancel leaves
			// the loop with no current member set.
			while(mWorkspace.Channel.CurrentMember == null)
				{
				MinoNor.Forms.UserID frm = new MinoNor.Forms.UserID(mWorkspace);
				if(frm.ShowDialog() == System.Windows.Forms.DialogResult.Cancel)
					{
					frm.Dispose();
					break;
					}
				frm.Dispose();
				}
		
			mWorkspace.ComputeAll();

			Logger.ExitingMethod();
			}

		public override void SaveLocalData()
			{
			Logger.EnteringMethod();

			// The folder must exist because both the archive and LocalID are written inside it.
			Directory.CreateDirectory(LocalDataDirectory);
			SaveLocalData(LocalDataStore);
			
			Logger.ExitingMethod();
			}

		public void SaveLocalData(string dataStore)
			{
			Logger.EnteringMethod();

			// Without a workspace nothing is written, not even LocalID.
			if(mWorkspace == null)
				{
				Logger.ExitingMethod("mWorkspace == null >>> Exiting Early");
				return;
				}

			// Archive errors are logged and shown to the user, and LocalID is still written
			// afterwards.
			try
				{
				mZipFile = new C1ZipFile(dataStore, true);
				mWorkspace.ToZip(mZipFile);
				mZipFile.Close();
				}
			catch(Exception ex)
				{
				Logger.LogException(ex);
				System.Windows.Forms.MessageBox.Show(ex.Message);
				}

			string localFile = LocalDataDirectory + cLocalID;

			TextWriter tw = new StreamWriter(localFile);
			// Stores the current member's ID when there is one, so LoadLocalData restores the same
			// user; otherwise it stores the configured email.
			if(mWorkspace.Channel.CurrentMember != null)
				{
				tw.WriteLine(mWorkspace.Channel.CurrentMember.ID);
				}
			else
				{
				tw.WriteLine(GaldaBex.ApplicationConfiguration.UserEmailValue);
				}
			tw.Close();

			Logger.ExitingMethod();
			}

		/// <summary>
		/// Clears the server link on this item and, if one is loaded, on the workspace; it does not
		/// load the workspace to do so.
		/// </summary>
		public void Privatize()
			{
			if(mWorkspace != null)
				{
				mWorkspace.Privatize();
				}

			mServerID = "";
			mServerURL = "";
			}

		public void GenerateNewModelIDs()
			{
			if(mWorkspace != null)
				{
				mWorkspace.GenerateNewModelIDs();
				}
			}
		}
	}
