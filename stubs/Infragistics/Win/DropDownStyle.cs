// Stand-in for an outside control library that no registry serves: only what this
// project's callers use, written from those calls.

namespace Infragistics.Win
{
	/// <summary>
	/// Whether a combo's text can be typed or only picked from its list.
	/// </summary>
	public enum DropDownStyle
	{
		Default,
		DropDown,
		DropDownList
	}
}
