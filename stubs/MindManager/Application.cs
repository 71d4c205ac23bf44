// Stand-in for the MindManager automation library (namespace Mindjet.MindManager.Interop): one
// instance of the host with the maps it has open; maps are saved in a plain XML file of the
// stand-in's own; not the vendor's code.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;

namespace Mindjet.MindManager.Interop
{
	public enum MmDurationUnit
	{
		mmDurationHours,
		mmDurationDays,
		mmDurationWeeks,
		mmDurationMonths
	}

	/// <summary>
	/// A task's priority from 1 (highest) to 9; 0 is no priority.
	/// </summary>
	public enum MmTaskPriority
	{
		mmPriority1 = 1,
		mmPriority2,
		mmPriority3,
		mmPriority4,
		mmPriority5,
		mmPriority6,
		mmPriority7,
		mmPriority8,
		mmPriority9
	}

	public interface Application
	{
		Document ActiveDocument { get; }
		Documents AllDocuments { get; }
	}

	/// <summary>
	/// The host: each instance starts with no map open.
	/// </summary>
	public class ApplicationClass : Application
	{
		internal readonly List<Document> mDocuments = new List<Document>();
		internal Document mActiveDocument = null;
		internal int mNewMaps = 0;

		public ApplicationClass()
		{
		}

		public Document ActiveDocument
		{
			get { return mActiveDocument; }
		}

		public Documents AllDocuments
		{
			get { return new Documents(this, false); }
		}

		/// <summary>
		/// The open maps; with visibleOnly those shown to the user.
		/// </summary>
		public Documents get_Documents(bool visibleOnly)
		{
			return new Documents(this, visibleOnly);
		}

		/// <summary>
		/// The host's trial state. The stand-in is a host whose trial has run out, so the
		/// integrators' check stops them; only a test's own call sets it otherwise.
		/// </summary>
		public static bool TrialExpired = true;

		public bool GetTrialExpired()
		{
			return TrialExpired;
		}
	}

	public class Documents : IEnumerable
	{
		private readonly ApplicationClass mApplication;
		private readonly bool mVisibleOnly;

		internal Documents(ApplicationClass application, bool visibleOnly)
		{
			mApplication = application;
			mVisibleOnly = visibleOnly;
		}

		public int Count
		{
			get { return list().Count; }
		}

		/// <summary>
		/// A new map named MapN, with only its central topic.
		/// </summary>
		public Document Add(bool Visible)
		{
			mApplication.mNewMaps++;
			return open(new Document(mApplication, "Map" + mApplication.mNewMaps, Visible));
		}

		/// <summary>
		/// Opens a map saved by this host; a missing file throws.
		/// </summary>
		public Document Open(string FileName, string Password, bool Visible)
		{
			return open(Document.Load(mApplication, Path.GetFullPath(FileName), Visible));
		}

		/// <summary>
		/// The user picks a map, starting in the folder given; null when the pick is cancelled.
		/// </summary>
		public Document OpenExternalFromPath(string Path, bool Visible)
		{
			using (OpenFileDialog dialog = new OpenFileDialog())
			{
				dialog.InitialDirectory = Path;
				dialog.Filter = "Maps (*.mmap)|*.mmap|All Files (*.*)|*.*";
				if (dialog.ShowDialog() != DialogResult.OK)
				{
					return null;
				}
				return Open(dialog.FileName, "", Visible);
			}
		}

		public IEnumerator GetEnumerator()
		{
			return list().GetEnumerator();
		}

		private Document open(Document document)
		{
			mApplication.mDocuments.Add(document);
			mApplication.mActiveDocument = document;
			return document;
		}

		private List<Document> list()
		{
			List<Document> documents = new List<Document>();
			foreach (Document document in mApplication.mDocuments)
			{
				if (! mVisibleOnly || document.mVisible)
				{
					documents.Add(document);
				}
			}
			return documents;
		}
	}
}
