/*
 * Keeps the member wizard's caption strings in static fields shared across the process. Each field
 * starts at a built-in default and can be changed through an accessor or by string key. SetValue
 * and GetValue map a key to its field. PeopleWizardKeys lists the keys in a fixed order, and
 * SaveXML walks that list to write one attribute per key onto a Member element under a
 * MemberConfiguration root. LoadXML reads that file back, decoding each attribute name and handing
 * it to SetValue, so it must run before captions are read if saved text is to replace the
 * defaults.
 */
namespace GaldaBex
{
    using System;
    using System.Xml;
    using System.IO;
    using System.Security.Cryptography;
    using System.Resources;
    using System.Collections.Generic;
    using System.ComponentModel;

    using System.Windows.Forms;

    // ****************************************************
    // manages the member wizard captions configuration 
    // ****************************************************

    [Serializable()]
    public class MemberConfiguration : BaseConfiguration
    {
        // **************************
        // constants for xml storage
        // **************************
        private const string cNamespaceURI = @"http://www.vendor.example/UIConfiguration";
        private const string cMemberConfiguration = "MemberConfiguration";
        /// <summary>
        /// Name of the element that holds the caption attributes; loadPeopleWizard looks for it
        /// only as a direct child of the root element.
        /// </summary>
        private const string cPeoplewizard = "Member";

        // ***************
        // user - define constants
        // ***************
        // radio buttons
        public const string cRButtonManualName = "manual";
        /// <summary>
        /// This key, "manual", differs only in case from cManualDescriptionName, "Manual"; key
        /// lookups use case-sensitive ==, so the two stay separate entries.
        /// </summary>
        public const string cRButtonManualDefault = "Manual";

        public const string cRButtonSharePointName = "SharePoint";
        public const string cRButtonSharePointDefault = cRButtonSharePointName;

        public const string cRButtonOutlookName = "Outlook";
        public const string cRButtonOutlookDefault = cRButtonOutlookName;

        public const string cRButtonWindowsMessengerName = "WindowsMessenger";
        public const string cRButtonWindowsMessengerDefault = cRButtonWindowsMessengerName;

        // text boxes
        public const string cManualDescriptionName = @"Manual";
        public const string cManualDescriptionDefault = cManualDescriptionName;

        /// <summary>
        /// This key is the same string as cRButtonSharePointName, and cOutlookDescriptionName
        /// likewise equals cRButtonOutlookName. SetValue therefore sets both fields for such a key,
        /// while GetValue and GetDefaultValue return the radio-button entry because it is tested
        /// first.
        /// </summary>
        public const string cSharePointDescriptionName = "SharePoint";
        public const string cSharePointDescriptionDefault = cSharePointDescriptionName;

        public const string cOutlookDescriptionName = "Outlook";
        public const string cOutlookDescriptionDefault = cOutlookDescriptionName;

        /// <summary>
        /// A space cannot appear in an XML name, so savePeopleWizard encodes this key with
        /// XmlConvert.EncodeLocalName, and loadPeopleWizard decodes it back before the lookup.
        /// </summary>
        public const string cWindowsMessengerDescriptionName = "Windows Messenger";
        public const string cWindowsMessengerDescriptionDefault = cRButtonWindowsMessengerName;

        public const string cDisplayNameName = "DisplayName";
        public const string cDisplayNameDefault = cDisplayNameName;

        public const string cEmailAddressName = "EmailAddress";
        public const string cEmailAddressDefault = cEmailAddressName;

        public const string cMoreInfoName = "MoreInfo";
        public const string cMoreInfoDefault = "More Information";

        public const string cHourlyRateName = "HourlyRate";
        public const string cHourlyRateDefault = cHourlyRateName;

        // buttons
        public const string cButtonAddName = "Add";
        public const string cButtonAddDefault = cButtonAddName;

        public const string cButtonCloseName = "Close";
        public const string cButtonCloseDefault = cButtonCloseName;

        public const string cButtonGoName = "Go";
        public const string cButtonGoDefault = cButtonGoName;

        // ribbon labels

        public const string cRibbonLabelName = "label";
        public const string cRibbonLabelDefault = "Label";

        // *************
        // private data
        // *************
        private static string sRButtonManual = cRButtonManualDefault;
        /// <summary>
        /// Current captions, one static field per key, each starting at its matching default;
        /// LoadXML, SetValue and the accessors overwrite them, and nothing in this class resets
        /// them to the defaults.
        /// </summary>
        private static string sRButtonSharePoint = cRButtonSharePointDefault;
        private static string sRButtonOutlook = cRButtonOutlookDefault;
        private static string sRButtonWindowsMessenger = cRButtonWindowsMessengerDefault;

        private static string sManualDescription = cManualDescriptionDefault;
        private static string sSharePointDescription = cSharePointDescriptionDefault;
        private static string sOutlookDescription = cOutlookDescriptionDefault;
        private static string sWindowsMessengerDescription = cWindowsMessengerDescriptionDefault;

        private static string sDisplayName = cDisplayNameDefault;
        private static string sEmailAddress = cEmailAddressDefault;
        private static string sMoreInfo = cMoreInfoDefault;
        private static string sHourlyRate = cHourlyRateDefault;

        private static string sButtonAdd = cButtonAddDefault;
        private static string sButtonClose = cButtonCloseDefault;
        private static string sButtonGo = cButtonGoDefault;

        private static string sRibbonLabel = cRibbonLabelDefault;

        public static List<string> PeopleWizardKeys
        {
            // Builds a fresh list on every read, so callers may change it without affecting later
            // reads; its order is the order in which SaveXML writes attributes. A key added here
            // must also be added to SetValue, GetValue and GetDefaultValue, otherwise GetValue
            // returns null for it and loading it changes nothing.
            get
            {
                List<string> PeopleWizardkeys = new List<string>();

                PeopleWizardkeys.Add(cRButtonManualName);
                PeopleWizardkeys.Add(cRButtonSharePointName);
                PeopleWizardkeys.Add(cRButtonOutlookName);
                PeopleWizardkeys.Add(cRButtonWindowsMessengerName);

                PeopleWizardkeys.Add(cManualDescriptionName);
                PeopleWizardkeys.Add(cSharePointDescriptionName);
                PeopleWizardkeys.Add(cOutlookDescriptionName);
                PeopleWizardkeys.Add(cWindowsMessengerDescriptionName);

                PeopleWizardkeys.Add(cDisplayNameName);
                PeopleWizardkeys.Add(cEmailAddressName);
                PeopleWizardkeys.Add(cMoreInfoName);
                PeopleWizardkeys.Add(cHourlyRateName);

                PeopleWizardkeys.Add(cButtonAddName);
                PeopleWizardkeys.Add(cButtonCloseName);
                PeopleWizardkeys.Add(cButtonGoName);

                PeopleWizardkeys.Add(cRibbonLabelName);

                return PeopleWizardkeys;
            }
        }

        // ****************
        // public accessors
        // ****************
        public static string RButtonManual
        {
            // The setters store the value as given, with no check for null or empty; the same
            // fields back SetValue and GetValue, so changes made through either path are visible
            // to the other.
            set { sRButtonManual = value; }
            get { return sRButtonManual; }
        }

        public static string RButtonSharepoint
        {
            set { sRButtonSharePoint = value; }
            get { return sRButtonSharePoint; }
        }

        public static string RButtonOutlook
        {
            set { sRButtonOutlook = value; }
            get { return sRButtonOutlook; }
        }

        public static string RButtonWindowsMessenger
        {
            set { sRButtonWindowsMessenger = value; }
            get { return sRButtonWindowsMessenger; }
        }

        public static string ManualDescription
        {
            set { sManualDescription = value; }
            get { return sManualDescription; }
        }

        public static string SharePointDescription
        {
            set { sSharePointDescription = value; }
            get { return sSharePointDescription; }
        }

        public static string OutlookDescription
        {
            set { sOutlookDescription = value; }
            get { return sOutlookDescription; }
        }
        public static string WindowsMessengerDescription
        {
            set { sWindowsMessengerDescription = value; }
            get { return sWindowsMessengerDescription; }
        }

        public static string DisplayName
        {
            set { sDisplayName = value; }
            get { return sDisplayName; }
        }

        public static string EmailAddress
        {
            set { sEmailAddress = value; }
            get { return sEmailAddress; }
        }

        public static string MoreInfo
        {
            set { sMoreInfo = value; }
            get { return sMoreInfo; }
        }

        public static string HourlyRate
        {
            set { sHourlyRate = value; }
            get { return sHourlyRate; }
        }

        public static string ButtonAdd
        {
            set { sButtonAdd = value; }
            get { return sButtonAdd; }
        }

        public static string ButtonClose
        {
            set { sButtonClose = value; }
            get { return sButtonClose; }
        }

        public static string ButtonGo
        {
            set { sButtonGo = value; }
            get { return sButtonGo; }
        }

        public static string RibbonLabel
        {
            set { sRibbonLabel = value; }
            get { return sRibbonLabel; }
        }

        // ********
        //  Private helper functions
        // ********

        private static XmlElement findChildElement(XmlElement xmlElement, string childElementName)
        {
            // Scans only direct children, not deeper descendants, and skips text, comments and
            // other non-element nodes; it returns the first element whose qualified Name matches,
            // or null when none does.
            foreach (XmlNode childNode in xmlElement)
            {
                if (childNode is XmlElement && childNode.Name == childElementName) return (XmlElement)childNode;
            }
            return null;
        }

        // *********
        // reads from the configuration file in the local configuration directory
        // *********
        public static void LoadXML()
        {
            // If either the directory or the file is missing, the method returns quietly and every
            // caption keeps its current value. The file name is appended to
            // LocalConfigurationDirectory without a separator, so that string must already end in
            // one.
            if (Directory.Exists(LocalConfigurationDirectory)
                && File.Exists(LocalConfigurationDirectory + "MemberConfiguration.xml"))
            {
                XmlDocument xmlDoc = new XmlDocument();
                // A null resolver stops Load from fetching any external DTD or entity that the
                // file refers to.
                xmlDoc.XmlResolver = null;
                // Parse and I/O errors from Load are not caught here; they reach the caller before
                // any caption has changed.
                xmlDoc.Load(LocalConfigurationDirectory + "MemberConfiguration.xml");

                loadPeopleWizard(xmlDoc.DocumentElement);
            }
        }

        // *********
        // private load functions
        // *********
        private static void loadPeopleWizard(XmlElement xmlElement)
        {
            // A root element without a Member child leaves all captions as they were.
            XmlElement peopleWizardElement = findChildElement(xmlElement, cPeoplewizard);
            if (peopleWizardElement == null) return;

            XmlAttributeCollection attributes = peopleWizardElement.Attributes;
            // Each attribute name is decoded, for example Windows_x0020_Messenger back to Windows
            // Messenger, and passed to SetValue. Names that match no key are ignored, and keys
            // absent from the file keep their current values rather than returning to their
            // defaults.
            foreach (XmlAttribute attribute in attributes)
            {
                SetValue(XmlConvert.DecodeName(attribute.Name), attribute.Value);
            }
        }

        private static void savePeopleWizard(XmlDocument xmlDocument, XmlElement xmlElement)
        {
            // Created without a namespace, which matches the plain name that findChildElement
            // compares against on load.
            XmlElement peopleWizardElement = xmlDocument.CreateElement(cPeoplewizard);
            xmlElement.AppendChild(peopleWizardElement);

            foreach (string key in PeopleWizardKeys)
            {
                // Encoding turns a key that is not a valid XML name, such as one containing a
                // space, into a legal attribute name; loadPeopleWizard reverses it with
                // DecodeName.
                XmlAttribute attribute = xmlDocument.CreateAttribute(XmlConvert.EncodeLocalName(key));
                attribute.Value = GetValue(key);

                peopleWizardElement.Attributes.Append(attribute);
            }
        }


        public static void SaveXML()
        {
            // The whole document is built in memory before the directory is touched, so a failure
            // while building it leaves the existing file alone.
            XmlDocument xmlDocument = new XmlDocument();

            XmlNode xmlNode = xmlDocument.CreateNode(XmlNodeType.XmlDeclaration, "", cNamespaceURI);
            xmlDocument.AppendChild(xmlNode);

            // The root has an empty prefix and namespace; LoadXML takes whatever the document
            // element is and does not check this name.
            XmlElement topXmlElement = xmlDocument.CreateElement("", cMemberConfiguration, "");
            xmlDocument.AppendChild(topXmlElement);

            savePeopleWizard(xmlDocument, topXmlElement);

            if (!System.IO.Directory.Exists(LocalConfigurationDirectory))
            {
                System.IO.Directory.CreateDirectory(LocalConfigurationDirectory);
            }

            // Save replaces any existing file of the same name, so the file always holds exactly
            // the values current at this call.
            if (System.IO.Directory.Exists(LocalConfigurationDirectory))
            {
                xmlDocument.Save(LocalConfigurationDirectory + "MemberConfiguration.xml");
            }
        }

        /// <summary>
        /// Tests every key without stopping at a match. An unknown or null key changes nothing, and
        /// a key string shared by two constants sets both fields.
        /// </summary>
        public static void SetValue(string key, string value)
        {
            if (key == cRButtonManualName) sRButtonManual = value;
            if (key == cRButtonSharePointName) sRButtonSharePoint = value;
            if (key == cRButtonOutlookName) sRButtonOutlook = value;
            if (key == cRButtonWindowsMessengerName) sRButtonWindowsMessenger = value;

            if (key == cManualDescriptionName) sManualDescription = value;
            if (key == cSharePointDescriptionName) sSharePointDescription = value;
            if (key == cOutlookDescriptionName) sOutlookDescription = value;
            if (key == cWindowsMessengerDescriptionName) sWindowsMessengerDescription = value;

            if (key == cDisplayNameName) sDisplayName = value;
            if (key == cEmailAddressName) sEmailAddress = value;
            if (key == cMoreInfoName) sMoreInfo = value;
            if (key == cHourlyRateName) sHourlyRate = value;

            if (key == cButtonAddName) sButtonAdd = value;
            if (key == cButtonCloseName) sButtonClose = value;
            if (key == cButtonGoName) sButtonGo = value;

            if (key == cRibbonLabelName) sRibbonLabel = value;
        }

        /// <summary>
        /// Returns the field of the first matching key in this order, or null for an unknown or
        /// null key.
        /// </summary>
        public static string GetValue(string key)
        {
            if (key == cRButtonManualName) return sRButtonManual;

            if (key == cRButtonSharePointName) return sRButtonSharePoint;

            if (key == cRButtonOutlookName) return sRButtonOutlook;

            if (key == cRButtonWindowsMessengerName) return sRButtonWindowsMessenger;

            if (key == cManualDescriptionName) return sManualDescription;

            if (key == cSharePointDescriptionName) return sSharePointDescription;

            if (key == cOutlookDescriptionName) return sOutlookDescription;
            if (key == cWindowsMessengerDescriptionName) return sWindowsMessengerDescription;

            if (key == cDisplayNameName)  return sDisplayName;

            if (key == cEmailAddressName) return sEmailAddress;

            if (key == cMoreInfoName) return sMoreInfo;

            if (key == cHourlyRateName) return sHourlyRate;

            if (key == cButtonAddName) return sButtonAdd;

            if (key == cButtonCloseName) return sButtonClose;

            if (key == cButtonGoName) return sButtonGo;

            if (key == cRibbonLabelName) return sRibbonLabel;

            return null;
        }

        /// <summary>
        /// Returns the built-in constant rather than the current field. For example, MoreInfo gives
        /// "More Information" even after LoadXML or SetValue has replaced that caption. Unknown
        /// keys give null.
        /// </summary>
        public static string GetDefaultValue(string key)
        {
            if (key == cRButtonManualName) return cRButtonManualDefault;

            if (key == cRButtonSharePointName) return cRButtonSharePointDefault;

            if (key == cRButtonOutlookName) return cRButtonOutlookDefault;

            if (key == cRButtonWindowsMessengerName) return cRButtonWindowsMessengerDefault;

            if (key == cManualDescriptionName) return cManualDescriptionDefault;

            if (key == cSharePointDescriptionName) return cSharePointDescriptionDefault;

            if (key == cOutlookDescriptionName) return cOutlookDescriptionDefault;
            if (key == cWindowsMessengerDescriptionName) return cWindowsMessengerDescriptionDefault;

            if (key == cDisplayNameName)  return cDisplayNameDefault;

            if (key == cEmailAddressName) return cEmailAddressDefault;

            if (key == cMoreInfoName) return cMoreInfoDefault;

            if (key == cHourlyRateName) return cHourlyRateDefault;

            if (key == cButtonAddName) return cButtonAddDefault;

            if (key == cButtonCloseName) return cButtonCloseDefault;

            if (key == cButtonGoName) return cButtonGoDefault;

            if (key == cRibbonLabelName) return cRibbonLabelDefault;

            return null;
        }
    }
}
