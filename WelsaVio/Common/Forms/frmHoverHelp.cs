/*
 * A borderless, 95%-opaque popup form that shows a task's name, start and finish dates, duration,
 * percent complete, notes and a status image. The constructor passes the form's background bitmap
 * to MeldaNo.Utils.CreateBitmapControlRegion, and Magenta is the transparency key. Callers fill it
 * through tdmShow(task, control), which sets the owner, captions and values and then picks the
 * milestone or normal-task layout; tdmRefreshData only replaces values and leaves layout and
 * captions alone. The form hides itself when the mouse enters it.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Resources;

using WelsaVio.Common.Forms;
using WelsaVio.Common.Palette;
using GaldaBex;
using MeldaNo;
using Infragistics.Win.Misc;

namespace WelsaVio.Common.Forms
{
	/// <summary>
	/// Summary description for frmHoverHelp.
	/// </summary>
	public sealed class frmHoverHelp : System.Windows.Forms.Form
	{
        private System.ComponentModel.Container       components;
        private System.Windows.Forms.Label            lblName;
        private System.Windows.Forms.Label            lblStartDate;
        private System.Windows.Forms.Label            lblFinishDate;
        private System.Windows.Forms.Label            lblPercentComplete;
        private System.Windows.Forms.Label            lblNotes;
        private System.Windows.Forms.Label            lblQuickTaskInfo;
        private System.Windows.Forms.Label            lblDuration;
        private System.Windows.Forms.Label            lblStartDateVal;
        private System.Windows.Forms.Label            lblFinishDateVal;
        private System.Windows.Forms.Label            lblDurationVal;
        private System.Windows.Forms.Label            lblPercentCompleteVal;
        private Infragistics.Win.Misc.UltraLabel      lblNotesVal;
        private System.Windows.Forms.PictureBox       pbStatusImage;
        private System.Drawing.Bitmap                 bmpFrmBack;

        #region Panel Locations

        /// <summary>
        /// Labels sit at x=40 and their values at x=128, with rows 16 pixels apart. The normal
        /// layout puts duration at y=56, percent at 72 and notes at 88, which matches the designer
        /// positions. The milestone layout drops the duration row, so percent moves up to 56 and
        /// notes to 72.
        /// </summary>
        private System.Drawing.Point mDurationP         = new System.Drawing.Point(40, 56);
        private System.Drawing.Point mDurationValP      = new System.Drawing.Point(128, 56);
        private System.Drawing.Point mNormalPCP         = new System.Drawing.Point(40, 72);
        private System.Drawing.Point mNormalPCValP      = new System.Drawing.Point(128, 72);
        private System.Drawing.Point mNormalNotesP      = new System.Drawing.Point(40, 88);
        private System.Drawing.Point mNormalNotesValP   = new System.Drawing.Point(128, 88);
        private System.Drawing.Point mMilestonePCP      = new System.Drawing.Point(40, 56);
        private System.Drawing.Point mMilestonePCValP   = new System.Drawing.Point(128, 56);
        private System.Drawing.Point mMilestoneNotesP   = new System.Drawing.Point(40, 72);
        private System.Drawing.Point mMilestoneNotesValP= new System.Drawing.Point(128, 72);

        #endregion

        #region Local Strings

        /// <summary>
        /// These are static, so every instance shares them; tdmShow and the format methods use them
        /// as label captions.
        /// </summary>
        private static string sMilestoneInfo;
        private static string sTaskInfo;
        private static string sSummaryTaskInfo;
        private static string sDurationText;
        private static string sPercentCompleteText;
        private static string sStartDateText;
        private static string sFinishDateText;
        private static string sIsComplete;
        private static string sNotes;
        private static string sYes;
        private static string sNo;

        #endregion

		#region Constructor / Destructor / Initialization

        public frmHoverHelp(System.Windows.Forms.Form ownerForm)
            : base()
        {
            InitializeComponent();

            try
            {
                // The designer's BackgroundImage is cast to Bitmap. Any failure here is reported
                // through a new TDAppException and is not rethrown, so construction still
                // completes.
                bmpFrmBack = (System.Drawing.Bitmap)this.BackgroundImage;
                MeldaNo.Utils.CreateBitmapControlRegion(this, bmpFrmBack);
            }
            catch(System.Exception err)
            {
                new MeldaNo.TDAppException("", "Error creating the bitmap region " + err.Message);
            }
        }


		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				// InitializeComponent never assigns components, so this null check is what keeps
				// Dispose from failing.
				if (components != null) 
					components.Dispose();
			}

			base.Dispose( disposing );
		}


		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(frmHoverHelp));
            this.lblName = new System.Windows.Forms.Label();
            this.lblStartDate = new System.Windows.Forms.Label();
            this.lblFinishDate = new System.Windows.Forms.Label();
            this.lblDuration = new System.Windows.Forms.Label();
            this.lblPercentComplete = new System.Windows.Forms.Label();
            this.lblNotes = new System.Windows.Forms.Label();
            this.lblQuickTaskInfo = new System.Windows.Forms.Label();
            this.lblStartDateVal = new System.Windows.Forms.Label();
            this.lblFinishDateVal = new System.Windows.Forms.Label();
            this.lblDurationVal = new System.Windows.Forms.Label();
            this.lblPercentCompleteVal = new System.Windows.Forms.Label();
            this.pbStatusImage = new System.Windows.Forms.PictureBox();
            this.lblNotesVal = new Infragistics.Win.Misc.UltraLabel();
            this.SuspendLayout();
            // 
            // lblName
            // 
            this.lblName.BackColor = System.Drawing.Color.Transparent;
            this.lblName.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold);
            this.lblName.ForeColor = System.Drawing.Color.CornflowerBlue;
            this.lblName.Location = new System.Drawing.Point(24, 2);
            this.lblName.Name = "lblName";
            this.lblName.Size = new System.Drawing.Size(304, 17);
            this.lblName.TabIndex = 0;
            this.lblName.Text = "<Task Name>";
            // 
            // lblStartDate
            // 
            this.lblStartDate.BackColor = System.Drawing.Color.Transparent;
            this.lblStartDate.ForeColor = System.Drawing.Color.DarkBlue;
            this.lblStartDate.Location = new System.Drawing.Point(40, 24);
            this.lblStartDate.Name = "lblStartDate";
            this.lblStartDate.Size = new System.Drawing.Size(80, 16);
            this.lblStartDate.TabIndex = 1;
            this.lblStartDate.Text = "Start Date";
            this.lblStartDate.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // lblFinishDate
            // 
            this.lblFinishDate.BackColor = System.Drawing.Color.Transparent;
            this.lblFinishDate.ForeColor = System.Drawing.Color.DarkBlue;
            this.lblFinishDate.Location = new System.Drawing.Point(40, 40);
            this.lblFinishDate.Name = "lblFinishDate";
            this.lblFinishDate.Size = new System.Drawing.Size(80, 16);
            this.lblFinishDate.TabIndex = 2;
            this.lblFinishDate.Text = "Finish Date";
            this.lblFinishDate.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // lblDuration
            // 
            this.lblDuration.BackColor = System.Drawing.Color.Transparent;
            this.lblDuration.ForeColor = System.Drawing.Color.DarkBlue;
            this.lblDuration.Location = new System.Drawing.Point(40, 56);
            this.lblDuration.Name = "lblDuration";
            this.lblDuration.Size = new System.Drawing.Size(80, 16);
            this.lblDuration.TabIndex = 3;
            this.lblDuration.Text = "Duration";
            this.lblDuration.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // lblPercentComplete
            // 
            this.lblPercentComplete.BackColor = System.Drawing.Color.Transparent;
            this.lblPercentComplete.ForeColor = System.Drawing.Color.DarkBlue;
            this.lblPercentComplete.Location = new System.Drawing.Point(40, 72);
            this.lblPercentComplete.Name = "lblPercentComplete";
            this.lblPercentComplete.Size = new System.Drawing.Size(80, 16);
            this.lblPercentComplete.TabIndex = 4;
            this.lblPercentComplete.Text = "% Complete";
            this.lblPercentComplete.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // lblNotes
            // 
            this.lblNotes.BackColor = System.Drawing.Color.Transparent;
            this.lblNotes.ForeColor = System.Drawing.Color.DarkBlue;
            this.lblNotes.Location = new System.Drawing.Point(40, 88);
            this.lblNotes.Name = "lblNotes";
            this.lblNotes.Size = new System.Drawing.Size(80, 16);
            this.lblNotes.TabIndex = 5;
            this.lblNotes.Text = "Notes";
            this.lblNotes.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // lblQuickTaskInfo
            // 
            this.lblQuickTaskInfo.BackColor = System.Drawing.Color.Transparent;
            this.lblQuickTaskInfo.ForeColor = System.Drawing.Color.DarkBlue;
            this.lblQuickTaskInfo.Location = new System.Drawing.Point(152, 134);
            this.lblQuickTaskInfo.Name = "lblQuickTaskInfo";
            this.lblQuickTaskInfo.Size = new System.Drawing.Size(208, 16);
            this.lblQuickTaskInfo.TabIndex = 6;
            this.lblQuickTaskInfo.Text = "Quick Task Information";
            this.lblQuickTaskInfo.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // lblStartDateVal
            // 
            this.lblStartDateVal.BackColor = System.Drawing.Color.Transparent;
            this.lblStartDateVal.Location = new System.Drawing.Point(128, 24);
            this.lblStartDateVal.Name = "lblStartDateVal";
            this.lblStartDateVal.Size = new System.Drawing.Size(208, 16);
            this.lblStartDateVal.TabIndex = 7;
            // 
            // lblFinishDateVal
            // 
            this.lblFinishDateVal.BackColor = System.Drawing.Color.Transparent;
            this.lblFinishDateVal.Location = new System.Drawing.Point(128, 40);
            this.lblFinishDateVal.Name = "lblFinishDateVal";
            this.lblFinishDateVal.Size = new System.Drawing.Size(208, 16);
            this.lblFinishDateVal.TabIndex = 8;
            // 
            // lblDurationVal
            // 
            this.lblDurationVal.BackColor = System.Drawing.Color.Transparent;
            this.lblDurationVal.Location = new System.Drawing.Point(128, 56);
            this.lblDurationVal.Name = "lblDurationVal";
            this.lblDurationVal.Size = new System.Drawing.Size(152, 16);
            this.lblDurationVal.TabIndex = 9;
            // 
            // lblPercentCompleteVal
            // 
            this.lblPercentCompleteVal.BackColor = System.Drawing.Color.Transparent;
            this.lblPercentCompleteVal.Location = new System.Drawing.Point(128, 72);
            this.lblPercentCompleteVal.Name = "lblPercentCompleteVal";
            this.lblPercentCompleteVal.Size = new System.Drawing.Size(154, 16);
            this.lblPercentCompleteVal.TabIndex = 10;
            // 
            // pbStatusImage
            // 
            this.pbStatusImage.BackColor = System.Drawing.Color.Transparent;
            this.pbStatusImage.Location = new System.Drawing.Point(16, 36);
            this.pbStatusImage.Name = "pbStatusImage";
            this.pbStatusImage.Size = new System.Drawing.Size(16, 16);
            this.pbStatusImage.TabIndex = 12;
            this.pbStatusImage.TabStop = false;
            // 
            // lblNotesVal
            // 
            this.lblNotesVal.BackColor = System.Drawing.Color.Transparent;
            this.lblNotesVal.Location = new System.Drawing.Point(128, 88);
            this.lblNotesVal.Name = "lblNotesVal";
            this.lblNotesVal.Size = new System.Drawing.Size(224, 40);
            this.lblNotesVal.TabIndex = 13;
            // 
            // frmHoverHelp
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.BackColor = System.Drawing.SystemColors.Control;
            this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
            this.ClientSize = new System.Drawing.Size(365, 150);
            this.ControlBox = false;
            this.Controls.Add(this.lblNotesVal);
            this.Controls.Add(this.pbStatusImage);
            this.Controls.Add(this.lblPercentCompleteVal);
            this.Controls.Add(this.lblDurationVal);
            this.Controls.Add(this.lblFinishDateVal);
            this.Controls.Add(this.lblStartDateVal);
            this.Controls.Add(this.lblQuickTaskInfo);
            this.Controls.Add(this.lblNotes);
            this.Controls.Add(this.lblPercentComplete);
            this.Controls.Add(this.lblDuration);
            this.Controls.Add(this.lblFinishDate);
            this.Controls.Add(this.lblStartDate);
            this.Controls.Add(this.lblName);
            this.ForeColor = System.Drawing.Color.Black;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "frmHoverHelp";
            this.Opacity = 0.95D;
            this.ShowInTaskbar = false;
            this.Text = "HoverHelp";
            this.TransparencyKey = System.Drawing.Color.Magenta;
            this.MouseEnter += new System.EventHandler(this.frmHoverHelp_MouseEnter);
            this.ResumeLayout(false);
        }
		#endregion

        #region Public Methods
        
        /// <summary>
        /// Show the hover help window
        /// </summary>
        public void tdmShow()
        {
            this.Visible = true;
        }

        /// <summary>
        /// Hide the hover help window
        /// </summary>
        public void tdmHide()
        {
            // This is also called from the MouseEnter handler.
            this.Visible = false;
        }

        /// <summary>
        /// Update the hover help with the correct data
        /// </summary>
        /// <param name="ip"></param>
        public void tdmRefreshData(IPaintable ip)
        {
            // A non-PaintableTask argument throws InvalidCastException here; unlike tdmShow,
            // nothing here catches it. This sets the full Notes text rather than the first line,
            // and does not switch between milestone and task layout.
            PaintableTask task  = (PaintableTask)ip;

            lblName.Text = task.DisplayName;
            lblStartDateVal.Text = task.DisplayDateStart;
            lblFinishDateVal.Text = task.DisplayDateFinish;
            lblNotesVal.Text = task.Notes;
            lblPercentCompleteVal.Text = task.DisplayDurationPercentComplete;
            lblDurationVal.Text = task.DisplayDuration;
            pbStatusImage.BackgroundImage = task.StatusImage;
        }

        /// <summary>
        /// The form is not made visible directly here; milestoneFormat and taskFormat both set
        /// Visible to true, so calling this shows the window. The Parent and Owner assignments sit
        /// outside the try, so a top-level control that is not a Form throws InvalidCastException
        /// to the caller.
        /// </summary>
        public void tdmShow(PaintableTask task, Control parentControl)
        {
            //Set the Parent / Owner
            this.Parent = parentControl.TopLevelControl.Parent;
            
            //Ensures parentControl is a form
            this.Owner = (Form)parentControl.TopLevelControl;

            //Set the Labels
            lblDuration.Text = sDurationText;
            lblPercentComplete.Text = sPercentCompleteText;
            lblStartDate.Text = sStartDateText;
            lblFinishDate.Text = sFinishDateText;

            try
            {
                lblName.Text = task.DisplayName;
                lblStartDateVal.Text = task.DisplayDateStart;
                lblFinishDateVal.Text = task.DisplayDateFinish;
                lblNotesVal.Text = task.NotesFirstLineAsText;
                // Both branches set the same percent text; the branch only decides which layout is
                // applied.
                if (task.IsMilestone)
                {
                    lblPercentCompleteVal.Text = task.DisplayDurationPercentComplete;
                    this.milestoneFormat();
                }
                else
                {
                    lblPercentCompleteVal.Text = task.DisplayDurationPercentComplete;
                    this.taskFormat();
                }
                lblDurationVal.Text = task.DisplayDuration;
                // Order matters: the milestone check runs last, so a task that is both summary and
                // milestone shows sMilestoneInfo.
                if (task.IsSummary){lblQuickTaskInfo.Text = sSummaryTaskInfo;}
                else{lblQuickTaskInfo.Text = sTaskInfo;}
                if (task.IsMilestone){lblQuickTaskInfo.Text = sMilestoneInfo;}
                pbStatusImage.BackgroundImage = task.StatusImage;
            }
            catch(System.Exception err)
            {
                new MeldaNo.TDAppException("", "Error setting the form " + err.Message);
            }
        }
		#endregion

        #region PrivateMethods

        /// <summary>
        /// Changes the Hover Help form to be specific to 
        /// Milestones, remove information that has no relivence
        /// </summary>
        private void milestoneFormat()
        {
            try
            {
                //Set the Milestone Displays
                lblPercentComplete.Text = sPercentCompleteText;

                lblDuration.Visible = false;
                lblDurationVal.Visible = false;

                lblPercentComplete.Location = this.mMilestonePCP;
                lblPercentCompleteVal.Location = this.mMilestonePCValP;
                lblNotes.Location = this.mMilestoneNotesP;
                lblNotesVal.Location = this.mMilestoneNotesValP;
                // Notes now start at 72 with height 56 and so end at 128. That is the same bottom
                // edge as the task layout (88 + 40), so the notes area grows into the freed
                // duration row.
                lblNotesVal.Height = 56;

                this.Visible = true;
            }
            catch(System.Exception err)
            {
                new MeldaNo.TDAppException("", "Error changing to Milestone Form " + err.Message);
            }
        }

        /// <summary>
        /// Change the displays back to originals as the previous
        /// control was a task.  May be a miletsone though and 
        /// need to turn back off
        /// </summary>
        private void taskFormat()
        {
            try
            {
                //Set all of the Labels
                lblPercentComplete.Text = sPercentCompleteText;

                // The form instance is reused between hovers, so a previous milestone may have
                // left the duration row hidden and the rows shifted up; this restores every moved
                // control.
                lblDuration.Visible = true;
                lblDurationVal.Visible = true;

                // milestoneFormat never moves lblDuration, but resetting it keeps the normal
                // layout fixed no matter what happened before.
                lblDuration.Location = this.mDurationP;
                lblPercentComplete.Location = this.mNormalPCP;
                lblPercentCompleteVal.Location = this.mNormalPCValP;
                lblNotes.Location = this.mNormalNotesP;
                lblNotesVal.Location = this.mNormalNotesValP;
                lblNotesVal.Height = 40;

                this.Visible = true;
            }
            catch(System.Exception err)
            {
                new MeldaNo.TDAppException("", "Error moving form back to tasks " + err.Message);
            }
        }
        #endregion

        private void frmHoverHelp_MouseEnter(object sender, System.EventArgs e)
        {
            // Hiding as soon as the pointer reaches the popup keeps it from covering what the user
            // is pointing at.
            this.tdmHide();
        }
    }
}
