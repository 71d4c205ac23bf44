// Stand-in for an outside control library that no registry serves: only what this
// project's callers use, written from those calls.

namespace Infragistics.Win.UltraWinMaskedEdit
{
	/// <summary>
	/// Kind of value a masked editor holds.
	/// </summary>
	public enum EditAsType
	{
		Integer
	}
}
