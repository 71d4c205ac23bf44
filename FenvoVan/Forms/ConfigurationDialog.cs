/*
 * Shows one row per distinct key with its current text and lets only the text column be edited. On
 * OK it writes back just the rows whose text differs from what getValue returns at that moment.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace FenvoVan.Forms
{
	//=============================================================
	// ConfigurationDialog
	//=============================================================
	/// <summary>
	/// Lists the given keys of one settings class beside their texts, for the user to edit. OK
	/// writes each changed text back through the class's SetValue (the program saves the settings
	/// at exit); Cancel changes nothing. The Configuration dialogs of FenvoVan.Forms.Application,
	/// .Domain, .Project, .Sharepoint and .UI are this dialog over their settings class.
	/// </summary>
	public class ConfigurationDialog : System.Windows.Forms.Form
	{
		private const int cKeyColumn = 0;
		private const int cTextColumn = 1;

		private System.Windows.Forms.DataGridView grid;
		private System.Windows.Forms.Button buttonOK;
		private System.Windows.Forms.Button buttonCancel;
		private Func<string, string> mGetValue;
		private Action<string, string> mSetValue;


		protected ConfigurationDialog(List<string> keys, Func<string, string> getValue, Action<string, string> setValue)
		{
			mGetValue = getValue;
			mSetValue = setValue;

			InitializeComponent();

			this.Icon = FenvoVan.CommonImages.ActiveIcon;
			this.Text = GaldaBex.BaseConfiguration.IntelliGanttDisplayName;

			// Distinct keeps a repeated key to one row, so OK never calls setValue twice for it.
			foreach (string key in keys.Distinct())
			{
				grid.Rows.Add(key, mGetValue(key));
			}
		}

		private void InitializeComponent()
		{
			this.grid = new System.Windows.Forms.DataGridView();
			this.buttonOK = new System.Windows.Forms.Button();
			this.buttonCancel = new System.Windows.Forms.Button();
			Panel panelButtons = new Panel();
			// 
			// grid
			// 
			this.grid.AllowUserToAddRows = false;
			this.grid.AllowUserToDeleteRows = false;
			this.grid.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
			this.grid.Columns.Add("Key", "Key");
			this.grid.Columns.Add("Text", "Text");
			this.grid.Columns[cKeyColumn].ReadOnly = true;
			this.grid.Dock = DockStyle.Fill;
			this.grid.Name = "grid";
			this.grid.RowHeadersVisible = false;
			// 
			// buttonOK
			// 
			this.buttonOK.Anchor = AnchorStyles.Top | AnchorStyles.Right;
			this.buttonOK.Location = new Point(292, 8);
			this.buttonOK.Name = "buttonOK";
			this.buttonOK.Size = new Size(75, 23);
			this.buttonOK.Text = "OK";
			this.buttonOK.Click += new EventHandler(this.buttonOK_Click);
			// 
			// buttonCancel
			// 
			this.buttonCancel.Anchor = AnchorStyles.Top | AnchorStyles.Right;
			this.buttonCancel.DialogResult = DialogResult.Cancel;
			this.buttonCancel.Location = new Point(373, 8);
			this.buttonCancel.Name = "buttonCancel";
			this.buttonCancel.Size = new Size(75, 23);
			this.buttonCancel.Text = "Cancel";
			// 
			// panelButtons
			// 
			panelButtons.Size = new Size(456, 40);
			panelButtons.Controls.Add(this.buttonOK);
			panelButtons.Controls.Add(this.buttonCancel);
			panelButtons.Dock = DockStyle.Bottom;
			// 
			// ConfigurationDialog
			// 
			this.AcceptButton = this.buttonOK;
			this.CancelButton = this.buttonCancel;
			this.ClientSize = new Size(456, 360);
			this.Controls.Add(this.grid);
			this.Controls.Add(panelButtons);
			this.MinimizeBox = false;
			this.Name = "ConfigurationDialog";
			this.ShowInTaskbar = false;
			this.StartPosition = FormStartPosition.CenterParent;
		}

		private void buttonOK_Click(object sender, EventArgs e)
		{
			// Commits a cell still being edited, so text typed without leaving the cell is
			// included.
			this.grid.EndEdit();
			foreach (DataGridViewRow row in this.grid.Rows)
			{
				string key = (string)row.Cells[cKeyColumn].Value;
				string text = (string)row.Cells[cTextColumn].Value ?? "";
				// Null on either side counts as empty. For example, if getValue gives null and the
				// cell is blank, nothing is written.
				if (text != (mGetValue(key) ?? ""))
				{
					mSetValue(key, text);
				}
			}
			this.DialogResult = DialogResult.OK;
			this.Close();
		}
	}
}
