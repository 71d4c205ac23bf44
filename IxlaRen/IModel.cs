using System.Collections;
using CymeRo;
using ValtaTix;

namespace IxlaRen
{
	/// <summary>
	/// A stored model: a keyed collection of items with transactions and the identity it is shared
	/// under on a server and a desktop program.
	/// </summary>
	public interface IModel
	{
		event TransactionHandler1 TransactionOpened;
		event TransactionHandler1 TransactionAborted;
		event TransactionHandler2 TransactionCommitted;
		event AddItemHandler AddItem;
		event RemoveItemHandler RemoveItem;

		string ID { get; }
		string UserID { get; set; }
		string DisplayName { get; set; }
		string Notes { get; set; }
		ServerTypes ServerType { get; set; }
		string ServerID { get; set; }
		string ServerScopeID { get; }
		bool HasServerURL { get; }
		string ServerURL { get; set; }
		DesktopTypes DesktopType { get; set; }
		bool HasDesktopID { get; }
		string DesktopID { get; set; }
		string DesktopURL { get; set; }
		ArrayList Items { get; }
		Hashtable CreatedIDs { get; }
		Hashtable RemovedIDs { get; }

		void Clear();
		IBase Find(string id);
		void FromRecordSet(RecordSet rs);
		void FromModel(IModel im);
		Record ToRecord();
		RecordSet ToRecordSet();
		bool Merge(IModel iModel);
		bool ChangeID(string fromID, string toID);
		bool ChangeUserRole(string userID, int role);
		bool OpenTransaction(string transactionName);
		Transaction CommitTransaction();
	}
}
