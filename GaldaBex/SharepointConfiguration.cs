/*
 * Keeps one process-wide set of SharePoint-related labels, messages, priority and status names,
 * and a login flag in static fields. Each field starts at its Default constant and is exposed
 * through a static property. LoadXML reads SharePointConfiguration.xml from
 * BaseConfiguration.LocalConfigurationDirectory and passes the root element to one loader per
 * section, so only what the file contains replaces the current values. SaveXML rebuilds the whole
 * file from the current fields through the matching savers. The priority and status group goes
 * through the PriorityAndStatusKeys list with GetValue and SetValue instead of fixed attribute
 * code, and a separate most-recent-first list of site addresses is kept in memory and stored as
 * child elements.
 */
using System;
using System.Windows.Forms;
using System.Collections.Generic;
using System.Xml;
using System.IO;

namespace GaldaBex
{
    /// <summary>
    /// Static store for the add-in's SharePoint-related wording and settings. Values start at their
    /// built-in defaults, can be replaced from the local XML file by LoadXML, and are written back
    /// in full by SaveXML. Nothing here is synchronised, so loading or saving while other code
    /// changes values can mix old and new values.
    /// </summary>
    public class SharepointConfiguration
    {
        /// <summary>
        /// Held most-recent-first when filled by AddSharePointSite. The list is shared by every
        /// caller through SharePointSites.
        /// </summary>
        private static List<string> sSharePointSites = new List<string>();
        /// <summary>
        /// Passed only when the XML declaration node is created.
        /// </summary>
        private const string cNamespaceURI = "http://www.projectvendor.example/UIConfiguration";
        /// <summary>
        /// Names both the root element and the file: this value plus ".xml" is the file name inside
        /// LocalConfigurationDirectory.
        /// </summary>
        private const string cSharePointConfiguration = "SharePointConfiguration";
        /// <summary>
        /// Element names for the file's sections. Changing one makes files saved earlier lose that
        /// section on load.
        /// </summary>
        private const string cSharePointSites = "SharePointSites";
        /// <summary>
        /// The Connection element holds sixteen attributes covering the connection, locking,
        /// list-creation and workspace messages. loadConnection reads all of them and
        /// saveConnection writes all of them.
        /// </summary>
        private const string cConnection = "Connection";
        /// <summary>
        /// The element in the file is spelled HyperlinkRequester with a lower-case l, although the
        /// constant is named cHyperLinkRequester. Files must use the spelling of the value, because
        /// element lookup is case-sensitive.
        /// </summary>
        private const string cHyperLinkRequester = "HyperlinkRequester";
        /// <summary>
        /// The MemberRequester element carries three attributes: the two member messages and the
        /// user ID message.
        /// </summary>
        private const string cMemberRequester = "MemberRequester";
        /// <summary>
        /// The ConnectionWizard element carries twelve attributes, from the radio button label
        /// through the Back, Next and Cancel button labels.
        /// </summary>
        private const string cConnectionWizard = "ConnectionWizard";
        /// <summary>
        /// The UseThisSite element carries nine attributes for the site, web part, list creation
        /// and display name labels.
        /// </summary>
        private const string cUseThisSite = "UseThisSite";
        /// <summary>
        /// Unlike the other sections, the PrioritiesAndStatuses element takes its attribute names
        /// from PriorityAndStatusKeys, and its values are applied through SetValue rather than
        /// through fixed attribute code.
        /// </summary>
        private const string cPrioritiesAndStatuses = "PrioritiesAndStatuses";
        /// <summary>
        /// The SharePointSpecific element holds only the login flag, written as a single attribute.
        /// </summary>
        private const string cSharePointSpecific = "SharePointSpecific";

        /// <summary>
        /// Each setting pairs a Name constant, used as its XML attribute and lookup key, with a
        /// Default constant that is the starting value. Renaming a Name constant makes earlier
        /// saved files lose that value.
        /// </summary>
        public const string cWizardListTitleName = "WizardSPListTitle";
        /// <summary>
        /// The six WizardList Name constants appear in no loader, saver, GetValue or SetValue
        /// branch. Their values are set only through the WizardList properties and start at these
        /// defaults in every process.
        /// </summary>
        public const string cWizardListTitleDefault = "Title";
        public const string cWizardListDescriptionName = "WizardSPListDescription";
        public const string cWizardListDescriptionDefault = "Description";
        public const string cWizardListModifiedOnName = "WizardSPListModifiedOn";
        public const string cWizardListModifiedOnDefault = "Modified On";
        public const string cWizardListModifiedByName = "WizardSPListModifiedBy";
        public const string cWizardListModifiedByDefault = "Modified By";
        public const string cWizardListCreatedOnName = "WizardSPListCreatedOn";
        public const string cWizardListCreatedOnDefault = "Created On";
        public const string cWizardListCreatedByName = "WizardSPListCreatedBy";
        public const string cWizardListCreatedByDefault = "Created By";

        /// <summary>
        /// Each Name constant from here to the workspace message is used twice, once in
        /// loadConnection and once in saveConnection. A new pair added here reaches the file only
        /// after a matching line is added to both methods.
        /// </summary>
        public const string cSharepointTestConnectionName = "SharepointTestConnection";
        public const string cSharepointTestConnectionDefault = "Sharepoint Test Connection";
        public const string cSharepointCredentialsNeededName = "SharepointCredentialsNeeded";
        public const string cSharepointCredentialsNeededDefault = "Sharepoint Credentials Needed";
        public const string cSharepointCredentialsVerifiedAndAuthenticatedName = "SharepointCredentialsVerifiedAndAuthenticated";
        public const string cSharepointCredentialsVerifiedAndAuthenticatedDefault = "Sharepoint Credentials Verified And Authenticated";
        public const string cSharepointLockingName = "SharepointLocking";
        public const string cSharepointLockingDefault = "Sharepoint Locking";
        public const string cSharepointUnlockingName = "SharepointUnlocking";
        public const string cSharepointUnlockingDefault = "Sharepoint Unlocking";
        public const string cSharepointErrorLockFailedRetryingName = "SharepointErrorLockFailedRetrying";
        public const string cSharepointErrorLockFailedRetryingDefault = "Sharepoint Error Lock Failed Retrying";
        public const string cSharepointErrorUnlockFailedRetryingName = "SharepointErrorUnlockFailedRetrying";
        public const string cSharepointErrorUnlockFailedRetryingDefault = "Sharepoint Error Unlock Failed Retrying";
        public const string cSharepointReceivedListCollectionName = "SharepointReceivedListCollection";
        public const string cSharepointReceivedListCollectionDefault = "Sharepoint Received List Collection";
        public const string cSharepointCreatingDocumentLibraryName = "SharepointCreatingDocumentLibrary";
        public const string cSharepointCreatingDocumentLibraryDefault = "Sharepoint Creating Document Library";
        public const string cSharepointCreatedDocumentLibraryName = "SharepointCreatedDocumentLibrary";
        public const string cSharepointCreatedDocumentLibraryDefault = "Sharepoint Created Document Library";
        public const string cSharepointCreatingTaskListName = "SharepointCreatingTaskList";
        public const string cSharepointCreatingTaskListDefault = "Sharepoint Creating TaskList";
        public const string cSharepointCreatedTaskListName = "SharepointCreatedTaskList";
        public const string cSharepointCreatedTaskListDefault = "Sharepoint Created TaskList";
        public const string cSharepointCreatingLinkListName = "SharepointCreatingLinkList";
        public const string cSharepointCreatingLinkListDefault = "SharepointCreatingLinkList";
        public const string cSharepointCreatedLinkListName = "SharepointCreatedLinkList";
        public const string cSharepointCreatedLinkListDefault = "Sharepoint Created LinkList";
        public const string cSharepointValidatedProjectLayoutName = "SharepointValidatedProjectLayout";
        public const string cSharepointValidatedProjectLayoutDefault = "Sharepoint Validated Project Layout";
        public const string cSharepointCreatedWorkspaceName = "SharepointCreatedWorkspace";
        public const string cSharepointCreatedWorkspaceDefault = "Sharepoint Created Workspace";

        /// <summary>
        /// These four pairs make up the HyperlinkRequester element, read by loadHyperLinkRequester
        /// and written by saveHyperLinkRequester with the same Name constants.
        /// </summary>
        public const string cSharepointLinkGettingName = "SharepointLinkGetting";
        public const string cSharepointLinkGettingDefault = "Sharepoint Link Getting";
        public const string cSharepointLinkGetName = "SharepointLinkGet";
        public const string cSharepointLinkGetDefault = "Sharepoint Link Get";
        public const string cSharepointLinkWritingName = "SharepointLinkWriting";
        public const string cSharepointLinkWritingDefault = "Sharepoint Link Writing";
        public const string cSharepointLinkWrittenName = "SharepointLinkWritten";
        public const string cSharepointLinkWrittenDefault = "Sharepoint Link Written";

        /// <summary>
        /// These three pairs make up the MemberRequester element, read by loadMemberRequester and
        /// written by saveMemberRequester.
        /// </summary>
        public const string cSharepointMemberGetName = "SharepointMemberGet";
        public const string cSharepointMemberGetDefault = "Sharepoint Member Get";
        public const string cSharepointMemberGettingName = "SharepointMemberGetting";
        public const string cSharepointMemberGettingDefault = "Sharepoint Member Getting";
        public const string cSharepointUserIDSetName = "SharepointUserIDSet";
        public const string cSharepointUserIDSetDefault = "SharepointUserIDSet";

        /// <summary>
        /// The twelve pairs from here to the Cancel button make up the ConnectionWizard element. Of
        /// these, only the Cancel button name is also accepted by GetValue, SetValue and
        /// GetDefaultValue.
        /// </summary>
        public const string cConnectionWizardRadioButtonName = "ConnectionWizardRadioButton";
        public const string cConnectionWizardRadioButtonDefault = "Share project to a SharePoint site";
        public const string cConnectionWizardDescriptionName = "ConnectionWizardDescription";
        public const string cConnectionWizardDescriptionDefault = "Tasks published to SharePoint will be in a SharePoint Task List web part. Users may simply use their web browser to see their tasks and make updates.";
        /// <summary>
        /// The help link is stored as plain text like the other labels. Neither the default nor a
        /// loaded value is parsed or checked as an address anywhere in this class.
        /// </summary>
        public const string cConnectionWizardHelpURLName = "ConnectionWizardHelpURL";
        public const string cConnectionWizardHelpURLDefault = "http://www.projectvendor.example/support/what-is-a-sharepoint-site.html";
        public const string cConnectionWizardHelpURLDisplayNameName = "ConnectionWizardHelpURLDisplayName";
        public const string cConnectionWizardHelpURLDisplayNameDefault = "What is a SharePoint site?";
        public const string cConnectionWizardDisplayBoxName = "ConnectionWizardDisplayBox";
        public const string cConnectionWizardDisplayBoxDefault = "Make sure Everyone You Invite Has Read And Write Permission";
        public const string cShareProjectToLocalWorkGroupRadioButtonName = "ShareProjectToLocalWorkGroupRadioButton";
        public const string cShareProjectToLocalWorkGroupRadioButtonDefault = "Share Project To Local Workgroup";
        public const string cShareProjectToCloudWorkGroupRadioButtonName = "ShareProjectToCloudWorkGroupRadioButton";
        public const string cShareProjectToCloudWorkGroupRadioButtonDefault = "Share Project To Cloud Workgroup";
        public const string cShareProjectToSharePointSiteRadioButtonName = "ShareProjectToSharePointSiteRadioButton";
        public const string cShareProjectToSharePointSiteRadioButtonDefault = "Share Project To SharePoint Site";
        public const string cWhatIsLocalWorkGroupLinkName = "WhatIsLocalWorkGroupLink";
        public const string cWhatIsLocalWorkGroupLinkDefault = "What Is Local WorkGroup";
        public const string cConnectionWizardBackButtonName = "ConnectionWizardBackButton";
        public const string cConnectionWizardBackButtonDefault = "Back";
        public const string cConnectionWizardNextButtonName = "ConnectionWizardNextButton";
        public const string cConnectionWizardNextButtonDefault = "Next";
        public const string cConnectionWizardCancelButtonName = "ConnectionWizardCancelButton";
        public const string cConnectionWizardCancelButtonDefault = "Cancel";

        /// <summary>
        /// The nine pairs from here to the document list display name make up the UseThisSite
        /// element.
        /// </summary>
        public const string cSharepointSiteName = "SharepointSite";
        public const string cSharepointSiteDefault = "Sharepoint Site";
        public const string cTaskWebPartsName = "TaskWebParts";
        public const string cTaskWebPartsDefault = "Task Web Parts";
        /// <summary>
        /// Title and Description serve as attribute names inside UseThisSite, and the same words
        /// are also the WizardList title and description defaults. The two uses stay apart because
        /// attributes are looked up only within their own element.
        /// </summary>
        public const string cTitleName = "Title";
        public const string cTitleDefault = "Title";
        public const string cDescriptionName = "Description";
        public const string cDescriptionDefault = "Description";
        public const string cDocumentWebPartsName = "DocumentWebParts";
        public const string cDocumentWebPartsDefault = "Document Web Parts";
        public const string cCreateTaskListName = "CreateTaskList";
        public const string cCreateTaskListDefault = "Create Task List";

        public const string cCreateDocumentListName = "CreateDocumentList";
        public const string cCreateDocumentListDefault = "CreateDocumentList";
        public const string cTextBoxTaskListDisplayNameName = "TextBoxTaskListDisplayName";
        public const string cTextBoxTaskListDisplayNameDefault = "TextBoxTaskListDisplayName";
        public const string cTextBoxDocumentListDisplayNameName = "TextBoxDocumentListDisplayName";
        public const string cTextBoxDocumentListDisplayNameDefault = "TextBox Document List DisplayName";

        /// <summary>
        /// These priority, status, health and project-status keys travel through
        /// PriorityAndStatusKeys, GetValue, SetValue and GetDefaultValue rather than through fixed
        /// attribute code.
        /// </summary>
        public const string cPrioritiesHighName = "PrioritiesHigh";
        /// <summary>
        /// The numbered prefixes are part of the stored display text. Nothing in this class splits
        /// or parses them, so a replacement value loaded from the file need not keep them.
        /// </summary>
        public const string cPrioritiesHighDefault = "(1) High";
        public const string cPrioritiesNormalName = "PrioritiesNormal";
        public const string cPrioritiesNormalDefault = "(2) Normal";
        public const string cPrioritiesLowName = "PrioritiesLow";
        public const string cPrioritiesLowDefault = "(3) Low";
        /// <summary>
        /// StatusesNotStarted and ProjectStatusNotStarted share the default text Not Started, but
        /// they are separate keys, fields and attributes. Changing one leaves the other as it was.
        /// </summary>
        public const string cStatusesNotStartedName = "StatusesNotStarted";
        public const string cStatusesNotStartedDefault = "Not Started";
        public const string cStatusesInProgressName = "StatusesInProgress";
        public const string cStatusesInProgressDefault = "In Progress";
        public const string cStatusesCompletedName = "StatusesCompleted";
        public const string cStatusesCompletedDefault = "Completed";
        public const string cStatusesDeferredName = "StatusesDeferred";
        public const string cStatusesDeferredDefault = "Deferred";
        public const string cStatusesWaitingName = "StatusesWaiting";
        public const string cStatusesWaitingDefault = "Waiting on someone else";
        /// <summary>
        /// The three health keys and the four project status keys below follow the same path as the
        /// priorities. They are listed in PriorityAndStatusKeys and matched in GetValue, SetValue
        /// and GetDefaultValue.
        /// </summary>
        public const string cProjectHealthCriticalName = "ProjectHealthCritical";
        public const string cProjectHealthCriticalDefault = "Critical";
        public const string cProjectHealthAtRiskName = "ProjectHealthAtRisk";
        public const string cProjectHealthAtRiskDefault = "At Risk";
        public const string cProjectHealthOnTrackName = "ProjectHealthOnTrack";
        public const string cProjectHealthOnTrackDefault = "On Track";
        public const string cProjectStatusOpenName = "ProjectStatusOpen";
        public const string cProjectStatusOpenDefault = "Open";
        public const string cProjectStatusProposedName = "ProjectStatusProposed";
        public const string cProjectStatusProposedDefault = "Proposed";
        public const string cProjectStatusNotStartedName = "ProjectStatusNotStarted";
        public const string cProjectStatusNotStartedDefault = "Not Started";
        public const string cProjectStatusClosedName = "ProjectStatusClosed";
        public const string cProjectStatusClosedDefault = "Closed";

        /// <summary>
        /// The default for this label is kept in memory but is never loaded, saved or exposed.
        /// </summary>
        public const string cRequireInitialLoginName = "RequireInitialLogin";
        public const string cRequireInitialLoginDefault = "Require initial login to SharePoint site";
        /// <summary>
        /// Attribute name for the login flag, stored as "1" or "0" under the SharePointSpecific
        /// element.
        /// </summary>
        public const string cRequireInitialLoginValueName = "RequireInitialLoginValue";

        /// <summary>
        /// Returns the live list itself, not a copy. Changes made through it bypass the
        /// lower-casing and de-duplication that AddSharePointSite applies, and the reference goes
        /// stale after ClearSharePointSites.
        /// </summary>
        public static List<string> SharePointSites
        {
            // The same instance is returned until ClearSharePointSites replaces it. Enumerating
            // this list while AddSharePointSite or RemoveSharePointSite changes it therefore makes
            // the List enumerator throw InvalidOperationException.
            get { return SharepointConfiguration.sSharePointSites; }
        }

        /// <summary>
        /// Stores the site in lower case, so sites differing only in case count as the same entry.
        /// Removing any existing copy before inserting keeps each site once and moves it to the
        /// front, giving most-recent-first order. For example, adding "B" to ["a","b","c"] gives
        /// ["b","a","c"]. A null argument throws before the list is touched.
        /// </summary>
        public static void AddSharePointSite(string sharePointSite)
        {
            // ToLower with no argument follows the current culture's casing rules, so the stored
            // form of a site can depend on the machine's language settings.
            string key = sharePointSite.ToLower();
            // Remove compares by string equality and drops only the first match. When there is no
            // match it returns false, which is ignored here, so a new site simply goes on to be
            // inserted.
            sSharePointSites.Remove(key);   // make sure it is not there already
            // Index 0 puts the newest site first and shifts every other entry back by one. Nothing
            // in this class trims the list, so it grows by one entry for each distinct site added.
            sSharePointSites.Insert(0,key);
        }

        /// <summary>
        /// Matches in lower case, because AddSharePointSite stored the entry that way. Entries read
        /// by loadSharePointSites keep the case they had in the file, so a mixed-case entry from
        /// the file is not removed here.
        /// </summary>
        public static void RemoveSharePointSite(string sharePointSite)
        {
            // A null argument throws from ToLower. A site that is absent is ignored, because
            // Remove then returns false. Only the first equal entry is dropped, so duplicates
            // appended by repeated LoadXML calls need one call each.
            sSharePointSites.Remove(sharePointSite.ToLower());
        }

        /// <summary>
        /// Replaces the list rather than clearing it. A list already returned by SharePointSites
        /// keeps its old contents and no longer tracks later changes.
        /// </summary>
        public static void ClearSharePointSites()
        {
            // After this call the in-memory list is empty, so a following LoadXML fills it with
            // exactly the file's sites. A following SaveXML writes an empty SharePointSites
            // element unless sites are added first.
            sSharePointSites = new List<string>();
        }

        /// <summary>
        /// Every setting starts at its Default constant and keeps it until LoadXML or a setter
        /// changes it. All state is static, so the whole process shares one copy.
        /// </summary>
        private static string sWizardListTitle = cWizardListTitleDefault;

        /// <summary>
        /// Kept in memory only: no loader or saver touches sWizardListTitle. A value set here is
        /// gone when the process ends, and the next start sees Title again.
        /// </summary>
        public static string WizardListTitle
        {
            get { return sWizardListTitle; }
            set { sWizardListTitle = value; }
        }

        private static string sWizardListDescription = cWizardListDescriptionDefault;

        /// <summary>
        /// Like the other WizardList labels, this one is never written to the file. Its starting
        /// value in each process is Description.
        /// </summary>
        public static string WizardListDescription
        {
            get { return sWizardListDescription; }
            set { sWizardListDescription = value; }
        }

        private static string sWizardListModifiedOn = cWizardListModifiedOnDefault;

        /// <summary>
        /// Memory-only label with the default Modified On. The setter only assigns the field and
        /// does nothing toward saving.
        /// </summary>
        public static string WizardListModifiedOn
        {
            get { return sWizardListModifiedOn; }
            set { sWizardListModifiedOn = value; }
        }

        private static string sWizardListModifiedBy = cWizardListModifiedByDefault;

        /// <summary>
        /// Memory-only label, starting at Modified By in every process.
        /// </summary>
        public static string WizardListModifiedBy
        {
            get { return sWizardListModifiedBy; }
            set { sWizardListModifiedBy = value; }
        }

        private static string sWizardListCreatedOn = cWizardListCreatedOnDefault;

        /// <summary>
        /// Memory-only label, starting at Created On in every process.
        /// </summary>
        public static string WizardListCreatedOn
        {
            get { return sWizardListCreatedOn; }
            set { sWizardListCreatedOn = value; }
        }

        private static string sWizardListCreatedBy = cWizardListCreatedByDefault;

        /// <summary>
        /// Memory-only label, starting at Created By. None of the six WizardList values takes part
        /// in LoadXML or SaveXML.
        /// </summary>
        public static string WizardListCreatedBy
        {
            get { return sWizardListCreatedBy; }
            set { sWizardListCreatedBy = value; }
        }

        private static string sSharepointTestConnection = cSharepointTestConnectionDefault;

        /// <summary>
        /// Round-trips as the SharepointTestConnection attribute of the Connection element. The
        /// setter only assigns, so new text reaches disk at the next SaveXML.
        /// </summary>
        public static string SharepointTestConnection
        {
            get { return sSharepointTestConnection; }
            set { sSharepointTestConnection = value; }
        }

        private static string sSharepointCredentialsNeeded = cSharepointCredentialsNeededDefault;

        /// <summary>
        /// Stored as the SharepointCredentialsNeeded attribute of Connection and restored only when
        /// that attribute is present.
        /// </summary>
        public static string SharepointCredentialsNeeded
        {
            get { return sSharepointCredentialsNeeded; }
            set { sSharepointCredentialsNeeded = value; }
        }

        private static string sSharepointCredentialsVerifiedAndAuthenticated = cSharepointCredentialsVerifiedAndAuthenticatedDefault;

        /// <summary>
        /// Stored as the SharepointCredentialsVerifiedAndAuthenticated attribute of Connection.
        /// loadConnection restores it only when that exact attribute name exists.
        /// </summary>
        public static string SharepointCredentialsVerifiedAndAuthenticated
        {
            get { return sSharepointCredentialsVerifiedAndAuthenticated; }
            set { sSharepointCredentialsVerifiedAndAuthenticated = value; }
        }

        private static string sSharepointLocking = cSharepointLockingDefault;

        /// <summary>
        /// Stored as the SharepointLocking attribute of Connection.
        /// </summary>
        public static string SharepointLocking
        {
            get { return sSharepointLocking; }
            set { sSharepointLocking = value; }
        }

        private static string sSharepointUnlocking = cSharepointUnlockingDefault;

        /// <summary>
        /// Stored as the SharepointUnlocking attribute of Connection.
        /// </summary>
        public static string SharepointUnlocking
        {
            get { return sSharepointUnlocking; }
            set { sSharepointUnlocking = value; }
        }

        private static string sSharepointErrorLockFailedRetrying = cSharepointErrorLockFailedRetryingDefault;
        /// <summary>
        /// Stored as the SharepointErrorLockFailedRetrying attribute of Connection.
        /// </summary>
        public static string SharepointErrorLockFailedRetrying
        {
            get { return sSharepointErrorLockFailedRetrying; }
            set { sSharepointErrorLockFailedRetrying = value; }
        }

        private static string sSharepointErrorUnlockFailedRetrying = cSharepointErrorUnlockFailedRetryingDefault;
        /// <summary>
        /// Stored as the SharepointErrorUnlockFailedRetrying attribute of Connection.
        /// </summary>
        public static string SharepointErrorUnlockFailedRetrying
        {
            get { return sSharepointErrorUnlockFailedRetrying; }
            set { sSharepointErrorUnlockFailedRetrying = value; }
        }

        private static string sSharepointReceivedListCollection = cSharepointReceivedListCollectionDefault;
        /// <summary>
        /// Stored as the SharepointReceivedListCollection attribute of Connection.
        /// </summary>
        public static string SharepointReceivedListCollection
        {
            get { return sSharepointReceivedListCollection; }
            set { sSharepointReceivedListCollection = value; }
        }

        private static string sSharepointCreatingDocumentLibrary = cSharepointCreatingDocumentLibraryDefault;
        /// <summary>
        /// This property and the next five, covering document library, task list and link list
        /// creation, are each saved as a Connection attribute named by their Name constant.
        /// </summary>
        public static string SharepointCreatingDocumentLibrary
        {
            get { return sSharepointCreatingDocumentLibrary; }
            set { sSharepointCreatingDocumentLibrary = value; }
        }

        private static string sSharepointCreatedDocumentLibrary = cSharepointCreatedDocumentLibraryDefault;
        /// <summary>
        /// Stored as the SharepointCreatedDocumentLibrary attribute of Connection.
        /// </summary>
        public static string SharepointCreatedDocumentLibrary
        {
            get { return sSharepointCreatedDocumentLibrary; }
            set { sSharepointCreatedDocumentLibrary = value; }
        }

        private static string sSharepointCreatingTaskList = cSharepointCreatingTaskListDefault;
        /// <summary>
        /// Stored as the SharepointCreatingTaskList attribute of Connection.
        /// </summary>
        public static string SharepointCreatingTaskList
        {
            get { return sSharepointCreatingTaskList; }
            set { sSharepointCreatingTaskList = value; }
        }

        private static string sSharepointCreatedTaskList = cSharepointCreatedTaskListDefault;
        /// <summary>
        /// Stored as the SharepointCreatedTaskList attribute of Connection.
        /// </summary>
        public static string SharepointCreatedTaskList
        {
            get { return sSharepointCreatedTaskList; }
            set { sSharepointCreatedTaskList = value; }
        }

        private static string sSharepointCreatingLinkList = cSharepointCreatingLinkListDefault;
        /// <summary>
        /// Stored as the SharepointCreatingLinkList attribute of Connection.
        /// </summary>
        public static string SharepointCreatingLinkList
        {
            get { return sSharepointCreatingLinkList; }
            set { sSharepointCreatingLinkList = value; }
        }

        private static string sSharepointCreatedLinkList = cSharepointCreatedLinkListDefault;
        /// <summary>
        /// Stored as the SharepointCreatedLinkList attribute of Connection.
        /// </summary>
        public static string SharepointCreatedLinkList
        {
            get { return sSharepointCreatedLinkList; }
            set { sSharepointCreatedLinkList = value; }
        }

        private static string sSharepointValidatedProjectLayout = cSharepointValidatedProjectLayoutDefault;
        /// <summary>
        /// Stored as the SharepointValidatedProjectLayout attribute of Connection.
        /// </summary>
        public static string SharepointValidatedProjectLayout
        {
            get { return sSharepointValidatedProjectLayout; }
            set { sSharepointValidatedProjectLayout = value; }
        }

        private static string sSharepointCreatedWorkspace = cSharepointCreatedWorkspaceDefault;
        /// <summary>
        /// The last of the sixteen Connection attributes; saveConnection writes it after all the
        /// others.
        /// </summary>
        public static string SharepointCreatedWorkspace
        {
            get { return sSharepointCreatedWorkspace; }
            set { sSharepointCreatedWorkspace = value; }
        }

        private static string sSharepointLinkGetting = cSharepointLinkGettingDefault;
        /// <summary>
        /// This property and the next three are the HyperlinkRequester attributes. Each is restored
        /// only when its attribute is present in the file.
        /// </summary>
        public static string SharepointLinkGetting
        {
            get { return sSharepointLinkGetting; }
            set { sSharepointLinkGetting = value; }
        }

        private static string sSharepointLinkGet = cSharepointLinkGetDefault;
        /// <summary>
        /// Stored as the SharepointLinkGet attribute of HyperlinkRequester.
        /// </summary>
        public static string SharepointLinkGet
        {
            get { return sSharepointLinkGet; }
            set { sSharepointLinkGet = value; }
        }

        private static string sSharepointLinkWriting = cSharepointLinkWritingDefault;
        /// <summary>
        /// Stored as the SharepointLinkWriting attribute of HyperlinkRequester.
        /// </summary>
        public static string SharepointLinkWriting
        {
            get { return sSharepointLinkWriting; }
            set { sSharepointLinkWriting = value; }
        }

        private static string sSharepointLinkWritten = cSharepointLinkWrittenDefault;
        /// <summary>
        /// Stored as the SharepointLinkWritten attribute of HyperlinkRequester, the last of that
        /// element's four.
        /// </summary>
        public static string SharepointLinkWritten
        {
            get { return sSharepointLinkWritten; }
            set { sSharepointLinkWritten = value; }
        }

        private static string sSharepointMemberGet = cSharepointMemberGetDefault;
        /// <summary>
        /// This property and the next two are the MemberRequester attributes. Each is restored only
        /// when present in the file.
        /// </summary>
        public static string SharepointMemberGet
        {
            get { return sSharepointMemberGet; }
            set { sSharepointMemberGet = value; }
        }

        private static string sSharepointMemberGetting = cSharepointMemberGettingDefault;
        /// <summary>
        /// Stored as the SharepointMemberGetting attribute of MemberRequester.
        /// </summary>
        public static string SharepointMemberGetting
        {
            get { return sSharepointMemberGetting; }
            set { sSharepointMemberGetting = value; }
        }

        private static string sSharepointUserIDSet = cSharepointUserIDSetDefault;
        /// <summary>
        /// Written as the SharepointUserIDSet attribute of MemberRequester, the last of that
        /// element's three.
        /// </summary>
        public static string SharepointUserIDSet
        {
            get { return sSharepointUserIDSet; }
            set { sSharepointUserIDSet = value; }
        }

        private static string sConnectionWizardRadioButton = cConnectionWizardRadioButtonDefault;
        /// <summary>
        /// Held in the ConnectionWizard element as the ConnectionWizardRadioButton attribute, as
        /// are the eleven wizard labels that follow.
        /// </summary>
        public static string ConnectionWizardRadioButton
        {
            get { return sConnectionWizardRadioButton; }
            set { sConnectionWizardRadioButton = value; }
        }

        private static string sConnectionWizardDescription = cConnectionWizardDescriptionDefault;
        /// <summary>
        /// The long default description is written verbatim as an attribute value. XmlDocument
        /// escapes characters such as quotes, ampersands and angle brackets in it when saving.
        /// </summary>
        public static string ConnectionWizardDescription
        {
            get { return sConnectionWizardDescription; }
            set { sConnectionWizardDescription = value; }
        }

        private static string sConnectionWizardHelpURL = cConnectionWizardHelpURLDefault;
        /// <summary>
        /// Restored from the ConnectionWizardHelpURL attribute. An empty attribute in the file
        /// makes this an empty string rather than restoring the default.
        /// </summary>
        public static string ConnectionWizardHelpURL
        {
            get { return sConnectionWizardHelpURL; }
            set { sConnectionWizardHelpURL = value; }
        }

        private static string sConnectionWizardHelpURLDisplayName = cConnectionWizardHelpURLDisplayNameDefault;
        /// <summary>
        /// Paired with the help address inside ConnectionWizard and stored as the
        /// ConnectionWizardHelpURLDisplayName attribute.
        /// </summary>
        public static string ConnectionWizardHelpURLDisplayName
        {
            get { return sConnectionWizardHelpURLDisplayName; }
            set { sConnectionWizardHelpURLDisplayName = value; }
        }

        private static string sConnectionWizardDisplayBox = cConnectionWizardDisplayBoxDefault;
        /// <summary>
        /// Stored as the ConnectionWizardDisplayBox attribute of ConnectionWizard.
        /// </summary>
        public static string ConnectionWizardDisplayBox
        {
            get { return sConnectionWizardDisplayBox; }
            set { sConnectionWizardDisplayBox = value; }
        }

        private static string sShareProjectToLocalWorkGroupRadioButton = cShareProjectToLocalWorkGroupRadioButtonDefault;
        /// <summary>
        /// Stored as the ShareProjectToLocalWorkGroupRadioButton attribute of ConnectionWizard.
        /// </summary>
        public static string ShareProjectToLocalWorkGroupRadioButton
        {
            get { return sShareProjectToLocalWorkGroupRadioButton; }
            set { sShareProjectToLocalWorkGroupRadioButton = value; }
        }

        private static string sShareProjectToCloudWorkGroupRadioButton = cShareProjectToCloudWorkGroupRadioButtonDefault;
        /// <summary>
        /// Stored as the ShareProjectToCloudWorkGroupRadioButton attribute of ConnectionWizard.
        /// </summary>
        public static string ShareProjectToCloudWorkGroupRadioButton
        {
            get { return sShareProjectToCloudWorkGroupRadioButton; }
            set { sShareProjectToCloudWorkGroupRadioButton = value; }
        }

        private static string sShareProjectToSharePointSiteRadioButton = cShareProjectToSharePointSiteRadioButtonDefault;
        /// <summary>
        /// Stored as the ShareProjectToSharePointSiteRadioButton attribute of ConnectionWizard.
        /// This is separate from ConnectionWizardRadioButton, which has its own attribute and
        /// default.
        /// </summary>
        public static string ShareProjectToSharePointSiteRadioButton
        {
            get { return sShareProjectToSharePointSiteRadioButton; }
            set { sShareProjectToSharePointSiteRadioButton = value; }
        }

        private static string sWhatIsLocalWorkGroupLink = cWhatIsLocalWorkGroupLinkDefault;
        /// <summary>
        /// Stored as the WhatIsLocalWorkGroupLink attribute of ConnectionWizard.
        /// </summary>
        public static string WhatIsLocalWorkGroupLink
        {
            get { return sWhatIsLocalWorkGroupLink; }
            set { sWhatIsLocalWorkGroupLink = value; }
        }

        private static string sConnectionWizardBackButton = cConnectionWizardBackButtonDefault;

        /// <summary>
        /// The Back, Next and Cancel labels are the last three ConnectionWizard attributes written
        /// by saveConnectionWizard.
        /// </summary>
        public static string ConnectionWizardBackButton
        {
            get { return sConnectionWizardBackButton; }
            set { sConnectionWizardBackButton = value; }
        }

        private static string sConnectionWizardNextButton = cConnectionWizardNextButtonDefault;
        /// <summary>
        /// Stored as the ConnectionWizardNextButton attribute of ConnectionWizard.
        /// </summary>
        public static string ConnectionWizardNextButton
        {
            get { return sConnectionWizardNextButton; }
            set { sConnectionWizardNextButton = value; }
        }

        private static string sConnectionWizardCancelButton = cConnectionWizardCancelButtonDefault;
        /// <summary>
        /// Cancel is the only wizard label also reachable by key: GetValue and SetValue with
        /// cConnectionWizardCancelButtonName read and write this same field.
        /// </summary>
        public static string ConnectionWizardCancelButton
        {
            get { return sConnectionWizardCancelButton; }
            set { sConnectionWizardCancelButton = value; }
        }

        private static string sSharepointSite = cSharepointSiteDefault;
        /// <summary>
        /// Stored as the SharepointSite attribute of UseThisSite. This single label is separate
        /// from the SharePointSites list of addresses.
        /// </summary>
        public static string SharePointSite
        {
            get { return sSharepointSite; }
            set {sSharepointSite = value;}
        }

        private static string sTaskWebParts = cTaskWebPartsDefault;
        /// <summary>
        /// Stored as the TaskWebParts attribute of UseThisSite.
        /// </summary>
        public static string TaskWebparts
        {
            get { return sTaskWebParts; }
            set { sTaskWebParts = value; }
        }

        private static string sTitle = cTitleDefault;

        /// <summary>
        /// Stored as the Title attribute of UseThisSite. It is separate from WizardListTitle, which
        /// never reaches the file.
        /// </summary>
        public static string Title
        {
            get { return sTitle; }
            set { sTitle = value; }
        }

        private static string sDescription = cDescriptionDefault;

        /// <summary>
        /// Stored as the Description attribute of UseThisSite. It is separate from
        /// WizardListDescription, which never reaches the file.
        /// </summary>
        public static string Description
        {
            get { return sDescription; }
            set { sDescription = value; }
        }

        private static string sDocumentWebParts = cDocumentWebPartsDefault;

        /// <summary>
        /// Stored as the DocumentWebParts attribute of UseThisSite.
        /// </summary>
        public static string DocumentWebParts
        {
            get { return sDocumentWebParts; }
            set { sDocumentWebParts = value; }
        }

        private static string sCreateTaskList = cCreateTaskListDefault;
        /// <summary>
        /// Stored as the CreateTaskList attribute of UseThisSite.
        /// </summary>
        public static string CreateTaskList
        {
            get { return sCreateTaskList; }
            set { sCreateTaskList = value; }
        }

        private static string sCreateDocumentList = cCreateDocumentListDefault;
        /// <summary>
        /// Stored as the CreateDocumentList attribute of UseThisSite.
        /// </summary>
        public static string CreateDocumentList
        {
            get { return sCreateDocumentList; }
            set { sCreateDocumentList = value; }
        }

        private static string sTextBoxTaskListDisplayName = cTextBoxTaskListDisplayNameDefault;
        /// <summary>
        /// Stored as the TextBoxTaskListDisplayName attribute of UseThisSite.
        /// </summary>
        public static string TextBoxTaskListDisplayName
        {
            get { return sTextBoxTaskListDisplayName; }
            set { sTextBoxTaskListDisplayName = value; }
        }

        private static string sTextBoxDocumentListDisplayName = cTextBoxDocumentListDisplayNameDefault;
        /// <summary>
        /// Stored as the TextBoxDocumentListDisplayName attribute of UseThisSite, the last of that
        /// element's nine.
        /// </summary>
        public static string TextBoxDocumentListDisplayName
        {
            get { return sTextBoxDocumentListDisplayName; }
            set { sTextBoxDocumentListDisplayName = value; }
        }

        private static string sPrioritiesHigh = cPrioritiesHighDefault;
        /// <summary>
        /// The fifteen priority and status properties from here on are also reachable by key
        /// through GetValue and SetValue. Both paths read and write the same field, so each sees
        /// the other's change at once.
        /// </summary>
        public static string PrioritiesHigh
        {
            get { return sPrioritiesHigh; }
            set { sPrioritiesHigh = value; }
        }

        private static string sPrioritiesNormal = cPrioritiesNormalDefault;
        /// <summary>
        /// Saved under the PrioritiesNormal key, second in PriorityAndStatusKeys.
        /// </summary>
        public static string PrioritiesNormal
        {
            get { return sPrioritiesNormal; }
            set { sPrioritiesNormal = value; }
        }

        private static string sPrioritiesLow = cPrioritiesLowDefault;
        /// <summary>
        /// Saved under the PrioritiesLow key, the last of the three priorities.
        /// </summary>
        public static string PrioritiesLow
        {
            get { return sPrioritiesLow; }
            set { sPrioritiesLow = value; }
        }

        private static string sStatusesNotStarted = cStatusesNotStartedDefault;
        /// <summary>
        /// The first of the five task status keys, saved under StatusesNotStarted.
        /// </summary>
        public static string StatusesNotStarted
        {
            get { return sStatusesNotStarted; }
            set { sStatusesNotStarted = value; }
        }

        private static string sStatusesInProgress = cStatusesInProgressDefault;
        /// <summary>
        /// Saved under the StatusesInProgress key.
        /// </summary>
        public static string StatusesInProgress
        {
            get { return sStatusesInProgress; }
            set { sStatusesInProgress = value; }
        }

        private static string sStatusesCompleted = cStatusesCompletedDefault;
        /// <summary>
        /// Saved under the StatusesCompleted key.
        /// </summary>
        public static string StatusesCompleted
        {
            get { return sStatusesCompleted; }
            set { sStatusesCompleted = value; }
        }

        private static string sStatusesDeferred = cStatusesDeferredDefault;
        /// <summary>
        /// Saved under the StatusesDeferred key.
        /// </summary>
        public static string StatusesDeferred
        {
            get { return sStatusesDeferred; }
            set { sStatusesDeferred = value; }
        }

        private static string sStatusesWaiting = cStatusesWaitingDefault;
        /// <summary>
        /// Saved under the StatusesWaiting key, the last task status in PriorityAndStatusKeys.
        /// </summary>
        public static string StatusesWaiting
        {
            get { return sStatusesWaiting; }
            set { sStatusesWaiting = value; }
        }

        private static string sProjectHealthCritical = cProjectHealthCriticalDefault;
        /// <summary>
        /// The first of the three health keys, saved under ProjectHealthCritical.
        /// </summary>
        public static string ProjectHealthCritical
        {
            get { return sProjectHealthCritical; }
            set { sProjectHealthCritical = value; }
        }

        private static string sProjectHealthAtRisk = cProjectHealthAtRiskDefault;
        /// <summary>
        /// Saved under the ProjectHealthAtRisk key.
        /// </summary>
        public static string ProjectHealthAtRisk
        {
            get { return sProjectHealthAtRisk; }
            set { sProjectHealthAtRisk = value; }
        }

        private static string sProjectHealthOnTrack = cProjectHealthOnTrackDefault;
        /// <summary>
        /// Saved under the ProjectHealthOnTrack key.
        /// </summary>
        public static string ProjectHealthOnTrack
        {
            get { return sProjectHealthOnTrack; }
            set { sProjectHealthOnTrack = value; }
        }

        private static string sProjectStatusOpen = cProjectStatusOpenDefault;
        /// <summary>
        /// The first of the four project status keys, saved under ProjectStatusOpen.
        /// </summary>
        public static string ProjectStatusOpen
        {
            get { return sProjectStatusOpen; }
            set { sProjectStatusOpen = value; }
        }

        private static string sProjectStatusProposed = cProjectStatusProposedDefault;
        /// <summary>
        /// Saved under the ProjectStatusProposed key.
        /// </summary>
        public static string ProjectStatusProposed
        {
            get { return sProjectStatusProposed; }
            set { sProjectStatusProposed = value; }
        }

        private static string sProjectStatusNotStarted = cProjectStatusNotStartedDefault;
        /// <summary>
        /// Saved under the ProjectStatusNotStarted key, distinct from StatusesNotStarted despite
        /// the shared default text.
        /// </summary>
        public static string ProjectStatusNotStarted
        {
            get { return sProjectStatusNotStarted; }
            set { sProjectStatusNotStarted = value; }
        }

        private static string sProjectStatusClosed = cProjectStatusClosedDefault;
        /// <summary>
        /// Last key in PriorityAndStatusKeys, so it is the last attribute written into
        /// PrioritiesAndStatuses.
        /// </summary>
        public static string ProjectStatusClosed
        {
            get { return sProjectStatusClosed; }
            set { sProjectStatusClosed = value; }
        }
 
        private static string sRequireInitialLogin = cRequireInitialLoginDefault;    
        /// <summary>
        /// Starts false, so first login is not required unless a saved file contains "1".
        /// </summary>
        private static bool sRequireInitialLoginValue = false;
        /// <summary>
        /// Reads and writes the flag directly. The change reaches the file only when SaveXML is
        /// called.
        /// </summary>
        public static bool RequireInitialLogin
        {
            get { return sRequireInitialLoginValue; }
            set { sRequireInitialLoginValue = value; }
        }

        /// <summary>
        /// Builds a new list on each read, so callers may change the result without affecting later
        /// reads. The order here is the order in which savePrioritiesAndStatuses writes the
        /// attributes. Every key listed here also needs a branch in GetValue and SetValue to
        /// round-trip through the file.
        /// </summary>
        public static List<String> PriorityAndStatusKeys
        {
            get 
            {
                // Because the getter returns a new list, the foreach in savePrioritiesAndStatuses
                // takes one fresh copy when it starts. Adding to that copy would not change what
                // later reads return.
                List <string> priorityAndStatusKeys = new List<string>();
                // Fifteen keys in all: three priorities, five task statuses, three health levels
                // and four project statuses. The Cancel button key is accepted by GetValue,
                // SetValue and GetDefaultValue but is not listed, so it is not written into
                // PrioritiesAndStatuses.
                priorityAndStatusKeys.Add(cPrioritiesHighName);
                priorityAndStatusKeys.Add(cPrioritiesNormalName);
                priorityAndStatusKeys.Add(cPrioritiesLowName);
                priorityAndStatusKeys.Add(cStatusesNotStartedName);
                priorityAndStatusKeys.Add(cStatusesInProgressName);
                priorityAndStatusKeys.Add(cStatusesCompletedName);
                priorityAndStatusKeys.Add(cStatusesDeferredName);
                priorityAndStatusKeys.Add(cStatusesWaitingName);
                // The health keys come before the project status keys, which sets their attribute
                // order in the saved file.
                priorityAndStatusKeys.Add(cProjectHealthCriticalName);
                priorityAndStatusKeys.Add(cProjectHealthAtRiskName);
                priorityAndStatusKeys.Add(cProjectHealthOnTrackName);
                priorityAndStatusKeys.Add(cProjectStatusOpenName);
                priorityAndStatusKeys.Add(cProjectStatusProposedName);
                priorityAndStatusKeys.Add(cProjectStatusNotStartedName);
                priorityAndStatusKeys.Add(cProjectStatusClosedName);
                return priorityAndStatusKeys;
            }
        }

        /// <summary>
        /// Every section loader calls this on the root. When a hand-edited file has two elements
        /// with the same section name, only the first is read and later ones are ignored.
        /// </summary>
        private static XmlElement findChildElement(XmlElement xmlElement, string childElementName)
        {
            // Returns the first direct child with the given name, matched by exact, case-sensitive
            // Name, or null if there is none. A non-element child, such as a comment, is skipped.
            foreach (XmlElement element in xmlElement.SelectNodes("*"))
                if (element.Name == childElementName)
                    return element;
            // This null is the signal each loader tests to return early and leave that section's
            // settings untouched.
            return null;
        }

        /// <summary>
        /// Reads the file only when both the directory and the file exist; otherwise every value
        /// keeps its current setting. A malformed file makes Load throw before any section is
        /// applied. Each loader returns early when its section is missing, so a partial file
        /// updates only the sections it contains.
        /// </summary>
        public static void LoadXML()
        {
            // The path is built by plain concatenation, so LocalConfigurationDirectory must
            // already end with a separator. For example, "C:\cfg\" gives
            // "C:\cfg\SharePointConfiguration.xml".
            if (Directory.Exists(BaseConfiguration.LocalConfigurationDirectory) && File.Exists(BaseConfiguration.LocalConfigurationDirectory + SharepointConfiguration.cSharePointConfiguration + ".xml"))
            {
                // A new document is built for each call, so nothing from an earlier load is cached
                // or reused.
                XmlDocument xmlDocument = new XmlDocument();
                // Exceptions from Load are not caught in this method and reach whoever called
                // LoadXML.
                xmlDocument.Load(BaseConfiguration.LocalConfigurationDirectory + SharepointConfiguration.cSharePointConfiguration + ".xml");

                // Sections are located by element name under the root, not by position, so the
                // order of these calls does not have to match the order SaveXML writes them.
                loadSharePointSites(xmlDocument.DocumentElement);
                // If loadSharePointSites throws, the loaders below never run, while any sites
                // appended before the failing node stay in the list.
                loadConnection(xmlDocument.DocumentElement);
                loadHyperLinkRequester(xmlDocument.DocumentElement);
                loadMemberRequester(xmlDocument.DocumentElement);
                loadConnectionWizard(xmlDocument.DocumentElement);
                loadUseThisSite(xmlDocument.DocumentElement);
                // The root's own name is not checked, so any root element whose children carry
                // these section names is read.
                loadPrioritiesAndStatuses(xmlDocument.DocumentElement);
                // The login flag is read last. Its section is independent of the others, so its
                // place in this sequence does not affect the result.
                loadSharePointSpecific(xmlDocument.DocumentElement);
            }
        }

        /// <summary>
        /// Appends each SharePointSite child's text to the list as written, with no lower-casing
        /// and no removal of entries already in memory. Calling LoadXML twice without clearing the
        /// list first repeats every site. A missing section leaves the list unchanged.
        /// </summary>
        private static void loadSharePointSites(XmlElement xmlElement)
        {
            // The sites section is looked up directly under the root only; a SharePointSites
            // element nested deeper is not found.
            XmlElement sharePointSitesElement = findChildElement(xmlElement, cSharePointSites);
            if (sharePointSitesElement == null)
                return;

            // The foreach casts each child to XmlElement, so a comment or text node directly
            // inside the sites element throws an InvalidCastException here.
            foreach (XmlElement n in sharePointSitesElement)
            {
                // The child name is compared with a case-sensitive literal, so an element named
                // sharepointsite is skipped. InnerText joins the text of all descendants, so
                // markup inside an entry ends up flattened into one string.
                if (n.Name == "SharePointSite")
                    sSharePointSites.Add(n.InnerText);
            }
        }

        /// <summary>
        /// Writes one SharePointSite element per entry, in list order. An empty list still writes
        /// the empty SharePointSites element.
        /// </summary>
        private static void saveSharePointSites(XmlDocument xmlDocument, XmlElement xmlElement)
        {
            // The section element is attached to the root before its children are added. Doing it
            // in the other order would give the same saved output.
            XmlElement sharePointSitesElement = xmlDocument.CreateElement(cSharePointSites);
            xmlElement.AppendChild(sharePointSitesElement);
            // Entries go out in list order. A list kept by AddSharePointSite is saved
            // most-recent-first and, when loaded into an empty list, comes back in that same
            // order.
            foreach (string cell in sSharePointSites)
            {
                // This element name must equal the literal compared in loadSharePointSites, or
                // saved sites are skipped on load.
                XmlElement sharePointSiteElement = xmlDocument.CreateElement("SharePointSite");
                // Setting InnerText escapes characters such as ampersands and angle brackets, so a
                // site string is stored as text content and never parsed as markup.
                sharePointSiteElement.InnerText = cell;
                sharePointSitesElement.AppendChild(sharePointSiteElement);
            }
        }

        /// <summary>
        /// Each attribute overrides its setting only when present. A missing attribute keeps the
        /// current value, so older files with fewer attributes still load.
        /// </summary>
        private static void loadConnection(XmlElement xmlElement)
        {
            XmlElement connectionElement = findChildElement(xmlElement, cConnection);
            if (connectionElement == null)
                return;
            // The collection's name indexer returns null for an attribute that is not present
            // rather than throwing. The null tests below rely on that.
            XmlAttributeCollection connectionAttributes = connectionElement.Attributes;

            // Attribute lookup by name is case-sensitive and must use the same constant that
            // saveConnection writes, or the value is silently ignored on load.
            XmlAttribute connectionAttribute = connectionAttributes[cSharepointTestConnectionName];
            if (connectionAttribute != null)
                sSharepointTestConnection = connectionAttribute.Value;

            connectionAttribute = connectionAttributes[cSharepointCredentialsNeededName];
            if (connectionAttribute != null)
                sSharepointCredentialsNeeded = connectionAttribute.Value;

            connectionAttribute = connectionAttributes[cSharepointCredentialsVerifiedAndAuthenticatedName];
            if (connectionAttribute != null)
                sSharepointCredentialsVerifiedAndAuthenticated = connectionAttribute.Value;

            connectionAttribute = connectionAttributes[cSharepointLockingName];
            if (connectionAttribute != null)
                sSharepointLocking = connectionAttribute.Value;

            connectionAttribute = connectionAttributes[cSharepointUnlockingName];
            if (connectionAttribute != null)
                sSharepointUnlocking = connectionAttribute.Value;

            connectionAttribute = connectionAttributes[cSharepointErrorLockFailedRetryingName];
            if (connectionAttribute != null)
                sSharepointErrorLockFailedRetrying = connectionAttribute.Value;

            connectionAttribute = connectionAttributes[cSharepointErrorUnlockFailedRetryingName];
            if (connectionAttribute != null)
                sSharepointErrorUnlockFailedRetrying = connectionAttribute.Value;

            connectionAttribute = connectionAttributes[cSharepointReceivedListCollectionName];
            if (connectionAttribute != null)
                sSharepointReceivedListCollection = connectionAttribute.Value;

            connectionAttribute = connectionAttributes[cSharepointCreatingDocumentLibraryName];
            if (connectionAttribute != null)
                sSharepointCreatingDocumentLibrary = connectionAttribute.Value;

            connectionAttribute = connectionAttributes[cSharepointCreatedDocumentLibraryName];
            if (connectionAttribute != null)
                sSharepointCreatedDocumentLibrary = connectionAttribute.Value;

            connectionAttribute = connectionAttributes[cSharepointCreatingTaskListName];
            if (connectionAttribute != null)
                sSharepointCreatingTaskList = connectionAttribute.Value;

            connectionAttribute = connectionAttributes[cSharepointCreatedTaskListName];
            if (connectionAttribute != null)
                sSharepointCreatedTaskList = connectionAttribute.Value;

            connectionAttribute = connectionAttributes[cSharepointCreatingLinkListName];
            if (connectionAttribute != null)
                sSharepointCreatingLinkList = connectionAttribute.Value;

            connectionAttribute = connectionAttributes[cSharepointCreatedLinkListName];
            if (connectionAttribute != null)
                sSharepointCreatedLinkList = connectionAttribute.Value;

            connectionAttribute = connectionAttributes[cSharepointValidatedProjectLayoutName];
            if (connectionAttribute != null)
                sSharepointValidatedProjectLayout = connectionAttribute.Value;

            // An attribute present with an empty value still replaces the message with an empty
            // string; only absence keeps the old text. Attributes whose names are not listed in
            // this method are ignored.
            connectionAttribute = connectionAttributes[cSharepointCreatedWorkspaceName];
            if (connectionAttribute != null)
                sSharepointCreatedWorkspace = connectionAttribute.Value;

        }

        /// <summary>
        /// Writes every connection message as an attribute under one Connection element, using the
        /// same name constants that loadConnection reads.
        /// </summary>
        private static void saveConnection(XmlDocument xmlDocument, XmlElement xmlElement)
        {
            XmlElement connectionElement = xmlDocument.CreateElement(cConnection);
            // Each saver appends its element to the root it is given and fills it afterwards, so
            // sections never nest inside one another.
            xmlElement.AppendChild(connectionElement);

            // CreateAttribute returns a detached attribute owned by the document. It becomes part
            // of the output only once it is appended to the element.
            XmlAttribute connectionAttribute = xmlDocument.CreateAttribute(cSharepointTestConnectionName);
            connectionAttribute.Value = sSharepointTestConnection;
            // XmlAttributeCollection.Append removes any attribute already present with the same
            // name. Two settings sharing one Name constant would therefore leave only the later
            // value in the file.
            connectionElement.Attributes.Append(connectionAttribute);

            connectionAttribute = xmlDocument.CreateAttribute(cSharepointCredentialsNeededName);
            connectionAttribute.Value = sSharepointCredentialsNeeded;
            connectionElement.Attributes.Append(connectionAttribute);

            connectionAttribute = xmlDocument.CreateAttribute(cSharepointCredentialsVerifiedAndAuthenticatedName);
            connectionAttribute.Value = sSharepointCredentialsVerifiedAndAuthenticated;
            connectionElement.Attributes.Append(connectionAttribute);

            connectionAttribute = xmlDocument.CreateAttribute(cSharepointLockingName);
            connectionAttribute.Value = sSharepointLocking;
            connectionElement.Attributes.Append(connectionAttribute);

            connectionAttribute = xmlDocument.CreateAttribute(cSharepointUnlockingName);
            connectionAttribute.Value = sSharepointUnlocking;
            connectionElement.Attributes.Append(connectionAttribute);

            connectionAttribute = xmlDocument.CreateAttribute(cSharepointErrorLockFailedRetryingName);
            connectionAttribute.Value = sSharepointErrorLockFailedRetrying;
            connectionElement.Attributes.Append(connectionAttribute);

            connectionAttribute = xmlDocument.CreateAttribute(cSharepointErrorUnlockFailedRetryingName);
            connectionAttribute.Value = sSharepointErrorUnlockFailedRetrying;
            connectionElement.Attributes.Append(connectionAttribute);

            connectionAttribute = xmlDocument.CreateAttribute(cSharepointReceivedListCollectionName);
            connectionAttribute.Value = sSharepointReceivedListCollection;
            connectionElement.Attributes.Append(connectionAttribute);

            connectionAttribute = xmlDocument.CreateAttribute(cSharepointCreatingDocumentLibraryName);
            connectionAttribute.Value = sSharepointCreatingDocumentLibrary;
            connectionElement.Attributes.Append(connectionAttribute);

            connectionAttribute = xmlDocument.CreateAttribute(cSharepointCreatedDocumentLibraryName);
            connectionAttribute.Value = sSharepointCreatedDocumentLibrary;
            connectionElement.Attributes.Append(connectionAttribute);

            connectionAttribute = xmlDocument.CreateAttribute(cSharepointCreatingTaskListName);
            connectionAttribute.Value = sSharepointCreatingTaskList;
            connectionElement.Attributes.Append(connectionAttribute);

            connectionAttribute = xmlDocument.CreateAttribute(cSharepointCreatedTaskListName);
            connectionAttribute.Value = sSharepointCreatedTaskList;
            connectionElement.Attributes.Append(connectionAttribute);

            connectionAttribute = xmlDocument.CreateAttribute(cSharepointCreatingLinkListName);
            connectionAttribute.Value = sSharepointCreatingLinkList;
            connectionElement.Attributes.Append(connectionAttribute);

            connectionAttribute = xmlDocument.CreateAttribute(cSharepointCreatedLinkListName);
            connectionAttribute.Value = sSharepointCreatedLinkList;
            connectionElement.Attributes.Append(connectionAttribute);

            connectionAttribute = xmlDocument.CreateAttribute(cSharepointValidatedProjectLayoutName);
            connectionAttribute.Value = sSharepointValidatedProjectLayout;
            connectionElement.Attributes.Append(connectionAttribute);

            connectionAttribute = xmlDocument.CreateAttribute(cSharepointCreatedWorkspaceName);
            connectionAttribute.Value = sSharepointCreatedWorkspace;
            connectionElement.Attributes.Append(connectionAttribute);

        }

        /// <summary>
        /// Same pattern as loadConnection: a missing element or attribute leaves the current values
        /// unchanged.
        /// </summary>
        private static void loadHyperLinkRequester(XmlElement xmlElement)
        {
            // Looks for the HyperlinkRequester spelling held in cHyperLinkRequester. A file that
            // spells it HyperLinkRequester with a capital L would not match, and the four link
            // messages would keep their current values.
            XmlElement hyperLinkRequesterElement = findChildElement(xmlElement, cHyperLinkRequester);
            if (hyperLinkRequesterElement == null)
                return;
            XmlAttributeCollection hyperLinkRequesterAttributes = hyperLinkRequesterElement.Attributes;

            XmlAttribute hyperLinkRequesterAttribute = hyperLinkRequesterAttributes[cSharepointLinkGettingName];
            if (hyperLinkRequesterAttribute != null)
                sSharepointLinkGetting = hyperLinkRequesterAttribute.Value;

            hyperLinkRequesterAttribute = hyperLinkRequesterAttributes[cSharepointLinkGetName];
            if (hyperLinkRequesterAttribute != null)
                sSharepointLinkGet = hyperLinkRequesterAttribute.Value;

            hyperLinkRequesterAttribute = hyperLinkRequesterAttributes[cSharepointLinkWritingName];
            if (hyperLinkRequesterAttribute != null)
                sSharepointLinkWriting = hyperLinkRequesterAttribute.Value;

            // Attribute order in the file does not matter here, since each value is fetched by
            // name.
            hyperLinkRequesterAttribute = hyperLinkRequesterAttributes[cSharepointLinkWrittenName];
            if (hyperLinkRequesterAttribute != null)
                sSharepointLinkWritten = hyperLinkRequesterAttribute.Value;
        }

        /// <summary>
        /// Uses the attribute names that loadHyperLinkRequester reads, so changing a name constant
        /// changes both sides together.
        /// </summary>
        private static void saveHyperLinkRequester(XmlDocument xmlDocument, XmlElement xmlElement)
        {
            XmlElement hyperLinkRequesterElement = xmlDocument.CreateElement(cHyperLinkRequester);
            xmlElement.AppendChild(hyperLinkRequesterElement);

            // Same pattern as saveConnection: create the attribute, set its value, then append it,
            // once for each of the four link messages.
            XmlAttribute hyperLinkRequesterAttribute = xmlDocument.CreateAttribute(cSharepointLinkGettingName);
            hyperLinkRequesterAttribute.Value = sSharepointLinkGetting;
            hyperLinkRequesterElement.Attributes.Append(hyperLinkRequesterAttribute);

            hyperLinkRequesterAttribute = xmlDocument.CreateAttribute(cSharepointLinkGetName);
            hyperLinkRequesterAttribute.Value = sSharepointLinkGet;
            hyperLinkRequesterElement.Attributes.Append(hyperLinkRequesterAttribute);

            hyperLinkRequesterAttribute = xmlDocument.CreateAttribute(cSharepointLinkWritingName);
            hyperLinkRequesterAttribute.Value = sSharepointLinkWriting;
            hyperLinkRequesterElement.Attributes.Append(hyperLinkRequesterAttribute);

            hyperLinkRequesterAttribute = xmlDocument.CreateAttribute(cSharepointLinkWrittenName);
            hyperLinkRequesterAttribute.Value = sSharepointLinkWritten;
            hyperLinkRequesterElement.Attributes.Append(hyperLinkRequesterAttribute);
        }

        /// <summary>
        /// A missing element or attribute leaves the current member-request messages unchanged.
        /// </summary>
        private static void loadMemberRequester(XmlElement xmlElement)
        {
            // A missing MemberRequester section leaves the three member messages as they were.
            XmlElement memberRequesterElement = findChildElement(xmlElement, cMemberRequester);
            if (memberRequesterElement == null)
                return;
            XmlAttributeCollection memberRequesterAttributes = memberRequesterElement.Attributes;

            XmlAttribute memberRequesterAttribute = memberRequesterAttributes[cSharepointMemberGetName];
            if (memberRequesterAttribute != null)
                sSharepointMemberGet = memberRequesterAttribute.Value;

            memberRequesterAttribute = memberRequesterAttributes[cSharepointMemberGettingName];
            if (memberRequesterAttribute != null)
                sSharepointMemberGetting = memberRequesterAttribute.Value;

            // The user ID message is matched by its full name like the others; this loader has no
            // alternative names it accepts.
            memberRequesterAttribute = memberRequesterAttributes[cSharepointUserIDSetName];
            if (memberRequesterAttribute != null)
                sSharepointUserIDSet = memberRequesterAttribute.Value;
        }

        /// <summary>
        /// Uses the attribute names that loadMemberRequester reads.
        /// </summary>
        private static void saveMemberRequester(XmlDocument xmlDocument, XmlElement xmlElement)
        {
            XmlElement memberRequesterElement = xmlDocument.CreateElement(cMemberRequester);
            xmlElement.AppendChild(memberRequesterElement);

            // Three attributes are written, matching the three names that loadMemberRequester
            // reads.
            XmlAttribute memberRequesterAttribute = xmlDocument.CreateAttribute(cSharepointMemberGetName);
            memberRequesterAttribute.Value = sSharepointMemberGet;
            memberRequesterElement.Attributes.Append(memberRequesterAttribute);

            memberRequesterAttribute = xmlDocument.CreateAttribute(cSharepointMemberGettingName);
            memberRequesterAttribute.Value = sSharepointMemberGetting;
            memberRequesterElement.Attributes.Append(memberRequesterAttribute);

            memberRequesterAttribute = xmlDocument.CreateAttribute(cSharepointUserIDSetName);
            memberRequesterAttribute.Value = sSharepointUserIDSet;
            memberRequesterElement.Attributes.Append(memberRequesterAttribute);
        }

        /// <summary>
        /// Reads the wizard labels, help link and its display text. Each present attribute replaces
        /// the current value, and an empty attribute sets the label to an empty string.
        /// </summary>
        private static void loadConnectionWizard(XmlElement xmlElement)
        {
            XmlElement connectionWizardElement = findChildElement(xmlElement, cConnectionWizard);
            if (connectionWizardElement == null)
                return;
            XmlAttributeCollection connectionWizardAttributes = connectionWizardElement.Attributes;

            XmlAttribute connectionWizardAttribute = connectionWizardAttributes[cConnectionWizardRadioButtonName];
            if (connectionWizardAttribute != null)
                sConnectionWizardRadioButton = connectionWizardAttribute.Value;

            connectionWizardAttribute = connectionWizardAttributes[cConnectionWizardDescriptionName];
            if (connectionWizardAttribute != null)
                sConnectionWizardDescription = connectionWizardAttribute.Value;

            // The help address loaded here replaces the built-in link as plain text; nothing in
            // this loader checks its form.
            connectionWizardAttribute = connectionWizardAttributes[cConnectionWizardHelpURLName];
            if (connectionWizardAttribute != null)
                sConnectionWizardHelpURL = connectionWizardAttribute.Value;

            connectionWizardAttribute = connectionWizardAttributes[cConnectionWizardHelpURLDisplayNameName];
            if (connectionWizardAttribute != null)
                sConnectionWizardHelpURLDisplayName = connectionWizardAttribute.Value;

            connectionWizardAttribute = connectionWizardAttributes[cConnectionWizardDisplayBoxName];
            if (connectionWizardAttribute != null)
                sConnectionWizardDisplayBox = connectionWizardAttribute.Value;

            connectionWizardAttribute = connectionWizardAttributes[cShareProjectToLocalWorkGroupRadioButtonName];
            if (connectionWizardAttribute != null)
                sShareProjectToLocalWorkGroupRadioButton = connectionWizardAttribute.Value;

            connectionWizardAttribute = connectionWizardAttributes[cShareProjectToCloudWorkGroupRadioButtonName];
            if (connectionWizardAttribute != null)
                sShareProjectToCloudWorkGroupRadioButton = connectionWizardAttribute.Value;

            connectionWizardAttribute = connectionWizardAttributes[cShareProjectToSharePointSiteRadioButtonName];
            if (connectionWizardAttribute != null)
                sShareProjectToSharePointSiteRadioButton = connectionWizardAttribute.Value;

            connectionWizardAttribute = connectionWizardAttributes[cWhatIsLocalWorkGroupLinkName];
            if (connectionWizardAttribute != null)
                sWhatIsLocalWorkGroupLink = connectionWizardAttribute.Value;

            connectionWizardAttribute = connectionWizardAttributes[cConnectionWizardBackButtonName];
            if (connectionWizardAttribute != null)
                sConnectionWizardBackButton = connectionWizardAttribute.Value;

            connectionWizardAttribute = connectionWizardAttributes[cConnectionWizardNextButtonName];
            if (connectionWizardAttribute != null)
                sConnectionWizardNextButton = connectionWizardAttribute.Value;

            // The Cancel label can also be changed through SetValue, which writes this same field,
            // so whichever runs last decides the value.
            connectionWizardAttribute = connectionWizardAttributes[cConnectionWizardCancelButtonName];
            if (connectionWizardAttribute != null)
                sConnectionWizardCancelButton = connectionWizardAttribute.Value;
        }

        /// <summary>
        /// Writes every wizard label as an attribute of one ConnectionWizard element.
        /// </summary>
        private static void saveConnectionWizard(XmlDocument xmlDocument, XmlElement xmlElement)
        {
            XmlElement connectionWizardElement = xmlDocument.CreateElement(cConnectionWizard);
            xmlElement.AppendChild(connectionWizardElement);

            // Twelve attributes are written below, matching the twelve names loadConnectionWizard
            // reads.
            XmlAttribute connectionWizardAttribute = xmlDocument.CreateAttribute(cConnectionWizardRadioButtonName);
            connectionWizardAttribute.Value = sConnectionWizardRadioButton;
            connectionWizardElement.Attributes.Append(connectionWizardAttribute);

            connectionWizardAttribute = xmlDocument.CreateAttribute(cConnectionWizardDescriptionName);
            connectionWizardAttribute.Value = sConnectionWizardDescription;
            connectionWizardElement.Attributes.Append(connectionWizardAttribute);

            connectionWizardAttribute = xmlDocument.CreateAttribute(cConnectionWizardHelpURLName);
            connectionWizardAttribute.Value = sConnectionWizardHelpURL;
            connectionWizardElement.Attributes.Append(connectionWizardAttribute);

            connectionWizardAttribute = xmlDocument.CreateAttribute(cConnectionWizardHelpURLDisplayNameName);
            connectionWizardAttribute.Value = sConnectionWizardHelpURLDisplayName;
            connectionWizardElement.Attributes.Append(connectionWizardAttribute);

            connectionWizardAttribute = xmlDocument.CreateAttribute(cConnectionWizardDisplayBoxName);
            connectionWizardAttribute.Value = sConnectionWizardDisplayBox;
            connectionWizardElement.Attributes.Append(connectionWizardAttribute);

            connectionWizardAttribute = xmlDocument.CreateAttribute(cShareProjectToLocalWorkGroupRadioButtonName);
            connectionWizardAttribute.Value = sShareProjectToLocalWorkGroupRadioButton;
            connectionWizardElement.Attributes.Append(connectionWizardAttribute);

            connectionWizardAttribute = xmlDocument.CreateAttribute(cShareProjectToCloudWorkGroupRadioButtonName);
            connectionWizardAttribute.Value = sShareProjectToCloudWorkGroupRadioButton;
            connectionWizardElement.Attributes.Append(connectionWizardAttribute);

            connectionWizardAttribute = xmlDocument.CreateAttribute(cShareProjectToSharePointSiteRadioButtonName);
            connectionWizardAttribute.Value = sShareProjectToSharePointSiteRadioButton;
            connectionWizardElement.Attributes.Append(connectionWizardAttribute);

            connectionWizardAttribute = xmlDocument.CreateAttribute(cWhatIsLocalWorkGroupLinkName);
            connectionWizardAttribute.Value = sWhatIsLocalWorkGroupLink;
            connectionWizardElement.Attributes.Append(connectionWizardAttribute);

            connectionWizardAttribute = xmlDocument.CreateAttribute(cConnectionWizardBackButtonName);
            connectionWizardAttribute.Value = sConnectionWizardBackButton;
            connectionWizardElement.Attributes.Append(connectionWizardAttribute);

            connectionWizardAttribute = xmlDocument.CreateAttribute(cConnectionWizardNextButtonName);
            connectionWizardAttribute.Value = sConnectionWizardNextButton;
            connectionWizardElement.Attributes.Append(connectionWizardAttribute);

            // The Cancel label is written here rather than in PrioritiesAndStatuses, even though
            // GetValue also accepts its key.
            connectionWizardAttribute = xmlDocument.CreateAttribute(cConnectionWizardCancelButtonName);
            connectionWizardAttribute.Value = sConnectionWizardCancelButton;
            connectionWizardElement.Attributes.Append(connectionWizardAttribute);
        }

        /// <summary>
        /// Reads the labels for the site and list page. Absent attributes keep their current
        /// values.
        /// </summary>
        private static void loadUseThisSite(XmlElement xmlElement)
        {
            XmlElement useThisSiteElement = findChildElement(xmlElement, cUseThisSite);
            if (useThisSiteElement == null)
                return;
            XmlAttributeCollection useThisSiteAttributes = useThisSiteElement.Attributes;

            // This attribute belongs to UseThisSite and feeds sSharepointSite, a single label
            // separate from the SharePointSites list of addresses.
            XmlAttribute useThisSiteAttribute = useThisSiteAttributes[cSharepointSiteName];
            if (useThisSiteAttribute != null)
                sSharepointSite = useThisSiteAttribute.Value;

            useThisSiteAttribute = useThisSiteAttributes[cTaskWebPartsName];
            if (useThisSiteAttribute != null)
                sTaskWebParts = useThisSiteAttribute.Value;

            // These Title and Description attributes feed sTitle and sDescription, not the
            // WizardList fields whose defaults use the same words.
            useThisSiteAttribute = useThisSiteAttributes[cTitleName];
            if (useThisSiteAttribute != null)
                sTitle = useThisSiteAttribute.Value;

            useThisSiteAttribute = useThisSiteAttributes[cDescriptionName];
            if (useThisSiteAttribute != null)
                sDescription = useThisSiteAttribute.Value;

            useThisSiteAttribute = useThisSiteAttributes[cDocumentWebPartsName];
            if (useThisSiteAttribute != null)
                sDocumentWebParts = useThisSiteAttribute.Value;

            useThisSiteAttribute = useThisSiteAttributes[cCreateTaskListName];
            if (useThisSiteAttribute != null)
                sCreateTaskList = useThisSiteAttribute.Value;

            useThisSiteAttribute = useThisSiteAttributes[cCreateDocumentListName];
            if (useThisSiteAttribute != null)
                sCreateDocumentList = useThisSiteAttribute.Value;

            useThisSiteAttribute = useThisSiteAttributes[cTextBoxTaskListDisplayNameName];
            if (useThisSiteAttribute != null)
                sTextBoxTaskListDisplayName = useThisSiteAttribute.Value;

            useThisSiteAttribute = useThisSiteAttributes[cTextBoxDocumentListDisplayNameName];
            if (useThisSiteAttribute != null)
                sTextBoxDocumentListDisplayName = useThisSiteAttribute.Value;
        }

        /// <summary>
        /// Uses the attribute names that loadUseThisSite reads.
        /// </summary>
        private static void saveUseThisSite(XmlDocument xmlDocument, XmlElement xmlElement)
        {
            XmlElement useThisSiteElement = xmlDocument.CreateElement(cUseThisSite);
            xmlElement.AppendChild(useThisSiteElement);

            // Nine attributes are written below, in the same order that loadUseThisSite reads
            // them.
            XmlAttribute useThisSiteAttribute = xmlDocument.CreateAttribute(cSharepointSiteName);
            useThisSiteAttribute.Value = sSharepointSite;
            useThisSiteElement.Attributes.Append(useThisSiteAttribute);

            useThisSiteAttribute = xmlDocument.CreateAttribute(cTaskWebPartsName);
            useThisSiteAttribute.Value = sTaskWebParts;
            useThisSiteElement.Attributes.Append(useThisSiteAttribute);

            useThisSiteAttribute = xmlDocument.CreateAttribute(cTitleName);
            useThisSiteAttribute.Value = sTitle;
            useThisSiteElement.Attributes.Append(useThisSiteAttribute);

            useThisSiteAttribute = xmlDocument.CreateAttribute(cDescriptionName);
            useThisSiteAttribute.Value = sDescription;
            useThisSiteElement.Attributes.Append(useThisSiteAttribute);

            useThisSiteAttribute = xmlDocument.CreateAttribute(cDocumentWebPartsName);
            useThisSiteAttribute.Value = sDocumentWebParts;
            useThisSiteElement.Attributes.Append(useThisSiteAttribute);

            useThisSiteAttribute = xmlDocument.CreateAttribute(cCreateTaskListName);
            useThisSiteAttribute.Value = sCreateTaskList;
            useThisSiteElement.Attributes.Append(useThisSiteAttribute);

            useThisSiteAttribute = xmlDocument.CreateAttribute(cCreateDocumentListName);
            useThisSiteAttribute.Value = sCreateDocumentList;
            useThisSiteElement.Attributes.Append(useThisSiteAttribute);

            useThisSiteAttribute = xmlDocument.CreateAttribute(cTextBoxTaskListDisplayNameName);
            useThisSiteAttribute.Value = sTextBoxTaskListDisplayName;
            useThisSiteElement.Attributes.Append(useThisSiteAttribute);

            useThisSiteAttribute = xmlDocument.CreateAttribute(cTextBoxDocumentListDisplayNameName);
            useThisSiteAttribute.Value = sTextBoxDocumentListDisplayName;
            useThisSiteElement.Attributes.Append(useThisSiteAttribute);
        }

        /// <summary>
        /// Unlike the other loaders, this one walks every attribute of the element and lets
        /// SetValue pick the field, so an attribute with an unknown name is read and dropped. An
        /// attribute named ConnectionWizardCancelButton placed here would also change the wizard's
        /// Cancel label, because SetValue accepts that key.
        /// </summary>
        private static void loadPrioritiesAndStatuses(XmlElement xmlElement)
        {
            XmlElement prioritiesAndStatusesElement = findChildElement(xmlElement, cPrioritiesAndStatuses);
            if (prioritiesAndStatusesElement == null)
                return;
            XmlAttributeCollection prioritiesAndStatusesAttributes = prioritiesAndStatusesElement.Attributes;

            // Attributes are applied in file order. A repeated attribute name cannot reach this
            // loop, because XML with duplicate attributes fails in Load.
            foreach (XmlAttribute attribute in prioritiesAndStatusesAttributes)
            {
                // The XML attribute name is passed as the key, so the key matching in SetValue is
                // case-sensitive and exact.
                SetValue(attribute.Name, attribute.Value); 
            }
        }

        /// <summary>
        /// The flag is true only when the attribute is exactly "1". Any other text, such as "true"
        /// or "0", sets it to false, and a missing attribute leaves the current value unchanged.
        /// </summary>
        private static void loadSharePointSpecific(XmlElement xmlElement)
        {
            // A file without SharePointSpecific leaves the flag at its current value, which is
            // false unless a setter or an earlier load changed it.
            XmlElement sharePointSpecificElement = findChildElement(xmlElement, cSharePointSpecific);
            if (sharePointSpecificElement == null)
                return;
            XmlAttributeCollection sharepointSpecificAttributes = sharePointSpecificElement.Attributes;

            XmlAttribute sharepointSpecificAttribute = sharepointSpecificAttributes[cRequireInitialLoginValueName];
            // Matched by exact string comparison, so surrounding whitespace makes the value read
            // as false.
            if (sharepointSpecificAttribute != null)
                sRequireInitialLoginValue = (sharepointSpecificAttribute.Value == "1");
        } 

        /// <summary>
        /// The attribute set is driven entirely by PriorityAndStatusKeys, so adding a key there
        /// both saves it here and lets loadPrioritiesAndStatuses restore it through SetValue.
        /// </summary>
        private static void savePrioritiesAndStatuses(XmlDocument xmlDocument, XmlElement xmlElement)
        {
            // The element is created even when every priority and status still holds its default.
            XmlElement prioritiesAndStatusesElement = xmlDocument.CreateElement(cPrioritiesAndStatuses);
            xmlElement.AppendChild(prioritiesAndStatusesElement);

            // Attributes are written in PriorityAndStatusKeys order, from PrioritiesHigh to
            // ProjectStatusClosed.
            foreach (string key in SharepointConfiguration.PriorityAndStatusKeys)
            {
                // The key is used directly as an XML attribute name, so every key must be a valid
                // XML name.
                XmlAttribute prioritiesAndStatusesAttribute = xmlDocument.CreateAttribute(key);
                // GetValue returns the current in-memory text, so values changed through SetValue
                // or through the properties are what gets saved.
                prioritiesAndStatusesAttribute.Value = GetValue(key);
                prioritiesAndStatusesElement.Attributes.Append(prioritiesAndStatusesAttribute);
            }
        }

        /// <summary>
        /// Always writes the flag, so once a file has been saved, later loads set the flag
        /// explicitly instead of relying on its false starting value.
        /// </summary>
        private static void saveSharePointSpecific(XmlDocument xmlDocument, XmlElement xmlElement)
        {
            XmlElement sharePointSpecificElement = xmlDocument.CreateElement(cSharePointSpecific);
            xmlElement.AppendChild(sharePointSpecificElement);

            XmlAttribute sharepointSpecificAttribute = xmlDocument.CreateAttribute(cRequireInitialLoginValueName);
            // Written as "1" or "0" to match the exact "1" test in loadSharePointSpecific.
            sharepointSpecificAttribute.Value = sRequireInitialLoginValue ? "1":"0";
            sharePointSpecificElement.Attributes.Append(sharepointSpecificAttribute);
        } 


        /// <summary>
        /// Always builds a complete new document from the in-memory values and overwrites the whole
        /// file. Every section and every attribute is written even when it still holds its default.
        /// </summary>
        public static void SaveXML()
        {
            // A new document is built every time. The existing file is not read or merged, so
            // elements or attributes this class does not write are lost on save.
            XmlDocument xmlDocument = new XmlDocument();
            // Creates the XML declaration node; the namespace argument has no effect on the
            // declaration.
            XmlNode declarationNode = xmlDocument.CreateNode(XmlNodeType.XmlDeclaration, "", cNamespaceURI);
            // The declaration is appended before the root element because an XML declaration must
            // be the first node of the document.
            xmlDocument.AppendChild(declarationNode);
            // The root is created with an empty namespace, so elements written here match the
            // plain names that findChildElement compares.
            XmlElement rootElement = xmlDocument.CreateElement("", cSharePointConfiguration, "");
            // AppendChild makes this the document's single element; the section savers then add
            // their elements beneath it.
            xmlDocument.AppendChild(rootElement);

            // This write order sets the element order in the file. Loading finds sections by name,
            // so reordering these calls does not break reading.
            saveSharePointSites(xmlDocument, rootElement);
            saveConnection(xmlDocument, rootElement);
            saveHyperLinkRequester(xmlDocument, rootElement);
            saveMemberRequester(xmlDocument, rootElement);
            saveConnectionWizard(xmlDocument, rootElement);
            saveUseThisSite(xmlDocument, rootElement);
            savePrioritiesAndStatuses(xmlDocument, rootElement);
            // The login flag section is written last, after the priorities and statuses.
            saveSharePointSpecific(xmlDocument, rootElement);
            
            // Creates the directory on first save. The second check keeps Save from running when
            // the directory is still absent after that attempt.
            if (!Directory.Exists(BaseConfiguration.LocalConfigurationDirectory))
                Directory.CreateDirectory(BaseConfiguration.LocalConfigurationDirectory);
            // The file name matches the one LoadXML looks for, built the same way from
            // LocalConfigurationDirectory and cSharePointConfiguration plus .xml. Save replaces
            // any existing file at that path.
            if (Directory.Exists(BaseConfiguration.LocalConfigurationDirectory))
                xmlDocument.Save(BaseConfiguration.LocalConfigurationDirectory + cSharePointConfiguration + ".xml");
        }

        /// <summary>
        /// Sets the in-memory value for a key. Keys that match no branch are ignored, so an unknown
        /// key leaves every setting unchanged. Each branch returns at once, so only the first
        /// matching key takes effect.
        /// </summary>
        public static void SetValue(string key, string value)
        {
            // Keys are compared with ==, an ordinal, case-sensitive test, so "prioritieshigh" sets
            // nothing. A null key matches no branch, and the method returns with nothing changed.
            if (key == cConnectionWizardCancelButtonName)
            {
                sConnectionWizardCancelButton = value;
                return;
            }
            if (key == cConnectionWizardCancelButtonDefault)
            {
                sConnectionWizardCancelButton = value;
                return;
            }
            // The fifteen branches from here on are exactly the PriorityAndStatusKeys entries in
            // the same order. That match is what lets loadPrioritiesAndStatuses restore every
            // attribute that savePrioritiesAndStatuses wrote.
            if (key == cPrioritiesHighName)
            {
                // The value is stored as given, an empty string included; it is not compared with
                // the default.
                sPrioritiesHigh = value;
                return;
            }
            if (key == cPrioritiesNormalName)
            {
                sPrioritiesNormal = value;
                return;
            }
            if (key == cPrioritiesLowName)
            {
                sPrioritiesLow = value;
                return;
            }
            if (key == cStatusesNotStartedName)
            {
                sStatusesNotStarted = value;
                return;
            }
            if (key == cStatusesInProgressName)
            {
                sStatusesInProgress = value;
                return;
            }
            if (key == cStatusesCompletedName)
            {
                sStatusesCompleted = value;
                return;
            }
            if (key == cStatusesDeferredName)
            {
                sStatusesDeferred = value;
                return;
            }
            if (key == cStatusesWaitingName)
            {
                sStatusesWaiting = value;
                return;
            }
            if (key == cProjectHealthCriticalName)
            {
                sProjectHealthCritical = value;
                return;
            }
            if (key == cProjectHealthAtRiskName)
            {
                sProjectHealthAtRisk = value;
                return;
            }
            if (key == cProjectHealthOnTrackName)
            {
                sProjectHealthOnTrack = value;
                return;
            }
            if (key == cProjectStatusOpenName)
            {
                sProjectStatusOpen = value;
                return;
            }
            if (key == cProjectStatusProposedName)
            {
                sProjectStatusProposed = value;
                return;
            }
            if (key == cProjectStatusNotStartedName)
            {
                sProjectStatusNotStarted = value;
                return;
            }
            if (key == cProjectStatusClosedName)
            {
                sProjectStatusClosed = value;
                return;
            }
           
        }

        /// <summary>
        /// Returns the current value for a key, or null when the key is not one listed here.
        /// savePrioritiesAndStatuses calls this for every PriorityAndStatusKeys entry, so any key
        /// added to that list needs a branch here, or its attribute is saved with a null value.
        /// </summary>
        public static string GetValue(string key)
        {
            // Uses the same ordinal, case-sensitive matching as SetValue; a null key falls through
            // to the final null.
            if (key == cConnectionWizardCancelButtonName)
            {
                return sConnectionWizardCancelButton;
            }
            // For example, after SetValue(cPrioritiesHighName, "Urgent"),
            // GetValue(cPrioritiesHighName) returns "Urgent" until LoadXML, SetValue or the
            // PrioritiesHigh setter replaces it.
            if (key == cPrioritiesHighName)
            {
                return sPrioritiesHigh;
            }
            if (key == cPrioritiesNormalName)
            {
                return sPrioritiesNormal;
            }
            if (key == cPrioritiesLowName)
            {
                return sPrioritiesLow;
            }
            if (key == cStatusesNotStartedName)
            {
                return sStatusesNotStarted;
            }
            if (key == cStatusesInProgressName)
            {
                return sStatusesInProgress;
            }
            if (key == cStatusesCompletedName)
            {
                return sStatusesCompleted;
            }
            if (key == cStatusesDeferredName)
            {
                return sStatusesDeferred;
            }
            if (key == cStatusesWaitingName)
            {
                return sStatusesWaiting;
            }
            if (key == cProjectHealthCriticalName)
            {
                return sProjectHealthCritical;
            }
            if (key == cProjectHealthAtRiskName)
            {
                return sProjectHealthAtRisk;
            }
            if (key == cProjectHealthOnTrackName)
            {
                return sProjectHealthOnTrack;
            }
            if (key == cProjectStatusOpenName)
            {
                return sProjectStatusOpen;
            }
            if (key == cProjectStatusProposedName)
            {
                return sProjectStatusProposed;
            }
            if (key == cProjectStatusNotStartedName)
            {
                return sProjectStatusNotStarted;
            }
            if (key == cProjectStatusClosedName)
            {
                return sProjectStatusClosed;
            }
           
            // A null result means the key matched no branch. A caller cannot tell that apart from
            // a known key whose field was set to null.
            return null;
        }

        /// <summary>
        /// Returns the built-in default for a key, ignoring anything loaded from the file. It
        /// covers the same keys as GetValue and returns null for any other key.
        /// </summary>
        public static string GetDefaultValue(string key)
        {
            // Each branch returns the Default constant, not the field, so the result is unaffected
            // by loading or setting. For example, SetValue(cPrioritiesHighName,
            // GetDefaultValue(cPrioritiesHighName)) puts "(1) High" back into sPrioritiesHigh.
            if (key == cConnectionWizardCancelButtonName)
            {
                return cConnectionWizardCancelButtonDefault;
            }
            if (key == cPrioritiesHighName)
            {
                return cPrioritiesHighDefault;
            }
            if (key == cPrioritiesNormalName)
            {
                return cPrioritiesNormalDefault;
            }
            if (key == cPrioritiesLowName)
            {
                return cPrioritiesLowDefault;
            }
            if (key == cStatusesNotStartedName)
            {
                return cStatusesNotStartedDefault;
            }
            if (key == cStatusesInProgressName)
            {
                return cStatusesInProgressDefault;
            }
            if (key == cStatusesCompletedName)
            {
                return cStatusesCompletedDefault;
            }
            if (key == cStatusesDeferredName)
            {
                return cStatusesDeferredDefault;
            }
            if (key == cStatusesWaitingName)
            {
                return cStatusesWaitingDefault;
            }
            if (key == cProjectHealthCriticalName)
            {
                return cProjectHealthCriticalDefault;
            }
            if (key == cProjectHealthAtRiskName)
            {
                return cProjectHealthAtRiskDefault;
            }
            if (key == cProjectHealthOnTrackName)
            {
                return cProjectHealthOnTrackDefault;
            }
            if (key == cProjectStatusOpenName)
            {
                return cProjectStatusOpenDefault;
            }
            if (key == cProjectStatusProposedName)
            {
                return cProjectStatusProposedDefault;
            }
            if (key == cProjectStatusNotStartedName)
            {
                return cProjectStatusNotStartedDefault;
            }
            if (key == cProjectStatusClosedName)
            {
                return cProjectStatusClosedDefault;
            }
               // Unknown keys, null included, end here with null.
               return null;
        }


    }
}
