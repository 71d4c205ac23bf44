/*
 * Edits the user's e-mail address and display name. Captions come from ApplicationConfiguration's
 * label strings and the boxes from its stored ...Value properties. OK writes the trimmed text
 * back, while Cancel writes nothing.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using GaldaBex;

namespace BelteVel.Forms
{
	/// <summary>
	/// The user's e-mail address (which identifies the user and matches the user's accounts) and
	/// display name. OK writes both to ApplicationConfiguration, which the program saves at exit
	/// and reads back at the next start.
	/// </summary>
	public class UserSettings : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Label labelInformation;
		private System.Windows.Forms.Label labelEmail;
		private System.Windows.Forms.TextBox textBoxEmail;
		private System.Windows.Forms.Label labelDisplayName;
		private System.Windows.Forms.TextBox textBoxDisplayName;
		private System.Windows.Forms.Button buttonOK;
		private System.Windows.Forms.Button buttonCancel;

		public UserSettings()
		{
			InitializeComponent();

			this.Icon = FenvoVan.CommonImages.ActiveIcon;
			this.Text = BaseConfiguration.IntelliGanttDisplayName;

			this.labelInformation.Text = ApplicationConfiguration.cUserSettingsInformationDefault;
			this.labelEmail.Text = ApplicationConfiguration.UserEmail;
			this.labelDisplayName.Text = ApplicationConfiguration.UserDisplayName;
			this.buttonOK.Text = ApplicationConfiguration.OK;
			this.buttonCancel.Text = ApplicationConfiguration.Cancel;

			this.textBoxEmail.Text = ApplicationConfiguration.UserEmailValue;
			this.textBoxDisplayName.Text = ApplicationConfiguration.UserDisplayNameValue;
		}

		/// <summary>
		/// labelInformation gets 70 pixels of height above the two fields for the information text.
		/// </summary>
		private void InitializeComponent()
		{
			this.labelInformation = new System.Windows.Forms.Label();
			this.labelEmail = new System.Windows.Forms.Label();
			this.textBoxEmail = new System.Windows.Forms.TextBox();
			this.labelDisplayName = new System.Windows.Forms.Label();
			this.textBoxDisplayName = new System.Windows.Forms.TextBox();
			this.buttonOK = new System.Windows.Forms.Button();
			this.buttonCancel = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// labelInformation
			// 
			this.labelInformation.Location = new System.Drawing.Point(12, 9);
			this.labelInformation.Name = "labelInformation";
			this.labelInformation.Size = new System.Drawing.Size(376, 70);
			// 
			// labelEmail
			// 
			this.labelEmail.Location = new System.Drawing.Point(12, 90);
			this.labelEmail.Name = "labelEmail";
			this.labelEmail.Size = new System.Drawing.Size(120, 20);
			// 
			// textBoxEmail
			// 
			this.textBoxEmail.Location = new System.Drawing.Point(138, 87);
			this.textBoxEmail.Name = "textBoxEmail";
			this.textBoxEmail.Size = new System.Drawing.Size(250, 20);
			// 
			// labelDisplayName
			// 
			this.labelDisplayName.Location = new System.Drawing.Point(12, 119);
			this.labelDisplayName.Name = "labelDisplayName";
			this.labelDisplayName.Size = new System.Drawing.Size(120, 20);
			// 
			// textBoxDisplayName
			// 
			this.textBoxDisplayName.Location = new System.Drawing.Point(138, 116);
			this.textBoxDisplayName.Name = "textBoxDisplayName";
			this.textBoxDisplayName.Size = new System.Drawing.Size(250, 20);
			// 
			// buttonOK
			// 
			this.buttonOK.Location = new System.Drawing.Point(232, 152);
			this.buttonOK.Name = "buttonOK";
			this.buttonOK.Size = new System.Drawing.Size(75, 23);
			this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
			// 
			// buttonCancel
			// 
			this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.buttonCancel.Location = new System.Drawing.Point(313, 152);
			this.buttonCancel.Name = "buttonCancel";
			this.buttonCancel.Size = new System.Drawing.Size(75, 23);
			// 
			// UserSettings
			// 
			this.AcceptButton = this.buttonOK;
			this.CancelButton = this.buttonCancel;
			this.ClientSize = new System.Drawing.Size(400, 187);
			this.Controls.Add(this.labelInformation);
			this.Controls.Add(this.labelEmail);
			this.Controls.Add(this.textBoxEmail);
			this.Controls.Add(this.labelDisplayName);
			this.Controls.Add(this.textBoxDisplayName);
			this.Controls.Add(this.buttonOK);
			this.Controls.Add(this.buttonCancel);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "UserSettings";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		private void buttonOK_Click(object sender, EventArgs e)
		{
			// Trimming drops spaces around the text, so a name typed with a trailing space is
			// stored without it, and an all-space entry is stored empty.
			ApplicationConfiguration.UserEmailValue = this.textBoxEmail.Text.Trim();
			ApplicationConfiguration.UserDisplayNameValue = this.textBoxDisplayName.Text.Trim();
			this.DialogResult = DialogResult.OK;
			this.Close();
		}
	}
}
