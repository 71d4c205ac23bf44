namespace tdiproject
{
	/// <summary>
	/// The common native base of every project item, reached by pointer. Its state is a
	/// BaseState (or a subclass of it).
	/// </summary>
	public struct Base
	{
		/// <summary>
		/// Numbered as SymeRix.Task.Statuses, which is cast from these values.
		/// </summary>
		public enum STATUSES
		{
			UnknownStatus = 4,
			Completed = 3,
			OnTrack = 2,
			Blocked = 1,
			Behind = 0
		}

		/// <summary>
		/// The kind of an item.
		/// </summary>
		public enum TYPES
		{
			TASK_UNKNOWN = 0,
			TASK_TASK = 1,
			TASK_RESOURCE = 2,
			TASK_LINK = 3,
			TASK_TIMETABLE = 4,
			TASK_TIMESHEET = 5,
			TASK_MEETING = 6
		}
	}
}
