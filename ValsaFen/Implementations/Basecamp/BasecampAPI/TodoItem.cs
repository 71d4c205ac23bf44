using System;
using System.Xml;

namespace ValsaFen.Implementations.Basecamp.BasecampAPI {
	/// <summary>
	/// One item of a to-do list. Position counts from 1 within its list.
	/// </summary>
	public class TodoItem {
		public string ID { get; private set; }
		public string Content { get; private set; }
		public string CreatedByPersonID { get; private set; }
		/// <summary>
		/// The person or company responsible for the item, or "" when nobody is.
		/// </summary>
		public string ResponsiblePartyPersonID { get; private set; }
		public string CompletedByPersonID { get; private set; }
		public bool Completed { get; private set; }
		public int Position { get; private set; }
		public DateTime Created { get; private set; }
		/// <summary>
		/// Only meaningful when Completed is true.
		/// </summary>
		public DateTime DateCompleted { get; private set; }

		internal TodoItem(XmlElement e) {
			ID = BasecampManager.ReadText(e, "id");
			Content = BasecampManager.ReadText(e, "content");
			CreatedByPersonID = BasecampManager.ReadText(e, "creator-id");
			ResponsiblePartyPersonID = BasecampManager.ReadText(e, "responsible-party-id");
			CompletedByPersonID = BasecampManager.ReadText(e, "completer-id");
			Completed = BasecampManager.ReadText(e, "completed") == "true";
			Position = Convert.ToInt32(BasecampManager.ReadText(e, "position"));
			Created = BasecampManager.ReadDate(e, "created-at");
			DateCompleted = BasecampManager.ReadDate(e, "completed-at");
		}
	}
}
