/*
 * Steps an index through the columns of a native record, starting before the first column; each
 * successful advance calls acquireSyncData for the new position.
 */
using System.Collections;

namespace CymeRo {
    public partial class RecordEnumerator : IEnumerator {

        // Enumerators are positioned before the first element until the first MoveNext() call.
        public unsafe RecordEnumerator(tdipresto.Record* pRecord) {
            m_pRecord = pRecord;
            m_position = -1;
            m_pCurrentSyncData = null;
        }
    
        public unsafe bool MoveNext() {
            if (m_position + 1 >= m_pRecord->getColumnCount()) return false; // record exhausted
            m_position++;
            acquireSyncData();
            return true;
        }

        /// <summary>
        /// Rewinds only the index; m_pCurrentSyncData keeps whatever the last advance left in it.
        /// </summary>
        public void Reset() {
            m_position = -1;
        }
    
        unsafe tdipresto.Record* m_pRecord;
        int m_position;
        unsafe tdicore.SyncData* m_pCurrentSyncData;
    }
}
