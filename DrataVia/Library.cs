using System;
using System.Collections;
using System.IO;

using MelmeVex;
using CymeRo;
using IxlaRen;

namespace DrataVia
{
	/// <summary>
	/// Summary description for Library.
	/// </summary>
	public class Library : ModelBase
	{
		public const string s_schemaID = "http://www.brinetix.com/schemas/Content.xsd";
		private const string cName = "Content";
		public static string Name { get { return cName; } }
		public override string SchemaID { get { return s_schemaID; } }
		public override ModelTypes ModelType { get { return ModelTypes.Content; } }

		public bool CanAddFolders					{ get { return true; } }
		public bool CanAddFiles						{ get { return true; } }
		public bool CanEdit							{ get { return true; } }
		public bool CanVersion						{ get { return true; } }
		public bool CanRemoveFiles					{ get { return true; } }
		public bool CanRemoveFolders				{ get { return true; } }

		public Library() : base(System.Guid.NewGuid().ToString()){}
		public Library(string id) : base(id) {}
		public Library(RecordSet rs) : base(rs)	{}

		protected override void MyDispose()
		{
			base.MyDispose ();
		}



		/// <summary>
		/// Reloads the ParentIDs to their associated id objects.
		/// </summary>
		private void loadIDs()
		{
			// A ParentID that matches no item leaves Parent null, which makes that item a root in
			// RootItems.
			foreach (Item item in Items)
			{
				// This runs only after every record has been added, so a parent found later in the
				// record set still resolves.
				Item parent = (Item)Find(item.ParentID);
				item.Parent = parent;
				if (parent is Folder)
					((Folder)parent).Add(item);
			}
		}


		public override void FromRecordSet(RecordSet rs)
		{
			base.FromRecordSet (rs);

			if (rs == null)
				return;

			// Record sets with a different schema are ignored after the base load, and no folders
			// or files are built from them.
			if (rs.SchemaID != s_schemaID)
				return;

			OpenTransaction("DrataVia.Library.FromRecordSet");

			// add a folder or a file for each record
			foreach (Record record in rs.Records)
			{
				// The library's own record is no item; it is read by FromRecord below.
				if (record.ID == ID)
					continue;

				// An id ending in "/" marks a folder; every other record becomes a file.
				if (record.ID.EndsWith("/"))
					Add(new Folder(record));
				else
					Add(new File(record));
			}

			// then the library's own record
			FromRecord(rs.GetRecord(ID));

			loadIDs();

			CommitTransaction();
		}



		/// <summary>
		/// With a null parent the folder becomes a root item; otherwise it is added to the parent's
		/// folder list as well as to the library.
		/// </summary>
		public Folder CreateFolder(Folder parent, Uri uri)
		{
			Folder folder = new Folder(CreateID());
			folder.Parent = parent;
			if (parent != null)
			{
				folder.ParentID = parent.ID;
				parent.Add(folder);
			}

			folder.URI = uri;
			Add(folder);
			return folder;
		}


		public File CreateFile(Folder parent, Uri uri)
		{
			File file = new File(CreateID());
			file.Parent = parent;
			if (parent != null)
			{
				file.ParentID = parent.ID;
				parent.Add(file);
			}

			file.URI = uri;
			Add(file);
			return file;
		}

		/// <summary>
		/// Overridden to do some internal cleanup for folders.
		/// </summary>
		/// <param name="id"></param>
		/// <returns></returns>
		public override bool ClearCollection(string id)
		{
			// Throws InvalidCastException if the id belongs to a file and not a folder.
			Folder folder = (Folder)Find(id);
			if (folder == null)
				return false;

			// Remove each of the items
			foreach (Item item in folder.Lineage)
			{
				Remove(item.ID);
			}

			// Next, clear the collections
			folder.Clear();

			return true;
		}

		/// <summary>
		/// Returns the items in the library that do not have a parent.
		/// </summary>
		/// <returns></returns>
		public ArrayList RootItems()
		{
			ArrayList al = new ArrayList();

			foreach (Item item in Items)
			{
				if (item.Parent == null)
					al.Add(item);
			}

			return al;
		}
	}
}
