using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Text;
using System.Xml;

namespace ValsaFen.Implementations.Basecamp.BasecampAPI {
	/// <summary>
	/// Client of the Basecamp XML-over-HTTP API for one account: every call is one request to a
	/// path under Url, authenticated with Username and Password. A failed request sets IsError,
	/// which stays set until ClearError; a query that fails returns null, a create returns null.
	/// </summary>
	public class BasecampManager {
		#region Instance Variables

		/// <summary>
		/// Credentials that worked once, kept for the life of the process so a later connection
		/// to the same account needs no login dialog.
		/// </summary>
		static CredentialCache sCredentialCache = new CredentialCache();

		string mUrl;
		string mUsername;
		string mPassword;
		bool mIsError = false;

		#endregion

		#region Constructors/Destructors

		public BasecampManager() {
		}

		#endregion

		#region Properties

		/// <summary>
		/// The account's address; it ends with "/", since request paths are appended to it.
		/// </summary>
		public string Url {
			get { return mUrl; }
			set { mUrl = value; }
		}

		public Uri URI {
			get { return (mUrl == null || mUrl.Length == 0) ? null : new Uri(mUrl); }
		}

		public string Username {
			get { return mUsername; }
			set { mUsername = value; }
		}

		public string Password {
			get { return mPassword; }
			set { mPassword = value; }
		}

		public bool IsError {
			get { return mIsError; }
		}

		#endregion

		#region Credentials

		public void ClearError() {
			mIsError = false;
		}

		/// <summary>
		/// Takes the cached credentials for uri, if any, as Username and Password.
		/// </summary>
		public bool CheckCredentialsCache(Uri uri) {
			NetworkCredential credential = sCredentialCache.GetCredential(uri, "Basic");
			if (credential == null) {
				return false;
			}

			mUsername = credential.UserName;
			mPassword = credential.Password;
			return true;
		}

		public void AddCredentialCache() {
			sCredentialCache.Remove(URI, "Basic");
			sCredentialCache.Add(URI, "Basic", new NetworkCredential(mUsername, mPassword));
		}

		#endregion

		#region Queries

		public List<Project> GetProjects() {
			XmlElement e = request("GET", "projects.xml", null);
			if (e == null) {
				return null;
			}

			List<Project> projects = new List<Project>();
			foreach (XmlElement p in e.GetElementsByTagName("project")) {
				projects.Add(new Project(p));
			}
			return projects;
		}

		public List<Person> GetPeopleInProject(string projectID) {
			XmlElement e = request("GET", "projects/" + projectID + "/people.xml", null);
			if (e == null) {
				return null;
			}

			List<Person> people = new List<Person>();
			foreach (XmlElement p in e.GetElementsByTagName("person")) {
				people.Add(new Person(p));
			}
			return people;
		}

		public List<TodoList> GetTodoListsForProject(string projectID) {
			XmlElement e = request("GET", "projects/" + projectID + "/todo_lists.xml", null);
			if (e == null) {
				return null;
			}

			List<TodoList> lists = new List<TodoList>();
			foreach (XmlElement l in e.GetElementsByTagName("todo-list")) {
				lists.Add(new TodoList(l));
			}
			return lists;
		}

		/// <summary>
		/// The items of a list in their order, completed ones included.
		/// </summary>
		public List<TodoItem> GetTodoItems(string listID) {
			XmlElement e = request("GET", "todo_lists/" + listID + "/todo_items.xml", null);
			if (e == null) {
				return null;
			}

			List<TodoItem> items = new List<TodoItem>();
			foreach (XmlElement i in e.GetElementsByTagName("todo-item")) {
				items.Add(new TodoItem(i));
			}
			return items;
		}

		public List<Milestone> GetMilestones(string projectID) {
			XmlElement e = request("POST", "projects/" + projectID + "/milestones/list", "<request><find>all</find></request>");
			if (e == null) {
				return null;
			}

			List<Milestone> milestones = new List<Milestone>();
			foreach (XmlElement m in e.GetElementsByTagName("milestone")) {
				milestones.Add(new Milestone(m));
			}
			return milestones;
		}

		/// <summary>
		/// A responsible party is a person or a company; only a company is found under
		/// companies/. A server that does not know the ID answers 404, which is no error here.
		/// </summary>
		public bool IsCompany(string id) {
			bool isError = mIsError;
			bool isCompany = request("GET", "companies/" + id + ".xml", null) != null;
			mIsError = isError;
			return isCompany;
		}

		#endregion

		#region To-do lists

		/// <summary>
		/// Returns the new list's ID, or null when the server refused it.
		/// </summary>
		public string CreateTodoList(string projectID, string name, string description, string milestoneID, bool isPrivate, bool tracked) {
			return create("projects/" + projectID + "/todo_lists.xml", todoListXml(name, description, milestoneID, isPrivate, tracked));
		}

		public void UpdateTodoList(string listID, string name, string description, string milestoneID, bool isPrivate, bool tracked) {
			request("PUT", "todo_lists/" + listID + ".xml", todoListXml(name, description, milestoneID, isPrivate, tracked));
		}

		/// <summary>
		/// Deletes the list with the items still in it.
		/// </summary>
		public void DeleteTodoList(string listID) {
			request("DELETE", "todo_lists/" + listID + ".xml", null);
		}

		/// <summary>
		/// Puts the lists first in the given order; lists not named keep their order after them.
		/// </summary>
		public void ReorderLists(string projectID, List<string> listIDs) {
			request("POST", "projects/" + projectID + "/todo_lists/reorder.xml", idsXml("todo-lists", "todo-list", listIDs));
		}

		string todoListXml(string name, string description, string milestoneID, bool isPrivate, bool tracked) {
			return "<todo-list>" + element("name", name) + element("description", description) + element("milestone-id", milestoneID)
				+ "<private type=\"boolean\">" + XmlConvert.ToString(isPrivate) + "</private>"
				+ "<tracked type=\"boolean\">" + XmlConvert.ToString(tracked) + "</tracked></todo-list>";
		}

		#endregion

		#region To-do items

		/// <summary>
		/// Adds an uncompleted item at the end of the list. Returns its ID, or null when the
		/// server refused it.
		/// </summary>
		public string CreateTodoItem(string listID, string content, string responsibleParty, bool notify) {
			return create("todo_lists/" + listID + "/todo_items.xml", todoItemXml(content, responsibleParty, notify));
		}

		public void UpdateTodoItem(string itemID, string content, string responsibleParty, bool notify) {
			request("PUT", "todo_items/" + itemID + ".xml", todoItemXml(content, responsibleParty, notify));
		}

		public void DeleteTodoItem(string itemID) {
			request("DELETE", "todo_items/" + itemID + ".xml", null);
		}

		public void CompleteTodoItem(string itemID) {
			request("PUT", "todo_items/" + itemID + "/complete.xml", null);
		}

		public void UncompleteTodoItem(string itemID) {
			request("PUT", "todo_items/" + itemID + "/uncomplete.xml", null);
		}

		public void CompleteTodoItems(List<string> itemIDs) {
			foreach (string itemID in itemIDs) {
				CompleteTodoItem(itemID);
			}
		}

		public void UncompleteTodoItems(List<string> itemIDs) {
			foreach (string itemID in itemIDs) {
				UncompleteTodoItem(itemID);
			}
		}

		/// <summary>
		/// Puts the items first in the list in the given order, moving there any item that is in
		/// another list. The server leaves completed items where they are.
		/// </summary>
		public void ReorderItems(string listID, List<string> itemIDs) {
			request("POST", "todo_lists/" + listID + "/todo_items/reorder.xml", idsXml("todo-items", "todo-item", itemIDs));
		}

		string todoItemXml(string content, string responsibleParty, bool notify) {
			return "<todo-item>" + element("content", content) + element("responsible-party", responsibleParty)
				+ "<notify type=\"boolean\">" + XmlConvert.ToString(notify) + "</notify></todo-item>";
		}

		#endregion

		#region Milestones

		/// <summary>
		/// Returns the milestone as the server stored it, or null when the server refused it.
		/// </summary>
		public Milestone CreateMilestone(string title, DateTime deadline, string projectID, string responsibleParty, bool notify) {
			XmlElement e = request("POST", "projects/" + projectID + "/milestones/create", "<request>" + milestoneXml(title, deadline, responsibleParty, notify) + "</request>");
			if (e == null) {
				return null;
			}

			foreach (XmlElement m in e.GetElementsByTagName("milestone")) {
				return new Milestone(m);
			}
			return null;
		}

		/// <summary>
		/// moveUpcoming asks the server to shift the later milestones by as many days as this
		/// deadline moves, and moveOffWeekends to keep them off weekends while doing so.
		/// </summary>
		public void UpdateMilestone(string milestoneID, string title, DateTime deadline, string responsibleParty, bool notify, bool moveUpcoming, bool moveOffWeekends) {
			request("POST", "milestones/update/" + milestoneID, "<request>" + milestoneXml(title, deadline, responsibleParty, notify)
				+ "<move-upcoming-milestones>" + XmlConvert.ToString(moveUpcoming) + "</move-upcoming-milestones>"
				+ "<move-upcoming-milestones-off-weekends>" + XmlConvert.ToString(moveOffWeekends) + "</move-upcoming-milestones-off-weekends></request>");
		}

		public void DeleteMilestone(string milestoneID) {
			request("POST", "milestones/delete/" + milestoneID, null);
		}

		public void CompleteMilestone(string milestoneID) {
			request("POST", "milestones/complete/" + milestoneID, null);
		}

		public void UncompleteMilestone(string milestoneID) {
			request("POST", "milestones/uncomplete/" + milestoneID, null);
		}

		string milestoneXml(string title, DateTime deadline, string responsibleParty, bool notify) {
			return "<milestone>" + element("title", title) + "<deadline type=\"date\">" + deadline.ToString("yyyy-MM-dd") + "</deadline>"
				+ element("responsible-party", responsibleParty) + "<notify>" + XmlConvert.ToString(notify) + "</notify></milestone>";
		}

		#endregion

		#region Requests

		static string element(string name, string value) {
			XmlDocument doc = new XmlDocument();
			XmlElement e = doc.CreateElement(name);
			e.InnerText = value == null ? "" : value;
			return e.OuterXml;
		}

		static string idsXml(string arrayName, string itemName, List<string> ids) {
			StringBuilder sb = new StringBuilder("<" + arrayName + " type=\"array\">");
			foreach (string id in ids) {
				sb.Append("<" + itemName + ">" + element("id", id) + "</" + itemName + ">");
			}
			return sb.Append("</" + arrayName + ">").ToString();
		}

		/// <summary>
		/// The text of the first child element of that name, or "" when there is none.
		/// </summary>
		internal static string ReadText(XmlElement e, string name) {
			XmlElement child = e[name];
			return child == null ? "" : child.InnerText;
		}

		/// <summary>
		/// A date ("2009-12-08") or date and time in local time; DateTime.MinValue when empty.
		/// </summary>
		internal static DateTime ReadDate(XmlElement e, string name) {
			string s = ReadText(e, name);
			return s.Length == 0 ? DateTime.MinValue : XmlConvert.ToDateTime(s, XmlDateTimeSerializationMode.Local);
		}

		/// <summary>
		/// Posts the XML and returns the ID at the end of the Location the server gives the new
		/// record.
		/// </summary>
		string create(string path, string xml) {
			string location = null;
			if (send("POST", path, xml, out location) == null || location == null) {
				return null;
			}
			return location.Substring(location.LastIndexOf('/') + 1);
		}

		XmlElement request(string method, string path, string xml) {
			string location;
			return send(method, path, xml, out location);
		}

		/// <summary>
		/// Sends one request and returns the answer's document element (an empty element when
		/// the answer has no body), or null after setting IsError when the request failed.
		/// </summary>
		XmlElement send(string method, string path, string xml, out string location) {
			location = null;
			try {
				HttpWebRequest request = (HttpWebRequest)WebRequest.Create(new Uri(URI, path));
				request.Method = method;
				request.Accept = "application/xml";
				request.Headers[HttpRequestHeader.Authorization] = "Basic " + Convert.ToBase64String(Encoding.UTF8.GetBytes(mUsername + ":" + mPassword));
				if (method == "POST" || method == "PUT") {
					byte[] body = Encoding.UTF8.GetBytes(xml == null ? "" : xml);
					request.ContentType = "application/xml";
					request.ContentLength = body.Length;
					using (Stream s = request.GetRequestStream()) {
						s.Write(body, 0, body.Length);
					}
				}

				using (HttpWebResponse response = (HttpWebResponse)request.GetResponse()) {
					location = response.Headers[HttpResponseHeader.Location];
					string text;
					using (StreamReader sr = new StreamReader(response.GetResponseStream(), Encoding.UTF8)) {
						text = sr.ReadToEnd();
					}

					XmlDocument doc = new XmlDocument();
					if (text.Trim().Length == 0) {
						return doc.CreateElement("empty");
					}
					doc.LoadXml(text);
					return doc.DocumentElement;
				}
			} catch (WebException e) {
				MeldaNo.Logger.LogException(e);
				mIsError = true;
				return null;
			}
		}

		#endregion
	}
}
