/*
 * Exposes a time sheet's start, finish, reported and edited moments as ISODateTime values, read
 * from the native time sheet through tdiproject.TimeSheet on every get. Each getter stores its new
 * wrapper in a field before returning it, and initialize clears those fields to null.
 */
using MelmeVex;

namespace SymeRix
{
    public partial class TimeSheet
    {
        #region Accessor Methods
        unsafe public ISODateTime DateStartTime
        {
            get
            {
                // Each read builds a new wrapper and overwrites m_pDateStartTime, so two reads
                // return distinct objects even when the date is unchanged; the other three getters
                // do the same.
                m_pDateStartTime = new ISODateTime(tdiproject.TimeSheet.getStart(m_pTimeSheet));
                return m_pDateStartTime;
            }
        }

        unsafe public ISODateTime DateFinishTime
        {
            get
            {
                m_pDateFinishTime = new ISODateTime(tdiproject.TimeSheet.getFinish(m_pTimeSheet));
                return m_pDateFinishTime;
            }
        }

        unsafe public ISODateTime ReportedOn
        {
            get
            {
                m_pReportedOn = new ISODateTime(tdiproject.TimeSheet.getReportedOn(m_pTimeSheet));
                return m_pReportedOn;
            }
        }

        unsafe public ISODateTime EditedOn
        {
            get
            {
                m_pEditedOn = new ISODateTime(tdiproject.TimeSheet.getEditedOn(m_pTimeSheet));
                return m_pEditedOn;
            }
        }
        #endregion

        #region Implementation
        /// <summary>
        /// The wrapper reads every value from the native time sheet when asked, so nothing is
        /// prepared here but the helper fields.
        /// </summary>
        private void initialize()
        {
            m_pReportedOn = null;
            m_pEditedOn = null;
            m_pApprovedOn = null;
            m_pDateStartTime = null;
            m_pDateFinishTime = null;
            m_pHours = null;
        }
        #endregion
    }
}
