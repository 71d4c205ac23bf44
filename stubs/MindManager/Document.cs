// Stand-in for the MindManager automation library (namespace Mindjet.MindManager.Interop): a map
// holds its tree of topics in memory and saves it in a plain XML file of the stand-in's own; not
// the vendor's code.
using System;
using System.Globalization;
using System.IO;
using System.Xml;

namespace Mindjet.MindManager.Interop
{
	public class Document
	{
		private readonly ApplicationClass mApplication;
		private string mFullName;
		private string mGuid;
		private Topic mCentralTopic;
		internal readonly bool mVisible;

		/// <summary>
		/// A new unsaved map whose central topic is named after it.
		/// </summary>
		internal Document(ApplicationClass application, string name, bool visible)
		{
			mApplication = application;
			mFullName = name;
			mVisible = visible;
			mGuid = System.Guid.NewGuid().ToString();
			mCentralTopic = new Topic(null, name);
		}

		public string FullName
		{
			get { return mFullName; }
		}

		public string Name
		{
			get { return Path.GetFileName(mFullName); }
		}

		public string Guid
		{
			get { return mGuid; }
		}

		public Topic CentralTopic
		{
			get { return mCentralTopic; }
		}

		/// <summary>
		/// A map whose file is marked read-only can't be saved.
		/// </summary>
		public bool IsReadOnly
		{
			get { return File.Exists(mFullName) && (File.GetAttributes(mFullName) & FileAttributes.ReadOnly) != 0; }
		}

		public void Save()
		{
			SaveAs(mFullName, false);
		}

		/// <summary>
		/// Writes the map to the file and makes it the map's file.
		/// </summary>
		public void SaveAs(string FileName, bool ReplaceExisting)
		{
			XmlWriterSettings settings = new XmlWriterSettings();
			settings.Indent = true;
			using (XmlWriter w = XmlWriter.Create(FileName, settings))
			{
				w.WriteStartElement("Map");
				w.WriteAttributeString("guid", mGuid);
				mCentralTopic.Write(w);
				w.WriteEndElement();
			}
			mFullName = Path.GetFullPath(FileName);
		}

		/// <summary>
		/// Makes the map the host's active one.
		/// </summary>
		public void Activate()
		{
			mApplication.mActiveDocument = this;
		}

		public void Close()
		{
			mApplication.mDocuments.Remove(this);
			if (mApplication.mActiveDocument == this)
			{
				mApplication.mActiveDocument = null;
			}
		}

		internal static Document Load(ApplicationClass application, string fullName, bool visible)
		{
			XmlDocument xml = new XmlDocument();
			xml.Load(fullName);
			Document document = new Document(application, fullName, visible);
			document.mGuid = xml.DocumentElement.GetAttribute("guid");
			document.mCentralTopic = Topic.Read(null, (XmlElement)xml.DocumentElement.SelectSingleNode("Topic"));
			return document;
		}
	}
}
