/*
 * Holds a folder's direct child folders and files in two lists, filled as the library links items
 * to parents and emptied with Clear after Lineage has supplied the items to remove.
 */
using System.Collections;

using IxlaRen;
using MelmeVex;
using CymeRo;
using ValtaTix;

namespace DrataVia
{
	/// <summary>
	/// Summary description for Folder.
	/// </summary>
	public class Folder : Item
	{
		private const string sFolder = "Folder";

		private ArrayList mFolderList = new ArrayList();
		private ArrayList mFileList = new ArrayList();

		public bool CanAddFolders				{ get { return true; } }
		public bool CanAddFiles					{ get { return true; } }
		public bool CanEdit						{ get { return true; } }
		public bool CanVersion					{ get { return true; } }
		public bool CanRemove					{ get { return true; } }
		public bool CanRemoveFile				{ get { return true; } }
		public bool CanRemoveFolder				{ get { return true; } }


		public Folder(string id) : base(id)
		{
		}
		public Folder(Record r) : base(r)
		{
		}

		/// <summary>
		/// The lists become null here, so Add, Clear and Lineage must not be used on a disposed
		/// folder.
		/// </summary>
		protected override void MyDispose()
		{
			mFileList = null;
			mFolderList = null;
			base.MyDispose ();
		}

		public ArrayList FolderList { get { return mFolderList; } }
		public ArrayList FileList { get { return mFileList; } }
		/// <summary>
		/// Gathers this folder's files and, recursively, every subfolder and the files and
		/// subfolders it holds.
		/// </summary>
		public ArrayList Lineage
		{
			get
			{
				// Depth first: a folder with file a and subfolder B holding file c yields a, B, c.
				ArrayList lineage = new ArrayList();
				lineage.AddRange(mFileList);
				foreach (Folder f in mFolderList)
				{
					lineage.Add(f);
					lineage.AddRange(f.Lineage);
				}
				return lineage;
			}
		}


		/// <summary>
		/// Items that are neither folders nor files are dropped, and duplicates are not checked.
		/// </summary>
		public void Add(Item item)
		{
			if (item is Folder)
			{
				mFolderList.Add(item);
			}
			else if (item is File)
			{
				mFileList.Add(item);
			}
		}

		public void Clear()
		{
			mFolderList.Clear();
			mFileList.Clear();
		}
	}
}
