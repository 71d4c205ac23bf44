namespace tdiproject
{
	/// <summary>
	/// The state of a native Meeting; it holds only the common item fields.
	/// </summary>
	internal sealed class MeetingState : BaseState
	{
		internal MeetingState(ProjectState project) : base(project, Base.TYPES.TASK_MEETING)
		{
		}
	}
}
