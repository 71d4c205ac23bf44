using System;
using System.Collections.Generic;
using System.Xml;

namespace ValsaFen.Implementations.Basecamp.BasecampAPI {
	/// <summary>
	/// A to-do list of a project. The list of projects does not carry the items; the caller
	/// fetches them with GetTodoItems and stores them in TodoItems.
	/// </summary>
	public class TodoList {
		public string ID { get; private set; }
		public string Name { get; private set; }
		public string Description { get; private set; }
		/// <summary>
		/// The milestone the list belongs to, or "" when it belongs to none.
		/// </summary>
		public string MilestoneID { get; private set; }
		public List<TodoItem> TodoItems { get; set; }

		internal TodoList(XmlElement e) {
			ID = BasecampManager.ReadText(e, "id");
			Name = BasecampManager.ReadText(e, "name");
			Description = BasecampManager.ReadText(e, "description");
			MilestoneID = BasecampManager.ReadText(e, "milestone-id");
			TodoItems = new List<TodoItem>();
		}
	}
}
