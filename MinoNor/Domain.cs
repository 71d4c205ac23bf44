/*
 * Keeps an in-memory catalogue of workspaces, templates and people as Item objects (Folder or
 * Leaf) linked into parent/child trees, and stores each of the three lists in its own XML file.
 * The static constructor reads the three files once. It fills the three ordered lists and the
 * shared sItems table, which maps every ID to its Item. Every create, move and delete method after
 * that must keep the table and the lists in step. Create methods register the item in the table
 * and append it through MoveItem. DeleteItem and DeleteFolder remove an item from both, rewrite
 * the affected XML file and delete the item's own data on disk.
 */
using System.IO;
using System.Xml;
using System.Collections;
using System.Collections.Generic;
using MeldaNo;
using GaldaBex;
using DorveNex;
using TDINETMemberModel;
using SymeRix;

namespace MinoNor
{
    public class Domain
    {
        /// <summary>
        /// Passed as the namespace argument when save creates the XML declaration node; the root
        /// element itself is written without a namespace.
        /// </summary>
        private const string cNamespaceURI = "http://schemas.example/domain";
        /// <summary>
        /// Name of the root element that save writes; loadData does not check it and reads the
        /// children of whatever root the file has.
        /// </summary>
        private const string cDomain = "Domain";

        /// <summary>
        /// Static field initializers run before this body, so the three lists already exist when
        /// loadData fills them. Files are read in the order workspaces, templates, people, all into
        /// the one shared table, so an ID repeated in a later file replaces the earlier table entry
        /// while both items stay in their lists. An exception thrown while loading surfaces as a
        /// TypeInitializationException, and the class cannot be used afterwards.
        /// </summary>
        static Domain()
        {
            Logger.EnteringMethod();

            loadData(DomainConfiguration.LocalDataStoreWorkspaces, sWorkspaces);
            loadData(DomainConfiguration.LocalDataStoreTemplates, sTemplates);
            loadData(DomainConfiguration.LocalDataStorePeople, sPeople);

            Logger.ExitingMethod();
        }

        /// <summary>
        /// Plain static flag that starts false; nothing else in this class reads or sets it.
        /// </summary>
        private static bool sIsLicensed = false;
        public static bool IsLicensed
        {
            get
            {
                return sIsLicensed;
            }
            set
            {
                sIsLicensed = value;
            }
        }

        //flag for autosync
        private static bool sAutoSyncIsProcessing = false;
        public static bool AutoSyncIsProcessing
        {
            get { return Domain.sAutoSyncIsProcessing; }
            set { Domain.sAutoSyncIsProcessing = value; }
        }

        //lists of items from the data store
        private static Hashtable sItems = new Hashtable();
        /// <summary>
        /// List order matters: MoveItem reads each list as a flattened tree in which a folder's
        /// children follow it, and save visits items in this order.
        /// </summary>
        private static List<Item> sWorkspaces = new List<Item>();
        private static List<Item> sTemplates = new List<Item>();
        private static List<Item> sPeople = new List<Item>();

        /// <summary>
        /// Builds a new list on each call, so callers can change the list without touching
        /// sWorkspaces, though the items in it are the same objects.
        /// </summary>
        public static List<Item> LocalWorkspaces
        {
            get
            {
                List<Item> list = new List<Item>();
                foreach (Item item in sWorkspaces)
                {
                    if (item.IsLocal)
                    {
                        list.Add(item);
                    }
                }
                return list;
            }
        }

        /// <summary>
        /// Filtered copy like LocalWorkspaces; an item with both flags set appears in both results.
        /// </summary>
        public static List<Item> SharedWorkspaces
        {
            get
            {
                List<Item> list = new List<Item>();
                foreach (Item item in sWorkspaces)
                {
                    if (item.IsShared)
                    {
                        list.Add(item);
                    }
                }
                return list;
            }
        }

        /// <summary>
        /// Returns the live list, unlike the two filtered views: adding or removing through it
        /// changes sWorkspaces directly and bypasses the sItems table.
        /// </summary>
        public static List<Item> Workspaces
        {
            get
            {
                return sWorkspaces;
            }
        }

        public static List<Item> Templates
        {
            get
            {
                return sTemplates;
            }
        }

        public static List<Item> People
        {
            get
            {
                return sPeople;
            }
        }

        /// <summary>
        /// Checks only the ID table, so workspaces, templates and people all count.
        /// </summary>
        public static bool HasItem(string id)
        {
            return sItems.ContainsKey(id);
        }

        //Repositions & reassigns the parent of the specified item
        public static void MoveItem(List<Item> list, Item item, string toParentID, int ordinal)
        {
            if (item == null)
            {
                return;
            }
            // Removing first lets the same call serve both a new item and one already in the list;
            // Remove does nothing when the item is absent. ParentID is set before any branch runs,
            // so the item carries the new parent even if it ends up outside the list.
            list.Remove(item);
            item.ParentID = toParentID;
            // Appending ignores toParentID and never looks for the parent, which is why the Create
            // methods pass -1 to add at the end of the list.
            if (list.Count == 0 || ordinal == -1)
            {
                list.Add(item);
                return;
            }
            int i;
            // At the root, the ordinal counts only root items seen so far. Example: [A(root),
            // c(A), B(root)] with ordinal 1 skips A and c, then inserts before B at index 2,
            // because c is not a root item and is not counted.
            if (toParentID == DomainConfiguration.RootID)
            {
                //Simple scenario: find the ordinal of the child folders, or if >= child count, append to the list
                for (i = 0; i < list.Count; i++)
                {
                    //Its new ordinal is found
                    if (ordinal == 0 && list[i].ParentID == toParentID)
                    {
                        list.Insert(i, item);
                        return;
                    }
                    if (list[i].ParentID == toParentID)
                    {
                        ordinal--;
                    }
                }
                //Ordinal >= children, so append to the list
                list.Add(item);
            }
            else
            {
                //For nested folders, find toParentID, then find the ordinal, append to the list
                bool foundParent = false;
                // The list is read as a flattened tree, with a folder's children directly after
                // it. Once the parent is seen, each later entry uses up one ordinal step, and the
                // first entry whose parent differs ends the sibling run; the item goes before that
                // entry. Example: with [P, a(P), b(P), Q], ordinal 1 inserts between a and b, and
                // ordinal 5 inserts before Q at index 3. A child folder's own contents also end
                // the run, because their parent is not toParentID.
                for (int i3 = 0; i3 < list.Count; i3++)
                {
                    if (list[i3].ID == toParentID)
                    {
                        foundParent = true;
                    }
                    else if (foundParent)
                    {
                        //Found the ordinal
                        if (ordinal == 0)
                        {
                            list.Insert(i3, item);
                            return;
                        }
                        else
                        {
                            ordinal--;
                            //Ordinal has been reached by an item that is not a child of the toParent
                            if (list[i3].ParentID != toParentID)
                            {
                                list.Insert(i3, item);
                                return;
                            }
                        }
                    }
                }
                // If no entry has the ID toParentID, nothing is inserted, and the item removed
                // above stays out of the list.
                if (foundParent)
                {
                    //Ordinal >= children, so append to the list
                    list.Add(item);
                }
            }
        }

        /// <summary>
        /// Registers the folder and appends it at the end of sWorkspaces, not directly after its
        /// parent; nothing is written to disk until SaveWorkspaces or SaveAll runs.
        /// </summary>
        public static Folder CreateProjectFolder(string parentID)
        {
            Folder folder = new Folder(parentID);
            folder.IsLocal = true;
            sItems[folder.ID] = folder;
            MoveItem(sWorkspaces, folder, parentID, -1);
            return folder;
        }

        /// <summary>
        /// Same pattern as CreateProjectFolder, but flagged as a template and filed in sTemplates.
        /// </summary>
        public static Folder CreateTemplateFolder(string parentID)
        {
            Folder folder = new Folder(parentID);
            folder.IsTemplate = true;
            sItems[folder.ID] = folder;
            MoveItem(sTemplates, folder, parentID, -1);
            return folder;
        }

        /// <summary>
        /// The IsPerson flag is what makes GetPeopleChildren list this folder and DeleteItem remove
        /// it from sPeople and save the people file.
        /// </summary>
        public static Folder CreatePeopleFolder(string parentID)
        {
            Folder folder = new Folder(parentID);
            folder.DisplayName = DomainConfiguration.NewGroup;
            folder.IsPerson = true;
            sItems[folder.ID] = folder;
            MoveItem(sPeople, folder, parentID, -1);
            return folder;
        }

        public static void ClearPeopleFolder(string folderID)
        {
            // IDs are gathered first because DeleteItem removes entries from sPeople, and changing
            // a List while a foreach runs over it throws.
            List<string> ids = new List<string>();
            foreach (Item i in sPeople)
            {
                if (i.ParentID == folderID)
                {
                    ids.Add(i.ID);
                }
            }
            foreach (string id in ids)
            {
                Item item = (Item)sItems[id];
                // Nested contents are cleared before each subfolder is deleted. The folder named
                // by folderID is kept; only its contents go.
                if (item is Folder)
                {
                    ClearPeopleFolder(item.ID);
                }
                // Each person deletion rewrites the people file through SavePeople, so clearing n
                // entries writes that file at least n times.
                DeleteItem(id);
            }
        }

        /// <summary>
        /// Returns null both for an unknown ID and for an ID held by a Folder, although the log
        /// reports the Folder case as found.
        /// </summary>
        public static Leaf FindWorkspace(string workspaceID)
        {
            Logger.EnteringMethod();
            if (sItems.ContainsKey(workspaceID))
            {
                Logger.ExitingMethod("workspaceID: " + workspaceID + " was found");
                Item item = (Item)sItems[workspaceID];
                return item as Leaf;
            }
            Logger.ExitingMethod("workspaceID: " + workspaceID + " was not found");
            return null;
        }

        /// <summary>
        /// Scans every item, not only workspaces, in Hashtable order, which is unspecified. The
        /// first item with a matching desktop ID decides the result, so a non-Leaf match returns
        /// null even when a Leaf with the same value comes later in the scan.
        /// </summary>
        public static Leaf FindWorkspaceByDesktopID(string desktopID)
        {
            Logger.EnteringMethod();
            foreach (Item i in sItems.Values)
            {
                if (i.DesktopID == desktopID)
                {
                    if (i is Leaf)
                    {
                        Logger.ExitingMethod("desktopID: " + desktopID + " was found with DisplayName: " + i.DisplayName);
                        return (Leaf)i;
                    }
                    Logger.ExitingMethod("desktopID: " + desktopID + " was found with DisplayName: " + i.DisplayName + " but is not a Leaf");
                    return null;
                }
            }
            Logger.ExitingMethod("desktopID: " + desktopID + " was not found");
            return null;
        }


        /// <summary>
        /// Same first-match scan as the desktop ID lookup, keyed on the desktop URL.
        /// </summary>
        public static Leaf FindWorkspaceByDesktopURL(string desktopURL)
        {
            Logger.EnteringMethod();
            foreach (Item i in sItems.Values)
            {
                if (i.DesktopURL == desktopURL)
                {
                    if (i is Leaf)
                    {
                        Logger.ExitingMethod("desktopURL: " + desktopURL + " was found with DisplayName: " + i.DisplayName);
                        return (Leaf)i;
                    }
                    Logger.ExitingMethod("desktopURL: " + desktopURL + " was found with DisplayName: " + i.DisplayName + " but is not a Leaf");
                    return null;
                }
            }
            Logger.ExitingMethod("desktopURL: " + desktopURL + " was not found");
            return null;
        }


        /// <summary>
        /// Same first-match scan, keyed on the server ID.
        /// </summary>
        public static Leaf FindWorkspaceByServerID(string serverID)
        {
            Logger.EnteringMethod();
            foreach (Item i in sItems.Values)
            {
                if (i.ServerID == serverID)
                {
                    if (i is Leaf)
                    {
                        Logger.ExitingMethod("serverID: " + serverID + " was found with DisplayName: " + i.DisplayName);
                        return (Leaf)i;
                    }
                    Logger.ExitingMethod("serverID: " + serverID + " was found with DisplayName: " + i.DisplayName + " but is not a Leaf");
                    return null;
                }
            }
            Logger.ExitingMethod("serverID: " + serverID + " was not found");
            return null;
        }


        /// <summary>
        /// Same first-match scan, keyed on the server URL.
        /// </summary>
        public static Leaf FindWorkspaceByServerURL(string serverURL)
        {
            foreach (Item i in sItems.Values)
            {
                if (i.ServerURL == serverURL)
                {
                    if (i is Leaf)
                    {
                        Logger.ExitingMethod("serverURL: " + serverURL + " was found with DisplayName: " + i.DisplayName);
                        return (Leaf)i;
                    }
                    Logger.ExitingMethod("serverURL: " + serverURL + " was found with DisplayName: " + i.DisplayName + " but is not a Leaf");
                    return null;
                }
            }
            Logger.ExitingMethod("serverURL: " + serverURL + " was not found");
            return null;
        }

        /// <summary>
        /// Only a Leaf flagged IsPerson counts; a people folder, a workspace or a template with the
        /// same ID gives null.
        /// </summary>
        public static Leaf FindPerson(string id)
        {
            Item item = GetItem(id);
            if (item == null)
            {
                return null;
            }
            else if (item is Leaf)
            {
                Leaf leaf = (Leaf)item;
                return leaf.IsPerson ? leaf : null;
            }
            return null;
        }

        /// <summary>
        /// A template folder passes the IsTemplate test, but the as-cast turns it into null.
        /// </summary>
        public static Leaf FindTemplate(string templateID)
        {
            if (sItems.ContainsKey(templateID))
            {
                Item item = (Item)sItems[templateID];
                if (item.IsTemplate)
                {
                    Logger.ExitingMethod("templateID: " + templateID + " was found");
                    return item as Leaf;
                }
                Logger.ExitingMethod("templateID: " + templateID + " was found as a workspace but not as a template");
                return null;
            }
            Logger.ExitingMethod("templateID: " + templateID + " was not found");
            return null;
        }

        public static Folder FindFolder(string folderID)
        {
            if (sItems.ContainsKey(folderID))
            {
                Item item = (Item)sItems[folderID];
                return item as Folder;
            }
            return null;
        }

        /// <summary>
        /// A new project's or template's workspace: the creator, the channel's first member, is its
        /// project's first resource too, so projects made from a new template have it as well.
        /// </summary>
        private static Workspace newWorkspace()
        {
            Workspace workspace = new Workspace();
            ProjectController.AddMember(workspace.Project, workspace.Channel.CurrentMember);
            return workspace;
        }

        /// <summary>
        /// Builds a fresh workspace on each call and registers it without checking for an existing
        /// ID, unlike the overloads that take an ID.
        /// </summary>
        public static Leaf CreateWorkspace(string parentID)
        {
            Leaf leaf = new Leaf(parentID, newWorkspace());
            leaf.IsLocal = true;
            sItems[leaf.ID] = leaf;
            MoveItem(sWorkspaces, leaf, parentID, -1);
            return leaf;
        }

        /// <summary>
        /// An existing Leaf with this ID is returned unchanged, and parentID is then ignored. If a
        /// Folder holds the ID, the assert is logged and null is returned.
        /// </summary>
        public static Leaf CreateWorkspace(string parentID, string workspaceID)
        {
            if (sItems.ContainsKey(workspaceID))
            {
                Item item = (Item)sItems[workspaceID];
                if (item is Leaf)
                {
                    return (Leaf)item;
                }
                else
                {
                    Logger.LogAssert(false, "CreateWorkspace used a workspaceID that was found but wasn't an item");
                }
                return null;
            }
            Leaf leaf = new Leaf(parentID, new Workspace(workspaceID));
            leaf.IsLocal = true;
            sItems[leaf.ID] = leaf;
            MoveItem(sWorkspaces, leaf, parentID, -1);
            return leaf;
        }

        /// <summary>
        /// Same existing-ID rule, keyed on the invitation's workspace ID; a new entry is marked
        /// shared instead of local.
        /// </summary>
        public static Leaf CreateWorkspace(string parentID, Invitation invitation)
        {
            if (sItems.ContainsKey(invitation.WorkspaceID))
            {
                Item item = (Item)sItems[invitation.WorkspaceID];
                if (item is Leaf)
                {
                    return (Leaf)item;
                }
                else
                {
                    Logger.LogAssert(false, "CreateWorkspace used a workspaceID that was found but wasn't an item");
                }
                return null;
            }
            Leaf leaf = new Leaf(parentID, new Workspace(invitation));
            leaf.IsShared = true;
            sItems[leaf.ID] = leaf;
            MoveItem(sWorkspaces, leaf, parentID, -1);
            return leaf;
        }

        /// <summary>
        /// Same existing-ID rule, keyed on the workspace's own ID; the Leaf wraps the given
        /// workspace object.
        /// </summary>
        public static Leaf CreateWorkspace(string parentID, IWorkspace iw)
        {
            if (sItems.ContainsKey(iw.ID))
            {
                Item item = (Item)sItems[iw.ID];
                if (item is Leaf)
                {
                    return (Leaf)item;
                }
                else
                {
                    Logger.LogAssert(false, "CreateWorkspace used a workspaceID that was found but wasn't an item");
                }
                return null;
            }
            Leaf leaf = new Leaf(parentID, iw);
            // An unshared workspace (server type None) is a local entry. Every other server type is
            // treated as shared.
            if (iw.ServerType == IxlaRen.ServerTypes.None)
            {
                leaf.IsLocal = true;
            }
            else
            {
                leaf.IsShared = true;
            }
            sItems[leaf.ID] = leaf;
            MoveItem(sWorkspaces, leaf, parentID, -1);
            return leaf;
        }

        /// <summary>
        /// Copies the template's workspace and generates new model IDs on the copy before wrapping
        /// it, then files the copy as a local workspace. Unlike the ID-based overloads, this one
        /// does not check the table for an existing ID first.
        /// </summary>
        public static Leaf CreateWorkspace(string parentID, Leaf template)
        {
            Workspace workspace = new Workspace(template.IWorkspace);
            workspace.GenerateNewModelIDs();
            Leaf leaf = new Leaf(parentID, workspace);
            leaf.IsLocal = true;
            sItems[leaf.ID] = leaf;
            MoveItem(sWorkspaces, leaf, parentID, -1);
            return leaf;
        }

        /// <summary>
        /// Built the same way as a project workspace through newWorkspace, then named, flagged as a
        /// template and appended to sTemplates.
        /// </summary>
        public static Leaf CreateTemplate(string parentID)
        {
            Leaf leaf = new Leaf(parentID, newWorkspace());
            leaf.DisplayName = WorkspaceConfiguration.NewTemplate;
            // The new template starts with no undo step.
            ((Workspace)leaf.IWorkspace).ClearHistory();
            leaf.IsTemplate = true;
            sItems[leaf.ID] = leaf;
            MoveItem(sTemplates, leaf, parentID, -1);
            return leaf;
        }

        /// <summary>
        /// Unlike CreateTemplate(parentID), this builds the workspace from the given id and does
        /// not clear its history.
        /// </summary>
        public static Leaf CreateTemplate(string parentID, string id)
        {
            if (sItems.ContainsKey(id))
            {
                Item item = (Item)sItems[id];
                if (item is Leaf)
                {
                    return (Leaf)item;
                }
                else
                {
                    Logger.LogAssert(false, "CreateTemplate used an id that was found but wasn't a Leaf");
                }
                return null;
            }
            Leaf leaf = new Leaf(parentID, new Workspace(id));
            leaf.DisplayName = WorkspaceConfiguration.NewTemplate;
            leaf.IsTemplate = true;
            sItems[leaf.ID] = leaf;
            MoveItem(sTemplates, leaf, parentID, -1);
            return leaf;
        }

        /// <summary>
        /// Same existing-ID rule as the ID overload; the given workspace is wrapped as it is.
        /// </summary>
        public static Leaf CreateTemplate(string parentID, IWorkspace iw)
        {
            if (sItems.ContainsKey(iw.ID))
            {
                Item item = (Item)sItems[iw.ID];
                if (item is Leaf)
                {
                    return (Leaf)item;
                }
                else
                {
                    Logger.LogAssert(false, "CreateTemplate used an id that was found but wasn't a Leaf");
                }
                return null;
            }
            Leaf leaf = new Leaf(parentID, iw);
            leaf.IsTemplate = true;
            sItems[leaf.ID] = leaf;
            MoveItem(sTemplates, leaf, parentID, -1);
            return leaf;
        }

        /// <summary>
        /// The existing-ID check uses member.ID; a Leaf already registered under it is returned,
        /// and no second person entry is made.
        /// </summary>
        public static Leaf CreatePerson(string parentID, Member member)
        {
            if (sItems.ContainsKey(member.ID))
            {
                Item item = (Item)sItems[member.ID];
                if (item is Leaf)
                {
                    return (Leaf)item;
                }
                else
                {
                    Logger.LogAssert(false, "CreatePerson used an id that was found but wasn't a Leaf");
                }
                return null;
            }
            Leaf leaf = new Leaf(parentID, member);
            leaf.IsPerson = true;
            sItems[leaf.ID] = leaf;
            MoveItem(sPeople, leaf, parentID, -1);
            return leaf;
        }

        /// <summary>
        /// The passed Leaf object itself is registered, not a copy: it is flagged as a person, and
        /// MoveItem overwrites its ParentID with parentID.
        /// </summary>
        public static Leaf CreatePerson(string parentID, Leaf leaf)
        {
            if (sItems.ContainsKey(leaf.ID))
            {
                Item item = (Item)sItems[leaf.ID];
                if (item is Leaf)
                {
                    return (Leaf)item;
                }
                else
                {
                    Logger.LogAssert(false, "CreatePerson used an id that was found but wasn't a Leaf");
                }
                return null;
            }
            leaf.IsPerson = true;
            sItems[leaf.ID] = leaf;
            MoveItem(sPeople, leaf, parentID, -1);
            return leaf;
        }

        public static Leaf CreatePerson(string parentID, Resource resource)
        {
            if (sItems.ContainsKey(resource.ID))
            {
                Item item = (Item)sItems[resource.ID];
                if (item is Leaf)
                {
                    return (Leaf)item;
                }
                else
                {
                    Logger.LogAssert(false, "CreatePerson used an id that was found but wasn't a Leaf");
                }
                return null;
            }
            Leaf leaf = new Leaf(parentID, resource);
            leaf.IsPerson = true;
            sItems[leaf.ID] = leaf;
            MoveItem(sPeople, leaf, parentID, -1);
            return leaf;
        }

        /// <summary>
        /// Writes only the item's own data; the list file that holds the item is not rewritten. Any
        /// registered ID works, including templates and people, and false means the ID is unknown.
        /// </summary>
        public static bool SaveWorkspace(string workspaceID)
        {
            if (sItems.ContainsKey(workspaceID))
            {
                Item item = (Item)sItems[workspaceID];
                item.SaveLocalData();
                return true;
            }
            return false;
        }

        /// <summary>
        /// Looks for the folder in sWorkspaces only, so a template or people folder ID returns
        /// false here.
        /// </summary>
        public static bool DeleteFolder(string folderID)
        {
            foreach (Item i in sWorkspaces)
            {
                if (i.ID == folderID)
                {
                    // The inner loop walks a copy because DeleteItem removes entries from
                    // sWorkspaces. DeleteItem also recurses into subfolders and rewrites the
                    // workspaces file on each call.
                    foreach (Item i2 in new List<Item>(sWorkspaces))
                    {
                        if (i2.ParentID == folderID)
                        {
                            DeleteItem(i2.ID);
                        }
                    }
                    sItems.Remove(folderID);
                    if (i.IsPerson)
                    {
                        sPeople.Remove(i);
                    }
                    else if (i.IsTemplate)
                    {
                        sTemplates.Remove(i);
                    }
                    else
                    {
                        sWorkspaces.Remove(i);
                    }
                    // File.Delete does not throw when the file is missing, but it does throw when
                    // the file's directory is missing. Unlike DeleteItem, this does not touch the
                    // item's data directory.
                    File.Delete(i.LocalDataStore);
                    SaveWorkspaces();
                    // Returning right after the list has changed means the outer enumerator is
                    // never advanced over the modified list.
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// The flags apply by precedence: (true, true, false) sets only IsLocal, and all false sets
        /// none. Every entry goes to sWorkspaces, even with isTemplate. There is no existing-ID
        /// check: an existing table entry with the same ID is replaced, and the older item stays in
        /// its list.
        /// </summary>
        public static Leaf AddWorkspace(string parentID, IWorkspace iw, bool isLocal, bool isShared, bool isTemplate)
        {
            Leaf leaf = new Leaf(parentID, iw);
            if (isLocal)
            {
                leaf.IsLocal = true;
            }
            else if (isShared)
            {
                leaf.IsShared = true;
            }
            else if (isTemplate)
            {
                leaf.IsTemplate = true;
            }
            sItems[leaf.ID] = leaf;
            MoveItem(sWorkspaces, leaf, parentID, -1);
            return leaf;
        }

        public static Item GetItem(string id)
        {
            if (sItems.ContainsKey(id))
            {
                return (Item)sItems[id];
            }
            return null;
        }

        /// <summary>
        /// Scans the whole table, so children come from all three lists, in Hashtable order rather
        /// than list order.
        /// </summary>
        public static List<Item> GetChildren(string parentID)
        {
            List<Item> children = new List<Item>();
            Item item;
            foreach (DictionaryEntry de in sItems)
            {
                item = (Item)de.Value;
                if (item.ParentID == parentID)
                {
                    children.Add(item);
                }
            }
            return children;
        }

        /// <summary>
        /// Depth-first: each folder's descendants are added right after the folder. ParentID links
        /// must not form a cycle, or the recursion never ends.
        /// </summary>
        public static List<Item> GetAllChildren(string parentID)
        {
            List<Item> children = new List<Item>();
            Item item;
            foreach (DictionaryEntry de in sItems)
            {
                item = (Item)de.Value;
                if (item.ParentID == parentID)
                {
                    children.Add(item);
                    if (item is Folder)
                    {
                        children.AddRange(GetAllChildren(item.ID));
                    }
                }
            }
            return children;
        }

        /// <summary>
        /// Reads sWorkspaces in list order and skips entries flagged as templates or people, such
        /// as those AddWorkspace files there with isTemplate.
        /// </summary>
        public static List<Item> GetWorkspaceChildren(string parentID)
        {
            List<Item> children = new List<Item>();
            foreach (Item item in sWorkspaces)
            {
                if (item.ParentID == parentID && !item.IsTemplate && !item.IsPerson)
                {
                    children.Add(item);
                }
            }
            return children;
        }

        /// <summary>
        /// Reads sTemplates in list order; an entry there without the IsTemplate flag is left out.
        /// </summary>
        public static List<Item> GetTemplateChildren(string parentID)
        {
            List<Item> children = new List<Item>();
            foreach (Item item in sTemplates)
            {
                if (item.ParentID == parentID && item.IsTemplate)
                {
                    children.Add(item);
                }
            }
            return children;
        }

        /// <summary>
        /// Reads sPeople in list order; people folders pass because CreatePeopleFolder flags them
        /// IsPerson.
        /// </summary>
        public static List<Item> GetPeopleChildren(string parentID)
        {
            List<Item> children = new List<Item>();
            foreach (Item item in sPeople)
            {
                if (item.ParentID == parentID && item.IsPerson)
                {
                    children.Add(item);
                }
            }
            return children;
        }

        public static bool DeleteItem(string id)
        {
            Item item = GetItem(id);
            if (item == null)
            {
                return false;
            }
            if (item is Folder)
            {
                // GetChildren returns a new list, which matters because each nested DeleteItem
                // removes from sItems, and a Hashtable cannot be changed while it is being
                // enumerated. Children are deleted before their folder.
                List<Item> children = GetChildren(item.ID);
                foreach (Item child in children)
                {
                    DeleteItem(child.ID);
                }
            }
            sItems.Remove(id);
            // The flags choose the list and the file; an item with neither IsPerson nor IsTemplate
            // is treated as a workspace. The file is rewritten on every call, so deleting a folder
            // with three workspace children writes it four times.
            if (item.IsPerson)
            {
                sPeople.Remove(item);
                SavePeople();
            }
            else if (item.IsTemplate)
            {
                sTemplates.Remove(item);
                SaveTemplates();
            }
            else
            {
                sWorkspaces.Remove(item);
                SaveWorkspaces();
            }
            if (File.Exists(item.LocalDataStore))
            {
                File.Delete(item.LocalDataStore);
            }
            // Only files directly inside the data directory are deleted; Directory.Delete without
            // the recursive flag throws an IOException if a subdirectory remains.
            if (Directory.Exists(item.LocalDataDirectory))
            {
                foreach (string file in Directory.GetFiles(item.LocalDataDirectory))
                {
                    File.Delete(file);
                }
                Directory.Delete(item.LocalDataDirectory);
            }
            return true;
        }

        /// <summary>
        /// Builds the whole document in memory and overwrites dataPath only at the end. With
        /// saveLocalData, each item also writes its own data as it is visited, before the index
        /// file is saved.
        /// </summary>
        private static void save(string dataPath, List<Item> dataStore, bool saveLocalData)
        {
            XmlDocument doc = new XmlDocument();
            XmlNode declaration = doc.CreateNode(XmlNodeType.XmlDeclaration, "", cNamespaceURI);
            doc.AppendChild(declaration);
            XmlElement root = doc.CreateElement("", cDomain, "");
            doc.AppendChild(root);

            foreach (Item item in dataStore)
            {
                item.ToXmlElement(doc, doc.CreateElement(Item.ElementName));
                if (saveLocalData)
                {
                    item.SaveLocalData();
                }
            }

            doc.Save(dataPath);
        }

        public static void SaveWorkspaces()
        {
            save(DomainConfiguration.LocalDataStoreWorkspaces, sWorkspaces, false);
        }

        /// <summary>
        /// Differs from SaveWorkspaces only in also calling SaveLocalData on every workspace item;
        /// SaveAll uses the variants without this.
        /// </summary>
        public static void SaveWorkspacesLocalData()
        {
            save(DomainConfiguration.LocalDataStoreWorkspaces, sWorkspaces, true);
        }

        public static void SaveTemplates()
        {
            save(DomainConfiguration.LocalDataStoreTemplates, sTemplates, false);
        }

        public static void SaveTemplatesLocalData()
        {
            save(DomainConfiguration.LocalDataStoreTemplates, sTemplates, true);
        }

        public static void SavePeople()
        {
            save(DomainConfiguration.LocalDataStorePeople, sPeople, false);
        }

        /// <summary>
        /// Writes the three index files only, not any item's own data.
        /// </summary>
        public static void SaveAll()
        {
            Logger.EnteringMethod();
            SaveWorkspaces();
            SaveTemplates();
            SavePeople();
            Logger.ExitingMethod();
        }

        private static void loadData(string dataPath, List<Item> dataList)
        {
            Logger.EnteringMethod();
            Logger.Log("dataPath == " + dataPath);
            // A missing file only logs an error, and the list stays empty.
            if (!File.Exists(dataPath))
            {
                Logger.LogError("Could not find dataPath: " + dataPath);
            }
            else
            {
                XmlDocument doc = new XmlDocument();
                doc.Load(dataPath);
                Item item = null;
                // Every child of the root must be an element carrying the Item.TypeName attribute:
                // a comment node fails the XmlElement cast, and a missing attribute gives a null
                // reference. Any type value other than the folder value is read as a Leaf.
                foreach (XmlElement element in doc.DocumentElement)
                {
                    item = null;
                    if (element.Attributes[Item.TypeName].Value == Folder.TypeValue)
                    {
                        item = new Folder(element);
                    }
                    else
                    {
                        item = new Leaf(element);
                    }
                    // Items keep their file order, which MoveItem later relies on; the table entry
                    // is set last and replaces any earlier item with the same ID.
                    dataList.Add(item);
                    sItems[item.ID] = item;
                }
            }
            Logger.ExitingMethod();
        }

        /// <summary>
        /// Fills zero rates from the people pool: a channel member or project resource whose rate
        /// is 0 takes the rate of the person Leaf with the same ID, and nonzero rates are kept.
        /// Example: a member at 0 with a person at 40 becomes 40, while a member at 25 stays at 25.
        /// The channel and the project are each changed inside their own transaction, channel
        /// first.
        /// </summary>
        public static void UpdateMemberHourlyRatesFromPool(IWorkspace iw)
        {
            iw.Channel.OpenTransaction("updateMemberHourlyRatesFromPool");
            foreach (Member member in iw.Channel.Members)
            {
                if (member.HourlyRate == 0)
                {
                    Leaf person = Domain.FindPerson(member.ID);
                    // A person whose own rate is 0 still passes this test, so the member's rate is
                    // set to 0 again; an ID with no person entry is skipped.
                    if (person != null)
                    {
                        MembersController.ChangeHourlyRate(iw.Channel, member, person.HourlyRate);
                    }
                }
            }
            iw.Channel.CommitTransaction();
            iw.Project.OpenTransaction("updateMemberHourlyRatesFromPool");
            foreach (Resource resource in iw.Project.Resources)
            {
                if (resource.HourlyRate == 0)
                {
                    Leaf person = Domain.FindPerson(resource.ID);
                    if (person != null)
                    {
                        ProjectController.ChangeHourlyRate(iw.Project, resource, person.HourlyRate);
                    }
                }
            }
            iw.Project.CommitTransaction();
        }
    }
}
