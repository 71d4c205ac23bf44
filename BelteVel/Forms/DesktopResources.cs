/*
 * Shows six member-and-resource switches either for one workspace or, when none is given, for the
 * defaults alone. The constructor fills the list in the order of the index constants from
 * whichever source applies. ApplyOptions reads the items back by those indexes, writing the
 * workspace when there is one and the defaults when Set as Default is ticked. With no workspace,
 * Set as Default is forced on and locked, so OK always reaches the defaults.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using DorveNex;
using GaldaBex;

namespace BelteVel.Forms
{
	/// <summary>
	/// How a desktop workspace keeps its members and resources in step: whether members become
	/// resources, whether display names follow each other, and which resource fields may be
	/// changed. OK writes the choices to the workspace and, when Set as Default is ticked, to the
	/// WorkspaceConfiguration defaults. With no workspace only the defaults are edited.
	/// </summary>
	public class DesktopResources : OptionsDialog
	{
		/// <summary>
		/// Item positions in checkedListBoxOptions, shared by both branches of the constructor and
		/// by ApplyOptions. Index 5, for instance, is the sixth item, Modify Resource Email.
		/// </summary>
		private const int cAddMembersAsResources = 0;
		private const int cUpdateMemberAndResourceDisplayNames = 1;
		private const int cModifyResourceGroup = 2;
		private const int cModifyResourceHyperlink = 3;
		private const int cModifyResourceLastCommaFirst = 4;
		private const int cModifyResourceEmail = 5;

		private IWorkspace mWorkspace;

		/// <summary>
		/// A null workspace is allowed here. 109 is the list height the base class lays the dialog
		/// out from.
		/// </summary>
		public DesktopResources(IWorkspace iw)
			: base("DesktopResources", 109)
		{
			mWorkspace = iw;

			// In the order of the index constants above.
			if (mWorkspace == null)
			{
				this.checkedListBoxOptions.Items.Add("Add Members as Resources", WorkspaceConfiguration.AddMembersAsResourcesDefault);
				this.checkedListBoxOptions.Items.Add("Update Member and Resource Display Names", WorkspaceConfiguration.UpdateMemberAndResourceDisplayNamesDefault);
				this.checkedListBoxOptions.Items.Add("Modify Resource Group", WorkspaceConfiguration.ModifyResourceGroupDefault);
				this.checkedListBoxOptions.Items.Add("Modify Resource Hyperlink", WorkspaceConfiguration.ModifyResourceHyperlinkDefault);
				this.checkedListBoxOptions.Items.Add("Modify Resource Name as Last, First", WorkspaceConfiguration.ModifyResourceLastCommaFirstDefault);
				this.checkedListBoxOptions.Items.Add("Modify Resource Email", WorkspaceConfiguration.ModifyResourceEmailDefault);

				// There is nothing but the defaults to apply the choices to.
				this.checkBoxSetAsDefault.Checked = true;
				// Disabling it keeps the user from unticking it, which would otherwise make OK
				// write nothing at all.
				this.checkBoxSetAsDefault.Enabled = false;
			}
			else
			{
				this.checkedListBoxOptions.Items.Add("Add Members as Resources", mWorkspace.AddMembersAsResources);
				this.checkedListBoxOptions.Items.Add("Update Member and Resource Display Names", mWorkspace.UpdateMemberAndResourceDisplayNames);
				this.checkedListBoxOptions.Items.Add("Modify Resource Group", mWorkspace.ModifyResourceGroup);
				this.checkedListBoxOptions.Items.Add("Modify Resource Hyperlink", mWorkspace.ModifyResourceHyperlink);
				this.checkedListBoxOptions.Items.Add("Modify Resource Name as Last, First", mWorkspace.ModifyResourceLastCommaFirst);
				this.checkedListBoxOptions.Items.Add("Modify Resource Email", mWorkspace.ModifyResourceEmail);
			}
		}

		protected override void ApplyOptions()
		{
			// Skipped when there is no workspace. The defaults branch below still runs, because
			// the constructor ticked Set as Default.
			if (mWorkspace != null)
			{
				mWorkspace.AddMembersAsResources = this.checkedListBoxOptions.GetItemChecked(cAddMembersAsResources);
				mWorkspace.UpdateMemberAndResourceDisplayNames = this.checkedListBoxOptions.GetItemChecked(cUpdateMemberAndResourceDisplayNames);
				mWorkspace.ModifyResourceGroup = this.checkedListBoxOptions.GetItemChecked(cModifyResourceGroup);
				mWorkspace.ModifyResourceHyperlink = this.checkedListBoxOptions.GetItemChecked(cModifyResourceHyperlink);
				mWorkspace.ModifyResourceLastCommaFirst = this.checkedListBoxOptions.GetItemChecked(cModifyResourceLastCommaFirst);
				mWorkspace.ModifyResourceEmail = this.checkedListBoxOptions.GetItemChecked(cModifyResourceEmail);
			}
			if (this.checkBoxSetAsDefault.Checked)
			{
				// The defaults are read from the list rather than from the workspace, since there
				// may be no workspace to read.
				WorkspaceConfiguration.AddMembersAsResourcesDefault = this.checkedListBoxOptions.GetItemChecked(cAddMembersAsResources);
				WorkspaceConfiguration.UpdateMemberAndResourceDisplayNamesDefault = this.checkedListBoxOptions.GetItemChecked(cUpdateMemberAndResourceDisplayNames);
				WorkspaceConfiguration.ModifyResourceGroupDefault = this.checkedListBoxOptions.GetItemChecked(cModifyResourceGroup);
				WorkspaceConfiguration.ModifyResourceHyperlinkDefault = this.checkedListBoxOptions.GetItemChecked(cModifyResourceHyperlink);
				WorkspaceConfiguration.ModifyResourceLastCommaFirstDefault = this.checkedListBoxOptions.GetItemChecked(cModifyResourceLastCommaFirst);
				WorkspaceConfiguration.ModifyResourceEmailDefault = this.checkedListBoxOptions.GetItemChecked(cModifyResourceEmail);
			}
		}
	}
}
