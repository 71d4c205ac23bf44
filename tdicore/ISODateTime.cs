namespace tdicore
{
	/// <summary>
	/// The engine's date-time, reached by pointer. Its state is an ISODateTimeState.
	/// </summary>
	public struct ISODateTime
	{
		/// <summary>
		/// Numbered as MelmeVex.ISODateTime.RELATIVEDATETIMES, which is cast straight to it.
		/// </summary>
		public enum RELATIVEDATETIMES
		{
			LastYear = 14,
			NextYear = 13,
			LastMonth = 12,
			NextMonth = 11,
			LastWeek = 10,
			NextWeek = 9,
			Yesterday = 8,
			Tomorrow = 7,
			LastHour = 6,
			NextHour = 5,
			LastMinute = 4,
			NextMinute = 3,
			LastSecond = 2,
			NextSecond = 1,
			Today = 0
		}
	}
}
