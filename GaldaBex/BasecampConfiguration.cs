using System;
using System.Collections.Generic;
using System.Xml;

namespace GaldaBex
{
    public class BasecampConfiguration
    {
        // section names
        private const String cNamespaceURI = "http://www.brinetix.com/BasecampConfiguration";
        private const String cBasecampConfiguration = "BasecampConfiguration";
        private const String cBasecampSites = "BasecampSites";
        private const String cTodoLists = "TodoLists";
        private const String cTodoItems = "TodoItems";
        private const String cMilestones = "Milestones";

        // control data
        public const String cTodoListDateFormattingName = "TodoListDateFormatting";
        public const String cTodoListDateFormattingDefault = "Todo List schedule formatting options";

        public const String cTodoItemDateFormattingName = "TodoItemDateFormatting";
        public const String cTodoItemDateFormattingDefault = "Todo Item schedule formatting options";

        // value data
        public const String cTodoListDateFormattingValueName = "TodoListDateFormattingValue";
        public const String cTodoItemDateFormattingValueName = "TodoListDateFormmattingValue";
        /// <summary>
        /// Stored in the file by member name through ToString and read back with a case-insensitive
        /// Enum.Parse, so renaming a member makes older files fail to load that value.
        /// </summary>
        public enum DateTimeFormatting { Hide, PrependStart, PrependFinish, AppendStart, AppendFinish, PrependStartFinish, AppendStartFinish };

        // global data

        private static List<String> sBasecampSites = new List<String>();
        /// <summary>
        /// Returns the live list, not a copy, so callers that modify it change what SaveXML writes;
        /// after ClearBasecampSites, a reference fetched earlier still points at the old list.
        /// </summary>
        public static List<String> BasecampSites
        {
            get
            {
                return sBasecampSites;
            }
        }
        /// <summary>
        /// Lower-cases the site, then removes and re-inserts it at the front, so each site appears
        /// once, newest first. Example: with [b, a], adding "A" removes "a" and inserts it at index
        /// 0, giving [a, b].
        /// </summary>
        public static void AddBasecampSite(String basecampSite)
        {
            String lowerCBasecampSite = basecampSite.ToLower();

            sBasecampSites.Remove(lowerCBasecampSite);

            sBasecampSites.Insert(0, lowerCBasecampSite);
        }
        /// <summary>
        /// Matches only the lower-cased form, so an entry loaded from the file with upper-case
        /// letters is not removed by this.
        /// </summary>
        public static void RemoveBasecampSite(String basecampSite)
        {
            sBasecampSites.Remove(basecampSite.ToLower());
        }
        public static void ClearBasecampSites()
        {
            // Replaces the list rather than emptying it, which is why references taken earlier
            // from BasecampSites keep their old contents.
            sBasecampSites = new List<String>();
        }

        private static String sTodoListDateFormatting = cTodoListDateFormattingDefault;
        private static String sTodoItemDateFormatting = cTodoItemDateFormattingDefault;

        private static DateTimeFormatting sTodoListDateFormattingValue = DateTimeFormatting.Hide;
        private static DateTimeFormatting sTodoItemDateFormattingValue = DateTimeFormatting.Hide;

        public static String TodoListDateFormatting
        {
            get
            {
                return sTodoListDateFormatting;
            }
            set
            {
                sTodoListDateFormatting = value;
            }
        }

        public static String TodoItemDateFormatting
        {
            get
            {
                return sTodoItemDateFormatting;
            }
            set
            {
                sTodoItemDateFormatting = value;
            }
        }

        public static DateTimeFormatting TodoListDateFormattingDefault
        {
            get
            {
                return sTodoListDateFormattingValue;
            }
            set
            {
                sTodoListDateFormattingValue = value;
            }
        }

        public static DateTimeFormatting TodoItemDateFormattingDefault
        {
            get
            {
                return sTodoItemDateFormattingValue;
            }
            set
            {
                sTodoItemDateFormattingValue = value;
            }
        }

        #region Save/Load XML

        /// <summary>
        /// Returns the first direct child with a matching name, or null. A comment or text node
        /// under the root is skipped.
        /// </summary>
        private static XmlElement findChildElement(XmlElement xmlElement, String childElementName)
        {
            foreach (XmlElement childXmlElement in xmlElement.SelectNodes("*"))
            {
                if (childXmlElement.Name == childElementName)
                {
                    return childXmlElement;
                }
            }

            return null;
        }

        /// <summary>
        /// Appends each BasecampSite child's text as written, without lower-casing it and without
        /// clearing the list first, so loading twice in one session lists every site twice.
        /// Children with any other name are skipped. The loop casts each child node to XmlElement,
        /// so a comment inside BasecampSites makes it throw.
        /// </summary>
        private static void loadBasecampSites(XmlElement xmlElement)
        {
            XmlElement childXmlElement = findChildElement(xmlElement, cBasecampSites);

            if (childXmlElement == null)
            {
                return;
            }

            foreach (XmlElement basecampSiteXmlElement in childXmlElement)
            {
                if (basecampSiteXmlElement.Name == "BasecampSite")
                {
                    sBasecampSites.Add(basecampSiteXmlElement.InnerText);
                }
            }

            return;
        }

        private static void loadTodoLists(XmlElement xmlElement)
        {
            XmlElement childXmlElement = findChildElement(xmlElement, cTodoLists);

            if (childXmlElement == null)
            {
                return;
            }

            XmlAttributeCollection attributes = childXmlElement.Attributes;
            XmlAttribute dateFormattingAttribute = attributes[cTodoListDateFormattingValueName];

            if (dateFormattingAttribute != null)
            {
                // The case-insensitive parse accepts "appendstart" as AppendStart, and a numeric
                // string such as "3" also parses, to AppendStart; an unrecognised name throws
                // ArgumentException out of LoadXML.
                sTodoListDateFormattingValue = (DateTimeFormatting)Enum.Parse(typeof(DateTimeFormatting), dateFormattingAttribute.Value, true);
            }

            return;
        }

        private static void loadTodoItems(XmlElement xmlElement)
        {
            XmlElement childXmlElement = findChildElement(xmlElement, cTodoItems);

            if (childXmlElement == null)
            {
                return;
            }

            XmlAttributeCollection attributes = childXmlElement.Attributes;
            XmlAttribute dateFormattingAttribute = attributes[cTodoItemDateFormattingValueName];

            if (dateFormattingAttribute != null)
            {
                sTodoItemDateFormattingValue = (DateTimeFormatting)Enum.Parse(typeof(DateTimeFormatting), dateFormattingAttribute.Value, true);
            }

            return;
        }

        /// <summary>
        /// Does nothing when the directory or file is missing, so the statics keep whatever they
        /// hold, which is the defaults on first start. A malformed file throws from doc.Load before
        /// any section is applied.
        /// </summary>
        public static void LoadXML()
        {
            if (System.IO.Directory.Exists(BaseConfiguration.LocalConfigurationDirectory) &&
                System.IO.File.Exists(BaseConfiguration.LocalConfigurationDirectory + "BasecampConfiguration.xml"))
            {
                XmlDocument doc = new XmlDocument();
                doc.Load(BaseConfiguration.LocalConfigurationDirectory + "BasecampConfiguration.xml");

                // Each loader looks up its own section independently, so a file lacking one
                // section still applies the others.
                loadBasecampSites(doc.DocumentElement);
                loadTodoLists(doc.DocumentElement);
                loadTodoItems(doc.DocumentElement);
            }

            return;
        }

        /// <summary>
        /// Writes the sites in list order, so loading into an empty list restores the same
        /// newest-first order.
        /// </summary>
        private static void saveBasecampSites(XmlDocument xmlDocument, XmlElement xmlElement)
        {
            // basecampsites
            XmlElement basecampSitesXmlElement = xmlDocument.CreateElement(cBasecampSites);
            xmlElement.AppendChild(basecampSitesXmlElement);

            foreach (String basecampSite in sBasecampSites)
            {
                // basecampsite
                XmlElement basecampSiteXmlElement = xmlDocument.CreateElement("BasecampSite");
                // basecampsite data
                basecampSiteXmlElement.InnerText = basecampSite;
                basecampSitesXmlElement.AppendChild(basecampSiteXmlElement);
            }
        }

        private static void saveTodoLists(XmlDocument xmlDocument, XmlElement xmlElement)
        {
            XmlElement todoListsXmlElement = xmlDocument.CreateElement(cTodoLists);
            xmlElement.AppendChild(todoListsXmlElement);

            XmlAttribute dateFormatAttribute = xmlDocument.CreateAttribute(cTodoListDateFormattingValueName);
            dateFormatAttribute.Value = sTodoListDateFormattingValue.ToString();
            todoListsXmlElement.Attributes.Append(dateFormatAttribute);

            return;
        }

        private static void saveTodoItems(XmlDocument xmlDocument, XmlElement xmlElement)
        {
            XmlElement todoItemsXmlElement = xmlDocument.CreateElement(cTodoItems);
            xmlElement.AppendChild(todoItemsXmlElement);

            XmlAttribute dateFormatAttribute = xmlDocument.CreateAttribute(cTodoItemDateFormattingValueName);
            dateFormatAttribute.Value = sTodoItemDateFormattingValue.ToString();
            todoItemsXmlElement.Attributes.Append(dateFormatAttribute);

            return;
        }

        public static void SaveXML()
        {
            XmlDocument xmlDocument = new XmlDocument();
            XmlNode declarationXmlNode = xmlDocument.CreateNode(XmlNodeType.XmlDeclaration, "", cNamespaceURI);
            xmlDocument.AppendChild(declarationXmlNode);

            XmlElement basecampConfigurationXmlElement = xmlDocument.CreateElement("", cBasecampConfiguration, "");
            xmlDocument.AppendChild(basecampConfigurationXmlElement);

            saveBasecampSites(xmlDocument, basecampConfigurationXmlElement);
            saveTodoLists(xmlDocument, basecampConfigurationXmlElement);
            saveTodoItems(xmlDocument, basecampConfigurationXmlElement);

            // make sure the directory exists
            if (!System.IO.Directory.Exists(BaseConfiguration.LocalConfigurationDirectory))
            {
                System.IO.Directory.CreateDirectory(BaseConfiguration.LocalConfigurationDirectory);
            }

            // save the document
            if (System.IO.Directory.Exists(BaseConfiguration.LocalConfigurationDirectory))
            {
                xmlDocument.Save(BaseConfiguration.LocalConfigurationDirectory + "BasecampConfiguration.xml");
            }

            return;
        }

        #endregion

    }
}
