using ValsaFen.Information;
using DorveNex;

namespace ValneMex
{
    /// <summary>
    /// Shared contract for moving plans between the workspace and a desktop scheduler in either
    /// direction.
    /// </summary>
    public interface IIntegrator
    {
        IWorkspace ActiveWorkspace
        {
            get;
        }
        IActivityReporter ActivityReporter
        {
            get; set;
        }
        bool UpdateUnreadOnly	// only update unread tasks - this should default to false;
        {
            get; set;
        }
        bool UpdateDesktopStartAndFinish	// should you update start and finish of desktop tasks
        {
            get; set;
        }
        string Filename
        {
            get; set;
        }
        bool Import();
        bool Export();
        bool UpdateIntelliGantt();
        /// <summary>
        /// The filename overloads name the file to read from or write to.
        /// </summary>
        bool UpdateIntelliGantt(string filename);
        bool UpdateDesktop();
        bool UpdateDesktop(string filename);
    }
}
