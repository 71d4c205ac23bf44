/*
 * Keeps the program's user-facing texts and a few options as process-wide static fields, each
 * starting at a compiled default, and ties most text fields to string keys so they can be read
 * from and written to one XML file. LoadXML opens that file in the local configuration directory,
 * finds each section element under the root by name, and passes every attribute to SetValue, which
 * assigns each field whose key constant equals the attribute name. SaveXML builds a fresh document
 * and, for each section, asks GetValue for every key in that section's key list and writes the
 * result as an attribute. GetDefaultValue returns built-in texts by key without reading or
 * changing any field. Load must run before the texts are shown if saved overrides are to appear,
 * and a save writes whatever the fields hold at that moment.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using System.Windows.Forms;

namespace GaldaBex
{
    /// <summary>
    /// Holds every user-facing text as a static field that starts at its built-in default and can
    /// be overridden by the XML file. All state is static, so serializing an instance carries none
    /// of these settings.
    /// </summary>
    [Serializable]
	public class ApplicationConfiguration : BaseConfiguration
    {
        /// <summary>
        /// Passed as the namespace argument when the XML declaration node is created; the root
        /// element itself is created with an empty namespace.
        /// </summary>
        private const string cNamespaceURI = "http://www.vendor.example/AppliationConfiguration";
        /// <summary>
        /// Serves both as the root element name and as the file's base name, so the file is
        /// "&lt;LocalConfigurationDirectory&gt;ApplicationConfiguration.xml".
        /// </summary>
        private const string cApplicationConfiguration = "ApplicationConfiguration";

        /// <summary>
        /// Elements
        /// </summary>
        /// 
        private const string cSettings = "Settings";
        /// <summary>
        /// The section names below are the child element names under the root. Renaming one makes
        /// existing files load nothing for that section, and its values fall back to defaults.
        /// </summary>
        private const string cErrors = "Errors";
        /// <summary>
        /// Element holding the user attributes listed by UserKeys. loadUser runs first in LoadXML
        /// and saveUser writes first in SaveXML, so a user key repeated in a later section would
        /// override the value read here, because SetValue ignores which element an attribute came
        /// from.
        /// </summary>
        private const string cUser = "User";
        /// <summary>
        /// Element for the attributes in MenuKeys, the largest section. loadMenu applies it second;
        /// the else-if chain at the top of SetValue handles its top-level menu keys, and the
        /// independent tests below that chain handle its command keys.
        /// </summary>
        private const string cMenu = "Menu";
        /// <summary>
        /// Element for AssociationKeys. Like every section, its load method hands any attribute to
        /// SetValue, so an association key such as Members placed here or in any other loaded
        /// element sets the same field.
        /// </summary>
        private const string cAssociations = "Associations";
        /// <summary>
        /// Looked up by loadDefaultTaskLayout through findChildElement, which returns only the
        /// first direct child of the root carrying this exact, case-sensitive name.
        /// </summary>
        private const string cDefaultTaskLayout = "DefaultTaskLayout";
        /// <summary>
        /// Looked up the same way by loadDefaultDashboardLayout; any later element with this name
        /// under the root is not consulted.
        /// </summary>
        private const string cDefaultDashboardLayout = "DefaultDashboardLayout";
        /// <summary>
        /// Element for the task-list captions in AddSharePointTaskListKeys. It shares the attribute
        /// name Description with the template element, so loading either element writes the same
        /// set of description fields.
        /// </summary>
        private const string cSharePointTaskList = "SharePointTaskList";
        /// <summary>
        /// Element for the template dialog keys. LoadXML applies it after the task-list element, so
        /// when both carry a Description attribute, this element's value is the one left in all
        /// three description fields after loading.
        /// </summary>
        private const string cAddSharePointTemplate = "AddSharePointTemplate";
        /// <summary>
        /// The constant's name and the element text differ: files carry the element as ProxyInfo.
        /// loadProxySettings and saveProxySettings both use this constant, so reading and writing
        /// agree with each other as long as both keep using it.
        /// </summary>
        private const string cProxySettings = "ProxyInfo";
        /// <summary>
        /// Element for MoreWorkspaceSettingsKeys, read by loadAddMoreWorkspaceSettings and written
        /// by saveAddMoreWorkspaceSettings with three caption attributes.
        /// </summary>
        private const string cMoreWorkspaceSettings = "MoreWorkspaceSettings";
        /// <summary>
        /// Element for UnshareKeys, holding the label, the four radio-button captions and the
        /// yes-to-all button caption of the unsharing choices.
        /// </summary>
        private const string cUnshare = "Unshare";
        /// <summary>
        /// The element for the baseline and output texts is called "Desktop", not the property's
        /// name; files on disk depend on this exact string.
        /// </summary>
        private const string cDesktopReporter = "Desktop";
        /// <summary>
        /// Used twice: as the element name of the Gantt section, and as an attribute key in
        /// GanttSettingKeys.
        /// </summary>
        private const string cGanttSettings = "GanttSettings";
        /// <summary>
        /// Element for ReassignResourceskeys. It is loaded after the Desktop element and before the
        /// Gantt element, and saved in the same relative position.
        /// </summary>
        private const string cReassignResources = "ReassignResources";
        /// <summary>
        /// Contains a space, which is not legal in an XML name, so it cannot be used as an element
        /// or attribute name by the save and load methods.
        /// </summary>
        private const string cConfirmPullin = "Confirm Pullin";

        /// <summary>
        /// Public identifier for clipboard data; every reader and writer of that data must use the
        /// same string.
        /// </summary>
        public const string cClipboardFormat = "tdiprojectmodel.recordset";
        public const string cUserSettingsInformationName = "UserSettingsInformation";
        /// <summary>
        /// The "...Name" constants are attribute keys in the XML file and lookup keys for SetValue,
        /// GetValue and GetDefaultValue. The "...Default" constants are the texts used when no file
        /// overrides them. Changing a Name constant orphans values already saved under the old key.
        /// </summary>
        public const string cUserSettingsInformationDefault = "These are your user settings-- an email address used for identification and a display name used for presentation. IntelliGantt will use your email to automatically match your various accounts and your display name to give people your familiar name.";
        /// <summary>
        /// Key and default for the caption of the display-name field. The attribute in the file is
        /// spelled exactly UserDisplayNameName, and SetValue maps it to the field behind the
        /// UserDisplayName property.
        /// </summary>
        public const string cUserDisplayNameName = "UserDisplayNameName";
        public const string cUserDisplayNameDefault = "My Display Name";
        /// <summary>
        /// Key and default for the caption of the email field. saveUser writes it third, after the
        /// two display-name keys, and SetValue maps it to the field behind the UserEmail property.
        /// </summary>
        public const string cUserEmailName = "UserEmailName";
        public const string cUserEmailDefault = "My Email address";
        /// <summary>
        /// Here "Name" is the caption text and "Value" is the user's actual data; both are stored
        /// as separate attributes of the User element.
        /// </summary>
        public const string cUserDisplayNameValue = "UserDisplayNameValue";
        /// <summary>
        /// Until a User element supplies the UserDisplayNameValue attribute, the
        /// UserDisplayNameValue property returns this short default, and GetDefaultValue returns
        /// the same constant for that key.
        /// </summary>
        public const string cUserDisplayNameValueDefault = "Me";
        /// <summary>
        /// Key of the user's email address in the User element. Nothing in this class checks the
        /// text's format: SetValue stores whatever the attribute holds, including an empty string,
        /// and GetValue hands it back unchanged for saving.
        /// </summary>
        public const string cUserEmailValue = "UserEmailValue";
        public const string cUserEmailValueDefault = "me@localhost";
        /// <summary>
        /// Button caption keys. They appear in no key list, so SaveXML never writes them, yet
        /// SetValue accepts them from any loaded element. GetDefaultValue returns literal strings
        /// for these two keys, so editing cOKDefault or cCancelDefault changes the field's start
        /// value but not what GetDefaultValue returns.
        /// </summary>
        public const string cOKName = "OK";
        public const string cOKDefault = "OK";
        public const string cCancelName = "Cancel";
        public const string cCancelDefault = "Cancel";
        /// <summary>
        /// These bounds are only exposed through AutoSynchMinimumInterval and
        /// AutoSynchMaximumInterval. The AutoSynchInterval setter does not clamp against them, so
        /// callers must check the range themselves.
        /// </summary>
        private const int cAutoSynchMinimumInterval = 10;
        /// <summary>
        /// Worked example of the range: an interval of 5 lies below the minimum of 10, one of 20000
        /// lies above the maximum of 10000, and the starting interval of 60 lies inside both
        /// bounds. The constant is spelled Sync where the property says Synch; both are used as
        /// written.
        /// </summary>
        private const int cAutoSyncMaximumInterval = 10000;
        /// <summary>
        /// Caption for the proxy server field. ProxyKeys writes this key first, followed by the
        /// server value, the example text, the port caption and the port value, so the ProxyInfo
        /// element carries five attributes in that order.
        /// </summary>
        public const string cProxyServerName = "ProxyServer";
        public const string cProxyServerDefault = "Proxy Server";
        /// <summary>
        /// Key for the server name the user entered. Its field starts as an empty string, which
        /// keeps HasProxy false, and GetDefaultValue also returns an empty string for this key
        /// rather than a caption.
        /// </summary>
        public const string cProxyServerValueName = "ProxyServerValue";
        /// <summary>
        /// Key for a hint text shown as an example server. It is a caption only; HasProxy reads
        /// neither this text nor the ProxyServer caption, only the server value and the numeric
        /// port.
        /// </summary>
        public const string cProxyServerExampleName = "ProxyServerExample";
        public const string cProxyServerExampleDefault = "Example: proxy.server.com";
        /// <summary>
        /// Caption for the port field. The port number itself lives under cProxyPortValueName and
        /// is held as an int, while this key holds display text only.
        /// </summary>
        public const string cProxyPortName = "ProxyPort";
        public const string cProxyPortDefault = "Proxy Port";
        /// <summary>
        /// Stored as an int field, but written to and read from XML as a decimal string; see
        /// SetValue and GetValue.
        /// </summary>
        public const string cProxyPortValueName = "ProxyPortValue";
        /// <summary>
        /// Unshare captions, written in UnshareKeys order. These keys carry no command or menu
        /// prefix, so an attribute named Unsharing or RemoveTasks in any loaded element, not only
        /// the Unshare element, updates the matching caption.
        /// </summary>
        public const string cLabelUnsharingName = "Unsharing";
        public const string cLabelUnsharingDefault = "Unsharing";
        public const string cRadioButtonLeaveSharedDataName = "LeaveSharedData";
        public const string cRadioButtonLeaveSharedDataDefault = "Leave Shared Data";
        public const string cRadioButtonRemoveTasksName = "RemoveTasks";
        public const string cRadioButtonRemoveTasksDefault = "Remove Tasks";
        public const string cRadioButtonRemoveListName = "RemoveList";
        public const string cRadioButtonRemoveListDefault = "Remove List";
        public const string cRadioButtonRemoveWorkspaceName = "RemoveWorkspace";
        public const string cRadioButtonRemoveWorkspaceDefault = "Remove Workspace";
        public const string cButtonYesToAllName = "YesToAll";
        public const string cButtonYesToAllDefault = "Yes To All";
        /// <summary>
        /// Key and default for the first caption in MoreWorkspaceSettingsKeys. The default text is
        /// used exactly as spelled until a file or the LinkLabelServer setter replaces it.
        /// </summary>
        public const string cLinkLabelServerName = "LinkLabel";
        public const string cLinkLabelServerDefault = "LinLkLabel";
        /// <summary>
        /// Caption key for the server time-zone check box. The key ServerAuto is shorter than the
        /// constant's name, and files store the short form.
        /// </summary>
        public const string cCheckBoxServerAutoTimezoneName = "ServerAuto";
        public const string cCheckBoxServerAutoTimezoneDefault = "Use Server Timezone Settings";
        /// <summary>
        /// Caption key for the manual time-zone label, the last of the three keys in
        /// MoreWorkspaceSettingsKeys.
        /// </summary>
        public const string cLabelServerTimeZoneName = "LabelServerTimeZone";
        public const string cLabelServerTimeZoneDefault = "Manually Set Server Timezone";
        /// <summary>
        /// Top-level menu captions. Their keys begin with menu and end with Command; SetValue tests
        /// them as a single else-if chain, and MenuKeys writes all thirteen of them first, in the
        /// order they are declared here.
        /// </summary>
        public const string cMenuFileCommandName = "menuFileCommand";
        public const string cMenuFileCommandDefault = "File";
        public const string cMenuEditCommandName = "menuEditCommand";
        public const string cMenuEditCommandDefault = "Edit";
        public const string cMenuViewCommandName = "menuViewCommand";
        public const string cMenuViewCommandDefault = "View";
        public const string cMenuProjectsCommandName = "menuProjectsCommand";
        public const string cMenuProjectsCommandDefault = "Projects";
        public const string cMenuTasksCommandName = "menuTasksCommand";
        public const string cMenuTasksCommandDefault = "Tasks";
        public const string cMenuMembersCommandName = "menuMembersCommand";
        public const string cMenuMembersCommandDefault = "Members";
        public const string cMenuTimesheetsCommandName = "menuTimesheetsCommand";
        public const string cMenuTimesheetsCommandDefault = "Timesheets";
        public const string cMenuAssignmentsCommandName = "menuAssignmentsCommand";
        public const string cMenuAssignmentsCommandDefault = "Assignments";
        public const string cMenuContentCommandName = "menuContentCommand";
        public const string cMenuContentCommandDefault = "Content";
        public const string cMenuHyperlinksCommandName = "menuHyperlinksCommand";
        public const string cMenuHyperlinksCommandDefault = "Hyperlinks";
        public const string cMenuDependenciesCommandName = "menuDependenciesCommand";
        public const string cMenuDependenciesCommandDefault = "Dependencies";
        public const string cMenuSettingsCommandName = "menuSettingsCommand";
        public const string cMenuSettingsCommandDefault = "Settings";
        public const string cMenuHelpCommandName = "menuHelpCommand";
        public const string cMenuHelpCommandDefault = "Help";
        /// <summary>
        /// Command captions. Most keys start with command, but several, such as Delete, MarkUnread,
        /// ExpandAll or SynchronizeSettings, do not; each key is the exact attribute name that
        /// appears in the Menu element.
        /// </summary>
        public const string cCommandNewName = "commandNew";
        public const string cCommandNewDefault = "New";
        public const string cCommandNewFolderName = "commandNewFolder";
        /// <summary>
        /// The default keeps a trailing space, so until a file replaces it the caption is the words
        /// Add Folder followed by one space.
        /// </summary>
        public const string cCommandNewFolderDefault = "Add Folder ";
        public const string cCommandNewWorkspaceName = "commandNewWorkspace";
        /// <summary>
        /// Caption key for adding a project. The key and the property say Workspace while the
        /// default text says Project; files use the key as written.
        /// </summary>
        public const string cCommandNewWorkspaceDefault = "Add Project";
        public const string cCommandNewTemplateName = "commandNewTemplate";
        public const string cCommandNewTemplateDefault = "Add Template";
        public const string cCommandNewPersonName = "commandNewPerson";
        public const string cCommandNewPersonDefault = "Add Person";
        public const string cCommandOpenInvitationName = "commandOpenInvitation";
        public const string cCommandOpenInvitationDefault = "Open Invitation";
        public const string cCommandSaveInvitationName = "commandSaveInvitation";
        public const string cCommandSaveInvitationDefault = "Save Invitation";
        public const string cCommandSaveAllWorkspacesName = "commandSaveAllWorkspaces";
        public const string cCommandSaveAllWorkspacesDefault = "Save All Projects";
        public const string cCommandImportName = "commandImport";
        public const string cCommandImportDefault = "Import";
        public const string cCommandReadName = "commandRead";
        /// <summary>
        /// Read and write captions, with defaults Read from Desktop and Write to Desktop. MenuKeys
        /// places them after Import and before Export and Print respectively, which fixes their
        /// attribute positions in the Menu element.
        /// </summary>
        public const string cCommandReadDefault = "Read from Desktop";
        public const string cCommandExportName = "commandExport";
        public const string cCommandExportDefault = "Export";
        public const string cCommandWriteName = "commandWrite";
        public const string cCommandWriteDefault = "Write to Desktop";
        public const string cCommandPrintName = "commandPrint";
        public const string cCommandPrintDefault = "Print";
        public const string cCommandPrintViewName = "commandPrintView";
        public const string cCommandPrintViewDefault = "Print View";
        public const string cCommandExitName = "commandExit";
        public const string cCommandExitDefault = "Exit";
        public const string cCommandUndoName = "commandUndo";
        public const string cCommandUndoDefault = "Undo";
        public const string cCommandCutName = "commandCut";
        public const string cCommandCutDefault = "Cut";
        /// <summary>
        /// The key is "commandCopyName", unlike the other "command..." keys, which have no suffix.
        /// Saved files use this exact spelling.
        /// </summary>
        public const string cCommandCopyName = "commandCopyName";
        public const string cCommandCopyDefault = "Copy";
        public const string cCommandPasteName = "commandPaste";
        public const string cCommandPasteDefault = "Paste";
        /// <summary>
        /// These keys lack the "command" prefix. Any other constant with the same string would be
        /// matched by the same branches in SetValue and GetValue.
        /// </summary>
        public const string cCommandDeleteName = "Delete";
        public const string cCommandDeleteDefault = "Delete";
        /// <summary>
        /// Captions for moving between unread items. These two keys keep the command prefix, while
        /// the mark-unread and mark-read keys below drop it.
        /// </summary>
        public const string cCommandPrevUnreadName = "commandPrevUnread";
        public const string cCommandPrevUnreadDefault = "Prev Unread";
        public const string cCommandNextUnreadName = "commandNextUnread";
        public const string cCommandNextUnreadDefault = "Next Unread";
        public const string cCommandMarkUnreadName = "MarkUnread";
        public const string cCommandMarkUnreadDefault = "Mark Unread";
        public const string cCommandMarkReadName = "MarkRead";
        public const string cCommandMarkReadDefault = "Mark Read";
        public const string cCommandMarkCompleteName = "commandMarkComplete";
        public const string cCommandMarkCompleteDefault = "Mark Complete";
        public const string cCommandViewGridGanttName = "commandViewGridGantt";
        public const string cCommandViewGridGanttDefault = "View Grid Gantt";
        public const string cCommandViewDashboardName = "commandViewDashboard";
        public const string cCommandViewDashboardDefault = "View Dashboard";
        public const string cCommandViewScheduleName = "commandViewSchedule";
        public const string cCommandViewScheduleDefault = "View Schedule";
        public const string cCommandViewEstimatesName = "commandViewEstimates";
        public const string cCommandViewEstimatesDefault = "View Estimates";
        public const string cCommandViewActualsName = "commandViewActuals";
        public const string cCommandViewActualsDefault = "View Actuals";
        /// <summary>
        /// The expand and collapse keys drop the command prefix, so the attribute names in files
        /// are the bare words ExpandAll and CollapseAll.
        /// </summary>
        public const string cCommandExpandAllName = "ExpandAll";
        public const string cCommandExpandAllDefault = "Expand All";
        public const string cCommandCollapseAllName = "CollapseAll";
        public const string cCommandCollapseAllDefault = "Collapse All";
        public const string cCommandSynchronizeName = "commandSynchronize";
        public const string cCommandSynchronizeDefault = "Synchronize";
        /// <summary>
        /// Key without the command prefix, unlike its neighbours commandSynchronize and
        /// commandAutoSynchronize; files store it as SynchronizeSettings.
        /// </summary>
        public const string cCommandSynchronizeSettingsName = "SynchronizeSettings";
        public const string cCommandSynchronizeSettingsDefault = "Synchronize Settings";
        public const string cCommandAutoSynchronizeName = "commandAutoSynchronize";
        public const string cCommandAutoSynchronizeDefault = "Auto Synchronize";
        public const string cCommandUnshareName = "commandUnshare";
        public const string cCommandUnshareDefault = "Unshare";
        public const string cCommandOverwriteLocalWithSharedName = "commandOverwriteLocalWithShared";
        public const string cCommandOverwriteLocalWithSharedDefault = "Overwrite Local With Shared";
        public const string cCommandOverwriteSharedWithLocalName = "commandOverwriteSharedWithLocal";
        /// <summary>
        /// The leading space is part of the default label text.
        /// </summary>
        public const string cCommandOverwriteSharedWithLocalDefault = " Overwrite Shared With Local";
        /// <summary>
        /// The key is Usersettings with a lower-case s. Attribute names are compared with ordinary,
        /// case-sensitive string equality, so an attribute spelled UserSettings in a file would not
        /// match this caption.
        /// </summary>
        public const string cCommandUserSettingsName = "Usersettings";
        public const string cCommandUserSettingsDefault = "User Settings";
        public const string cCommandProxySettingsName = "ProxySettings";
        public const string cCommandProxySettingsDefault = "Proxy Settings";
        public const string cCommandCustomizeName = "Customize";
        public const string cCommandCustomizeDefault = "Customize";
        public const string cCommandApplicationMenuSettingsName = "ApplicationMenuSettings";
        public const string cCommandApplicationMenuSettingsDefault = "Application Menu Settings";
        public const string cCommandProjectMenuSettingsName = "ProjectMenuSettings";
        public const string cCommandProjectMenuSettingsDefault = "Project Menu Settings";
        public const string cCommandTaskGridColumnsName = "TaskGridColumns";
        public const string cCommandTaskGridColumnsDefault = "Task Grid Columns";
        /// <summary>
        /// Same string as cGanttSettings, so the Gantt section's first attribute carries this key.
        /// SetValue has no branch for it, so reading that attribute back changes nothing.
        /// </summary>
        public const string cCommandGanttSettingsName = "GanttSettings";
        public const string cCommandGanttSettingsDefault = "Gantt Settings";
        /// <summary>
        /// Caption keys for the two Gantt mouse options. The boolean settings themselves are kept
        /// under separate Value keys and parsed by loadGanttSettings.
        /// </summary>
        public const string cCommandGanttSettingsMouseDownHorizontalName = "MouseDownHorizontal";
        public const string cCommandGanttSettingsMouseDownHorizontalDefault = "Mouse down moves the Gantt chart horizontally";
        public const string cCommandGanttSettingsMouseDownVerticalName = "MouseDownVertical";
        public const string cCommandGanttSettingsMouseDownVerticalDefault = "Mouse down moves the Gantt chart vertically";
        /// <summary>
        /// Attribute key for a boolean. loadGanttSettings and saveGanttSettings handle it directly
        /// rather than through SetValue and GetValue. Saved files depend on the spelling as it
        /// stands.
        /// </summary>
        public const string cGanttMouseDownHorizontalValue = "GanttMouseDownHoritontalValue";
        /// <summary>
        /// Attribute key for the vertical boolean. Its spelling differs in pattern from the
        /// horizontal key, so each key must be matched exactly as written here.
        /// </summary>
        public const string cGanttMouseDownVerticalValue = "GanttMouseDownVerticalValue";
        /// <summary>
        /// About and Show Help captions. In MenuKeys they are the last two caption keys before the
        /// help address key.
        /// </summary>
        public const string cCommandAboutName = "commandAbout";
        public const string cCommandAboutDefault = "About";
        public const string cCommandShowHelpName = "commandShowHelp";
        public const string cCommandShowHelpDefault = "Show Help";
        public const string cCommandHelpURL = "commandHelpURL";
        /// <summary>
        /// Default help address, returned by the CommandHelpURL property. GetValue and SetValue
        /// have no branch for this key, so a saved file cannot override it.
        /// </summary>
        public const string cCommandHelpURLDefault = "http://www.vendor.example/support/WebHelp/index.htm";
        /// <summary>
        /// Error texts follow. Each has a Name key and a Default text. No key list holds any error
        /// key, so SaveXML never writes them; they change through the properties or SetValue,
        /// including when an error key appears as an attribute of any loaded section.
        /// </summary>
        public const string cErrorCodeSuccessName = "ErrorCodeSuccess";
        public const string cErrorCodeSuccessDefault = "Success";
        public const string cErrorCodeWebServicesNotFoundName = "ErrorCodeWebServicesNotFound";
        /// <summary>
        /// Some defaults, like this one, put two spaces between sentences. The text is used
        /// verbatim, so spacing changes have to be made in the constant itself.
        /// </summary>
        public const string cErrorCodeWebServicesNotFoundDefault = "BrineTix Web Services not found on the SharePoint server.  Please contact your system administrator.";
        public const string cErrorCodeContentTypeExceptionName = "ErrorCodeContentTypeException";
        public const string cErrorCodeContentTypeExceptionDefault = "Unable to share to the Cloud Workgroup at this time.  Please try again in a few minutes.";
        public const string cErrorCodeRequestTimeTooSkewedName = "ErrorCodeRequestTimeTooSkewed";
        public const string cErrorCodeRequestTimeTooSkewedDefault = "The Cloud Workgroup needs your system to have the correct time.  Please update your system time through the Date and Time Windows system clock";
        public const string cErrorCodeAccountSuspendedName = "ErrorCodeAccountSuspended";
        public const string cErrorCodeAccountSuspendedDefault = "Your account has been suspended.  Contact support@vendor.example for assistance";
        public const string cErrorCodeUnknownErrorName = "ErrorCodeUnknownError";
        public const string cErrorCodeUnknownErrorDefault = "Unknown Error";
        public const string cErrorCodeUniqueToSystemName = "ErrorCodeUniqueToSystem";
        public const string cErrorCodeUniqueToSystemDefault = "Unique to system";
        /// <summary>
        /// Base network failure texts. Several of them also have Publish, Subscribe and Synchronize
        /// variants further down, each with its own key, field and property, so each operation can
        /// be worded separately.
        /// </summary>
        public const string cErrorCodeConnectionFailedName = "ErrorCodeConnectionFailed";
        public const string cErrorCodeConnectionFailedDefault = "Cannot connect to the network. Check your network status.";
        public const string cErrorCodeConnectionClosedName = "ErrorCodeConnectionClosed";
        public const string cErrorCodeConnectionClosedDefault = "Connection closed";
        public const string cErrorCodeHostNameUnresolvedName = "ErrorCodeHostNameUnresolved";
        public const string cErrorCodeHostNameUnresolvedDefault = "Server not found. Check the URL or contact your System Admin for assistance.";
        public const string cErrorCodePendingAsynchronousCallName = "ErrorCodePendingAsynchronousCall";
        public const string cErrorCodePendingAsynchronousCallDefault = "Pending asynchronous call";
        public const string cErrorCodeProtocolErrorName = "ErrorCodeProtocolError";
        public const string cErrorCodeProtocolErrorDefault = "Network Communication Services reported a general error. Please check your network connectivity before continuing.";
        public const string cErrorCodeProxyNameUnresolvedName = "ErrorCodeProxyNameUnresolved";
        public const string cErrorCodeProxyNameUnresolvedDefault = "Proxy name unresolved";
        public const string cErrorCodeReceiveFailedName = "ErrorCodeReceiveFailed";
        public const string cErrorCodeReceiveFailedDefault = "Could not receive data from the network. Please check your network connectivity before continuing.";
        public const string cErrorCodeRequestCanceledName = "ErrorCodeRequestCanceled";
        public const string cErrorCodeRequestCanceledDefault = "Request canceled";
        public const string cErrorCodeSSLConnectionFailedName = "ErrorCodeSSLConnectionFailed";
        public const string cErrorCodeSSLConnectionFailedDefault = "SSL connection failed";
        public const string cErrorCodeSendFailedName = "ErrorCodeSendFailed";
        public const string cErrorCodeSendFailedDefault = "Could not send data to the network. Please check your network connectivity before continuing.";
        /// <summary>
        /// Some defaults end with a trailing space, as here and for the timeout, certificate and
        /// URI-not-found texts; the space is part of the stored text and shows wherever the text is
        /// displayed.
        /// </summary>
        public const string cErrorCodeUnrecognizedResponseName = "ErrorCodeUnrecognizedResponse";
        public const string cErrorCodeUnrecognizedResponseDefault = "Unrecognized response ";
        public const string cErrorCodeTimeoutName = "ErrorCodeTimeout";
        public const string cErrorCodeTimeoutDefault = "Timeout ";
        public const string cErrorCodeCertificateValidationFailedName = "ErrorCodeCertificateValidationFailed";
        public const string cErrorCodeCertificateValidationFailedDefault = "Certificate validation failed ";
        public const string cErrorCodeURINotFoundName = "ErrorCodeURINotFound";
        public const string cErrorCodeURINotFoundDefault = "Site not found. Check that the URI you are using is correct ";
        public const string cErrorCodeForbiddenName = "ErrorCodeForbidden";
        public const string cErrorCodeForbiddenDefault = "Server responded that access is forbidden.";
        public const string cErrorCodeUnauthorizedName = "ErrorCodeUnauthorized";
        public const string cErrorCodeUnauthorizedDefault = "Not authorized to connect to server.";
        public const string cErrorCodeUseProxyName = "ErrorCodeUseProxy";
        public const string cErrorCodeUseProxyDefault = "Use Proxy";
        public const string cErrorCodeSystemExceptionName = "ErrorCodeSystemException";
        public const string cErrorCodeSystemExceptionDefault = "System exception";
        public const string cErrorCodeLockFailedName = "ErrorCodeLockFailed";
        public const string cErrorCodeLockFailedDefault = "Could not lock the requested item. ";
        public const string cErrorCodeUnlockFailedName = "ErrorCodeUnlockFailed";
        public const string cErrorCodeUnlockFailedDefault = "Could not unlock the requested item";
        public const string cErrorCodeUnknownRequestorName = "ErrorCodeUnknownRequestor";
        public const string cErrorCodeUnknownRequestorDefault = "Unsupported or Unrecognized Requestor";
        /// <summary>
        /// Texts for null or mismatched inputs. They are plain strings held here; nothing in this
        /// class raises or checks the conditions they describe.
        /// </summary>
        public const string cErrorCodeNullRecordSetName = "ErrorCodeNullRecordSet";
        public const string cErrorCodeNullRecordSetDefault = "RecordSet is null";
        public const string cErrorCodeNullModelName = "ErrorCodeNullModel";
        public const string cErrorCodeNullModelDefault = "Model is null";
        public const string cErrorCodeModelTypeMismatchName = "ErrorCodeModelTypeMismatch";
        public const string cErrorCodeModelTypeMismatchDefault = "The model passed to the requestor did not match the expected type.";
        public const string cErrorCodeInvalidEmailName = "ErrorCodeInvalidEmail";
        public const string cErrorCodeInvalidEmailDefault = "Email must be a valid address";
        public const string cErrorCodeNullUserIDName = "ErrorCodeNullUserID";
        public const string cErrorCodeNullUserIDDefault = "UserID must have a valid value";
        public const string cErrorCodeNullRequestorName = "ErrorCodeNullRequestor";
        public const string cErrorCodeNullRequestorDefault = "Requestor is null.";
        public const string cErrorCodeServiceRefusedActionName = "ErrorCodeServiceRefusedAction";
        public const string cErrorCodeServiceRefusedActionDefault = "The service refused the requested action.";
        public const string cErrorCodeRecordSetParsingName = "ErrorCodeRecordSetParsing";
        public const string cErrorCodeRecordSetParsingDefault = "Unable to parse data stream into a record set.";
        public const string cErrorCodeDeleteFileFailedName = "ErrorCodeDeleteFileFailed";
        public const string cErrorCodeDeleteFileFailedDefault = "Unable to delete a file.";
        public const string cErrorCodeComputerIsOfflineName = "ErrorCodeComputerIsOffline";
        public const string cErrorCodeComputerIsOfflineDefault = "Your computer is not currently on the network.";
        public const string cErrorCodeServerNotFoundName = "ErrorCodeServerNotFound";
        public const string cErrorCodeServerNotFoundDefault = "Could not find the server.";
        /// <summary>
        /// Tool creation failures, one key and default per data kind, each mapped by SetValue and
        /// GetValue to its own field.
        /// </summary>
        public const string cErrorCodeCreateProjectToolFailedName = "ErrorCodeCreateProjectToolFailed";
        public const string cErrorCodeCreateProjectToolFailedDefault = "Could not create a tool for project data.";
        public const string cErrorCodeCreateLinksToolFailedName = "ErrorCodeCreateLinksToolFailed";
        public const string cErrorCodeCreateLinksToolFailedDefault = "Could not create a tool for hyperlink data.";
        public const string cErrorCodeCreateLibraryToolFailedName = "ErrorCodeCreateLibraryToolFailed";
        public const string cErrorCodeCreateLibraryToolFailedDefault = "Could not create a tool for content data.";
        public const string cErrorCodeCreateDiscussionToolFailedName = "ErrorCodeCreateDiscussionToolFailed";
        public const string cErrorCodeCreateDiscussionToolFailedDefault = "Could not create a tool for discussion data.";
        /// <summary>
        /// Tool-not-found texts, declared alongside the creation failures above and handled by the
        /// same independent tests in SetValue and GetValue.
        /// </summary>
        public const string cErrorCodeProjectToolNotFoundName = "ErrorCodeProjectToolNotFound";
        public const string cErrorCodeProjectToolNotFoundDefault = "Project tool not found. This site does not contain a document library for project data.";
        public const string cErrorCodeLinksToolNotFoundName = "ErrorCodeLinksToolNotFound";
        public const string cErrorCodeLinksToolNotFoundDefault = "Link tool not found.";
        public const string cErrorCodeLibraryToolNotFoundName = "ErrorCodeLibraryToolNotFound";
        public const string cErrorCodeLibraryToolNotFoundDefault = "Library tool not found.";
        public const string cErrorCodeDiscussionToolNotFoundName = "ErrorCodeDiscussionToolNotFound";
        public const string cErrorCodeDiscussionToolNotFoundDefault = "Discussion tool not found.";
        public const string cErrorCodePublicConnectionNotFoundName = "ErrorCodePublicConnectionNotFound";
        public const string cErrorCodePublicConnectionNotFoundDefault = "This workspace does not contain a public connection.";
        public const string cErrorCodeMemberRequestorNotFoundName = "ErrorCodeMemberRequestorNotFound";
        public const string cErrorCodeMemberRequestorNotFoundDefault = "Member requestor not found for this connection";
        public const string cErrorCodeLinkRequestorNotFoundName = "ErrorCodeLinkRequestorNotFound";
        public const string cErrorCodeLinkRequestorNotFoundDefault = "Link requestor not found for this connection.";
        public const string cErrorCodeProjectRequestorNotFoundName = "ErrorCodeProjectRequestorNotFound";
        public const string cErrorCodeProjectRequestorNotFoundDefault = "Project requestor not found for this connection.";
        /// <summary>
        /// Kept as plain text; deciding when authentication was canceled and showing this message
        /// is left to callers.
        /// </summary>
        public const string cErrorCodeUserCanceledAuthenticationName = "ErrorCodeUserCanceledAuthentication";
        public const string cErrorCodeUserCanceledAuthenticationDefault = "Authentication canceled";
        public const string cErrorCodeUriErrorName = "ErrorCodeUriError";
        public const string cErrorCodeUriErrorDefault = "The url was not valid";
        public const string cErrorCodeWorkspaceNameTooLongName = "ErrorCodeWorkspaceNameTooLong";
        public const string cErrorCodeWorkspaceNameTooLongDefault = "The workspace name is too long";
        public const string cErrorCodeCreateChannelToolFailedName = "ErrorCodeCreateChannelToolFailed";
        public const string cErrorCodeCreateChannelToolFailedDefault = "Could not create a tool for member data";
        public const string cErrorCodeCreateTaskToolFailedName = "ErrorCodeCreateTaskToolFailed";
        public const string cErrorCodeCreateTaskToolFailedDefault = "Could not create a tool for task data";
        public const string cErrorCodeTaskToolNotFoundName = "ErrorCodeTaskToolNotFound";
        public const string cErrorCodeTaskToolNotFoundDefault = "Could not find task tool. This site does not contain a tool for a simple task list.";
        public const string cErrorCodeHyperlinksToolNotFoundName = "ErrorCodeHyperlinksToolNotFound";
        public const string cErrorCodeHyperlinksToolNotFoundDefault = "Could not find hyperlinks tool. This site does not contain a tool for a simple links list.";
        public const string cErrorCodeToolNotFoundName = "ErrorCodeToolNotFound";
        public const string cErrorCodeToolNotFoundDefault = "Could not find tool.";
        /// <summary>
        /// The default names an external program. A file can replace the wording through SetValue,
        /// since this key has a branch there.
        /// </summary>
        public const string cErrorCodeGrooveNotFoundName = "ErrorCodeGrooveNotFound";
        public const string cErrorCodeGrooveNotFoundDefault = "Please make sure Groove is running and retry the operation";
        public const string cErrorCodeSyncRootNotFoundName = "ErrorCodeSyncRootNotFound";
        public const string cErrorCodeSyncRootNotFoundDefault = "The link point does not exist in the external file.  Please verify that it has not been deleted";
        public const string cErrorCodeSiteAlreadyExistsName = "ErrorCodeSiteAlreadyExists";
        public const string cErrorCodeSiteAlreadyExistsDefault = "This site already exists. Please make sure the site name is unique.";
        /// <summary>
        /// Required-value texts for the default email address and the default display name, each
        /// with its own key.
        /// </summary>
        public const string cErrorCodeDefaultEmailRequiredName = "ErrorCodeDefaultEmailRequired";
        public const string cErrorCodeDefaultEmailRequiredDefault = "A Default email address is required for this operation.";
        public const string cErrorCodeDefaultDisplayNameRequiredName = "ErrorCodeDefaultDisplayNameRequired";
        public const string cErrorCodeDefaultDisplayNameRequiredDefault = "A Default display name is required for this operation.";
        public const string cErrorCodeDataNotFoundName = "ErrorCodeDataNotFound";
        public const string cErrorCodeDataNotFoundDefault = "Unable to find the data for this model.";
        public const string cErrorCodeMembershipNotFoundName = "ErrorCodeMembershipNotFound";
        public const string cErrorCodeMembershipNotFoundDefault = "You do not appear to be a member of this workspace";
        /// <summary>
        /// Fallback text under the generic key ErrorCodeDefaultError, mapped by SetValue, GetValue
        /// and GetDefaultValue like the others.
        /// </summary>
        public const string cErrorCodeDefaultErrorName = "ErrorCodeDefaultError";
        public const string cErrorCodeDefaultErrorDefault = "Default Error";
        /// <summary>
        /// Operation-specific variants: one failure has one key per operation, Publish, Subscribe
        /// and Synchronize, each with its own field and property, so a file can word each
        /// operation's message differently.
        /// </summary>
        public const string cErrorCodeConnectionFailedPublishName = "ErrorCodeConnectionFailedPublish";
        public const string cErrorCodeConnectionFailedPublishDefault = "Cannot Connect to the network.  Check you network status.";
        public const string cErrorCodeConnectionFailedSubscribeName = "ErrorCodeConnectionFailedSubscribe";
        public const string cErrorCodeConnectionFailedSubscribeDefault = "Cannot connect to the network. Could not join the project.";
        public const string cErrorCodeConnectionFailedSynchronizeName = "ErrorCodeConnectionFailedSynchronize";
        public const string cErrorCodeConnectionFailedSynchronizeDefault = "Cannot connect to the network. Update failed.";
        public const string cErrorCodeConnectionClosedPublishName = "ErrorCodeConnectionClosedPublish";
        public const string cErrorCodeConnectionClosedPublishDefault = "Network connection lost. Project not shared.";
        public const string cErrorCodeConnectionClosedSubscribeName = "ErrorCodeConnectionClosedSubscribe";
        public const string cErrorCodeConnectionClosedSubscribeDefault = "Network connection lost. Could not join project.";
        public const string cErrorCodeConnectionClosedSynchronizeName = "ErrorCodeConnectionClosedSynchronize";
        public const string cErrorCodeConnectionClosedSynchronizeDefault = "Network connection lost. Update failed.";
        /// <summary>
        /// Host-name variants. The Publish default is the same sentence as
        /// cErrorCodeHostNameUnresolvedDefault, and GetDefaultValue returns that sentence as a
        /// literal for the Publish key.
        /// </summary>
        public const string cErrorCodeHostNameUnresolvedPublishName = "ErrorCodeHostNameUnresolvedPublish";
        public const string cErrorCodeHostNameUnresolvedPublishDefault = "Server not found. Check the URL or contact your System Admin for assistance.";
        public const string cErrorCodeHostNameUnresolvedSubscribeName = "ErrorCodeHostNameUnresolvedSubscribe";
        public const string cErrorCodeHostNameUnresolvedSubscribeDefault = "Server not found. Contact your System Admin for assistance";
        public const string cErrorCodeHostNameUnresolvedSynchronizeName = "ErrorCodeHostNameUnresolvedSynchronize";
        public const string cErrorCodeHostNameUnresolvedSynchronizeDefault = "Server not found. Update failed";
        public const string cErrorCodeReceiveFailedPublishName = "ErrorCodeReceiveFailedPublish";
        public const string cErrorCodeReceiveFailedPublishDefault = "An error occurred while receiving data. Project not shared.";
        public const string cErrorCodeReceiveFailedSubscribeName = "ErrorCodeReceiveFailedSubscribe";
        public const string cErrorCodeReceiveFailedSubscribeDefault = "An error occurred while receiving data. Could not join project.";
        public const string cErrorCodeReceiveFailedSynchronizeName = "ErrorCodeReceiveFailedSynchronize";
        public const string cErrorCodeReceiveFailedSynchronizeDefault = "An error occurred while receiving data. Update failed.";
        /// <summary>
        /// Cancel variants name the operation the user canceled: publish, subscribe or update.
        /// </summary>
        public const string cErrorCodeRequestCanceledPublishName = "ErrorCodeRequestCanceledPublish";
        public const string cErrorCodeRequestCanceledPublishDefault = "Publish canceled by user.";
        public const string cErrorCodeRequestCanceledSubscribeName = "ErrorCodeRequestCanceledSubscribe";
        public const string cErrorCodeRequestCanceledSubscribeDefault = "Subscribe canceled by user.";
        public const string cErrorCodeRequestCanceledSynchronizeName = "ErrorCodeRequestCanceledSynchronize";
        public const string cErrorCodeRequestCanceledSynchronizeDefault = "Update canceled by user.";
        /// <summary>
        /// All three URI-not-found variants share one default sentence but keep separate keys and
        /// fields, so changing one in a file leaves the other two as they were.
        /// </summary>
        public const string cErrorCodeURINotFoundPublishName = "ErrorCodeURINotFoundPublish";
        public const string cErrorCodeURINotFoundPublishDefault = "Project not found. Project may have been removed. See the project creator for assistance.";
        public const string cErrorCodeURINotFoundSubscribeName = "ErrorCodeURINotFoundSubscribe";
        public const string cErrorCodeURINotFoundSubscribeDefault = "Project not found. Project may have been removed. See the project creator for assistance.";
        public const string cErrorCodeURINotFoundSynchronizeName = "ErrorCodeURINotFoundSynchronize";
        public const string cErrorCodeURINotFoundSynchronizeDefault = "Project not found. Project may have been removed. See the project creator for assistance.";
        /// <summary>
        /// The three unauthorized variants share the base unauthorized text as their default.
        /// </summary>
        public const string cErrorCodeUnauthorizedPublishName = "ErrorCodeUnauthorizedPublish";
        public const string cErrorCodeUnauthorizedPublishDefault = "Not authorized to connect to server.";
        public const string cErrorCodeUnauthorizedSubscribeName = "ErrorCodeUnauthorizedSubscribe";
        public const string cErrorCodeUnauthorizedSubscribeDefault = "Not authorized to connect to server.";
        public const string cErrorCodeUnauthorizedSynchronizeName = "ErrorCodeUnauthorizedSynchronize";
        public const string cErrorCodeUnauthorizedSynchronizeDefault = "Not authorized to connect to server.";
        /// <summary>
        /// Lock failures are split further by target: a plain, a Cloud and a Local variant for both
        /// Subscribe and Synchronize, six keys in all.
        /// </summary>
        public const string cErrorCodeLockFailedSubscribeName = "ErrorCodeLockFailedSubscribe";
        public const string cErrorCodeLockFailedSubscribeDefault = "Project has been locked on SharePoint. Try again later.";
        public const string cErrorCodeLockFailedSubscribeCloudName = "ErrorCodeLockFailedSubscribeCloud";
        public const string cErrorCodeLockFailedSubscribeCloudDefault = "Project has been locked on the Cloud Workgroup.  Try again later.";
        /// <summary>
        /// This key begins with "s", unlike its siblings. Saved files store the attribute under
        /// this exact spelling.
        /// </summary>
        public const string cErrorCodeLockFailedSubscribeLocalName = "sErrorCodeLockFailedSubscribeLocal";
        public const string cErrorCodeLockFailedSubscribeLocalDefault = "Project has been locked on the Local Workgroup.  Try again later.";
        public const string cErrorCodeLockFailedSynchronizeName = "ErrorCodeLockFailedSynchronize";
        public const string cErrorCodeLockFailedSynchronizeDefault = "Project has been locked on SharePoint. Try again later.";
        public const string cErrorCodeLockFailedSynchronizeCloudName = "ErrorCodeLockFailedSynchronizeCloud";
        public const string cErrorCodeLockFailedSynchronizeCloudDefault = "Project has been locked on the Cloud Workgroup.  Try again later.";
        public const string cErrorCodeLockFailedSynchronizeLocalName = "ErrorCodeLockFailedSynchronizeLocal";
        public const string cErrorCodeLockFailedSynchronizeLocalDefault = "Project has been locked on the Local Workgroup.  Try again later.";
        /// <summary>
        /// Offline variants reuse the wording of the connection-failed family, one per operation.
        /// </summary>
        public const string cErrorCodeComputerIsOfflinePublishName = "ErrorCodeComputerIsOfflinePublish";
        public const string cErrorCodeComputerIsOfflinePublishDefault = "Cannot connect to the network. Check your network status.";
        public const string cErrorCodeComputerIsOfflineSubscribeName = "ErrorCodeComputerIsOfflineSubscribe";
        public const string cErrorCodeComputerIsOfflineSubscribeDefault = "Cannot connect to the network. Could not join the project.";
        public const string cErrorCodeComputerIsOfflineSynchronizeName = "ErrorCodeComputerIsOfflineSynchronize";
        public const string cErrorCodeComputerIsOfflineSynchronizeDefault = "Cannot connect to the network. Update failed.";
        /// <summary>
        /// Server-not-found variants for the three operations; the Synchronize one below starts
        /// empty.
        /// </summary>
        public const string cErrorCodeServerNotFoundPublishName = "ErrorCodeServerNotFoundPublish";
        public const string cErrorCodeServerNotFoundPublishDefault = "Server not found. Check the URL or contact your System Admin for assistance.";
        public const string cErrorCodeServerNotFoundSubscribeName = "ErrorCodeServerNotFoundSubscribe";
        public const string cErrorCodeServerNotFoundSubscribeDefault = "Server not found. Contact your System Admin for assistance.";
        public const string cErrorCodeServerNotFoundSynchronizeName = "ErrorCodeServerNotFoundSynchronize";
        /// <summary>
        /// Empty default, so this message shows as blank unless a file supplies text for it.
        /// </summary>
        public const string cErrorCodeServerNotFoundSynchronizeDefault = "";
        /// <summary>
        /// Project-tool variants: Publish with Cloud and Local forms, then Subscribe and
        /// Synchronize.
        /// </summary>
        public const string cErrorCodeProjectToolNotFoundPublishName = "ErrorCodeProjectToolNotFoundPublish";
        public const string cErrorCodeProjectToolNotFoundPublishDefault = "Cannot share to this site. You do not have permission to create a Project document library on this site. Contact your SharePoint Administrator for assistance.";
        public const string cErrorCodeProjectToolNotFoundPublishCloudName = "ErrorCodeProjectToolNotFoundPublishCloud";
        public const string cErrorCodeProjectToolNotFoundPublishCloudDefault = "Cannot share to the Cloud Workgroup.";
        public const string cErrorCodeProjectToolNotFoundPublishLocalName = "ErrorCodeProjectToolNotFoundPublishLocal";
        public const string cErrorCodeProjectToolNotFoundPublishLocalDefault = "Cannot share the Local Workgroup.";
        public const string cErrorCodeProjectToolNotFoundSubscribeName = "ErrorCodeProjectToolNotFoundSubscribe";
        public const string cErrorCodeProjectToolNotFoundSubscribeDefault = "Project not found. Project may have been removed. Contact the project creator for assistance.";
        public const string cErrorCodeProjectToolNotFoundSynchronizeName = "ErrorCodeProjectToolNotFoundSynchronize";
        public const string cErrorCodeProjectToolNotFoundSynchronizeDefault = "Project not found. Project may have been removed. You will need to unshare and reshare this project.";
        /// <summary>
        /// Links-tool variants for the three operations.
        /// </summary>
        public const string cErrorCodeLinksToolNotFoundPublishName = "ErrorCodeLinksToolNotFoundPublish";
        public const string cErrorCodeLinksToolNotFoundPublishDefault = "Cannot share to this site. You do not have permission to create a Links list on this site. Contact your SharePoint Administrator for assistance.";
        public const string cErrorCodeLinksToolNotFoundSubscribeName = "ErrorCodeLinksToolNotFoundSubscribe";
        public const string cErrorCodeLinksToolNotFoundSubscribeDefault = "Project site does not support hyperlinks. Contact the project creator for assistance.";
        public const string cErrorCodeLinksToolNotFoundSynchronizeName = "ErrorCodeLinksToolNotFoundSynchronize";
        public const string cErrorCodeLinksToolNotFoundSynchronizeDefault = "Project site does not support hyperlinks. Synchronization failed. You will need to unshare and reshare this project";
        /// <summary>
        /// Project-requestor variants for the three operations.
        /// </summary>
        public const string cErrorCodeProjectRequestorNotFoundPublishName = "ErrorCodeProjectRequestorNotFoundPublish";
        public const string cErrorCodeProjectRequestorNotFoundPublishDefault = "Cannot share project data to this site. Please check your privileges.";
        public const string cErrorCodeProjectRequestorNotFoundSubscribeName = "ErrorCodeProjectRequestorNotFoundSubscribe";
        public const string cErrorCodeProjectRequestorNotFoundSubscribeDefault = "Cannot get project data from this site. Please ask the project creator to re-invite you.";
        public const string cErrorCodeProjectRequestorNotFoundSynchronizeName = "ErrorCodeProjectRequestorNotFoundSynchronize";
        public const string cErrorCodeProjectRequestorNotFoundSynchronizeDefault = "Connection with shared project data has been lost. If you are the project creator, please unshare and reshare. Otherwise please ask your project creator ";
        /// <summary>
        /// Association captions. GetDefaultValue returns cMembersDefault, cAssignmentsDefault,
        /// cHyperlinksDefault and cDependenciesDefault for the matching menu keys as well, so
        /// editing one of these defaults also changes the default reported for that menu key.
        /// </summary>
        public const string cMembersName = "Members";
        public const string cMembersDefault = "Members";
        public const string cTimeSheetName = "TimeSheet";
        public const string cTimeSheetDefault = "TimeSheet";
        public const string cAssignmentsName = "Assignments";
        public const string cAssignmentsDefault = "Assignments";
        public const string cContentName = "Content";
        public const string cContentDefault = "Content";
        public const string cHyperlinksName = "Hyperlinks";
        public const string cHyperlinksDefault = "Hyperlinks";
        public const string cDependenciesName = "Dependencies";
        public const string cDependenciesDefault = "Dependencies";
        /// <summary>
        /// "Title" and "Description" are generic strings shared by several constants. With the same
        /// key, SetValue assigns every field whose constant equals it, and GetValue returns the
        /// first match in its order.
        /// </summary>
        public const string cSharePointTaskListTitleName = "Title";
        public const string cSharePointTaskListTitleDefault = "Title";
        public const string cSharePointTaskListDescriptionName = "Description";
        public const string cSharePointTaskListDescriptionDefault = "Description";
        /// <summary>
        /// Template list buttons; the defaults are single characters, a plus sign and a minus sign.
        /// </summary>
        public const string cAddTemplateName = "AddTemplate";
        public const string cAddTemplateDefault = "+";
        public const string cRemoveTemplateName = "RemoveTemplate";
        public const string cRemoveTemplateDefault = "-";
        /// <summary>
        /// The key help is lower-case and matched case-sensitively; GetDefaultValue returns the
        /// literal Help for it.
        /// </summary>
        public const string cLabelHelpName = "help";
        public const string cLabelHelpDefault = "Help";
        public const string cListBoxTemplatesName = "Templates";
        public const string cListBoxTemplatesDefault = "Templates";
        /// <summary>
        /// Ribbon label caption. It is listed in AssociationKeys, not with the task-list keys, so
        /// it is saved in the Associations element.
        /// </summary>
        public const string cRibbonLabelName = "RibbonLabel";
        public const string cRibbonLabelDefault = "RibbonLabel";
        /// <summary>
        /// Status bar caption, listed in AddSharePointTaskListKeys and saved with the task-list
        /// captions.
        /// </summary>
        public const string cStatusBarName = "StatusBar";
        public const string cStatusBarDefault = "StatusBar";
        /// <summary>
        /// Template dialog keys. TemplateID and DisplayName are unique strings; the description
        /// keys below share the string Description with the task-list description key.
        /// </summary>
        public const string cAddSharePointTemplateIDName = "TemplateID";
        public const string cAddSharePointTemplateIDDefault = "Template ID";
        public const string cAddSharePointTemplateDisplayNameName = "DisplayName";
        public const string cAddSharePointTemplateDisplayNameDefault = "Display Name";
        /// <summary>
        /// cSharePointTaskListDescriptionName, cAddSharePointTemplateDescriptionName and this
        /// constant are all "Description". A single attribute named Description therefore updates
        /// all three fields on load.
        /// </summary>
        public const string cAddSharePointTemplateDescriptionName = "Description";
        public const string cAddSharePointTemplateDescriptionDefault = "Description";
        public const string cAddSharePointTemplateTextBoxDescriptionName = "Description";
        public const string cAddSharePointTemplateTextBoxDescriptionDefault = "Description";
        /// <summary>
        /// The default text differs from the key: the key is ListBoxBaseLines and the default is
        /// BoxBaseLines, which is what shows until a file supplies other text.
        /// </summary>
        public const string cListBoxBaseLinesName = "ListBoxBaseLines";
        public const string cListBoxBaseLinesDefault = "BoxBaseLines";
        public const string cListBoxOutputName = "ListBoxOutput";
        public const string cListBoxOutputDefault = "ListBox Output";
        /// <summary>
        /// Button caption, the last key written to the Desktop element.
        /// </summary>
        public const string cButtonUseThisBaselineName = "ButtonUseThisBaseline";
        public const string cButtonUseThisBaselineDefault = "Use This Baseline";
        /// <summary>
        /// The key starts with a lower-case c; matching is case-sensitive, so files must use
        /// changethisResource exactly.
        /// </summary>
        public const string cLabelChangeThisResourceName = "changethisResource";
        public const string cLabelChangeThisResourceDefault = "Change This Resource";
        public const string cLabelToThisResourceName = "ToThisResource";
        public const string cLabelToThisResourceDefault = "To This Resource";
        /// <summary>
        /// The key is spelled KeepOriginialResource; a file must use that spelling for this caption
        /// to load.
        /// </summary>
        public const string cCheckBoxKeepOriginalResourceName = "KeepOriginialResource";
        public const string cCheckBoxKeepOriginalResourceDefault = "Keep Original Resource";
        /// <summary>
        /// Key Reassign with the default text Button Reassign.
        /// </summary>
        public const string cButtonReassignName = "Reassign";
        public const string cButtonReassignDefault = "Button Reassign";


        /// <summary>
        /// Each key list is built fresh on every access, so callers can modify the returned list
        /// without affecting later calls. The list order is the attribute order in the saved file.
        /// </summary>
        public static List<string> UserKeys
        {
            get
            {
                // Order here is only the file layout: saveUser writes the attributes in this
                // order, the caption before the value for the display name and then for the email.
                List<string> usersettings = new List<string>();
                usersettings.Add(cUserDisplayNameName);
                usersettings.Add(cUserDisplayNameValue);
                usersettings.Add(cUserEmailName);
                usersettings.Add(cUserEmailValue);
                return usersettings;
            }
        }

        /// <summary>
        /// Keys written to the ProxyInfo element. ProxyPortValue is included, so the port
        /// round-trips as text.
        /// </summary>
        public static List<string> ProxyKeys
        {
            get
            {
                // The example text sits between the server value and the port caption, so a saved
                // ProxyInfo element reads caption, value, example, port caption, port value.
                List<string> proxySettings = new List<string>();
                proxySettings.Add(cProxyServerName);
                proxySettings.Add(cProxyServerValueName);
                proxySettings.Add(cProxyServerExampleName);
                proxySettings.Add(cProxyPortName);
                proxySettings.Add(cProxyPortValueName);
                return proxySettings;
            }
        }

        public static List<string> UnshareKeys
        {
            get
            {
                // The label comes first, then the four radio captions, then the button.
                List<string> unshareKeys = new List<string>();
                unshareKeys.Add(cLabelUnsharingName);
                unshareKeys.Add(cRadioButtonLeaveSharedDataName);
                unshareKeys.Add(cRadioButtonRemoveTasksName);
                unshareKeys.Add(cRadioButtonRemoveListName);
                unshareKeys.Add(cRadioButtonRemoveWorkspaceName);
                unshareKeys.Add(cButtonYesToAllName);
                return unshareKeys;
            }
        }


        public static List<string> MoreWorkspaceSettingsKeys
        {
            get
            {
                // Three captions, written by saveAddMoreWorkspaceSettings in this order.
                List<string> addmoreWorkspaceSettings = new List<string>();
                addmoreWorkspaceSettings.Add(cLinkLabelServerName);
                addmoreWorkspaceSettings.Add(cCheckBoxServerAutoTimezoneName);
                addmoreWorkspaceSettings.Add(cLabelServerTimeZoneName);
                return addmoreWorkspaceSettings;
            }
        }

        /// <summary>
        /// The first entry is the section name itself, so the Gantt element also carries an
        /// attribute named "GanttSettings". GetValue has no branch for that key.
        /// </summary>
        public static List<string> GanttSettingKeys
        {
            get
            {
                // saveGanttSettings writes these three text keys first and then appends the two
                // boolean attributes after them.
                List<string> ganttKeys = new List<string>();
                ganttKeys.Add(cGanttSettings);
                ganttKeys.Add(cCommandGanttSettingsMouseDownHorizontalName);
                ganttKeys.Add(cCommandGanttSettingsMouseDownVerticalName);
                return ganttKeys;
            }
        }


        /// <summary>
        /// The order here sets the attribute order inside the Menu element. cCommandHelpURL is
        /// listed last; GetValue returns null for it.
        /// </summary>
        public static List<string> MenuKeys
        {
            get
            {
                // The thirteen top-level menu keys come first, followed by the command keys;
                // CommandNewFolder is listed after the template command here although its constant
                // is declared earlier.
                List<string> m = new List<string>();
                m.Add(cMenuFileCommandName);
                m.Add(cMenuEditCommandName);
                m.Add(cMenuViewCommandName);
                m.Add(cMenuProjectsCommandName);
                m.Add(cMenuTasksCommandName);
                m.Add(cMenuMembersCommandName);
                m.Add(cMenuTimesheetsCommandName);
                m.Add(cMenuAssignmentsCommandName);
                m.Add(cMenuContentCommandName);
                m.Add(cMenuHyperlinksCommandName);
                m.Add(cMenuDependenciesCommandName);
                m.Add(cMenuSettingsCommandName);
                m.Add(cMenuHelpCommandName);
                m.Add(cCommandNewName);
                m.Add(cCommandNewWorkspaceName);
                m.Add(cCommandNewTemplateName);
                m.Add(cCommandNewFolderName);
                m.Add(cCommandNewPersonName);
                m.Add(cCommandOpenInvitationName);
                m.Add(cCommandSaveInvitationName);
                m.Add(cCommandSaveAllWorkspacesName);
                m.Add(cCommandImportName);
                m.Add(cCommandReadName);
                m.Add(cCommandExportName);
                m.Add(cCommandWriteName);
                m.Add(cCommandPrintName);
                m.Add(cCommandPrintViewName);
                m.Add(cCommandExitName);
                m.Add(cCommandUndoName);
                m.Add(cCommandCutName);
                m.Add(cCommandCopyName);
                m.Add(cCommandPasteName);
                m.Add(cCommandDeleteName);
                m.Add(cCommandPrevUnreadName);
                m.Add(cCommandNextUnreadName);
                m.Add(cCommandMarkUnreadName);
                m.Add(cCommandMarkReadName);
                m.Add(cCommandMarkCompleteName);
                m.Add(cCommandViewGridGanttName);
                m.Add(cCommandViewDashboardName);
                m.Add(cCommandViewScheduleName);
                m.Add(cCommandViewEstimatesName);
                m.Add(cCommandViewActualsName);
                m.Add(cCommandExpandAllName);
                m.Add(cCommandCollapseAllName);
                m.Add(cCommandSynchronizeName);
                m.Add(cCommandSynchronizeSettingsName);
                m.Add(cCommandAutoSynchronizeName);
                m.Add(cCommandUnshareName);
                m.Add(cCommandOverwriteLocalWithSharedName);
                m.Add(cCommandOverwriteSharedWithLocalName);
                m.Add(cCommandUserSettingsName);
                m.Add(cCommandProxySettingsName);
                m.Add(cCommandCustomizeName);
                m.Add(cCommandApplicationMenuSettingsName);
                m.Add(cCommandProjectMenuSettingsName);
                m.Add(cCommandTaskGridColumnsName);
                m.Add(cCommandShowHelpName);
                m.Add(cCommandAboutName);
                m.Add(cCommandHelpURL);


                return m;
            }
        }


        public static List<string> AssociationKeys
        {
            get
            {
                // RibbonLabel sits between Hyperlinks and Dependencies, so the Associations
                // element stores it in that position.
                List<string> m = new List<string>();
                m.Add(cMembersName);
                m.Add(cTimeSheetName);
                m.Add(cAssignmentsName);
                m.Add(cContentName);
                m.Add(cHyperlinksName);
                m.Add(cRibbonLabelName);
                m.Add(cDependenciesName);
                return m;
            }
        }

        /// <summary>
        /// cRemoveTemplateName is listed twice. The save loop then creates a second attribute with
        /// the same name on the same element.
        /// </summary>
        public static List<string> AddSharePointTaskListKeys
        {
            get
            {
                // Title and Description come first. Both are shared strings, and GetValue tests
                // the task-list Title and Description keys before the template keys, so saving
                // writes the task-list texts for them.
                List<string> sptl = new List<string>();
                sptl.Add(cSharePointTaskListTitleName);
                sptl.Add(cSharePointTaskListDescriptionName);
                sptl.Add(cAddTemplateName);
                sptl.Add(cRemoveTemplateName);
                sptl.Add(cRemoveTemplateName);
                sptl.Add(cLabelHelpName);
                sptl.Add(cListBoxTemplatesName);
                sptl.Add(cStatusBarName);
                return sptl;
            }
        }

        public static List<string> AddSharePointTemplatekeys
        {
            get
            {
                // GetValue resolves the Description entry to the task-list description, the first
                // field tested for that string, so this element's Description attribute carries
                // the task-list text rather than the template description.
                List<string> aspt = new List<string>();
                aspt.Add(cAddSharePointTemplateIDName);
                aspt.Add(cAddSharePointTemplateDisplayNameName);
                aspt.Add(cAddSharePointTemplateDescriptionName);
                return aspt;
            }
        }
        public static List<string> DesktopReporterkeys
        {
            get
            {
                // Three keys for the Desktop element: the two list-box captions, then the button
                // caption.
                List<string> aspt = new List<string>();
                aspt.Add(cListBoxBaseLinesName);
                aspt.Add(cListBoxOutputName);
                aspt.Add(cButtonUseThisBaselineName);
                return aspt;
            }
        }


        public static List<string> ReassignResourceskeys
        {
            get
            {
                // Four captions; the check-box key carries its own spelling from
                // cCheckBoxKeepOriginalResourceName.
                List<string> aspt = new List<string>();
                aspt.Add(cLabelChangeThisResourceName);
                aspt.Add(cLabelToThisResourceName);
                aspt.Add(cCheckBoxKeepOriginalResourceName);
                aspt.Add(cButtonReassignName);
                return aspt;
            }
        }



        /// <summary>
        /// User properties are plain accessors over static fields. A value assigned here is written
        /// to the User element by the next SaveXML and is replaced by the file's value on the next
        /// LoadXML.
        /// </summary>
        public static string UserDisplayName
        {
            get { return sUserDisplayName; }
            set { sUserDisplayName = value; }
        }

        /// <summary>
        /// Holds the user's display name itself, saved under UserDisplayNameValue; the caption for
        /// it is the separate UserDisplayName property.
        /// </summary>
        public static string UserDisplayNameValue
        {
            get { return sUserDisplayNameValue; }
            set { sUserDisplayNameValue = value; }
        }

        /// <summary>
        /// Caption for the email field, stored under the key UserEmailName.
        /// </summary>
        public static string UserEmail
        {
            get { return sUserEmail; }
            set { sUserEmail = value; }
        }

        /// <summary>
        /// The user's email text, saved under UserEmailValue. No format check happens here or in
        /// SetValue, so any string assigned is kept and saved.
        /// </summary>
        public static string UserEmailValue
        {
            get { return sUserEmailValue; }
            set { sUserEmailValue = value; }
        }
        /// <summary>
        /// A proxy is used only when a server name is set and the port is non-zero. The port field
        /// starts at 0, so this is false until a port is loaded or assigned. For example, server
        /// "proxy.server.com" with port 8080 gives true, while the same server with port 0 gives
        /// false.
        /// </summary>
        public static bool HasProxy
        {
            get
            {
                // A null server, reachable through the ProxyServerValue setter, counts as no
                // proxy.
                if (sProxyServerValue == null) { return false; }
                // An empty server name, the starting state, also counts as no proxy.
                if (sProxyServerValue.Length == 0) { return false; }
                // A port of 0 counts as no proxy even with a server name. The test is only for
                // zero, so a negative port such as -1 passes this check.
                if (sProxyPortValue == 0) { return false; }
                // Reached only with a non-empty server and a non-zero port, for example any server
                // name with port 3128.
                return true;
            }
        }


        /// <summary>
        /// Caption for the server field, not the server itself; HasProxy reads ProxyServerValue
        /// instead.
        /// </summary>
        public static string ProxyServer
        {
            get { return sProxyServer; }
            set { sProxyServer = value; }
        }
        /// <summary>
        /// HasProxy reads the same field on every call, so assigning here changes its result at
        /// once.
        /// </summary>
        public static string ProxyServerValue
        {
            get { return sProxyServerValue; }
            set { sProxyServerValue = value; }
        }
        public static string ProxyServerExample
        {
            get { return sProxyServerExample; }
            set { sProxyServerExample = value; }
        }
        /// <summary>
        /// Caption text for the port; the number itself is ProxyPortValue.
        /// </summary>
        public static string ProxyPort
        {
            get { return sProxyPort; }
            set { sProxyPort = value; }
        }
        /// <summary>
        /// No range check here: 0 turns the proxy off through HasProxy. Values from the file pass
        /// through Int32.Parse in SetValue, which accepts surrounding spaces, so " 8080 " loads as
        /// 8080.
        /// </summary>
        public static int ProxyPortValue
        {
            get { return sProxyPortValue; }
            set { sProxyPortValue = value; }
        }

        /// <summary>
        /// Defaults run from 2000-01-01 to 2020-12-31. Neither setter checks that the minimum stays
        /// below the maximum.
        /// </summary>
        public static System.DateTime MaximumDate
        {
            // The two date bounds and the auto-synch, currency and unassigned settings below have
            // no key in SetValue or GetValue, so they exist only in memory and start again from
            // their initial values in each process.
            get { return sMaximumDate; }
            set { sMaximumDate = value; }
        }

        /// <summary>
        /// Assigning a minimum later than the maximum is accepted as given.
        /// </summary>
        public static System.DateTime MinimumDate
        {
            get { return sMinimumDate; }
            set { sMinimumDate = value; }
        }

        /// <summary>
        /// Starts false and is not read from or written to the file.
        /// </summary>
        public static bool AutoSynchEnabled
        {
            get { return sAutoSynchEnabled; }
            set { sAutoSynchEnabled = value; }
        }

        /// <summary>
        /// Starts at 60. No range check is done here; the allowed range is exposed separately as 10
        /// to 10000.
        /// </summary>
        public static int AutoSynchInterval
        {
            get { return sAutoSynchInterval; }
            set { sAutoSynchInterval = value; }
        }
        /// <summary>
        /// Read-only; returns the constant 10 regardless of the current interval.
        /// </summary>
        public static int AutoSynchMinimumInterval
        {
            get { return cAutoSynchMinimumInterval; }
        }
        /// <summary>
        /// Read-only; returns the constant 10000 regardless of the current interval.
        /// </summary>
        public static int AutoSynchMaximumInterval
        {
            get { return cAutoSyncMaximumInterval; }
        }

        /// <summary>
        /// Starts true and lives only in memory.
        /// </summary>
        public static bool ShowCurrencySymbol
        {
            get { return sShowCurrencySymbol; }
            set { sShowCurrencySymbol = value; }
        }

        /// <summary>
        /// Starts as the word Unassigned; no key or Default constant backs this text.
        /// </summary>
        public static string UnassignedText
        {
            get { return sUnassignedText; }
            set { sUnassignedText = value; }
        }

        /// <summary>
        /// Unshare captions, loaded from and saved to the Unshare element through their bare keys.
        /// </summary>
        public static string LabelUnsharing
        {
            get { return sLabelUnsharing; }
            set { sLabelUnsharing = value; }
        }

        /// <summary>
        /// Keyed LeaveSharedData, the first radio caption written after the label.
        /// </summary>
        public static string RadioButtonLeaveSharedData
        {
            get { return sRadioButtonLeaveSharedData; }
            set { sRadioButtonLeaveSharedData = value; }
        }

        public static string RadioButtonRemoveTasks
        {
            get { return sRadioButtonRemoveTasks; }
            set { sRadioButtonRemoveTasks = value; }
        }
        public static string RadioButtonRemoveList
        {
            get { return sRadioButtonRemoveList; }
            set { sRadioButtonRemoveList = value; }
        }
        public static string RadioButtonRemoveWorkspace
        {
            get { return sRadioButtonRemoveWorkspace; }
            set { sRadioButtonRemoveWorkspace = value; }
        }
        /// <summary>
        /// Keyed YesToAll, the last attribute of the Unshare element.
        /// </summary>
        public static string ButtonYesToAll
        {
            get { return sButtonYesToAll; }
            set { sButtonYesToAll = value; }
        }


        /// <summary>
        /// Menu captions: SetValue fills them from the Menu element through its else-if chain, and
        /// GetValue returns them to saveMenu.
        /// </summary>
        public static string MenuFileCommand
        {
            get { return sMenuFileCommand; }
            set { sMenuFileCommand = value; }
        }
        public static string MenuEditCommand
        {
            get { return sMenuEditCommand; }
            set { sMenuEditCommand = value; }
        }
        public static string MenuViewCommand
        {
            get { return sMenuViewCommand; }
            set { sMenuViewCommand = value; }
        }
        public static string MenuProjectsCommand
        {
            get { return sMenuProjectsCommand; }
            set { sMenuProjectsCommand = value; }
        }
        public static string MenuTasksCommand
        {
            get { return sMenuTasksCommand; }
            set { sMenuTasksCommand = value; }
        }
        public static string MenuMembersCommand
        {
            get { return sMenuMembersCommand; }
            set { sMenuMembersCommand = value; }
        }
        public static string MenuTimesheetsCommand
        {
            get { return sMenuTimesheetsCommand; }
            set { sMenuTimesheetsCommand = value; }
        }
        public static string MenuAssignmentsCommand
        {
            get { return sMenuAssignmentsCommand; }
            set { sMenuAssignmentsCommand = value; }
        }
        public static string MenuContentCommand
        {
            get { return sMenuContentCommand; }
            set { sMenuContentCommand = value; }
        }
        /// <summary>
        /// The getter body spans several lines but only returns the field, like its neighbours.
        /// </summary>
        public static string MenuHyperlinksCommand
        {
            get
            {
                return sMenuHyperlinksCommand;
            }
            set { sMenuHyperlinksCommand = value; }
        }
        public static string MenuDependenciesCommand
        {
            get
            {
                return sMenuDependenciesCommand;
            }
            set { sMenuDependenciesCommand = value; }
        }
        /// <summary>
        /// Keyed menuSettingsCommand; GetDefaultValue returns the literal Settings for this key.
        /// </summary>
        public static string MenuSettingsCommand
        {
            get { return sMenuSettingsCommand; }
            set { sMenuSettingsCommand = value; }
        }
        /// <summary>
        /// Keyed menuHelpCommand; GetDefaultValue returns the literal Help for this key.
        /// </summary>
        public static string MenuHelpCommand
        {
            get { return sMenuHelpCommand; }
            set { sMenuHelpCommand = value; }
        }
        /// <summary>
        /// Command captions follow. Most map to one key in MenuKeys, so they are saved in the Menu
        /// element and reloaded from it.
        /// </summary>
        public static string CommandNew
        {
            get { return sCommandNew; }
            set { sCommandNew = value; }
        }
        public static string CommandNewWorkspace
        {
            get { return sCommandNewWorkspace; }
            set { sCommandNewWorkspace = value; }
        }
        public static string CommandNewTemplate
        {
            get { return sCommandNewTemplate; }
            set { sCommandNewTemplate = value; }
        }
        public static string CommandNewFolder
        {
            get { return sCommandNewFolder; }
            set { sCommandNewFolder = value; }
        }
        public static string CommandNewPerson
        {
            get { return sCommandNewPerson; }
            set { sCommandNewPerson = value; }
        }
        /// <summary>
        /// Keyed commandOpenInvitation, written right after the new-person command.
        /// </summary>
        public static string CommandOpenInvitation
        {
            get { return sCommandOpenInvitation; }
            set { sCommandOpenInvitation = value; }
        }
        public static string CommandSaveInvitation
        {
            get { return sCommandSaveInvitation; }
            set { sCommandSaveInvitation = value; }
        }
        /// <summary>
        /// Caption for saving all projects, keyed commandSaveAllWorkspaces.
        /// </summary>
        public static string CommandSaveAllWorkspaces
        {
            get { return sCommandSaveAllWorkspaces; }
            set { sCommandSaveAllWorkspaces = value; }
        }
        public static string CommandImport
        {
            get { return sCommandImport; }
            set { sCommandImport = value; }
        }
        /// <summary>
        /// Caption defaults to Read from Desktop; keyed commandRead.
        /// </summary>
        public static string CommandRead
        {
            get { return sCommandRead; }
            set { sCommandRead = value; }
        }
        public static string CommandExport
        {
            get { return sCommandExport; }
            set { sCommandExport = value; }
        }
        public static string CommandWrite
        {
            get { return sCommandWrite; }
            set { sCommandWrite = value; }
        }
        public static string CommandPrint
        {
            get { return sCommandPrint; }
            set { sCommandPrint = value; }
        }
        public static string CommandPrintView
        {
            get { return sCommandPrintView; }
            set { sCommandPrintView = value; }
        }

        /// <summary>
        /// Keyed commandExit.
        /// </summary>
        public static string CommandExit
        {
            get { return sCommandExit; }
            set { sCommandExit = value; }
        }
        public static string CommandCut
        {
            get { return sCommandCut; }
            set { sCommandCut = value; }
        }
        public static string CommandUndo
        {
            get { return sCommandUndo; }
            set { sCommandUndo = value; }
        }
        public static string CommandCopy
        {
            get { return sCommandCopy; }
            set { sCommandCopy = value; }
        }
        public static string CommandPaste
        {
            get { return sCommandPaste; }
            set { sCommandPaste = value; }
        }
        /// <summary>
        /// Keyed Delete without a prefix; an attribute named Delete in any loaded section sets this
        /// caption.
        /// </summary>
        public static string CommandDelete
        {
            get { return sCommandDelete; }
            set { sCommandDelete = value; }
        }

        /// <summary>
        /// Keyed commandPrevUnread.
        /// </summary>
        public static string CommandPrevUnread
        {
            get { return sCommandPrevUnread; }
            set { sCommandPrevUnread = value; }
        }
        public static string CommandNextUnread
        {
            get { return sCommandNextUnread; }
            set { sCommandNextUnread = value; }
        }
        /// <summary>
        /// Keyed commandViewGridGantt.
        /// </summary>
        public static string CommandViewGridGantt
        {
            get { return sCommandViewGridGantt; }
            set { sCommandViewGridGantt = value; }
        }
        /// <summary>
        /// Keyed MarkUnread without a prefix.
        /// </summary>
        public static string CommandMarkUnread
        {
            get { return sCommandMarkUnread; }
            set { sCommandMarkUnread = value; }
        }
        public static string CommandMarkRead
        {
            get { return sCommandMarkRead; }
            set { sCommandMarkRead = value; }
        }
        public static string CommandMarkComplete
        {
            get { return sCommandMarkComplete; }
            set { sCommandMarkComplete = value; }
        }

        /// <summary>
        /// View captions keyed commandViewDashboard, commandViewSchedule, commandViewEstimates and
        /// commandViewActuals.
        /// </summary>
        public static string CommandViewDashboard
        {
            get { return sCommandViewDashboard; }
            set { sCommandViewDashboard = value; }
        }
        public static string CommandViewSchedule
        {
            get { return sCommandViewSchedule; }
            set { sCommandViewSchedule = value; }
        }
        public static string CommandViewEstimates
        {
            get { return sCommandViewEstimates; }
            set { sCommandViewEstimates = value; }
        }
        public static string CommandViewActuals
        {
            get { return sCommandViewActuals; }
            set { sCommandViewActuals = value; }
        }

        /// <summary>
        /// Keyed ExpandAll without a prefix.
        /// </summary>
        public static string CommandExpandAll
        {
            get { return sCommandExpandAll; }
            set { sCommandExpandAll = value; }
        }
        public static string CommandCollapseAll
        {
            get { return sCommandCollapseAll; }
            set { sCommandCollapseAll = value; }
        }
        /// <summary>
        /// Keyed commandSynchronize.
        /// </summary>
        public static string CommandSynchronize
        {
            get { return sCommandSynchronize; }
            set { sCommandSynchronize = value; }
        }
        public static string CommandSynchronizeSettings
        {
            get { return sCommandSynchronizeSettings; }
            set { sCommandSynchronizeSettings = value; }
        }
        public static string CommandAutoSynchronize
        {
            get { return sCommandAutoSynchronize; }
            set { sCommandAutoSynchronize = value; }
        }
        public static string CommandUnshare
        {
            get { return sCommandUnshare; }
            set { sCommandUnshare = value; }
        }

        /// <summary>
        /// Overwrite captions keyed commandOverwriteLocalWithShared and, for the next property,
        /// commandOverwriteSharedWithLocal.
        /// </summary>
        public static string CommandOverwriteLocalWithShared
        {
            get { return sCommandOverwriteLocalWithShared; }
            set { sCommandOverwriteLocalWithShared = value; }
        }
        /// <summary>
        /// Keyed commandShowHelp.
        /// </summary>
        public static string CommandShowHelp
        {
            get { return sCommandShowHelp; }
            set { sCommandShowHelp = value; }
        }
        /// <summary>
        /// Only this setter changes the address during a run; the field starts at
        /// cCommandHelpURLDefault.
        /// </summary>
        public static string CommandHelpURL
        {
            get { return sCommandHelpURL; }
            set { sCommandHelpURL = value; }
        }

        public static string CommandOverwriteSharedWithLocal
        {
            get { return sCommandOverwriteSharedWithLocal; }
            set { sCommandOverwriteSharedWithLocal = value; }
        }

        /// <summary>
        /// Keyed Usersettings with a lower-case s.
        /// </summary>
        public static string CommandUserSettings
        {
            get { return sCommandUserSettings; }
            set { sCommandUserSettings = value; }
        }

        /// <summary>
        /// Keyed ProxySettings.
        /// </summary>
        public static string CommandProxySettings
        {
            get { return sCommandProxySettings; }
            set { sCommandProxySettings = value; }
        }
        /// <summary>
        /// Keyed Customize.
        /// </summary>
        public static string CommandCustomize
        {
            get { return sCommandCustomize; }
            set { sCommandCustomize = value; }
        }
        public static string CommandApplicationMenuSettings
        {
            get { return sCommandApplicationMenuSettings; }
            set { sCommandApplicationMenuSettings = value; }
        }
        public static string CommandProjectMenuSettings
        {
            get { return sCommandProjectMenuSettings; }
            set { sCommandProjectMenuSettings = value; }
        }
        public static string CommandTaskGridColumns
        {
            get { return sCommandTaskGridColumns; }
            set { sCommandTaskGridColumns = value; }
        }
        /// <summary>
        /// Not listed in MenuKeys, so SaveXML does not write this caption; its key is the same
        /// string as the Gantt element name.
        /// </summary>
        public static string CommandGanttSettings
        {
            get { return sCommandGanttSettings; }
            set { sCommandGanttSettings = value; }
        }
        /// <summary>
        /// No SetValue branch matches MouseDownHorizontal, so this text comes from its default or
        /// from this setter.
        /// </summary>
        public static string CommandGanttSettingsMouseDownHorizontal
        {
            get { return sCommandGanttSettingsMouseDownHorizontal; }
            set { sCommandGanttSettingsMouseDownHorizontal = value; }
        }
        public static string CommandGanttSettingsMouseDownVertical
        {
            get { return sCommandGanttSettingsMouseDownVertical; }
            set { sCommandGanttSettingsMouseDownVertical = value; }
        }
        /// <summary>
        /// Backed by a bool that round-trips through the Gantt section as "True"/"False", not
        /// through SetValue.
        /// </summary>
        public static bool GanttMouseDownHoriztonal
        {
            get { return sGanttMouseDownHorizontalValue; }
            set { sGanttMouseDownHorizontalValue = value; }
        }
        /// <summary>
        /// Backed by the vertical boolean, which loadGanttSettings parses from the
        /// GanttMouseDownVerticalValue attribute.
        /// </summary>
        public static bool GanttMouseDownVertical
        {
            get { return sGanttMouseDownVerticalValue; }
            set { sGanttMouseDownVerticalValue = value; }
        }
        /// <summary>
        /// Keyed commandAbout, the caption key written just before the help address key.
        /// </summary>
        public static string CommandAbout
        {
            get { return sCommandAbout; }
            set { sCommandAbout = value; }
        }
        /// <summary>
        /// MoreWorkspaceSettings captions keyed LinkLabel, ServerAuto and LabelServerTimeZone.
        /// </summary>
        public static string LinkLabelServer
        {
            get { return sLinkLabelServer; }
            set { sLinkLabelServer = value; }
        }
        public static string CheckBoxServerAutoTimezone
        {
            get { return sCheckBoxServerAutoTimezone; }
            set { sCheckBoxServerAutoTimezone = value; }
        }
        public static string LabelServerTimeZone
        {
            get { return sLabelServerTimeZone; }
            set { sLabelServerTimeZone = value; }
        }

		/// <summary>
		/// 	Errors
		/// </summary>
		public static string ErrorCodeSuccess
		{
			// Each error property reads and writes one static field. A value set here is lost at
			// the end of the process, since no key list holds error keys and SaveXML does not
			// write them.
			get { return sErrorCodeSuccess; }
			set { sErrorCodeSuccess = value; }
		}

        /// <summary>
        /// Keyed ErrorCodeWebServicesNotFound.
        /// </summary>
        public static string ErrorCodeWebServicesNotFound
		{
            get { return sErrorCodeWebServicesNotFound; }
            set { sErrorCodeWebServicesNotFound = value; }
		}
        public static string ErrorCodeContentTypeException
        {
            get { return sErrorCodeContentTypeException; }
            set { sErrorCodeContentTypeException = value; }
        }
        public static string ErrorCodeRequestTimeTooSkewed
        {
            get { return sErrorCodeRequestTimeTooSkewed; }
            set { sErrorCodeRequestTimeTooSkewed = value; }
        }
        public static string ErrorCodeAccountSuspended
        {
            get { return sErrorCodeAccountSuspended; }
            set { sErrorCodeAccountSuspended = value; }
        }
		public static string ErrorCodeUnknownError
		{
			get { return sErrorCodeUnknownError; }
			set { sErrorCodeUnknownError = value; }
		}

		public static string ErrorCodeUniqueToSystem
		{
			get { return sErrorCodeUniqueToSystem; }
			set { sErrorCodeUniqueToSystem = value; }
		}

		/// <summary>
		/// Base connection failure text, distinct from the Publish, Subscribe and Synchronize
		/// variants.
		/// </summary>
		public static string ErrorCodeConnectionFailed
		{
			get { return sErrorCodeConnectionFailed; }
			set { sErrorCodeConnectionFailed = value; }
		}

		public static string ErrorCodeConnectionClosed
		{
			get { return sErrorCodeConnectionClosed; }
			set { sErrorCodeConnectionClosed = value; }
		}

		/// <summary>
		/// Base host-name text; its default is the same sentence as the Publish variant's.
		/// </summary>
		public static string ErrorCodeHostNameUnresolved
		{
			get { return sErrorCodeHostNameUnresolved; }
			set { sErrorCodeHostNameUnresolved = value; }
		}

		public static string ErrorCodePendingAsynchronousCall
		{
			get { return sErrorCodePendingAsynchronousCall; }
			set { sErrorCodePendingAsynchronousCall = value; }
		}


		public static string ErrorCodeProtocolError
		{
			get { return sErrorCodeProtocolError; }
			set { sErrorCodeProtocolError = value; }
		}

		public static string ErrorCodeProxyNameUnresolved
		{
			get { return sErrorCodeProxyNameUnresolved; }
			set { sErrorCodeProxyNameUnresolved = value; }
		}

		public static string ErrorCodeReceiveFailed
		{
			get { return sErrorCodeReceiveFailed; }
			set { sErrorCodeReceiveFailed = value; }
		}

		public static string ErrorCodeRequestCanceled
		{
			get { return sErrorCodeRequestCanceled; }
			set { sErrorCodeRequestCanceled = value; }
		}

		public static string ErrorCodeSSLConnectionFailed
		{
			get { return sErrorCodeSSLConnectionFailed; }
			set { sErrorCodeSSLConnectionFailed = value; }
		}

		public static string ErrorCodeSendFailed
		{
			get { return sErrorCodeSendFailed; }
			set { sErrorCodeSendFailed = value; }
		}

		public static string ErrorCodeUnrecognizedResponse
		{
			get { return sErrorCodeUnrecognizedResponse; }
			set { sErrorCodeUnrecognizedResponse = value; }
		}


		/// <summary>
		/// Default keeps a trailing space.
		/// </summary>
		public static string ErrorCodeTimeout
		{
			get { return sErrorCodeTimeout; }
			set { sErrorCodeTimeout = value; }
		}

		public static string ErrorCodeCertificateValidationFailed
		{
			get { return sErrorCodeCertificateValidationFailed; }
			set { sErrorCodeCertificateValidationFailed = value; }
		}

		public static string ErrorCodeURINotFound
		{
			get { return sErrorCodeURINotFound; }
			set { sErrorCodeURINotFound = value; }
		}
        public static string ErrorCodeForbidden
        {
            get { return sErrorCodeForbidden; }
            set { sErrorCodeForbidden = value; }
        }
        public static string ErrorCodeUnauthorized
        {
            get { return sErrorCodeUnauthorized; }
            set { sErrorCodeUnauthorized = value; }
        }

        public static string ErrorCodeUseProxy
        {
            get { return sErrorCodeUseProxy; }
            set { sErrorCodeUseProxy = value; }
        }

		/// <summary>
		/// Keyed ErrorCodeSystemException.
		/// </summary>
		public static string ErrorCodeSystemException
		{
			get { return sErrorCodeSystemException; }
			set { sErrorCodeSystemException = value; }
		}

		/// <summary>
		/// Base lock failure text, separate from the six subscribe and synchronize variants.
		/// </summary>
		public static string ErrorCodeLockFailed
		{
			get { return sErrorCodeLockFailed; }
			set { sErrorCodeLockFailed = value; }
		}

		public static string ErrorCodeUnlockFailed
		{
			get { return sErrorCodeUnlockFailed; }
			set { sErrorCodeUnlockFailed = value; }
		}


		public static string ErrorCodeUnknownRequestor
		{
			get { return sErrorCodeUnknownRequestor; }
			set { sErrorCodeUnknownRequestor = value; }
		}

		public static string ErrorCodeNullRecordSet
		{
			get { return sErrorCodeNullRecordSet; }
			set { sErrorCodeNullRecordSet = value; }
		}

		public static string ErrorCodeNullModel
		{
			get { return sErrorCodeNullModel; }
			set { sErrorCodeNullModel = value; }
		}

		public static string ErrorCodeModelTypeMismatch
		{
			get { return sErrorCodeModelTypeMismatch; }
			set { sErrorCodeModelTypeMismatch = value; }
		}

		/// <summary>
		/// Keyed ErrorCodeInvalidEmail; this class does not validate emails itself.
		/// </summary>
		public static string ErrorCodeInvalidEmail
		{
			get { return sErrorCodeInvalidEmail; }
			set { sErrorCodeInvalidEmail = value; }
		}

		public static string ErrorCodeNullUserID
		{
			get { return sErrorCodeNullUserID; }
			set { sErrorCodeNullUserID = value; }
		}

		public static string ErrorCodeNullRequestor
		{
			get { return sErrorCodeNullRequestor; }
			set { sErrorCodeNullRequestor = value; }
		}

		public static string ErrorCodeServiceRefusedAction
		{
			get { return sErrorCodeServiceRefusedAction; }
			set { sErrorCodeServiceRefusedAction = value; }
		}

		public static string ErrorCodeRecordSetParsing
		{
			get { return sErrorCodeRecordSetParsing; }
			set { sErrorCodeRecordSetParsing = value; }
		}

		public static string ErrorCodeDeleteFileFailed
		{
			get { return sErrorCodeDeleteFileFailed; }
			set { sErrorCodeDeleteFileFailed = value; }
		}

		public static string ErrorCodeComputerIsOffline
		{
			get { return sErrorCodeComputerIsOffline; }
			set { sErrorCodeComputerIsOffline = value; }
		}

		/// <summary>
		/// Base server-not-found text.
		/// </summary>
		public static string ErrorCodeServerNotFound
		{
			get { return sErrorCodeServerNotFound; }
			set { sErrorCodeServerNotFound = value; }
		}

		public static string ErrorCodeCreateProjectToolFailed
		{
			get { return sErrorCodeCreateProjectToolFailed; }
			set { sErrorCodeCreateProjectToolFailed = value; }
		}

		public static string ErrorCodeCreateLinksToolFailed
		{
			get { return sErrorCodeCreateLinksToolFailed; }
			set { sErrorCodeCreateLinksToolFailed = value; }
		}

		public static string ErrorCodeCreateLibraryToolFailed
		{
			get { return sErrorCodeCreateLibraryToolFailed; }
			set { sErrorCodeCreateLibraryToolFailed = value; }
		}
		public static string ErrorCodeCreateDiscussionToolFailed
		{
			get { return sErrorCodeCreateDiscussionToolFailed; }
			set { sErrorCodeCreateDiscussionToolFailed = value; }
		}

		/// <summary>
		/// Base project-tool text.
		/// </summary>
		public static string ErrorCodeProjectToolNotFound
		{
			get { return sErrorCodeProjectToolNotFound; }
			set { sErrorCodeProjectToolNotFound = value; }
		}

		public static string ErrorCodeLinksToolNotFound
		{
			get { return sErrorCodeLinksToolNotFound; }
			set { sErrorCodeLinksToolNotFound = value; }
		}

		public static string ErrorCodeLibraryToolNotFound
		{
			get { return sErrorCodeLibraryToolNotFound; }
			set { sErrorCodeLibraryToolNotFound = value; }
		}
		public static string ErrorCodeDiscussionToolNotFound
		{
			get { return sErrorCodeDiscussionToolNotFound; }
			set { sErrorCodeDiscussionToolNotFound = value; }
		}

		public static string ErrorCodePublicConnectionNotFound
		{
			get { return sErrorCodePublicConnectionNotFound; }
			set { sErrorCodePublicConnectionNotFound = value; }
		}

		public static string ErrorCodeMemberRequestorNotFound
		{
			get { return sErrorCodeMemberRequestorNotFound; }
			set { sErrorCodeMemberRequestorNotFound = value; }
		}

		/// <summary>
		/// No SetValue branch matches ErrorCodeLinkRequestorNotFound, so only this setter changes
		/// the text.
		/// </summary>
		public static string ErrorCodeLinkRequestorNotFound
		{
			get { return sErrorCodeLinkRequestorNotFound; }
			set { sErrorCodeLinkRequestorNotFound = value; }
		}

		public static string ErrorCodeProjectRequestorNotFound
		{
			get { return sErrorCodeProjectRequestorNotFound; }
			set { sErrorCodeProjectRequestorNotFound = value; }
		}
		/// <summary>
		/// Keyed ErrorCodeUserCanceledAuthentication.
		/// </summary>
		public static string ErrorCodeUserCanceledAuthentication
		{
			get { return sErrorCodeUserCanceledAuthentication; }
			set { sErrorCodeUserCanceledAuthentication = value; }
		}
		public static string ErrorCodeUriError
		{
			get { return sErrorCodeUriError; }
			set { sErrorCodeUriError = value; }
		}
		public static string ErrorCodeWorkspaceNameTooLong
		{
			get { return sErrorCodeWorkspaceNameTooLong; }
			set { sErrorCodeWorkspaceNameTooLong = value; }
		}
		/// <summary>
		/// Keyed ErrorCodeCreateChannelToolFailed.
		/// </summary>
		public static string ErrorCodeCreateChannelToolFailed
		{
			get { return sErrorCodeCreateChannelToolFailed; }
			set { sErrorCodeCreateChannelToolFailed = value; }
		}
		public static string ErrorCodeCreateTaskToolFailed
		{
			get { return sErrorCodeCreateTaskToolFailed; }
			set { sErrorCodeCreateTaskToolFailed = value; }
		}
		public static string ErrorCodeTaskToolNotFound
		{
			get { return sErrorCodeTaskToolNotFound; }
			set { sErrorCodeTaskToolNotFound = value; }
		}

		public static string ErrorCodeHyperlinksToolNotFound
		{
			get { return sErrorCodeHyperlinksToolNotFound; }
			set { sErrorCodeHyperlinksToolNotFound = value; }
		}


		/// <summary>
		/// Keyed ErrorCodeToolNotFound.
		/// </summary>
		public static string ErrorCodeToolNotFound
		{
			get { return sErrorCodeToolNotFound; }
			set { sErrorCodeToolNotFound = value; }
		}

		public static string ErrorCodeGrooveNotFound
		{
			get { return sErrorCodeGrooveNotFound; }
			set { sErrorCodeGrooveNotFound = value; }
		}

        /// <summary>
        /// Keyed ErrorCodeSyncRootNotFound.
        /// </summary>
        public static string ErrorCodeSyncRootNotFound
        {
            get { return sErrorCodeSyncRootNotFound; }
            set { sErrorCodeSyncRootNotFound = value; }
        }
		public static string ErrorCodeSiteAlreadyExists
		{
			get { return sErrorCodeSiteAlreadyExists; }
			set { sErrorCodeSiteAlreadyExists = value; }
		}

		/// <summary>
		/// No SetValue branch matches ErrorCodeDefaultEmailRequired, so only this setter changes
		/// the text.
		/// </summary>
		public static string ErrorCodeDefaultEmailRequired
		{
			get { return sErrorCodeDefaultEmailRequired; }
			set { sErrorCodeDefaultEmailRequired = value; }
		}
		public static string ErrorCodeDefaultDisplayNameRequired
		{
			get { return sErrorCodeDefaultDisplayNameRequired; }
			set { sErrorCodeDefaultDisplayNameRequired = value; }
		}

		public static string ErrorCodeDataNotFound
		{
			get { return sErrorCodeDataNotFound; }
			set { sErrorCodeDataNotFound = value; }
		}


        /// <summary>
        /// No SetValue branch matches ErrorCodeMembershipNotFound, so only this setter changes the
        /// text.
        /// </summary>
        public static string ErrorCodeMembershipNotFound
        {
            get { return sErrorCodeMembershipNotFound; }
            set { sErrorCodeMembershipNotFound = value; }
        }

		/// <summary>
		/// Keyed ErrorCodeDefaultError.
		/// </summary>
		public static string ErrorCodeDefaultError
		{
			get { return sErrorCodeDefaultError; }
			set { sErrorCodeDefaultError = value; }
		}


		/// <summary>
		/// First of the operation variants; each reads and writes its own field.
		/// </summary>
		public static string ErrorCodeConnectionFailedPublish
		{
			get { return sErrorCodeConnectionFailedPublish; }
			set { sErrorCodeConnectionFailedPublish = value; }
		}

		public static string ErrorCodeConnectionFailedSubscribe
		{
			get { return sErrorCodeConnectionFailedSubscribe; }
			set { sErrorCodeConnectionFailedSubscribe = value; }
		}

		public static string ErrorCodeConnectionFailedSynchronize
		{
			get { return sErrorCodeConnectionFailedSynchronize; }
			set { sErrorCodeConnectionFailedSynchronize = value; }
		}

		public static string ErrorCodeConnectionClosedPublish
		{
			get { return sErrorCodeConnectionClosedPublish; }
			set { sErrorCodeConnectionClosedPublish = value; }
		}

		public static string ErrorCodeConnectionClosedSubscribe
		{
			get { return sErrorCodeConnectionClosedSubscribe; }
			set { sErrorCodeConnectionClosedSubscribe = value; }
		}

		public static string ErrorCodeConnectionClosedSynchronize
		{
			get { return sErrorCodeConnectionClosedSynchronize; }
			set { sErrorCodeConnectionClosedSynchronize = value; }
		}

		/// <summary>
		/// Host-name variants for the three operations.
		/// </summary>
		public static string ErrorCodeHostNameUnresolvedPublish
		{
			get { return sErrorCodeHostNameUnresolvedPublish; }
			set { sErrorCodeHostNameUnresolvedPublish = value; }
		}

		public static string ErrorCodeHostNameUnresolvedSubscribe
		{
			get { return sErrorCodeHostNameUnresolvedSubscribe; }
			set { sErrorCodeHostNameUnresolvedSubscribe = value; }
		}

		public static string ErrorCodeHostNameUnresolvedSynchronize
		{
			get { return sErrorCodeHostNameUnresolvedSynchronize; }
			set { sErrorCodeHostNameUnresolvedSynchronize = value; }
		}

		public static string ErrorCodeReceiveFailedPublish
		{
			get { return sErrorCodeReceiveFailedPublish; }
			set { sErrorCodeReceiveFailedPublish = value; }
		}

		public static string ErrorCodeReceiveFailedSubscribe
		{
			get { return sErrorCodeReceiveFailedSubscribe; }
			set { sErrorCodeReceiveFailedSubscribe = value; }
		}

		public static string ErrorCodeReceiveFailedSynchronize
		{
			get { return sErrorCodeReceiveFailedSynchronize; }
			set { sErrorCodeReceiveFailedSynchronize = value; }
		}

		/// <summary>
		/// Cancel variants for the three operations.
		/// </summary>
		public static string ErrorCodeRequestCanceledPublish
		{
			get { return sErrorCodeRequestCanceledPublish; }
			set { sErrorCodeRequestCanceledPublish = value; }
		}

		public static string ErrorCodeRequestCanceledSubscribe
		{
			get { return sErrorCodeRequestCanceledSubscribe; }
			set { sErrorCodeRequestCanceledSubscribe = value; }
		}

		public static string ErrorCodeRequestCanceledSynchronize
		{
			get { return sErrorCodeRequestCanceledSynchronize; }
			set { sErrorCodeRequestCanceledSynchronize = value; }
		}

		/// <summary>
		/// URI-not-found variants; all three start from the same sentence.
		/// </summary>
		public static string ErrorCodeURINotFoundPublish
		{
			get { return sErrorCodeURINotFoundPublish; }
			set { sErrorCodeURINotFoundPublish = value; }
		}

		public static string ErrorCodeURINotFoundSubscribe
		{
			get { return sErrorCodeURINotFoundSubscribe; }
			set { sErrorCodeURINotFoundSubscribe = value; }
		}

		public static string ErrorCodeURINotFoundSynchronize
		{
			get { return sErrorCodeURINotFoundSynchronize; }
			set { sErrorCodeURINotFoundSynchronize = value; }
		}

		public static string ErrorCodeUnauthorizedPublish
		{
			get { return sErrorCodeUnauthorizedPublish; }
			set { sErrorCodeUnauthorizedPublish = value; }
		}

		public static string ErrorCodeUnauthorizedSubscribe
		{
			get { return sErrorCodeUnauthorizedSubscribe; }
			set { sErrorCodeUnauthorizedSubscribe = value; }
		}
		/// <summary>
		/// No SetValue branch matches ErrorCodeUnauthorizedSynchronize, so only this setter changes
		/// the text.
		/// </summary>
		public static string ErrorCodeUnauthorizedSynchronize
		{
			get { return sErrorCodeUnauthorizedSynchronize; }
			set { sErrorCodeUnauthorizedSynchronize = value; }
		}
		/// <summary>
		/// No SetValue branch matches ErrorCodeLockFailedSubscribe, so only this setter changes the
		/// text.
		/// </summary>
		public static string ErrorCodeLockFailedSubscribe
		{
			get { return sErrorCodeLockFailedSubscribe; }
			set { sErrorCodeLockFailedSubscribe = value; }
		}
        public static string ErrorCodeLockFailedSubscribeCloud
        {
            get { return sErrorCodeLockFailedSubscribeCloud; }
            set { sErrorCodeLockFailedSubscribeCloud = value; }
        }
        public static string ErrorCodeLockFailedSubscribeLocal
        {
            get { return sErrorCodeLockFailedSubscribeLocal; }
            set { sErrorCodeLockFailedSubscribeLocal = value; }
        }


		/// <summary>
		/// Keyed ErrorCodeLockFailedSynchronize.
		/// </summary>
		public static string ErrorCodeLockFailedSynchronize
		{
			get { return sErrorCodeLockFailedSynchronize; }
			set { sErrorCodeLockFailedSynchronize = value; }
		}
        public static string ErrorCodeLockFailedSynchronizeCloud
        {
            get { return sErrorCodeLockFailedSynchronizeCloud; }
            set { sErrorCodeLockFailedSynchronizeCloud = value; }
        }
        public static string ErrorCodeLockFailedSynchronizeLocal
        {
            get { return sErrorCodeLockFailedSynchronizeLocal; }
            set { sErrorCodeLockFailedSynchronizeLocal = value; }
        }

		/// <summary>
		/// Offline variants for the three operations.
		/// </summary>
		public static string ErrorCodeComputerIsOfflinePublish
		{
			get { return sErrorCodeComputerIsOfflinePublish; }
			set { sErrorCodeComputerIsOfflinePublish = value; }
		}

		public static string ErrorCodeComputerIsOfflineSubscribe
		{
			get { return sErrorCodeComputerIsOfflineSubscribe; }
			set { sErrorCodeComputerIsOfflineSubscribe = value; }
		}

		public static string ErrorCodeComputerIsOfflineSynchronize
		{
			get { return sErrorCodeComputerIsOfflineSynchronize; }
			set { sErrorCodeComputerIsOfflineSynchronize = value; }
		}

		/// <summary>
		/// Server-not-found variants for the three operations.
		/// </summary>
		public static string ErrorCodeServerNotFoundPublish
		{
			get { return sErrorCodeServerNotFoundPublish; }
			set { sErrorCodeServerNotFoundPublish = value; }
		}

		public static string ErrorCodeServerNotFoundSubscribe
		{
			get { return sErrorCodeServerNotFoundSubscribe; }
			set { sErrorCodeServerNotFoundSubscribe = value; }
		}

		/// <summary>
		/// Starts as an empty string, from cErrorCodeServerNotFoundSynchronizeDefault.
		/// </summary>
		public static string ErrorCodeServerNotFoundSynchronize
		{
			get { return sErrorCodeServerNotFoundSynchronize; }
			set { sErrorCodeServerNotFoundSynchronize = value; }
		}

		/// <summary>
		/// Project-tool variant for Publish; the Cloud and Local forms follow.
		/// </summary>
		public static string ErrorCodeProjectToolNotFoundPublish
		{
			get { return sErrorCodeProjectToolNotFoundPublish; }
			set { sErrorCodeProjectToolNotFoundPublish = value; }
		}

        public static string ErrorCodeProjectToolNotFoundPublishCloud
        {
            get { return sErrorCodeProjectToolNotFoundPublishCloud; }
            set { sErrorCodeProjectToolNotFoundPublishCloud = value; }
        }
        public static string ErrorCodeProjectToolNotFoundPublishLocal
        {
            get { return sErrorCodeProjectToolNotFoundPublishLocal; }
            set { sErrorCodeProjectToolNotFoundPublishLocal = value; }
        }


		public static string ErrorCodeProjectToolNotFoundSubscribe
		{
			get { return sErrorCodeProjectToolNotFoundSubscribe; }
			set { sErrorCodeProjectToolNotFoundSubscribe = value; }
		}

		public static string ErrorCodeProjectToolNotFoundSynchronize
		{
			get { return sErrorCodeProjectToolNotFoundSynchronize; }
			set { sErrorCodeProjectToolNotFoundSynchronize = value; }
		}

		/// <summary>
		/// Links-tool variants for the three operations.
		/// </summary>
		public static string ErrorCodeLinksToolNotFoundPublish
		{
			get { return sErrorCodeLinksToolNotFoundPublish; }
			set { sErrorCodeLinksToolNotFoundPublish = value; }
		}

		public static string ErrorCodeLinksToolNotFoundSubscribe
		{
			get { return sErrorCodeLinksToolNotFoundSubscribe; }
			set { sErrorCodeLinksToolNotFoundSubscribe = value; }
		}

		public static string ErrorCodeLinksToolNotFoundSynchronize
		{
			get { return sErrorCodeLinksToolNotFoundSynchronize; }
			set { sErrorCodeLinksToolNotFoundSynchronize = value; }
		}

		/// <summary>
		/// Project-requestor variants for the three operations.
		/// </summary>
		public static string ErrorCodeProjectRequestorNotFoundPublish
		{
			get { return sErrorCodeProjectRequestorNotFoundPublish; }
			set { sErrorCodeProjectRequestorNotFoundPublish = value; }
		}

		public static string ErrorCodeProjectRequestorNotFoundSubscribe
		{
			get { return sErrorCodeProjectRequestorNotFoundSubscribe; }
			set { sErrorCodeProjectRequestorNotFoundSubscribe = value; }
		}

		public static string ErrorCodeProjectRequestorNotFoundSynchronize
		{
			get { return sErrorCodeProjectRequestorNotFoundSynchronize; }
			set { sErrorCodeProjectRequestorNotFoundSynchronize = value; }
		}

		/// <summary>
		/// Association captions, saved in the Associations element.
		/// </summary>
		public static string Members
		{
			get { return sMembers; }
			set { sMembers = value; }
		}

		public static string TimeSheet
		{
			get { return sTimeSheet; }
			set { sTimeSheet = value; }
		}

		public static string Assignments
		{
			get { return sAssignments; }
			set { sAssignments = value; }
		}

		public static string Content
		{
			get { return sContent; }
			set { sContent = value; }
		}

		public static string Hyperlinks
		{
			get { return sHyperlinks; }
			set { sHyperlinks = value; }
		}
        public static string Dependencies
        {
            get { return sDependencies; }
            set { sDependencies = value; }
        }
		/// <summary>
		/// OK and Cancel have keys but appear in no key list, so they are read from the file when
		/// present yet never written by SaveXML.
		/// </summary>
		public static string OK
		{
			get { return sOK; }
			set { sOK = value; }
		}
		public static string Cancel
		{
			get { return sCancel; }
			set { sCancel = value; }
		}

		/// <summary>
		/// Task-list captions keyed Title and Description.
		/// </summary>
		public static string SharePointTaskListTitle
		{
			get { return sSharePointTaskListTitle; }
			set { sSharePointTaskListTitle = value; }
		}
		public static string SharePointTaskListDescription
		{
			get { return sSharePointTaskListDescription; }
			set { sSharePointTaskListDescription = value; }
		}
		/// <summary>
		/// Defaults to a plus sign.
		/// </summary>
		public static string AddTemplate
		{
			get { return sAddTemplate; }
			set { sAddTemplate = value; }
		}
		public static string LabelHelp
		{
			get { return sLabelHelp; }
			set { sLabelHelp = value; }
		}
		public static string ListBoxTemplates
		{
			get { return sListBoxTemplates; }
			set { sListBoxTemplates = value; }
		}
		/// <summary>
		/// Saved in the Associations element rather than with the task-list captions.
		/// </summary>
		public static string RibbonLabel
		{
			get { return sRibbonLabel; }
			set { sRibbonLabel = value; }
		}
		/// <summary>
		/// The property is spelled Statusbar, the field sStatusBar, and the key StatusBar.
		/// </summary>
		public static string Statusbar
		{
			get { return sStatusBar; }
			set { sStatusBar = value; }
		}
		/// <summary>
		/// Defaults to a minus sign.
		/// </summary>
		public static string RemoveTemplate
		{
			get { return sRemoveTemplate; }
			set { sRemoveTemplate = value; }
		}

		/// <summary>
		/// Template dialog captions keyed TemplateID, DisplayName and Description.
		/// </summary>
		public static string AddSharePointTemplateID
		{
			get { return sAddSharePointTemplateID; }
			set { sAddSharePointTemplateID = value; }
		}
		public static string AddSharePointTemplateDisplayName
		{
			get { return sAddSharePointTemplateDisplayName; }
			set { sAddSharePointTemplateDisplayName = value; }
		}
		/// <summary>
		/// Shares the key Description with two other properties: loading sets all three, and saving
		/// writes the task-list description for every Description attribute.
		/// </summary>
		public static string AddSharePointTemplateDescription
		{
			get { return sAddSharePointTemplateDescription; }
			set { sAddSharePointTemplateDescription = value; }
		}
		/// <summary>
		/// In no key list, but loaded through the shared Description key.
		/// </summary>
		public static string AddSharePointTemplateTextBoxDescription
		{
			get { return sAddSharePointTemplateTextBoxDescription; }
			set { sAddSharePointTemplateTextBoxDescription = value; }
		}
        /// <summary>
        /// Desktop captions keyed ListBoxBaseLines, ListBoxOutput and ButtonUseThisBaseline.
        /// </summary>
        public static string ListBoxBaseLines
        {
            get { return sListBoxBaseLines; }
            set { sListBoxBaseLines = value; }
        }
        public static string ListBoxOutput
        {
            get { return sListBoxOutput; }
            set { sListBoxOutput = value; }
        }
        public static string ButtonUseThisBaseline
        {
            get { return sButtonUseThisBaseline; }
            set { sButtonUseThisBaseline = value; }
        }

        /// <summary>
        /// The property names use their own casing; the keys are changethisResource,
        /// ToThisResource, KeepOriginialResource and Reassign.
        /// </summary>
        public static string labelChangeThisResource
        {
            get { return sLabelChangeThisResource; }
            set { sLabelChangeThisResource = value; }
        }

        public static string LabeltothisResources
        {
            get { return sLabelToThisResource; }
            set { sLabelToThisResource = value;}
        }
        public static string CheckBoxKeepTheOriginalResource
        {
            get { return sCheckBoxKeepOriginalResource; }
            set { sCheckBoxKeepOriginalResource = value; }
        }
        public static string ButtonReassign
        {
            get { return sButtonReassign; }
            set { sButtonReassign = value; }
        }


        /// <summary>
        /// Returns the first direct child whose name matches exactly (case-sensitive), or null.
        /// Only one level is searched, and a later element with the same name is ignored.
        /// </summary>
        private static XmlElement findChildElement(XmlElement xmlElement, string childElementName)
        {
            // SelectNodes with * returns only child elements, so text and comment nodes are
            // skipped and the cast in the foreach holds.
            foreach (XmlElement itemAttribute in xmlElement.SelectNodes("*"))
            {
                // Name includes any prefix, so a prefixed element such as p:User does not match
                // User.
                if (itemAttribute.Name == childElementName) { return itemAttribute; }
            }
            // Callers treat null as a missing section and return without changes.
            return null;
        }


        /// <summary>
        /// If the directory or the file is missing, nothing changes and every field keeps its
        /// compiled default. XmlDocument.Load throws on malformed XML, and this method does not
        /// catch it, so a corrupt file propagates to the caller.
        /// </summary>
        public static void LoadXML()
        {

            // The path is built by plain concatenation, so LocalConfigurationDirectory must
            // already end with a directory separator.
            if (System.IO.Directory.Exists(BaseConfiguration.LocalConfigurationDirectory)
                &&  System.IO.File.Exists(BaseConfiguration.LocalConfigurationDirectory + cApplicationConfiguration + ".xml")
                )
            {
                // A new document on each call; nothing from a previous load is kept.
                XmlDocument xmlDocument = new System.Xml.XmlDocument();
                // If the file is malformed, the exception comes before any section is applied, so
                // every field keeps its value.
                xmlDocument.Load(BaseConfiguration.LocalConfigurationDirectory + cApplicationConfiguration + ".xml");
                // The sections are applied in this order. When two sections carry the same
                // attribute name, the later section's value wins, because SetValue matches on the
                // key alone and ignores the section.
                loadUser(xmlDocument.DocumentElement);
                loadMenu(xmlDocument.DocumentElement);
                loadAssociations(xmlDocument.DocumentElement);
                loadDefaultTaskLayout(xmlDocument.DocumentElement);
                loadDefaultDashboardLayout(xmlDocument.DocumentElement);
                // Example: a task-list Description of A and a template Description of B leave all
                // three description fields at B, because the next call runs after this one.
                loadSharePointTaskList(xmlDocument.DocumentElement);
                loadAddSharePointTemplate(xmlDocument.DocumentElement);
                loadDefaultDashboardLayout(xmlDocument.DocumentElement);
                loadAddMoreWorkspaceSettings(xmlDocument.DocumentElement);
                loadProxySettings(xmlDocument.DocumentElement);
                loadUnshare(xmlDocument.DocumentElement);
                loadDeskTopReporter(xmlDocument.DocumentElement);
                loadReassignResources(xmlDocument.DocumentElement);
                // Runs last; its two boolean attributes are parsed here rather than by SetValue.
                loadGanttSettings(xmlDocument.DocumentElement);
            }
        }



        /// <summary>
        /// Does nothing when the element is absent, leaving the previous value.
        /// </summary>
        static private void loadDefaultTaskLayout(XmlElement xmlElement)
        {
            // Only the first DefaultTaskLayout child of the root is consulted.
            XmlElement defaultTaskLayoutElement = findChildElement(xmlElement, cDefaultTaskLayout);
            if (defaultTaskLayoutElement == null) { return; }
            sDefaultTaskLayout = defaultTaskLayoutElement.Value;
        }
        static private void loadDefaultDashboardLayout(XmlElement xmlElement)
        {
            XmlElement defaultDashboardLayoutElement = findChildElement(xmlElement, cDefaultDashboardLayout);
            if (defaultDashboardLayoutElement == null) { return; }
            sDefaultDashboardLayout = defaultDashboardLayoutElement.Value;
        }

        /// <summary>
        /// Each load method applies every attribute of its element, including keys that belong to
        /// other sections. SetValue silently ignores unknown keys.
        /// </summary>
        static private void loadSharePointTaskList(XmlElement xmlElement)
        {
            // A missing element leaves every field unchanged.
            XmlElement SharePointTaskListElement = findChildElement(xmlElement, cSharePointTaskList);
            if (SharePointTaskListElement == null) { return; }
            // The values are carried by attributes, not child elements.
            XmlAttributeCollection attributes = SharePointTaskListElement.Attributes;
            foreach (XmlAttribute itemAttribute in attributes)
            {
                // The attribute name is passed as is and matched case-sensitively; the value is
                // assigned as text.
                SetValue(itemAttribute.Name, itemAttribute.Value);
            }
        }

        /// <summary>
        /// Each save method appends a fresh element, so calling it twice on one document produces
        /// duplicate sections. SaveXML builds a new document each time.
        /// </summary>
        static private void saveSharePointTaskList(XmlDocument xmlDocument, System.Xml.XmlElement xmlElement)
        {
            // The element has no namespace and is appended to the root before its attributes are
            // added.
            XmlElement SharePointTaskListElement = xmlDocument.CreateElement(cSharePointTaskList);
            xmlElement.AppendChild(SharePointTaskListElement);
            XmlAttribute AttributeItem;
            // The key list is a fresh copy, iterated once.
            foreach (string s in AddSharePointTaskListKeys)
            {
                // The attribute name is the key itself, so names in the file follow the Name
                // constants exactly.
                AttributeItem = xmlDocument.CreateAttribute(s);
                // GetValue supplies the current field text; a key it does not know yields null.
                AttributeItem.Value = GetValue(s); 
                SharePointTaskListElement.Attributes.Append(AttributeItem);
            }
        }
        

        static private void loadAddSharePointTemplate(XmlElement xmlElement)
        {
            // The template element's attributes go through the same SetValue path as every other
            // section.
            XmlElement AddSharePointTemplateElement = findChildElement(xmlElement, cAddSharePointTemplate);
            if (AddSharePointTemplateElement == null) { return; }
            XmlAttributeCollection attributes = AddSharePointTemplateElement.Attributes;
            foreach (XmlAttribute itemAttribute in attributes)
            {
                SetValue(itemAttribute.Name, itemAttribute.Value);
            }
        }

        /// <summary>
        /// Writes TemplateID, DisplayName and Description; see AddSharePointTemplatekeys for how
        /// Description is resolved.
        /// </summary>
        static private void saveAddSharePointTemplate(XmlDocument xmlDocument, System.Xml.XmlElement xmlElement)
        {
            XmlElement AddSharePointTemplateElement = xmlDocument.CreateElement(cAddSharePointTemplate);
            xmlElement.AppendChild(AddSharePointTemplateElement);
            XmlAttribute AttributeItem;
            foreach (string s in AddSharePointTemplatekeys)
            {
                AttributeItem = xmlDocument.CreateAttribute(s);
                AttributeItem.Value = GetValue(s);
                AddSharePointTemplateElement.Attributes.Append(AttributeItem);
            }
        }


        static private void loadAssociations(XmlElement xmlElement)
        {
            // A missing Associations element leaves the association captions unchanged.
            XmlElement associationsElement = findChildElement(xmlElement, cAssociations);
            if (associationsElement == null) { return; }
            XmlAttributeCollection attributes = associationsElement.Attributes;
            foreach (XmlAttribute itemAttribute in attributes)
            {
                SetValue(itemAttribute.Name, itemAttribute.Value);
            }
        }

        static private void saveAssociations(XmlDocument xmlDocument, System.Xml.XmlElement xmlElement)
        {
            // Writes the seven association keys, including RibbonLabel.
            XmlElement associationsElement = xmlDocument.CreateElement(cAssociations);
            xmlElement.AppendChild(associationsElement);
            XmlAttribute AttributeItem;
            foreach (string s in AssociationKeys)
            {
                AttributeItem = xmlDocument.CreateAttribute(s);
                AttributeItem.Value = GetValue(s);
                associationsElement.Attributes.Append(AttributeItem);
            }

        }


        static private void loadUser(XmlElement xmlElement)
        {
            // Missing User element: the user's name and email keep their current values.
            XmlElement userElement = findChildElement(xmlElement, cUser);
            if (userElement == null) { return; }
            XmlAttributeCollection attributes = userElement.Attributes;
            foreach (XmlAttribute itemAttribute in attributes)
            {
                SetValue(itemAttribute.Name, itemAttribute.Value);
            }
        }

        static private void saveUser(XmlDocument xmlDocument, System.Xml.XmlElement xmlElement)
        {
            // Written first under the root.
            XmlElement userElement = xmlDocument.CreateElement(cUser);
            xmlElement.AppendChild(userElement);
            XmlAttribute AttributeItem;
            foreach (string s in UserKeys)
            {
                AttributeItem = xmlDocument.CreateAttribute(s);
                // For the two value keys this writes the user's actual name and email into the
                // file.
                AttributeItem.Value = GetValue(s); 
                userElement.Attributes.Append(AttributeItem);
            }
        }

        static private void loadMenu(XmlElement xmlElement)
        {
            // A missing Menu element leaves every menu and command caption unchanged.
            XmlElement menuElement = findChildElement(xmlElement, cMenu);
            if (menuElement == null) { return; }
            XmlAttributeCollection attributes = menuElement.Attributes;
            foreach (XmlAttribute itemAttribute in attributes)
            {
                SetValue(itemAttribute.Name, itemAttribute.Value);
            }
        }

        static private void saveMenu(XmlDocument xmlDocument, System.Xml.XmlElement xmlElement)
        {
            // Writes one attribute per key in MenuKeys.
            XmlElement menuElement = xmlDocument.CreateElement(cMenu);
            xmlElement.AppendChild(menuElement);
            XmlAttribute AttributeItem;
            foreach (string s in  MenuKeys)
            {
                AttributeItem = xmlDocument.CreateAttribute(s);
                AttributeItem.Value = GetValue(s);
                menuElement.Attributes.Append(AttributeItem);
            }
        }

        /// <summary>
        /// The two boolean keys are intercepted before SetValue. Boolean.TryParse is
        /// case-insensitive, so "True" and "true" both work. On unparsable text it sets the field
        /// to false rather than keeping its old value.
        /// </summary>
        static private void loadGanttSettings(XmlElement xmlElement)
        {
            // Finds the element named GanttSettings.
            XmlElement ganttSettingsElement = findChildElement(xmlElement, cGanttSettings);
            if (ganttSettingsElement == null) { return; }
            XmlAttributeCollection attributes = ganttSettingsElement.Attributes;
            foreach (XmlAttribute itemAttribute in attributes)
            {
                // Exact-name test; any other spelling falls through to SetValue.
                if (itemAttribute.Name == cGanttMouseDownHorizontalValue)
                {
                    Boolean.TryParse(itemAttribute.Value, out sGanttMouseDownHorizontalValue);
                }
                else if (itemAttribute.Name == cGanttMouseDownVerticalValue)
                {
                    Boolean.TryParse(itemAttribute.Value, out sGanttMouseDownVerticalValue);
                }
                else
                {
                   // The three text keys of this section reach this call; SetValue has no branch
                   // for any of them, so they change nothing.
                   SetValue(itemAttribute.Name, itemAttribute.Value);
                }
            }
        }

        /// <summary>
        /// The text keys are written first, then the two booleans as bool.ToString(), which
        /// produces "True"/"False" and parses back through TryParse in loadGanttSettings.
        /// </summary>
        static private void saveGanttSettings(XmlDocument xmlDocument, System.Xml.XmlElement xmlElement)
        {
            XmlElement ganttSettingsElement = xmlDocument.CreateElement(cGanttSettings);
            xmlElement.AppendChild(ganttSettingsElement);
            XmlAttribute AttributeItem;
            // GetValue returns null for all three keys in GanttSettingKeys.
            foreach (string s in GanttSettingKeys)
            {
                AttributeItem = xmlDocument.CreateAttribute(s);
                AttributeItem.Value = GetValue(s); ;
                ganttSettingsElement.Attributes.Append(AttributeItem);
            }
            {
                // This block is only a grouping with no condition, so both booleans are written on
                // every save.
                AttributeItem = xmlDocument.CreateAttribute(cGanttMouseDownHorizontalValue);
                AttributeItem.Value = sGanttMouseDownHorizontalValue.ToString();
                ganttSettingsElement.Attributes.Append(AttributeItem);
                AttributeItem = xmlDocument.CreateAttribute(cGanttMouseDownVerticalValue);
                AttributeItem.Value = sGanttMouseDownVerticalValue.ToString();
                ganttSettingsElement.Attributes.Append(AttributeItem);
            }
        }


        static private void loadAddMoreWorkspaceSettings(XmlElement xmlElement)
        {
            // A missing element leaves the three captions unchanged.
            XmlElement moreworkspaceElement = findChildElement(xmlElement, cMoreWorkspaceSettings);
            if (moreworkspaceElement == null) { return; }
            XmlAttributeCollection attributes = moreworkspaceElement.Attributes;
            foreach (XmlAttribute itemAttribute in attributes)
            {
                SetValue(itemAttribute.Name, itemAttribute.Value);
            }
        }

        static private void saveAddMoreWorkspaceSettings(XmlDocument xmlDocument, System.Xml.XmlElement xmlElement)
        {
            // The local is named menuElement but holds the MoreWorkspaceSettings element.
            XmlElement menuElement = xmlDocument.CreateElement(cMoreWorkspaceSettings);
            xmlElement.AppendChild(menuElement);
            XmlAttribute AttributeItem;
            foreach (string s in MoreWorkspaceSettingsKeys)
            {
                AttributeItem = xmlDocument.CreateAttribute(s);
                AttributeItem.Value = GetValue(s);
                menuElement.Attributes.Append(AttributeItem);
            }
        }

        static private void loadProxySettings(XmlElement xmlElement)
        {
            // A missing ProxyInfo element leaves the server and port unchanged, so HasProxy keeps
            // its current result.
            XmlElement proxyElement = findChildElement(xmlElement, cProxySettings);
            if (proxyElement == null) { return; }
            XmlAttributeCollection attributes = proxyElement.Attributes;
            foreach (XmlAttribute itemAttribute in attributes)
            {
                SetValue(itemAttribute.Name, itemAttribute.Value);
            }
        }


        static private void saveProxySettings(XmlDocument xmlDocument, System.Xml.XmlElement xmlElement)
        {
            // Writes the five proxy keys, including the port as text.
            XmlElement proxyElement = xmlDocument.CreateElement(cProxySettings);
            xmlElement.AppendChild(proxyElement);
            XmlAttribute AttributeItem;
            foreach (string s in ProxyKeys)
            {
                AttributeItem = xmlDocument.CreateAttribute(s);
                // HasProxy is not stored; after the next load it is computed again from the server
                // value and port.
                AttributeItem.Value = GetValue(s);
                proxyElement.Attributes.Append(AttributeItem);
            }
        }


        static private void loadUnshare(XmlElement xmlElement)
        {
            // A missing Unshare element leaves its captions unchanged.
            XmlElement unshareElement = findChildElement(xmlElement, cUnshare);
            if (unshareElement == null) { return; }
            XmlAttributeCollection attributes = unshareElement.Attributes;
            foreach (XmlAttribute itemAttribute in attributes)
            {
                SetValue(itemAttribute.Name, itemAttribute.Value);
            }
        }

        static private void saveUnshare(XmlDocument xmlDocument, System.Xml.XmlElement xmlElement)
        {
            // Writes the six Unshare keys.
            XmlElement unshareElement = xmlDocument.CreateElement(cUnshare);
            xmlElement.AppendChild(unshareElement);
            XmlAttribute AttributeItem;
            foreach (string s in UnshareKeys)
            {
                AttributeItem = xmlDocument.CreateAttribute(s);
                AttributeItem.Value = GetValue(s);
                unshareElement.Attributes.Append(AttributeItem);
            }
        }


        static private void loadDeskTopReporter(XmlElement xmlElement)
        {
            // A missing Desktop element leaves the three captions unchanged.
            XmlElement desktopeElement = findChildElement(xmlElement, cDesktopReporter);
            if (desktopeElement == null) { return; }
            XmlAttributeCollection attributes = desktopeElement.Attributes;
            foreach (XmlAttribute itemAttribute in attributes)
            {
                SetValue(itemAttribute.Name, itemAttribute.Value);
            }
        }

        static private void saveDesktopReporter(XmlDocument xmlDocument, System.Xml.XmlElement xmlElement)
        {
            // The element is named Desktop, from cDesktopReporter.
            XmlElement desktopeElement = xmlDocument.CreateElement(cDesktopReporter);
            xmlElement.AppendChild(desktopeElement);
            XmlAttribute AttributeItem;
            foreach (string s in DesktopReporterkeys)
            {
                AttributeItem = xmlDocument.CreateAttribute(s);
                AttributeItem.Value = GetValue(s);
                desktopeElement.Attributes.Append(AttributeItem);
            }
        }

        static private void loadReassignResources(XmlElement xmlElement)
        {
            // A missing element leaves the four captions unchanged.
            XmlElement reassignResources = findChildElement(xmlElement, cReassignResources);
            if (reassignResources == null) { return; }
            XmlAttributeCollection attributes = reassignResources.Attributes;
            foreach (XmlAttribute itemAttribute in attributes)
            {
                SetValue(itemAttribute.Name, itemAttribute.Value);
            }
        }

        static private void saveReassignResources(XmlDocument xmlDocument, System.Xml.XmlElement xmlElement)
        {
            // Writes the four reassign captions.
            XmlElement reassignResouces = xmlDocument.CreateElement(cReassignResources);
            xmlElement.AppendChild(reassignResouces);
            XmlAttribute AttributeItem;
            foreach (string s in ReassignResourceskeys)
            {
                AttributeItem = xmlDocument.CreateAttribute(s);
                AttributeItem.Value = GetValue(s);
                reassignResouces.Attributes.Append(AttributeItem);
            }
        }
        /// <summary>
        /// Rebuilds the whole file from current field values and overwrites any existing file.
        /// Loaded attributes that are not in a key list are not written back.
        /// </summary>
        public static void SaveXML()
        {
            // A new document on each call, so sections are never duplicated between saves.
            XmlDocument xmlDocument = new XmlDocument();
            XmlNode xmldecl;
            // The declaration is appended before the root element, since it must come first in the
            // document.
            xmldecl = xmlDocument.CreateNode(XmlNodeType.XmlDeclaration, "", cNamespaceURI);
            xmlDocument.AppendChild(xmldecl);
            // The root element name must equal cApplicationConfiguration. LoadXML reads sections
            // only as direct children of the document element.
            XmlElement xmlElement = xmlDocument.CreateElement("", cApplicationConfiguration, "");
            xmlDocument.AppendChild(xmlElement);
            // Sections are appended in this order; LoadXML finds them by name, so this order does
            // not affect loading.
            saveUser(xmlDocument, xmlElement);
            saveMenu(xmlDocument, xmlElement);
            saveAssociations(xmlDocument, xmlElement);
            saveSharePointTaskList(xmlDocument, xmlElement);
            saveAddSharePointTemplate(xmlDocument, xmlElement);
            saveAddMoreWorkspaceSettings(xmlDocument, xmlElement);
            saveProxySettings(xmlDocument, xmlElement);
            saveUnshare(xmlDocument, xmlElement);
            saveDesktopReporter(xmlDocument, xmlElement);
            saveReassignResources(xmlDocument, xmlElement);
            // The Gantt section comes last, with its two booleans at the end of its attributes.
            saveGanttSettings(xmlDocument, xmlElement);
            // Creates the directory on first save. The second check skips the write if creation
            // did not leave a directory in place.
            if (!System.IO.Directory.Exists(BaseConfiguration.LocalConfigurationDirectory)) { System.IO.Directory.CreateDirectory(BaseConfiguration.LocalConfigurationDirectory); }
            if (System.IO.Directory.Exists(BaseConfiguration.LocalConfigurationDirectory))
            {
                // Save replaces any existing file at this path in full. Characters such as & or <
                // in a caption are escaped on save and restored on load.
                xmlDocument.Save(BaseConfiguration.LocalConfigurationDirectory + cApplicationConfiguration + ".xml");
            }
        }

        /// <summary>
        /// Assigns the field whose key constant equals the given key; unknown keys are ignored
        /// without error. Only the first group of menu keys forms an else-if chain. Every later
        /// check is independent, so a key equal to several constants updates all of the matching
        /// fields.
        /// </summary>
        public static void SetValue(string key, string value)
        {
            // Once one menu key matches, the remaining menu tests are skipped, but the independent
            // tests below still run.
            if (key == cMenuFileCommandName) { sMenuFileCommand = value; }
            else if (key == cMenuEditCommandName) { sMenuEditCommand = value; }
            else if (key == cMenuViewCommandName) { sMenuViewCommand = value; }
            else if (key == cMenuProjectsCommandName) { sMenuProjectsCommand = value; }
            else if (key == cMenuTasksCommandName) { sMenuTasksCommand = value; }
            else if (key == cMenuMembersCommandName) { sMenuMembersCommand = value; }
            else if (key == cMenuTimesheetsCommandName) { sMenuTimesheetsCommand = value; }
            else if (key == cMenuAssignmentsCommandName) { sMenuAssignmentsCommand = value; }
            else if (key == cMenuContentCommandName) { sMenuContentCommand = value; }
            else if (key == cMenuHyperlinksCommandName) { sMenuHyperlinksCommand = value; }
            else if (key == cMenuDependenciesCommandName) { sMenuDependenciesCommand = value; }
            else if (key == cMenuSettingsCommandName) { sMenuSettingsCommand = value; }
            else if (key == cMenuHelpCommandName) { sMenuHelpCommand = value; }
            // From here on, each check runs regardless of earlier matches.
            if (key == cCommandNewName) {sCommandNew =value;}
            // Ordinary string equality is ordinal and case-sensitive, and a null key matches
            // nothing.
            if (key == cCommandNewWorkspaceName) {sCommandNewWorkspace =value;}
            if (key == cCommandNewTemplateName) {sCommandNewTemplate =value;}
            if (key == cCommandNewFolderName) {sCommandNewFolder =value;}
            if (key == cCommandNewPersonName) { sCommandNewPerson = value; }
            if (key == cCommandOpenInvitationName) { sCommandOpenInvitation = value; }
           
            if (key == cCommandSaveInvitationName) {sCommandSaveInvitation =value;}
           
            if (key == cCommandSaveInvitationName) {sCommandSaveInvitation =value;}
           
            if (key == cCommandSaveAllWorkspacesName) {sCommandSaveAllWorkspaces =value;}
            if (key == cCommandImportName) { sCommandImport = value; }
            if (key == cCommandReadName) { sCommandRead = value; }
            if (key == cCommandExportName) { sCommandExport = value; }
            if (key == cCommandWriteName) { sCommandWrite = value; }
            if (key == cCommandPrintName) { sCommandPrint = value; }
            if (key == cCommandPrintViewName) { sCommandPrintView = value; }
           
            if (key == cCommandExitName) {sCommandExit =value;}
            if (key == cCommandUndoName) {sCommandUndo =value;}
            if (key == cCommandCutName) {sCommandCut =value;}
            // Key commandCopyName.
            if (key == cCommandCopyName) {sCommandCopy =value;}
            if (key == cCommandPasteName) {sCommandPaste =value;}
            // Key Delete; no other constant has this string, so only this field changes.
            if (key == cCommandDeleteName) { sCommandDelete = value; }
            if (key == cCommandPrevUnreadName) {sCommandPrevUnread =value;}
            if (key == cCommandNextUnreadName) {sCommandNextUnread =value;}
            if (key == cCommandMarkUnreadName) {sCommandMarkUnread =value;}
            if (key == cCommandMarkReadName) {sCommandMarkRead =value;}
            if (key == cCommandMarkCompleteName) {sCommandMarkComplete =value;}
            if (key == cCommandViewGridGanttName) {sCommandViewGridGantt =value;}
            if (key == cCommandViewDashboardName) {sCommandViewDashboard =value;}
            if (key == cCommandViewScheduleName) {sCommandViewSchedule =value;}
            if (key == cCommandViewEstimatesName) {sCommandViewEstimates =value;}
            if (key == cCommandViewActualsName) {sCommandViewActuals =value;}
            if (key == cCommandExpandAllName) {sCommandExpandAll =value;}
            if (key == cCommandCollapseAllName) {sCommandCollapseAll =value;}
            if (key == cCommandAutoSynchronizeName) {sCommandAutoSynchronize =value;}
            if (key == cCommandSynchronizeName) {sCommandSynchronize =value;}
            if (key == cCommandSynchronizeSettingsName) {sCommandSynchronizeSettings =value;}
            if (key == cCommandUnshareName) {sCommandUnshare =value;}
            if (key == cCommandOverwriteLocalWithSharedName) {sCommandOverwriteLocalWithShared =value;}
            if (key == cCommandOverwriteSharedWithLocalName) {sCommandOverwriteSharedWithLocal =value;}
            if (key == cCommandUserSettingsName) {sCommandUserSettings =value;}
            if (key == cCommandProxySettingsName) { sCommandProxySettings = value; }
            if (key == cCommandCustomizeName) {sCommandCustomize =value;}
            if (key == cCommandApplicationMenuSettingsName) {sCommandApplicationMenuSettings =value;}
            if (key == cCommandProjectMenuSettingsName) {sCommandProjectMenuSettings = value;}
            if (key == cCommandTaskGridColumnsName) {sCommandTaskGridColumns =value;}
            if (key == cCommandShowHelpName) { sCommandShowHelp = value; }
            if (key == cCommandAboutName) {sCommandAbout =value;}
            
            // Association keys are bare words such as Content or Members and are matched from any
            // section.
            if (key == cMembersName) { sMembers = value; }
            if (key == cTimeSheetName) { sTimeSheet = value; }
            if (key == cAssignmentsName) { sAssignments = value; }
            if (key == cContentName) { sContent = value; }
            if (key == cHyperlinksName) { sHyperlinks = value; }
            if (key == cDependenciesName) { sDependencies = value; }
            // Error keys: any loaded section passes its attributes through here, so a file can set
            // an error text by placing its key on an element such as User.
            if (key == cErrorCodeSuccessName) {sErrorCodeSuccess =value;}
            if (key == cErrorCodeWebServicesNotFoundName) { sErrorCodeWebServicesNotFound = value; }
            if (key == cErrorCodeWebServicesNotFoundName) { sErrorCodeWebServicesNotFound = value; }
            if (key == cErrorCodeContentTypeExceptionName) { sErrorCodeContentTypeException = value; }
            if (key == cErrorCodeRequestTimeTooSkewedName) {sErrorCodeRequestTimeTooSkewed =value;}
            if (key == cErrorCodeAccountSuspendedName) {sErrorCodeAccountSuspended =value;}
            if (key == cErrorCodeUnknownErrorName) {sErrorCodeUnknownError =value;}
            if (key == cErrorCodeUniqueToSystemName) {sErrorCodeUniqueToSystem =value;}
            if (key == cErrorCodeConnectionFailedName) {sErrorCodeConnectionFailed =value;}
            if (key == cErrorCodeConnectionClosedName) {sErrorCodeConnectionClosed =value;}
            if (key == cErrorCodeHostNameUnresolvedName) {sErrorCodeHostNameUnresolved =value;}
            if (key == cErrorCodePendingAsynchronousCallName) {sErrorCodePendingAsynchronousCall =value;}
            if (key == cErrorCodeProtocolErrorName) {sErrorCodeProtocolError =value;}
            if (key == cErrorCodeProxyNameUnresolvedName) { sErrorCodeProxyNameUnresolved = value; }
            if (key == cErrorCodeReceiveFailedName) {sErrorCodeReceiveFailed =value;}
            if (key == cErrorCodeRequestCanceledName) {sErrorCodeRequestCanceled =value;}
            if (key == cErrorCodeSSLConnectionFailedName) {sErrorCodeSSLConnectionFailed =value;}
            if (key == cErrorCodeSendFailedName) {sErrorCodeSendFailed =value;}
            if (key == cErrorCodeUnrecognizedResponseName) {sErrorCodeUnrecognizedResponse =value;}
            if (key == cErrorCodeTimeoutName) {sErrorCodeTimeout =value;}
            if (key == cErrorCodeCertificateValidationFailedName) {sErrorCodeCertificateValidationFailed =value;}
            if (key == cErrorCodeURINotFoundName) {sErrorCodeURINotFound =value;}
            if (key == cErrorCodeForbiddenName) {sErrorCodeForbidden =value;}
            if (key == cErrorCodeUnauthorizedName) { sErrorCodeUnauthorized = value; }
            if (key == cErrorCodeUseProxyName) {sErrorCodeUseProxy =value;}
            if (key == cErrorCodeSystemExceptionName) {sErrorCodeSystemException =value;}
            if (key == cErrorCodeLockFailedName) {sErrorCodeLockFailed =value;}
            if (key == cErrorCodeUnlockFailedName) {sErrorCodeUnlockFailed =value;}
            if (key == cErrorCodeUnknownRequestorName) { sErrorCodeUnknownRequestor = value; }
            if (key == cErrorCodeNullRecordSetName) {sErrorCodeNullRecordSet =value;}
            if (key == cErrorCodeNullModelName) {sErrorCodeNullModel =value;}
            if (key == cErrorCodeModelTypeMismatchName) {sErrorCodeModelTypeMismatch =value;}
            if (key == cErrorCodeInvalidEmailName) {sErrorCodeInvalidEmail =value;}
            if (key == cErrorCodeNullUserIDName) {sErrorCodeNullUserID =value;}
            if (key == cErrorCodeNullRequestorName) {sErrorCodeNullRequestor =value;}
            if (key == cErrorCodeServiceRefusedActionName) {sErrorCodeServiceRefusedAction =value;}
            if (key == cErrorCodeRecordSetParsingName) {sErrorCodeRecordSetParsing =value;}
            if (key == cErrorCodeDeleteFileFailedName) {sErrorCodeDeleteFileFailed =value;}
            if (key == cErrorCodeComputerIsOfflineName) {sErrorCodeComputerIsOffline =value;}
            if (key == cErrorCodeServerNotFoundName) { sErrorCodeServerNotFound = value; }
            if (key == cErrorCodeCreateProjectToolFailedName) {sErrorCodeCreateProjectToolFailed =value;}
            if (key == cErrorCodeCreateLinksToolFailedName) {sErrorCodeCreateLinksToolFailed =value;}
            if (key == cErrorCodeCreateLibraryToolFailedName) {sErrorCodeCreateLibraryToolFailed =value;}
            if (key == cErrorCodeCreateDiscussionToolFailedName) {sErrorCodeCreateDiscussionToolFailed =value;}
            if (key == cErrorCodeProjectToolNotFoundName) {sErrorCodeProjectToolNotFound =value;}
            if (key == cErrorCodeLinksToolNotFoundName) {sErrorCodeLinksToolNotFound =value;}
            if (key == cErrorCodeLibraryToolNotFoundName) {sErrorCodeLibraryToolNotFound =value;}
            if (key == cErrorCodeDiscussionToolNotFoundName) {sErrorCodeDiscussionToolNotFound =value;}
            if (key == cErrorCodePublicConnectionNotFoundName) { sErrorCodePublicConnectionNotFound = value; }
            if (key == cErrorCodeMemberRequestorNotFoundName) {sErrorCodeMemberRequestorNotFound =value;}
            if (key == cErrorCodeProjectRequestorNotFoundName) {sErrorCodeProjectRequestorNotFound =value;}
            if (key == cErrorCodeUserCanceledAuthenticationName) {sErrorCodeUserCanceledAuthentication =value;}
            if (key == cErrorCodeUriErrorName) { sErrorCodeUriError = value; }
            if (key == cErrorCodeWorkspaceNameTooLongName) { sErrorCodeWorkspaceNameTooLong = value; }
            if (key == cErrorCodeCreateChannelToolFailedName) {sErrorCodeCreateChannelToolFailed =value;}
            if (key == cErrorCodeTaskToolNotFoundName) {sErrorCodeCreateTaskToolFailed =value;}
            if (key == cErrorCodeHyperlinksToolNotFoundName) {sErrorCodeHyperlinksToolNotFound =value;}
            if (key == cErrorCodeToolNotFoundName) {sErrorCodeToolNotFound =value;}
            if (key == cErrorCodeGrooveNotFoundName) {sErrorCodeGrooveNotFound =value;}
            if (key == cErrorCodeSyncRootNotFoundName) { sErrorCodeSyncRootNotFound = value; }
            if (key == cErrorCodeSiteAlreadyExistsName) {sErrorCodeSiteAlreadyExists =value;}
            if (key == cErrorCodeDefaultDisplayNameRequiredName) {sErrorCodeDefaultDisplayNameRequired =value;}
            if (key == cErrorCodeDataNotFoundName) {sErrorCodeDataNotFound =value;}
            if (key == cErrorCodeMemberRequestorNotFoundName) {sErrorCodeMemberRequestorNotFound =value;}
            if (key == cErrorCodeDefaultErrorName) {sErrorCodeDefaultError =value;}
            if (key == cErrorCodeConnectionFailedPublishName) {sErrorCodeConnectionFailedPublish =value;}
            if (key == cErrorCodeConnectionFailedSubscribeName) {sErrorCodeConnectionFailedSubscribe =value;}
            if (key == cErrorCodeConnectionFailedSynchronizeName) {sErrorCodeConnectionFailedSynchronize =value;}
            if (key == cErrorCodeConnectionClosedPublishName) {sErrorCodeConnectionClosedPublish =value;}
            if (key == cErrorCodeConnectionClosedSubscribeName) {sErrorCodeConnectionClosedSubscribe =value;}
            if (key == cErrorCodeConnectionClosedSynchronizeName) {sErrorCodeConnectionClosedSynchronize =value;}
            if (key == cErrorCodeHostNameUnresolvedPublishName) {sErrorCodeHostNameUnresolvedPublish =value;}
            if (key == cErrorCodeHostNameUnresolvedSubscribeName) {sErrorCodeHostNameUnresolvedSubscribe =value;}
            if (key == cErrorCodeHostNameUnresolvedSynchronizeName) {sErrorCodeHostNameUnresolvedSynchronize =value;}
            if (key == cErrorCodeReceiveFailedPublishName) {sErrorCodeReceiveFailedPublish =value;}
            if (key == cErrorCodeReceiveFailedSubscribeName) {sErrorCodeReceiveFailedSubscribe =value;}
            if (key == cErrorCodeReceiveFailedSynchronizeName) {sErrorCodeReceiveFailedSynchronize =value;}
            if (key == cErrorCodeRequestCanceledPublishName) {sErrorCodeRequestCanceledPublish =value;}
            if (key == cErrorCodeRequestCanceledSubscribeName) {sErrorCodeRequestCanceledSubscribe =value;}
            if (key == cErrorCodeRequestCanceledSynchronizeName) {sErrorCodeRequestCanceledSynchronize =value;}
            if (key == cErrorCodeURINotFoundPublishName) {sErrorCodeURINotFoundPublish =value;}
            if (key == cErrorCodeURINotFoundSubscribeName) {sErrorCodeURINotFoundSubscribe =value;}
            if (key == cErrorCodeURINotFoundSynchronizeName) {sErrorCodeURINotFoundSynchronize =value;}
            if (key == cErrorCodeUnauthorizedPublishName) {sErrorCodeUnauthorizedPublish =value;}
            if (key == cErrorCodeUnauthorizedSubscribeName) {sErrorCodeUnauthorizedSubscribe =value;}
            if (key == cErrorCodeLockFailedSubscribeCloudName) { sErrorCodeLockFailedSubscribeCloud = value; }
            if (key == cErrorCodeLockFailedSubscribeLocalName) { sErrorCodeLockFailedSubscribeLocal = value; }
            if (key == cErrorCodeLockFailedSynchronizeName) { sErrorCodeLockFailedSynchronize = value; }
            if (key == cErrorCodeLockFailedSynchronizeCloudName) { sErrorCodeLockFailedSubscribeCloud = value; }
            if (key == cErrorCodeLockFailedSynchronizeLocalName) { sErrorCodeLockFailedSubscribeLocal = value; }

            if (key == cErrorCodeComputerIsOfflinePublishName) {sErrorCodeComputerIsOfflinePublish =value;}
            if (key == cErrorCodeComputerIsOfflineSubscribeName) { sErrorCodeComputerIsOfflinePublish = value; }
            if (key == cErrorCodeComputerIsOfflineSynchronizeName) {sErrorCodeComputerIsOfflineSynchronize =value;}
            if (key == cErrorCodeServerNotFoundPublishName) { sErrorCodeServerNotFoundPublish = value; }
            if (key == cErrorCodeServerNotFoundSubscribeName) {sErrorCodeServerNotFoundSubscribe =value;}
            if (key == cErrorCodeServerNotFoundSynchronizeName) {sErrorCodeServerNotFoundSynchronize =value;}
            if (key == cErrorCodeProjectToolNotFoundPublishName) {sErrorCodeProjectToolNotFoundPublish =value;}
            if (key == cErrorCodeProjectToolNotFoundPublishCloudName) { sErrorCodeProjectToolNotFoundPublishCloud = value; }
            if (key == cErrorCodeProjectToolNotFoundPublishLocalName) { sErrorCodeProjectToolNotFoundPublishLocal = value; }
            if (key == cErrorCodeProjectToolNotFoundSubscribeName) {sErrorCodeProjectToolNotFoundSubscribe =value;}
            if (key == cErrorCodeProjectToolNotFoundSynchronizeName) {sErrorCodeProjectToolNotFoundSynchronize =value;}
            if (key == cErrorCodeLinksToolNotFoundPublishName) {sErrorCodeLinksToolNotFoundPublish =value;}
            if (key == cErrorCodeLinksToolNotFoundSubscribeName) {sErrorCodeLinksToolNotFoundSubscribe =value;}
            if (key == cErrorCodeLinksToolNotFoundSynchronizeName) {sErrorCodeLinksToolNotFoundSynchronize =value;}
            if (key == cErrorCodeProjectRequestorNotFoundPublishName) {sErrorCodeProjectRequestorNotFoundPublish =value;}
            if (key == cErrorCodeProjectRequestorNotFoundSubscribeName) {sErrorCodeProjectRequestorNotFoundSubscribe =value;}
            if (key == cErrorCodeProjectRequestorNotFoundSynchronizeName) { sErrorCodeProjectRequestorNotFoundSynchronize = value; }
			// OK and Cancel.
			if (key == cOKName) {sOK =value;}
			if (key == cCancelName) {sCancel =value;}

            if (key == cSharePointTaskListTitleName) { sSharePointTaskListTitle = value; }
            if (key == cSharePointTaskListDescriptionName) { sSharePointTaskListDescription = value; }
            if (key == cAddTemplateName) { sAddTemplate = value; }
            if (key == cRemoveTemplateName) { sRemoveTemplate = value; }
            if (key == cAddSharePointTemplateIDName) { sAddSharePointTemplateID = value; }
            if (key == cAddSharePointTemplateDisplayNameName) { sAddSharePointTemplateDisplayName = value; }
            if (key == cAddSharePointTemplateDescriptionName) { sAddSharePointTemplateDescription = value; }
            if (key == cAddSharePointTemplateTextBoxDescriptionName) { sAddSharePointTemplateTextBoxDescription = value; }
            // Proxy keys; the server value set here is what HasProxy checks.
            if (key == cProxyServerName) { sProxyServer = value; }
            if (key == cProxyServerValueName) { sProxyServerValue = value; }
            if (key == cProxyServerExampleName) { sProxyServerExample = value; }
            if (key == cProxyPortName) { sProxyPort = value; }
            // A non-numeric or out-of-range port leaves the previous value unchanged, because the
            // exception from Int32.Parse is swallowed. For example, "8080" gives 8080, while "abc"
            // or "" keeps the old port. A negative number such as "-1" is accepted.
            if (key == cProxyPortValueName) { try { sProxyPortValue = Int32.Parse(value); } catch (Exception e) { } }
            // User caption and value keys from the User element.
            if (key == cUserDisplayNameName) { sUserDisplayName = value; }
            if (key == cUserDisplayNameValue) { sUserDisplayNameValue = value; }
            if (key == cUserEmailName) { sUserEmail = value; }
            if (key == cUserEmailValue) { sUserEmailValue = value; }
            if (key == cLinkLabelServerName) { sLinkLabelServer = value; }
            if (key == cCheckBoxServerAutoTimezoneName) { sCheckBoxServerAutoTimezone = value; }
            if (key == cLabelServerTimeZoneName) { sLabelServerTimeZone = value; }
            if (key == cLabelUnsharingName) { sLabelUnsharing = value; }
            if (key == cRadioButtonLeaveSharedDataName) { sRadioButtonLeaveSharedData = value; }
            if (key == cRadioButtonRemoveTasksName) { sRadioButtonRemoveTasks = value; }
            if (key == cRadioButtonRemoveListName) { sRadioButtonRemoveList = value; }
            if (key == cRadioButtonRemoveWorkspaceName) { sRadioButtonRemoveWorkspace = value; }
            if (key == cButtonYesToAllName) { sButtonYesToAll = value; }
            if (key == cRemoveTemplateName) { sRemoveTemplate = value; }
            if (key == cLabelHelpName) { sLabelHelp = value; }
            if (key == cListBoxTemplatesName) { sListBoxTemplates = value; }
            if (key == cStatusBarName) { sStatusBar = value; }
            if (key == cRibbonLabelName) { sRibbonLabel = value; }
            // Desktop captions.
            if (key == cListBoxBaseLinesName) { sListBoxBaseLines = value; }
            if (key == cListBoxOutputName) { sListBoxOutput = value; }
            if (key == cButtonUseThisBaselineName) { sButtonUseThisBaseline = value; }
            if (key == cLabelChangeThisResourceName) {sLabelChangeThisResource = value;}
            if (key == cLabelToThisResourceName) {sLabelToThisResource = value;}
            if (key == cCheckBoxKeepOriginalResourceName) {sCheckBoxKeepOriginalResource = value;}
            // Last test; a key that matches none of the tests leaves every field unchanged.
            if (key == cButtonReassignName) {sButtonReassign = value;}




        }


        /// <summary>
        /// Returns the current text for a key; the first matching check wins. Returns null for
        /// unknown keys and for keys without a branch here, such as the help URL and the Gantt
        /// section key.
        /// </summary>
        public static string GetValue(string key)
        {
            // Each test returns at once, so for a shared string the earliest test decides which
            // field is read.
            if (key == cMenuFileCommandName) { return sMenuFileCommand; }
            if (key == cMenuEditCommandName) { return sMenuEditCommand; }
            if (key == cMenuViewCommandName) { return sMenuViewCommand; }
            if (key == cMenuProjectsCommandName) { return sMenuProjectsCommand; }
            if (key == cMenuTasksCommandName) { return sMenuTasksCommand; }
            if (key == cMenuMembersCommandName) { return sMenuMembersCommand; }
            if (key == cMenuTimesheetsCommandName) { return sMenuTimesheetsCommand; }
            if (key == cMenuAssignmentsCommandName) { return sMenuAssignmentsCommand; }
            if (key == cMenuContentCommandName) { return sMenuContentCommand; }
            if (key == cMenuHyperlinksCommandName) { return sMenuHyperlinksCommand; }
            if (key == cMenuDependenciesCommandName) { return sMenuDependenciesCommand; }
            if (key == cMenuSettingsCommandName) { return sMenuSettingsCommand; }
            if (key == cMenuHelpCommandName) { return sMenuHelpCommand; }
            if (key == cCommandNewName) { return sCommandNew; }
            if (key == cCommandNewWorkspaceName) { return sCommandNewWorkspace; }
            if (key == cCommandNewTemplateName) { return sCommandNewTemplate; }
            if (key == cCommandNewFolderName) { return sCommandNewFolder; }
            if (key == cCommandNewPersonName) { return sCommandNewPerson; }
            if (key == cCommandOpenInvitationName) { return sCommandOpenInvitation; }
            if (key == cCommandSaveInvitationName) { return sCommandSaveInvitation; }
            if (key == cCommandSaveInvitationName) { return sCommandSaveInvitation; }
            if (key == cCommandSaveAllWorkspacesName) { return sCommandSaveAllWorkspaces; }
            if (key == cCommandImportName) { return sCommandImport; }
            if (key == cCommandReadName) { return sCommandRead; }
            if (key == cCommandExportName) { return sCommandExport; }
            if (key == cCommandWriteName) { return sCommandWrite; }
            if (key == cCommandPrintName) { return sCommandPrint; }
            if (key == cCommandPrintViewName) { return sCommandPrintView; }
            if (key == cCommandExitName) { return sCommandExit; }
            if (key == cCommandUndoName) { return sCommandUndo; }
            if (key == cCommandCutName) { return sCommandCut; }
            if (key == cCommandCopyName) { return sCommandCopy; }
            if (key == cCommandPasteName) { return sCommandPaste; }
            if (key == cCommandDeleteName) { return sCommandDelete; }
            if (key == cCommandPrevUnreadName) { return sCommandPrevUnread; }
            if (key == cCommandNextUnreadName) { return sCommandNextUnread; }
            if (key == cCommandMarkUnreadName) { return sCommandMarkUnread; }
            if (key == cCommandMarkReadName) { return sCommandMarkRead; }
            if (key == cCommandMarkCompleteName) { return sCommandMarkComplete; }
            if (key == cCommandViewGridGanttName) { return sCommandViewGridGantt; }
            if (key == cCommandViewDashboardName) { return sCommandViewDashboard; }
            if (key == cCommandViewScheduleName) { return sCommandViewSchedule; }
            if (key == cCommandViewEstimatesName) { return sCommandViewEstimates; }
            if (key == cCommandViewActualsName) { return sCommandViewActuals; }
            if (key == cCommandExpandAllName) { return sCommandExpandAll; }
            if (key == cCommandCollapseAllName) { return sCommandCollapseAll; }
            if (key == cCommandAutoSynchronizeName) { return sCommandAutoSynchronize; }
            if (key == cCommandSynchronizeName) { return sCommandSynchronize; }
            if (key == cCommandSynchronizeSettingsName) { return sCommandSynchronizeSettings; }
            if (key == cCommandUnshareName) { return sCommandUnshare; }
            if (key == cCommandOverwriteLocalWithSharedName) { return sCommandOverwriteLocalWithShared; }
            if (key == cCommandOverwriteSharedWithLocalName) { return sCommandOverwriteSharedWithLocal; }
            if (key == cCommandUserSettingsName) { return sCommandUserSettings; }
            if (key == cCommandProxySettingsName) { return sCommandProxySettings; }
            if (key == cCommandCustomizeName) { return sCommandCustomize; }
            if (key == cCommandApplicationMenuSettingsName) { return sCommandApplicationMenuSettings; }
            if (key == cCommandProjectMenuSettingsName) { return sCommandProjectMenuSettings; }
            if (key == cCommandTaskGridColumnsName) { return sCommandTaskGridColumns; }
            if (key == cCommandShowHelpName) { return sCommandShowHelp; }
            if (key == cCommandAboutName) { return sCommandAbout; }
            // Association keys are tested before the error keys.
            if (key == cMembersName) { return sMembers; }
            if (key == cTimeSheetName) { return sTimeSheet; }
            if (key == cAssignmentsName) { return sAssignments; }
            if (key == cContentName) { return sContent; }
            if (key == cHyperlinksName) { return sHyperlinks; }
            if (key == cDependenciesName) { return sDependencies; }

            // Error keys; the save methods never ask for them, so these branches serve only direct
            // callers.
            if (key == cErrorCodeSuccessName) { return sErrorCodeSuccess; }
            if (key == cErrorCodeWebServicesNotFoundName) { return sErrorCodeWebServicesNotFound; }
            if (key == cErrorCodeWebServicesNotFoundName) { return sErrorCodeWebServicesNotFound; }
            if (key == cErrorCodeContentTypeExceptionName) { return sErrorCodeContentTypeException; }
            if (key == cErrorCodeRequestTimeTooSkewedName) { return sErrorCodeRequestTimeTooSkewed; }
            if (key == cErrorCodeAccountSuspendedName) { return sErrorCodeAccountSuspended; }
            if (key == cErrorCodeUnknownErrorName) { return sErrorCodeUnknownError; }
            if (key == cErrorCodeUniqueToSystemName) { return sErrorCodeUniqueToSystem; }
            if (key == cErrorCodeConnectionFailedName) { return sErrorCodeConnectionFailed; }
            if (key == cErrorCodeConnectionClosedName) { return sErrorCodeConnectionClosed; }
            if (key == cErrorCodeHostNameUnresolvedName) { return sErrorCodeHostNameUnresolved; }
            if (key == cErrorCodePendingAsynchronousCallName) { return sErrorCodePendingAsynchronousCall; }
            if (key == cErrorCodeProtocolErrorName) { return sErrorCodeProtocolError; }
            if (key == cErrorCodeProxyNameUnresolvedName) { return sErrorCodeProxyNameUnresolved; }
            if (key == cErrorCodeReceiveFailedName) { return sErrorCodeReceiveFailed; }
            if (key == cErrorCodeRequestCanceledName) { return sErrorCodeRequestCanceled; }
            if (key == cErrorCodeSSLConnectionFailedName) { return sErrorCodeSSLConnectionFailed; }
            if (key == cErrorCodeSendFailedName) { return sErrorCodeSendFailed; }
            if (key == cErrorCodeUnrecognizedResponseName) { return sErrorCodeUnrecognizedResponse; }
            if (key == cErrorCodeTimeoutName) { return sErrorCodeTimeout; }
            if (key == cErrorCodeCertificateValidationFailedName) { return sErrorCodeCertificateValidationFailed; }
            if (key == cErrorCodeURINotFoundName) { return sErrorCodeURINotFound; }
            if (key == cErrorCodeForbiddenName) { return sErrorCodeForbidden; }
            if (key == cErrorCodeUnauthorizedName) { return sErrorCodeUnauthorized; }
            if (key == cErrorCodeUseProxyName) { return sErrorCodeUseProxy; }
            if (key == cErrorCodeSystemExceptionName) { return sErrorCodeSystemException; }
            if (key == cErrorCodeLockFailedName) { return sErrorCodeLockFailed; }
            if (key == cErrorCodeUnlockFailedName) { return sErrorCodeUnlockFailed; }
            if (key == cErrorCodeUnknownRequestorName) { return sErrorCodeUnknownRequestor; }
            if (key == cErrorCodeNullRecordSetName) { return sErrorCodeNullRecordSet; }
            if (key == cErrorCodeNullModelName) { return sErrorCodeNullModel; }
            if (key == cErrorCodeModelTypeMismatchName) { return sErrorCodeModelTypeMismatch; }
            if (key == cErrorCodeInvalidEmailName) { return sErrorCodeInvalidEmail; }
            if (key == cErrorCodeNullUserIDName) { return sErrorCodeNullUserID; }
            if (key == cErrorCodeNullRequestorName) { return sErrorCodeNullRequestor; }
            if (key == cErrorCodeServiceRefusedActionName) { return sErrorCodeServiceRefusedAction; }
            if (key == cErrorCodeRecordSetParsingName) { return sErrorCodeRecordSetParsing; }
            if (key == cErrorCodeDeleteFileFailedName) { return sErrorCodeDeleteFileFailed; }
            if (key == cErrorCodeComputerIsOfflineName) { return sErrorCodeComputerIsOffline; }
            if (key == cErrorCodeServerNotFoundName) { return sErrorCodeServerNotFound; }
            if (key == cErrorCodeCreateProjectToolFailedName) { return sErrorCodeCreateProjectToolFailed; }
            if (key == cErrorCodeCreateLinksToolFailedName) { return sErrorCodeCreateLinksToolFailed; }
            if (key == cErrorCodeCreateLibraryToolFailedName) { return sErrorCodeCreateLibraryToolFailed; }
            if (key == cErrorCodeCreateDiscussionToolFailedName) { return sErrorCodeCreateDiscussionToolFailed; }
            if (key == cErrorCodeProjectToolNotFoundName) { return sErrorCodeProjectToolNotFound; }
            if (key == cErrorCodeLinksToolNotFoundName) { return sErrorCodeLinksToolNotFound; }
            if (key == cErrorCodeLibraryToolNotFoundName) { return sErrorCodeLibraryToolNotFound; }
            if (key == cErrorCodeDiscussionToolNotFoundName) { return sErrorCodeDiscussionToolNotFound; }
            if (key == cErrorCodePublicConnectionNotFoundName) { return sErrorCodePublicConnectionNotFound; }
            if (key == cErrorCodeMemberRequestorNotFoundName) { return sErrorCodeMemberRequestorNotFound; }
            if (key == cErrorCodeProjectRequestorNotFoundName) { return sErrorCodeProjectRequestorNotFound; }
            if (key == cErrorCodeUserCanceledAuthenticationName) { return sErrorCodeUserCanceledAuthentication; }
            if (key == cErrorCodeUriErrorName) { return sErrorCodeUriError; }
            if (key == cErrorCodeWorkspaceNameTooLongName) { return sErrorCodeWorkspaceNameTooLong; }
            if (key == cErrorCodeCreateChannelToolFailedName) { return sErrorCodeCreateChannelToolFailed; }
            if (key == cErrorCodeTaskToolNotFoundName) { return sErrorCodeCreateTaskToolFailed; }
            if (key == cErrorCodeHyperlinksToolNotFoundName) { return sErrorCodeHyperlinksToolNotFound; }
            if (key == cErrorCodeToolNotFoundName) { return sErrorCodeToolNotFound; }
            if (key == cErrorCodeGrooveNotFoundName) { return sErrorCodeGrooveNotFound; }
            if (key == cErrorCodeSyncRootNotFoundName) { return sErrorCodeSyncRootNotFound; }
            if (key == cErrorCodeSiteAlreadyExistsName) { return sErrorCodeSiteAlreadyExists; }
            if (key == cErrorCodeDefaultDisplayNameRequiredName) { return sErrorCodeDefaultDisplayNameRequired; }
            if (key == cErrorCodeDataNotFoundName) { return sErrorCodeDataNotFound; }
            if (key == cErrorCodeMemberRequestorNotFoundName) { return sErrorCodeMemberRequestorNotFound; }
            if (key == cErrorCodeDefaultErrorName) { return sErrorCodeDefaultError; }
            if (key == cErrorCodeConnectionFailedPublishName) { return sErrorCodeConnectionFailedPublish; }
            if (key == cErrorCodeConnectionFailedSubscribeName) { return sErrorCodeConnectionFailedSubscribe; }
            if (key == cErrorCodeConnectionFailedSynchronizeName) { return sErrorCodeConnectionFailedSynchronize; }
            if (key == cErrorCodeConnectionClosedPublishName) { return sErrorCodeConnectionClosedPublish; }
            if (key == cErrorCodeConnectionClosedSubscribeName) { return sErrorCodeConnectionClosedSubscribe; }
            if (key == cErrorCodeConnectionClosedSynchronizeName) { return sErrorCodeConnectionClosedSynchronize; }
            if (key == cErrorCodeHostNameUnresolvedPublishName) { return sErrorCodeHostNameUnresolvedPublish; }
            if (key == cErrorCodeHostNameUnresolvedSubscribeName) { return sErrorCodeHostNameUnresolvedSubscribe; }
            if (key == cErrorCodeHostNameUnresolvedSynchronizeName) { return sErrorCodeHostNameUnresolvedSynchronize; }
            if (key == cErrorCodeReceiveFailedPublishName) { return sErrorCodeReceiveFailedPublish; }
            if (key == cErrorCodeReceiveFailedSubscribeName) { return sErrorCodeReceiveFailedSubscribe; }
            if (key == cErrorCodeReceiveFailedSynchronizeName) { return sErrorCodeReceiveFailedSynchronize; }
            if (key == cErrorCodeRequestCanceledPublishName) { return sErrorCodeRequestCanceledPublish; }
            if (key == cErrorCodeRequestCanceledSubscribeName) { return sErrorCodeRequestCanceledSubscribe; }
            if (key == cErrorCodeRequestCanceledSynchronizeName) { return sErrorCodeRequestCanceledSynchronize; }
            if (key == cErrorCodeURINotFoundPublishName) { return sErrorCodeURINotFoundPublish; }
            if (key == cErrorCodeURINotFoundSubscribeName) { return sErrorCodeURINotFoundSubscribe; }
            if (key == cErrorCodeURINotFoundSynchronizeName) { return sErrorCodeURINotFoundSynchronize; }
            if (key == cErrorCodeUnauthorizedPublishName) { return sErrorCodeUnauthorizedPublish; }
            if (key == cErrorCodeUnauthorizedSubscribeName) { return sErrorCodeUnauthorizedSubscribe; }
            if (key == cErrorCodeLockFailedSubscribeCloudName) { return sErrorCodeLockFailedSubscribeCloud; }
            if (key == cErrorCodeLockFailedSubscribeLocalName) { return sErrorCodeLockFailedSubscribeLocal; }
            if (key == cErrorCodeLockFailedSynchronizeName) { return sErrorCodeLockFailedSynchronize; }
            if (key == cErrorCodeLockFailedSynchronizeCloudName) { return sErrorCodeLockFailedSubscribeCloud; }
            if (key == cErrorCodeLockFailedSynchronizeLocalName) { return sErrorCodeLockFailedSubscribeLocal; }
            if (key == cErrorCodeComputerIsOfflinePublishName) { return sErrorCodeComputerIsOfflinePublish; }
            if (key == cErrorCodeComputerIsOfflineSubscribeName) { return sErrorCodeComputerIsOfflinePublish; }
            if (key == cErrorCodeComputerIsOfflineSynchronizeName) { return sErrorCodeComputerIsOfflineSynchronize; }
            if (key == cErrorCodeServerNotFoundPublishName) { return sErrorCodeServerNotFoundPublish; }
            if (key == cErrorCodeServerNotFoundSubscribeName) { return sErrorCodeServerNotFoundSubscribe; }
            if (key == cErrorCodeServerNotFoundSynchronizeName) { return sErrorCodeServerNotFoundSynchronize; }
            if (key == cErrorCodeProjectToolNotFoundPublishName) { return sErrorCodeProjectToolNotFoundPublish; }
            if (key == cErrorCodeProjectToolNotFoundPublishCloudName) { return sErrorCodeProjectToolNotFoundPublishCloud; }
            if (key == cErrorCodeProjectToolNotFoundPublishLocalName) { return sErrorCodeProjectToolNotFoundPublishLocal; }
            if (key == cErrorCodeProjectToolNotFoundSubscribeName) { return sErrorCodeProjectToolNotFoundSubscribe; }
            if (key == cErrorCodeProjectToolNotFoundSynchronizeName) { return sErrorCodeProjectToolNotFoundSynchronize; }
            if (key == cErrorCodeLinksToolNotFoundPublishName) { return sErrorCodeLinksToolNotFoundPublish; }
            if (key == cErrorCodeLinksToolNotFoundSubscribeName) { return sErrorCodeLinksToolNotFoundSubscribe; }
            if (key == cErrorCodeLinksToolNotFoundSynchronizeName) { return sErrorCodeLinksToolNotFoundSynchronize; }
            if (key == cErrorCodeProjectRequestorNotFoundPublishName) { return sErrorCodeProjectRequestorNotFoundPublish; }
            if (key == cErrorCodeProjectRequestorNotFoundSubscribeName) { return sErrorCodeProjectRequestorNotFoundSubscribe; }
            if (key == cErrorCodeProjectRequestorNotFoundSynchronizeName) { return sErrorCodeProjectRequestorNotFoundSynchronize; }
            if (key == cOKName) { return sOK; }
            if (key == cCancelName) { return sCancel; }
            // Title and Description are tested before the template keys, so Description returns
            // the task-list description.
            if (key == cSharePointTaskListTitleName) { return sSharePointTaskListTitle; }
            if (key == cSharePointTaskListDescriptionName) { return sSharePointTaskListDescription; }
            if (key == cAddTemplateName) { return sAddTemplate; }
            if (key == cRemoveTemplateName) { return sRemoveTemplate; }
            if (key == cLabelHelpName) { return sLabelHelp; }
            if (key == cListBoxTemplatesName) { return sListBoxTemplates; }
            if (key == cStatusBarName) { return sStatusBar; }
            if (key == cRibbonLabelName) { return sRibbonLabel; }
            if (key == cAddSharePointTemplateIDName) { return sAddSharePointTemplateID; }
            if (key == cAddSharePointTemplateDisplayNameName) { return sAddSharePointTemplateDisplayName; }
            if (key == cAddSharePointTemplateDescriptionName) { return sAddSharePointTemplateDescription; }
            if (key == cAddSharePointTemplateTextBoxDescriptionName) { return sAddSharePointTemplateTextBoxDescription; }
            // The user keys share no string with earlier keys, so their late position does not
            // change the result.
            if (key == cUserDisplayNameName) { return sUserDisplayName; }
            if (key == cUserDisplayNameValue) { return sUserDisplayNameValue; }
            if (key == cUserEmailName) { return sUserEmail; }
            if (key == cUserEmailValue) { return sUserEmailValue; }
            // Proxy keys; the port follows as text.
            if (key == cProxyServerName) { return sProxyServer; }
            if (key == cProxyServerValueName) { return sProxyServerValue; }
            if (key == cProxyServerExampleName) { return sProxyServerExample; }
            if (key == cProxyPortName) { return sProxyPort; }
            // The port is stored as an int and returned in decimal, for example 8080 gives "8080"
            // and the initial 0 gives "0".
            if (key == cProxyPortValueName) { return sProxyPortValue.ToString(); }
            // MoreWorkspaceSettings captions.
            if (key == cLinkLabelServerName) { return sLinkLabelServer; }
            if (key == cCheckBoxServerAutoTimezoneName) { return sCheckBoxServerAutoTimezone; }
            if (key == cLabelServerTimeZoneName) { return sLabelServerTimeZone; }
            if (key == cLabelUnsharingName) { return sLabelUnsharing; }
            if (key == cRadioButtonLeaveSharedDataName) { return sRadioButtonLeaveSharedData; }
            if (key == cRadioButtonRemoveTasksName) { return sRadioButtonRemoveTasks; }
            if (key == cRadioButtonRemoveListName) { return sRadioButtonRemoveList; }
            if (key == cRadioButtonRemoveWorkspaceName) { return sRadioButtonRemoveWorkspace; }
            if (key == cButtonYesToAllName) { return sButtonYesToAll; }
            if (key == cListBoxBaseLinesName) { return sListBoxBaseLines; }
            if (key == cListBoxOutputName) { return sListBoxOutput; }
            if (key == cButtonUseThisBaselineName) { return sButtonUseThisBaseline; }
            if (key == cLabelChangeThisResourceName) { return sLabelChangeThisResource; }
            if (key == cLabelToThisResourceName) { return sLabelToThisResource; }
            if (key == cCheckBoxKeepOriginalResourceName) { return sCheckBoxKeepOriginalResource; }
            // Last key test.
            if (key == cButtonReassignName) { return sButtonReassign; }
            



            // Reached for unknown keys and for keys without a branch above.
            return null;
        }

        /// <summary>
        /// Returns the built-in text for a key, or null when the key has no entry. Some entries
        /// return literal strings instead of the matching Default constant, so changing a constant
        /// does not always change what is returned here.
        /// </summary>
        public static string GetDefaultValue(string key)
        {

            // Independent of the fields: returns constants or literals, never the loaded text, so
            // callers can use it to reset a caption.
            if (key == cMenuFileCommandName) { return cMenuFileCommandDefault; }
            if (key == cMenuEditCommandName) { return cMenuEditCommandDefault; }
            if (key == cMenuViewCommandName) { return cMenuViewCommandDefault; }
            if (key == cMenuProjectsCommandName) { return cMenuProjectsCommandDefault; }
            if (key == cMenuTasksCommandName) { return cMenuTasksCommandDefault; }
            // Returns cMembersDefault, the association default, whose text equals
            // cMenuMembersCommandDefault.
            if (key == cMenuMembersCommandName) { return cMembersDefault; }
            if (key == cMenuTimesheetsCommandName) { return cMenuTimesheetsCommandDefault; }
            if (key == cMenuAssignmentsCommandName) { return cAssignmentsDefault; }
            if (key == cMenuContentCommandName) { return cMenuContentCommandDefault; }
            if (key == cMenuHyperlinksCommandName) { return cHyperlinksDefault; }
            if (key == cMenuDependenciesCommandName) { return cDependenciesDefault; }
            // Literal values that currently equal cMenuSettingsCommandDefault and
            // cMenuHelpCommandDefault.
            if (key == cMenuSettingsCommandName) { return "Settings"; }
            if (key == cMenuHelpCommandName) { return "Help"; }
            // The command keys return their Default constants.
            if (key == cCommandNewName) { return cCommandNewDefault; }
            
            if (key == cCommandNewWorkspaceName) { return cCommandNewWorkspaceDefault; }
            
            if (key == cCommandNewTemplateName) { return cCommandNewTemplateDefault; }
            
            if (key == cCommandNewFolderName) { return cCommandNewFolderDefault; }
            
            if (key == cCommandNewPersonName) { return cCommandNewPersonDefault; }
            
            if (key == cCommandOpenInvitationName) { return cCommandOpenInvitationDefault; }
            
            if (key == cCommandSaveInvitationName) { return cCommandSaveInvitationDefault; }
            
            if (key == cCommandSaveInvitationName) { return cCommandSaveInvitationDefault; }
            
            if (key == cCommandSaveAllWorkspacesName) { return cCommandSaveAllWorkspacesDefault; }
            
            if (key == cCommandImportName) { return cCommandImportDefault; }
            
            if (key == cCommandReadName) { return cCommandReadDefault; }
            
            if (key == cCommandExportName) { return cCommandExportDefault; }
            
            if (key == cCommandWriteName) { return cCommandWriteDefault; }
            
            if (key == cCommandPrintName) { return cCommandPrintDefault; }
            
            if (key == cCommandPrintViewName) { return cCommandPrintViewDefault; }
            
            if (key == cCommandExitName) { return cCommandExitDefault; }
            
            if (key == cCommandUndoName) { return cCommandUndoDefault; }
            
            if (key == cCommandCutName) { return cCommandCutDefault; }
            
            if (key == cCommandCopyName) { return cCommandCopyDefault; }
            
            if (key == cCommandPasteName) { return cCommandPasteDefault; }
            
            if (key == cCommandDeleteName) { return cCommandDeleteDefault; }
            
            if (key == cCommandPrevUnreadName) { return cCommandPrevUnreadDefault; }
            
            if (key == cCommandNextUnreadName) { return cCommandNextUnreadDefault; }
            
            if (key == cCommandMarkUnreadName) { return cCommandMarkUnreadDefault; }
            
            if (key == cCommandMarkReadName) { return cCommandMarkReadDefault; }
            
            if (key == cCommandMarkCompleteName) { return cCommandMarkCompleteDefault; }
            
            if (key == cCommandViewGridGanttName) { return cCommandViewGridGanttDefault; }
            
            if (key == cCommandViewDashboardName) { return cCommandViewDashboardDefault; }
            
            if (key == cCommandViewScheduleName) { return cCommandViewScheduleDefault; }
            
            if (key == cCommandViewEstimatesName) { return cCommandViewEstimatesDefault; }
            
            if (key == cCommandViewActualsName) { return cCommandViewActualsDefault; }
            
            if (key == cCommandExpandAllName) { return cCommandExpandAllDefault; }
            
            if (key == cCommandCollapseAllName) { return cCommandCollapseAllDefault; }
            
            if (key == cCommandAutoSynchronizeName) { return cCommandAutoSynchronizeDefault; }
            
            if (key == cCommandSynchronizeName) { return cCommandSynchronizeDefault; }
            
            if (key == cCommandSynchronizeSettingsName) { return cCommandSynchronizeSettingsDefault; }
            
            if (key == cCommandUnshareName) { return cCommandUnshareDefault; }
            
            if (key == cCommandOverwriteLocalWithSharedName) { return cCommandOverwriteLocalWithSharedDefault; }
            
            if (key == cCommandOverwriteSharedWithLocalName) { return cCommandOverwriteSharedWithLocalDefault; }
            
            if (key == cCommandUserSettingsName) { return cCommandUserSettingsDefault; }
            
            if (key == cCommandProxySettingsName) { return cCommandProxySettingsDefault; }
            
            if (key == cCommandCustomizeName) { return cCommandCustomizeDefault; }
            
            if (key == cCommandApplicationMenuSettingsName) { return cCommandApplicationMenuSettingsDefault; }
            
            if (key == cCommandProjectMenuSettingsName) { return cCommandProjectMenuSettingsDefault; }
            
            if (key == cCommandTaskGridColumnsName) { return cCommandTaskGridColumnsDefault; }
            
            if (key == cCommandShowHelpName) { return cCommandShowHelpDefault; }
            
            if (key == cCommandAboutName) { return cCommandAboutDefault; }
            
            // Association keys.
            if (key == cMembersName) { return cMembersDefault; }
            
            if (key == cTimeSheetName) { return cTimeSheetDefault; }
            
            if (key == cAssignmentsName) { return cAssignmentsDefault; }
            
            if (key == cContentName) { return cContentDefault; }
            
            if (key == cHyperlinksName) { return cHyperlinksDefault; }
            
            if (key == cDependenciesName) { return cDependenciesDefault; }
            
            // Error keys; most return their Default constant, some return a literal.
            if (key == cErrorCodeSuccessName) { return cErrorCodeSuccessDefault; }
            
            if (key == cErrorCodeWebServicesNotFoundName) { return cErrorCodeWebServicesNotFoundDefault; }
            
            if (key == cErrorCodeWebServicesNotFoundName) { return cErrorCodeWebServicesNotFoundDefault; }
            
            if (key == cErrorCodeContentTypeExceptionName) { return cErrorCodeContentTypeExceptionDefault; }
            
            if (key == cErrorCodeRequestTimeTooSkewedName) { return cErrorCodeRequestTimeTooSkewedDefault; }
            
            if (key == cErrorCodeAccountSuspendedName) { return cErrorCodeAccountSuspendedDefault; }
            
            if (key == cErrorCodeUnknownErrorName) { return cErrorCodeUnknownErrorDefault; }
            
            if (key == cErrorCodeUniqueToSystemName) { return cErrorCodeUniqueToSystemDefault; }
            
            // This literal matches cErrorCodeConnectionFailedDefault at present.
            if (key == cErrorCodeConnectionFailedName) { return "Cannot connect to the network. Check your network status."; }
            
            if (key == cErrorCodeConnectionClosedName) { return cErrorCodeConnectionClosedDefault; }
            
            if (key == cErrorCodeHostNameUnresolvedName) { return "Server not found. Check the URL or contact your System Admin for assistance."; }
            
            if (key == cErrorCodePendingAsynchronousCallName) { return cErrorCodePendingAsynchronousCallDefault; }
            
            if (key == cErrorCodeProtocolErrorName) { return cErrorCodeProtocolErrorDefault; }
            
            if (key == cErrorCodeProxyNameUnresolvedName) { return cErrorCodeProxyNameUnresolvedDefault; }
            
            if (key == cErrorCodeReceiveFailedName) { return cErrorCodeReceiveFailedDefault; }
            
            if (key == cErrorCodeRequestCanceledName) { return cErrorCodeRequestCanceledDefault; }
            
            if (key == cErrorCodeSSLConnectionFailedName) { return cErrorCodeSSLConnectionFailedDefault; }
            
            if (key == cErrorCodeSendFailedName) { return cErrorCodeSendFailedDefault; }
            
            if (key == cErrorCodeUnrecognizedResponseName) { return cErrorCodeUnrecognizedResponseDefault; }
            
            if (key == cErrorCodeTimeoutName) { return cErrorCodeTimeoutDefault; }
            
            if (key == cErrorCodeCertificateValidationFailedName) { return cErrorCodeCertificateValidationFailedDefault; }
            
            if (key == cErrorCodeURINotFoundName) { return cErrorCodeURINotFoundDefault; }
            
            if (key == cErrorCodeForbiddenName) { return cErrorCodeForbiddenDefault; }
            
            if (key == cErrorCodeUnauthorizedName) { return "Not authorized to connect to server."; }
            
            if (key == cErrorCodeUseProxyName) { return cErrorCodeUseProxyDefault; }
            
            if (key == cErrorCodeSystemExceptionName) { return cErrorCodeSystemExceptionDefault; }
            
            if (key == cErrorCodeLockFailedName) { return cErrorCodeLockFailedDefault; }
            
            if (key == cErrorCodeUnlockFailedName) { return cErrorCodeUnlockFailedDefault; }
            
            if (key == cErrorCodeUnknownRequestorName) { return cErrorCodeUnknownRequestorDefault; }
            
            if (key == cErrorCodeNullRecordSetName) { return cErrorCodeNullRecordSetDefault; }
            
            if (key == cErrorCodeNullModelName) { return cErrorCodeNullModelDefault; }
            
            if (key == cErrorCodeModelTypeMismatchName) { return cErrorCodeModelTypeMismatchDefault; }
            
            if (key == cErrorCodeInvalidEmailName) { return cErrorCodeInvalidEmailDefault; }
            
            if (key == cErrorCodeNullUserIDName) { return cErrorCodeNullUserIDDefault; }
            
            if (key == cErrorCodeNullRequestorName) { return cErrorCodeNullRequestorDefault; }
            
            if (key == cErrorCodeServiceRefusedActionName) { return cErrorCodeServiceRefusedActionDefault; }
            
            if (key == cErrorCodeRecordSetParsingName) { return cErrorCodeRecordSetParsingDefault; }
            
            if (key == cErrorCodeDeleteFileFailedName) { return cErrorCodeDeleteFileFailedDefault; }
            
            if (key == cErrorCodeComputerIsOfflineName) { return cErrorCodeComputerIsOfflineDefault; }
            
            if (key == cErrorCodeServerNotFoundName) { return cErrorCodeServerNotFoundDefault; }
            
            if (key == cErrorCodeCreateProjectToolFailedName) { return cErrorCodeCreateProjectToolFailedDefault; }
            
            if (key == cErrorCodeCreateLinksToolFailedName) { return cErrorCodeCreateLinksToolFailedDefault; }
            
            if (key == cErrorCodeCreateLibraryToolFailedName) { return cErrorCodeCreateLibraryToolFailedDefault; }
            
            if (key == cErrorCodeCreateDiscussionToolFailedName) { return cErrorCodeCreateDiscussionToolFailedDefault; }
            
            if (key == cErrorCodeProjectToolNotFoundName) { return cErrorCodeProjectToolNotFoundDefault; }
            
            if (key == cErrorCodeLinksToolNotFoundName) { return cErrorCodeLinksToolNotFoundDefault; }
            
            if (key == cErrorCodeLibraryToolNotFoundName) { return cErrorCodeLibraryToolNotFoundDefault; }
            
            if (key == cErrorCodeDiscussionToolNotFoundName) { return cErrorCodeDiscussionToolNotFoundDefault; }
            
            if (key == cErrorCodePublicConnectionNotFoundName) { return cErrorCodePublicConnectionNotFoundDefault; }
            
            if (key == cErrorCodeMemberRequestorNotFoundName) { return cErrorCodeMemberRequestorNotFoundDefault; }
            
            if (key == cErrorCodeProjectRequestorNotFoundName) { return cErrorCodeProjectRequestorNotFoundDefault; }
            
            if (key == cErrorCodeUserCanceledAuthenticationName) { return cErrorCodeUserCanceledAuthenticationDefault; }
            
            if (key == cErrorCodeUriErrorName) { return cErrorCodeUriErrorDefault; }
            
            if (key == cErrorCodeWorkspaceNameTooLongName) { return cErrorCodeWorkspaceNameTooLongDefault; }
            
            if (key == cErrorCodeCreateChannelToolFailedName) { return cErrorCodeCreateChannelToolFailedDefault; }
            
            if (key == cErrorCodeTaskToolNotFoundName) { return cErrorCodeCreateTaskToolFailedDefault; }
            
            if (key == cErrorCodeHyperlinksToolNotFoundName) { return cErrorCodeHyperlinksToolNotFoundDefault; }
            
            if (key == cErrorCodeToolNotFoundName) { return cErrorCodeToolNotFoundDefault; }
            
            if (key == cErrorCodeGrooveNotFoundName) { return cErrorCodeGrooveNotFoundDefault; }
            
            if (key == cErrorCodeSyncRootNotFoundName) { return cErrorCodeSyncRootNotFoundDefault; }
            
            if (key == cErrorCodeSiteAlreadyExistsName) { return cErrorCodeSiteAlreadyExistsDefault; }
            
            if (key == cErrorCodeDefaultDisplayNameRequiredName) { return cErrorCodeDefaultDisplayNameRequiredDefault; }
            
            if (key == cErrorCodeDataNotFoundName) { return cErrorCodeDataNotFoundDefault; }
            
            if (key == cErrorCodeMemberRequestorNotFoundName) { return cErrorCodeMemberRequestorNotFoundDefault; }
            
            if (key == cErrorCodeDefaultErrorName) { return cErrorCodeDefaultErrorDefault; }
            
            // Operation variants.
            if (key == cErrorCodeConnectionFailedPublishName) { return cErrorCodeConnectionFailedPublishDefault; }
            
            if (key == cErrorCodeConnectionFailedSubscribeName) { return "Cannot connect to the network. Could not join the project."; }
            
            if (key == cErrorCodeConnectionFailedSynchronizeName) { return "Cannot connect to the network. Update failed."; }
            
            if (key == cErrorCodeConnectionClosedPublishName) { return cErrorCodeConnectionClosedPublishDefault; }
            
            if (key == cErrorCodeConnectionClosedSubscribeName) { return cErrorCodeConnectionClosedSubscribeDefault; }
            
            if (key == cErrorCodeConnectionClosedSynchronizeName) { return cErrorCodeConnectionClosedSynchronizeDefault; }
            
            if (key == cErrorCodeHostNameUnresolvedPublishName) { return "Server not found. Check the URL or contact your System Admin for assistance."; }

            if (key == cErrorCodeHostNameUnresolvedSubscribeName) { return cErrorCodeHostNameUnresolvedSubscribeDefault;}
            
            if (key == cErrorCodeHostNameUnresolvedSynchronizeName) { return cErrorCodeHostNameUnresolvedSynchronizeDefault; }
            
            if (key == cErrorCodeReceiveFailedPublishName) { return cErrorCodeReceiveFailedPublishDefault; }
            
            if (key == cErrorCodeReceiveFailedSubscribeName) { return cErrorCodeReceiveFailedSubscribeDefault; }
            
            if (key == cErrorCodeReceiveFailedSynchronizeName) { return cErrorCodeReceiveFailedSynchronizeDefault; }
            
            if (key == cErrorCodeRequestCanceledPublishName) { return cErrorCodeRequestCanceledPublishDefault; }
            
            if (key == cErrorCodeRequestCanceledSubscribeName) { return cErrorCodeRequestCanceledSubscribeDefault; }
            
            if (key == cErrorCodeRequestCanceledSynchronizeName) { return cErrorCodeRequestCanceledSynchronizeDefault; }
            
            if (key == cErrorCodeURINotFoundPublishName) { return "Project not found. Project may have been removed. See the project creator for assistance."; }
            
            if (key == cErrorCodeURINotFoundSubscribeName) { return "Project not found. Project may have been removed. See the project creator for assistance."; }
            
            if (key == cErrorCodeURINotFoundSynchronizeName) { return "Project not found. Project may have been removed. See the project creator for assistance."; }

            if (key == cErrorCodeUnauthorizedPublishName) { return "Not authorized to connect to server."; }
            
            if (key == cErrorCodeUnauthorizedSubscribeName) { return "Not authorized to connect to server."; }

            if (key == cErrorCodeLockFailedSubscribeCloudName) { return "Project has been locked on the Cloud Workgroup.  Try again later."; }
            
            if (key == cErrorCodeLockFailedSubscribeLocalName) { return "Project has been locked on the Local Workgroup.  Try again later."; }
            
            if (key == cErrorCodeLockFailedSynchronizeName) { return "Project has been locked on SharePoint. Try again later."; }
            
            if (key == cErrorCodeLockFailedSynchronizeCloudName) { return "Project has been locked on the Cloud Workgroup.  Try again later."; }
            
            if (key == cErrorCodeLockFailedSynchronizeLocalName) { return "Project has been locked on the Local Workgroup.  Try again later."; }
            
            if (key == cErrorCodeComputerIsOfflinePublishName) { return "Cannot connect to the network. Check your network status."; }
            
            if (key == cErrorCodeComputerIsOfflineSubscribeName) { return "Cannot connect to the network. Check your network status."; }
            
            if (key == cErrorCodeComputerIsOfflineSynchronizeName) { return "Cannot connect to the network. Update failed."; }

            if (key == cErrorCodeServerNotFoundPublishName) { return "Server not found. Check the URL or contact your System Admin for assistance."; }

            if (key == cErrorCodeServerNotFoundSubscribeName) { return cErrorCodeServerNotFoundSubscribeDefault ; }
            
            // An empty string, not null, so callers see "has a default" but get no text.
            if (key == cErrorCodeServerNotFoundSynchronizeName) { return  "" ; }
           
            if (key == cErrorCodeProjectToolNotFoundPublishName) { return  cErrorCodeProjectToolNotFoundPublishDefault;}
           
            if (key == cErrorCodeProjectToolNotFoundPublishCloudName) { return cErrorCodeProjectToolNotFoundPublishCloudDefault;}
            
            if (key == cErrorCodeProjectToolNotFoundPublishLocalName) { return cErrorCodeProjectToolNotFoundPublishLocalDefault ; }
            
            if (key == cErrorCodeProjectToolNotFoundSubscribeName) { return cErrorCodeProjectToolNotFoundSubscribeDefault; }
            
            if (key == cErrorCodeProjectToolNotFoundSynchronizeName) { return cErrorCodeProjectToolNotFoundSynchronizeDefault; }
            
            if (key == cErrorCodeLinksToolNotFoundPublishName) { return cErrorCodeLinksToolNotFoundPublishDefault; }
            
            if (key == cErrorCodeLinksToolNotFoundSubscribeName) { return cErrorCodeLinksToolNotFoundSubscribeDefault; }
            
            if (key == cErrorCodeLinksToolNotFoundSynchronizeName) { return cErrorCodeLinksToolNotFoundSynchronizeDefault; }
            
            if (key == cErrorCodeProjectRequestorNotFoundPublishName) { return cErrorCodeProjectRequestorNotFoundPublishDefault; }
            
            if (key == cErrorCodeProjectRequestorNotFoundSubscribeName) { return cErrorCodeProjectRequestorNotFoundSubscribeDefault; }
            
            if (key == cErrorCodeProjectRequestorNotFoundSynchronizeName) { return cErrorCodeProjectRequestorNotFoundSynchronizeDefault; }
            
            // These literals match cOKDefault and cCancelDefault at present.
            if (key == cOKName) { return  "OK"; }
            
            if (key == cCancelName) { return "Cancel"; }
            
            // This literal matches cSharePointTaskListTitleDefault.
            if (key == cSharePointTaskListTitleName) { return "Title"; }
            
            if (key == cSharePointTaskListDescriptionName) { return "Description"; }
            
            if (key == cAddTemplateName) { return "+"; }
            
            if (key == cRemoveTemplateName) { return "-"; }
            
            if (key == cLabelHelpName) { return "Help"; }
            
            if (key == cListBoxTemplatesName) { return "Templates"; }
            
            if (key == cStatusBarName) { return "StatusBar"; }
            
            if (key == cRibbonLabelName) { return "RibbonLabel"; }
            
            if (key == cAddSharePointTemplateIDName) { return cAddSharePointTemplateIDDefault; }
            
            if (key == cAddSharePointTemplateDisplayNameName) { return cAddSharePointTemplateDisplayNameDefault; }
            
            // The Description key has already returned at the task-list test above, with the same
            // text.
            if (key == cAddSharePointTemplateDescriptionName) { return "Description"; }

            if (key == cAddSharePointTemplateTextBoxDescriptionName) { return "Description"; }
            
            // User keys return their Default constants.
            if (key == cUserDisplayNameName) { return cUserDisplayNameDefault; }
            
            if (key == cUserDisplayNameValue) { return cUserDisplayNameValueDefault; }
            
            if (key == cUserEmailName) { return cUserEmailDefault; }
            
            if (key == cUserEmailValue) { return cUserEmailValueDefault; }
            
            // Proxy keys.
            if (key == cProxyServerName) { return cProxyServerDefault; }
            
            // No server by default, which keeps HasProxy false.
            if (key == cProxyServerValueName) { return ""; }
            
            if (key == cProxyServerExampleName) { return cProxyServerExampleDefault; }
            
            if (key == cProxyPortName) { return cProxyPortDefault; }
            
            // This default is "80", whereas the field itself starts at 0. Code that resets values
            // from here gets port 80, while a fresh start without a file has port 0.
            if (key == cProxyPortValueName) { return "80"; }
            
            // Returns the default exactly as spelled.
            if (key == cLinkLabelServerName) { return cLinkLabelServerDefault; }
            
            if (key == cCheckBoxServerAutoTimezoneName) { return cCheckBoxServerAutoTimezoneDefault; }
            
            if (key == cLabelServerTimeZoneName) { return cLabelServerTimeZoneDefault; }
            
            if (key == cLabelUnsharingName) { return cLabelUnsharingDefault; }
            
            if (key == cRadioButtonLeaveSharedDataName) { return cRadioButtonLeaveSharedDataDefault; }
            
            if (key == cRadioButtonRemoveTasksName) { return cRadioButtonRemoveTasksDefault; }
            
            if (key == cRadioButtonRemoveListName) { return cRadioButtonRemoveListDefault; }
            
            if (key ==cRadioButtonRemoveWorkspaceName) { return cRadioButtonRemoveWorkspaceDefault; }
            
            if (key == cButtonYesToAllName) { return cButtonYesToAllDefault; }

            // Desktop and reassign captions.
            if (key == cListBoxBaseLinesName) { return cListBoxBaseLinesDefault; }

            if (key == cListBoxOutputName) { return cListBoxOutputDefault; }
            
            if (key == cButtonUseThisBaselineName) { return cButtonUseThisBaselineDefault; }
            
            if (key == cLabelChangeThisResourceName) { return cLabelChangeThisResourceDefault;}
            
            if (key == cLabelToThisResourceName) { return cLabelToThisResourceDefault; }
            
            if (key == cCheckBoxKeepOriginalResourceName) { return cCheckBoxKeepOriginalResourceDefault; }
            
            if (key == cButtonReassignName) { return cButtonReassignDefault; }
            

            // Keys without a branch, including the Gantt caption keys and the help address key,
            // return null.
            return null;
        }

        /// <summary>
        /// Static initial values. These are what the application shows when LoadXML finds no file,
        /// or when a section or attribute is missing from it.
        /// </summary>
        private static string sUserSettingsInformation = cUserSettingsInformationDefault;
        /// <summary>
        /// Field initializers run once, when the class is first used and before any LoadXML.
        /// </summary>
        private static string sUserDisplayName = cUserDisplayNameDefault;
        private static string sUserEmail = cUserEmailDefault;
        private static string sUserDisplayNameValue = cUserDisplayNameValueDefault;
        private static string sUserEmailValue = cUserEmailValueDefault;
        /// <summary>
        /// Button captions.
        /// </summary>
        private static string sOK = cOKDefault;
        private static string sCancel = cCancelDefault;
        /// <summary>
        /// Date bounds, not saved to the file.
        /// </summary>
        private static System.DateTime sMinimumDate = new System.DateTime(2000, 1, 1);
        private static System.DateTime sMaximumDate = new System.DateTime(2020, 12, 31);
        /// <summary>
        /// Auto-synch is off by default, with an interval of 60.
        /// </summary>
        private static bool sAutoSynchEnabled = false;
        private static int sAutoSynchInterval = 60;
        /// <summary>
        /// Currency symbol shown by default.
        /// </summary>
        private static bool sShowCurrencySymbol = true;
        /// <summary>
        /// Text with no key; it lives only in memory.
        /// </summary>
        private static string sUnassignedText = "Unassigned";
        private static string sDefaultTaskLayout = "";
        private static string sDefaultDashboardLayout = "";
        /// <summary>
        /// Proxy captions start from their defaults.
        /// </summary>
        private static string sProxyServer = cProxyServerDefault;
        /// <summary>
        /// Empty server: HasProxy stays false until a non-empty value arrives from the file or the
        /// setter.
        /// </summary>
        private static string sProxyServerValue = "";
        private static string sProxyServerExample = cProxyServerExampleDefault;
        private static string sProxyPort = cProxyPortDefault;
        /// <summary>
        /// Zero means no port. HasProxy treats it as no proxy.
        /// </summary>
        private static int sProxyPortValue = 0;
        /// <summary>
        /// Unshare captions.
        /// </summary>
        private static string sLabelUnsharing = cLabelUnsharingDefault;
        private static string sRadioButtonLeaveSharedData = cRadioButtonLeaveSharedDataDefault;
        private static string sRadioButtonRemoveTasks = cRadioButtonRemoveTasksDefault;
        private static string sRadioButtonRemoveList = cRadioButtonRemoveListDefault;
        private static string sRadioButtonRemoveWorkspace = cRadioButtonRemoveWorkspaceDefault;
        private static string sButtonYesToAll = cButtonYesToAllDefault;
        private static string sLinkLabelServer = cLinkLabelServerDefault;
        private static string sCheckBoxServerAutoTimezone = cCheckBoxServerAutoTimezoneDefault;
        private static string sLabelServerTimeZone = cLabelServerTimeZoneDefault;
        /// <summary>
        /// Menu fields start from their Default constants.
        /// </summary>
        private static string sMenuFileCommand = cMenuFileCommandDefault;
        private static string sMenuEditCommand = cMenuEditCommandDefault;
        private static string sMenuViewCommand = cMenuViewCommandDefault;
        private static string sMenuProjectsCommand = cMenuProjectsCommandDefault;
        private static string sMenuTasksCommand = cMenuTasksCommandDefault;
        private static string sMenuMembersCommand = cMenuMembersCommandDefault;
        private static string sMenuTimesheetsCommand = cMenuTimesheetsCommandDefault;
        private static string sMenuAssignmentsCommand = cMenuAssignmentsCommandDefault;
        private static string sMenuContentCommand = cMenuContentCommandDefault;
        private static string sMenuHyperlinksCommand = cMenuHyperlinksCommandDefault;
        private static string sMenuDependenciesCommand = cMenuDependenciesCommandDefault;
        private static string sMenuSettingsCommand = cMenuSettingsCommandDefault;
        private static string sMenuHelpCommand = cMenuHelpCommandDefault;
        /// <summary>
        /// Command fields start from their Default constants.
        /// </summary>
        private static string sCommandNew = cCommandNewDefault;
        private static string sCommandNewFolder = cCommandNewFolderDefault;
        private static string sCommandNewWorkspace = cCommandNewWorkspaceDefault;
        private static string sCommandNewTemplate = cCommandNewTemplateDefault;
        private static string sCommandNewPerson = cCommandNewPersonDefault;
        private static string sCommandOpenInvitation = cCommandOpenInvitationDefault;
        private static string sCommandSaveInvitation = cCommandSaveInvitationDefault;
        private static string sCommandSaveAllWorkspaces = cCommandSaveAllWorkspacesDefault;
        private static string sCommandImport = cCommandImportDefault;
        private static string sCommandRead = cCommandReadDefault;
        private static string sCommandExport = cCommandExportDefault;
        private static string sCommandWrite = cCommandWriteDefault;
        private static string sCommandPrint = cCommandPrintDefault;
        private static string sCommandPrintView = cCommandPrintViewDefault;
        private static string sCommandExit = cCommandExitDefault;
        private static string sCommandUndo = cCommandUndoDefault;
        private static string sCommandCut = cCommandCutDefault;
        private static string sCommandCopy = cCommandCopyDefault;
        private static string sCommandPaste = cCommandPasteDefault;
        private static string sCommandDelete = cCommandDeleteDefault;
        private static string sCommandPrevUnread = cCommandPrevUnreadDefault;
        private static string sCommandNextUnread = cCommandNextUnreadDefault;
        private static string sCommandMarkUnread = cCommandMarkUnreadDefault;
        private static string sCommandMarkRead = cCommandMarkReadDefault;
        private static string sCommandMarkComplete = cCommandMarkCompleteDefault;
        private static string sCommandViewGridGantt = cCommandViewGridGanttDefault;
        private static string sCommandViewDashboard = cCommandViewDashboardDefault;
        private static string sCommandViewSchedule = cCommandViewScheduleDefault;
        private static string sCommandViewEstimates = cCommandViewEstimatesDefault;
        private static string sCommandViewActuals = cCommandViewActualsDefault;
        private static string sCommandExpandAll = cCommandExpandAllDefault;
        private static string sCommandCollapseAll = cCommandCollapseAllDefault;
        private static string sCommandSynchronize = cCommandSynchronizeDefault;
        private static string sCommandSynchronizeSettings = cCommandSynchronizeSettingsDefault;
        private static string sCommandAutoSynchronize = cCommandAutoSynchronizeDefault;
        private static string sCommandUnshare = cCommandUnshareDefault;
        private static string sCommandOverwriteLocalWithShared = cCommandOverwriteLocalWithSharedDefault;
        private static string sCommandOverwriteSharedWithLocal = cCommandOverwriteSharedWithLocalDefault;
        private static string sCommandUserSettings = cCommandUserSettingsDefault;
        private static string sCommandProxySettings = cCommandProxySettingsDefault;
        private static string sCommandCustomize = cCommandCustomizeDefault;
        private static string sCommandApplicationMenuSettings = cCommandApplicationMenuSettingsDefault;
        private static string sCommandProjectMenuSettings = cCommandProjectMenuSettingsDefault;
        private static string sCommandTaskGridColumns = cCommandTaskGridColumnsDefault;
        /// <summary>
        /// Gantt captions; their keys have no SetValue branch, so they keep their defaults unless a
        /// setter changes them.
        /// </summary>
        private static string sCommandGanttSettings = cCommandGanttSettingsDefault;
        private static string sCommandGanttSettingsMouseDownHorizontal = cCommandGanttSettingsMouseDownHorizontalDefault;
        private static string sCommandGanttSettingsMouseDownVertical = cCommandGanttSettingsMouseDownVerticalDefault;
        /// <summary>
        /// Both Gantt mouse-down options start enabled, until a saved "False" is loaded.
        /// </summary>
        private static bool sGanttMouseDownHorizontalValue = true;
        private static bool sGanttMouseDownVerticalValue = true;
        /// <summary>
        /// About and Show Help captions.
        /// </summary>
        private static string sCommandAbout = cCommandAboutDefault;
        private static string sCommandShowHelp = cCommandShowHelpDefault;
        /// <summary>
        /// The help address, starting at cCommandHelpURLDefault.
        /// </summary>
        private static string sCommandHelpURL = cCommandHelpURLDefault;
        /// <summary>
        /// Error fields start from their Default constants, except sErrorCodeProxyNameUnresolved.
        /// </summary>
        private static string sErrorCodeSuccess = cErrorCodeSuccessDefault;
        private static string sErrorCodeWebServicesNotFound = cErrorCodeWebServicesNotFoundDefault;
        private static string sErrorCodeContentTypeException = cErrorCodeContentTypeExceptionDefault;
        private static string sErrorCodeRequestTimeTooSkewed = cErrorCodeRequestTimeTooSkewedDefault;
        private static string sErrorCodeAccountSuspended = cErrorCodeAccountSuspendedDefault;
        private static string sErrorCodeUnknownError = cErrorCodeUnknownErrorDefault;
        private static string sErrorCodeUniqueToSystem = cErrorCodeUniqueToSystemDefault;
        private static string sErrorCodeConnectionFailed = cErrorCodeConnectionFailedDefault;
        private static string sErrorCodeConnectionClosed = cErrorCodeConnectionClosedDefault;
        private static string sErrorCodeHostNameUnresolved = cErrorCodeHostNameUnresolvedDefault;
        private static string sErrorCodePendingAsynchronousCall = cErrorCodePendingAsynchronousCallDefault;
        private static string sErrorCodeProtocolError = cErrorCodeProtocolErrorDefault;
        /// <summary>
        /// This initial text has a trailing space that cErrorCodeProxyNameUnresolvedDefault lacks,
        /// so the field and GetDefaultValue differ until a file sets it.
        /// </summary>
        private static string sErrorCodeProxyNameUnresolved = "Proxy name unresolved ";
        /// <summary>
        /// Remaining base error texts.
        /// </summary>
        private static string sErrorCodeReceiveFailed = cErrorCodeReceiveFailedDefault;
        private static string sErrorCodeRequestCanceled = cErrorCodeRequestCanceledDefault;
        private static string sErrorCodeSSLConnectionFailed = cErrorCodeSSLConnectionFailedDefault;
        private static string sErrorCodeSendFailed = cErrorCodeSendFailedDefault;
        private static string sErrorCodeUnrecognizedResponse = cErrorCodeUnrecognizedResponseDefault;
        private static string sErrorCodeTimeout = cErrorCodeTimeoutDefault;
        private static string sErrorCodeCertificateValidationFailed = cErrorCodeCertificateValidationFailedDefault;
        private static string sErrorCodeURINotFound = cErrorCodeURINotFoundDefault;
        private static string sErrorCodeForbidden = cErrorCodeForbiddenDefault;
        private static string sErrorCodeUnauthorized = cErrorCodeUnauthorizedDefault;
        private static string sErrorCodeUseProxy = cErrorCodeUseProxyDefault;
        private static string sErrorCodeSystemException = cErrorCodeSystemExceptionDefault;
        private static string sErrorCodeLockFailed = cErrorCodeLockFailedDefault;
        private static string sErrorCodeUnlockFailed = cErrorCodeUnlockFailedDefault;
        private static string sErrorCodeUnknownRequestor = cErrorCodeUnknownRequestorDefault;
        private static string sErrorCodeNullRecordSet = cErrorCodeNullRecordSetDefault;
        private static string sErrorCodeNullModel = cErrorCodeNullModelDefault;
        private static string sErrorCodeModelTypeMismatch = cErrorCodeModelTypeMismatchDefault;
        private static string sErrorCodeInvalidEmail = cErrorCodeInvalidEmailDefault;
        private static string sErrorCodeNullUserID = cErrorCodeNullUserIDDefault;
        private static string sErrorCodeNullRequestor = cErrorCodeNullRequestorDefault;
        private static string sErrorCodeServiceRefusedAction = cErrorCodeServiceRefusedActionDefault;
        private static string sErrorCodeRecordSetParsing = cErrorCodeRecordSetParsingDefault;
        private static string sErrorCodeDeleteFileFailed = cErrorCodeDeleteFileFailedDefault;
        private static string sErrorCodeComputerIsOffline = cErrorCodeComputerIsOfflineDefault;
        private static string sErrorCodeServerNotFound = cErrorCodeServerNotFoundDefault;
        private static string sErrorCodeCreateProjectToolFailed = cErrorCodeCreateProjectToolFailedDefault;
        private static string sErrorCodeCreateLinksToolFailed = cErrorCodeCreateLinksToolFailedDefault;
        private static string sErrorCodeCreateLibraryToolFailed = cErrorCodeCreateLibraryToolFailedDefault;
        private static string sErrorCodeCreateDiscussionToolFailed = cErrorCodeCreateDiscussionToolFailedDefault;
        private static string sErrorCodeProjectToolNotFound = cErrorCodeProjectToolNotFoundDefault;
        private static string sErrorCodeLinksToolNotFound = cErrorCodeLinksToolNotFoundDefault;
        private static string sErrorCodeLibraryToolNotFound = cErrorCodeLibraryToolNotFoundDefault;
        private static string sErrorCodeDiscussionToolNotFound = cErrorCodeDiscussionToolNotFoundDefault;
        private static string sErrorCodePublicConnectionNotFound = cErrorCodePublicConnectionNotFoundDefault;
        private static string sErrorCodeMemberRequestorNotFound = cErrorCodeMemberRequestorNotFoundDefault;
        /// <summary>
        /// Starts at its default; only the property setter changes it.
        /// </summary>
        private static string sErrorCodeLinkRequestorNotFound = cErrorCodeLinkRequestorNotFoundDefault;
        private static string sErrorCodeProjectRequestorNotFound = cErrorCodeProjectRequestorNotFoundDefault;
        private static string sErrorCodeUserCanceledAuthentication = cErrorCodeUserCanceledAuthenticationDefault;
        private static string sErrorCodeUriError = cErrorCodeUriErrorDefault;
        private static string sErrorCodeWorkspaceNameTooLong = cErrorCodeWorkspaceNameTooLongDefault;
        private static string sErrorCodeCreateChannelToolFailed = cErrorCodeCreateChannelToolFailedDefault;
        private static string sErrorCodeCreateTaskToolFailed = cErrorCodeCreateTaskToolFailedDefault;
        private static string sErrorCodeTaskToolNotFound = cErrorCodeTaskToolNotFoundDefault;
        private static string sErrorCodeHyperlinksToolNotFound = cErrorCodeHyperlinksToolNotFoundDefault;
        private static string sErrorCodeToolNotFound = cErrorCodeToolNotFoundDefault;
        private static string sErrorCodeGrooveNotFound = cErrorCodeGrooveNotFoundDefault;
        private static string sErrorCodeSyncRootNotFound = cErrorCodeSyncRootNotFoundDefault;
        private static string sErrorCodeSiteAlreadyExists = cErrorCodeSiteAlreadyExistsDefault;
        private static string sErrorCodeDefaultEmailRequired = cErrorCodeDefaultEmailRequiredDefault;
        private static string sErrorCodeDefaultDisplayNameRequired = cErrorCodeDefaultDisplayNameRequiredDefault;
        private static string sErrorCodeDataNotFound = cErrorCodeDataNotFoundDefault;
        /// <summary>
        /// Starts at its default; only the property setter changes it.
        /// </summary>
        private static string sErrorCodeMembershipNotFound = cErrorCodeMembershipNotFoundDefault;
        private static string sErrorCodeDefaultError = cErrorCodeDefaultErrorDefault;
        /// <summary>
        /// Fields for the operation variants.
        /// </summary>
        private static string sErrorCodeConnectionFailedPublish = cErrorCodeConnectionFailedPublishDefault;
        private static string sErrorCodeConnectionFailedSubscribe = cErrorCodeConnectionFailedSubscribeDefault;
        private static string sErrorCodeConnectionFailedSynchronize = cErrorCodeConnectionFailedSynchronizeDefault;
        private static string sErrorCodeConnectionClosedPublish = cErrorCodeConnectionClosedPublishDefault;
        private static string sErrorCodeConnectionClosedSubscribe = cErrorCodeConnectionClosedSubscribeDefault;
        private static string sErrorCodeConnectionClosedSynchronize = cErrorCodeConnectionClosedSynchronizeDefault;
        private static string sErrorCodeHostNameUnresolvedPublish = cErrorCodeHostNameUnresolvedPublishDefault;
        private static string sErrorCodeHostNameUnresolvedSubscribe = cErrorCodeHostNameUnresolvedSubscribeDefault;
        private static string sErrorCodeHostNameUnresolvedSynchronize = cErrorCodeHostNameUnresolvedSynchronizeDefault;
        private static string sErrorCodeReceiveFailedPublish = cErrorCodeReceiveFailedPublishDefault;
        private static string sErrorCodeReceiveFailedSubscribe = cErrorCodeReceiveFailedSubscribeDefault;
        private static string sErrorCodeReceiveFailedSynchronize = cErrorCodeReceiveFailedSynchronizeDefault;
        private static string sErrorCodeRequestCanceledPublish = cErrorCodeRequestCanceledPublishDefault;
        private static string sErrorCodeRequestCanceledSubscribe = cErrorCodeRequestCanceledSubscribeDefault;
        private static string sErrorCodeRequestCanceledSynchronize = cErrorCodeRequestCanceledSynchronizeDefault;
        private static string sErrorCodeURINotFoundPublish = cErrorCodeURINotFoundPublishDefault;
        private static string sErrorCodeURINotFoundSubscribe = cErrorCodeURINotFoundSubscribeDefault;
        private static string sErrorCodeURINotFoundSynchronize = cErrorCodeURINotFoundSynchronizeDefault;
        private static string sErrorCodeUnauthorizedPublish = cErrorCodeUnauthorizedPublishDefault;
        private static string sErrorCodeUnauthorizedSubscribe = cErrorCodeUnauthorizedSubscribeDefault;
        private static string sErrorCodeUnauthorizedSynchronize = cErrorCodeUnauthorizedSynchronizeDefault;
        /// <summary>
        /// Lock failure fields.
        /// </summary>
        private static string sErrorCodeLockFailedSubscribe = cErrorCodeLockFailedSubscribeDefault;
        private static string sErrorCodeLockFailedSubscribeCloud = cErrorCodeLockFailedSubscribeCloudDefault;
        private static string sErrorCodeLockFailedSubscribeLocal = cErrorCodeLockFailedSubscribeLocalDefault;
        private static string sErrorCodeLockFailedSynchronize = cErrorCodeLockFailedSynchronizeDefault;
        private static string sErrorCodeLockFailedSynchronizeCloud = cErrorCodeLockFailedSynchronizeCloudDefault;
        private static string sErrorCodeLockFailedSynchronizeLocal = cErrorCodeLockFailedSynchronizeLocalDefault;
        private static string sErrorCodeComputerIsOfflinePublish = cErrorCodeComputerIsOfflinePublishDefault;
        private static string sErrorCodeComputerIsOfflineSubscribe = cErrorCodeComputerIsOfflineSubscribeDefault;
        private static string sErrorCodeComputerIsOfflineSynchronize = cErrorCodeComputerIsOfflineSynchronizeDefault;
        private static string sErrorCodeServerNotFoundPublish = cErrorCodeServerNotFoundPublishDefault;
        private static string sErrorCodeServerNotFoundSubscribe = cErrorCodeServerNotFoundSubscribeDefault;
        private static string sErrorCodeServerNotFoundSynchronize = cErrorCodeServerNotFoundSynchronizeDefault;
        private static string sErrorCodeProjectToolNotFoundPublish = cErrorCodeProjectToolNotFoundPublishDefault;
        private static string sErrorCodeProjectToolNotFoundPublishCloud = cErrorCodeProjectToolNotFoundPublishCloudDefault;
        private static string sErrorCodeProjectToolNotFoundPublishLocal = cErrorCodeProjectToolNotFoundPublishLocalDefault;
        private static string sErrorCodeProjectToolNotFoundSubscribe = cErrorCodeProjectToolNotFoundSubscribeDefault;
        private static string sErrorCodeProjectToolNotFoundSynchronize = cErrorCodeProjectToolNotFoundSynchronizeDefault;
        private static string sErrorCodeLinksToolNotFoundPublish = cErrorCodeLinksToolNotFoundPublishDefault;
        private static string sErrorCodeLinksToolNotFoundSubscribe = cErrorCodeLinksToolNotFoundSubscribeDefault;
        private static string sErrorCodeLinksToolNotFoundSynchronize = cErrorCodeLinksToolNotFoundSynchronizeDefault;
        private static string sErrorCodeProjectRequestorNotFoundPublish = cErrorCodeProjectRequestorNotFoundPublishDefault;
        private static string sErrorCodeProjectRequestorNotFoundSubscribe = cErrorCodeProjectRequestorNotFoundSubscribeDefault;
        private static string sErrorCodeProjectRequestorNotFoundSynchronize = cErrorCodeProjectRequestorNotFoundSynchronizeDefault;
        /// <summary>
        /// Association fields.
        /// </summary>
        private static string sMembers = cMembersDefault;
        private static string sTimeSheet = cTimeSheetDefault;
        private static string sAssignments = cAssignmentsDefault;
        private static string sContent = cContentDefault;
        private static string sHyperlinks = cHyperlinksDefault;
        private static string sDependencies = cDependenciesDefault;
        /// <summary>
        /// Task-list and template fields; the Description key loads three of them at once.
        /// </summary>
        private static string sSharePointTaskListTitle = cSharePointTaskListTitleDefault;
        private static string sSharePointTaskListDescription = cSharePointTaskListDescriptionDefault;
        private static string sAddTemplate = cAddTemplateDefault;
        private static string sRemoveTemplate = cRemoveTemplateDefault;
        private static string sLabelHelp = cLabelHelpDefault;
        private static string sListBoxTemplates = cListBoxTemplatesDefault;
        private static string sRibbonLabel = cRibbonLabelDefault;
        private static string sStatusBar = cStatusBarDefault;
        private static string sAddSharePointTemplateID = cAddSharePointTemplateIDDefault;
        private static string sAddSharePointTemplateDisplayName = cAddSharePointTemplateDisplayNameDefault;
        private static string sAddSharePointTemplateDescription = cAddSharePointTemplateDescriptionDefault;
        private static string sAddSharePointTemplateTextBoxDescription = cAddSharePointTemplateTextBoxDescriptionDefault;
        /// <summary>
        /// Desktop captions.
        /// </summary>
        private static string sListBoxBaseLines = cListBoxBaseLinesDefault;
        private static string sListBoxOutput = cListBoxOutputDefault;
        private static string sButtonUseThisBaseline = cButtonUseThisBaselineDefault;
        private static string sLabelChangeThisResource = cLabelChangeThisResourceDefault;
        private static string sLabelToThisResource = cLabelToThisResourceDefault;
        private static string sCheckBoxKeepOriginalResource = cCheckBoxKeepOriginalResourceDefault;
        /// <summary>
        /// Last field.
        /// </summary>
        private static string sButtonReassign = cButtonReassignDefault;
	}
}
