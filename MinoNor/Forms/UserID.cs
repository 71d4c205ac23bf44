/*
 * A dialog fills a combo box with the IDs of the workspace channel's members and starts the box at
 * the workspace's current user ID. On OK it writes the box's text back as that user ID; Cancel
 * closes without writing.
 */
using System;
using System.Windows.Forms;

using GaldaBex;
using DorveNex;
using TDINETMemberModel;

namespace MinoNor.Forms
{
	/// <summary>
	/// Asks which member of the workspace the user is. OK makes the entered ID the workspace's
	/// user, so its channel can find the current member; Cancel leaves the workspace as it was.
	/// </summary>
	public class UserID : System.Windows.Forms.Form
	{
		private IWorkspace mWorkspace;

		private System.Windows.Forms.Label labelUserID;
		private System.Windows.Forms.ComboBox comboBoxUserID;
		private System.Windows.Forms.Button buttonOK;
		private System.Windows.Forms.Button buttonCancel;

		/// <summary>
		/// The list holds the IDs of the workspace's members; the box starts with the workspace's
		/// current user ID.
		/// </summary>
		public UserID(IWorkspace iw)
			{
			mWorkspace = iw;

			InitializeComponent();

			this.labelUserID.Text = ApplicationConfiguration.UserEmail;
			this.buttonOK.Text = ApplicationConfiguration.OK;
			this.buttonCancel.Text = ApplicationConfiguration.Cancel;

			foreach(Member member in iw.Channel.Members)
				{
				this.comboBoxUserID.Items.Add(member.ID);
				}

			// Text is set instead of a selected item, so the current ID shows even when no listed
			// member has it.
			this.comboBoxUserID.Text = iw.UserID;
			}

		private void InitializeComponent()
			{
			this.labelUserID = new System.Windows.Forms.Label();
			this.comboBoxUserID = new System.Windows.Forms.ComboBox();
			this.buttonOK = new System.Windows.Forms.Button();
			this.buttonCancel = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// labelUserID
			// 
			this.labelUserID.AutoSize = true;
			this.labelUserID.Location = new System.Drawing.Point(12, 15);
			this.labelUserID.Name = "labelUserID";
			this.labelUserID.TabIndex = 0;
			// 
			// comboBoxUserID
			// 
			this.comboBoxUserID.Location = new System.Drawing.Point(15, 35);
			this.comboBoxUserID.Name = "comboBoxUserID";
			this.comboBoxUserID.Size = new System.Drawing.Size(291, 21);
			this.comboBoxUserID.TabIndex = 1;
			// 
			// buttonOK
			// 
			this.buttonOK.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.buttonOK.Location = new System.Drawing.Point(150, 70);
			this.buttonOK.Name = "buttonOK";
			this.buttonOK.Size = new System.Drawing.Size(75, 23);
			this.buttonOK.TabIndex = 2;
			this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
			// 
			// buttonCancel
			// 
			this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.buttonCancel.Location = new System.Drawing.Point(231, 70);
			this.buttonCancel.Name = "buttonCancel";
			this.buttonCancel.Size = new System.Drawing.Size(75, 23);
			this.buttonCancel.TabIndex = 3;
			// 
			// UserID
			// 
			this.AcceptButton = this.buttonOK;
			this.CancelButton = this.buttonCancel;
			this.ClientSize = new System.Drawing.Size(321, 105);
			this.Controls.Add(this.labelUserID);
			this.Controls.Add(this.comboBoxUserID);
			this.Controls.Add(this.buttonOK);
			this.Controls.Add(this.buttonCancel);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "UserID";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "User Identification";
			this.ResumeLayout(false);
			this.PerformLayout();
			}

		private void buttonOK_Click(object sender, EventArgs e)
			{
			// The text is stored as typed, so an ID that matches no member, or an empty box, is
			// saved too. The button's DialogResult of OK then closes the form after this handler
			// runs.
			mWorkspace.UserID = this.comboBoxUserID.Text;
			}
	}
}
