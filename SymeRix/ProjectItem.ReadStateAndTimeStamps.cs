using System;
using MelmeVex;

namespace SymeRix
{
	public partial class ProjectItem
	{
		/// <summary>
		/// Releases the item. The wrapper never owns the native item, so it only lets go of the
		/// pointer; the derived classes drop their own fields first.
		/// </summary>
		protected virtual unsafe void MyDispose(bool isDisposing)
		{
			m_pBase = null;
		}

		/// <summary>
		/// A copy of a null-terminated text the engine hands out.
		/// </summary>
		protected static unsafe string MarshalString(char* p)
		{
			return new string(p);
		}

		/// <summary>
		/// The IDs of the items of other models (hyperlinks, discussions, documents) associated
		/// with this item, as a copy.
		/// </summary>
		public unsafe System.Collections.ArrayList AssociationIDs
		{
			get { return new System.Collections.ArrayList(Module1.Of<tdiproject.BaseState>(m_pBase).Associations); }
		}

		/// <summary>
		/// Whether the current user has read the item since it last changed.
		/// </summary>
		virtual unsafe public bool IsRead
		{
			get { return Module1.Of<tdiproject.BaseState>(m_pBase).IsRead; }
			set { Module1.Of<tdiproject.BaseState>(m_pBase).IsRead = value; }
		}

		/// <summary>
		/// When the item was last changed. Null (a server that gives no time) leaves it with no date.
		/// </summary>
		virtual unsafe public ISODateTime ModifiedOn
		{
			get
			{
				tdiproject.BaseState item = Module1.Of<tdiproject.BaseState>(m_pBase);
				return new ISODateTime(item.DateOut("ModifiedOn", item.ModifiedOn));
			}
			set { Module1.Of<tdiproject.BaseState>(m_pBase).ModifiedOn = value == null ? DateTime.MinValue : value.ToDateTime(); }
		}

		/// <summary>
		/// When the item was created; null leaves it with no date.
		/// </summary>
		virtual unsafe public ISODateTime CreatedOn
		{
			get
			{
				tdiproject.BaseState item = Module1.Of<tdiproject.BaseState>(m_pBase);
				return new ISODateTime(item.DateOut("CreatedOn", item.CreatedOn));
			}
			set { Module1.Of<tdiproject.BaseState>(m_pBase).CreatedOn = value == null ? DateTime.MinValue : value.ToDateTime(); }
		}

		/// <summary>
		/// Marks the field (by column name) changed for the user, so it shows as unread.
		/// </summary>
		public unsafe void MarkUnread(string pField)
		{
			Module1.tdiproject_Base_MarkUnread(m_pBase, pField);
		}

		/// <summary>
		/// True when the field was marked changed since the user last read the item.
		/// </summary>
		public unsafe bool IsUnreadField(string pField)
		{
			return Module1.tdiproject_Base_IsUnreadField(m_pBase, pField);
		}

		/// <summary>
		/// Stamps the item changed by the given user at the given time.
		/// </summary>
		virtual unsafe public void TimeStamp(string pModifiedBy, ISODateTime pModifiedOn)
		{
			tdiproject.BaseState item = Module1.Of<tdiproject.BaseState>(m_pBase);
			item.ModifiedBy = pModifiedBy ?? "";
			item.ModifiedOn = pModifiedOn.ToDateTime();
		}

		/// <summary>
		/// Stamps the item as the two-argument form; the column ID names no separate stamp here.
		/// </summary>
		virtual public void TimeStamp(string pModifiedBy, ISODateTime pModifiedOn, string pID)
		{
			TimeStamp(pModifiedBy, pModifiedOn);
		}

		/// <summary>
		/// Commits the item's changes: it is stamped as changed by the user then.
		/// </summary>
		virtual public void Commit(string pModifiedBy, ISODateTime pModifiedOn)
		{
			TimeStamp(pModifiedBy, pModifiedOn);
		}
	}
}
