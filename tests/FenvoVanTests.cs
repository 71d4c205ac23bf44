/*
 * UI tests for settings dialogs. Each DialogAnswer, set up before the dialog opens, fills in the
 * named dialog and presses OK, so the call that opened the dialog can return. The test then checks
 * that the new text reached the form or grid. The configuration classes are static, so each test
 * saves the value it changes and puts it back in finally.
 */
using System.Linq;
using System.Windows.Forms;
using BelteVel.Forms;
using DorveNex;
using GaldaBex;
using Xunit;

public class FenvoVanTests
{
	[Fact]
	public void BannerConfigure_EditedTextConfirmed_RelabelsTheDialog()
	{
		// Saved so the relabel does not reach later tests.
		string before = UIConfiguration.ReassignReassign;
		try
		{
			using (ReassignResources form = new ReassignResources(new Workspace()))
			// Answers the settings dialog as soon as it shows: a new text for the Reassign button, OK.
			using (new DialogAnswer("Configuration", dialog =>
			{
				DataGridView grid = (DataGridView)dialog.Controls.Find("grid", true).Single();
				// The row is found by the setting's key in the first column; the second column
				// holds the text that is shown.
				grid.Rows.Cast<DataGridViewRow>().Single(r => (string)r.Cells[0].Value == UIConfiguration.cReassignReassignName).Cells[1].Value = "Move";
				((Button)dialog.Controls.Find("buttonOK", true).Single()).PerformClick();
			}))
			{
				form.Show();
				Control banner = form.Controls.Find("banner1", true).Single();
				// Clicking the banner's only button opens the configuration dialog that the answer
				// confirms.
				banner.Controls.OfType<Button>().Single().PerformClick();

				// After OK, the form shows the new text on its Reassign button.
				Assert.Equal("Move", form.Controls.Find("buttonReassign", true).Single().Text);
			}
		}
		finally
		{
			UIConfiguration.ReassignReassign = before;
		}
	}

	[Fact]
	public void TaskGridColumns_NewTextForDuration_KeptOnOK()
	{
		string before = ProjectConfiguration.Duration;
		try
		{
			using (WelsaVio.Grid.Task.TaskGrid taskGrid = new WelsaVio.Grid.Task.TaskGrid())
			// Answers the dialog Settings > Task Grid Columns opens: "Length" for the Duration column, OK.
			using (new DialogAnswer("Configuration", dialog =>
			{
				DataGridView grid = (DataGridView)dialog.Controls.Find("grid", true).Single();
				// "D" is the key of the Duration column, both in the dialog and in the grid's
				// Cols.
				grid.Rows.Cast<DataGridViewRow>().Single(r => (string)r.Cells[0].Value == "D").Cells[1].Value = "Length";
				((Button)dialog.Controls.Find("buttonOK", true).Single()).PerformClick();
			}))
			{
				// EditConfiguration opens the dialog, which the answer fills and confirms before
				// the caption is read.
				taskGrid.EditConfiguration();

				Assert.Equal("Length", taskGrid.FlexGrid.Cols["D"].Caption);
			}
		}
		finally
		{
			ProjectConfiguration.Duration = before;
		}
	}

	[Fact]
	public void SharePointSettings_OKAndCancel_LieOnTheDialog()
	{
		using (Form dialog = new FenvoVan.Forms.Sharepoint.Configuration(SharepointConfiguration.PriorityAndStatusKeys))
		{
			dialog.Show();
			foreach (string name in new[] { "buttonOK", "buttonCancel" })
			{
				Control button = dialog.Controls.Find(name, true).Single();
				// Each button's rectangle is mapped to screen coordinates and back into the
				// dialog's client coordinates; it must lie wholly inside the client area, so no
				// button is cut off.
				Assert.True(dialog.ClientRectangle.Contains(dialog.RectangleToClient(button.RectangleToScreen(button.ClientRectangle))), name);
			}
		}
	}
}
