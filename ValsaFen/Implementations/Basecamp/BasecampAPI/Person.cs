using System;
using System.Xml;

namespace ValsaFen.Implementations.Basecamp.BasecampAPI {
	/// <summary>
	/// A person who has access to a Basecamp project.
	/// </summary>
	public class Person {
		public string ID { get; private set; }
		/// <summary>
		/// First and last name, separated by a space.
		/// </summary>
		public string DisplayName { get; private set; }
		public string Email { get; private set; }
		public string UserName { get; private set; }

		internal Person(XmlElement e) {
			ID = BasecampManager.ReadText(e, "id");
			DisplayName = (BasecampManager.ReadText(e, "first-name") + " " + BasecampManager.ReadText(e, "last-name")).Trim();
			Email = BasecampManager.ReadText(e, "email-address");
			UserName = BasecampManager.ReadText(e, "user-name");
		}
	}
}
