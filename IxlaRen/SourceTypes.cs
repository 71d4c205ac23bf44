namespace IxlaRen
{
	/// <summary>
	/// Where a model came from. Stored by number in records.
	/// </summary>
	public enum SourceTypes
	{
		None = 0,
		IntelliGantt = 1,
		Server = 2
	}
}
