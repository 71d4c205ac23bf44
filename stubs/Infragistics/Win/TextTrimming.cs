// Stand-in for an outside control library that no registry serves: only what this
// project's callers use, written from those calls.

namespace Infragistics.Win
{
	/// <summary>
	/// How text that does not fit is cut.
	/// </summary>
	public enum TextTrimming
	{
		None
	}
}
