namespace IxlaRen
{
	/// <summary>
	/// Raised by a model after an item was removed; id is the removed item's id.
	/// </summary>
	public delegate void RemoveItemHandler(object sender, string id);
}
