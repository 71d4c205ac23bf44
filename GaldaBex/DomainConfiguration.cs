using System.IO;
using System.Xml;
using System.Collections.Generic;
using System.Windows.Forms;

namespace GaldaBex
{
	/// <summary>
	/// Holds the customizable on-screen wording as static fields, so one set of texts is shared by
	/// the whole process. Each text has a key (its XML attribute name) and a built-in default.
	/// Values are read and written by key through SetValue and GetValue, and are saved to and
	/// loaded from DomainConfiguration.xml in the local configuration directory.
	/// </summary>
	public class DomainConfiguration : BaseConfiguration
	{
		#region constants, structs, and variables
		
		// Domain namespace URI
		public const string cNamespaceURI = "http://www.productconfig.example/DomainConfiguration";

		/// <summary> The local workspace data store filename. </summary>
		private const string cDataStoreWorkspaces = "Workspaces.xml";

		/// <summary> The local templates data store filename. </summary>
		private const string cDataStoreTemplates = "Templates.xml";

		/// <summary> The local people data store filename. </summary>
		private const string cDataStorePeople = "People.xml";

		/// <summary> The domain configuration element name. </summary>
		private const string cDomainConfiguration = "DomainConfiguration";

		/// <summary> The domain menu element name. </summary>
		private const string cDomainMenu = "DomainMenu";

		/// <summary> The choose workspace template element name. </summary>
		private const string cChooseWorkspaceTemplate = "WorkspaceTemplate";

		/// <summary> The root id for the conceptual <see cref="Domain" />. </summary>
		private const string cRootID = "Root";

		/// <summary> The NavBarLocalProjectsDisplayName XML attribute name. </summary>
		public const string cNavBarLocalProjecsDisplayNameName = "NavBarLocalProjectsDisplayName";
		/// <summary> The NavBarLocalProjectsDisplayName XML attribute default value. </summary>
		public const string cNavBarLocalProjectsDisplayNameDefault = "Local Projects";
		/// <summary> The NavBarSharedProjectsDisplayName XML attribute name. </summary>
		public const string cNavBarSharedProjecsDisplayNameName = "NavBarSharedProjectsDisplayName";
		/// <summary> The NavBarSharedProjectsDisplayName XML attribute default value. </summary>
		public const string cNavBarSharedProjectsDisplayNameDefault = "Shared Projects";
		/// <summary> The NavBarTemplatesDisplayName XML attribute name. </summary>
		public const string cNavBarTemplatesDisplayNameName = "NavBarTemplatesDisplayName";
		/// <summary> The cNavBarTemplatesDisplayName XML attribute default value. </summary>
		public const string cNavBarTemplatesDisplayNameDefault = "Templates";
		/// <summary> The NavBarPeopleDisplayName XML attribute name. </summary>
		public const string cNavBarPeopleDisplayNameName = "NavBarPeopleDisplayName";
		/// <summary> The NavBarPeopleDisplayName XML attribute default value. </summary>
		public const string cNavBarPeopleDisplayNameDefault = "People";

		/// <summary> The RootProjectsDisplayName XML attribute name. </summary>
		public const string cRootProjectsDisplayNameName = "RootProjectsDisplayName";
		/// <summary> The RootProjectsDisplayName XML attribute default value. </summary>
		public const string cRootProjectsDisplayNameDefault = "All Projects";
		/// <summary> The RootTemplatesDisplayName XML attribute name. </summary>
		public const string cRootTemplatesDisplayNameName = "RootTemplatesDisplayName";
		/// <summary> The RootTemplatesDisplayName XML attribute default value. </summary>
		public const string cRootTemplatesDisplayNameDefault = "All Templates";
		/// <summary> The RootPeopleDisplayName XML attribute name. </summary>
		public const string cRootPeopleDisplayNameName = "RootPeopleDisplayName";
		/// <summary> The RootPeopleDisplayName XML attribute default value. </summary>
		public const string cRootPeopleDisplayNameDefault = "All People";

		/// <summary> The AddWorkspaceToolTip XML attribute name. </summary>
		public const string cAddWorkspaceToolTipName = "AddWorkspaceToolTip";
		/// <summary> The AddWorkspaceToolTip XML attribute default value. </summary>
		public const string cAddWorkspaceToolTipDefault = "Create a new Project";
		/// <summary> The AddTemplateToolTip XML attribute name. </summary>
		public const string cAddTemplateToolTipName = "AddTemplateToolTip";
		/// <summary> The AddTemplateToolTip XML attribute default value. </summary>
		public const string cAddTemplateToolTipDefault = "Create a new Template";
		/// <summary> The AddPersonToolTip XML attribute name. </summary>
		public const string cAddPersonToolTipName = "AddPersonToolTip";
		/// <summary> The AddPersonToolTip XML attribute default value. </summary>
		public const string cAddPersonToolTipDefault = "Add people to the pool";


		/// <summary> The Import XML attribute name. </summary>
		public const string cImportName = "Import";
		/// <summary> The Import XML attribute default value. </summary>
		public const string cImportDefault = "Import";
		/// <summary> The ImportToolTip XML attribute name. </summary>
		public const string cImportToolTipName = "ImportToolTip";
		/// <summary> The ImportToolTip XML attribute default value. </summary>
		public const string cImportToolTipDefault = "Import tasks from an external source to the current project";

		/// <summary> The Export XML attribute name. </summary>
		public const string cExportName = "Export";
		/// <summary> The Export XML attribute default value. </summary>
		public const string cExportDefault = "Export";
		/// <summary> The ExportToolTip XML attribute name. </summary>
		public const string cExportToolTipName = "ExportToolTip";
		/// <summary> The ExportToolTip XML attribute default value. </summary>
		public const string cExportToolTipDefault = "Export tasks in the current project to an external source";

		/// <summary> The Configure XML attribute name. </summary>
		public const string cConfigureName = "Configure";
		/// <summary> The Configure XML attribute default value. </summary>
		public const string cConfigureDefault = "Configure";
		/// <summary> The ConfigureToolTip XML attribute name. </summary>
		public const string cConfigureToolTipName = "ConfigureToolTip";
		/// <summary> The ConfigureToolTip XML attribute default value. </summary>
		public const string cConfigureToolTipDefault = "Configure the menus for this control";

		/// <summary> The Projects XML attribute name. </summary>
		public const string cProjectsName = "Projects";
		/// <summary> The Projects XML attribute default value. </summary>
		public const string cProjectsDefault = "Projects";
		/// <summary> The AllProjects XML attribute name. </summary>
		public const string cAllProjectsName = "AllProjects";
		/// <summary> The AllProjects XML attribute default value. </summary>
		public const string cAllProjectsDefault = "All Projects";
		/// <summary> The LocalProjects XML attribute name. </summary>
		public const string cLocalProjectsName = "LocalProjects";
		/// <summary> The LocalProjects XML attribute default value. </summary>
		public const string cLocalProjectsDefault = "Local Projects";
		/// <summary> The SharedProjects XML attribute name. </summary>
		public const string cSharedProjectsName = "SharedProjects";
		/// <summary> The SharedProjects XML attribute default value. </summary>
		public const string cSharedProjectsDefault = "Shared Projects";

		/// <summary> The Templates XML attribute name. </summary>
		public const string cTemplatesName = "Templates";
		/// <summary> The Templates XML attribute default value. </summary>
		public const string cTemplatesDefault = "Templates";
		/// <summary> The AllTemplates XML attribute name. </summary>
		public const string cAllTemplatesName = "AllTemplates";
		/// <summary> The AllTemplates XML attribute default value. </summary>
		public const string cAllTemplatesDefault = "All Templates";

		/// <summary> The People XML attribute name. </summary>
		public const string cPeopleName = "People";
		/// <summary> The People XML attribute default value. </summary>
		public const string cPeopleDefault = "People";
		/// <summary> The AllPeople XML attribute name. </summary>
		public const string cAllPeopleName = "AllPeople";
		/// <summary> The AllPeople XML attribute default value. </summary>
		public const string cAllPeopleDefault = "All People";

		/// <summary> The AddPerson XML attribute name. </summary>
		public const string cAddPersonName = "AddPerson";
		/// <summary> The AddPerson XML attribute default value. </summary>
		public const string cAddPersonDefault = "Add Person";
		/// <summary> The NewPerson XML attribute name. </summary>
		public const string cNewPersonName = "NewPerson";
		/// <summary> The NewPerson XML attribute default value. </summary>
		public const string cNewPersonDefault = "New Person";
		/// <summary> The AddGroup XML attribute name. </summary>
		public const string cAddGroupName = "AddGroup";
		/// <summary> The AddGroup XML attribute default value. </summary>
		public const string cAddGroupDefault = "Add Group";
		/// <summary> The AddGroupToolTip XML attribute name. </summary>
		public const string cAddGroupToolTipName = "AddGroupToolTip";
		/// <summary> The AddGroupToolTip XML attribute default value. </summary>
		public const string cAddGroupToolTipDefault = "Create a new group to put people in";
		/// <summary> The NewGroup XML attribute name. </summary>
		public const string cNewGroupName = "NewGroup";
		/// <summary> The NewGroup XML attribute default value. </summary>
		public const string cNewGroupDefault = "New Group";

		/// <summary> The GoToSource XML attribute name. </summary>
		public const string cGoToSourceName = "GoToSource";
		/// <summary> The GoToSource XML attribute default value. </summary>
		public const string cGoToSourceDefault = "Go To Source";
		/// <summary> The Edit XML attribute name. </summary>
		public const string cEditName = "Edit";
		/// <summary> The Edit XML attribute default value. </summary>
		public const string cEditDefault = "Edit";

		/// <summary> The Update XML attribute name. </summary>
		public const string cUpdateName = "Update";
		/// <summary> The Update XML attribute default value. </summary>
		public const string cUpdateDefault = "Update";
		/// <summary> The UpdateToolTip XML attribute name. </summary>
		public const string cUpdateToolTipName = "UpdateToolTip";
		/// <summary> The UpdateToolTip XML attribute default value. </summary>
		public const string cUpdateToolTipDefault = "Send and receive updates with your colleages for the selected project";
		/// <summary> The Unshare XML attribute name. </summary>
		public const string cUnshareName = "Unshare";
		/// <summary> The Unshare XML attribute default value. </summary>
		public const string cUnshareDefault = "Unshare";
		/// <summary> The UnshareToolTip XML attribute name. </summary>
		public const string cUnshareToolTipName = "UnshareToolTip";
		/// <summary> The UnshareToolTip XML attribute default value. </summary>
		public const string cUnshareToolTipDefault = "Stop sharing the selected project";
		/// <summary> The Share XML attribute name. </summary>
		public const string cShareName = "Share";
		/// <summary> The Share XML attribute default value. </summary>
		public const string cShareDefault = "Share";
		/// <summary> The ShareToolTip XML attribute name. </summary>
		public const string cShareToolTipName = "ShareToolTip";
		/// <summary> The ShareToolTip XML attribute default value. </summary>
		public const string cShareToolTipDefault = "Share the selected project with your colleagues";
		/// <summary> The Report XML attribute name. </summary>
		public const string cReportName = "Report";
		/// <summary> The Report XML attribute default value. </summary>
		public const string cReportDefault = "Report";
		/// <summary> The ReportToolTip XML attribute name. </summary>
		public const string cReportToolTipName = "ReportToolTip";
		/// <summary> The ReportToolTip XML attribute default value. </summary>
		public const string cReportToolTipDefault = "Report the selected project to SharePoint";
		/// <summary> The Settings XML attribute name. </summary>
		public const string cSettingsName = "Settings";
		/// <summary> The Settings XML attribute default value. </summary>
		public const string cSettingsDefault = "Settings";
		/// <summary> The SettingsToolTip XML attribute name. </summary>
		public const string cSettingsToolTipName = "SettingsToolTip";
		/// <summary> The SettingsToolTip XML attribute default value. </summary>
		public const string cSettingsToolTipDefault = "Edit the settings of the selected project";

		/// <summary> The AddFolder XML attribute name. </summary>
		public const string cAddFolderName = "AddFolder";
		/// <summary> The AddFolder XML attribute default value. </summary>
		public const string cAddFolderDefault = "Add Folder";
		/// <summary> The NewFolder XML attribute name. </summary>
		public const string cNewFolderName = "NewFolder";
		/// <summary> The NewFolder XML attribute default value. </summary>
		public const string cNewFolderDefault = "New Folder";
		/// <summary> The AddFolderToolTip XML attribute name. </summary>
		public const string cAddFolderToolTipName = "AddFolderToolTip";
		/// <summary> The AddFolderToolTip XML attribute default value. </summary>
		public const string cAddFolderToolTipDefault = "Create a new folder to put projects in";

		/// <summary> The AddTemplate XML attribute name. </summary>
		public const string cAddTemplateName = "AddTemplate";
		/// <summary> The AddTemplate XML attribute default value. </summary>
		public const string cAddTemplateDefault = "Add Template";
		/// <summary> The NewTemplate XML attribute name. </summary>
		public const string cNewTemplateName = "NewTemplate";
		/// <summary> The NewTemplate XML attribute default value. </summary>
		public const string cNewTemplateDefault = "New Template";

		/// <summary> The AddWorkspace XML attribute name. </summary>
		public const string cAddWorkspaceName = "AddWorkspace";
		/// <summary> The AddWorkspace XML attribute default value. </summary>
		public const string cAddWorkspaceDefault = "Add Project";
		/// <summary> The NewWorkspace XML attribute name. </summary>
		public const string cNewWorkspaceName = "NewWorkspace";
		/// <summary> The NewWorkspace XML attribute default value. </summary>
		public const string cNewWorkspaceDefault = "New Project";

		/// <summary> The Remove XML attribute name. </summary>
		public const string cRemoveName = "Remove";
		/// <summary> The Remove XML attribute default value. </summary>
		public const string cRemoveDefault = "Remove";
		/// <summary> The BackUp XML attribute name. </summary>
		public const string cBackUpName = "Backup";
		/// <summary> The BackUp XML attribute default value. </summary>
		public const string cBackUpDefault = "Backup";

		/// <summary> The BlankWorkspaceDescription XML attribute name. </summary>
		public const string cBlankWorkspaceDescriptionName = "BlankWorkspaceDescription";
		/// <summary> The BlankWorkspaceDescription XML attribute default value. </summary>
		public const string cBlankWorkspaceDescriptionDefault = "BlankWorkspaceDescription";
		/// <summary> The BlankWorkspaceTitle XML attribute name. </summary>
		public const string cBlankWorkspaceTitleName = "BlankWorkspaceTitle";
		/// <summary> The BlankWorkspaceTitle XML attribute default value. </summary>
		public const string cBlankWorkspaceTitleDefault = "BlankWorkspaceTitle";
		/// <summary> The CreateNewProject XML attribute name. </summary>
		public const string cCreateNewProjectName = "CreateNewProject";
		/// <summary> The cCreateNewProject XML attribute default value. </summary>
		public const string cCreateNewProjectDefault = "Create New Project";
		/// <summary> The Project name XML attribute name. </summary>
		public const string cProjectNameName = "ProjectName";
		/// <summary> The cProjectNameName XML attribute default value. </summary>
		public const string cProjectNameDefault = "Project Name";
		/// <summary> The WorkspaceName XML attribute name. </summary>
		public const string cWorkspaceNameName = "WorkspaceName";
		/// <summary> The WorkspaceName XML attribute default value. </summary>
		public const string cWorkspaceNameDefault = "Project Name";
		/// <summary> The WorkspaceTemplates XML attribute name. </summary>
		public const string cWorkspaceTemplatesName = "WorkspaceTemplates";
		/// <summary> The WorkspaceTemplates XML attribute default value. </summary>
		public const string cWorkspaceTemplatesDefault = "Project Templates";
		/// <summary> The Title XML attribute name. </summary>
		public const string cTitleName = "Title";
		/// <summary> The Title XML attribute default value. </summary>
		public const string cTitleDefault = "Title";
		/// <summary> The Description XML attribute name. </summary>
		public const string cDescriptionName = "Description";
		/// <summary> The Description XML attribute default value. </summary>
		public const string cDescriptionDefault = "Description";
		/// <summary> The CreatedOn XML attribute name. </summary>
		public const string cCreatedOnName = "CreatedOn";
		/// <summary> The CreatedOn XML attribute default value. </summary>
		public const string cCreatedOnDefault = "Created On";
		/// <summary> The CreatedBy XML attribute name. </summary>
		public const string cCreatedByName = "CreatedBy";
		/// <summary> The CreatedBy XML attribute default value. </summary>
		public const string cCreatedByDefault = "Created By";
		/// <summary> The ModifiedOn XML attribute name. </summary>
		public const string cModifiedOnName = "ModifiedOn";
		/// <summary> The ModifiedOn XML attribute default value. </summary>
		public const string cModifiedOnDefault = "Modified On";
		/// <summary> The ModifiedBy XML attribute name. </summary>
		public const string cModifiedByName = "ModifiedBy";
		/// <summary> The ModifiedBy XML attribute default value. </summary>
		public const string cModifiedByDefault = "Modified By";
		/// <summary> The StartDate XML attribute name. </summary>
		public const string cStartDateName = "StartDate";
		/// <summary> The StartDate XML attribute default value. </summary>
		public const string cStartDateDefault = "Start Date";

		/// <summary> The ButtonOK XML attribute name. </summary>
		public const string cButtonOKName = "ButtonOK";
		/// <summary> The ButtonOK XML attribute default value. </summary>
		public const string cButtonOKDefault = "OK";
		/// <summary> The ButtonCancel XML attribute name. </summary>
		public const string cButtonCancelName = "ButtonCancel";
		/// <summary> The ButtonCancel XML attribute default value. </summary>
		public const string cButtonCancelDefault = "Cancel";

		/// <summary> The ManualPeopleInstructions XML attribute name. </summary>
		public const string cManualPeopleInstructionsName = "ManualPeopleInstructions";
		/// <summary> The ManualPeopleInstructions XML attribute default value. </summary>
		public const string cManualPeopleInstructionsDefault = "Add individuals to the resource pool by typing in their information. Don't forget their email address!";
		/// <summary> The SharePointMembersInstructions XML attribute name. </summary>
		public const string cSharePointMembersInstructionsName = "SharePointMembersInstructions";
		/// <summary> The SharePointMembersInstructions XML attribute default value. </summary>
		public const string cSharePointMembersInstructionsDefault = "Please supply a SharePoint Site URL and click 'Go'. IntelliGantt will list the members available to add to the local resource pool.";
		/// <summary> The OutlookContactsInstructions XML attribute name. </summary>
		public const string cOutlookContactsInstructionsName = "OutlookContactsInstructions";
		/// <summary> The OutlookContactsInstructions XML attribute default value. </summary>
		public const string cOutlookContactsInstructionsDefault = "IntelliGantt will ask Outlook for its list of contacts. Outlook will ask you for permission. If granted, select the contacts to add to the local resource pool.";
		/// <summary> The MessengerContactsInstructions XML attribute name. </summary>
		public const string cMessengerContactsInstructionsName = "MessengerContactsInstructions";
		/// <summary> The MessengerContactsInstructions XML attribute default value. </summary>
		public const string cMessengerContactsInstructionsDefault = "IntelliGantt will ask Windows Messenger for its list of contacts. Select the contacts to add to the local resource pool.";

		/// <summary>
		/// These fields hold the current wording. Each starts at its constant default and changes
		/// only through its property, SetValue or LoadXML. To restore one text, pass the result of
		/// GetDefaultValue for its key to SetValue.
		/// </summary>
		private static string sNavBarLocalProjectsDisplayName	= cNavBarLocalProjectsDisplayNameDefault;
		private static string sNavBarSharedProjectsDisplayName	= cNavBarSharedProjectsDisplayNameDefault;
		private static string sNavBarTemplatesDisplayName		= cNavBarTemplatesDisplayNameDefault;
		private static string sNavBarPeopleDisplayName			= cNavBarPeopleDisplayNameDefault;

		private static string sRootProjectsDisplayName		= cRootProjectsDisplayNameDefault;
		private static string sRootTemplatesDisplayName		= cRootTemplatesDisplayNameDefault;
		private static string sRootPeopleDisplayName		= cRootPeopleDisplayNameDefault;

		private static string sAddWorkspaceToolTip		= cAddWorkspaceToolTipDefault;
		private static string sAddTemplateToolTip		= cAddTemplateToolTipDefault;
		private static string sAddPersonToolTip			= cAddPersonToolTipDefault;

		
		private static string sImport					= cImportDefault;
		private static string sImportToolTip			= cImportToolTipDefault;
		private static string sExport					= cExportDefault;
		private static string sExportToolTip			= cExportToolTipDefault;
		private static string sConfigure				= cConfigureDefault;
		private static string sConfigureToolTip			= cConfigureToolTipDefault;

		private static string sProjects					= cProjectsDefault;
		private static string sAllProjects				= cAllProjectsDefault;
		private static string sLocalProjects			= cLocalProjectsDefault;
		private static string sSharedProjects			= cSharedProjectsDefault;

		private static string sTemplates				= cTemplatesDefault;
		private static string sAllTemplates				= cAllTemplatesDefault;

		private static string sPeople					= cPeopleDefault;
		private static string sAllPeople				= cAllPeopleDefault;
		private static string sAddPerson				= cAddPersonDefault;
		private static string sNewPerson				= cNewPersonDefault;
		private static string sAddGroup					= cAddGroupDefault;
		private static string sAddGroupToolTip			= cAddGroupToolTipDefault;
		private static string sNewGroup					= cNewGroupDefault;

		private static string sGoToSource				= cGoToSourceDefault;
		private static string sEdit						= cEditDefault;
		private static string sUpdate					= cUpdateDefault;
		private static string sUpdateToolTip			= cUpdateToolTipDefault;
		private static string sUnshare					= cUnshareDefault;
		private static string sUnshareToolTip			= cUnshareToolTipDefault;
		private static string sShare					= cShareDefault;
		private static string sShareToolTip				= cShareToolTipDefault;
		private static string sReport					= cReportDefault;
		private static string sReportToolTip			= cReportToolTipDefault;
		private static string sSettings					= cSettingsDefault;
		private static string sSettingsToolTip			= cSettingsToolTipDefault;

		private static string sAddFolder				= cAddFolderDefault;
		private static string sNewFolder				= cNewFolderDefault;
		private static string sAddFolderToolTip			= cAddFolderToolTipDefault;
		private static string sAddTemplate				= cAddTemplateDefault;
		private static string sNewTemplate				= cNewTemplateDefault;
		private static string sAddWorkspace				= cAddWorkspaceDefault;
		private static string sNewWorkspace				= cNewWorkspaceDefault;

		private static string sRemove					= cRemoveDefault;
		private static string sBackUp					= cBackUpDefault;

		private static string sBlankWorkspaceDescription	=  cBlankWorkspaceDescriptionDefault;
		private static string sBlankWorkspaceTitle			= cBlankWorkspaceTitleDefault;
		private static string sCreateNewProject				= cCreateNewProjectDefault;
		private static string sProjectName					= cProjectNameDefault;
		private static string sWorkspaceName				= cWorkspaceNameDefault;
		private static string sWorkspaceTemplates			= cWorkspaceTemplatesDefault;
		private static string sTitle						= cTitleDefault;
		private static string sDescription					= cDescriptionDefault;
		private static string sCreatedOn					= cCreatedOnDefault;
		private static string sCreatedBy					= cCreatedByDefault;
		private static string sModifiedOn					= cModifiedOnDefault;
		private static string sModifiedBy					= cModifiedByDefault;
		private static string sStartDate					= cStartDateDefault;

		private static string sButtonOK						= cButtonOKDefault;
		private static string sButtonCancel					= cButtonCancelDefault;

		private static string sManualPeopleInstructions			= cManualPeopleInstructionsDefault;
		private static string sSharePointMembersInstructions	= cSharePointMembersInstructionsDefault;
		private static string sOutlookContactsInstructions		= cOutlookContactsInstructionsDefault;
		private static string sMessengerContactsInstructions	= cMessengerContactsInstructionsDefault;


		/// <summary>
		/// Keys written as attributes of the DomainMenu element by SaveXML, in this order. A key
		/// left out of this list and ChooseWorkspaceTemplateKeys is not saved, even if SetValue
		/// accepts it. A new list is built on every call, so callers may change it freely.
		/// </summary>
		public static List<string> MenuKeys
		{get{
			List<string> oKeys = new List<string>();

			// Each name added here must match a branch in GetValue, or the saved attribute gets no
			// text from it.
			oKeys.Add(cShareName);
			oKeys.Add(cShareToolTipName);
			oKeys.Add(cUpdateName);
			oKeys.Add(cUpdateToolTipName);
			oKeys.Add(cUnshareName);
			oKeys.Add(cUnshareToolTipName);
			oKeys.Add(cReportName);
			oKeys.Add(cReportToolTipName);
			oKeys.Add(cSettingsName);
			oKeys.Add(cSettingsToolTipName);

			oKeys.Add(cImportName);
			oKeys.Add(cImportToolTipName);
			oKeys.Add(cExportName);
			oKeys.Add(cExportToolTipName);
			oKeys.Add(cConfigureName);
			oKeys.Add(cConfigureToolTipName);

			oKeys.Add(cProjectsName);
			oKeys.Add(cLocalProjectsName);
			oKeys.Add(cSharedProjectsName);

			oKeys.Add(cTemplatesName);
			
			oKeys.Add(cPeopleName);

			oKeys.Add(cAllProjectsName);
			oKeys.Add(cAllTemplatesName);
			oKeys.Add(cAllPeopleName);

			oKeys.Add(cAddFolderName);
			oKeys.Add(cAddFolderToolTipName);
			oKeys.Add(cNewFolderName);
			oKeys.Add(cAddWorkspaceName);
			oKeys.Add(cAddWorkspaceToolTipName);
			oKeys.Add(cNewWorkspaceName);
			oKeys.Add(cAddTemplateName);
			oKeys.Add(cAddTemplateToolTipName);
			oKeys.Add(cNewTemplateName);
			oKeys.Add(cAddGroupName);
			oKeys.Add(cAddGroupToolTipName);
			oKeys.Add(cNewGroupName);
			oKeys.Add(cAddPersonName);
			oKeys.Add(cAddPersonToolTipName);
			oKeys.Add(cNewPersonName);

			oKeys.Add(cGoToSourceName);
			oKeys.Add(cEditName);
			oKeys.Add(cRemoveName);
			oKeys.Add(cBackUpName);

			return oKeys;
		}} // public static List<string> MenuKeys

		/// <summary>
		/// Keys written as attributes of the WorkspaceTemplate element by SaveXML. A new list is
		/// built on every call, and the order here is the attribute order in the file.
		/// </summary>
		public static List<string> ChooseWorkspaceTemplateKeys
		{get{
			List<string> oKeys = new List<string>();

			oKeys.Add(cBlankWorkspaceDescriptionName);
			oKeys.Add(cBlankWorkspaceTitleName);
			oKeys.Add(cCreateNewProjectName);
			oKeys.Add(cProjectNameName);
			oKeys.Add(cWorkspaceNameName);
			oKeys.Add(cWorkspaceTemplatesName);
			oKeys.Add(cTitleName);
			oKeys.Add(cDescriptionName);
			oKeys.Add(cCreatedOnName);
			oKeys.Add(cCreatedByName);
			oKeys.Add(cModifiedOnName);
			oKeys.Add(cModifiedByName);
			oKeys.Add(cStartDateName);

			oKeys.Add(cButtonOKName);
			oKeys.Add(cButtonCancelName);

			return oKeys;
		}} // public static List<string> ChooseWorkspaceTemplateKeys

		public static string ManualPeopleInstructions
		{
			get {return sManualPeopleInstructions;}
			set {sManualPeopleInstructions = value;}
		}
		public static string SharePointMembersInstructions
		{
			get {return sSharePointMembersInstructions;}
			set {sSharePointMembersInstructions = value;}
		}
		public static string OutlookContactsInstructions
		{
			get {return sOutlookContactsInstructions;}
			set {sOutlookContactsInstructions = value;}
		}
		public static string MessengerContactsInstructions
		{
			get {return sMessengerContactsInstructions;}
			set {sMessengerContactsInstructions = value;}
		}
		public static string BlankWorkspaceDescription
		{
			get {return sBlankWorkspaceDescription;}
			set {sBlankWorkspaceDescription = value;}
		}
		public static string BlankWorkspaceTitle
		{
			get {return sBlankWorkspaceTitle;}
			set {sBlankWorkspaceTitle = value;}
		}
		public static string CreateNewProject
		{
			get {return sCreateNewProject;}
			set {sCreateNewProject = value;}
		}
		public static string Projectname
		{
			get {return sProjectName;}
			set {sProjectName = value;}
		}
		public static string WorkspaceTemplates
		{
			get {return sWorkspaceTemplates;}
			set {sWorkspaceTemplates = value;}
		}
		public static string WorkspaceName
		{
			get {return sWorkspaceName;}
			set {sWorkspaceName = value;}
		}
		public static string Title
		{
			get {return sTitle;}
			set {sTitle = value;}
		}
		public static string Description
		{
			get {return sDescription;}
			set {sDescription = value;}
		}
		public static string CreatedOn
		{
			get {return sCreatedOn;}
			set {sCreatedOn = value;}
		}
		public static string CreatedBy
		{
			get {return sCreatedBy;}
			set {sCreatedBy = value;}
		}
		public static string ModifiedOn
		{
			get {return sModifiedOn;}
			set {sModifiedOn = value;}
		}
		public static string ModifiedBy
		{
			get {return sModifiedBy;}
			set {sModifiedBy = value;}
		}
		public static string StartDate
		{
			get {return sStartDate;}
			set {sStartDate = value;}
		}
		public static string ButtonOK
		{
			get {return sButtonOK;}
			set {sButtonOK = value;}
		}
		public static string ButtonCancel
		{
			get {return sButtonCancel;}
			set {sButtonCancel = value;}
		}

		/// <summary> The root id for the root conceptual Domain. </summary>
		public static string RootID
		{get{return cRootID;}}


		public static string NavBarLocalProjectsDisplayName
		{
			get {return sNavBarLocalProjectsDisplayName;}
			set {sNavBarLocalProjectsDisplayName = value;}
		}
		public static string NavBarSharedProjectsDisplayName
		{
			get {return sNavBarSharedProjectsDisplayName;}
			set {sNavBarSharedProjectsDisplayName = value;}
		}
		public static string NavBarTemplatesDisplayName
		{
			get {return sNavBarTemplatesDisplayName;}
			set {sNavBarTemplatesDisplayName = value;}
		}
		public static string NavBarPeopleDisplayName
		{
			get {return sNavBarPeopleDisplayName;}
			set {sNavBarPeopleDisplayName = value;}
		}

		public static string RootProjectsDisplayName
		{
			get {return sRootProjectsDisplayName;}
			set {sRootProjectsDisplayName = value;}
		}
		public static string RootTemplatesDisplayName
		{
			get {return sRootTemplatesDisplayName;}
			set {sRootTemplatesDisplayName = value;}
		}
		public static string RootPeopleDisplayName
		{
			get {return sRootPeopleDisplayName;}
			set {sRootPeopleDisplayName = value;}
		}
		public static string AddWorkspaceToolTip
		{
			get {return sAddWorkspaceToolTip;}
			set {sAddWorkspaceToolTip = value;}
		}
		public static string AddPersonToolTip
		{
			get {return sAddPersonToolTip;}
			set {sAddPersonToolTip = value;}
		}
		public static string AddTemplateToolTip
		{
			get {return sAddTemplateToolTip;}
			set {sAddTemplateToolTip = value;}
		}
		public static string ImportToolTip
		{
			get {return sImportToolTip;}
			set {sImportToolTip = value;}
		}
		public static string ExportToolTip
		{
			get {return sExportToolTip;}
			set {sExportToolTip = value;}
		}
		public static string Configure
		{
			get {return sConfigure;}
			set {sConfigure = value;}
		}
		public static string ConfigureToolTip
		{
			get {return sConfigureToolTip;}
			set {sConfigureToolTip = value;}
		}
		public static string Projects
		{
			get {return sProjects;}
			set {sProjects = value;}
		}
		public static string AllProjects
		{
			get {return sAllProjects;}
			set {sAllProjects = value;}
		}
		public static string LocalProjects
		{
			get {return sLocalProjects;}
			set {sLocalProjects = value;}
		}
		public static string SharedProjects
		{
			get {return sSharedProjects;}
			set {sSharedProjects = value;}
		}
		public static string Templates
		{
			get {return sTemplates;}
			set {sTemplates = value;}
		}
		public static string AllTemplates
		{
			get {return sAllTemplates;}
			set {sAllTemplates = value;}
		}
		public static string People
		{
			get {return sPeople;}
			set {sPeople = value;}
		}
		public static string AllPeople
		{
			get {return sAllPeople;}
			set {sAllPeople = value;}
		}
		public static string AddGroup
		{
			get {return sAddGroup;}
			set {sAddGroup = value;}
		}
		public static string AddGroupToolTip
		{
			get {return sAddGroupToolTip;}
			set {sAddGroupToolTip = value;}
		}
		public static string NewGroup
		{
			get {return sNewGroup;}
			set {sNewGroup = value;}
		}
		public static string AddPerson
		{
			get {return sAddPerson;}
			set {sAddPerson = value;}
		}
		public static string NewPerson
		{
			get {return sNewPerson;}
			set {sNewPerson = value;}
		}
		public static string GoToSource
		{
			get {return sGoToSource;}
			set {sGoToSource = value;}
		}
		public static string Edit
		{
			get {return sEdit;}
			set {sEdit = value;}
		}
		public static string Share
		{
			get {return sShare;}
			set {sShare = value;}
		}
		public static string ShareToolTip
		{
			get {return sShareToolTip;}
			set {sShareToolTip = value;}
		}
		public static string Update
		{
			get {return sUpdate;}
			set {sUpdate = value;}
		}
		public static string UpdateToolTip
		{
			get {return sUpdateToolTip;}
			set {sUpdateToolTip = value;}
		}
		public static string Unshare
		{
			get {return sUnshare;}
			set {sUnshare = value;}
		}
		public static string UnshareToolTip
		{
			get {return sUnshareToolTip;}
			set {sUnshareToolTip = value;}
		}
		public static string Report
		{
			get {return sReport;}
			set {sReport = value;}
		}
		public static string ReportToolTip
		{
			get {return sReportToolTip;}
			set {sReportToolTip = value;}
		}
		public static string Settings
		{
			get {return sSettings;}
			set {sSettings = value;}
		}
		public static string SettingsToolTip
		{
			get {return sSettingsToolTip;}
			set {sSettingsToolTip = value;}
		}

		public static string AddFolder
		{
			get {return sAddFolder;}
			set {sAddFolder = value;}
		}
		public static string NewFolder
		{
			get {return sNewFolder;}
			set {sNewFolder = value;}
		}
		public static string AddFolderTooltip
		{
			get {return sAddFolderToolTip;}
			set {sAddFolderToolTip = value;}
		}
		public static string AddTemplate
		{
			get {return sAddTemplate;}
			set {sAddTemplate = value;}
		}
		public static string NewTemplate
		{
			get {return sNewTemplate;}
			set {sNewTemplate = value;}
		}
		public static string AddWorkspace
		{
			get {return sAddWorkspace;}
			set {sAddWorkspace = value;}
		}
		public static string NewWorkspace
		{
			get {return sNewWorkspace;}
			set {sNewWorkspace = value;}
		}
		public static string Remove
		{
			get {return sRemove;}
			set {sRemove = value;}
		}
		public static string Import
		{
			get {return sImport;}
			set {sImport = value;}
		}
		public static string Export
		{
			get {return sExport;}
			set {sExport = value;}
		}
		public static string BackUp
		{
			get {return sBackUp;}
			set {sBackUp = value;}
		}

		/// <summary>
		/// Bare file names. The Local variants below put the local data directory in front of them.
		/// </summary>
		public static string DataStoreWorkspaces
		{get{return cDataStoreWorkspaces;}}
		public static string DataStoreTemplates
		{get{return cDataStoreTemplates;}}
		public static string DataStorePeople
		{get{return cDataStorePeople;}}

		/// <summary>
		/// Plain concatenation, so LocalDataDirectory must end with a path separator. For example,
		/// "C:\Data\" gives "C:\Data\Workspaces.xml".
		/// </summary>
		public static string LocalDataStoreWorkspaces
		{get{return LocalDataDirectory + cDataStoreWorkspaces;}}
		public static string LocalDataStoreTemplates
		{get{return LocalDataDirectory + cDataStoreTemplates;}}
		public static string LocalDataStorePeople
		{get{return LocalDataDirectory + cDataStorePeople;}}

		#endregion // constants, structs, and variables


		#region private methods

		/// <summary>
		/// Returns the first direct child whose Name equals childElementName, or null if there is
		/// none. The comparison is ordinal and case-sensitive. Text and comment nodes are skipped.
		/// </summary>
		private static XmlElement findChildElement(XmlElement xmlElement,
												   string childElementName)
		{
			foreach(XmlElement childElement in xmlElement.SelectNodes("*"))
			{
				if(childElement.Name == childElementName)
					return childElement;
			} // foreach element
			return null;
		} // findChildElement

		#endregion


		#region public methods

		/// <summary>
		/// Applies saved wording on top of the current values. If the directory or the file is
		/// missing, nothing changes. A malformed file makes Load throw before any value is set. The
		/// file path is a plain concatenation, so LocalConfigurationDirectory must end with a
		/// separator.
		/// </summary>
		public static void LoadXML()
		{
			if(Directory.Exists(LocalConfigurationDirectory) &&
			   File.Exists(LocalConfigurationDirectory + "DomainConfiguration.xml"))
			{
				XmlDocument oXMLDocument = new XmlDocument();
				// With no resolver, external DTDs and entities named in the file are not fetched
				// while it loads.
				oXMLDocument.XmlResolver = null;
				oXMLDocument.Load(LocalConfigurationDirectory + "DomainConfiguration.xml");
				XmlElement oRoot = oXMLDocument.DocumentElement;
				// The two sections are applied in this order and both go through SetValue. If the
				// same attribute appears in both elements, the DomainMenu value wins.
				loadChooseWorkspaceTemplate(oRoot);
				loadDomainMenu(oRoot);
			} // DomainConfiguration.xml exists
		} // public static void LoadXML


		/// <summary>
		/// Passes every attribute of the first WorkspaceTemplate child to SetValue, in file order.
		/// SetValue ignores attribute names it does not know. SetValue does not check which section
		/// a key belongs to, so any known key is accepted here.
		/// </summary>
		private static void loadChooseWorkspaceTemplate(XmlElement xmlElement)
		{
			XmlElement oElement = findChildElement(xmlElement,
												   cChooseWorkspaceTemplate);
			// A file without this section keeps the current values.
			if(oElement == null) return;
			XmlAttributeCollection oAttributes = oElement.Attributes;
			foreach(XmlAttribute oAttribute in oAttributes)
			{
				// When the same key appears more than once, the last occurrence stays in effect.
				SetValue(oAttribute.Name, oAttribute.Value);
			} // foreach oAttibute
		} // private static void loadChooseWorkspaceTemplate


		/// <summary>
		/// Appends one WorkspaceTemplate element under xmlElement, with one attribute per key in
		/// ChooseWorkspaceTemplateKeys, holding the current text for that key.
		/// </summary>
		private static void saveChooseWorkspaceTemplate(XmlDocument xmlDocument,
														XmlElement xmlElement)
		{
			XmlElement oChooseWorkspaceTemplateElement =
				xmlDocument.CreateElement(cChooseWorkspaceTemplate);
			xmlElement.AppendChild(oChooseWorkspaceTemplateElement);

			foreach(string sKey in ChooseWorkspaceTemplateKeys)
			{
				XmlAttribute oAttribute = xmlDocument.CreateAttribute(sKey);
				// Writes the current value, not the default, so a save followed by a load keeps
				// the user's wording.
				oAttribute.Value = GetValue(sKey);
				oChooseWorkspaceTemplateElement.Attributes.Append(oAttribute);
			} // foreach ChooseWorkspaceTemplateKeys
		} // private static void saveChooseWorkspaceTemplate


		/// <summary>
		/// Same rules as loadChooseWorkspaceTemplate, applied to the first DomainMenu child.
		/// </summary>
		private static void loadDomainMenu(XmlElement xmlElement)
		{
			XmlElement oElement = findChildElement(xmlElement, cDomainMenu);
			if(oElement == null) return;
			XmlAttributeCollection oAttributes = oElement.Attributes;
			foreach(XmlAttribute oAttribute in oAttributes)
			{
				SetValue(oAttribute.Name, oAttribute.Value);
			} // foreach oAttibute
		} // private static void loadDomainMenu


		/// <summary>
		/// Appends one DomainMenu element under xmlElement, with one attribute per key in MenuKeys.
		/// </summary>
		private static void saveDomainMenu(XmlDocument xmlDocument,
										   XmlElement xmlElement)
		{
			XmlElement oDomainMenuElement = xmlDocument.CreateElement(cDomainMenu);
			xmlElement.AppendChild(oDomainMenuElement);

			foreach(string sKey in MenuKeys)
			{
				XmlAttribute oAttribute = xmlDocument.CreateAttribute(sKey);
				oAttribute.Value = GetValue(sKey);
				oDomainMenuElement.Attributes.Append(oAttribute);
			} // foreach menu keys
		} // private static void saveDomainMenu


		/// <summary>
		/// Rebuilds the whole file from the current values and replaces the existing
		/// DomainConfiguration.xml. Only keys listed in ChooseWorkspaceTemplateKeys or MenuKeys are
		/// written.
		/// </summary>
		public static void SaveXML()
		{
			XmlDocument oXMLDocument = new XmlDocument();
			XmlNode oProcessing = 
				oXMLDocument.CreateNode(XmlNodeType.XmlDeclaration,
										"",
										cNamespaceURI);
			oXMLDocument.AppendChild(oProcessing);
			XmlElement oDomainElement =
				oXMLDocument.CreateElement("", cDomainConfiguration, "");
			// The root element has no namespace. On load, sections are found by local name only.
			oXMLDocument.AppendChild(oDomainElement);

			// The call order fixes the section order in the file. LoadXML finds each section by
			// name, so it does not depend on this order.
			saveChooseWorkspaceTemplate(oXMLDocument, oDomainElement);
			saveDomainMenu(oXMLDocument, oDomainElement);

			// Creates the directory on first save so the Save call below has a folder to write
			// into.
			if(!Directory.Exists(LocalConfigurationDirectory))
			{
				Directory.CreateDirectory(LocalConfigurationDirectory);
			} // if directory does not exist
			if(Directory.Exists(LocalConfigurationDirectory))
			{
				// Overwrites any existing file. I/O errors from Save pass to the caller.
				oXMLDocument.Save(LocalConfigurationDirectory + "DomainConfiguration.xml");
			} // if local configuration directory exists
		} // public static void SaveXML


		/// <summary>
		/// Stores value under the field that matches key. Matching is ordinal and case-sensitive.
		/// An unknown or null key is ignored without error, and a null value is stored as given.
		/// The first matching branch wins.
		/// </summary>
		public static void SetValue(string key,
									string value) 
		{
			if(key == cBlankWorkspaceDescriptionName)
			{
				sBlankWorkspaceDescription = value;
			}
			else if(key == cBlankWorkspaceTitleName)
			{
				sBlankWorkspaceTitle = value;
			}
			else if(key == cCreateNewProjectName)
			{
				sCreateNewProject = value;
			}
			else if(key == cProjectNameName)
			{
				sProjectName = value;
			} 
			else if(key == cWorkspaceNameName)
			{
				sWorkspaceName = value;
			}
			else if(key == cWorkspaceTemplatesName)
			{
				sWorkspaceTemplates = value;
			} 
			else if(key == cTitleName)
			{
				sTitle = value;
			} 
			else if(key == cDescriptionName)
			{
				sDescription = value;
			} 
			else if(key == cCreatedOnName)
			{
				sCreatedOn = value;
			} 
			else if(key == cCreatedByName)
			{
				sCreatedBy = value;
			}
			else if(key == cModifiedOnName)
			{
				sModifiedOn = value;
			} 
			else if(key == cModifiedByName)
			{
				sModifiedBy = value;
			}
			else if(key == cStartDateName)
			{
				sStartDate = value;
			} 
			else if(key == cButtonOKName)
			{
				sButtonOK = value;
			}
			else if(key == cButtonCancelName)
			{
				sButtonCancel = value;
			}

			else if(key == cAddWorkspaceToolTipName) 
			{
				sAddWorkspaceToolTip = value;
			} 
			else if(key == cAddPersonToolTipName)
			{
				sAddPersonToolTip = value;
			}
			else if(key == cAddTemplateToolTipName)
			{
				sAddTemplateToolTip = value;
			}

			else if(key == cUnshareName) 
			{
				sUnshare = value;
			} 
			else if(key == cUnshareToolTipName) 
			{
				sUnshareToolTip = value;
			} 
			else if(key == cImportToolTipName) 
			{
				sImportToolTip = value;
			} 
			else if(key == cExportToolTipName) 
			{
				sExportToolTip = value;
			} 
			else if(key == cConfigureName) 
			{
				sConfigure = value;
			} 
			else if(key == cConfigureToolTipName) 
			{
				sConfigureToolTip = value;
			} 
			else if(key == cProjectsName) 
			{
				sProjects = value;
			} 
			else if(key == cAllProjectsName) 
			{
				sAllProjects = value;
			} 
			else if(key == cLocalProjectsName) 
			{
				sLocalProjects = value;
			} 
			else if(key == cSharedProjectsName) 
			{
				sSharedProjects = value;
			} 
			else if(key == cTemplatesName) 
			{
				sTemplates = value;
			} 
			else if(key == cAllTemplatesName) 
			{
				sAllTemplates = value;
			} 
			else if(key == cPeopleName)
			{
				sPeople = value;
			} 
			else if(key == cAllPeopleName) 
			{
				sAllPeople = value;
			} 
			else if(key == cAddGroupName) 
			{
				sAddGroup = value;
			}
			else if(key == cAddGroupToolTipName)
			{
				sAddGroupToolTip = value;
			}
			else if(key == cNewGroupName) 
			{
				sNewGroup = value;
			} 
			else if(key == cAddPersonName) 
			{
				sAddPerson = value;
			}
			else if(key == cNewPersonName) 
			{
				sNewPerson = value;
			}
			else if(key == cGoToSourceName) 
			{
				sGoToSource = value;
			} 
			else if(key == cEditName) 
			{
				sEdit = value;
			} 
			else if(key == cUpdateName) 
			{
				sUpdate = value;
			} 
			else if(key == cUpdateToolTipName) 
			{
				sUpdateToolTip = value;
			} 
			else if(key == cUnshareName) 
			{
				sUnshare = value;
			} 
			else if(key == cUnshareToolTipName) 
			{
				sUnshareToolTip = value;
			} 
			else if(key == cShareName) 
			{
				sShare = value;
			} 
			else if(key == cShareToolTipName) 
			{
				sShareToolTip = value;
			} 
			else if(key == cReportName) 
			{
				sReport = value;
			} 
			else if(key == cReportToolTipName) 
			{
				sReportToolTip = value;
			} 
			else if(key == cSettingsName) 
			{
				sSettings = value;
			} 
			else if(key == cSettingsToolTipName) 
			{
				sSettingsToolTip = value;
			} 
			else if(key == cAddFolderName) 
			{
				sAddFolder = value;
			} 
			else if(key == cNewFolderName) 
			{
				sNewFolder = value;
			} 
			else if(key == cAddFolderToolTipName) 
			{
				sAddFolderToolTip = value;
			} 
			else if(key == cAddTemplateName) 
			{
				sAddTemplate = value;
			} 
			else if(key == cNewTemplateName) 
			{
				sNewTemplate = value;
			} 
			else if(key == cAddWorkspaceName) 
			{
				sAddWorkspace = value;
			} 
			else if(key == cNewWorkspaceName) 
			{
				sNewWorkspace = value;
			} 
			else if(key == cRemoveName) 
			{
				sRemove = value;
			} 
			else if(key == cImportName) 
			{
				sImport = value;
			} 
			else if(key == cExportName) 
			{
				sExport = value;
			} 
			else if(key == cBackUpName)
			{
				sBackUp = value;
			} 
		} // public static void SetValue

		/// <summary>
		/// Returns the current text for key, or null if the key is unknown. The lookup is ordinal
		/// and case-sensitive, as in SetValue. SaveXML relies on this method to fill every
		/// attribute it writes.
		/// </summary>
		public static string GetValue(string key) 
		{
			if(key == cBlankWorkspaceDescriptionName)
			{
				return sBlankWorkspaceDescription;
			}
			else if(key == cBlankWorkspaceTitleName)
			{
				return sBlankWorkspaceTitle;
			}
			else if(key == cCreateNewProjectName)
			{
				return sCreateNewProject;
			}
			else if(key == cProjectNameName)
			{
				return sProjectName;
			} 
			else if(key == cWorkspaceNameName)
			{
				return sWorkspaceName;
			}
			else if(key == cWorkspaceTemplatesName)
			{
				return sWorkspaceTemplates;
			} 
			else if(key == cTitleName)
			{
				return sTitle;
			} 
			else if(key == cDescriptionName)
			{
				return sDescription;
			} 
			else if(key == cCreatedOnName)
			{
				return sCreatedOn;
			} 
			else if(key == cCreatedByName)
			{
				return sCreatedBy;
			}
			else if(key == cModifiedOnName)
			{
				return sModifiedOn;
			} 
			else if(key == cModifiedByName)
			{
				return sModifiedBy;
			}
			else if(key == cStartDateName)
			{
				return sStartDate;
			} 
			else if(key == cButtonOKName)
			{
				return sButtonOK;
			}
			else if(key == cButtonCancelName)
			{
				return sButtonCancel;
			}

			else if(key == cAddWorkspaceToolTipName) 
			{
				return sAddWorkspaceToolTip;
			} 
			else if(key == cAddPersonToolTipName)
			{
				return sAddPersonToolTip;
			}
			else if(key == cAddTemplateToolTipName)
			{
				return sAddTemplateToolTip;
			}

			else if(key == cImportToolTipName) 
			{
				return sImportToolTip;
			} 
			else if(key == cExportToolTipName) 
			{
				return sExportToolTip;
			} 
			else if(key == cConfigureName) 
			{
				return sConfigure;
			} 
			else if(key == cConfigureToolTipName) 
			{
				return sConfigureToolTip;
			} 
			else if(key == cProjectsName) 
			{
				return sProjects;
			} 
			else if(key == cAllProjectsName) 
			{
				return sAllProjects;
			} 
			else if(key == cLocalProjectsName) 
			{
				return sLocalProjects;
			} 
			else if(key == cSharedProjectsName) 
			{
				return sSharedProjects;
			} 
			else if(key == cTemplatesName) 
			{
				return sTemplates;
			} 
			else if(key == cAllTemplatesName) 
			{
				return sAllTemplates;
			} 
			else if(key == cPeopleName)
			{
				return sPeople;
			} 
			else if(key == cAllPeopleName) 
			{
				return sAllPeople;
			} 
			else if(key == cAddGroupName) 
			{
				return sAddGroup;
			}
			else if(key == cAddGroupToolTipName)
			{
				return sAddGroupToolTip;
			}
			else if(key == cNewGroupName) 
			{
				return sNewGroup;
			} 
			else if(key == cAddPersonName) 
			{
				return sAddPerson;
			}
			else if(key == cNewPersonName) 
			{
				return sNewPerson;
			}
			else if(key == cGoToSourceName) 
			{
				return sGoToSource;
			} 
			else if(key == cEditName) 
			{
				return sEdit;
			} 
			else if(key == cUpdateName) 
			{
				return sUpdate;
			} 
			else if(key == cUpdateToolTipName) 
			{
				return sUpdateToolTip;
			} 
			else if(key == cUnshareName) 
			{
				return sUnshare;
			} 
			else if(key == cUnshareToolTipName) 
			{
				return sUnshareToolTip;
			} 
			else if(key == cShareName) 
			{
				return sShare;
			} 
			else if(key == cShareToolTipName) 
			{
				return sShareToolTip;
			} 
			else if(key == cReportName) 
			{
				return sReport;
			} 
			else if(key == cReportToolTipName) 
			{
				return sReportToolTip;
			} 
			else if(key == cSettingsName) 
			{
				return sSettings;
			} 
			else if(key == cSettingsToolTipName) 
			{
				return sSettingsToolTip;
			} 
			else if(key == cAddFolderName) 
			{
				return sAddFolder;
			} 
			else if(key == cNewFolderName) 
			{
				return sNewFolder;
			} 
			else if(key == cAddFolderToolTipName) 
			{
				return sAddFolderToolTip;
			} 
			else if(key == cNewFolderName) 
			{
				return sNewFolder;
			} 
			else if(key == cAddGroupToolTipName) 
			{
				return sAddGroupToolTip;
			}
			else if(key == cNewGroupName) 
			{
				return sNewGroup;
			} 
			else if(key == cAddTemplateName) 
			{
				return sAddTemplate;
			} 
			else if(key == cNewTemplateName) 
			{
				return sNewTemplate;
			} 
			else if(key == cAddWorkspaceName) 
			{
				return sAddWorkspace;
			} 
			else if(key == cNewWorkspaceName) 
			{
				return sNewWorkspace;
			} 
			else if(key == cRemoveName) 
			{
				return sRemove;
			} 
			else if(key == cImportName) 
			{
				return sImport;
			} 
			else if(key == cExportName) 
			{
				return sExport;
			} 
			else if(key == cBackUpName)
			{
				return sBackUp;
			} 
			// Unknown keys, including null, end here.
			return null;
		} // public static string GetValue

		/// <summary>
		/// Returns the built-in constant for key, unaffected by SetValue or LoadXML, or null if the
		/// key is unknown. For example, the key "Backup" gives "Backup", and "ButtonOK" gives "OK".
		/// </summary>
		public static string GetDefaultValue(string key) 
		{
			if(key == cBlankWorkspaceDescriptionName)
			{
				return cBlankWorkspaceDescriptionDefault;
			}
			else if(key == cBlankWorkspaceTitleName)
			{
				return cBlankWorkspaceTitleDefault;
			}
			else if(key == cCreateNewProjectName)
			{
				return cCreateNewProjectDefault;
			}
			else if(key == cProjectNameName)
			{
				return cProjectNameDefault;
			} 
			else if(key == cWorkspaceNameName)
			{
				return cWorkspaceNameDefault;
			}
			else if(key == cWorkspaceTemplatesName)
			{
				return cWorkspaceTemplatesDefault;
			} 
			else if(key == cTitleName)
			{
				return cTitleDefault;
			} 
			else if(key == cDescriptionName)
			{
				return cDescriptionDefault;
			} 
			else if(key == cCreatedOnName)
			{
				return cCreatedOnDefault;
			} 
			else if(key == cCreatedByName)
			{
				return cCreatedByDefault;
			}
			else if(key == cModifiedOnName)
			{
				return cModifiedOnDefault;
			} 
			else if(key == cModifiedByName)
			{
				return cModifiedByDefault;
			}
			else if(key == cStartDateName)
			{
				return cStartDateDefault;
			} 
			else if(key == cButtonOKName)
			{
				return cButtonOKDefault;
			}
			else if(key == cButtonCancelName)
			{
				return cButtonCancelDefault;
			}

			else if(key == cAddWorkspaceToolTipName) 
			{
				return cAddWorkspaceToolTipDefault;
			} 
			else if(key == cAddPersonToolTipName)
			{
				return cAddPersonToolTipDefault;
			}
			else if(key == cAddTemplateToolTipName)
			{
				return cAddTemplateToolTipDefault;
			}

			else if(key == cImportToolTipName) 
			{
				return cImportToolTipDefault;
			} 
			else if(key == cExportToolTipName) 
			{
				return cExportToolTipDefault;
			} 
			else if(key == cConfigureName) 
			{
				return cConfigureDefault;
			} 
			else if(key == cConfigureToolTipName) 
			{
				return cConfigureToolTipDefault;
			} 
			else if(key == cUnshareName) 
			{
				return cUnshareDefault;
			} 
			else if(key == cUnshareToolTipName) 
			{
				return cUnshareToolTipDefault;
			} 
			else if(key == cProjectsName) 
			{
				return cProjectsDefault;
			} 
			else if(key == cAllProjectsName) 
			{
				return cAllProjectsDefault;
			} 
			else if(key == cLocalProjectsName) 
			{
				return cLocalProjectsDefault;
			} 
			else if(key == cSharedProjectsName) 
			{
				return cSharedProjectsDefault;
			} 
			else if(key == cTemplatesName) 
			{
				return cTemplatesDefault;
			} 
			else if(key == cAllTemplatesName) 
			{
				return cAllTemplatesDefault;
			} 
			else if(key == cPeopleName)
			{
				return cPeopleDefault;
			} 
			else if(key == cAllPeopleName) 
			{
				return cAllPeopleDefault;
			} 
			else if(key == cAddGroupName) 
			{
				return cAddGroupDefault;
			}
			else if(key == cAddGroupToolTipName)
			{
				return cAddGroupToolTipDefault;
			}
			else if(key == cNewGroupName) 
			{
				return cNewGroupDefault;
			} 
			else if(key == cAddPersonName) 
			{
				return cAddPersonDefault;
			}
			else if(key == cNewPersonName) 
			{
				return cNewPersonDefault;
			}
			else if(key == cGoToSourceName) 
			{
				return cGoToSourceDefault;
			} 
			else if(key == cEditName) 
			{
				return cEditDefault;
			} 
			else if(key == cUpdateName) 
			{
				return cUpdateDefault;
			} 
			else if(key == cUpdateToolTipName) 
			{
				return cUpdateToolTipDefault;
			} 
			else if(key == cShareName) 
			{
				return cShareDefault;
			} 
			else if(key == cShareToolTipName) 
			{
				return cShareToolTipDefault;
			} 
			else if(key == cReportName) 
			{
				return cReportDefault;
			} 
			else if(key == cReportToolTipName) 
			{
				return cReportToolTipDefault;
			} 
			else if(key == cSettingsName) 
			{
				return cSettingsDefault;
			} 
			else if(key == cSettingsToolTipName) 
			{
				return cSettingsToolTipDefault;
			} 
			else if(key == cAddFolderName) 
			{
				return cAddFolderDefault;
			} 
			else if(key == cNewFolderName) 
			{
				return cNewFolderDefault;
			} 
			else if(key == cAddFolderToolTipName) 
			{
				return cAddFolderToolTipDefault;
			} 
			else if(key == cAddTemplateName) 
			{
				return cAddTemplateDefault;
			} 
			else if(key == cNewTemplateName) 
			{
				return cNewTemplateDefault;
			} 
			else if(key == cAddWorkspaceName) 
			{
				return cAddWorkspaceDefault;
			} 
			else if(key == cNewWorkspaceName) 
			{
				return cNewWorkspaceDefault;
			} 
			else if(key == cRemoveName) 
			{
				return cRemoveDefault;
			} 
			else if(key == cImportName) 
			{
				return cImportDefault;
			} 
			else if(key == cExportName) 
			{
				return cExportDefault;
			} 
			else if(key == cBackUpName)
			{
				return cBackUpDefault;
			} 
			// Null signals a key with no built-in default, so callers must check before using the
			// result as text.
			return null;
		} // public static string GetDefaultValue

		#endregion // public methods
	} // DomainConfiguration
} // Namespace GaldaBex
