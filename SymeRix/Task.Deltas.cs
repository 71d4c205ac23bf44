namespace SymeRix {
    using MelmeVex;

    public partial class Task {
        /// <summary>
        /// How far, in working time, the start (finish) has moved since the open transaction
        /// began, as a drag on the chart moves it; zero without one.
        /// </summary>
        unsafe public Duration DeltaStart {
            get {
                tdiproject.TaskState before                             = state.Project.BeforeTransaction (state) as tdiproject.TaskState;

                return new Duration ((before == null) ? 0 : state.TimeTable.WorkingBetween (before.Start, state.Start), Duration.DISPLAYFORMAT.Days);
                }
            }

        unsafe public Duration DeltaFinish {
            get {
                tdiproject.TaskState before                             = state.Project.BeforeTransaction (state) as tdiproject.TaskState;

                return new Duration ((before == null) ? 0 : state.TimeTable.WorkingBetween (before.Finish, state.Finish), Duration.DISPLAYFORMAT.Days);
                }
            }
    }
}
