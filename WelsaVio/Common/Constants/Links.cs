/*
 * Link-view constants: the overlap a link can have with its predecessor or successor, plus row
 * height and fill sizes.
 */
namespace WelsaVio.Common.Constants
{
    public sealed class Links
    {
        public enum Issues
        {
            None = 0,
            OverlappedPredecessor,
            OverlappedSuccessor
        }

        public const int ROW_HEIGHT = 20;
        public const int ROW_HEIGHT_TASK_FILL = 4;
        public const int ROW_HEIGHT_LINK_FILL = 5;
    }
}
