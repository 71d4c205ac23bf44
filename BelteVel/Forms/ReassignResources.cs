/*
 * A dialog that lets the user pick a source resource and a target resource from two filtered lists
 * of the workspace project's resources, then moves the source's uses onto the target. The
 * constructor stores the workspace and fills both lists through load, which runs again whenever a
 * filter text changes or a reassignment succeeds. Each Reassign click either moves only the
 * assignments, when Keep Original Resource is checked, or changes the source ID to the target ID.
 * All clicks share one project transaction that the first click opens: OK commits it, and Cancel
 * or any other close aborts it if it is still open.
 */
#region Using directives

using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using GaldaBex;
using SymeRix;
using FenvoVan;
using FenvoVan.Forms.UI;
using MeldaNo;
using DorveNex;

#endregion

namespace BelteVel.Forms
{
	public sealed class ReassignResources : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Panel panelHeader;
		private FenvoVan.Banner tdBanner1;
		private System.ComponentModel.Container components = null;
		/// <summary>
		/// Set once in the constructor; load and both commit methods reach the project through it.
		/// </summary>
		private IWorkspace mWorkspace;
		private System.Windows.Forms.Label labelFromList;
		private System.Windows.Forms.Label labelToList;
		private C1.Win.C1Input.C1Button buttonCancel;
		private C1.Win.C1Input.C1Button buttonOK;
		private System.Windows.Forms.CheckBox checkBoxKeepOriginalResource;
		private FenvoVan.Banner banner1;
		private System.Windows.Forms.ListBox listBoxFrom;
		private System.Windows.Forms.ListBox listBoxTo;
		private C1.Win.C1Input.C1TextBox textBoxFromFilter;
		private C1.Win.C1Input.C1TextBox textBoxToFilter;
		private C1.Win.C1Input.C1Button buttonReassign;
		/// <summary>
		/// The font and the two brushes are used by listBox_DrawItem to paint the rows of both
		/// lists.
		/// </summary>
		private Font mFont = new Font("Corbel", 12, FontStyle.Regular, GraphicsUnit.Pixel);
		private Brush mBlackBrush = new SolidBrush(Color.Black);
		private Brush mWhiteBrush = new SolidBrush(Color.White);

		#region Constructor

		/// <summary>
		/// InitializeConfiguration must come after InitializeComponent, because it overwrites the
		/// texts on controls that InitializeComponent creates.
		/// </summary>
		public ReassignResources(IWorkspace iw)
		{
			InitializeComponent();
			InitializeConfiguration();
			// This replaces the icon that InitializeComponent loaded from the form's resources.
			this.Icon = FenvoVan.CommonImages.ActiveIcon;
			// This must be set before load(), which reads the project's resources.
			mWorkspace = iw;
			load();
		}

		#endregion

		#region Dispose(bool disposing)

		protected override void Dispose(bool disposing)
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#endregion

		#region Windows Form Designer generated code

		/// <summary>
		/// Both lists are owner-drawn with fixed 22-pixel rows, so listBox_DrawItem paints every
		/// row. Nothing here disables Reassign, so the guard in buttonReassign_Click handles a
		/// click made before both lists have a selection.
		/// </summary>
		private void InitializeComponent()
 		{
 			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ReassignResources));
 			this.panelHeader = new System.Windows.Forms.Panel();
 			this.banner1 = new FenvoVan.Banner();
 			this.buttonReassign = new C1.Win.C1Input.C1Button();
 			this.buttonOK = new C1.Win.C1Input.C1Button();
 			this.buttonCancel = new C1.Win.C1Input.C1Button();
 			this.labelFromList = new System.Windows.Forms.Label();
 			this.labelToList = new System.Windows.Forms.Label();
 			this.checkBoxKeepOriginalResource = new System.Windows.Forms.CheckBox();
 			this.listBoxFrom = new System.Windows.Forms.ListBox();
 			this.listBoxTo = new System.Windows.Forms.ListBox();
 			this.textBoxFromFilter = new C1.Win.C1Input.C1TextBox();
 			this.textBoxToFilter = new C1.Win.C1Input.C1TextBox();
 			this.panelHeader.SuspendLayout();
 			((System.ComponentModel.ISupportInitialize)(this.textBoxFromFilter)).BeginInit();
 			((System.ComponentModel.ISupportInitialize)(this.textBoxToFilter)).BeginInit();
 			this.SuspendLayout();
 			//
 			// panelHeader
 			//
 			this.panelHeader.Controls.Add(this.banner1);
 			this.panelHeader.Dock = System.Windows.Forms.DockStyle.Top;
 			this.panelHeader.Location = new System.Drawing.Point(0, 0);
 			this.panelHeader.Name = "panelHeader";
 			this.panelHeader.Size = new System.Drawing.Size(601, 62);
 			this.panelHeader.TabIndex = 0;
 			//
 			// banner1
 			//
 			this.banner1.AutoSize = true;
 			this.banner1.BackColor = System.Drawing.Color.White;
 			this.banner1.DisplayText = "How do I reassign resources?";
 			this.banner1.Dock = System.Windows.Forms.DockStyle.Fill;
 			this.banner1.Location = new System.Drawing.Point(0, 0);
 			this.banner1.Name = "banner1";
 			this.banner1.Size = new System.Drawing.Size(601, 62);
 			this.banner1.TabIndex = 0;
 			this.banner1.URI = new System.Uri("http://www.vendor.example/support/ReassignResources.html", System.UriKind.Absolute);
 			this.banner1.ConfigurationClicked += new System.EventHandler(this.banner1_ConfigurationClicked);
 			//
 			// buttonReassign
 			//
 			this.buttonReassign.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
 			this.buttonReassign.Location = new System.Drawing.Point(23, 348);
 			this.buttonReassign.Name = "buttonReassign";
 			this.buttonReassign.Size = new System.Drawing.Size(75, 23);
 			this.buttonReassign.TabIndex = 2;
 			this.buttonReassign.Text = "Reassign";
 			this.buttonReassign.VisualStyleBaseStyle = C1.Win.C1Input.VisualStyle.Office2007Blue;
 			this.buttonReassign.Click += new System.EventHandler(this.buttonReassign_Click);
 			//
 			// buttonOK
 			//
 			this.buttonOK.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
 			this.buttonOK.Location = new System.Drawing.Point(422, 348);
 			this.buttonOK.Name = "buttonOK";
 			this.buttonOK.Size = new System.Drawing.Size(75, 23);
 			this.buttonOK.TabIndex = 4;
 			this.buttonOK.Text = "OK";
 			this.buttonOK.VisualStyleBaseStyle = C1.Win.C1Input.VisualStyle.Office2007Blue;
 			this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
 			//
 			// buttonCancel
 			//
 			this.buttonCancel.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
 			this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
 			this.buttonCancel.Location = new System.Drawing.Point(503, 348);
 			this.buttonCancel.Name = "buttonCancel";
 			this.buttonCancel.Size = new System.Drawing.Size(75, 23);
 			this.buttonCancel.TabIndex = 5;
 			this.buttonCancel.Text = "Cancel";
 			this.buttonCancel.VisualStyleBaseStyle = C1.Win.C1Input.VisualStyle.Office2007Blue;
 			this.buttonCancel.Click += new System.EventHandler(this.buttonCancel_Click);
 			//
 			// labelFromList
 			//
 			this.labelFromList.Location = new System.Drawing.Point(20, 84);
 			this.labelFromList.MaximumSize = new System.Drawing.Size(574, 15);
 			this.labelFromList.Name = "labelFromList";
 			this.labelFromList.Size = new System.Drawing.Size(200, 15);
 			this.labelFromList.TabIndex = 1;
 			this.labelFromList.Text = "Change this resource...";
 			//
 			// labelToList
 			//
 			this.labelToList.Location = new System.Drawing.Point(319, 84);
 			this.labelToList.MaximumSize = new System.Drawing.Size(574, 15);
 			this.labelToList.Name = "labelToList";
 			this.labelToList.Size = new System.Drawing.Size(200, 15);
 			this.labelToList.TabIndex = 1;
 			this.labelToList.Text = "... to this resource";
 			//
 			// checkBoxKeepOriginalResource
 			//
 			this.checkBoxKeepOriginalResource.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
 			this.checkBoxKeepOriginalResource.AutoSize = true;
 			this.checkBoxKeepOriginalResource.Location = new System.Drawing.Point(121, 351);
 			this.checkBoxKeepOriginalResource.Name = "checkBoxKeepOriginalResource";
 			this.checkBoxKeepOriginalResource.Size = new System.Drawing.Size(150, 19);
 			this.checkBoxKeepOriginalResource.TabIndex = 3;
 			this.checkBoxKeepOriginalResource.Text = "Keep Original Resource";
 			this.checkBoxKeepOriginalResource.UseVisualStyleBackColor = true;
 			//
 			// listBoxFrom
 			//
 			this.listBoxFrom.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
 			this.listBoxFrom.FormattingEnabled = true;
 			this.listBoxFrom.ItemHeight = 22;
 			this.listBoxFrom.Location = new System.Drawing.Point(23, 141);
 			this.listBoxFrom.Name = "listBoxFrom";
 			this.listBoxFrom.Size = new System.Drawing.Size(256, 180);
 			this.listBoxFrom.TabIndex = 0;
 			this.listBoxFrom.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.listBox_DrawItem);
 			this.listBoxFrom.SelectedIndexChanged += new System.EventHandler(this.listBoxFrom_SelectedIndexChanged);
 			//
 			// listBoxTo
 			//
 			this.listBoxTo.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
 			this.listBoxTo.FormattingEnabled = true;
 			this.listBoxTo.ItemHeight = 22;
 			this.listBoxTo.Location = new System.Drawing.Point(322, 141);
 			this.listBoxTo.Name = "listBoxTo";
 			this.listBoxTo.Size = new System.Drawing.Size(256, 180);
 			this.listBoxTo.TabIndex = 1;
 			this.listBoxTo.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.listBox_DrawItem);
 			this.listBoxTo.SelectedIndexChanged += new System.EventHandler(this.listBoxTo_SelectedIndexChanged);
 			//
 			// textBoxFromFilter
 			//
 			this.textBoxFromFilter.Location = new System.Drawing.Point(23, 112);
 			this.textBoxFromFilter.Name = "textBoxFromFilter";
 			this.textBoxFromFilter.Size = new System.Drawing.Size(256, 23);
 			this.textBoxFromFilter.TabIndex = 6;
 			this.textBoxFromFilter.Tag = null;
 			this.textBoxFromFilter.TextDetached = true;
 			this.textBoxFromFilter.TextChanged += new System.EventHandler(this.textBoxFromFilter_TextChanged);
 			//
 			// textBoxToFilter
 			//
 			this.textBoxToFilter.Location = new System.Drawing.Point(322, 112);
 			this.textBoxToFilter.Name = "textBoxToFilter";
 			this.textBoxToFilter.Size = new System.Drawing.Size(256, 23);
 			this.textBoxToFilter.TabIndex = 6;
 			this.textBoxToFilter.Tag = null;
 			this.textBoxToFilter.TextDetached = true;
 			this.textBoxToFilter.TextChanged += new System.EventHandler(this.textBoxToFilter_TextChanged);
 			//
 			// ReassignResources
 			//
 			this.AcceptButton = this.buttonOK;
 			this.AutoScaleBaseSize = new System.Drawing.Size(6, 16);
 			this.BackColor = System.Drawing.Color.White;
 			this.CancelButton = this.buttonCancel;
 			this.ClientSize = new System.Drawing.Size(601, 383);
 			this.Controls.Add(this.textBoxToFilter);
 			this.Controls.Add(this.textBoxFromFilter);
 			this.Controls.Add(this.listBoxTo);
 			this.Controls.Add(this.listBoxFrom);
 			this.Controls.Add(this.checkBoxKeepOriginalResource);
 			this.Controls.Add(this.buttonCancel);
 			this.Controls.Add(this.buttonOK);
 			this.Controls.Add(this.buttonReassign);
 			this.Controls.Add(this.labelToList);
 			this.Controls.Add(this.labelFromList);
 			this.Controls.Add(this.panelHeader);
 			this.Font = new System.Drawing.Font("Corbel", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
 			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
 			this.HelpButton = true;
 			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
 			this.MaximizeBox = false;
 			this.MinimizeBox = false;
 			this.Name = "ReassignResources";
 			this.Text = "Associate Members with Resources";
 			this.panelHeader.ResumeLayout(false);
 			this.panelHeader.PerformLayout();
 			((System.ComponentModel.ISupportInitialize)(this.textBoxFromFilter)).EndInit();
 			((System.ComponentModel.ISupportInitialize)(this.textBoxToFilter)).EndInit();
 			this.ResumeLayout(false);
 			this.PerformLayout();

 		}

		#endregion

		#region EditConfiguration()

		public void EditConfiguration()
		{
			// The settings dialog receives only the keys that belong to this form.
			List<string> keys = UIConfiguration.ReassignResourcesKeys;
			Configuration configuration = new Configuration(keys);
			// Labels are reapplied only when the settings dialog is confirmed.
			if (configuration.ShowDialog(this) == DialogResult.OK)
			{
				InitializeConfiguration();
			}
			// A form shown with ShowDialog is not disposed when it closes, so it is disposed here.
			configuration.Dispose();
		}

		#endregion
		#region public InitializeConfiguration()

		/// <summary>
		/// Runs from the constructor and again after the settings are edited, replacing every
		/// designer text with the values from UIConfiguration.
		/// </summary>
		public void InitializeConfiguration()
		{
			Logger.EnteringMethod();
			this.Text = UIConfiguration.ReassignCaption;
			this.banner1.DisplayText = UIConfiguration.ReassignBanner;
			this.labelFromList.Text = UIConfiguration.ReassignFromThisResource;
			this.labelToList.Text = UIConfiguration.ReassignToThisResource;
			this.checkBoxKeepOriginalResource.Text = UIConfiguration.ReassignKeepOriginal;
			this.buttonReassign.Text = UIConfiguration.ReassignReassign;
			this.buttonOK.Text = UIConfiguration.OK;
			this.buttonCancel.Text = UIConfiguration.Cancel;
			Logger.ExitingMethod();
		}
		#endregion

		#region load()
		/// <summary>
		/// Clearing the lists also clears their selections. Both filters are read on every call, so
		/// a change to either filter rebuilds both lists. For example, the from filter "Dev" keeps
		/// "Developer" but drops "dev team", while an empty to filter keeps every resource.
		/// </summary>
		private void load()
		{
			listBoxFrom.Items.Clear();
			listBoxTo.Items.Clear();
			string fromFilter = this.textBoxFromFilter.Text;
			string toFilter = this.textBoxToFilter.Text;
			// Both lists come from the same resource collection with their own filters. Contains
			// is case-sensitive, and an empty filter shows every resource.
			foreach (Resource iri in mWorkspace.Project.Resources)
			{
				if (fromFilter == "" || iri.DisplayName.Contains(fromFilter))
				{
					listBoxFrom.Items.Add(iri);
				}
				if (toFilter == "" || iri.DisplayName.Contains(toFilter))
				{
					listBoxTo.Items.Add(iri);
				}
			}
		}
		#endregion

		#region private commitRemap
		/// <summary>
		/// Merges the source into the target by moving every use of the source ID onto the target
		/// ID. The return value tells the caller whether the list must be rebuilt.
		/// </summary>
		private bool commitRemap(Resource source, Resource target)
		{
			return mWorkspace.Project.ChangeID(source.ID, target.ID);
		}
		#endregion

		#region private commitReassign
		/// <summary>
		/// Moves only the assignments from the source to the target, so both resources stay in the
		/// project.
		/// </summary>
		private bool commitReassign(Resource source, Resource target)
		{
			return mWorkspace.Project.ChangeAssignment(source.ID, target.ID);
		}
		#endregion

		#region Button and combo box event handlers

		private void buttonReassign_Click(object sender, System.EventArgs e)
		{
			// Without this check, indexing Items with -1 would throw.
			if (listBoxFrom.SelectedIndex < 0 || listBoxTo.SelectedIndex < 0)
			{
				return;
			}

			// The cast holds because load adds only Resource objects to the lists.
			Resource from = (Resource)listBoxFrom.Items[listBoxFrom.SelectedIndex];
			Resource to = (Resource)listBoxTo.Items[listBoxTo.SelectedIndex];

			// Only the first reassignment opens the transaction. Every later click in the same
			// session joins it, so OK commits them all together and Cancel undoes them all
			// together.
			if (!mWorkspace.Project.HasTransaction)
			{
				mWorkspace.Project.OpenTransaction("Reassign Resources");
			}

			bool didReassign = false;
			// Checked keeps the source resource and moves only its assignments; unchecked merges
			// the source into the target.
			if (checkBoxKeepOriginalResource.Checked)
			{
				didReassign = commitReassign(from, to);
			}
			else
			{
				didReassign = commitRemap(from, to);
			}

			// Rebuilding the lists clears both selections, which disables Reassign until the user
			// picks a source and a target again.
			if (didReassign)
			{
				load();
			}
		}

		/// <summary>
		/// The commit runs only if at least one reassignment opened a transaction; with none, OK
		/// just closes the form.
		/// </summary>
		private void buttonOK_Click(object sender, System.EventArgs e)
		{
			if (mWorkspace.Project.HasTransaction)
			{
				mWorkspace.Project.CommitTransaction();
			}
			this.DialogResult = DialogResult.OK;
			this.Close();
		}

		/// <summary>
		/// Pressing Esc also runs this handler, because this button is the form's CancelButton.
		/// </summary>
		private void buttonCancel_Click(object sender, System.EventArgs e)
		{
			if (mWorkspace.Project.HasTransaction)
			{
				mWorkspace.Project.AbortTransaction();
			}
			this.DialogResult = DialogResult.Cancel;
			this.Close();
		}

		/// <summary>
		/// This covers closes that bypass both buttons, such as the title-bar close box. The base
		/// call runs first so that handlers can set Cancel, and a cancelled close leaves the
		/// transaction open for the dialog that stays on screen.
		/// </summary>
		protected override void OnFormClosing(FormClosingEventArgs e)
		{
			base.OnFormClosing(e);
			if (!e.Cancel && mWorkspace.Project.HasTransaction)
			{
				mWorkspace.Project.AbortTransaction();
			}
		}

		private void updateButtons()
		{
			// This uses the same rule as the guard in buttonReassign_Click.
			if (listBoxFrom.SelectedIndex >= 0 && listBoxTo.SelectedIndex >= 0)
			{
				buttonReassign.Enabled = true;
			}
			else
			{
				buttonReassign.Enabled = false;
			}
		}

		private void listBoxFrom_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			updateButtons();
		}

		private void listBoxTo_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			updateButtons();
		}
		#endregion

		#region paint Option listbox members
		/// <summary>
		/// Handles the rows of both lists. DrawBackground uses the selection colour for a selected
		/// row, and a row is drawn with Index -1 when an empty list has focus.
		/// </summary>
		private void listBox_DrawItem(object sender, System.Windows.Forms.DrawItemEventArgs e)
		{
			#region draw background
			e.DrawBackground();
			e.DrawFocusRectangle();

			// make sure this index is valid before drawing
			if (e.Index < 0)
			{
				return;
			}
			#endregion

			#region draw item

			ListBox lb = (ListBox)sender;
			Resource r = (Resource)lb.Items[e.Index];

			Point ptIcon;
			// Only resources with a server ID get the icon.
			if (r.HasServerID)
			{
				ptIcon = new Point(3, e.Bounds.Top + 2);
				e.Graphics.DrawImage(CommonImages.SpaceMember, ptIcon);	
			}

			// The text always leaves room for the icon, so names line up whether or not an icon is
			// drawn. For example, a 16-pixel-wide icon puts the text at x = 21.
			Point pt = new Point(3 + CommonImages.SpaceMember.Width + 2, e.Bounds.Top + 5);

			// For example, a resource named "Tester" with ID 7 is shown as "Tester <7>".
			string text = r.DisplayName + " <" + r.ID + ">";


			// White text is used only when State is exactly Selected; if any other flag is also
			// set, the text is black.
			if (e.State == DrawItemState.Selected)
			{
				e.Graphics.DrawString(text,	mFont, mWhiteBrush, pt);
			}
			else
			{
				e.Graphics.DrawString(text, mFont, mBlackBrush, pt);
			}
			#endregion
		}
		#endregion

		/// <summary>
		/// The banner's configuration link opens the label settings for this form.
		/// </summary>
		private void banner1_ConfigurationClicked(object sender, EventArgs e)
		{
			EditConfiguration();
		}

		/// <summary>
		/// Typing in either filter box rebuilds both lists and drops both selections.
		/// </summary>
		private void textBoxFromFilter_TextChanged(object sender, EventArgs e)
		{
			load();
		}

		private void textBoxToFilter_TextChanged(object sender, EventArgs e)
		{
			load();
		}
	}
}
