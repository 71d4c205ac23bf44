/*
 * Models a stored file as a library item with version and checkout state, and tells file payloads
 * apart from other payload text by field names.
 */
using System;

using IxlaRen;
using MelmeVex;
using CymeRo;
using ValtaTix;

namespace DrataVia
{
	/// <summary>
	/// Summary description for File.
	/// </summary>
	public class File : Item
	{
		private bool mCanVersion;
		private int mVersionNumber;
		private ISODateTime mCheckedOutOn = null;
		private string mCheckedOutBy = null;

		private const string sFile = "File";
		private const string sCanVersion = "CanVersion";
		private const string sVersionNumber = "VersionNumber";
		private const string sCheckedOutOn = "CheckedOutOn";
		private const string sCheckedOutBy = "CheckedOutBy";

		public static bool IsFilePayload(string payload)
		{
			// Both names must occur as plain substrings anywhere in the payload; text holding only
			// one of them is not taken as a file.
			return (payload.IndexOf(sCanVersion) != -1 &&
					payload.IndexOf(sVersionNumber) != -1)
				? true
				: false;
		}


		public bool CanEdit { get { return true; } }
		public bool CanRemove { get { return true; } }
		public bool CanVersion { get { return mCanVersion; } }
		public int VersionNumber { get { return mVersionNumber; } }
		/// <summary>
		/// Counts as checked out only when both the date and the user are set.
		/// </summary>
		public bool IsCheckedOut { get { return ((mCheckedOutOn != null ) && (mCheckedOutBy != null)); } }
		public ISODateTime CheckedOutOn { get { return mCheckedOutOn; } }
		public string CheckedOutBy { get { return mCheckedOutBy; } }
		public File(string id) : base(id)
		{
		}

		public File(Record r) : base(r)
		{
		}

		/// <summary>
		/// Item.Commit is what writes a changed parent ID to the record.
		/// </summary>
		public override void Commit(string modifiedBy, ISODateTime modifiedOn)
		{
			// send to the item as well
			base.Commit(modifiedBy, modifiedOn);
		}
	}
}
