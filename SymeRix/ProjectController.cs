/*
 * Static entry points that apply edits to a scheduling project kept by a native engine: tasks,
 * resources, links and assignments, cost fields, timetables, timesheets and undo. Most methods
 * have the same shape. They open a transaction on the Project only when HasTransaction is false,
 * and then make the change, either through a managed wrapper's property or by passing raw pointers
 * from GetRawPointer to NativeUtilities. They commit only if they opened the transaction, so a
 * caller can group several of these calls inside its own. Edits to durations, work and dates take
 * an absolute target and are applied as a delta against the current value, and schedule-wide
 * changes are followed by ComputeProjectByTask so that rollups stay current. New tasks and
 * accepted links are announced with FireAddItem, while Undo always opens its own transaction and
 * closes it with CommitUndoTransaction.
 */
using System;
using System.Windows.Forms;

using IxlaRen;
using MeldaNo;
using GaldaBex;
using tdiproject;
using MelmeVex;
using TDINETMemberModel;
using ValtaTix;

namespace SymeRix {
    public partial class ProjectController {

        /// <summary>
        /// The constructor is protected and empty, and every method of the class below is static,
        /// so callers use the class without creating an instance; only subclasses can create one.
        /// </summary>
        protected ProjectController() {
        }

        #region Project
        /// <summary>
        /// Clears the project through the native engine. A null project is ignored. The transaction
        /// pattern below is used by every method in this class.
        /// </summary>
        static public unsafe void ClearProject(Project pProject) {

            // A null project returns before HasTransaction is read, so no transaction is opened
            // and nothing is committed; many of the other methods here read pProject without such
            // a check.
            if (pProject == null) {
                return;
            }

            // A transaction is opened only when the caller has none, and only the opener commits
            // it. Nested calls therefore join the caller's transaction, so a compound edit is
            // undone as one step.
            bool openedTransaction = false;
            if (!pProject.HasTransaction) {
                pProject.OpenTransaction("ProjectController::ClearProject");
                openedTransaction = true;
            }

            // GetRawPointer hands the native project behind the wrapper to NativeUtilities; the
            // pointer is kept only in this local and is used only inside the open transaction.
            tdiproject.Project* pProjectRaw = pProject.GetRawPointer();
            // The clear runs between open and commit, so when this call opened the transaction the
            // whole clear is committed as one step; the true flag is passed to the native call as
            // it is.
            NativeUtilities.ClearProject(pProjectRaw, true);

            if (openedTransaction) {
                pProject.CommitTransaction();
            }
        }

        /// <summary>
        /// Sets the desktop integration ID and type together in one transaction. Always returns
        /// true.
        /// </summary>
        static public bool ChangeDesktopID(Project pProject, string pDesktopID, DesktopTypes desktopIntegration) {
            // pProject is read at once for HasTransaction, so it must not be null; unlike
            // ClearProject there is no early return for a null project.
            bool openedTransaction = false;
            if (!pProject.HasTransaction) {
                pProject.OpenTransaction("ProjectController::ChangeExternalSourceID");
                openedTransaction = true;
            }
            // The ID and the type are written one after the other inside the same transaction, so
            // they are committed together rather than as two separate steps.
            pProject.DesktopID = pDesktopID;
            pProject.DesktopType = desktopIntegration;
            if (openedTransaction) {
                pProject.CommitTransaction();
            }
            // The result does not depend on the two writes, so callers cannot use it to tell
            // whether anything changed.
            return true;
        }
        #endregion

        #region  Task
        /// <summary>
        /// Creates a task or milestone under pParentID at the given ordinal, on the timetable
        /// pTimeTableID. Returns null when the project or the parent task is missing. The
        /// overloads below all funnel into this one.
        /// </summary>
        static public unsafe Task AddTask(Project pProject, string pTimeTableID, string pParentID, int ordinal, string pDisplayName, Duration pWorkingDuration, ISODateTime pDateStart) {
            // pTask is only assigned once the native task exists; both null returns below leave
            // the project untouched and open no transaction.
            Task pTask = default(Task);
            Task pParentTask = null;

            // Every return path below ends with an ExitingMethod call, and the two early ones pass
            // a string naming the condition that stopped the method.
            Logger.EnteringMethod();
            if (pProject == null) {
                Logger.ExitingMethod("pProject == nullptr");
                return null;
            }

            // FindTask resolves the parent from its ID string. Most overloads below have already
            // looked the parent up once and pass the same ID on, so for them the parent is looked
            // up twice.
            pParentTask = pProject.FindTask(pParentID);
            if (pParentTask == null) {
                Logger.ExitingMethod("pParentTask == nullptr");
                return null;
            }

            // A parent that cannot be edited is only logged: the current user and resource are
            // written out, and the task is still added.
            if (!pParentTask.CanEdit) {
                // Three log lines are written when there is no current resource and five when
                // there is one: this flag, the user ID, and then either the null note or the
                // resource's ID, name and role.
                Logger.Log("!pParentTask->CanEdit");
                Logger.Log(pProject.UserID);
                if (pProject.CurrentResource == null) {
                    Logger.Log("pParent->CurrentResource == nullptr");
                } else {
                    Logger.Log(pProject.CurrentResource.ID);
                    Logger.Log(pProject.CurrentResource.DisplayName);
                    Logger.Log(pProject.CurrentResource.Role.ToString());
                }
            }

            // The transaction opens only after both lookups succeed, so neither early return above
            // ever has one to close.
            bool openedTransaction = false;
            if (!pProject.HasTransaction) {
                pProject.OpenTransaction("ProjectController::AddTask");
                openedTransaction = true;
            }

            // Both raw pointers are taken inside the transaction and used only for the native
            // calls that follow; the managed Task wrapper is built from the new raw task further
            // down.
            tdiproject.Project* pProjectRaw = pProject.GetRawPointer();
            tdiproject.Task* pParentTaskRaw = pParentTask.GetRawPointer();
            // The new task is created against the parent's base record, starting at pDateStart.
            tdiproject.Task* pTaskRaw = NativeUtilities.CreateTask(pProjectRaw, NativeUtilities.GetBase(pParentTaskRaw), pDateStart.GetRawPointer());
            // The task takes the parent's timetable when created, and then the one asked for.
            NativeUtilities.SetTimeTable(pTaskRaw, pProject.FindTimeTable(pTimeTableID).GetRawPointer());
            // SetOrdinal receives the parent's raw task along with the new one, so the ordinal
            // places the new task among that parent's children; ordinal is passed on here without
            // a range check.
            NativeUtilities.SetOrdinal(pTaskRaw, pParentTaskRaw, ordinal);
            // A zero working duration makes the task a milestone. Any other duration makes it a
            // normal task with that duration as its estimate.
            if (pWorkingDuration.IsZero) {
                // Only IsZero selects this branch, so a negative working duration is not zero and
                // takes the normal-task branch below.
                NativeUtilities.SetMilestone(pTaskRaw);
            } else {
                NativeUtilities.SetTask(pTaskRaw);
                // The estimate is written only on the non-milestone branch, and it uses the same
                // pWorkingDuration that chose the branch; no estimate is set here for a milestone.
                NativeUtilities.SetDurationEstimate(pTaskRaw, pWorkingDuration.GetRawPointer());
            }
            // The task is appended to the project list before its outline and ID are computed, so
            // both can see its final position.
            NativeUtilities.AddLastTask(pProjectRaw, pTaskRaw);
            // Outline and ID are computed in this order after AddLastTask; the false flag is
            // passed to ComputeTaskOutline as it is.
            NativeUtilities.ComputeTaskOutline(pProjectRaw, pTaskRaw, false);
            NativeUtilities.CreateID(pTaskRaw);
            // The managed wrapper is built only after the native ID exists, and DisplayName is set
            // through that wrapper.
            pTask = new Task(pTaskRaw);
            pTask.DisplayName = pDisplayName;
            // Bumps the parent's version because its child set has changed.
            NativeUtilities.BumpVersion(pParentTaskRaw, -1);
            // ComputeBeenModified runs after the name has been set and the parent bumped, so it
            // sees the new task in its finished state.
            NativeUtilities.ComputeBeenModified(pTaskRaw);

            // Notify Library
            pProject.FireAddItem(pTask);

            if (openedTransaction) {
                pProject.CommitTransaction();
            }
            Logger.ExitingMethod();
            // The returned wrapper is the same object that was passed to FireAddItem above.
            return pTask;
        }


        /// <summary>
        /// Uses the parent's timetable. The parent is dereferenced without a check, so pParentID
        /// must name an existing task.
        /// </summary>
        static public Task AddTask(Project pProject, string pParentID, int ordinal, string pDisplayName, Duration pDuration, ISODateTime pDateStart) {
            // The parent's timetable is passed on by ID, so the core overload looks the same
            // timetable up again with FindTimeTable; pDuration and pDateStart are passed through
            // unchanged.
            TimeTable pTimeTable = null;
            Task pParent = null;
            pParent = pProject.FindTask(pParentID);
            pTimeTable = pParent.TimeTable;
            Task pTask = AddTask(pProject, pTimeTable.ID, pParentID, ordinal, pDisplayName, pDuration, pDateStart);
            return pTask;
        }

        /// <summary>
        /// Same as the overload above but without a start date: a default-constructed ISODateTime
        /// is passed and the parent's timetable is used. pParentID must name an existing task,
        /// because its TimeTable is read before the core overload runs.
        /// </summary>
        static public Task AddTask(Project pProject, string pParentID, int ordinal, string pDisplayName, Duration pDuration) {
            TimeTable pTimeTable = null;
            Task pParent = null;
            pParent = pProject.FindTask(pParentID);
            pTimeTable = pParent.TimeTable;
            Task pTask = AddTask(pProject, pTimeTable.ID, pParentID, ordinal, pDisplayName, pDuration, new ISODateTime());
            return pTask;
        }

        /// <summary>
        /// The default duration is two working days of the given timetable. For example, 8 h per
        /// day is 28 800 s, which gives 57 600 s.
        /// </summary>
        static public Task AddTask(Project pProject, string pTimeTableID, string pParentID, int ordinal, string pDisplayName) {
            Duration pDuration = null;
            TimeTable pTimeTable = null;
            // pTimeTableID is looked up here to size the default duration, and again inside the
            // core overload; it must name an existing timetable, since WorkingDurationPerDay is
            // read without a check.
            pTimeTable = pProject.FindTimeTable(pTimeTableID);
            pDuration = pTimeTable.WorkingDurationPerDay;
            // The doubling is done in seconds and builds a new Duration: for a timetable with 7.5
            // working hours a day, 27 000 s becomes 54 000 s, which is fifteen working hours.
            pDuration = new Duration(pDuration.InSeconds * 2);
            // This overload takes no start date, so a default-constructed ISODateTime is passed
            // along with the doubled duration.
            Task pTask = AddTask(pProject, pTimeTableID, pParentID, ordinal, pDisplayName, pDuration, new ISODateTime());
            return pTask;
        }

        /// <summary>
        /// Default duration is two working days of the parent's timetable, starting at pDateStart.
        /// </summary>
        static public Task AddTask(Project pProject, string pParentID, int ordinal, string pDisplayName, ISODateTime pDateStart) {
            Duration pDuration = null;
            TimeTable pTimeTable = default(TimeTable);
            Task pParentTask = default(Task);
            // The parent supplies both the working day that sizes the default and the timetable ID
            // that is passed on, so the new task is placed on the parent's timetable.
            pParentTask = pProject.FindTask(pParentID);
            pTimeTable = pParentTask.TimeTable;
            pDuration = pTimeTable.WorkingDurationPerDay;
            // For a parent timetable of 6 working hours a day, 21 600 s doubles to 43 200 s. The
            // result is zero only when the per-day duration is zero, so this overload creates a
            // normal task unless the timetable has no working time.
            pDuration = new Duration(pDuration.InSeconds * 2);
            Task pTask = AddTask(pProject, pTimeTable.ID, pParentID, ordinal, pDisplayName, pDuration, pDateStart);
            return pTask;
        }

        /// <summary>
        /// Same defaults as the overload above, two working days of the parent's timetable, but
        /// without a start date, so a default-constructed ISODateTime is passed.
        /// </summary>
        static public Task AddTask(Project pProject, string pParentID, int ordinal, string pDisplayName) {
            Duration pDuration = null;
            TimeTable pTimeTable = default(TimeTable);
            Task pParentTask = default(Task);
            pParentTask = pProject.FindTask(pParentID);
            pTimeTable = pParentTask.TimeTable;
            pDuration = pTimeTable.WorkingDurationPerDay;
            pDuration = new Duration(pDuration.InSeconds * 2);
            Task pTask = AddTask(pProject, pTimeTable.ID, pParentID, ordinal, pDisplayName, pDuration, new ISODateTime());
            return pTask;
        }

        /// <summary>
        /// Uses the fixed name "New Task" rather than the configured one, and two working days of
        /// pTimeTableID.
        /// </summary>
        static public Task AddTask(Project pProject, string pTimeTableID, string pParentID, int ordinal) {
            Duration pDuration = null;
            TimeTable pTimeTable = default(TimeTable);
            Task pParentTask = default(Task);
            Task pTask = default(Task);
            pParentTask = pProject.FindTask(pParentID);
            // Here the timetable comes from pTimeTableID and not from the parent, so the new task
            // can sit on a different timetable from its parent; the ID must name an existing
            // timetable.
            pTimeTable = pProject.FindTimeTable(pTimeTableID);
            pDuration = pTimeTable.WorkingDurationPerDay;
            pDuration = new Duration(pDuration.InSeconds * 2);
            pTask = AddTask(pProject, pTimeTableID, pParentID, ordinal, "New Task", pDuration, new ISODateTime());
            return pTask;
        }

        /// <summary>
        /// The default name follows the duration. A zero duration uses the configured milestone
        /// name, and any other duration uses the task name.
        /// </summary>
        static public Task AddTask(Project pProject, string pParentID, int ordinal, Duration pDuration) {
            string pDisplayName = null;
            TimeTable pTimeTable = default(TimeTable);
            Task pParentTask = default(Task);
            // The parent is read only for its timetable; the name is chosen from the duration
            // further down, and the duration itself is the caller's.
            pParentTask = pProject.FindTask(pParentID);
            pTimeTable = pParentTask.TimeTable;
            pDisplayName = null;
            // The configured names are read from ProjectConfiguration on each call, so the value
            // in effect at call time is the one used.
            if (pDuration.IsZero) {
                pDisplayName = ProjectConfiguration.NewMilestone;
            } else {
                pDisplayName = ProjectConfiguration.NewTask;
            }
            // The caller's duration is passed through unchanged, so a zero duration gives both the
            // milestone name here and a milestone in the core overload, and the two always agree.
            Task pTask = AddTask(pProject, pTimeTable.ID, pParentID, ordinal, pDisplayName, pDuration, new ISODateTime());
            return pTask;
        }

        /// <summary>
        /// Fills in every default: the configured task name, the parent's timetable and two working
        /// days of it, with no start date. A per-day duration of zero gives a doubled duration of
        /// zero, and the core overload then creates a milestone that still carries the task name.
        /// </summary>
        static public Task AddTask(Project pProject, string pParentID, int ordinal) {
            Duration pDuration = null;
            TimeTable pTimeTable = default(TimeTable);
            string pDisplayName = null;
            Task pParentTask = default(Task);
            pParentTask = pProject.FindTask(pParentID);
            pTimeTable = pParentTask.TimeTable;
            pDisplayName = ProjectConfiguration.NewTask;
            pDuration = pTimeTable.WorkingDurationPerDay;
            pDuration = new Duration(pDuration.InSeconds * 2);
            Task pTask = AddTask(pProject, pTimeTable.ID, pParentID, ordinal, pDisplayName, pDuration, new ISODateTime());
            return pTask;
        }

        /// <summary>
        /// Only items whose type is TASK_TASK are outdented. A missing ID or any other type returns
        /// before a transaction is opened.
        /// </summary>
        static public unsafe void OutdentTask(Project pProject, string pID) {
            // Logging starts before the lookup, and ExitingMethod is called both on the early
            // return and at the normal end.
            Logger.EnteringMethod();

            // pProject is used for its raw pointer before anything else, so it must not be null;
            // there is no null guard here as there is in ClearProject.
            tdiproject.Project* pProjectRaw = pProject.GetRawPointer();
            // The lookup goes through NativeUtilities on the raw project and gives the base
            // record, not a managed Task, which is why the type is checked before the cast below.
            tdiproject.Base* pTaskBaseRaw = NativeUtilities.FindTask(pProjectRaw, pID);
            if ((pTaskBaseRaw == null) || (NativeUtilities.GetTaskType(pTaskBaseRaw) != tdiproject.Base.TYPES.TASK_TASK)) {
                Logger.ExitingMethod();
                return;
            }

            // The flag has a different name from the one in the other methods but the same role:
            // it is true only when this call opened the transaction and so must commit it.
            bool externallyOpenedTransaction = false;
            if (!pProject.HasTransaction) {
                pProject.OpenTransaction("ProjectController::OutdentTask");
                externallyOpenedTransaction = true;
            }

            // The cast from the base record to a task is sound only because the item was checked
            // to be of type TASK_TASK above.
            NativeUtilities.OutdentTask((tdiproject.Task*)pTaskBaseRaw);

            if (externallyOpenedTransaction) {
                pProject.CommitTransaction();
            }

            Logger.ExitingMethod();
        }

        /// <summary>
        /// Same guard as OutdentTask: only existing items of type TASK_TASK are indented.
        /// </summary>
        static public unsafe void IndentTask(Project pProject, string pID) {
            // Unlike OutdentTask, this method writes no log entries, so a skipped indent for an
            // unknown ID or a non-task item leaves no trace.
            tdiproject.Project* pProjectRaw = pProject.GetRawPointer();
            tdiproject.Base* pTaskBaseRaw = NativeUtilities.FindTask(pProjectRaw, pID);
            if ((pTaskBaseRaw == null) || (NativeUtilities.GetTaskType(pTaskBaseRaw) != tdiproject.Base.TYPES.TASK_TASK)) {
                return;
            }

            bool externallyOpenedTransaction = false;
            if (!pProject.HasTransaction) {
                pProject.OpenTransaction("ProjectController::IndentTask");
                externallyOpenedTransaction = true;
            }

            // Same cast as in OutdentTask, guarded by the same TASK_TASK check.
            NativeUtilities.IndentTask((tdiproject.Task*)pTaskBaseRaw);

            if (externallyOpenedTransaction) {
                pProject.CommitTransaction();
            }
        }

        // Change Task Schedule Methods
        static public unsafe void ScheduleToEstimates(Project pProject) {
            // After rescheduling, the project totals are recomputed from the tasks so that rollups
            // match within the same transaction.
            tdiproject.Project* pProjectRaw = pProject.GetRawPointer();

            // pProject has already been read for its raw pointer above, before HasTransaction is
            // checked here, so it must not be null.
            bool openedTransaction = false;
            if (!pProject.HasTransaction) {
                pProject.OpenTransaction("ProjectController::ScheduleToEstimates");
                openedTransaction = true;
            }

            // The project-only form of ScheduleToEstimates is used here; TaskScheduleToEstimates
            // calls the overload that also takes one task.
            NativeUtilities.ScheduleToEstimates(pProjectRaw);
            NativeUtilities.ComputeProjectByTask(pProjectRaw);

            if (openedTransaction) {
                pProject.CommitTransaction();
            }
        }

        // Change Task Schedule Methods
        static public unsafe void TaskScheduleToEstimates(Project pProject, Task pTask) {
            tdiproject.Project* pProjectRaw = pProject.GetRawPointer();
            // pTask must not be null, because its raw pointer is read before the transaction is
            // opened.
            tdiproject.Task* pTaskRaw = pTask.GetRawPointer();

            bool openedTransaction = false;
            if (!pProject.HasTransaction) {
                pProject.OpenTransaction("ProjectController::TaskScheduleToEstimates");
                openedTransaction = true;
            }

            // Reschedules one task, then recomputes the whole project, since the change can reach
            // summaries and linked tasks.
            NativeUtilities.ScheduleToEstimates(pProjectRaw, pTaskRaw);
            NativeUtilities.ComputeProjectByTask(pProjectRaw);

            if (openedTransaction) {
                pProject.CommitTransaction();
            }
        }

        /// <summary>
        /// Project-wide form; TaskScheduleToActuals below passes one task as well, and both
        /// recompute the project afterwards.
        /// </summary>
        static public unsafe void ScheduleToActuals(Project pProject) {
            tdiproject.Project* pProjectRaw = pProject.GetRawPointer();

            bool openedTransaction = false;
            if (!pProject.HasTransaction) {
                pProject.OpenTransaction("ProjectController::ScheduleToActuals");
                openedTransaction = true;
            }

            // Same order as ScheduleToEstimates: reschedule, then recompute the project from its
            // tasks.
            NativeUtilities.ScheduleToActuals(pProjectRaw);
            NativeUtilities.ComputeProjectByTask(pProjectRaw);

            if (openedTransaction) {
                pProject.CommitTransaction();
            }
        }

        // Change Task Schedule Methods
        static public unsafe void TaskScheduleToActuals(Project pProject, Task pTask) {
            tdiproject.Project* pProjectRaw = pProject.GetRawPointer();
            // Both raw pointers are read before the transaction is opened, so pProject and pTask
            // must be non-null.
            tdiproject.Task* pTaskRaw = pTask.GetRawPointer();

            bool openedTransaction = false;
            if (!pProject.HasTransaction) {
                pProject.OpenTransaction("ProjectController::TaskScheduleToActuals");
                openedTransaction = true;
            }

            // Only this one task is passed to ScheduleToActuals, but the rollup that follows
            // covers the whole project.
            NativeUtilities.ScheduleToActuals(pProjectRaw, pTaskRaw);
            NativeUtilities.ComputeProjectByTask(pProjectRaw);

            if (openedTransaction) {
                pProject.CommitTransaction();
            }
        }

        // Change Task Schedule Methods
        static public unsafe void ReportedToActuals(Project pProject) {
            // Same shape as ScheduleToActuals, with ReportedToActuals as the native call.
            tdiproject.Project* pProjectRaw = pProject.GetRawPointer();

            bool openedTransaction = false;
            if (!pProject.HasTransaction) {
                pProject.OpenTransaction("ProjectController::ReportedToActuals");
                openedTransaction = true;
            }

            // Copies reported values to actuals project-wide, then recomputes rollups.
            NativeUtilities.ReportedToActuals(pProjectRaw);
            NativeUtilities.ComputeProjectByTask(pProjectRaw);

            if (openedTransaction) {
                pProject.CommitTransaction();
            }
        }

        // Change Task Schedule Methods
        static public unsafe void TaskReportedToActuals(Project pProject, Task pTask) {
            tdiproject.Project* pProjectRaw = pProject.GetRawPointer();
            // pTask must not be null, because its raw pointer is read before the transaction is
            // opened.
            tdiproject.Task* pTaskRaw = pTask.GetRawPointer();

            bool openedTransaction = false;
            if (!pProject.HasTransaction) {
                pProject.OpenTransaction("ProjectController::TaskReportedToActuals");
                openedTransaction = true;
            }

            // Copies reported values for one task, then recomputes rollups for the whole project.
            NativeUtilities.ReportedToActuals(pProjectRaw, pTaskRaw);
            NativeUtilities.ComputeProjectByTask(pProjectRaw);

            if (openedTransaction) {
                pProject.CommitTransaction();
            }
        }

        // properties
        static public unsafe bool ChangeTimeTable(Project pProject, TimeTable pTimeTable) {
            // pTimeTable must not be null, since its raw pointer is read without a check, and
            // nothing here tests that it belongs to pProject.
            bool openedTransaction = false;
            if (!pProject.HasTransaction) {
                pProject.OpenTransaction("ProjectController::ChangeTimeTable");
                openedTransaction = true;
            }

            // Unlike the schedule methods above, this method takes the raw project pointer after
            // the transaction is opened.
            tdiproject.Project* pProjectRaw = pProject.GetRawPointer();
            // Replaces the project timetable with the native one behind pTimeTable. Always returns
            // true.
            NativeUtilities.SetTimeTable(pProjectRaw, pTimeTable.GetRawPointer());

            if (openedTransaction) {
                pProject.CommitTransaction();
            }

            return true;
        }

        /// <summary>
        /// Renames the project itself through its DisplayName property; the Resource and Task
        /// overloads below rename those items instead.
        /// </summary>
        static public void ChangeDisplayName(Project pProject, string pDisplayName) {
            bool openedTransaction = false;
            if (!pProject.HasTransaction) {
                pProject.OpenTransaction("ProjectController::ChangeDisplayName");
                openedTransaction = true;
            }

            // The name is written as given; an empty or null string is not checked here.
            pProject.DisplayName = pDisplayName;

            if (openedTransaction) {
                pProject.CommitTransaction();
            }
            Logger.ExitingMethod();
        }

        /// <summary>
        /// Initials are recomputed from the new name, so any initials set by hand are overwritten.
        /// </summary>
        static public void ChangeDisplayName(Project pProject, Resource pResource, string pDisplayName) {
            Logger.EnteringMethod();

            bool openedTransaction = false;
            if (!pProject.HasTransaction) {
                pProject.OpenTransaction("ProjectController::ChangeDisplayName");
                openedTransaction = true;
            }

            // The name is set before the initials are derived, and both writes share the
            // transaction, so they are committed as one step.
            pResource.DisplayName = pDisplayName;
            // ComputeDisplayInitials works from the argument as passed; ChangeInitials further
            // down is the way to set initials by hand after this.
            pResource.DisplayInitials = IxlaRen.Utilities.ComputeDisplayInitials(pDisplayName);

            if (openedTransaction) {
                pProject.CommitTransaction();
            }

            Logger.ExitingMethod();
        }

        static public void ChangeDisplayName(Project pProject, Task pTask, string pDisplayName) {
            Logger.EnteringMethod();
            // The new name is also echoed to the console, before the transaction is opened and
            // apart from the logger.
            Console.Write("ChangeDisplayName: ");
            Console.WriteLine(pDisplayName);

            bool openedTransaction = false;
            if (!pProject.HasTransaction) {
                pProject.OpenTransaction("ProjectController::ChangeDisplayName");
                openedTransaction = true;
            }

            // The name is written through the task wrapper, the same way AddTask names a new task.
            pTask.DisplayName = pDisplayName;

            if (openedTransaction) {
                pProject.CommitTransaction();
            }

            Logger.ExitingMethod();
        }

        /// <summary>
        /// durationPercentComplete is passed on without a range check here, so whatever the task's
        /// ChangeDurationPercentComplete accepts goes through.
        /// </summary>
        static public void ChangeDurationPercentComplete(Project pProject,  Task pTask, double durationPercentComplete) {
            Logger.EnteringMethod();

            bool openedTransaction = false;
            if (!pProject.HasTransaction) {
                pProject.OpenTransaction("ProjectController::ChangeDurationPercentComplete");
                openedTransaction = true;
            }

            // The user ID is passed in so the change can be attributed to the current user.
            pTask.ChangeDurationPercentComplete(durationPercentComplete, pProject.UserID);

            if (openedTransaction) {
                pProject.CommitTransaction();
            }

            Logger.ExitingMethod();
        }

        /// <summary>
        /// Converts the absolute target into a delta, because the task API applies changes
        /// relatively. For example, a current duration of 16 h and a target of 24 h gives a delta
        /// of +8 h.
        /// </summary>
        static public void ChangeDuration(Project pProject, Task pTask, Duration pDuration) {
            Duration pDelta = null;
            Logger.EnteringMethod();
            // A shorter target gives a negative delta: a current duration of 24 h and a target of
            // 16 h gives -8 h, which is passed to ChangeDuration as it is.
            pDelta = pDuration - pTask.Duration;
            // A null or zero delta returns before any transaction is opened, so no empty undo step
            // is recorded.
            if (pDelta == null || pDelta.InSeconds == 0) {
                // Every duration and work setter below logs this same reason string on its
                // zero-delta return; the date setters log none.
                Logger.ExitingMethod("!pDelta || pDelta->InSeconds == 0");
                return;
            }
            // The delta takes the caller's display format so the stored duration keeps the format
            // the user entered.
            pDelta.DisplayFormat = pDuration.DisplayFormat;

            // The transaction is opened only after the zero check, which is why the delta is
            // computed first.
            bool openedTransaction = false;
            if (!pProject.HasTransaction) {
                pProject.OpenTransaction("ProjectController::ChangeDuration");
                openedTransaction = true;
            }

            // The task applies the delta itself; this method never writes pTask.Duration directly.
            pTask.ChangeDuration(pDelta);

            if (openedTransaction) {
                pProject.CommitTransaction();
            }
            Logger.ExitingMethod();
        }

        static public void ChangeDurationEstimate(Project pProject, Task pTask, Duration pDuration) {
            Duration pDelta = null;
            Logger.EnteringMethod();
            // Delta is taken against the estimate, not the scheduled duration. Zero returns
            // without a transaction.
            pDelta = pDuration - pTask.DurationEstimate;
            // For example, an estimate of 40 h and a target of 32 h gives -8 h; a target equal to
            // the estimate gives zero and returns.
            if (pDelta == null || pDelta.InSeconds == 0) {
                Logger.ExitingMethod("!pDelta || pDelta->InSeconds == 0");
                return;
            }
            pDelta.DisplayFormat = pDuration.DisplayFormat;

            bool openedTransaction = false;
            if (!pProject.HasTransaction) {
                pProject.OpenTransaction("ProjectController::ChangeDurationEstimate");
                openedTransaction = true;
            }

            // The delta goes to ChangeDurationEstimate, the same field it was measured against.
            pTask.ChangeDurationEstimate(pDelta);

            if (openedTransaction) {
                pProject.CommitTransaction();
            }
            Logger.ExitingMethod();
        }

        static public void ChangeDurationActual(Project pProject, Task pTask, Duration pDuration) {
            Duration pDelta = null;
            Logger.EnteringMethod();
            // Delta is taken against the actual duration, then applied through
            // ChangeDurationActual.
            pDelta = pDuration - pTask.DurationActual;
            // An actual duration of 3 h and a target of 5 h gives +2 h, and applying it is left to
            // the task's ChangeDurationActual.
            if (pDelta == null || pDelta.InSeconds == 0) {
                Logger.ExitingMethod("!pDelta || pDelta->InSeconds == 0");
                return;
            }
            pDelta.DisplayFormat = pDuration.DisplayFormat;

            bool openedTransaction = false;
            if (!pProject.HasTransaction) {
                pProject.OpenTransaction("ProjectController::ChangeDurationActual");
                openedTransaction = true;
            }

            pTask.ChangeDurationActual(pDelta);

            if (openedTransaction) {
                pProject.CommitTransaction();
            }
            Logger.ExitingMethod();
        }

        static public void ChangeDurationRemaining(Project pProject, Task pTask, Duration pDuration) {
            Duration pDelta = null;
            Logger.EnteringMethod();
            // Delta is measured against the remaining duration and passed to ChangeDuration.
            pDelta = pDuration - pTask.DurationRemaining;
            // With 10 h remaining and a target of 4 h, the delta is -6 h, and that amount is
            // handed to pTask.ChangeDuration.
            if (pDelta == null || pDelta.InSeconds == 0) {
                Logger.ExitingMethod("!pDelta || pDelta->InSeconds == 0");
                return;
            }
            pDelta.DisplayFormat = pDuration.DisplayFormat;

            bool openedTransaction = false;
            if (!pProject.HasTransaction) {
                pProject.OpenTransaction("ProjectController::ChangeDurationRemaining");
                openedTransaction = true;
            }

            pTask.ChangeDuration(pDelta);

            if (openedTransaction) {
                pProject.CommitTransaction();
            }
            Logger.ExitingMethod();
        }

        /// <summary>
        /// Same shape as ChangeDurationPercentComplete: the value and pProject.UserID go to the
        /// task's ChangeWorkPercentComplete, with no range check here.
        /// </summary>
        static public void ChangeWorkPercentComplete(Project pProject, Task pTask, double workPercentComplete) {
            Logger.EnteringMethod();

            bool openedTransaction = false;
            if (!pProject.HasTransaction) {
                pProject.OpenTransaction("ProjectController::ChangeWorkPercentComplete");
                openedTransaction = true;
            }

            pTask.ChangeWorkPercentComplete(workPercentComplete, pProject.UserID);

            if(openedTransaction) {
                pProject.CommitTransaction();
            }

            Logger.ExitingMethod();
        }

        /// <summary>
        /// Assignment work: the target is turned into a delta against the link's current work. Zero
        /// change returns early.
        /// </summary>
        static public void ChangeWork(Project pProject, Link pAssignment, Duration pWork) {
            Duration pDelta = null;
            Logger.EnteringMethod();
            // Assignment work of 12 h and a target of 20 h gives +8 h; a null result from the
            // subtraction is treated like zero.
            pDelta = pWork - pAssignment.Work;
            if (pDelta == null || pDelta.InSeconds == 0) {
                Logger.ExitingMethod("!pDelta || pDelta->InSeconds == 0");
                return;
            }
            pDelta.DisplayFormat = pWork.DisplayFormat;

            bool openedTransaction = false;
            if (!pProject.HasTransaction) {
                pProject.OpenTransaction("ProjectController::ChangeWork");
                openedTransaction = true;
            }

            // The assignment applies the delta itself through ChangeWork; the link's Work value is
            // never set directly here.
            pAssignment.ChangeWork(pDelta);

            if (openedTransaction) {
                pProject.CommitTransaction();
            }
            Logger.ExitingMethod();
        }

        /// <summary>
        /// Task-level work. Unlike the assignment overload, the delta keeps its own display format.
        /// </summary>
        static public void ChangeWork(Project pProject, Task pTask, Duration pDuration) {
            Duration pDelta = null;
            Logger.EnteringMethod();
            // Task work of 30 h and a target of 30 h gives a zero delta, so the method returns
            // before any transaction is opened.
            pDelta = pDuration - pTask.Work;
            if (pDelta == null || pDelta.InSeconds == 0) {
                Logger.ExitingMethod("!pDelta || pDelta->InSeconds == 0");
                return;
            }
            
            bool openedTransaction = false;
            if (!pProject.HasTransaction) {
                pProject.OpenTransaction("ProjectController::ChangeWork");
                openedTransaction = true;
            }

            // The delta goes to the task's ChangeWork with whatever display format the subtraction
            // gave it.
            pTask.ChangeWork(pDelta);

            if (openedTransaction) {
                pProject.CommitTransaction();
            }
            Logger.ExitingMethod();
        }

        static public void ChangeWorkEstimate(Project pProject, Link pAssignment, Duration pWork) {
            Duration pDelta = null;
            Logger.EnteringMethod();
            // Delta is taken against the assignment's work estimate.
            pDelta = pWork - pAssignment.WorkEstimate;
            // A work estimate of 16 h and a target of 12 h gives -4 h, which is applied through
            // the assignment's ChangeWorkEstimate.
            if (pDelta == null || pDelta.InSeconds == 0) {
                Logger.ExitingMethod("!pDelta || pDelta->InSeconds == 0");
                return;
            }
            pDelta.DisplayFormat = pWork.DisplayFormat;

            bool openedTransaction = false;
            if (!pProject.HasTransaction) {
                pProject.OpenTransaction("ProjectController::ChangeWorkEstimate");
                openedTransaction = true;
            }

            pAssignment.ChangeWorkEstimate(pDelta);

            if (openedTransaction) {
                pProject.CommitTransaction();
            }
            Logger.ExitingMethod();
        }

        static public void ChangeWorkEstimate(Project pProject, Task pTask, Duration pDuration) {
            Duration pDelta = null;
            Logger.EnteringMethod();
            // Like the task overload of ChangeWork, this delta keeps its own display format; only
            // the Link overloads of the work setters copy the target's format.
            pDelta = pDuration - pTask.WorkEstimate;
            if (pDelta == null || pDelta.InSeconds == 0) {
                Logger.ExitingMethod("!pDelta || pDelta->InSeconds == 0");
                return;
            }

            bool openedTransaction = false;
            if (!pProject.HasTransaction) {
                pProject.OpenTransaction("ProjectController::ChangeWorkEstimate");
                openedTransaction = true;
            }

            pTask.ChangeWorkEstimate(pDelta);

            if (openedTransaction) {
                pProject.CommitTransaction();
            }
            Logger.ExitingMethod();
        }

        static public void ChangeWorkActual(Project pProject, Link pAssignment, Duration pWork) {
            Duration pDelta = null;
            Logger.EnteringMethod();
            // Delta is taken against the assignment's actual work.
            pDelta = pWork - pAssignment.WorkActual;
            // Actual work of 5 h and a target of 7 h gives +2 h for the assignment's
            // ChangeWorkActual.
            if (pDelta == null || pDelta.InSeconds == 0) {
                Logger.ExitingMethod("!pDelta || pDelta->InSeconds == 0");
                return;
            }
            pDelta.DisplayFormat = pWork.DisplayFormat;

            bool openedTransaction = false;
            if (!pProject.HasTransaction) {
                pProject.OpenTransaction("ProjectController::ChangeWorkActual");
                openedTransaction = true;
            }

            pAssignment.ChangeWorkActual(pDelta);

            if (openedTransaction) {
                pProject.CommitTransaction();
            }
            Logger.ExitingMethod();
        }

        static public void ChangeWorkActual(Project pProject, Task pTask, Duration pDuration) {
            Duration pDelta = null;
            Logger.EnteringMethod();
            // The delta is measured against the task's WorkActual and applied with
            // ChangeWorkActual, keeping the subtraction's own display format.
            pDelta = pDuration - pTask.WorkActual;
            if (pDelta == null || pDelta.InSeconds == 0) {
                Logger.ExitingMethod("!pDelta || pDelta->InSeconds == 0");
                return;
            }

            bool openedTransaction = false;
            if (!pProject.HasTransaction) {
                pProject.OpenTransaction("ProjectController::ChangeWorkActual");
                openedTransaction = true;
            }

            pTask.ChangeWorkActual(pDelta);

            if (openedTransaction) {
                pProject.CommitTransaction();
            }
            Logger.ExitingMethod();
        }

        static public void ChangeWorkRemaining(Project pProject, Link pAssignment, Duration pWork) {
            Duration pDelta = null;
            Logger.EnteringMethod();
            // Delta is measured against remaining work and applied through ChangeWork.
            pDelta = pWork - pAssignment.WorkRemaining;
            // Remaining work of 6 h and a target of 10 h gives +4 h, which the assignment applies
            // as a change to its work.
            if (pDelta == null || pDelta.InSeconds == 0) {
                Logger.ExitingMethod("!pDelta || pDelta->InSeconds == 0");
                return;
            }
            pDelta.DisplayFormat = pWork.DisplayFormat;

            bool openedTransaction = false;
            if (!pProject.HasTransaction) {
                pProject.OpenTransaction("ProjectController::ChangeWorkRemaining");
                openedTransaction = true;
            }

            pAssignment.ChangeWork(pDelta); 

            if (openedTransaction) {
                pProject.CommitTransaction();
            }
            Logger.ExitingMethod();
        }

        static public void ChangeWorkRemaining(Project pProject, Task pTask, Duration pDuration) {
            Duration pDelta = null;
            Logger.EnteringMethod();
            // The task's remaining-work delta is applied with pTask.ChangeWork, the same call the
            // task overload of ChangeWork uses, so both setters change work by the amount given.
            pDelta = pDuration - pTask.WorkRemaining;
            if (pDelta == null || pDelta.InSeconds == 0) {
                Logger.ExitingMethod("!pDelta || pDelta->InSeconds == 0");
                return;
            }

            bool openedTransaction = false;
            if (!pProject.HasTransaction) {
                pProject.OpenTransaction("ProjectController::ChangeWorkRemaining");
                openedTransaction = true;
            }

            pTask.ChangeWork(pDelta);

            if (openedTransaction) {
                pProject.CommitTransaction();
            }
            Logger.ExitingMethod();
        }

        /// <summary>
        /// The move is measured in working time on the task's own timetable, so non-working days
        /// are not counted in the delta.
        /// </summary>
        static public void ChangeDateStart(Project pProject, Task pTask, ISODateTime pDateStart) {
            Duration pDelta = null;
            Logger.EnteringMethod();
            // Both dates are measured on the task's own timetable, which must be set, and the
            // result is checked for null before use.
            pDelta = pTask.TimeTable.ComputeDuration(pTask.DateStart, pDateStart);
            // Unlike the duration setters, this early return writes no reason string to the log.
            if (pDelta == null || pDelta.InSeconds == 0) {
                Logger.ExitingMethod();
                return;
            }

            bool openedTransaction = false;
            if (!pProject.HasTransaction) {
                pProject.OpenTransaction("ProjectController::ChangeDateStart");
                openedTransaction = true;
            }

            // Start to finish: moving the start shifts the whole task. Finish to start: a summary
            // still shifts, but a plain task changes its duration by the delta instead. Any other
            // direction changes nothing, though a transaction is still opened and committed.
            if (pProject.WorkingDirection == Project.WorkingDirections.StartToFinish) {
                pTask.ChangeStartAndFinishDates(pDelta);
            } else if (pProject.WorkingDirection == Project.WorkingDirections.FinishToStart) {
                if (pTask.IsSummary) {
                    pTask.ChangeStartAndFinishDates(pDelta);
                } else {
                    // For example, in finish-to-start mode a delta of +8 h changes a plain task's
                    // duration by +8 h, while a summary task has both its dates shifted by it.
                    pTask.ChangeDuration(pDelta);
                }
            }

            if (openedTransaction) {
                pProject.CommitTransaction();
            }
            Logger.ExitingMethod();
        }

        static public void ChangeDateFinish(Project pProject, Task pTask, ISODateTime pDateFinish) {
            Duration pDelta = null;
            Logger.EnteringMethod();
            // Measured in working time on the task's timetable. The result is used without a null
            // check.
            pDelta = pTask.TimeTable.ComputeDuration(pTask.DateFinish, pDateFinish);
            // An unchanged finish gives a zero delta and returns before any transaction is opened.
            if (pDelta.InSeconds == 0) {
                Logger.ExitingMethod();
                return;
            }

            bool openedTransaction = false;
            if (!pProject.HasTransaction) {
                pProject.OpenTransaction("ProjectController::ChangeDateFinish");
                openedTransaction = true;
            }

            // This mirrors ChangeDateStart. Start to finish: a summary shifts, while a plain task
            // changes its duration. Finish to start: the whole task shifts.
            if (pProject.WorkingDirection == Project.WorkingDirections.StartToFinish) {
                if (pTask.IsSummary) {
                    pTask.ChangeStartAndFinishDates(pDelta);
                } else {
                    // For a delta of -4 h in start-to-finish mode, a plain task has its duration
                    // changed by -4 h, while a summary task has both dates shifted by -4 h.
                    pTask.ChangeDuration(pDelta);
                }
            } else if (pProject.WorkingDirection == Project.WorkingDirections.FinishToStart) {
                pTask.ChangeStartAndFinishDates(pDelta);
            }

            if (openedTransaction) {
                pProject.CommitTransaction();
            }
            Logger.ExitingMethod();
        }

        /// <summary>
        /// A transaction is opened even when the format already equals displayFormat, since no
        /// comparison is made first.
        /// </summary>
        static public void ChangeTaskDurationFormat(Project pProject, Task pTask, Duration.DISPLAYFORMAT displayFormat) {
            Logger.EnteringMethod();

            bool openedTransaction = false;
            if (!pProject.HasTransaction) {
                pProject.OpenTransaction("ProjectController::ChangeTaskDurationFormat");
                openedTransaction = true;
            }

            // Changes only how the duration is shown, not its length.
            pTask.Duration.DisplayFormat = displayFormat;

            if (openedTransaction) {
                pProject.CommitTransaction();
            }

            Logger.ExitingMethod();
        }

        /// <summary>
        /// ordinal is passed to the task unchecked; the range it accepts is decided by the task's
        /// ChangeOrdinal.
        /// </summary>
        static public void ChangeOrdinal(Project pProject, Task pTask, int ordinal) {
            Logger.EnteringMethod();

            bool openedTransaction = false;
            if (!pProject.HasTransaction) {
                pProject.OpenTransaction("ProjectController::ChangeOrdinal");
                openedTransaction = true;
            }

            // The result of ChangeOrdinal is not returned, and the transaction is committed either
            // way.
            bool bSuccess = pTask.ChangeOrdinal(ordinal);

            if (openedTransaction) {
                pProject.CommitTransaction();
            }
            Logger.ExitingMethod();
        }

        /// <summary>
        /// priority is assigned through the Priority property without a range check, and the result
        /// is true in every case.
        /// </summary>
        static public bool ChangePriority(Project pProject, Task pTask, int priority) {
            bool openedTransaction = false;
            if (!pProject.HasTransaction) {
                pProject.OpenTransaction("ProjectController::ChangePriority");
                openedTransaction = true;
            }
            pTask.Priority = priority;

            if (openedTransaction) {
                pProject.CommitTransaction();
            }
            return true;
        }

        /// <summary>
        /// The parent is looked up inside the transaction. An unknown parent returns false, and the
        /// transaction is still committed empty.
        /// </summary>
        static public bool ChangeParentAndOrdinal(Project pProject, Task pTask, string pParentID, int ordinal) {
            Task pParent = null;
            bool openedTransaction = false;
            if (!pProject.HasTransaction) {
                pProject.OpenTransaction("ProjectController::ChangeParentAndOrdinal");
                openedTransaction = true;
            }

            pParent = pProject.FindTask(pParentID);
            bool bResult;
            if (pParent != null) {
                // The result comes from the task's own ChangeParentAndOrdinal, so a move that the
                // task refuses is also reported as false, and the transaction is committed either
                // way.
                bResult = pTask.ChangeParentAndOrdinal(pParent, ordinal);
            } else {
                bResult = false;
            }

            if (openedTransaction) {
                pProject.CommitTransaction();
            }

            return bResult;
        }

        /// <summary>
        /// Passes pRelativeDuration to the task's ChangeSuccessors inside the usual transaction;
        /// there is no zero check, so a zero duration still opens and commits a transaction.
        /// </summary>
        static public void ChangeTaskSuccessors(Project pProject, Task pTask, Duration pRelativeDuration) {
            Logger.EnteringMethod();

            bool openedTransaction = false;
            if (!pProject.HasTransaction) {
                pProject.OpenTransaction("ProjectController::ChangeTaskSuccessors");
                openedTransaction = true;
            }

            // Moves successors by the given relative duration within one transaction.
            pTask.ChangeSuccessors(pRelativeDuration);

            if (openedTransaction) {
                pProject.CommitTransaction();
            }
            Logger.ExitingMethod();
        }

        /// <summary>
        /// Counterpart of ChangeTaskSuccessors that hands the same kind of relative duration to
        /// ChangePredecessors; it has no zero check either.
        /// </summary>
        static public void ChangeTaskPredecessors(Project pProject, Task pTask, Duration pRelativeDuration) {
            Logger.EnteringMethod();

            bool openedTransaction = false;
            if (!pProject.HasTransaction) {
                pProject.OpenTransaction("ProjectController::ChangeTaskPredecessors");
                openedTransaction = true;
            }

            pTask.ChangePredecessors(pRelativeDuration);

            if (openedTransaction) {
                pProject.CommitTransaction();
            }
            Logger.ExitingMethod();
        }

        /// <summary>
        /// Writes the value directly to the native task. All the cost setters below follow this
        /// pattern, with no validation, and always return true.
        /// </summary>
        static public unsafe bool ChangeCost(Project pProject, Task pTask, double costs) {
            bool openedTransaction = false;
            if (!pProject.HasTransaction) {
                pProject.OpenTransaction("ProjectController::ChangeCosts");
                openedTransaction = true;
            }

            // pTask must not be null, because its raw pointer is read inside the open transaction;
            // costs is written as given, including negative values or NaN.
            tdiproject.Task* pTaskRaw = pTask.GetRawPointer();
            NativeUtilities.SetCost(pTaskRaw, costs);

            if (openedTransaction) {
                pProject.CommitTransaction();
            }
            return true;
        }

        /// <summary>
        /// The actual cost is written by SetCostActual alone; nothing here recomputes project
        /// rollups, unlike the schedule methods above.
        /// </summary>
        static public unsafe bool ChangeCostActual(Project pProject, Task pTask, double costActual) {
            bool openedTransaction = false;
            if (!pProject.HasTransaction) {
                pProject.OpenTransaction("ProjectController::ChangeCostActual");
                openedTransaction = true;
            }

            tdiproject.Task* pTaskRaw = pTask.GetRawPointer();
            NativeUtilities.SetCostActual(pTaskRaw, costActual);

            if (openedTransaction) {
                pProject.CommitTransaction();
            }
            return true;
        }

        /// <summary>
        /// Writes the estimate with SetCostEstimate; like the other cost setters, this method
        /// recomputes nothing afterwards.
        /// </summary>
        static public unsafe bool ChangeCostEstimate(Project pProject, Task pTask, double costEstimate) {
            bool openedTransaction = false;
            if (!pProject.HasTransaction) {
                pProject.OpenTransaction("ProjectController::ChangeCostEstimate");
                openedTransaction = true;
            }

            tdiproject.Task* pTaskRaw = pTask.GetRawPointer();
            NativeUtilities.SetCostEstimate(pTaskRaw, costEstimate);

            if (openedTransaction) {
                pProject.CommitTransaction();
            }
            return true;
        }

        /// <summary>
        /// Sets the resource's effort on one task. The overload without a task sets the resource's
        /// own effort.
        /// </summary>
        static public unsafe bool ChangeLevelOfEffort(Project pProject, Resource pResource, Task pTask, double effort) {
            bool openedTransaction = false;
            if (!pProject.HasTransaction) {
                pProject.OpenTransaction("ProjectController::ChangeLevelOfEffort");
                openedTransaction = true;
            }

            tdiproject.Resource* pResourceRaw = pResource.GetRawPointer();
            // Both pResource and pTask must be non-null, as their raw pointers are read without a
            // check; the result is true in every case.
            tdiproject.Task* pTaskRaw = pTask.GetRawPointer();
            NativeUtilities.SetEffort(pResourceRaw, pTaskRaw, effort);

            if (openedTransaction) {
                pProject.CommitTransaction();
            }
            return true;
        }

        static public unsafe bool ChangeLevelOfEffort(Project pProject, Resource pResource, double effort) {
            bool openedTransaction = false;
            if (!pProject.HasTransaction) {
                pProject.OpenTransaction("ProjectController::ChangeLevelOfEffort");
                openedTransaction = true;
            }

            tdiproject.Resource* pResourceRaw = pResource.GetRawPointer();
            // The two-argument SetEffort is the resource-wide form, chosen by leaving out the task
            // pointer.
            NativeUtilities.SetEffort(pResourceRaw, effort);

            if (openedTransaction) {
                pProject.CommitTransaction();
            }
            return true;
        }

        /// <summary>
        /// Sets the rate on the resource itself; ChangeAssignmentHourlyRate sets a rate on one
        /// assignment link, and AssignResource sets one when it creates or reuses a link.
        /// </summary>
        static public unsafe bool ChangeHourlyRate(Project pProject, Resource pResource, double hourlyRate) {
            bool openedTransaction = false;
            if (!pProject.HasTransaction) {
                pProject.OpenTransaction("ProjectController::ChangeHourlyRate");
                openedTransaction = true;
            }

            tdiproject.Resource* pResourceRaw = pResource.GetRawPointer();
            NativeUtilities.SetHourlyRate(pResourceRaw, hourlyRate);

            if (openedTransaction) {
                pProject.CommitTransaction();
            }
            return true;
        }

        /// <summary>
        /// The resource cost is written to the native task with SetCostResource, bypassing the task
        /// wrapper as the other cost setters do.
        /// </summary>
        static public unsafe bool ChangeCostResource(Project pProject, Task pTask, double costResource) {
            bool openedTransaction = false;
            if (!pProject.HasTransaction) {
                pProject.OpenTransaction("ProjectController::ChangeCostResource");
                openedTransaction = true;
            }

            tdiproject.Task* pTaskRaw = pTask.GetRawPointer();
            NativeUtilities.SetCostResource(pTaskRaw, costResource);

            if (openedTransaction) {
                pProject.CommitTransaction();
            }
            return true;
        }

        static public unsafe bool ChangeCost1(Project pProject, Task pTask, double cost1) {
            bool openedTransaction = false;
            if (!pProject.HasTransaction) {
                pProject.OpenTransaction("ProjectController::ChangeCost1");
                openedTransaction = true;
            }

            tdiproject.Task* pTaskRaw = pTask.GetRawPointer();
            // Custom cost slots 1 to 10 each have their own method here, and slot N always goes to
            // the native setter SetCostN on the raw task.
            NativeUtilities.SetCost1(pTaskRaw, cost1);

            if (openedTransaction) {
                pProject.CommitTransaction();
            }
            return true;
        }

        static public unsafe bool ChangeCost2(Project pProject, Task pTask, double cost2) {
            bool openedTransaction = false;
            if (!pProject.HasTransaction) {
                pProject.OpenTransaction("ProjectController::ChangeCost2");
                openedTransaction = true;
            }

            tdiproject.Task* pTaskRaw = pTask.GetRawPointer();
            NativeUtilities.SetCost2(pTaskRaw, cost2);

            if (openedTransaction) {
                pProject.CommitTransaction();
            }
            return true;
        }

        static public unsafe bool ChangeCost3(Project pProject, Task pTask, double cost3) {
            bool openedTransaction = false;
            if (!pProject.HasTransaction) {
                pProject.OpenTransaction("ProjectController::ChangeCost3");
                openedTransaction = true;
            }

            tdiproject.Task* pTaskRaw = pTask.GetRawPointer();
            NativeUtilities.SetCost3(pTaskRaw, cost3);

            if (openedTransaction) {
                pProject.CommitTransaction();
            }
            return true;
        }

        static public unsafe bool ChangeCost4(Project pProject, Task pTask, double cost4) {
            bool openedTransaction = false;
            if (!pProject.HasTransaction) {
                pProject.OpenTransaction("ProjectController::ChangeCost4");
                openedTransaction = true;
            }

            tdiproject.Task* pTaskRaw = pTask.GetRawPointer();
            NativeUtilities.SetCost4(pTaskRaw, cost4);

            if (openedTransaction) {
                pProject.CommitTransaction();
            }
            return true;
        }

        static public unsafe bool ChangeCost5(Project pProject, Task pTask, double cost5) {
            bool openedTransaction = false;
            if (!pProject.HasTransaction) {
                pProject.OpenTransaction("ProjectController::ChangeCost5");
                openedTransaction = true;
            }

            tdiproject.Task* pTaskRaw = pTask.GetRawPointer();
            // The slot setters share no code, so a change to how one slot is written has to be
            // repeated in each of the ten methods.
            NativeUtilities.SetCost5(pTaskRaw, cost5);

            if (openedTransaction) {
                pProject.CommitTransaction();
            }
            return true;
        }

        static public unsafe bool ChangeCost6(Project pProject, Task pTask, double cost6) {
            bool openedTransaction = false;
            if (!pProject.HasTransaction) {
                pProject.OpenTransaction("ProjectController::ChangeCost6");
                openedTransaction = true;
            }

            tdiproject.Task* pTaskRaw = pTask.GetRawPointer();
            NativeUtilities.SetCost6(pTaskRaw, cost6);

            if (openedTransaction) {
                pProject.CommitTransaction();
            }
            return true;
        }

        static public unsafe bool ChangeCost7(Project pProject, Task pTask, double cost7) {
            bool openedTransaction = false;
            if (!pProject.HasTransaction) {
                pProject.OpenTransaction("ProjectController::ChangeCost7");
                openedTransaction = true;
            }

            tdiproject.Task* pTaskRaw = pTask.GetRawPointer();
            NativeUtilities.SetCost7(pTaskRaw, cost7);

            if (openedTransaction) {
                pProject.CommitTransaction();
            }

            return true;
        }

        static public unsafe bool ChangeCost8(Project pProject, Task pTask, double cost8) {
            bool openedTransaction = false;
            if (!pProject.HasTransaction) {
                pProject.OpenTransaction("ProjectController::ChangeCost8");
                openedTransaction = true;
            }

            tdiproject.Task* pTaskRaw = pTask.GetRawPointer();
            NativeUtilities.SetCost8(pTaskRaw, cost8);

            if (openedTransaction) {
                pProject.CommitTransaction();
            }
            return true;
        }

        static public unsafe bool ChangeCost9(Project pProject, Task pTask, double cost9) {
            bool openedTransaction = false;
            if (!pProject.HasTransaction) {
                pProject.OpenTransaction("ProjectController::ChangeCost9");
                openedTransaction = true;
            }

            tdiproject.Task* pTaskRaw = pTask.GetRawPointer();
            NativeUtilities.SetCost9(pTaskRaw, cost9);

            if (openedTransaction) {
                pProject.CommitTransaction();
            }
            return true;
        }

        static public unsafe bool ChangeCost10(Project pProject, Task pTask, double cost10) {
            bool openedTransaction = false;
            if (!pProject.HasTransaction) {
                pProject.OpenTransaction("ProjectController::ChangeCost10");
                openedTransaction = true;
            }

            tdiproject.Task* pTaskRaw = pTask.GetRawPointer();
            NativeUtilities.SetCost10(pTaskRaw, cost10);

            if (openedTransaction) {
                pProject.CommitTransaction();
            }
            return true;
        }

        static public unsafe bool ChangeCostResourceEstimate(Project pProject, Task pTask, double costResourceEstimate) {
            bool openedTransaction = false;
            if (!pProject.HasTransaction) {
                pProject.OpenTransaction("ProjectController::ChangeCostResourceEstimate");
                openedTransaction = true;
            }

            tdiproject.Task* pTaskRaw = pTask.GetRawPointer();
            // The resource estimate goes to SetCostResourceEstimate; ChangeCostResourceActual
            // further down is its counterpart for actuals.
            NativeUtilities.SetCostResourceEstimate(pTaskRaw, costResourceEstimate);

            if (openedTransaction) {
                pProject.CommitTransaction();
            }
            return true;
        }

        static public unsafe bool ChangeCostEstimate1(Project pProject, Task pTask, double costEstimate1) {
            bool openedTransaction = false;
            if (!pProject.HasTransaction) {
                pProject.OpenTransaction("ProjectController::ChangeCostEstimate1");
                openedTransaction = true;
            }

            tdiproject.Task* pTaskRaw = pTask.GetRawPointer();
            // Estimate slots 1 to 10 follow the same numbering as the plain cost slots, each going
            // to SetCostEstimateN on the raw task.
            NativeUtilities.SetCostEstimate1(pTaskRaw, costEstimate1);

            if (openedTransaction) {
                pProject.CommitTransaction();
            }
            return true;
        }

        static public unsafe bool ChangeCostEstimate2(Project pProject, Task pTask, double costEstimate2) {
            bool openedTransaction = false;
            if (!pProject.HasTransaction) {
                pProject.OpenTransaction("ProjectController::ChangeCostEstimate2");
                openedTransaction = true;
            }

            tdiproject.Task* pTaskRaw = pTask.GetRawPointer();
            NativeUtilities.SetCostEstimate2(pTaskRaw, costEstimate2);

            if (openedTransaction) {
                pProject.CommitTransaction();
            }
            return true;
        }

        static public unsafe bool ChangeCostEstimate3(Project pProject, Task pTask, double costEstimate3) {
            bool openedTransaction = false;
            if (!pProject.HasTransaction) {
                pProject.OpenTransaction("ProjectController::ChangeCostEstimate3");
                openedTransaction = true;
            }

            tdiproject.Task* pTaskRaw = pTask.GetRawPointer();
            NativeUtilities.SetCostEstimate3(pTaskRaw, costEstimate3);

            if (openedTransaction) {
                pProject.CommitTransaction();
            }
            return true;
        }

        static public unsafe bool ChangeCostEstimate4(Project pProject, Task pTask, double costEstimate4) {
            bool openedTransaction = false;
            if (!pProject.HasTransaction) {
                pProject.OpenTransaction("ProjectController::ChangeCostEstimate4");
                openedTransaction = true;
            }

            tdiproject.Task* pTaskRaw = pTask.GetRawPointer();
            NativeUtilities.SetCostEstimate4(pTaskRaw, costEstimate4);

            if (openedTransaction) {
                pProject.CommitTransaction();
            }
            return true;
        }

        static public unsafe bool ChangeCostEstimate5(Project pProject, Task pTask, double costEstimate5) {
            bool openedTransaction = false;
            if (!pProject.HasTransaction) {
                pProject.OpenTransaction("ProjectController::ChangeCostEstimate5");
                openedTransaction = true;
            }

            tdiproject.Task* pTaskRaw = pTask.GetRawPointer();
            NativeUtilities.SetCostEstimate5(pTaskRaw, costEstimate5);

            if (openedTransaction) {
                pProject.CommitTransaction();
            }
            return true;
        }

        static public unsafe bool ChangeCostEstimate6(Project pProject, Task pTask, double costEstimate6) {
            bool openedTransaction = false;
            if (!pProject.HasTransaction) {
                pProject.OpenTransaction("ProjectController::ChangeCostEstimate6");
                openedTransaction = true;
            }

            tdiproject.Task* pTaskRaw = pTask.GetRawPointer();
            NativeUtilities.SetCostEstimate6(pTaskRaw, costEstimate6);

            if (openedTransaction) {
                pProject.CommitTransaction();
            }
            return true;
        }

        static public unsafe bool ChangeCostEstimate7(Project pProject, Task pTask, double costEstimate7) {
            bool openedTransaction = false;
            if (!pProject.HasTransaction) {
                pProject.OpenTransaction("ProjectController::ChangeCostEstimate7");
                openedTransaction = true;
            }

            tdiproject.Task* pTaskRaw = pTask.GetRawPointer();
            NativeUtilities.SetCostEstimate7(pTaskRaw, costEstimate7);

            if (openedTransaction) {
                pProject.CommitTransaction();
            }
            return true;
        }

        static public unsafe bool ChangeCostEstimate8(Project pProject, Task pTask, double costEstimate8) {
            bool openedTransaction = false;
            if (!pProject.HasTransaction) {
                pProject.OpenTransaction("ProjectController::ChangeCostEstimate8");
                openedTransaction = true;
            }

            tdiproject.Task* pTaskRaw = pTask.GetRawPointer();
            NativeUtilities.SetCostEstimate8(pTaskRaw, costEstimate8);

            if (openedTransaction) {
                pProject.CommitTransaction();
            }
            return true;
        }

        static public unsafe bool ChangeCostEstimate9(Project pProject, Task pTask, double costEstimate9) {
            bool openedTransaction = false;
            if (!pProject.HasTransaction) {
                pProject.OpenTransaction("ProjectController::ChangeCostEstimate9");
                openedTransaction = true;
            }

            tdiproject.Task* pTaskRaw = pTask.GetRawPointer();
            NativeUtilities.SetCostEstimate9(pTaskRaw, costEstimate9);

            if (openedTransaction) {
                pProject.CommitTransaction();
            }
            return true;
        }

        static public unsafe bool ChangeCostEstimate10(Project pProject, Task pTask, double costEstimate10) {
            bool openedTransaction = false;
            if (!pProject.HasTransaction) {
                pProject.OpenTransaction("ProjectController::ChangeCostEstimate10");
                openedTransaction = true;
            }

            tdiproject.Task* pTaskRaw = pTask.GetRawPointer();
            NativeUtilities.SetCostEstimate10(pTaskRaw, costEstimate10);

            if (openedTransaction) {
                pProject.CommitTransaction();
            }
            return true;
        }

        static public unsafe bool ChangeCostResourceActual(Project pProject, Task pTask, double costResourceActual) {
            bool openedTransaction = false;
            if (!pProject.HasTransaction) {
                pProject.OpenTransaction("ProjectController::ChangeCostResourceActual");
                openedTransaction = true;
            }

            tdiproject.Task* pTaskRaw = pTask.GetRawPointer();
            // The resource actual cost is written with SetCostResourceActual, alongside
            // ChangeCostResource and ChangeCostResourceEstimate above.
            NativeUtilities.SetCostResourceActual(pTaskRaw, costResourceActual);

            if (openedTransaction) {
                pProject.CommitTransaction();
            }
            return true;
        }

        static public unsafe bool ChangeCostActual1(Project pProject, Task pTask, double costActual1) {
            bool openedTransaction = false;
            if (!pProject.HasTransaction) {
                pProject.OpenTransaction("ProjectController::ChangeCostActual1");
                openedTransaction = true;
            }

            tdiproject.Task* pTaskRaw = pTask.GetRawPointer();
            // Actual slots 1 to 10 go to SetCostActualN on the raw task; the same setter names are
            // reused for assignment links and timesheets, and the pointer type passed selects
            // which one runs.
            NativeUtilities.SetCostActual1(pTaskRaw, costActual1);

            if (openedTransaction) {
                pProject.CommitTransaction();
            }
            return true;
        }

        static public unsafe bool ChangeCostActual2(Project pProject, Task pTask, double costActual2) {
            bool openedTransaction = false;
            if (!pProject.HasTransaction) {
                pProject.OpenTransaction("ProjectController::ChangeCostActual2");
                openedTransaction = true;
            }

            tdiproject.Task* pTaskRaw = pTask.GetRawPointer();
            NativeUtilities.SetCostActual2(pTaskRaw, costActual2);

            if (openedTransaction) {
                pProject.CommitTransaction();
            }
            return true;
        }

        static public unsafe bool ChangeCostActual3(Project pProject, Task pTask, double costActual3) {
            bool openedTransaction = false;
            if (!pProject.HasTransaction) {
                pProject.OpenTransaction("ProjectController::ChangeCostActual3");
                openedTransaction = true;
            }

            tdiproject.Task* pTaskRaw = pTask.GetRawPointer();
            NativeUtilities.SetCostActual3(pTaskRaw, costActual3);

            if (openedTransaction) {
                pProject.CommitTransaction();
            }
            return true;
        }

        static public unsafe bool ChangeCostActual4(Project pProject, Task pTask, double costActual4) {
            bool openedTransaction = false;
            if (!pProject.HasTransaction) {
                pProject.OpenTransaction("ProjectController::ChangeCostActual4");
                openedTransaction = true;
            }

            tdiproject.Task* pTaskRaw = pTask.GetRawPointer();
            NativeUtilities.SetCostActual4(pTaskRaw, costActual4);

            if (openedTransaction) {
                pProject.CommitTransaction();
            }
            return true;
        }

        static public unsafe bool ChangeCostActual5(Project pProject, Task pTask, double costActual5) {
            bool openedTransaction = false;
            if (!pProject.HasTransaction) {
                pProject.OpenTransaction("ProjectController::ChangeCostActual5");
                openedTransaction = true;
            }

            tdiproject.Task* pTaskRaw = pTask.GetRawPointer();
            NativeUtilities.SetCostActual5(pTaskRaw, costActual5);

            if (openedTransaction) {
                pProject.CommitTransaction();
            }
            return true;
        }

        static public unsafe bool ChangeCostActual6(Project pProject, Task pTask, double costActual6) {
            bool openedTransaction = false;
            if (!pProject.HasTransaction) {
                pProject.OpenTransaction("ProjectController::ChangeCostActual6");
                openedTransaction = true;
            }

            tdiproject.Task* pTaskRaw = pTask.GetRawPointer();
            NativeUtilities.SetCostActual6(pTaskRaw, costActual6);

            if (openedTransaction) {
                pProject.CommitTransaction();
            }
            return true;
        }

        static public unsafe bool ChangeCostActual7(Project pProject, Task pTask, double costActual7) {
            bool openedTransaction = false;
            if (!pProject.HasTransaction) {
                pProject.OpenTransaction("ProjectController::ChangeCostActual7");
                openedTransaction = true;
            }

            tdiproject.Task* pTaskRaw = pTask.GetRawPointer();
            NativeUtilities.SetCostActual7(pTaskRaw, costActual7);

            if (openedTransaction) {
                pProject.CommitTransaction();
            }
            return true;
        }

        static public unsafe bool ChangeCostActual8(Project pProject, Task pTask, double costActual8) {
            bool openedTransaction = false;
            if (!pProject.HasTransaction) {
                pProject.OpenTransaction("ProjectController::ChangeCostActual8");
                openedTransaction = true;
            }

            tdiproject.Task* pTaskRaw = pTask.GetRawPointer();
            NativeUtilities.SetCostActual8(pTaskRaw, costActual8);

            if (openedTransaction) {
                pProject.CommitTransaction();
            }
            return true;
        }

        static public unsafe bool ChangeCostActual9(Project pProject, Task pTask, double costActual9) {
            bool openedTransaction = false;
            if (!pProject.HasTransaction) {
                pProject.OpenTransaction("ProjectController::ChangeCostActual9");
                openedTransaction = true;
            }

            tdiproject.Task* pTaskRaw = pTask.GetRawPointer();
            NativeUtilities.SetCostActual9(pTaskRaw, costActual9);

            if (openedTransaction) {
                pProject.CommitTransaction();
            }
            return true;
        }

        static public unsafe bool ChangeCostActual10(Project pProject, Task pTask, double costActual10) {
            bool openedTransaction = false;
            if (!pProject.HasTransaction) {
                pProject.OpenTransaction("ProjectController::ChangeCostActual10");
                openedTransaction = true;
            }

            tdiproject.Task* pTaskRaw = pTask.GetRawPointer();
            NativeUtilities.SetCostActual10(pTaskRaw, costActual10);

            if (openedTransaction) {
                pProject.CommitTransaction();
            }
            return true;
        }

        #endregion

        #region Resource
        /// <summary>
        /// Sets the initials exactly as given, without ComputeDisplayInitials, so it can replace
        /// initials that ChangeDisplayName derived for a resource.
        /// </summary>
        static public void ChangeInitials(Project pProject, Resource pResource, string pInitials) {
            Logger.EnteringMethod();

            bool openedTransaction = false;
            if (!pProject.HasTransaction) {
                pProject.OpenTransaction("ProjectController::ChangeDisplayInitials");
                openedTransaction = true;
            }

            // The initials are written as given; an empty or null string is not checked here.
            pResource.DisplayInitials = pInitials;

            if (openedTransaction) {
                pProject.CommitTransaction();
            }
            Logger.ExitingMethod();
        }

        /// <summary>
        /// Maps the member role to a project role. An owner becomes Manager and a member becomes
        /// Member; any other role falls back to Guest.
        /// </summary>
        static public Resource AddMember(Project pProject, Member pMember) {
            Resource pResource;
            Resource.ROLES projectRole;
            bool openedTransaction;
            string id, email, displayName, displayInitials, serverID, desktopID;

            // The six values AddResource needs are read from the member before the transaction
            // opens; the other four member values are copied after the resource exists.
            id = pMember.ID;
            email = pMember.Email;
            displayName = pMember.DisplayName;
            displayInitials = pMember.DisplayInitials;
            serverID = pMember.ServerID;
            desktopID = pMember.DesktopID;
            pResource = null;
            
            // Guest is assigned first, so any member role not matched by the two tests below keeps
            // it; for example, a member with Member.ROLES.Member ends up with
            // Resource.ROLES.Member.
            projectRole = Resource.ROLES.Guest;
            if (pMember.Role == Member.ROLES.Manager) {
                projectRole = Resource.ROLES.Manager;
            } else if (pMember.Role == Member.ROLES.Member) {
                projectRole = Resource.ROLES.Member;
            }
            
            // AddResource runs inside this transaction, so the resource and the copied member
            // fields are undone together.
            openedTransaction = false;
            if (!pProject.HasTransaction) {
                pProject.OpenTransaction("ProjectController::AddMember");
                openedTransaction = true;
            }

            // The new resource always gets the project's own timetable.
            pResource = AddResource(pProject, pProject.TimeTable.ID, id, email, displayName, displayInitials, serverID, desktopID, projectRole);
            // The URLs, effort and rate go through the resource wrapper's properties rather than
            // NativeUtilities, while the transaction is still open.
            pResource.ServerURL = pMember.ServerURL;
            pResource.DesktopURL = pMember.DesktopURL;
            pResource.LevelOfEffort = pMember.LevelOfEffort;
            pResource.HourlyRate = pMember.HourlyRate;

            if (openedTransaction) {
                pProject.CommitTransaction();
            }
            return pResource;
        }

        /// <summary>
        /// Convenience overload that passes a null desktop ID.
        /// </summary>
        static public Resource AddResource(Project pProject, string pTimeTableID, string pID, string pEMail, string pDisplayName, string pDisplayInitials, string pServerID, Resource.ROLES projectRole) {
            Resource pResource = AddResource(pProject, pTimeTableID, pID, pEMail, pDisplayName, pDisplayInitials, pServerID, null, projectRole);
            return pResource;
        }

        /// <summary>
        /// Passes a null server ID to the overload above, which then passes a null desktop ID, so
        /// both are null on the new resource.
        /// </summary>
        static public Resource AddResource(Project pProject, string pTimeTableID, string pID, string pEMail, string pDisplayName, string pDisplayInitials, Resource.ROLES projectRole) {
            Resource pResource = AddResource(pProject, pTimeTableID, pID, pEMail, pDisplayName, pDisplayInitials, null, projectRole);
            return pResource;
        }

        static public unsafe void ChangeRole(Project pProject, Resource pResource, Resource.ROLES role) {
            bool openedTransaction = false;
            if (!pProject.HasTransaction) {
                pProject.OpenTransaction("ProjectController::ChangeRole");
                openedTransaction = true;
            }

            // pResource must not be null, because its raw pointer is read without a check.
            tdiproject.Resource* pResourceRaw = pResource.GetRawPointer();
            // The role enum is cast by value onto the native resource type, so both enums must
            // keep matching values.
            NativeUtilities.SetRole(pResourceRaw, (tdiproject.Resource.RESOURCETYPES)role);
            // Permissions are recomputed in the same transaction because a role change alters what
            // the current user may edit.
            pProject.ComputePermissions();

            if (openedTransaction) {
                pProject.CommitTransaction();
            }
        }
        #endregion
        #region  Link

        /// <summary>
        /// Creates a successor link: pSourceID becomes the successor of pSinkID. Returns null when
        /// the project or either task is missing, or when the engine rejects the link.
        /// </summary>
        static public unsafe Link AssignSuccessor(Project pProject, string pSinkID, string pSourceID, Link.SubTypes subType, Duration pLag, bool validate) {
            if (pProject == null) {
                return null;
            }

            Task pSinkTask = null;
            Task pSourceTask = null;
            Link pLink = null;

            // Both IDs are resolved before the transaction opens, so an unknown ID returns null
            // with nothing opened or committed.
            pSinkTask = pProject.FindTask(pSinkID);
            pSourceTask = pProject.FindTask(pSourceID);
            if (pSinkTask == null || pSourceTask == null) {
                return null;
            }

            bool openedTransaction = false;
            if (!pProject.HasTransaction) {
                pProject.OpenTransaction("ProjectController::AssignSuccessor");
                openedTransaction = true;
            }

            tdiproject.Project* pProjectRaw = pProject.GetRawPointer();
            tdiproject.Link* pLinkRaw = NativeUtilities.CreateLink(pProjectRaw);
            // The link must exist before AssignSuccessor can fill it. On rejection it is removed
            // again inside the same transaction, so nothing is left behind.
            if (!NativeUtilities.AssignSuccessor(pLinkRaw, pSinkTask.GetRawPointer(), pSourceTask.GetRawPointer(), tdiproject.Link.LINKTYPES.LINK_SUCCESSOR, (tdiproject.Link.LINKSUBTYPES)subType, pLag.GetRawPointer(), validate)) {
                NativeUtilities.RemoveLink(pProjectRaw, pLinkRaw);
                // Clearing the pointer after the removal is what makes the wrapper step below
                // produce null for a rejected link.
                pLinkRaw = null;
            }

            if (openedTransaction) {
                pProject.CommitTransaction();
            }

            // Listeners hear only about links that were accepted, and only after the commit.
            pLink = ((pLinkRaw != null) ? new Link(pLinkRaw) : null);
            if (pLink != null) {
                pProject.FireAddItem(pLink);
            }
            return pLink;
        }

        /// <summary>
        /// Validates the link by default.
        /// </summary>
        static public Link AssignSuccessor(Project pProject, string pSinkID, string pSourceID, Link.SubTypes subType, Duration pLag) {
            Link pLink = AssignSuccessor(pProject, pSinkID, pSourceID, subType, pLag, true);
            return pLink;
        }
        #endregion
        #region  Assignment

        /// <summary>
        /// Returns the assignment link between the task and the resource, whether created or
        /// reused; any null argument returns null before a transaction is opened.
        /// </summary>
        static public unsafe Link AssignResource(Project pProject, Task pTask, Resource pResource, double hourlyRate, double units) {
            if (pProject == null || pTask == null || pResource == null) {
                return null;
            }

            bool externallyOpenedTransaction = false;
            if (!pProject.HasTransaction) {
                pProject.OpenTransaction("ProjectController::AssignResource");
                externallyOpenedTransaction = true;
            }

            tdiproject.Project* pProjectRaw = pProject.GetRawPointer();
            tdiproject.Task* pTaskRaw = pTask.GetRawPointer();
            tdiproject.Resource* pResourceRaw = pResource.GetRawPointer();
            
            // An existing assignment of this resource to this task is reused: only its rate and
            // units are updated. This keeps one link per task and resource pair.
            tdiproject.Link* pLinkRaw = NativeUtilities.FindAssignment(pProjectRaw, NativeUtilities.GetBase(pResourceRaw), NativeUtilities.GetBase(pTaskRaw));
            if (pLinkRaw == null) {
                // A new link is created in the project and then filled with the task, resource,
                // rate and units in a single AssignResource call.
                pLinkRaw = NativeUtilities.CreateLink(pProjectRaw);
                NativeUtilities.AssignResource(pLinkRaw, pTaskRaw, pResourceRaw, hourlyRate, units);
            } else {
                NativeUtilities.SetHourlyRate(pLinkRaw, hourlyRate);
                NativeUtilities.SetUnits(pLinkRaw, units);
            }

            // The version is bumped for both new and updated assignments.
            NativeUtilities.BumpVersion(pLinkRaw, -1);
            // A new wrapper is built on every call, even for a link that already existed, and no
            // FireAddItem is raised here, unlike AddTask and AssignSuccessor.
            Link pLink = new Link(pLinkRaw);

            if (externallyOpenedTransaction) {
                pProject.CommitTransaction();
            }
            // The wrapper was built inside the transaction but is returned only after the commit.
            return pLink;
        }

        /// <summary>
        /// A missing task or resource ID becomes null, which the core overload returns as null.
        /// </summary>
        static public Link AssignResource(Project pProject, string pTaskID, string pResourceID, double hourlyRate, double units) {
            Resource pResource = null;
            Task pTask = null;
            // pProject must not be null here, because FindTask is called on it before the core
            // overload's null check.
            pTask = pProject.FindTask(pTaskID);
            pResource = pProject.FindResource(pResourceID);
            Link pLink = AssignResource(pProject, pTask, pResource, hourlyRate, units);
            return pLink;
        }

        /// <summary>
        /// Returns true only when an assignment link was found and removed; a null project, task or
        /// resource returns false before any transaction is opened.
        /// </summary>
        static public unsafe bool UnassignResource(Project pProject, Task pTask, Resource pResource) {
            if (pProject == null || pTask == null || pResource == null) {
                return false;
            }

            bool externallyOpenedTransaction = false;
            if (!pProject.HasTransaction) {
                pProject.OpenTransaction("ProjectController::UnassignResource");
                externallyOpenedTransaction = true;
            }

            bool removed = false;
            tdiproject.Task* pTaskRaw = pTask.GetRawPointer();
            tdiproject.Resource* pResourceRaw = pResource.GetRawPointer();
            tdiproject.Project* pProjectRaw = pProject.GetRawPointer();
            // A missing assignment still recomputes the project and returns false.
            tdiproject.Link* pLinkRaw = NativeUtilities.FindAssignment(pTaskRaw, pResourceRaw);
            if (pLinkRaw != null) {
                // The link is removed from the raw project only; this method does not touch any
                // managed Link wrapper that a caller may hold.
                NativeUtilities.RemoveLink(pProjectRaw, pLinkRaw);
                removed = true;
            }

            // Rollups are recomputed even when nothing was removed.
            NativeUtilities.ComputeProjectByTask(pProjectRaw);

            if (externallyOpenedTransaction) {
                pProject.CommitTransaction();
            }
            return removed;
        }

        /// <summary>
        /// Unknown IDs become null, which the core overload answers with false; pProject itself
        /// must not be null, because FindTask is called on it first.
        /// </summary>
        static public bool UnassignResource(Project pProject, string pTaskID, string pResourceID) {
            Resource pResource = null;
            Task pTask = null;
            pTask = pProject.FindTask(pTaskID);
            pResource = pProject.FindResource(pResourceID);
            bool removed = UnassignResource(pProject, pTask, pResource);
            return removed;
        }

        static public unsafe bool ChangeAssignmentHourlyRate(Project pProject, Resource pResource, Link pAssignment, double hourlyRate) {
            bool openedTransaction = false;
            if (!pProject.HasTransaction) {
                pProject.OpenTransaction("ProjectController::ChangeAssignmentHourlyRate");
                openedTransaction = true;
            }

            // pResource and pAssignment must both be non-null; nothing here checks that the link
            // belongs to that resource.
            tdiproject.Resource* pResourceRaw = pResource.GetRawPointer();
            tdiproject.Link* pLinkRaw = pAssignment.GetRawPointer();
            // Sets the rate on this resource's assignment link, not on the resource itself.
            NativeUtilities.SetHourlyRate(pResourceRaw, pLinkRaw, hourlyRate);

            if (openedTransaction) {
                pProject.CommitTransaction();
            }
            return true;
        }

        /// <summary>
        /// Removes every assignment of the resource. A null project or resource returns before any
        /// transaction is opened.
        /// </summary>
        static public unsafe void ClearResourceAssignments(Project pProject, Resource pResource) {
            Logger.EnteringMethod();
            if (pProject == null || pResource == null) {
                Logger.ExitingMethod();
                return;
            }

            bool externallyOpenedTransaction = false;
            if (!pProject.HasTransaction) {
                pProject.OpenTransaction("ProjectController::UnassignResource");
                externallyOpenedTransaction = true;
            }

            tdiproject.Resource* pResourceRaw = pResource.GetRawPointer();
            tdiproject.Project* pProjectRaw = pProject.GetRawPointer();
            // The resource is passed as its base record, as in AssignResource's lookup; unlike
            // UnassignResource, no ComputeProjectByTask follows the removal.
            NativeUtilities.ClearResourceAssignments(pProjectRaw, NativeUtilities.GetBase(pResourceRaw));

            if (externallyOpenedTransaction) {
                pProject.CommitTransaction();
            }
            Logger.ExitingMethod();
        }

        /// <summary>
        /// Resolves the ID first. An unknown ID becomes null, so the core overload logs its own
        /// entry and exit, returns at its null check, and that pair is nested inside this method's
        /// log pair.
        /// </summary>
        static public void ClearResourceAssignments(Project pProject, string pResourceID) {
            Resource pResource = null;
            Logger.EnteringMethod();
            pResource = pProject.FindResource(pResourceID);

            ClearResourceAssignments(pProject, pResource);
            Logger.ExitingMethod();
        }

        /// <summary>
        /// Writes the value directly to the assignment link. The assignment cost setters below
        /// follow this pattern and always return true.
        /// </summary>
        static public unsafe bool ChangeAssignmentCost(Project pProject, Link pAssignment, double cost) {
            bool openedTransaction = false;
            if (!pProject.HasTransaction) {
                pProject.OpenTransaction("ProjectController::ChangeAssignmentCost");
                openedTransaction = true;
            }

            tdiproject.Link* pLinkRaw = pAssignment.GetRawPointer();
            // The same SetCost name as the task setter is used here, and the Link pointer type
            // selects the assignment form.
            NativeUtilities.SetCost(pLinkRaw, cost);

            if (openedTransaction) {
                pProject.CommitTransaction();
            }
            return true;
        }

        static public unsafe bool ChangeAssignmentCost1(Project pProject, Link pAssignment, double cost1) {
            bool openedTransaction = false;
            if (!pProject.HasTransaction) {
                pProject.OpenTransaction("ProjectController::ChangeAssignmentCost1");
                openedTransaction = true;
            }

            tdiproject.Link* pLinkRaw = pAssignment.GetRawPointer();
            // Assignment slot N goes to SetCostN on the raw link, mirroring the task slots; the
            // value is written as given.
            NativeUtilities.SetCost1(pLinkRaw, cost1);

            if (openedTransaction) {
                pProject.CommitTransaction();
            }
            return true;
        }

        static public unsafe bool ChangeAssignmentCost2(Project pProject, Link pAssignment, double cost2) {
            bool openedTransaction = false;
            if (!pProject.HasTransaction) {
                pProject.OpenTransaction("ProjectController::ChangeAssignmentCost2");
                openedTransaction = true;
            }

            tdiproject.Link* pLinkRaw = pAssignment.GetRawPointer();
            NativeUtilities.SetCost2(pLinkRaw, cost2);

            if (openedTransaction) {
                pProject.CommitTransaction();
            }
            return true;
        }

        static public unsafe bool ChangeAssignmentCost3(Project pProject, Link pAssignment, double cost3) {
            bool openedTransaction = false;
            if (!pProject.HasTransaction) {
                pProject.OpenTransaction("ProjectController::ChangeAssignmentCost3");
                openedTransaction = true;
            }

            tdiproject.Link* pLinkRaw = pAssignment.GetRawPointer();
            NativeUtilities.SetCost3(pLinkRaw, cost3);

            if (openedTransaction) {
                pProject.CommitTransaction();
            }
            return true;
        }

        static public unsafe bool ChangeAssignmentCost4(Project pProject, Link pAssignment, double cost4) {
            bool openedTransaction = false;
            if (!pProject.HasTransaction) {
                pProject.OpenTransaction("ProjectController::ChangeAssignmentCost4");
                openedTransaction = true;
            }

            tdiproject.Link* pLinkRaw = pAssignment.GetRawPointer();
            NativeUtilities.SetCost4(pLinkRaw, cost4);

            if (openedTransaction) {
                pProject.CommitTransaction();
            }

            return true;
        }

        static public unsafe bool ChangeAssignmentCost5(Project pProject, Link pAssignment, double cost5) {
            bool openedTransaction = false;
            if (!pProject.HasTransaction) {
                pProject.OpenTransaction("ProjectController::ChangeAssignmentCost5");
                openedTransaction = true;
            }

            tdiproject.Link* pLinkRaw = pAssignment.GetRawPointer();
            NativeUtilities.SetCost5(pLinkRaw, cost5);

            if (openedTransaction) {
                pProject.CommitTransaction();
            }
            return true;
        }

        static public unsafe bool ChangeAssignmentCost6(Project pProject, Link pAssignment, double cost6) {
            bool openedTransaction = false;
            if (!pProject.HasTransaction) {
                pProject.OpenTransaction("ProjectController::ChangeAssignmentCost6");
                openedTransaction = true;
            }

            tdiproject.Link* pLinkRaw = pAssignment.GetRawPointer();
            // As with the task slots, each assignment slot has its own method, so a change to how
            // one is written has to be made in all ten.
            NativeUtilities.SetCost6(pLinkRaw, cost6);

            if (openedTransaction) {
                pProject.CommitTransaction();
            }
            return true;
        }

        static public unsafe bool ChangeAssignmentCost7(Project pProject, Link pAssignment, double cost7) {
            bool openedTransaction = false;
            if (!pProject.HasTransaction) {
                pProject.OpenTransaction("ProjectController::ChangeAssignmentCost7");
                openedTransaction = true;
            }

            tdiproject.Link* pLinkRaw = pAssignment.GetRawPointer();
            NativeUtilities.SetCost7(pLinkRaw, cost7);

            if (openedTransaction) {
                pProject.CommitTransaction();
            }
            return true;
        }

        static public unsafe bool ChangeAssignmentCost8(Project pProject, Link pAssignment, double cost8) {
            bool openedTransaction = false;
            if (!pProject.HasTransaction) {
                pProject.OpenTransaction("ProjectController::ChangeAssignmentCost8");
                openedTransaction = true;
            }

            tdiproject.Link* pLinkRaw = pAssignment.GetRawPointer();
            NativeUtilities.SetCost8(pLinkRaw, cost8);

            if (openedTransaction) {
                pProject.CommitTransaction();
            }
            return true;
        }

        static public unsafe bool ChangeAssignmentCost9(Project pProject, Link pAssignment, double cost9) {
            bool openedTransaction = false;
            if (!pProject.HasTransaction) {
                pProject.OpenTransaction("ProjectController::ChangeAssignmentCost9");
                openedTransaction = true;
            }

            tdiproject.Link* pLinkRaw = pAssignment.GetRawPointer();
            NativeUtilities.SetCost9(pLinkRaw, cost9);

            if (openedTransaction) {
                pProject.CommitTransaction();
            }
            return true;
        }

        static public unsafe bool ChangeAssignmentCost10(Project pProject, Link pAssignment, double cost10) {
            bool openedTransaction = false;
            if (!pProject.HasTransaction) {
                pProject.OpenTransaction("ProjectController::ChangeAssignmentCost10");
                openedTransaction = true;
            }

            tdiproject.Link* pLinkRaw = pAssignment.GetRawPointer();
            NativeUtilities.SetCost10(pLinkRaw, cost10);

            if (openedTransaction) {
                pProject.CommitTransaction();
            }
            return true;
        }

        static public unsafe bool ChangeAssignmentCostEstimate(Project pProject, Link pAssignment, double costEstimate) {
            bool openedTransaction = false;
            if (!pProject.HasTransaction) {
                pProject.OpenTransaction("ProjectController::ChangeAssignmentCostEstimate");
                openedTransaction = true;
            }

            tdiproject.Link* pLinkRaw = pAssignment.GetRawPointer();
            // The assignment estimate goes to SetCostEstimate on the link; the numbered estimate
            // slots below follow with SetCostEstimate1 to SetCostEstimate10.
            NativeUtilities.SetCostEstimate(pLinkRaw, costEstimate);

            if (openedTransaction) {
                pProject.CommitTransaction();
            }
            return true;
        }

        static public unsafe bool ChangeAssignmentCostEstimate1(Project pProject, Link pAssignment, double costEstimate1) {
            bool openedTransaction = false;
            if (!pProject.HasTransaction) {
                pProject.OpenTransaction("ProjectController::ChangeAssignmentCostEstimate1");
                openedTransaction = true;
            }

            tdiproject.Link* pLinkRaw = pAssignment.GetRawPointer();
            NativeUtilities.SetCostEstimate1(pLinkRaw, costEstimate1);

            if (openedTransaction) {
                pProject.CommitTransaction();
            }
            return true;
        }

        static public unsafe bool ChangeAssignmentCostEstimate2(Project pProject, Link pAssignment, double costEstimate2) {
            bool openedTransaction = false;
            if (!pProject.HasTransaction) {
                pProject.OpenTransaction("ProjectController::ChangeAssignmentCostEstimate2");
                openedTransaction = true;
            }

            tdiproject.Link* pLinkRaw = pAssignment.GetRawPointer();
            NativeUtilities.SetCostEstimate2(pLinkRaw, costEstimate2);

            if (openedTransaction) {
                pProject.CommitTransaction();
            }
            return true;
        }

        static public unsafe bool ChangeAssignmentCostEstimate3(Project pProject, Link pAssignment, double costEstimate3) {
            bool openedTransaction = false;
            if (!pProject.HasTransaction) {
                pProject.OpenTransaction("ProjectController::ChangeAssignmentCostEstimate3");
                openedTransaction = true;
            }

            tdiproject.Link* pLinkRaw = pAssignment.GetRawPointer();
            NativeUtilities.SetCostEstimate3(pLinkRaw, costEstimate3);

            if (openedTransaction) {
                pProject.CommitTransaction();
            }
            return true;
        }

        static public unsafe bool ChangeAssignmentCostEstimate4(Project pProject, Link pAssignment, double costEstimate4) {
            bool openedTransaction = false;
            if (!pProject.HasTransaction) {
                pProject.OpenTransaction("ProjectController::ChangeAssignmentCostEstimate4");
                openedTransaction = true;
            }

            tdiproject.Link* pLinkRaw = pAssignment.GetRawPointer();
            NativeUtilities.SetCostEstimate4(pLinkRaw, costEstimate4);

            if (openedTransaction) {
                pProject.CommitTransaction();
            }
            return true;
        }

        static public unsafe bool ChangeAssignmentCostEstimate5(Project pProject, Link pAssignment, double costEstimate5) {
            bool openedTransaction = false;
            if (!pProject.HasTransaction) {
                pProject.OpenTransaction("ProjectController::ChangeAssignmentCostEstimate5");
                openedTransaction = true;
            }

            tdiproject.Link* pLinkRaw = pAssignment.GetRawPointer();
            NativeUtilities.SetCostEstimate5(pLinkRaw, costEstimate5);

            if (openedTransaction) {
                pProject.CommitTransaction();
            }
            return true;
        }

        static public unsafe bool ChangeAssignmentCostEstimate6(Project pProject, Link pAssignment, double costEstimate6) {
            bool openedTransaction = false;
            if (!pProject.HasTransaction) {
                pProject.OpenTransaction("ProjectController::ChangeAssignmentCostEstimate6");
                openedTransaction = true;
            }

            tdiproject.Link* pLinkRaw = pAssignment.GetRawPointer();
            NativeUtilities.SetCostEstimate6(pLinkRaw, costEstimate6);

            if (openedTransaction) {
                pProject.CommitTransaction();
            }
            return true;
        }

        static public unsafe bool ChangeAssignmentCostEstimate7(Project pProject, Link pAssignment, double costEstimate7) {
            bool openedTransaction = false;
            if (!pProject.HasTransaction) {
                pProject.OpenTransaction("ProjectController::ChangeAssignmentCostEstimate7");
                openedTransaction = true;
            }

            tdiproject.Link* pLinkRaw = pAssignment.GetRawPointer();
            NativeUtilities.SetCostEstimate7(pLinkRaw, costEstimate7);

            if (openedTransaction) {
                pProject.CommitTransaction();
            }
            return true;
        }

        static public unsafe bool ChangeAssignmentCostEstimate8(Project pProject, Link pAssignment, double costEstimate8) {
            bool openedTransaction = false;
            if (!pProject.HasTransaction) {
                pProject.OpenTransaction("ProjectController::ChangeAssignmentCostEstimate8");
                openedTransaction = true;
            }

            tdiproject.Link* pLinkRaw = pAssignment.GetRawPointer();
            NativeUtilities.SetCostEstimate8(pLinkRaw, costEstimate8);

            if (openedTransaction) {
                pProject.CommitTransaction();
            }
            return true;
        }

        static public unsafe bool ChangeAssignmentCostEstimate9(Project pProject, Link pAssignment, double costEstimate9) {
            bool openedTransaction = false;
            if (!pProject.HasTransaction) {
                pProject.OpenTransaction("ProjectController::ChangeAssignmentCostEstimate9");
                openedTransaction = true;
            }

            tdiproject.Link* pLinkRaw = pAssignment.GetRawPointer();
            NativeUtilities.SetCostEstimate9(pLinkRaw, costEstimate9);

            if (openedTransaction) {
                pProject.CommitTransaction();
            }
            return true;
        }

		static public unsafe bool ChangeAssignmentCostEstimate10(Project pProject, Link pAssignment, double costEstimate10){
            bool openedTransaction = false;
            if (!pProject.HasTransaction) {
                pProject.OpenTransaction("ProjectController::ChangeAssignmentCostEstimate10");
                openedTransaction = true;
            }

			tdiproject.Link * pLinkRaw = pAssignment.GetRawPointer();
			// Same steps as the other estimate slots, writing slot 10 on the raw link.
			NativeUtilities.SetCostEstimate10(pLinkRaw, costEstimate10);

            if (openedTransaction) {
                pProject.CommitTransaction();
            }
			return true;
		}

        static public unsafe bool ChangeAssignmentCostActual(Project pProject, Link pAssignment, double costActual) {
            bool openedTransaction = false;
            if (!pProject.HasTransaction) {
                pProject.OpenTransaction("ProjectController::ChangeAssignmentCostActual");
                openedTransaction = true;
            }

            tdiproject.Link* pLinkRaw = pAssignment.GetRawPointer();
            // The assignment's actual cost goes to SetCostActual on the link; the numbered actual
            // slots 1 to 10 follow below.
            NativeUtilities.SetCostActual(pLinkRaw, costActual);

            if (openedTransaction) {
                pProject.CommitTransaction();
            }
            return true;
        }

        static public unsafe bool ChangeAssignmentCostActual1(Project pProject, Link pAssignment, double costActual1) {
            bool openedTransaction = false;
            if (!pProject.HasTransaction) {
                pProject.OpenTransaction("ProjectController::ChangeAssignmentCostActual1");
                openedTransaction = true;
            }

            tdiproject.Link* pLinkRaw = pAssignment.GetRawPointer();
            NativeUtilities.SetCostActual1(pLinkRaw, costActual1);

            if (openedTransaction) {
                pProject.CommitTransaction();
            }
            return true;
        }

        static public unsafe bool ChangeAssignmentCostActual2(Project pProject, Link pAssignment, double costActual2) {
            bool openedTransaction = false;
            if (!pProject.HasTransaction) {
                pProject.OpenTransaction("ProjectController::ChangeAssignmentCostActual2");
                openedTransaction = true;
            }

            tdiproject.Link* pLinkRaw = pAssignment.GetRawPointer();
            NativeUtilities.SetCostActual2(pLinkRaw, costActual2);

            if (openedTransaction) {
                pProject.CommitTransaction();
            }
            return true;
        }

        static public unsafe bool ChangeAssignmentCostActual3(Project pProject, Link pAssignment, double costActual3) {
            bool openedTransaction = false;
            if (!pProject.HasTransaction) {
                pProject.OpenTransaction("ProjectController::ChangeAssignmentCostActual3");
                openedTransaction = true;
            }

            tdiproject.Link* pLinkRaw = pAssignment.GetRawPointer();
            NativeUtilities.SetCostActual3(pLinkRaw, costActual3);

            if (openedTransaction) {
                pProject.CommitTransaction();
            }
            return true;
        }

        static public unsafe bool ChangeAssignmentCostActual4(Project pProject, Link pAssignment, double costActual4) {
            bool openedTransaction = false;
            if (!pProject.HasTransaction) {
                pProject.OpenTransaction("ProjectController::ChangeAssignmentCostActual4");
                openedTransaction = true;
            }

            tdiproject.Link* pLinkRaw = pAssignment.GetRawPointer();
            NativeUtilities.SetCostActual4(pLinkRaw, costActual4);

            if (openedTransaction) {
                pProject.CommitTransaction();
            }

            return true;
        }

        static public unsafe bool ChangeAssignmentCostActual5(Project pProject, Link pAssignment, double costActual5) {
            bool openedTransaction = false;
            if (!pProject.HasTransaction) {
                pProject.OpenTransaction("ProjectController::ChangeAssignmentCostActual5");
                openedTransaction = true;
            }

            tdiproject.Link* pLinkRaw = pAssignment.GetRawPointer();
            NativeUtilities.SetCostActual5(pLinkRaw, costActual5);

            if (openedTransaction) {
                pProject.CommitTransaction();
            }
            return true;
        }

        static public unsafe bool ChangeAssignmentCostActual6(Project pProject, Link pAssignment, double costActual6) {
            bool openedTransaction = false;
            if (!pProject.HasTransaction) {
                pProject.OpenTransaction("ProjectController::ChangeAssignmentCostActual6");
                openedTransaction = true;
            }

            tdiproject.Link* pLinkRaw = pAssignment.GetRawPointer();
            NativeUtilities.SetCostActual6(pLinkRaw, costActual6);

            if (openedTransaction) {
                pProject.CommitTransaction();
            }
            return true;
        }

        static public unsafe bool ChangeAssignmentCostActual7(Project pProject, Link pAssignment, double costActual7) {
            bool openedTransaction = false;
            if (!pProject.HasTransaction) {
                pProject.OpenTransaction("ProjectController::ChangeAssignmentCostActual7");
                openedTransaction = true;
            }

            tdiproject.Link* pLinkRaw = pAssignment.GetRawPointer();
            NativeUtilities.SetCostActual7(pLinkRaw, costActual7);

            if (openedTransaction) {
                pProject.CommitTransaction();
            }
            return true;
        }

        static public unsafe bool ChangeAssignmentCostActual8(Project pProject, Link pAssignment, double costActual8) {
            bool openedTransaction = false;
            if (!pProject.HasTransaction) {
                pProject.OpenTransaction("ProjectController::ChangeAssignmentCostActual8");
                openedTransaction = true;
            }

            tdiproject.Link* pLinkRaw = pAssignment.GetRawPointer();
            NativeUtilities.SetCostActual8(pLinkRaw, costActual8);

            if (openedTransaction) {
                pProject.CommitTransaction();
            }
            return true;
        }

        static public unsafe bool ChangeAssignmentCostActual9(Project pProject, Link pAssignment, double costActual9) {
            bool openedTransaction = false;
            if (!pProject.HasTransaction) {
                pProject.OpenTransaction("ProjectController::ChangeAssignmentCostActual9");
                openedTransaction = true;
            }

            tdiproject.Link* pLinkRaw = pAssignment.GetRawPointer();
            NativeUtilities.SetCostActual9(pLinkRaw, costActual9);

            if (openedTransaction) {
                pProject.CommitTransaction();
            }
            return true;
        }

        static public unsafe bool ChangeAssignmentCostActual10(Project pProject, Link pAssignment, double costActual10) {
            bool openedTransaction = false;
            if (!pProject.HasTransaction) {
                pProject.OpenTransaction("ProjectController::ChangeAssignmentCostActual10");
                openedTransaction = true;
            }

            tdiproject.Link* pLinkRaw = pAssignment.GetRawPointer();
            NativeUtilities.SetCostActual10(pLinkRaw, costActual10);

            if (openedTransaction) {
                pProject.CommitTransaction();
            }
            return true;
        }
        #endregion

        #region TimeTable

        /// <summary>
        /// Creates a native timetable and names it through the wrapper inside one transaction.
        /// </summary>
        static public unsafe TimeTable AddTimeTable(Project pProject, string pDisplayName) {
            TimeTable pTimeTable = null;
            bool openedTransaction = false;
            if (!pProject.HasTransaction) {
                pProject.OpenTransaction("ProjectController::AddTimeTable");
                openedTransaction = true;
            }

            tdiproject.Project* pProjectRaw = pProject.GetRawPointer();
            // The timetable is created on the raw project and wrapped at once. No working hours
            // are set here, so AddTask's defaults for a task placed on it come from whatever
            // WorkingDurationPerDay the new timetable reports.
            tdiproject.TimeTable* pTimeTableRaw = NativeUtilities.CreateTimeTable(pProjectRaw);
            pTimeTable = new TimeTable(pTimeTableRaw);
            pTimeTable.DisplayName = pDisplayName;

            if (openedTransaction) {
                pProject.CommitTransaction();
            }
            // The wrapper is returned without a FireAddItem call, unlike new tasks and accepted
            // links.
            return pTimeTable;
        }
        #endregion

        #region TimeSheet
        /// <summary>
        /// Creates a timesheet bound to one resource and one task. The wrapper is built after the
        /// commit.
        /// </summary>
        static public unsafe TimeSheet AddTimeSheet(Project pProject, Resource pResource, Task pTask) {
            bool openedTransaction = false;
            if (!pProject.HasTransaction) {
                pProject.OpenTransaction("ProjectController::AddTimeSheet");
                openedTransaction = true;
            }

            tdiproject.Project* pProjectRaw = pProject.GetRawPointer();
            // pResource and pTask must be non-null, as their raw pointers are read without a
            // check; both are stored on the timesheet as base records.
            tdiproject.TimeSheet* pTimesheetRaw = NativeUtilities.CreateTimeSheet(pProjectRaw);
            NativeUtilities.SetResource(pTimesheetRaw, NativeUtilities.GetBase(pResource.GetRawPointer()));
            NativeUtilities.SetTask(pTimesheetRaw, NativeUtilities.GetBase(pTask.GetRawPointer()));
    
            if (openedTransaction) {
                pProject.CommitTransaction();
            }

            return new TimeSheet(pTimesheetRaw);
        }

        /// <summary>
        /// A null project returns null. Unknown IDs are passed on as null.
        /// </summary>
        static public TimeSheet AddTimeSheet(Project pProject, string pResourceID, string pTaskID) {
            TimeSheet pTimesheet = null;
            Task pTask = null;
            Resource pResource = null;
            if (pProject == null) {
                return null;
            }

            pResource = pProject.FindResource(pResourceID);
	        pTask = pProject.FindTask(pTaskID);
	        pTimesheet = ProjectController.AddTimeSheet(pProject, pResource, pTask);
            return pTimesheet;
        }

        /// <summary>
        /// Writes the value directly to the timesheet. The timesheet cost setters below follow this
        /// pattern and always return true.
        /// </summary>
        static public unsafe bool ChangeTimesheetCostActual1(Project pProject, TimeSheet pTimesheet, double costActual1) {
            bool openedTransaction = false;
            if (!pProject.HasTransaction) {
                pProject.OpenTransaction("ProjectController::ChangeTimesheetCostActual1");
                openedTransaction = true;
            }

            tdiproject.TimeSheet* pTimesheetRaw = pTimesheet.GetRawPointer();
            // Timesheets have setters only for actual cost slots 1 to 10; SetCostActual1 is
            // selected here by the TimeSheet pointer type.
            NativeUtilities.SetCostActual1(pTimesheetRaw, costActual1);

            if (openedTransaction) {
                pProject.CommitTransaction();
            }
            return true;
        }

        static public unsafe bool ChangeTimesheetCostActual2(Project pProject, TimeSheet pTimesheet, double costActual2) {
            bool openedTransaction = false;
            if (!pProject.HasTransaction) {
                pProject.OpenTransaction("ProjectController::ChangeTimesheetCostActual2");
                openedTransaction = true;
            }

            tdiproject.TimeSheet* pTimesheetRaw = pTimesheet.GetRawPointer();
            NativeUtilities.SetCostActual2(pTimesheetRaw, costActual2);

            if (openedTransaction) {
                pProject.CommitTransaction();
            }
            return true;
        }

        static public unsafe bool ChangeTimesheetCostActual3(Project pProject, TimeSheet pTimesheet, double costActual3) {
            bool openedTransaction = false;
            if (!pProject.HasTransaction) {
                pProject.OpenTransaction("ProjectController::ChangeTimesheetCostActual3");
                openedTransaction = true;
            }

            tdiproject.TimeSheet* pTimesheetRaw = pTimesheet.GetRawPointer();
            NativeUtilities.SetCostActual3(pTimesheetRaw, costActual3);

            if (openedTransaction) {
                pProject.CommitTransaction();
            }
            return true;
        }

        static public unsafe bool ChangeTimesheetCostActual4(Project pProject, TimeSheet pTimesheet, double costActual4) {
            bool openedTransaction = false;
            if (!pProject.HasTransaction) {
                pProject.OpenTransaction("ProjectController::ChangeTimesheetCostActual4");
                openedTransaction = true;
            }

            tdiproject.TimeSheet* pTimesheetRaw = pTimesheet.GetRawPointer();
            NativeUtilities.SetCostActual4(pTimesheetRaw, costActual4);

            if (openedTransaction) {
                pProject.CommitTransaction();
            }

            return true;
        }

        static public unsafe bool ChangeTimesheetCostActual5(Project pProject, TimeSheet pTimesheet, double costActual5) {
            // Each slot setter opens its own transaction when it is called alone, so setting
            // several slots as one step needs a transaction opened by the caller.
            bool openedTransaction = false;
            if (!pProject.HasTransaction) {
                pProject.OpenTransaction("ProjectController::ChangeTimesheetCostActual5");
                openedTransaction = true;
            }

            tdiproject.TimeSheet* pTimesheetRaw = pTimesheet.GetRawPointer();
            NativeUtilities.SetCostActual5(pTimesheetRaw, costActual5);

            if (openedTransaction) {
                pProject.CommitTransaction();
            }
            return true;
        }

        static public unsafe bool ChangeTimesheetCostActual6(Project pProject, TimeSheet pTimesheet, double costActual6) {
            bool openedTransaction = false;
            if (!pProject.HasTransaction) {
                pProject.OpenTransaction("ProjectController::ChangeTimesheetCostActual6");
                openedTransaction = true;
            }

            tdiproject.TimeSheet* pTimesheetRaw = pTimesheet.GetRawPointer();
            NativeUtilities.SetCostActual6(pTimesheetRaw, costActual6);

            if (openedTransaction) {
                pProject.CommitTransaction();
            }
            return true;
        }

        static public unsafe bool ChangeTimesheetCostActual7(Project pProject, TimeSheet pTimesheet, double costActual7) {
            bool openedTransaction = false;
            if (!pProject.HasTransaction) {
                pProject.OpenTransaction("ProjectController::ChangeTimesheetCostActual7");
                openedTransaction = true;
            }

            tdiproject.TimeSheet* pTimesheetRaw = pTimesheet.GetRawPointer();
            NativeUtilities.SetCostActual7(pTimesheetRaw, costActual7);

            if (openedTransaction) {
                pProject.CommitTransaction();
            }
            return true;
        }

        static public unsafe bool ChangeTimesheetCostActual8(Project pProject, TimeSheet pTimesheet, double costActual8) {
            bool openedTransaction = false;
            if (!pProject.HasTransaction) {
                pProject.OpenTransaction("ProjectController::ChangeTimesheetCostActual8");
                openedTransaction = true;
            }

            tdiproject.TimeSheet* pTimesheetRaw = pTimesheet.GetRawPointer();
            NativeUtilities.SetCostActual8(pTimesheetRaw, costActual8);

            if (openedTransaction) {
                pProject.CommitTransaction();
            }
            return true;
        }

        static public unsafe bool ChangeTimesheetCostActual9(Project pProject, TimeSheet pTimesheet, double costActual9) {
            bool openedTransaction = false;
            if (!pProject.HasTransaction) {
                pProject.OpenTransaction("ProjectController::ChangeTimesheetCostActual9");
                openedTransaction = true;
            }

            tdiproject.TimeSheet* pTimesheetRaw = pTimesheet.GetRawPointer();
            NativeUtilities.SetCostActual9(pTimesheetRaw, costActual9);

            if (openedTransaction) {
                pProject.CommitTransaction();
            }
            return true;
        }

        static public unsafe bool ChangeTimesheetCostActual10(Project pProject, TimeSheet pTimesheet, double costActual10) {
            bool openedTransaction = false;
            if (!pProject.HasTransaction) {
                pProject.OpenTransaction("ProjectController::ChangeTimesheetCostActual10");
                openedTransaction = true;
            }

            tdiproject.TimeSheet* pTimesheetRaw = pTimesheet.GetRawPointer();
            NativeUtilities.SetCostActual10(pTimesheetRaw, costActual10);

            if (openedTransaction) {
                pProject.CommitTransaction();
            }
            return true;
        }

        #endregion

        /// <summary>
        /// Removes the assignment link between the task and the resource.
        /// </summary>
        static public unsafe void Unassign(Project pProject, Task pTask, Resource pResource) {
            Logger.EnteringMethod();
    
            bool openedTransaction = false;
            if (!pProject.HasTransaction) {
                pProject.OpenTransaction("ProjectController::Unassign");
                openedTransaction = true;
            }

            // Uses the same task-and-resource form of FindAssignment as UnassignResource, but no
            // ComputeProjectByTask follows and nothing is returned; pTask and pResource must be
            // non-null.
            tdiproject.Link* pLink = NativeUtilities.FindAssignment(pTask.GetRawPointer(), pResource.GetRawPointer());
            NativeUtilities.RemoveLink(pProject.GetRawPointer(), pLink);

            if (openedTransaction) {
                pProject.CommitTransaction();
            }
            Logger.ExitingMethod();
        }

        /// <summary>
        /// The subtype is cast by value onto the native enum, as in AssignSuccessor, so
        /// Link.SubTypes and the native subtypes must keep matching values; the result is true in
        /// every case.
        /// </summary>
        static public unsafe bool ChangeLinkSubType(Project pProject, Link pLink, Link.SubTypes subType) {
            bool openedTransaction = false;
            if (!pProject.HasTransaction) {
                pProject.OpenTransaction("ProjectController::ChangeLinkSubType");
                openedTransaction = true;
            }

            tdiproject.Link* pLinkRaw = pLink.GetRawPointer();
            // Only successor links have their level recomputed after the subtype changes. Other
            // link types keep their level as it is.
            NativeUtilities.SetSubType(pLinkRaw, (tdiproject.Link.LINKSUBTYPES)subType);
            if (NativeUtilities.GetLinkType(pLinkRaw) == tdiproject.Link.LINKTYPES.LINK_SUCCESSOR) {
                NativeUtilities.ComputeLevel(pLinkRaw);
            }

            if (openedTransaction) {
                pProject.CommitTransaction();
            }
            return true;
        }

        static public unsafe bool ChangeLag(Project pProject, Link pLink, Duration pDuration) {
            bool openedTransaction = false;
            if (!pProject.HasTransaction) {
                pProject.OpenTransaction("ProjectController::ChangeLag");
                openedTransaction = true;
            }

            // pDuration must not be null, since its raw pointer is passed to SetLag; a zero lag is
            // written like any other value.
            tdiproject.Link* pLinkRaw = pLink.GetRawPointer();
            // As with the subtype, only successor links recompute their level after the lag
            // changes.
            NativeUtilities.SetLag(pLinkRaw, pDuration.GetRawPointer());
            if (NativeUtilities.GetLinkType(pLinkRaw) == tdiproject.Link.LINKTYPES.LINK_SUCCESSOR) {
                NativeUtilities.ComputeLevel(pLinkRaw);
            }

            if (openedTransaction) {
                pProject.CommitTransaction();
            }

            return true;
        }

        /// <summary>
        /// Undoes the most recent saved command.
        /// </summary>
        static public unsafe void Undo(Project pProject, History pHistory) {
            Logger.EnteringMethod();
            tdihistory.History * pHistoryRaw;
            // pProject and pHistory must both be non-null, as their raw pointers are read before
            // the depth check.
            tdiproject.Project * pProjectRaw = pProject.GetRawPointer();
            pHistoryRaw = (tdihistory.History*)pHistory.GetRawPointer();
            

            // Skip if no commands saved.
            if (NativeUtilities.GetUndoDepth(pHistoryRaw) <= 0) {
                return;
            }

            // A transaction is always opened here, regardless of HasTransaction. It is closed with
            // CommitUndoTransaction rather than CommitTransaction.
            pProject.OpenTransaction("ProjectController::Undo");
            // Pop below takes this entry off by its UUID, so the next Undo finds the command
            // before it.
            tdihistory.Transaction * pTransactionRaw = NativeUtilities.FindLastCommand(pHistoryRaw);
            // The compensation runs before Pop, because Pop identifies the entry by the
            // transaction's UUID.
            NativeUtilities.CompensateTransaction(pProjectRaw, pTransactionRaw);
            NativeUtilities.Pop(pHistoryRaw, NativeUtilities.GetUUID(pTransactionRaw));
            pProject.CommitUndoTransaction();
            
            Logger.ExitingMethod();
        }
}
}
