namespace tdipresto
{
	/// <summary>
	/// What a native Record and RecordSet share (ID, created and removed stamps), reached by
	/// pointer. Its state is a RecordBaseState.
	/// </summary>
	public struct RecordBase
	{
	}
}
