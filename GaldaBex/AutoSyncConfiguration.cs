/*
 * Keeps one process-wide last-auto-sync timestamp in a static field. It is shared by all
 * instances, is not serialized with them, and starts at a fixed past date.
 */
using System;

namespace GaldaBex
{
    [Serializable]
    public class AutoSyncConfiguration : BaseConfiguration
    {
        private static DateTime sLastAutoSyncDateTime = new DateTime(1984, 12, 12);

        public static DateTime LastAutoSyncDateTime
        {
            get
            {
                return sLastAutoSyncDateTime;
            }
            set
            {
                sLastAutoSyncDateTime = value;
            }
        }

    }

}
