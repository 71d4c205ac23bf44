/*
 * Declares the constructor, the starting values of the main date, duration, status and ID fields,
 * and a step that fills in a missing start or finish date from the other.
 */
using SymeRix;
using ValsaFen;
using ValtaTix;
using TDINETMemberModel;
using ElteNo;
using MelmeVex;
using DrataVia;

namespace ValsaFen.Implementations.Common
{
	/// <summary>
	/// Basic data about a task
	/// </summary>
	public partial class PartialTaskData
	{
		/// <summary>
		/// These start as ISODateTime("") instances rather than null, so they become null only when
		/// a caller assigns null through DateStart or the other setters.
		/// </summary>
		private ISODateTime m_dateStart = new ISODateTime("");
		private ISODateTime m_dateFinish = new ISODateTime("");
		private ISODateTime m_dateStartEstimate = new ISODateTime("");
		private ISODateTime m_dateFinishEstimate = new ISODateTime("");
		private ISODateTime m_dateStartActual = new ISODateTime("");
		private ISODateTime m_dateFinishActual = new ISODateTime("");
		private Duration m_dateStartVariance = new Duration();
		private Duration m_dateFinishVariance = new Duration();
		private Task.Statuses mStatus = Task.Statuses.UnknownStatus;
		private Duration mDuration = new Duration();
		private Duration mDurationEstimate = new Duration();
		private Duration mDurationActual = new Duration();
		private Duration mDurationVariance = new Duration();
		private Duration mDurationRemaining = new Duration();
		private Duration mWork = new Duration();
		private Duration mWorkEstimate = new Duration();
		private Duration mWorkActual = new Duration();
		private Duration mWorkVariance = new Duration();
		private Duration mWorkRemaining = new Duration();
		private string mProjectLookupID = "";
		private string mBasecampSummaryMilestoneID = "";

		public PartialTaskData(string ServerID, string modifiedBy, ISODateTime modifiedOn)
		{
			mServerID = ServerID;
			m_modifiedBy = modifiedBy;
			m_modifiedOn = modifiedOn;
		}

        /// <summary>
        /// If both dates are null, one new ISODateTime() is shared by both fields; if one is null,
        /// it takes the other's reference; if both are set, nothing changes. Afterwards the two
        /// fields refer to the same instance whenever either was null, so a change made to that
        /// object through one field shows through the other.
        /// </summary>
        public void NormalizeStartAndFinishDates()
        {
            if (m_dateStart == null && m_dateFinish == null)
            {
                m_dateStart = new ISODateTime();
                m_dateFinish = m_dateStart;
                return;
            }
            
            if (m_dateStart != null && m_dateFinish == null)
            {
                m_dateFinish = m_dateStart;
                return;
            }
            
            if (m_dateStart == null && m_dateFinish != null)
                m_dateStart = m_dateFinish;
        }
	}
}
