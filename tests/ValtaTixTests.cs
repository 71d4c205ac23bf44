/*
 * Tests the undo history. Committing a named transaction records it in the workspace history, and
 * undoing it removes the added task and leaves the history at its earlier size. A capped history
 * drops its oldest entries and can remove an entry by ID.
 */
using System.Linq;
using DorveNex;
using SymeRix;
using ValtaTix;
using Xunit;
using Task = SymeRix.Task;

public class ValtaTixTests
{
	[Fact]
	public void WorkspaceHistory_KeepsTheProjectsChange_UndoTakesTheAddedTaskOut()
	{
		Workspace ws = new Workspace();
		Project project = ws.Project;
		// Taken before the transaction opens, so the last assert shows that undo also takes the
		// committed entry out of the history.
		int count = ws.ProjectHistory.Count;
		project.OpenTransaction("add");
		Task a = ProjectController.AddTask(project, project.TaskRoot.ID, 0, "A");
		project.CommitTransaction();
		Assert.Equal("add", ws.ProjectHistory.LastTransaction.Name);

		// As the grid and Gantt view's Undo does.
		ProjectController.Undo(project, ws.ProjectHistory);

		Assert.Null(project.FindTask(a.ID));
		Assert.Equal(new[] { project.TaskRoot.ID }, project.Tasks.Select(t => t.ID));
		Assert.Equal(0, project.TaskRoot.ChildrenCount);
		Assert.Equal(count, ws.ProjectHistory.Count);
	}

	[Fact]
	public void History_KeepsNewestUpToLimit_RemovesByID()
	{
		History history = new History();
		history.Limit = 2;
		Transaction first = new Transaction("1");
		Transaction second = new Transaction("2");
		Transaction third = new Transaction("3");
		int firstID = first.ID;
		int secondID = second.ID;
		int thirdID = third.ID;
		history.AddTransaction(first);
		history.AddTransaction(second);
		// With Limit 2, this third add pushes out the first entry, leaving "2" and "3".
		history.AddTransaction(third);

		Assert.Equal(2, history.Count);
		// Looking up the dropped ID returns null and leaves a nonzero LastError.
		Assert.Null(history.getTransaction(firstID));
		Assert.NotEqual(0, history.LastError);
		Assert.Equal("2", history.getTransaction(secondID).Name);

		// Removing the newest entry leaves "2" as the last and only transaction.
		history.Remove(thirdID);

		Assert.Equal(1, history.Count);
		Assert.Equal(secondID, history.LastTransaction.ID);
	}
}
