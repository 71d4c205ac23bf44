/*
 * Holds four process-wide tooltip texts for the Add, Remove, Update and Configure commands, each
 * starting at its default, and persists them to ContentConfiguration.xml in the local
 * configuration directory. The constant key names double as XML attribute names and as the keys
 * that SetValue, GetValue and GetDefaultValue accept, which keeps the lookups and the file in
 * step. LoadXML overrides only the attributes present in the file; SaveXML writes all four back.
 */
using System;
using System.Xml;

namespace GaldaBex
{
    /// <summary>
    /// Inherits from BaseConfiguration, but all of its state is static and therefore shared across
    /// instances.
    /// </summary>
    public class ContentConfiguration : BaseConfiguration
    {
        // section names
        private const String cNamespaceURI = "http://www.brinetix.com/UIConfiguration";
        private const String cContentConfiguration = "ContentConfiguration";
        private const String cContent = "Content";

        // control data
        public const String cAddToolTipName = "Add";
        public const String cAddToolTipDefault = "Add";

        public const String cRemoveToolTipName = "Remove";
        public const String cRemoveToolTipDefault = "Remove";

        public const String cUpdateToolTipName = "Update";
        public const String cUpdateToolTipDefault = "Update";

        public const String cConfigureToolTipName = "Configure";
        public const String cConfigureToolTipDefault = "Configure Display ";

        // global data
        private static String sAddToolTip = cAddToolTipDefault;
        public static String AddToolTip
        {
            get
            {
                return sAddToolTip;
            }
            set
            {
                sAddToolTip = value;
            }
        }

        private static String sRemoveToolTip = cRemoveToolTipDefault;
        public static String RemoveToolTip
        {
            get
            {
                return sRemoveToolTip;
            }
            set
            {
                sRemoveToolTip = value;
            }
        }

        private static String sUpdateToolTip = cUpdateToolTipDefault;
        public static String UpdateToolTip
        {
            get
            {
                return sUpdateToolTip;
            }
            set
            {
                sUpdateToolTip = value;
            }
        }

        private static String sConfigureToolTip = cConfigureToolTipDefault;
        public static String ConfigureToolTip
        {
            get
            {
                return sConfigureToolTip;
            }
            set
            {
                sConfigureToolTip = value;
            }
        }

        #region Save/Load XML

        /// <summary>
        /// Walks the root's direct children and returns the first one with the given name, or null.
        /// Each child node is cast to XmlElement, so a comment or text node directly under the root
        /// makes the loop throw InvalidCastException instead of being skipped.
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
        /// A missing directory or file leaves the current texts unchanged; a malformed file throws
        /// from doc.Load.
        /// </summary>
        public static void LoadXML()
        {
            if (System.IO.Directory.Exists(BaseConfiguration.LocalConfigurationDirectory) &&
                System.IO.File.Exists(BaseConfiguration.LocalConfigurationDirectory + "ContentConfiguration.xml"))
            {
                XmlDocument doc = new XmlDocument();
                doc.Load(BaseConfiguration.LocalConfigurationDirectory + "ContentConfiguration.xml");

                loadContent(doc.DocumentElement);
            }

            return;
        }

        /// <summary>
        /// Reads the Content element's attributes by name, case-sensitively, and each absent
        /// attribute keeps its current text. For example, a file with only Add="Insert" changes
        /// just the Add tooltip. An attribute that is present but empty sets an empty tooltip.
        /// </summary>
        private static void loadContent(XmlElement xmlElement)
        {
            XmlElement childXmlElement = findChildElement(xmlElement, cContent);

            if (childXmlElement == null)
            {
                return;
            }

            XmlAttributeCollection attributes = childXmlElement.Attributes;

            XmlAttribute addAttribute = attributes[cAddToolTipName];
            
            if (addAttribute != null)
            {
                sAddToolTip = addAttribute.Value;
            }

            XmlAttribute removeAttribute = attributes[cRemoveToolTipName];

            if (removeAttribute != null)
            {
                sRemoveToolTip = removeAttribute.Value;
            }

            XmlAttribute updateAttribute = attributes[cUpdateToolTipName];

            if (updateAttribute != null)
            {
                sUpdateToolTip = updateAttribute.Value;
            }

            XmlAttribute configureAttribute = attributes[cConfigureToolTipName];

            if (configureAttribute != null)
            {
                sConfigureToolTip = configureAttribute.Value;
            }
        }

        /// <summary>
        /// Writes all four texts as attributes on one Content element, named by the same constants
        /// that loadContent looks up, so a saved file loads back unchanged.
        /// </summary>
        private static void saveContent(XmlDocument xmlDocument, XmlElement xmlElement)
        {
            XmlElement contentXmlElement = xmlDocument.CreateElement(cContent);
            xmlElement.AppendChild(contentXmlElement);

            XmlAttribute addAttribute = xmlDocument.CreateAttribute(cAddToolTipName);
            addAttribute.Value = sAddToolTip;
            contentXmlElement.Attributes.Append(addAttribute);

            XmlAttribute removeAttribute = xmlDocument.CreateAttribute(cRemoveToolTipName);
            removeAttribute.Value = sRemoveToolTip;
            contentXmlElement.Attributes.Append(removeAttribute);

            XmlAttribute updateAttribute = xmlDocument.CreateAttribute(cUpdateToolTipName);
            updateAttribute.Value = sUpdateToolTip;
            contentXmlElement.Attributes.Append(updateAttribute);

            XmlAttribute configureAttribute = xmlDocument.CreateAttribute(cConfigureToolTipName);
            configureAttribute.Value = sConfigureToolTip;
            contentXmlElement.Attributes.Append(configureAttribute);
        }

        /// <summary>
        /// Produces a declaration, then a ContentConfiguration root with one Content child; the
        /// whole file is rewritten on every save.
        /// </summary>
        public static void SaveXML()
        {
            XmlDocument xmlDocument = new XmlDocument();
            XmlNode declarationXmlNode = xmlDocument.CreateNode(XmlNodeType.XmlDeclaration, "", cNamespaceURI);
            xmlDocument.AppendChild(declarationXmlNode);

            XmlElement contentConfigurationXmlElement = xmlDocument.CreateElement("", cContentConfiguration, "");
            xmlDocument.AppendChild(contentConfigurationXmlElement);

            saveContent(xmlDocument, contentConfigurationXmlElement);

            // make sure the directory exists
            if (!System.IO.Directory.Exists(BaseConfiguration.LocalConfigurationDirectory))
            {
                System.IO.Directory.CreateDirectory(BaseConfiguration.LocalConfigurationDirectory);
            }

            // save the document
            if (System.IO.Directory.Exists(BaseConfiguration.LocalConfigurationDirectory))
            {
                xmlDocument.Save(BaseConfiguration.LocalConfigurationDirectory + "ContentConfiguration.xml");
            }
        }

        #endregion

        /// <summary>
        /// Maps a key to its field using ordinal, case-sensitive comparison. An unknown key such as
        /// "add", or null, changes nothing and raises no error. The new text reaches the file only
        /// on the next SaveXML.
        /// </summary>
        public static void SetValue(String key, String value)
        {
            if (key == cAddToolTipName)
            {
                sAddToolTip = value;

                return;
            }

            if (key == cRemoveToolTipName)
            {
                sRemoveToolTip = value;

                return;
            }

            if (key == cUpdateToolTipName)
            {
                sUpdateToolTip = value;

                return;
            }

            if (key == cConfigureToolTipName)
            {
                sConfigureToolTip = value;

                return;
            }

        }

        /// <summary>
        /// Returns the current text for a key, or null for any unrecognised key, so callers must
        /// handle null.
        /// </summary>
        public static String GetValue(String key)
        {
            if (key == cAddToolTipName)
            {
                return sAddToolTip;
            }

            if (key == cRemoveToolTipName)
            {
                return sRemoveToolTip;
            }

            if (key == cUpdateToolTipName)
            {
                return sUpdateToolTip;
            }

            if (key == cConfigureToolTipName)
            {
                return sConfigureToolTip;
            }

            return null;
        }
        
        /// <summary>
        /// Returns the compile-time default no matter what was set or loaded later, for example
        /// "Configure Display " with its trailing space for Configure, and null for an unknown key.
        /// </summary>
        public static String GetDefaultValue(String key)
        {
            if (key == cAddToolTipName)
            {
                return cAddToolTipDefault;
            }

            if (key == cRemoveToolTipName)
            {
                return cRemoveToolTipDefault;
            }

            if (key == cUpdateToolTipName)
            {
                return cUpdateToolTipDefault;
            }

            if (key == cConfigureToolTipName)
            {
                return cConfigureToolTipDefault;
            }

            return null;
        }
    }
}
