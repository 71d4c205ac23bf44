using System;
using System.Collections.Generic;
using System.Xml;
using tdicore;

namespace tdipresto
{
	/// <summary>
	/// The state a record and a record set share: the ID and who created and removed it, when.
	/// An empty date is not valid; a removed one has a valid RemovedOn. The strings and dates
	/// handed out by pointer are its own, each kept until the next call for the same value, and
	/// are freed with it.
	/// </summary>
	internal unsafe class RecordBaseState : IDisposable
	{
		internal string ID;

		internal string CreatedBy = "";

		internal ISODateTimeState CreatedOn = new ISODateTimeState();

		internal string RemovedBy = "";

		internal ISODateTimeState RemovedOn = new ISODateTimeState();

		private Dictionary<string, IntPtr> m_strings = new Dictionary<string, IntPtr>();

		private Dictionary<string, IntPtr> m_dates = new Dictionary<string, IntPtr>();

		internal RecordBaseState(string id)
		{
			this.ID = id ?? "";
		}

		/// <summary>
		/// A record or set without an ID cannot be stored or found.
		/// </summary>
		internal bool IsValid
		{
			get
			{
				return this.ID.Length > 0;
			}
		}

		internal bool IsRemoved
		{
			get
			{
				return this.RemovedOn.IsValid;
			}
		}

		/// <summary>
		/// The value as a native string kept under key.
		/// </summary>
		internal tdicore.String* Out(string key, string value)
		{
			IntPtr p;
			if (!m_strings.TryGetValue(key, out p))
			{
				p = new IntPtr(Module1.tdicore_String_New(value));
				m_strings[key] = p;
			}
			Module1.Of<StringState>(p.ToPointer()).Value = value;
			return (tdicore.String*)p.ToPointer();
		}

		/// <summary>
		/// The value as a native date-time kept under key.
		/// </summary>
		internal tdicore.ISODateTime* Out(string key, ISODateTimeState value)
		{
			IntPtr p;
			if (!m_dates.TryGetValue(key, out p))
			{
				p = new IntPtr(Module1.New<tdicore.ISODateTime>(new ISODateTimeState()));
				m_dates[key] = p;
			}
			Module1.Of<ISODateTimeState>(p.ToPointer()).CopyFrom(value);
			return (tdicore.ISODateTime*)p.ToPointer();
		}

		/// <summary>
		/// Takes a user ID from fromID to toID wherever it stands.
		/// </summary>
		internal virtual void ChangeID(string fromID, string toID)
		{
			if (this.CreatedBy == fromID)
			{
				this.CreatedBy = toID;
			}
			if (this.RemovedBy == fromID)
			{
				this.RemovedBy = toID;
			}
		}

		protected void CopyFrom(RecordBaseState other)
		{
			this.ID = other.ID;
			this.CreatedBy = other.CreatedBy;
			this.CreatedOn = other.CreatedOn.Clone();
			this.RemovedBy = other.RemovedBy;
			this.RemovedOn = other.RemovedOn.Clone();
		}

		/// <summary>
		/// Writes the ID and the stamps as attributes; empty ones are left out.
		/// </summary>
		protected void WriteAttributes(XmlWriter writer)
		{
			RecordBaseState.Write(writer, "ID", this.ID);
			RecordBaseState.Write(writer, "CreatedBy", this.CreatedBy);
			RecordBaseState.Write(writer, "CreatedOn", this.CreatedOn.ToString());
			RecordBaseState.Write(writer, "RemovedBy", this.RemovedBy);
			RecordBaseState.Write(writer, "RemovedOn", this.RemovedOn.ToString());
		}

		protected void ReadAttributes(XmlElement element)
		{
			this.ID = element.GetAttribute("ID");
			this.CreatedBy = element.GetAttribute("CreatedBy");
			this.CreatedOn = ISODateTimeState.Parse(element.GetAttribute("CreatedOn"));
			this.RemovedBy = element.GetAttribute("RemovedBy");
			this.RemovedOn = ISODateTimeState.Parse(element.GetAttribute("RemovedOn"));
		}

		protected static void Write(XmlWriter writer, string name, string value)
		{
			if (value.Length > 0)
			{
				writer.WriteAttributeString(name, value);
			}
		}

		public virtual void Dispose()
		{
			foreach (IntPtr p in m_strings.Values)
			{
				Module1.delete(p.ToPointer());
			}
			foreach (IntPtr p in m_dates.Values)
			{
				Module1.delete(p.ToPointer());
			}
			m_strings.Clear();
			m_dates.Clear();
		}
	}
}
