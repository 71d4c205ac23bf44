namespace tdiproject
{
	/// <summary>
	/// A native time table, reached by pointer; its functions are in TDINETModel. Its state is a
	/// TimeTableState.
	/// </summary>
	public struct TimeTable
	{
	}
}
