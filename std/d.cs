namespace std
{
	/// <summary>
	/// std::string, reached by pointer. Its state is a tdicore.StringState.
	/// </summary>
	public struct d
	{
	}
}
