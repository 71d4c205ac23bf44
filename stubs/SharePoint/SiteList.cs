// Stand-in for a SharePoint 2007 server, which can't be had: written from the program's calls.

using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Security;
using System.Text;
using System.Xml;

namespace SharePointStandIn
{
	/// <summary>
	/// A list of a site: its columns (fields), items and its one view. Values are kept typed:
	/// numbers as double, dates in UTC, Booleans, users by ID, the rest as text. A write that
	/// names an unknown column or gives a value its column can't hold fails as a whole.
	/// </summary>
	public class SiteList
	{
		public class Field
		{
			public string Name;
			public string DisplayName;
			public string Type;
			public string Description = "";
			public bool IsSystem;

			/// <summary>
			/// The other attributes the field was made or last changed with (Format, Percentage,
			/// Min, Max, MaxLength, ReadOnly, ...), given back as they came.
			/// </summary>
			public Dictionary<string, string> Attributes = new Dictionary<string, string>();
		}

		public class Item
		{
			public int ID;
			public DateTime Created;
			public DateTime Modified;
			public int AuthorID;
			public int EditorID;
			public int Version = 1;
			public Dictionary<string, object> Values = new Dictionary<string, object>();
		}

		/// <summary>
		/// A method of a batch the list refuses, with SharePoint's error code.
		/// </summary>
		private class MethodError : Exception
		{
			public string Code;

			public MethodError(string code, string message) : base(message)
			{
				Code = code;
			}
		}

		private const string cNoSuchField = "0x81020014";
		private const string cNoSuchItem = "0x81020016";
		private const string cInvalidValue = "0x80020005";
		private const string cRowsetNamespaces = "xmlns:s=\"uuid:BDC6E3F0-6DA3-11d1-A2A3-00AA00C14882\" xmlns:dt=\"uuid:C2F41010-65B3-11d1-A29F-00AA00C14882\" xmlns:rs=\"urn:schemas-microsoft-com:rowset\" xmlns:z=\"#RowsetSchema\"";

		public readonly string ID = "{" + Guid.NewGuid().ToString().ToUpperInvariant() + "}";
		public readonly string ViewID = "{" + Guid.NewGuid().ToString().ToUpperInvariant() + "}";
		public string Title;
		public string Description;
		public int ServerTemplate;
		public int Version;
		public bool OnQuickLaunch;
		public readonly List<Field> Fields = new List<Field>();
		public readonly List<Item> Items = new List<Item>();
		private int mNextItemID = 1;
		private readonly string mUrlName;

		/// <summary>
		/// A new list has the columns of its template: every list has ID, Title and who made and
		/// changed an item when; a task list (107, or 150 for project tasks) adds the task columns.
		/// </summary>
		public SiteList(string title, string description, int serverTemplate)
		{
			Title = title;
			Description = description ?? "";
			ServerTemplate = serverTemplate;
			mUrlName = title.Replace(" ", "");
			addField("ID", "ID", "Counter", true);
			addField("Title", "Title", "Text", false);
			addField("Modified", "Modified", "DateTime", true);
			addField("Created", "Created", "DateTime", true);
			addField("Author", "Created By", "User", true);
			addField("Editor", "Modified By", "User", true);
			if ((serverTemplate == 107) || (serverTemplate == 150))
			{
				addField("Priority", "Priority", "Choice", false);
				addField("Status", "Status", "Choice", false);
				Field percent = addField("PercentComplete", "% Complete", "Number", false);
				percent.Attributes["Percentage"] = "TRUE";
				percent.Attributes["Min"] = "0";
				percent.Attributes["Max"] = "1";
				addField("AssignedTo", "Assigned To", "User", false);
				addField("Body", "Description", "Note", false);
				addField("StartDate", "Start Date", "DateTime", false).Attributes["Format"] = "DateOnly";
				addField("DueDate", "Due Date", "DateTime", false).Attributes["Format"] = "DateOnly";
				addField("Predecessors", "Predecessors", "LookupMulti", false);
			}
		}

		private Field addField(string name, string displayName, string type, bool isSystem)
		{
			Field field = new Field { Name = name, DisplayName = displayName, Type = type, IsSystem = isSystem };
			Fields.Add(field);
			return field;
		}

		private Field findField(string name)
		{
			return Fields.FirstOrDefault(f => f.Name == name);
		}

		private string viewUrl(string sitePath)
		{
			return sitePath + "Lists/" + mUrlName + "/AllItems.aspx";
		}

		#region Schema

		/// <summary>
		/// The List element of GetListCollection, or with its columns and regional settings that
		/// of GetList and AddList. TimeZone is the site's standard bias, minutes behind UTC.
		/// </summary>
		public string ToXml(string sitePath, bool withFields)
		{
			StringBuilder sb = new StringBuilder();
			sb.AppendFormat("<List DocTemplateUrl=\"\" DefaultViewUrl=\"{0}\" ID=\"{1}\" Title=\"{2}\" Description=\"{3}\" BaseType=\"0\" ServerTemplate=\"{4}\" Version=\"{5}\" ItemCount=\"{6}\" OnQuickLaunch=\"{7}\">",
				SecurityElement.Escape(viewUrl(sitePath)), ID, SecurityElement.Escape(Title), SecurityElement.Escape(Description), ServerTemplate, Version, Items.Count, OnQuickLaunch ? "True" : "False");
			if (withFields)
			{
				sb.Append("<Fields>");
				foreach (Field field in Fields)
				{
					sb.Append(fieldXml(field));
				}
				sb.Append("</Fields><RegionalSettings><Language>1033</Language><Locale>1033</Locale><TimeZone>");
				sb.Append(-(int)TimeZoneInfo.Local.BaseUtcOffset.TotalMinutes);
				sb.Append("</TimeZone></RegionalSettings>");
			}
			return sb.Append("</List>").ToString();
		}

		private static string fieldXml(Field field)
		{
			StringBuilder sb = new StringBuilder();
			sb.AppendFormat("<Field Name=\"{0}\" StaticName=\"{0}\" DisplayName=\"{1}\" Type=\"{2}\" Description=\"{3}\"", SecurityElement.Escape(field.Name),
				SecurityElement.Escape(field.DisplayName), SecurityElement.Escape(field.Type), SecurityElement.Escape(field.Description));
			foreach (KeyValuePair<string, string> attribute in field.Attributes)
			{
				sb.AppendFormat(" {0}=\"{1}\"", attribute.Key, SecurityElement.Escape(attribute.Value));
			}
			if (field.IsSystem)
			{
				sb.Append(" ReadOnly=\"TRUE\"");
			}
			return sb.Append(" />").ToString();
		}

		public string GetViewCollection(string sitePath)
		{
			return "<Views><View Name=\"" + ViewID + "\" DefaultView=\"TRUE\" Type=\"HTML\" DisplayName=\"" + (ServerTemplate == 107 ? "All Tasks" : "All Items") +
				"\" Url=\"" + SecurityElement.Escape(viewUrl(sitePath)) + "\" Level=\"1\" BaseViewID=\"1\" /></Views>";
		}

		/// <summary>
		/// Changes the list's quick launch setting and columns (the program deletes none). A
		/// listVersion other than the list's own is a save conflict. A new column is named from its
		/// display name; an updated one keeps its name and type. Each method answers on its own,
		/// and a change raises the version.
		/// </summary>
		public string UpdateList(XmlElement listProperties, XmlElement newFields, XmlElement updateFields, string listVersion)
		{
			if ((listVersion.Length > 0) && (listVersion != Version.ToString()))
			{
				throw new SoapFaultException("Save Conflict. Your changes conflict with those made concurrently by another user.");
			}
			bool changed = (listProperties != null);
			StringBuilder sb = new StringBuilder("<Results xmlns=\"" + SharePointServer.ListsNamespace + "\">");
			sb.Append("<NewFields>");
			foreach (XmlElement method in methods(newFields))
			{
				sb.Append(fieldMethod(method, ref changed, delegate(XmlElement given)
				{
					string name = internalName(given.GetAttribute("DisplayName"));
					if ((name.Length == 0) || (findField(name) != null) || (given.GetAttribute("Type").Length == 0))
					{
						throw new MethodError("0x81020012", "A duplicate field name \"" + name + "\" was found.");
					}
					Field field = addField(name, given.GetAttribute("DisplayName"), given.GetAttribute("Type"), false);
					changeField(field, given);
					return field;
				}));
			}
			sb.Append("</NewFields><UpdateFields>");
			foreach (XmlElement method in methods(updateFields))
			{
				sb.Append(fieldMethod(method, ref changed, delegate(XmlElement given)
				{
					Field field = findField(given.GetAttribute("Name"));
					if (field == null)
					{
						throw new MethodError(cNoSuchField, "Field not found.");
					}
					changeField(field, given);
					return field;
				}));
			}
			sb.Append("</UpdateFields>");
			if (listProperties != null)
			{
				OnQuickLaunch = String.Equals(listProperties.GetAttribute("OnQuickLaunch"), "True", StringComparison.OrdinalIgnoreCase);
			}
			if (changed)
			{
				Version++;
			}
			sb.AppendFormat("<ListProperties ID=\"{0}\" Title=\"{1}\" Version=\"{2}\" OnQuickLaunch=\"{3}\" />", ID, SecurityElement.Escape(Title), Version, OnQuickLaunch ? "True" : "False");
			return sb.Append("</Results>").ToString();
		}

		private static IEnumerable<XmlElement> methods(XmlElement fields)
		{
			return (fields == null) ? Enumerable.Empty<XmlElement>() : fields.ChildNodes.OfType<XmlElement>().Where(m => m.LocalName == "Method");
		}

		private string fieldMethod(XmlElement method, ref bool changed, Func<XmlElement, Field> change)
		{
			string answer = "<Method ID=\"" + SecurityElement.Escape(method.GetAttribute("ID")) + "\">";
			try
			{
				XmlElement given = method.ChildNodes.OfType<XmlElement>().FirstOrDefault(f => f.LocalName == "Field");
				if (given == null)
				{
					throw new MethodError(cNoSuchField, "Field not found.");
				}
				Field field = change(given);
				answer += "<ErrorCode>0x00000000</ErrorCode>" + fieldXml(field);
				changed = true;
			}
			catch (MethodError e)
			{
				answer += "<ErrorCode>" + e.Code + "</ErrorCode><ErrorText>" + SecurityElement.Escape(e.Message) + "</ErrorText>";
			}
			return answer + "</Method>";
		}

		private static void changeField(Field field, XmlElement given)
		{
			foreach (XmlAttribute attribute in given.Attributes)
			{
				switch (attribute.Name)
				{
					case "Name":
					case "StaticName":
					case "Type":
					case "ID":
					case "FromBaseType":
						break;
					case "DisplayName":
						field.DisplayName = attribute.Value;
						break;
					case "Description":
						field.Description = attribute.Value;
						break;
					default:
						field.Attributes[attribute.Name] = attribute.Value;
						break;
				}
			}
		}

		/// <summary>
		/// The internal name SharePoint gives a display name: letters, digits and '_' are kept,
		/// any other character becomes _xHHHH_, and the name is cut at 32 characters.
		/// </summary>
		private static string internalName(string displayName)
		{
			StringBuilder sb = new StringBuilder();
			foreach (char c in displayName)
			{
				if (Char.IsLetterOrDigit(c) || (c == '_'))
				{
					sb.Append(c);
				}
				else
				{
					sb.AppendFormat("_x{0:x4}_", (int)c);
				}
			}
			return (sb.Length > 32) ? sb.ToString(0, 32) : sb.ToString();
		}

		#endregion

		#region Items

		/// <summary>
		/// The items as rows with the columns ViewFields names (all columns when it names none),
		/// empty values left out, at most rowLimit of them. DateInUtc in the query options gives
		/// dates in UTC ("2008-03-31T12:00:00Z"), else in the server's local time.
		/// </summary>
		public string GetListItems(Site site, string viewName, XmlElement viewFields, string rowLimit, XmlElement queryOptions)
		{
			if ((viewName.Length > 0) && !String.Equals(viewName.Trim('{', '}'), ViewID.Trim('{', '}'), StringComparison.OrdinalIgnoreCase))
			{
				throw new SoapFaultException("The specified view is invalid.");
			}
			List<Field> columns = new List<Field>();
			if (viewFields != null)
			{
				foreach (XmlElement fieldRef in viewFields.GetElementsByTagName("FieldRef"))
				{
					Field field = findField(fieldRef.GetAttribute("Name"));
					if ((field != null) && !columns.Contains(field))
					{
						columns.Add(field);
					}
				}
			}
			if (columns.Count == 0)
			{
				columns.AddRange(Fields);
			}
			bool inUtc = (queryOptions != null) && queryOptions.InnerText.Trim().Equals("TRUE", StringComparison.OrdinalIgnoreCase);
			int limit;
			if (!Int32.TryParse(rowLimit, out limit))
			{
				limit = Int32.MaxValue;
			}
			IEnumerable<Item> items = Items.Take(limit);
			StringBuilder sb = new StringBuilder("<listitems " + cRowsetNamespaces + " xmlns=\"" + SharePointServer.ListsNamespace + "\">");
			sb.Append("<rs:data ItemCount=\"" + items.Count() + "\">");
			foreach (Item item in items)
			{
				sb.Append(rowXml(site, item, columns, inUtc, false));
			}
			return sb.Append("</rs:data></listitems>").ToString();
		}

		private string rowXml(Site site, Item item, IEnumerable<Field> columns, bool inUtc, bool declareNamespace)
		{
			StringBuilder sb = new StringBuilder("<z:row" + (declareNamespace ? " xmlns:z=\"#RowsetSchema\"" : "") + " ows_ID=\"" + item.ID + "\"");
			foreach (Field field in columns)
			{
				string value = format(site, field, item, inUtc);
				if ((field.Name != "ID") && (value != null) && (value.Length > 0))
				{
					sb.AppendFormat(" ows_{0}=\"{1}\"", field.Name, SecurityElement.Escape(value));
				}
			}
			sb.AppendFormat(" ows_owshiddenversion=\"{0}\" />", item.Version);
			return sb.ToString();
		}

		private static string format(Site site, Field field, Item item, bool inUtc)
		{
			object value;
			switch (field.Name)
			{
				case "ID": value = item.ID; break;
				case "Created": value = item.Created; break;
				case "Modified": value = item.Modified; break;
				case "Author": value = item.AuthorID; break;
				case "Editor": value = item.EditorID; break;
				default:
					if (!item.Values.TryGetValue(field.Name, out value))
					{
						return null;
					}
					break;
			}
			if (value is DateTime)
			{
				DateTime utc = (DateTime)value;
				return inUtc ? utc.ToString("yyyy-MM-dd'T'HH:mm:ss'Z'", CultureInfo.InvariantCulture) : utc.ToLocalTime().ToString("yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture);
			}
			if (value is double)
			{
				return ((double)value).ToString("0.00000000000000", CultureInfo.InvariantCulture);
			}
			if (value is bool)
			{
				return (bool)value ? "1" : "0";
			}
			if ((field.Type == "User") && (value is int))
			{
				Site.User user = site.FindUser((int)value);
				return (user == null) ? null : user.ID + ";#" + user.Name;
			}
			return Convert.ToString(value, CultureInfo.InvariantCulture);
		}

		/// <summary>
		/// Runs a Batch of New, Update and Delete methods. Each answers with a Result "ID,Cmd":
		/// error code 0x00000000 and the item's row, or SharePoint's error code and text; the
		/// methods after a failed one still run (the program's batches say OnError="Continue").
		/// </summary>
		public string UpdateListItems(Site site, XmlElement batch)
		{
			StringBuilder sb = new StringBuilder("<Results xmlns=\"" + SharePointServer.ListsNamespace + "\">");
			foreach (XmlElement method in methods(batch))
			{
				string cmd = method.GetAttribute("Cmd");
				sb.AppendFormat("<Result ID=\"{0},{1}\">", SecurityElement.Escape(method.GetAttribute("ID")), SecurityElement.Escape(cmd));
				try
				{
					Dictionary<string, string> given = new Dictionary<string, string>();
					foreach (XmlElement field in method.ChildNodes.OfType<XmlElement>().Where(f => f.LocalName == "Field"))
					{
						given[field.GetAttribute("Name")] = field.InnerText;
					}
					Item item = runMethod(site, cmd, given);
					sb.Append("<ErrorCode>0x00000000</ErrorCode><ID />");
					if (item != null)
					{
						sb.Append(rowXml(site, item, Fields, true, true));
					}
					sb.Append("</Result>");
				}
				catch (MethodError e)
				{
					sb.Append("<ErrorCode>" + e.Code + "</ErrorCode><ErrorText>" + SecurityElement.Escape(e.Message) + "</ErrorText></Result>");
				}
			}
			return sb.Append("</Results>").ToString();
		}

		private Item runMethod(Site site, string cmd, Dictionary<string, string> given)
		{
			if (cmd == "New")
			{
				Dictionary<string, object> values = typedValues(site, given);
				DateTime now = DateTime.UtcNow;
				Item item = new Item { ID = mNextItemID++, Created = now, Modified = now, AuthorID = site.Owner.ID, EditorID = site.Owner.ID };
				apply(item, values);
				Items.Add(item);
				return item;
			}
			int id;
			string idText;
			Item existing = null;
			if (given.TryGetValue("ID", out idText) && Int32.TryParse(idText, out id))
			{
				existing = Items.FirstOrDefault(i => i.ID == id);
			}
			if (existing == null)
			{
				throw new MethodError(cNoSuchItem, "Item does not exist. The page you selected contains an item that does not exist. It may have been deleted by another user.");
			}
			if (cmd == "Delete")
			{
				Items.Remove(existing);
				return null;
			}
			if (cmd != "Update")
			{
				throw new MethodError(cInvalidValue, "Invalid command.");
			}
			apply(existing, typedValues(site, given));
			existing.Modified = DateTime.UtcNow;
			existing.EditorID = site.Owner.ID;
			existing.Version++;
			return existing;
		}

		private static void apply(Item item, Dictionary<string, object> values)
		{
			foreach (KeyValuePair<string, object> value in values)
			{
				if (value.Value == null)
				{
					item.Values.Remove(value.Key);
				}
				else
				{
					item.Values[value.Key] = value.Value;
				}
			}
		}

		/// <summary>
		/// The values of a method as their columns keep them (null clears a column), checked all
		/// before any is written. The system columns are left as the list keeps them.
		/// </summary>
		private Dictionary<string, object> typedValues(Site site, Dictionary<string, string> given)
		{
			Dictionary<string, object> values = new Dictionary<string, object>();
			foreach (KeyValuePair<string, string> pair in given)
			{
				Field field = findField(pair.Key);
				if (field == null)
				{
					throw new MethodError(cNoSuchField, "One or more field types are not installed properly. Go to the list settings page to delete these fields.");
				}
				if (field.IsSystem)
				{
					continue;
				}
				string text = pair.Value.Trim();
				if (text.Length == 0)
				{
					values[field.Name] = null;
					continue;
				}
				switch (field.Type)
				{
					case "Number":
					case "Currency":
						double number;
						if (!Double.TryParse(text, NumberStyles.Float, CultureInfo.InvariantCulture, out number))
						{
							throw new MethodError(cInvalidValue, "Invalid number value. A number field contains invalid data. Please check the value and try again.");
						}
						values[field.Name] = number;
						break;
					case "DateTime":
						DateTime date;
						if (!DateTime.TryParse(text, CultureInfo.InvariantCulture, DateTimeStyles.AssumeLocal | DateTimeStyles.AdjustToUniversal, out date))
						{
							throw new MethodError(cInvalidValue, "Invalid date/time value. A date/time field contains invalid data. Please check the value and try again.");
						}
						values[field.Name] = date;
						break;
					case "Boolean":
						values[field.Name] = (text == "1") || text.Equals("TRUE", StringComparison.OrdinalIgnoreCase);
						break;
					case "User":
						values[field.Name] = userID(site, text);
						break;
					default:
						values[field.Name] = pair.Value;
						break;
				}
			}
			return values;
		}

		/// <summary>
		/// A user value is "ID", "ID;#Name" or "-1;#login".
		/// </summary>
		private static int userID(Site site, string text)
		{
			string[] parts = text.Split(new string[] { ";#" }, StringSplitOptions.None);
			int id;
			Site.User user = null;
			if (Int32.TryParse(parts[0], out id))
			{
				user = (id == -1) && (parts.Length > 1)
					? site.Users.FirstOrDefault(u => String.Equals(u.LoginName, parts[1], StringComparison.OrdinalIgnoreCase))
					: site.FindUser(id);
			}
			if (user == null)
			{
				throw new MethodError("0x81020054", "The user does not exist or is not unique.");
			}
			return user.ID;
		}

		#endregion
	}
}
