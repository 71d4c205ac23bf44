/*
 * Edits two application-wide Gantt drag switches: the constructor fills captions and ticks from
 * ApplicationConfiguration, and OK copies the ticks back. Cancel carries DialogResult.Cancel, so
 * it closes the modal dialog without writing anything.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using GaldaBex;

namespace BelteVel.Forms
{
	/// <summary>
	/// Whether dragging the mouse over the Gantt chart moves it horizontally and vertically. OK
	/// writes both choices to ApplicationConfiguration, where the chart reads them on each drag.
	/// </summary>
	public class GanttSettings : System.Windows.Forms.Form
	{
		private System.Windows.Forms.CheckBox checkBoxMouseDownHorizontal;
		private System.Windows.Forms.CheckBox checkBoxMouseDownVertical;
		private System.Windows.Forms.Button buttonOK;
		private System.Windows.Forms.Button buttonCancel;

		public GanttSettings()
		{
			InitializeComponent();

			this.Icon = FenvoVan.CommonImages.ActiveIcon;
			this.Text = BaseConfiguration.IntelliGanttDisplayName;

			this.checkBoxMouseDownHorizontal.Text = ApplicationConfiguration.CommandGanttSettingsMouseDownHorizontal;
			this.checkBoxMouseDownVertical.Text = ApplicationConfiguration.CommandGanttSettingsMouseDownVertical;
			this.buttonOK.Text = ApplicationConfiguration.OK;
			this.buttonCancel.Text = ApplicationConfiguration.Cancel;

			// The ticks show the current stored values, so pressing OK without changes writes the
			// same values back.
			this.checkBoxMouseDownHorizontal.Checked = ApplicationConfiguration.GanttMouseDownHoriztonal;
			this.checkBoxMouseDownVertical.Checked = ApplicationConfiguration.GanttMouseDownVertical;
		}

		private void InitializeComponent()
		{
			this.checkBoxMouseDownHorizontal = new System.Windows.Forms.CheckBox();
			this.checkBoxMouseDownVertical = new System.Windows.Forms.CheckBox();
			this.buttonOK = new System.Windows.Forms.Button();
			this.buttonCancel = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// checkBoxMouseDownHorizontal
			// 
			this.checkBoxMouseDownHorizontal.Location = new System.Drawing.Point(12, 12);
			this.checkBoxMouseDownHorizontal.Name = "checkBoxMouseDownHorizontal";
			this.checkBoxMouseDownHorizontal.Size = new System.Drawing.Size(376, 24);
			// 
			// checkBoxMouseDownVertical
			// 
			this.checkBoxMouseDownVertical.Location = new System.Drawing.Point(12, 42);
			this.checkBoxMouseDownVertical.Name = "checkBoxMouseDownVertical";
			this.checkBoxMouseDownVertical.Size = new System.Drawing.Size(376, 24);
			// 
			// buttonOK
			// 
			this.buttonOK.Location = new System.Drawing.Point(232, 80);
			this.buttonOK.Name = "buttonOK";
			this.buttonOK.Size = new System.Drawing.Size(75, 23);
			this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
			// 
			// buttonCancel
			// 
			this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.buttonCancel.Location = new System.Drawing.Point(313, 80);
			this.buttonCancel.Name = "buttonCancel";
			this.buttonCancel.Size = new System.Drawing.Size(75, 23);
			// 
			// GanttSettings
			// 
			this.AcceptButton = this.buttonOK;
			this.CancelButton = this.buttonCancel;
			this.ClientSize = new System.Drawing.Size(400, 115);
			this.Controls.Add(this.checkBoxMouseDownHorizontal);
			this.Controls.Add(this.checkBoxMouseDownVertical);
			this.Controls.Add(this.buttonOK);
			this.Controls.Add(this.buttonCancel);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "GanttSettings";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.ResumeLayout(false);
		}

		/// <summary>
		/// OK has no DialogResult of its own, so this handler runs first. It stores both ticks,
		/// then sets the result to OK and closes, letting the caller see that the settings were
		/// saved.
		/// </summary>
		private void buttonOK_Click(object sender, EventArgs e)
		{
			ApplicationConfiguration.GanttMouseDownHoriztonal = this.checkBoxMouseDownHorizontal.Checked;
			ApplicationConfiguration.GanttMouseDownVertical = this.checkBoxMouseDownVertical.Checked;
			this.DialogResult = DialogResult.OK;
			this.Close();
		}
	}
}
