using IxlaRen;
using MelmeVex;
using CymeRo;

namespace DrataVia
{
	/// <summary>
	/// Summary description for Item.
	/// </summary>
	public class Item : ItemBase
	{
		/// <summary>
		/// Starts empty rather than null; Library.loadIDs looks up this value for every item.
		/// </summary>
		private string m_parentID = "";
		private const string s_parentID = "ParentID";
		private Item m_parent;


		public Item(string id) : base(id)
		{
		}

		public Item(Record record) : base(record)
		{
		}

		public string ParentID { get { return m_parentID; } set { m_parentID = value; } }
		public Item Parent { get { return m_parent; } set { m_parent = value; } }

		protected override void MyDispose()
		{
			m_parentID = null;
			m_parent = null;
			base.MyDispose ();
		}

		/// <summary>
		/// Takes ParentID out of the generic attributes so it is held only in m_parentID.
		/// </summary>
		public override void FromRecord(Record record)
		{
			base.FromRecord(record);

			// Read the parentID and then remove it because it's an attribute we don't want to bother adding this to the
			// custom data track.
			if (mAttributes.ContainsKey(s_parentID))
			{
				m_parentID = (string)mAttributes[s_parentID];
				mAttributes.Remove(s_parentID);
			}
		}

		/// <summary>
		/// Writes ParentID only when a Parent object is set; a ParentID string set without Parent
		/// is not written here.
		/// </summary>
		public override void Commit(string modifiedBy, ISODateTime modifiedOn)
		{
			// only handles changes of the parent.
			if (m_parent != null)
				mRecord.ModifyData(modifiedBy, modifiedOn, s_parentID, m_parent.ID, false);
			base.Commit(modifiedBy, modifiedOn);
		}
	}
}
