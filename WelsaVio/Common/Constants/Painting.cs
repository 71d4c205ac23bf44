/*
 * Enumerations the painting code uses to choose a display mode, a resource or task filter, a time
 * scale, and a position, either as a nine-cell grid or as separate X and Y axes.
 */
namespace WelsaVio.Common.Constants
{
    public sealed class Painting
    {
        public enum DisplayModes
        {
            Unknown = 0,
            Projects = 1,
            Tasks = 2,
            Resources = 3,
            Links = 4,
            Meetings = 5,
            TimeTables = 6,
            TimeSheets = 7
        }

        /// <summary>
        /// No member is 0, so a field of this type that has only been default-initialized holds no
        /// named filter.
        /// </summary>
        public enum ResourceFilters
        {
            Everybody = 1,
            Me = 2,
            SelectedResource = 3,
            Unassigned = 4
        }

        public enum TaskFilters
        {
            ShowAll = 1,
            ToDo = 2,
            ThisWeeksTasks = 3,
            NextWeeksTasks = 4,
            LateTasks = 5,
            BlockedTasks = 6,
            IncompleteTasks = 7,
            OverBudgetTasks = 8,
            CompleteTasks = 9,
            OnTrackTasks = 10,
            OverBooked = 11,
            UnreadTasks = 12,
            MilestonesOnly = 13
        }

        /// <summary>
        /// Minutes is 7, after Years, so the numeric order does not follow unit size and
        /// comparisons between values cannot be used to rank scales.
        /// </summary>
        public enum TimeScales
        {
            Default = 0,
            Hours = 1,
            Days = 2,
            Weeks = 3,
            Months = 4,
            Quarters = 5,
            Years = 6,
            Minutes = 7
        }

        /// <summary>
        /// The nine cells are numbered row by row from TopLeft (1) to BottomRight (9); Ether (0)
        /// stands apart from them, as it does in XAxis and YAxis.
        /// </summary>
        public enum Viewport
        {
            Ether = 0,
            TopLeft = 1,
            TopMiddle = 2,
            TopRight = 3,
            MiddleLeft = 4,
            MiddleMiddle = 5,
            MiddleRight = 6,
            BottomLeft = 7,
            BottomMiddle = 8,
            BottomRight = 9
        }

        public enum XAxis
        {
            Ether = 0,
            Left = 1,
            Middle = 2,
            Right = 3
        } 

        public enum YAxis
        {
            Ether = 0,
            Top = 1,
            Middle = 2,
            Bottom = 3
        }

        
    }
}
