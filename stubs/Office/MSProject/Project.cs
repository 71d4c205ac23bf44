// Stand-in for Microsoft Project's automation library (namespace Microsoft.Office.Interop.MSProject):
// a project holds its tasks, resources, assignments, dependencies and calendars in memory and
// saves them in a plain XML file of the stand-in's own; not the vendor's code.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Xml;

namespace Microsoft.Office.Interop.MSProject
{
	public class Project : _IProjectDoc
	{
		private readonly Application mApplication;
		private readonly string mFullName;
		private DateTime mStart;
		private string mCurrencySymbol;
		private PjPlacement mCurrencySymbolPosition;
		private int mNextUniqueID = 1;
		private Task mSummaryTask;
		internal readonly List<Task> mTasks = new List<Task>();
		internal readonly List<Resource> mResources = new List<Resource>();
		internal readonly List<Assignment> mAssignments = new List<Assignment>();
		internal readonly List<TaskDependency> mDependencies = new List<TaskDependency>();
		private readonly List<Calendar> mCalendars = new List<Calendar>();

		/// <summary>
		/// A new empty project starting today at 8:00, with the "Standard" calendar and the
		/// currency of the current culture.
		/// </summary>
		internal Project(Application application, string fullName)
		{
			mApplication = application;
			mFullName = fullName;
			mStart = DateTime.Today.AddHours(8);
			NumberFormatInfo format = CultureInfo.CurrentCulture.NumberFormat;
			mCurrencySymbol = format.CurrencySymbol;
			mCurrencySymbolPosition = (PjPlacement)(format.CurrencyPositivePattern % 4);
			mSummaryTask = new Task(this, 0, System.Guid.NewGuid().ToString());
			mSummaryTask.Name = System.IO.Path.GetFileNameWithoutExtension(fullName);
			mSummaryTask.OutlineLevel = 0;
			mCalendars.Add(new Calendar("Standard"));
		}

		public string Name
		{
			get { return System.IO.Path.GetFileName(mFullName); }
		}

		public string Path
		{
			get { return System.IO.Path.GetDirectoryName(mFullName); }
		}

		public string FullName
		{
			get { return mFullName; }
		}

		public void Activate()
		{
			mApplication.Activate(this);
		}

		public string CurrencySymbol
		{
			get { return mCurrencySymbol; }
		}

		public PjPlacement CurrencySymbolPosition
		{
			get { return mCurrencySymbolPosition; }
		}

		public object Start
		{
			get { return mStart; }
		}

		/// <summary>
		/// The latest finish of the project's tasks, or its start when it has none.
		/// </summary>
		public object Finish
		{
			get
			{
				DateTime finish = mStart;
				foreach (Task task in mTasks)
				{
					object taskFinish = task.Finish;
					if (taskFinish is DateTime && (DateTime)taskFinish > finish)
					{
						finish = (DateTime)taskFinish;
					}
				}
				return finish;
			}
		}

		public Task ProjectSummaryTask
		{
			get { return mSummaryTask; }
		}

		public Tasks Tasks
		{
			get { return new Tasks(this, mTasks); }
		}

		public Resources Resources
		{
			get { return new Resources(this); }
		}

		public Calendars BaseCalendars
		{
			get { return new Calendars(mCalendars); }
		}

		/// <summary>
		/// The index in Tasks of the task with this Guid, which is its ID, or -1.
		/// </summary>
		public int GetTaskIndexByGuid(string guid)
		{
			for (int i = 0; i < mTasks.Count; i++)
			{
				if (mTasks[i].Guid == guid)
				{
					return i + 1;
				}
			}
			return -1;
		}

		internal DateTime StartDate
		{
			get { return mStart; }
		}

		internal int NextUniqueID()
		{
			return mNextUniqueID++;
		}

		internal Task FindTask(string guid)
		{
			foreach (Task task in mTasks)
			{
				if (task.Guid == guid)
				{
					return task;
				}
			}
			return null;
		}

		internal Resource FindResource(string guid)
		{
			foreach (Resource resource in mResources)
			{
				if (resource.Guid == guid)
				{
					return resource;
				}
			}
			return null;
		}

		internal Calendar FindCalendar(string name)
		{
			foreach (Calendar calendar in mCalendars)
			{
				if (calendar.Name == name)
				{
					return calendar;
				}
			}
			return null;
		}

		internal void AddCalendar(Calendar calendar)
		{
			mCalendars.Add(calendar);
		}

		#region the stand-in's file

		internal void Save()
		{
			XmlWriterSettings settings = new XmlWriterSettings();
			settings.Indent = true;
			using (XmlWriter w = XmlWriter.Create(mFullName, settings))
			{
				w.WriteStartElement("Project");
				w.WriteAttributeString("start", FieldStore.Encode(mStart));
				w.WriteAttributeString("currencySymbol", mCurrencySymbol);
				w.WriteAttributeString("currencySymbolPosition", mCurrencySymbolPosition.ToString());
				w.WriteAttributeString("nextUniqueID", FieldStore.Encode(mNextUniqueID));
				writeTask(w, "Summary", mSummaryTask);
				foreach (Task task in mTasks)
				{
					writeTask(w, "Task", task);
				}
				foreach (Resource resource in mResources)
				{
					w.WriteStartElement("Resource");
					w.WriteAttributeString("uid", FieldStore.Encode(resource.UniqueID));
					w.WriteAttributeString("guid", resource.Guid);
					FieldStore.Write(w, resource.mFields);
					w.WriteEndElement();
				}
				foreach (Assignment assignment in mAssignments)
				{
					w.WriteStartElement("Assignment");
					w.WriteAttributeString("guid", assignment.Guid);
					w.WriteAttributeString("task", assignment.TaskGuid);
					w.WriteAttributeString("resource", assignment.ResourceGuid);
					w.WriteAttributeString("units", FieldStore.Encode(assignment.Units));
					w.WriteEndElement();
				}
				foreach (TaskDependency dependency in mDependencies)
				{
					w.WriteStartElement("Dependency");
					w.WriteAttributeString("from", dependency.From.Guid);
					w.WriteAttributeString("to", dependency.To.Guid);
					w.WriteAttributeString("type", dependency.Type.ToString());
					w.WriteAttributeString("lag", FieldStore.Encode(dependency.Lag));
					w.WriteEndElement();
				}
				foreach (Calendar calendar in mCalendars)
				{
					calendar.Write(w);
				}
				w.WriteEndElement();
			}
		}

		private static void writeTask(XmlWriter w, string element, Task task)
		{
			w.WriteStartElement(element);
			w.WriteAttributeString("uid", FieldStore.Encode(task.UniqueID));
			w.WriteAttributeString("guid", task.Guid);
			FieldStore.Write(w, task.mFields);
			w.WriteEndElement();
		}

		internal static Project Load(Application application, string fullName)
		{
			XmlDocument document = new XmlDocument();
			document.Load(fullName);
			XmlElement root = document.DocumentElement;
			Project project = new Project(application, fullName);
			project.mCalendars.Clear();
			project.mStart = (DateTime)FieldStore.Decode("DateTime", root.GetAttribute("start"));
			project.mCurrencySymbol = root.GetAttribute("currencySymbol");
			project.mCurrencySymbolPosition = (PjPlacement)Enum.Parse(typeof(PjPlacement), root.GetAttribute("currencySymbolPosition"));
			project.mNextUniqueID = (int)FieldStore.Decode("Int32", root.GetAttribute("nextUniqueID"));
			foreach (XmlElement e in root.ChildNodes)
			{
				int uid = e.HasAttribute("uid") ? (int)FieldStore.Decode("Int32", e.GetAttribute("uid")) : 0;
				switch (e.Name)
				{
					case "Summary":
						project.mSummaryTask = new Task(project, uid, e.GetAttribute("guid"));
						FieldStore.Read(e, project.mSummaryTask.mFields);
						break;
					case "Task":
						Task task = new Task(project, uid, e.GetAttribute("guid"));
						FieldStore.Read(e, task.mFields);
						project.mTasks.Add(task);
						break;
					case "Resource":
						Resource resource = new Resource(project, uid, e.GetAttribute("guid"));
						FieldStore.Read(e, resource.mFields);
						project.mResources.Add(resource);
						break;
					case "Assignment":
						project.mAssignments.Add(new Assignment(project, e.GetAttribute("guid"), e.GetAttribute("task"), e.GetAttribute("resource"), FieldStore.Decode("Double", e.GetAttribute("units"))));
						break;
					case "Dependency":
						TaskDependency dependency = new TaskDependency(project, project.FindTask(e.GetAttribute("from")), project.FindTask(e.GetAttribute("to")));
						dependency.Type = (PjTaskLinkType)Enum.Parse(typeof(PjTaskLinkType), e.GetAttribute("type"));
						dependency.Lag = FieldStore.Decode("Int32", e.GetAttribute("lag"));
						project.mDependencies.Add(dependency);
						break;
					case "Calendar":
						project.mCalendars.Add(Calendar.Read(e));
						break;
				}
			}
			return project;
		}

		#endregion
	}

	/// <summary>
	/// The typed values of a task's or resource's fields, and how they are written to and read
	/// from the project file.
	/// </summary>
	internal static class FieldStore
	{
		internal static string Encode(object value)
		{
			if (value is DateTime)
			{
				return XmlConvert.ToString((DateTime)value, XmlDateTimeSerializationMode.RoundtripKind);
			}
			return Convert.ToString(value, CultureInfo.InvariantCulture);
		}

		internal static object Decode(string type, string text)
		{
			if (type == "DateTime")
			{
				return XmlConvert.ToDateTime(text, XmlDateTimeSerializationMode.RoundtripKind);
			}
			return Convert.ChangeType(text, Type.GetType("System." + type), CultureInfo.InvariantCulture);
		}

		internal static void Write(XmlWriter w, Dictionary<string, object> fields)
		{
			foreach (KeyValuePair<string, object> field in fields)
			{
				w.WriteStartElement("Field");
				w.WriteAttributeString("name", field.Key);
				w.WriteAttributeString("type", field.Value.GetType().Name);
				w.WriteString(Encode(field.Value));
				w.WriteEndElement();
			}
		}

		internal static void Read(XmlElement e, Dictionary<string, object> fields)
		{
			foreach (XmlNode node in e.ChildNodes)
			{
				XmlElement field = node as XmlElement;
				if (field != null && field.Name == "Field")
				{
					fields[field.GetAttribute("name")] = Decode(field.GetAttribute("type"), field.InnerText);
				}
			}
		}

		/// <summary>
		/// A date field holds a DateTime, or "NA" when it is empty; writing "" empties it.
		/// </summary>
		internal static object ToDate(object value)
		{
			if (value is DateTime)
			{
				return value;
			}
			string text = Convert.ToString(value, CultureInfo.CurrentCulture);
			if (text == null || text.Length == 0 || text == "NA")
			{
				return "NA";
			}
			return DateTime.Parse(text, CultureInfo.CurrentCulture);
		}
	}
}
