// Stand-in for an outside control library that no registry serves: only what this
// project's callers use, written from those calls.

namespace Infragistics.Win.UltraWinMaskedEdit
{
	/// <summary>
	/// Where Tab moves from an editor.
	/// </summary>
	public enum MaskedEditTabNavigation
	{
		NextControl
	}
}
