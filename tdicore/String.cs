namespace tdicore
{
	/// <summary>
	/// The engine's string, reached by pointer. Its state is a StringState;
	/// Module1.tdicore_String_CStr gives its characters.
	/// </summary>
	public struct String
	{
	}
}
