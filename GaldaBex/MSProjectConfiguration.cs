/*
 * Holds the display captions of a set of menu entries in static fields, each with a fixed key and
 * a built-in default, and saves them to or loads them from an XML file. Callers read or change one
 * caption through its static property or by key through GetValue and SetValue, and GetDefaultValue
 * returns the built-in text for resetting. SaveXML walks MenuKeys, asks GetValue for each caption
 * and writes them as attributes of one Menu element under the root. LoadXML finds that Menu
 * element and passes each attribute back through SetValue. All state is static, so every caller in
 * the process shares one set of captions.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Xml;
using GaldaBex;
using System.Windows.Forms;

namespace GaldaBex
{
    /// <summary>
    /// Every caption lives in a static field. Serialization of an instance covers instance fields
    /// only, so none of the captions declared here travel with a serialized object. They persist
    /// only through SaveXML and LoadXML.
    /// </summary>
    [Serializable]
    public class MSProjectConfiguration : BaseConfiguration
    {
        /// <summary>
        /// Passed to CreateNode when SaveXML builds the XML declaration. The root and Menu elements
        /// are created with an empty namespace, and LoadXML matches elements by plain name without
        /// checking any namespace.
        /// </summary>
        const string cNamespaceURI = "http://www.config.example/MSProjectConfiguration";

        // using sort order in MSProjectConfiguration file
        public static List<string> MenuKeys
        {
            // Builds a new list on every access, so a caller may sort or edit the result without
            // affecting other callers. The list order is the order in which saveMenu writes
            // attributes, so reordering it changes only the file layout: loadMenu matches
            // attributes by name, not by position. A caption whose key is missing here is never
            // written by SaveXML, even though GetValue and SetValue accept its key. Every key
            // listed must also have a branch in GetValue, or it would be saved with an empty
            // value.
            get
            {
                // A fresh List each time, filled in the fixed save order below; nothing caches it.
                List<string> list = new List<string>();
                list.Add(MSProjectConfiguration.cMenuShareName);
                list.Add(MSProjectConfiguration.cMenuUpdateName);
                list.Add(MSProjectConfiguration.cMenuUnshareName);
                list.Add(MSProjectConfiguration.cMenuReportName);
                list.Add(MSProjectConfiguration.cMenuDashboardName);
                list.Add(MSProjectConfiguration.cMenuImportName);
                list.Add(MSProjectConfiguration.cMenuExportName);
                list.Add(MSProjectConfiguration.cMenuRecoverName);
                list.Add(MSProjectConfiguration.cMenuProjectName);
                list.Add(MSProjectConfiguration.cMenuProjectGoToName);
                list.Add(MSProjectConfiguration.cMenuProjectGoToTaskName);
                list.Add(MSProjectConfiguration.cMenuProjectSettingsName);
                list.Add(MSProjectConfiguration.cMenuProjectEstimatesActualsSettingsName);
                list.Add(MSProjectConfiguration.cMenuProjectScheduleToEstimatesName);
                list.Add(MSProjectConfiguration.cMenuProjectScheduleToActualsName);
                list.Add(MSProjectConfiguration.cMenuProjectApplyEstimatesName);
                list.Add(MSProjectConfiguration.cMenuProjectApplyActualsName);
                list.Add(MSProjectConfiguration.cMenuProjectMarkReadName);
                list.Add(MSProjectConfiguration.cMenuResourceName);
                list.Add(MSProjectConfiguration.cMenuResourceInviteName);
                list.Add(MSProjectConfiguration.cMenuResourceSendEmailName);
                list.Add(MSProjectConfiguration.cMenuResourceMapName);
                list.Add(MSProjectConfiguration.cMenuResourceFieldsName);
                list.Add(MSProjectConfiguration.cMenuResourceFiltersName);
                list.Add(MSProjectConfiguration.cMenuResourcePoolName);
                list.Add(MSProjectConfiguration.cMenuFilterName);
                list.Add(MSProjectConfiguration.cMenuFilterAllTasksName);
                list.Add(MSProjectConfiguration.cMenuFilterLateTasksName);
                list.Add(MSProjectConfiguration.cMenuFilterUnreadName);
                list.Add(MSProjectConfiguration.cMenuFilterUnassignedName);
                // The Settings keys appear here in a different order from their declarations
                // further down; this list, not the declaration order, decides the order of
                // attributes in the saved file.
                list.Add(MSProjectConfiguration.cMenuSettingsName);
                list.Add(MSProjectConfiguration.cMenuSettingsMenuName);
                list.Add(MSProjectConfiguration.cMenuSettingsProxyName);
				list.Add(MSProjectConfiguration.cMenuSettingsUserName);
                list.Add(MSProjectConfiguration.cMenuSettingsStatusFormsName);
				list.Add(MSProjectConfiguration.cMenuSettingsSharePointName);
				list.Add(MSProjectConfiguration.cMenuHelpName);
                list.Add(MSProjectConfiguration.cMenuHelpOnlineName);
                list.Add(MSProjectConfiguration.cMenuHelpSendFeedbackName);
                list.Add(MSProjectConfiguration.cMenuHelpSendLogName);
                list.Add(MSProjectConfiguration.cMenuHelpActivateName);
                list.Add(MSProjectConfiguration.cMenuHelpAboutName);
                return list;
            }
        }
        /// <summary>
        /// Used both as the root element name written by SaveXML and as the file's base name. The
        /// path is this text plus ".xml" appended directly to LocalConfigurationDirectory.
        /// </summary>
        private static string cMSProjectConfiguration = @"MSProjectConfiguration";
        /// <summary>
        /// Name of the child element under the root that carries one attribute per caption.
        /// findChildElement looks it up with an exact, case-sensitive comparison.
        /// </summary>
        private static string cMenu = @"Menu";
        private static string cResources = @"Resources";
        /// <summary>
        /// Each caption follows the same four-part pattern. A Name constant is the lookup key and
        /// the XML attribute name, and a Default constant is the built-in text. A private static
        /// field starts at that default, and a public static property wraps the field. Example:
        /// MenuShare starts as "Share". After LoadXML reads MenuShare="Publish", both the property
        /// and GetValue("MenuShare") return "Publish", while GetDefaultValue("MenuShare") still
        /// returns "Share". Adding a caption means adding all four parts, a MenuKeys entry, and a
        /// branch in GetValue, GetDefaultValue and SetValue.
        /// </summary>
        public const string cMenuShareName = @"MenuShare";
        public const string cMenuShareDefault = @"Share";
        private static string sMenuShare = MSProjectConfiguration.cMenuShareDefault;
        /// <summary>
        /// The setter stores whatever it is given without checking. The change lives only in memory
        /// until SaveXML writes it out, and GetValue reads the same field.
        /// </summary>
        public static string MenuShare { get { return sMenuShare; } set { MSProjectConfiguration.sMenuShare = value; } }
        public const string cMenuUpdateName = @"MenuUpdate";
        public const string cMenuUpdateDefault = @"Update";
        private static string sMenuUpdate = MSProjectConfiguration.cMenuUpdateDefault;
        public static string MenuUpdate { get { return sMenuUpdate; } set { MSProjectConfiguration.sMenuUpdate = value; } }
        public const string cMenuUnshareName = @"MenuUnshare";
        public const string cMenuUnshareDefault = @"Unshare";
        private static string sMenuUnshare = MSProjectConfiguration.cMenuUnshareDefault;
        public static string MenuUnshare { get { return sMenuUnshare; } set { MSProjectConfiguration.sMenuUnshare = value; } }
        public const string cMenuReportName = @"MenuReport";
        public const string cMenuReportDefault = @"Report";
        private static string sMenuReport = MSProjectConfiguration.cMenuReportDefault;
        public static string MenuReport { get { return sMenuReport; } set { MSProjectConfiguration.sMenuReport = value; } }
        public const string cMenuDashboardName = @"MenuDashboard";
        public const string cMenuDashboardDefault = @"Dashboard";
        private static string sMenuDashboard = MSProjectConfiguration.cMenuDashboardDefault;
        public static string MenuDashboard { get { return sMenuDashboard; } set { MSProjectConfiguration.sMenuDashboard = value; } }
        public const string cMenuImportName = @"MenuImport";
        public const string cMenuImportDefault = @"Import";
        private static string sMenuImport = MSProjectConfiguration.cMenuImportDefault;
        public static string MenuImport { get { return sMenuImport; } set { MSProjectConfiguration.sMenuImport = value; } }
        public const string cMenuExportName = @"MenuExport";
        public const string cMenuExportDefault = @"Export";
        private static string sMenuExport = MSProjectConfiguration.cMenuExportDefault;
        public static string MenuExport { get { return sMenuExport; } set { MSProjectConfiguration.sMenuExport = value; } }
        public const string cMenuRecoverName = @"MenuRecover";
        public const string cMenuRecoverDefault = @"Recover";
        private static string sMenuRecover = MSProjectConfiguration.cMenuRecoverDefault;
        /// <summary>
        /// Recover is the last top-level entry; the groups below start with a parent entry followed
        /// by its child entries, matching the grouping in MenuKeys.
        /// </summary>
        public static string MenuRecover { get { return sMenuRecover; } set { MSProjectConfiguration.sMenuRecover = value; } }


        /// <summary>
        /// Entries are identified by their Name constant, not by their display text. Two entries
        /// may therefore share a caption: this group's Settings entry and the top-level Settings
        /// entry both default to "Settings" but are stored and saved separately.
        /// </summary>
        public const string cMenuProjectName = @"MenuProject";
        public const string cMenuProjectDefault = @"Project";
        private static string sMenuProject = MSProjectConfiguration.cMenuProjectDefault;
        public static string MenuProject { get { return sMenuProject; } set { MSProjectConfiguration.sMenuProject = value; } }
        public const string cMenuProjectGoToName = @"MenuProjectGoTo";
        /// <summary>
        /// Captions such as "Go To" contain spaces, which is fine because they are saved as
        /// attribute values. Name constants, by contrast, become attribute names in the file, so
        /// they must remain valid XML names for the saved file to load again.
        /// </summary>
        public const string cMenuProjectGoToDefault = @"Go To";
        private static string sMenuProjectGoTo = MSProjectConfiguration.cMenuProjectGoToDefault;
        public static string MenuProjectGoTo { get { return sMenuProjectGoTo; } set { MSProjectConfiguration.sMenuProjectGoTo = value; } }
        public const string cMenuProjectGoToTaskName = @"MenuProjectGoToTask";
        public const string cMenuProjectGoToTaskDefault = @"Go To Task";
        private static string sMenuProjectGoToTask = MSProjectConfiguration.cMenuProjectGoToTaskDefault;
        public static string MenuProjectGoToTask { get { return sMenuProjectGoToTask; } set { MSProjectConfiguration.sMenuProjectGoToTask = value; } }
        public const string cMenuProjectSettingsName = @"MenuProjectSettings";
        public const string cMenuProjectSettingsDefault = @"Settings";
        private static string sMenuProjectSettings = MSProjectConfiguration.cMenuProjectSettingsDefault;
        public static string MenuProjectSettings { get { return sMenuProjectSettings; } set { MSProjectConfiguration.sMenuProjectSettings = value; } }
        /// <summary>
        /// A long key like this one is still just an attribute name in the Menu element. Renaming
        /// it means earlier saved files carry the old attribute, which SetValue would then ignore.
        /// </summary>
        public const string cMenuProjectEstimatesActualsSettingsName = @"MenuProjectEstimatesActualsSettings";
        public const string cMenuProjectEstimatesActualsSettingsDefault = @"Estimates and Actuals Settings";
        private static string sMenuProjectEstimatesActualsSettings = MSProjectConfiguration.cMenuProjectEstimatesActualsSettingsDefault;
        public static string MenuProjectEstimatesActualsSettings { get { return sMenuProjectEstimatesActualsSettings; } set { MSProjectConfiguration.sMenuProjectEstimatesActualsSettings = value; } }
        public const string cMenuProjectScheduleToEstimatesName = @"MenuProjectScheduleToEstimates";
        public const string cMenuProjectScheduleToEstimatesDefault = @"Copy Schedule to Estimates";
        private static string sMenuProjectScheduleToEstimates = MSProjectConfiguration.cMenuProjectScheduleToEstimatesDefault;
        public static string MenuProjectScheduleToEstimates { get { return sMenuProjectScheduleToEstimates; } set { MSProjectConfiguration.sMenuProjectScheduleToEstimates = value; } }
        public const string cMenuProjectScheduleToActualsName = @"MenuProjectScheduleToActuals";
        public const string cMenuProjectScheduleToActualsDefault = @"Copy Schedule to Actuals";
        private static string sMenuProjectScheduleToActuals = MSProjectConfiguration.cMenuProjectScheduleToActualsDefault;
        public static string MenuProjectScheduleToActuals { get { return sMenuProjectScheduleToActuals; } set { MSProjectConfiguration.sMenuProjectScheduleToActuals = value; } }
        public const string cMenuProjectApplyEstimatesName = @"MenuProjectApplyEstimates";
        public const string cMenuProjectApplyEstimatesDefault = @"Apply Estimates";
        private static string sMenuProjectApplyEstimates = MSProjectConfiguration.cMenuProjectApplyEstimatesDefault;
        public static string MenuProjectApplyEstimates { get { return sMenuProjectApplyEstimates; } set { MSProjectConfiguration.sMenuProjectApplyEstimates = value; } }
        public const string cMenuProjectApplyActualsName = @"MenuProjectApplyActuals";
        public const string cMenuProjectApplyActualsDefault = @"Apply Actuals";
        private static string sMenuProjectApplyActuals = MSProjectConfiguration.cMenuProjectApplyActualsDefault;
        public static string MenuProjectApplyActuals { get { return sMenuProjectApplyActuals; } set { MSProjectConfiguration.sMenuProjectApplyActuals = value; } }
        public const string cMenuProjectMarkReadName = @"MenuProjectMarkRead";
        public const string cMenuProjectMarkReadDefault = @"Mark Read";
        private static string sMenuProjectMarkRead = MSProjectConfiguration.cMenuProjectMarkReadDefault;
        public static string MenuProjectMarkRead { get { return sMenuProjectMarkRead; } set { MSProjectConfiguration.sMenuProjectMarkRead = value; } }

        /// <summary>
        /// Resource group: a parent entry followed by its child entries, each with its own key,
        /// default and field.
        /// </summary>
        public const string cMenuResourceName = @"MenuResource";
        public const string cMenuResourceDefault = @"Resource";
        private static string sMenuResource = MSProjectConfiguration.cMenuResourceDefault;
        public static string MenuResource { get { return sMenuResource; } set { MSProjectConfiguration.sMenuResource = value; } }
        public const string cMenuResourceInviteName = @"MenuResourceInvite";
        public const string cMenuResourceInviteDefault = @"Invite";
        private static string sMenuResourceInvite = MSProjectConfiguration.cMenuResourceInviteDefault;
        public static string MenuResourceInvite { get { return sMenuResourceInvite; } set { MSProjectConfiguration.sMenuResourceInvite = value; } }
        public const string cMenuResourceSendEmailName = @"MenuResourceSendEmail";
        public const string cMenuResourceSendEmailDefault = @"Send Email";
        private static string sMenuResourceSendEmail = MSProjectConfiguration.cMenuResourceSendEmailDefault;
        public static string MenuResourceSendEmail { get { return sMenuResourceSendEmail; } set { MSProjectConfiguration.sMenuResourceSendEmail = value; } }
        public const string cMenuResourceMapName = @"MenuResourceMap";
        /// <summary>
        /// The slash in this default is kept as ordinary text inside an attribute value and needs
        /// no escaping when saved.
        /// </summary>
        public const string cMenuResourceMapDefault = @"Reassign/Map";
        private static string sMenuResourceMap = MSProjectConfiguration.cMenuResourceMapDefault;
        public static string MenuResourceMap { get { return sMenuResourceMap; } set { MSProjectConfiguration.sMenuResourceMap = value; } }
        public const string cMenuResourceFieldsName = @"MenuResourceFields";
        public const string cMenuResourceFieldsDefault = @"Fields";
        private static string sMenuResourceFields = MSProjectConfiguration.cMenuResourceFieldsDefault;
        public static string MenuResourceFields { get { return sMenuResourceFields; } set { MSProjectConfiguration.sMenuResourceFields = value; } }
        public const string cMenuResourceFiltersName = @"MenuResourceFilters";
        public const string cMenuResourceFiltersDefault = @"Filters";
        private static string sMenuResourceFilters = MSProjectConfiguration.cMenuResourceFiltersDefault;
        public static string MenuResourceFilters { get { return sMenuResourceFilters; } set { MSProjectConfiguration.sMenuResourceFilters = value; } }
        public const string cMenuResourcePoolName = @"MenuResourcePool";
        public const string cMenuResourcePoolDefault = @"Pool";
        private static string sMenuResourcePool = MSProjectConfiguration.cMenuResourcePoolDefault;
        public static string MenuResourcePool { get { return sMenuResourcePool; } set { MSProjectConfiguration.sMenuResourcePool = value; } }

        /// <summary>
        /// Filter group: a parent entry followed by four child entries, persisted like every other
        /// caption through the Menu element.
        /// </summary>
        public const string cMenuFilterName = @"MenuFilter";
        public const string cMenuFilterDefault = @"Filter";
        private static string sMenuFilter = MSProjectConfiguration.cMenuFilterDefault;
        public static string MenuFilter { get { return sMenuFilter; } set { MSProjectConfiguration.sMenuFilter = value; } }
        public const string cMenuFilterAllTasksName = @"MenuFilterAllTasks";
        public const string cMenuFilterAllTasksDefault = @"All Tasks";
        private static string sMenuFilterAllTasks = MSProjectConfiguration.cMenuFilterAllTasksDefault;
        public static string MenuFilterAllTasks { get { return sMenuFilterAllTasks; } set { MSProjectConfiguration.sMenuFilterAllTasks = value; } }
        public const string cMenuFilterLateTasksName = @"MenuFilterLateTasks";
        public const string cMenuFilterLateTasksDefault = @"Late Tasks";
        private static string sMenuFilterLateTasks = MSProjectConfiguration.cMenuFilterLateTasksDefault;
        public static string MenuFilterLateTasks { get { return sMenuFilterLateTasks; } set { MSProjectConfiguration.sMenuFilterLateTasks = value; } }
        public const string cMenuFilterUnreadName = @"MenuFilterUnread";
        public const string cMenuFilterUnreadDefault = @"Unread";
        private static string sMenuFilterUnread = MSProjectConfiguration.cMenuFilterUnreadDefault;
        public static string MenuFilterUnread { get { return sMenuFilterUnread; } set { MSProjectConfiguration.sMenuFilterUnread = value; } }
        public const string cMenuFilterUnassignedName = @"MenuFilterUnassigned";
        public const string cMenuFilterUnassignedDefault = @"Unassigned";
        private static string sMenuFilterUnassigned = MSProjectConfiguration.cMenuFilterUnassignedDefault;
        public static string MenuFilterUnassigned { get { return sMenuFilterUnassigned; } set { MSProjectConfiguration.sMenuFilterUnassigned = value; } }

        /// <summary>
        /// Declarations here run Settings, User, Proxy, Menu, StatusForms, SharePoint. MenuKeys
        /// instead lists Menu, Proxy, User, StatusForms, SharePoint after Settings, and that list
        /// decides the saved attribute order.
        /// </summary>
        public const string cMenuSettingsName = @"MenuSettings";
        public const string cMenuSettingsDefault = @"Settings";
        private static string sMenuSettings = MSProjectConfiguration.cMenuSettingsDefault;
        public static string MenuSettings { get { return sMenuSettings; } set { MSProjectConfiguration.sMenuSettings = value; } }
        public const string cMenuSettingsUserName = @"MenuSettingsUser";
        public const string cMenuSettingsUserDefault = @"User";
        private static string sMenuSettingsUser = MSProjectConfiguration.cMenuSettingsUserDefault;
        public static string MenuSettingsUser { get { return sMenuSettingsUser; } set { MSProjectConfiguration.sMenuSettingsUser = value; } }
        public const string cMenuSettingsProxyName = @"MenuSettingsProxy";
        public const string cMenuSettingsProxyDefault = @"Proxy";
        private static string sMenuSettingsProxy = MSProjectConfiguration.cMenuSettingsProxyDefault;
        /// <summary>
        /// This property wraps a field declared a few lines further down. C# allows a member to
        /// refer to a field declared later. The field's initializer reads only a constant, so the
        /// order of static initialization has no effect on its starting value.
        /// </summary>
        public static string MenuSettingsMenu { get { return sMenuSettingsMenu; } set { MSProjectConfiguration.sMenuSettingsMenu = value; } }
        public static string MenuSettingsProxy { get { return sMenuSettingsProxy; } set { MSProjectConfiguration.sMenuSettingsProxy = value; } }
		/// <summary>
		/// Key for the entry whose caption defaults to "Menu". It is handled by all three key-based
		/// methods like the others.
		/// </summary>
		public const string cMenuSettingsMenuName = @"MenuSettingsMenu";
        public const string cMenuSettingsMenuDefault = @"Menu";
        private static string sMenuSettingsMenu = MSProjectConfiguration.cMenuSettingsMenuDefault;
        public const string cMenuSettingsStatusFormsName = @"MenuSettingsStatusForms";
        public const string cMenuSettingsStatusFormsDefault = @"Status Forms";
        private static string sMenuSettingsStatusForms = MSProjectConfiguration.cMenuSettingsStatusFormsDefault;
        public static string MenuSettingsStatusForms { get { return sMenuSettingsStatusForms; } set { MSProjectConfiguration.sMenuSettingsStatusForms = value; } }
		public const string cMenuSettingsSharePointName = @"MenuSettingsSharePoint";
		public const string cMenuSettingsSharePointDefault = @"SharePoint";
		private static string sMenuSettingsSharePoint = MSProjectConfiguration.cMenuSettingsSharePointDefault;
		public static string MenuSettingsSharePoint { get { return sMenuSettingsSharePoint; } set { MSProjectConfiguration.sMenuSettingsSharePoint = value; } }

		/// <summary>
		/// Help group: the parent Help entry followed by its child entries.
		/// </summary>
		public const string cMenuHelpName = @"MenuHelp";
        public const string cMenuHelpDefault = @"Help";
        private static string sMenuHelp = MSProjectConfiguration.cMenuHelpDefault;
        public static string MenuHelp { get { return sMenuHelp; } set { MSProjectConfiguration.sMenuHelp = value; } }
        public const string cMenuHelpOnlineName = @"MenuHelpOnline";
        public const string cMenuHelpOnlineDefault = @"Online";
        private static string sMenuHelpOnline = MSProjectConfiguration.cMenuHelpOnlineDefault;
        public static string MenuHelpOnline { get { return sMenuHelpOnline; } set { MSProjectConfiguration.sMenuHelpOnline = value; } }
        public const string cMenuHelpSendFeedbackName = @"MenuHelpSendFeedback";
        public const string cMenuHelpSendFeedbackDefault = @"Send Feedback";
        private static string sMenuHelpSendFeedback = MSProjectConfiguration.cMenuHelpSendFeedbackDefault;
        public static string MenuHelpSendFeedback { get { return sMenuHelpSendFeedback; } set { MSProjectConfiguration.sMenuHelpSendFeedback = value; } }
        public const string cMenuHelpSendLogName = @"MenuHelpSendLog";
        public const string cMenuHelpSendLogDefault = @"Send Log File to Support";
        private static string sMenuHelpSendLog = MSProjectConfiguration.cMenuHelpSendLogDefault;
        public static string MenuHelpSendLog { get { return sMenuHelpSendLog; } set { MSProjectConfiguration.sMenuHelpSendLog = value; } }
        /// <summary>
        /// The attribute key for this entry reads "MenuActivateHelp", with a word order unlike its
        /// neighbours. A saved file must use exactly that spelling, because loading compares keys
        /// case-sensitively and character for character.
        /// </summary>
        public const string cMenuHelpActivateName = @"MenuActivateHelp";
        public const string cMenuHelpActivateDefault = @"Activate";
        private static string sMenuHelpActivate = MSProjectConfiguration.cMenuHelpActivateDefault;
        public static string MenuHelpActivate { get { return sMenuHelpActivate; } set { MSProjectConfiguration.sMenuHelpActivate = value; } }
        public const string cMenuHelpAboutName = @"MenuHelpAbout";
        public const string cMenuHelpAboutDefault = @"About";
        private static string sMenuHelpAbout = MSProjectConfiguration.cMenuHelpAboutDefault;
        public static string MenuHelpAbout { get { return sMenuHelpAbout; } set { MSProjectConfiguration.sMenuHelpAbout = value; } }

        private static string cUnreadFieldName = @"UnreadFieldName";
		private static string cUnreadFieldDefault = @"Flag10";
		/// <summary>
		/// This field is public, so it can be written directly as well as through UnreadField. It
		/// is not in MenuKeys, and none of GetValue, GetDefaultValue or SetValue handles it, so
		/// LoadXML and SaveXML leave it unchanged. Its value lasts only for the life of the
		/// process.
		/// </summary>
		public static string sUnreadField = @"Flag10";
        public static string UnreadField { get { return sUnreadField; } set { MSProjectConfiguration.sUnreadField = value; } }

        /// <summary>
        /// The instructions text has a built-in default like the captions. It is also outside
        /// MenuKeys and the key-based methods, so it is neither saved nor loaded by this class.
        /// </summary>
        public const string cResourcesInstructionsName = @"ResourcesInstructions";
        public const string cResourcesInstructionsDefault = 
            @"When this form first appears, people matched as project resources are checked. You can remove them from Microsoft Project by unchecking their name. Or, you can add Microsoft Project resources by checking their name.";
        private static string sResourcesInstructions = MSProjectConfiguration.cResourcesInstructionsDefault;
        public static string ResourcesInstructions { get { return sResourcesInstructions; } set { MSProjectConfiguration.sResourcesInstructions = value; } }

        /// <summary>
        /// These two group names start as null and stay null until a caller sets them, so readers
        /// must handle null. Neither is saved or loaded by the XML methods here.
        /// </summary>
        private static string sResourceGroupName = null;
        public static string ResourceGroupName { get { return sResourceGroupName; } set { MSProjectConfiguration.sResourceGroupName = value; } }
        private static string sCustomGroupName = null;
        public static string CustomGroupName { get { return sCustomGroupName; } set { MSProjectConfiguration.sCustomGroupName = value; } }

       

        /// <summary>
        /// Compares the key with each Name constant using ordinary case-sensitive string equality
        /// and returns the current field for the first match. All Name constants differ, so at most
        /// one branch can match. An unknown key, a null key, or the key of a setting outside the
        /// menu set falls through to an empty string. A caller therefore cannot tell an unknown key
        /// from a caption that was set to "". The new modifier marks a hiding member; static calls
        /// bind to the type written at the call site.
        /// </summary>
        new public static string GetValue(string key)
        {
          
            // Example: GetValue("MenuShare") matches this first test and returns the current
            // sMenuShare. GetValue("menushare") matches no test because case differs, and reaches
            // the empty-string fallback.
            if (key == MSProjectConfiguration.cMenuShareName) { return MSProjectConfiguration.sMenuShare; }
            if (key == MSProjectConfiguration.cMenuUpdateName) { return MSProjectConfiguration.sMenuUpdate; }
            if (key == MSProjectConfiguration.cMenuUnshareName) { return MSProjectConfiguration.sMenuUnshare; }
            if (key == MSProjectConfiguration.cMenuReportName) { return MSProjectConfiguration.sMenuReport; }
            if (key == MSProjectConfiguration.cMenuDashboardName) { return MSProjectConfiguration.sMenuDashboard; }
            if (key == MSProjectConfiguration.cMenuImportName) { return MSProjectConfiguration.sMenuImport; }
            if (key == MSProjectConfiguration.cMenuExportName) { return MSProjectConfiguration.sMenuExport; }
            if (key == MSProjectConfiguration.cMenuRecoverName) { return MSProjectConfiguration.sMenuRecover; }
            if (key == MSProjectConfiguration.cMenuProjectName) { return MSProjectConfiguration.sMenuProject; }
            if (key == MSProjectConfiguration.cMenuProjectGoToName) { return MSProjectConfiguration.sMenuProjectGoTo; }
            if (key == MSProjectConfiguration.cMenuProjectGoToTaskName) { return MSProjectConfiguration.sMenuProjectGoToTask; }
            if (key == MSProjectConfiguration.cMenuProjectMarkReadName) { return MSProjectConfiguration.sMenuProjectMarkRead; }
            if (key == MSProjectConfiguration.cMenuProjectScheduleToEstimatesName) { return MSProjectConfiguration.sMenuProjectScheduleToEstimates; }
            if (key == MSProjectConfiguration.cMenuProjectScheduleToActualsName) { return MSProjectConfiguration.sMenuProjectScheduleToActuals; }
            if (key == MSProjectConfiguration.cMenuProjectApplyActualsName) { return MSProjectConfiguration.sMenuProjectApplyActuals; }
            if (key == MSProjectConfiguration.cMenuProjectApplyEstimatesName) { return MSProjectConfiguration.sMenuProjectApplyEstimates; }
            if (key == MSProjectConfiguration.cMenuProjectSettingsName) { return MSProjectConfiguration.sMenuProjectSettings; }
            if (key == MSProjectConfiguration.cMenuProjectEstimatesActualsSettingsName) { return MSProjectConfiguration.sMenuProjectEstimatesActualsSettings; }
            if (key == MSProjectConfiguration.cMenuResourceName) { return MSProjectConfiguration.sMenuResource; }
            if (key == MSProjectConfiguration.cMenuResourceInviteName) { return MSProjectConfiguration.sMenuResourceInvite; }
            if (key == MSProjectConfiguration.cMenuResourceSendEmailName) { return MSProjectConfiguration.sMenuResourceSendEmail; }
            if (key == MSProjectConfiguration.cMenuResourceMapName) { return MSProjectConfiguration.sMenuResourceMap; }
            if (key == MSProjectConfiguration.cMenuResourceFieldsName) { return MSProjectConfiguration.sMenuResourceFields; }
            if (key == MSProjectConfiguration.cMenuResourceFiltersName) { return MSProjectConfiguration.sMenuResourceFilters; }
            if (key == MSProjectConfiguration.cMenuResourcePoolName) { return MSProjectConfiguration.sMenuResourcePool; }
            if (key == MSProjectConfiguration.cMenuFilterName) { return MSProjectConfiguration.sMenuFilter; }
            if (key == MSProjectConfiguration.cMenuFilterAllTasksName) { return MSProjectConfiguration.sMenuFilterAllTasks; }
            if (key == MSProjectConfiguration.cMenuFilterLateTasksName) { return MSProjectConfiguration.sMenuFilterLateTasks; }
            if (key == MSProjectConfiguration.cMenuFilterUnreadName) { return MSProjectConfiguration.sMenuFilterUnread; }
            if (key == MSProjectConfiguration.cMenuFilterUnassignedName) { return MSProjectConfiguration.sMenuFilterUnassigned; }
            if (key == MSProjectConfiguration.cMenuSettingsName) { return MSProjectConfiguration.sMenuSettings; }
            if (key == MSProjectConfiguration.cMenuSettingsStatusFormsName) { return MSProjectConfiguration.sMenuSettingsStatusForms; }
			if (key == MSProjectConfiguration.cMenuSettingsSharePointName) { return MSProjectConfiguration.sMenuSettingsSharePoint; }
			if (key == MSProjectConfiguration.cMenuSettingsProxyName) { return MSProjectConfiguration.sMenuSettingsProxy; }
			if (key == MSProjectConfiguration.cMenuSettingsUserName) { return MSProjectConfiguration.sMenuSettingsUser; }
            if (key == MSProjectConfiguration.cMenuSettingsMenuName) { return MSProjectConfiguration.sMenuSettingsMenu; }
            if (key == MSProjectConfiguration.cMenuHelpName) { return MSProjectConfiguration.sMenuHelp; }
            if (key == MSProjectConfiguration.cMenuHelpAboutName) { return MSProjectConfiguration.sMenuHelpAbout; }
            if (key == MSProjectConfiguration.cMenuHelpActivateName) { return MSProjectConfiguration.sMenuHelpActivate; }
            if (key == MSProjectConfiguration.cMenuHelpSendFeedbackName) { return MSProjectConfiguration.sMenuHelpSendFeedback; }
            if (key == MSProjectConfiguration.cMenuHelpOnlineName) { return MSProjectConfiguration.sMenuHelpOnline; }
            if (key == MSProjectConfiguration.cMenuHelpSendLogName) { return MSProjectConfiguration.sMenuHelpSendLog; }
			// Fallback for every key without a branch above; saveMenu would write this empty value
			// for any such key taken from MenuKeys.
			return "";

		}
        /// <summary>
        /// Same key tests as GetValue, but it returns the Default constants. The result is never
        /// affected by SetValue, the property setters or LoadXML. Resetting one caption is
        /// SetValue(key, GetDefaultValue(key)). As in GetValue, unknown or null keys return an
        /// empty string, so resetting with such a key would pass "" to SetValue, which then ignores
        /// the key.
        /// </summary>
        new public static string GetDefaultValue(string key)
        {
            // Example: GetDefaultValue("MenuShare") returns "Share" even after the caption was
            // changed to "Publish".
            if (key == MSProjectConfiguration.cMenuShareName) { return MSProjectConfiguration.cMenuShareDefault; }
            if (key == MSProjectConfiguration.cMenuUpdateName) { return MSProjectConfiguration.cMenuUpdateDefault; }
            if (key == MSProjectConfiguration.cMenuUnshareName) { return MSProjectConfiguration.cMenuUnshareDefault; }
            if (key == MSProjectConfiguration.cMenuReportName) { return MSProjectConfiguration.cMenuReportDefault; }
            if (key == MSProjectConfiguration.cMenuDashboardName) { return MSProjectConfiguration.cMenuDashboardDefault; }
            if (key == MSProjectConfiguration.cMenuImportName) { return MSProjectConfiguration.cMenuImportDefault; }
            if (key == MSProjectConfiguration.cMenuExportName) { return MSProjectConfiguration.cMenuExportDefault; }
            if (key == MSProjectConfiguration.cMenuRecoverName) { return MSProjectConfiguration.cMenuRecoverDefault; }
            if (key == MSProjectConfiguration.cMenuProjectName) { return MSProjectConfiguration.cMenuProjectDefault; }
            if (key == MSProjectConfiguration.cMenuProjectGoToName) { return MSProjectConfiguration.cMenuProjectGoToDefault; }
            if (key == MSProjectConfiguration.cMenuProjectGoToTaskName) { return MSProjectConfiguration.cMenuProjectGoToTaskDefault; }
            if (key == MSProjectConfiguration.cMenuProjectMarkReadName) { return MSProjectConfiguration.cMenuProjectMarkReadDefault; }
            if (key == MSProjectConfiguration.cMenuProjectScheduleToEstimatesName) { return MSProjectConfiguration.cMenuProjectScheduleToEstimatesDefault; }
            if (key == MSProjectConfiguration.cMenuProjectScheduleToActualsName) { return MSProjectConfiguration.cMenuProjectScheduleToActualsDefault; }
            if (key == MSProjectConfiguration.cMenuProjectApplyActualsName) { return MSProjectConfiguration.cMenuProjectApplyActualsDefault; }
            if (key == MSProjectConfiguration.cMenuProjectApplyEstimatesName) { return MSProjectConfiguration.cMenuProjectApplyEstimatesDefault; }
            if (key == MSProjectConfiguration.cMenuProjectSettingsName) { return MSProjectConfiguration.cMenuProjectSettingsDefault; }
            if (key == MSProjectConfiguration.cMenuProjectEstimatesActualsSettingsName) { return MSProjectConfiguration.cMenuProjectEstimatesActualsSettingsDefault; }
            if (key == MSProjectConfiguration.cMenuResourceName) { return MSProjectConfiguration.cMenuResourceDefault; }
            if (key == MSProjectConfiguration.cMenuResourceInviteName) { return MSProjectConfiguration.cMenuResourceInviteDefault; }
            if (key == MSProjectConfiguration.cMenuResourceSendEmailName) { return MSProjectConfiguration.cMenuResourceSendEmailDefault; }
            if (key == MSProjectConfiguration.cMenuResourceMapName) { return MSProjectConfiguration.cMenuResourceMapDefault; }
            if (key == MSProjectConfiguration.cMenuResourceFieldsName) { return MSProjectConfiguration.cMenuResourceFieldsDefault; }
            if (key == MSProjectConfiguration.cMenuResourceFiltersName) { return MSProjectConfiguration.cMenuResourceFiltersDefault; }
            if (key == MSProjectConfiguration.cMenuResourcePoolName) { return MSProjectConfiguration.cMenuResourcePoolDefault; }
            if (key == MSProjectConfiguration.cMenuFilterName) { return MSProjectConfiguration.cMenuFilterDefault; }
            if (key == MSProjectConfiguration.cMenuFilterAllTasksName) { return MSProjectConfiguration.cMenuFilterAllTasksDefault; }
            if (key == MSProjectConfiguration.cMenuFilterLateTasksName) { return MSProjectConfiguration.cMenuFilterLateTasksDefault; }
            if (key == MSProjectConfiguration.cMenuFilterUnreadName) { return MSProjectConfiguration.cMenuFilterUnreadDefault; }
            if (key == MSProjectConfiguration.cMenuFilterUnassignedName) { return MSProjectConfiguration.cMenuFilterUnassignedDefault; }
            if (key == MSProjectConfiguration.cMenuSettingsName) { return MSProjectConfiguration.cMenuSettingsDefault; }
            if (key == MSProjectConfiguration.cMenuSettingsStatusFormsName) { return MSProjectConfiguration.cMenuSettingsStatusFormsDefault; }
			if (key == MSProjectConfiguration.cMenuSettingsSharePointName) { return MSProjectConfiguration.cMenuSettingsSharePointDefault; }
			if (key == MSProjectConfiguration.cMenuSettingsProxyName) { return MSProjectConfiguration.cMenuSettingsProxyDefault; }
			if (key == MSProjectConfiguration.cMenuSettingsUserName) { return MSProjectConfiguration.cMenuSettingsUserDefault; }
			if (key == MSProjectConfiguration.cMenuSettingsMenuName) { return MSProjectConfiguration.cMenuSettingsMenuDefault; }
            if (key == MSProjectConfiguration.cMenuHelpName) { return MSProjectConfiguration.cMenuHelpDefault; }
            if (key == MSProjectConfiguration.cMenuHelpAboutName) { return MSProjectConfiguration.cMenuHelpAboutDefault; }
            if (key == MSProjectConfiguration.cMenuHelpActivateName) { return MSProjectConfiguration.cMenuHelpActivateDefault; }
            if (key == MSProjectConfiguration.cMenuHelpSendFeedbackName) { return MSProjectConfiguration.cMenuHelpSendFeedbackDefault; }
            if (key == MSProjectConfiguration.cMenuHelpOnlineName) { return MSProjectConfiguration.cMenuHelpOnlineDefault; }
            if (key == MSProjectConfiguration.cMenuHelpSendLogName) { return MSProjectConfiguration.cMenuHelpSendLogDefault; }
			// Reached for any key not listed above, including keys of non-menu settings.
			return "";

        }

        /// <summary>
        /// Assigns the value to the field whose Name constant equals the key and returns at the
        /// first match. A key that matches nothing is ignored silently, with no error and no stored
        /// value. That behaviour lets loadMenu pass every attribute of the Menu element through
        /// without filtering: unknown attributes in the file are simply dropped. The value is
        /// stored as given, including an empty string.
        /// </summary>
        new public static void SetValue(string key, string value)
        {

            // Example: SetValue("MenuShare", "Publish") sets sMenuShare, so the MenuShare property
            // and GetValue("MenuShare") both return "Publish" afterwards.
            if (key == MSProjectConfiguration.cMenuShareName) { MSProjectConfiguration.sMenuShare = value; return; }
            if (key == MSProjectConfiguration.cMenuUpdateName) { MSProjectConfiguration.sMenuUpdate = value; return; }
            if (key == MSProjectConfiguration.cMenuUnshareName) { MSProjectConfiguration.sMenuUnshare = value; return; }
            if (key == MSProjectConfiguration.cMenuReportName) { MSProjectConfiguration.sMenuReport = value; return; }
            if (key == MSProjectConfiguration.cMenuDashboardName) { MSProjectConfiguration.sMenuDashboard = value; return; }
            if (key == MSProjectConfiguration.cMenuImportName) { MSProjectConfiguration.sMenuImport = value; return; }
            if (key == MSProjectConfiguration.cMenuExportName) { MSProjectConfiguration.sMenuExport = value; return; }
            if (key == MSProjectConfiguration.cMenuRecoverName) { MSProjectConfiguration.sMenuRecover = value; return; }
            if (key == MSProjectConfiguration.cMenuProjectName) { MSProjectConfiguration.sMenuProject = value; return; }
            if (key == MSProjectConfiguration.cMenuProjectGoToName) { MSProjectConfiguration.sMenuProjectGoTo = value; return; }
            if (key == MSProjectConfiguration.cMenuProjectGoToTaskName) { MSProjectConfiguration.sMenuProjectGoToTask = value; return; }
            if (key == MSProjectConfiguration.cMenuProjectMarkReadName) { MSProjectConfiguration.sMenuProjectMarkRead = value; return; }
            if (key == MSProjectConfiguration.cMenuProjectScheduleToEstimatesName) { MSProjectConfiguration.sMenuProjectScheduleToEstimates = value; return; }
            if (key == MSProjectConfiguration.cMenuProjectScheduleToActualsName) { MSProjectConfiguration.sMenuProjectScheduleToActuals = value; return; }
            if (key == MSProjectConfiguration.cMenuProjectApplyActualsName) { MSProjectConfiguration.sMenuProjectApplyActuals = value; return; }
            if (key == MSProjectConfiguration.cMenuProjectApplyEstimatesName) { MSProjectConfiguration.sMenuProjectApplyEstimates = value; return; }
            if (key == MSProjectConfiguration.cMenuProjectSettingsName) { MSProjectConfiguration.sMenuProjectSettings = value; return; }
            if (key == MSProjectConfiguration.cMenuProjectEstimatesActualsSettingsName) { MSProjectConfiguration.sMenuProjectEstimatesActualsSettings = value; return; }
            if (key == MSProjectConfiguration.cMenuResourceName) { MSProjectConfiguration.sMenuResource = value; return; }
            if (key == MSProjectConfiguration.cMenuResourceInviteName) { MSProjectConfiguration.sMenuResourceInvite = value; return; }
            if (key == MSProjectConfiguration.cMenuResourceSendEmailName) { MSProjectConfiguration.sMenuResourceSendEmail = value; return; }
            if (key == MSProjectConfiguration.cMenuResourceMapName) { MSProjectConfiguration.sMenuResourceMap = value; return; }
            if (key == MSProjectConfiguration.cMenuResourceFieldsName) { MSProjectConfiguration.sMenuResourceFields = value; return; }
            if (key == MSProjectConfiguration.cMenuResourceFiltersName) { MSProjectConfiguration.sMenuResourceFilters = value; return; }
            if (key == MSProjectConfiguration.cMenuResourcePoolName) { MSProjectConfiguration.sMenuResourcePool = value; return; }
            if (key == MSProjectConfiguration.cMenuFilterName) { MSProjectConfiguration.sMenuFilter = value; return; }
            if (key == MSProjectConfiguration.cMenuFilterAllTasksName) { MSProjectConfiguration.sMenuFilterAllTasks = value; return; }
            if (key == MSProjectConfiguration.cMenuFilterLateTasksName) { MSProjectConfiguration.sMenuFilterLateTasks = value; return; }
            if (key == MSProjectConfiguration.cMenuFilterUnreadName) { MSProjectConfiguration.sMenuFilterUnread = value; return; }
            if (key == MSProjectConfiguration.cMenuFilterUnassignedName) { MSProjectConfiguration.sMenuFilterUnassigned = value; return; }
            if (key == MSProjectConfiguration.cMenuSettingsName) { MSProjectConfiguration.sMenuSettings = value; return; }
            if (key == MSProjectConfiguration.cMenuSettingsStatusFormsName) { MSProjectConfiguration.sMenuSettingsStatusForms = value; return; }
			if (key == MSProjectConfiguration.cMenuSettingsSharePointName) { MSProjectConfiguration.sMenuSettingsSharePoint = value; return; }
			if (key == MSProjectConfiguration.cMenuSettingsProxyName) { MSProjectConfiguration.sMenuSettingsProxy = value; return; }
			if (key == MSProjectConfiguration.cMenuSettingsUserName) { MSProjectConfiguration.sMenuSettingsUser = value; return; }
			if (key == MSProjectConfiguration.cMenuSettingsMenuName) { MSProjectConfiguration.sMenuSettingsMenu = value; return; }
            if (key == MSProjectConfiguration.cMenuHelpName) { MSProjectConfiguration.sMenuHelp = value; return; }
            if (key == MSProjectConfiguration.cMenuHelpAboutName) { MSProjectConfiguration.sMenuHelpAbout = value; return; }
            if (key == MSProjectConfiguration.cMenuHelpActivateName) { MSProjectConfiguration.sMenuHelpActivate = value; return; }
            if (key == MSProjectConfiguration.cMenuHelpSendFeedbackName) { MSProjectConfiguration.sMenuHelpSendFeedback = value; return; }
            if (key == MSProjectConfiguration.cMenuHelpOnlineName) { MSProjectConfiguration.sMenuHelpOnline = value; return; }
            if (key == MSProjectConfiguration.cMenuHelpSendLogName) { MSProjectConfiguration.sMenuHelpSendLog = value; return; }

        }


        /// <summary>
        /// Enumerating an XmlElement yields its child nodes in document order. The foreach casts
        /// each node to XmlElement, so the children of the searched element are expected to be
        /// elements only. A comment or text node there would make the cast throw
        /// InvalidCastException. XmlDocument.Load drops insignificant whitespace by default, so
        /// indentation alone does not add such nodes. The method returns the first child whose
        /// qualified Name matches exactly, or null if none does.
        /// </summary>
        private static XmlElement findChildElement(XmlElement xmlElement, string childElementName)
        {
            foreach (XmlElement child in xmlElement)
            {
                // Name includes any namespace prefix, so a prefixed element such as x:Menu would
                // not match "Menu".
                if (child.Name == childElementName)
                {
                    return child;
                }
            }
            return null;
        }

        /// <summary>
        /// Applies the attributes of the root's Menu child to the captions. If there is no Menu
        /// element, nothing changes. Captions whose attribute is absent keep their current
        /// in-memory value rather than returning to the default. Loading therefore overwrites only
        /// the keys present in the file.
        /// </summary>
        private static void loadMenu(XmlElement xmlElement)
        {
            XmlElement cardElement = MSProjectConfiguration.findChildElement(xmlElement, MSProjectConfiguration.cMenu);
            // A file without a Menu element is accepted quietly; every caption keeps whatever
            // value it had before LoadXML.
            if (cardElement == null) { return; }

            XmlAttributeCollection attributes = cardElement.Attributes;
            // Well-formed XML cannot repeat an attribute on one element, so each key is applied at
            // most once per load.
            foreach (XmlAttribute attribute in attributes)
            {
                // Example: an attribute MenuHelpAbout="About Us" calls SetValue("MenuHelpAbout",
                // "About Us"), which sets sMenuHelpAbout. An attribute with an unrecognised name
                // matches no branch and is dropped.
                MSProjectConfiguration.SetValue(attribute.Name, attribute.Value);
            }
        }

		/// <summary>
		/// Loads captions from the file if both the directory and the file exist; otherwise it
		/// returns without error and the captions keep their current values. The path is built by
		/// plain concatenation, so the inherited LocalConfigurationDirectory must end with a
		/// directory separator for the file to be looked for inside that directory. Malformed XML
		/// makes XmlDocument.Load throw, and the exception reaches the caller. Parsing happens
		/// before any SetValue call, so in that case no caption has been changed.
		/// </summary>
		public static void LoadXML()
        {
            if (Directory.Exists(MSProjectConfiguration.LocalConfigurationDirectory) && File.Exists(MSProjectConfiguration.LocalConfigurationDirectory + MSProjectConfiguration.cMSProjectConfiguration + @".xml"))
            {
                XmlDocument xmlDocument = new XmlDocument();
                // With no resolver, Load does not fetch external resources such as a referenced
                // DTD while parsing the file.
                xmlDocument.XmlResolver = null;
                xmlDocument.Load(MSProjectConfiguration.LocalConfigurationDirectory + MSProjectConfiguration.cMSProjectConfiguration + @".xml");
                // The root element's name is not checked; any root with a Menu child supplies
                // captions.
                MSProjectConfiguration.loadMenu(xmlDocument.DocumentElement);
			}

        }
        #region saveAll

        /// <summary>
        /// Creates the Menu element under the given parent, then adds one attribute per MenuKeys
        /// entry, in list order, with the value GetValue returns. Example: if MenuShare is still at
        /// its default, the element gets MenuShare="Share". The element is appended to its parent
        /// before the attributes are added; its attributes are written out whenever the document is
        /// saved.
        /// </summary>
        private static void saveMenu(XmlDocument xmlDocument, XmlElement xmlElement)
        {
            XmlElement answerElement = xmlDocument.CreateElement(MSProjectConfiguration.cMenu);
            xmlElement.AppendChild(answerElement);
            foreach (string key in MSProjectConfiguration.MenuKeys)
            {
                // The key itself becomes the attribute name, which is why Name constants must be
                // valid XML names.
                XmlAttribute answerAnswerAttribute = xmlDocument.CreateAttribute(key);
                // GetValue returns the current in-memory caption, so values changed by setters or
                // SetValue since the last load are what get written.
                answerAnswerAttribute.Value = MSProjectConfiguration.GetValue(key);
                answerElement.Attributes.Append(answerAnswerAttribute);
            }
        }

        /// <summary>
        /// Builds a new document from scratch on each call and writes it over any existing file.
        /// The file therefore ends up containing only the captions in MenuKeys; anything else a
        /// previous file held is not carried over. The directory is created on demand. LoadXML
        /// reads back the same file name and the same Menu element that this method writes.
        /// </summary>
        public static void SaveXML()
        {
            XmlDocument xmlDocument = new XmlDocument();
            // The declaration is appended before the root element because an XML declaration must
            // be the first node of a document.
            XmlNode answerXmlNode = xmlDocument.CreateNode(XmlNodeType.XmlDeclaration, "", MSProjectConfiguration.cNamespaceURI);
            xmlDocument.AppendChild(answerXmlNode);

            // Root element named after the file, with empty prefix and namespace, so LoadXML's
            // plain name lookup on its children works.
            XmlElement answerXmlElement = xmlDocument.CreateElement("", MSProjectConfiguration.cMSProjectConfiguration, "");
            xmlDocument.AppendChild(answerXmlElement);

            // Only the Menu captions go into the file; the unread field, instructions and group
            // names are not written.
            MSProjectConfiguration.saveMenu(xmlDocument, answerXmlElement);

            // Directory.CreateDirectory also creates any missing parent directories along the
            // path.
            if (!Directory.Exists(MSProjectConfiguration.LocalConfigurationDirectory))
            {
                Directory.CreateDirectory(MSProjectConfiguration.LocalConfigurationDirectory);
            }
            // Save runs only when the directory exists at this point.
            if (Directory.Exists(MSProjectConfiguration.LocalConfigurationDirectory))
            {
                // Save replaces the whole file in one write. Captions whose keys are not in
                // MenuKeys do not appear in it, and the next LoadXML restores only what was
                // written here.
                xmlDocument.Save(MSProjectConfiguration.LocalConfigurationDirectory + MSProjectConfiguration.cMSProjectConfiguration + @".xml");
            }
        }
        #endregion
    }
}
