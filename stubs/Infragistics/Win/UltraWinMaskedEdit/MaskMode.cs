// Stand-in for an outside control library that no registry serves: only what this
// project's callers use, written from those calls.

namespace Infragistics.Win.UltraWinMaskedEdit
{
	/// <summary>
	/// Whether mask literals are kept in the text.
	/// </summary>
	public enum MaskMode
	{
		IncludeLiterals,
		Raw
	}
}
