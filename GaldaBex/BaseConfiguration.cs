/*
 * Supplies application-wide configuration values from one static class: display names, file
 * extensions, per-user data paths, a changeable system user name, and two XML helpers. The
 * directory properties build on each other, so LocalConfigurationDirectory depends on
 * LocalDataDirectory's trailing backslash. The static sSystemUser field is shared state: whatever
 * SystemUser was last set to is the value SaveXML stamps onto elements, so the setter must run
 * before the SaveXML calls it is meant to affect.
 */
using System;
using System.Windows.Forms;
using System.Xml;
using System.Xml.Serialization;


namespace GaldaBex
{
    [Serializable]
    public partial class BaseConfiguration
    {
        private const string cIntelliGanttDisplayName = "IntelliGantt";
        private const string cAMPMDisplayName = "Automated Project Management";
        private const string cMSPAddInDisplayName = "IntelliGantt Add In for Microsoft Project";
        private const string cMMAddInDisplayName = "IntelliGantt Add In for MindManager";

        private const string cBrineTixDirectory = "BrineTix";
        private const string cIntelliGanttDirectory = "IntelliGantt";
        private const string cConfigurationDirectory = "Configuration";
        private const string cWorkspacesFile = "Workspaces";
        private const string cTemplatesFile = "Templates";
        private const string cPeopleFile = "People";


        /// <summary>
        /// Extensions are stored without a leading dot, so code that builds a file name has to add
        /// the separator itself.
        /// </summary>
        private const string cWorkspaceFileExtension      =   "igworkspace";
        private const string cTemplateFileExtension       =   "igtemplate";
        private const string cProjectFileExtension        =   "igproject";
        private const string cChannelFileExtension        =   "igchannel";
        private const string cHyperlinksFileExtension     =   "ighyperlinks";
        private const string cContentFileExtension        =   "igcontent";
        private const string cForumFileExtension          =   "igforum";
        private const string cBackupFileExtension         =   "igbackup";
        private const string cInvitationFileExtension     =   "iginvite";
        private const string cConfigurationFileExtension  =   "igconfig";

        /// <summary>
        /// Used as the attribute name that SaveXML writes, not as a user name value.
        /// </summary>
        private const string cSystemUserName              =   "SystemUser";

        /// <summary>
        /// Starts as "System" and is read by SaveXML on every call, so changing it through
        /// SystemUser affects all later saves.
        /// </summary>
        private static string sSystemUser = "System";

        public static string IntelliGanttDisplayName
        {
            get
            {
                return cIntelliGanttDisplayName;
            }
        }

        public static string MSPAddInDisplayName
        {
            get
            {
                return cMSPAddInDisplayName;
            }
        }

        public static string MMAddInDisplayName
        {
            get
            {
                return cMMAddInDisplayName;
            }
        }

        public static string ApplicationLog
        {
            get
            {
                // Yields "IntelliGantt Log", because it is built from the display name constant.
                return IntelliGanttDisplayName + " Log";
            }
        }

        public static string InvitationFileExtension
        {
            get
            {
                return cInvitationFileExtension;
            }
        }

        public static string ConfigurationFileExtension
        {
            get
            {
                return cConfigurationFileExtension;
            }
        }

        public static string WorkspaceFileExtension
        {
            get
            {
                return cWorkspaceFileExtension;
            }
        }

        public static string TemplateFileExtension
        {
            get
            {
                return cTemplateFileExtension;
            }
        }

        public static string ProjectFileExtension
        {
            get
            {
                return cProjectFileExtension;
            }
        }

        public static string ChannelFileExtension
        {
            get
            {
                return cChannelFileExtension;
            }
        }
        public static string HyperlinksFileExtension
        {
            get
            {
                return cHyperlinksFileExtension;
            }
        }
        public static string ContentFileExtension
        {
            get
            {
                return cContentFileExtension;
            }
        }
        public static string ForumFileExtension
        {
            get
            {
                return cForumFileExtension;
            }
        }
        public static string BackupFileExtension
        {
            get
            {
                return cBackupFileExtension;
            }
        }

        public static string LocalDataDirectory
        {
            get
            {
                // GetFolderPath can return a path with or without a trailing separator, so one is
                // added only when missing to avoid a doubled backslash before the BrineTix folder.
                string lStrPath = Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData);
                if(!lStrPath.EndsWith("\\"))
                    lStrPath += "\\";
                lStrPath += cBrineTixDirectory + "\\";
                lStrPath += cIntelliGanttDirectory + "\\";
                // The result always ends with a backslash, e.g.
                // "C:\Users\x\AppData\Local\BrineTix\IntelliGantt\", so callers append file names
                // directly.
                return lStrPath;
            }
        }

        public static string LocalConfigurationDirectory
        {
            get
            {
                // This works only because LocalDataDirectory ends in a backslash, giving for
                // example "...\BrineTix\IntelliGantt\Configuration\" with its own trailing
                // separator.
                return LocalDataDirectory + cConfigurationDirectory + "\\";
            }
        }

        public static string SystemUser
        {
            get
            {
                return sSystemUser;
            }
            set
            {
                sSystemUser = value;
            }
        }

        public static XmlDocument LoadXML(string filename)
        {
            XmlDocument xmlDocument = new XmlDocument();
            // Setting the resolver to null before Load means external resources such as referenced
            // DTDs or external entities are not fetched while the file is parsed.
            xmlDocument.XmlResolver = null;
            // Errors are not caught here, so a missing file or malformed XML reaches the caller as
            // an exception.
            xmlDocument.Load(filename);
            return xmlDocument;
        }


        /// <summary>
        /// This does not write anything to disk. It only tags the given element with the current
        /// system user, and the caller saves the document afterwards.
        /// </summary>
        public static void SaveXML(XmlDocument xmlDocument, XmlElement xmlElement)
        {
            // The attribute is created by the same document that owns xmlElement. If the element
            // came from a different document, the Append below would throw.
            XmlAttribute xmlAttribute = xmlDocument.CreateAttribute(cSystemUserName);
            xmlAttribute.Value = sSystemUser;
            // If the element already has a SystemUser attribute, the collection removes the old
            // one and adds this one, so repeated calls leave a single attribute holding the latest
            // value.
            xmlElement.Attributes.Append(xmlAttribute);
        }
    }
}
