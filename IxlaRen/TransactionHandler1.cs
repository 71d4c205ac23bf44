namespace IxlaRen
{
	/// <summary>
	/// Raised by a model when a transaction is opened or aborted.
	/// </summary>
	public delegate void TransactionHandler1(IModel model, string transactionName);
}
