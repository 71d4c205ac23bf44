namespace tdipresto
{
	/// <summary>
	/// A record set (schema ID, ID and ordered records), reached by pointer. Its state is a
	/// RecordSetState.
	/// </summary>
	public unsafe struct RecordSet
	{
		public int getRecordCount()
		{
			fixed (RecordSet* p = &this)
			{
				return Module1.Of<RecordSetState>(p).Records.Count;
			}
		}

		/// <summary>
		/// The record at index, owned by the set.
		/// </summary>
		public Record* at(int index)
		{
			fixed (RecordSet* p = &this)
			{
				return Module1.Of<RecordSetState>(p).At(index);
			}
		}
	}
}
