namespace IxlaRen
{
	/// <summary>
	/// The desktop program a model is kept in step with. Stored by number in records.
	/// </summary>
	public enum DesktopTypes
	{
		None = 0,
		MSProject = 1,
		MindManager2 = 2
	}
}
