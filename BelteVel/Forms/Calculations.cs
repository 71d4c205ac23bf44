/*
 * Shows a workspace's nine calculation switches as a checked list and writes them back when the OK
 * of OptionsDialog calls ApplyOptions. Each item's position links the two methods: the constructor
 * adds the items in one order and ApplyOptions reads them back by the index constants, so both
 * must change together. The workspace given to the constructor is read at once and written only on
 * OK. Cancel leaves it untouched, since nothing is written until ApplyOptions runs.
 */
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
	public class Calculations : OptionsDialog
	{
		/// <summary>
		/// Positions of the items in checkedListBoxOptions. For example, index 3 is the fourth item
		/// added, the remaining-duration switch, so inserting an item anywhere but the end shifts
		/// every later index.
		/// </summary>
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

		/// <summary>
		/// The workspace's properties are read here at once, so a workspace must be given. 154 is
		/// the height of the option list, from which the base class places the rest of the dialog.
		/// </summary>
		public Calculations(IWorkspace iw)
			: base("Calculations", 154)
		{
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

		/// <summary>
		/// Runs only from the base class's OK handler, before the dialog closes. Each switch is
		/// copied from the item at its index constant.
		/// </summary>
		protected override void ApplyOptions()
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

			// The defaults are copied from the workspace just written, so they match the ticked
			// items exactly. Without Set as Default only this workspace changes.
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
		}
	}
}
