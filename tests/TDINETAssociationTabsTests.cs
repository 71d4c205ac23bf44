using MinoNor;
using TDINETAssociationTabs;
using Xunit;

public class TDINETAssociationTabsTests
{
	[Fact]
	public void AssociationTabs_ShowRequestsOfItsOwnContext_SelectTheirTabs()
	{
		using (AssociationTabs tabs = new AssociationTabs())
		{
			// The context the tabs start with, enabled as the main window enables its own.
			WorkingContext wc = tabs.WorkingContext;
			wc.Enabled = true;

			wc.FireShowHyperlinks(this);
			Assert.Equal(AssociationTabs.Tools.Hyperlinks, tabs.ActiveTool);
			wc.FireShowAssignments(this);
			Assert.Equal(AssociationTabs.Tools.Assignments, tabs.ActiveTool);
			wc.FireShowDependencies(this);
			Assert.Equal(AssociationTabs.Tools.Dependencies, tabs.ActiveTool);
			wc.FireShowTimesheets(this);
			Assert.Equal(AssociationTabs.Tools.Timesheets, tabs.ActiveTool);
			wc.FireShowMembers(this);
			Assert.Equal(AssociationTabs.Tools.Members, tabs.ActiveTool);
		}
	}
}
