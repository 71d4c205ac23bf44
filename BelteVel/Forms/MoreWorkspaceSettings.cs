/*
 * Edits two time-zone settings of a workspace and shows its server address as a link. The
 * constructor reads the workspace, the check box decides whether the hour field can be edited, and
 * OK writes both values back. Cancel writes nothing.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using DorveNex;
using GaldaBex;

namespace BelteVel.Forms
{
	/// <summary>
	/// The server settings of a SharePoint workspace beyond its field switches: a link to the
	/// server, and the server's time zone, either taken from the server at each sync or set here
	/// by hand in hours from GMT. OK writes them to the workspace.
	/// </summary>
	public class MoreWorkspaceSettings : System.Windows.Forms.Form
	{
		private IWorkspace mWorkspace;
		private System.Windows.Forms.LinkLabel linkLabelServer;
		private System.Windows.Forms.CheckBox checkBoxServerAutoTimezone;
		private System.Windows.Forms.Label labelServerTimeZone;
		private System.Windows.Forms.NumericUpDown numericServerTimeZone;
		private System.Windows.Forms.Button buttonOK;
		private System.Windows.Forms.Button buttonCancel;

		public MoreWorkspaceSettings(IWorkspace iw)
		{
			InitializeComponent();

			this.Icon = FenvoVan.CommonImages.ActiveIcon;
			this.Text = BaseConfiguration.IntelliGanttDisplayName;

			mWorkspace = iw;

			this.linkLabelServer.Text = mWorkspace.ServerURL;
			this.checkBoxServerAutoTimezone.Text = ApplicationConfiguration.CheckBoxServerAutoTimezone;
			this.labelServerTimeZone.Text = ApplicationConfiguration.LabelServerTimeZone;
			this.buttonOK.Text = ApplicationConfiguration.OK;
			this.buttonCancel.Text = ApplicationConfiguration.Cancel;

			this.checkBoxServerAutoTimezone.Checked = mWorkspace.ServerAutoTimezone;
			// The field accepts whole hours from -12 to 14, a range set in InitializeComponent
			// before this line. A stored zone outside that range makes the NumericUpDown throw.
			this.numericServerTimeZone.Value = mWorkspace.ServerTimezone;
			// Set directly as well, because setting Checked above raises CheckedChanged only when
			// the value actually changes.
			this.numericServerTimeZone.Enabled = !mWorkspace.ServerAutoTimezone;
		}

		private void InitializeComponent()
		{
			this.linkLabelServer = new System.Windows.Forms.LinkLabel();
			this.checkBoxServerAutoTimezone = new System.Windows.Forms.CheckBox();
			this.labelServerTimeZone = new System.Windows.Forms.Label();
			this.numericServerTimeZone = new System.Windows.Forms.NumericUpDown();
			this.buttonOK = new System.Windows.Forms.Button();
			this.buttonCancel = new System.Windows.Forms.Button();
			((System.ComponentModel.ISupportInitialize)(this.numericServerTimeZone)).BeginInit();
			this.SuspendLayout();
			// 
			// linkLabelServer
			// 
			this.linkLabelServer.Location = new System.Drawing.Point(12, 12);
			this.linkLabelServer.Name = "linkLabelServer";
			this.linkLabelServer.Size = new System.Drawing.Size(376, 20);
			this.linkLabelServer.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabelServer_LinkClicked);
			// 
			// checkBoxServerAutoTimezone
			// 
			this.checkBoxServerAutoTimezone.Location = new System.Drawing.Point(12, 42);
			this.checkBoxServerAutoTimezone.Name = "checkBoxServerAutoTimezone";
			this.checkBoxServerAutoTimezone.Size = new System.Drawing.Size(376, 24);
			this.checkBoxServerAutoTimezone.CheckedChanged += new System.EventHandler(this.checkBoxServerAutoTimezone_CheckedChanged);
			// 
			// labelServerTimeZone
			// 
			this.labelServerTimeZone.Location = new System.Drawing.Point(12, 75);
			this.labelServerTimeZone.Name = "labelServerTimeZone";
			this.labelServerTimeZone.Size = new System.Drawing.Size(220, 20);
			// 
			// numericServerTimeZone
			// 
			this.numericServerTimeZone.Location = new System.Drawing.Point(238, 72);
			this.numericServerTimeZone.Maximum = new decimal(14);
			this.numericServerTimeZone.Minimum = new decimal(-12);
			this.numericServerTimeZone.Name = "numericServerTimeZone";
			this.numericServerTimeZone.Size = new System.Drawing.Size(60, 20);
			// 
			// buttonOK
			// 
			this.buttonOK.Location = new System.Drawing.Point(232, 110);
			this.buttonOK.Name = "buttonOK";
			this.buttonOK.Size = new System.Drawing.Size(75, 23);
			this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
			// 
			// buttonCancel
			// 
			this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.buttonCancel.Location = new System.Drawing.Point(313, 110);
			this.buttonCancel.Name = "buttonCancel";
			this.buttonCancel.Size = new System.Drawing.Size(75, 23);
			// 
			// MoreWorkspaceSettings
			// 
			this.AcceptButton = this.buttonOK;
			this.CancelButton = this.buttonCancel;
			this.ClientSize = new System.Drawing.Size(400, 145);
			this.Controls.Add(this.linkLabelServer);
			this.Controls.Add(this.checkBoxServerAutoTimezone);
			this.Controls.Add(this.labelServerTimeZone);
			this.Controls.Add(this.numericServerTimeZone);
			this.Controls.Add(this.buttonOK);
			this.Controls.Add(this.buttonCancel);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "MoreWorkspaceSettings";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			((System.ComponentModel.ISupportInitialize)(this.numericServerTimeZone)).EndInit();
			this.ResumeLayout(false);
		}

		private void linkLabelServer_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
		{
			// Opens the server URL as stored in the workspace, not the label text, by passing it
			// to Process.Start.
			System.Diagnostics.Process.Start(mWorkspace.ServerURL);
		}

		/// <summary>
		/// The hand-set time zone counts only when the server's own is not used.
		/// </summary>
		private void checkBoxServerAutoTimezone_CheckedChanged(object sender, EventArgs e)
		{
			this.numericServerTimeZone.Enabled = !this.checkBoxServerAutoTimezone.Checked;
		}

		private void buttonOK_Click(object sender, EventArgs e)
		{
			mWorkspace.ServerAutoTimezone = this.checkBoxServerAutoTimezone.Checked;
			// The hour is written even when the server's own zone is used, so a hand-set value is
			// kept.
			mWorkspace.ServerTimezone = (int)this.numericServerTimeZone.Value;
			this.DialogResult = DialogResult.OK;
			this.Close();
		}
	}
}
