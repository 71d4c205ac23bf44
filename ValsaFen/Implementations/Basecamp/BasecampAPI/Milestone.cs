/*
 * Builds a read-only milestone from one XML element of a Basecamp response. Each property is
 * copied once, in the constructor, from a named child element through the BasecampManager text and
 * date helpers, and the private setters keep the values fixed afterwards.
 */
using System;
using System.Xml;

namespace ValsaFen.Implementations.Basecamp.BasecampAPI {
	/// <summary>
	/// A milestone of a project: a title due on a day.
	/// </summary>
	public class Milestone {
		public string ID { get; private set; }
		public string Title { get; private set; }
		public string CreatedByPersonID { get; private set; }
		public string ResponsiblePartyID { get; private set; }
		public string CompletedID { get; private set; }
		public bool Completed { get; private set; }
		public DateTime Created { get; private set; }
		public DateTime Due { get; private set; }
		/// <summary>
		/// Only meaningful when Completed is true.
		/// </summary>
		public DateTime CompletedOn { get; private set; }

		internal Milestone(XmlElement e) {
			ID = BasecampManager.ReadText(e, "id");
			Title = BasecampManager.ReadText(e, "title");
			CreatedByPersonID = BasecampManager.ReadText(e, "creator-id");
			ResponsiblePartyID = BasecampManager.ReadText(e, "responsible-party-id");
			CompletedID = BasecampManager.ReadText(e, "completer-id");
			// Completed is true only when the text is exactly "true"; any other text, including a
			// different letter case, gives false.
			Completed = BasecampManager.ReadText(e, "completed") == "true";
			Created = BasecampManager.ReadDate(e, "created-on");
			Due = BasecampManager.ReadDate(e, "deadline");
			// CompletedOn is read whether or not Completed is true.
			CompletedOn = BasecampManager.ReadDate(e, "completed-on");
		}
	}
}
