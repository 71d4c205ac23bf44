namespace ValsaFen.Interfaces
{
	/// <summary>
	/// The discussion board of a workspace on a server.
	/// </summary>
	public interface IDiscussionRequestor : IRequestor
	{
	}
}
