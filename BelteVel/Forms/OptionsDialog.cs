/*
 * Lays out a checked list, Set as Default, OK and Cancel from one list height, and runs a
 * subclass's ApplyOptions on OK before closing.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using GaldaBex;

namespace BelteVel.Forms
{
	/// <summary>
	/// The layout the workspace option dialogs share: a list of checked options, Set as Default,
	/// OK and Cancel. OK hands the choices to ApplyOptions, then closes the dialog.
	/// </summary>
	public abstract class OptionsDialog : System.Windows.Forms.Form
	{
		protected System.Windows.Forms.CheckedListBox checkedListBoxOptions;
		protected System.Windows.Forms.CheckBox checkBoxSetAsDefault;
		private System.Windows.Forms.Button buttonOK;
		private System.Windows.Forms.Button buttonCancel;

		protected OptionsDialog(string name, int listHeight)
		{
			InitializeComponent(name, listHeight);

			this.Icon = FenvoVan.CommonImages.ActiveIcon;
			this.Text = BaseConfiguration.IntelliGanttDisplayName;
		}

		protected abstract void ApplyOptions();

		/// <summary>
		/// Everything below the list is offset from listHeight. With 154, Set as Default sits at
		/// 174, the buttons at 208, and the client area is 243 high.
		/// </summary>
		private void InitializeComponent(string name, int listHeight)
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
			this.checkedListBoxOptions.Size = new System.Drawing.Size(376, listHeight);
			// 
			// checkBoxSetAsDefault
			// 
			this.checkBoxSetAsDefault.Location = new System.Drawing.Point(12, listHeight + 20);
			this.checkBoxSetAsDefault.Name = "checkBoxSetAsDefault";
			this.checkBoxSetAsDefault.Size = new System.Drawing.Size(200, 24);
			this.checkBoxSetAsDefault.Text = "Set as Default";
			// 
			// buttonOK
			// 
			this.buttonOK.Location = new System.Drawing.Point(232, listHeight + 54);
			this.buttonOK.Name = "buttonOK";
			this.buttonOK.Size = new System.Drawing.Size(75, 23);
			this.buttonOK.Text = UIConfiguration.OK;
			this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
			// 
			// buttonCancel
			// 
			this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.buttonCancel.Location = new System.Drawing.Point(313, listHeight + 54);
			this.buttonCancel.Name = "buttonCancel";
			this.buttonCancel.Size = new System.Drawing.Size(75, 23);
			this.buttonCancel.Text = UIConfiguration.Cancel;
			// 
			// the dialog
			// 
			this.AcceptButton = this.buttonOK;
			this.CancelButton = this.buttonCancel;
			this.ClientSize = new System.Drawing.Size(400, listHeight + 89);
			this.Controls.Add(this.checkedListBoxOptions);
			this.Controls.Add(this.checkBoxSetAsDefault);
			this.Controls.Add(this.buttonOK);
			this.Controls.Add(this.buttonCancel);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = name;
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.ResumeLayout(false);
		}

		private void buttonOK_Click(object sender, EventArgs e)
		{
			ApplyOptions();
			this.DialogResult = DialogResult.OK;
			this.Close();
		}
	}
}
