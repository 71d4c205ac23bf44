/*
 * A dialog loads a Leaf's display name, e-mail, description and hourly rate into its fields. OK
 * writes the edited values back to that same Leaf and closes with DialogResult OK. Cancel closes
 * through its own DialogResult and leaves the Leaf untouched.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using GaldaBex;
using MinoNor;

namespace SolveRex.Forms
{
	/// <summary>
	/// Edits a person of the People tree: display name, e-mail address, more information (the
	/// person's description) and hourly rate. OK writes them to the person's entry; the caller
	/// saves the people.
	/// </summary>
	public class EditPerson : System.Windows.Forms.Form
	{
		private Leaf mPerson;
		private System.Windows.Forms.Label labelDisplayName;
		private System.Windows.Forms.TextBox textBoxDisplayName;
		private System.Windows.Forms.Label labelEmailAddress;
		private System.Windows.Forms.TextBox textBoxEmailAddress;
		private System.Windows.Forms.Label labelMoreInfo;
		private System.Windows.Forms.TextBox textBoxMoreInfo;
		private System.Windows.Forms.Label labelHourlyRate;
		private System.Windows.Forms.NumericUpDown numericHourlyRate;
		private System.Windows.Forms.Button buttonOK;
		private System.Windows.Forms.Button buttonCancel;

		public EditPerson(Leaf person)
		{
			InitializeComponent();

			this.Icon = FenvoVan.CommonImages.ActiveIcon;
			this.Text = BaseConfiguration.IntelliGanttDisplayName;

			mPerson = person;

			this.labelDisplayName.Text = MemberConfiguration.DisplayName;
			this.labelEmailAddress.Text = MemberConfiguration.EmailAddress;
			this.labelMoreInfo.Text = MemberConfiguration.MoreInfo;
			this.labelHourlyRate.Text = MemberConfiguration.HourlyRate;
			this.buttonOK.Text = UIConfiguration.OK;
			this.buttonCancel.Text = UIConfiguration.Cancel;

			this.textBoxDisplayName.Text = mPerson.DisplayName;
			this.textBoxEmailAddress.Text = mPerson.Email;
			this.textBoxMoreInfo.Text = mPerson.Description;
			// NumericUpDown throws ArgumentOutOfRangeException for a value outside its range,
			// which InitializeComponent sets to 0 through 1000000. A stored rate must lie in that
			// range for the dialog to open.
			this.numericHourlyRate.Value = (decimal)mPerson.HourlyRate;
		}

		private void InitializeComponent()
		{
			this.labelDisplayName = new System.Windows.Forms.Label();
			this.textBoxDisplayName = new System.Windows.Forms.TextBox();
			this.labelEmailAddress = new System.Windows.Forms.Label();
			this.textBoxEmailAddress = new System.Windows.Forms.TextBox();
			this.labelMoreInfo = new System.Windows.Forms.Label();
			this.textBoxMoreInfo = new System.Windows.Forms.TextBox();
			this.labelHourlyRate = new System.Windows.Forms.Label();
			this.numericHourlyRate = new System.Windows.Forms.NumericUpDown();
			this.buttonOK = new System.Windows.Forms.Button();
			this.buttonCancel = new System.Windows.Forms.Button();
			((System.ComponentModel.ISupportInitialize)(this.numericHourlyRate)).BeginInit();
			this.SuspendLayout();
			// 
			// labelDisplayName
			// 
			this.labelDisplayName.Location = new System.Drawing.Point(12, 15);
			this.labelDisplayName.Name = "labelDisplayName";
			this.labelDisplayName.Size = new System.Drawing.Size(120, 20);
			// 
			// textBoxDisplayName
			// 
			this.textBoxDisplayName.Location = new System.Drawing.Point(138, 12);
			this.textBoxDisplayName.Name = "textBoxDisplayName";
			this.textBoxDisplayName.Size = new System.Drawing.Size(250, 20);
			// 
			// labelEmailAddress
			// 
			this.labelEmailAddress.Location = new System.Drawing.Point(12, 44);
			this.labelEmailAddress.Name = "labelEmailAddress";
			this.labelEmailAddress.Size = new System.Drawing.Size(120, 20);
			// 
			// textBoxEmailAddress
			// 
			this.textBoxEmailAddress.Location = new System.Drawing.Point(138, 41);
			this.textBoxEmailAddress.Name = "textBoxEmailAddress";
			this.textBoxEmailAddress.Size = new System.Drawing.Size(250, 20);
			// 
			// labelMoreInfo
			// 
			this.labelMoreInfo.Location = new System.Drawing.Point(12, 73);
			this.labelMoreInfo.Name = "labelMoreInfo";
			this.labelMoreInfo.Size = new System.Drawing.Size(120, 20);
			// 
			// textBoxMoreInfo
			// 
			this.textBoxMoreInfo.Location = new System.Drawing.Point(138, 70);
			this.textBoxMoreInfo.Multiline = true;
			this.textBoxMoreInfo.Name = "textBoxMoreInfo";
			this.textBoxMoreInfo.Size = new System.Drawing.Size(250, 60);
			// 
			// labelHourlyRate
			// 
			this.labelHourlyRate.Location = new System.Drawing.Point(12, 141);
			this.labelHourlyRate.Name = "labelHourlyRate";
			this.labelHourlyRate.Size = new System.Drawing.Size(120, 20);
			// 
			// numericHourlyRate
			// 
			this.numericHourlyRate.DecimalPlaces = 2;
			this.numericHourlyRate.Location = new System.Drawing.Point(138, 138);
			this.numericHourlyRate.Maximum = new decimal(1000000);
			this.numericHourlyRate.Name = "numericHourlyRate";
			this.numericHourlyRate.Size = new System.Drawing.Size(100, 20);
			// 
			// buttonOK
			// 
			this.buttonOK.Location = new System.Drawing.Point(232, 174);
			this.buttonOK.Name = "buttonOK";
			this.buttonOK.Size = new System.Drawing.Size(75, 23);
			this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
			// 
			// buttonCancel
			// 
			this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.buttonCancel.Location = new System.Drawing.Point(313, 174);
			this.buttonCancel.Name = "buttonCancel";
			this.buttonCancel.Size = new System.Drawing.Size(75, 23);
			// 
			// EditPerson
			// 
			this.AcceptButton = this.buttonOK;
			this.CancelButton = this.buttonCancel;
			this.ClientSize = new System.Drawing.Size(400, 209);
			this.Controls.Add(this.labelDisplayName);
			this.Controls.Add(this.textBoxDisplayName);
			this.Controls.Add(this.labelEmailAddress);
			this.Controls.Add(this.textBoxEmailAddress);
			this.Controls.Add(this.labelMoreInfo);
			this.Controls.Add(this.textBoxMoreInfo);
			this.Controls.Add(this.labelHourlyRate);
			this.Controls.Add(this.numericHourlyRate);
			this.Controls.Add(this.buttonOK);
			this.Controls.Add(this.buttonCancel);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "EditPerson";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			((System.ComponentModel.ISupportInitialize)(this.numericHourlyRate)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		private void buttonOK_Click(object sender, EventArgs e)
		{
			// Name and e-mail are trimmed, but the description keeps its whitespace and line
			// breaks because its box is multiline. The rate goes back from decimal to double.
			mPerson.DisplayName = this.textBoxDisplayName.Text.Trim();
			mPerson.Email = this.textBoxEmailAddress.Text.Trim();
			mPerson.Description = this.textBoxMoreInfo.Text;
			mPerson.HourlyRate = (double)this.numericHourlyRate.Value;
			// The OK button has no DialogResult of its own, so the result is set only after all
			// four fields are written, and then the form is closed explicitly.
			this.DialogResult = DialogResult.OK;
			this.Close();
		}
	}
}
