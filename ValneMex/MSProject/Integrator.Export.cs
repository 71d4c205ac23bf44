/*
 * Pushes desktop data into a Microsoft Project document through COM interop. When no application
 * is loaded yet, the public Export and UpdateDesktop entry points start one, create a new file or
 * open an existing one, run the sync on its active project and save it. Their finally blocks
 * release only the COM objects that the same call created. The core UpdateDesktop(MS.Project)
 * records the project's guid and file name, builds the scope, and then updates resources, tasks,
 * dependencies and assignments in that order, stopping at the first failure. Tasks and resources
 * are matched to desktop items by guid (resources also by e-mail), and desktop items missing from
 * the file can be inserted. The methods share state through mApplication, mActiveProject,
 * mIsExporting, m_msTasksInScope and m_msResourcesInScope.
 */
namespace ValneMex.MSProject {
    using System;
    using System.Runtime.InteropServices;
    using MS = Microsoft.Office.Interop.MSProject;
    using System.Windows.Forms;
    using MelmeVex;
    using MeldaNo;
    using ValsaFen.Information;
    using System.Reflection;
    using System.Collections.Generic;

    public partial class Integrator : IIntegrator {

        //*******************************
        //          Methods
        //*******************************

        private bool IsProjectAlreadyOpen(string filename, bool makeActive)
        {
            // Builds each open project's full name as Path, a backslash and Name, and compares it
            // with String.Equals, which is ordinal and case-sensitive, so filename must match that
            // exact spelling. The search stops at the first match, which is activated when
            // makeActive is set.
            Logger.Log("Checking to see if MS Project File, '"+filename+"' is already open.");
            bool result = false;

            System.Collections.IEnumerator ee = mApplication.Projects.GetEnumerator();
            while (ee.MoveNext())
            {
                MS._IProjectDoc doc = (MS._IProjectDoc)ee.Current;
                // If reading Path or Name fails for one document, the error is logged and the loop
                // goes on to the next document.
                try
                {
                    string loc = doc.Path+"\\"+doc.Name;
                    Logger.Log("The open project's full path is '"+loc+"'");
                    if (loc.Equals(filename))
                    {
                        result = true;
                        if (makeActive)
                        {
                            doc.Activate();
                        }
                        break;
                    }
                }
                catch (Exception ie)
                {
                    Logger.LogException(ie);
                }
                finally
                {
                    // The finally runs before break leaves the loop, so every visited document is
                    // released, the matched one included.
                    if (doc != null)
                        ComObject.Release(doc);
                }
            }

            // Stays false when no project is open or none matches.
            return result;
        }

        /**
         * Method: Export 
         * Desciption:
         *      Save the Desktop as a Microsoft MSProject XML file.
         * Signature:    bool Export()
         * Parameters:   N/A
         * Results:      TRUE if it worked.
         */
        public bool Export ()
        {
            Logger.EnteringMethod();
            // isNew and openedByMe record what this call created, so the finally releases only
            // those objects. When mApplication is already set, the caller's application and
            // mActiveProject are used and left alive.
            bool isNew = false;
            bool openedByMe = false;

            try
            {
                // if this is a new application
                if (mApplication == null)
                {
                    if (! loadApplication())
                        return Logger.ExitingMethod(false);
                    isNew = true;

                    // If the new blank project can't be created, the method returns false and the
                    // finally still releases the application loaded just above.
                    if (! mApplication.FileNew(Missing.Value, Missing.Value, true, false))
                        return Logger.ExitingMethod(false);
                    mActiveProject = mApplication.ActiveProject;
                    openedByMe = true;
                }

                // mIsExporting is set only by this overload. While it is set, updateMSProjectTasks
                // adds every non-root desktop task and TDTaskStartFinishToMSTaskStartFinish skips
                // restoring the constraint type. The finally clears it again.
                this.mIsExporting = true;
                if (! Export(mActiveProject))
                    return Logger.ExitingMethod(false);

                // The save result is returned as is. Unlike the other return paths, it does not
                // pass through Logger.ExitingMethod.
                return mApplication.FileSave();
            }
            catch (Exception be)
            {   Logger.LogException(be);
                return Logger.ExitingMethod(false);
            }
            finally
            {   this.mIsExporting = false;
                // The project is released before the application. The fields are set to null so
                // that the next call loads a fresh application instead of reusing released
                // objects.
                if (openedByMe)
                {   ComObject.Release(mActiveProject);
                    mActiveProject = null;
                }
                if (isNew)
                {   ComObject.Release(mApplication);
                    mApplication = null;
                }
            }
        }


        public bool UpdateDesktop()
        {
            Logger.EnteringMethod();
            // Same lifecycle as Export(), except the file opened is the workspace's DesktopURL and
            // mIsExporting is left untouched.
            bool isNew = false;
            bool openedByMe = false;

            try
            {
                if (mApplication == null)    // if this is a new application
                {
                    if (! loadApplication())
                        return Logger.ExitingMethod(false);
                    isNew = true;
                    if (! openFilename(mWorkspace.DesktopURL, false))
                        return Logger.ExitingMethod(false);
                    mActiveProject = mApplication.ActiveProject;
                    openedByMe = true;
                }

                // The && short-circuits. The file is saved only when the sync succeeded and this
                // call opened the file. If the caller supplied the application, openedByMe is
                // false, so !openedByMe is true and FileSave is never called.
                return Logger.ExitingMethod(UpdateDesktop(mActiveProject) && (! openedByMe || mApplication.FileSave()));
            }
            catch (Exception ie)
            {   Logger.LogException(ie);
                return Logger.ExitingMethod(false);
            }
            finally
            {   if (openedByMe)
                {   ComObject.Release(mActiveProject);
                    mActiveProject = null;
                }
                if (isNew)
                {   ComObject.Release(mApplication);
                    mApplication = null;
                }
            }
        } 

        public bool Export (string filename)
        {
            Logger.EnteringMethod();
            // Same lifecycle as Export(), except the named file is opened instead of a new one. If
            // an application is already loaded, filename is not used and the current
            // mActiveProject is exported.
            bool isNew = false;
            bool openedByMe = false;

            try
            {
                // if this is a new application 
                if (mApplication == null)
                {
                    if (! loadApplication())
                        return Logger.ExitingMethod(false);
                    isNew = true;
                    if (! openFilename(filename, false))
                        return Logger.ExitingMethod(false);
                    mActiveProject = mApplication.ActiveProject;
                    openedByMe = true;
                }

                if (! Export(mActiveProject))
                    return Logger.ExitingMethod(false);

                // Unlike UpdateDesktop, this saves even when the project was supplied by the
                // caller.
                return mApplication.FileSave();
            }
            catch (Exception ie)
            {   Logger.LogException(ie);
                return Logger.ExitingMethod(false);
            }
            finally
            {    if (openedByMe)
                {   ComObject.Release(mActiveProject);
                    mActiveProject = null;
                }
                if (isNew)
                {   ComObject.Release(mApplication);
                    mApplication = null;
                }
            }
        } // Export (string filename)

        public bool UpdateDesktop (string filename)
        {
            Logger.EnteringMethod();
            // Same as UpdateDesktop() but opens the given file. Here too, filename is used only
            // when no application is loaded yet.
            bool isNew = false;
            bool openedByMe = false;

            try
            {
                // if this is a new application 
                if (mApplication == null)
                {
                    if (! loadApplication())
                        return Logger.ExitingMethod(false);
                    isNew = true;
                    if (! openFilename(filename, false))
                        return Logger.ExitingMethod(false);
                    mActiveProject = mApplication.ActiveProject;
                    openedByMe = true;
                }

                // As in UpdateDesktop(), the file is saved only if the sync succeeded and this
                // call opened it.
                return Logger.ExitingMethod(UpdateDesktop(mActiveProject) && (! openedByMe || mApplication.FileSave()));
            }
            catch (Exception ie)
            {   Logger.LogException(ie);
                return Logger.ExitingMethod(false);
            }
            finally
            {   if (openedByMe)
                {   ComObject.Release(mActiveProject);
                    mActiveProject = null;
                }
                if (isNew)
                {   ComObject.Release(mApplication);
                    mApplication = null;
                }
            }
        } // UpdateDesktop (string filename)

        public bool Export (MS.Project activeProject)
        {
            // Runs the same sync as UpdateDesktop(MS.Project). It neither saves nor changes
            // mIsExporting.
            return UpdateDesktop (activeProject);
        }

        /**
         * Method: UpdateDesktop 
         * Desciption:
         *      Update the desktop with date from the Microsoft MSProject XML file.
         * Signature:   bool UpdateDesktop(MS.Project activeProject)
         * Parameters:  activeProject - the MS.Project that is to be the project.
         * Results:     TRUE if it worked.
         */
        public bool UpdateDesktop (MS.Project activeProject)
        {
            Logger.EnteringMethod();
            // The update helpers below all read mActiveProject, so it must be assigned before they
            // run.
            mActiveProject = activeProject;
            // If the guid or the full name can't be read, the error is only logged and the sync
            // continues, with mMSProjectGuid and mFilename keeping their earlier values.
            try
            {   mMSProjectGuid = mActiveProject.ProjectSummaryTask.Guid;
                mFilename      = mActiveProject.FullName;
            }
            catch (Exception ie)
            {
                Logger.LogException(ie);
            }

            mActivityReporter.Steps = 8;
            try
            {
                mActivityReporter.AddStep("Build Scope Rules");
                // Order matters. updateMSProjectDependencies looks MS tasks up in
                // m_msTasksInScope, and updateMSProjectTasks adds the tasks it creates to that
                // map, so tasks must be updated before dependencies.
                buildScope();

                mActivityReporter.AddStep("Updating Resources");
                if (! updateMSProjectResources())
                    return Logger.ExitingMethod(false);

                mActivityReporter.AddStep("Updating Project Tasks");
                if (! updateMSProjectTasks())
                    return Logger.ExitingMethod(false);

                mActivityReporter.AddStep("Updating Project Dependencies");
                if (! updateMSProjectDependencies())
                    return Logger.ExitingMethod(false);

                mActivityReporter.AddStep("Updating Assignments");
                if (! updateMSProjectAssignments())
                    return Logger.ExitingMethod(false);

                mActivityReporter.AddStep("Release Scope");
                // releaseScope runs here on success and again in the finally, so it also runs
                // after an early false return or an exception.
                releaseScope();

                mActivityReporter.AddStep("Completed");

                return Logger.ExitingMethod(true);
            }
            catch (Exception ee)
            {   Logger.LogException(ee);
                return Logger.ExitingMethod(false);
            }
            finally
            {
                releaseScope();
            }
        } // UpdateDesktop(MS.Project activeProject)


        /// <summary>
        /// When either desktop date differs from the MS task, copies the desktop's start, finish
        /// and duration into the MS task. It also writes back to the desktop any date or duration
        /// the desktop lacks. If both dates already match, nothing changes in either task.
        /// </summary>
        private void TDTaskStartFinishToMSTaskStartFinish (SymeRix.Task tdTask, MS.Task msTask)
        {
            DateTime msStart, msFinish;

            // These reads are outside the try, so only the work inside the if below is caught and
            // logged.
            msStart  = (DateTime) msTask.Start;
            msFinish = (DateTime) msTask.Finish;

            // if the actual dates differ from the desktop dates
            if (msStart  != tdTask.DateStart.ToDateTime() ||
                msFinish != tdTask.DateFinish.ToDateTime())
            {
                try
                {
                    // The task type and constraint type are captured so they can be set back after
                    // the date and duration writes below, which may change them.
                    MS.PjTaskFixedType fixedType   = msTask.Type;
                    object       constraintType = msTask.ConstraintType;

                    mActivityReporter.Message = "    validating start and finish dates";

                    // if the desktop's start is valid - more than beginning of time.
                    if (! tdTask.EmptyDateStart)
                    {
                        // only update the MSProject was it is different from the desktop -- prevent infinite loop
                        if (msStart != tdTask.DateStart.ToDateTime())
                        {
                            msTask.Start = tdTask.DateStart.ToDateTime();
                        }
                    }

                    // if the desktop's finish is valid - more than beginning of time.
                    if (! tdTask.EmptyDateFinish)
                    {
                        // only update the MSProject was it is different from the desktop -- prevent infinite loop
                        if (msFinish != tdTask.DateFinish.ToDateTime())
                        {
                            msTask.Finish = tdTask.DateFinish.ToDateTime();
                        }
                    }

                    // If the desktop has a finish and a positive duration, its duration goes to MS
                    // Project in minutes. Otherwise MS Project's duration is copied back in
                    // seconds: 480 minutes becomes new Duration(28800).
                    if (! tdTask.EmptyDateFinish  &&  tdTask.Duration.InSeconds > 0)
                    {
                        msTask.Duration = tdTask.Duration.InMinutes;
                    }
                    else
                    {
                        int durationInMinutes = (int)msTask.Duration;
                        tdTask.Duration = new Duration(durationInMinutes * 60);

                    }

                    // Start is read again because writing Finish or Duration can move it. A
                    // desktop start that has drifted is written a second time.
                    msStart  = (DateTime) msTask.Start;
                    // if the desktop's start is valid - more than beginning of time.
                    if (! tdTask.EmptyDateStart)
                    {
                        // only update the MSProject was it is different from the desktop -- prevent infinite loop
                        if (msStart != tdTask.DateStart.ToDateTime())
                        {
                            msTask.Start = tdTask.DateStart.ToDateTime();
                        }
                    }

                    // The constraint type is put back only outside import and export. The task
                    // type is always put back.
                    if (! mIsImporting  &&  ! mIsExporting)
                    {
                        msTask.ConstraintType = constraintType;
                    }
                    msTask.Type           = fixedType;

                    // For an empty desktop date, the date MS Project computed is stored with UTC
                    // cleared, and the empty flag is reset so later comparisons treat it as set.
                    if (tdTask.EmptyDateStart)
                    {
                        msStart = (DateTime) msTask.Start;
                        ISODateTime newValue = new ISODateTime(msStart);
                        newValue.ClearUTC();
                        tdTask.DateStart = newValue;
                        tdTask.EmptyDateStart = false;
                    }

                    if (tdTask.EmptyDateFinish)
                    {
                        msFinish = (DateTime) msTask.Finish;
                        ISODateTime newValue = new ISODateTime(msFinish);
                        newValue.ClearUTC();
                        tdTask.DateFinish = newValue;
                        tdTask.EmptyDateFinish = false;
                    }
                    
                }
                catch (Exception ee)
                {   Logger.LogException(ee);
                    // On failure the two date pairs are reported so the mismatch can be seen. The
                    // desktop task keeps whatever was assigned before the exception.
                    mActivityReporter.Message = "    Unable to adjust Start or Finish";
                    mActivityReporter.Message = "    " + msStart +" != "+ tdTask.DateStart.ToDateTime();
                    mActivityReporter.Message = "    " + msFinish +" != "+ tdTask.DateFinish.ToDateTime();
                }
            }
        } // TDTaskStartFinishToMSTaskStartFinish ()

        /**
         * Method: updateMSProjectTasks 
         * Desciption:
         *      Update the Tasks using information from the Desktop.
         * Signature:    bool updateMSProjectTasks()
         * Parameters:   N/A
         * Results:      TRUE if it worked.
         */
        private bool updateMSProjectTasks ()
        {
            Logger.EnteringMethod();

            // The same Tasks collection is used for both the update pass and the insertion pass,
            // and it is released only at the end.
            MS.Tasks msTasks = mActiveProject.Tasks;

            mActivityReporter.Message = "Updating Tasks...";
            mActivityReporter.Message = "Update Percent Complete set to "+mWorkspace.UpdateMSPPercentComplete;
            mActivityReporter.Message = "Update Estimates set to " + mWorkspace.UpdateMSPEstimates;
            if (mWorkspace.UpdateMSPEstimates)
            {
                mActivityReporter.Message = "    Using " + mWorkspace.CurrentMSPBaseline;
            }
            mActivityReporter.Message = "Update Actuals set to "+mWorkspace.UpdateMSPActuals;
            foreach (MS.Task msTask in msTasks)
            {
                // Entries in the Tasks collection can be null; they are skipped.
                if (msTask != null)
                {
                    // Tasks outside the scope are released and left unchanged.
                    if (! isWithinScope(msTask))
                    {
                        ComObject.Release(msTask);
                        continue;
                    }

                    // MS tasks are matched to desktop tasks by the MS guid. An MS task with no
                    // desktop counterpart is only logged and kept in the file.
                    SymeRix.Task tdTask = mWorkspace.Project.FindTaskByDesktopID(msTask.Guid);
                    if (tdTask != null)
                    {
                        TDTaskToMSTask (tdTask, msTask);
                    }
                    else
                    {
                        Logger.Log("No tdTask for "+msTask.Name+" ["+msTask.Guid+"]");
                    }

                    ComObject.Release(msTask);
                } // if msTask
            } // foreach msTask

            // The second pass inserts desktop tasks into the file inside one workspace
            // transaction, which is committed after the loop.
            if (mWorkspace.AddNewTasks)
            {
                mWorkspace.Project.OpenTransaction("AddNewTasks");
                foreach (SymeRix.Task tdTask in mWorkspace.Project.Tasks)
                {
                    if (tdTask.ID != mWorkspace.Project.TaskRoot.ID)
                    {
                        // During export or recovery, every non-root desktop task is added.
                        // Otherwise a task is added only if it passes the server filter and has no
                        // desktop ID yet.
                        if ( mIsExporting || mWorkspace.IsRecovering ||
                              (tdTask.PassServerTaskFilter && ! tdTask.HasDesktopID)  )
                        {
                            mActivityReporter.Message = "Adding new task: "+tdTask.DisplayName;
                            Logger.Log("Adding new task: "+tdTask.DisplayName);
                            tdTask.IsRead = false;
                            SymeRix.Task tdParentTask = mWorkspace.Project.FindTask(tdTask.ParentID);
                            // A task whose parent can't be found is logged and not added.
                            if (tdParentTask == null)
                            {
                                Logger.LogError("tdParentTask is null for new task: "+tdTask.DisplayName);
                            }
                            else
                            {
                                // goes before the first task after it in the outline that is in the file: its next sibling there, else that of its nearest ancestor, passing siblings not in the file yet
                                int nextSiblingIndex = -1;
                                // Example: new task B has next siblings C and D, where C is not
                                // yet in the file and D is at index 7. C's lookup gives -1, so the
                                // loop tries D, gets 7, and B goes before D. If no sibling of B is
                                // in the file, B's parent's siblings are tried, and so on up to
                                // the root. If nothing is found, the index stays -1 and B is
                                // appended.
                                for (SymeRix.Task tdAncestorTask = tdTask; nextSiblingIndex < 0 && tdAncestorTask.ID != mWorkspace.Project.TaskRoot.ID; tdAncestorTask = mWorkspace.Project.FindTask(tdAncestorTask.ParentID))
                                {
                                    String tdNextSiblingID = tdAncestorTask.NextSiblingID;
                                    while (nextSiblingIndex < 0  &&  tdNextSiblingID != null  &&  tdNextSiblingID.Length > 0)
                                    {
                                        SymeRix.Task tdNextSiblingTask = mWorkspace.Project.FindTask(tdNextSiblingID);
                                        nextSiblingIndex = (tdNextSiblingTask == null) ? -1 : mActiveProject.GetTaskIndexByGuid(tdNextSiblingTask.DesktopID);
                                        tdNextSiblingID = (tdNextSiblingTask == null) ? null : tdNextSiblingTask.NextSiblingID;
                                    }
                                }
                                // Passing the sibling's ID as the position inserts the new task
                                // ahead of it. Type.Missing adds the task at the end.
                                MS.Task msNextSiblingTask = (nextSiblingIndex < 0) ? null : msTasks [nextSiblingIndex];
                                MS.Task msNewTask = null;
                                if (msNextSiblingTask == null)
                                {
                                    msNewTask = msTasks.Add (tdTask.DisplayName, Type.Missing);
                                }
                                else
                                {
                                    msNewTask = msTasks.Add (tdTask.DisplayName, msNextSiblingTask.ID);
                                }
                                // The outline level is set from the desktop indent right after
                                // insertion, before the task is prepared and filled.
                                msNewTask.OutlineLevel = (short)(tdTask.IndentLevel);
                                newMSTaskPrep (msNewTask, tdTask);
                                TDTaskToMSTask (tdTask, msNewTask);
                                // The new task is stored under its guid in m_msTasksInScope, where
                                // updateMSProjectDependencies finds it. It is not released here.
                                m_msTasksInScope [msNewTask.Guid] = msNewTask;
                            }
                        }
                    }
                } 
                mWorkspace.Project.CommitTransaction();
            }

            ComObject.Release(msTasks);

            return Logger.ExitingMethod(true);
        } // updateMSProjectTasks()

        /// <summary>
        /// Returns the first dependency in the collection whose From task has the guid fromGuid, or
        /// null. The dependency returned is left for the caller to release, while every
        /// non-matching one is released during the scan.
        /// </summary>
        private MS.TaskDependency getMSTaskDependency (MS.TaskDependencies msTaskDependencies, string fromGuid)
        {
            foreach (MS.TaskDependency msTaskDependency in msTaskDependencies)
            {
                MS.Task msTaskFrom = msTaskDependency.From;
                string fGuid = msTaskFrom.Guid;
                // The From task is needed only for its guid, so it is released at once.
                ComObject.Release(msTaskFrom);
                if ( fGuid == fromGuid)
                {
                    return msTaskDependency;
                }
                ComObject.Release(msTaskDependency);
            }
            return null;
        } // getMSTaskDependency ()


        /// <summary>
        /// Mirrors the desktop links in MS Project in two passes. The first adds or corrects a
        /// dependency for each desktop successor link. The second deletes every in-scope MS
        /// dependency that has no desktop link with the same desktop ID.
        /// </summary>
        private bool updateMSProjectDependencies ()
        {
            Logger.EnteringMethod();
            bool openTransaction = false;

            foreach (SymeRix.Link tdLink in mWorkspace.Project.SuccessorLinks)  // a "Predecessor" link
            {
                // The MS predecessor is the link's sink and the successor is its source, and the
                // dependency is kept on the successor's TaskDependencies.
                SymeRix.Task tdTaskFrom = mWorkspace.Project.FindTask(tdLink.SinkID);
                SymeRix.Task tdTaskTo   = mWorkspace.Project.FindTask(tdLink.SourceID);

                // Only tasks registered in m_msTasksInScope can be linked. A link with an end
                // missing from the map is logged and skipped.
                MS.Task msTaskFrom = (MS.Task) m_msTasksInScope [tdTaskFrom.DesktopID];
                MS.Task msTaskTo   = (MS.Task) m_msTasksInScope [tdTaskTo.DesktopID];

                if (msTaskFrom == null)
                {
                    Logger.Log ("msTaskFrom was not found in scope: "+tdTaskFrom.DisplayName);
                    continue;
                }
                if (msTaskTo == null)
                {
                    Logger.Log ("msTaskTo was not found in scope: "+tdTaskTo.DisplayName);
                    continue;
                }

                MS.TaskDependencies msTaskDependencies = msTaskTo.TaskDependencies;
                // An existing dependency is found by the predecessor's guid, so there is at most
                // one per predecessor/successor pair.
                MS.TaskDependency   msTaskDependency = getMSTaskDependency (msTaskDependencies, msTaskFrom.Guid);

                int lagInMinutes = tdLink.Lag.InMinutesOnly;
                if (msTaskDependency == null)
                {
                    // The workspace transaction is opened on the first new dependency only, so the
                    // DesktopID written to each new link is committed. When nothing is added, no
                    // transaction is opened.
                    msTaskDependency = msTaskDependencies.Add(msTaskFrom, tdLinkSubTypeToMSTaskLinkType(tdLink.SubType), lagInMinutes);
                    if (! openTransaction)
                    {
                        mWorkspace.Project.OpenTransaction("updateMSProjectDependencies -- DesktopID");
                        openTransaction = true;
                    }
                    // This ID is what the second pass passes to FindLinkByDesktopID to decide that
                    // an MS dependency has a desktop counterpart.
                    string desktopID = buildDesktopIDForMSTaskDependency (msTaskDependency);
                    tdLink.DesktopID = desktopID;
                }
                else
                {
                    // Type and lag are written only when they differ, so unchanged dependencies
                    // are not touched.
                    if (msTaskDependency.Type != tdLinkSubTypeToMSTaskLinkType(tdLink.SubType))
                    {
                        msTaskDependency.Type = tdLinkSubTypeToMSTaskLinkType(tdLink.SubType);
                    }
                    int oldLag = (int) msTaskDependency.Lag;
                    if (oldLag != lagInMinutes)
                    {
                        msTaskDependency.Lag = lagInMinutes;
                    }
                }

                ComObject.Release(msTaskDependency);
                ComObject.Release(msTaskDependencies);
            } // foreach tdLink

            if (openTransaction)
            {
                mWorkspace.Project.CommitTransaction();
            }


            // Deletions are collected first and done after the loops, so no collection is changed
            // while it is being enumerated. The key is the desktop ID, so a dependency met more
            // than once is listed only once.
            SortedList < string, MS.TaskDependency > tobedeleted = new SortedList <string, MS.TaskDependency> ();
            // remove links that don't have have counter parts in the TD.
            {
                MS.Tasks msTasks = mActiveProject.Tasks;
                foreach (MS.Task msTask in msTasks)
                {
                    if (msTask != null)
                    {
                        MS.TaskDependencies msTaskDependencies = msTask.TaskDependencies;
                        foreach (MS.TaskDependency msTaskDependency in msTaskDependencies)
                        {
                            MS.Task msTaskFrom = msTaskDependency.From;
                            MS.Task msTaskTo   = msTaskDependency.To;

                            // Dependencies with an end outside the scope are never deleted. Listed
                            // dependencies are not released here because they are deleted below.
                            if (isWithinScope (msTaskFrom)  && isWithinScope (msTaskTo))
                            {
                                string desktopID = buildDesktopIDForMSTaskDependency (msTaskDependency);
                                if (mWorkspace.Project.FindLinkByDesktopID (desktopID) == null)
                                {
                                    if (! tobedeleted.ContainsKey (desktopID))
                                    {
                                        tobedeleted.Add (desktopID, msTaskDependency);
                                    }
                                }
                                else
                                {
                                    ComObject.Release(msTaskDependency);
                                }
                            }

                            ComObject.Release(msTaskFrom);
                            ComObject.Release(msTaskTo);
                        }
                        ComObject.Release(msTaskDependencies);
                        ComObject.Release(msTask);
                    }
                }
                ComObject.Release(msTasks);

                // The task names are read and the tasks released before Delete; the names are used
                // only for the report.
                foreach (MS.TaskDependency msTaskDependency in tobedeleted.Values)
                {
                    MS.Task msTaskFrom = msTaskDependency.From;
                    MS.Task msTaskTo = msTaskDependency.To;
                    string fromName = msTaskFrom.Name;
                    string toName = msTaskTo.Name;

                    ComObject.Release(msTaskFrom);
                    ComObject.Release(msTaskTo);
                    mActivityReporter.Message = "    Removing Dependency: " + fromName + " <--> " + toName;

                    msTaskDependency.Delete ();

                }
            }

            return Logger.ExitingMethod(true);
        } // updateMSProjectDependencies ()


        /**
         * Method: updateMSProjectResources 
         * Desciption:
         *      Update the Resources using information from the Desktop.
         * Signature:    bool updateMSProjectResources()
         * Parameters:   N/A
         * Results:      TRUE if it worked.
         *
         * Two stage operation.
         *      stage 1:  update existing resources via desktop's ms project guid / member email.
         *      stage 2:  add any new resources not yet in the ms project if members are to be added as resources
         */


        private bool updateMSProjectResources ()
        {
            // Stage 1 opens the workspace transaction only when an e-mail match assigns a
            // DesktopID.
            Logger.EnteringMethod();

            // stage 1:  update existing resources, matching by guid or by email
            Logger.Log ("    stage 1 resource update");
            bool openTransaction = false;
            // The Resources collection is kept until the end because stage 2 adds new resources to
            // it.
            MS.Resources msResources = mActiveProject.Resources;
            foreach (MS.Resource msResource in msResources)
            {
                if (msResource != null)
                {
                    if (! isWithinScope(msResource))
                    {
                        ComObject.Release(msResource);
                        continue;
                    }

                    // A match by MS guid updates the MS resource from the desktop resource without
                    // changing the desktop side.
                    SymeRix.Resource tdResource = mWorkspace.Project.FindResourceByDesktopID(msResource.Guid);
                    if (tdResource != null)
                    {
                        if (tdResource.Email != null  &&  tdResource.Email.Length > 0)
                        {
                            mActivityReporter.Message = "    "+tdResource.DisplayName+" ["+tdResource.Email+"]";
                        }
                        else
                        {
                            mActivityReporter.Message = "    "+tdResource.DisplayName+" ["+msResource.Guid+"]";
                        }
                        TDResourceToMSResource (tdResource, msResource);
                        ComObject.Release(msResource);
                    }
                    else
                    {
                        // Without a guid match, the resource's e-mail is lower-cased and looked
                        // up. On a match, the MS guid is saved as the desktop DesktopID, so the
                        // next run matches by guid at the step above. Unmatched MS resources are
                        // left as they are.
                        if (msResource.EMailAddress != null  &&  msResource.EMailAddress.Length > 0)
                        {
                            string email = msResource.EMailAddress.ToLower();
                            tdResource = mWorkspace.Project.FindResourceByEmail (email);
                            if (tdResource != null)
                            {
                                if (! openTransaction)
                                {
                                    mWorkspace.Project.OpenTransaction("updateMSProjectResource");
                                    openTransaction = true;
                                }
                                tdResource.DesktopID = msResource.Guid;
                                mActivityReporter.Message = "    "+tdResource.DisplayName+"["+email+"]";
                                TDResourceToMSResource (tdResource, msResource);
                            }
                        }
                        ComObject.Release(msResource);
                    }
                } // if msResource
            } // foreach msResource

            // Stage 1 is committed separately, and the flag is reset so stage 2 opens its own
            // transaction if it adds anything.
            if (openTransaction)
            {
                mWorkspace.Project.CommitTransaction();
                openTransaction = false;
            }


            // stage 2:  if we want to add resources not yet in the MS Project
            //           just add them.  Don't do anything fancy like put them in an Organization
            if (mWorkspace.AddMembersAsResources)
            {
                Logger.Log ("    stage 2 resource update");
                foreach (SymeRix.Resource tdResource in mWorkspace.Project.Resources)
                {
                    // A desktop resource is added if it has no DesktopID, or if its DesktopID
                    // names no MS resource. Resources given a DesktopID by an e-mail match in
                    // stage 1 are therefore not added again.
                    if (! tdResource.HasDesktopID  || getMSResource (tdResource.DesktopID) == null)
                    {
                        mActivityReporter.Message = "    Adding shared resource: "+tdResource.DisplayName;
                        // The resource is added without arguments, then prepared and filled from
                        // the desktop resource.
                        MS.Resource msResource = msResources.Add (Missing.Value, Missing.Value);

                        if (! openTransaction)
                        {
                            mWorkspace.Project.OpenTransaction("Adding Shared Resource");
                            openTransaction = true;
                        }
                        
                        newMSResourcePrep(msResource, tdResource);
                        TDResourceToMSResource (tdResource, msResource);
                        // The new resource is stored under its guid in m_msResourcesInScope and is
                        // not released here.
                        m_msResourcesInScope [msResource.Guid] = msResource;
                    }
                }
            }
            else
            {
                Logger.Log ("    skipping stage 2 -- AddMembersAsResources == false");
            }

            if (openTransaction)
            {
                mWorkspace.Project.CommitTransaction();
            }

            ComObject.Release(msResources);

            return Logger.ExitingMethod(true);
        } // updateMSProjectResources ()
    }
}
