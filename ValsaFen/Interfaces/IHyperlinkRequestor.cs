namespace ValsaFen.Interfaces
{
	/// <summary>
	/// The hyperlinks list of a workspace on a server.
	/// </summary>
	public interface IHyperlinkRequestor : IRequestor
	{
	}
}
