/*
 * Information dialog that explains why a project is protected or linked and lists its project
 * managers. The constructor picks the explanation, window title and banner caption from the
 * ProtectionType, and fills the managers label from the resources assigned to the project's root
 * task. Clicking the banner, either panel, any label or the Close button closes the form.
 * RefreshData lets a caller reload the managers list while the dialog stays open.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using DorveNex;
using WelsaVio.Common.Palette;
using BelteVel;
using MeldaNo;

namespace WelsaVio.Common.Forms
{
	public class ProjectProtectionInfo : System.Windows.Forms.Form
	{
		private FenvoVan.Banner tdBanner1;
		private System.Windows.Forms.Panel panelHeader;
		private System.Windows.Forms.Panel panelFill;
		private System.Windows.Forms.Panel panelFooter;
		private Infragistics.Win.Misc.UltraLabel labelMoreInfo;
		private Infragistics.Win.Misc.UltraLabel labelPMs;
		private Infragistics.Win.Misc.UltraLabel labelPMsText;
		private IWorkspace mWorkspace;
		private System.ComponentModel.Container components = null;
		public enum ProtectionType : int  // This is now used to display the different explanations
		{
			MSProjectSynch = 0,
			ProjectProtection,
			MindManager
		}
		private ProtectionType mType;
		private static string sMoreInfoCaption;
		private Infragistics.Win.Misc.UltraLabel labelExplanation;
		private static string sPMsCaption;
		private static string sExplanationCaption;
		private static string sMSSynchExplanationCaption;
		private static string sMMLinkExplanationCaption;
		private static string sPPMWindowTitle; 
		private static string sMPPWindowTitle; 
		private static string sMMWindowTitle ;
		private static string sPPMBannerCaption;
		private static string sMPPBannerCaption;
		private Infragistics.Win.Misc.UltraLabel labelPath;
		private static string sMMBannerCaption;
		private Infragistics.Win.Misc.UltraLabel labelPathText;
		private Infragistics.Win.Misc.UltraButton btnClose;
		private static string sPathCaption ;
		private static string sNoPathCaption;
		public ProjectProtectionInfo(IWorkspace workspace, ProtectionType protectionType)
		{
			InitializeComponent();
			this.panelFill.BackColor = TDColor.DialogBackground;
			this.panelFooter.BackColor = TDColor.DialogBackground;
			this.panelHeader.BackColor = TDColor.DialogBackground;
				
			
			mType = protectionType;
			mWorkspace = workspace;
			// Needs mWorkspace, set on the line above, because loadPMsText reaches the project
			// through it.
			loadPMsText();
			labelPathText.Text = getLinkedProjectPathStr(mWorkspace);
			// set the more info title
			this.labelMoreInfo.Text = sMoreInfoCaption;
			this.labelPMs.Text = sPMsCaption;
			this.labelPath.Text = sPathCaption;
			this.btnClose.Height = TDSize.DefaultButtonHeight;
			this.btnClose.Width = TDSize.DefaultSaveCancelButtonWidth;
				
			// The three checks are independent; a value outside the enum matches none of them and
			// leaves the designer's default explanation, title and banner text in place.
			if ( mType == ProtectionType.ProjectProtection)
			{
				this.labelExplanation.Text = sExplanationCaption;
				this.Text = sPPMWindowTitle;
				this.tdBanner1.DisplayText = sPPMBannerCaption;
			}
			if ( mType == ProtectionType.MSProjectSynch)
			{
				this.labelExplanation.Text = sMSSynchExplanationCaption;
				this.Text = sMPPWindowTitle;
				this.tdBanner1.DisplayText = sMPPBannerCaption;
			}
			if ( mType == ProtectionType.MindManager)
			{
				this.labelExplanation.Text = sMMLinkExplanationCaption;
				this.Text = sMMWindowTitle;
				this.tdBanner1.DisplayText = sMMBannerCaption;
			}
		}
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
		#region Windows Form Designer generated code
		private void InitializeComponent()
		{
			Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
			this.tdBanner1 = new FenvoVan.Banner();
			this.panelHeader = new System.Windows.Forms.Panel();
			this.panelFill = new System.Windows.Forms.Panel();
			this.labelPathText = new Infragistics.Win.Misc.UltraLabel();
			this.labelPath = new Infragistics.Win.Misc.UltraLabel();
			this.labelPMsText = new Infragistics.Win.Misc.UltraLabel();
			this.labelPMs = new Infragistics.Win.Misc.UltraLabel();
			this.labelExplanation = new Infragistics.Win.Misc.UltraLabel();
			this.panelFooter = new System.Windows.Forms.Panel();
			this.labelMoreInfo = new Infragistics.Win.Misc.UltraLabel();
			this.btnClose = new Infragistics.Win.Misc.UltraButton();
			this.panelHeader.SuspendLayout();
			this.panelFill.SuspendLayout();
			this.panelFooter.SuspendLayout();
			this.SuspendLayout();
			// 
			// tdBanner1
			// 
			this.tdBanner1.BackColor = System.Drawing.Color.White;
			this.tdBanner1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tdBanner1.Location = new System.Drawing.Point(0, 0);
			this.tdBanner1.Name = "tdBanner1";
			this.tdBanner1.Size = new System.Drawing.Size(384, 40);
			this.tdBanner1.TabIndex = 0;
			this.tdBanner1.DisplayText = "Project is in Protection Mode";
			this.tdBanner1.Click += new System.EventHandler(this.tdBanner1_Click);
			// 
			// panelHeader
			// 
			this.panelHeader.Controls.Add(this.tdBanner1);
			this.panelHeader.Dock = System.Windows.Forms.DockStyle.Top;
			this.panelHeader.Location = new System.Drawing.Point(0, 0);
			this.panelHeader.Name = "panelHeader";
			this.panelHeader.Size = new System.Drawing.Size(384, 40);
			this.panelHeader.TabIndex = 1;
			// 
			// panelFill
			// 
			this.panelFill.Controls.Add(this.labelPathText);
			this.panelFill.Controls.Add(this.labelPath);
			this.panelFill.Controls.Add(this.labelPMsText);
			this.panelFill.Controls.Add(this.labelPMs);
			this.panelFill.Controls.Add(this.labelExplanation);
			this.panelFill.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panelFill.Location = new System.Drawing.Point(0, 40);
			this.panelFill.Name = "panelFill";
			this.panelFill.Size = new System.Drawing.Size(384, 206);
			this.panelFill.TabIndex = 2;
			this.panelFill.Click += new System.EventHandler(this.panelFill_Click);
			// 
			// labelPathText
			// 
			this.labelPathText.Location = new System.Drawing.Point(120, 120);
			this.labelPathText.Name = "labelPathText";
			this.labelPathText.Size = new System.Drawing.Size(256, 48);
			this.labelPathText.TabIndex = 4;
			this.labelPathText.Click += new System.EventHandler(this.labelPathText_Click);
			// 
			// labelPath
			// 
			this.labelPath.Location = new System.Drawing.Point(8, 120);
			this.labelPath.Name = "labelPath";
			this.labelPath.Size = new System.Drawing.Size(112, 23);
			this.labelPath.TabIndex = 3;
			this.labelPath.Text = "Linked Project Path:";
			this.labelPath.Click += new System.EventHandler(this.labelPath_Click);
			// 
			// labelPMsText
			// 
			this.labelPMsText.Location = new System.Drawing.Point(120, 72);
			this.labelPMsText.Name = "labelPMsText";
			this.labelPMsText.Size = new System.Drawing.Size(256, 40);
			this.labelPMsText.TabIndex = 2;
			this.labelPMsText.Click += new System.EventHandler(this.labelPMsText_Click);
			// 
			// labelPMs
			// 
			this.labelPMs.Location = new System.Drawing.Point(8, 72);
			this.labelPMs.Name = "labelPMs";
			this.labelPMs.Size = new System.Drawing.Size(112, 23);
			this.labelPMs.TabIndex = 1;
			this.labelPMs.Text = "Project Managers:";
			this.labelPMs.Click += new System.EventHandler(this.labelPMs_Click);
			// 
			// labelExplanation
			// 
			this.labelExplanation.Location = new System.Drawing.Point(8, 8);
			this.labelExplanation.Name = "labelExplanation";
			this.labelExplanation.Size = new System.Drawing.Size(368, 56);
			this.labelExplanation.TabIndex = 0;
			this.labelExplanation.Text = "This project is in Protection Mode.  While in this mode, no changes can be made t" +
				"o the Start or Finish Dates of tasks. Contact the person(s) assigned to the Proje" +
				"ct Task for more details.";
			this.labelExplanation.Click += new System.EventHandler(this.ultraLabel1_Click);
			// 
			// panelFooter
			// 
			this.panelFooter.Controls.Add(this.btnClose);
			this.panelFooter.Controls.Add(this.labelMoreInfo);
			this.panelFooter.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.panelFooter.Location = new System.Drawing.Point(0, 206);
			this.panelFooter.Name = "panelFooter";
			this.panelFooter.Size = new System.Drawing.Size(384, 40);
			this.panelFooter.TabIndex = 3;
			this.panelFooter.Click += new System.EventHandler(this.panelFooter_Click);
			// 
			// labelMoreInfo
			// 
			appearance1.ForeColor = System.Drawing.Color.Blue;
			this.labelMoreInfo.Appearance = appearance1;
			this.labelMoreInfo.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.labelMoreInfo.Location = new System.Drawing.Point(8, 8);
			this.labelMoreInfo.Name = "labelMoreInfo";
			this.labelMoreInfo.Size = new System.Drawing.Size(184, 23);
			this.labelMoreInfo.TabIndex = 0;
			this.labelMoreInfo.Text = "More Information...";
			this.labelMoreInfo.Click += new System.EventHandler(this.labelMoreInfo_Click);
			// 
			// btnClose
			// 
			this.btnClose.Location = new System.Drawing.Point(280, 8);
			this.btnClose.Name = "btnClose";
			this.btnClose.TabIndex = 1;
			this.btnClose.Text = "Close";
			this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
			// 
			// ProjectProtectionInfo
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(384, 246);
			this.Controls.Add(this.panelFooter);
			this.Controls.Add(this.panelFill);
			this.Controls.Add(this.panelHeader);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "ProjectProtectionInfo";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "ProjectProtectionInfo";
			this.panelHeader.ResumeLayout(false);
			this.panelFill.ResumeLayout(false);
			this.panelFooter.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion
		/// <summary>
		/// Like every click handler below, this only closes the form, so a click almost anywhere on
		/// the dialog dismisses it.
		/// </summary>
		private void tdBanner1_Click(object sender, System.EventArgs e)
		{
			Close();
		}

		private void ultraLabel1_Click(object sender, System.EventArgs e)
		{
			Close();
		}

		private void panelFill_Click(object sender, System.EventArgs e)
		{
			Close();
		}

		private void labelPMsText_Click(object sender, System.EventArgs e)
		{
			Close();
		}

		private void labelPMs_Click(object sender, System.EventArgs e)
		{
			Close();
		}

		private void panelFooter_Click(object sender, System.EventArgs e)
		{
			Close();
		}

		private void labelMoreInfo_Click(object sender, System.EventArgs e)
		{
			Close();
		}

		private void labelPathText_Click(object sender, System.EventArgs e)
		{
			Close();
		}

		private void labelPath_Click(object sender, System.EventArgs e)
		{
			Close();
		}

		private void btnClose_Click(object sender, System.EventArgs e)
		{
			Close();
		}
		/// <summary>
		/// Rebuilds only the managers text; the explanation, title and path label are set once, in
		/// the constructor.
		/// </summary>
		public void RefreshData()
		{
			loadPMsText();
		}
		private void loadPMsText()
		{
			string pmsStr = getProjectTaskAssignments();
			labelPMsText.Text = pmsStr;
		}
		private string getLinkedProjectPathStr(IWorkspace workspace)
		{
			string pathStr = "";

			return pathStr;
		}
		/// <summary>
		/// Joins the display names with a comma and space and no trailing separator: resources A, B
		/// and C give "A, B, C"; no resources give an empty string.
		/// </summary>
		private string getProjectTaskAssignments()
		{
			string pms = "";
			string separator = ", ";
			// Only the root task's assignments are read; assignments on other tasks are not
			// included.
			SymeRix.Task task = mWorkspace.Project.TaskRoot;
			{
				System.Collections.Generic.List<SymeRix.Resource> rsms = task.AssignedResources;
				for (int x = 0; x <= rsms.Count - 1; x++)
				{
					SymeRix.Resource rsm = rsms[x];
					// The last name, and so also a single name, gets no separator after it.
					if (rsms.Count == 1 || x == rsms.Count - 1)
					{
						pms += rsm.DisplayName;
					}
					else
					{
						pms += rsm.DisplayName + separator;
					}
				}
			}
			return pms;
		}

		
	}
}
