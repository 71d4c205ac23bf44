namespace std
{
	/// <summary>
	/// std::wstring, reached by pointer. Its state is a tdicore.StringState.
	/// </summary>
	public struct e
	{
	}
}
