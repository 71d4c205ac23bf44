// Stand-in for a SharePoint 2007 server, which can't be had: written from the program's calls.

using System;
using System.Collections.Generic;
using System.Linq;
using System.Security;
using System.Text;
using System.Xml;

namespace SharePointStandIn
{
	/// <summary>
	/// One site: its lists, the people the server knows, the site's permission levels (roles)
	/// and groups. A person is a user of the site while holding a role, directly or through a
	/// group. The caller is always the site owner (user 1), as no sign-in is asked.
	/// </summary>
	public class Site
	{
		/// <summary>
		/// A person known to the server, with the roles and groups given on this site.
		/// </summary>
		public class User
		{
			public int ID;
			public string Name;
			public string LoginName;
			public string Email;
			public HashSet<string> Roles = new HashSet<string>(StringComparer.OrdinalIgnoreCase);
			public HashSet<string> Groups = new HashSet<string>(StringComparer.OrdinalIgnoreCase);
		}

		/// <summary>
		/// The base permission masks of the permission levels a new site has: Read views items and
		/// pages, Contribute also adds, edits and deletes items, Design also manages lists and
		/// pages.
		/// </summary>
		public readonly Dictionary<string, long> RolePermissions = new Dictionary<string, long>(StringComparer.OrdinalIgnoreCase)
		{
			{ "Full Control", long.MaxValue },
			{ "Design", 1856434543615L },
			{ "Contribute", 1856432706287L },
			{ "Read", 756048662625L },
		};

		/// <summary>
		/// Group name to the roles it holds.
		/// </summary>
		public readonly Dictionary<string, HashSet<string>> GroupRoles = new Dictionary<string, HashSet<string>>(StringComparer.OrdinalIgnoreCase);

		public readonly List<User> Users = new List<User>();
		public readonly List<SiteList> Lists = new List<SiteList>();
		public string Path;
		public bool IsDeleted;

		public Site(string path)
		{
			Path = path;
			GroupRoles["Site Owners"] = new HashSet<string>(StringComparer.OrdinalIgnoreCase) { "Full Control" };
			GroupRoles["Site Members"] = new HashSet<string>(StringComparer.OrdinalIgnoreCase) { "Contribute" };
			GroupRoles["Site Visitors"] = new HashSet<string>(StringComparer.OrdinalIgnoreCase) { "Read" };
			AddUser("Site Owner", "STANDIN\\owner", "owner@standin.local", "Full Control", null);
		}

		public User Owner
		{
			get { return Users[0]; }
		}

		/// <summary>
		/// Adds a person to the server, with a role and a group on the site when given.
		/// </summary>
		public User AddUser(string name, string loginName, string email, string role, string group)
		{
			User user = new User { ID = Users.Count + 1, Name = name, LoginName = loginName, Email = email ?? "" };
			if (role != null)
			{
				user.Roles.Add(role);
			}
			if (group != null)
			{
				user.Groups.Add(group);
			}
			Users.Add(user);
			return user;
		}

		public User FindUser(int id)
		{
			return Users.FirstOrDefault(u => u.ID == id);
		}

		#region Lists

		/// <summary>
		/// A list by its ID (braces and case do not matter) or by its title.
		/// </summary>
		public SiteList FindList(string listName)
		{
			string id = listName.Trim('{', '}');
			SiteList list = Lists.FirstOrDefault(l => String.Equals(l.ID.Trim('{', '}'), id, StringComparison.OrdinalIgnoreCase) || l.Title == listName);
			if (list == null)
			{
				throw new SoapFaultException("List does not exist. The page you selected contains a list that does not exist. It may have been deleted by another user.");
			}
			return list;
		}

		public SiteList AddList(string title, string description, int templateID)
		{
			if (Lists.Any(l => String.Equals(l.Title, title, StringComparison.OrdinalIgnoreCase)))
			{
				throw new SoapFaultException("A list, survey, discussion board, or document library with the specified title already exists in this Web site.  Please choose another title.");
			}
			SiteList list = new SiteList(title, description, templateID);
			Lists.Add(list);
			return list;
		}

		public void DeleteList(string listName)
		{
			Lists.Remove(FindList(listName));
		}

		public string GetListCollection()
		{
			StringBuilder sb = new StringBuilder("<Lists>");
			foreach (SiteList list in Lists)
			{
				sb.Append(list.ToXml(Path, false));
			}
			return sb.Append("</Lists>").ToString();
		}

		#endregion

		#region Users, groups and roles

		/// <summary>
		/// The roles a person holds here, given directly or through a group.
		/// </summary>
		public IEnumerable<string> RolesOf(User user)
		{
			return user.Roles.Concat(user.Groups.Where(g => GroupRoles.ContainsKey(g)).SelectMany(g => GroupRoles[g]));
		}

		public IEnumerable<User> WebUsers()
		{
			return Users.Where(u => u.Roles.Count > 0);
		}

		public IEnumerable<User> AllWebUsers()
		{
			return Users.Where(u => RolesOf(u).Any());
		}

		public IEnumerable<User> GroupUsers(string groupName)
		{
			if (!GroupRoles.ContainsKey(groupName))
			{
				throw new SoapFaultException("Group cannot be found.");
			}
			return Users.Where(u => u.Groups.Contains(groupName));
		}

		public IEnumerable<User> RoleUsers(string roleName)
		{
			checkRole(roleName);
			return Users.Where(u => u.Roles.Contains(roleName));
		}

		public string UsersXml(IEnumerable<User> users)
		{
			StringBuilder sb = new StringBuilder("<Users>");
			foreach (User user in users)
			{
				sb.AppendFormat("<User ID=\"{0}\" Sid=\"\" Name=\"{1}\" LoginName=\"{2}\" Email=\"{3}\" Notes=\"\" IsSiteAdmin=\"{4}\" IsDomainGroup=\"False\" />",
					user.ID, SecurityElement.Escape(user.Name), SecurityElement.Escape(user.LoginName), SecurityElement.Escape(user.Email), user == Owner ? "True" : "False");
			}
			return sb.Append("</Users>").ToString();
		}

		/// <summary>
		/// The site's groups, or only those holding the role when one is named.
		/// </summary>
		public string GroupsXml(string roleName)
		{
			if (roleName != null)
			{
				checkRole(roleName);
			}
			StringBuilder sb = new StringBuilder("<Groups>");
			int id = 0;
			foreach (KeyValuePair<string, HashSet<string>> group in GroupRoles)
			{
				id++;
				if ((roleName == null) || group.Value.Contains(roleName))
				{
					sb.AppendFormat("<Group ID=\"{0}\" Name=\"{1}\" Description=\"\" OwnerID=\"{2}\" OwnerIsUser=\"True\" />", id, SecurityElement.Escape(group.Key), Owner.ID);
				}
			}
			return sb.Append("</Groups>").ToString();
		}

		public string RolesXml()
		{
			StringBuilder sb = new StringBuilder("<Roles>");
			int id = 1073741823;
			foreach (KeyValuePair<string, long> role in RolePermissions)
			{
				id++;
				sb.AppendFormat("<Role ID=\"{0}\" Name=\"{1}\" Description=\"\" Order=\"{0}\" Hidden=\"False\" Type=\"0\" BasePermissions=\"{2}\" />", id, SecurityElement.Escape(role.Key), role.Value);
			}
			return sb.Append("</Roles>").ToString();
		}

		/// <summary>
		/// One User per e-mail asked for; a person the server knows gets Login and DisplayName.
		/// </summary>
		public string UserLoginsFromEmail(XmlElement users)
		{
			StringBuilder sb = new StringBuilder();
			foreach (XmlElement asked in users.GetElementsByTagName("User"))
			{
				string email = asked.GetAttribute("Email");
				User user = Users.FirstOrDefault(u => String.Equals(u.Email, email, StringComparison.OrdinalIgnoreCase));
				if (user == null)
				{
					sb.AppendFormat("<User Email=\"{0}\" />", SecurityElement.Escape(email));
				}
				else
				{
					sb.AppendFormat("<User Email=\"{0}\" Login=\"{1}\" DisplayName=\"{2}\" SiteUser=\"{3}\" />", SecurityElement.Escape(email),
						SecurityElement.Escape(user.LoginName), SecurityElement.Escape(user.Name), RolesOf(user).Any() ? "1" : "0");
				}
			}
			return sb.ToString();
		}

		/// <summary>
		/// Gives the role to each login; a login the server does not know yet is added.
		/// </summary>
		public void AddUsersToRole(string roleName, XmlElement users)
		{
			checkRole(roleName);
			foreach (XmlElement given in users.GetElementsByTagName("User"))
			{
				string login = given.GetAttribute("LoginName");
				User user = Users.FirstOrDefault(u => String.Equals(u.LoginName, login, StringComparison.OrdinalIgnoreCase));
				if (user == null)
				{
					user = AddUser(login.Substring(login.IndexOf('\\') + 1), login, given.GetAttribute("Email"), null, null);
				}
				user.Roles.Add(roleName);
			}
		}

		public void RemoveUsersFromRole(string roleName, XmlElement users)
		{
			checkRole(roleName);
			foreach (XmlElement given in users.GetElementsByTagName("User"))
			{
				string login = given.GetAttribute("LoginName");
				foreach (User user in Users.Where(u => String.Equals(u.LoginName, login, StringComparison.OrdinalIgnoreCase)))
				{
					user.Roles.Remove(roleName);
				}
			}
		}

		private void checkRole(string roleName)
		{
			if (!RolePermissions.ContainsKey(roleName))
			{
				throw new SoapFaultException("Cannot find a role with the name " + roleName + ".");
			}
		}

		#endregion

		/// <summary>
		/// The site's metadata as Dws.asmx gives it, reduced to the title and the caller.
		/// </summary>
		public string GetDwsMetaData()
		{
			return "<Results><Title>Site</Title><LastUpdate>" + DateTime.UtcNow.Ticks + "</LastUpdate><User><ID>" + Owner.ID + "</ID><Name>" +
				SecurityElement.Escape(Owner.Name) + "</Name><LoginName>" + SecurityElement.Escape(Owner.LoginName) + "</LoginName><Email>" +
				SecurityElement.Escape(Owner.Email) + "</Email><IsDomainGroup>False</IsDomainGroup><IsSiteAdmin>True</IsSiteAdmin></User></Results>";
		}
	}
}
