namespace tdiproject
{
	/// <summary>
	/// A native meeting, reached by pointer. Its state is a MeetingState.
	/// </summary>
	public struct Meeting
	{
	}
}
