/*
 * Shows a fixed-size dialog that collects a title, a description and a template ID, and asks the
 * SharePoint connection to create the list when OK is pressed. The constructor fills the template
 * list from SharePointTemplateSwitch. OK stays disabled until the title holds more than
 * whitespace. The result of CreateProject is kept, and the caller reads it through
 * NewTaskRequestor after the dialog closes.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using GaldaBex;
using MeldaNo;
using ValsaFen.Interfaces;

namespace FenvoVan.Forms.UI
{
	//=============================================================
	// AddSharePointTaskList
	//=============================================================
	/// <summary>
	/// Creates a new task list on the SharePoint site of the connection, from a title, a
	/// description and a list template. After OK, NewTaskRequestor is the new list's requestor, or
	/// null when the site did not create it.
	/// </summary>
	public class AddSharePointTaskList : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Label labelTitle;
		private System.Windows.Forms.TextBox textBoxTitle;
		private System.Windows.Forms.Label labelDescription;
		private System.Windows.Forms.TextBox textBoxDescription;
		private System.Windows.Forms.Label labelTemplates;
		private System.Windows.Forms.ListBox listBoxTemplates;
		private System.Windows.Forms.Button buttonOK;
		private System.Windows.Forms.Button buttonCancel;
		private ValsaFen.Implementations.SharePoint2007.Connection mConnection;
		private ITaskRequestor mNewTaskRequestor = null;


		public AddSharePointTaskList(ValsaFen.Implementations.SharePoint2007.Connection connection)
		{
			mConnection = connection;

			InitializeComponent();
			// Runs after InitializeComponent because it writes the Text of controls that exist
			// only once that method has created them.
			InitializeConfiguration();

			this.Icon = FenvoVan.CommonImages.ActiveIcon;

			// The templates whose lists are task lists; the first is the one new lists use.
			foreach (SharePointTemplateSwitch templateSwitch in SharePointTemplateSwitch.ToList(SharePointTemplateSwitch.DefaultSharePointTemplateSwitches))
			{
				this.listBoxTemplates.Items.Add(templateSwitch.TemplateID);
			}
			if (this.listBoxTemplates.Items.Count > 0)
			{
				// Preselecting the first template keeps SelectedItem non-null for the cast in
				// buttonOK_Click. With no templates it stays null, and null is passed on.
				this.listBoxTemplates.SelectedIndex = 0;
			}
		}

		public string TaskListTitle
		{
			// Setting the text raises TextChanged, so a non-blank title passed in here enables OK
			// before the dialog shows.
			set { this.textBoxTitle.Text = value; }
		}

		public string TaskListDescription
		{
			set { this.textBoxDescription.Text = value; }
		}

		public ITaskRequestor NewTaskRequestor
		{
			get { return mNewTaskRequestor; }
		}

		public void InitializeConfiguration()
		{
			this.Text = BaseConfiguration.IntelliGanttDisplayName;
			this.labelTitle.Text = ApplicationConfiguration.SharePointTaskListTitle;
			this.labelDescription.Text = ApplicationConfiguration.SharePointTaskListDescription;
			this.labelTemplates.Text = ApplicationConfiguration.ListBoxTemplates;
			this.buttonOK.Text = ApplicationConfiguration.OK;
			this.buttonCancel.Text = ApplicationConfiguration.Cancel;
		}

		private void InitializeComponent()
		{
			this.labelTitle = new System.Windows.Forms.Label();
			this.textBoxTitle = new System.Windows.Forms.TextBox();
			this.labelDescription = new System.Windows.Forms.Label();
			this.textBoxDescription = new System.Windows.Forms.TextBox();
			this.labelTemplates = new System.Windows.Forms.Label();
			this.listBoxTemplates = new System.Windows.Forms.ListBox();
			this.buttonOK = new System.Windows.Forms.Button();
			this.buttonCancel = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// labelTitle
			// 
			this.labelTitle.Location = new Point(12, 15);
			this.labelTitle.Name = "labelTitle";
			this.labelTitle.Size = new Size(90, 20);
			// 
			// textBoxTitle
			// 
			this.textBoxTitle.Location = new Point(108, 12);
			this.textBoxTitle.Name = "textBoxTitle";
			this.textBoxTitle.Size = new Size(280, 20);
			this.textBoxTitle.TextChanged += new EventHandler(this.textBoxTitle_TextChanged);
			// 
			// labelDescription
			// 
			this.labelDescription.Location = new Point(12, 44);
			this.labelDescription.Name = "labelDescription";
			this.labelDescription.Size = new Size(90, 20);
			// 
			// textBoxDescription
			// 
			this.textBoxDescription.Location = new Point(108, 41);
			this.textBoxDescription.Multiline = true;
			this.textBoxDescription.Name = "textBoxDescription";
			this.textBoxDescription.Size = new Size(280, 60);
			// 
			// labelTemplates
			// 
			this.labelTemplates.Location = new Point(12, 110);
			this.labelTemplates.Name = "labelTemplates";
			this.labelTemplates.Size = new Size(90, 20);
			// 
			// listBoxTemplates
			// 
			this.listBoxTemplates.Location = new Point(108, 110);
			this.listBoxTemplates.Name = "listBoxTemplates";
			this.listBoxTemplates.Size = new Size(280, 56);
			// 
			// buttonOK
			// 
			this.buttonOK.Enabled = false;
			this.buttonOK.Location = new Point(232, 178);
			this.buttonOK.Name = "buttonOK";
			this.buttonOK.Size = new Size(75, 23);
			this.buttonOK.Click += new EventHandler(this.buttonOK_Click);
			// 
			// buttonCancel
			// 
			this.buttonCancel.DialogResult = DialogResult.Cancel;
			this.buttonCancel.Location = new Point(313, 178);
			this.buttonCancel.Name = "buttonCancel";
			this.buttonCancel.Size = new Size(75, 23);
			// 
			// AddSharePointTaskList
			// 
			this.AcceptButton = this.buttonOK;
			this.CancelButton = this.buttonCancel;
			this.ClientSize = new Size(400, 213);
			this.Controls.Add(this.labelTitle);
			this.Controls.Add(this.textBoxTitle);
			this.Controls.Add(this.labelDescription);
			this.Controls.Add(this.textBoxDescription);
			this.Controls.Add(this.labelTemplates);
			this.Controls.Add(this.listBoxTemplates);
			this.Controls.Add(this.buttonOK);
			this.Controls.Add(this.buttonCancel);
			this.FormBorderStyle = FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "AddSharePointTaskList";
			this.ShowInTaskbar = false;
			this.StartPosition = FormStartPosition.CenterParent;
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		/// <summary>
		/// A list needs a title.
		/// </summary>
		private void textBoxTitle_TextChanged(object sender, EventArgs e)
		{
			// Because of the trim, a title of only spaces, such as "   ", keeps OK disabled.
			this.buttonOK.Enabled = this.textBoxTitle.Text.Trim().Length > 0;
		}

		private void buttonOK_Click(object sender, EventArgs e)
		{
			using (new TDWaitCursor())
			{
				// The title is sent trimmed, but the description is sent as typed. DialogResult
				// becomes OK even when CreateProject returns null, so callers must check
				// NewTaskRequestor.
				mNewTaskRequestor = mConnection.CreateProject(this.textBoxTitle.Text.Trim(), this.textBoxDescription.Text, (string)this.listBoxTemplates.SelectedItem);
			}
			this.DialogResult = DialogResult.OK;
			this.Close();
		}
	}
}
