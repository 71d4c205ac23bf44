// Stand-in: a local replacement for a Basecamp (classic) account, which cannot be had. It answers
// on 127.0.0.1 the XML-over-HTTP requests the program's BasecampManager makes, and keeps the
// projects, people, companies, to-do lists, items and milestones in memory.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Threading;
using System.Xml;

namespace Basecamp {
	/// <summary>
	/// Stand-in Basecamp server. Every record is an XML element as the API shows it; the order
	/// of the lists and items in memory is their position. Requests need the user name and
	/// password of a person (HTTP Basic).
	/// </summary>
	public class BasecampServer : StandIn.HttpServer {
		readonly XmlDocument mDoc = new XmlDocument();
		readonly List<XmlElement> mCompanies = new List<XmlElement>(), mPeople = new List<XmlElement>(), mProjects = new List<XmlElement>();
		readonly List<XmlElement> mLists = new List<XmlElement>(), mItems = new List<XmlElement>(), mMilestones = new List<XmlElement>();
		readonly Dictionary<string, string> mPasswords = new Dictionary<string, string>();
		readonly HashSet<string> mAccess = new HashSet<string>();
		int mNextID = 1001;

		/// <summary>
		/// An account whose address ends with "/"; port 0 takes a free port.
		/// </summary>
		public BasecampServer(int port) : base(port, "/") {
		}

		public static void Main(string[] args) {
			if (args.Length < 4) {
				Console.WriteLine("Basecamp <port> <user name> <password> <project name>...");
				return;
			}
			BasecampServer server = new BasecampServer(int.Parse(args[0]));
			string[] projects = args.Skip(3).Select(name => server.AddProject(name, "active")).ToArray();
			server.AddPerson(server.AddCompany(args[1]), args[1], "", "", args[1], args[2], projects);
			server.Start();
			Console.WriteLine("Basecamp stand-in at " + server.Url);
			Thread.Sleep(Timeout.Infinite);
		}

		#region Accounts (set up from outside, as the API cannot)

		public string AddCompany(string name) {
			return add(mCompanies, record("company", "name", name))["id"].InnerText;
		}

		public string AddProject(string name, string status) {
			return add(mProjects, record("project", "name", name, "status", status, "created-on", now()))["id"].InnerText;
		}

		public string AddPerson(string companyID, string firstName, string lastName, string email, string userName, string password, params string[] projectIDs) {
			string id = add(mPeople, record("person", "first-name", firstName, "last-name", lastName, "email-address", email, "user-name", userName, "company-id", companyID))["id"].InnerText;
			mPasswords[userName] = password;
			foreach (string projectID in projectIDs) {
				mAccess.Add(projectID + "/" + id);
			}
			return id;
		}

		#endregion

		protected override void Serve(HttpListenerContext context) {
			lock (this) {
				try {
					answer(context);
				} catch (Exception) {
					// The client went away before the answer was written.
				}
			}
		}

		#region Requests

		void answer(HttpListenerContext context) {
			HttpListenerRequest request = context.Request;
			HttpListenerResponse response = context.Response;
			try {
				string user = login(request.Headers["Authorization"]);
				if (user == null) {
					response.AddHeader("WWW-Authenticate", "Basic realm=\"Basecamp\"");
					respond(response, 401, null);
					return;
				}

				XmlElement body = null;
				if (request.HasEntityBody) {
					string text = new StreamReader(request.InputStream, Encoding.UTF8).ReadToEnd();
					if (text.Length > 0) {
						XmlDocument doc = new XmlDocument();
						doc.LoadXml(text);
						body = doc.DocumentElement;
					}
				}

				string path = request.Url.AbsolutePath.Trim('/');
				if (path.EndsWith(".xml")) {
					path = path.Substring(0, path.Length - 4);
				}
				string[] s = path.Split('/');
				if (s[0] == "milestones" && s.Length == 3) {
					// milestones/<action>/<id>
					s = new[] { s[0], s[2], s[1] };
				}
				string route = request.HttpMethod + " " + s[0] + (s.Length > 2 ? " " + string.Join("/", s.Skip(2)) : "");
				string id = s.Length > 1 ? s[1] : null;
				dispatch(response, route, id, body, user);
			} catch (Exception e) {
				respond(response, 500, e.Message);
			}
		}

		/// <summary>
		/// The ID of the person whose user name and password the Basic header carries, or null.
		/// </summary>
		string login(string authorization) {
			if (authorization == null || !authorization.StartsWith("Basic ")) {
				return null;
			}
			string[] pair = Encoding.UTF8.GetString(Convert.FromBase64String(authorization.Substring(6))).Split(new[] { ':' }, 2);
			string password;
			if (pair.Length != 2 || !mPasswords.TryGetValue(pair[0], out password) || password != pair[1]) {
				return null;
			}
			return mPeople.First(p => get(p, "user-name") == pair[0])["id"].InnerText;
		}

		void dispatch(HttpListenerResponse response, string route, string id, XmlElement body, string user) {
			XmlElement project = find(mProjects, id), list = find(mLists, id), item = find(mItems, id), milestone = find(mMilestones, id);
			switch (route) {
				// Returns every stored project whether or not the signed-in person has access to
				// it in mAccess, whereas Basecamp lists only the projects that person can reach.
				case "GET projects":
					respond(response, 200, array("projects", mProjects));
					return;
				case "GET companies":
					XmlElement company = find(mCompanies, id);
					respond(response, company == null ? 404 : 200, company == null ? null : company.OuterXml);
					return;
			}

			// None of the routes under a project checks mAccess for the signed-in person, whereas
			// Basecamp refuses projects the person cannot reach.
			if (project != null) {
				switch (route) {
					case "GET projects people":
						respond(response, 200, array("people", mPeople.Where(p => mAccess.Contains(id + "/" + get(p, "id")))));
						return;
					case "GET projects todo_lists":
						respond(response, 200, array("todo-lists", positioned(mLists, "project-id", id)));
						return;
					case "POST projects todo_lists":
						XmlElement newList = add(mLists, record("todo-list", "project-id", id));
						updateList(newList, body);
						created(response, "/todo_lists/" + newList["id"].InnerText);
						return;
					case "POST projects todo_lists/reorder":
						reorder(mLists, "project-id", id, body);
						respond(response, 200, null);
						return;
					case "POST projects milestones/list":
						respond(response, 200, array("milestones", mMilestones.Where(m => get(m, "project-id") == id)));
						return;
					case "POST projects milestones/create":
						XmlElement newMilestone = add(mMilestones, record("milestone", "project-id", id, "created-on", now(), "creator-id", user, "completed", "false"));
						// Only the first milestone element of the request is read, whereas
						// Basecamp's create call accepts several milestones in one request and
						// creates each of them.
						updateMilestone(newMilestone, body["milestone"]);
						respond(response, 201, array("milestones", new[] { newMilestone }));
						return;
				}
			} else if (list != null) {
				switch (route) {
					case "PUT todo_lists":
						updateList(list, body);
						respond(response, 200, null);
						return;
					case "DELETE todo_lists":
						mLists.Remove(list);
						mItems.RemoveAll(i => get(i, "todo-list-id") == id);
						respond(response, 200, null);
						return;
					case "GET todo_lists todo_items":
						respond(response, 200, array("todo-items", positioned(mItems, "todo-list-id", id)));
						return;
					case "POST todo_lists todo_items":
						XmlElement newItem = add(mItems, record("todo-item", "todo-list-id", id, "created-at", now(), "creator-id", user, "completed", "false"));
						updateItem(newItem, body);
						created(response, "/todo_items/" + newItem["id"].InnerText);
						return;
					case "POST todo_lists todo_items/reorder":
						reorder(mItems, "todo-list-id", id, body);
						respond(response, 200, null);
						return;
				}
			} else if (item != null) {
				switch (route) {
					case "PUT todo_items":
						updateItem(item, body);
						respond(response, 200, null);
						return;
					case "DELETE todo_items":
						mItems.Remove(item);
						respond(response, 200, null);
						return;
					case "PUT todo_items complete":
					case "PUT todo_items uncomplete":
						complete(item, route.EndsWith(" complete"), user, "completed-at");
						respond(response, 200, null);
						return;
				}
			} else if (milestone != null) {
				switch (route) {
					case "POST milestones update":
						updateMilestone(milestone, body["milestone"]);
						respond(response, 200, null);
						return;
					case "POST milestones delete":
						mMilestones.Remove(milestone);
						respond(response, 200, null);
						return;
					case "POST milestones complete":
					case "POST milestones uncomplete":
						complete(milestone, route.EndsWith(" complete"), user, "completed-on");
						respond(response, 200, null);
						return;
				}
			}
			respond(response, 404, null);
		}

		#endregion

		#region Changes

		void updateList(XmlElement list, XmlElement body) {
			copy(body, list, "name", "description", "milestone-id", "private", "tracked");
		}

		void updateItem(XmlElement item, XmlElement body) {
			copy(body, item, "content");
			responsible(item, body);
		}

		/// <summary>
		/// Moving the upcoming milestones along with this one is not done here.
		/// </summary>
		void updateMilestone(XmlElement milestone, XmlElement body) {
			copy(body, milestone, "title", "deadline");
			responsible(milestone, body);
		}

		/// <summary>
		/// The responsible party is a person or a company, told apart by its ID.
		/// </summary>
		void responsible(XmlElement record, XmlElement body) {
			string party = get(body, "responsible-party");
			set(record, "responsible-party-id", party);
			set(record, "responsible-party-type", party.Length == 0 ? "" : find(mCompanies, party) != null ? "Company" : "Person");
		}

		void complete(XmlElement record, bool completed, string user, string dateField) {
			set(record, "completed", completed ? "true" : "false");
			set(record, "completer-id", completed ? user : "");
			set(record, dateField, completed ? now() : "");
		}

		/// <summary>
		/// Puts the named records first under the parent, in the given order, taking them from
		/// another parent if need be; completed items are left where they are.
		/// </summary>
		void reorder(List<XmlElement> records, string parentField, string parentID, XmlElement body) {
			List<XmlElement> moved = body.GetElementsByTagName("id").Cast<XmlElement>().Select(e => find(records, e.InnerText))
				.Where(r => r != null && get(r, "completed") != "true").ToList();
			moved.ForEach(r => set(r, parentField, parentID));
			List<XmlElement> rest = records.Where(r => get(r, parentField) == parentID && !moved.Contains(r)).ToList();
			records.RemoveAll(r => get(r, parentField) == parentID);
			records.AddRange(moved.Concat(rest));
		}

		#endregion

		#region Records

		static string now() {
			return XmlConvert.ToString(DateTime.UtcNow, XmlDateTimeSerializationMode.Utc);
		}

		XmlElement record(string name, params string[] fields) {
			XmlElement e = mDoc.CreateElement(name);
			set(e, "id", (mNextID++).ToString());
			for (int i = 0; i < fields.Length; i += 2) {
				set(e, fields[i], fields[i + 1]);
			}
			return e;
		}

		static XmlElement add(List<XmlElement> records, XmlElement e) {
			records.Add(e);
			return e;
		}

		static XmlElement find(List<XmlElement> records, string id) {
			return records.FirstOrDefault(r => get(r, "id") == id);
		}

		static string get(XmlElement e, string field) {
			XmlElement child = e == null ? null : e[field];
			return child == null ? "" : child.InnerText;
		}

		static void set(XmlElement e, string field, string value) {
			XmlElement child = e[field] ?? (XmlElement)e.AppendChild(e.OwnerDocument.CreateElement(field));
			child.InnerText = value;
		}

		static void copy(XmlElement from, XmlElement to, params string[] fields) {
			foreach (string field in fields) {
				set(to, field, get(from, field));
			}
		}

		/// <summary>
		/// The records under the parent, each with its position (from 1) in that parent.
		/// </summary>
		static IEnumerable<XmlElement> positioned(List<XmlElement> records, string parentField, string parentID) {
			int position = 0;
			foreach (XmlElement r in records.Where(r => get(r, parentField) == parentID)) {
				set(r, "position", (++position).ToString());
				yield return r;
			}
		}

		static string array(string name, IEnumerable<XmlElement> records) {
			return "<" + name + " type=\"array\">" + string.Concat(records.Select(r => r.OuterXml)) + "</" + name + ">";
		}

		static void created(HttpListenerResponse response, string location) {
			response.AddHeader("Location", location);
			respond(response, 201, null);
		}

		static void respond(HttpListenerResponse response, int status, string xml) {
			response.StatusCode = status;
			byte[] body = Encoding.UTF8.GetBytes(xml ?? "");
			response.ContentType = "application/xml";
			response.ContentLength64 = body.Length;
			response.OutputStream.Write(body, 0, body.Length);
			response.Close();
		}

		#endregion
	}
}
