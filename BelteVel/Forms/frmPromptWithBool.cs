/*
 * Two-button prompt with a message and one checkbox option, whose button captions and results
 * depend on UseYesNoStyle. The caller sets MainPrompt, CheckBoxCaption, CheckBoxChecked and
 * UseYesNoStyle, shows the form, then reads DialResult and CheckBoxChecked. Each button records
 * Yes/No or OK/Cancel in mDialResult and closes the form. The title is replaced on Load with the
 * display name from BaseConfiguration.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;
using IxlaRen;
using ValsaFen;
using ValneMex;
using CymeRo.OptimizePrestoXMLData;
using DorveNex;
using SymeRix;
using ValtaTix;
using MelmeVex;
using GaldaBex;
using MeldaNo;
using FenvoVan;

namespace BelteVel.Forms
{
	public sealed class frmPromptWithBool : System.Windows.Forms.Form
	{
		/// <summary>
		/// Starts as DialogResult.None, and stays None if the form is closed other than by one of
		/// its two buttons. Escape clicks btnNoCancel because it is the CancelButton.
		/// </summary>
		private System.Windows.Forms.DialogResult mDialResult;
		private bool mUseYesNoStyle;
		private System.Windows.Forms.Label lblMainPrompt;
		private Infragistics.Win.UltraWinEditors.UltraCheckEditor chkOption;
		private Infragistics.Win.Misc.UltraButton btnYesOK;
		private Infragistics.Win.Misc.UltraButton btnNoCancel;
		private System.ComponentModel.Container components = null;

		public frmPromptWithBool()
		{
			InitializeComponent();

			this.Icon = FenvoVan.CommonImages.ActiveIcon;
		}

		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}
		#region Windows Form Designer generated code
		private void InitializeComponent()
		{
			this.lblMainPrompt = new System.Windows.Forms.Label();
			this.btnYesOK = new Infragistics.Win.Misc.UltraButton();
			this.btnNoCancel = new Infragistics.Win.Misc.UltraButton();
			this.chkOption = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
			this.SuspendLayout();
			// 
			// lblMainPrompt
			// 
			this.lblMainPrompt.Location = new System.Drawing.Point(16, 15);
			this.lblMainPrompt.Name = "lblMainPrompt";
			this.lblMainPrompt.Size = new System.Drawing.Size(407, 38);
			this.lblMainPrompt.TabIndex = 0;
			this.lblMainPrompt.Text = "Synchronize the contents of the selected folder?";
			// 
			// btnYesOK
			// 
			this.btnYesOK.Location = new System.Drawing.Point(109, 123);
			this.btnYesOK.Name = "btnYesOK";
			this.btnYesOK.Size = new System.Drawing.Size(92, 28);
			this.btnYesOK.TabIndex = 1;
			this.btnYesOK.Text = "ultraButton1";
			this.btnYesOK.Click += new System.EventHandler(this.btnYesOK_Click);
			// 
			// btnNoCancel
			// 
			this.btnNoCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnNoCancel.Location = new System.Drawing.Point(237, 123);
			this.btnNoCancel.Name = "btnNoCancel";
			this.btnNoCancel.Size = new System.Drawing.Size(92, 28);
			this.btnNoCancel.TabIndex = 2;
			this.btnNoCancel.Text = "ultraButton2";
			this.btnNoCancel.Click += new System.EventHandler(this.btnNoCancel_Click);
			// 
			// chkOption
			// 
			this.chkOption.Location = new System.Drawing.Point(31, 61);
			this.chkOption.Name = "chkOption";
			this.chkOption.Size = new System.Drawing.Size(228, 24);
			this.chkOption.TabIndex = 3;
			this.chkOption.Text = "Include Sub Folder";
			// 
			// frmPromptWithBool
			// 
			this.AcceptButton = this.btnYesOK;
			this.AutoScaleBaseSize = new System.Drawing.Size(6, 15);
			this.BackColor = System.Drawing.Color.White;
			this.CancelButton = this.btnNoCancel;
			this.ClientSize = new System.Drawing.Size(441, 172);
			this.Controls.Add(this.chkOption);
			this.Controls.Add(this.btnNoCancel);
			this.Controls.Add(this.btnYesOK);
			this.Controls.Add(this.lblMainPrompt);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "frmPromptWithBool";
			this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
			this.Text = "frmPromptWithBool";
			this.Load += new System.EventHandler(this.frmPromptWithBool_Load);
			this.ResumeLayout(false);
		}
		#endregion

		private void frmPromptWithBool_Load(object sender, System.EventArgs e)
		{
			this.tdinLoadResources();
			// Any Text the caller sets before Load is replaced here.
			this.Text=GaldaBex.BaseConfiguration.IntelliGanttDisplayName;
		}
	
		private void tdinLoadResources()
		{
		}

        private void btnYesOK_Click(object sender, System.EventArgs e)
        {
            // Yes in Yes/No style, otherwise OK; the form's DialogResult is not set by this
            // handler.
            if (mUseYesNoStyle == true)
            {
                mDialResult = System.Windows.Forms.DialogResult.Yes;
            }
            else
            {
                mDialResult = System.Windows.Forms.DialogResult.OK;
            }
            this.Close();
        }

        private void btnNoCancel_Click(object sender, System.EventArgs e)
        {
            if (mUseYesNoStyle == true)
            {
                mDialResult = System.Windows.Forms.DialogResult.No;
            }
            else
            {
                mDialResult = System.Windows.Forms.DialogResult.Cancel;
            }
			// The form's own DialogResult becomes Cancel from the button's DialogResult property,
			// even in Yes/No style; DialResult holds the No or Cancel that was recorded.
			this.Close();
		}
		
		public bool UseYesNoStyle
		{
			get
			{
				return mUseYesNoStyle;
			}
			set
			{
				// Button captions are assigned only in this setter, from UIConfiguration: Yes/No
				// when true, OK/Cancel when false.
				mUseYesNoStyle = value;
				if (mUseYesNoStyle == true)
				{
					btnYesOK.Text = GaldaBex.UIConfiguration.PromptWithBoolYes;
					btnNoCancel.Text = GaldaBex.UIConfiguration.PromptWithBoolNo;
				}
				else
				{
					btnYesOK.Text = GaldaBex.UIConfiguration.PromptWithBoolOK;
					btnNoCancel.Text = GaldaBex.UIConfiguration.PromptWithBoolCancel;
				}
			}
		}

		public string MainPrompt
		{
			get
			{
				return lblMainPrompt.Text;
			}
			set
			{
				lblMainPrompt.Text = value;
			}
		}

		public string CheckBoxCaption
		{
			get
			{
				return chkOption.Text;
			}
			set
			{
				chkOption.Text = value;
			}
		}
		
		public bool CheckBoxChecked
		{
			get
			{
				return chkOption.Checked;
			}
			set
			{
				chkOption.Checked = value;
			}
		}

		/// <summary>
		/// Read-only; the result is recorded only by the two button handlers.
		/// </summary>
		public System.Windows.Forms.DialogResult DialResult
		{
			get
			{
				return mDialResult;
			}
		}
	}
}
