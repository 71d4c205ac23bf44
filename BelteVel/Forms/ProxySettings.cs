/*
 * Edits the application's proxy server name and port. The constructor fills captions and values
 * from ApplicationConfiguration, and OK writes them back; Cancel writes nothing.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using GaldaBex;

namespace BelteVel.Forms
{
	/// <summary>
	/// The proxy server and port that server connections go through. OK writes both to
	/// ApplicationConfiguration; a blank server or port 0 means no proxy (HasProxy).
	/// </summary>
	public class ProxySettings : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Label labelServer;
		private System.Windows.Forms.TextBox textBoxServer;
		private System.Windows.Forms.Label labelExample;
		private System.Windows.Forms.Label labelPort;
		private System.Windows.Forms.NumericUpDown numericPort;
		private System.Windows.Forms.Button buttonOK;
		private System.Windows.Forms.Button buttonCancel;

		public ProxySettings()
		{
			InitializeComponent();

			this.Icon = FenvoVan.CommonImages.ActiveIcon;
			this.Text = BaseConfiguration.IntelliGanttDisplayName;

			this.labelServer.Text = ApplicationConfiguration.ProxyServer;
			this.labelExample.Text = ApplicationConfiguration.ProxyServerExample;
			this.labelPort.Text = ApplicationConfiguration.ProxyPort;
			this.buttonOK.Text = ApplicationConfiguration.OK;
			this.buttonCancel.Text = ApplicationConfiguration.Cancel;

			this.textBoxServer.Text = ApplicationConfiguration.ProxyServerValue;
			// The port field runs from 0 to 65535, so a stored port outside that range makes the
			// NumericUpDown throw.
			this.numericPort.Value = ApplicationConfiguration.ProxyPortValue;
		}

		private void InitializeComponent()
		{
			this.labelServer = new System.Windows.Forms.Label();
			this.textBoxServer = new System.Windows.Forms.TextBox();
			this.labelExample = new System.Windows.Forms.Label();
			this.labelPort = new System.Windows.Forms.Label();
			this.numericPort = new System.Windows.Forms.NumericUpDown();
			this.buttonOK = new System.Windows.Forms.Button();
			this.buttonCancel = new System.Windows.Forms.Button();
			((System.ComponentModel.ISupportInitialize)(this.numericPort)).BeginInit();
			this.SuspendLayout();
			// 
			// labelServer
			// 
			this.labelServer.Location = new System.Drawing.Point(12, 15);
			this.labelServer.Name = "labelServer";
			this.labelServer.Size = new System.Drawing.Size(120, 20);
			// 
			// textBoxServer
			// 
			this.textBoxServer.Location = new System.Drawing.Point(138, 12);
			this.textBoxServer.Name = "textBoxServer";
			this.textBoxServer.Size = new System.Drawing.Size(250, 20);
			// 
			// labelExample
			// 
			this.labelExample.Location = new System.Drawing.Point(138, 36);
			this.labelExample.Name = "labelExample";
			this.labelExample.Size = new System.Drawing.Size(250, 20);
			// 
			// labelPort
			// 
			this.labelPort.Location = new System.Drawing.Point(12, 63);
			this.labelPort.Name = "labelPort";
			this.labelPort.Size = new System.Drawing.Size(120, 20);
			// 
			// numericPort
			// 
			this.numericPort.Location = new System.Drawing.Point(138, 60);
			this.numericPort.Maximum = new decimal(65535);
			this.numericPort.Name = "numericPort";
			this.numericPort.Size = new System.Drawing.Size(80, 20);
			// 
			// buttonOK
			// 
			this.buttonOK.Location = new System.Drawing.Point(232, 98);
			this.buttonOK.Name = "buttonOK";
			this.buttonOK.Size = new System.Drawing.Size(75, 23);
			this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
			// 
			// buttonCancel
			// 
			this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.buttonCancel.Location = new System.Drawing.Point(313, 98);
			this.buttonCancel.Name = "buttonCancel";
			this.buttonCancel.Size = new System.Drawing.Size(75, 23);
			// 
			// ProxySettings
			// 
			this.AcceptButton = this.buttonOK;
			this.CancelButton = this.buttonCancel;
			this.ClientSize = new System.Drawing.Size(400, 133);
			this.Controls.Add(this.labelServer);
			this.Controls.Add(this.textBoxServer);
			this.Controls.Add(this.labelExample);
			this.Controls.Add(this.labelPort);
			this.Controls.Add(this.numericPort);
			this.Controls.Add(this.buttonOK);
			this.Controls.Add(this.buttonCancel);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "ProxySettings";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			((System.ComponentModel.ISupportInitialize)(this.numericPort)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		private void buttonOK_Click(object sender, EventArgs e)
		{
			// Surrounding spaces are dropped, so " proxy " is stored as "proxy".
			ApplicationConfiguration.ProxyServerValue = this.textBoxServer.Text.Trim();
			// Value is a decimal bounded to 0..65535, so the cast to int cannot overflow.
			ApplicationConfiguration.ProxyPortValue = (int)this.numericPort.Value;
			this.DialogResult = DialogResult.OK;
			this.Close();
		}
	}
}
