using System;
using MelmeVex;
using MeldaNo;
using IxlaRen;
using CymeRo;

namespace ElteNo
{
	/// <summary>
	/// Extension to the basic Item for a URL information.
	/// </summary>
	public class Hyperlink	: IxlaRen.ItemBase
	{
		public const string s_url = "URL";

		//
		// Condition Properties
		//
		public bool CanEdit
		{
			get
			{
				return true;
			}
		}
		public bool CanRemove
		{
			get
			{
				return true;
			}
		}

		//
		// URL Accessors
		//
		private string	m_url = "";
		public string URL
		{
			get
			{
				return m_url;
			}

			set
			{
				m_url = value;
			}
		}

		//
		// Construct the extension info for the file type
		//
		private int mFileExtensionImageIndex = 0;
		public string FileExtension
		{
			get
			{
				if (m_url == null || m_url.Length == 0)
				{
					return "";
				}

				string path;
				string defaultFileType = "html";

				// try building from the query with max
				System.Uri u = null;
				try
				{
					u = new System.Uri(m_url);
				}
				catch(Exception e)
				{
					Logger.LogException(e);
				}

				if (u == null)
				{
					// we have an edge condition here
					return defaultFileType;
				}

				// do the parsing and find the file extension
				int i;
				// Uri parsing fails on relative or malformed addresses, which is logged and
				// treated as html rather than thrown to the caller.
				path = u.AbsolutePath;
				i = path.LastIndexOf('/');
				// The dot search starts at the last slash, so only the final segment counts. For
				// "/docs/v1.2/report.pdf" the result is ".pdf", including the dot, while an
				// address with no dot in its last segment falls back to "html".
				i = i == -1 ? path.IndexOf('.') : path.IndexOf('.', i);
				if (i == -1)
				{
					// no '.' in the last node, assume they are all are directories
					// and must be html
					return defaultFileType;
				}

				defaultFileType = path.Substring(i);

				return defaultFileType;
			}
		}
		public int FileExtensionImageIndex
		{
			get
			{
				return mFileExtensionImageIndex;
			}

			set
			{
				mFileExtensionImageIndex = value;
			}
		}


		// Constructors
		public Hyperlink(string id) : base(id) {}
		public Hyperlink(Record record) : base(record) {}

		// Setters from Records
		public override void FromRecord(Record record)
		{
			base.FromRecord(record);
			// The URL is taken out of the attribute table after loading so it lives only in m_url
			// and is written back solely through Commit.
			m_url = (string) mAttributes[s_url];
			mAttributes.Remove(s_url);
		}

		public override void ComputeIsDirty()
		{
			base.ComputeIsDirty();

			// Once the base check finds a change, the URL comparison is skipped.
			if (mIsDirty == true)
			{
				// active checking is expensive
				return;
			}

			// check the various components
			if (m_url != mRecord.GetData(s_url))
			{
				mIsDirty = true;
				return;
			}
		}


		// Commit, this takes into account the idea you are always change a record
		// in memory and want to commit it to the server Data
		//
		// You can call commit to push the current value of all member variables
		// back to the record.  Note, after you do this you become ahead (timestamp)
		// of the record.
		public override void Commit(string modifiedBy, ISODateTime modifiedOn)
		{
			// The URL goes back into the record before the base commit, so it is part of the same
			// committed state.
			mRecord.ModifyData(modifiedBy, modifiedOn, s_url, m_url, false);

			base.Commit(modifiedBy, modifiedOn);
			return;
		}
	}
}
