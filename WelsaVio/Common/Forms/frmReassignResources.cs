/*
 * Lets the user pair an entry in the left list with a member in the right list and apply each
 * pairing to the current project. In Remap mode the constructor fills the left list with resources
 * whose ID matches no channel member, and the right list with the channel members. The selection
 * handlers store the chosen items in fields, and Assign applies them through ChangeID or
 * ChangeAssignment. OK commits the shared transaction and Cancel aborts it, so every Assign made
 * while the form is open stands or falls together.
 */
using System;
using System.Drawing;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using Infragistics.Win.Misc;
using BelteVel;
using FenvoVan;
using MeldaNo;
using TDINETMemberModel;
using SymeRix;
using CymeRo;
using IxlaRen;
using DorveNex;

namespace WelsaVio.Common.Forms
{
	/// <summary>
	/// Summary description for frmReassignResources.
	/// </summary>
	public sealed class frmReassignResources : System.Windows.Forms.Form
	{
		/// <summary>
		/// Picks the branch taken by the constructor, the left-list handler and btnAssign_Click:
		/// Remap calls ChangeID on a resource and Reassign calls ChangeAssignment between two
		/// members.
		/// </summary>
		public enum ReassignRemap
		{
			Reassign,
			Remap
		}

		#region Class Data
		static Color backColor = TDColor.DialogBackground;

		private SymeRix.Project mCurrentProject;
		private IWorkspace mCurrentWorkspace;
		/// <summary>
		/// These hold the current selections; the SelectedIndexChanged handlers write them and
		/// btnAssign_Click reads them. mResource is used only in Remap mode and mMemberToReassign
		/// only in Reassign mode.
		/// </summary>
		private Resource mResource;
		private Member mMember;
		private ReassignRemap mEnum;
		private Member mMemberToReassign;

		System.Windows.Forms.Panel panelHeader;
		FenvoVan.Banner tdBanner1;
		System.Windows.Forms.Panel panelFooter;
		System.Windows.Forms.Panel panelCenterLeft;
		System.Windows.Forms.Panel panelCenter;
		System.Windows.Forms.Panel panelCenterRight;
		ListBox resourceList;
		ListBox memberList;
		Infragistics.Win.Misc.UltraLabel lblResList;
		Infragistics.Win.Misc.UltraLabel lblMemList;
		Infragistics.Win.Misc.UltraButton btnCancel;
		GroupBox groupBox1;
		UltraButton btnOK;
		UltraButton btnAssign;
		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		private List<Member> mMembers = new List<Member>();
		private List<Resource> mResources = new List<Resource>();
		#endregion

		#region Accessors
		#endregion
		#region Constructor
		public frmReassignResources(IWorkspace currentWorkspace, SymeRix.Project currentProject, ReassignRemap reassignOrRemap)
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
			panelHeader.BackColor = backColor;
			panelFooter.BackColor = backColor;
			panelCenter.BackColor = backColor;
			panelCenterLeft.BackColor = backColor;
			panelCenterRight.BackColor = backColor;
			mCurrentWorkspace = currentWorkspace;
			mCurrentProject = currentProject;
			mResources = mCurrentWorkspace.Project.Resources;
			mMembers = mCurrentWorkspace.Channel.Members;
			mEnum = reassignOrRemap;
			loadLocalizedStrings(mEnum);
			if (reassignOrRemap == ReassignRemap.Remap)
			{
				List<Resource> filteredResources = getFilteredNonMemberResources(mResources, mMembers);
				loadResourceGrid(filteredResources);
				loadMemberGrid(mMembers);
			}
			// Sorting is turned on after the lists are filled, so the loaded items are reordered
			// by their display text.
			resourceList.Sorted = true;
			memberList.Sorted = true;
		}
		#endregion

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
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

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.panelHeader = new System.Windows.Forms.Panel();
			this.tdBanner1 = new FenvoVan.Banner();
			this.panelFooter = new System.Windows.Forms.Panel();
			this.btnAssign = new Infragistics.Win.Misc.UltraButton();
			this.btnOK = new Infragistics.Win.Misc.UltraButton();
			this.btnCancel = new Infragistics.Win.Misc.UltraButton();
			this.panelCenterLeft = new System.Windows.Forms.Panel();
			this.lblResList = new Infragistics.Win.Misc.UltraLabel();
			this.resourceList = new System.Windows.Forms.ListBox();
			this.panelCenter = new System.Windows.Forms.Panel();
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.panelCenterRight = new System.Windows.Forms.Panel();
			this.lblMemList = new Infragistics.Win.Misc.UltraLabel();
			this.memberList = new System.Windows.Forms.ListBox();
			this.panelHeader.SuspendLayout();
			this.panelFooter.SuspendLayout();
			this.panelCenterLeft.SuspendLayout();
			this.panelCenter.SuspendLayout();
			this.groupBox1.SuspendLayout();
			this.panelCenterRight.SuspendLayout();
			this.SuspendLayout();
			// 
			// panelHeader
			// 
			this.panelHeader.Controls.Add(this.tdBanner1);
			this.panelHeader.Dock = System.Windows.Forms.DockStyle.Top;
			this.panelHeader.Location = new System.Drawing.Point(0, 0);
			this.panelHeader.Name = "panelHeader";
			this.panelHeader.Size = new System.Drawing.Size(496, 56);
			this.panelHeader.TabIndex = 0;
			// 
			// tdBanner1
			// 
			this.tdBanner1.BackColor = System.Drawing.Color.White;
			this.tdBanner1.DisplayText = "Select a resource name on the left, then select a workspace member on the right " +
				"and press Map To.  This will reassign all tasks assigned to the resource name to" +
				" the workspace member.";
			this.tdBanner1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tdBanner1.Location = new System.Drawing.Point(0, 0);
			this.tdBanner1.Name = "tdBanner1";
			this.tdBanner1.Size = new System.Drawing.Size(496, 56);
			this.tdBanner1.TabIndex = 0;
			// 
			// panelFooter
			// 
			this.panelFooter.Controls.Add(this.btnAssign);
			this.panelFooter.Controls.Add(this.btnOK);
			this.panelFooter.Controls.Add(this.btnCancel);
			this.panelFooter.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.panelFooter.Location = new System.Drawing.Point(0, 310);
			this.panelFooter.Name = "panelFooter";
			this.panelFooter.Size = new System.Drawing.Size(496, 40);
			this.panelFooter.TabIndex = 1;
			// 
			// btnAssign
			// 
			this.btnAssign.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
			this.btnAssign.Location = new System.Drawing.Point(208, 8);
			this.btnAssign.Name = "btnAssign";
			this.btnAssign.TabIndex = 3;
			this.btnAssign.Text = "Assign";
			this.btnAssign.Click += new System.EventHandler(this.btnAssign_Click);
			// 
			// btnOK
			// 
			this.btnOK.Anchor = (System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right);
			this.btnOK.Location = new System.Drawing.Point(328, 8);
			this.btnOK.Name = "btnOK";
			this.btnOK.TabIndex = 2;
			this.btnOK.Text = "OK";
			this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
			// 
			// btnCancel
			// 
			this.btnCancel.Anchor = (System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right);
			this.btnCancel.Location = new System.Drawing.Point(408, 8);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.TabIndex = 1;
			this.btnCancel.Text = "Cancel";
			this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
			// 
			// panelCenterLeft
			// 
			this.panelCenterLeft.Controls.Add(this.lblResList);
			this.panelCenterLeft.Controls.Add(this.resourceList);
			this.panelCenterLeft.Dock = System.Windows.Forms.DockStyle.Left;
			this.panelCenterLeft.DockPadding.All = 5;
			this.panelCenterLeft.Location = new System.Drawing.Point(3, 16);
			this.panelCenterLeft.Name = "panelCenterLeft";
			this.panelCenterLeft.Size = new System.Drawing.Size(224, 205);
			this.panelCenterLeft.TabIndex = 2;
			// 
			// lblResList
			// 
			this.lblResList.Location = new System.Drawing.Point(8, 8);
			this.lblResList.Name = "lblResList";
			this.lblResList.Size = new System.Drawing.Size(200, 16);
			this.lblResList.TabIndex = 1;
			this.lblResList.Text = "Resource Name";
			// 
			// resourceList
			// 
			this.resourceList.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.resourceList.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.resourceList.Location = new System.Drawing.Point(5, 29);
			this.resourceList.Name = "resourceList";
			this.resourceList.Size = new System.Drawing.Size(214, 171);
			this.resourceList.TabIndex = 0;
			this.resourceList.SelectedIndexChanged += new System.EventHandler(this.resourceList_SelectedIndexChanged);
			// 
			// panelCenter
			// 
			this.panelCenter.Controls.Add(this.groupBox1);
			this.panelCenter.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panelCenter.Location = new System.Drawing.Point(0, 56);
			this.panelCenter.Name = "panelCenter";
			this.panelCenter.Size = new System.Drawing.Size(496, 254);
			this.panelCenter.TabIndex = 3;
			// 
			// groupBox1
			// 
			this.groupBox1.Controls.Add(this.panelCenterLeft);
			this.groupBox1.Controls.Add(this.panelCenterRight);
			this.groupBox1.Location = new System.Drawing.Point(16, 16);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(464, 224);
			this.groupBox1.TabIndex = 5;
			this.groupBox1.TabStop = false;
			this.groupBox1.Text = "Reassign Resources";
			// 
			// panelCenterRight
			// 
			this.panelCenterRight.Controls.Add(this.lblMemList);
			this.panelCenterRight.Controls.Add(this.memberList);
			this.panelCenterRight.Dock = System.Windows.Forms.DockStyle.Right;
			this.panelCenterRight.DockPadding.All = 5;
			this.panelCenterRight.Location = new System.Drawing.Point(237, 16);
			this.panelCenterRight.Name = "panelCenterRight";
			this.panelCenterRight.Size = new System.Drawing.Size(224, 205);
			this.panelCenterRight.TabIndex = 4;
			// 
			// lblMemList
			// 
			this.lblMemList.Location = new System.Drawing.Point(8, 8);
			this.lblMemList.Name = "lblMemList";
			this.lblMemList.Size = new System.Drawing.Size(200, 16);
			this.lblMemList.TabIndex = 1;
			this.lblMemList.Text = "Workspace Members";
			// 
			// memberList
			// 
			this.memberList.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.memberList.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.memberList.Location = new System.Drawing.Point(5, 29);
			this.memberList.Name = "memberList";
			this.memberList.Size = new System.Drawing.Size(214, 171);
			this.memberList.TabIndex = 0;
			this.memberList.SelectedIndexChanged += new System.EventHandler(this.memberList_SelectedIndexChanged);
			// 
			// frmReassignResources
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(496, 350);
			this.Controls.Add(this.panelCenter);
			this.Controls.Add(this.panelFooter);
			this.Controls.Add(this.panelHeader);
			this.Name = "frmReassignResources";
			this.Text = "Associate Members with Resources";
			this.panelHeader.ResumeLayout(false);
			this.panelFooter.ResumeLayout(false);
			this.panelCenterLeft.ResumeLayout(false);
			this.panelCenter.ResumeLayout(false);
			this.groupBox1.ResumeLayout(false);
			this.panelCenterRight.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

		#region Functions
		private void loadLocalizedStrings(ReassignRemap enumType)
		{
		}

		private void removeResourceFromList(Resource resource)
		{
			mResources.Remove(resource);
		}

		private void loadResourceGrid(List<Resource> resources)
		{
			foreach (Resource resource in resources)
			{
				resourceList.Items.Add(resource);
			}
			if (resourceList.Items.Count > 0)
			{
				resourceList.SelectedIndex = 0;
			}
		}

		private void loadMemberGrid(List<Member> members)
		{
			foreach (Member member in members)
			{
				memberList.Items.Add(member);
			}
			if (memberList.Items.Count > 0)
			{
				memberList.SelectedIndex = 0;
			}
		}


		/// <summary>
		/// Builds a new list and leaves both inputs untouched, keeping each resource whose ID
		/// equals no member's ID; resources a, b, c and a member b give a, c.
		/// </summary>
		private List<Resource> getFilteredNonMemberResources(List<Resource> resources, List<Member> members)
		{
			List<Resource> filteredResources = new List<Resource>();
			foreach (Resource res in resources)
			{
				filteredResources.Add(res);
			}
			foreach ( Resource res in resources )
			{
				foreach( Member member in members )
				{
					if (res.ID == member.ID)
					{
						filteredResources.Remove(res);
					}
				}
			}
			return filteredResources;
		}

		/// <summary>
		/// On success the resource takes the member's display name and is dropped from mResources,
		/// and the left list is rebuilt. loadResourceGrid then selects the first row, which points
		/// mResource at the next resource through resourceList_SelectedIndexChanged. On failure
		/// only a message is shown.
		/// </summary>
		private void commitRemap(Resource resource, Member member)
		{
			if (mCurrentProject.ChangeID(resource.ID, member.ID, member.ServerID))
			{
				resource.DisplayName = member.DisplayName;
				resourceList.Items.Clear();
				removeResourceFromList(resource);
				List<Resource> filteredResources = getFilteredNonMemberResources(mResources, mMembers);
				loadResourceGrid(filteredResources);
			}
			else
			{
				MeldaNo.TDMessageBox.ShowMsg("Could not update resources.");
			}
		}

		/// <summary>
		/// On success only the first member's display name changes, and neither list is reloaded.
		/// </summary>
		private void commitReassign(Member memberRemoveAssign, Member memberToAssign)
		{
			if (mCurrentProject.ChangeAssignment(memberRemoveAssign.ID, memberToAssign.ID))
			{ 
				memberRemoveAssign.DisplayName = memberToAssign.DisplayName;
			}
			else
			{
				MeldaNo.TDMessageBox.ShowMsg("Could not update resources.");
			}
		}
		#endregion

		#region Event Handler
		private void resourceList_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			if (mEnum == ReassignRemap.Remap)
			{
				mResource = (Resource)resourceList.SelectedItem;
			}
			else
			{
				mMemberToReassign = (Member)resourceList.SelectedItem;
			}
		}

		private void memberList_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			mMember = (Member)memberList.SelectedItem;
		}
		#endregion
		#region UI Event Handler
		private void btnAssign_Click(object sender, System.EventArgs e)
		{
			if (mMember != null)
			{
				// Only the first Assign opens the transaction and later ones join it; with no
				// right-list member selected nothing happens at all.
				if (!mCurrentProject.HasTransaction)
				{
					mCurrentProject.OpenTransaction("Reassign Resources");
				}
				if (mEnum == ReassignRemap.Remap)
				{
					if (mResource != null)
					{
						commitRemap(mResource, mMember);
					}
				}
				else //reassign
				{
					if (mMemberToReassign != null)
					{
						commitReassign(mMemberToReassign, mMember);
					}
				}
			}
		}

		protected override void OnClosed(System.EventArgs e)
		{
			// Closing without OK or Cancel, for example with the close box, undoes every Assign.
			if (mCurrentProject.HasTransaction)
			{
				mCurrentProject.AbortTransaction();
			}
			base.OnClosed(e);
		}

		private void btnOK_Click(object sender, System.EventArgs e)
		{
			if (mCurrentProject.HasTransaction)
			{
				mCurrentProject.CommitTransaction();
			}
			Close();
		}

		/// <summary>
		/// Undoes every pairing made by Assign since the dialog opened.
		/// </summary>
		private void btnCancel_Click(object sender, System.EventArgs e)
		{
			if (mCurrentProject.HasTransaction)
			{
				mCurrentProject.AbortTransaction();
			}
			Close();
		}
		#endregion
	}
}
