namespace DorveNex {
    using System;
    using System.Collections.Generic;

    using C1.C1Zip;

    using GaldaBex;
    using DrataVia;
    using MelmeVex;
    using SolvoMex;
    using ValtaTix;
    using ElteNo;
    using IxlaRen;
    using TDINETMemberModel;
    using SymeRix;

    using ProjectConfiguration = GaldaBex.ProjectConfiguration;

    /// <summary>
    /// Represents a Workspace.
    /// </summary>
    public delegate void WorkspaceHandler(object sender, IWorkspace iw);

    /// <summary>
    /// Represents a Workspace Interface.
    /// </summary>
    public interface IWorkspace : IModel, IDisposable {

        #region Events
        /// <summary>
        /// Occurs before the workspace is saved.
        /// </summary>
        event WorkspaceHandler BeforeSave;

        /// <summary>
        /// Occurs after the workspace is saved.
        /// </summary>
        event WorkspaceHandler AfterSave;

        /// <summary>
        /// Occurs before the workspace is removed.
        /// </summary>
        event WorkspaceHandler BeforeRemove;

        /// <summary>
        /// Occurs after the workspace is removed.
        /// </summary>
        event WorkspaceHandler AfterRemove;

        /// <summary>
        /// Occurs before import.
        /// </summary>
        event WorkspaceHandler BeforeImport;

        /// <summary>
        /// Occurs after import.
        /// </summary>
        event WorkspaceHandler AfterImport;

        /// <summary>
        /// Occurs before export.
        /// </summary>
        event WorkspaceHandler BeforeExport;

        /// <summary>
        /// Occurs after export.
        /// </summary>
        event WorkspaceHandler AfterExport;

        /// <summary>
        /// Occurs before publish.
        /// </summary>
        event WorkspaceHandler BeforePublish;

        /// <summary>
        /// Occurs after publish.
        /// </summary>
        event WorkspaceHandler AfterPublish;

        /// <summary>
        /// Occurs before subscribe.
        /// </summary>
        event WorkspaceHandler BeforeSubscribe;

        /// <summary>
        /// Occurs after subscribe.
        /// </summary>
        event WorkspaceHandler AfterSubscribe;

        /// <summary>
        /// Occurs before synchronize.
        /// </summary>
        event WorkspaceHandler BeforeSynchronize;

        /// <summary>
        /// Occurs after synchronize.
        /// </summary>
        event WorkspaceHandler AfterSynchronize;
        #endregion

        #region Fields read from disk

        #region General

        /// <summary>
        /// When created on.
        /// </summary>
        ISODateTime CreatedOn { get; }

        /// <summary>
        /// Gets who created the space.
        /// </summary>
        /// <value>Created by.</value>
        string CreatedBy { get; }

        /// <summary>
        /// When modified on.
        /// </summary>
        ISODateTime ModifiedOn { get; }

        /// <summary>
        /// Gets who modified the space.
        /// </summary>
        /// <value>Modified by.</value>
        string ModifiedBy { get; }

        /// <summary>
        /// Gets the public hyperlink.
        /// </summary>
        /// <value>The public hyperlink.</value>
        Uri PublicHyperlink { get; }
        #endregion

        #region Project History
        /// <summary>
        /// This is the project's change history. It is grouped with the fields read from disk and
        /// is read-only here, so callers cannot replace the history object through this interface.
        /// </summary>
        History ProjectHistory { get; }
        #endregion

        #region Project Publish
        /// <summary>
        /// Gets who the project was published by.
        /// </summary>
        /// <value>Published by.</value>
        string PublishedBy { get; }

        /// <summary>
        /// Gets when the project was published on.
        /// </summary>
        /// <value>Published on.</value>
        ISODateTime PublishedOn { get; }
        #endregion

        #region Project Invitation
        /// <summary>
        /// Gets the Invitation.
        /// </summary>
        Uri Invitation { get; }
        #endregion

        #region Share Merge
        /// <summary>
        /// Gets or sets the culture info.
        /// </summary>
        /// <value>The culture info.</value>
        System.Globalization.CultureInfo CultureInfo { get; set; }

        /// <summary>
        /// Gets who the project is subscribed by.
        /// </summary>
        /// <value>Subscribed by.</value>
        string SubscribedBy { get; }

        /// <summary>
        /// Gets when the project was subscribed on.
        /// </summary>
        /// <value>Subscribed on.</value>
        ISODateTime SubscribedOn { get; }
        #endregion

        #region Share Sync
        /// <summary>
        /// Gets who synchronized the project.
        /// </summary>
        /// <value>Synchronized by.</value>
        string SynchronizedBy { get; }

        /// <summary>
        /// Gets when the project was synchronized on.
        /// </summary>
        /// <value>Synchronized on.</value>
        ISODateTime SynchronizedOn { get; }
        #endregion
        #endregion

        #region Fields NOT read from disk        
        
        /// <summary>
        /// Determines whether this project is public.
        /// </summary>
        bool IsPublic { get; }

        /// <summary>
        /// Determines whether this project is published.
        /// </summary>
        bool IsPublished { get; }

        /// <summary>
        /// Determines whether this project is subscribed.
        /// </summary>
        bool IsSubscribed { get; }

        /// <summary>
        /// Report type.
        /// </summary>
        ReportTypes ReportType { get; set; }

        /// <summary>
        /// Returns true if it has a Report ID.
        /// </summary>
        bool HasReportID {
            // This presence flag is get-only, while ReportID can be set. Callers should test this
            // flag rather than assume ReportID holds a value.
            get;
        }

        /// <summary>
        /// Report ID.
        /// </summary>
        string ReportID { get; set; }

        /// <summary>
        /// Report Item ID.
        /// </summary>
        string ReportItemID { get; set; }

        /// <summary>
        /// Returns true if it has a report url.
        /// </summary>
        bool HasReportURL { get; }

        /// <summary>
        /// Report url.
        /// </summary>
        string ReportURL { get; set; }
        #endregion

        #region Recover Desktop Project Properties
        /// <summary>
        /// Is this a recovery mode session.
        /// </summary>
        bool IsRecovering { get; set; }
        #endregion

        #region Project Export Properties

        /// <summary>
        /// Gets or sets a value indicating whether [desktop include task costs].
        /// </summary>
        /// <value>
        ///     <c>true</c> if [desktop include task costs]; otherwise, <c>false</c>.
        /// </value>
        bool IncludeTaskCosts { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether [desktop include resource costs].
        /// </summary>
        /// <value>
        ///     <c>true</c> if [desktop include resource costs]; otherwise, <c>false</c>.
        /// </value>
        bool IncludeResourceCosts { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether [desktop include assignment costs].
        /// </summary>
        /// <value>
        ///     <c>true</c> if [desktop include assignment costs]; otherwise, <c>false</c>.
        /// </value>
        bool IncludeAssignmentCosts { get; set; }
        #endregion

        #region Enforce Options
        #region Task
        /// <summary>
        /// Gets or sets a value indicating whether [estimated duration minus actual duration] is enabled.
        /// </summary>
        /// <value>
        ///     <c>true</c> if [estimated duration minus actual duration] is enabled; otherwise, <c>false</c>.
        /// </value>
        bool EstimatedDurationMinusActualDuration { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether [estimated work minus actual work] is enabled.
        /// </summary>
        /// <value>
        ///     <c>true</c> if [estimated work minus actual work] is enabled; otherwise, <c>false</c>.
        /// </value>
        bool EstimatedWorkMinusActualWork { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether [smart milestones] are enabled.
        /// </summary>
        /// <value>
        ///     <c>true</c> if [smart milestones] are enabled; otherwise, <c>false</c>.
        /// </value>
        bool SmartMilestones { get; set; }
        #endregion

        #region Merge Imported
        #region Task
        /// <summary>
        /// Gets or sets a value indicating whether [desktop update M S P percent complete] is enabled.
        /// </summary>
        /// <value>
        ///     <c>true</c> if [desktop update M S P percent complete] is enabled; otherwise, <c>false</c>.
        /// </value>
        bool UpdateMSPPercentComplete { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether [desktop update M S P estimates] is enabled.
        /// </summary>
        /// <value>
        ///     <c>true</c> if [desktop update M S P estimates] is enabled; otherwise, <c>false</c>.
        /// </value>
        bool UpdateMSPEstimates { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether [desktop update M S P actuals] is enabled.
        /// </summary>
        /// <value>
        ///     <c>true</c> if [desktop update M S P actuals] is enabled; otherwise, <c>false</c>.
        /// </value>
        bool UpdateMSPActuals { get; set; }
        #endregion

        #region Share
        #region MemberResource
        /// <summary>
        /// Gets or sets a value indicating whether [add members as resources] is enabled.
        /// </summary>
        /// <value>
        ///     <c>true</c> if [add members as resources] is enabled; otherwise, <c>false</c>.
        /// </value>
        bool AddMembersAsResources { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether [update member and resource display names] is enabled.
        /// </summary>
        /// <value>
        ///     <c>true</c> if [update member and resource display names] is enabled; otherwise, <c>false</c>.
        /// </value>
        bool UpdateMemberAndResourceDisplayNames { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether [modify resource group] is enabled.
        /// </summary>
        /// <value>
        ///     <c>true</c> if [modify resource group] is enabled; otherwise, <c>false</c>.
        /// </value>
        bool ModifyResourceGroup { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether [modify resource hyperlink] is enabled.
        /// </summary>
        /// <value>
        ///     <c>true</c> if [modify resource hyperlink] is enabled; otherwise, <c>false</c>.
        /// </value>
        bool ModifyResourceHyperlink { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether [modify resource last comma first] is enabled.
        /// </summary>
        /// <value>
        ///     <c>true</c> if [modify resource last comma first] is enabled; otherwise, <c>false</c>.
        /// </value>
        bool ModifyResourceLastCommaFirst { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether [modify resource email] is enabled.
        /// </summary>
        /// <value>
        ///     <c>true</c> if [modify resource email] is enabled; otherwise, <c>false</c>.
        /// </value>
        bool ModifyResourceEmail { get; set; }
        #endregion
        #region Task
        /// <summary>
        /// Gets or sets a value indicating whether [enable Intelli Gantt sharing] is enabled.
        /// </summary>
        /// <value>
        ///     <c>true</c> if [enable Intelli Gantt sharing] is enabled; otherwise, <c>false</c>.
        /// </value>
        bool EnableIntelliGanttSharing { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether [add new tasks] is enabled.
        /// </summary>
        /// <value>
        ///     <c>true</c> if [add new tasks] is enabled; otherwise, <c>false</c>.
        /// </value>
        bool AddNewTasks { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether [desktop enforce member assignments] is enabled.
        /// </summary>
        /// <value>
        ///     <c>true</c> if [desktop enforce member assignments] is enabled; otherwise, <c>false</c>.
        /// </value>
        bool EnforceMemberAssignments { get; set; }
        #endregion

        #endregion
        #endregion

        #region Import Expansions
        #region Sync
        /// <summary>
        /// Sync Task Filters.
        /// </summary>
        ProjectConfiguration.TaskFilters ServerTaskFilter { get; set; }

        /// <summary>
        /// Desktop Task Filters.
        /// </summary>
        ProjectConfiguration.TaskFilters DesktopTaskFilter { get; set; }

        /// <summary>
        /// Served Resources Filter by Resource ID.
        /// </summary>
        List<string> ServerResourceFilterIDs { get; set; }

        /// <summary>
        /// Desktop Resources Filter by Resource ID.
        /// </summary>
        List<string> DesktopResourceFilterIDs { get; set; }
        #endregion

        #region Merge
        /// <summary>
        /// Desktop Resources Filter by Resource Name starts with.
        /// </summary>
        List<string> DesktopResourceFilterStartsWith { get; set; }

        /// <summary>
        /// Desktop Resources Filter by Resource Name ends with.
        /// </summary>
        List<string> DesktopResourceFilterEndsWith { get; set; }

        /// <summary>
        /// Desktop Resources Filter by Resource Name contains.
        /// </summary>
        List<string> DesktopResourceFilterContains { get; set; }
        #endregion

        /// <summary>
        /// Gets or sets the sync time box.
        /// </summary>
        /// <value>The sync time box.</value>
        bool ServerTimeBoxActive { get; set; }

        /// <summary>
        /// Gets or sets the sync time box after.
        /// </summary>
        /// <value>The sync time box after.</value>
        ISODateTime ServerTimeBoxAfter { get; set; }

        /// <summary>
        /// Gets or sets the sync time box before.
        /// </summary>
        /// <value>The sync time box before.</value>
        ISODateTime ServerTimeBoxBefore { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether [sync in my timezone].
        /// </summary>
        /// <value>
        ///     <c>true</c> if [sync in my timezone]; otherwise, <c>false</c>.
        /// </value>
        bool ServerInMyTimezone { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether [sync auto timezone].
        /// </summary>
        /// <value>
        ///     <c>true</c> if [sync auto timezone]; otherwise, <c>false</c>.
        /// </value>
        bool ServerAutoTimezone { get; set; }

        /// <summary>
        /// Gets or sets the sync timezone.
        /// </summary>
        /// <value>The sync timezone.</value>
        int ServerTimezone { get; set; }

        /// <summary>
        /// Gets or sets the server list view.
        /// </summary>
        /// <value>The server list view.</value>
        string ServerListViewName { get; set; }

        /// <summary>
        /// Gets or sets the manager field switches.
        /// </summary>
        /// <value>The manager field switches.</value>
        string ManagerFieldSwitches { get; set; }

        /// <summary>
        /// Gets or sets the member field switches.
        /// </summary>
        /// <value>The member field switches.</value>
        string MemberFieldSwitches { get; set; }

        /// <summary>
        /// Gets or sets the guest field switches.
        /// </summary>
        /// <value>The guest field switches.</value>
        string GuestFieldSwitches { get; set; }
        #endregion

        #region Timephased Baseline
        /// <summary>
        /// Gets or sets the current MSP baseline.
        /// </summary>
        /// <value>The current MSP baseline.</value>
        string CurrentMSPBaseline { get; set; }
        #endregion

        #region Todo List
        /// <summary>
        /// This is the date and time formatting for to-do lists. It is kept apart from the item
        /// formatting below, so the two can differ. The type comes from BasecampConfiguration.
        /// </summary>
        BasecampConfiguration.DateTimeFormatting TodoListDateFormatting { get; set; }

        /// <summary>
        /// This is the date and time formatting for single to-do items. It is set independently of
        /// the list formatting above, so changing one leaves the other as it was.
        /// </summary>
        BasecampConfiguration.DateTimeFormatting TodoItemDateFormatting { get; set; }
        #endregion

        #region Delta Synchronization Support
        /// <summary>
        /// Was the last sync successful.
        /// </summary>
        bool WasLastSyncSuccessful { get; }
        #endregion
        #endregion

        #region Public Properties (not in XML)
        #region UI properties
        /// <summary>
        /// Refresh UI when on UI thread.
        /// </summary>
        bool RefreshWhenOnUIThread { get; set; }
        #endregion

        #region Model properties
        /// <summary>
        /// Gets the current member.
        /// </summary>
        /// <value>The current member.</value>
        Member CurrentMember { get; }

        /// <summary>
        /// Gets the channel.
        /// </summary>
        /// <value>The channel.</value>
        Channel Channel { get; }

        /// <summary>
        /// Gets the project brain.
        /// </summary>
        Project Project { get; }

        /// <summary>
        /// Gets the library.
        /// </summary>
        Library Library { get; }

        /// <summary>
        /// Gets the forum.
        /// </summary>
        Forum Forum { get; }

        /// <summary>
        /// Gets the hyperlinks.
        /// </summary>
        Hyperlinks Hyperlinks { get; }
        #endregion
        #endregion

        #region Model methods
        /// <summary>
        /// Clears the models.
        /// </summary>
        void ClearModels();
        #endregion

        /// <summary>
        /// Clears the share properties.
        /// </summary>
        void ClearShare();

        /// <summary>
        /// Clears the desktop properties.
        /// </summary>
        void ClearDesktop();

        /// <summary>
        /// Clears the report properties.
        /// </summary>
        void ClearReport();

        #region Team update methods
        /// <summary>
        /// Changes the current user role.
        /// </summary>
        /// <param name="userRole">New user role.</param>
        bool ChangeCurrentUserRole(int userRole);
        #endregion

        #region Local and Remove public methods
        /// <summary>
        /// Privatizes this instance.
        /// </summary>
        void Privatize();
        #endregion

        #region WorkspaceController methods
        /// <summary>
        /// Generates the new model IDs.
        /// </summary>
        void GenerateNewModelIDs();

        /// <summary>
        /// Gets the native URL.
        /// </summary>
        /// <param name="ibase">Base.</param>
        string GetNativeUrl(IBase ibase);

        /// <summary>
        /// Gets the native URL list.
        /// </summary>
        /// <param name="ibase">Base.</param>
        string GetNativeUrlList(IBase ibase);

        /// <summary>
        /// Computes all.
        /// </summary>
        void ComputeAll();
        #endregion

        #region WorkspaceAgent methods
        /// <summary>
        /// Fires the before import event.
        /// </summary>
        void FireBeforeImport(object sender);

        /// <summary>
        /// Fires the after import event.
        /// </summary>
        void FireAfterImport(object sender);

        /// <summary>
        /// Fires the before export event.
        /// </summary>
        void FireBeforeExport(object sender);

        /// <summary>
        /// Fires the after export event.
        /// </summary>
        void FireAfterExport(object sender);

        /// <summary>
        /// Fires the before publish event.
        /// </summary>
        void FireBeforePublish(object sender);

        /// <summary>
        /// Fires the after publish event.
        /// </summary>
        void FireAfterPublish(object sender);

        /// <summary>
        /// Fires the before subscribe event.
        /// </summary>
        void FireBeforeSubscribe(object sender);

        /// <summary>
        /// Fires the after subscribe event.
        /// </summary>
        void FireAfterSubscribe(object sender);

        /// <summary>
        /// Fires the before synchronize event.
        /// </summary>
        void FireBeforeSynchronize(object sender);

        /// <summary>
        /// Fires the after synchronize event.
        /// </summary>
        void FireAfterSynchronize(object sender);
        #endregion

        #region Conversion
        #region To and From Invitation
        /// <summary>
        /// Convert Workspace object to Invitation object.
        /// </summary>
        /// <returns>When successful, returns the Invitation containing project information; otherwise, null, if something goes wrong.</returns>
        Invitation ToInvitation();

        /// <summary>
        /// Converts Invitation object to Workspace object.
        /// </summary>
        /// <param name="invitation">Incoming Invitation to convert.</param>
        /// <returns>True, when succesful.</returns>
        bool FromInvitation(Invitation invitation);
        #endregion

        #region To and from ZIP and Binary
        /// <summary>
        /// Convert to ZIP file.
        /// </summary>
        /// <param name="filename">Name of file.</param>
        /// <returns>True, when succesful.</returns>
        bool ToFile(string filename);

        /// <summary>
        /// Convert to ZIP.
        /// </summary>
        /// <param name="zipFile">Zip file.</param>
        /// <returns>True when successful.</returns>
        bool ToZip(C1ZipFile zipFile);

        /// <summary>
        /// Converts from ZIP.
        /// </summary>
        /// <param name="zipFile">Zip file.</param>
        /// <returns>True, when succesful.</returns>
        bool FromZip(C1ZipFile zipFile);
        #endregion
        #endregion
    }
}
