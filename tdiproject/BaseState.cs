using System;
using System.Collections.Generic;
using System.Reflection;
using System.Runtime.InteropServices;

namespace tdiproject
{
	/// <summary>
	/// The state behind every native project item (tasks, resources, links, time sheets, time
	/// tables, meetings), so that any item pointer may be read as a Base*. An item belongs to its
	/// project, which deletes its block. Snapshot and Restore copy the fields, so the history can
	/// put an item back as it was before a transaction.
	/// </summary>
	internal class BaseState : IDisposable
	{
		internal ProjectState Project;

		/// <summary>
		/// The native block that holds this state.
		/// </summary>
		internal IntPtr Self;

		internal Base.TYPES Type;

		internal string ID = "";

		internal string ServerID = "";

		internal string ServerURL = "";

		internal string DesktopID = "";

		internal string DesktopURL = "";

		internal string CreatedBy = "";

		internal string ModifiedBy = "";

		internal string RemovedBy = "";

		internal string DisplayName = "";

		internal string Notes = "";

		internal DateTime CreatedOn;

		internal DateTime ModifiedOn;

		internal DateTime RemovedOn;

		internal bool IsRead = true;

		/// <summary>
		/// The fields (by column name) changed since the user last read the item.
		/// </summary>
		internal List<string> UnreadFields = new List<string>();

		/// <summary>
		/// The item's own stamp when it was last linked to its desktop file.
		/// </summary>
		internal DateTime DesktopModifiedOn;

		internal int Version;

		internal bool BeenModified;

		internal List<string> Associations = new List<string>();

		/// <summary>
		/// The null-terminated copies of the texts handed out, by name; each lives until the next
		/// read of that name or until the item is freed.
		/// </summary>
		private Dictionary<string, IntPtr> m_buffers = new Dictionary<string, IntPtr>();

		internal BaseState(ProjectState project, Base.TYPES type)
		{
			this.Project = project;
			this.Type = type;
			this.CreatedOn = DateTime.Now;
			this.ModifiedOn = this.CreatedOn;
		}

		internal bool IsRemoved
		{
			get { return this.RemovedOn != DateTime.MinValue; }
		}

		/// <summary>
		/// A text as a null-terminated buffer that stays valid until the next call for the same
		/// name.
		/// </summary>
		internal unsafe char* Out(string name, string text)
		{
			IntPtr old;
			if (this.m_buffers == null)
			{
				this.m_buffers = new Dictionary<string, IntPtr>();
			}
			if (this.m_buffers.TryGetValue(name, out old))
			{
				Marshal.FreeHGlobal(old);
			}
			IntPtr buffer = Marshal.StringToHGlobalUni(text ?? "");
			this.m_buffers[name] = buffer;
			return (char*)buffer.ToPointer();
		}

		private Dictionary<string, IntPtr> m_dates;

		/// <summary>
		/// A date as a native date-time kept under a name until the item is freed (not valid for
		/// DateTime.MinValue, the empty date).
		/// </summary>
		internal unsafe tdicore.ISODateTime* DateOut(string name, DateTime date)
		{
			if (this.m_dates == null)
			{
				this.m_dates = new Dictionary<string, IntPtr>();
			}
			IntPtr p;
			if (!this.m_dates.TryGetValue(name, out p))
			{
				p = (IntPtr)Module1.New<tdicore.ISODateTime>(new tdicore.ISODateTimeState());
				this.m_dates[name] = p;
			}
			tdicore.ISODateTimeState state = (date == DateTime.MinValue) ? new tdicore.ISODateTimeState() : tdicore.ISODateTimeState.FromDateTime(date);
			Module1.Of<tdicore.ISODateTimeState>((void*)p).CopyFrom(state);
			return (tdicore.ISODateTime*)p;
		}

		/// <summary>
		/// A copy of the fields; lists are copied, the items they hold are shared.
		/// </summary>
		internal virtual BaseState Snapshot()
		{
			BaseState copy = (BaseState)this.MemberwiseClone();
			copy.Associations = new List<string>(this.Associations);
			copy.UnreadFields = new List<string>(this.UnreadFields);
			copy.m_buffers = null;
			copy.m_dates = null;
			return copy;
		}

		/// <summary>
		/// Puts back the fields of a snapshot of this item (lists are copied again, so the
		/// snapshot can be used once more).
		/// </summary>
		internal void Restore(BaseState snapshot)
		{
			BaseState copy = snapshot.Snapshot();
			for (Type type = this.GetType(); type != typeof(object); type = type.BaseType)
			{
				foreach (FieldInfo field in type.GetFields(BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.DeclaredOnly))
				{
					if (field.Name.StartsWith("m_") || field.Name == "Self")
					{
						continue;
					}
					field.SetValue(this, field.GetValue(copy));
				}
			}
		}

		/// <summary>
		/// True when a field differs from the snapshot (lists are compared item by item), the
		/// fields named aside.
		/// </summary>
		internal bool DiffersFrom(BaseState snapshot, params string[] except)
		{
			for (Type type = this.GetType(); type != typeof(object); type = type.BaseType)
			{
				foreach (FieldInfo field in type.GetFields(BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.DeclaredOnly))
				{
					if (field.Name.StartsWith("m_") || field.Name == "Self" || Array.IndexOf(except, field.Name) >= 0)
					{
						continue;
					}
					object a = field.GetValue(this);
					object b = field.GetValue(snapshot);
					if (a is System.Collections.IList && b is System.Collections.IList)
					{
						System.Collections.IList la = (System.Collections.IList)a;
						System.Collections.IList lb = (System.Collections.IList)b;
						if (la.Count != lb.Count)
						{
							return true;
						}
						for (int i = 0; i < la.Count; i++)
						{
							if (!object.Equals(la[i], lb[i]))
							{
								return true;
							}
						}
					}
					else if (!object.Equals(a, b))
					{
						return true;
					}
				}
			}
			return false;
		}

		/// <summary>
		/// The item's fields by name: the columns of its record. A number is an int or a double,
		/// a date ISO text, the rest text.
		/// </summary>
		internal virtual Dictionary<string, object> Columns()
		{
			Dictionary<string, object> columns = new Dictionary<string, object>();
			columns["Type"] = this.Type.ToString();
			columns["DisplayName"] = this.DisplayName;
			columns["Notes"] = this.Notes;
			columns["ServerID"] = this.ServerID;
			columns["ServerURL"] = this.ServerURL;
			columns["DesktopID"] = this.DesktopID;
			columns["DesktopURL"] = this.DesktopURL;
			columns["Associations"] = string.Join(" ", this.Associations);
			return columns;
		}

		/// <summary>
		/// True when the item's place among its siblings differs from the one it had when the open
		/// transaction began (before is its snapshot then); an item with no place has none.
		/// </summary>
		internal virtual bool MovedAmongSiblingsSince(BaseState before)
		{
			return false;
		}

		/// <summary>
		/// Marks the item changed by the project's user now; in an open transaction only when it
		/// differs from what it was when the transaction began or its place among its siblings
		/// does, so a set that leaves its values as they were is no change, nor is this copy's link
		/// to its desktop file, its unread marks, a task's row in the whole outline, which moves
		/// with the tasks above it, or its list of children, whose places are their own records'.
		/// </summary>
		internal void Touch()
		{
			BaseState before = this.Project?.BeforeTransaction(this);
			if (before != null && !this.DiffersFrom(before, "ProjectOrdinal", "Children", "DesktopID", "DesktopModifiedOn", "IsRead", "UnreadFields") && !this.MovedAmongSiblingsSince(before))
			{
				return;
			}
			this.ModifiedOn = DateTime.Now;
			this.ModifiedBy = this.Project?.UserID ?? "";
			this.BeenModified = true;
		}

		public virtual unsafe void Dispose()
		{
			if (this.m_dates != null)
			{
				foreach (IntPtr p in this.m_dates.Values)
				{
					Module1.delete((void*)p);
				}
				this.m_dates = null;
			}
			if (this.m_buffers == null)
			{
				return;
			}
			foreach (IntPtr buffer in this.m_buffers.Values)
			{
				Marshal.FreeHGlobal(buffer);
			}
			this.m_buffers.Clear();
		}
	}
}
