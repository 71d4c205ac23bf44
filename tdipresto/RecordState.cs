using System;
using System.Collections.Generic;
using System.Xml;
using tdicore;

namespace tdipresto
{
	/// <summary>
	/// The state of a native Record: its stamps, whether it was read, and its fields, each a
	/// tdicore.SyncData that carries its own author and time. A record in a set belongs to the
	/// set and is freed with it.
	/// </summary>
	internal sealed unsafe class RecordState : RecordBaseState
	{
		internal string ModifiedBy = "";

		internal ISODateTimeState ModifiedOn = new ISODateTimeState();

		internal bool IsRead = true;

		/// <summary>
		/// The fields in the order they were added.
		/// </summary>
		internal List<IntPtr> Columns = new List<IntPtr>();

		/// <summary>
		/// Set when the record is held by a record set.
		/// </summary>
		internal bool InSet;

		internal RecordState(string id) : base(id)
		{
		}

		/// <summary>
		/// A deep copy, not in any set.
		/// </summary>
		internal RecordState Clone()
		{
			RecordState copy = new RecordState(this.ID);
			copy.CopyFrom(this);
			copy.ModifiedBy = this.ModifiedBy;
			copy.ModifiedOn = this.ModifiedOn.Clone();
			copy.IsRead = this.IsRead;
			foreach (IntPtr p in this.Columns)
			{
				SyncDataState column = RecordState.Column(p);
				copy.Add(RecordState.Text(column.ModifiedBy), Module1.Of<ISODateTimeState>(column.ModifiedOn), RecordState.Text(column.Name), column.DataType, column.Text, column.IsCDATA);
			}
			return copy;
		}

		internal static SyncDataState Column(IntPtr p)
		{
			return Module1.Of<SyncDataState>(p.ToPointer());
		}

		internal static string Text(std.e* p)
		{
			return Module1.Of<StringState>(p).Value;
		}

		/// <summary>
		/// The field called name, or null.
		/// </summary>
		internal SyncDataState Find(string name)
		{
			foreach (IntPtr p in this.Columns)
			{
				SyncDataState column = RecordState.Column(p);
				if (RecordState.Text(column.Name) == name)
				{
					return column;
				}
			}
			return null;
		}

		/// <summary>
		/// The text of the field called name; "" when there is none.
		/// </summary>
		internal string GetData(string name)
		{
			SyncDataState column = this.Find(name);
			return (column == null) ? "" : column.Text;
		}

		private void Add(string modifiedBy, ISODateTimeState modifiedOn, string name, int dataType, string data, bool isCDATA)
		{
			this.Columns.Add(new IntPtr(Module1.New<tdicore.SyncData>(new SyncDataState(modifiedBy, modifiedOn, name, dataType, data, isCDATA))));
		}

		/// <summary>
		/// Sets the field called name, adding it when missing, and stamps the field and the
		/// record. A field that already holds this value keeps its stamp, so a merge does not
		/// take an unchanged value for a newer one.
		/// </summary>
		internal void ModifyData(string modifiedBy, ISODateTimeState modifiedOn, string name, int dataType, string data, bool isCDATA)
		{
			data = data ?? "";
			SyncDataState column = this.Find(name);
			if (column == null)
			{
				this.Add(modifiedBy, modifiedOn, name, dataType, data, isCDATA);
			}
			else if (column.Text != data || column.DataType != dataType)
			{
				column.Modify(modifiedBy, modifiedOn, dataType, data, isCDATA);
			}
			else
			{
				return;
			}
			this.ModifiedBy = modifiedBy ?? "";
			this.ModifiedOn = modifiedOn.Clone();
		}

		internal void RemoveData(string name)
		{
			for (int index = 0; index < this.Columns.Count; index++)
			{
				if (RecordState.Text(RecordState.Column(this.Columns[index]).Name) == name)
				{
					Module1.delete(this.Columns[index].ToPointer());
					this.Columns.RemoveAt(index);
					return;
				}
			}
		}

		/// <summary>
		/// Gives the record, and the field called name (every field when name is null), the time
		/// modifiedOn and, when it is not null, the author modifiedBy.
		/// </summary>
		internal void TimeStamp(string modifiedBy, ISODateTimeState modifiedOn, string name)
		{
			foreach (IntPtr p in this.Columns)
			{
				SyncDataState column = RecordState.Column(p);
				if (name == null || RecordState.Text(column.Name) == name)
				{
					column.Modify(modifiedBy ?? RecordState.Text(column.ModifiedBy), modifiedOn, column.DataType, column.Text, column.IsCDATA);
				}
			}
			if (modifiedBy != null)
			{
				this.ModifiedBy = modifiedBy;
			}
			this.ModifiedOn = modifiedOn.Clone();
		}

		/// <summary>
		/// Takes in the other record's changes: each field that is missing here or stamped later
		/// there is taken with its stamp, the later record stamp is kept, and a removal on either
		/// side leaves the record removed. True when a value or the removal was taken; the record
		/// is then unread. Records with other IDs are not merged.
		/// </summary>
		internal bool Merge(RecordState other)
		{
			if (other.ID != this.ID)
			{
				return false;
			}
			bool changed = false;
			foreach (IntPtr p in other.Columns)
			{
				SyncDataState theirs = RecordState.Column(p);
				ISODateTimeState theirOn = Module1.Of<ISODateTimeState>(theirs.ModifiedOn);
				SyncDataState mine = this.Find(RecordState.Text(theirs.Name));
				if (mine == null)
				{
					this.Add(RecordState.Text(theirs.ModifiedBy), theirOn, RecordState.Text(theirs.Name), theirs.DataType, theirs.Text, theirs.IsCDATA);
					changed = true;
				}
				else if (ISODateTimeState.Compare(theirOn, Module1.Of<ISODateTimeState>(mine.ModifiedOn)) > 0)
				{
					changed |= (mine.Text != theirs.Text || mine.DataType != theirs.DataType);
					mine.Modify(RecordState.Text(theirs.ModifiedBy), theirOn, theirs.DataType, theirs.Text, theirs.IsCDATA);
				}
			}
			if (ISODateTimeState.Compare(other.ModifiedOn, this.ModifiedOn) > 0)
			{
				this.ModifiedBy = other.ModifiedBy;
				this.ModifiedOn = other.ModifiedOn.Clone();
			}
			if (!this.CreatedOn.IsValid && other.CreatedOn.IsValid)
			{
				this.CreatedBy = other.CreatedBy;
				this.CreatedOn = other.CreatedOn.Clone();
			}
			if (!this.IsRemoved && other.IsRemoved)
			{
				this.RemovedBy = other.RemovedBy;
				this.RemovedOn = other.RemovedOn.Clone();
				changed = true;
			}
			if (changed)
			{
				this.IsRead = false;
			}
			return changed;
		}

		internal override void ChangeID(string fromID, string toID)
		{
			base.ChangeID(fromID, toID);
			if (this.ModifiedBy == fromID)
			{
				this.ModifiedBy = toID;
			}
			foreach (IntPtr p in this.Columns)
			{
				SyncDataState column = RecordState.Column(p);
				if (RecordState.Text(column.ModifiedBy) == fromID)
				{
					Module1.Of<StringState>(column.ModifiedBy).Value = toID;
				}
			}
		}

		/// <summary>
		/// &lt;Record ID="" CreatedBy="" CreatedOn="" ModifiedBy="" ModifiedOn="" RemovedBy=""
		/// RemovedOn="" IsRead="1|0"&gt; with one &lt;Data Name="" Type="" ModifiedBy=""
		/// ModifiedOn=""&gt;value&lt;/Data&gt; per field, the value in a CDATA section when the
		/// field asks for one.
		/// </summary>
		internal void Write(XmlWriter writer)
		{
			writer.WriteStartElement("Record", RecordSetState.Namespace);
			this.WriteAttributes(writer);
			RecordBaseState.Write(writer, "ModifiedBy", this.ModifiedBy);
			RecordBaseState.Write(writer, "ModifiedOn", this.ModifiedOn.ToString());
			writer.WriteAttributeString("IsRead", this.IsRead ? "1" : "0");
			foreach (IntPtr p in this.Columns)
			{
				SyncDataState column = RecordState.Column(p);
				writer.WriteStartElement("Data", RecordSetState.Namespace);
				writer.WriteAttributeString("Name", RecordState.Text(column.Name));
				writer.WriteAttributeString("Type", column.DataType.ToString());
				RecordBaseState.Write(writer, "ModifiedBy", RecordState.Text(column.ModifiedBy));
				RecordBaseState.Write(writer, "ModifiedOn", Module1.Of<ISODateTimeState>(column.ModifiedOn).ToString());
				if (column.IsCDATA)
				{
					writer.WriteCData(column.Text);
				}
				else
				{
					writer.WriteString(column.Text);
				}
				writer.WriteEndElement();
			}
			writer.WriteEndElement();
		}

		internal static RecordState Read(XmlElement element)
		{
			RecordState record = new RecordState("");
			record.ReadAttributes(element);
			record.ModifiedBy = element.GetAttribute("ModifiedBy");
			record.ModifiedOn = ISODateTimeState.Parse(element.GetAttribute("ModifiedOn"));
			record.IsRead = element.GetAttribute("IsRead") != "0";
			foreach (XmlNode node in element.ChildNodes)
			{
				XmlElement data = node as XmlElement;
				if (data != null && data.LocalName == "Data")
				{
					int dataType;
					int.TryParse(data.GetAttribute("Type"), out dataType);
					record.Add(data.GetAttribute("ModifiedBy"), ISODateTimeState.Parse(data.GetAttribute("ModifiedOn")), data.GetAttribute("Name"), dataType, data.InnerText, data.FirstChild is XmlCDataSection);
				}
			}
			return record;
		}

		public override void Dispose()
		{
			foreach (IntPtr p in this.Columns)
			{
				Module1.delete(p.ToPointer());
			}
			this.Columns.Clear();
			base.Dispose();
		}
	}
}
