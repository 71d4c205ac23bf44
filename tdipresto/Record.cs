namespace tdipresto
{
	/// <summary>
	/// One record of a record set, reached by pointer. Its state is a RecordState.
	/// </summary>
	public unsafe struct Record
	{
		public int getColumnCount()
		{
			fixed (Record* p = &this)
			{
				return Module1.Of<RecordState>(p).Columns.Count;
			}
		}
	}
}
