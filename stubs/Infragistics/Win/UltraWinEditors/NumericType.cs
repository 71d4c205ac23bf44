// Stand-in for an outside control library that no registry serves: only what this
// project's callers use, written from those calls.

namespace Infragistics.Win.UltraWinEditors
{
	/// <summary>
	/// Kind of number a numeric editor holds.
	/// </summary>
	public enum NumericType
	{
		Double,
		Integer
	}
}
