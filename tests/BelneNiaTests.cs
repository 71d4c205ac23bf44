/*
 * Tests the member grid view against the models behind it. Each test builds a Workspace and
 * attaches a MemberView to a WorkingContext through an active Leaf. It then drives the grid as a
 * user would: through a cell editor, the view's private remove command, or a right-click on a
 * column header. Afterwards it checks the channel's members and the project's resources. The grid
 * is searched with rowOf only after loadedView has set the current leaf, because that assignment
 * is the step that points the view at the workspace.
 */
using System.Windows.Forms;
using BelneNia;
using C1.Win.C1FlexGrid;
using DorveNex;
using GaldaBex;
using MinoNor;
using SymeRix;
using TDINETMemberModel;
using Xunit;

public class BelneNiaTests
{
	// The member view showing a project whose channel the user manages, with one more member.
	private static MemberView loadedView(Workspace ws, out C1FlexGrid grid)
	{
		// The context is enabled and given its view before the current leaf is set, so the view is
		// already listening when the leaf assignment arrives.
		WorkingContext wc = new WorkingContext();
		wc.Enabled = true;
		MemberView view = new MemberView();
		view.WorkingContext = wc;
		// The leaf sits under the root ID and is marked active before it becomes current, so the
		// view sees an active workspace leaf rather than an idle one.
		Leaf leaf = new Leaf(DomainConfiguration.RootID, ws);
		leaf.IsActive = true;
		wc.CurrentWorkspaceLeaf = leaf;
		// The grid is looked up by its control name and cast, which throws if no control of that
		// name exists. It is handed out separately because the view itself is disposed by the
		// caller's using block.
		grid = (C1FlexGrid)view.Controls["grid"];
		return view;
	}

	private static Row rowOf(C1FlexGrid grid, Resource resource)
	{
		// This is a linear scan that matches by resource ID rather than by reference, since the
		// grid may hold its own copy. Rows whose UserData is not a Resource, such as header rows,
		// are skipped, and null comes back when nothing matches.
		foreach (Row r in grid.Rows)
		{
			Resource shown = r.UserData as Resource;
			if (shown != null && shown.ID == resource.ID)
			{
				return r;
			}
		}
		return null;
	}

	[Fact]
	public void MemberView_RoleEdited_ChangesMemberInChannelAndResourceInProject()
	{
		Workspace ws = new Workspace();
		// The member starts in the channel with the plain Member role. Adding it to the project
		// returns the Resource that the grid row carries as UserData.
		Member bob = MembersController.CreateMember(ws.Channel, "bob@example.test", "Bob Smith", "BS", 42.5, Member.ROLES.Member);
		Resource resource = ProjectController.AddMember(ws.Project, bob);

		C1FlexGrid grid;
		using (MemberView view = loadedView(ws, out grid))
		{
			Row row = rowOf(grid, resource);
			Assert.Equal("Bob Smith", row["DN"]);
			// StartEditing returns true only when the cell accepts an edit. For the Role column
			// the editor it opens is a ComboBox.
			Assert.True(grid.StartEditing(row.Index, grid.Cols["Role"].Index));
			ComboBox roles = (ComboBox)grid.Editor;
			Assert.Equal("Member", roles.Text);
			// Index 0 is the first role offered. The assertions below show it maps to Manager in
			// both models.
			roles.SelectedIndex = 0;
			// Committing the edit is what writes the role back. Without it, neither the channel
			// member nor the resource would change.
			grid.FinishEditing();

			Assert.Equal(Member.ROLES.Manager, ws.Channel.FindMember(bob.ID).Role);
			Assert.Equal(Resource.ROLES.Manager, resource.Role);
		}
	}

	[Fact]
	public void MemberView_AfterAProjectSwitchOrANewResource_RemoveActsOnTheSelectedRow()
	{
		// There are three workspaces: two with one member each, and one with no resources at all.
		// This lets the test switch projects and then add to an empty one.
		Workspace first = new Workspace();
		ProjectController.AddMember(first.Project, MembersController.CreateMember(first.Channel, "bob@example.test", "Bob Smith", "BS", 0, Member.ROLES.Member));
		Workspace second = new Workspace();
		Resource carol = ProjectController.AddMember(second.Project, MembersController.CreateMember(second.Channel, "carol@example.test", "Carol Jones", "CJ", 0, Member.ROLES.Member));
		Workspace empty = new Workspace();

		C1FlexGrid grid;
		using (MemberView view = loadedView(first, out grid))
		{
			WorkingContext wc = view.WorkingContext;
			// The remove command is a private field, so it is read by reflection. GetField returns
			// null if the field is renamed, and the test then fails here.
			C1.Win.C1Command.C1Command remove = (C1.Win.C1Command.C1Command)typeof(MemberView).GetField("commandRemove", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).GetValue(view);
			foreach (Workspace ws in new[] { first, second, empty })
			{
				// All three workspaces must be known to the context before a leaf pointing at one
				// of them is made current.
				wc.AddWorkspace(ws);
			}
			Leaf leaf = new Leaf(DomainConfiguration.RootID, second);
			leaf.IsActive = true;
			wc.CurrentWorkspaceLeaf = leaf;
			// After the switch the command must be enabled and must act on the second project's
			// row, not on a row left over from the first project.
			Assert.True(remove.Enabled);
			remove.PerformClick();
			Assert.Null(second.Project.FindResource(carol.ID));

			leaf = new Leaf(DomainConfiguration.RootID, empty);
			leaf.IsActive = true;
			wc.CurrentWorkspaceLeaf = leaf;
			// The new resource's row is committed before the check, so that exactly one resource
			// exists and it is the selected row that remove then deletes.
			view.AddResource();
			grid.FinishEditing();
			Assert.Single(empty.Project.Resources);
			Assert.True(remove.Enabled);
			remove.PerformClick();
			Assert.Empty(empty.Project.Resources);
		}
	}

	[Fact]
	public void MemberView_ColumnHeaderRightClicked_OpensTheColumnsDialogOnThatColumn()
	{
		Workspace ws = new Workspace();
		C1FlexGrid grid;
		// The answer callback fills this in. If the columns dialog never appears, it stays null
		// and the final assertion fails.
		string selected = null;
		using (MemberView view = loadedView(ws, out grid))
		using (new DialogAnswer("RenameReorderColumns", form =>
		{
			// The dialog's current selection is read before it is closed, because closing it is
			// what lets the simulated click return.
			selected = ((BelteVel.Forms.RenameReorderColumns)form).CurrentSelectionName;
			form.Close();
		}))
		{
			// The x position is 5 pixels past the end of the second column, so it lands inside the
			// third column. If the first two columns are 20 and 100 pixels wide, for example, x is
			// 125. A y of 5 falls in the header row.
			int x = grid.Cols[0].Width + grid.Cols[1].Width + 5;
			// OnMouseDown is protected on Control, so it is invoked by reflection to feed the grid
			// a right-button press without a real mouse.
			typeof(Control).GetMethod("OnMouseDown", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).Invoke(grid, new object[] { new MouseEventArgs(MouseButtons.Right, 1, x, 5, 0) });
		}
		Assert.Equal("DN", selected);
	}
}
