// Stand-in for an outside control library that no registry serves: only what this
// project's callers use, written from those calls.

namespace Infragistics.Win
{
	/// <summary>
	/// A yes/no setting; 0 means it was left unset.
	/// </summary>
	public enum DefaultableBoolean
	{
		True = 1,
		False = 2
	}
}
