namespace std
{
	/// <summary>
	/// std::wstring as the time sheet wrappers name it; the string itself is a std.e.
	/// </summary>
	public struct wstring
	{
		public static unsafe char* c_str(e* p)
		{
			return Module1.ez(p);
		}
	}
}
