namespace ValsaFen.Common
{
	/// <summary>
	/// The connection operation in progress; ErrorStrings picks an error's text by it.
	/// </summary>
	public enum Actions
	{
		None,
		Publish,
		Subscribe,
		Synchronize
	}
}
