// Stand-in for an outside control library that no registry serves: only what this
// project's callers use, written from those calls.

using System.Collections;

namespace Infragistics.Win
{
	/// <summary>
	/// A list of items a drop-down offers.
	/// </summary>
	public class ValueList
	{
		private readonly ValueListItemsCollection mItems = new ValueListItemsCollection(new ArrayList());

		public ValueList(int key)
		{
		}

		public int DropDownListMinWidth { get; set; }

		public ValueListItemsCollection ValueListItems
		{
			get { return mItems; }
		}
	}
}
