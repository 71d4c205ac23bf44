/*
 * Collects a hyperlink's URL, display name and description in three text boxes. The edit
 * constructor pre-fills them from a Hyperlink. The read-only properties return whatever the boxes
 * hold, unvalidated and possibly empty, whichever button closed the form.
 */
using System;
using System.Windows.Forms;

using ElteNo;

namespace IxvaZo
{
    /// <summary>
    /// Asks for the URL, display name and description of a hyperlink, empty for a new link or
    /// filled from the link being edited. The caller reads the three texts after OK.
    /// </summary>
    public class AddEditLink : System.Windows.Forms.Form
    {
        private Label labelURL;
        private Label labelDisplayName;
        private Label labelDescription;
        private TextBox textURL;
        private TextBox textDisplayName;
        private TextBox textDescription;
        private Button buttonOK;
        private Button buttonCancel;

        public AddEditLink()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Chains to this() so the controls exist before they are filled. A null link throws when
        /// its URL is read.
        /// </summary>
        public AddEditLink(Hyperlink link) : this()
        {
            textURL.Text = link.URL;
            textDisplayName.Text = link.DisplayName;
            // The link's Notes fill the description box, so Description returns the edited Notes.
            textDescription.Text = link.Notes;
        }

        public string URLLink
        {
            get { return textURL.Text; }
        }

        public string DisplayName
        {
            get { return textDisplayName.Text; }
        }

        public string Description
        {
            get { return textDescription.Text; }
        }

        /// <summary>
        /// Tab indices 0 to 4 move focus URL, display name, description, OK, Cancel.
        /// </summary>
        private void InitializeComponent()
        {
            this.labelURL = new System.Windows.Forms.Label();
            this.labelDisplayName = new System.Windows.Forms.Label();
            this.labelDescription = new System.Windows.Forms.Label();
            this.textURL = new System.Windows.Forms.TextBox();
            this.textDisplayName = new System.Windows.Forms.TextBox();
            this.textDescription = new System.Windows.Forms.TextBox();
            this.buttonOK = new System.Windows.Forms.Button();
            this.buttonCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // labelURL
            // 
            this.labelURL.Location = new System.Drawing.Point(12, 15);
            this.labelURL.Name = "labelURL";
            this.labelURL.Size = new System.Drawing.Size(90, 20);
            this.labelURL.Text = "URL";
            // 
            // textURL
            // 
            this.textURL.Location = new System.Drawing.Point(108, 12);
            this.textURL.Name = "textURL";
            this.textURL.Size = new System.Drawing.Size(300, 22);
            this.textURL.TabIndex = 0;
            // 
            // labelDisplayName
            // 
            this.labelDisplayName.Location = new System.Drawing.Point(12, 45);
            this.labelDisplayName.Name = "labelDisplayName";
            this.labelDisplayName.Size = new System.Drawing.Size(90, 20);
            this.labelDisplayName.Text = "Display name";
            // 
            // textDisplayName
            // 
            this.textDisplayName.Location = new System.Drawing.Point(108, 42);
            this.textDisplayName.Name = "textDisplayName";
            this.textDisplayName.Size = new System.Drawing.Size(300, 22);
            this.textDisplayName.TabIndex = 1;
            // 
            // labelDescription
            // 
            this.labelDescription.Location = new System.Drawing.Point(12, 75);
            this.labelDescription.Name = "labelDescription";
            this.labelDescription.Size = new System.Drawing.Size(90, 20);
            this.labelDescription.Text = "Description";
            // 
            // textDescription
            // 
            this.textDescription.Location = new System.Drawing.Point(108, 72);
            this.textDescription.Multiline = true;
            this.textDescription.Name = "textDescription";
            this.textDescription.Size = new System.Drawing.Size(300, 60);
            this.textDescription.TabIndex = 2;
            // 
            // buttonOK
            // 
            this.buttonOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.buttonOK.Location = new System.Drawing.Point(252, 144);
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Size = new System.Drawing.Size(75, 26);
            this.buttonOK.TabIndex = 3;
            this.buttonOK.Text = "OK";
            // 
            // buttonCancel
            // 
            this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonCancel.Location = new System.Drawing.Point(333, 144);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(75, 26);
            this.buttonCancel.TabIndex = 4;
            this.buttonCancel.Text = "Cancel";
            // 
            // AddEditLink
            // 
            this.AcceptButton = this.buttonOK;
            this.CancelButton = this.buttonCancel;
            this.ClientSize = new System.Drawing.Size(420, 182);
            this.Controls.Add(this.labelURL);
            this.Controls.Add(this.textURL);
            this.Controls.Add(this.labelDisplayName);
            this.Controls.Add(this.textDisplayName);
            this.Controls.Add(this.labelDescription);
            this.Controls.Add(this.textDescription);
            this.Controls.Add(this.buttonOK);
            this.Controls.Add(this.buttonCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "AddEditLink";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Hyperlink";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
