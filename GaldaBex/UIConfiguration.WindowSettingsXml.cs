/*
 * Reads and writes the user-interface settings kept in UIConfiguration.xml under the local
 * configuration directory, and exposes a set of static caption and window-title strings backed by
 * static fields. LoadXML opens the file and hands the root element to one loader per section. Each
 * loader finds its section with findChildElement and copies that section's attributes into typed
 * static fields or, for the key-value sections, passes them to SetValue. SaveXML runs the mirror
 * path: it builds a fresh document and calls one saver per section, each appending a child element
 * whose attributes come from the static fields or from GetValue over a key list. Loaders and
 * savers agree only through the shared element and attribute name constants, and all state is
 * static, so a load changes the values the whole process sees.
 */
using System.Xml;
using System.IO;
using System.Windows;
using System.Windows.Forms;

namespace GaldaBex
{
	/// <summary>
	/// Summary description for UIConfiguration.
	/// </summary>
	public partial class UIConfiguration
	{
        /// <summary>
        /// No caption for Yes No Confirm box
        /// </summary>
        public static string YesNoConfirmBoxNoCaption
        {
            // Every property in this group passes straight through to a static backing field: the
            // getter returns the field unchanged, and the setter stores the given value, null
            // included, with no check and no change notification.
            get
            {
                return sYesNoConfirmBoxNoCaption;
            }
            set
            {
                sYesNoConfirmBoxNoCaption = value;
            }
        }
        /// <summary>
        /// Checkbox label for post Save Synch checkbox
        /// </summary>
        public static string CheckboxSynchPostSaveCaption
        {
            get
            {
                return sCheckboxSynchPostSaveCaption;
            }
            // Because the backing field is static, assigning here changes the caption for every
            // reader in the process at once.
            set
            {
                sCheckboxSynchPostSaveCaption = value;
            }
        }
        /// <summary>
        /// Checkbox label for Do Not Remind Me checkbox
        /// </summary>
        public static string DoNotRemindMeCaption
        {
            get
            {
                return sDoNotRemindMeCaption;
            }
            set
            {
                sDoNotRemindMeCaption = value;
            }
        }
        /// <summary>
        /// Share Project Confirm Caption
        /// </summary>
        public static string ShareProjectConfirmCaption
        {
            get
            {
                return sShareProjectConfirmCaption;
            }
            set
            {
                sShareProjectConfirmCaption = value;
            }
        }

        /// <summary>
        /// Manage Resources Confirm Caption
        /// </summary>
        public static string ManageResourcesConfirmCaption
        {
            get
            {
                return sManageResourcesConfirmCaption;
            }
            set
            {
                sManageResourcesConfirmCaption = value;
            }
        }

        /// <summary>
        /// RePublish Confirm Caption
        /// </summary>
        public static string RePublishConfirmCaption
        {
            get
            {
                return sRePublishConfirmCaption;
            }
            set
            {
                sRePublishConfirmCaption = value;
            }
        }

        /// <summary>
        /// ReSubscribe Confirm Caption
        /// </summary>
        public static string ReSubscribeConfirmCaption
        {
            get
            {
                return sReSubscribeConfirmCaption;
            }
            set
            {
                sReSubscribeConfirmCaption = value;
            }
        }

        /// <summary>
        /// Privatize Confirm Caption
        /// </summary>
        public static string PrivatizeConfirmCaption
        {
            get
            {
                return sPrivatizeConfirmCaption;
            }
            set
            {
                sPrivatizeConfirmCaption = value;
            }
        }

        /// <summary>
        /// NotifySync Confirm Caption
        /// </summary>
        public static string NotifySyncConfirmCaption
        {
            get
            {
                return sNotifySyncConfirmCaption;
            }
            set
            {
                sNotifySyncConfirmCaption = value;
            }
        }

        /// <summary>
        /// Local Save With Sync Confirm Caption
        /// </summary>
        public static string LocalSaveWithSyncConfirmCaption
        {
            get
            {
                return sLocalSaveWithSyncConfirmCaption;
            }
            set
            {
                sLocalSaveWithSyncConfirmCaption = value;
            }
        }
        /// <summary>
        /// Synch Window Title
        /// </summary>
        public static string ynSynchWindowTitle
        {
            // The yn-prefixed properties follow the same pattern, each reading and writing the
            // matching syn-prefixed static field.
            get
            {
                return synSynchWindowTitle;
            }
            set
            {
                synSynchWindowTitle = value;
            }
        }
        /// <summary>
        /// Multi Project Synch caption
        /// </summary>
        public static string ynMultiProjectSynchCaption
        {
            get
            {
                return synMultiProjectSynchCaption;
            }
            set
            {
                synMultiProjectSynchCaption = value;
            }
        }

        /// <summary>
        /// Window title of Share Project
        /// </summary>
        public static string ynSaveProjectWindowTitle
        {
            get
            {
                return synSaveProjectWindowTitle;
            }
            set
            {
                synSaveProjectWindowTitle = value;
            }
        }

        /// <summary>
        /// Window title of Save Multi Project
        /// </summary>
        public static string ynSaveMultiProjectWindowTitle
        {
            get
            {
                return synSaveMultiProjectWindowTitle;
            }
            set
            {
                synSaveMultiProjectWindowTitle = value;
            }
        }

        /// <summary>
        /// Window title of Manage Resources
        /// </summary>
        public static string ynManageResourcesWindowTitle
        {
            get
            {
                return synManageResourcesWindowTitle;
            }
            set
            {
                synManageResourcesWindowTitle = value;
            }
        }

        /// <summary>
        /// Window title of Resubscribe Projects
        /// </summary>
        public static string ynResubscribeWindowTitle
        {
            get
            {
                return synResubscribeWindowTitle;
            }
            set
            {
                synResubscribeWindowTitle = value;
            }
        }
        /// <summary>
        /// Window title of Privatize Projects
        /// </summary>
        public static string ynPrivatizeWindowTitle
        {
            get
            {
                return synPrivatizeWindowTitle;
            }
            set
            {
                synPrivatizeWindowTitle = value;
            }
        }
        /// <summary>
        /// MS Project Synch caption
        /// </summary>
        public static string ynMSProjectSynchCaption
        {
            get
            {
                return synMSProjectSynchCaption;
            }
            set
            {
                synMSProjectSynchCaption = value;
            }
        }

        /// <summary>
        /// Window title of MS Project Synch
        /// </summary>
        public static string ynMSProjectSynchWindowTitle
        {
            get
            {
                return synMSProjectSynchWindowTitle;
            }
            set
            {
                synMSProjectSynchWindowTitle = value;
            }
        }

		/// <summary>
		/// Searches only one level below the given element for a child whose name equals
		/// childElementName, without descending into grandchildren, so a section nested deeper than
		/// directly under the root is not found.
		/// </summary>
		private static XmlElement findChildElement(XmlElement xmlElement, string childElementName)
		{
			// Only element children are searched; a comment or text node directly under the root
			// is skipped. When two children share a name, only the first is returned.
			foreach (XmlElement childElement in xmlElement.SelectNodes("*"))
			{
				// String == is an ordinal, case-sensitive comparison against the qualified name,
				// so a prefix or a change of case in the file means the section does not match.
				if (childElement.Name == childElementName)
				{
					return childElement;
				}
			}

			// Null means the section is absent; every loader here treats that as nothing to load
			// and leaves its static values as they were.
			return null;
		}

		/// <summary>
		/// Loads the UIConfiguration.xml
		/// </summary>
		public static void LoadXML()
		{
			// Verify that specified path exists, if not return , else load settings
			if (Directory.Exists(BaseConfiguration.LocalConfigurationDirectory) == false 
				|| File.Exists(BaseConfiguration.LocalConfigurationDirectory + "UIConfiguration.xml") == false)
			{
				// A missing directory or file is not an error: the method returns without touching
				// any setting, so every static keeps whatever value it already holds.
				return;
			}

			XmlDocument xmlDocument = new XmlDocument();
			// With no resolver, references in the file to external DTDs or entities are not
			// fetched during loading.
			xmlDocument.XmlResolver = null;

			// The directory string is joined to the file name by plain concatenation, here and in
			// SaveXML, so it must already end with a path separator for both methods to reach the
			// same file. A malformed file makes Load throw, and nothing here catches it, so the
			// exception reaches the caller before any section has been applied.
			xmlDocument.Load(BaseConfiguration.LocalConfigurationDirectory + "UIConfiguration.xml");

			// The sections are read in the same order SaveXML writes them. Order matters for the
			// sections that go through SetValue: the reporter section reaches SetValue after the
			// general UI section, and both carry the UpdateReportKeys values, so for those shared
			// keys the reporter values are applied last.
			loadVersionInformation(xmlDocument.DocumentElement);
			loadMainWindowSettings(xmlDocument.DocumentElement);
			loadGridGanttTabWindowSettings(xmlDocument.DocumentElement);
            loadWebBrowserTabWindowSettings(xmlDocument.DocumentElement);
            loadDashboardWindowSettings(xmlDocument.DocumentElement);
			loadGridGanttWindowSettings(xmlDocument.DocumentElement);
			loadTaskWindowSettings(xmlDocument.DocumentElement);
			loadMemberWindowSettings(xmlDocument.DocumentElement);
			loadTimesheetWindowSettings(xmlDocument.DocumentElement);
			loadAssignmentWindowSettings(xmlDocument.DocumentElement);
			loadDependenciesWindowSettings(xmlDocument.DocumentElement);
			// From here on the sections are key-value: every attribute found is passed to SetValue
			// by name, without being checked against the key list its saver uses.
			loadGeneralUISettings(xmlDocument.DocumentElement);
            loadConfirmPullin(xmlDocument.DocumentElement);
            loadReassignResources(xmlDocument.DocumentElement);
			loadRenameColumns(xmlDocument.DocumentElement);
			loadReporterSettings(xmlDocument.DocumentElement);
			loadCollaborationSettings(xmlDocument.DocumentElement);
			loadImportExport(xmlDocument.DocumentElement);
		}

		/// <summary>
		/// Only the version attribute is read; any other attribute on the element is ignored, and
		/// when the attribute is absent UIVersion stays unchanged.
		/// </summary>
		private static void loadVersionInformation(XmlElement xmlElement)
		{
			XmlElement childElement = findChildElement(xmlElement, cVersionInformation);

			if (childElement == null)
			{
				return;
			}

			XmlAttributeCollection attributes = childElement.Attributes;
			foreach (XmlAttribute attribute in attributes)
			{
				// version
				if (attribute.Name == cUIVersion)
				{
					// Stored as text with no format check, so whatever string the file holds
					// becomes the version.
					UIVersion = attribute.Value;
				}
			}	
		}

		/// <summary>
		/// Each recognised attribute is parsed into its integer field. An unrecognised attribute
		/// falls through the whole else-if chain and is ignored, and an attribute missing from the
		/// file leaves its field as it was.
		/// </summary>
		private static void loadMainWindowSettings(XmlElement xmlElement)
		{
			XmlElement childElement = findChildElement(xmlElement, cMainWindowSettings);

			if (childElement == null)
			{
				return;
			}

			XmlAttributeCollection attributes = childElement.Attributes;
			foreach (XmlAttribute attribute in attributes)
			{
				if (attribute.Name == cMainWindowLocationX)
				{
					// int.TryParse writes its out argument even when parsing fails, so a value
					// that is not a valid integer sets the field to 0 rather than keeping the old
					// value. For example, "1024" gives 1024, but "abc", an empty string or an
					// out-of-range "3000000000" all give 0. The same holds for every TryParse in
					// this file.
					int.TryParse(attribute.Value, out MainWindowLocationX);
				}
					// MainWindowLocationY
				else if (attribute.Name == cMainWindowLocationY)
				{
					int.TryParse(attribute.Value, out MainWindowLocationY);
				}
					// MainWindowWidth
				else if (attribute.Name == cMainWindowWidth)
				{
					int.TryParse(attribute.Value, out MainWindowWidth);
				}
					// MainWindowHeight
				else if (attribute.Name == cMainWindowHeight)
				{
					int.TryParse(attribute.Value, out MainWindowHeight);
				}
					// MainWindowSplitterDistance
				else if (attribute.Name == cMainWindowSplitterDistance)
				{
					int.TryParse(attribute.Value, out MainWindowSplitterDistance);
				}
                    // MainWindowExpandedMenus
                else if (attribute.Name == cMainWindowExpandedMenus)
                {
                    // Written back with ToString in saveMainWindowSettings, so an integer value
                    // survives a save and load round trip unchanged.
                    int.TryParse(attribute.Value, out MainWindowExpandedMenus); 
                }
            }	
		}
		
		/// <summary>
		/// Reads the single splitter-distance attribute of the grid-gantt tab section and ignores
		/// any other attribute on it.
		/// </summary>
		private static void loadGridGanttTabWindowSettings(XmlElement xmlElement)
		{
			XmlElement childElement = findChildElement(xmlElement, cGridGanttTabWindowSettings);

			if (childElement == null)
			{
				return;
			}

			XmlAttributeCollection attributes = childElement.Attributes;
			foreach (XmlAttribute attribute in attributes)
			{
					// GridGanttTabWindowSplitterDistance
				if (attribute.Name == cGridGanttTabWindowSplitterDistance)
				{
					int.TryParse(attribute.Value, out GridGanttTabWindowSplitterDistance);
				}
			}	
		}

        /// <summary>
        /// Same shape as the grid-gantt tab loader, but for the web browser tab splitter; it reads
        /// no value that another section sets, so its position in LoadXML does not affect the
        /// result.
        /// </summary>
        private static void loadWebBrowserTabWindowSettings(XmlElement xmlElement)
        {
            XmlElement childElement = findChildElement(xmlElement, cWebBrowserTabWindowSettings);

            if (childElement == null)
            {
                return;
            }

            XmlAttributeCollection attributes = childElement.Attributes;
            foreach (XmlAttribute attribute in attributes)
            {
                // WebBrowserTabWindowSplitterDistance
                if (attribute.Name == cWebBrowserTabWindowSplitterDistance)
                {
                    int.TryParse(attribute.Value, out WebBrowserTabWindowSplitterDistance);
                }
            }
        }


        /// <summary>
        /// Reads the grid-gantt window splitter distance, a separate setting from the tab splitter
        /// read by loadGridGanttTabWindowSettings.
        /// </summary>
        private static void loadGridGanttWindowSettings(XmlElement xmlElement)
		{
			XmlElement childElement = findChildElement(xmlElement, cGridGanttWindowSettings);

			if (childElement == null)
			{
				return;
			}

			XmlAttributeCollection attributes = childElement.Attributes;
			foreach (XmlAttribute attribute in attributes)
			{
				// GridGanttWindowSplitterDistance
				if (attribute.Name == cGridGanttWindowSplitterDistance)
				{
					int.TryParse(attribute.Value, out GridGanttWindowSplitterDistance);
				}
			}	
		}	
	
		/// <summary>
		/// The dashboard column layout string is copied verbatim. This code does not inspect its
		/// format, so whatever text the attribute holds is what DashboardGridColumnInfo receives.
		/// </summary>
		private static void loadDashboardWindowSettings(XmlElement xmlElement)
		{
			XmlElement childElement = findChildElement(xmlElement, cDashboardWindowSettings);

			if (childElement == null)
			{
				return;
			}

			XmlAttributeCollection attributes = childElement.Attributes;
			foreach (XmlAttribute attribute in attributes)
			{
				// GridColumnInfo
				if (attribute.Name == cDashboardGridColumnInfo)
				{
					DashboardGridColumnInfo = attribute.Value;
				}
			}	
		}		

		private static void loadTaskWindowSettings(XmlElement xmlElement)
		{
			// The element looked up is cTaskGridWindowSettings, the same constant
			// saveTaskWindowSettings creates, so the two must stay equal for the task column
			// layout to be restored.
			XmlElement childElement = findChildElement(xmlElement, cTaskGridWindowSettings);

			if (childElement == null)
			{
				return;
			}

			XmlAttributeCollection attributes = childElement.Attributes;
			foreach (XmlAttribute attribute in attributes)
			{
				// TaskGridColumnInfo
				if (attribute.Name == cTaskGridColumnInfo)
				{
					TaskGridColumnInfo = attribute.Value;
				}
			}	
		}

		private static void loadMemberWindowSettings(XmlElement xmlElement)
		{
			// Uses cMembersWindowSettings, the constant that saveMembersWindowSettings writes; the
			// member column layout string is copied without parsing.
			XmlElement childElement = findChildElement(xmlElement, cMembersWindowSettings);

			if (childElement == null)
			{
				return;
			}

			XmlAttributeCollection attributes = childElement.Attributes;
			foreach (XmlAttribute attribute in attributes)
			{
				// MemberGridColumnInfo
				if (attribute.Name == cMemberGridColumnInfo)
				{
					MemberGridColumnInfo = attribute.Value;
				}
			}	
		}

		private static void loadTimesheetWindowSettings(XmlElement xmlElement)
		{
			// Timesheet column layout, restored from the element that saveTimesheetsWindowSettings
			// writes.
			XmlElement childElement = findChildElement(xmlElement, cTimesheetsWindowSettings);

			if (childElement == null)
			{
				return;
			}

			XmlAttributeCollection attributes = childElement.Attributes;
			foreach (XmlAttribute attribute in attributes)
			{
				// TimesheetGridColumnInfo
				if (attribute.Name == cTimesheetGridColumnInfo)
				{
					TimesheetGridColumnInfo = attribute.Value;
				}
			}	
		}

		private static void loadAssignmentWindowSettings(XmlElement xmlElement)
		{
			// Assignment column layout, restored from the element that
			// saveAssignmentsWindowSettings writes.
			XmlElement childElement = findChildElement(xmlElement, cAssignmentsWindowSettings);

			if (childElement == null)
			{
				return;
			}

			XmlAttributeCollection attributes = childElement.Attributes;
			foreach (XmlAttribute attribute in attributes)
			{
				// AssignmentGridColumnInfo
				if (attribute.Name == cAssignmentGridColumnInfo)
				{
					AssignmentGridColumnInfo = attribute.Value;
				}
			}	
		}

		private static void loadDependenciesWindowSettings(XmlElement xmlElement)
		{
			// Dependencies column layout, restored from the element that
			// saveDependenciesWindowSettings writes.
			XmlElement childElement = findChildElement(xmlElement, cDependenciesWindowSettings);

			if (childElement == null)
			{
				return;
			}

			XmlAttributeCollection attributes = childElement.Attributes;
			foreach (XmlAttribute attribute in attributes)
			{
				// DependenciesGridColumnInfo
				if (attribute.Name == cDependenciesGridColumnInfo)
				{
					DependenciesGridColumnInfo = attribute.Value;
				}
			}	
		}
		
		/// <summary>
		/// Unlike the typed loaders, this one forwards every attribute of its section to SetValue
		/// whatever its name, so which keys take effect is decided by SetValue.
		/// </summary>
		private static void loadGeneralUISettings(XmlElement xmlElement)
		{
			XmlElement childElement = findChildElement(xmlElement, cGeneralUISettings);

			if (childElement == null)
			{
				return;
			}

			XmlAttributeCollection attributes = childElement.Attributes;
			foreach (XmlAttribute attribute in attributes)
			{
				SetValue(attribute.Name, attribute.Value);
			}	
		}

		/// <summary>
		/// Each saver creates a new element on every call, so calling one twice on the same root
		/// would add two sections with the same name, and findChildElement would read back only the
		/// first.
		/// </summary>
		private static void saveGridGanttTabWindowSettings(XmlDocument xmlDocument, XmlElement xmlElement)
		{
			XmlElement gridGanttTabWindowSettings = xmlDocument.CreateElement(cGridGanttTabWindowSettings);
			xmlElement.AppendChild(gridGanttTabWindowSettings);

			// GridGanttTabWindowSplitterDistance
			XmlAttribute attribute = xmlDocument.CreateAttribute(cGridGanttTabWindowSplitterDistance);
			// ToString on an int gives plain decimal text that int.TryParse in the loader reads
			// back; a distance of 250 is written as "250".
			attribute.Value = GridGanttTabWindowSplitterDistance.ToString();
			gridGanttTabWindowSettings.Attributes.Append(attribute);
		}

        private static void saveWebBrowserTabWindowSettings(XmlDocument xmlDocument, XmlElement xmlElement)
        {
            XmlElement webBrowserTabWindowSettings = xmlDocument.CreateElement(cWebBrowserTabWindowSettings);
            xmlElement.AppendChild(webBrowserTabWindowSettings);

            // WebBrowserTabWindowSplitterDistance
            XmlAttribute attribute = xmlDocument.CreateAttribute(cWebBrowserTabWindowSplitterDistance);
            // Written as its own section so the web browser tab splitter can be restored
            // independently of the grid-gantt splitters.
            attribute.Value = WebBrowserTabWindowSplitterDistance.ToString();
            webBrowserTabWindowSettings.Attributes.Append(attribute);
        }

        private static void saveGridGanttWindowSettings(XmlDocument xmlDocument, XmlElement xmlElement)
		{
			XmlElement gridGanttWindowSettings = xmlDocument.CreateElement(cGridGanttWindowSettings);
			xmlElement.AppendChild(gridGanttWindowSettings);

			// GridGanttWindowSplitterDistance
			XmlAttribute attribute = xmlDocument.CreateAttribute(cGridGanttWindowSplitterDistance);
			attribute.Value = GridGanttWindowSplitterDistance.ToString();
			gridGanttWindowSettings.Attributes.Append(attribute);
		}	
	
		private static void saveDashboardWindowSettings(XmlDocument xmlDocument, XmlElement xmlElement)
		{
			XmlElement dashboardWindowSettings = xmlDocument.CreateElement(cDashboardWindowSettings);
			xmlElement.AppendChild(dashboardWindowSettings);

			// GridColumnInfo
			XmlAttribute attribute = xmlDocument.CreateAttribute(cDashboardGridColumnInfo);
			// The column layout string is written as it is held, so it comes back unchanged
			// through loadDashboardWindowSettings.
			attribute.Value = DashboardGridColumnInfo;
			dashboardWindowSettings.Attributes.Append(attribute);
		}		

		private static void saveTaskWindowSettings(XmlDocument xmlDocument, XmlElement xmlElement)
		{
			XmlElement taskWindowSettings = xmlDocument.CreateElement(cTaskGridWindowSettings);
			xmlElement.AppendChild(taskWindowSettings);

			// TaskGridColumnInfo
			XmlAttribute attribute = xmlDocument.CreateAttribute(cTaskGridColumnInfo);
			// Same pattern as the dashboard: the task grid layout string is stored verbatim under
			// its attribute constant.
			attribute.Value = TaskGridColumnInfo;
			taskWindowSettings.Attributes.Append(attribute);
		}

		private static void saveMembersWindowSettings(XmlDocument xmlDocument, XmlElement xmlElement)
		{
			XmlElement memberWindowSettings = xmlDocument.CreateElement(cMembersWindowSettings);
			xmlElement.AppendChild(memberWindowSettings);

			// MemberGridColumnInfo
			XmlAttribute attribute = xmlDocument.CreateAttribute(cMemberGridColumnInfo);
			attribute.Value = MemberGridColumnInfo;
			memberWindowSettings.Attributes.Append(attribute);
		}

		private static void saveTimesheetsWindowSettings(XmlDocument xmlDocument, XmlElement xmlElement)
		{
			XmlElement timesheetWindowSettings = xmlDocument.CreateElement(cTimesheetsWindowSettings);
			xmlElement.AppendChild(timesheetWindowSettings);

			// TimesheetGridColumnInfo
			XmlAttribute attribute = xmlDocument.CreateAttribute(cTimesheetGridColumnInfo);
			attribute.Value = TimesheetGridColumnInfo;
			timesheetWindowSettings.Attributes.Append(attribute);
		}

		private static void saveAssignmentsWindowSettings(XmlDocument xmlDocument, XmlElement xmlElement)
		{
			XmlElement assignmentWindowSettings = xmlDocument.CreateElement(cAssignmentsWindowSettings);
			xmlElement.AppendChild(assignmentWindowSettings);

			// AssignmentGridColumnInfo
			XmlAttribute attribute = xmlDocument.CreateAttribute(cAssignmentGridColumnInfo);
			attribute.Value = AssignmentGridColumnInfo;
			assignmentWindowSettings.Attributes.Append(attribute);
		}

		private static void saveDependenciesWindowSettings(XmlDocument xmlDocument, XmlElement xmlElement)
		{
			XmlElement dependenciesWindowSettings = xmlDocument.CreateElement(cDependenciesWindowSettings);
			xmlElement.AppendChild(dependenciesWindowSettings);

			// DependenciesGridColumnInfo
			XmlAttribute attribute = xmlDocument.CreateAttribute(cDependenciesGridColumnInfo);
			attribute.Value = DependenciesGridColumnInfo;
			dependenciesWindowSettings.Attributes.Append(attribute);
		}

		/// <summary>
		/// Written as the first section under the root, matching the order in which LoadXML reads
		/// it.
		/// </summary>
		private static void saveVersionInformation(XmlDocument xmlDocument, XmlElement xmlElement)
		{
			XmlElement versionInformation = xmlDocument.CreateElement(cVersionInformation);
			xmlElement.AppendChild(versionInformation);

			// version
			XmlAttribute attribute = xmlDocument.CreateAttribute(cUIVersion);
			attribute.Value = UIVersion;
			versionInformation.Attributes.Append(attribute);
		}

		/// <summary>
		/// Writes all six main-window integers as attributes of a single element, which is the same
		/// set the loader recognises. For example, a window at 100,50 sized 800 by 600 produces
		/// attributes holding "100", "50", "800" and "600".
		/// </summary>
		private static void saveMainWindowSettings(XmlDocument xmlDocument, XmlElement xmlElement)
		{
			XmlElement mainWindowSettings = xmlDocument.CreateElement(cMainWindowSettings);
			xmlElement.AppendChild(mainWindowSettings);

			// MainWindowLocationX
			XmlAttribute attribute = xmlDocument.CreateAttribute(cMainWindowLocationX);
			attribute.Value = MainWindowLocationX.ToString();
			mainWindowSettings.Attributes.Append(attribute);

			// MainWindowLocationY
			attribute = xmlDocument.CreateAttribute(cMainWindowLocationY);
			attribute.Value = MainWindowLocationY.ToString();
			mainWindowSettings.Attributes.Append(attribute);

			// MainWindowWidth
			attribute = xmlDocument.CreateAttribute(cMainWindowWidth);
			attribute.Value = MainWindowWidth.ToString();
			mainWindowSettings.Attributes.Append(attribute);

			// MainWindowHeight
			attribute = xmlDocument.CreateAttribute(cMainWindowHeight);
			attribute.Value = MainWindowHeight.ToString();
			mainWindowSettings.Attributes.Append(attribute);

			// MainWindowSplitterDistance
			attribute = xmlDocument.CreateAttribute(cMainWindowSplitterDistance);
			attribute.Value = MainWindowSplitterDistance.ToString();
			mainWindowSettings.Attributes.Append(attribute);
            // MainWindowExpandedMenus
            attribute = xmlDocument.CreateAttribute(cMainWindowExpandedMenus);
            attribute.Value = MainWindowExpandedMenus.ToString();
            mainWindowSettings.Attributes.Append(attribute);

        }

        /// <summary>
        /// Attribute names come from UpdateReportKeys and values from GetValue;
        /// saveReporterSettings writes these same keys again into its own section.
        /// </summary>
        private static void saveGeneralUISettings(XmlDocument xmlDocument, XmlElement xmlElement)
		{
			// General UI Settings.
			XmlElement generalUISettings = xmlDocument.CreateElement(cGeneralUISettings);
			xmlElement.AppendChild(generalUISettings);

			foreach (string key in UpdateReportKeys)
			{
				// Each key becomes the attribute name, which is the exact name
				// loadGeneralUISettings later passes back to SetValue.
				XmlAttribute attribute = xmlDocument.CreateAttribute(key);
				attribute.Value = GetValue(key);
				generalUISettings.Attributes.Append(attribute);
			}
		}

        /// <summary>
        /// The section name is a literal here rather than a constant, and it must stay identical to
        /// the literal used in saveConfirmPullin.
        /// </summary>
        private static void loadConfirmPullin(XmlElement xmlElement)
        {
            XmlElement childElement = findChildElement(xmlElement, "ConfirmPullin");

            if (childElement == null)
            {
                return;
            }

            XmlAttributeCollection attributes = childElement.Attributes;
            foreach (XmlAttribute attribute in attributes)
            {
                SetValue(attribute.Name, attribute.Value);
            }
        }

		private static void saveConfirmPullin(XmlDocument xmlDocument, XmlElement xmlElement)
		{
			// Confirm Pullin Settings.
			XmlElement confirmPullin = xmlDocument.CreateElement("ConfirmPullin");
			xmlElement.AppendChild(confirmPullin);

			// ConfirmPullinKeys decides which settings are written, whereas on load every
			// attribute found in the section is accepted.
			foreach (string key in ConfirmPullinKeys)
			{
				XmlAttribute attribute = xmlDocument.CreateAttribute(key);
				attribute.Value = GetValue(key);
				confirmPullin.Attributes.Append(attribute);
			}
		}

		private static void loadCollaborationSettings(XmlElement xmlElement)
		{
			// Collaboration settings take the generic key-value path: any attribute present is
			// handed to SetValue.
			XmlElement childElement = findChildElement(xmlElement, cCollaborationSettings);

			if (childElement == null)
			{
				return;
			}

			XmlAttributeCollection attributes = childElement.Attributes;
			foreach (XmlAttribute attribute in attributes)
			{
				SetValue(attribute.Name, attribute.Value);
			}	
		}

		private static void saveCollaborationSettings(XmlDocument xmlDocument, XmlElement xmlElement)
		{
			// Collaboration Settings.
			XmlElement collaborationSettings = xmlDocument.CreateElement(cCollaborationSettings);
			xmlElement.AppendChild(collaborationSettings);

			// CollaborationSettingsKeys fixes the attribute set written; each value is fetched
			// through GetValue at save time.
			foreach (string key in CollaborationSettingsKeys)
			{
				XmlAttribute attribute = xmlDocument.CreateAttribute(key);
				attribute.Value = GetValue(key);
				collaborationSettings.Attributes.Append(attribute);
			}
		}   

		private static void loadImportExport(XmlElement xmlElement)
		{
			// Import and export settings also take the generic path, applied after every other
			// section in LoadXML.
			XmlElement childElement = findChildElement(xmlElement, cImportExport);

			if (childElement == null)
			{
				return;
			}

			XmlAttributeCollection attributes = childElement.Attributes;
			foreach (XmlAttribute attribute in attributes)
			{
				SetValue(attribute.Name, attribute.Value);
			}	
		}

		private static void saveImportExport(XmlDocument xmlDocument, XmlElement xmlElement)
		{
			// The element created here is the cImportExport section; its attribute names come from
			// ImportExportKeys.
			XmlElement generalUISettings = xmlDocument.CreateElement(cImportExport);
			xmlElement.AppendChild(generalUISettings);

			foreach (string key in ImportExportKeys)
			{
				XmlAttribute attribute = xmlDocument.CreateAttribute(key);
				attribute.Value = GetValue(key);
				generalUISettings.Attributes.Append(attribute);
			}
		}   

		private static void loadReassignResources(XmlElement xmlElement)
		{
			// Reassign-resource settings are applied attribute by attribute through SetValue.
			XmlElement childElement = findChildElement(xmlElement, cReassignResources);

			if (childElement == null)
			{
				return;
			}

			XmlAttributeCollection attributes = childElement.Attributes;
			foreach (XmlAttribute attribute in attributes)
			{
				SetValue(attribute.Name, attribute.Value);
			}	
		}

		private static void saveReassignResources(XmlDocument xmlDocument, XmlElement xmlElement)
		{
			// Reassign Resources.
			XmlElement reassignResources = xmlDocument.CreateElement(cReassignResources);
			xmlElement.AppendChild(reassignResources);

			// ReassignResourcesKeys fixes the attribute set for this section.
			foreach (string key in ReassignResourcesKeys)
			{
				XmlAttribute attribute = xmlDocument.CreateAttribute(key);
				attribute.Value = GetValue(key);
				reassignResources.Attributes.Append(attribute);
			}
		}   
        
		private static void loadRenameColumns(XmlElement xmlElement)
		{
			// Column-rename settings are applied through SetValue in the same way as the other
			// key-value sections.
			XmlElement childElement = findChildElement(xmlElement, cRenameColumns);

			if (childElement == null)
			{
				return;
			}

			XmlAttributeCollection attributes = childElement.Attributes;
			foreach (XmlAttribute attribute in attributes)
			{
				SetValue(attribute.Name, attribute.Value);
			}	
		}

		private static void saveRenameColumns(XmlDocument xmlDocument, XmlElement xmlElement)
		{
			// Rename Columns.
			XmlElement renameColumns = xmlDocument.CreateElement(cRenameColumns);
			xmlElement.AppendChild(renameColumns);

			// RenameColumnsKeys fixes the attribute set for this section.
			foreach (string key in RenameColumnsKeys)
			{
				XmlAttribute attribute = xmlDocument.CreateAttribute(key);
				attribute.Value = GetValue(key);
				renameColumns.Attributes.Append(attribute);
			}
		}   

		private static void loadReporterSettings(XmlElement xmlElement)
		{
			// Every attribute of the reporter section goes to SetValue, including the six
			// individually named settings that saveReporterSettings appends after the key list.
			XmlElement childElement = findChildElement(xmlElement, cReporterSettings);

			if (childElement == null)
			{
				return;
			}

			XmlAttributeCollection attributes = childElement.Attributes;
			foreach (XmlAttribute attribute in attributes)
			{
				SetValue(attribute.Name, attribute.Value);
			}	
		}

		/// <summary>
		/// Writes the UpdateReportKeys values, followed by six further settings, each named by its
		/// own constant.
		/// </summary>
		private static void saveReporterSettings(XmlDocument xmlDocument, XmlElement xmlElement)
		{
			XmlElement reporterSettings = xmlDocument.CreateElement(cReporterSettings);
			xmlElement.AppendChild(reporterSettings);

			foreach (string key in UpdateReportKeys)
			{
				XmlAttribute attribute = xmlDocument.CreateAttribute(key);
				attribute.Value = GetValue(key);
				reporterSettings.Attributes.Append(attribute);
			}

            // Share Report Auto Close Setting.
            XmlAttribute slippingTaskreportAttribute = xmlDocument.CreateAttribute(cAutoCloseShareReportValueName);
            // Each value is read through GetValue with the same constant that names the attribute,
            // so the name written here is the name SetValue receives on load.
            slippingTaskreportAttribute.Value = GetValue(cAutoCloseShareReportValueName);
            reporterSettings.Attributes.Append(slippingTaskreportAttribute);

            // Update Report Setting.
            XmlAttribute updateReportAttribute = xmlDocument.CreateAttribute(cAutoCloseUpdateReportValueName);
            updateReportAttribute.Value = GetValue(cAutoCloseUpdateReportValueName);
            reporterSettings.Attributes.Append(updateReportAttribute);

            // Update IntelliGantt Report Setting.
            XmlAttribute updateIntelliGanttReportAttribute = xmlDocument.CreateAttribute(cShowUpdateIntelliGanttReportValueName);
            updateIntelliGanttReportAttribute.Value = GetValue(cShowUpdateIntelliGanttReportValueName);
            reporterSettings.Attributes.Append(updateIntelliGanttReportAttribute);

            // Update IntelliGantt Report Auto Close Setting.
            XmlAttribute autoCloseUpdateIntelliGanttReportAttribute = xmlDocument.CreateAttribute(cAutoCloseUpdateIntelliGanttReportValueName);
            autoCloseUpdateIntelliGanttReportAttribute.Value = GetValue(cAutoCloseUpdateIntelliGanttReportValueName);
            reporterSettings.Attributes.Append(autoCloseUpdateIntelliGanttReportAttribute);

            // Update Desktop Report Setting.
            XmlAttribute updateDesktopReportAttribute = xmlDocument.CreateAttribute(cShowUpdateDesktopReportValueName);
            updateDesktopReportAttribute.Value = GetValue(cShowUpdateDesktopReportValueName);
            reporterSettings.Attributes.Append(updateDesktopReportAttribute);

            // Update Desktop Report Auto Close Setting.
            XmlAttribute autoCloseUpdateDesktopReportAttribute = xmlDocument.CreateAttribute(cAutoCloseUpdateDesktopReportValueName);
            autoCloseUpdateDesktopReportAttribute.Value = GetValue(cAutoCloseUpdateDesktopReportValueName);
            reporterSettings.Attributes.Append(autoCloseUpdateDesktopReportAttribute);
        }

		/// <summary>
		/// Save the ui setting to global configuration file
		/// </summary>
		public static void SaveXML()
		{
			// Builds a new document from the current static values rather than editing the loaded
			// file, so anything in UIConfiguration.xml that no saver here writes is dropped when
			// the file is overwritten.
			XmlDocument xmlDocument = new XmlDocument();
			// The declaration node is appended before the root element, so it comes first in the
			// saved file.
			XmlNode xmlNodeDeclaration = xmlDocument.CreateNode(XmlNodeType.XmlDeclaration, "", cNamespaceURI);
			xmlDocument.AppendChild(xmlNodeDeclaration);

			// The root has no prefix and no namespace. LoadXML never checks the root's name; it
			// only searches the root's children.
			XmlElement globalElement = xmlDocument.CreateElement("", cUIConfiguration, "");
			xmlDocument.AppendChild(globalElement);

			// Sections are appended in the order LoadXML reads them; the only order that affects
			// loading is between the SetValue sections that share keys.
			saveVersionInformation(xmlDocument, globalElement);
			saveMainWindowSettings(xmlDocument, globalElement);
			saveGridGanttTabWindowSettings(xmlDocument, globalElement);
            saveWebBrowserTabWindowSettings(xmlDocument, globalElement);
            saveDashboardWindowSettings(xmlDocument, globalElement);
			saveGridGanttWindowSettings(xmlDocument, globalElement);
			saveTaskWindowSettings(xmlDocument, globalElement);
			saveMembersWindowSettings(xmlDocument, globalElement);
			saveTimesheetsWindowSettings(xmlDocument, globalElement);
			saveAssignmentsWindowSettings(xmlDocument, globalElement);
			saveDependenciesWindowSettings(xmlDocument, globalElement);
			saveGeneralUISettings(xmlDocument, globalElement);
            saveConfirmPullin(xmlDocument, globalElement);
            saveReassignResources(xmlDocument, globalElement);
			saveRenameColumns(xmlDocument, globalElement);
			saveReporterSettings(xmlDocument, globalElement);
			saveCollaborationSettings(xmlDocument, globalElement);
			saveImportExport(xmlDocument, globalElement);

			if (Directory.Exists(BaseConfiguration.LocalConfigurationDirectory) == false)
			{
				// Creates the configuration directory, along with any missing parent folders, when
				// it does not yet exist.
				Directory.CreateDirectory(BaseConfiguration.LocalConfigurationDirectory);
			}

			// The save runs only if the directory exists after that step. An existing file of the
			// same name is replaced, and any I/O error from Save reaches the caller.
			if (Directory.Exists(BaseConfiguration.LocalConfigurationDirectory))
			{
				xmlDocument.Save(BaseConfiguration.LocalConfigurationDirectory + "UIConfiguration.xml");
			}
		}
	}
}
