// Stand-in for Outlook's automation library (namespace Microsoft.Office.Interop.Outlook): a mail
// store in plain files of the stand-in's own, in the folder "Outlook" of the user's local
// application data: contacts are read from "Contacts" (one "*.contact" file each, lines such as
// "FullName: Ann Lee", "Email1Address: ann@example.com", "Initials: AL"; a "*.distlist" file is a
// distribution list; subfolders are contact folders), mail shown to the user is kept in "Drafts"
// and mail sent in "Outbox"; not the vendor's code.
using System;
using System.IO;

namespace Microsoft.Office.Interop.Outlook
{
	public enum OlItemType
	{
		olMailItem
	}

	public enum OlDefaultFolders
	{
		olFolderContacts
	}

	public enum OlBodyFormat
	{
		olFormatPlain,
		olFormatHTML
	}

	public class ApplicationClass
	{
		internal static string StorePath
		{
			get { return Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "Outlook"); }
		}

		public ApplicationClass()
		{
		}

		/// <summary>
		/// The store ("MAPI").
		/// </summary>
		public NameSpace GetNamespace(string Type)
		{
			return new NameSpace();
		}

		public object CreateItem(OlItemType ItemType)
		{
			return new MailItem();
		}
	}

	public class NameSpace
	{
		internal NameSpace()
		{
		}

		public MAPIFolder GetDefaultFolder(OlDefaultFolders FolderType)
		{
			return new Folder(Path.Combine(ApplicationClass.StorePath, "Contacts"));
		}
	}
}
