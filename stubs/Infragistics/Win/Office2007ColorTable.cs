// Stand-in for an outside control library that no registry serves: only what this
// project's callers use, written from those calls.

namespace Infragistics.Win
{
	/// <summary>
	/// The colour table of the Office 2007 look.
	/// </summary>
	public static class Office2007ColorTable
	{
		private static readonly MicrosoftColorTable sColors = new MicrosoftColorTable();

		public static MicrosoftColorTable Colors
		{
			get { return sColors; }
		}
	}
}
