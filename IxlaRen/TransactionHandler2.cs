namespace IxlaRen
{
	/// <summary>
	/// Raised by a model when a transaction is committed; carries the transaction for the history.
	/// </summary>
	public delegate void TransactionHandler2(IModel model, ValtaTix.Transaction transaction);
}
