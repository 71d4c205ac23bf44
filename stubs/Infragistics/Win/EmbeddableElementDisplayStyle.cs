// Stand-in for an outside control library that no registry serves: only what this
// project's callers use, written from those calls.

namespace Infragistics.Win
{
	/// <summary>
	/// Drawing style of an editor.
	/// </summary>
	public enum EmbeddableElementDisplayStyle
	{
		Office2007,
		OfficeXP
	}
}
