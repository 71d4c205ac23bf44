/*
 * Dialog that collects an email address and display name, preloaded from the saved values in
 * ApplicationConfiguration and labelled with text from it. Each constructor builds the controls
 * first and then loads the configuration, and the two-argument one then overwrites the boxes with
 * the caller's values. Typing in either box re-checks whether OK is enabled. OK can write both
 * values back to configuration and closes the dialog with DialogResult.OK. The caller then reads
 * the results through Email and DisplayName.
 */
using System;
using System.Drawing;
using System.Drawing.Design;
using System.ComponentModel;
using System.Windows.Forms;
using System.Resources;
using GaldaBex;
using MelmeVex;
using MelmeVex.Contracts;
using FenvoVan;

namespace ValsaFen.Common.Forms {
	/// <summary>
	/// Asks for the email address and display name, exposed through Email and DisplayName; when the
	/// saving box is checked, OK also stores them as the saved defaults.
	/// </summary>
	public class frmUnknownUser : System.Windows.Forms.Form {
		private System.ComponentModel.Container components;

		/// <summary>
		/// Reads the live text box, so it returns whatever was typed even after Cancel; callers
		/// should check DialogResult before using it.
		/// </summary>
		public string Email {
			get {return this.textBoxEmail.Text;}
		}

		public string DisplayName {
			get {return this.textBoxDisplayName.Text;}
		}


		/// <summary>
		/// Text boxes start with the saved default email and display name.
		/// </summary>
		public frmUnknownUser()
		{
			// InitializeComponent must run first, because InitializeConfiguration writes to
			// controls that exist only after it has created them.
			InitializeComponent();
			InitializeConfiguration();
		}

		/// <summary>
		/// The arguments must be set after InitializeConfiguration, which fills the boxes with the
		/// saved defaults and would otherwise overwrite the caller's values.
		/// </summary>
		public frmUnknownUser(string userEmail, string userDisplayName)
		{
			InitializeComponent();
			InitializeConfiguration();
			this.textBoxEmail.Text = userEmail;
			this.textBoxDisplayName.Text = userDisplayName;

			// The saving box starts checked only when the given email matches the saved default
			// email.
			if(userEmail == ApplicationConfiguration.UserEmailValue)
			{
				this.checkBoxSaveAsDefault.Checked = true;
			}

		}


		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing ) {
			// Owned components are released only on an explicit Dispose (disposing true), not when
			// called from the finalizer path.
			if( disposing ) {
				if(components != null) {
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		private System.Windows.Forms.Panel panel1;
		private FenvoVan.Banner banner1;
		private C1.Win.C1Input.C1Button buttonOK;
		private C1.Win.C1Input.C1Button buttonCancel;
		private System.Windows.Forms.Label labelDisplayName;
		private System.Windows.Forms.Label labelEmailAddress;
		private C1.Win.C1Input.C1TextBox textBoxDisplayName;
		private C1.Win.C1Input.C1TextBox textBoxEmail;
		private C1.Win.C1SuperTooltip.C1SuperLabel labelInformation;
		private System.Windows.Forms.CheckBox checkBoxSaveAsDefault;
		private bool mSaveAsDefault;

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent() {
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ValsaFen.Common.Forms.frmUnknownUser));
			this.panel1 = new System.Windows.Forms.Panel();
			this.banner1 = new FenvoVan.Banner();
			this.buttonOK = new C1.Win.C1Input.C1Button();
			this.buttonCancel = new C1.Win.C1Input.C1Button();
			this.labelDisplayName = new System.Windows.Forms.Label();
			this.labelEmailAddress = new System.Windows.Forms.Label();
			this.textBoxDisplayName = new C1.Win.C1Input.C1TextBox();
			this.textBoxEmail = new C1.Win.C1Input.C1TextBox();
			this.labelInformation = new C1.Win.C1SuperTooltip.C1SuperLabel();
			this.checkBoxSaveAsDefault = new System.Windows.Forms.CheckBox();
			this.panel1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.textBoxDisplayName)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBoxEmail)).BeginInit();
			this.SuspendLayout();
			// 
			// panel1
			// 
			this.panel1.Controls.Add(this.banner1);
			this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
			this.panel1.Location = new System.Drawing.Point(0, 0);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(390, 60);
			this.panel1.TabIndex = 12;
			// 
			// banner1
			// 
			this.banner1.AutoSize = true;
			this.banner1.BackColor = System.Drawing.Color.White;
			this.banner1.DisplayText = "How are User Settings used?";
			this.banner1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.banner1.Location = new System.Drawing.Point(0, 0);
			this.banner1.Name = "banner1";
			this.banner1.Size = new System.Drawing.Size(390, 60);
			this.banner1.TabIndex = 0;
			this.banner1.TabStop = false;
			this.banner1.URI = new System.Uri("http://www.vendor.example/support/UserSettings.html", System.UriKind.Absolute);
			// 
			// buttonOK
			// 
			this.buttonOK.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.buttonOK.Location = new System.Drawing.Point(219, 332);
			this.buttonOK.Name = "buttonOK";
			this.buttonOK.Size = new System.Drawing.Size(75, 23);
			this.buttonOK.TabIndex = 3;
			this.buttonOK.Text = "OK";
			this.buttonOK.Click += new System.EventHandler(this.btnOK_Click);
			this.buttonOK.UseVisualStyleBackColor = true;
			this.buttonOK.VisualStyleBaseStyle = C1.Win.C1Input.VisualStyle.OfficeXP;
			// 
			// buttonCancel
			// 
			this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.buttonCancel.Location = new System.Drawing.Point(300, 332);
			this.buttonCancel.Name = "buttonCancel";
			this.buttonCancel.Size = new System.Drawing.Size(75, 23);
			this.buttonCancel.TabIndex = 4;
			this.buttonCancel.Text = "Cancel";
			this.buttonCancel.UseVisualStyleBackColor = true;
			this.buttonCancel.VisualStyleBaseStyle = C1.Win.C1Input.VisualStyle.OfficeXP;
			// 
			// labelDisplayName
			// 
			this.labelDisplayName.AutoSize = true;
			this.labelDisplayName.Location = new System.Drawing.Point(43, 245);
			this.labelDisplayName.MinimumSize = new System.Drawing.Size(291, 15);
			this.labelDisplayName.Name = "labelDisplayName";
			this.labelDisplayName.Size = new System.Drawing.Size(291, 15);
			this.labelDisplayName.TabIndex = 9;
			this.labelDisplayName.Text = "Display Name";
			// 
			// labelEmailAddress
			// 
			this.labelEmailAddress.AutoSize = true;
			this.labelEmailAddress.Location = new System.Drawing.Point(43, 195);
			this.labelEmailAddress.MaximumSize = new System.Drawing.Size(291, 15);
			this.labelEmailAddress.MinimumSize = new System.Drawing.Size(81, 15);
			this.labelEmailAddress.Name = "labelEmailAddress";
			this.labelEmailAddress.Size = new System.Drawing.Size(81, 15);
			this.labelEmailAddress.TabIndex = 7;
			this.labelEmailAddress.Text = "Email Address";
			// 
			// textBoxDisplayName
			// 
			this.textBoxDisplayName.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.textBoxDisplayName.Location = new System.Drawing.Point(46, 263);
			this.textBoxDisplayName.Name = "textBoxDisplayName";
			this.textBoxDisplayName.Size = new System.Drawing.Size(291, 21);
			this.textBoxDisplayName.TabIndex = 1;
			this.textBoxDisplayName.TextChanged += new System.EventHandler(this.textDisplayName_TextChanged);
			this.textBoxDisplayName.Tag = null;
			this.textBoxDisplayName.TextDetached = true;
			this.textBoxDisplayName.VisualStyle = C1.Win.C1Input.VisualStyle.OfficeXP;
			this.textBoxDisplayName.VisualStyleBaseStyle = C1.Win.C1Input.VisualStyle.OfficeXP;
			// 
			// textBoxEmail
			// 
			this.textBoxEmail.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.textBoxEmail.Location = new System.Drawing.Point(46, 213);
			this.textBoxEmail.Name = "textBoxEmail";
			this.textBoxEmail.Size = new System.Drawing.Size(291, 21);
			this.textBoxEmail.TabIndex = 0;
			this.textBoxEmail.TextChanged += new System.EventHandler(this.textEmail_TextChanged);
			this.textBoxEmail.Tag = null;
			this.textBoxEmail.TextDetached = true;
			this.textBoxEmail.VisualStyle = C1.Win.C1Input.VisualStyle.OfficeXP;
			this.textBoxEmail.VisualStyleBaseStyle = C1.Win.C1Input.VisualStyle.OfficeXP;
			// 
			// labelInformation
			// 
			this.labelInformation.Location = new System.Drawing.Point(27, 66);
			this.labelInformation.Name = "labelInformation";
			this.labelInformation.Size = new System.Drawing.Size(348, 114);
			this.labelInformation.TabIndex = 13;
			this.labelInformation.TabStop = false;
			this.labelInformation.UseMnemonic = true;
			// 
			// checkBoxSaveAsDefault
			// 
			this.checkBoxSaveAsDefault.AutoSize = true;
			this.checkBoxSaveAsDefault.Location = new System.Drawing.Point(46, 303);
			this.checkBoxSaveAsDefault.Name = "checkBoxSaveAsDefault";
			this.checkBoxSaveAsDefault.Size = new System.Drawing.Size(108, 19);
			this.checkBoxSaveAsDefault.TabIndex = 2;
			this.checkBoxSaveAsDefault.Text = "Save as Default";
			this.checkBoxSaveAsDefault.UseVisualStyleBackColor = true;
			// 
			// frmUnknownUser
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(6, 16);
			this.BackColor = System.Drawing.Color.White;
			this.ClientSize = new System.Drawing.Size(390, 367);
			this.Controls.Add(this.checkBoxSaveAsDefault);
			this.Controls.Add(this.labelInformation);
			this.Controls.Add(this.panel1);
			this.Controls.Add(this.buttonOK);
			this.Controls.Add(this.buttonCancel);
			this.Controls.Add(this.labelDisplayName);
			this.Controls.Add(this.labelEmailAddress);
			this.Controls.Add(this.textBoxDisplayName);
			this.Controls.Add(this.textBoxEmail);
			this.Font = new System.Drawing.Font("Corbel", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.HelpButton = true;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "frmUnknownUser";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "User Identification";
			this.panel1.ResumeLayout(false);
			this.panel1.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.textBoxDisplayName)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBoxEmail)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();

		}

		#region Initialize Environment
        /// <summary>
        /// Calling this again resets both text boxes to the saved defaults and discards typed text.
        /// </summary>
        public void InitializeConfiguration()
        {
            
            this.labelInformation.Text = @"These are your user settings-- an email address used for identification and a display name used for presentation. IntelliGantt will use your email to automatically match your various accounts and your display name to give people your familiar name.";
            // Replaces the designer's label captions with strings from configuration, so the
            // "Email Address" and "Display Name" texts set earlier are only placeholders.
            this.labelEmailAddress.Text = ApplicationConfiguration.UserEmail;
            this.textBoxEmail.Text = ApplicationConfiguration.UserEmailValue;
            

            this.labelDisplayName.Text = ApplicationConfiguration.UserDisplayName;
            this.textBoxDisplayName.Text = ApplicationConfiguration.UserDisplayNameValue;


            // Button captions also come from configuration and override the designer's "OK" and
            // "Cancel".
            this.buttonOK.Text = ApplicationConfiguration.OK;
            this.buttonCancel.Text = ApplicationConfiguration.Cancel;
        }
        #endregion

		#region Events

		#region Supporting Methods
		/// <summary>
		/// OK stays disabled until neither field is empty; whitespace counts as content.
		/// </summary>
		private void enableOKButton()
		{
			if (this.textBoxEmail.Text.Length > 0 && 
				this.textBoxDisplayName.Text.Length > 0)
			{
				this.buttonOK.Enabled = true;
			}
			else
			{
				this.buttonOK.Enabled = false;
			}
		}
		#endregion



		#region control events

		#region textEmail_TextChanged
		/// <summary>
		/// Both TextChanged handlers share enableOKButton, so an edit in either box re-evaluates
		/// the pair together.
		/// </summary>
		private void textEmail_TextChanged(object sender, System.EventArgs e)
		{
			this.enableOKButton();
		}
		#endregion

		#region textDisplayName_TextChanged
		private void textDisplayName_TextChanged(object sender, System.EventArgs e)
		{
			this.enableOKButton();
		}
		#endregion

		#region btnOK_Click
		private void btnOK_Click(object sender, System.EventArgs e)
		{
			// When unchecked, the entered values are not stored and reach the caller only through
			// Email and DisplayName.
			if(this.checkBoxSaveAsDefault.Checked)
			{
				// These become the defaults that InitializeConfiguration loads next time; for
				// example, after saving "a@b", a later frmUnknownUser("a@b", name) starts with the
				// saving box checked.
				ApplicationConfiguration.UserEmailValue = this.textBoxEmail.Text;
				ApplicationConfiguration.UserDisplayNameValue = this.textBoxDisplayName.Text;

			}
			// Setting DialogResult on a modal form closes it, and the caller receives OK.
			this.DialogResult = DialogResult.OK;
		}
		#endregion

		#region btnCancel_Click
		private void btnCancel_Click(object sender, System.EventArgs e)
		{
			this.DialogResult = DialogResult.Cancel;
		}
		#endregion

		#endregion

		#endregion
	}
}
