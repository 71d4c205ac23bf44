/*
 * UI tests for HyperlinkView. A WorkingContext points the view at a workspace and a task, and Add
 * opens the link dialog, which a DialogAnswer fills and confirms. The tests expect the link in the
 * workspace's Hyperlinks, its ID in the task's AssociationIDs and a row in the view's list. Other
 * tests check that selecting a link enables Edit and Remove, and that the link stays on the task
 * after the workspace is saved and reopened.
 */
using System.Windows.Forms;
using DorveNex;
using ElteNo;
using IxvaZo;
using MinoNor;
using SymeRix;
using Xunit;
using Task = SymeRix.Task;

public class IxvaZoTests
{
	// Fills the link dialog as a person would once it is open, then presses OK.
	private static DialogAnswer answerLinkDialog(string url, string displayName, string description)
	{
		// Answers the form named "AddEditLink" by setting its URL, display name and description
		// boxes, then clicking OK.
		return new DialogAnswer("AddEditLink", form =>
		{
			form.Controls["textURL"].Text = url;
			form.Controls["textDisplayName"].Text = displayName;
			form.Controls["textDescription"].Text = description;
			((Button)form.Controls["buttonOK"]).PerformClick();
		});
	}

	// The view showing the task's links, as the Hyperlinks tab shows them.
	private static HyperlinkView shownView(Workspace ws, Task task)
	{
		// The context is enabled and attached to the view before the workspace and task are set;
		// the view is then made visible, as it would be on the Hyperlinks tab.
		WorkingContext wc = new WorkingContext();
		wc.Enabled = true;
		HyperlinkView view = new HyperlinkView();
		view.WorkingContext = wc;
		wc.CurrentWorkspace = ws;
		wc.CurrentTask = task;
		view.IsVisible = true;
		return view;
	}

	[Fact]
	public void HyperlinkView_Add_PutsLinkInLibraryAndOnTask()
	{
		Workspace ws = new Workspace();
		Task task = ProjectController.AddTask(ws.Project, ws.Project.TaskRoot.ID, 0, "Build");

		using (HyperlinkView view = shownView(ws, task))
		using (answerLinkDialog("http://127.0.0.1/specs/plan.pdf", "Plan", "The build plan"))
		{
			view.Add();

			Assert.Single(task.AssociationIDs);
			// The task's AssociationIDs hold the link's ID in the workspace's Hyperlinks, which is
			// how the link is found.
			Hyperlink link = ws.Hyperlinks.FindLink((string)task.AssociationIDs[0]);
			Assert.Equal("http://127.0.0.1/specs/plan.pdf", link.URL);
			Assert.Equal("Plan", link.DisplayName);
			Assert.Equal("The build plan", link.Notes);
			ListView list = (ListView)view.Controls["listView1"];
			Assert.Single(list.Items);
			Assert.Equal("Plan", list.Items[0].Text);
		}
	}

	[Fact]
	public void HyperlinkView_SelectingALinkOfAnEditableTask_EnablesEditAndRemove()
	{
		Workspace ws = new Workspace();
		Task task = ProjectController.AddTask(ws.Project, ws.Project.TaskRoot.ID, 0, "Build");
		using (HyperlinkView view = shownView(ws, task))
		{
			using (answerLinkDialog("http://127.0.0.1/specs/plan.pdf", "Plan", "The build plan"))
			{
				view.Add();
			}
			((ListView)view.Controls["listView1"]).Items[0].Selected = true;

			// Edit and Remove are private command fields, read by reflection after the first row
			// is selected.
			foreach (string name in new[] { "commandEdit", "commandRemove" })
			{
				Assert.True(((C1.Win.C1Command.C1Command)typeof(HyperlinkView).GetField(name, System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).GetValue(view)).Enabled);
			}
		}
	}

	[Fact]
	public void HyperlinkView_LinkAddedToATask_IsOnTheTaskAfterTheWorkspaceIsSavedAndOpened()
	{
		string file = System.IO.Path.Combine(System.IO.Path.GetTempPath(), System.Guid.NewGuid().ToString() + ".igworkspace");
		try
		{
			Workspace ws = new Workspace();
			Task task = ProjectController.AddTask(ws.Project, ws.Project.TaskRoot.ID, 0, "Build");
			using (HyperlinkView view = shownView(ws, task))
			using (answerLinkDialog("http://127.0.0.1/specs/plan.pdf", "Plan", "The build plan"))
			{
				view.Add();
			}
			Assert.True(ws.ToFile(file));

			Workspace back = new Workspace(new System.Uri(file));
			// A new view, built on the reopened workspace and the task found by its old ID, must
			// list the link again.
			using (HyperlinkView view = shownView(back, back.Project.FindTask(task.ID)))
			{
				ListView list = (ListView)view.Controls["listView1"];
				Assert.Single(list.Items);
				Assert.Equal("Plan", list.Items[0].Text);
			}
		}
		finally
		{
			System.IO.File.Delete(file);
		}
	}
}
