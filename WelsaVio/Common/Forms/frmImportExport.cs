/*
 * Runs a modal wizard-style dialog where the user picks import or export, one of three formats
 * from a list, and a file path. Load sizes the bottom buttons from shared static dimensions,
 * replaces the designer text with static captions, fills the list, and then restores the caller's
 * format and direction. Each restore raises the control's change event, whose handler writes the
 * value back into the backing fields. So the caller sets ExportSelected and SelectedIndex before
 * showing the dialog and reads them after it closes. Finish and Next both pass the current index
 * to performExport and close; only Finish reports OK.
 */
using System;

using System.IO;
using System.Windows.Forms;
using System.Drawing;

using DorveNex;
using SymeRix;
using BelteVel;

namespace WelsaVio.Common.Forms
{
	/// <summary>
	/// Summary description for frmImportExport.
	/// </summary>
	public sealed class frmImportExport : System.Windows.Forms.Form
	{
		/// <summary>
		/// These indices must match the order in which loadListBox adds the captions.
		/// </summary>
		const int sExcelIndex     = 0;
		const int sMSProjectIndex = 1;
		const int sTDBackupIndex  = 2;

		private System.Windows.Forms.RadioButton rbExport;
		private System.Windows.Forms.RadioButton rbImport;
		private System.Windows.Forms.ListBox importExportList;
		private Infragistics.Win.UltraWinEditors.UltraTextEditor tbFilePath;
		private Infragistics.Win.Misc.UltraButton btnFileMenu;
		private Infragistics.Win.Misc.UltraButton btnCancel;
		private Infragistics.Win.Misc.UltraButton btnBack;
		private Infragistics.Win.Misc.UltraButton btnNext;
		private Infragistics.Win.Misc.UltraButton btnFinish;
		private Infragistics.Win.Misc.UltraLabel lblFormat;
		private System.Windows.Forms.GroupBox rbGroupBox;
		private Infragistics.Win.Misc.UltraLabel lblFileToExport;
		private System.Windows.Forms.Panel listboxBorderPanel;

		/// <summary>
		/// Both flags are false until Load checks a radio button, after which the handlers keep
		/// exactly one true.
		/// </summary>
		private bool  mExportSelected = false;
		private bool  mImportSelected = false;

		/// <summary>
		/// Defaults to 0, the first caption loadListBox adds.
		/// </summary>
		private int   mSelectedIndex = 0;

		/// <summary>
		/// These are static, so one value is shared by every instance; Load applies them to the
		/// four bottom buttons.
		/// </summary>
		private static int  sBtnHeight;
		private static int  sBtnWidth;

		/// <summary>
		/// Static captions shared by all instances; loadStrings and loadListBox copy them over the
		/// designer's literal text.
		/// </summary>
		private static string  sExportCaption;
		private static string  sImportExportBoxCaption;
		private static string  sImportCaption;
		private static string  sCancelCaption;
		private static string  sBackCaption;
		private static string  sNextCaption;
		private static string  sFinishCaption;
		private static string  sFormatCaption;
		private static string  sFileToExportCaption;
		private static string  sFileToImportCaption;
		private static string  sMSProjectCaption;
		private static string  sTDBackupCaption;
		private static string  sExcelCaption;

		/// <summary>
		/// Kept from the constructor; the shown code only stores them.
		/// </summary>
		DorveNex.IWorkspace  mWorkspace = null;
		SymeRix.Project       mProject = null;

		/// <summary>
		/// Read by Load to pick the initial radio button, and kept current by the radio handlers so
		/// the caller can read the choice after the dialog closes.
		/// </summary>
		public bool ExportSelected
		{
			get
			{
				return mExportSelected;
			}
			set
			{
				mExportSelected = value;
			}
		}
		/// <summary>
		/// Setting this true without clearing ExportSelected leaves both flags true. Load tests
		/// export first, so export gets checked and its handler then clears the import flag.
		/// </summary>
		public bool ImportSelected
		{
			get
			{
				return mImportSelected;
			}
			set
			{
				mImportSelected = value;
			}
		}

		/// <summary>
		/// Set before the dialog is shown, because Load applies it to the list only once.
		/// </summary>
		public int SelectedIndex
		{
			get
			{
				return mSelectedIndex;
			}
			set
			{
				mSelectedIndex = value;
			}
		}

		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		/// <summary>
		/// InitializeComponent must run first so the controls and their event hookups exist before
		/// Load fires.
		/// </summary>
		public frmImportExport(DorveNex.IWorkspace workspace, SymeRix.Project project)
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

			mWorkspace = workspace;
			mProject   = project;
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// components stays null when the designer added no non-visual components.
			if( disposing && (components != null) )
			{
				components.Dispose();
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.rbExport = new System.Windows.Forms.RadioButton();
			this.rbImport = new System.Windows.Forms.RadioButton();
			this.lblFormat = new Infragistics.Win.Misc.UltraLabel();
			this.importExportList = new System.Windows.Forms.ListBox();
			this.tbFilePath = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
			this.btnFileMenu = new Infragistics.Win.Misc.UltraButton();
			this.lblFileToExport = new Infragistics.Win.Misc.UltraLabel();
			this.btnCancel = new Infragistics.Win.Misc.UltraButton();
			this.btnBack = new Infragistics.Win.Misc.UltraButton();
			this.btnNext = new Infragistics.Win.Misc.UltraButton();
			this.btnFinish = new Infragistics.Win.Misc.UltraButton();
			this.rbGroupBox = new System.Windows.Forms.GroupBox();
			this.listboxBorderPanel = new System.Windows.Forms.Panel();
			((System.ComponentModel.ISupportInitialize)(this.tbFilePath)).BeginInit();
			this.rbGroupBox.SuspendLayout();
			this.listboxBorderPanel.SuspendLayout();
			this.SuspendLayout();
			// 
			// rbExport
			// 
			this.rbExport.Location = new System.Drawing.Point(24, 24);
			this.rbExport.Name = "rbExport";
			this.rbExport.TabIndex = 1;
			this.rbExport.Text = "Export";
			this.rbExport.CheckedChanged += new System.EventHandler(this.rbExport_CheckedChanged);
			// 
			// rbImport
			// 
			this.rbImport.Location = new System.Drawing.Point(184, 24);
			this.rbImport.Name = "rbImport";
			this.rbImport.TabIndex = 2;
			this.rbImport.Text = "Import";
			this.rbImport.CheckedChanged += new System.EventHandler(this.rbImport_CheckedChanged);
			// 
			// lblFormat
			// 
			this.lblFormat.Location = new System.Drawing.Point(24, 136);
			this.lblFormat.Name = "lblFormat";
			this.lblFormat.Size = new System.Drawing.Size(64, 23);
			this.lblFormat.TabIndex = 3;
			this.lblFormat.Text = "Format:";
			// 
			// importExportList
			// 
			this.importExportList.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.importExportList.ForeColor = System.Drawing.SystemColors.WindowText;
			this.importExportList.Location = new System.Drawing.Point(1, 1);
			this.importExportList.Name = "importExportList";
			this.importExportList.Size = new System.Drawing.Size(288, 91);
			this.importExportList.TabIndex = 4;
			this.importExportList.SelectedIndexChanged += new System.EventHandler(this.importExportList_SelectedIndexChanged);
			// 
			// tbFilePath
			// 
			this.tbFilePath.Location = new System.Drawing.Point(88, 264);
			this.tbFilePath.Name = "tbFilePath";
			this.tbFilePath.Size = new System.Drawing.Size(352, 21);
			this.tbFilePath.TabIndex = 5;
			// 
			// btnFileMenu
			// 
			this.btnFileMenu.Location = new System.Drawing.Point(448, 264);
			this.btnFileMenu.Name = "btnFileMenu";
			this.btnFileMenu.Size = new System.Drawing.Size(32, 21);
			this.btnFileMenu.TabIndex = 6;
			this.btnFileMenu.Text = "...";
			this.btnFileMenu.Click += new System.EventHandler(this.btnFileMenu_Click);
			// 
			// lblFileToExport
			// 
			this.lblFileToExport.Location = new System.Drawing.Point(24, 264);
			this.lblFileToExport.Name = "lblFileToExport";
			this.lblFileToExport.Size = new System.Drawing.Size(64, 32);
			this.lblFileToExport.TabIndex = 7;
			this.lblFileToExport.Text = "File To Export:";
			// 
			// btnCancel
			// 
			this.btnCancel.Location = new System.Drawing.Point(216, 320);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.TabIndex = 8;
			this.btnCancel.Text = "Cancel";
			this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
			// 
			// btnBack
			// 
			this.btnBack.Location = new System.Drawing.Point(312, 320);
			this.btnBack.Name = "btnBack";
			this.btnBack.TabIndex = 9;
			this.btnBack.Text = "< Back";
			// 
			// btnNext
			// 
			this.btnNext.Location = new System.Drawing.Point(392, 320);
			this.btnNext.Name = "btnNext";
			this.btnNext.TabIndex = 10;
			this.btnNext.Text = "Next >";
			this.btnNext.Click += new System.EventHandler(this.btnNext_Click);
			// 
			// btnFinish
			// 
			this.btnFinish.Location = new System.Drawing.Point(488, 320);
			this.btnFinish.Name = "btnFinish";
			this.btnFinish.TabIndex = 11;
			this.btnFinish.Text = "Finish";
			this.btnFinish.Click += new System.EventHandler(this.btnFinish_Click);
			// 
			// rbGroupBox
			// 
			this.rbGroupBox.Controls.Add(this.rbExport);
			this.rbGroupBox.Controls.Add(this.rbImport);
			this.rbGroupBox.Location = new System.Drawing.Point(24, 40);
			this.rbGroupBox.Name = "rbGroupBox";
			this.rbGroupBox.Size = new System.Drawing.Size(432, 64);
			this.rbGroupBox.TabIndex = 12;
			this.rbGroupBox.TabStop = false;
			this.rbGroupBox.Text = "Import/Export";
			// 
			// listboxBorderPanel
			// 
			this.listboxBorderPanel.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(127)), ((System.Byte)(157)), ((System.Byte)(185)));
			this.listboxBorderPanel.Controls.Add(this.importExportList);
			this.listboxBorderPanel.DockPadding.All = 1;
			this.listboxBorderPanel.Location = new System.Drawing.Point(88, 136);
			this.listboxBorderPanel.Name = "listboxBorderPanel";
			this.listboxBorderPanel.Size = new System.Drawing.Size(290, 93);
			this.listboxBorderPanel.TabIndex = 13;
			// 
			// frmImportExport
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(582, 360);
			this.ControlBox = false;
			this.Controls.Add(this.listboxBorderPanel);
			this.Controls.Add(this.rbGroupBox);
			this.Controls.Add(this.btnFinish);
			this.Controls.Add(this.btnNext);
			this.Controls.Add(this.btnBack);
			this.Controls.Add(this.btnCancel);
			this.Controls.Add(this.lblFileToExport);
			this.Controls.Add(this.btnFileMenu);
			this.Controls.Add(this.tbFilePath);
			this.Controls.Add(this.lblFormat);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.Name = "frmImportExport";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "frmImportExport";
			this.Load += new System.EventHandler(this.frmImportExport_Load);
			((System.ComponentModel.ISupportInitialize)(this.tbFilePath)).EndInit();
			this.rbGroupBox.ResumeLayout(false);
			this.listboxBorderPanel.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

		/// <summary>
		/// Runs before loadListBox in Load, overwriting the English defaults set in
		/// InitializeComponent.
		/// </summary>
		private void loadStrings()
		{
			lblFileToExport.Text = sFileToExportCaption;
			lblFormat.Text = sFormatCaption;
			btnBack.Text = sBackCaption;
			btnNext.Text = sNextCaption;
			btnFinish.Text = sFinishCaption;
			btnCancel.Text = sCancelCaption;
			rbGroupBox.Text = sImportExportBoxCaption;
			rbExport.Text = sExportCaption;
			rbImport.Text = sImportCaption;
		}

		private void loadListBox()
		{
			// The add order fixes each item's index: Excel at 0, MS Project at 1, backup at 2.
			importExportList.Items.Add(sExcelCaption);
			importExportList.Items.Add(sMSProjectCaption);
			importExportList.Items.Add(sTDBackupCaption);

			// Setting this raises SelectedIndexChanged, which writes the value back to
			// mSelectedIndex. It must be -1 or 0 to 2, or the ListBox throws
			// ArgumentOutOfRangeException.
			importExportList.SelectedIndex = mSelectedIndex;
		}

		private void performExport(int ListBoxIndex)
		{
		}
		private void btnCancel_Click(object sender, System.EventArgs e)
		{
			// Closing a modal dialog without setting DialogResult makes ShowDialog return Cancel.
			Close();
		}
	
		private void frmImportExport_Load(object sender, System.EventArgs e)
		{
			// The background comes from the shared dialog color rather than the designer default.
			this.BackColor = TDColor.DialogBackground;
			
			btnCancel.Height = sBtnHeight;
			btnBack.Height   = sBtnHeight;
			btnNext.Height   = sBtnHeight;
			btnFinish.Height = sBtnHeight;
			
			btnCancel.Width = sBtnWidth;
			btnBack.Width   = sBtnWidth;
			btnNext.Width   = sBtnWidth;
			btnFinish.Width = sBtnWidth;

			loadStrings();
			loadListBox();

			// Checking a button raises its CheckedChanged, so exactly one of the two flags is true
			// afterwards. With neither flag set by the caller, import is the default.
			if(mExportSelected)
			{
				rbExport.Checked = true;

			}
			else
			{
				rbImport.Checked = true;
			}

		}

		private void rbExport_CheckedChanged(object sender, System.EventArgs e)
		{
			// CheckedChanged fires for unchecking too, so only the button being checked updates
			// the flags.
			if(rbExport.Checked)
			{
				mExportSelected = true;
				mImportSelected = false;
			}
		}

		private void rbImport_CheckedChanged(object sender, System.EventArgs e)
		{
			if(rbImport.Checked)
			{
				mImportSelected = true;
				mExportSelected = false;
			}
		}

		private void btnFileMenu_Click(object sender, System.EventArgs e)
		{
			// Personal is the user's Documents folder.
			string path = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
			// A new dialog is created on each click, starting in the Documents folder.
			OpenFileDialog openFileDialog = new OpenFileDialog();
			openFileDialog.InitialDirectory = path ;
			if(openFileDialog.ShowDialog(this) == DialogResult.OK)
			{
				// The chosen file is opened and closed straight away, before its path is stored.
				// If the file cannot be opened, OpenFile throws and the text box keeps its old
				// value.
				openFileDialog.OpenFile().Close();
				tbFilePath.Text = openFileDialog.FileName;
				
			}
		}

		private void importExportList_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			// Becomes -1 when the list has no selection.
			mSelectedIndex = importExportList.SelectedIndex;
		}

		private void btnFinish_Click(object sender, System.EventArgs e)
		{
			// Set before Close so the caller sees OK.
			DialogResult = DialogResult.OK;
			// The index is whatever the list last reported: 0 to 2, or -1 with no selection.
			performExport(mSelectedIndex);
			Close();
		}

		/// <summary>
		/// Does not set DialogResult, so only Finish reports OK.
		/// </summary>
		private void btnNext_Click(object sender, System.EventArgs e)
		{
			performExport(mSelectedIndex);
			Close();
		}
	}
}
