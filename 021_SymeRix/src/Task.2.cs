namespace SymeRix {
    using System;
    using System.Collections;
    using CymeRo;
    using MelmeVex;

    public partial class Task {
        /// <summary>
        /// The moment up to which the task is done: its start plus its actual duration.
        /// </summary>
        unsafe public ISODateTime DateCompletedTo {
            get {
                m_pDateCompletedTo                                  = new ISODateTime (tddll.belrolio_TaskGetDateCompletedTo (m_pTask));

                return m_pDateCompletedTo;
                }
            }

        /// <summary>
        /// The share of the duration done, the change made by the given user; 100 completes the
        /// task in that user's name, less reopens it.
        /// </summary>
        unsafe public void ChangeDurationPercentComplete (
            double  durationPercentComplete,
            string  pUserID
            ) {
            tddll.belrolio_TaskChangeDurationPercentComplete (m_pTask, durationPercentComplete, pUserID);
            }

        /// <summary>
        /// The share of the work done, the change made by the given user.
        /// </summary>
        unsafe public void ChangeWorkPercentComplete (
            double  workPercentComplete,
            string  pUserID
            ) {
            tddll.belrolio_TaskChangeWorkPercentComplete (m_pTask, workPercentComplete, pUserID);
            }

        /// <summary>
        /// The records of this task, of the tasks below it (in outline order) and of the links
        /// between them: what a copy of the task holds.
        /// </summary>
        unsafe public ArrayList ToRecords (
            ) {
            ArrayList   records                                     = new ArrayList ();

            foreach (tdiproject.BaseState item in Module1.Of<tdiproject.TaskState> (m_pTask).Project.Lineage (Module1.Of<tdiproject.TaskState> (m_pTask))) {
                records.Add (new Record (tdiproject.ProjectState.ToRecord (item)));
                }

            return records;
            }

        // implementation
        unsafe private void initialize (
            ) {
            m_pTimeTable                                            = new TimeTable (tddll.belrolio_TaskGetTimeTable (m_pTask));
            }
    }
}
