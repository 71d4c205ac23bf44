namespace SymeRix
{
	/// <summary>
	/// Whether making a link may move or resize the durations of the tasks it joins.
	/// </summary>
	public enum LinkableDurationChangeFlags
	{
		NoChange = 0
	}
}
