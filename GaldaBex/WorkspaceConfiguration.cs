/*
 * Holds workspace-wide settings in static fields and persists them to one XML file named
 * WorkspaceConfiguration.xml in LocalConfigurationDirectory, a path the base type supplies.
 * LoadXML reads that file if it exists and passes its root element to a series of load helpers.
 * Each helper finds its own child element by name through findChildElement and overwrites only the
 * settings it finds, so anything absent keeps its in-memory value. SaveXML builds a new document,
 * has the matching save helpers each append their section under the root, and writes the whole
 * file. Because all state is static, every caller in the process shares one copy, and LoadXML can
 * overwrite values set before it runs.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Xml;
using System.IO;

namespace GaldaBex
{
    /// <summary>
    /// Static-only settings holder; nothing here needs an instance, and
    /// LocalConfigurationDirectory, used to build the file path, is not declared in this class and
    /// so comes from BaseConfiguration.
    /// </summary>
    public class WorkspaceConfiguration : BaseConfiguration
    {
        #region Variables
        /// <summary>
        /// Used only when SaveXML creates the XML declaration node; the root and section elements
        /// are created without a namespace, and loading matches them by plain name.
        /// </summary>
        private const string cNamespaceURI = "http://www.vendor.example/WorkspaceConfiguration";

        /// <summary>
        /// Serves both as the root element name SaveXML writes and as the base of the file name,
        /// giving WorkspaceConfiguration.xml.
        /// </summary>
        private const string cWorkspaceConfiguration = "WorkspaceConfiguration";

        private const string cActiveFilters = "ActiveFilters";

        /// <summary>
        /// Section element names: each load helper looks for one of these directly under the root,
        /// and each save helper creates it, so renaming one makes files written earlier lose that
        /// section on the next load, which then keeps the current values.
        /// </summary>
        private const string cDisplay = "Display";

        private const string cCalculations = "Calculations";
        
        private const string cDesktopResources = "DesktopResources";

        /// <summary>
        /// Element names for the three resource filter lists; each element holds Row children, one
        /// string per Row.
        /// </summary>
        private const string cDesktopResourceFilterStartsWith = "DesktopResourcesStartsWith";
        private const string cDesktopResourceFilterEndsWith = "DesktopResourcesEndsWith";
        private const string cDesktopResourceFilterContains = "DesktopResourcesContains";

        private const string cDefaults = "Defaults";

        /// <summary>
        /// The four strings the static constructor puts into the Contains filter list before any
        /// file is loaded.
        /// </summary>
        private const string cNTAuthority = "NT AUTHORITY";
        private const string cSystemAccount = "System Account";
        private const string cSysAdministrator = "administrator";
        private const string cSharePointSrchCrl = "SharePointSrchCrl";

        // WorkspaceConfiguration - Display
        public const string cAddWorkspaceName = "AddWorkspace";
        /// <summary>
        /// Each display title has a Name constant, used as the attribute name on the Display
        /// element, and a Default constant, the starting value of its backing field.
        /// </summary>
        public const string cAddWorkspaceDefault = "Add Project";

        public const string cNewWorkspaceName = "NewWorkspace";
        public const string cNewWorkspaceDefault = "New Project";

        public const string cAddTemplateName = "AddTemplate";
        public const string cAddTemplateDefault = "Add Template";

        public const string cNewTemplateName = "NewTemplate";
        public const string cNewTemplateDefault = "New Template";

        public const string cActiveTaskFilterName = "ActiveTaskFilter";
        public const string cActiveTaskFilterDefault = "TasksAndMilestones";

        public const string cActiveGanttScaleName = "ActiveGanttScale";
        public const string cActiveGanttScaleDefault = "Days";

        // WorkspaceConfiguration - Calculations
        public const string cIncludeTaskCostsName = "IncludeTaskCosts";
        /// <summary>
        /// Calculation settings come in triples: a Name attribute holding display text, that text's
        /// Default value, and a DefaultName attribute holding the matching bool flag, for example
        /// IncludeTaskCosts and IncludeTaskCostsDefault, both on the Calculations element.
        /// </summary>
        public const string cIncludeTaskCostsDefault = "Add Cost1 - Cost10 Group";

        public const string cIncludeTaskCostsDefaultName = "IncludeTaskCostsDefault";

        public const string cIncludeResourceCostsName = "IncludeResourceCosts";
        public const string cIncludeResourceCostsDefault = "Add Resource Costs";

        public const string cIncludeResourceCostsDefaultName = "IncludeResourceCostsDefault";

        public const string cIncludeAssignmentCostsName = "IncludeAssignmentCosts";
        public const string cIncludeAssignmentCostsDefault = "Add Assignment Cost1 - Cost10 Group";

        public const string cIncludeAssignmentCostsDefaultName = "IncludeAssignmentCostsDefault";

        public const string cEstimatedDurationMinusActualDurationName = "EstimatedDurationMinusActualDuration";
        public const string cEstimatedDurationMinusActualDurationDefault = "Estimated Duration - Actual Duration";

        public const string cEstimatedDurationMinusActualDurationDefaultName = "EstimatedDurationMinusActualDurationDefault";

        public const string cEstimatedWorkMinusActualWorkName = "EstimatedWorkMinusActualWork";
        public const string cEstimatedWorkMinusActualWorkDefault = "Estimated Work - Actual Work";

        public const string cEstimatedWorkMinusActualWorkDefaultName = "EstimatedWorkMinusActualWorkDefault";

        public const string cSmartMilestonesName = "SmartMilestones";
        public const string cSmartMilestonesDefault = "Smart Milestones";

        public const string cSmartMilestonesDefaultName = "SmartMilestonesDefault";

        public const string cUpdateMSPPercentCompleteName = "UpdateMSPPercentComplete";
        public const string cUpdateMSPPercentCompleteDefault = "Update % Complete in Microsoft Project";

        public const string cUpdateMSPPercentCompleteDefaultName = "UpdateMSPPercentCompleteDefault";

        public const string cUpdateMSPEstimatesName = "UpdateMSPEstimates";
        public const string cUpdateMSPEstimatesDefault = "Update MS Project Baseline";

        public const string cUpdateMSPEstimatesDefaultName = "UpdateMSPEstimatesDefault";

        public const string cUpdateMSPActualsName = "UpdateMSPActuals";
        public const string cUpdateMSPActualsDefault = "Update MS Project Actuals";

        public const string cUpdateMSPActualsDefaultName = "UpdateMSPActualsDefault";

        // WorkspaceConfiguration - Desktop Resources
        public const string cModifyResourceGroupDefaultName = "ModifyResourceGroupDefault";

        /// <summary>
        /// Desktop resource settings have only a DefaultName constant, naming a bool attribute on
        /// the DesktopResources element, with no text counterpart.
        /// </summary>
        public const string cModifyResourceHyperlinkDefaultName = "ModifyResourceHyperlinkDefault";

        public const string cModifyResourceLastCommaFirstDefaultName = "ModifyResourceLastCommaFirstDefault";

        public const string cModifyResourceEmailDefaultName = "ModifyResourceEmailDefault";

        public const string cAddMembersAsResourcesDefaultName = "AddMembersAsResourcesDefault";

        public const string cUpdateMemberAndResourceDisplayNamesDefaultName = "UpdateMemberAndResourceDisplayNamesDefault";
        
        // WorkspaceConfiguration - Field Switches
        public const string cManagerFieldSwitchesName = "ManagerFieldSwitches";
        
        /// <summary>
        /// Unlike other settings, the field switch names are element names placed directly under
        /// the root, and each value is the element's text rather than an attribute.
        /// </summary>
        public const string cMemberFieldSwitchesName = "MemberFieldSwitches";
        
        public const string cGuestFieldSwitchesName = "GuestFieldSwitches";
        
        // WorkspaceConfiguration - Defaults
        public const string cAddNewTasksDefaultName = "AddNewTasksDefault";

        /// <summary>
        /// Attributes of the Defaults element; the two bools are stored as "1" or "0", unlike the
        /// True/False text used for other flags, and ServerTaskFilterDefault is stored as an enum
        /// member name.
        /// </summary>
        public const string cEnforceMemberAssignmentsDefaultName = "EnforceMemberAssignmentsDefault";
        
        public const string cServerTaskFilterDefaultName = "ServerTaskFilterDefault";
        #endregion

        /// <summary>
        /// All three filter lists start empty except Contains, which the static constructor seeds;
        /// when a load finds a list's element it replaces the list object entirely.
        /// </summary>
        private static List<string> sDesktopResourceFilterStartsWith = new List<string>();
        public static List<string> DesktopResourceFilterStartsWith
        {
            get { return sDesktopResourceFilterStartsWith; }
            // Null is ignored, so the getter never returns null; a non-null list is kept by
            // reference, so later changes the caller makes to it show up here and are written by
            // SaveXML.
            set { if (value != null) sDesktopResourceFilterStartsWith = value; }
        }

        private static List<string> sDesktopResourceFilterEndsWith = new List<string>();
        public static List<string> DesktopResourceFilterEndsWith
        {
            get { return sDesktopResourceFilterEndsWith; }
            set { if (value != null) sDesktopResourceFilterEndsWith = value; }
        }

        private static List<string> sDesktopResourceFilterContains = new List<string>();
        public static List<string> DesktopResourceFilterContains
        {
            get { return sDesktopResourceFilterContains; }
            set { if (value != null) sDesktopResourceFilterContains = value; }
        }
        
        #region Definitions
        /// <summary>
        /// Explicit numbers fix each member's integer value if members are added or reordered;
        /// neither enum is read or written by the XML code here.
        /// </summary>
        public enum DataSources
        {
            Unknown = 0,
            LocalWorkgroup = 1,
            CloudWorkgroup = 2,
            SharePoint = 3,
            Groove = 4,
            ProjectServer = 5,
            BaseCamp = 6
        }

        public enum IntegrationDataSources
        {
            Unknown = 0,
            MSProject = 1,
            MindManager = 2,
        }

        #endregion

        #region Workspace configuration properties
        // WorkspaceConfiguration - Display
        //\\//\\//\\//\\ Add Workspace Title //\\//\\//\\//\\
        private static string sAddWorkspace = cAddWorkspaceDefault;
        /// <summary>
        /// Read from and written to the AddWorkspace attribute of Display; the setter stores any
        /// value without checks.
        /// </summary>
        public static string AddWorkspace 
        {
            get { return sAddWorkspace; }
            set { sAddWorkspace = value; }
        }

        //\\//\\//\\//\\ New Workspace/New Workspace Title //\\//\\//\\//\\
        private static string sNewWorkspace = cNewWorkspaceDefault;
        /// <summary>
        /// Read from and written to the NewWorkspace attribute of Display, through the same path as
        /// AddWorkspace.
        /// </summary>
        public static string NewWorkspace
        {
            get { return sNewWorkspace; }
            set { sNewWorkspace = value; }
        }

        //\\//\\//\\//\\ Add Template Title //\\//\\//\\//\\
        private static string sAddTemplate = cAddTemplateDefault;
        public static string AddTemplate
        {
            get { return sAddTemplate; }
            set { sAddTemplate = value; }
        }

        //\\//\\//\\//\\ New Template/New Template Title //\\//\\//\\//\\
        private static string sNewTemplate = cNewTemplateDefault;
        public static string NewTemplate
        {
            get { return sNewTemplate; }
            set { sNewTemplate = value; }
        }

        //\\//\\//\\//\\ Default server task grid filter //\\//\\//\\//\\
        private static string sActiveTaskFilter = cActiveTaskFilterDefault;
        /// <summary>
        /// Kept only in memory: LoadXML and SaveXML do not read or write it, so it holds its
        /// default until code sets it.
        /// </summary>
        public static string ActiveTaskFilter
        {
            get { return sActiveTaskFilter; }
            set { sActiveTaskFilter = value; }
        }

        //\\//\\//\\//\\ Default Resource filter //\\//\\//\\//\\
        public static List<string> sActiveResourceIDsFilter = new List<string>();
        /// <summary>
        /// The public field and this property expose the same list; unlike the filter lists, the
        /// setter accepts null, and neither load nor save touches the list.
        /// </summary>
        public static List<string> ActiveResourceIDsFilter
        {
            get { return sActiveResourceIDsFilter; }
            set { sActiveResourceIDsFilter = value; }
        }

        //\\//\\//\\//\\ Default Gantt scale //\\//\\//\\//\\
        private static string sActiveGanttScale = cActiveGanttScaleDefault;
        /// <summary>
        /// Also kept only in memory; its value starts as "Days" and changes only through this
        /// setter.
        /// </summary>
        public static string ActiveGanttScale
        {
            get { return sActiveGanttScale; }
            set { sActiveGanttScale = value; }
        }

        // WorkspaceConfiguration - Calculations
        private static string sIncludeTaskCosts = cIncludeTaskCostsDefault;

        /// <summary>
        /// These flags are public fields rather than properties so the load code can pass them
        /// straight to Boolean.TryParse as out arguments; TryParse writes false whenever the text
        /// does not parse, so an attribute value of "yes" turns even a true default into false.
        /// </summary>
        public static bool IncludeTaskCostsDefault = false;

        /// <summary>
        /// Private text fields such as this one have no accessor in this class; they move only
        /// between the Calculations attributes and memory, through loadCalculations and
        /// saveCalculations.
        /// </summary>
        private static string sIncludeResourceCosts = cIncludeResourceCostsDefault;

        public static bool IncludeResourceCostsDefault = false;

        private static string sIncludeAssignmentCosts = cIncludeAssignmentCostsDefault;

        public static bool IncludeAssignmentCostsDefault = false;

        private static string sEstimatedDurationMinusActualDuration = cEstimatedDurationMinusActualDurationDefault;

        /// <summary>
        /// Starts true; SaveXML writes it as "True", which Boolean.TryParse reads back regardless
        /// of letter case, so a save and load keep the value.
        /// </summary>
        public static bool EstimatedDurationMinusActualDurationDefault = true;

        private static string sEstimatedWorkMinusActualWork = cEstimatedWorkMinusActualWorkDefault;

        public static bool EstimatedWorkMinusActualWorkDefault = true;

        private static string sSmartMilestones = cSmartMilestonesDefault;

        public static bool SmartMilestonesDefault = false;

        private static string sUpdateMSPPercentComplete = cUpdateMSPPercentCompleteDefault;

        public static bool UpdateMSPPercentCompleteDefault = true;

        private static string sUpdateMSPEstimates = cUpdateMSPEstimatesDefault;

        public static bool UpdateMSPEstimatesDefault = false;

        private static string sUpdateMSPActuals = cUpdateMSPActualsDefault;

        public static bool UpdateMSPActualsDefault = false;

        // WorkspaceConfiguration - Desktop Resources
        public static bool ModifyResourceGroupDefault = true;

        /// <summary>
        /// All six desktop resource flags start true and, like the calculation flags, are public
        /// fields so loadDesktopResources can use them directly as TryParse out targets.
        /// </summary>
        public static bool ModifyResourceHyperlinkDefault = true;

        public static bool ModifyResourceLastCommaFirstDefault = true;

        public static bool ModifyResourceEmailDefault = true;

        public static bool AddMembersAsResourcesDefault = true;

        public static bool UpdateMemberAndResourceDisplayNamesDefault = true;

        // WorkspaceConfiguration - Field Switches
        private static string sManagerFieldSwitches = null;
        /// <summary>
        /// Null until a file supplies a ManagerFieldSwitches element; once one is loaded, the value
        /// is that element's text, which is an empty string, not null, when the element is empty.
        /// </summary>
        public static string ManagerFieldSwitches
        {
            get { return sManagerFieldSwitches; }
            set { sManagerFieldSwitches = value; }
        }

        private static string sMemberFieldSwitches = null;
        /// <summary>
        /// Follows the same load and save path as ManagerFieldSwitches, using the
        /// MemberFieldSwitches element.
        /// </summary>
        public static string MemberFieldSwitches
        {
            get { return sMemberFieldSwitches; }
            set { sMemberFieldSwitches = value; }
        }

        private static string sGuestFieldSwitches = null;
        public static string GuestFieldSwitches
        {
            get { return sGuestFieldSwitches; }
            set { sGuestFieldSwitches = value; }
        }

        // WorkspaceConfiguration - Defaults
        private static bool sAddNewTasksDefault = false;
        /// <summary>
        /// Stored in the Defaults element as "1" or "0"; on load only the exact text "1" gives
        /// true, so "true" or "True" read back as false.
        /// </summary>
        public static bool AddNewTasksDefault
        {
            get { return sAddNewTasksDefault; }
            set { sAddNewTasksDefault = value; }
        }

        private static bool sEnforceMemberAssignmentsDefault = false;
        /// <summary>
        /// Uses the same "1"/"0" format as AddNewTasksDefault, under the
        /// EnforceMemberAssignmentsDefault attribute.
        /// </summary>
        public static bool EnforceMemberAssignmentsDefault
        {
            get { return sEnforceMemberAssignmentsDefault; }
            set { sEnforceMemberAssignmentsDefault = value; }
        }

        /// <summary>
        /// Starts as TasksAndMilestones; loadDefaults replaces it only when the attribute names a
        /// member that Enum.Parse accepts, and otherwise the exception is swallowed and this value
        /// stays.
        /// </summary>
        private static ProjectConfiguration.TaskFilters sServerTaskFilterDefault = ProjectConfiguration.TaskFilters.TasksAndMilestones;
        public static ProjectConfiguration.TaskFilters ServerTaskFilterDefault
        {
            get { return sServerTaskFilterDefault; }
            set { sServerTaskFilterDefault = value; }
        }
        #endregion

        #region Helper methods
        /// <summary>
        /// Runs once before the class's statics are first used, and after the field initializers,
        /// so the Contains list already exists when these four entries are added; a later LoadXML
        /// that finds a DesktopResourcesContains element discards them along with the rest of the
        /// old list.
        /// </summary>
        static WorkspaceConfiguration()
        {
            sDesktopResourceFilterContains.Add(cNTAuthority);
            sDesktopResourceFilterContains.Add(cSystemAccount);
            sDesktopResourceFilterContains.Add(cSysAdministrator);
            sDesktopResourceFilterContains.Add(cSharePointSrchCrl);
        }

        /// <summary>
        /// Scans only the direct element children of the given element and returns the first whose
        /// qualified Name equals the requested name exactly, or null when none does; later
        /// duplicates are ignored, and a prefixed name such as x:Display would not match Display.
        /// </summary>
        private static XmlElement findChildElement(XmlElement xmlElement, string childElementName)
        {
            XmlElement rtnElement = null;

            // The "*" path selects child elements only, so text, comments and deeper descendants
            // never reach the loop.
            foreach (XmlElement xmlChildElement2 in xmlElement.SelectNodes("*"))
            {
                if (xmlChildElement2.Name == childElementName)
                {
                    rtnElement = xmlChildElement2;
                    break; 
                }
            }

            return rtnElement;
        }
        #endregion

        #region XML load and save
        /// <summary>
        /// Does nothing when the directory or file is missing, leaving every setting at its current
        /// value; a file that is not well-formed makes XmlDocument.Load throw, and that exception
        /// reaches the caller before any setting has changed.
        /// </summary>
        public static void LoadXML()
        {
            // The path is built by plain concatenation, so LocalConfigurationDirectory needs a
            // trailing separator for the file to sit inside that directory; SaveXML builds the
            // same path, so both always agree.
            if (Directory.Exists(LocalConfigurationDirectory) && 
                File.Exists(LocalConfigurationDirectory + cWorkspaceConfiguration + ".xml"))   
            {
                XmlDocument xmlDocument = new XmlDocument();
                xmlDocument.Load(LocalConfigurationDirectory + cWorkspaceConfiguration + ".xml");
    
                // Each helper reads a separate element under the same root, so the call order does
                // not change the result, and a missing element or attribute leaves the settings it
                // covers untouched.
                loadDisplay(xmlDocument.DocumentElement);

                loadCalculations(xmlDocument.DocumentElement);

                loadDesktopResources(xmlDocument.DocumentElement);

                loadFieldSwitches(xmlDocument.DocumentElement);

                loadDefaults(xmlDocument.DocumentElement);

                loadDesktopResourceFilterStartsWith(xmlDocument.DocumentElement);

                loadDesktopResourceFilterEndsWith(xmlDocument.DocumentElement);

                loadDesktopResourceFilterContains(xmlDocument.DocumentElement);
            }   
        }

        /// <summary>
        /// Copies whichever of the four title attributes are present on Display into their
        /// properties; a missing attribute keeps its title, while an attribute that is present but
        /// empty sets the title to an empty string.
        /// </summary>
        private static void loadDisplay(XmlElement xmlElementRoot)
        {
            // WorkspaceConfiguration - Display
            XmlElement xmlElement = findChildElement(xmlElementRoot, cDisplay);

            // No Display element means every title keeps its current value.
            if (xmlElement == null)
            {
                return;
            }

            XmlAttributeCollection xmlAttributeCollection = xmlElement.Attributes;
            XmlAttribute xmlAttribute;

            xmlAttribute = xmlAttributeCollection[cAddWorkspaceName];
            if (xmlAttribute != null)
            {
                AddWorkspace = xmlAttribute.Value;
            }

            xmlAttribute = xmlAttributeCollection[cNewWorkspaceName];
            if (xmlAttribute != null)
            {
                NewWorkspace = xmlAttribute.Value;
            }

            xmlAttribute = xmlAttributeCollection[cAddTemplateName];
            if (xmlAttribute != null)
            {
                AddTemplate = xmlAttribute.Value;
            }

            xmlAttribute = xmlAttributeCollection[cNewTemplateName];
            if (xmlAttribute != null)
            {
                NewTemplate = xmlAttribute.Value;
            }
        }

        /// <summary>
        /// For each setting, reads the text attribute straight into its private field and the bool
        /// attribute through Boolean.TryParse into its public field. For example,
        /// SmartMilestonesDefault="True" or "true" gives true, while "1" gives false, because
        /// TryParse accepts only the words true and false.
        /// </summary>
        private static void loadCalculations(XmlElement xmlElementRoot)
        {
            // WorkspaceConfiguration - Calculations
            XmlElement xmlElement = findChildElement(xmlElementRoot, cCalculations);

            if (xmlElement == null)
            {
                return;
            }

            XmlAttributeCollection xmlAttributeCollection = xmlElement.Attributes;
            XmlAttribute xmlAttribute;

            xmlAttribute = xmlAttributeCollection[cIncludeTaskCostsName];
            if (xmlAttribute != null)
            {
                sIncludeTaskCosts = xmlAttribute.Value;
            }

            xmlAttribute = xmlAttributeCollection[cIncludeTaskCostsDefaultName];
            if (xmlAttribute != null)
            {
                // The return value is ignored, so a failed parse still overwrites the field, with
                // false.
                Boolean.TryParse(xmlAttribute.Value, out IncludeTaskCostsDefault);
            }

            xmlAttribute = xmlAttributeCollection[cIncludeResourceCostsName];
            if (xmlAttribute != null)
            {
                sIncludeResourceCosts = xmlAttribute.Value;
            }

            xmlAttribute = xmlAttributeCollection[cIncludeResourceCostsDefaultName];
            if (xmlAttribute != null)
            {
                Boolean.TryParse(xmlAttribute.Value, out IncludeResourceCostsDefault);
            }

            xmlAttribute = xmlAttributeCollection[cIncludeAssignmentCostsName];
            if (xmlAttribute != null)
            {
                sIncludeAssignmentCosts = xmlAttribute.Value;
            }

            xmlAttribute = xmlAttributeCollection[cIncludeAssignmentCostsDefaultName];
            if (xmlAttribute != null)
            {
                Boolean.TryParse(xmlAttribute.Value, out IncludeAssignmentCostsDefault);
            }

            xmlAttribute = xmlAttributeCollection[cEstimatedDurationMinusActualDurationName];
            if (xmlAttribute != null)
            {
                sEstimatedDurationMinusActualDuration = xmlAttribute.Value;
            }

            xmlAttribute = xmlAttributeCollection[cEstimatedDurationMinusActualDurationDefaultName];
            if (xmlAttribute != null)
            {
                Boolean.TryParse(xmlAttribute.Value, out EstimatedDurationMinusActualDurationDefault);
            }

            xmlAttribute = xmlAttributeCollection[cEstimatedWorkMinusActualWorkName];
            if (xmlAttribute != null)
            {
                sEstimatedWorkMinusActualWork = xmlAttribute.Value;
            }

            xmlAttribute = xmlAttributeCollection[cEstimatedWorkMinusActualWorkDefaultName];
            if (xmlAttribute != null)
            {
                Boolean.TryParse(xmlAttribute.Value, out EstimatedWorkMinusActualWorkDefault);
            }

            xmlAttribute = xmlAttributeCollection[cSmartMilestonesName];
            if (xmlAttribute != null)
            {
                sSmartMilestones = xmlAttribute.Value;
            }

            xmlAttribute = xmlAttributeCollection[cSmartMilestonesDefaultName];
            if (xmlAttribute != null)
            {
                Boolean.TryParse(xmlAttribute.Value, out SmartMilestonesDefault);
            }

            xmlAttribute = xmlAttributeCollection[cUpdateMSPPercentCompleteName];
            if (xmlAttribute != null)
            {
                sUpdateMSPPercentComplete = xmlAttribute.Value;
            }

            xmlAttribute = xmlAttributeCollection[cUpdateMSPPercentCompleteDefaultName];
            if (xmlAttribute != null)
            {
                Boolean.TryParse(xmlAttribute.Value, out UpdateMSPPercentCompleteDefault);
            }

            xmlAttribute = xmlAttributeCollection[cUpdateMSPEstimatesName];
            if (xmlAttribute != null)
            {
                sUpdateMSPEstimates = xmlAttribute.Value;
            }

            xmlAttribute = xmlAttributeCollection[cUpdateMSPEstimatesDefaultName];
            if (xmlAttribute != null)
            {
                Boolean.TryParse(xmlAttribute.Value, out UpdateMSPEstimatesDefault);
            }

            xmlAttribute = xmlAttributeCollection[cUpdateMSPActualsName];
            if (xmlAttribute != null)
            {
                sUpdateMSPActuals = xmlAttribute.Value;
            }

            xmlAttribute = xmlAttributeCollection[cUpdateMSPActualsDefaultName];
            if (xmlAttribute != null)
            {
                Boolean.TryParse(xmlAttribute.Value, out UpdateMSPActualsDefault);
            }
        }

        /// <summary>
        /// Applies the same TryParse pattern as loadCalculations to six flags on the
        /// DesktopResources element; since all six start true, an explicit False or any text that
        /// is not a true/false word turns a flag off.
        /// </summary>
        private static void loadDesktopResources(XmlElement xmlElementRoot)
        {
            // WorkspaceConfiguration - Desktop Resources
            XmlElement xmlElement = findChildElement(xmlElementRoot, cDesktopResources);

            if (xmlElement == null)
            {
                return;
            }

            XmlAttributeCollection xmlAttributeCollection = xmlElement.Attributes;
            XmlAttribute xmlAttribute;

            xmlAttribute = xmlAttributeCollection[cModifyResourceGroupDefaultName];
            if (xmlAttribute != null)
            {
                Boolean.TryParse(xmlAttribute.Value, out ModifyResourceGroupDefault);
            }

            xmlAttribute = xmlAttributeCollection[cModifyResourceHyperlinkDefaultName];
            if (xmlAttribute != null)
            {
                Boolean.TryParse(xmlAttribute.Value, out ModifyResourceHyperlinkDefault);
            }

            xmlAttribute = xmlAttributeCollection[cModifyResourceLastCommaFirstDefaultName];
            if (xmlAttribute != null)
            {
                Boolean.TryParse(xmlAttribute.Value, out ModifyResourceLastCommaFirstDefault);
            }

            xmlAttribute = xmlAttributeCollection[cModifyResourceEmailDefaultName];
            if (xmlAttribute != null)
            {
                Boolean.TryParse(xmlAttribute.Value, out ModifyResourceEmailDefault);
            }

            xmlAttribute = xmlAttributeCollection[cAddMembersAsResourcesDefaultName];
            if (xmlAttribute != null)
            {
                Boolean.TryParse(xmlAttribute.Value, out AddMembersAsResourcesDefault);
            }

            xmlAttribute = xmlAttributeCollection[cUpdateMemberAndResourceDisplayNamesDefaultName];
            if (xmlAttribute != null)
            {
                Boolean.TryParse(xmlAttribute.Value, out UpdateMemberAndResourceDisplayNamesDefault);
            }
        }

        /// <summary>
        /// Field switch elements sit directly under the root, so this looks for three separate
        /// elements rather than one section element, and each one it finds replaces its value
        /// independently of the others.
        /// </summary>
        private static void loadFieldSwitches(XmlElement xmlElementRoot)
        {
            // WorkspaceConfiguration - Field Switches
            XmlElement xmlElement = findChildElement(xmlElementRoot, cManagerFieldSwitchesName);

            if (xmlElement != null)
            {
                // InnerText joins the text of all descendants, so any nested markup inside the
                // element is flattened into one string.
                ManagerFieldSwitches = xmlElement.InnerText;
            }
            
            xmlElement = findChildElement(xmlElementRoot, cMemberFieldSwitchesName);

            if (xmlElement != null)
            {
                MemberFieldSwitches = xmlElement.InnerText;
            }

            xmlElement = findChildElement(xmlElementRoot, cGuestFieldSwitchesName);

            if (xmlElement != null)
            {
                GuestFieldSwitches = xmlElement.InnerText;
            }
        }

        /// <summary>
        /// Reads the two "1"/"0" flags and the server task filter from the Defaults element, each
        /// only if its attribute exists.
        /// </summary>
        private static void loadDefaults(XmlElement xmlElementRoot)
        {
            // WorkspaceConfiguration - Defaults
            XmlElement xmlElement = findChildElement(xmlElementRoot, cDefaults);

            if (xmlElement == null)
            {
                return;
            }

            XmlAttributeCollection xmlAttributeCollection = xmlElement.Attributes;
            XmlAttribute xmlAttribute;

            xmlAttribute = xmlAttributeCollection[cAddNewTasksDefaultName];
            if (xmlAttribute != null)
            {
                // Only the exact text "1" gives true; any other text gives false, which matches
                // the "1"/"0" that saveDefaults writes.
                sAddNewTasksDefault = xmlAttribute.Value == "1";
            }
            
            xmlAttribute = xmlAttributeCollection[cEnforceMemberAssignmentsDefaultName];
            if (xmlAttribute != null)
            {
                sEnforceMemberAssignmentsDefault = xmlAttribute.Value == "1";
            }

            // Enum.Parse is case-sensitive here and throws for text that is not a member name, for
            // example "tasksandmilestones"; the empty catch keeps the previous filter value.
            try
            {
                xmlAttribute = xmlAttributeCollection[cServerTaskFilterDefaultName];
                if (xmlAttribute != null)
                {
                    sServerTaskFilterDefault = (ProjectConfiguration.TaskFilters)Enum.Parse(typeof(ProjectConfiguration.TaskFilters), xmlAttribute.Value);
                }
            }
            catch (Exception)
            {}
        }

        /// <summary>
        /// Appends a new Display element to the root and writes the four titles from their backing
        /// fields as attributes, under the same names loadDisplay reads.
        /// </summary>
        private static void saveDisplay(XmlDocument xmlDocument, XmlElement xmlElementRoot)
        {
            // WorkspaceConfiguration - Display
            XmlElement xmlElement = xmlDocument.CreateElement(cDisplay);
            xmlElementRoot.AppendChild(xmlElement);
            XmlAttribute xmlAttribute;

            xmlAttribute = xmlDocument.CreateAttribute(cAddWorkspaceName);
            xmlAttribute.Value = sAddWorkspace;
            xmlElement.Attributes.Append(xmlAttribute);

            xmlAttribute = xmlDocument.CreateAttribute(cNewWorkspaceName);
            xmlAttribute.Value = sNewWorkspace;
            xmlElement.Attributes.Append(xmlAttribute);

            xmlAttribute = xmlDocument.CreateAttribute(cAddTemplateName);
            xmlAttribute.Value = sAddTemplate;
            xmlElement.Attributes.Append(xmlAttribute);

            xmlAttribute = xmlDocument.CreateAttribute(cNewTemplateName);
            xmlAttribute.Value = sNewTemplate;
            xmlElement.Attributes.Append(xmlAttribute);
        }

        /// <summary>
        /// Writes every calculation text and flag, changed or not, so a saved file always has the
        /// full set; bool.ToString gives "True" or "False", which loadCalculations parses back.
        /// </summary>
        private static void saveCalculations(XmlDocument xmlDocument, XmlElement xmlElementRoot)
        {
            // WorkspaceConfiguration - Calculations
            XmlElement xmlElement = xmlDocument.CreateElement(cCalculations);
            xmlElementRoot.AppendChild(xmlElement);
            XmlAttribute xmlAttribute;

            xmlAttribute = xmlDocument.CreateAttribute(cIncludeTaskCostsName);
            xmlAttribute.Value = sIncludeTaskCosts;
            xmlElement.Attributes.Append(xmlAttribute);

            xmlAttribute = xmlDocument.CreateAttribute(cIncludeTaskCostsDefaultName);
            xmlAttribute.Value = IncludeTaskCostsDefault.ToString();
            xmlElement.Attributes.Append(xmlAttribute);

            xmlAttribute = xmlDocument.CreateAttribute(cIncludeResourceCostsName);
            xmlAttribute.Value = sIncludeResourceCosts;
            xmlElement.Attributes.Append(xmlAttribute);

            xmlAttribute = xmlDocument.CreateAttribute(cIncludeResourceCostsDefaultName);
            xmlAttribute.Value = IncludeResourceCostsDefault.ToString();
            xmlElement.Attributes.Append(xmlAttribute);

            xmlAttribute = xmlDocument.CreateAttribute(cIncludeAssignmentCostsName);
            xmlAttribute.Value = sIncludeAssignmentCosts;
            xmlElement.Attributes.Append(xmlAttribute);

            xmlAttribute = xmlDocument.CreateAttribute(cIncludeAssignmentCostsDefaultName);
            xmlAttribute.Value = IncludeAssignmentCostsDefault.ToString();
            xmlElement.Attributes.Append(xmlAttribute);

            xmlAttribute = xmlDocument.CreateAttribute(cEstimatedDurationMinusActualDurationName);
            xmlAttribute.Value = sEstimatedDurationMinusActualDuration;
            xmlElement.Attributes.Append(xmlAttribute);
            
            xmlAttribute = xmlDocument.CreateAttribute(cEstimatedDurationMinusActualDurationDefaultName);
            xmlAttribute.Value = EstimatedDurationMinusActualDurationDefault.ToString();
            xmlElement.Attributes.Append(xmlAttribute);

            xmlAttribute = xmlDocument.CreateAttribute(cEstimatedWorkMinusActualWorkName);
            xmlAttribute.Value = sEstimatedWorkMinusActualWork;
            xmlElement.Attributes.Append(xmlAttribute);
            
            xmlAttribute = xmlDocument.CreateAttribute(cEstimatedWorkMinusActualWorkDefaultName);
            xmlAttribute.Value = EstimatedWorkMinusActualWorkDefault.ToString();
            xmlElement.Attributes.Append(xmlAttribute);

            xmlAttribute = xmlDocument.CreateAttribute(cSmartMilestonesName);
            xmlAttribute.Value = sSmartMilestones;
            xmlElement.Attributes.Append(xmlAttribute);
            
            xmlAttribute = xmlDocument.CreateAttribute(cSmartMilestonesDefaultName);
            xmlAttribute.Value = SmartMilestonesDefault.ToString();
            xmlElement.Attributes.Append(xmlAttribute);

            xmlAttribute = xmlDocument.CreateAttribute(cUpdateMSPPercentCompleteName);
            xmlAttribute.Value = sUpdateMSPPercentComplete;
            xmlElement.Attributes.Append(xmlAttribute);
            
            xmlAttribute = xmlDocument.CreateAttribute(cUpdateMSPPercentCompleteDefaultName);
            xmlAttribute.Value = UpdateMSPPercentCompleteDefault.ToString();
            xmlElement.Attributes.Append(xmlAttribute);

            xmlAttribute = xmlDocument.CreateAttribute(cUpdateMSPEstimatesName);
            xmlAttribute.Value = sUpdateMSPEstimates;
            xmlElement.Attributes.Append(xmlAttribute);
            
            xmlAttribute = xmlDocument.CreateAttribute(cUpdateMSPEstimatesDefaultName);
            xmlAttribute.Value = UpdateMSPEstimatesDefault.ToString();
            xmlElement.Attributes.Append(xmlAttribute);

            xmlAttribute = xmlDocument.CreateAttribute(cUpdateMSPActualsName);
            xmlAttribute.Value = sUpdateMSPActuals;
            xmlElement.Attributes.Append(xmlAttribute);
            
            xmlAttribute = xmlDocument.CreateAttribute(cUpdateMSPActualsDefaultName);
            xmlAttribute.Value = UpdateMSPActualsDefault.ToString();
            xmlElement.Attributes.Append(xmlAttribute);
        }

        /// <summary>
        /// Mirrors loadDesktopResources: six attributes, each holding its flag's True/False text.
        /// </summary>
        private static void saveDesktopResources(XmlDocument xmlDocument, XmlElement xmlElementRoot)
        {
            // WorkspaceConfiguration - Desktop Resources
            XmlElement xmlElement = xmlDocument.CreateElement(cDesktopResources);
            xmlElementRoot.AppendChild(xmlElement);
            XmlAttribute xmlAttribute;

            xmlAttribute = xmlDocument.CreateAttribute(cModifyResourceGroupDefaultName);
            xmlAttribute.Value = ModifyResourceGroupDefault.ToString();
            xmlElement.Attributes.Append(xmlAttribute);

            xmlAttribute = xmlDocument.CreateAttribute(cModifyResourceHyperlinkDefaultName);
            xmlAttribute.Value = ModifyResourceHyperlinkDefault.ToString();
            xmlElement.Attributes.Append(xmlAttribute);

            xmlAttribute = xmlDocument.CreateAttribute(cModifyResourceLastCommaFirstDefaultName);
            xmlAttribute.Value = ModifyResourceLastCommaFirstDefault.ToString();
            xmlElement.Attributes.Append(xmlAttribute);

            xmlAttribute = xmlDocument.CreateAttribute(cModifyResourceEmailDefaultName);
            xmlAttribute.Value = ModifyResourceEmailDefault.ToString();
            xmlElement.Attributes.Append(xmlAttribute);

            xmlAttribute = xmlDocument.CreateAttribute(cAddMembersAsResourcesDefaultName);
            xmlAttribute.Value = AddMembersAsResourcesDefault.ToString();
            xmlElement.Attributes.Append(xmlAttribute);

            xmlAttribute = xmlDocument.CreateAttribute(cUpdateMemberAndResourceDisplayNamesDefaultName);
            xmlAttribute.Value = UpdateMemberAndResourceDisplayNamesDefault.ToString();
            xmlElement.Attributes.Append(xmlAttribute);
        }

        /// <summary>
        /// Writes the three switch strings as elements straight under the root, not inside a
        /// section element, because that is where loadFieldSwitches looks for them.
        /// </summary>
        private static void saveFieldSwitches(XmlDocument xmlDocument, XmlElement xmlElementRoot)
        {
            // WorkspaceConfiguration - Field Switches
            XmlElement xmlElement = xmlDocument.CreateElement(cManagerFieldSwitchesName);
            xmlElement.InnerText = sManagerFieldSwitches;
            xmlElementRoot.AppendChild(xmlElement);

            xmlElement = xmlDocument.CreateElement(cMemberFieldSwitchesName);
            xmlElement.InnerText = sMemberFieldSwitches;
            xmlElementRoot.AppendChild(xmlElement);

            xmlElement = xmlDocument.CreateElement(cGuestFieldSwitchesName);
            xmlElement.InnerText = sGuestFieldSwitches;
            xmlElementRoot.AppendChild(xmlElement);
        }

        /// <summary>
        /// Writes the flags as "1"/"0" and the filter as its enum member name, the formats
        /// loadDefaults expects; for example, TasksAndMilestones is written as that text and parsed
        /// back by Enum.Parse.
        /// </summary>
        private static void saveDefaults(XmlDocument xmlDocument, XmlElement xmlElementRoot)
        {
            // WorkspaceConfiguration - Defaults
            XmlElement xmlElement = xmlDocument.CreateElement(cDefaults);
            xmlElementRoot.AppendChild(xmlElement);
            XmlAttribute xmlAttribute;

            xmlAttribute = xmlDocument.CreateAttribute(cAddNewTasksDefaultName);
            xmlAttribute.Value = sAddNewTasksDefault ? "1" : "0";
            xmlElement.Attributes.Append(xmlAttribute);
            
            xmlAttribute = xmlDocument.CreateAttribute(cEnforceMemberAssignmentsDefaultName);
            xmlAttribute.Value = sEnforceMemberAssignmentsDefault ? "1" : "0";
            xmlElement.Attributes.Append(xmlAttribute);

            xmlAttribute = xmlDocument.CreateAttribute(cServerTaskFilterDefaultName);
            xmlAttribute.Value = sServerTaskFilterDefault.ToString();
            xmlElement.Attributes.Append(xmlAttribute);
        }

        /// <summary>
        /// When the element exists, builds a new list from the text of its Row children in document
        /// order, skipping children with other names, so an element with no Row children leaves an
        /// empty list; when the element is absent, the existing list is left alone.
        /// </summary>
        private static void loadDesktopResourceFilterStartsWith(XmlElement xmlElementRoot)
        {
            XmlElement xmlElement = findChildElement(xmlElementRoot, cDesktopResourceFilterStartsWith);

            if (xmlElement == null)
            {
                return;
            }

            // A new list object is assigned rather than the old one being cleared, so a list a
            // caller got earlier from DesktopResourceFilterStartsWith keeps its old entries and is
            // no longer the one this setting uses.
            sDesktopResourceFilterStartsWith = new List<string>();

            // Only children named exactly Row count, and their text is taken as is, with no
            // trimming, so " abc" keeps its leading space.
            foreach (XmlElement xmlChildElement in xmlElement)
            {
                if (xmlChildElement.Name == "Row")
                {
                    sDesktopResourceFilterStartsWith.Add(xmlChildElement.InnerText);
                }
            }
        }

        /// <summary>
        /// Always writes the element, even for an empty list, so the next load replaces the list
        /// with an empty one rather than keeping what was in memory; entries go out in list order
        /// as Row elements, duplicates included.
        /// </summary>
        private static void saveDesktopResourceFilterStartsWith(XmlDocument xmlDocument, XmlElement xmlElementRoot)
        {
            XmlElement xmlElement = xmlDocument.CreateElement(cDesktopResourceFilterStartsWith);
            xmlElementRoot.AppendChild(xmlElement);

            XmlElement xmlChildElement;

            foreach (string desktopResourceFilterStartsWith in sDesktopResourceFilterStartsWith)
            {
                xmlChildElement = xmlDocument.CreateElement("Row");
                
                xmlChildElement.InnerText = desktopResourceFilterStartsWith;
                
                xmlElement.AppendChild(xmlChildElement);
            }
        }

        /// <summary>
        /// Follows the same rules as the StartsWith loader, applied to the EndsWith element and
        /// list.
        /// </summary>
        private static void loadDesktopResourceFilterEndsWith(XmlElement xmlElementRoot)
        {
            XmlElement xmlElement = findChildElement(xmlElementRoot, cDesktopResourceFilterEndsWith);

            if (xmlElement == null)
            {
                return;
            }

            sDesktopResourceFilterEndsWith = new List<string>();

            foreach (XmlElement xmlChildElement in xmlElement)
            {
                if (xmlChildElement.Name == "Row")
                {
                    sDesktopResourceFilterEndsWith.Add(xmlChildElement.InnerText);
                }
            }
        }

        /// <summary>
        /// Writes the EndsWith list as Row elements in list order, always creating the container
        /// element, as the StartsWith saver does.
        /// </summary>
        private static void saveDesktopResourceFilterEndsWith(XmlDocument xmlDocument, XmlElement xmlElementRoot)
        {
            XmlElement xmlElement = xmlDocument.CreateElement(cDesktopResourceFilterEndsWith);
            xmlElementRoot.AppendChild(xmlElement);

            XmlElement xmlChildElement;

            foreach (string desktopResourceFilterEndsWith in sDesktopResourceFilterEndsWith)
            {
                xmlChildElement = xmlDocument.CreateElement("Row");

                xmlChildElement.InnerText = desktopResourceFilterEndsWith;

                xmlElement.AppendChild(xmlChildElement);
            }
        }

        /// <summary>
        /// Follows the same pattern as the StartsWith loader; here replacement matters most,
        /// because a file with this element, even an empty one, discards the four entries the
        /// static constructor added.
        /// </summary>
        private static void loadDesktopResourceFilterContains(XmlElement xmlElementRoot)
        {
            XmlElement xmlElement = findChildElement(xmlElementRoot, cDesktopResourceFilterContains);

            if (xmlElement == null)
            {
                return;
            }

            // After this assignment, only entries from the file remain; the constructor's four are
            // not merged back in.
            sDesktopResourceFilterContains = new List<string>();

            foreach (XmlElement xmlChildElement in xmlElement)
            {
                if (xmlChildElement.Name == "Row")
                {
                    sDesktopResourceFilterContains.Add(xmlChildElement.InnerText);
                }
            }
        }

        /// <summary>
        /// The constructor's entries stay in this list until a load replaces them, so the first
        /// save writes them to the file, and from then on they come back from the file rather than
        /// from the constructor.
        /// </summary>
        private static void saveDesktopResourceFilterContains(XmlDocument xmlDocument, XmlElement xmlElementRoot)
        {
            XmlElement xmlElement = xmlDocument.CreateElement(cDesktopResourceFilterContains);
            xmlElementRoot.AppendChild(xmlElement);

            XmlElement xmlChildElement;

            foreach (string desktopResourceFilterContains in sDesktopResourceFilterContains)
            {
                xmlChildElement = xmlDocument.CreateElement("Row");

                xmlChildElement.InnerText = desktopResourceFilterContains;

                xmlElement.AppendChild(xmlChildElement);
            }
        }

        /// <summary>
        /// Builds the document from scratch each time, so anything in an existing file that the
        /// save helpers do not write is lost when the file is overwritten. The section order here
        /// only sets element order in the file; loading finds sections by name and does not depend
        /// on it.
        /// </summary>
        public static void SaveXML()
        {
            XmlDocument xmlDocument = new XmlDocument();

            XmlNode xmlNode = xmlDocument.CreateNode(XmlNodeType.XmlDeclaration, "", cNamespaceURI);

            xmlDocument.AppendChild(xmlNode);

            // The root is created with an empty prefix and namespace, so its name is the plain
            // WorkspaceConfiguration that the load side never checks but a reader of the file will
            // see.
            XmlElement xmlElement = xmlDocument.CreateElement("", cWorkspaceConfiguration, "");
            xmlDocument.AppendChild(xmlElement);

            saveDisplay(xmlDocument, xmlElement);

            saveCalculations(xmlDocument, xmlElement);

            saveDesktopResources(xmlDocument, xmlElement);

            saveFieldSwitches(xmlDocument, xmlElement);

            saveDefaults(xmlDocument, xmlElement);

            saveDesktopResourceFilterStartsWith(xmlDocument, xmlElement);

            saveDesktopResourceFilterEndsWith(xmlDocument, xmlElement);

            saveDesktopResourceFilterContains(xmlDocument, xmlElement);

            // Creates the directory on first save; the second check guards the Save call so it
            // runs only once the directory exists.
            if (!Directory.Exists(LocalConfigurationDirectory))
            {
                Directory.CreateDirectory(LocalConfigurationDirectory);
            }

            if (Directory.Exists(LocalConfigurationDirectory))
            {
                // Save replaces any existing file at this path, using the same concatenated path
                // that LoadXML reads.
                xmlDocument.Save(LocalConfigurationDirectory + cWorkspaceConfiguration + ".xml");
            }
        }
        #endregion
    }
}
