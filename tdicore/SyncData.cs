namespace tdicore
{
	/// <summary>
	/// One named, typed value of a record, reached by pointer. Its state is a SyncDataState.
	/// </summary>
	public struct SyncData
	{
	}
}
