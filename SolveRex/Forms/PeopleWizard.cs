/*
 * Radio buttons choose where new people come from. The manual panel builds one Member from the
 * typed fields, and the Outlook panel lists contacts that Go fetches. Add passes each Member to
 * addPerson, which picks the target group from the tree's selection, has Domain create the person
 * there and adds a node only if none with that ID exists. The form stays open after Add, so
 * several people can be added before Close.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using BelteVel;
using GaldaBex;
using MinoNor;
using TDINETMemberModel;

namespace SolveRex.Forms
{
	/// <summary>
	/// Adds people to the People tree, typed in by hand or taken from the Outlook contacts. A new
	/// person goes under the selected group of the tree (under the group of a selected person, or
	/// under the top when nothing is selected); the e-mail address is the person's ID, so a person
	/// already in the pool is not added twice. The caller saves the people afterwards.
	/// SharePoint and Windows Messenger are shown as sources but have no people source to read.
	/// </summary>
	public class PeopleWizard : System.Windows.Forms.Form
	{
		/// <summary>
		/// This is the caller's People tree. A node's Name is its item ID, and addPerson relies on
		/// this both to look up Domain items and to find existing person nodes.
		/// </summary>
		private TreeView mTreePeople;
		private System.Windows.Forms.RadioButton radioButtonManual;
		private System.Windows.Forms.RadioButton radioButtonSharePoint;
		private System.Windows.Forms.RadioButton radioButtonOutlook;
		private System.Windows.Forms.RadioButton radioButtonWindowsMessenger;
		private System.Windows.Forms.Label labelDescription;
		private System.Windows.Forms.Panel panelManual;
		private System.Windows.Forms.Label labelDisplayName;
		private System.Windows.Forms.TextBox textBoxDisplayName;
		private System.Windows.Forms.Label labelEmailAddress;
		private System.Windows.Forms.TextBox textBoxEmailAddress;
		private System.Windows.Forms.Label labelMoreInfo;
		private System.Windows.Forms.TextBox textBoxMoreInfo;
		private System.Windows.Forms.Label labelHourlyRate;
		private System.Windows.Forms.NumericUpDown numericHourlyRate;
		private System.Windows.Forms.Panel panelContacts;
		private System.Windows.Forms.CheckedListBox checkedListBoxContacts;
		private System.Windows.Forms.Button buttonGo;
		private System.Windows.Forms.Button buttonAdd;
		private System.Windows.Forms.Button buttonClose;

		public PeopleWizard(TreeView treePeople)
		{
			InitializeComponent();

			this.Icon = FenvoVan.CommonImages.ActiveIcon;
			this.Text = BaseConfiguration.IntelliGanttDisplayName;

			mTreePeople = treePeople;

			this.radioButtonManual.Text = MemberConfiguration.RButtonManual;
			this.radioButtonSharePoint.Text = MemberConfiguration.RButtonSharepoint;
			this.radioButtonOutlook.Text = MemberConfiguration.RButtonOutlook;
			this.radioButtonWindowsMessenger.Text = MemberConfiguration.RButtonWindowsMessenger;
			this.labelDisplayName.Text = MemberConfiguration.DisplayName;
			this.labelEmailAddress.Text = MemberConfiguration.EmailAddress;
			this.labelMoreInfo.Text = MemberConfiguration.MoreInfo;
			this.labelHourlyRate.Text = MemberConfiguration.HourlyRate;
			this.buttonGo.Text = MemberConfiguration.ButtonGo;
			this.buttonAdd.Text = MemberConfiguration.ButtonAdd;
			this.buttonClose.Text = MemberConfiguration.ButtonClose;

			// Checking Manual changes its state from unchecked, so it fires
			// radioButton_CheckedChanged. That handler sets the description, the visible panel and
			// the Add state for the start.
			this.radioButtonManual.Checked = true;
		}

		private void InitializeComponent()
		{
			this.radioButtonManual = new System.Windows.Forms.RadioButton();
			this.radioButtonSharePoint = new System.Windows.Forms.RadioButton();
			this.radioButtonOutlook = new System.Windows.Forms.RadioButton();
			this.radioButtonWindowsMessenger = new System.Windows.Forms.RadioButton();
			this.labelDescription = new System.Windows.Forms.Label();
			this.panelManual = new System.Windows.Forms.Panel();
			this.labelDisplayName = new System.Windows.Forms.Label();
			this.textBoxDisplayName = new System.Windows.Forms.TextBox();
			this.labelEmailAddress = new System.Windows.Forms.Label();
			this.textBoxEmailAddress = new System.Windows.Forms.TextBox();
			this.labelMoreInfo = new System.Windows.Forms.Label();
			this.textBoxMoreInfo = new System.Windows.Forms.TextBox();
			this.labelHourlyRate = new System.Windows.Forms.Label();
			this.numericHourlyRate = new System.Windows.Forms.NumericUpDown();
			this.panelContacts = new System.Windows.Forms.Panel();
			this.checkedListBoxContacts = new System.Windows.Forms.CheckedListBox();
			this.buttonGo = new System.Windows.Forms.Button();
			this.buttonAdd = new System.Windows.Forms.Button();
			this.buttonClose = new System.Windows.Forms.Button();
			((System.ComponentModel.ISupportInitialize)(this.numericHourlyRate)).BeginInit();
			this.panelManual.SuspendLayout();
			this.panelContacts.SuspendLayout();
			this.SuspendLayout();
			// 
			// radioButtonManual
			// 
			this.radioButtonManual.Location = new System.Drawing.Point(12, 12);
			this.radioButtonManual.Name = "radioButtonManual";
			this.radioButtonManual.Size = new System.Drawing.Size(180, 24);
			this.radioButtonManual.CheckedChanged += new System.EventHandler(this.radioButton_CheckedChanged);
			// 
			// radioButtonSharePoint
			// 
			this.radioButtonSharePoint.Enabled = false;
			this.radioButtonSharePoint.Location = new System.Drawing.Point(12, 36);
			this.radioButtonSharePoint.Name = "radioButtonSharePoint";
			this.radioButtonSharePoint.Size = new System.Drawing.Size(180, 24);
			this.radioButtonSharePoint.CheckedChanged += new System.EventHandler(this.radioButton_CheckedChanged);
			// 
			// radioButtonOutlook
			// 
			this.radioButtonOutlook.Location = new System.Drawing.Point(12, 60);
			this.radioButtonOutlook.Name = "radioButtonOutlook";
			this.radioButtonOutlook.Size = new System.Drawing.Size(180, 24);
			this.radioButtonOutlook.CheckedChanged += new System.EventHandler(this.radioButton_CheckedChanged);
			// 
			// radioButtonWindowsMessenger
			// 
			this.radioButtonWindowsMessenger.Enabled = false;
			this.radioButtonWindowsMessenger.Location = new System.Drawing.Point(12, 84);
			this.radioButtonWindowsMessenger.Name = "radioButtonWindowsMessenger";
			this.radioButtonWindowsMessenger.Size = new System.Drawing.Size(180, 24);
			this.radioButtonWindowsMessenger.CheckedChanged += new System.EventHandler(this.radioButton_CheckedChanged);
			// 
			// labelDescription
			// 
			this.labelDescription.Location = new System.Drawing.Point(200, 12);
			this.labelDescription.Name = "labelDescription";
			this.labelDescription.Size = new System.Drawing.Size(288, 96);
			// 
			// labelDisplayName
			// 
			this.labelDisplayName.Location = new System.Drawing.Point(0, 3);
			this.labelDisplayName.Name = "labelDisplayName";
			this.labelDisplayName.Size = new System.Drawing.Size(120, 20);
			// 
			// textBoxDisplayName
			// 
			this.textBoxDisplayName.Location = new System.Drawing.Point(126, 0);
			this.textBoxDisplayName.Name = "textBoxDisplayName";
			this.textBoxDisplayName.Size = new System.Drawing.Size(350, 20);
			// 
			// labelEmailAddress
			// 
			this.labelEmailAddress.Location = new System.Drawing.Point(0, 32);
			this.labelEmailAddress.Name = "labelEmailAddress";
			this.labelEmailAddress.Size = new System.Drawing.Size(120, 20);
			// 
			// textBoxEmailAddress
			// 
			this.textBoxEmailAddress.Location = new System.Drawing.Point(126, 29);
			this.textBoxEmailAddress.Name = "textBoxEmailAddress";
			this.textBoxEmailAddress.Size = new System.Drawing.Size(350, 20);
			this.textBoxEmailAddress.TextChanged += new System.EventHandler(this.textBoxEmailAddress_TextChanged);
			// 
			// labelMoreInfo
			// 
			this.labelMoreInfo.Location = new System.Drawing.Point(0, 61);
			this.labelMoreInfo.Name = "labelMoreInfo";
			this.labelMoreInfo.Size = new System.Drawing.Size(120, 20);
			// 
			// textBoxMoreInfo
			// 
			this.textBoxMoreInfo.Location = new System.Drawing.Point(126, 58);
			this.textBoxMoreInfo.Multiline = true;
			this.textBoxMoreInfo.Name = "textBoxMoreInfo";
			this.textBoxMoreInfo.Size = new System.Drawing.Size(350, 60);
			// 
			// labelHourlyRate
			// 
			this.labelHourlyRate.Location = new System.Drawing.Point(0, 129);
			this.labelHourlyRate.Name = "labelHourlyRate";
			this.labelHourlyRate.Size = new System.Drawing.Size(120, 20);
			// 
			// numericHourlyRate
			// 
			this.numericHourlyRate.DecimalPlaces = 2;
			this.numericHourlyRate.Location = new System.Drawing.Point(126, 126);
			this.numericHourlyRate.Maximum = new decimal(1000000);
			this.numericHourlyRate.Name = "numericHourlyRate";
			this.numericHourlyRate.Size = new System.Drawing.Size(100, 20);
			// 
			// panelManual
			// 
			this.panelManual.Controls.Add(this.labelDisplayName);
			this.panelManual.Controls.Add(this.textBoxDisplayName);
			this.panelManual.Controls.Add(this.labelEmailAddress);
			this.panelManual.Controls.Add(this.textBoxEmailAddress);
			this.panelManual.Controls.Add(this.labelMoreInfo);
			this.panelManual.Controls.Add(this.textBoxMoreInfo);
			this.panelManual.Controls.Add(this.labelHourlyRate);
			this.panelManual.Controls.Add(this.numericHourlyRate);
			this.panelManual.Location = new System.Drawing.Point(12, 118);
			this.panelManual.Name = "panelManual";
			this.panelManual.Size = new System.Drawing.Size(476, 160);
			// 
			// checkedListBoxContacts
			// 
			this.checkedListBoxContacts.CheckOnClick = true;
			this.checkedListBoxContacts.DisplayMember = "DisplayName";
			this.checkedListBoxContacts.Location = new System.Drawing.Point(0, 0);
			this.checkedListBoxContacts.Name = "checkedListBoxContacts";
			this.checkedListBoxContacts.Size = new System.Drawing.Size(390, 154);
			// 
			// buttonGo
			// 
			this.buttonGo.Location = new System.Drawing.Point(401, 0);
			this.buttonGo.Name = "buttonGo";
			this.buttonGo.Size = new System.Drawing.Size(75, 23);
			this.buttonGo.Click += new System.EventHandler(this.buttonGo_Click);
			// 
			// panelContacts
			// 
			this.panelContacts.Controls.Add(this.checkedListBoxContacts);
			this.panelContacts.Controls.Add(this.buttonGo);
			this.panelContacts.Location = new System.Drawing.Point(12, 118);
			this.panelContacts.Name = "panelContacts";
			this.panelContacts.Size = new System.Drawing.Size(476, 160);
			this.panelContacts.Visible = false;
			// 
			// buttonAdd
			// 
			this.buttonAdd.Enabled = false;
			this.buttonAdd.Location = new System.Drawing.Point(332, 290);
			this.buttonAdd.Name = "buttonAdd";
			this.buttonAdd.Size = new System.Drawing.Size(75, 23);
			this.buttonAdd.Click += new System.EventHandler(this.buttonAdd_Click);
			// 
			// buttonClose
			// 
			this.buttonClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.buttonClose.Location = new System.Drawing.Point(413, 290);
			this.buttonClose.Name = "buttonClose";
			this.buttonClose.Size = new System.Drawing.Size(75, 23);
			// 
			// PeopleWizard
			// 
			this.CancelButton = this.buttonClose;
			this.ClientSize = new System.Drawing.Size(500, 325);
			this.Controls.Add(this.radioButtonManual);
			this.Controls.Add(this.radioButtonSharePoint);
			this.Controls.Add(this.radioButtonOutlook);
			this.Controls.Add(this.radioButtonWindowsMessenger);
			this.Controls.Add(this.labelDescription);
			this.Controls.Add(this.panelManual);
			this.Controls.Add(this.panelContacts);
			this.Controls.Add(this.buttonAdd);
			this.Controls.Add(this.buttonClose);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "PeopleWizard";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			((System.ComponentModel.ISupportInitialize)(this.numericHourlyRate)).EndInit();
			this.panelManual.ResumeLayout(false);
			this.panelManual.PerformLayout();
			this.panelContacts.ResumeLayout(false);
			this.ResumeLayout(false);
		}

		/// <summary>
		/// Shows the description and the input of the chosen source.
		/// </summary>
		private void radioButton_CheckedChanged(object sender, EventArgs e)
		{
			if (this.radioButtonManual.Checked)
			{
				this.labelDescription.Text = MemberConfiguration.ManualDescription;
			}
			else if (this.radioButtonSharePoint.Checked)
			{
				this.labelDescription.Text = MemberConfiguration.SharePointDescription;
			}
			else if (this.radioButtonOutlook.Checked)
			{
				this.labelDescription.Text = MemberConfiguration.OutlookDescription;
			}
			else if (this.radioButtonWindowsMessenger.Checked)
			{
				this.labelDescription.Text = MemberConfiguration.WindowsMessengerDescription;
			}
			this.panelManual.Visible = this.radioButtonManual.Checked;
			// Only Outlook shows the contacts panel. The disabled SharePoint and Messenger buttons
			// would show neither panel.
			this.panelContacts.Visible = this.radioButtonOutlook.Checked;
			// Add depends on the source: manual needs a non-blank e-mail, and Outlook needs
			// contacts already listed. Example: switching back to Outlook after a Go that found 3
			// contacts enables Add again, even if none of them is ticked.
			this.buttonAdd.Enabled = this.radioButtonManual.Checked
				? this.textBoxEmailAddress.Text.Trim().Length > 0
				: this.checkedListBoxContacts.Items.Count > 0;
		}

		/// <summary>
		/// The e-mail address is the new person's ID, so a person needs one.
		/// </summary>
		private void textBoxEmailAddress_TextChanged(object sender, EventArgs e)
		{
			// Whitespace-only text counts as empty, which matches the Trim used when building the
			// Member. Clearing the box after an Add also fires this handler and disables Add.
			this.buttonAdd.Enabled = this.textBoxEmailAddress.Text.Trim().Length > 0;
		}

		/// <summary>
		/// Lists the Outlook contacts, all ticked.
		/// </summary>
		private void buttonGo_Click(object sender, EventArgs e)
		{
			// The list is cleared first, so clicking Go again replaces the contacts instead of
			// adding duplicates.
			this.checkedListBoxContacts.Items.Clear();
			// The using block disposes the TDWaitCursor whether or not reading the contacts
			// throws.
			using (new MeldaNo.TDWaitCursor())
			{
				foreach (Member contact in new ValneMex.Outlook.Integrator().GetOutlookInfo())
				{
					// Each contact is added already ticked, so Add takes all of them unless some
					// are unticked. The list shows each contact's DisplayName through
					// DisplayMember.
					this.checkedListBoxContacts.Items.Add(contact, true);
				}
			}
			this.buttonAdd.Enabled = this.checkedListBoxContacts.Items.Count > 0;
		}

		private void buttonAdd_Click(object sender, EventArgs e)
		{
			if (this.radioButtonManual.Checked)
			{
				// The trimmed e-mail becomes both the Member ID and its Email, so the two always
				// match for a person entered by hand. The more-info text goes to Notes.
				Member member = new Member(this.textBoxEmailAddress.Text.Trim());
				member.Email = member.ID;
				member.DisplayName = this.textBoxDisplayName.Text.Trim();
				member.Notes = this.textBoxMoreInfo.Text;
				member.HourlyRate = (double)this.numericHourlyRate.Value;
				addPerson(member);

				// The fields are reset for the next person. Clearing the e-mail box fires its
				// TextChanged handler, which disables Add.
				this.textBoxDisplayName.Text = "";
				this.textBoxEmailAddress.Text = "";
				this.textBoxMoreInfo.Text = "";
				this.numericHourlyRate.Value = 0;
			}
			else
			{
				// Only ticked contacts are passed on. A contact whose ID already has a node in the
				// tree gets no second node.
				foreach (Member contact in this.checkedListBoxContacts.CheckedItems)
				{
					addPerson(contact);
				}
			}
		}

		/// <summary>
		/// Puts the member in the people pool and its node under the selected group.
		/// </summary>
		private void addPerson(Member member)
		{
			// The target group is the selected node, or the first root node when nothing is
			// selected, so the tree needs at least one root. When the selection is a person (a
			// Leaf), its parent is used. Example: with person P selected in group G, the new
			// person goes under G.
			TreeNode groupNode = mTreePeople.SelectedNode;
			if (groupNode == null)
			{
				groupNode = mTreePeople.Nodes[0];
			}
			else if (Domain.GetItem(groupNode.Name) is Leaf)
			{
				groupNode = groupNode.Parent;
			}

			// The node check runs after CreatePerson, so it guards only the tree. A node is added
			// only when no node anywhere in the tree (searchAllChildren is true) has the person's
			// ID as its key.
			Leaf person = Domain.CreatePerson(groupNode.Name, member);
			if (mTreePeople.Nodes.Find(person.ID, true).Length == 0)
			{
				// The node's key is the person ID, which keeps the Find above and the Name lookups
				// in addPerson working. Expand makes the new node visible under its group.
				TreeNode personNode = groupNode.Nodes.Add(person.ID, person.DisplayName);
				UIUtilities.SetImageToItem(UIUtilities.TreeViews.People, person, personNode);
				groupNode.Expand();
			}
		}
	}
}
