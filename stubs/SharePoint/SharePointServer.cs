// Stand-in for a SharePoint 2007 server, which can't be had: a small HTTP server on 127.0.0.1
// answering the SOAP operations the program's web-service proxies call, written from those calls.

using System;
using System.IO;
using System.Net;
using System.Security;
using System.Text;
using System.Threading;
using System.Xml;

namespace SharePointStandIn
{
	/// <summary>
	/// Serves one site at the root of http://127.0.0.1:port/: POSTs to _vti_bin/lists.asmx,
	/// views.asmx, dws.asmx and usergroup.asmx are SOAP calls on the site, and any page answers a
	/// HEAD with the server's Date. Requests are handled one at a time.
	/// </summary>
	public class SharePointServer : StandIn.HttpServer
	{
		public const string ListsNamespace = "http://schemas.microsoft.com/sharepoint/soap/";
		public const string DwsNamespace = "http://schemas.microsoft.com/sharepoint/soap/dws/";
		public const string DirectoryNamespace = "http://schemas.microsoft.com/sharepoint/soap/directory/";
		private const string cSoapNamespace = "http://schemas.xmlsoap.org/soap/envelope/";

		public Site Site { get; private set; }

		public SharePointServer(int port) : base(port, "/")
		{
			Site = new Site("/");
		}

		/// <summary>
		/// SharePointStandIn.exe [port]: serves a site on http://127.0.0.1:port/ (8081 if none is
		/// given) until the process ends.
		/// </summary>
		public static void Main(string[] args)
		{
			SharePointServer server = new SharePointServer(args.Length > 0 ? Int32.Parse(args[0]) : 8081);
			server.Start();
			Console.WriteLine("SharePoint stand-in serving " + server.Url);
			Thread.Sleep(Timeout.Infinite);
		}

		protected override void Serve(HttpListenerContext context)
		{
			try
			{
				handle(context);
			}
			catch (Exception)
			{
				context.Response.StatusCode = 500;
			}
			context.Response.Close();
		}

		private void handle(HttpListenerContext context)
		{
			HttpListenerResponse response = context.Response;
			string path = context.Request.Url.AbsolutePath.ToLowerInvariant();
			if (Site.IsDeleted)
			{
				response.StatusCode = 404;
				return;
			}
			// Any request other than a POST, to any path, gets an empty 200 here, where SharePoint
			// serves the page or answers 404.
			if (context.Request.HttpMethod != "POST")
			{
				response.StatusCode = 200;
				return;
			}
			XmlDocument request = new XmlDocument();
			using (StreamReader reader = new StreamReader(context.Request.InputStream, Encoding.UTF8))
			{
				request.LoadXml(reader.ReadToEnd());
			}
			XmlElement call = null;
			foreach (XmlNode node in request.DocumentElement)
			{
				if (node.LocalName == "Body")
				{
					foreach (XmlNode child in node)
					{
						if (child is XmlElement)
						{
							call = (XmlElement)child;
							break;
						}
					}
				}
			}
			if (call == null)
			{
				response.StatusCode = 400;
				return;
			}
			string service = path.Substring(path.LastIndexOf('/') + 1);
			string result;
			try
			{
				lock (Site)
				{
					result = dispatch(service, call);
				}
			}
			catch (SoapFaultException e)
			{
				// Here the message fills both faultstring and errorstring; SharePoint sends a
				// generic SoapServerException text as the faultstring and puts the message, with
				// an errorcode, in the detail.
				write(response, 500, "<soap:Fault><faultcode>soap:Server</faultcode><faultstring>" + SecurityElement.Escape(e.Message) +
					"</faultstring><detail><errorstring xmlns=\"" + ListsNamespace + "\">" + SecurityElement.Escape(e.Message) + "</errorstring></detail></soap:Fault>");
				return;
			}
			if (result == null)
			{
				// A service or operation the site lacks gets a bare 404 with no body, where an
				// ASMX service answers with a SOAP fault.
				response.StatusCode = 404;
				return;
			}
			write(response, 200, "<" + call.LocalName + "Response xmlns=\"" + call.NamespaceURI + "\">" + result + "</" + call.LocalName + "Response>");
		}

		/// <summary>
		/// The Result element of the call, or "" for a call with no result; null for a service or
		/// operation this site does not have.
		/// </summary>
		private string dispatch(string service, XmlElement call)
		{
			string name = call.LocalName;
			if (service == "lists.asmx")
			{
				switch (name)
				{
					case "GetListCollection": return result(name, Site.GetListCollection());
					case "GetList": return result(name, Site.FindList(text(call, "listName")).ToXml(Site.Path, true));
					case "GetListItems": return result(name, Site.FindList(text(call, "listName")).GetListItems(Site, text(call, "viewName"), node(call, "viewFields"), text(call, "rowLimit"), node(call, "queryOptions")));
					case "UpdateListItems": return result(name, Site.FindList(text(call, "listName")).UpdateListItems(Site, node(call, "updates")));
					case "AddList": return result(name, Site.AddList(text(call, "listName"), text(call, "description"), Int32.Parse(text(call, "templateID"))).ToXml(Site.Path, true));
					case "DeleteList": Site.DeleteList(text(call, "listName")); return "";
					case "UpdateList": return result(name, Site.FindList(text(call, "listName")).UpdateList(node(call, "listProperties"), node(call, "newFields"), node(call, "updateFields"), text(call, "listVersion")));
				}
			}
			else if (service == "views.asmx")
			{
				if (name == "GetViewCollection") return result(name, Site.FindList(text(call, "listName")).GetViewCollection(Site.Path));
			}
			else if (service == "dws.asmx")
			{
				switch (name)
				{
					case "GetDwsMetaData": return result(name, SecurityElement.Escape(Site.GetDwsMetaData()));
					case "DeleteDws": Site.IsDeleted = true; return result(name, SecurityElement.Escape("<Result/>"));
				}
			}
			else if (service == "usergroup.asmx")
			{
				switch (name)
				{
					case "GetUserCollectionFromWeb": return result(name, "<" + name + ">" + Site.UsersXml(Site.WebUsers()) + "</" + name + ">");
					case "GetAllUserCollectionFromWeb": return result(name, "<" + name + ">" + Site.UsersXml(Site.AllWebUsers()) + "</" + name + ">");
					case "GetGroupCollectionFromWeb": return result(name, "<" + name + ">" + Site.GroupsXml(null) + "</" + name + ">");
					case "GetRolesAndPermissionsForSite": return result(name, Site.RolesXml());
					case "GetUserCollectionFromGroup": return result(name, "<" + name + ">" + Site.UsersXml(Site.GroupUsers(text(call, "groupName"))) + "</" + name + ">");
					case "GetUserCollectionFromRole": return result(name, "<" + name + ">" + Site.UsersXml(Site.RoleUsers(text(call, "roleName"))) + "</" + name + ">");
					case "GetGroupCollectionFromRole": return result(name, "<" + name + ">" + Site.GroupsXml(text(call, "roleName")) + "</" + name + ">");
					case "GetUserLoginFromEmail": return result(name, "<" + name + ">" + Site.UserLoginsFromEmail(node(call, "emailXml")) + "</" + name + ">");
					case "AddUserCollectionToRole": Site.AddUsersToRole(text(call, "roleName"), node(call, "usersInfoXml")); return "";
					case "RemoveUserCollectionFromRole": Site.RemoveUsersFromRole(text(call, "roleName"), node(call, "userLoginNamesXml")); return "";
				}
			}
			return null;
		}

		private static string result(string name, string content)
		{
			return "<" + name + "Result>" + content + "</" + name + "Result>";
		}

		private static string text(XmlElement call, string name)
		{
			foreach (XmlNode child in call)
			{
				if (child.LocalName == name)
				{
					return child.InnerText;
				}
			}
			return "";
		}

		/// <summary>
		/// The element a node-valued parameter holds, or null when it was not sent.
		/// </summary>
		private static XmlElement node(XmlElement call, string name)
		{
			foreach (XmlNode child in call)
			{
				if (child.LocalName == name)
				{
					foreach (XmlNode inner in child)
					{
						if (inner is XmlElement)
						{
							return (XmlElement)inner;
						}
					}
				}
			}
			return null;
		}

		private static void write(HttpListenerResponse response, int status, string body)
		{
			byte[] bytes = Encoding.UTF8.GetBytes("<?xml version=\"1.0\" encoding=\"utf-8\"?><soap:Envelope xmlns:soap=\"" + cSoapNamespace +
				"\"><soap:Body>" + body + "</soap:Body></soap:Envelope>");
			response.StatusCode = status;
			response.ContentType = "text/xml; charset=utf-8";
			response.ContentLength64 = bytes.Length;
			response.OutputStream.Write(bytes, 0, bytes.Length);
		}
	}
}
