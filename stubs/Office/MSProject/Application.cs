// Stand-in for Microsoft Project's automation library (namespace Microsoft.Office.Interop.MSProject):
// one instance of the host with the projects it has open, kept in memory and saved in a plain
// file of the stand-in's own; not the vendor's code.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Windows.Forms;

namespace Microsoft.Office.Interop.MSProject
{
	/// <summary>
	/// The host: each instance starts with no project open.
	/// </summary>
	public class Application
	{
		private readonly List<Project> mProjects = new List<Project>();
		private Project mActiveProject = null;
		private readonly Microsoft.Office.Core.CommandBars mCommandBars = new Microsoft.Office.Core.CommandBars("Menu Bar");

		public Application()
		{
		}

		public Project ActiveProject
		{
			get { return mActiveProject; }
		}

		public Projects Projects
		{
			get { return new Projects(mProjects); }
		}

		public Microsoft.Office.Core.CommandBars CommandBars
		{
			get { return mCommandBars; }
		}

		/// <summary>
		/// Makes a new empty project the active one. It is named ProjectN.mpp in the user's
		/// documents folder, with the first N no open project or file has, and FileSave writes it
		/// there.
		/// </summary>
		public bool FileNew(object SummaryInfo, object Template, object FileNewDialog, object FromWeb)
		{
			string folder = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
			string fullName;
			int n = 1;
			do
			{
				fullName = System.IO.Path.Combine(folder, "Project" + n + ".mpp");
				n++;
			}
			while (File.Exists(fullName) || findProject(fullName) != null);
			open(new Project(this, fullName));
			return true;
		}

		/// <summary>
		/// Opens a project file saved by FileSave and makes it the active project. Without a name
		/// the user picks the file; a missing file or a cancelled pick gives false.
		/// </summary>
		public bool FileOpen(object Name, object ReadOnly, object Merge, object TaskInformation, object Table, object Sheet, object NoAuto, object UserID, object DatabasePassWord, object FormatID, object Map, PjPoolOpen openPool, object Password, object WriteResPassword, object IgnoreReadOnlyRecommended, object XMLName)
		{
			string fullName = (Name == null || Name is Missing) ? null : Convert.ToString(Name);
			if (fullName == null || fullName.Length == 0)
			{
				using (OpenFileDialog dialog = new OpenFileDialog())
				{
					dialog.Filter = "Projects (*.mpp)|*.mpp|All Files (*.*)|*.*";
					if (dialog.ShowDialog() != DialogResult.OK)
					{
						return false;
					}
					fullName = dialog.FileName;
				}
			}
			if (! File.Exists(fullName))
			{
				return false;
			}
			open(Project.Load(this, System.IO.Path.GetFullPath(fullName)));
			return true;
		}

		/// <summary>
		/// Writes the active project to its file.
		/// </summary>
		public bool FileSave()
		{
			if (mActiveProject == null)
			{
				return false;
			}
			mActiveProject.Save();
			return true;
		}

		/// <summary>
		/// Adds a base calendar to the active project as a copy of the calendar named fromName.
		/// </summary>
		public bool BaseCalendarCreate(string Name, object FromName)
		{
			if (mActiveProject == null)
			{
				return false;
			}
			Calendar from = mActiveProject.FindCalendar(Convert.ToString(FromName));
			if (from == null || mActiveProject.FindCalendar(Name) != null)
			{
				return false;
			}
			mActiveProject.AddCalendar(new Calendar(Name, from));
			return true;
		}

		/// <summary>
		/// No custom field of this host has a formula, so the formula is always empty.
		/// </summary>
		public string CustomFieldGetFormula(PjCustomField FieldID)
		{
			return "";
		}

		internal void Activate(Project project)
		{
			mActiveProject = project;
		}

		private void open(Project project)
		{
			mProjects.Add(project);
			mActiveProject = project;
		}

		private Project findProject(string fullName)
		{
			foreach (Project project in mProjects)
			{
				if (string.Equals(project.FullName, fullName, StringComparison.OrdinalIgnoreCase))
				{
					return project;
				}
			}
			return null;
		}
	}

	/// <summary>
	/// The projects open in the host.
	/// </summary>
	public class Projects : IEnumerable
	{
		private readonly List<Project> mProjects;

		internal Projects(List<Project> projects)
		{
			mProjects = new List<Project>(projects);
		}

		public IEnumerator GetEnumerator()
		{
			return mProjects.GetEnumerator();
		}
	}

	/// <summary>
	/// A project as an open document of the host.
	/// </summary>
	public interface _IProjectDoc
	{
		string Name { get; }
		string Path { get; }
		void Activate();
	}
}
