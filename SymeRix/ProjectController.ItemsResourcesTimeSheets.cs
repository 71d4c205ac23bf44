/*
 * Static wrappers let managed callers change a native project model through raw pointers. They
 * remove and add items, attach associations, change time tables, add resources and edit time sheet
 * fields. Each changing method opens a transaction only when the project has none and commits only
 * the one it opened, so the calls can run inside a caller's larger transaction without committing
 * it. Removal and resource creation also fire library events, so listeners keep pace with the
 * native model.
 */
using System;
using System.Collections.Generic;

using CymeRo;
using MeldaNo;
using tdiproject;
using MelmeVex;

namespace SymeRix {
    public partial class ProjectController {

        #region Items
        /// <summary>
        /// Removes the item with the ID: a task with the tasks below it, a resource, a link or a
        /// time sheet, and with them the links and time sheets that hang on them. False when there
        /// is no such item (or it is the root task).
        /// </summary>
        static public unsafe bool Remove(Project pProject, string pID) {
            // Every return path calls ExitingMethod, and early exits pass a reason string, so each
            // entry log has a matching exit.
            Logger.EnteringMethod();
            if (pProject == null) {
                Logger.ExitingMethod("pProject == nullptr");
                return false;
            }

            // FindTask returns a Base that may be any kind of item, so its type must be checked
            // before the pointer is treated as a task.
            tdiproject.Project* pProjectRaw = pProject.GetRawPointer();
            tdiproject.Base* pBaseRaw = NativeUtilities.FindTask(pProjectRaw, pID);
            // The cast to Task* happens only after GetTaskType reports TASK_TASK, so IsTaskRoot
            // never receives another kind of item. The root task is refused, just like an unknown
            // ID.
            if (pBaseRaw == null || (NativeUtilities.GetTaskType(pBaseRaw) == tdiproject.Base.TYPES.TASK_TASK && pProjectRaw->IsTaskRoot((tdiproject.Task*)pBaseRaw))) {
                Logger.ExitingMethod("no such item");
                return false;
            }

            // The same pattern is used throughout. Inside a caller's transaction openedTransaction
            // stays false, the change joins that transaction, and the caller commits. With no open
            // transaction, one is opened here and committed at the end.
            bool openedTransaction = false;
            if (!pProject.HasTransaction) {
                pProject.OpenTransaction("ProjectController::Remove");
                openedTransaction = true;
            }

            // The native removal and the FireRemoveItem notification both happen before the
            // commit, inside the same transaction. The event carries only the ID string that was
            // passed in.
            NativeUtilities.RemoveItem(pProjectRaw, pBaseRaw);

            // Notify Library
            pProject.FireRemoveItem(pID);

            if (openedTransaction) {
                pProject.CommitTransaction();
            }
            Logger.ExitingMethod();
            return true;
        }

        /// <summary>
        /// Adds copies of the items of a record set (as Task.ToRecordSet makes them) under the
        /// parent at the ordinal; "" is the root, and -1 puts them last. The copies get new IDs,
        /// so a set can be added more than once.
        /// </summary>
        static public unsafe void AddRecordSet(Project pProject, string pParentID, int ordinal, RecordSet pRecordSet) {
            Logger.EnteringMethod();
            // A null project or record set returns without opening a transaction and logs the
            // reason.
            if (pProject == null || pRecordSet == null) {
                Logger.ExitingMethod("pProject == nullptr || pRecordSet == nullptr");
                return;
            }

            // A null or empty parent ID selects the root task. Otherwise the parent is looked up,
            // and an unknown ID gives null and an early return below.
            Task pParentTask = (pParentID == null || pParentID.Length == 0) ? pProject.TaskRoot : pProject.FindTask(pParentID);
            if (pParentTask == null) {
                Logger.ExitingMethod("pParentTask == nullptr");
                return;
            }

            bool openedTransaction = false;
            if (!pProject.HasTransaction) {
                pProject.OpenTransaction("ProjectController::AddRecordSet");
                openedTransaction = true;
            }

            // All items of the record set are added in one native call inside one transaction. The
            // ordinal is passed through unchanged.
            NativeUtilities.AddRecordSet(pProject.GetRawPointer(), pParentTask.GetRawPointer(), ordinal, pRecordSet.GetRawPointer());

            if (openedTransaction) {
                pProject.CommitTransaction();
            }
            Logger.ExitingMethod();
        }

        /// <summary>
        /// Associates an item of another model (a hyperlink, a discussion, a document) with the
        /// item with the ID.
        /// </summary>
        static public unsafe void AddAssociation(Project pProject, string pID, string pAssociationID) {
            // An ID that finds no item returns before any transaction is opened, so nothing is
            // committed. Unlike Remove, this method does no logging.
            tdiproject.Base* pBaseRaw = NativeUtilities.FindTask(pProject.GetRawPointer(), pID);
            if (pBaseRaw == null) {
                return;
            }

            bool openedTransaction = false;
            if (!pProject.HasTransaction) {
                pProject.OpenTransaction("ProjectController::AddAssociation");
                openedTransaction = true;
            }

            NativeUtilities.AddAssociation(pBaseRaw, pAssociationID);

            if (openedTransaction) {
                pProject.CommitTransaction();
            }
        }

        /// <summary>
        /// Detaches the association ID from the item with pID. It follows AddAssociation's steps
        /// and returns early, with no transaction, when the item is not found.
        /// </summary>
        static public unsafe void RemoveAssociation(Project pProject, string pID, string pAssociationID) {
            tdiproject.Base* pBaseRaw = NativeUtilities.FindTask(pProject.GetRawPointer(), pID);
            if (pBaseRaw == null) {
                return;
            }

            bool openedTransaction = false;
            if (!pProject.HasTransaction) {
                pProject.OpenTransaction("ProjectController::RemoveAssociation");
                openedTransaction = true;
            }

            NativeUtilities.RemoveAssociation(pBaseRaw, pAssociationID);

            if (openedTransaction) {
                pProject.CommitTransaction();
            }
        }

        /// <summary>
        /// Flags the overbooked resources and tasks of all the projects together: a resource
        /// (known by its ID in each) is overbooked when its assignments in any of them overlap
        /// beyond its level of effort.
        /// </summary>
        static public unsafe void ComputeOverbookedTasksAndResources(List<Project> projects) {
            // Null projects are skipped. An empty or all-null list still reaches the native call,
            // with an empty pointer list. No transaction is opened here.
            List<IntPtr> pProjectsRaw = new List<IntPtr>();
            foreach (Project pProject in projects) {
                if (pProject != null) {
                    pProjectsRaw.Add((IntPtr)pProject.GetRawPointer());
                }
            }
            // All the projects go to one call, so a resource's assignments in different projects
            // are compared against each other.
            NativeUtilities.ComputeOverbookedTasksAndResources(pProjectsRaw);
        }

        /// <summary>
        /// Gives the task (and the tasks below it) another time table; its dates follow.
        /// </summary>
        static public unsafe bool ChangeTimeTable(Project pProject, Task pTask, TimeTable pTimeTable) {
            // The result is always true. The task and time table are dereferenced for their raw
            // pointers, so both must be non-null.
            bool openedTransaction = false;
            if (!pProject.HasTransaction) {
                pProject.OpenTransaction("ProjectController::ChangeTimeTable");
                openedTransaction = true;
            }

            NativeUtilities.SetTimeTable(pTask.GetRawPointer(), pTimeTable.GetRawPointer());

            if (openedTransaction) {
                pProject.CommitTransaction();
            }
            return true;
        }
        #endregion

        #region Resource
        /// <summary>
        /// Adds a resource with the ID (a resource that already has it is updated instead), its
        /// e-mail, names, server and desktop IDs, role and time table.
        /// </summary>
        static public unsafe Resource AddResource(Project pProject, string pTimeTableID, string pID, string pEMail, string pDisplayName, string pDisplayInitials, string pServerID, string pDesktopID, Resource.ROLES projectRole) {
            Logger.EnteringMethod();
            if (pProject == null) {
                Logger.ExitingMethod("pProject == nullptr");
                return null;
            }

            bool openedTransaction = false;
            if (!pProject.HasTransaction) {
                pProject.OpenTransaction("ProjectController::AddResource");
                openedTransaction = true;
            }

            // CreateResource takes the ID, time table ID, e-mail, server ID and desktop ID. The
            // display name and initials are then set through the managed wrapper, and the role
            // through the raw pointer.
            tdiproject.Resource* pResourceRaw = NativeUtilities.CreateResource(pProject.GetRawPointer(), pID, pTimeTableID, pEMail, pServerID, pDesktopID);
            Resource pResource = new Resource(pResourceRaw);
            pResource.DisplayName = pDisplayName;
            pResource.DisplayInitials = pDisplayInitials;
            // The managed ROLES value is cast straight to the native RESOURCETYPES, so the two
            // enums must keep matching numeric values.
            NativeUtilities.SetRole(pResourceRaw, (tdiproject.Resource.RESOURCETYPES)projectRole);

            // Notify Library
            pProject.FireAddItem(pResource);

            if (openedTransaction) {
                pProject.CommitTransaction();
            }
            Logger.ExitingMethod();
            // The returned wrapper is the same object passed to FireAddItem, so listeners and the
            // caller see one instance.
            return pResource;
        }
        #endregion

        #region TimeSheet
        /// <summary>
        /// Sets the time sheet's start through the native setter, inside its own transaction when
        /// none is open. The time sheet and date must be non-null.
        /// </summary>
        static public unsafe void UpdateTimesheetStart(Project pProject, TimeSheet pTimesheet, ISODateTime pDateStart) {
            bool openedTransaction = false;
            if (!pProject.HasTransaction) {
                pProject.OpenTransaction("ProjectController::UpdateTimesheetStart");
                openedTransaction = true;
            }

            // The managed ISODateTime's raw pointer is cast to the tdicore type that the native
            // setter takes.
            tdiproject.TimeSheet.setStart(pTimesheet.GetRawPointer(), (tdicore.ISODateTime*)pDateStart.GetRawPointer());

            if (openedTransaction) {
                pProject.CommitTransaction();
            }
        }

        /// <summary>
        /// This works like UpdateTimesheetStart but sets the finish date, with the same cast of the
        /// date pointer.
        /// </summary>
        static public unsafe void UpdateTimesheetFinish(Project pProject, TimeSheet pTimesheet, ISODateTime pDateFinish) {
            bool openedTransaction = false;
            if (!pProject.HasTransaction) {
                pProject.OpenTransaction("ProjectController::UpdateTimesheetFinish");
                openedTransaction = true;
            }

            tdiproject.TimeSheet.setFinish(pTimesheet.GetRawPointer(), (tdicore.ISODateTime*)pDateFinish.GetRawPointer());

            if (openedTransaction) {
                pProject.CommitTransaction();
            }
        }

        /// <summary>
        /// A null duration returns before any transaction is opened. The hours are written through
        /// the managed Hours property instead of a native setter.
        /// </summary>
        static public unsafe void UpdateTimesheetHours(Project pProject, TimeSheet pTimesheet, Duration pHours) {
            if (pHours == null) {
                return;
            }
            bool openedTransaction = false;
            if (!pProject.HasTransaction) {
                pProject.OpenTransaction("ProjectController::UpdateTimesheetHours");
                openedTransaction = true;
            }

            pTimesheet.Hours = pHours;

            if (openedTransaction) {
                pProject.CommitTransaction();
            }
        }

        /// <summary>
        /// The reporter's notes are passed to the native setter as given, without trimming.
        /// </summary>
        static public unsafe void UpdateTimesheetReporterNotes(Project pProject, TimeSheet pTimesheet, string pNotes) {
            bool openedTransaction = false;
            if (!pProject.HasTransaction) {
                pProject.OpenTransaction("ProjectController::UpdateTimesheetReporterNotes");
                openedTransaction = true;
            }

            tdiproject.TimeSheet.setReporterNotes(pTimesheet.GetRawPointer(), pNotes);

            if (openedTransaction) {
                pProject.CommitTransaction();
            }
        }

        /// <summary>
        /// This follows the reporter-notes method but writes the editor's notes.
        /// </summary>
        static public unsafe void UpdateTimesheetEditorNotes(Project pProject, TimeSheet pTimesheet, string pNotes) {
            bool openedTransaction = false;
            if (!pProject.HasTransaction) {
                pProject.OpenTransaction("ProjectController::UpdateTimesheetEditorNotes");
                openedTransaction = true;
            }

            tdiproject.TimeSheet.setEditorNotes(pTimesheet.GetRawPointer(), pNotes);

            if (openedTransaction) {
                pProject.CommitTransaction();
            }
        }

        /// <summary>
        /// This follows the reporter-notes method but writes the approver's notes.
        /// </summary>
        static public unsafe void UpdateTimesheetApproverNotes(Project pProject, TimeSheet pTimesheet, string pNotes) {
            bool openedTransaction = false;
            if (!pProject.HasTransaction) {
                pProject.OpenTransaction("ProjectController::UpdateTimesheetApproverNotes");
                openedTransaction = true;
            }

            tdiproject.TimeSheet.setApproverNotes(pTimesheet.GetRawPointer(), pNotes);

            if (openedTransaction) {
                pProject.CommitTransaction();
            }
        }
        #endregion
    }
}
