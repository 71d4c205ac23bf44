using System.Collections;
using MelmeVex;

namespace CymeRo {
    public partial class RecordEnumerator {

        /// <summary>
        /// Each read gives a new SyncData copied from the current field, so the field stays the
        /// record's.
        /// </summary>
        public unsafe object Current {
            get {
                tdicore.SyncData* p = m_pCurrentSyncData;
                return new SyncData(new string(Module1.ez(Module1.ct(p))), new ISODateTime(Module1.cu(p)), new string(Module1.ez(Module1.cv(p))), (SyncData.DATATYPES)Module1.cw(p), new string(Module1.ez(Module1.cx(p))), Module1.tdipresto_SyncData_IsCDATA(p));
            }
        }

        unsafe void acquireSyncData() {
            m_pCurrentSyncData = Module1.tdipresto_Record_GetColumn(m_pRecord, m_position);
        }
    }
}
