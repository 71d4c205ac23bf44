// Stand-in for an outside control library that no registry serves: only what this
// project's callers use, written from those calls.

namespace Infragistics.Win
{
	/// <summary>
	/// How a border is blended.
	/// </summary>
	public enum Alpha
	{
		Transparent,
		UseAlphaLevel
	}
}
