/*
 * Walks a native record set by index, caching a pointer to the current record and wrapping it in a
 * managed Record on request.
 */
using System.Collections;

namespace CymeRo {
    public class RecordSetEnumerator : IEnumerator {

        // Enumerators are positioned before the first element until the first MoveNext() call.
        public unsafe RecordSetEnumerator(tdipresto.RecordSet* pRecordSet) {
            m_pRecordSet = pRecordSet;
            m_position = -1;
            m_pCurrentRecord = null;
        }

        public unsafe bool MoveNext() {
            // With 3 records, the fourth call sees 3 >= 3, clears the cached pointer and returns
            // false.
            if (m_position + 1 >= m_pRecordSet->getRecordCount()) {
                m_pCurrentRecord = null;
                return false;
            }

            m_position++;
            m_pCurrentRecord = m_pRecordSet->at(m_position);
            return true;
        }

        public void Reset() {
            m_position = -1;
        }

        /// <summary>
        /// Each read builds a new wrapper over the same cached pointer.
        /// </summary>
        public unsafe object Current => new Record(m_pCurrentRecord);

        unsafe tdipresto.RecordSet* m_pRecordSet;
        int m_position;
        unsafe tdipresto.Record* m_pCurrentRecord;
    }
}
