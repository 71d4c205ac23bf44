namespace MelmeVex
{
	/// <summary>
	/// Calendar constants shared by the date painters.
	/// </summary>
	public class DateTimeBase
	{
		public static int s_minutesPerDay = 1440;

		public static int s_minutesPerWeek = 10080;
	}
}
