/*
 * Fixed row height and fill size for resource rows.
 */
namespace WelsaVio.Common.Constants
{
    public sealed class Resources
    {
        public const int ROW_HEIGHT = 20;
        public const int ROW_HEIGHT_FILL = 5;
    }
}
