/*
 * Shows the program's display name and its assembly version in a centred NoticeDialog, titled with
 * the About command text followed by the display name.
 */
using System.Windows.Forms;
using GaldaBex;

namespace IntelliGantt
{
    /// <summary>
    /// The program's name and version (Help, About).
    /// </summary>
    public class AboutIntelliGantt : NoticeDialog
    {
        public AboutIntelliGantt()
            : base(BaseConfiguration.IntelliGanttDisplayName + "\nVersion " + typeof(AboutIntelliGantt).Assembly.GetName().Version,
                ApplicationConfiguration.CommandAbout + " " + BaseConfiguration.IntelliGanttDisplayName, FormStartPosition.CenterParent)
        {
        }
    }
}
