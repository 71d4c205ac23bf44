/*
 * Modal confirmation dialog whose message, title, buttons, checkbox and height all depend on the
 * ConfirmType given to the constructor. The constructor sizes the buttons from TDSize and then
 * calls getConfigSettingsAndLabel. That method picks a Yes/No or a Yes/No/Cancel button layout and
 * either shows the "do not remind" panel at height 160 or hides it at a height between 120 and
 * 150. A button click sets DialogResult, and the checkbox state is copied into mDoNotRemindMe for
 * the caller to read through DoNotRemindMe. IsMPV and DisableSynchronizeCheckbox, when set after
 * construction, override the title and checkbox choices made by type.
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

namespace BelteVel.Forms
{
	public sealed class YesNoConfirmBox : System.Windows.Forms.Form
	{
		#region p_members
		private Infragistics.Win.Misc.UltraButton btnNo;
		private Infragistics.Win.Misc.UltraButton btnYes;
		private System.Windows.Forms.CheckBox doNotRemindMe;
		/// <summary>
		/// Updated on every CheckedChanged; the DoNotRemindMe setter writes this flag without
		/// ticking or clearing the checkbox.
		/// </summary>
		private bool mDoNotRemindMe;
        private Infragistics.Win.Misc.UltraLabel lblConfirm;
        /// <summary>
        /// Loaded from TDSize in the constructor and applied to all three buttons.
        /// </summary>
        private int btnHeight, btnWidth;
        /// <summary>
        /// Kept so that setWindowWithNoCheckbox can choose a height for the confirm type.
        /// </summary>
        private ConfirmType mType;
        private bool mDisableSynchronizeCheckbox;
        
        // is MPV flag
        private bool mIsMPV = false;

        private System.ComponentModel.Container components = null;

		// label defaults and batch updated text fields
		private static string sYesCaption = "Yes";
		private static string sNoCaption = "No";
		private static string sDoNotRemindMeCaption = "Do not remind me again";
		private static string sShareProjectConfirmCaption = "Are you sure you want to share your project?";
		private static string sManageResourcesConfirmCaption = "Are you sure you want to share your resources?";
		private static string sRePublishConfirmCaption = "Are you sure you want to overwrite your project on the server?";  
        private static string sReSubscribeConfirmCaption = "Are you sure you want to over-write your project from the shared folder?";  
        private static string sPrivatizeConfirmCaption = "Are you sure you want to privatize your project?";
		private static string sNotifySyncConfirmCaption = "Synchronize your share changes now?"; 
		private static string sLocalSaveWithSyncConfirmCaption = "Save your current publish settings?";
		private System.Windows.Forms.PictureBox pictureBox1;

		private static string sSynchWindowTitle = "Share Project";
		private static string sNotifyWindowTitle = "Notify User of Sync";
		private static string sSaveProjectWindowTitle = "Save Project";
		private static string sSaveProjectsWindowTitle;
		private static string sManageResourcesWindowTitle = "Share Resources";
		private static string sRepublishWindowTitle = "Re-Share Project";
		private static string sResubscribeWindowTitle = "Refresh Project";
		private static string sPrivatizeWindowTitle = "Privatize Project";

        private static string sMSProjectSynchCaption = "Synchronize the project outline with the Microsoft Project file?";
		private static string sMSProjectSynchWindowTitle = "Synchronize Project with MS Project";
		private Infragistics.Win.Misc.UltraButton btnCancel;
		private static string sCheckboxSynchPostSaveCaption="Synchronize '{0}' after Save?";
		private System.Windows.Forms.Panel panelButtons;
		private System.Windows.Forms.Panel panelCheckbox;
		
		// PMO Project MPV caption setting
		private static string sMultiProjectSynchCaption = "Synchronize the project outline with the Microsoft Project file?";

		#endregion

		#region p_properties

        //  Gets or sets the value indicating that this control is being shown as part of an MPV save operation        
        public bool IsMPV
        {
            get
            {
                return this.mIsMPV;
            }
            set
            {
                this.mIsMPV = value;

                // True sets the multi-project title and checkbox caption; false resets only the
                // title and leaves the checkbox caption as it was.
                if (this.mIsMPV)
                {
					this.Text = sSaveProjectsWindowTitle;
                    this.doNotRemindMe.Text = YesNoConfirmBox.sMultiProjectSynchCaption;
                }
                else
                {
                    this.Text = YesNoConfirmBox.sSaveProjectWindowTitle;
                }
            }
        }

		/// <summary>
		/// Gets or sets a value indicating whether the "Do not remind me again" checkbox is available.
		/// </summary>
		public bool DisableSynchronizeCheckbox
		{
			get
			{
				return this.mDisableSynchronizeCheckbox;
			}
			set
			{
				this.mDisableSynchronizeCheckbox = value;
				// Only true changes the layout; setting false stores the flag but does not bring
				// the checkbox panel back or restore the height.
				if (this.mDisableSynchronizeCheckbox)
				{
					this.doNotRemindMe.Visible = false;
					setWindowWithNoCheckbox();
				}
			}
		}

        /// <summary>
        /// Gets the value indicating whether the user selected the
        /// checkbox asking the system not to show this dialog again,
        /// </summary>
        public bool DoNotRemindMe
        {
            get
            {
                return mDoNotRemindMe;
            }
            set
            {
                mDoNotRemindMe = value;
            }
        }

		#endregion
        
        //  Constructor
        public YesNoConfirmBox(ConfirmType confirmType)
        {
            InitializeComponent();

            this.Icon = FenvoVan.CommonImages.ActiveIcon;

            mType = confirmType;

			// The Height and Width values set just below replace the designer sizes, so all three
			// buttons match.
			btnHeight = MeldaNo.TDSize.DefaultButtonHeight;
			btnWidth = MeldaNo.TDSize.DefaultOKCancelButtonWidth;
            
            btnYes.Height = btnHeight;
            btnNo.Height = btnHeight;
            btnYes.Width = btnWidth;
            btnNo.Width = btnWidth;
            btnCancel.Width = btnWidth;
            btnCancel.Height = btnHeight;

            btnYes.Text = YesNoConfirmBox.sYesCaption;
            btnNo.Text = YesNoConfirmBox.sNoCaption;
            doNotRemindMe.Text = YesNoConfirmBox.sDoNotRemindMeCaption;

            // Must run after InitializeComponent, because it repositions and re-captions controls
            // created there.
            getConfigSettingsAndLabel(confirmType);
        }

        //  Overloaded Dispose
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

        //  Component Designer code
        private void InitializeComponent()
        {
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            this.btnNo = new Infragistics.Win.Misc.UltraButton();
            this.btnYes = new Infragistics.Win.Misc.UltraButton();
			this.lblConfirm = new Infragistics.Win.Misc.UltraLabel();
            this.doNotRemindMe = new System.Windows.Forms.CheckBox();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.btnCancel = new Infragistics.Win.Misc.UltraButton();
			this.panelButtons = new System.Windows.Forms.Panel();
			this.panelCheckbox = new System.Windows.Forms.Panel();
			this.panelButtons.SuspendLayout();
			this.panelCheckbox.SuspendLayout();
			this.SuspendLayout();
			// 
            // btnNo
			// 
			this.btnNo.Location = new System.Drawing.Point(128, 8);
			this.btnNo.Name = "btnNo";
			this.btnNo.TabIndex = 2;
			this.btnNo.Text = "No";
			this.btnNo.Click += new System.EventHandler(this.btnNo_Click);
			// 
			// btnYes
			// 
			this.btnYes.Location = new System.Drawing.Point(48, 8);
			this.btnYes.Name = "btnYes";
			this.btnYes.TabIndex = 1;
			this.btnYes.Text = "Yes";
			this.btnYes.Click += new System.EventHandler(this.btnYes_Click);
			// 
			// lblConfirm
			// 
			appearance1.TextVAlign = Infragistics.Win.VAlign.Middle;
			this.lblConfirm.Appearance = appearance1;
			this.lblConfirm.AutoSize = true;
			this.lblConfirm.Location = new System.Drawing.Point(64, 10);
			this.lblConfirm.Name = "lblConfirm";
			this.lblConfirm.Size = new System.Drawing.Size(229, 14);
			this.lblConfirm.TabIndex = 2;
			this.lblConfirm.Text = "Are you sure you want to share your project?";
			// 
			// doNotRemindMe
			// 
			this.doNotRemindMe.Location = new System.Drawing.Point(64, 4);
			this.doNotRemindMe.Name = "doNotRemindMe";
			this.doNotRemindMe.Size = new System.Drawing.Size(248, 24);
			this.doNotRemindMe.TabIndex = 3;
			this.doNotRemindMe.Text = "Do not remind me again";
			this.doNotRemindMe.CheckedChanged += new System.EventHandler(this.doNotRemindMe_CheckedChanged);
			// 
			// pictureBox1
			// 
			this.pictureBox1.Location = new System.Drawing.Point(16, 10);
			this.pictureBox1.Name = "pictureBox1";
			this.pictureBox1.Size = new System.Drawing.Size(33, 33);
			this.pictureBox1.TabIndex = 4;
			this.pictureBox1.TabStop = false;
			// 
			// btnCancel
			// 
			this.btnCancel.Location = new System.Drawing.Point(208, 8);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.TabIndex = 3;
			this.btnCancel.Text = "Cancel";
			this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
			// 
			// panelButtons
			// 
			this.panelButtons.Controls.Add(this.btnNo);
			this.panelButtons.Controls.Add(this.btnYes);
			this.panelButtons.Controls.Add(this.btnCancel);
			this.panelButtons.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.panelButtons.Location = new System.Drawing.Point(0, 96);
			this.panelButtons.Name = "panelButtons";
			this.panelButtons.Size = new System.Drawing.Size(322, 40);
			this.panelButtons.TabIndex = 6;
			// 
			// panelCheckbox
			// 
			this.panelCheckbox.Controls.Add(this.doNotRemindMe);
			this.panelCheckbox.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.panelCheckbox.DockPadding.Left = 64;
			this.panelCheckbox.Location = new System.Drawing.Point(0, 64);
			this.panelCheckbox.Name = "panelCheckbox";
			this.panelCheckbox.Size = new System.Drawing.Size(322, 32);
			this.panelCheckbox.TabIndex = 7;
			// 
			// YesNoConfirmBox
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(322, 136);
			this.ControlBox = false;
			this.Controls.Add(this.panelCheckbox);
			this.Controls.Add(this.panelButtons);
			this.Controls.Add(this.pictureBox1);
			this.Controls.Add(this.lblConfirm);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "YesNoConfirmBox";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Share Project";
			this.panelButtons.ResumeLayout(false);
			this.panelCheckbox.ResumeLayout(false);
			this.ResumeLayout(false);

		}
        #region Methods

        //  Sets label and settings
        private void getConfigSettingsAndLabel(ConfirmType type)
        {
            ConfirmType typeValue = type;

            // Cases that end in break fall through to setWindowWithCheckbox, which shows the panel
            // at height 160. Cases that end in return keep the no-checkbox height. LastEnum and
            // any unlisted value match no case, so the designer's three-button layout is kept with
            // the checkbox panel shown.
            switch (typeValue)
            {
	            case ConfirmType.SynchProject:
		            this.doNotRemindMe.Visible = true;
		            this.lblConfirm.Text = sShareProjectConfirmCaption;
		            this.setForNoCancelButton();
		            this.Text = sSynchWindowTitle;
		            // Moves the label from the designer's (64,10) to (60,20).
		            this.lblConfirm.Top+=10;
		            this.lblConfirm.Left-=4;
		            break;

	            case ConfirmType.ManageResource:
		            this.doNotRemindMe.Visible = true;
		            this.lblConfirm.Text = sManageResourcesConfirmCaption;
		            this.setForNoCancelButton();
		            this.Text = sManageResourcesWindowTitle;
		            break;

	            // Returns early so that setWindowWithCheckbox cannot undo the hidden panel; the
	            // height stays at the 140 chosen for this type.
	            case ConfirmType.RePublishProject:
		            this.lblConfirm.Text = sRePublishConfirmCaption;
		            this.doNotRemindMe.Visible = false;
		            this.setForNoCancelButton();
		            this.setWindowWithNoCheckbox();
		            this.Text = sRepublishWindowTitle;
		            return;

	            case ConfirmType.ReSubscribeProject:
		            this.lblConfirm.Text = sReSubscribeConfirmCaption;
		            this.doNotRemindMe.Visible = false;
		            this.setForNoCancelButton();
		            this.setWindowWithNoCheckbox();
		            this.Text = sResubscribeWindowTitle;
		            return;

	            case ConfirmType.PrivatizeProject:
		            this.lblConfirm.Text = sPrivatizeConfirmCaption;
		            this.doNotRemindMe.Visible = false;
		            this.setForNoCancelButton();
		            this.setWindowWithNoCheckbox();
		            this.Text = sPrivatizeWindowTitle;
		            return;

                case ConfirmType.NotifySync:
                    this.doNotRemindMe.Visible = true;
		            this.lblConfirm.Text = sNotifySyncConfirmCaption;
		            this.setForNoCancelButton();
		            this.Text = sNotifyWindowTitle;
		            break;

	            // This is the only listed type that shows Cancel; its height falls to the default
	            // branch, 120.
	            case ConfirmType.LocalSaveWithSync:
		            this.doNotRemindMe.Visible = false;
		            this.lblConfirm.Text = sLocalSaveWithSyncConfirmCaption;
		            this.setWindowWithNoCheckbox();
		            this.setForCancelButton();
                    this.Text = sSaveProjectWindowTitle;
		            this.lblConfirm.Top+=10;
		            this.lblConfirm.Left-=4;
		            return;
		            
				// Sets the title before the buttons, but ends with break like SynchProject, so the
				// panel is shown at height 160.
				case ConfirmType.MSProjectSynch:
					this.doNotRemindMe.Visible = true;
					this.lblConfirm.Text = sMSProjectSynchCaption;
					this.Text = sMSProjectSynchWindowTitle;
					this.setForNoCancelButton();
					break;
            }

			setWindowWithCheckbox();
        }

		//  Sets the dialog up to hide the checkbox
		private void setWindowWithNoCheckbox()
		{
			this.panelCheckbox.Visible = false;
            // Heights for a hidden checkbox: RePublishProject 140, ReSubscribeProject 140,
            // PrivatizeProject 150, any other type 120. For example, DisableSynchronizeCheckbox
            // set on a SynchProject box gives 120.
            switch (this.mType)
            {
                case ConfirmType.RePublishProject:
                    this.Height = 140;
                    break;
                case ConfirmType.ReSubscribeProject:
                    this.Height = 140;
                    break;
                case ConfirmType.PrivatizeProject:
                    this.Height = 150;
                    break;

                default:
                    this.Height = 120;
                    break;
            }
		}

		//  Sets the dialog up to show the checkbox
		private void setWindowWithCheckbox()
		{
			this.panelCheckbox.Visible = true;
			// 160 leaves room for the 32-pixel checkbox panel above the 40-pixel button panel,
			// both docked to the bottom.
			this.Height = 160;
		}

		//  Sets up the dialog for YesNo type buttons only
		private void setForNoCancelButton()
		{
			this.btnCancel.Visible = false;
			// With Cancel hidden, Yes and No move to x = 80 and 160, keeping the 80-pixel step of
			// the three-button layout.
			this.btnYes.Location = new System.Drawing.Point(80, 8);
			this.btnNo.Location = new System.Drawing.Point(160, 8);
		}

		//  Disables the synchronize checkbox
		private void setSynchronizeCheckbox()
		{
			// Greys out the checkbox instead of hiding it, and puts in the multi-project caption
			// when IsMPV is set.
			if (this.mDisableSynchronizeCheckbox)
			{
				this.doNotRemindMe.Enabled = false;
			}
		    if (this.mIsMPV)
		    {
				this.doNotRemindMe.Text = sMultiProjectSynchCaption;
		    }
		}

		//  Sets up the dialog for YesNoCancel type buttons
		private void setForCancelButton()
		{
			this.btnCancel.Visible = true;
			// Restores the three-button positions at 48, 128 and 208.
			this.btnYes.Location = new System.Drawing.Point(48, 8);
			this.btnNo.Location = new System.Drawing.Point(128, 8);
			this.btnCancel.Location = new System.Drawing.Point(208, 8);
		}

        private void setConfigSettings(bool doNotRemindMe)
        {

        }

        private void setDialogResultSaveState(DialogResult dialogResult)
        {
        }

        #endregion

        #region Events

        //  Yes button click event
        private void btnYes_Click(object sender, EventArgs e)
        {
            setDialogResultSaveState(DialogResult.Yes);
            // Setting DialogResult on a modal form closes it and becomes the value that ShowDialog
            // returns.
            this.DialogResult = DialogResult.Yes;
        }

        //  No button click event
        private void btnNo_Click(object sender, EventArgs e)
        {
            setDialogResultSaveState(DialogResult.No);
            this.DialogResult = DialogResult.No;
        }

        //  Checkbox change event
        private void doNotRemindMe_CheckedChanged(object sender, EventArgs e)
        {
            // The flag is taken from the checkbox on every change, so DoNotRemindMe reflects the
            // box's last state when the dialog closes.
            mDoNotRemindMe = doNotRemindMe.Checked;
            setConfigSettings(doNotRemindMe.Checked);
        }

        //  Cancel button click
        private void btnCancel_Click(object sender, EventArgs e)
        {            
            // Cancel can only be clicked where it is visible: LocalSaveWithSync, or a type that
            // matches no case.
            this.DialogResult = DialogResult.Cancel;
        }

        /// <summary>
        /// Confirm Types
        /// </summary>
        public enum ConfirmType
        {
            SynchProject,
            ManageResource,
            RePublishProject,
            ReSubscribeProject,
            PrivatizeProject,
            NotifySync,
            LocalSaveWithSync,
            /// <summary>
            /// The switch in getConfigSettingsAndLabel handles each value up to this one; LastEnum
            /// marks the end and has no case.
            /// </summary>
            MSProjectSynch,
            //Last item
            LastEnum
        };
        #endregion
	}
}
