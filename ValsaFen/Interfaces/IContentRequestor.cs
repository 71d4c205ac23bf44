namespace ValsaFen.Interfaces
{
	/// <summary>
	/// The document library of a workspace on a server.
	/// </summary>
	public interface IContentRequestor : IRequestor
	{
	}
}
