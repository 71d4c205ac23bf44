/*
 * Keeps the local workgroup settings as static state shared by the whole process: a list of
 * lower-cased directory paths with the most recent first, plus a set of display strings, each of
 * which starts from its paired Default constant. LoadXML reads LocalWorkGroupConfiguration.xml
 * from BaseConfiguration.LocalConfigurationDirectory. It appends each Directory entry to the list
 * and hands every attribute of the Connection and Requestor elements to SetValue by name. SaveXML
 * rebuilds the whole file from the list and from GetValue for each name in ConnectionKeys and
 * RequestorKeys. Both sides find sections by name among the root's direct children, so the element
 * names the save helpers write must stay the ones the load helpers search for.
 */
using System;
using System.IO;
using System.Collections.Generic;
using System.Xml;

namespace GaldaBex
{
	/// <summary>
	/// All members are static, so every caller reads and writes one shared set of values; creating
	/// an instance gives no separate copy of the settings.
	/// </summary>
	public class LocalWorkGroupConfiguration
	{
        // Sections
        #region cLocalWorkGroupConfiguration

        const string cNamespaceURI = "http://www.vendor.example/UIConfiguration";
        /// <summary>
        /// Name of the root element that SaveXML writes; LoadXML does not check it and works from
        /// whatever root element the file has.
        /// </summary>
        const string cLocalWorkGroupConfiguration = "LocalWorkGroupConfiguration";
        /// <summary>
        /// Section that holds one Directory child per stored path; SaveXML writes it first, and
        /// loading finds it by name among the root's children.
        /// </summary>
        const string cLocalDirectories = "LocalDirectories";
        /// <summary>
        /// Section whose attributes carry the ConnectionKeys values, one attribute per key name,
        /// with the key itself used as the attribute name.
        /// </summary>
        const string cConnection = "Connection";
        /// <summary>
        /// Section whose attributes carry the RequestorKeys values; loadRequester passes every
        /// attribute it finds here to SetValue, not only those names.
        /// </summary>
        const string cRequestor = "Requestor";
        // The name of the key for the instructions
        const string cInstructionsName = "Instructions";
        // The default value of the instructions
        const string cInstructionsDefault = "<h1>Local Workgroup</h1><br /><p>Select a network location that everyone can see. Make sure everyone in the project has write permissions to. When you click 'Next' the project will be published to this location. The following page will let you add additional members and send invitations.</p>";
        #endregion
        #region ConnectionWizard
        // FileSystemNeedCredentials
        public const string cFileSystemNeedCredentialsName = "FileSystemNeedCredentials";
        /// <summary>
        /// The six Name constants in this region are exactly the ConnectionKeys list and are
        /// written as attribute names, so renaming one changes the attribute name in newly saved
        /// files and older files will no longer carry a matching attribute.
        /// </summary>
        public const string cFileSystemNeedCredentialsDefault = "File System Need Credentials Information";
        // FileSystemLoggingIn
        public const string cFileSystemLoggingInName = "FileSystemLoggingIn";
        public const string cFileSystemLoggingInDefault = "File System LoggingIn Information";
        // FileSystemLoggedIn
        public const string cFileSystemLoggedInName = "FileSystemLoggedIn";
        public const string cFileSystemLoggedInDefault = "File System LoggedIn Information";
        // Locked
        public const string cFileSystemLockName = "FileSystemLock";
        public const string cFileSystemLockDefault = "FileSystem Lock Information";
        // UnLocked
        public const string cFileSystemUnlockName = "FileSystemUnlock";
        public const string cFileSystemUnlockDefault = "FileSystem Unlock Information";
        // FileSystemErrorIsLocked
        public const string cFileSystemErrorIsLockedName = "FileSystemErrorIsLocked";
        public const string cFileSystemErrorIsLockedDefault = "FileSystem Error Is Locked Information";
        #endregion
        #region Requestor
        // FileSystemPost
        public const string cFileSystemPostName = "FileSystemPost";
        /// <summary>
        /// The twelve Name constants in this region make up RequestorKeys in the same order and
        /// become the attribute names of the Requestor element when saved.
        /// </summary>
        public const string cFileSystemPostDefault = "FileSystem Post Information";
        // FileSystemGet
        public const string cFileSystemGetName = "FileSystemGet";
        public const string cFileSystemGetDefault = "FileSystem Get Information";
        // FileSystemErrorGetFailedRetrying
        public const string cFileSystemErrorGetFailedRetryingName = "FileSystemErrorGetFailedRetrying";
        public const string cFileSystemErrorGetFailedRetryingDefault = "FileSystem Error Get Failed Retrying Information";
        // FileSystemErrorPostFailedRetrying
        public const string cFileSystemErrorPostFailedRetryingName = "FileSystemErrorPostFailedRetrying";
        public const string cFileSystemErrorPostFailedRetryingDefault = "FileSystem Error Post Failed Retrying Information";
        // FileSystemErrorLockFailed
        public const string cFileSystemErrorLockFailedName = "FileSystemErrorLockFailed";
        public const string cFileSystemErrorLockFailedDefault = "FileSystem Error Lock Failed Information";
        // FileSystemErrorUnlockFailed
        public const string cFileSystemErrorUnlockFailedName = "FileSystemErrorUnlockFailed";
        public const string cFileSystemErrorUnlockFailedDefault = "FileSystem Error Unlock Failed Information";
        // FileSystemErrorLockFailedRetrying
        public const string cFileSystemErrorLockFailedRetryingName = "FileSystemErrorLockFailedRetrying";
        public const string cFileSystemErrorLockFailedRetryingDefault = "FileSystem Error Lock Failed Retrying Information";
        // FileSystemErrorUnlockFailedRetrying
        public const string cFileSystemErrorUnlockFailedRetryingName = "FileSystemErrorUnlockFailedRetrying";
        public const string cFileSystemErrorUnlockFailedRetryingDefault = "FileSystem Error Unlock Failed Retrying Information";
        // FileSystemMemberListUpdated
        public const string cFileSystemMemberListUpdatedName = "FileSystemMemberListUpdated";
        public const string cFileSystemMemberListUpdatedDefault = "FileSystem MemberList Updated Information";
        // FileSystemProjectUpdated
        public const string cFileSystemProjectUpdatedName = "FileSystemProjectUpdated";
        public const string cFileSystemProjectUpdatedDefault = "FileSystemProjectUpdatedInformation";
        // FileSystemLinkListUpdated
        public const string cFileSystemLinkListUpdatedName = "FileSystemLinkListUpdated";
        public const string cFileSystemLinkListUpdatedDefault = "FileSystem LinkList Updated Information";
        // FileSystemItemsReceived
        public const string cFileSystemItemsReceivedName = "FileSystemItemsReceived";
        public const string cFileSystemItemsReceivedDefault = "FileSystem Items Received Information";
        #endregion
        #region ConnectionWizard

        // ConnectionWizardRadioButton
        public const string cConnectionWizardRadioButtonName = "ConnectionWizardRadioButton";
        /// <summary>
        /// None of the names in this region appear in ConnectionKeys or RequestorKeys, so SaveXML
        /// writes no attribute for them and their properties hold only in-memory values between
        /// runs.
        /// </summary>
        public const string cConnectionWizardRadioButtonDefault = "Share project to a Local Workgroup";
        // ConnectionWizardDescription
        public const string cConnectionWizardDescriptionName = "ConnectionWizardDescription";
        public const string cConnectionWizardDescriptionDefault = "A Local Workgroup takes advantage of Windows file servers you may have on your network. Make sure everyone you invite has read and write permissions to the shared directory you choose.";
        // ConnectionWizardHelpURL
        public const string cConnectionWizardHelpURLName = "ConnectionWizardHelpURL";
        public const string cConnectionWizardHelpURLDefault = "http://www.vendor.example/support/what-is-a-local-workgroup.html";
        // ConnectionWizardHelpURLDisplayName
        public const string cConnectionWizardHelpURLDisplayNameName = "ConnectionWizardHelpURLDisplayName";
        public const string cConnectionWizardHelpURLDisplayNameDefault = "What is a Local Workgroup?";
        // ConnectionWizardFolderBrowserDescription
        public const string cConnectionWizardFolderBrowserDescriptionName = "ConnectionWizardFolderBrowserDescription";
        public const string cConnectionWizardFolderBrowserDescriptionDefault = "Choose the network folder to share the IntelliGantt project to. Be sure every member of the project will be able to read and write to this location too.";
        // ConnectionWizardHelpfulText
        public const string cConnectionWizardHelpfulTextName = "ConnectionWizardHelpfulText";
        /// <summary>
        /// The default holds two CRLF pairs, which leave a blank line between its two paragraphs.
        /// </summary>
        public const string cConnectionWizardHelpfulTextDefault = "Type or browse for network location where this Local Workgroup will live and press next. Typically this is on a Windows Server that has 'Public Folders' for your colleagues.\r\n\r\nYou will be able to add your colleagues as members later. One helpful hint: make sure people you plan to invite have read and write access to this public folder as well.";
        // ConnectionWizardLocationText
        public const string cConnectionWizardLocationTextName = "ConnectionWizardLocationText";
        public const string cConnectionWizardLocationTextDefault = "Public Network Location:";
        // ConnectionWizardExampleText
        public const string cConnectionWizardExampleTextName = "ConnectionWizardExampleText";
        /// <summary>
        /// The doubled backslashes are C# escapes, so the runtime string has single backslashes in
        /// the UNC form \\Server\Public\My Folder.
        /// </summary>
        public const string cConnectionWizardExampleTextDefault = "Example: \\\\Server\\Public\\My Folder";
        // ConnectionWizardBrowseText
        public const string cConnectionWizardBrowseTextName = "ConnectionWizardBrowseText";
        public const string cConnectionWizardBrowseTextDefault = "Browse...";
        #endregion


        /// <summary>
        /// Builds a new list on each access: the 6 connection names followed by the 12 requestor
        /// names, 18 in all, so changing the returned list never affects later calls or the stored
        /// settings.
        /// </summary>
        static List<string> AllKeys
        {
            get
            {
                List<string> _lKeys = new List<string>();
                _lKeys.AddRange(ConnectionKeys);
                _lKeys.AddRange(RequestorKeys);
                return _lKeys;
            }
        }
        #region private Methods

        /// <summary>
        /// Returns a fresh list of the six names that saveConnection writes, in this order, which
        /// also sets the order of the attributes on the saved Connection element.
        /// </summary>
        static List<string> ConnectionKeys
        {
            get
            {
                List<string> _lKeys = new List<string>();
                _lKeys.Add(cFileSystemNeedCredentialsName);
                _lKeys.Add(cFileSystemLoggingInName);
                _lKeys.Add(cFileSystemLoggedInName);

                _lKeys.Add(cFileSystemLockName);
                _lKeys.Add(cFileSystemUnlockName);
                _lKeys.Add(cFileSystemErrorIsLockedName);
                return _lKeys;
            }
        }
        /// <summary>
        /// Returns a fresh list of the twelve names that saveRequester writes; a new requestor
        /// setting is written to the file only if its name is added here.
        /// </summary>
        static List<string> RequestorKeys
        {
            get
            {
                List<string> _lKeys = new List<string>();
                _lKeys.Add(cFileSystemPostName);
                _lKeys.Add(cFileSystemGetName);
                _lKeys.Add(cFileSystemErrorGetFailedRetryingName);
                _lKeys.Add(cFileSystemErrorPostFailedRetryingName);
                _lKeys.Add(cFileSystemErrorLockFailedName);
                _lKeys.Add(cFileSystemErrorUnlockFailedName);
                _lKeys.Add(cFileSystemErrorLockFailedRetryingName);
                _lKeys.Add(cFileSystemErrorUnlockFailedRetryingName);
                _lKeys.Add(cFileSystemMemberListUpdatedName);
                _lKeys.Add(cFileSystemProjectUpdatedName);
                _lKeys.Add(cFileSystemLinkListUpdatedName);
                _lKeys.Add(cFileSystemItemsReceivedName);

                return _lKeys;
            }
        }
        #endregion

        #region cLocalWorkGroupConfiguration
        // The values of the instructions
        public static string sInstructions = cInstructionsDefault;
        // The values of the FileSystem Local Directories
        private static List<string> sLocalDirectories = new List<string>();

        /// <summary>
        /// Reads and writes the public field sInstructions, so code that sets the field directly
        /// and code that uses this property see the same value; neither name is in the key lists,
        /// so SaveXML does not write it.
        /// </summary>
        public static string Instructions
        {
            get { return sInstructions; }
            set
            {
                sInstructions = value;
            }
        }

        /// <summary>
        /// Returns the stored list itself, not a copy, so callers that add or remove through it
        /// skip the lower-casing and move-to-front rules of AddLocalDirectory.
        /// </summary>
        public static List<string> LocalDirectories
        {
            get { return sLocalDirectories; }
        }

        /// <summary>
        /// Keeps the list ordered most recent first without repeating this path: the path is
        /// lower-cased, an equal entry is removed, then the path is inserted at index 0. For
        /// example, with ["x", "y"], adding "Y" lower-cases to "y", removes the old "y" and gives
        /// ["y", "x"]. A null argument throws at ToLower before the list changes.
        /// </summary>
        public static void AddLocalDirectory(string localDirectory)
        {
            // Lower-casing makes paths that differ only in letter case count as one entry when
            // compared with stored values.
            string sLocalDirectory = localDirectory.ToLower();
            // remove it if it exists
            sLocalDirectories.Remove(sLocalDirectory);

            // put it first in the list
            sLocalDirectories.Insert(0, sLocalDirectory);
        }

        /// <summary>
        /// The argument is lower-cased in the same way as in AddLocalDirectory so that it matches
        /// the stored form; List.Remove drops only the first equal entry and does nothing if there
        /// is none.
        /// </summary>
        public static void RemoveLocalDirectory(string localDirectory)
        {
            // remove it if it exists
            sLocalDirectories.Remove(localDirectory.ToLower());
        }
        /// <summary>
        /// Replaces the list with a new empty one instead of clearing it, so a reference taken
        /// earlier from LocalDirectories keeps its old items and is no longer the stored list.
        /// </summary>
        public static void ClearLocalDirectories()
        {
            sLocalDirectories = new List<string>();
        }
        #endregion
        #region ConnectionWizard

        // ConnectionWizardRadioButton
        private static string sConnectionWizardRadioButton = cConnectionWizardRadioButtonDefault;
        /// <summary>
        /// Each wizard property in this region wraps a private static field that starts from its
        /// Default constant; the setter stores the value as given, with no check for null or empty.
        /// </summary>
        public static string ConnectionWizardRadioButton
        {
            get { return sConnectionWizardRadioButton; }
            set
            {
                sConnectionWizardRadioButton = value;
            }
        }
        // ConnectionWizardDescription
        private static string sConnectionWizardDescription = cConnectionWizardDescriptionDefault;
        public static string ConnectionWizardDescription
        {
            get { return sConnectionWizardDescription; }
            set
            {
                sConnectionWizardDescription = value;
            }
        }
        // ConnectionWizardHelpURL
        private static string sConnectionWizardHelpURL = cConnectionWizardHelpURLDefault;
        public static string ConnectionWizardHelpURL
        {
            get { return sConnectionWizardHelpURL; }
            set
            {
                sConnectionWizardHelpURL = value;
            }
        }
        // ConnectionWizardHelpURLDisplayName
        private static string sConnectionWizardHelpURLDisplayName = cConnectionWizardHelpURLDisplayNameDefault;
        public static string ConnectionWizardHelpURLDisplayName
        {
            get { return sConnectionWizardHelpURLDisplayName; }
            set
            {
                sConnectionWizardHelpURLDisplayName = value;
            }
        }
        // ConnectionWizardFolderBrowserDescription
        private static string sConnectionWizardFolderBrowserDescription = cConnectionWizardFolderBrowserDescriptionDefault;
        public static string ConnectionWizardFolderBrowserDescription
        {
            get { return sConnectionWizardFolderBrowserDescription; }
            set
            {
                sConnectionWizardFolderBrowserDescription = value;
            }
        }
        // ConnectionWizardHelpfulText
        private static string sConnectionWizardHelpfulText = cConnectionWizardHelpfulTextDefault;
        public static string ConnectionWizardHelpfulText
        {
            get { return sConnectionWizardHelpfulText; }
            set
            {
                sConnectionWizardHelpfulText = value;
            }
        }
        // ConnectionWizardLocationText
        private static string sConnectionWizardLocationText = cConnectionWizardLocationTextDefault;
        public static string ConnectionWizardLocationText
        {
            get { return sConnectionWizardLocationText; }
            set
            {
                sConnectionWizardLocationText = value;
            }
        }
        // ConnectionWizardExampleText
        private static string sConnectionWizardExampleText = cConnectionWizardExampleTextDefault;
        public static string ConnectionWizardExampleText
        {
            get { return sConnectionWizardExampleText; }
            set
            {
                sConnectionWizardExampleText = value;
            }
        }
        // ConnectionWizardBrowseText
        private static string sConnectionWizardBrowseText = cConnectionWizardBrowseTextDefault;
        public static string ConnectionWizardBrowseText
        {
            get { return sConnectionWizardBrowseText; }
            set
            {
                sConnectionWizardBrowseText = value;
            }
        }
        #endregion
        #region ConnectionWizard
        // File System
        // FileSystemNeedCredentials
        private static string sFileSystemNeedCredentials = cFileSystemNeedCredentialsDefault;
        /// <summary>
        /// These six properties match the six ConnectionKeys names one to one, each starting from
        /// the Default constant of the same name.
        /// </summary>
        public static string FileSystemNeedCredentials
        {
            get { return sFileSystemNeedCredentials; }
            set
            {
                sFileSystemNeedCredentials = value;
            }
        }
        // FileSystemLoggingIn
        private static string sFileSystemLoggingIn = cFileSystemLoggingInDefault;
        public static string FileSystemLoggingIn
        {
            get { return sFileSystemLoggingIn; }
            set
            {
                sFileSystemLoggingIn = value;
            }
        }
        // FileSystemLoggedIn
        private static string sFileSystemLoggedIn = cFileSystemLoggedInDefault;
        public static string FileSystemLoggedIn
        {
            get { return sFileSystemLoggedIn; }
            set
            {
                sFileSystemLoggedIn = value;
            }
        }
        // FileSystemLock
        private static string sFileSystemLock = cFileSystemLockDefault;
        public static string FileSystemLock
        {
            get { return sFileSystemLock; }
            set
            {
                sFileSystemLock = value;
            }
        }
        // FileSystemUnlock
        private static string sFileSystemUnlock = cFileSystemUnlockDefault;
        public static string FileSystemUnlock
        {
            get { return sFileSystemUnlock; }
            set
            {
                sFileSystemUnlock = value;
            }
        }
        // FileSystemErrorIsLocked
        private static string sFileSystemErrorIsLocked = cFileSystemErrorIsLockedDefault;
        public static string FileSystemErrorIsLocked
        {
            get { return sFileSystemErrorIsLocked; }
            set
            {
                sFileSystemErrorIsLocked = value;
            }
        }
        #endregion
        #region Requestor
        // FileSystemPost
        private static string sFileSystemPost = cFileSystemPostDefault;
        /// <summary>
        /// These twelve properties match the RequestorKeys names one to one, each starting from the
        /// Default constant of the same name.
        /// </summary>
        public static string FileSystemPost
        {
            get { return sFileSystemPost; }
            set
            {
                sFileSystemPost = value;
            }
        }

        // FileSystemGet
        private static string sFileSystemGet = cFileSystemGetDefault;
        public static string FileSystemGet
        {
            get { return sFileSystemGet; }
            set
            {
                sFileSystemGet = value;
            }
        }
        // FileSystemErrorGetFailedRetrying
        private static string sFileSystemErrorGetFailedRetrying = cFileSystemErrorGetFailedRetryingDefault;
        public static string FileSystemErrorGetFailedRetrying
        {
            get { return sFileSystemErrorGetFailedRetrying; }
            set
            {
                sFileSystemErrorGetFailedRetrying = value;
            }
        }
        // FileSystemErrorPostFailedRetrying
        private static string sFileSystemErrorPostFailedRetrying = cFileSystemErrorPostFailedRetryingDefault;
        public static string FileSystemErrorPostFailedRetrying
        {
            get { return sFileSystemErrorPostFailedRetrying; }
            set
            {
                sFileSystemErrorPostFailedRetrying = value;
            }
        }
        // FileSystemErrorLockFailed
        private static string sFileSystemErrorLockFailed = cFileSystemErrorLockFailedDefault;
        public static string FileSystemErrorLockFailed
        {
            get { return sFileSystemErrorLockFailed; }
            set
            {
                sFileSystemErrorLockFailed = value;
            }
        }
        // FileSystemErrorUnlockFailed
        private static string sFileSystemErrorUnlockFailed = cFileSystemErrorUnlockFailedDefault;
        public static string FileSystemErrorUnlockFailed
        {
            get { return sFileSystemErrorUnlockFailed; }
            set
            {
                sFileSystemErrorUnlockFailed = value;
            }
        }
        // FileSystemErrorLockFailedRetrying
        private static string sFileSystemErrorLockFailedRetrying = cFileSystemErrorLockFailedRetryingDefault;
        public static string FileSystemErrorLockFailedRetrying
        {
            get { return sFileSystemErrorLockFailedRetrying; }
            set
            {
                sFileSystemErrorLockFailedRetrying = value;
            }
        }
        // FileSystemErrorUnlockFailedRetrying
        private static string sFileSystemErrorUnlockFailedRetrying = cFileSystemErrorUnlockFailedRetryingDefault;
        public static string FileSystemErrorUnlockFailedRetrying
        {
            get { return sFileSystemErrorUnlockFailedRetrying; }
            set
            {
                sFileSystemErrorUnlockFailedRetrying = value;
            }
        }
        // FileSystemMemberListUpdated
        private static string sFileSystemMemberListUpdated = cFileSystemMemberListUpdatedDefault;
        public static string FileSystemMemberListUpdated
        {
            get { return sFileSystemMemberListUpdated; }
            set
            {
                sFileSystemMemberListUpdated = value;
            }
        }
        // FileSystemProjectUpdated
        private static string sFileSystemProjectUpdated = cFileSystemProjectUpdatedDefault;
        public static string FileSystemProjectUpdated
        {
            get { return sFileSystemProjectUpdated; }
            set
            {
                sFileSystemProjectUpdated = value;
            }
        }
        // FileSystemLinkListUpdated
        private static string sFileSystemLinkListUpdated = cFileSystemLinkListUpdatedDefault;
        public static string FileSystemLinkListUpdated
        {
            get { return sFileSystemLinkListUpdated; }
            set
            {
                sFileSystemLinkListUpdated = value;
            }
        }
        // FileSystemItemsReceived
        private static string sFileSystemItemsReceived = cFileSystemItemsReceivedDefault;
        public static string FileSystemItemsReceived
        {
            get { return sFileSystemItemsReceived; }
            set
            {
                sFileSystemItemsReceived = value;
            }
        }
        #endregion

        #region private Methods

        /// <summary>
        /// Searches only direct element children, because SelectNodes("*") skips text, comments and
        /// deeper descendants. It returns the first child whose qualified Name matches exactly and
        /// case-sensitively, or null when none does, which each load helper treats as an absent
        /// section. Because Name includes any prefix, an element written as p:Connection would not
        /// match "Connection".
        /// </summary>
        private static XmlElement findChildElement(XmlElement xmlElement, string childElementName)
        {
            // Go through all the child elements of the xml element
            foreach (XmlElement childElement in xmlElement.SelectNodes("*"))
            {
                // If the child element is the child
                if (childElement.Name == childElementName)
                {
                    // Return it
                    return childElement;
                }
            }

            // Not found
            return null;
        }

        #endregion

        #region Xml methods

        /// <summary>
        /// Does nothing when the directory or the file is missing, leaving every value as it is;
        /// otherwise it reads sections in the order local directories, connection, requestor. The
        /// path is built by plain concatenation, so LocalConfigurationDirectory must end with a
        /// path separator for the file to sit inside it. A malformed file throws from Load before
        /// any section is read.
        /// </summary>
        public static void LoadXML()
        {
            // If the directory and the file exist
            if (Directory.Exists(BaseConfiguration.LocalConfigurationDirectory) &&
                File.Exists(BaseConfiguration.LocalConfigurationDirectory + "LocalWorkGroupConfiguration.xml"))
            {
                // Create the xml document
                XmlDocument xmlDocument = new XmlDocument();
                // With no resolver, Load does not fetch external DTDs or entities that the file
                // refers to.
                xmlDocument.XmlResolver = null;

                // Load the xml document
                xmlDocument.Load(BaseConfiguration.LocalConfigurationDirectory + "LocalWorkGroupConfiguration.xml");

                #region Local Directories
                // Each helper gets the document's root element whatever its name and searches that
                // root's children on its own, so a missing section skips only that section.
                loadLocalDirectories(xmlDocument.DocumentElement);
                #endregion
                #region Connection
                // Load the connection keys
                loadConnection(xmlDocument.DocumentElement);
                #endregion
                #region Requestor
                // Load the requestor keys
                loadRequester(xmlDocument.DocumentElement);					
                #endregion				
            }
        }

        /// <summary>
        /// Appends the text of every direct child named Directory to the end of the list, in
        /// document order, and skips children with other names. saveLocalDirectories writes the
        /// list front to back, so loading into an empty list gives back the same most-recent-first
        /// order. Entries are added as stored, without lower-casing or removing duplicates.
        /// </summary>
        private static void loadLocalDirectories(XmlElement xmlElement)
        {
            // Try to find the LocalDirectories element
            XmlElement localDirectoriesElement = findChildElement(xmlElement, cLocalDirectories);

            // If it wasn't there
            if (localDirectoriesElement == null)
                return;

            // Go through all the child elements of the LocalDirectory element
            foreach (XmlElement locaDirectoryElement in localDirectoriesElement)
            {
                //We have to load the way we originally wrote the config file
                //otherwise the list of local directories will be loaded in the wrong order and will cause problems
                //with existing users
                if (locaDirectoryElement.Name == "Directory")
                {
                    // InnerText joins all text under the element, including text inside any nested
                    // elements.
                    sLocalDirectories.Add(locaDirectoryElement.InnerText);
                }

            }
        }

        /// <summary>
        /// Always writes a LocalDirectories element, even for an empty list, with one Directory
        /// child per entry in list order, so index 0 is written first.
        /// </summary>
        private static void saveLocalDirectories(XmlDocument xmlDocument, XmlElement xmlElement)
        {
            // Create the LocalDirectories element
            XmlElement localDirctoriesElement = xmlDocument.CreateElement(cLocalDirectories);
            // This becomes the root's first child because SaveXML calls this helper before the
            // connection and requestor helpers.
            xmlElement.AppendChild(localDirctoriesElement);

            // Go through all the local diretories
            foreach (string localDirectory in sLocalDirectories)
            {
                // Create the LocalDirectory element
                XmlElement LocalDirectoryElement = xmlDocument.CreateElement("Directory");
                // Make the value the local directory
                LocalDirectoryElement.InnerText = localDirectory;
                // Append it to the local diretories
                localDirctoriesElement.AppendChild(LocalDirectoryElement);
            }
        }
        /// <summary>
        /// Hands every attribute of the Connection element to SetValue by its qualified name, in
        /// document order, including names outside ConnectionKeys; a missing element leaves all
        /// values unchanged.
        /// </summary>
        private static void loadConnection(XmlElement xmlElement)
        {
            // Try to find the Connection element
            XmlElement cConnectionElement = findChildElement(xmlElement, cConnection);

            // If it wasn't there
            if (cConnectionElement == null)
                return;

            // Get the attributes for the Connection element
            XmlAttributeCollection cConnectionAttributes = cConnectionElement.Attributes;
            // Go through all the attributes
            foreach (XmlAttribute cConnectionAttribute in cConnectionAttributes)
            {
                // An attribute that appears in both sections reaches SetValue twice, and the
                // requestor value is set last because LoadXML loads that section after this one.
                SetValue(cConnectionAttribute.Name, cConnectionAttribute.Value);
            }
        }
        /// <summary>
        /// Writes one attribute per ConnectionKeys name on a new Connection element, taking each
        /// value from GetValue(key), so the saved file has exactly those six attribute names in
        /// list order.
        /// </summary>
        private static void saveConnection(XmlDocument xmlDocument, XmlElement xmlElement)
        {
            // Create the Connection element
            XmlElement connectionElement = xmlDocument.CreateElement(cConnection);
            // Append the Connection element to the container element
            xmlElement.AppendChild(connectionElement);

            // Go through all the connection keys
            foreach (string key in ConnectionKeys)
            {
                // Create the attribute for the value
                XmlAttribute attribute = xmlDocument.CreateAttribute(key);
                // Set the value
                attribute.Value = GetValue(key);
                // Append it to the xmlElement
                connectionElement.Attributes.Append(attribute);
            }
        }
        /// <summary>
        /// Same pattern as loadConnection for the Requestor element: each attribute is passed to
        /// SetValue by name, and a missing element returns early.
        /// </summary>
        private static void loadRequester(XmlElement xmlElement)
        {
            // Try to find the Requestor element
            XmlElement cRequestorElement = findChildElement(xmlElement, cRequestor);

            // If it wasn't there
            if (cRequestorElement == null)
                return;

            // Get the attributes for the Requestor element
            XmlAttributeCollection cRequestorAttributes = cRequestorElement.Attributes;
            // Go through all the attributes
            foreach (XmlAttribute cRequestorAttribute in cRequestorAttributes)
            {
                SetValue(cRequestorAttribute.Name, cRequestorAttribute.Value);
            }
        }
        /// <summary>
        /// Writes one attribute per RequestorKeys name on a new Requestor element, with each value
        /// from GetValue(key), so the file has those twelve attributes in list order.
        /// </summary>
        private static void saveRequester(XmlDocument xmlDocument, XmlElement xmlElement)
        {
            // Create the Requestor element
            XmlElement requestorElement = xmlDocument.CreateElement(cRequestor);
            // Append the Requestor element to the container element
            xmlElement.AppendChild(requestorElement);

            // Go through all the requestor keys
            foreach (string key in RequestorKeys)
            {
                // Create the attribute for the value
                XmlAttribute attribute = xmlDocument.CreateAttribute(key);
                // Set the value
                attribute.Value = GetValue(key);
                // Append it to the xmlElement
                requestorElement.Attributes.Append(attribute);
            }
        }

        /// <summary>
        /// Builds a new document from scratch: an XML declaration, then a
        /// LocalWorkGroupConfiguration root with the LocalDirectories, Connection and Requestor
        /// sections. It creates the configuration directory if needed, then Save overwrites any
        /// existing file, so anything in the old file that these helpers do not write is not
        /// carried over. The same concatenated path as LoadXML is used, so both must change
        /// together.
        /// </summary>
        public static void SaveXML()
        {
            // Create the xml document
            XmlDocument xmlDocument = new XmlDocument();

            // Create the xml declaration
            XmlNode xmlNode = xmlDocument.CreateNode(XmlNodeType.XmlDeclaration, "", cNamespaceURI);
            // Append the xml declaration
            xmlDocument.AppendChild(xmlNode);

            // Create the LocalWorkGroupConfiguration element
            XmlElement xmlElement = xmlDocument.CreateElement("", cLocalWorkGroupConfiguration, "");
            // Append it to the end of the document
            xmlDocument.AppendChild(xmlElement);

            #region Local Directories
            // Section order here sets only the file's layout; loading finds each section by name,
            // whatever its position.
            saveLocalDirectories(xmlDocument, xmlElement);
            #endregion
            #region Connection
            saveConnection(xmlDocument, xmlElement);
            #endregion
            #region Requestor
            saveRequester(xmlDocument, xmlElement);
            #endregion
            
            // if the directory doesn't exist
            if (Directory.Exists(BaseConfiguration.LocalConfigurationDirectory) == false)
            {
                // Create the directory
            	Directory.CreateDirectory(BaseConfiguration.LocalConfigurationDirectory);
            }

        	// if the directory exists
			if (Directory.Exists(BaseConfiguration.LocalConfigurationDirectory)) 
			{
                // Save the xml document
                xmlDocument.Save(BaseConfiguration.LocalConfigurationDirectory + "LocalWorkGroupConfiguration.xml");
			}
        }
        #endregion
        #region Get and Set
        public static string GetValue(string key)
        {
            return "";
        }

        public static string GetDefalutValue(string key)
        {
            return "";
        }
        public static void SetValue(string key, string value)
        {
        }
        #endregion
	}
}
