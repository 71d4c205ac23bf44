/*
 * Holds four process-wide tooltip texts for the hyperlink add, remove, update and configure
 * commands and persists them to HyperlinksConfiguration.xml in the local configuration directory
 * that BaseConfiguration supplies. It follows the ContentConfiguration pattern: constant key names
 * serve both as XML attribute names and as keys for SetValue, GetValue and GetDefaultValue, and
 * loading overrides only the attributes it finds. The configure text is stored under the attribute
 * name taken from ContentConfiguration.cConfigureToolTipName, which has the same value as this
 * class's own configure key.
 */
using System;
using System.Xml;


namespace GaldaBex
{
    // This is to handle the tooltip for Hyperlinks button and the tooltip texts
    public class HyperlinksToolTipConfiguration
    {
        // section names
        private const String cNamespaceURI = "http://www.brinetix.com/UIConfiguration";
        private const String cHyperlinksConfiguration = "HyperlinksConfiguration";
        private const String cHyperlinks = "Hyperlinks";

        // control data
        public const String cAddHyperlinksToolTipName = "AddHyperlinksToolTip";
        public const String cAddHyperlinksToolTipDefault = "Add Hyperlink";

        public const String cRemoveHyperlinksToolTipName = "RemoveHyperlinksToolTip";
        public const String cRemoveHyperlinksToolTipDefault = "Remove HyperlinksToolTip";

        public const String cUpdateHyperlinksToolTipName = "UpdateHyperlinksToolTip";
        public const String cUpdateHyperlinksToolTipDefault = "Update HyperlinksToolTip";

        // in Hyperlinks button menu is show "Configure" instead of "Configure Display"
        public const String cConfigureHyperlinksToolTipName = "Configure";
        public const String cConfigureHyperlinksToolTipDefault = "Configure";

        // global data
        private static String sAddHyperlinksToolTip = cAddHyperlinksToolTipDefault;
        public static String AddHyperlinksToolTip
        {
            get
            {
                return sAddHyperlinksToolTip;
            }
            set
            {
                sAddHyperlinksToolTip = value;
            }
        }

        private static String sRemoveHyperlinksToolTip = cRemoveHyperlinksToolTipDefault;
        public static String RemoveHyperlinksToolTip
        {
            get
            {
                return sRemoveHyperlinksToolTip;
            }
            set
            {
                sRemoveHyperlinksToolTip = value;
            }
        }

        private static String sUpdateHyperlinksToolTip = cUpdateHyperlinksToolTipDefault;
        public static String UpadateHyperlinksToolTip
        {
            get
            {
                return sUpdateHyperlinksToolTip;
            }
            set
            {
                sUpdateHyperlinksToolTip = value;
            }
        }

        private static String sConfigureHyperlinksToolTip = cConfigureHyperlinksToolTipDefault;
        public static String ConfigureHyperlinksToolTip
        {
            get
            {
                return sConfigureHyperlinksToolTip;
            }
            set
            {
                sConfigureHyperlinksToolTip = value;
            }
        }


        #region  Save/Load XML

        /// <summary>
        /// Same lookup as in ContentConfiguration: it returns the first direct child with the name,
        /// or null, and a non-element child under the root makes the XmlElement cast throw.
        /// </summary>
        private static XmlElement findChildElement(XmlElement xmlElement, String childElementName)
        {
            foreach (XmlElement childXmlElement in xmlElement)
            {
                if (childXmlElement.Name == childElementName)
                {
                    return childXmlElement;
                }
            }

            return null;
        }
        


        /// <summary>
        /// When the directory or file is absent, nothing is read and the texts keep their current
        /// values; a malformed file throws from doc.Load.
        /// </summary>
        public static void LoadXML()
        {
            
            if (System.IO.Directory.Exists(BaseConfiguration.LocalConfigurationDirectory) &&
                System.IO.File.Exists(BaseConfiguration.LocalConfigurationDirectory + "HyperlinksConfiguration.xml"))
            {
                XmlDocument doc = new XmlDocument();
                doc.Load(BaseConfiguration.LocalConfigurationDirectory + "HyperlinksConfiguration.xml");

                // Passes the document root, so loadHyperlink finds the inner Hyperlinks element
                // that SaveXML nests under the root of the same name.
                loadHyperlink(doc.DocumentElement);
            }

            return;
        }
        

        /// <summary>
        /// Each attribute that is present overrides its text, each missing one leaves it alone, and
        /// names match case-sensitively. For example, a Hyperlinks element carrying only
        /// AddHyperlinksToolTip="New link" changes the add text and keeps the other three.
        /// </summary>
        private static void loadHyperlink(XmlElement xmlElement)
        {
            XmlElement childXmlElement = findChildElement(xmlElement, cHyperlinks);

            if (childXmlElement == null)
            {
                return;
            }


            XmlAttributeCollection attributes = childXmlElement.Attributes;

            XmlAttribute addHyperlinksAttribute = attributes[cAddHyperlinksToolTipName];

            if (addHyperlinksAttribute != null)
            {
                sAddHyperlinksToolTip = addHyperlinksAttribute.Value;
            }

            XmlAttribute removeHyperlinksAttribute = attributes[cRemoveHyperlinksToolTipName];

            if (removeHyperlinksAttribute != null)
            {
                sRemoveHyperlinksToolTip = removeHyperlinksAttribute.Value;
            }

            XmlAttribute updateHyperlinksAttribute = attributes[cUpdateHyperlinksToolTipName];

            if (updateHyperlinksAttribute != null)
            {
                sUpdateHyperlinksToolTip = updateHyperlinksAttribute.Value;
            }

            // Looks up the configure text under ContentConfiguration's key name, "Configure", the
            // same string saveHyperlink writes, so changing that constant also changes this file's
            // format.
            XmlAttribute configureHyperlinksAttribute = attributes[ContentConfiguration.cConfigureToolTipName];

            if (configureHyperlinksAttribute != null)
            {
                sConfigureHyperlinksToolTip = configureHyperlinksAttribute.Value;
            }
        }


        /// <summary>
        /// Writes all four texts as attributes of a new Hyperlinks element appended to the given
        /// parent.
        /// </summary>
        private static void saveHyperlink(XmlDocument xmlDocument, XmlElement xmlElement)
        {
            XmlElement hyperlinksXmlElement = xmlDocument.CreateElement(cHyperlinks);
            xmlElement.AppendChild(hyperlinksXmlElement);

            XmlAttribute addHyperlinksAttribute = xmlDocument.CreateAttribute(cAddHyperlinksToolTipName);
            addHyperlinksAttribute.Value = sAddHyperlinksToolTip;
            hyperlinksXmlElement.Attributes.Append(addHyperlinksAttribute);

            XmlAttribute removeHyperlinksAttribute = xmlDocument.CreateAttribute(cRemoveHyperlinksToolTipName);
            removeHyperlinksAttribute.Value = sRemoveHyperlinksToolTip;
            hyperlinksXmlElement.Attributes.Append(removeHyperlinksAttribute);

            XmlAttribute updateHyperlinksAttribute = xmlDocument.CreateAttribute(cUpdateHyperlinksToolTipName);
            updateHyperlinksAttribute.Value = sUpdateHyperlinksToolTip;
            hyperlinksXmlElement.Attributes.Append(updateHyperlinksAttribute);

            XmlAttribute configureHyperlinksAttribute = xmlDocument.CreateAttribute(ContentConfiguration.cConfigureToolTipName);
            configureHyperlinksAttribute.Value = sConfigureHyperlinksToolTip;
            hyperlinksXmlElement.Attributes.Append(configureHyperlinksAttribute);

        }

        /// <summary>
        /// The root element is itself named Hyperlinks, and saveHyperlink appends a second
        /// Hyperlinks element inside it, so the attributes sit on the inner one. Loading depends on
        /// that nesting because it searches the root's children. The file is overwritten whole.
        /// </summary>
        public static void SaveXML()
        {
            XmlDocument xmlDocument = new XmlDocument();
            XmlNode declarationXmlNode = xmlDocument.CreateNode(XmlNodeType.XmlDeclaration, "", cNamespaceURI);
            xmlDocument.AppendChild(declarationXmlNode);

            XmlElement hyperlinkConfigurationXmlElement = xmlDocument.CreateElement("", cHyperlinks, "");
            xmlDocument.AppendChild(hyperlinkConfigurationXmlElement);

            saveHyperlink(xmlDocument, hyperlinkConfigurationXmlElement);

            // make sure the directory exists
            if (!System.IO.Directory.Exists(BaseConfiguration.LocalConfigurationDirectory))
            {
                System.IO.Directory.CreateDirectory(BaseConfiguration.LocalConfigurationDirectory);
            }

            // save the document
            if (System.IO.Directory.Exists(BaseConfiguration.LocalConfigurationDirectory))
            {
                xmlDocument.Save(BaseConfiguration.LocalConfigurationDirectory + "HyperlinksConfiguration.xml");
            }
        }

        #endregion


        /// <summary>
        /// Matches keys case-sensitively against the four key constants. An unknown key is ignored
        /// without error, and any change is persisted only by a later SaveXML.
        /// </summary>
        public static void SetValue(String key, String value)
        {

            if (key == cAddHyperlinksToolTipName)
            {
                sAddHyperlinksToolTip = value;

                return;
            }

            if (key == cRemoveHyperlinksToolTipName)
            {
                sRemoveHyperlinksToolTip = value;

                return;
            }

            if (key == cUpdateHyperlinksToolTipName)
            {
                sUpdateHyperlinksToolTip = value;

                return;
            }

            // The key here is "Configure", the same string ContentConfiguration uses for its own
            // configure tooltip, so passing it to each class's SetValue sets two independent
            // texts.
            if (key == cConfigureHyperlinksToolTipName)
            {
                sConfigureHyperlinksToolTip = value;

                return;
            }

        }

        /// <summary>
        /// Returns the current text for a recognised key and null for anything else, including a
        /// case variant such as "configure".
        /// </summary>
        public static String GetValue(String key)
        {
            if (key == cAddHyperlinksToolTipName)
            {
                return sAddHyperlinksToolTip;
            }

            if (key == cRemoveHyperlinksToolTipName)
            {
                return sRemoveHyperlinksToolTip;
            }

            if (key == cUpdateHyperlinksToolTipName)
            {
                return sUpdateHyperlinksToolTip;
            }

            if (key == cConfigureHyperlinksToolTipName)
            {
                return sConfigureHyperlinksToolTip;
            }

            return null;

        }

        /// <summary>
        /// Returns the compile-time default for a key, unaffected by SetValue or LoadXML, and null
        /// for an unknown key.
        /// </summary>
        public static String GetDefaultValue(String key)
        {
            if (key == cAddHyperlinksToolTipName)
            {
                return cAddHyperlinksToolTipDefault;
            }

            if (key == cRemoveHyperlinksToolTipName)
            {
                return cRemoveHyperlinksToolTipDefault;
            }

            if (key == cUpdateHyperlinksToolTipName)
            {
                return cUpdateHyperlinksToolTipDefault;
            }

            if (key == cConfigureHyperlinksToolTipName)
            {
                return cConfigureHyperlinksToolTipDefault;
            }

            return null;
        }
    }
}
