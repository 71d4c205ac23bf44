/*
 * Reads a SharePoint site's roles, users and groups through its user-group web service and turns
 * each role's permission mask into a Member.ROLES value for every user. Get rebuilds the shared
 * member and group lists, loads the roles first, and then fills the users and groups. It then
 * matches each role to its users, directly and through the groups they belong to, and finally
 * reads the current user's details. UpdateMembers, AddMember and RemoveMember depend on the lists
 * that a prior Get filled. They compare the channel's members with those lists and send
 * add-to-role and remove-from-role requests. Service failures are mostly logged and shown as
 * activity messages rather than stopping the whole run.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using System.Security;
using System.Text;
using System.Xml;
using System.Net;

using ValsaFen.Common;
using ValsaFen.Babylon;
using ValsaFen.Implementations.Common;
using ValsaFen.Interfaces;
using ValsaFen.Information;

using MelmeVex.Threading;

using MeldaNo;

using IxlaRen;
using TDINETMemberModel;
using DorveNex;

namespace ValsaFen.Implementations.SharePoint2007
{
    /// <summary>
    /// Holds the state of one Get run in instance fields, so the Modify methods see whatever the
    /// most recent Get collected.
    /// </summary>
    public class MemberRequestor : Requestor, IMemberRequestor
    {
        const String s_user = "User";
        const String s_role = "Role";

        const String s_member = "Member";

        const String s_id = "ID";
        const String s_name = "Name";
        const String s_loginName = "LoginName";
        const String s_email = "Email";
        const String s_isDomainGroup = "IsDomainGroup";

        const String cManage = "Manage";
        const String cDesign = "WebDesigner";
        const String cContribute = "Contribute";
        const String cRead = "Read";
         
        const String s_permissions = "Permissions";
        const String s_manageSubwebs = "ManageSubwebs";
        const String s_manageWeb = "ManageWeb";
        const String s_manageRoles = "ManageRoles";
        const String s_manageLists = "ManageLists";
        const String s_insertListItems = "InsertListItems";
        const String s_editListItems = "EditListItems";
        const String s_deleteListItems = "DeleteListItems";

        /// <summary>
        /// Appended directly to the text of mURI and then the user's server ID, with no separator
        /// inserted, so the result depends on how mURI's text ends.
        /// </summary>
        const String cServerURLSegment = "_layouts/userdisp.aspx?ID=";

        /// <summary>
        /// Maps each site role name to its permission mask, stored boxed, so every read casts back
        /// with (Int64). parseRolesAndPermissionsResult replaces the table on each call, and a
        /// repeated role name overwrites the earlier mask.
        /// </summary>
        Hashtable mNativeRoles = new Hashtable();
        public Hashtable NativeRoles
        {
            get
            {
                return mNativeRoles;
            }
        }

        /// <summary>
        /// Site users keyed by their server ID attribute; entries are reused when the same ID
        /// appears in several service results, so group memberships and roles accumulate on one
        /// object.
        /// </summary>
        SortedList<String, PartialMemberData> mNativeMembers = new SortedList<String, PartialMemberData>();
        public SortedList<String, PartialMemberData> NativeMembers
        {
            get
            {
                return mNativeMembers;
            }
        }

        /// <summary>
        /// Site groups keyed by server ID; only the first entry for a given ID is kept.
        /// </summary>
        SortedList<String, PartialMemberData> mNativeGroups = new SortedList<String, PartialMemberData>();

        /// <summary>
        /// Set by parseCurrentUser and cleared to null at the start of each parse, so they stay
        /// null when the metadata call fails or has no User element.
        /// </summary>
        String mCurrentUserServerID;
        public String CurrentUserServerID
        {
            get { return mCurrentUserServerID; }
        }
        String mCurrentUserEmail;
        public String CurrentUserEmail
        {
            get { return mCurrentUserEmail; }
        }
        String mCurrentUserDisplayName;
        public String CurrentUserDisplayName
        {
            get { return mCurrentUserDisplayName; }
        }

        #region SharePoint Constants

        /// <summary>
        /// Bit flags for a permission mask; a role's mask is the bitwise OR of these values, and
        /// the mapping to Member.ROLES tests only EditListItems, ManageWeb and ManageLists.
        /// </summary>
        public enum SPPermissions : Int64
        {
            EmptyMask = 0,
            /// <summary>
            /// View Items in Lists, documents in document libraries, and view Discussion comments.
            /// </summary>
            ViewListItems = 1,
            /// <summary>
            /// Add Items to Lists, documents to document libraries and Discussion comments.
            /// </summary>
            AddListItems = 2,
            /// <summary>
            /// Edit Items in Lists, documents in document libraries, Discussion comments, and edit customizable Web Part Pages in a document library.
            /// </summary>
            EditListItems = 4,
            /// <summary>
            /// Delete items from a list or documents from a document library.
            /// </summary>
            DeleteListItems = 8,
            /// <summary>
            /// Approve a minor version of a list item or document.
            /// </summary>
            ApproveItems = 16,
            /// <summary>
            /// View the source of scripts or Web Part Pages.
            /// </summary>
            OpenItems = 32,
            /// <summary>
            /// View past versions of a list item or document.
            /// </summary>
            ViewVersions = 64,
            /// <summary>
            /// Delete past versions of a list item or document.
            /// </summary>
            DeleteVersions = 128,
            /// <summary>
            /// Discard or check in a document which is checked out to another user.
            /// </summary>
            CancelCheckout = 256,
            /// <summary>
            /// Create, change, and delete personal views of lists.
            /// </summary>
            ManagePersonalViews = 512,
            /// <summary>
            /// Create and delete lists, add or remove columns in a list, and add or remove public views of a list.
            /// </summary>
            ManageLists = 2048,
            /// <summary>
            /// Display a form to add, update, or delete an item.
            /// </summary>
            ViewFormPages = 4096,
            Open = 65536,
            /// <summary>
            /// View pages in a Web site.
            /// </summary>
            ViewPages = 131072,
            /// <summary>
            /// Add or remove Web Parts on Web Part Pages.
            /// </summary>
            AddAndCustomizePages = 262144,
            /// <summary>
            /// Apply a theme or borders to an entire Web site.
            /// </summary>
            ApplyThemeAndBorder = 524288,
            /// <summary>
            /// Apply a style sheet (.css file) to an entire Web site.
            /// </summary>
            ApplyStyleSheets = 1048576,
            /// <summary>
            /// View reports on Web site usage.
            /// </summary>
            ViewUsageData = 2097152,
            /// <summary>
            /// Create a Web site using Self-Service Site Creation.
            /// </summary>
            CreateSSCSite = 4194304,
            /// <summary>
            /// Create subsites such as team sites, Meeting Workspace sites, and Document Workspace sites.
            /// </summary>
            ManageSubwebs = 8388608,
            /// <summary>
            /// Create a group of users that can be used anywhere within the site collection.
            /// </summary>
            CreateGroups = 16777216,
            /// <summary>
            /// Create and change=permission levels on the Web site and assign permissions to users and groups.
            /// </summary>
            ManagePermissions = 33554432,
            /// <summary>
            /// Enumerate files and folders in a Web site using Microsoft Office SharePoint Designer 2007 and WebDAV interfaces.
            /// </summary>
            BrowseDirectories = 67108864,
            /// <summary>
            /// View information about users of the Web site.
            /// </summary>
            BrowseUserInfo = 134217728,
            /// <summary>
            /// Add or remove personal Web Parts on a Web Part Page.
            /// </summary>
            AddDelPrivateWebParts = 268435456,
            /// <summary>
            /// Update Web Parts to display personalized information.
            /// </summary>
            UpdatePersonalWebParts = 536870912,
            /// <summary>
            /// Grant the ability to perform all administration tasks for the Web site as well as manage content.
            /// </summary>
            ManageWeb = 1073741824,
            /// <summary>
            /// Use features that launch client applications. Not useful if the user does not have AddListItems, EditListItems, DeleteListItems, ViewListItems.
            /// </summary>
            UseClientIntegration = 68719476736,
            /// <summary>
            /// Use SOAP, WebDAV, or SharePoint Designer 2007 interfaces to access the Web site.
            /// </summary>
            UseRemoteAPIs = 137438953472,
            /// <summary>
            /// Manage alerts for all users of the Web site.
            /// </summary>
            ManageAlerts = 274877906944,
            /// <summary>
            /// Create alerts.
            /// </summary>
            CreateAlerts = 549755813888,
            /// <summary>
            /// Allows a user to change his or her own user information, such as adding a picture.
            /// </summary>
            EditMyUserInfo = 1099511627776,
            /// <summary>
            /// FullMask below is Int64.MaxValue, meaning every bit except the sign bit is set.
            /// </summary>
            EnumeratePermissions = 4611686018427387904,
            /// <summary>
            /// Has all of the above permissions. For custom SharePoint code, this value includes any rights that are granted to the account under which the Web site is running.
            /// </summary>
            FullMask = 9223372036854775807,
        }

        #endregion

        public MemberRequestor(Uri uri)
            : base(null, uri)
        {
        }

        #region Member Methods ( Get )

        /// <summary>
        /// Merges one user-collection result into mNativeMembers and records the group name on each
        /// user when one is given. Returns false only for null input. Each user element is handled
        /// in its own try, so one bad entry is reported and skipped without stopping the rest.
        /// </summary>
        bool parseUserResult(XmlNode userResult, String group)
        {
            Logger.EnteringMethod();
            if (userResult == null)
            {
                Logger.Log("userResult == null");
                return Logger.ExitingMethod(false);
            }

            // User elements are the children of the result's first child, not of the result node
            // itself.
            XmlNode outer = userResult.FirstChild;
            foreach (XmlNode inner in outer)
            {
                try
                {
                    // ID, Name and LoginName are read without a null check, so an element missing
                    // any of them throws and lands in the catch below; Email alone is optional.
                    String serverID = inner.Attributes[s_id].Value;
                    String email = inner.Attributes.GetNamedItem(s_email) == null ? null : inner.Attributes[s_email].Value;
                    String displayName = inner.Attributes[s_name].Value;
                    String loginName = inner.Attributes[s_loginName].Value;

                    // Keeps the text after the first backslash, so a Name of "CORP\jsmith" becomes
                    // "jsmith". A name ending in the backslash, such as "CORP\", is left unchanged
                    // because i + 1 equals the length.
                    int i = displayName.IndexOf(@"\");
                    if (i != -1 && i + 1 < displayName.Length)
                    {
                        displayName = displayName.Substring(i + 1);
                    }

                    PartialMemberData pmd = null;
                    // An existing entry is updated in place, so calling this for all users, web
                    // users and then each group merges the results and the group names add up.
                    if (mNativeMembers.ContainsKey(serverID))
                    {
                        pmd = mNativeMembers[serverID];
                    }
                    else if (email != null && email.Length > 0)
                    {
                        // New entries are identified by the lowercased email, so later email
                        // comparisons against these entries only match lowercase text.
                        email = email.ToLower();
                        pmd = new PartialMemberData(email);
                        pmd.Email = email;
                        mNativeMembers.Add(serverID, pmd);
                    }
                    else
                    {
                        // Without an email, the server ID itself becomes the entry's identifier
                        // and Email stays unset.
                        pmd = new PartialMemberData(serverID);
                        mNativeMembers.Add(serverID, pmd);
                    }

                    pmd.ServerID = serverID;
                    pmd.Login = loginName;
                    pmd.ServerURL = mURI + cServerURLSegment + serverID;
                    pmd.DisplayName = displayName;
                    pmd.DisplayInitials = IxlaRen.Utilities.ComputeDisplayInitials(displayName);
                    // Callers pass "" for plain user lists, so only group-member lists add group
                    // names.
                    if (group != null && group.Length > 0)
                    {
                        pmd.AddGroup(group);
                    }
                }
                catch (System.Exception ex)
                {
                    // Per-entry failures only update the activity message; the method still
                    // returns true.
                    mActivityReporter.Message = ex.Message;
                    Logger.LogException(ex);
                }
            }

            
            Logger.ExitingMethod();
            return true;
        }
        /// <summary>
        /// Returns true when the failure is Unauthorized, so the caller can carry on with partial
        /// data after only logging it. Any other error code is reported through the activity
        /// reporter and returns false.
        /// </summary>
        bool evaluateWebException(WebException webex)
        {
            ErrorCodes result = ErrorInterpreter.InterpretException(webex);

            // we can live with users who are not authorized to check some things, but we should
            // let the user know that we couldn't check well
            if (result != ErrorCodes.Unauthorized)
            {
                mActivityReporter.ReportError(result, webex.Message);
                return false;
            }
            else
            {
                Logger.LogException(webex);
                return true;
            }
        }
        /// <summary>
        /// Collects the site's groups into mNativeGroups, then asks the service for each group's
        /// users. Those users are merged through parseUserResult with the group's display name,
        /// which is how users get the group names that matchGroupsWithPermissions later tests. Null
        /// input returns false before any membership lookup.
        /// </summary>
        bool parseGroupResult(XmlNode groupResult)
        {
            Logger.EnteringMethod();
            if (groupResult == null)
            {
                Logger.Log("groupResult == null");
                return Logger.ExitingMethod(false);
            }

            XmlNode outer = groupResult.FirstChild;
            foreach (XmlNode inner in outer)
            {
                try
                {
                    String serverID = inner.Attributes[s_id].Value;
                    String displayName = inner.Attributes[s_name].Value;
                    PartialMemberData pmd = new PartialMemberData(serverID);
                    pmd.ServerID = serverID;
                    pmd.DisplayName = displayName;
                    // A repeated group ID keeps the first entry; the new object is simply dropped.
                    if (!mNativeGroups.ContainsKey(serverID))
                    {
                        mNativeGroups.Add(serverID, pmd);
                    }
                }
                catch (System.Exception ex)
                {
                    mActivityReporter.Message = ex.Message;
                    Logger.LogException(ex);
                }
            }

            // go through the native groups and check the membership
            using (ValsaFen.MOSSUserGroup.UserGroup ug = new ValsaFen.MOSSUserGroup.UserGroup())
            {
                ug.Credentials = Credentials;
                ug.Url = generateURL(mURI, "_vti_bin/usergroup.asmx");
                ug.Proxy = generateProxy();

                foreach (KeyValuePair<String, PartialMemberData> kvp in mNativeGroups)
                {
                    try
                    {
                        PartialMemberData group = kvp.Value;
                        // Membership is looked up by the group's display name, not its ID. The
                        // result of parseUserResult is ignored, so a null collection just adds
                        // nothing.
                        XmlNode user = ug.GetUserCollectionFromGroup(group.DisplayName);
                        parseUserResult(user, group.DisplayName);
                    }
                    catch (WebException webex)
                    {
                        mActivityReporter.Message = "Unable to check membership for: " + kvp.Value.DisplayName;
                        Logger.LogException(webex);
                    }
                    catch (System.Exception ex)
                    {
                        mActivityReporter.Message = ex.Message;
                        Logger.LogException(ex);
                    }
                }
            }

            return Logger.ExitingMethod(true);
        }
        /// <summary>
        /// The table is replaced before the null check, so a null node leaves an empty role table
        /// rather than the previous one. A missing Name or BasePermissions attribute, or a
        /// non-numeric mask, throws out of this method, since nothing here catches it.
        /// </summary>
        void parseRolesAndPermissionsResult(XmlNode node)
        {
            mNativeRoles = new Hashtable();
            if (node == null)
            {
                return;
            }

            foreach (XmlNode role in node)
            {
                String roleName = role.Attributes[s_name].Value;
                String permissions = role.Attributes["BasePermissions"].Value;
                // Example: BasePermissions "2052" parses to 2052, which is ManageLists (2048) plus
                // EditListItems (4).
                mNativeRoles[roleName] = Int64.Parse(permissions);
            }
        }
        /// <summary>
        /// Returns false only when the service call threw or returned null; getMemberList then
        /// stops before reading any users.
        /// </summary>
        bool getRolesAndPermissions()
        {
            using (ValsaFen.MOSSUserGroup.UserGroup ug = new ValsaFen.MOSSUserGroup.UserGroup())
            {
                ug.Credentials = Credentials;
                ug.Url = generateURL(mURI, "_vti_bin/usergroup.asmx");
                ug.Proxy = generateProxy();

                XmlNode data = null;
                try
                {
                    data = ug.GetRolesAndPermissionsForSite();
                }
                catch (WebException webex)
                {
                    mActivityReporter.Message = webex.Message;
                    Logger.LogException(webex);
                }
                catch (System.Exception ex)
                {
                    mActivityReporter.Message = ex.Message;
                    Logger.LogException(ex);
                }
                // Reached after either catch as well, since both leave data null.
                if (data == null)
                {
                    return false;
                }

                parseRolesAndPermissionsResult(data);
            }
            return true;
        }

        /// <summary>
        /// Starts at Guest and raises the result by bits. Mask 1 (ViewListItems) stays Guest, and 4
        /// (EditListItems) gives Member. 2048 (ManageLists) or 1073741824 (ManageWeb) gives Manager
        /// whether or not EditListItems is also set, because the manage checks run after the member
        /// check and overwrite it.
        /// </summary>
        Member.ROLES deduceIntelliGanttRoleFromSharePointPermissions(Int64 spPermissions)
        {
            Member.ROLES result = Member.ROLES.Guest;

            // The test uses > 0 rather than != 0, which works here because none of these bits is
            // the sign bit.
            if ((spPermissions & (Int64)SPPermissions.EditListItems) > 0)
            {
                result = Member.ROLES.Member;
            }
            if ((spPermissions & (Int64)SPPermissions.ManageWeb) > 0)
            {
                result = Member.ROLES.Manager;
            }
            else if ((spPermissions & (Int64)SPPermissions.ManageLists) > 0)
            {
                result = Member.ROLES.Manager;
            }
            else if (spPermissions == Int64.MaxValue)
            {
                result = Member.ROLES.Manager;
            }
            return result;
        }
        /// <summary>
        /// Gives the role's mapped value to each listed user that already exists in mNativeMembers.
        /// Users who are not present there are skipped, so users and groups must be loaded before
        /// this runs.
        /// </summary>
        void matchUsersWithPermissions(XmlNode usersByRoleNode, String roleName)
        {
            if (usersByRoleNode == null)
            {
                mActivityReporter.Message = "No users found for role: " + roleName;
                return;
            }
            if (!mNativeRoles.ContainsKey(roleName))
            {
                Logger.LogAssert(false, "mNativeRoles does not have role: " + roleName);
                return;
            }

            Int64 rolePermissions = (Int64)mNativeRoles[roleName];
            Member.ROLES intelliGanttRole = deduceIntelliGanttRoleFromSharePointPermissions(rolePermissions);

            // Users are again the children of the result's first child. Their ID attribute is read
            // without a check, and nothing here catches the resulting failure.
            foreach (XmlNode outer in usersByRoleNode.FirstChild)
            {
                String serverID = outer.Attributes[s_id].Value;
                if (!mNativeMembers.ContainsKey(serverID))
                {
                    continue;
                }

                PartialMemberData pmd = mNativeMembers[serverID];
                // A user with no role takes this one. A user who already has one switches only
                // when this role's value compares lower, so across several roles the lowest value
                // wins regardless of the order roles are processed.
                if (pmd.Role == Member.ROLES.Unknown)
                {
                    mActivityReporter.Message = "Matching " + pmd.DisplayName + " with role " + roleName;
                    Logger.Log("Matching " + pmd.DisplayName + " with role " + roleName + " with mask " + rolePermissions.ToString() + " [" + intelliGanttRole.ToString() + "]");
                    pmd.Role = intelliGanttRole;
                }
                else if (intelliGanttRole < pmd.Role)
                {
                    mActivityReporter.Message = "Matching " + pmd.DisplayName + " with role " + roleName;
                    Logger.Log("Matching " + pmd.DisplayName + " with role " + roleName + " with mask " + rolePermissions.ToString() + " [" + intelliGanttRole.ToString() + "]");
                    pmd.Role = intelliGanttRole;
                }
            }
        }
        /// <summary>
        /// Fetches the users directly assigned to a role and matches them. A failed call leaves
        /// data null, which matchUsersWithPermissions reports as no users found. It returns true in
        /// every case.
        /// </summary>
        bool identifyUsersForRole(String roleName)
        {
            Logger.EnteringMethod();
            using (ValsaFen.MOSSUserGroup.UserGroup ug = new ValsaFen.MOSSUserGroup.UserGroup())
            {
                ug.Credentials = Credentials;
                ug.Url = generateURL(mURI, "_vti_bin/usergroup.asmx");
                ug.Proxy = generateProxy();

                XmlNode data = null;
                try
                {
                    data = ug.GetUserCollectionFromRole(roleName);
                }
                catch (WebException webex)
                {
                    mActivityReporter.Message = webex.Message;
                    Logger.LogException(webex);
                }
                catch (System.Exception ex)
                {
                    mActivityReporter.Message = ex.Message;
                    Logger.LogException(ex);
                }
                matchUsersWithPermissions(data, roleName);
            }

            return Logger.ExitingMethod(true);
        }

        /// <summary>
        /// Like matchUsersWithPermissions, but for groups: first sets each listed known group's
        /// role by the same lowest-value rule. It then passes that group role on to every user
        /// whose recorded groups include the group's display name.
        /// </summary>
        void matchGroupsWithPermissions(XmlNode groupsByRoleNode, String roleName)
        {
            Logger.EnteringMethod();
            if (groupsByRoleNode == null)
            {
                mActivityReporter.Message = "No group found for role: " + roleName;
                Logger.ExitingMethod();
                return;
            }
            if (!mNativeRoles.ContainsKey(roleName))
            {
                Logger.LogAssert(false, "mNativeRoles does not have role: " + roleName);
                Logger.ExitingMethod();
                return;
            }

            Int64 rolePermissions = (Int64)mNativeRoles[roleName];
            Member.ROLES intelliGanttRole = deduceIntelliGanttRoleFromSharePointPermissions(rolePermissions);

            foreach (XmlNode outer in groupsByRoleNode.FirstChild)
            {
                String serverID = outer.Attributes[s_id].Value;
                if (!mNativeGroups.ContainsKey(serverID))
                {
                    continue;
                }

                PartialMemberData group = mNativeGroups[serverID];

                // The group keeps the lowest value seen across all roles processed so far, so a
                // later role can lower it further.
                if (group.Role == Member.ROLES.Unknown)
                {
                    group.Role = intelliGanttRole;
                }
                else if (intelliGanttRole < group.Role)
                {
                    group.Role = intelliGanttRole;
                }

                // Every known user is scanned for each group. Membership is by display name, as
                // recorded in parseGroupResult.
                foreach (KeyValuePair<String, PartialMemberData> kvp in mNativeMembers)
                {
                    PartialMemberData user = kvp.Value;
                    if (!user.HasGroup(group.DisplayName))
                    {
                        continue;
                    }

                    if (user.Role == Member.ROLES.Unknown)
                    {
                        mActivityReporter.Message = "Matching " + user.DisplayName + " via group " + group.DisplayName + " with role " + roleName;
                        Logger.Log("Matching " + user.DisplayName + " via group " + group.DisplayName + " with role " + roleName + " with mask " + rolePermissions.ToString() + " [" + intelliGanttRole.ToString() + "]");

                        // The group's accumulated role is copied, which may be lower than the role
                        // currently being processed if an earlier role already lowered the group.
                        user.Role = group.Role;
                    }
                    else if (group.Role < user.Role)
                    {
                        mActivityReporter.Message = "Matching " + user.DisplayName + " via group " + group.DisplayName + " with role " + roleName;
                        Logger.Log("Matching " + user.DisplayName + " via group " + group.DisplayName + " with role " + roleName + " with mask " + rolePermissions.ToString() + " [" + intelliGanttRole.ToString() + "]");

                        user.Role = group.Role;
                    }
                }
            }

            Logger.ExitingMethod();
        }
        /// <summary>
        /// Fetches the groups assigned to a role and matches them. As with users, a failed call
        /// becomes a null node, and the method returns true.
        /// </summary>
        bool identifyGroupsForRole(String roleName)
        {
            Logger.EnteringMethod();
            using (ValsaFen.MOSSUserGroup.UserGroup ug = new ValsaFen.MOSSUserGroup.UserGroup())
            {
                ug.Credentials = Credentials;
                ug.Url = generateURL(mURI, "_vti_bin/usergroup.asmx");
                ug.Proxy = generateProxy();

                XmlNode data = null;
                try
                {
                    data = ug.GetGroupCollectionFromRole(roleName);
                }
                catch (WebException webex)
                {
                    mActivityReporter.Message = webex.Message;
                    Logger.LogException(webex);
                }
                catch (System.Exception ex)
                {
                    mActivityReporter.Message = ex.Message;
                    Logger.LogException(ex);
                }
                matchGroupsWithPermissions(data, roleName);
            }

            return Logger.ExitingMethod(true);
        }

        /// <summary>
        /// Loads all users, direct web users and groups, in that order, inside one try. If an
        /// earlier call throws, the later ones are skipped and their nodes stay null, which the
        /// parse methods treat as nothing to add. The method returns true even when the service
        /// calls fail.
        /// </summary>
        bool getUsersAndGroups()
        {
            Logger.EnteringMethod();
            using (ValsaFen.MOSSUserGroup.UserGroup ug = new ValsaFen.MOSSUserGroup.UserGroup())
            {
                ug.Credentials = Credentials;
                ug.Url = generateURL(mURI, "_vti_bin/usergroup.asmx");
                ug.Proxy = generateProxy();

                XmlNode allUsers = null;
                XmlNode users = null;
                XmlNode groups = null;
                try
                {
                    mActivityReporter.Message = "Getting inherited site users...";
                    allUsers = ug.GetAllUserCollectionFromWeb();
                    mActivityReporter.Message = "Getting specific site users...";
                    users = ug.GetUserCollectionFromWeb();
                    mActivityReporter.Message = "Getting group collection...";
                    groups = ug.GetGroupCollectionFromWeb();
                }
                catch (WebException webex)
                {
                    mActivityReporter.Message = webex.Message;
                    Logger.LogException(webex);
                }
                catch (System.Exception ex)
                {
                    mActivityReporter.Message = ex.Message;
                    Logger.LogException(ex);
                }

                // Users are parsed before groups so that group membership lookups merge into
                // entries that already exist; the empty group name records no membership.
                parseUserResult(allUsers, "");
                parseUserResult(users, "");
                parseGroupResult(groups);
            }

            return Logger.ExitingMethod(true);
        }

        /// <summary>
        /// The order matters. Roles must be loaded first because the matching steps skip role names
        /// missing from mNativeRoles. Users and groups come next because matching skips IDs not
        /// already collected. Only then is each role matched, in the Hashtable's unspecified key
        /// order.
        /// </summary>
        bool getMemberList()
        {
            Logger.EnteringMethod();

            if (!getRolesAndPermissions())
            {
                return Logger.ExitingMethod(false);
            }
            if (!getUsersAndGroups())
            {
                return Logger.ExitingMethod(false);
            }
            foreach (String roleName in mNativeRoles.Keys)
            {
                identifyUsersForRole(roleName);
                identifyGroupsForRole(roleName);
            }
            return Logger.ExitingMethod(true);
        }
        /// <summary>
        /// Reads the current user's ID, Email and Name from the metadata XML. These are child
        /// elements here, unlike the attributes used in the user-group results.
        /// </summary>
        private void parseCurrentUser(String xml)
        {
            Logger.EnteringMethod();
            // Cleared first so a failed or empty fetch never leaves the values of an earlier run.
            mCurrentUserServerID = null;
            mCurrentUserEmail = null;
            mCurrentUserDisplayName = null;

            if (xml == null || xml.Length == 0)
            {
                Logger.ExitingMethod();
                return;
            }

            XmlDocument xd = new XmlDocument();
            // Malformed XML makes LoadXml throw, and nothing in this method or in getCurrentUser
            // catches it.
            xd.LoadXml(xml);
            // The first User element anywhere in the document is used; any others are ignored.
            XmlNode user = xd.SelectSingleNode("//User");
            if (user != null)
            {
                XmlNode id = user.SelectSingleNode(s_id);
                XmlNode email = user.SelectSingleNode(s_email);
                XmlNode displayName = user.SelectSingleNode(s_name);
                mCurrentUserServerID = id == null ? null : id.InnerText;
                mCurrentUserEmail = email == null ? null : email.InnerText;
                mCurrentUserDisplayName = displayName == null ? null : displayName.InnerText;
            }

            if (mCurrentUserDisplayName != null)
            {
                mActivityReporter.Message = "Hello " + mCurrentUserDisplayName;
            }
            Logger.ExitingMethod();
        }
        /// <summary>
        /// Fetches site metadata from the workspace service only to find the current user. A failed
        /// call passes null on, which clears the current-user fields. It returns true in every
        /// case.
        /// </summary>
        bool getCurrentUser()
        {
            Logger.EnteringMethod();

            mActivityReporter.Message = "Getting current user";
            using (ValsaFen.MOSSDWS.Dws dws = new ValsaFen.MOSSDWS.Dws())
            {
                dws.Credentials = Credentials;
                dws.Url = generateURL(mURI, "_vti_bin/dws.asmx");
                dws.Proxy = generateProxy();

                String data = null;
                try    
                {
                    data = dws.GetDwsMetaData("", "", true);
                }
                catch (WebException webex)
                {
                    mActivityReporter.Message = webex.Message;
                    Logger.LogException(webex);
                }
                catch (System.Exception ex)
                {
                    mActivityReporter.Message = ex.Message;
                    Logger.LogException(ex);
                }

                parseCurrentUser(data);
            }

            return Logger.ExitingMethod(true);
        }
        
        #region Requestor methods ( Get / Post / Lock / Unlock / Synchronize )

        /// <summary>
        /// Entry point that refreshes all member data. It stops early on cancellation, starts with
        /// empty member and group lists, builds the member list, and then reads the current user.
        /// The roles table is replaced inside getRolesAndPermissions, not here.
        /// </summary>
        public override bool Get()
        {
            Logger.EnteringMethod();
            if (mActivityReporter.Cancel)
            {
                return Logger.ExitingMethod(false);
            }

            // New lists are needed because parseUserResult reuses existing entries and adds groups
            // to them, so old data would otherwise mix into this run.
            mNativeMembers = new SortedList<string, PartialMemberData>();
            mNativeGroups = new SortedList<string, PartialMemberData>();

            if (!getMemberList())
            {
                return Logger.ExitingMethod(false);
            }
            return Logger.ExitingMethod(getCurrentUser());
        }
        /// <summary>
        /// Does nothing beyond reporting cancellation through its return value.
        /// </summary>
        public override bool Post(IWorkspace iw)
        {
            // SharePoint doesn't support posting workspace level metadata
            if (mActivityReporter.Cancel)
            {
                return false;
            }
            return true;
        }
        /// <summary>
        /// Like Post, this only reflects the cancel flag.
        /// </summary>
        public override bool Synchronize(IWorkspace iw)
        {
            if (mActivityReporter.Cancel)
            {
                return false;
            }
            return true;
        }
        /// <summary>
        /// Lock and Unlock only reflect the cancel flag.
        /// </summary>
        public override bool Lock()
        {
            if (mActivityReporter.Cancel)
            {
                return false;
            }
            return true;
        }
        public override bool Unlock()
        {
            if (mActivityReporter.Cancel)
            {
                return false;
            }
            return true;
        }
        #endregion
        #endregion
        #region Member Methods (Modify)
        /// <summary>
        /// Falls back to the site host joined to backupID when id is null or empty. With host "srv"
        /// and backupID "42", the result is "srv/42".
        /// </summary>
        String getIDToUse(String id, String backupID)
        {
            String s = id;
            if (s == null || s.Length == 0) // the channel may be being stopped for the first post - we'll need a uid
            {
                s = mURI.Host + "/" + backupID;
            }
            return s;
        }

        /// <summary>
        /// Asks the service for the login matching an email. It returns the login text, which may
        /// be "" when the response lacks a Login attribute, or null when cancelled, when the email
        /// is empty, or when no user was returned. An Unauthorized failure is only logged and ends
        /// as not found. Any other web error reports an error and returns null at once.
        /// </summary>
        public String GetLoginByEmail(String userEmail)
        {
            if (mActivityReporter.Cancel)
            {
                return null;
            }
            if (userEmail == null || userEmail.Length == 0)
            {
                mActivityReporter.Message = "null or zero length email supplied";
                return null;
            }
            mActivityReporter.Message = "Getting SharePoint member with Email of " + userEmail;

            ErrorCodes result = ErrorCodes.Success;
            using (ValsaFen.MOSSUserGroup.UserGroup ug = new ValsaFen.MOSSUserGroup.UserGroup())
            {
                ug.Credentials = Credentials;
                ug.Url = generateURL(mURI, "_vti_bin/usergroup.asmx");
                ug.Proxy = generateProxy();

                // Builds a Users element holding one User element whose Email attribute is the
                // given address, as the request body.
                XmlDocument doc = new XmlDocument();
                XmlNode users = doc.CreateNode(XmlNodeType.Element, "Users", "");
                XmlElement userElement = doc.CreateElement("User");
                userElement.SetAttribute("Email", userEmail);
                users.AppendChild(userElement);

                XmlNode user = null;
                try
                {
                    user = ug.GetUserLoginFromEmail(users);
                    mActivityReporter.Message = "Received user login from email!";
                }
                catch (WebException webex)
                {
                    // evaluateWebException returns true only for Unauthorized, so control then
                    // falls through with user still null.
                    if (!evaluateWebException(webex))
                    {
                        return null;
                    }
                }
                catch (System.Exception ex)
                {
                    // Non-web failures are reported as errors but also fall through to the
                    // not-found path.
                    result = ErrorInterpreter.InterpretException(ex);
                    mActivityReporter.ReportError(result, ex.Message);
                }

                // if we made it here, all is well
                if (user != null)
                {
                    // get DisplayName and Login from user node
                    XmlNode innerUser = user.FirstChild;
                    // The first child of the response is taken as the user element; its
                    // DisplayName and Login attributes are optional.
                    XmlAttributeCollection attributes = innerUser.Attributes;
                    XmlNode xmlDisplayName = attributes.GetNamedItem("DisplayName");
                    XmlNode xmlLogin = attributes.GetNamedItem("Login");
                    String displayName = xmlDisplayName == null ? "" : xmlDisplayName.Value;
                    String userLogin = xmlLogin == null ? "" : xmlLogin.Value;

                    mActivityReporter.Message = "Found SharePoint member " + displayName;
                    return userLogin;
                }
            }
            // Reached when the call returned null or an exception left user null.
            mActivityReporter.Message = "SharePoint member not found";
            return null;
        }
        /// <summary>
        /// Compares the channel's members with mNativeMembers inside a channel transaction and
        /// fills toAdd and toRemove for the caller; nothing is removed from the channel here.
        /// Members with a server ID are refreshed when the site still has them and queued for
        /// removal when it does not. Members without one are matched by email, and queued for
        /// adding when no match exists.
        /// </summary>
        void updateChannel(Channel channel, List<Member> toAdd, List<Member> toRemove)
        {
            // The server type and URL are set inside the same transaction as the member updates,
            // so they are committed together at the end.
            channel.OpenTransaction("SharePoint2007.MemberRequestor.AddMembers");
            channel.ServerType = ServerTypes.WindowsSharePointServices3;
            channel.ServerURL = mURI.ToString();

            foreach (Member member in channel.Members)
            {
                // A server ID takes priority over email: such a member is never matched by email,
                // even if the site lists it under a new ID.
                if (member.HasServerID)
                {
                    if (mNativeMembers.ContainsKey(member.ServerID))
                    {
                        PartialMemberData pmd = mNativeMembers[member.ServerID];
                        member.DisplayName = pmd.DisplayName;
                        member.DisplayInitials = pmd.DisplayInitials;
                        member.ServerID = pmd.ServerID;
                        member.ServerURL = pmd.ServerURL;
                        // A site user with no role found keeps the member's existing role rather
                        // than overwriting it with Unknown.
                        if (pmd.Role != Member.ROLES.Unknown)
                        {
                            member.Role = pmd.Role;
                        }
                    }
                    else
                    {
                        toRemove.Add(member);
                    }
                }
                else
                {
                    // Email matching is an exact string comparison, and site emails were
                    // lowercased during parsing, so a member email containing capitals does not
                    // match and is queued as new.
                    bool isNew = true;
                    foreach (KeyValuePair<String, PartialMemberData> kvp in mNativeMembers)
                    {
                        PartialMemberData pmd = kvp.Value;
                        if (pmd.Email == member.Email)
                        {
                            isNew = false;
                            member.DisplayName = pmd.DisplayName;
                            member.DisplayInitials = pmd.DisplayInitials;
                            member.ServerID = pmd.ServerID;
                            member.ServerURL = pmd.ServerURL;
                            if (pmd.Role == Member.ROLES.Unknown) // SharePoint can't it seems reliably SET the role - even when it doesn't already have one
                            {
                                break;
                            }
                            member.Role = pmd.Role;
                            break;
                        }
                    }
                    // A member with no email match on the site goes on toAdd for
                    // buildNativeMembersToAdd to resolve.
                    if (isNew)
                    {
                        toAdd.Add(member);
                    }
                }
            }
            // Committed after the loop, so all of the member field changes above land in one
            // transaction.
            channel.CommitTransaction();
        }

        /// <summary>
        /// Turns channel members into site records by looking up each member's login by email.
        /// Members without an email get a message, and members whose lookup gives null or "" are
        /// dropped without a message. Each GetLoginByEmail call is a separate service request.
        /// </summary>
        List<PartialMemberData> buildNativeMembersToAdd(List<Member> toAdd)
        {
            List<PartialMemberData> nativeMembersToAdd = new List<PartialMemberData>();
            foreach (Member added in toAdd)
            {
                if (added.Email != null && added.Email.Length > 0)
                {
                    String spLogin = GetLoginByEmail(added.Email);
                    if (spLogin != null && spLogin.Length > 0)
                    {
                        // The record is identified by the member's own ID, not by email or server
                        // ID, and carries no ServerID.
                        PartialMemberData pmd = new PartialMemberData(added.ID);
                        pmd.Login = spLogin;
                        pmd.Email = added.Email;
                        pmd.Notes = added.Notes;
                        pmd.DisplayName = added.DisplayName;
                        pmd.DisplayInitials = IxlaRen.Utilities.ComputeDisplayInitials(added.DisplayName);
                        nativeMembersToAdd.Add(pmd);
                    }
                }
                else
                {
                    mActivityReporter.Message = added.DisplayName + " does not have an email match for SharePoint";
                }
            }
            return nativeMembersToAdd;
        }
        /// <summary>
        /// Looks up each member's site record by server ID. Members without one, or no longer in
        /// mNativeMembers, are silently left out, so this depends on a prior Get.
        /// </summary>
        List<PartialMemberData> buildNativeMembersToRemove(List<Member> toRemove)
        {
            List<PartialMemberData> nativeMembersToRemove = new List<PartialMemberData>();
            foreach (Member removed in toRemove)
            {
                if (removed.HasServerID && mNativeMembers.ContainsKey(removed.ServerID))
                {
                    PartialMemberData pmd = mNativeMembers[removed.ServerID];
                    nativeMembersToRemove.Add(pmd);
                }
            }

            return nativeMembersToRemove;
        }
        /// <summary>
        /// Builds one Users document for a single add call. Login and Email are escaped with
        /// SecurityElement.Escape so quotes and angle brackets cannot break the attributes. Records
        /// without a login are skipped, and an empty list gives "&lt;Users&gt;&lt;/Users&gt;".
        /// </summary>
        string buildAddUserCollectionToRoleXML(List<PartialMemberData> pmdsToAdd)
        {
            StringBuilder users = new StringBuilder();
            users.Append("<Users>");
            foreach (PartialMemberData pmd in pmdsToAdd)
            {
                if (pmd.Login != null && pmd.Login.Length > 0)
                {
                    users.Append("<User LoginName=\"" + SecurityElement.Escape(pmd.Login) + "\" ");
                    users.Append("Email=\"" + SecurityElement.Escape(pmd.Email) + "\" />");
                }
            }
            users.Append("</Users>");

            return users.ToString();
        }
        /// <summary>
        /// Builds a Users document for one user's LoginName, or an empty Users element when the
        /// record has no login.
        /// </summary>
        string buildRemoveUserCollectionFromRoleXML(PartialMemberData pmdToRemove)
        {
            StringBuilder users = new StringBuilder();
            users.Append("<Users>");
            if (pmdToRemove.Login != null && pmdToRemove.Login.Length > 0)
            {
                users.Append("<User LoginName=\"" + SecurityElement.Escape(pmdToRemove.Login) + "\" />");
            }
            users.Append("</Users>");

            return users.ToString();
        }
        /// <summary>
        /// Parses the XML and sends it as the user collection for roleName. Failures are logged and
        /// shown as messages. It returns true whether or not the call succeeded.
        /// </summary>
        bool sendAddUserCollectionToRoleCommand(String xml, String roleName)
        {
            using (ValsaFen.MOSSUserGroup.UserGroup ug = new ValsaFen.MOSSUserGroup.UserGroup())
            {
                ug.Credentials = Credentials;
                ug.Url = generateURL(mURI, "_vti_bin/usergroup.asmx");
                ug.Proxy = generateProxy();

                try
                {
                    XmlDocument doc = new XmlDocument();
                    doc.LoadXml(xml);
                    // An empty Users element means nothing to add, so the service call is skipped.
                    if (doc.DocumentElement.ChildNodes.Count > 0)
                    {
                        ug.AddUserCollectionToRole(roleName, doc.DocumentElement);
                    }
                    return true;
                }
                catch (WebException webex)
                {
                    mActivityReporter.Message = webex.Message;
                    Logger.LogException(webex);
                }
                catch (System.Exception ex)
                {
                    mActivityReporter.Message = ex.Message;
                    Logger.LogException(ex);
                }
            }
            return true;
        }
        /// <summary>
        /// Same pattern as the add command, but the request is sent even when the Users element is
        /// empty; it also returns true on every path.
        /// </summary>
        bool sendRemoveUserCollectionFromRoleCommand(String xml, String roleName)
        {
            using (ValsaFen.MOSSUserGroup.UserGroup ug = new ValsaFen.MOSSUserGroup.UserGroup())
            {
                ug.Credentials = Credentials;
                ug.Url = generateURL(mURI, "_vti_bin/usergroup.asmx");
                ug.Proxy = generateProxy();

                try
                {
                    XmlDocument doc = new XmlDocument();
                    doc.LoadXml(xml);
                    ug.RemoveUserCollectionFromRole(roleName, doc.DocumentElement);
                    return true;
                }
                catch (WebException webex)
                {
                    mActivityReporter.Message = webex.Message;
                    Logger.LogException(webex);
                }
                catch (System.Exception ex)
                {
                    mActivityReporter.Message = ex.Message;
                    Logger.LogException(ex);
                }
            }
            return true;
        }

        /// <summary>
        /// Reconciles the channel with the site in order. updateChannel splits members into
        /// additions and removals, then all additions go in one add request. Each removed user is
        /// then taken out of every name in its recorded group list, one request per name. The role
        /// lists must come from a prior Get.
        /// </summary>
        public bool UpdateMembers(IWorkspace iw)
        {
            Logger.EnteringMethod();
            List<Member> toAdd = new List<Member>();
            List<Member> toRemove = new List<Member>();



            // Must run first: it fills toAdd and toRemove and also writes site data back onto
            // existing channel members.
            updateChannel(iw.Channel, toAdd, toRemove);

            // build up the users needing to be added
            List<PartialMemberData> nativeMembersToAdd = buildNativeMembersToAdd(toAdd);

            // build up the XML for common add call
            String addXML = buildAddUserCollectionToRoleXML(nativeMembersToAdd);

            // get the "Contributor" role name
            String roleOfIntelliGanttContributor = cContribute;
            // Uses the first role whose mask maps to Member, falling back to the Contribute
            // constant when none does or the table is empty. With several such roles, which one is
            // picked follows the Hashtable's unspecified order.
            foreach (DictionaryEntry de in mNativeRoles)
            {
                Int64 permission = (Int64)de.Value;
                Member.ROLES intelliGanttRole = deduceIntelliGanttRoleFromSharePointPermissions(permission);
                if (intelliGanttRole == Member.ROLES.Member)
                {
                    roleOfIntelliGanttContributor = (String)de.Key;
                    break;
                }
            }

            // Sent even when nativeMembersToAdd is empty; the command itself then skips the
            // service call.
            sendAddUserCollectionToRoleCommand(addXML, roleOfIntelliGanttContributor);

            List<PartialMemberData> nativeMembersToRemove = buildNativeMembersToRemove(toRemove);
            foreach (PartialMemberData pmd in nativeMembersToRemove)
            {
                addXML = buildRemoveUserCollectionFromRoleXML(pmd);
                // pmd.Groups holds the group display names recorded while parsing group
                // membership, and each is passed as the role name. A user with no recorded groups
                // gets no removal request.
                foreach (String role in pmd.Groups)
                {
                    sendRemoveUserCollectionFromRoleCommand(addXML, role);
                }
            }

            return Logger.ExitingMethod(true);
        }

        /// <summary>
        /// Adds one member to the site through the same path as UpdateMembers, without touching the
        /// channel. The role is chosen the same way, so mNativeRoles from a prior Get decides it,
        /// with Contribute as the fallback.
        /// </summary>
        public bool AddMember(IWorkspace iw, Member member)
        {
            List<Member> memberList = new List<Member>();
            memberList.Add(member);
            List<PartialMemberData> nativeMembersToAdd = buildNativeMembersToAdd(memberList);
            String addXML = buildAddUserCollectionToRoleXML(nativeMembersToAdd);

            String roleOfIntelliGanttContributor = cContribute;
            foreach (DictionaryEntry de in mNativeRoles)
            {
                Int64 permission = (Int64)de.Value;
                Member.ROLES intelliGanttRole = deduceIntelliGanttRoleFromSharePointPermissions(permission);
                if (intelliGanttRole == Member.ROLES.Member)
                {
                    roleOfIntelliGanttContributor = (String)de.Key;
                    break;
                }
            }

            // The result is the add command's return value. Nothing is sent when the member has no
            // email or no login was found.
            return sendAddUserCollectionToRoleCommand(addXML, roleOfIntelliGanttContributor);
        }

		/// <summary>
		/// Removes one member from each name in its recorded group list. It needs the member's
		/// server ID to be present in mNativeMembers from a prior Get; otherwise nothing is sent
		/// and true is returned.
		/// </summary>
		public bool RemoveMember(IWorkspace iw, Member member)
		{
			List<Member> memberList = new List<Member>();
            memberList.Add(member);
            List<PartialMemberData> nativeMembersToRemove = buildNativeMembersToRemove(memberList);
            foreach (PartialMemberData pmd in nativeMembersToRemove)
            {
                String removeXml = buildRemoveUserCollectionFromRoleXML(pmd);
                // One request is sent per recorded group name, with the same single-user XML each
                // time.
                foreach (String role in pmd.Groups)
                {
                    if (!sendRemoveUserCollectionFromRoleCommand(removeXml, role))
                    {
                        return false;
                    }
                }
            }

			return true;
		}
        #endregion
    }
}
