using System;
using System.Xml;

namespace ValsaFen.Implementations.Basecamp.BasecampAPI {
	/// <summary>
	/// A Basecamp project as listed by GetProjects. Projects cannot be created or deleted
	/// through the API, so they are only read.
	/// </summary>
	public class Project {
		public string ID { get; private set; }
		public string Name { get; private set; }
		/// <summary>
		/// "active", "on_hold" or "archived".
		/// </summary>
		public string Status { get; private set; }
		public DateTime Created { get; private set; }

		internal Project(XmlElement e) {
			ID = BasecampManager.ReadText(e, "id");
			Name = BasecampManager.ReadText(e, "name");
			Status = BasecampManager.ReadText(e, "status");
			Created = BasecampManager.ReadDate(e, "created-on");
		}
	}
}
