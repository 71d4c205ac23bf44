// Stand-in for an outside control library that no registry serves: only what this
// project's callers use, written from those calls.

namespace Infragistics.Win
{
	/// <summary>
	/// One entry of a list: the value it stands for and the text shown for it.
	/// </summary>
	public class ValueListItem
	{
		public object DataValue { get; set; }

		public string DisplayText { get; set; }

		/// <summary>
		/// The shown text, which list controls display and callers compare with.
		/// </summary>
		public override string ToString()
		{
			if (DisplayText != null)
				return DisplayText;
			return DataValue == null ? "" : DataValue.ToString();
		}
	}
}
