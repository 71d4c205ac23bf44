/*
 * Runs a server synchronization for one workspace and shows its progress in a dialog. The
 * constructor builds the controls, loads the auto-close setting into the checkbox and creates an
 * activity reporter tied to the progress bar, status bar, output list and label. Loading the form
 * starts a timer, and its first tick opens a connection, passes it the reporter and runs the
 * synchronization. The result decides whether closing returns OK or Cancel. The logged lines can
 * be saved to a text file.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.IO;


using C1.Win.C1List;


using FenvoVan;
using MelmeVex;
using BelteVel.Classes;
using FenvoVan.Classes;
using CymeRo;
using SwkClientServices2005;
using GaldaBex;
using DorveNex;
using System.Collections.Generic;
using ValsaFen.Information;
using FenvoVan.Forms.UI;

namespace BelteVel.Forms
{
	/// <summary>
	/// Synchronizes the workspace with the server and reports the progress
	/// </summary>
	public class UpdateReporter : System.Windows.Forms.Form
	{
		private FenvoVan.Banner banner1;
		private System.Windows.Forms.Panel panel1;
		private IWorkspace mCurrentWorkspace;
		private IActivityReporter mActivityReporter;
		#region Components
		#region Windows Form Designer generated variables

		private C1.Win.C1Ribbon.C1StatusBar statusBar;
		private C1.Win.C1Ribbon.RibbonProgressBar ribbonProgressBar1;
		private C1.Win.C1Ribbon.RibbonLabel ribbonLabel1;
		private C1.Win.C1Ribbon.RibbonButton buttonClose;
		private System.Windows.Forms.ListBox listBoxOutput;
		private System.Windows.Forms.CheckBox checkBoxAutoClose;
		private C1.Win.C1Input.C1Button buttonSaveToFile;
		/// <summary>
		/// Holds the value returned by the synchronization and stays false until a synchronization
		/// succeeds, so an early close returns Cancel.
		/// </summary>
		private bool mResult;
		private System.Windows.Forms.Label label1;
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.Timer timer1;

		#endregion
		#endregion
		public IActivityReporter ActivityReporter
		{
			get
			{
				return this.mActivityReporter;
			}
			set
			{
				this.mActivityReporter = value;
			}
		}
		/// <summary>
		/// Read once per form instance; when the stored value is "0" the form closes after the work
		/// regardless of the checkbox, including when no connection can be made.
		/// </summary>
		private bool mForceAutoClose = (UIConfiguration.ShowUpdateReportValue == "0"); 
		#region Constructors
		public UpdateReporter(IWorkspace iWorkspace)
		{
			InitializeComponent();
			InitializeConfiguration();
			this.Icon = FenvoVan.CommonImages.ActiveIcon;
			this.mCurrentWorkspace = iWorkspace;
			// Must follow InitializeComponent, because the reporter is given the progress bar's
			// maximum, which is 150 only after the controls are set up.
			this.mActivityReporter = new ActivityReporter(this.ribbonProgressBar1.Maximum,
				this.statusBar,this.listBoxOutput,this.ribbonLabel1,this.ribbonProgressBar1);
		}
		#endregion
		public void InitializeConfiguration()
		{
			checkBoxAutoClose.Text = UIConfiguration.AutoCloseUpdateReport;
			// Only the exact value "1" checks the box; any other stored value, including none,
			// leaves it unchecked.
			if (UIConfiguration.AutoCloseUpdateReportValue == "1")
				checkBoxAutoClose.Checked = true;
			else
				checkBoxAutoClose.Checked =false;
		
		}
		public void EditConfiguration()
		{
			List<String> lRelevantKeys = UIConfiguration.UpdateReportKeys;
			FenvoVan.Forms.UI.Configuration lEditConfigurationOptions
				= new 	FenvoVan.Forms.UI.Configuration(lRelevantKeys);
			// The checkbox is refreshed only when the dialog is confirmed; the dialog is disposed
			// in either case.
			if (lEditConfigurationOptions.ShowDialog(this) == DialogResult.OK)
				InitializeConfiguration();
			lEditConfigurationOptions.Dispose();
		}
		#region Methods

		/// <summary>
		/// Closes the form
		/// </summary>
		/// 
		private void buttonClose_Click(object sender, System.EventArgs e)
		{
			// Maps the stored synchronization result to the dialog result, so the caller sees OK
			// only after a successful synchronization.
			if (mResult)
				this.DialogResult = DialogResult.OK;
			else
				this.DialogResult = DialogResult.Cancel;
			this.Close();
		}

		private void checkBoxAutoClose_CheckChanged(object sender, System.EventArgs e)
		{
            // Writes the choice straight back to the configuration, so it applies to the current
            // run's tick as well as later reports.
            if (checkBoxAutoClose.Checked)
            {
                UIConfiguration.AutoCloseUpdateReportValue = "1";

            }
            else
            {
                UIConfiguration.AutoCloseUpdateReportValue = "0";

            }
		}

		private void buttonSaveToFile_Click(object sender, System.EventArgs e)
		{
			SaveFileDialog lSaveFileDialog = new SaveFileDialog();
			lSaveFileDialog.Title = BaseConfiguration.IntelliGanttDisplayName;
			lSaveFileDialog.OverwritePrompt = true;
			String lIGanttFileName = "IntelliGantt Update.txt";
			lSaveFileDialog.FileName = lIGanttFileName;
			lSaveFileDialog.InitialDirectory = System.Environment.GetFolderPath(System.Environment.SpecialFolder.Personal);
			lSaveFileDialog.Filter = "Text Files (*.txt)|*.txt|All Files (*.*)|*.*";

			if (lSaveFileDialog.ShowDialog(this) == DialogResult.OK)	
			{
				TextWriter lWriter = new StreamWriter(lSaveFileDialog.FileName);
				// Writes one line per list entry, in display order, to the chosen file.
				foreach (String lOutputLine in this.listBoxOutput.Items)
					lWriter.WriteLine(lOutputLine);
				lWriter.Close();
			}
		}
		#endregion

		private void banner1_ConfigurationClicked(object sender, EventArgs e)
		{
			EditConfiguration();
		}

		private void timer1_Tick(object sender, EventArgs e)
		{
			// Disabling first makes the synchronization run on the first tick only.
			this.timer1.Enabled = false;
			ValsaFen.Interfaces.IConnection iConnection = ValsaFen.Interfaces.ConnectionFactory.CreateConnection(this.mCurrentWorkspace);
			if (iConnection != null)
			{
				iConnection.CallingForm = this;
				iConnection.ActivityReporter = this.mActivityReporter;
				this.mResult = iConnection.Synchronize();
				// if told to close, then close - on success be OK
				if (UIConfiguration.AutoCloseUpdateReportValue == "1" || this.mForceAutoClose)
				{
					{
						if (this.mResult)
							this.DialogResult = DialogResult.OK;
					}
					this.Close();
				}
			}
			else
			{
				// Without a connection the form stays open to show this message, unless closing is
				// forced, in which case it returns Cancel.
				this.mActivityReporter.Message = "Could not connect to server";
				if (this.mForceAutoClose)
				{
					this.DialogResult = DialogResult.Cancel;
					this.Close();
				}
			}
		}

		private void UpdateReporter_Load(object sender, EventArgs e)
		{
			// Starting the timer here means the synchronization begins from a later tick instead
			// of running inside the Load handler.
			this.timer1.Enabled = true;
		}
		#region Windows Form Designer generated code
		protected override void Dispose( bool disposing )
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
		/// <summary>
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent() {
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UpdateReporter));
			this.statusBar = new C1.Win.C1Ribbon.C1StatusBar();
			this.ribbonProgressBar1 = new C1.Win.C1Ribbon.RibbonProgressBar();
			this.ribbonLabel1 = new C1.Win.C1Ribbon.RibbonLabel();
			this.buttonClose = new C1.Win.C1Ribbon.RibbonButton();
			this.panel1 = new System.Windows.Forms.Panel();
			this.banner1 = new FenvoVan.Banner();
			this.listBoxOutput = new System.Windows.Forms.ListBox();
			this.checkBoxAutoClose = new System.Windows.Forms.CheckBox();
			this.buttonSaveToFile = new C1.Win.C1Input.C1Button();
			this.label1 = new System.Windows.Forms.Label();
			this.timer1 = new System.Windows.Forms.Timer(this.components);
			((System.ComponentModel.ISupportInitialize)(this.statusBar)).BeginInit();
			this.panel1.SuspendLayout();
			this.SuspendLayout();
			// 
			// statusBar
			// 
			this.statusBar.LeftPaneItems.Add(this.ribbonProgressBar1);
			this.statusBar.LeftPaneItems.Add(this.ribbonLabel1);
			this.statusBar.Name = "statusBar";
			this.statusBar.RightPaneItems.Add(this.buttonClose);
			// 
			// ribbonProgressBar1
			// 
			this.ribbonProgressBar1.ID = "ribbonProgressBar1";
			this.ribbonProgressBar1.Maximum = 150;
			this.ribbonProgressBar1.Width = 150;
			// 
			// ribbonLabel1
			// 
			this.ribbonLabel1.ID = "ribbonLabel1";
			this.ribbonLabel1.Text = "Label";
			// 
			// buttonClose
			// 
			this.buttonClose.ID = "buttonClose";
			this.buttonClose.SmallImage = ((System.Drawing.Image)(resources.GetObject("buttonClose.SmallImage")));
			this.buttonClose.Text = "Close";
			this.buttonClose.Click += new System.EventHandler(this.buttonClose_Click);
			// 
			// panel1
			// 
			this.panel1.Controls.Add(this.banner1);
			this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
			this.panel1.Location = new System.Drawing.Point(0, 0);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(564, 59);
			this.panel1.TabIndex = 4;
			// 
			// banner1
			// 
			this.banner1.AutoSize = true;
			this.banner1.BackColor = System.Drawing.Color.White;
			this.banner1.DisplayText = "What is an Update Reporter?";
			this.banner1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.banner1.Location = new System.Drawing.Point(0, 0);
			this.banner1.Name = "banner1";
			this.banner1.Size = new System.Drawing.Size(564, 59);
			this.banner1.TabIndex = 2;
			this.banner1.URI = new System.Uri("http://www.vendor.example/support/UpdateReporter.html", System.UriKind.Absolute);
			this.banner1.ConfigurationClicked += new System.EventHandler(this.banner1_ConfigurationClicked);
			// 
			// listBoxOutput
			// 
			this.listBoxOutput.FormattingEnabled = true;
			this.listBoxOutput.HorizontalScrollbar = true;
			this.listBoxOutput.ItemHeight = 15;
			this.listBoxOutput.Location = new System.Drawing.Point(29, 91);
			this.listBoxOutput.Name = "listBoxOutput";
			this.listBoxOutput.Size = new System.Drawing.Size(498, 169);
			this.listBoxOutput.TabIndex = 6;
			// 
			// checkBoxAutoClose
			// 
			this.checkBoxAutoClose.AutoSize = true;
			this.checkBoxAutoClose.Location = new System.Drawing.Point(29, 284);
			this.checkBoxAutoClose.Name = "checkBoxAutoClose";
			this.checkBoxAutoClose.Size = new System.Drawing.Size(200, 19);
			this.checkBoxAutoClose.TabIndex = 8;
			this.checkBoxAutoClose.Text = "Close this window when finished";
			this.checkBoxAutoClose.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.checkBoxAutoClose.UseVisualStyleBackColor = true;
			this.checkBoxAutoClose.CheckedChanged += new System.EventHandler(this.checkBoxAutoClose_CheckChanged);
			// 
			// buttonSaveToFile
			// 
			this.buttonSaveToFile.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.buttonSaveToFile.Location = new System.Drawing.Point(437, 280);
			this.buttonSaveToFile.Name = "buttonSaveToFile";
			this.buttonSaveToFile.Size = new System.Drawing.Size(90, 24);
			this.buttonSaveToFile.TabIndex = 10;
			this.buttonSaveToFile.Text = "Save to File";
			this.buttonSaveToFile.UseVisualStyleBackColor = true;
			this.buttonSaveToFile.VisualStyleBaseStyle = C1.Win.C1Input.VisualStyle.Office2007Blue;
			this.buttonSaveToFile.Click += new System.EventHandler(this.buttonSaveToFile_Click);
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(26, 73);
			this.label1.MaximumSize = new System.Drawing.Size(400, 15);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(67, 15);
			this.label1.TabIndex = 12;
			this.label1.Text = "Updating...";
			// 
			// timer1
			// 
			this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
			// 
			// UpdateReporter
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.Color.White;
			this.ClientSize = new System.Drawing.Size(564, 355);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.buttonSaveToFile);
			this.Controls.Add(this.checkBoxAutoClose);
			this.Controls.Add(this.listBoxOutput);
			this.Controls.Add(this.panel1);
			this.Controls.Add(this.statusBar);
			this.Font = new System.Drawing.Font("Corbel", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.HelpButton = true;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "UpdateReporter";
			this.Text = "Update Reporter";
			this.Load += new System.EventHandler(this.UpdateReporter_Load);
			((System.ComponentModel.ISupportInitialize)(this.statusBar)).EndInit();
			this.panel1.ResumeLayout(false);
			this.panel1.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();
		}
		#endregion
	}
}
