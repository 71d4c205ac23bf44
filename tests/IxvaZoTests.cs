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
		return new DialogAnswer(form =>
		{
			if (form is AddEditLink)
			{
				form.Controls["textURL"].Text = url;
				form.Controls["textDisplayName"].Text = displayName;
				form.Controls["textDescription"].Text = description;
				((Button)form.Controls["buttonOK"]).PerformClick();
			}
		});
	}

	[Fact]
	public void HyperlinkView_Add_PutsLinkInLibraryAndOnTask()
	{
		Workspace ws = new Workspace();
		Task task = ProjectController.AddTask(ws.Project, ws.Project.TaskRoot.ID, 0, "Build");
		WorkingContext wc = new WorkingContext();
		wc.Enabled = true;

		using (HyperlinkView view = new HyperlinkView())
		using (answerLinkDialog("http://127.0.0.1/specs/plan.pdf", "Plan", "The build plan"))
		{
			view.WorkingContext = wc;
			wc.CurrentWorkspace = ws;
			wc.CurrentTask = task;
			view.IsVisible = true;

			view.Add();

			Assert.Single(task.AssociationIDs);
			Hyperlink link = ws.Hyperlinks.FindLink((string)task.AssociationIDs[0]);
			Assert.Equal("http://127.0.0.1/specs/plan.pdf", link.URL);
			Assert.Equal("Plan", link.DisplayName);
			Assert.Equal("The build plan", link.Notes);
			ListView list = (ListView)view.Controls["listView1"];
			Assert.Single(list.Items);
			Assert.Equal("Plan", list.Items[0].Text);
		}
	}
}
