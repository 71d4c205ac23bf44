namespace DorveNex {
    /// <summary>
    /// Workspace controller.
    /// </summary>
    public class WorkspaceController {

        #region Public methods

        /// <summary>
        /// Changes the display name.
        /// </summary>
        /// <param name="iw">IW.</param>
        /// <param name="displayName">Display name.</param>
        public static void ChangeDisplayName(IWorkspace iw, string displayName) {
            // Opening a named transaction first groups the rename into one unit, so the name
            // change is committed together rather than applied as a loose property write.
            iw.OpenTransaction("ChangeDisplayName");
            // The new name is assigned as given, with no check for null or empty text.
            iw.DisplayName = displayName;
            // The commit closes the transaction opened above, so the two calls must stay paired
            // around the assignment.
            iw.CommitTransaction();
        }

        /// <summary>
        /// Changes the description.
        /// </summary>
        /// <param name="iw">IW.</param>
        /// <param name="description">Description.</param>
        public static void ChangeDescription(IWorkspace iw, string description) {
            // The same open, assign and commit pattern as the rename, under its own transaction
            // name so the two kinds of change can be told apart.
            iw.OpenTransaction("ChangeDescription");
            // The interface has no separate description property, so a description change is
            // stored in Notes.
            iw.Notes = description;
            // The commit closes the transaction opened above and must follow the assignment.
            iw.CommitTransaction();
        }
        #endregion
    }
}
