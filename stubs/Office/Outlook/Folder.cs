// Stand-in for Outlook's automation library (namespace Microsoft.Office.Interop.Outlook): contact
// folders of the stand-in's store, read from its files; not the vendor's code.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;

namespace Microsoft.Office.Interop.Outlook
{
	/// <summary>
	/// A folder of the store: a directory holding "*.contact" files and subfolders.
	/// </summary>
	public class MAPIFolder
	{
		private readonly string mPath;

		internal MAPIFolder(string path)
		{
			mPath = path;
		}

		public Folders Folders
		{
			get { return new Folders(mPath); }
		}

		public Items Items
		{
			get { return new Items(mPath); }
		}
	}

	public class Folder : MAPIFolder
	{
		internal Folder(string path) : base(path)
		{
		}
	}

	public class Folders : IEnumerable
	{
		private readonly string mPath;

		internal Folders(string path)
		{
			mPath = path;
		}

		public IEnumerator GetEnumerator()
		{
			List<Folder> folders = new List<Folder>();
			if (Directory.Exists(mPath))
			{
				string[] paths = Directory.GetDirectories(mPath);
				Array.Sort(paths, StringComparer.Ordinal);
				foreach (string path in paths)
				{
					folders.Add(new Folder(path));
				}
			}
			return folders.GetEnumerator();
		}
	}

	/// <summary>
	/// The items of a folder, in file name order: its contacts ("*.contact") and its distribution
	/// lists ("*.distlist").
	/// </summary>
	public class Items : IEnumerable
	{
		private readonly string mPath;

		internal Items(string path)
		{
			mPath = path;
		}

		public IEnumerator GetEnumerator()
		{
			List<object> items = new List<object>();
			if (Directory.Exists(mPath))
			{
				string[] paths = Directory.GetFiles(mPath, "*.*");
				Array.Sort(paths, StringComparer.Ordinal);
				foreach (string path in paths)
				{
					if (path.EndsWith(".contact"))
					{
						items.Add(new ContactItem(path));
					}
					else if (path.EndsWith(".distlist"))
					{
						items.Add(new DistListItem());
					}
				}
			}
			return items.GetEnumerator();
		}
	}

	/// <summary>
	/// A distribution list: an item of a contact folder that is not a contact.
	/// </summary>
	public class DistListItem
	{
		internal DistListItem()
		{
		}
	}

	/// <summary>
	/// A contact read from its file; a field the file does not name is null.
	/// </summary>
	public class ContactItem
	{
		private readonly Dictionary<string, string> mFields = new Dictionary<string, string>();

		internal ContactItem(string path)
		{
			foreach (string line in File.ReadAllLines(path))
			{
				int colon = line.IndexOf(':');
				if (colon > 0)
				{
					mFields[line.Substring(0, colon).Trim()] = line.Substring(colon + 1).Trim();
				}
			}
		}

		public string FullName
		{
			get { return entry("FullName"); }
		}

		public string Email1Address
		{
			get { return entry("Email1Address"); }
		}

		public string Initials
		{
			get { return entry("Initials"); }
		}

		private string entry(string name)
		{
			string value;
			return mFields.TryGetValue(name, out value) ? value : null;
		}
	}
}
