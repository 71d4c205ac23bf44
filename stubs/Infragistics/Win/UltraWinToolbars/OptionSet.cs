// Stand-in for an outside control library that no registry serves: only what this
// project's callers use, written from those calls.

namespace Infragistics.Win.UltraWinToolbars
{
	/// <summary>
	/// A group of state buttons of which one at a time is checked; its members name its key
	/// as their OptionSetKey.
	/// </summary>
	public class OptionSet
	{
		private readonly string mKey;

		public OptionSet(string key)
		{
			mKey = key;
		}

		internal string Key
		{
			get { return mKey; }
		}
	}
}
