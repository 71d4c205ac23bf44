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
		WorkingContext wc = new WorkingContext();
		wc.Enabled = true;
		MemberView view = new MemberView();
		view.WorkingContext = wc;
		Leaf leaf = new Leaf(DomainConfiguration.RootID, ws);
		leaf.IsActive = true;
		wc.CurrentWorkspaceLeaf = leaf;
		grid = (C1FlexGrid)view.Controls["grid"];
		return view;
	}

	private static Row rowOf(C1FlexGrid grid, Resource resource)
	{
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
		Member bob = MembersController.CreateMember(ws.Channel, "bob@example.test", "Bob Smith", "BS", 42.5, Member.ROLES.Member);
		Resource resource = ProjectController.AddMember(ws.Project, bob);

		C1FlexGrid grid;
		using (MemberView view = loadedView(ws, out grid))
		{
			Row row = rowOf(grid, resource);
			Assert.Equal("Bob Smith", row["DN"]);
			Assert.True(grid.StartEditing(row.Index, grid.Cols["Role"].Index));
			ComboBox roles = (ComboBox)grid.Editor;
			Assert.Equal("Member", roles.Text);
			roles.SelectedIndex = 0;
			grid.FinishEditing();

			Assert.Equal(Member.ROLES.Manager, ws.Channel.FindMember(bob.ID).Role);
			Assert.Equal(Resource.ROLES.Manager, resource.Role);
		}
	}
}
