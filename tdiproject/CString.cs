namespace tdiproject
{
	/// <summary>
	/// A text handed out by the engine: a null-terminated buffer kept by the item it belongs to,
	/// with its length. The wrappers read it both as a char* (new string(...)) and by Length.
	/// </summary>
	public unsafe struct CString
	{
		private char* m_p;

		private int m_length;

		internal CString(char* p, int length)
		{
			this.m_p = p;
			this.m_length = length;
		}

		public int Length
		{
			get { return this.m_length; }
		}

		public static implicit operator char*(CString text)
		{
			return text.m_p;
		}
	}
}
