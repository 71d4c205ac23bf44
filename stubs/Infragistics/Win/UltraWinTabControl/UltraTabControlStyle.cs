// Stand-in for an outside control library that no registry serves: only what this
// project's callers use, written from those calls.

namespace Infragistics.Win.UltraWinTabControl
{
	/// <summary>
	/// Kind of tab control; a wizard shows no tab headers.
	/// </summary>
	public enum UltraTabControlStyle
	{
		Wizard
	}
}
