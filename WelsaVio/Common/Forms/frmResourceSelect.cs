/*
 * Shows a checked list headed by an <All> row and records each ticked resource in a Hashtable
 * keyed by resource ID, which the caller reads back through SelectedResources. One constructor
 * lists only resources whose ID is an email, gathered across the supplied workspaces. The other
 * lists one project's resources, or a merged set from all workspaces with duplicates by ID or
 * display name dropped. Earlier picks handed in through SelectedResources tick rows by display
 * name, and the ItemCheck handler keeps the table in step with the ticks and enables OK only while
 * it is non-empty.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Win.Misc;
using BelteVel;
using FenvoVan;
using MeldaNo;
using MinoNor;
using TDINETMemberModel;
using SymeRix;
using CymeRo;
using DorveNex;
using ValtaTix;

namespace WelsaVio.Common.Forms
{
	/// <summary>
	/// Summary description for frmResourceSelect.
	/// </summary>
	public sealed class frmResourceSelect : System.Windows.Forms.Form
	{
		#region Data
		/// <summary>
		/// These are filled once by the static constructor and applied to each instance by
		/// initialize.
		/// </summary>
		private static string sOKCaption;
		private static string sCancelCaption;
		private static string sWindowTitle;
		private static string sBannerText;

		private System.Windows.Forms.Panel panelHeader;
		private System.Windows.Forms.Panel panelFooter;
		private System.Windows.Forms.Panel panelResourceBox;
		private Infragistics.Win.Misc.UltraButton btnOK;
		private Infragistics.Win.Misc.UltraButton btnCancel;
		/// <summary>
		/// Ticked resources keyed by ID; initialize creates it empty and the SelectedResources
		/// setter replaces it whole.
		/// </summary>
		private Hashtable mSelectedResources;
		private Resource m_currentResource;
		private Member m_currentMember;
		private FenvoVan.Banner tdBanner1;
		private bool mIsMember;
		/// <summary>
		/// True while checkExistingResources ticks rows, so resourceBox_ItemCheck does not record
		/// those rows again.
		/// </summary>
		private bool mInternalClick;
		private System.Windows.Forms.CheckedListBox resourceBox;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		private ArrayList mWorkspaces = new ArrayList();
		#endregion

		#region Accessors
		public Member CurrentMember
		{
			get
			{
				return m_currentMember;
			}
		}

		public Resource CurrentResource
		{
			get
			{
				return m_currentResource;
			}
		}

		/// <summary>
		/// Setting this replaces the table, so later ticks edit the caller's own Hashtable, and
		/// then ticks the matching rows. The rows must already be loaded, which both constructors
		/// do.
		/// </summary>
		public Hashtable SelectedResources
		{
			get
			{
				return mSelectedResources;
			}
			set
			{
				mSelectedResources = value;
				checkExistingResources();
			}
		}

		public ArrayList Workspaces
		{
			get
			{
				return mWorkspaces;
			}
			set
			{
				mWorkspaces = value;
			}
		}
		#endregion

		#region Constructors
		/// <summary>
		/// mWorkspaces is set before loadMembers because filterMembers reads the field rather than
		/// a parameter. The &lt;All&gt; row goes in first, so the members start at index 1.
		/// </summary>
		public frmResourceSelect(IWorkspace workspace, ArrayList workspaces)
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
			initialize();
			mWorkspaces = workspaces;
			mIsMember = true;
			addAllRow();
			loadMembers();
		}

		/// <summary>
		/// mWorkspaces is set first because loadAllResources also relies on filterMembers, which
		/// reads that field.
		/// </summary>
		public frmResourceSelect( SymeRix.Project project, ArrayList workspaces, bool isMPV)
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
			initialize();	
			mWorkspaces = workspaces;
			addAllRow();
			if (isMPV)
			{
				loadAllResources(workspaces);
			}
			else
			{
				loadResources(project);
			}
		}
		#endregion

		/// <summary>
		/// Runs once before the first instance is built, so the static captions exist when
		/// initialize reads them.
		/// </summary>
		static frmResourceSelect()
		{
			loadLocalizedStrings();
		}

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
			this.btnCancel = new Infragistics.Win.Misc.UltraButton();
			this.btnOK = new Infragistics.Win.Misc.UltraButton();
			this.panelResourceBox = new System.Windows.Forms.Panel();
			this.resourceBox = new System.Windows.Forms.CheckedListBox();
			this.panelHeader.SuspendLayout();
			this.panelFooter.SuspendLayout();
			this.panelResourceBox.SuspendLayout();
			this.SuspendLayout();
			// 
			// panelHeader
			// 
			this.panelHeader.Controls.Add(this.tdBanner1);
			this.panelHeader.Dock = System.Windows.Forms.DockStyle.Top;
			this.panelHeader.Location = new System.Drawing.Point(0, 0);
			this.panelHeader.Name = "panelHeader";
			this.panelHeader.Size = new System.Drawing.Size(232, 39);
			this.panelHeader.TabIndex = 0;
			// 
			// tdBanner1
			// 
			this.tdBanner1.BackColor = System.Drawing.Color.White;
			this.tdBanner1.DisplayText = "Select the desired resource";
			this.tdBanner1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tdBanner1.Location = new System.Drawing.Point(0, 0);
			this.tdBanner1.Name = "tdBanner1";
			this.tdBanner1.Size = new System.Drawing.Size(232, 39);
			this.tdBanner1.TabIndex = 0;
			// 
			// panelFooter
			// 
			this.panelFooter.Controls.Add(this.btnCancel);
			this.panelFooter.Controls.Add(this.btnOK);
			this.panelFooter.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.panelFooter.Location = new System.Drawing.Point(0, 226);
			this.panelFooter.Name = "panelFooter";
			this.panelFooter.Size = new System.Drawing.Size(232, 40);
			this.panelFooter.TabIndex = 1;
			// 
			// btnCancel
			// 
			this.btnCancel.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom);
			this.btnCancel.Location = new System.Drawing.Point(120, 8);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.TabIndex = 1;
			this.btnCancel.Text = "Cancel";
			this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
			// 
			// btnOK
			// 
			this.btnOK.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom);
			this.btnOK.Location = new System.Drawing.Point(32, 8);
			this.btnOK.Name = "btnOK";
			this.btnOK.TabIndex = 0;
			this.btnOK.Text = "OK";
			this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
			// 
			// panelResourceBox
			// 
			this.panelResourceBox.Controls.Add(this.resourceBox);
			this.panelResourceBox.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panelResourceBox.DockPadding.All = 5;
			this.panelResourceBox.Location = new System.Drawing.Point(0, 39);
			this.panelResourceBox.Name = "panelResourceBox";
			this.panelResourceBox.Size = new System.Drawing.Size(232, 187);
			this.panelResourceBox.TabIndex = 2;
			// 
			// resourceBox
			// 
			this.resourceBox.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.resourceBox.Location = new System.Drawing.Point(8, 8);
			this.resourceBox.Name = "resourceBox";
			this.resourceBox.Size = new System.Drawing.Size(216, 167);
			this.resourceBox.TabIndex = 0;
			this.resourceBox.SelectedIndexChanged += new System.EventHandler(this.resourceBox_SelectedIndexChanged);
			this.resourceBox.ItemCheck += new System.Windows.Forms.ItemCheckEventHandler(this.resourceBox_ItemCheck);
			// 
			// frmResourceSelect
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(232, 266);
			this.Controls.Add(this.panelResourceBox);
			this.Controls.Add(this.panelFooter);
			this.Controls.Add(this.panelHeader);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.SizableToolWindow;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "frmResourceSelect";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "frmResourceSelect";
			this.panelHeader.ResumeLayout(false);
			this.panelFooter.ResumeLayout(false);
			this.panelResourceBox.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

		#region Functions
		/// <summary>
		/// Row 0 is this string, not a Resource, which is why checkExistingResources and
		/// resourceBox_ItemCheck treat index 0 apart.
		/// </summary>
		private void addAllRow()
		{
			resourceBox.Items.Add("<All>", false);
		}

		private static void loadLocalizedStrings()
		{
		}

		private void initialize()
		{	
			mSelectedResources = new Hashtable();
			panelHeader.BackColor = TDColor.DialogBackground;
			panelFooter.BackColor = TDColor.DialogBackground;
			panelResourceBox.BackColor = TDColor.DialogBackground;

			btnOK.Width=MeldaNo.TDSize.DefaultOKCancelButtonWidth;
			btnOK.Height=MeldaNo.TDSize.DefaultButtonHeight;
			btnOK.Text=sOKCaption;
			btnCancel.Width=MeldaNo.TDSize.DefaultOKCancelButtonWidth;
			btnCancel.Height=MeldaNo.TDSize.DefaultButtonHeight;
			btnCancel.Text=sCancelCaption;

			this.Text = MeldaNo.Utils.GetWindowTitle(sWindowTitle);
			tdBanner1.DisplayText = sBannerText;
			// With CheckOnClick a single click toggles the tick and raises ItemCheck.
			resourceBox.CheckOnClick = true;
		}

		/// <summary>
		/// Load all the resources from all the workspaces supplied add only the non-duplicate
		/// </summary>
		/// <param name="workspaces"></param>
		private void loadAllResources(ArrayList workspaces)
		{
			// Email-ID members are collected before any project resource, so when the two share an
			// ID or a display name the member entry is the one kept.
			ArrayList allResources = new ArrayList();
			IWorkspace workspace;
			
			List<SymeRix.Resource> newResources = 
                new List<SymeRix.Resource>();
			Hashtable members = filterMembers();
			IEnumerator memberEnum = members.GetEnumerator();
			
			IEnumerator wkspEnum = workspaces.GetEnumerator();

			while (memberEnum.MoveNext())
			{
				DictionaryEntry entry = (DictionaryEntry)memberEnum.Current;
				allResources.Add(entry.Value);
			}

			while (wkspEnum.MoveNext())
			{
				workspace = (IWorkspace)wkspEnum.Current;
                newResources = workspace.Project.Resources;
                foreach (Resource result in newResources)
				{					
					// bAdd turns true on a match, meaning the resource is skipped. For example,
					// once a member named Ann is collected, a resource with another ID but also
					// named Ann is not added.
					bool bAdd = false;
       				foreach (Resource results in allResources)
					{
						if (result.ID == results.ID || result.DisplayName == results.DisplayName)
						{							
							bAdd = true;
							break;
						}
						
					}

					if (!bAdd)
					{
						allResources.Add((object) result);
					}
				}
			}
            foreach (Resource result in allResources)
			{
				resourceBox.Items.Add((object) result);
			}
			// Nothing is selected or ticked after loading, so OK starts disabled until
			// resourceBox_ItemCheck records a tick.
			if (resourceBox.SelectedItem == null)
			{
				btnOK.Enabled = false;
			}
			if (resourceBox.CheckedItems.Count == 0)
			{
				btnOK.Enabled = false;
			}
		}

		/// <summary>
		/// Matching is by display name, so a row can be ticked for an entry stored under a
		/// different ID; the name-based removal in resourceBox_ItemCheck covers unticking such a
		/// row.
		/// </summary>
		private void checkExistingResources()
		{
			mInternalClick = true;
			foreach ( DictionaryEntry entry in mSelectedResources )
			{
				Resource existingResource = (Resource)entry.Value;
				// Skip the <All> row, start at 1.
				for (int i = 1; i < resourceBox.Items.Count; i++)
				{
					Resource newResource = (Resource)resourceBox.Items[i];
					if (existingResource.DisplayName == newResource.DisplayName)
					{
						resourceBox.SetItemCheckState(i, CheckState.Checked);
					}
				}
			}
			mInternalClick = false;
		}

        private void loadResources(SymeRix.Project project)
		{
			IEnumerator resourceEnum = project.Resources.GetEnumerator();
			Resource resource = null;
			while (resourceEnum.MoveNext())
			{
				resource = (Resource)resourceEnum.Current;
				resourceBox.Items.Add(resource);
			}
			// addAllRow has already run, so the count is at least 1 and index 0 here is the <All>
			// row.
			if (resourceBox.Items.Count > 0)
			{
				resourceBox.SelectedIndex = 0;
			}
			if (resourceBox.SelectedItem == null)
			{
				btnOK.Enabled = false;
			}
		}
      
		/// <summary>
		/// Keeps only resources whose ID is an email, across every workspace in mWorkspaces. The
		/// first resource seen for an ID wins, and Hashtable enumeration gives callers no
		/// particular order.
		/// </summary>
		private Hashtable filterMembers()
		{
			IWorkspace workspace = null;
			Hashtable members = new Hashtable();
			List<Resource> resources = new List<Resource>();
            Resource member = null;
			//Find all the emails
			IEnumerator wkspEnum = mWorkspaces.GetEnumerator();
			while(wkspEnum.MoveNext())
			{
				workspace = (IWorkspace) wkspEnum.Current;
				resources = workspace.Project.Resources;
				IEnumerator enumMembers = (IEnumerator) resources.GetEnumerator();

				while (enumMembers.MoveNext())
				{
					member = (Resource) enumMembers.Current;
				
					if (member.IsIDAnEmail && !members.ContainsKey(member.ID))
					{
						members.Add(member.ID, member);
					}
				}
			}
			return members;
		}

		private void loadMembers()
		{
			Resource member = null;
			Hashtable members = filterMembers();
			IEnumerator enumMembers = (IEnumerator)members.GetEnumerator();
			while (enumMembers.MoveNext())
			{
				DictionaryEntry entry = (DictionaryEntry)enumMembers.Current;
				member = (Resource)entry.Value;
				resourceBox.Items.Add(member, false);
			}
			// A count above 1 means at least one member follows the <All> row, and that first
			// member row is selected.
			if ( resourceBox.Items.Count > 1 )
			{
				resourceBox.SelectedIndex = 1;
			}
			if (resourceBox.CheckedItems.Count == 0)
			{
				btnOK.Enabled = false;
			}
		}

		private void checkAll(CheckState checkState)
		{
		}
		#endregion

		#region UI Event Handler
		/// <summary>
		/// Setting DialogResult on a modal form closes it, after which the caller reads
		/// SelectedResources.
		/// </summary>
		private void btnOK_Click(object sender, System.EventArgs e)
		{
			this.DialogResult = DialogResult.OK;
		}

		private void btnCancel_Click(object sender, System.EventArgs e)
		{
			this.DialogResult = DialogResult.Cancel;
		}

		private void resourceBox_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			resourceBox.SelectedItem = resourceBox.Items[resourceBox.SelectedIndex];
			Type t = resourceBox.SelectedItem.GetType();
		}

		/// <summary>
		/// ItemCheck fires before the state changes, so e.NewValue tells which way the row is
		/// going.
		/// </summary>
		private void resourceBox_ItemCheck(object sender, System.Windows.Forms.ItemCheckEventArgs e)
		{
			if (!mInternalClick)
			{
				// It must be the <All> Row, call special checkAll function
				if (e.Index == 0)
				{
					checkAll(e.NewValue);
				}
				else
				{
					m_currentResource = (Resource)resourceBox.Items[e.Index];
					if (e.NewValue == CheckState.Checked)
					{
						// Hashtable.Add throws when the ID is already a key.
						mSelectedResources.Add(m_currentResource.ID, m_currentResource);
					}
					else
					{
						if (mSelectedResources.Contains(m_currentResource.ID))
						{
							mSelectedResources.Remove(m_currentResource.ID);
						}
						else
						{
							// The row's ID is missing from the table when checkExistingResources
							// ticked it by name from an entry stored under another ID. For
							// example, the table holds key r1 for Bob and row r9 named Bob was
							// ticked; unticking it removes r1. Keys are gathered first because a
							// Hashtable cannot change while it is enumerated.
							ArrayList oldKeys = new ArrayList();
							foreach (DictionaryEntry entry in mSelectedResources)
							{
								if (((Resource)entry.Value).DisplayName == m_currentResource.DisplayName)
								{
									oldKeys.Add(entry.Key);
								}
							}
							foreach (object oldKey in oldKeys)
							{
								mSelectedResources.Remove(oldKey);
							}
						}
					}
				}
			}
			// This also runs for internal ticks, so after SelectedResources is set, OK reflects
			// whether the supplied table is non-empty.
			btnOK.Enabled = (mSelectedResources.Count > 0);
		}

		#endregion
	}
}
