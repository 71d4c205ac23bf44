// Stand-in for an outside control library that no registry serves: only what this
// project's callers use, written from those calls.

namespace Infragistics.Win
{
	/// <summary>
	/// When an editor shows its buttons.
	/// </summary>
	public enum ButtonDisplayStyle
	{
		Always,
		Never
	}
}
