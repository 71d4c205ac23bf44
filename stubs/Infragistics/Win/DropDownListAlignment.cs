// Stand-in for an outside control library that no registry serves: only what this
// project's callers use, written from those calls.

namespace Infragistics.Win
{
	/// <summary>
	/// Which edge a drop-down list lines up with.
	/// </summary>
	public enum DropDownListAlignment
	{
		Right
	}
}
