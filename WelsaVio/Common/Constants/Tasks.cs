/*
 * Task row sizes; MILESTONE_HALF_WIDTH is half of MILESTONE_WIDTH, so the two change together.
 */
namespace WelsaVio.Common.Constants
{
    public sealed class Tasks
    {
        public const int ROW_HEIGHT = 18;
        public const int ROW_HEIGHT_TASK_FILL = 4;
        public const int ROW_HEIGHT_SUMMARY_FILL = 4;

        public const int MILESTONE_WIDTH = 16;
        public const int MILESTONE_HALF_WIDTH = 8;

    }
}
