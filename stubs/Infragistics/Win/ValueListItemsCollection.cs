// Stand-in for an outside control library that no registry serves: only what this
// project's callers use, written from those calls.

using System.Collections;

namespace Infragistics.Win
{
	/// <summary>
	/// The items of a value list or of a combo editor; a combo editor's items are its combo
	/// box's own list, so what is added here is shown and can be picked.
	/// </summary>
	public class ValueListItemsCollection
	{
		private readonly IList mList;

		internal ValueListItemsCollection(IList list)
		{
			mList = list;
		}

		/// <summary>
		/// Adds an item whose shown text is the value's text.
		/// </summary>
		public ValueListItem Add(object dataValue)
		{
			ValueListItem item = new ValueListItem();
			item.DataValue = dataValue;
			item.DisplayText = dataValue == null ? "" : dataValue.ToString();
			mList.Add(item);
			return item;
		}

		public void AddRange(ValueListItem[] items)
		{
			foreach (ValueListItem item in items)
				mList.Add(item);
		}

		/// <summary>
		/// The items in list order.
		/// </summary>
		public object[] All
		{
			get
			{
				object[] all = new object[mList.Count];
				mList.CopyTo(all, 0);
				return all;
			}
		}
	}
}
