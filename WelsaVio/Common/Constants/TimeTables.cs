/*
 * Time-table row sizes and shift boundary IDs: a start and a finish for each of two shifts, with
 * Unknown as 0.
 */
namespace WelsaVio.Common.Constants
{
    public sealed class TimeTables
    {
        public const int ROW_HEIGHT = 20;
        public const int ROW_HEIGHT_SHIFT_FILL = 4;

        public enum ShiftIDs
        {
            Unknown = 0,
            Shift1Start = 1,
            Shift1Finish = 2,
            Shift2Start = 3,
            Shift2Finish = 4,
        }
    }
}
