// Stand-in for Microsoft Project's automation library (namespace Microsoft.Office.Interop.MSProject):
// the resources of a project, keeping the fields written to them; not the vendor's code.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace Microsoft.Office.Interop.MSProject
{
	public class Resource
	{
		private readonly Project mProject;
		private readonly int mUniqueID;
		private readonly string mGuid;
		internal readonly Dictionary<string, object> mFields = new Dictionary<string, object>();

		/// <summary>
		/// A new resource is available full time at no rate.
		/// </summary>
		internal Resource(Project project, int uniqueID, string guid)
		{
			mProject = project;
			mUniqueID = uniqueID;
			mGuid = guid;
			mFields["MaxUnits"] = 1.0;
			mFields["StandardRate"] = "0/hr";
		}

		internal int UniqueID
		{
			get { return mUniqueID; }
		}

		public string Guid
		{
			get { return mGuid; }
		}

		/// <summary>
		/// The row of the resource in the project, from 1.
		/// </summary>
		public int ID
		{
			get { return mProject.mResources.IndexOf(this) + 1; }
		}

		public string Name { get { return text("Name"); } set { mFields["Name"] = value ?? ""; } }
		public string Initials { get { return text("Initials"); } set { mFields["Initials"] = value ?? ""; } }
		public string EMailAddress { get { return text("EMailAddress"); } set { mFields["EMailAddress"] = value ?? ""; } }
		public string Group { get { return text("Group"); } set { mFields["Group"] = value ?? ""; } }
		public string Hyperlink { get { return text("Hyperlink"); } set { mFields["Hyperlink"] = value ?? ""; } }

		/// <summary>
		/// The rate as text, such as "25$/hr".
		/// </summary>
		public object StandardRate
		{
			get { return mFields["StandardRate"]; }
			set { mFields["StandardRate"] = Convert.ToString(value); }
		}

		public object MaxUnits
		{
			get { return mFields["MaxUnits"]; }
		}

		public Assignments Assignments
		{
			get { return new Assignments(mProject, null, this); }
		}

		private string text(string name)
		{
			object value;
			return mFields.TryGetValue(name, out value) ? (string)value : "";
		}
	}

	public class Resources : IEnumerable
	{
		private readonly Project mProject;

		internal Resources(Project project)
		{
			mProject = project;
		}

		/// <summary>
		/// Adds a resource at the end, or before the row given.
		/// </summary>
		public Resource Add(object Name, object Before)
		{
			Resource resource = new Resource(mProject, mProject.NextUniqueID(), System.Guid.NewGuid().ToString());
			if (Name != null && ! (Name is Missing))
			{
				resource.Name = Convert.ToString(Name);
			}
			if (Before == null || Before is Missing)
			{
				mProject.mResources.Add(resource);
			}
			else
			{
				mProject.mResources.Insert(Convert.ToInt32(Before) - 1, resource);
			}
			return resource;
		}

		public IEnumerator GetEnumerator()
		{
			return new List<Resource>(mProject.mResources).GetEnumerator();
		}
	}
}
