namespace IxlaRen
{
	/// <summary>
	/// Raised by a model after an item was added.
	/// </summary>
	public delegate void AddItemHandler(object sender, IBase item);
}
