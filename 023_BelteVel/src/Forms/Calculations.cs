using System;
using System.Drawing;
using System.Windows.Forms;
using DorveNex;
using GaldaBex;

namespace BelteVel.Forms
{
	/// <summary>
	/// The calculation options of a workspace: which costs are added up, how remaining duration
	/// and work are found, smart milestones, and what an update writes back to MS Project. OK
	/// writes them to the workspace (the caller then recomputes it) and, when Set as Default is
	/// ticked, to the WorkspaceConfiguration defaults that new workspaces start with.
	/// </summary>
	public class Calculations : System.Windows.Forms.Form
	{
		private const int cIncludeTaskCosts = 0;
		private const int cIncludeResourceCosts = 1;
		private const int cIncludeAssignmentCosts = 2;
		private const int cEstimatedDurationMinusActualDuration = 3;
		private const int cEstimatedWorkMinusActualWork = 4;
		private const int cSmartMilestones = 5;
		private const int cUpdateMSPPercentComplete = 6;
		private const int cUpdateMSPEstimates = 7;
		private const int cUpdateMSPActuals = 8;

		private IWorkspace mWorkspace;
		private System.Windows.Forms.CheckedListBox checkedListBoxOptions;
		private System.Windows.Forms.CheckBox checkBoxSetAsDefault;
		private System.Windows.Forms.Button buttonOK;
		private System.Windows.Forms.Button buttonCancel;

		public Calculations(IWorkspace iw)
		{
			InitializeComponent();

			this.Icon = FenvoVan.CommonImages.ActiveIcon;
			this.Text = BaseConfiguration.IntelliGanttDisplayName;

			mWorkspace = iw;

			// In the order of the index constants above.
			this.checkedListBoxOptions.Items.Add(WorkspaceConfiguration.cIncludeTaskCostsDefault, mWorkspace.IncludeTaskCosts);
			this.checkedListBoxOptions.Items.Add(WorkspaceConfiguration.cIncludeResourceCostsDefault, mWorkspace.IncludeResourceCosts);
			this.checkedListBoxOptions.Items.Add(WorkspaceConfiguration.cIncludeAssignmentCostsDefault, mWorkspace.IncludeAssignmentCosts);
			this.checkedListBoxOptions.Items.Add(WorkspaceConfiguration.cEstimatedDurationMinusActualDurationDefault, mWorkspace.EstimatedDurationMinusActualDuration);
			this.checkedListBoxOptions.Items.Add(WorkspaceConfiguration.cEstimatedWorkMinusActualWorkDefault, mWorkspace.EstimatedWorkMinusActualWork);
			this.checkedListBoxOptions.Items.Add(WorkspaceConfiguration.cSmartMilestonesDefault, mWorkspace.SmartMilestones);
			this.checkedListBoxOptions.Items.Add(WorkspaceConfiguration.cUpdateMSPPercentCompleteDefault, mWorkspace.UpdateMSPPercentComplete);
			this.checkedListBoxOptions.Items.Add(WorkspaceConfiguration.cUpdateMSPEstimatesDefault, mWorkspace.UpdateMSPEstimates);
			this.checkedListBoxOptions.Items.Add(WorkspaceConfiguration.cUpdateMSPActualsDefault, mWorkspace.UpdateMSPActuals);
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
			this.checkedListBoxOptions.Size = new System.Drawing.Size(376, 154);
			// 
			// checkBoxSetAsDefault
			// 
			this.checkBoxSetAsDefault.Location = new System.Drawing.Point(12, 174);
			this.checkBoxSetAsDefault.Name = "checkBoxSetAsDefault";
			this.checkBoxSetAsDefault.Size = new System.Drawing.Size(200, 24);
			this.checkBoxSetAsDefault.Text = "Set as Default";
			// 
			// buttonOK
			// 
			this.buttonOK.Location = new System.Drawing.Point(232, 208);
			this.buttonOK.Name = "buttonOK";
			this.buttonOK.Size = new System.Drawing.Size(75, 23);
			this.buttonOK.Text = UIConfiguration.OK;
			this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
			// 
			// buttonCancel
			// 
			this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.buttonCancel.Location = new System.Drawing.Point(313, 208);
			this.buttonCancel.Name = "buttonCancel";
			this.buttonCancel.Size = new System.Drawing.Size(75, 23);
			this.buttonCancel.Text = UIConfiguration.Cancel;
			// 
			// Calculations
			// 
			this.AcceptButton = this.buttonOK;
			this.CancelButton = this.buttonCancel;
			this.ClientSize = new System.Drawing.Size(400, 243);
			this.Controls.Add(this.checkedListBoxOptions);
			this.Controls.Add(this.checkBoxSetAsDefault);
			this.Controls.Add(this.buttonOK);
			this.Controls.Add(this.buttonCancel);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "Calculations";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.ResumeLayout(false);
		}

		private void buttonOK_Click(object sender, EventArgs e)
		{
			mWorkspace.IncludeTaskCosts = this.checkedListBoxOptions.GetItemChecked(cIncludeTaskCosts);
			mWorkspace.IncludeResourceCosts = this.checkedListBoxOptions.GetItemChecked(cIncludeResourceCosts);
			mWorkspace.IncludeAssignmentCosts = this.checkedListBoxOptions.GetItemChecked(cIncludeAssignmentCosts);
			mWorkspace.EstimatedDurationMinusActualDuration = this.checkedListBoxOptions.GetItemChecked(cEstimatedDurationMinusActualDuration);
			mWorkspace.EstimatedWorkMinusActualWork = this.checkedListBoxOptions.GetItemChecked(cEstimatedWorkMinusActualWork);
			mWorkspace.SmartMilestones = this.checkedListBoxOptions.GetItemChecked(cSmartMilestones);
			mWorkspace.UpdateMSPPercentComplete = this.checkedListBoxOptions.GetItemChecked(cUpdateMSPPercentComplete);
			mWorkspace.UpdateMSPEstimates = this.checkedListBoxOptions.GetItemChecked(cUpdateMSPEstimates);
			mWorkspace.UpdateMSPActuals = this.checkedListBoxOptions.GetItemChecked(cUpdateMSPActuals);

			if (this.checkBoxSetAsDefault.Checked)
			{
				WorkspaceConfiguration.IncludeTaskCostsDefault = mWorkspace.IncludeTaskCosts;
				WorkspaceConfiguration.IncludeResourceCostsDefault = mWorkspace.IncludeResourceCosts;
				WorkspaceConfiguration.IncludeAssignmentCostsDefault = mWorkspace.IncludeAssignmentCosts;
				WorkspaceConfiguration.EstimatedDurationMinusActualDurationDefault = mWorkspace.EstimatedDurationMinusActualDuration;
				WorkspaceConfiguration.EstimatedWorkMinusActualWorkDefault = mWorkspace.EstimatedWorkMinusActualWork;
				WorkspaceConfiguration.SmartMilestonesDefault = mWorkspace.SmartMilestones;
				WorkspaceConfiguration.UpdateMSPPercentCompleteDefault = mWorkspace.UpdateMSPPercentComplete;
				WorkspaceConfiguration.UpdateMSPEstimatesDefault = mWorkspace.UpdateMSPEstimates;
				WorkspaceConfiguration.UpdateMSPActualsDefault = mWorkspace.UpdateMSPActuals;
			}
			this.DialogResult = DialogResult.OK;
			this.Close();
		}
	}
}
