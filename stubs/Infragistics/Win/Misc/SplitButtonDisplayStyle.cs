// Stand-in for an outside control library that no registry serves: only what this
// project's callers use, written from those calls.

namespace Infragistics.Win.Misc
{
	/// <summary>
	/// Which part of a drop-down button opens the drop-down.
	/// </summary>
	public enum SplitButtonDisplayStyle
	{
		DropDownButtonOnly
	}
}
