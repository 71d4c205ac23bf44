/*
 * Fixed row height and fill size for time-sheet rows.
 */
namespace WelsaVio.Common.Constants
{
    public sealed class TimeSheets
    {
        public const int ROW_HEIGHT = 20;
        public const int ROW_HEIGHT_FILL = 4;
    }
}
