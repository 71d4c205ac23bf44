using Microsoft.Office.Interop.MSProject;
using IxlaRen;
using TDINETMemberModel;
using DorveNex;
using SymeRix;
using MeldaNo;

namespace ValneMex
{
    /// <summary>
    /// Provides an interface to integrate workspaces with MSProject and other tools.
    /// </summary>
    public class IntegratorFactory
    {
        /// <summary>
        /// Handles factory-oriented steps on Integration.
        /// </summary>
        public static IIntegrator CreateIntegrator(IWorkspace iw)
        {

            // The workspace's DesktopType alone selects the integrator; iw must not be null.
            if (iw.DesktopType == DesktopTypes.MSProject)
            {
                return new MSProject.Integrator(iw);
            }
            if (iw.DesktopType == DesktopTypes.MindManager2)
            {
                return new MindManager.Integrator(iw);
            }

            // Any other desktop type is logged and null is returned, so callers must check for
            // null before using the integrator.
            Logger.Log("CreateIntegrator -- Unknown DesktopType: " + iw.DesktopType.ToString() + " for project: " + iw.DisplayName);
            return null;
        }
    }
}
