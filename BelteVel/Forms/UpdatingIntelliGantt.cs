/*
 * Runs one integrator operation shortly after the form loads and shows its progress and log lines
 * through an ActivityReporter, which the constructors build from the status bar, list box, label
 * and progress bar and hand to the integrator. Load only enables the timer, and the first tick
 * runs an import or an update, with or without a file, and stores the result. If auto-close is
 * configured or forced, the form then closes with OK or Cancel from that result. Otherwise the
 * user can read the log, save it to a text file and close it with the status bar button, which
 * returns the same result.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using C1.Win.C1Input;
using C1.Win.C1Ribbon;
using ValsaFen.Information;
using GaldaBex;
using ValneMex;
using FenvoVan;
using FenvoVan.Forms.UI;
using BelteVel.Classes;
using MeldaNo;
using Configuration = FenvoVan.Forms.UI.Configuration;

namespace BelteVel.Forms
{
	public class UpdatingIntelliGantt : Form
	{
		private IIntegrator mIntegrator;
		private IActivityReporter mActivityReporter;
		/// <summary>
		/// Set only by the second constructor; null selects the parameterless UpdateIntelliGantt.
		/// </summary>
		private string mFilename;
		//Default 'AutomaticClose' to true for Prefs.ShowUpdateIntelliGanttReport = 0. [BD-242]
		private bool mForceAutoClose = UIConfiguration.ShowUpdateIntelliGanttReportValue == "0";
		/// <summary>
		/// Checked before the filename, so it wins over both update calls; it must be set before
		/// the form loads for the tick to see it.
		/// </summary>
		private bool mDoImport;
		/// <summary>
		/// Stays false unless the operation returns true; both the timer and the Close button map
		/// it to OK or Cancel.
		/// </summary>
		private bool mResult;

		private IContainer components;
		private C1StatusBar statusBar;
		private ListBox listBoxOutput;
		private Panel panel1;
		private Banner banner1;
		private Label label1;
		private RibbonProgressBar ribbonProgressBar1;
		private RibbonLabel ribbonLabel1;
		private RibbonButton ribbonButton1;
		private C1Button buttonSaveToFile;
		private CheckBox checkBoxAutoClose;
		private Timer timer1;

		public UpdatingIntelliGantt(IIntegrator integrator)
		{
			InitializeComponent();
			InitializeConfiguration();
			Icon = FenvoVan.CommonImages.ActiveIcon;

			// InitializeComponent must run first so the reporter gets the designer's Maximum of
			// 150 and live controls.
			mActivityReporter =
				new ActivityReporter(ribbonProgressBar1.Maximum, statusBar, listBoxOutput, ribbonLabel1, ribbonProgressBar1);
			mIntegrator = integrator;
			mIntegrator.ActivityReporter = mActivityReporter;
		}

		public UpdatingIntelliGantt(IIntegrator integrator, string filename)
		{
			InitializeComponent();
			InitializeConfiguration();
			Icon = FenvoVan.CommonImages.ActiveIcon;

			mActivityReporter =
				new ActivityReporter(ribbonProgressBar1.Maximum, statusBar, listBoxOutput, ribbonLabel1, ribbonProgressBar1);
			mIntegrator = integrator;
			mIntegrator.ActivityReporter = mActivityReporter;
			mFilename = filename;
		}

		public IActivityReporter ActivityReporter
		{
			get { return mActivityReporter; }
			// Replaces only the form's field; the integrator keeps the reporter assigned in the
			// constructor.
			set { mActivityReporter = value; }
		}

		public bool DoImport
		{
			get { return mDoImport; }
			set { mDoImport = value; }
		}

		public void InitializeConfiguration()
		{
			checkBoxAutoClose.Text = UIConfiguration.AutoCloseUpdateReport;
			// Only the exact value "1" checks the box.
			checkBoxAutoClose.Checked = UIConfiguration.AutoCloseUpdateIntelliGanttReportValue == "1";
		}

		public void EditConfiguration()
		{
			List<string> allKeys = UIConfiguration.UpdateReportKeys;
			var configurationForm = new Configuration(allKeys);
			if (configurationForm.ShowDialog(this) == DialogResult.OK)
			{
				// Re-reads the preferences only when the dialog returns OK.
				InitializeConfiguration();
			}
			configurationForm.Dispose();
		}

		private void UpdatingIntelliGantt_Load(object sender, EventArgs e)
		{
			// Deferring the work to a timer lets the form appear before the operation starts
			// reporting.
			timer1.Enabled = true;
		}

		private void ribbonButton1_Click(object sender, EventArgs e)
		{
			if (mResult)
			{
				DialogResult = DialogResult.OK;
			}
			else
			{
				DialogResult = DialogResult.Cancel;
			}
			Close();
		}

		private void checkBoxAutoClose_CheckChanged(object sender, EventArgs e)
		{
			if (checkBoxAutoClose.Checked)
			{
				UIConfiguration.AutoCloseUpdateIntelliGanttReportValue = "1";
			}
			else
			{
				UIConfiguration.AutoCloseUpdateIntelliGanttReportValue = "0";
			}
		}

		private void buttonSaveToFile_Click(object sender, EventArgs e)
		{
			var dialog = new SaveFileDialog();
			dialog.Title = BaseConfiguration.IntelliGanttDisplayName;
			dialog.OverwritePrompt = true;
			var filename = "IntelliGantt Update.txt";
			dialog.FileName = filename;
			dialog.InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
			dialog.Filter = "Text Files (*.txt)|*.txt|All Files (*.*)|*.*";
			if (dialog.ShowDialog(this) == DialogResult.OK)
			{
				// Writes the list box items in order, one per line.
				var streamWriter = new StreamWriter(dialog.FileName);
				foreach (string output in listBoxOutput.Items)
				{
					streamWriter.WriteLine(output);
				}
				streamWriter.Close();
			}
		}

		private void banner1_ConfigurationClicked(object sender, EventArgs e)
		{
			EditConfiguration();
		}

		private void timer1_Tick(object sender, EventArgs e)
		{
			// Disabled first so the operation runs only once.
			timer1.Enabled = false;
			try
			{
				if (mDoImport)
				{
					mResult = mIntegrator.Import();
				}
				else if (mFilename == null)
				{
					mResult = mIntegrator.UpdateIntelliGantt();
				}
				else
				{
					mResult = mIntegrator.UpdateIntelliGantt(mFilename);
				}
			}
			catch (Exception exception)
			{
				// Any exception counts as a failure and is logged.
				mResult = false;
				Logger.LogException(exception);
			}
			// A forced close applies even when the checkbox is unchecked; without either, the form
			// stays open for review.
			if ((UIConfiguration.AutoCloseUpdateIntelliGanttReportValue == "1") || (mForceAutoClose))
			{
				if (mResult)
				{
					DialogResult = DialogResult.OK;
				}
				else
				{
					DialogResult = DialogResult.Cancel;
				}
				Close();
			}
		}

		protected override void Dispose(bool disposing)
		{
			// components holds the timer.
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code

		private void InitializeComponent()
		{
			this.components = new Container();
			ComponentResourceManager resources = new ComponentResourceManager(typeof(UpdatingIntelliGantt));
			this.statusBar = new C1StatusBar();
			this.ribbonProgressBar1 = new RibbonProgressBar();
			this.ribbonLabel1 = new RibbonLabel();
			this.ribbonButton1 = new RibbonButton();
			this.listBoxOutput = new ListBox();
			this.panel1 = new Panel();
			this.banner1 = new Banner();
			this.label1 = new Label();
			this.buttonSaveToFile = new C1Button();
			this.checkBoxAutoClose = new CheckBox();
			this.timer1 = new Timer(this.components);
			((ISupportInitialize)(this.statusBar)).BeginInit();
			this.panel1.SuspendLayout();
			this.SuspendLayout();
			// 
			// statusBar
			// 
			this.statusBar.LeftPaneItems.Add(this.ribbonProgressBar1);
			this.statusBar.LeftPaneItems.Add(this.ribbonLabel1);
			this.statusBar.Name = "statusBar";
			this.statusBar.RightPaneItems.Add(this.ribbonButton1);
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
			// ribbonButton1
			// 
			this.ribbonButton1.ID = "ribbonButton1";
			this.ribbonButton1.SmallImage = ((Image)(resources.GetObject("ribbonButton1.SmallImage")));
			this.ribbonButton1.Text = "Close";
			this.ribbonButton1.Click += new EventHandler(this.ribbonButton1_Click);
			// 
			// listBoxOutput
			// 
			this.listBoxOutput.Anchor = ((AnchorStyles)((((AnchorStyles.Top | AnchorStyles.Bottom)
				| AnchorStyles.Left)
				| AnchorStyles.Right)));
			this.listBoxOutput.FormattingEnabled = true;
			this.listBoxOutput.HorizontalScrollbar = true;
			this.listBoxOutput.ItemHeight = 15;
			this.listBoxOutput.Location = new Point(29, 91);
			this.listBoxOutput.Name = "listBoxOutput";
			this.listBoxOutput.Size = new Size(498, 169);
			this.listBoxOutput.TabIndex = 1;
			// 
			// panel1
			// 
			this.panel1.Controls.Add(this.banner1);
			this.panel1.Dock = DockStyle.Top;
			this.panel1.Location = new Point(0, 0);
			this.panel1.Name = "panel1";
			this.panel1.Size = new Size(564, 57);
			this.panel1.TabIndex = 2;
			// 
			// banner1
			// 
			this.banner1.AutoSize = true;
			this.banner1.BackColor = Color.White;
			this.banner1.DisplayText = "What is this form for?";
			this.banner1.Dock = DockStyle.Fill;
			this.banner1.Location = new Point(0, 0);
			this.banner1.Name = "banner1";
			this.banner1.Size = new Size(564, 57);
			this.banner1.TabIndex = 0;
			this.banner1.URI = new Uri("http://www.support-site.example/support/UpdatingIntelliGantt.html", UriKind.Absolute);
			this.banner1.ConfigurationClicked += new EventHandler(this.banner1_ConfigurationClicked);
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Location = new Point(26, 72);
			this.label1.MaximumSize = new Size(400, 15);
			this.label1.Name = "label1";
			this.label1.Size = new Size(96, 15);
			this.label1.TabIndex = 3;
			this.label1.Text = "Preparing Data...";
			// 
			// buttonSaveToFile
			// 
			this.buttonSaveToFile.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Right)));
			this.buttonSaveToFile.Location = new Point(437, 280);
			this.buttonSaveToFile.Name = "buttonSaveToFile";
			this.buttonSaveToFile.Size = new Size(90, 24);
			this.buttonSaveToFile.TabIndex = 12;
			this.buttonSaveToFile.Text = "Save to File";
			this.buttonSaveToFile.UseVisualStyleBackColor = true;
			this.buttonSaveToFile.VisualStyleBaseStyle = VisualStyle.Office2007Blue;
			this.buttonSaveToFile.Click += new EventHandler(this.buttonSaveToFile_Click);
			// 
			// checkBoxAutoClose
			// 
			this.checkBoxAutoClose.AutoSize = true;
			this.checkBoxAutoClose.Location = new Point(29, 284);
			this.checkBoxAutoClose.Name = "checkBoxAutoClose";
			this.checkBoxAutoClose.Size = new Size(200, 19);
			this.checkBoxAutoClose.TabIndex = 11;
			this.checkBoxAutoClose.Text = "Close this window when finished";
			this.checkBoxAutoClose.TextAlign = ContentAlignment.MiddleRight;
			this.checkBoxAutoClose.UseVisualStyleBackColor = true;
			this.checkBoxAutoClose.CheckedChanged += new EventHandler(this.checkBoxAutoClose_CheckChanged);
			// 
			// timer1
			// 
			this.timer1.Tick += new EventHandler(this.timer1_Tick);
			// 
			// UpdatingIntelliGantt
			// 
			this.AutoScaleDimensions = new SizeF(7F, 15F);
			this.AutoScaleMode = AutoScaleMode.Font;
			this.BackColor = Color.White;
			this.ClientSize = new Size(564, 355);
			this.Controls.Add(this.buttonSaveToFile);
			this.Controls.Add(this.checkBoxAutoClose);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.panel1);
			this.Controls.Add(this.listBoxOutput);
			this.Controls.Add(this.statusBar);
			this.Font = new Font("Corbel", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
			this.FormBorderStyle = FormBorderStyle.FixedSingle;
			this.HelpButton = true;
			this.Icon = ((Icon)(resources.GetObject("$this.Icon")));
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "UpdatingIntelliGantt";
			this.Text = "Updating IntelliGantt";
			this.Load += new EventHandler(this.UpdatingIntelliGantt_Load);
			((ISupportInitialize)(this.statusBar)).EndInit();
			this.panel1.ResumeLayout(false);
			this.panel1.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		#endregion
	}
}
