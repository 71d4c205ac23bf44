/*
 * Asks how far to shift the linked successors of one task, and in which direction, then applies
 * that shift inside a project transaction. Both constructors call initialize, which builds the
 * controls, stores the project, task and direction, opens a transaction if the project has none,
 * and sets the captions and banner. Editing the duration refreshes the banner. Apply and OK turn
 * the duration text into a signed Duration and pass it to ProjectController.ChangeTaskSuccessors.
 * OK then commits the transaction, while Cancel or any other way of closing aborts a transaction
 * that is still open.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using MelmeVex;
using SymeRix;
using DorveNex;
using WelsaVio.Common.Palette;
using WelsaVio.Common.Controls;
using BelteVel;
using MeldaNo;

namespace WelsaVio.Common.Forms
{
	public sealed class ManualPushoutPullin : System.Windows.Forms.Form
	{
		// UI Elements:
		private System.Windows.Forms.Panel panelHeader;
		private System.Windows.Forms.Panel panelFooter;
		private FenvoVan.Banner tdBanner1;
		private Infragistics.Win.Misc.UltraButton btnCancel;
		private System.Windows.Forms.Label lblText;
		// Required designer variable.
		private System.ComponentModel.Container components = null;

		// Object levels:
		private ManualPushoutPullin.PushOutPullIn mPushoutPullin;
		private	PaintableTask mCurrentPaintable;
		private Project	mCurrentProject;
		private System.Windows.Forms.Panel panelCenter;
		private System.Windows.Forms.Panel panelDuration;
		/// <summary>
		/// Set once commit has run, so OK does not apply the shift again after Apply; nothing
		/// clears it while the form is open.
		/// </summary>
		private bool mPreviousCommit;
		/// <summary>
		/// Stays null unless the five-argument constructor ran; when non-empty it fills the
		/// duration control's number and sends getDisplayString down its second branch.
		/// </summary>
		private string mPullinText;
		/// <summary>
		/// Only the five-argument constructor sets this; when true, OK and Cancel take the yes and
		/// no captions and Apply is hidden.
		/// </summary>
		private bool mHideApply;
		public string tdpPullinDaysString
		{
			// Called by the Right Click Actions menu (RightClickActionsMenuBase)
			// To set the text of the manual pullin dialog, which is Days instead of 
			// Minutes and Hours.
			set	{ mPullinText = value; }
			get	{ return mPullinText; }
		}

		private static string sOKCaption;
		private static string sCancelCaption;
		private static string sPullinCaption;
		private static string sPushoutCaption;
		private static string sBannerMoveInCaption;
		private WelsaVio.Common.Controls.DurationControl durationControl1;
		private Infragistics.Win.Misc.UltraButton btnApply;
		private Infragistics.Win.Misc.UltraButton btnOK;
		private static string sBannerMoveOutCaption;
		private static string sPullinItemsBy;
		private static string sPushoutItemsBy;
		private static string sPullinWindowTitle;
		private static string sPushoutWindowTitle;
		private static string sYesCaption;
		private static string sNoCaption;

		/// <summary>
		/// Creates a Manual Pullin dialog and sets the Pullin text.
		/// Called by RightClickActionsMenuBase to show Days 
		/// instead of Minutes and Hours.
		/// </summary>
		public ManualPushoutPullin(SymeRix.Project project,
									 WelsaVio.Common.Palette.IPaintable ip,
									 ManualPushoutPullin.PushOutPullIn PushOutOrPullIn,
									 string days,
									 bool hideApply)
		{
			// Both fields must be set before initialize, because showHideApplyAndSetStrings and
			// setDisplayStrings read them during that call.
			this.mHideApply = hideApply;
			mPullinText = days;
			initialize(project, ip, PushOutOrPullIn);
		}
		public ManualPushoutPullin(SymeRix.Project project,
									 WelsaVio.Common.Palette.IPaintable ip,
									 ManualPushoutPullin.PushOutPullIn PushOutOrPullIn)
		{
			// Leaves mHideApply false and mPullinText null, so OK, Cancel and Apply all show and
			// the banner is built from the duration control's text.
			initialize(project, ip, PushOutOrPullIn);
		}
		// Dispose
		protected override void Dispose(bool disposing )
		{
			if(disposing)
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}
		#region "Windows Designed Code"
		private void InitializeComponent()
		{
			this.panelHeader = new System.Windows.Forms.Panel();
			this.tdBanner1 = new FenvoVan.Banner();
			this.panelFooter = new System.Windows.Forms.Panel();
			this.btnApply = new Infragistics.Win.Misc.UltraButton();
			this.btnCancel = new Infragistics.Win.Misc.UltraButton();
			this.btnOK = new Infragistics.Win.Misc.UltraButton();
			this.panelCenter = new System.Windows.Forms.Panel();
			this.panelDuration = new System.Windows.Forms.Panel();
			this.durationControl1 = new WelsaVio.Common.Controls.DurationControl();
			this.lblText = new System.Windows.Forms.Label();
			this.panelHeader.SuspendLayout();
			this.panelFooter.SuspendLayout();
			this.panelCenter.SuspendLayout();
			this.panelDuration.SuspendLayout();
			this.SuspendLayout();
			// 
			// panelHeader
			// 
			this.panelHeader.Controls.Add(this.tdBanner1);
			this.panelHeader.Dock = System.Windows.Forms.DockStyle.Top;
			this.panelHeader.Location = new System.Drawing.Point(0, 0);
			this.panelHeader.Name = "panelHeader";
			this.panelHeader.Size = new System.Drawing.Size(352, 40);
			this.panelHeader.TabIndex = 0;
			// 
			// tdBanner1
			// 
			this.tdBanner1.BackColor = System.Drawing.Color.White;
			this.tdBanner1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tdBanner1.Location = new System.Drawing.Point(0, 0);
			this.tdBanner1.Name = "tdBanner1";
			this.tdBanner1.Size = new System.Drawing.Size(352, 40);
			this.tdBanner1.TabIndex = 0;
			this.tdBanner1.DisplayText = "Move In";
			// 
			// panelFooter
			// 
			this.panelFooter.Controls.Add(this.btnApply);
			this.panelFooter.Controls.Add(this.btnCancel);
			this.panelFooter.Controls.Add(this.btnOK);
			this.panelFooter.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.panelFooter.Location = new System.Drawing.Point(0, 110);
			this.panelFooter.Name = "panelFooter";
			this.panelFooter.Size = new System.Drawing.Size(352, 40);
			this.panelFooter.TabIndex = 1;
			// 
			// btnApply
			// 
			this.btnApply.Location = new System.Drawing.Point(88, 8);
			this.btnApply.Name = "btnApply";
			this.btnApply.TabIndex = 2;
			this.btnApply.Text = "Apply";
			this.btnApply.Click += new System.EventHandler(this.btnApply_Click);
			// 
			// btnCancel
			// 
			this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnCancel.Location = new System.Drawing.Point(264, 8);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.TabIndex = 1;
			this.btnCancel.Text = "Cancel";
			this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
			// 
			// btnOK
			// 
			this.btnOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.btnOK.Location = new System.Drawing.Point(184, 8);
			this.btnOK.Name = "btnOK";
			this.btnOK.TabIndex = 0;
			this.btnOK.Text = "OK";
			this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
			// 
			// panelCenter
			// 
			this.panelCenter.Controls.Add(this.panelDuration);
			this.panelCenter.Controls.Add(this.lblText);
			this.panelCenter.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panelCenter.Location = new System.Drawing.Point(0, 40);
			this.panelCenter.Name = "panelCenter";
			this.panelCenter.Size = new System.Drawing.Size(352, 70);
			this.panelCenter.TabIndex = 2;
			// 
			// panelDuration
			// 
			this.panelDuration.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.panelDuration.Controls.Add(this.durationControl1);
			this.panelDuration.Location = new System.Drawing.Point(232, 16);
			this.panelDuration.Name = "panelDuration";
			this.panelDuration.Size = new System.Drawing.Size(104, 22);
			this.panelDuration.TabIndex = 2;
			// 
			// durationControl1
			// 
			this.durationControl1.BackColor = System.Drawing.SystemColors.Window;
			this.durationControl1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.durationControl1.Location = new System.Drawing.Point(0, 0);
			this.durationControl1.Name = "durationControl1";
			this.durationControl1.Size = new System.Drawing.Size(102, 20);
			this.durationControl1.TabIndex = 0;
			this.durationControl1.tdpCurrentNumberText = "0";
			this.durationControl1.tdpCurrentUnitAbbreviation = "";
			this.durationControl1.tdpCurrentUnitText = "";
			this.durationControl1.tdpFullText = "0";
			this.durationControl1.tdpIsDouble = false;
			this.durationControl1.tdpUseAbbreviations = false;
			this.durationControl1.tdeValueChanged += new WelsaVio.Common.Controls.DurationControl.tdeEventValueChanged(this.durationControl1_tdeValueChanged);
			// 
			// lblText
			// 
			this.lblText.Location = new System.Drawing.Point(8, 16);
			this.lblText.Name = "lblText";
			this.lblText.Size = new System.Drawing.Size(224, 40);
			this.lblText.TabIndex = 0;
			this.lblText.Text = "How far do you want to move in the linked items?";
			// 
			// ManualPushoutPullin
			// 
			this.AcceptButton = this.btnOK;
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.CancelButton = this.btnCancel;
			this.ClientSize = new System.Drawing.Size(352, 150);
			this.Controls.Add(this.panelCenter);
			this.Controls.Add(this.panelFooter);
			this.Controls.Add(this.panelHeader);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.SizableToolWindow;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "ManualPushoutPullin";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "ManualPushoutPullin";
			this.panelHeader.ResumeLayout(false);
			this.panelFooter.ResumeLayout(false);
			this.panelCenter.ResumeLayout(false);
			this.panelDuration.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion
		private void initialize(SymeRix.Project project, IPaintable ip, PushOutPullIn PushOutOrPullIn)
		{
			InitializeComponent();

			// The cast throws InvalidCastException if the IPaintable passed in is not a
			// PaintableTask.
			this.mCurrentPaintable = (PaintableTask)ip;
			this.mCurrentProject = project;
			this.mPushoutPullin = PushOutOrPullIn;

			// background colors
			this.panelHeader.BackColor = TDColor.DialogBackground;
			this.panelFooter.BackColor = TDColor.DialogBackground;
			this.panelCenter.BackColor = TDColor.DialogBackground;


			showHideApplyAndSetStrings();

			// set sizes
			this.btnApply.Width = TDSize.DefaultOKCancelButtonWidth;
			this.btnApply.Height = TDSize.DefaultButtonHeight;

			this.btnOK.Width = TDSize.DefaultOKCancelButtonWidth;
			this.btnCancel.Width = TDSize.DefaultOKCancelButtonWidth;

			this.btnOK.Height = TDSize.DefaultButtonHeight;
			this.btnCancel.Height = TDSize.DefaultButtonHeight;

			this.durationControl1.tdpCurrentUnitText = "0";

			// A transaction the caller already opened is reused; otherwise the dialog opens its
			// own, so every Apply and OK change lands in one transaction that Cancel can roll back
			// as a whole.
			if (!mCurrentProject.HasTransaction)
			{
				mCurrentProject.OpenTransaction("Applying changes to successors");
			}
			if (mPushoutPullin == PushOutPullIn.PullIn)
			{
				this.lblText.Text = sPullinCaption;
				this.Text = MeldaNo.Utils.GetWindowTitle(sPullinWindowTitle);
			}
			else
			{
				this.lblText.Text = sPushoutCaption;
				this.Text = MeldaNo.Utils.GetWindowTitle(sPushoutWindowTitle);
			}
			setDisplayStrings();
		}
		private void showHideApplyAndSetStrings()
		{
			if (mHideApply)
			{
				this.btnOK.Text = sYesCaption;
				this.btnCancel.Text = sNoCaption;
				this.btnApply.Visible = false;
			}
			else
			{
				this.btnOK.Text = sOKCaption;
				this.btnCancel.Text = sCancelCaption;
			}
		}

		private void setDisplayStrings()
		{
			// Set the display string on the banner (ie "Move In Items By 4 Minutes")
			tdBanner1.DisplayText = getDisplayString();

			// If the Pullin text was passed in (days instead of minutes or hours), 
			// set the duration control to that text.  
			// mPullinText is only set from the Right Click Actions menu.
			if (mPullinText != "")
			{
				durationControl1.tdpCurrentNumberText = mPullinText;
			}

		}

		/// <summary>
		/// Example: pushing out while the control shows 4 Minutes gives sPushoutItemsBy followed by
		/// 4 Minutes. When mPullinText is non-empty, the pull-in prefix is used whatever the
		/// direction, followed by that text, a space and the control's unit abbreviation.
		/// </summary>
		private string getDisplayString()
		{
			//	Takes the text from the duration control (ie 4 Minutes) and formats it.
			//	Formatting - (ie "Move In Items By 4 Minutes")
			string text = "";

			// If mPullinText is blank, we got here using the duration control, which
			// always has minutes and hours.  So we can just use the duration controls text,
			// which it initializes to 0
			if (mPullinText == "" || mPullinText == null)
			{
				switch(mPushoutPullin)
				{
					case PushOutPullIn.PullIn:
					{
						text = sPullinItemsBy + durationControl1.tdpFullText;
						break;
					}
					case PushOutPullIn.PushOut:
					{
						text = sPushoutItemsBy + durationControl1.tdpFullText;
						break;
					}
				}
			}
			else
			{
				// mPullinText is only set from the Right Click Actions menu.
				text = sPullinItemsBy + mPullinText + " " + durationControl1.tdpCurrentUnitAbbreviation;
			}

			return text;
		}
		/// <summary>
		/// Pushing out with 4 Minutes returns plus 4 minutes; pulling in with the same text returns
		/// minus 4 minutes.
		/// </summary>
		private MelmeVex.Duration parseDurationIntoSeconds(string durationString)
		{
			// Creates a duration object from the string
			// This is implicitly converting the user input into seconds.
			MelmeVex.Duration duration = new MelmeVex.Duration();
			duration = MelmeVex.Duration.ParseDisplayString( durationString );

			if (this.mPushoutPullin == PushOutPullIn.PullIn)
				duration = - duration;	// opposite sign: negative values mean "pulling in"
			return duration;
		}
		/// <summary>
		/// Reads the duration control's full text rather than mPullinText, so the amount applied is
		/// whatever the control shows at that moment.
		/// </summary>
		private void commit()
		{
			string input = this.durationControl1.tdpFullText;
			MelmeVex.Duration duration = parseDurationIntoSeconds(input);
			// The change is made inside the transaction from initialize and can still be rolled
			// back until OK commits it.
			ProjectController.ChangeTaskSuccessors(this.mCurrentProject, mCurrentPaintable.Task, duration);
			mPreviousCommit = true;
		}

		private void btnCancel_Click(object sender, System.EventArgs e)
		{
			// Rolls back every change made through Apply before closing.
			if (mCurrentProject.HasTransaction)
			{
				mCurrentProject.AbortTransaction(); 
			}
			this.Close();
		}

		private void btnApply_Click(object sender, System.EventArgs e)
		{
			commit();
		}

		protected override void OnClosed(System.EventArgs e)
		{
			// Closing without OK, for example with the close box, discards the open transaction.
			if (mCurrentProject.HasTransaction)
			{
				mCurrentProject.AbortTransaction();
			}
			base.OnClosed(e);
		}

		private void btnOK_Click(object sender, System.EventArgs e)
		{
			// After Apply the shift is not passed again, so a value edited after Apply is not
			// used: Apply at 4 minutes followed by OK at 10 minutes leaves only the 4-minute call.
			if (!mPreviousCommit)
			{
				commit();
			}
			// Must come before Close, since OnClosed aborts any transaction still open.
			if (this.mCurrentProject.HasTransaction)
			{
				this.mCurrentProject.CommitTransaction();
			}
			this.Close();
		}

		private void durationControl1_tdeValueChanged()
		{
			tdBanner1.DisplayText = getDisplayString();
		}
		/// <summary>
		/// PushOut is 0 and PullIn is 1; only PullIn negates the parsed duration.
		/// </summary>
		public enum PushOutPullIn : int
		{
			PushOut = 0,
			PullIn = 1
		}
	}
}
