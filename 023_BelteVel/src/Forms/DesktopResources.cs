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
	public class DesktopResources : System.Windows.Forms.Form
	{
		private const int cAddMembersAsResources = 0;
		private const int cUpdateMemberAndResourceDisplayNames = 1;
		private const int cModifyResourceGroup = 2;
		private const int cModifyResourceHyperlink = 3;
		private const int cModifyResourceLastCommaFirst = 4;
		private const int cModifyResourceEmail = 5;

		private IWorkspace mWorkspace;
		private System.Windows.Forms.CheckedListBox checkedListBoxOptions;
		private System.Windows.Forms.CheckBox checkBoxSetAsDefault;
		private System.Windows.Forms.Button buttonOK;
		private System.Windows.Forms.Button buttonCancel;

		public DesktopResources(IWorkspace iw)
		{
			InitializeComponent();

			this.Icon = FenvoVan.CommonImages.ActiveIcon;
			this.Text = BaseConfiguration.IntelliGanttDisplayName;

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

		private void InitializeComponent()
		{
			this.checkedListBoxOptions = new System.Windows.Forms.CheckedListBox();
			this.checkBoxSetAsDefault = new System.Windows.Forms.CheckBox();
			this.buttonOK = new System.Windows.Forms.Button();
			this.buttonCancel = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// checkedListBoxOptions
			// 
			this.checkedListBoxOptions.CheckOnClick = true;
			this.checkedListBoxOptions.Location = new System.Drawing.Point(12, 12);
			this.checkedListBoxOptions.Name = "checkedListBoxOptions";
			this.checkedListBoxOptions.Size = new System.Drawing.Size(376, 109);
			// 
			// checkBoxSetAsDefault
			// 
			this.checkBoxSetAsDefault.Location = new System.Drawing.Point(12, 129);
			this.checkBoxSetAsDefault.Name = "checkBoxSetAsDefault";
			this.checkBoxSetAsDefault.Size = new System.Drawing.Size(200, 24);
			this.checkBoxSetAsDefault.Text = "Set as Default";
			// 
			// buttonOK
			// 
			this.buttonOK.Location = new System.Drawing.Point(232, 163);
			this.buttonOK.Name = "buttonOK";
			this.buttonOK.Size = new System.Drawing.Size(75, 23);
			this.buttonOK.Text = UIConfiguration.OK;
			this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
			// 
			// buttonCancel
			// 
			this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.buttonCancel.Location = new System.Drawing.Point(313, 163);
			this.buttonCancel.Name = "buttonCancel";
			this.buttonCancel.Size = new System.Drawing.Size(75, 23);
			this.buttonCancel.Text = UIConfiguration.Cancel;
			// 
			// DesktopResources
			// 
			this.AcceptButton = this.buttonOK;
			this.CancelButton = this.buttonCancel;
			this.ClientSize = new System.Drawing.Size(400, 198);
			this.Controls.Add(this.checkedListBoxOptions);
			this.Controls.Add(this.checkBoxSetAsDefault);
			this.Controls.Add(this.buttonOK);
			this.Controls.Add(this.buttonCancel);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "DesktopResources";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.ResumeLayout(false);
		}

		private void buttonOK_Click(object sender, EventArgs e)
		{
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
				WorkspaceConfiguration.AddMembersAsResourcesDefault = this.checkedListBoxOptions.GetItemChecked(cAddMembersAsResources);
				WorkspaceConfiguration.UpdateMemberAndResourceDisplayNamesDefault = this.checkedListBoxOptions.GetItemChecked(cUpdateMemberAndResourceDisplayNames);
				WorkspaceConfiguration.ModifyResourceGroupDefault = this.checkedListBoxOptions.GetItemChecked(cModifyResourceGroup);
				WorkspaceConfiguration.ModifyResourceHyperlinkDefault = this.checkedListBoxOptions.GetItemChecked(cModifyResourceHyperlink);
				WorkspaceConfiguration.ModifyResourceLastCommaFirstDefault = this.checkedListBoxOptions.GetItemChecked(cModifyResourceLastCommaFirst);
				WorkspaceConfiguration.ModifyResourceEmailDefault = this.checkedListBoxOptions.GetItemChecked(cModifyResourceEmail);
			}
			this.DialogResult = DialogResult.OK;
			this.Close();
		}
	}
}
