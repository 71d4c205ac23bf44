/*
 * Bundles a workspace, project and task given at construction into one object that exposes each
 * through a read-only property.
 */
namespace BelteVel
{
    public class GridContext
    {
        private DorveNex.IWorkspace mWorkspace;
        private SymeRix.Project mProject;
        private SymeRix.Task mTask;

        public DorveNex.IWorkspace Workspace { get { return this.mWorkspace; } }
        public SymeRix.Project Project { get { return this.mProject; } }
        public SymeRix.Task Task { get { return this.mTask; } }

        /// <summary>
        /// Arguments are stored as given without checks, so a null passed here comes back from its
        /// property.
        /// </summary>
        public GridContext(DorveNex.IWorkspace iw, SymeRix.Project project, SymeRix.Task task)
        {
            this.mWorkspace = iw;
            this.mProject = project;
            this.mTask = task;
        }
    }
}
