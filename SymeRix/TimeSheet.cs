/*
 * Wraps a native time sheet record reached through a raw pointer and exposes its text fields,
 * approval flag, hours and ten cost slots as managed properties. Each string getter copies the
 * native wide string into a new managed string on every read. Numeric and bool accessors pass
 * straight through to the matching native functions. The constructor stores the pointer and calls
 * initialize, and disposes the base if either step throws. MyDispose clears the cached wrapper
 * fields only when isDisposing is true, but it nulls the native pointer on both paths before
 * handing off to the base, so afterward every accessor would pass a null pointer.
 */
using GaldaBex;
using MelmeVex;
using ValtaTix;
using IxlaRen;
using TDINETMemberModel;
using CymeRo;
using MeldaNo;

namespace SymeRix
{
    public partial class TimeSheet : ProjectItem
    {
        #region Member Data

        /// <summary>
        /// The native record this object wraps. Every accessor passes it as the first argument to a
        /// native function, and GetRawPointer hands it out unchanged.
        /// </summary>
        unsafe private tdiproject.TimeSheet* m_pTimeSheet;
        private ISODateTime m_pReportedOn;
        private ISODateTime m_pEditedOn;
        private ISODateTime m_pApprovedOn;
        private ISODateTime m_pDateStartTime;
        private ISODateTime m_pDateFinishTime;
        /// <summary>
        /// Holds the Duration wrapper built by the most recent Hours read. Each read replaces it
        /// with a new instance.
        /// </summary>
        private Duration m_pHours;

        #endregion

        #region Construction

        unsafe public TimeSheet
            (
                tdiproject.TimeSheet* pTimeSheet
            )
            : base((tdiproject.Base*)pTimeSheet)
        {
            // Set to true only after both the pointer assignment and initialize complete, so the
            // finally block can tell a throw from normal completion.
            bool constructionSucceeded = false;

            try
            {
                m_pTimeSheet = (tdiproject.TimeSheet*)pTimeSheet;
                initialize();
                constructionSucceeded = true;
            }
            finally
            {
                // A constructor that throws yields no object for the caller to dispose. Calling
                // base.Dispose here releases what the base constructor set up.
                if (!constructionSucceeded)
                    base.Dispose();
            }

            return;
        }
        #endregion

        #region Methods

        #region Disposal
        protected override unsafe void MyDispose
            (
		        [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] 			 
                bool isDisposing
            )
        {
            Logger.EnteringMethod();

            // Managed wrapper references are dropped only on the explicit disposal path. During
            // finalization, other managed objects may already have been finalized.
            if (isDisposing == true)
            {
                m_pReportedOn = null;
                m_pEditedOn = null;
                m_pApprovedOn = null;
                m_pDateStartTime = null;
                m_pDateFinishTime = null;
                m_pHours = null;
            }

            // Cleared on both the explicit and finalizer paths, before the base runs its own
            // disposal, so this class stops referring to the native record first.
            m_pTimeSheet = null;
    
            // The base is disposed last, so this override finishes with its own fields before the
            // base tears down its state.
            base.MyDispose(isDisposing);

            Logger.ExitingMethod();
            return;
        }
        #endregion

        #region Accessor Methods
        unsafe public string ActivityID
        {
            get
            {
                // getActivityId yields a std wstring, and c_str gives a null-terminated wide
                // character pointer. The string constructor copies characters up to that
                // terminator, so the result does not depend on native storage afterward. The other
                // text getters follow the same pattern.
                string value = new string(std.wstring.c_str(tdiproject.TimeSheet.getActivityId(m_pTimeSheet)));
                return value;
            }
        }

        unsafe public string ReportedBy
        {
            get
            {
                string value = new string(std.wstring.c_str(tdiproject.TimeSheet.getReportedBy(m_pTimeSheet)));
                return value;
            }
        }

        unsafe public string ReporterNotes
        {
            get
            {
                string value = new string(std.wstring.c_str(tdiproject.TimeSheet.getReporterNotes(m_pTimeSheet)));
                return value;
            }
        }

        unsafe public string EditedBy
        {
            get
            {
                string value = new string(std.wstring.c_str(tdiproject.TimeSheet.getEditedBy(m_pTimeSheet)));
                return value;
            }
        }

        unsafe public string EditorNotes
        {
            get
            {
                string value = new string(std.wstring.c_str(tdiproject.TimeSheet.getEditorNotes(m_pTimeSheet)));
                return value;
            }
        }

        unsafe public bool IsApproved
        {
            // U1 marshals the bool as a single byte.
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] 			 
            get
            {
                bool value = tdiproject.TimeSheet.isApproved(m_pTimeSheet);
                return value;
            }
        }

        unsafe public string ApprovedBy
        {
            get
            {
                string value = new string(std.wstring.c_str(tdiproject.TimeSheet.getApprovedBy(m_pTimeSheet)));
                return value;
            }
        }

        unsafe public string ApproverNotes
        {
            get
            {
                string value = new string(std.wstring.c_str(tdiproject.TimeSheet.getApproverNotes(m_pTimeSheet)));
                return value;
            }
        }

        /// <summary>
        /// The setter passes value's raw pointer to setHoursScheduled, so value must not be null
        /// or disposed when assigned.
        /// </summary>
        unsafe public Duration Hours 
        {
            get
            {
                // Every get builds a new Duration using the Hours display format and overwrites
                // m_pHours. Instances that callers got from earlier reads stay as they were.
                m_pHours = new Duration(tdiproject.TimeSheet.getHours(m_pTimeSheet), Duration.DISPLAYFORMAT.Hours);
                return m_pHours;
            }
            set
            {
                // The value's native pointer is cast to the core Duration type that the native
                // setter takes.
                tdiproject.TimeSheet.setHoursScheduled(m_pTimeSheet, (tdicore.Duration*)value.GetRawPointer());
            }
        }

        /// <summary>
        /// CostActual1 through CostActual10 each map to their own numbered native getter and
        /// setter. The double is passed as given, with no range check here.
        /// </summary>
        unsafe public double CostActual1
        {
            get
            {
                double value = tdiproject.TimeSheet.getCostActual1(m_pTimeSheet);
                return value;
            }
            set
            {
                tdiproject.TimeSheet.setCostActual1(m_pTimeSheet, value);
            }
        }

        unsafe public double CostActual2
        {
            get
            {
                double value = tdiproject.TimeSheet.getCostActual2(m_pTimeSheet);
                return value;
            }
            set
            {
                tdiproject.TimeSheet.setCostActual2(m_pTimeSheet, value);
            }
        }

        unsafe public double CostActual3
        {
            get
            {
                double value = tdiproject.TimeSheet.getCostActual3(m_pTimeSheet);
                return value;
            }
            set
            {
                tdiproject.TimeSheet.setCostActual3(m_pTimeSheet, value);
            }
        }

        unsafe public double CostActual4
        {
            get
            {
                double value = tdiproject.TimeSheet.getCostActual4(m_pTimeSheet);
                return value;
            }
            set
            {
                tdiproject.TimeSheet.setCostActual4(m_pTimeSheet, value);
            }
        }

        unsafe public double CostActual5
        {
            get
            {
                double value = tdiproject.TimeSheet.getCostActual5(m_pTimeSheet);
                return value;
            }
            set
            {
                tdiproject.TimeSheet.setCostActual5(m_pTimeSheet, value);
            }
        }

        unsafe public double CostActual6
        {
            get
            {
                double value = tdiproject.TimeSheet.getCostActual6(m_pTimeSheet);
                return value;
            }
            set
            {
                tdiproject.TimeSheet.setCostActual6(m_pTimeSheet, value);
            }
        }

        unsafe public double CostActual7
        {
            get
            {
                double value = tdiproject.TimeSheet.getCostActual7(m_pTimeSheet);
                return value;
            }
            set
            {
                tdiproject.TimeSheet.setCostActual7(m_pTimeSheet, value);
            }
        }

        unsafe public double CostActual8
        {
            get
            {
                double value = tdiproject.TimeSheet.getCostActual8(m_pTimeSheet);
                return value;
            }
            set
            {
                tdiproject.TimeSheet.setCostActual8(m_pTimeSheet, value);
            }
        }

        unsafe public double CostActual9
        {
            get
            {
                double value = tdiproject.TimeSheet.getCostActual9(m_pTimeSheet);
                return value;
            }
            set
            {
                tdiproject.TimeSheet.setCostActual9(m_pTimeSheet, value);
            }
        }

        unsafe public double CostActual10
        {
            get
            {
                double value = tdiproject.TimeSheet.getCostActual10(m_pTimeSheet);
                return value;
            }
            set
            {
                tdiproject.TimeSheet.setCostActual10(m_pTimeSheet, value);
            }
        }
        #endregion

        #region Get Raw Pointer
        /// <summary>
        /// Returns the stored native pointer without passing ownership to the caller. After
        /// disposal it returns null.
        /// </summary>
        unsafe public tdiproject.TimeSheet* GetRawPointer()
        {
            tdiproject.TimeSheet* pTimeSheet = m_pTimeSheet;
            return pTimeSheet;
        }
        #endregion

        #endregion
    }
}
