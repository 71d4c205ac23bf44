namespace tdicore
{
	/// <summary>
	/// The engine's duration, reached by pointer. Its state is a DurationState.
	/// </summary>
	public struct Duration
	{
		/// <summary>
		/// Numbered as MelmeVex.Duration.DISPLAYFORMAT, which is cast straight to it.
		/// </summary>
		public enum FORMATS
		{
			Years = 9,
			Quarters = 8,
			Months = 7,
			Weeks = 6,
			Days = 5,
			Hours = 4,
			Minutes = 3,
			Seconds = 2,
			Percentage = 1,
			NoFormat = 0
		}
	}
}
