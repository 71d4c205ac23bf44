using System.Windows.Forms;
using GaldaBex;

namespace IntelliGantt
{
    /// <summary>
    /// Shown once after the program was updated to a new version.
    /// </summary>
    public class VersionUpdate : NoticeDialog
    {
        public VersionUpdate()
            : base(BaseConfiguration.IntelliGanttDisplayName + " has been updated to version " + typeof(VersionUpdate).Assembly.GetName().Version + ".",
                BaseConfiguration.IntelliGanttDisplayName, FormStartPosition.CenterScreen)
        {
        }
    }
}
