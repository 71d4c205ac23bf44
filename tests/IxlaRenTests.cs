using System.Collections.Generic;
using CymeRo;
using IxlaRen;
using MelmeVex;
using Xunit;
using Record = CymeRo.Record;

public class IxlaRenTests
{
	// A model of plain items, reading its record set the way the program's models do.
	private class ItemModel : ModelBase
	{
		public ItemModel(string id) : base(id) { }

		public ItemModel(RecordSet rs) : base(rs) { }

		public override void FromRecordSet(RecordSet rs)
		{
			base.FromRecordSet(rs);
			OpenTransaction("ItemModel.FromRecordSet");
			foreach (Record r in rs.Records)
			{
				if (r.ID == ID)
					FromRecord(r);
				else
					mItems[r.ID] = new ItemBase(r);
			}
			CommitTransaction();
		}
	}

	private static ItemModel modelWithItem(out ItemBase item)
	{
		ItemModel model = new ItemModel("model-1");
		model.UserID = "ann@example.test";
		model.OpenTransaction("Add item");
		item = new ItemBase(model.CreateID());
		item.InitializeRecord(model.UserID, new ISODateTime(true));
		model.Add(item);
		return model;
	}

	[Fact]
	public void ItemAddedInTransaction_CommittedToRecordSet_ReadsBackIntoNewModel()
	{
		ItemBase item;
		ItemModel model = modelWithItem(out item);
		item.DisplayName = "Plan <A> & 100% done; a=b";
		item.ServerID = "srv;1=x";
		model.DisplayName = "Team {plan}";
		model.ServerType = ServerTypes.SharePoint2007;
		model.DesktopType = DesktopTypes.MSProject;
		model.ServerScopeID = "{5f2b%20}";

		ValtaTix.Transaction t = model.CommitTransaction();

		Assert.Equal("Add item", t.Name);
		Assert.False(model.HasTransaction);
		ItemModel copy = new ItemModel(new RecordSet(model.ToRecordSet().ToString()));
		IBase back = copy.Find(item.ID);
		Assert.Equal("Plan <A> & 100% done; a=b", back.DisplayName);
		Assert.Equal("srv;1=x", back.ServerID);
		Assert.Equal("Team {plan}", copy.DisplayName);
		Assert.Equal(ServerTypes.SharePoint2007, copy.ServerType);
		Assert.Equal(DesktopTypes.MSProject, copy.DesktopType);
		Assert.Equal("{5f2b%20}", copy.ServerScopeID);
		Assert.Equal("srv;1=x", copy.CreatedIDs[item.ID]);
		Assert.Single(copy.Items);
	}

	[Fact]
	public void MergeInsideTheCallersTransaction_LeavesItOpenForTheCaller()
	{
		ItemBase item;
		ItemModel model = modelWithItem(out item);

		Assert.True(model.Merge(new ItemModel(model.ID)));

		Assert.True(model.HasTransaction);
		Assert.Equal("Add item", model.CommitTransaction().Name);
	}

	[Fact]
	public void ItemRemoved_RaisesRemoveItemWithItsID_AndIsRecordedAsRemoved()
	{
		ItemBase item;
		ItemModel model = modelWithItem(out item);
		model.CommitTransaction();
		List<string> removed = new List<string>();
		model.RemoveItem += delegate (object sender, string id) { Assert.Same(model, sender); removed.Add(id); };

		model.OpenTransaction("Remove item");
		Assert.True(model.Remove(item.ID));
		model.CommitTransaction();

		Assert.Equal(new[] { item.ID }, removed);
		Assert.Null(model.Find(item.ID));
		Assert.True(model.RemovedIDs.ContainsKey(item.ID));
		Assert.False(model.CreatedIDs.ContainsKey(item.ID));
	}

	[Fact]
	public void AbortedTransaction_DropsItemEditsAndRaisesAborted()
	{
		ItemBase item;
		ItemModel model = modelWithItem(out item);
		item.DisplayName = "Kept";
		model.CommitTransaction();
		string aborted = null;
		model.TransactionAborted += delegate (IModel m, string name) { aborted = name; };

		model.OpenTransaction("Rename");
		item.DisplayName = "Dropped";
		model.AbortTransaction();

		Assert.Equal("Rename", aborted);
		Assert.Equal("Kept", item.DisplayName);
	}
}
