using System;
using System.Windows.Forms;

namespace GaldaBex
{
    public partial class BaseConfiguration
    {
        /// <summary>
        /// Cuts UserAppDataPath at its last "\Local Settings\Application Data". If that text is
        /// absent, LastIndexOf returns -1 and Substring throws ArgumentOutOfRangeException.
        /// </summary>
        public static String ConfigurationDirectory
        {
            get
            {
                return Application.UserAppDataPath.Substring(0, Application.UserAppDataPath.LastIndexOf(@"\Local Settings\Application Data")) + @"\TeamDirection\";
            }
        }

        /// <summary>
        /// Drops the last path segment of UserAppDataPath and appends "\TeamDirection\", so every
        /// file name here is concatenated straight onto it. The older location; the one in use is
        /// LocalConfigurationDirectory.
        /// </summary>
        public static String LegacyLocalConfigurationDirectory
        {
            get
            {
                return Application.UserAppDataPath.Substring(0, Application.UserAppDataPath.LastIndexOf(@"\")) + @"\TeamDirection\";
            }
        }
    }
}
