using System;
using System.Collections.Generic;
using System.IO;
using System.Xml;

namespace tdipresto
{
	/// <summary>
	/// The state of a native RecordSet: the schema ID of the model it holds, its own ID and its
	/// records in order. An ID may stand more than once; lookups by ID take the last. The set
	/// owns its records and frees them with itself.
	/// </summary>
	internal sealed unsafe class RecordSetState : RecordBaseState
	{
		/// <summary>
		/// The XML namespace of a written record set.
		/// </summary>
		internal const string Namespace = "http://schemas.example/schemas/RecordSet.xsd";

		internal string SchemaID;

		internal List<IntPtr> Records = new List<IntPtr>();

		internal RecordSetState(string schemaID, string id) : base(id)
		{
			this.SchemaID = schemaID ?? "";
		}

		/// <summary>
		/// The record at index, or null past the ends.
		/// </summary>
		internal Record* At(int index)
		{
			return (index < 0 || index >= this.Records.Count) ? null : (Record*)this.Records[index].ToPointer();
		}

		/// <summary>
		/// The last record with the ID, or null.
		/// </summary>
		internal Record* Find(string id)
		{
			for (int index = this.Records.Count - 1; index >= 0; index--)
			{
				if (Module1.Of<RecordState>(this.Records[index].ToPointer()).ID == id)
				{
					return (Record*)this.Records[index].ToPointer();
				}
			}
			return null;
		}

		/// <summary>
		/// Appends the record, which the set then owns.
		/// </summary>
		internal Record* Add(RecordState record)
		{
			record.InSet = true;
			Record* p = Module1.New<Record>(record);
			this.Records.Add(new IntPtr(p));
			return p;
		}

		/// <summary>
		/// &lt;RecordSet xmlns="http://schemas.example/schemas/RecordSet.xsd" SchemaID="" ID=""&gt;
		/// with its records.
		/// </summary>
		public override string ToString()
		{
			StringWriter text = new StringWriter();
			XmlWriterSettings settings = new XmlWriterSettings();
			settings.OmitXmlDeclaration = true;
			settings.Indent = true;
			using (XmlWriter writer = XmlWriter.Create(text, settings))
			{
				writer.WriteStartElement("RecordSet", RecordSetState.Namespace);
				RecordBaseState.Write(writer, "SchemaID", this.SchemaID);
				this.WriteAttributes(writer);
				foreach (IntPtr p in this.Records)
				{
					Module1.Of<RecordState>(p.ToPointer()).Write(writer);
				}
				writer.WriteEndElement();
			}
			return text.ToString();
		}

		/// <summary>
		/// Reads a record set as ToString writes it; text that is not XML throws XmlException.
		/// </summary>
		internal static RecordSetState Parse(string xml)
		{
			XmlDocument document = new XmlDocument();
			document.PreserveWhitespace = true;
			document.LoadXml(xml);
			XmlElement root = document.DocumentElement;
			RecordSetState set = new RecordSetState(root.GetAttribute("SchemaID"), "");
			set.ReadAttributes(root);
			foreach (XmlNode node in root.ChildNodes)
			{
				XmlElement element = node as XmlElement;
				if (element != null && element.LocalName == "Record")
				{
					set.Add(RecordState.Read(element));
				}
			}
			return set;
		}

		public override void Dispose()
		{
			foreach (IntPtr p in this.Records)
			{
				Module1.delete(p.ToPointer());
			}
			this.Records.Clear();
			base.Dispose();
		}
	}
}
