namespace IxlaRen
{
	/// <summary>
	/// The kind of server report a workspace is published to. Stored by number in records.
	/// </summary>
	public enum ReportTypes
	{
		None = 0,
		Bamboo = 1,
		MSProjects = 2
	}
}
